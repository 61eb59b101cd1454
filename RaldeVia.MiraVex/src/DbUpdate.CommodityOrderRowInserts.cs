using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// The commodity order statements built from a copied order row, the currency ones on cmd_orders and
        /// pending_cmd_orders.
        /// </summary>
        public partial struct CMD_ORDERS
        {
            public string InsertCmdOrd(DataRow drOrdDlts)
            {
                return Sibling<CDX_ORDERS, CMD_ORDERS>(ref this, "cdx", "CMD", (ref CDX_ORDERS order) => order.InsertCDXOrd(drOrdDlts));
            }

            public string InsertCmdPendOrd(DataRow drOrdDlts)
            {
                return Sibling<CDX_ORDERS, CMD_ORDERS>(ref this, "cdx", "CMD", (ref CDX_ORDERS order) => order.InsertCDXPendOrd(drOrdDlts));
            }

            public string UpdCmdPendOrd()
            {
                return Sibling<CDX_ORDERS, CMD_ORDERS>(ref this, "cdx", "CMD", (ref CDX_ORDERS order) => order.UpdCDXPendOrd());
            }
        }
    }
}

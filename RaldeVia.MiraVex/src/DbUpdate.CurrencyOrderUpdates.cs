/*
 * Exposes CDX_ORDERS statement builders that each hand the work to a CMD_ORDERS builder through
 * the generic Sibling helper. Every method passes its own struct by reference, the strings "cmd"
 * and "CDX", and a lambda that calls the matching CMD_ORDERS method on a ref parameter. Whatever
 * Sibling returns is returned unchanged. Any arguments a method takes reach the CMD_ORDERS method
 * only through the lambda's captured variables.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// The currency derivative order statements, the commodity (CMD_ORDERS) ones on cdx_orders and
        /// pending_cdx_orders; the MCX market order forms serve BSE.
        /// </summary>
        public partial struct CDX_ORDERS
        {
            /// <summary>
            /// The result is exactly what Sibling returns for the MCX market-order form named in
            /// the lambda; this method adds no text of its own.
            /// </summary>
            public string UpdCDXExchBSEMktOrdResp()
            {
                // In a struct method `this` is a reference to the caller's instance, so `ref this`
                // hands over that instance and not a copy. Lambdas inside a struct cannot capture
                // `this`, which is why each one works only on its ref parameter.
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchMCXMktOrdResp());
            }

            public string UpdCDXPendBSEExchMktOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdPendMCXExchMktOrdResp());
            }

            public string UpdCDXExchMktOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchMktOrdResp());
            }

            public string UpdCDXPendExchMktOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdPendExchMktOrdResp());
            }

            public string UpdCDXExchOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchOrdResp());
            }

            public string UpdCDXPendExchOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdPendExchOrdResp());
            }

            public string UpdCDXExchOrdCancConf()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchOrdCancConf());
            }

            public string UpdCDXExchOrdCancConfForIOC()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchOrdCancConfForIOC());
            }

            public string UpdCDXExchOrdFreezeResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchOrdFreezeResp());
            }

            public string UpdCDXPendExchOrdFreezeResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdPendExchOrdFreezeResp());
            }

            /// <summary>
            /// The serial number and transaction code are captured by the lambda and passed
            /// unchanged, in the same order, to UpdCmdExchRejResp.
            /// </summary>
            public string UpdCDXExchRejResp(Int32 serialNo, Int32 transcode)
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdExchRejResp(serialNo, transcode));
            }

            /// <summary>
            /// The DataRow is forwarded by reference to UpdCmdPendOrdPartTrd through the lambda;
            /// this method reads nothing from it.
            /// </summary>
            public string UpdcdxPendOrdPartTrd(DataRow drPendDrv)
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdPendOrdPartTrd(drPendDrv));
            }

            /// <summary>
            /// This method only forwards; any WHERE clause comes entirely from DelCmdPendOrd.
            /// </summary>
            public string DelCDXPendOrd()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.DelCmdPendOrd());
            }

            public string GetCDXLastConfOrdDtls()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdLastConfOrdDtls());
            }

            public string GetCDXMaxSLNo()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdMaxSLNo());
            }

            public string GetCDXMaxSLNoDtl()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdMaxSLNoDtl());
            }

            public string GetCDXPendOrd()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdPendOrd());
            }

            public string UpdCDXSpreadExchOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdSpreadCmdExchOrdResp());
            }

            /// <summary>
            /// Only the serial number is forwarded here; unlike UpdCDXExchRejResp, no transaction
            /// code is passed.
            /// </summary>
            public string UpdCDXSpreadExchRejResp(Int32 serialNo)
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdSpreadCmdExchRejResp(serialNo));
            }

            public string UpdCDXSpreadPendExchCancelResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdSpreadCmdPendExchCancelResp());
            }

            public string UpdCDXSpreadPendExchOrdResp()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdSpreadCmdPendExchOrdResp());
            }

            public string GetCDXMaxSLOrdDtl()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdMaxSLOrdDtl());
            }

            public string GetCDXOrdDtlByTcodeNStatus()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdOrdDtlByTcodeNStatus());
            }

            /// <summary>
            /// slNO is captured and passed straight to GetCmdOrdDtlsBySLNo; any check on its range
            /// happens there, not here.
            /// </summary>
            public string GetCDXOrdDtlsBySLNo(int slNO)
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdOrdDtlsBySLNo(slNO));
            }

            public string GetCDXPrevOrdQty()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.GetCmdPrevOrdQty());
            }

            /// <summary>
            /// Like every other method here, this one adds nothing to the statement text and relies
            /// on UpdCmdOrdByMaxSLNo and Sibling for its result.
            /// </summary>
            public string UpdCDXOrdByMaxSLNo()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdOrdByMaxSLNo());
            }

            public string UpdCDXPendOrdCancConf()
            {
                return Sibling<CMD_ORDERS, CDX_ORDERS>(ref this, "cmd", "CDX", (ref CMD_ORDERS order) => order.UpdCmdPendOrdCancConf());
            }
        }
    }
}

/*
 * Declares nested delegate and enum types for the retail basket form's partial class: two private
 * delegates that take a received byte array, a public delegate that reports an invalid entry with
 * its reason, and enums for order modes and validation failures.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        private delegate void BasketOrderResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Unlike EnumOrderValidation, this enum has two leg prices at 9 and 10, which shifts every
        /// later member. For example, DiscQty is 11 here but 9 there, so converting between the
        /// enums by integer value picks the wrong member.
        /// </summary>
        public enum EnumCovOrderValidation
        {
            None = 0,
            InvalidSession = 1,
            ClientID = 2,
            ExchClientID = 3,
            CustID = 4,
            SecurityID = 5,
            StopLossCondition = 6,
            Product = 7,
            OrdQty = 8,
            Leg1OrdPrice = 9,
            Leg2OrdPrice = 10,
            DiscQty = 11,
            FloorOrder = 12,
            MProt = 13,
            Trgprice = 14,
            BookID = 15,
            BookType = 16,
            CBrokerCode = 17,
            AuctionNo = 18,
            SprdBookType = 19,
            GoodTillDays = 20,
            GoodTillDt = 21,
            MFQty = 22,
            OINo = 23,
            RemoteClient = 24
        }
        /// <summary>
        /// The values are set explicitly and skip 2, so Cancel is 3.
        /// </summary>
        public enum EnumOrderMode
        {
            Add = 0,
            Modify = 1,
            Cancel = 3
        }

        public enum EnumOrderValidation
        {
            None = 0,
            InvalidSession = 1,
            ClientID = 2,
            ExchClientID = 3,
            CustID = 4,
            SecurityID = 5,
            StopLossCondition = 6,
            Product = 7,
            OrdQty = 8,
            DiscQty = 9,
            FloorOrder = 10,
            OrdPrice = 11,
            MProt = 12,
            Trgprice = 13,
            BookID = 14,
            BookType = 15,
            CBrokerCode = 16,
            AuctionNo = 17,
            SprdBookType = 18,
            GoodTillDays = 19,
            GoodTillDt = 20,
            MFQty =21,
            OINo = 22,
            RemoteClient = 23
        }

        /// <summary>
        /// The reason argument uses EnumOrderValidation, not EnumCovOrderValidation.
        /// </summary>
        public delegate void InvalidEntry(string msg, EnumOrderValidation invalidBy);
        /// <summary>
        /// This has the same signature as BasketOrderResp, but the two are distinct delegate types.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

    }
}

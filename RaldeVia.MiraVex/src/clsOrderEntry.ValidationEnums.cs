/*
 * Declares the codes that order-entry checks report, the order modes and the spread kinds, and one
 * method that builds the SQL text for offline spread orders. The InvalidCovEntry and InvalidEntry
 * delegates pair a message with a validation enum member, so a handler learns both what to show
 * and which field failed. EnumOrderMode and EnumOrderValidation give several names to some values,
 * so code must compare values rather than names. PopulateOffLineCdxSpread only returns the query
 * string, and running it is up to the caller.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Linq;
namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {
        /// <summary>
        /// None through RemoteClient take the implicit values 0 to 24, and the INVALID_ members
        /// continue at 25 to 34, so every member has its own value. The same name can carry a
        /// different number in EnumOrderValidation (RemoteClient is 24 here and 23 there), so
        /// casting between the two enums by number does not keep the meaning.
        /// </summary>
        public enum EnumCovOrderValidation
        {
            None,
            InvalidSession,
            ClientID,
            ExchClientID,
            CustID,
            SecurityID,
            StopLossCondition,
            Product,
            OrdQty,
            Leg1OrdPrice,
            Leg2OrdPrice,
            DiscQty,
            FloorOrder,
            MProt,
            Trgprice,
            BookID,
            BookType,
            CBrokerCode,
            AuctionNo,
            SprdBookType,
            GoodTillDays,
            GoodTillDt,
            MFQty,
            OINo,
            RemoteClient,
            INVAID_PRODUCTID = 25,
            INVALID_CLIENTID = 26,
            INVALID_CUSTID = 27,
            INVALID_DISQTY = 28,
            INVALID_EXCHCLIENTID = 29,
            INVALID_LEG1PRICE = 30,
            INVALID_LEG2PRICE = 31,
            INVALID_QTY = 32,
            INVALID_SECURITYID = 33,
            INVALID_TRIGGERPRICE = 34,
        }
        /// <summary>
        /// Handlers receive the text to show and the EnumCovOrderValidation member that names the
        /// field that failed.
        /// </summary>
        public delegate void InvalidCovEntry(string msg, EnumCovOrderValidation invalidBy);
        // The screens name the new, modify and cancel modes (and the normal and modify modes of a trailing order)
        // under several names: each is the mode it names.
        public enum EnumOrderMode { Add = 0, Modify = 1, Cancel = 3,
            /// <summary>
            /// From here on, the modes that have no alias take their own explicit numbers, apart
            /// from Add (0), Modify (1) and Cancel (3). No member has the value 2.
            /// </summary>
            AON = 4,
            BULK = 5,
            Bid = 6,
            CANCELTRANS = 7,
            /// <summary>
            /// An alias is the same value as its target. Enum.ToString on such a value may return
            /// any of its names, a switch can hold only one case label per value, and Enum.Parse of
            /// NEW yields Add.
            /// </summary>
            CancelOrder = Cancel,
            Complete = 9,
            EditOrder = Modify,
            EmailOrder_API = 11,
            EnumADD = Add,
            FinalTrailMode = 13,
            MOD = Modify,
            MODIFY = Modify,
            ModOrder = Modify,
            Modfy = Modify,
            Modification = Modify,
            ModifyOrder = Modify,
            NEW = Add,
            NORMAL = Add,
            New = Add,
            NewOrder = Add,
            New_Order = Add,
            /// <summary>
            /// None is 25, not 0, so default(EnumOrderMode) is Add rather than None.
            /// </summary>
            None = 25,
            NormalMode = Add,
            ORDER_ENTRY = Add,
            ORDER_MODIFY = Modify,
            ORD_CANCEL = Cancel,
            REGULAR_ORD = Add,
            SQUAREOFF = 31,
            SQUARE_OFF = SQUAREOFF,
            STOPLOSS_ORD = 34,
            StopLoss = Modify, // the derivative window's Buy reads its modification mode under this name
            eNew = Add,
            eOrderCancel = Cancel,
            isPop = 37,
        };
        // The windows read the exchange client id and the remote client (whose client the server validates) under other
        // names too.
        public enum EnumOrderValidation
        {
            /// <summary>
            /// None through RemoteClient take the implicit values 0 to 23. A handler switching on
            /// invalidBy therefore receives the aliases further down as the earlier member they
            /// equal.
            /// </summary>
            None,
            InvalidSession,
            ClientID,
            ExchClientID,
            CustID,
            SecurityID,
            StopLossCondition,
            Product,
            OrdQty,
            DiscQty,
            FloorOrder,
            OrdPrice,
            MProt,
            Trgprice,
            BookID,
            BookType,
            CBrokerCode,
            AuctionNo,
            SprdBookType,
            GoodTillDays,
            GoodTillDt,
            MFQty,
           OINo,
           RemoteClient,
           /// <summary>
           /// Explicit numbering starts at 24, right after RemoteClient (23), so these members
           /// don't collide with the implicit ones.
           /// </summary>
           BestLimit = 24,
           ClientId = 25,
           CustId = 26,
           DisclosedQty = 27,
           ExchCliId = ExchClientID,
           ExhClientId = RemoteClient,
           Expiry = 30,
           Marketpro = 31,
           Mprot = 32,
           Price = 33,
           Qty = 34,
           Quantity = 35,
           RECORD_EXISTS = 36,
           RNAME_VALIDATION = 37,
           SecId = 38,
           Security = 39,
           /// <summary>
           /// SoftwareBlock also has RemoteClient's value 23, so a failure reported as
           /// SoftwareBlock cannot be told apart from RemoteClient by value.
           /// </summary>
           SoftwareBlock = RemoteClient,
           Trgr = 41,
           Trigrprice = 42,
        }

        /// <summary>
        /// Has the same shape as InvalidCovEntry but carries EnumOrderValidation, whose numbers
        /// differ from those of the Cov enum.
        /// </summary>
        public delegate void InvalidEntry(string msg, EnumOrderValidation invalidBy);
        /// <summary>
        /// The values are explicit and not contiguous: 38 and 42 have no member, and
        /// LRSRSPREAD_ORDER is 51 although it is listed earlier. Loop over Enum.GetValues rather
        /// than a numeric range.
        /// </summary>
        public enum EnumSpreadFlag
        {
            BULL_SPREAD = 33,
            BEAR_SPREAD = 34,
            STRANGLE_SPREAD = 35,
            STRADDLE_SPREAD = 36,
            BUTTERFLY_SPREAD = 37,
            CALENDAR_SPREAD = 39,
            SPREAD_ORDER = 40,
            SYNTHETIC_FUTURE = 41,
            LRSRSPREAD_ORDER = 51,
            LONGCOMBO_SPREAD = 43,
            SHORTCOMBO_SPREAD = 44,
            LONGGUT_SPREAD = 45,
            SHORTGUT_SPREAD = 46,
            RATIOCALLBACK_SPREAD = 47,
            RATIOPUTBACK_SPREAD = 48,
            RATIO_SPREAD = 49,
            DIAGONAL_SPREAD = 50

        }

        /// <summary>
        /// Returns the text of a SELECT over CDX_ORDERS_OFFLINE joined to SPREAD_CMB_MASTER, where
        /// each order's two leg security ids must match one combination row, and does not run it.
        /// Any exception while building is logged and the method returns an empty string, so
        /// callers should treat empty as failure.
        /// </summary>
        public string PopulateOffLineCdxSpread(string exchang, string buysell)
        {
            string CdxSpreadquery = string.Empty;
            try
            {
                StringBuilder lstrOrdoQuery = new StringBuilder();
                lstrOrdoQuery.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");
                lstrOrdoQuery.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,");
                lstrOrdoQuery.Append("b.SCM_INSTRUMENT_NAME1 as INSTRUMENT_NAME, b.SCM_SYMBOL1 as SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ");
                lstrOrdoQuery.Append(" b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE ,");
                // A zero trigger price, AON flag, minimum fill quantity or good-till-days value is
                // shown as '---', so these output columns carry text rather than numbers.
                lstrOrdoQuery.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end) as string) as TRIGGER_PRICE,");
                // Orders whose client id is 'Dealer' show PRO in CLIENT_ID.
                lstrOrdoQuery.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when 'Dealer' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");
                lstrOrdoQuery.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");
                lstrOrdoQuery.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");
                lstrOrdoQuery.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");
                lstrOrdoQuery.Append(" ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");
                // Single-letter product codes become display names, for example 'M' becomes
                // 'Margin', and an unknown code passes through unchanged. An ORDO_ORIGIN other
                // than P, O or N gives NULL for SESSION_TYPE.
                lstrOrdoQuery.Append(" '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT,'Y' as DRV_FLAG ");
                lstrOrdoQuery.Append(" FROM  CDX_ORDERS_OFFLINE a ,SPREAD_CMB_MASTER b ");
                // exchang and buysell go into LIKE filters with their single quotes doubled, so
                // they stay inside the literal. A null argument becomes an empty pattern, which
                // matches only empty values, and any wildcard characters in the input act as
                // patterns.
                lstrOrdoQuery.Append(" WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2 and ORDO_EXCH_ID like '" + (exchang ?? string.Empty).Replace("'", "''") + "' and ORDO_BUY_SELL_IND like '" + (buysell ?? string.Empty).Replace("'", "''") + "'");
                // Users of type 'O' see only the rows for the logged-in client held in
                // clsVariables.gstrClientId.
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    lstrOrdoQuery.Append(" and a.ORDO_CLIENT_ID = '" + (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''") + "'");
                }
                CdxSpreadquery = lstrOrdoQuery.ToString();
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineDrvSpread", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return CdxSpreadquery;
        }
  
    }
}

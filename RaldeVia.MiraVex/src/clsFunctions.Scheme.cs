/*
 * Reads one scheme's row from MF_SCHEME_MASTER and hands its limits, cut-offs, NAV and permission
 * flags back through ref or out parameters. Both public methods first call SchemeRow to pick the
 * row for the requested exchange, then FillSchemeDetails to read the shared set of columns. A
 * column-name suffix passed to FillSchemeDetails chooses between exchange-specific columns and
 * scheme-wide ones. FetchSchemeDistributorData passes the exchange suffix and adds maximum limits
 * and switch flags, while FetchSchemeDistributorDataMF always passes no suffix and adds the ELSS
 * flag.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Scheme details for the scheme distributor window, read from MF_SCHEME_MASTER.
    /// </summary>
    public partial class clsFunctions
    {
        /// <summary>
        /// Exchange-wise details: the limits and cut-offs come from the exchange's own columns
        /// (…_BSE, …_NSE, MSM_BSE_…), the flags from the scheme's row for that exchange. The
        /// master holds no separate upper limit for additional purchases, so the purchase limit
        /// is given for both.
        /// </summary>
        public void FetchSchemeDistributorData(string pstrSchemeId, ref string pstrSchemeName, ref string pstrAmcName, ref string pstrIsin, ref string pstrSchemeType,
            ref double pdblMinPurchAmt, ref double pdblPurchMul, ref double pdblMinAddPurchAmt, ref double pdblMinAddPurchMul, ref double pdblMinRedemQty, ref double pdblRedemMul,
            ref double pdblMinRedemAmt, ref string pstrPurchCutOff, ref string pstrRedemCutOff, ref double pdblLastNav, ref DateTime pdtNavDate, ref string pstrNseAllowed,
            ref string pstrBseAllowed, ref string pstrDistAllowed, ref string pstrNriAllowed, ref string pstrPurchAllowed, ref string pstrRedemAllowed, ref string pstrSwitchAllowed,
            ref string pstrSipAllowed, ref string pstrSwpAllowed, ref double pdblExitLoad, string pstrExchange, ref double pdblMaxPurchAmt, ref double pdblMaxRedemQty,
            ref double pdblMaxAddPurchAmt, ref string pstrNseSipAllowed, ref string pstrBseSipAllowed, ref string pstrBseSwitchIn, ref string pstrBseSwitchOut,
            ref string pstrBseSwpAllowed, ref string pstrNseSwpAllowed)
        {
            // The comparison is exact and case-sensitive. "BSE" gives "_BSE", so the minimum
            // purchase comes from MSM_MIN_PUR_AMT_BSE. Any other value, such as "bse" or null,
            // gives an empty suffix, which falls back to the scheme-wide columns.
            string lstrSuffix = (pstrExchange == "BSE" || pstrExchange == "NSE") ? "_" + pstrExchange : string.Empty;
            // The row lookup still uses pstrExchange as given, so with an unmatched exchange the
            // row can be exchange-specific while the columns read are scheme-wide.
            DataRow ldrScheme = SchemeRow(pstrSchemeId, pstrExchange);
            // The ref parameters are passed as out, so FillSchemeDetails overwrites every one of
            // them and whatever the caller put in is discarded.
            FillSchemeDetails(ldrScheme, lstrSuffix, out pstrSchemeName, out pstrAmcName, out pstrIsin, out pstrSchemeType, out pdblMinPurchAmt, out pdblPurchMul, out pdblMinAddPurchAmt,
                out pdblMinAddPurchMul, out pdblMinRedemQty, out pdblRedemMul, out pdblMinRedemAmt, out pstrPurchCutOff, out pstrRedemCutOff, out pdblLastNav, out pdtNavDate,
                out pstrNseAllowed, out pstrBseAllowed, out pstrDistAllowed, out pstrNriAllowed, out pstrPurchAllowed, out pstrRedemAllowed, out pstrSwitchAllowed,
                out pstrSipAllowed, out pstrSwpAllowed, out pdblExitLoad);
            // These suffixed column names must exist in the row, for the empty-row case as well,
            // because the indexer throws on an unknown column name.
            pdblMaxPurchAmt = ConvertToDouble(ldrScheme["MSM_MAX_PUR_AMT" + lstrSuffix]);
            pdblMaxRedemQty = ConvertToDouble(ldrScheme["MSM_MAX_REDEM_QTY" + lstrSuffix]);
            // Both maximum outputs get the same value. For example, a purchase maximum of 500000
            // is returned as 500000 for additional purchases too.
            pdblMaxAddPurchAmt = pdblMaxPurchAmt;
            // Both exchange SIP outputs repeat the single MSM_SIP_YN flag from the chosen row.
            pstrNseSipAllowed = pstrBseSipAllowed = pstrSipAllowed;
            // The switch flags are read without the suffix, so they come from whichever row
            // SchemeRow picked.
            pstrBseSwitchIn = ldrScheme["MSM_SWITCH_IN"].ToString();
            pstrBseSwitchOut = ldrScheme["MSM_SWITCH_OUT"].ToString();
            pstrBseSwpAllowed = pstrNseSwpAllowed = pstrSwpAllowed;
        }

        /// <summary>
        /// Distribution details: the scheme-wide limits and cut-offs, plus the ELSS flag.
        /// </summary>
        public void FetchSchemeDistributorDataMF(string pstrSchemeId, out string pstrSchemeName, out string pstrAmcName, out string pstrIsin, out string pstrSchemeType,
            out double pdblMinPurchAmt, out double pdblPurchMul, out double pdblMinAddPurchAmt, out double pdblMinAddPurchMul, out double pdblMinRedemQty, out double pdblRedemMul,
            out double pdblMinRedemAmt, out string pstrPurchCutOff, out string pstrRedemCutOff, out double pdblLastNav, out DateTime pdtNavDate, out string pstrNseAllowed,
            out string pstrBseAllowed, out string pstrDistAllowed, out string pstrNriAllowed, out string pstrPurchAllowed, out string pstrRedemAllowed, out string pstrSwitchAllowed,
            out string pstrSipAllowed, out string pstrSwpAllowed, out double pdblExitLoad, out string pstrElssFlag, string pstrExchange, out string pstrNseSwpAllowed,
            out string pstrBseSwpAllowed)
        {
            DataRow ldrScheme = SchemeRow(pstrSchemeId, pstrExchange);
            // An empty suffix makes FillSchemeDetails read the unsuffixed limit columns and the
            // MSM_PUR_CUT_OFF and MSM_REDEM_CUT_OFF cut-offs, whatever pstrExchange is.
            FillSchemeDetails(ldrScheme, string.Empty, out pstrSchemeName, out pstrAmcName, out pstrIsin, out pstrSchemeType, out pdblMinPurchAmt, out pdblPurchMul, out pdblMinAddPurchAmt,
                out pdblMinAddPurchMul, out pdblMinRedemQty, out pdblRedemMul, out pdblMinRedemAmt, out pstrPurchCutOff, out pstrRedemCutOff, out pdblLastNav, out pdtNavDate,
                out pstrNseAllowed, out pstrBseAllowed, out pstrDistAllowed, out pstrNriAllowed, out pstrPurchAllowed, out pstrRedemAllowed, out pstrSwitchAllowed,
                out pstrSipAllowed, out pstrSwpAllowed, out pdblExitLoad);
            pstrElssFlag = ldrScheme["MSM_ELSS_FLAG"].ToString();
            // Both exchange SWP outputs repeat the single MSM_SWP_YN flag.
            pstrNseSwpAllowed = pstrBseSwpAllowed = pstrSwpAllowed;
        }

        /// <summary>
        /// The scheme's row for the exchange, or its first row when the exchange has none; an
        /// unknown scheme gives an empty row.
        /// </summary>
        private DataRow SchemeRow(string pstrSchemeId, string pstrExchange)
        {
            // Ordering by the boolean MSM_EXCH_ID = @exch descending puts rows whose exchange
            // matches ahead of the rest. That way Rows[0] is the exchange's row when one exists.
            DataTable ldtScheme = MasterQuery("FetchSchemeDistributorData", "select * from MF_SCHEME_MASTER where MSM_SCHEME_ID = @schemeId order by MSM_EXCH_ID = @exch desc", pstrSchemeId, pstrExchange);
            // NewRow gives a detached row with the table's columns, not added to the table. Its
            // values are DBNull unless a column has a default, so string fields come back empty.
            return ldtScheme.Rows.Count > 0 ? ldtScheme.Rows[0] : ldtScheme.NewRow();
        }

        /// <summary>
        /// Reads the columns common to both public methods from pdrScheme. pstrSuffix is either
        /// empty or an underscore followed by the exchange name, and it is applied to the limit and
        /// cut-off columns only.
        /// </summary>
        private void FillSchemeDetails(DataRow pdrScheme, string pstrSuffix, out string pstrSchemeName, out string pstrAmcName, out string pstrIsin, out string pstrSchemeType,
            out double pdblMinPurchAmt, out double pdblPurchMul, out double pdblMinAddPurchAmt, out double pdblMinAddPurchMul, out double pdblMinRedemQty, out double pdblRedemMul,
            out double pdblMinRedemAmt, out string pstrPurchCutOff, out string pstrRedemCutOff, out double pdblLastNav, out DateTime pdtNavDate, out string pstrNseAllowed,
            out string pstrBseAllowed, out string pstrDistAllowed, out string pstrNriAllowed, out string pstrPurchAllowed, out string pstrRedemAllowed, out string pstrSwitchAllowed,
            out string pstrSipAllowed, out string pstrSwpAllowed, out double pdblExitLoad)
        {
            // The cut-off columns put the exchange between "MSM" and the field name. "_NSE" gives
            // MSM_NSE_PUR_CUT_OFF, while the empty suffix gives MSM_PUR_CUT_OFF.
            string lstrCutOffPrefix = "MSM" + pstrSuffix;
            pstrSchemeName = pdrScheme["MSM_SCHEME_DESC"].ToString();
            pstrAmcName = pdrScheme["MSM_AMC_NAME"].ToString();
            pstrIsin = pdrScheme["MSM_ISIN"].ToString();
            pstrSchemeType = pdrScheme["MSM_SCHEME_TYPE"].ToString();
            // Suffixed limits: "_BSE" turns MSM_MIN_PUR_AMT into MSM_MIN_PUR_AMT_BSE, and the same
            // applies through MSM_MIN_REDEM_AMT.
            pdblMinPurchAmt = ConvertToDouble(pdrScheme["MSM_MIN_PUR_AMT" + pstrSuffix]);
            pdblPurchMul = ConvertToDouble(pdrScheme["MSM_PURC_AMT_MULTIPLIER" + pstrSuffix]);
            pdblMinAddPurchAmt = ConvertToDouble(pdrScheme["MSM_ADDTNL_PUR_AMT" + pstrSuffix]);
            pdblMinAddPurchMul = ConvertToDouble(pdrScheme["MSM_ADD_PUR_AMT_MUL" + pstrSuffix]);
            pdblMinRedemQty = ConvertToDouble(pdrScheme["MSM_MIN_REDEM_QTY" + pstrSuffix]);
            pdblRedemMul = ConvertToDouble(pdrScheme["MSM_REDEM_QTY_MUL" + pstrSuffix]);
            pdblMinRedemAmt = ConvertToDouble(pdrScheme["MSM_MIN_REDEM_AMT" + pstrSuffix]);
            pstrPurchCutOff = pdrScheme[lstrCutOffPrefix + "_PUR_CUT_OFF"].ToString();
            pstrRedemCutOff = pdrScheme[lstrCutOffPrefix + "_REDEM_CUT_OFF"].ToString();
            // NAV value and date, scheme name and flags are read without the suffix, so they are
            // the same columns for every exchange.
            pdblLastNav = ConvertToDouble(pdrScheme["NM_NAV_VALUE"]);
            // A missing or unparsable date leaves pdtNavDate at DateTime.MinValue, and the return
            // value of TryParse is ignored.
            DateTime.TryParse(pdrScheme["NM_NAV_DATE"].ToString(), out pdtNavDate);
            pstrNseAllowed = pdrScheme["MSM_NSE_ALLOWED"].ToString();
            pstrBseAllowed = pdrScheme["MSM_BSE_ALLOWED"].ToString();
            pstrDistAllowed = pdrScheme["MSM_DISP_ONL_DTB_ALLOW"].ToString();
            pstrNriAllowed = pdrScheme["MSM_NRI_ALLOWED"].ToString();
            pstrPurchAllowed = pdrScheme["MSM_PUR_ALLOWED"].ToString();
            pstrRedemAllowed = pdrScheme["MSM_REDEM_ALLOWED"].ToString();
            pstrSwitchAllowed = pdrScheme["MSM_SWITCH_FLAG"].ToString();
            pstrSipAllowed = pdrScheme["MSM_SIP_YN"].ToString();
            pstrSwpAllowed = pdrScheme["MSM_SWP_YN"].ToString();
            // The exit load is unsuffixed and returned as read; an empty row gives whatever
            // ConvertToDouble returns for DBNull.
            pdblExitLoad = ConvertToDouble(pdrScheme["MSM_EXIT_LOAD"]);
        }
    }
}

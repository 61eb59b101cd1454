/*
 * Helpers for the ad hoc hold/release form that read a client's product privileges, set the
 * segment label, fill the bank and DP pickers, and build the hold type list. InitProdPrivs turns a
 * per-client flag string into a ProductPrivilage value. PopulateHoldType takes a value of that
 * same type, together with the strategy code, the shared exchange flags and the client type, and
 * uses them to choose the entries for cboHoldType. Initialize_Segment sets the strategySeg field
 * from the same strategy codes that PopulateHoldType switches on. Populate_BankDp_Details fills
 * two caller-supplied combo boxes and preselects the default accounts. Every method logs any
 * exception through LogInformation instead of rethrowing it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Data.SqlClient;
namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        /// <summary>
        /// Builds the privilege set for one client from the MARGIN_CC_PRIV_FLAG column of
        /// client_master. Each character position stands for one privilege, and only an uppercase
        /// 'Y' turns it on. The value starts as default(ProductPrivilage). It comes back unchanged
        /// when the query yields no table or no row, and also when an exception is logged, because
        /// the catch falls through to the final return.
        /// </summary>
        private InteractiveLib.InteractiveStructure.ProductPrivilage InitProdPrivs(string msClient_id)
        {
            InteractiveLib.InteractiveStructure.ProductPrivilage functionReturnValue = default(InteractiveLib.InteractiveStructure.ProductPrivilage);
            try
            {
                string lstr_OWSIPVersion;
                DataTable dtprivilage = new DataTable();
                // A null id is turned into an empty string, and single quotes are doubled for the
                // SQL literal. For example, an id of O'Brien is sent as 'O''Brien'.
                lstr_OWSIPVersion = "select MARGIN_CC_PRIV_FLAG from client_master where CM_ENTITY_ID = '" + (msClient_id ?? string.Empty).Replace("'", "''") + "'";
                dtprivilage = clsBALCommon.gobjclsFunction.ExecuteReader(lstr_OWSIPVersion);
                if (dtprivilage != null && dtprivilage.Rows.Count > 0)
                {
                    // Only the first row is read. A flag string shorter than ten characters leaves
                    // the missing positions false. For example, "YNY" gives marginPriv true,
                    // ccPriv false and intdayPriv true, and the other seven stay false.
                    char[] priviarray = dtprivilage.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString().ToCharArray();
                    // Position 0 sets marginPriv. The comparison is case-sensitive, so a lowercase
                    // 'y' counts as false.
                    functionReturnValue.marginPriv = (((priviarray.Length >= 1) ? ((priviarray[0] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.ccPriv = (((priviarray.Length >= 2) ? ((priviarray[1] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.intdayPriv = (((priviarray.Length >= 3) ? ((priviarray[2] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.coverPriv = (((priviarray.Length >= 4) ? ((priviarray[3] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.collsellPriv = (((priviarray.Length >= 5) ? ((priviarray[4] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.spotPriv = (((priviarray.Length >= 6) ? ((priviarray[5] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.tplus2Priv = (((priviarray.Length >= 7) ? ((priviarray[6] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.mlbPriv = (((priviarray.Length >= 8) ? ((priviarray[7] == 'Y') ? 1 : 0) : 0) != 0);
                    functionReturnValue.pmsPriv = (((priviarray.Length >= 9) ? ((priviarray[8] == 'Y') ? 1 : 0) : 0) != 0);
                    // Position 9 is the last one read, so any characters after the tenth have no
                    // effect.
                    functionReturnValue.sipPriv = (((priviarray.Length >= 10) ? ((priviarray[9] == 'Y') ? 1 : 0) : 0) != 0);
                }

                return functionReturnValue;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS, "frmHRT", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.M, clsConstantsEnums.EnumRespOutputColor.R, "", clsConstantsEnums.EnumRequestType.C);
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Maps a strategy code to the segment label kept in strategySeg. Any other code, including
        /// null, matches no case and leaves strategySeg as it was.
        /// </summary>
        private void Initialize_Segment(string strtegy)
        {
            try
            {
                switch (strtegy)
                {
                    case "CMB_AEAS":
                        this.strategySeg = "COMBINED";
                        break;
                    case "SEP_AESS" :
                        strategySeg = "SEGMENT";
                        break;
                    case "SEP_SESS":
                        strategySeg = "EXCH-SEG";
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS, "frmHRT", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.M, clsConstantsEnums.EnumRespOutputColor.R, "", clsConstantsEnums.EnumRequestType.C);
            }
        }

        /// <summary>
        /// Fills cboBank and cboDP with the descriptions of the client's bank and DP codes, then
        /// selects the rows marked as default accounts. A null clntId throws at Trim; the exception
        /// is logged and both boxes keep their current items.
        /// </summary>
        public void Populate_BankDp_Details(ComboBox cboBank, ComboBox cboDP, string clntId)
        {
            try
            {
                DataTable dtClientExist = new DataTable();
                DataTable dtBank = new DataTable();
                string BankCode;
                string BankDesc;
                int i;

                // The id is trimmed before the quotes are doubled, so a padded id still matches
                // the stored value.
                clntId = clntId.Trim();
                string safeClntId = clntId.Replace("'", "''");
                // Both lists are cleared first, so calling this again for another client does not
                // mix that client's entries with the previous ones.
                cboBank.Items.Clear();
                cboDP.Items.Clear();

                // The existence check looks in both CLIENT_MASTER and REMOTE_CLIENT_MASTER. UNION
                // merges an id found in both tables into one row.
                dtClientExist = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_ENTITY_ID FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + safeClntId + "' UNION SELECT CM_ENTITY_ID FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + safeClntId + "'");
                // When the query returns no table at all, the method stops with both lists empty.
                if (dtClientExist == null || dtClientExist.Rows.Count < 0)
                {
                    return;
                }
                // The combo shows descriptions taken from Bank_Name_Colcn, not the raw codes.
                // DISTINCT keeps a code that has several account rows from appearing twice.
                dtBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + safeClntId + "'");
                for (i = 0; i <= dtBank.Rows.Count - 1; i++)
                {
                    BankCode = dtBank.Rows[i]["EBD_BM_BANK_CODE"].ToString().Trim();
                    // A code whose lookup returns null is not added, so the list holds only codes
                    // that have a description.
                    if (clsVariables.Bank_Name_Colcn[BankCode] != null)
                    {
                        BankDesc = clsVariables.Bank_Name_Colcn[BankCode];
                        cboBank.Items.Add(BankDesc);
                    }
                }

                dtClientExist = null;
                dtBank = null;
                // dtBank is reused for the DP codes. Unlike the bank lookup, this one tests with
                // ContainsKey, so a DP code missing from DP_Name_Colcn is skipped.
                dtBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + safeClntId + "'");
                for (i = 0; i <= dtBank.Rows.Count - 1; i++)
                {
                    BankCode = dtBank.Rows[i]["EDD_DP_CODE"].ToString().Trim();
                    if (clsVariables.DP_Name_Colcn.ContainsKey(BankCode))
                    {
                        BankDesc = clsVariables.DP_Name_Colcn[BankCode];
                        cboDP.Items.Add(BankDesc);
                    }
                }

                dtClientExist = null;
                dtBank = null;


                //*******Defaulting Bank and DP*********
                dtClientExist = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + safeClntId + "' AND EBD_DEFAULT_AC = 'Y'");
                // Only the first row marked EBD_DEFAULT_AC = 'Y' is used. If no such row exists,
                // the bank selection is left unchanged.
                if (dtClientExist != null && dtClientExist.Rows.Count > 0)
                {
                    BankCode = dtClientExist.Rows[0]["EBD_BM_BANK_CODE"].ToString().Trim();
                    if (clsVariables.Bank_Name_Colcn[BankCode] != null)
                    {
                        BankDesc = clsVariables.Bank_Name_Colcn[BankCode];
                        // The default is found by comparing description text against the combo
                        // items, and the first matching item wins. If two codes share a
                        // description, the earlier one is the one selected.
                        for (i = 0; i <= cboBank.Items.Count - 1; i++)
                        {
                            if (cboBank.Items[i].ToString() == BankDesc)
                            {
                                cboBank.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }

                // The default DP is picked the same way, from the first row with EDD_DEFAULT_AC =
                // 'Y'.
                dtClientExist = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_DP_CODE FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + safeClntId + "' AND EDD_DEFAULT_AC = 'Y'");
                if (dtClientExist != null && dtClientExist.Rows.Count > 0)
                {
                    BankCode = dtClientExist.Rows[0]["EDD_DP_CODE"].ToString().Trim();
                    // An unknown default DP code ends the method. This is the last step, so
                    // nothing else is skipped.
                    if (!(clsVariables.DP_Name_Colcn.ContainsKey(BankCode)))
                    {
                        return;
                    }
                    BankDesc = clsVariables.DP_Name_Colcn[BankCode];
                    for (i = 0; i <= cboDP.Items.Count - 1; i++)
                    {
                        if (cboDP.Items[i].ToString() == BankDesc)
                        {
                            cboDP.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the combos are filled step by step, a failure partway through leaves
                // whatever was added before it in place.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS, "frmHRT", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.M, clsConstantsEnums.EnumRespOutputColor.G, string.Empty, clsConstantsEnums.EnumRequestType.C);
            }
        }

        /// <summary>
        /// Chooses the hold types offered in cboHoldType. The result depends on the strategy code,
        /// the margin and cash privileges in prodPriv, the four exchange flags gblnNSE, gblnBSE,
        /// gblnNSEDrv and gblnBSEDrv, and whether gstrOWSClientType is "NR". Most branches build a
        /// one-element array whose only string joins several names with tab characters. Only the MF
        /// step adds a second element.
        /// </summary>
        private void PopulateHoldType(ref SheetView refFps, string strategy, InteractiveLib.InteractiveStructure.ProductPrivilage prodPriv, bool bankHold)
        {
            try
            {
                // This is the fallback. If no branch assigns a list, the combo gets a single empty
                // entry.
                string[] arrHoldTradeType = new string[] { string.Empty };
                // The strategy codes are the same three that Initialize_Segment maps. Any other
                // value skips every case and keeps the empty fallback.
                switch (strategy)
                {
                    // Per-exchange strategy. When the client holds both the cash and margin
                    // privileges, the exchange flags are tested from the most complete combination
                    // down to single flags. Each later condition is a subset of an earlier one, so
                    // this order decides which list wins. For example, if all four flags are set,
                    // the first branch is taken, not the NSE, BSE and NSEDrv branch below it.
                    case "SEP_SESS":
                        if (prodPriv.ccPriv && prodPriv.marginPriv)
                        {
                            if (clsVariables.gblnNSE && clsVariables.gblnBSE && clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv)
                            {
                                // For client type "NR", the equity margin entries are dropped,
                                // while cash and derivative margin entries stay.
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    // With all four flags set and type "NR", the result is one
                                    // string: NSE Equity CASH, BSE Equity CASH, BSE Derivative
                                    // Margin and NSE Derivative Margin, separated by tabs.
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "NSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                }
                            }
                            else if (clsVariables.gblnBSE && clsVariables.gblnNSE && clsVariables.gblnNSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "NSE Derivative Margin" };
                                }
                                else
                                {
                                    // This non-NR list leaves out BSE Derivative Margin, because
                                    // BSE derivatives are not in this branch's condition.
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "NSE Equity Margin" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                }
                            }
                            else if (clsVariables.gblnBSE && clsVariables.gblnNSE && clsVariables.gblnBSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "BSE Derivative Margin" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "NSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                }

                            }
                            else if (clsVariables.gblnBSE && clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity CASH" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity CASH" + "\t" + "BSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" };
                                }
                            }
                            else if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "NSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" };
                                }
                            }
                            else if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "NSE Derivative Margin" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "NSE Equity Margin" + "\t" + "NSE Derivative Margin" };
                                }
                            }
                            else if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" + "\t" + "NSE Equity Margin" + "\t" + "BSE Equity Margin" };
                                }
                            }
                            else if (clsVariables.gblnBSE && clsVariables.gblnNSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity CASH" + "\t" + "NSE Derivative Margin" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity CASH" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                }
                            }
                            else if (clsVariables.gblnNSE && clsVariables.gblnBSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    // In this branch and the two BSE-only pair branches below, the
                                    // derivative entry comes before the cash entry in the joined
                                    // string.
                                    arrHoldTradeType = new string[] { "BSE Derivative Margin" + "\t" + "NSE Equity CASH" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "NSE Equity CASH" };
                                }
                            }
                            else if (clsVariables.gblnBSE && clsVariables.gblnBSEDrv)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "BSE Derivative Margin" + "\t" + "BSE Equity CASH" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "BSE Equity CASH" };
                                }
                            }
                            else if (clsVariables.gblnBSEDrv && clsVariables.gblnNSEDrv)
                            {
                                // With only the two derivative flags set, the list is the same for
                                // every client type, because neither entry is an equity margin.
                                arrHoldTradeType = new string[] { "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" };
                            }
                            else if (clsVariables.gblnNSE)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "NSE Equity Margin" };
                                }
                            }
                            else if (clsVariables.gblnBSE)
                            {
                                if (clsVariables.gstrOWSClientType == "NR")
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity CASH" };
                                }
                                else
                                {
                                    arrHoldTradeType = new string[] { "BSE Equity CASH" + "\t" + "BSE Equity Margin" };
                                }
                            }
                            else if (clsVariables.gblnNSEDrv)
                            {
                                // A single derivative flag gives one entry, whatever the client
                                // type.
                                arrHoldTradeType = new string[] { "NSE Derivative Margin" };
                            }
                            else if (clsVariables.gblnBSEDrv)
                            {
                                arrHoldTradeType = new string[] { "BSE Derivative Margin" };
                            }
                        }
                        else
                        {
                            // Without both privileges, margin alone leads to margin-only lists.
                            // These mirror the flag order above but drop every cash entry.
                            if (prodPriv.marginPriv)
                            {
                                if (clsVariables.gblnNSE && clsVariables.gblnBSE && clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE && clsVariables.gblnNSE && clsVariables.gblnNSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "NSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE && clsVariables.gblnNSE && clsVariables.gblnBSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "BSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "BSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE && clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "BSE Derivative Margin" + "\t" + "NSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "BSE Equity Margin" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" };
                                    }
                                }
                                else if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv && clsVariables.gblnBSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" };
                                    }
                                }
                                else if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "NSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "NSE Derivative Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE && clsVariables.gblnNSE)
                                {
                                    // Client type "NR" with only equity exchanges has no margin
                                    // entry left to offer. The branch writes a message to
                                    // lblErrorMessage and leaves the empty fallback list in place.
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        this.lblErrorMessage.Text = "This dealer has only equity privilege,so cant place margin hold for NRI.";
                                        lblErrorMessage.Text = "This dealer has only equity privilege,so cant place margin hold for NRI.";
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "BSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnNSE && clsVariables.gblnBSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "BSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" + "\t" + "BSE Derivative Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE && clsVariables.gblnNSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "NSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Derivative Margin" + "\t" + "BSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE && clsVariables.gblnBSEDrv)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        arrHoldTradeType = new string[] { "BSE Derivative Margin" };
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "BSE Equity Margin" + "\t" + "BSE Derivative Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSEDrv && clsVariables.gblnNSEDrv)
                                {
                                    arrHoldTradeType = new string[] { "NSE Derivative Margin" + "\t" + "BSE Derivative Margin" };
                                }
                                else if (clsVariables.gblnNSE)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        this.lblErrorMessage.Text = "This dealer has only equity privilege,so cant place margin hold for NRI.";
                                        lblErrorMessage.Text = "This dealer has only equity privilege,so cant place margin hold for NRI.";
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "NSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnBSE)
                                {
                                    if (clsVariables.gstrOWSClientType == "NR")
                                    {
                                        this.lblErrorMessage.Text = "This dealer has only equity privilege,so cant place margin hold for NRI.";
                                        lblErrorMessage.Text = "This dealer has only equity privilege,so cant place margin hold for NRI.";
                                    }
                                    else
                                    {
                                        arrHoldTradeType = new string[] { "BSE Equity Margin" };
                                    }
                                }
                                else if (clsVariables.gblnNSEDrv)
                                {
                                    arrHoldTradeType = new string[] { "NSE Derivative Margin" };
                                }
                                else if (clsVariables.gblnBSEDrv)
                                {
                                    arrHoldTradeType = new string[] { "BSE Derivative Margin" };
                                }
                            }
                            else if (prodPriv.ccPriv)
                            {
                                // With cash privilege only, the same two cash entries are offered,
                                // whatever the exchange flags or client type.
                                arrHoldTradeType = new string[] { "NSE Equity CASH" + "\t" + "BSE Equity CASH" };
                            }
                        }
                        break;

                    // Segment-wide strategy, using segment names rather than per-exchange names.
                    // prodPriv is not consulted here. For example, with gblnNSE and gblnBSEDrv set
                    // for a client type other than "NR", the result is "Equity Margin" and
                    // "Derivative margin" joined by a tab.
                    case "SEP_AESS":
                        if ((clsVariables.gblnNSE || clsVariables.gblnBSE) && ((clsVariables.gblnNSEDrv) || (clsVariables.gblnBSEDrv)))
                        {
                            if (clsVariables.gstrOWSClientType == "NR")
                            {
                                arrHoldTradeType = new string[] { "Derivative margin" };
                            }
                            else
                            {
                                arrHoldTradeType = new string[] { "Equity Margin" + "\t" + "Derivative margin" };
                            }
                        }
                        else if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                        {
                            arrHoldTradeType = new string[] { "Equity Margin" };
                        }
                        else if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                        {
                            arrHoldTradeType = new string[] { "Derivative margin" };
                        }

                        // Mutual funds are added only when gblnFromMF is set and an MF exchange
                        // flag is on. They go into a separate element at the end. For example,
                        // {"Equity Margin"} becomes {"Equity Margin", "MF"}, and the empty
                        // fallback becomes {"", "MF"}.
                        if (clsBALCommon.gobjclsVariable.gblnFromMF)
                        {
                            if (clsVariables.gblnNSEMF || clsVariables.gblnBSEMF)
                            {
                                Array.Resize(ref arrHoldTradeType, arrHoldTradeType.Length + 1);
                                arrHoldTradeType[arrHoldTradeType.Length - 1] = "MF";
                            }
                        }

                        break;

                    case "CMB_AEAS":
                        // The combined strategy always offers the single "Combined" entry,
                        // whatever the flags or privileges.
                        arrHoldTradeType = new string[] { "Combined" };
                        break;
                }

                // The items are replaced after the switch on every path, including an unknown
                // strategy, so earlier entries never remain.
                this.cboHoldType.Items = arrHoldTradeType;
            }
            catch (Exception ex)
            {
                // The assignment to cboHoldType.Items is the method's last step. If an exception
                // is logged here, the combo keeps the items it had before the call.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS, "frmAdhocHoldRelease", System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.M, clsConstantsEnums.EnumRespOutputColor.G, string.Empty, clsConstantsEnums.EnumRequestType.C);
            }
        }
    }
}

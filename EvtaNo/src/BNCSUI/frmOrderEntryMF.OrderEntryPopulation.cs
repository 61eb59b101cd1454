/*
 * Fills the mutual fund order entry form from the MF_SCHEME_MASTER table, looking the scheme up by
 * AMC and scheme id or by ISIN, and keeps the limit fields in step when the transaction type or
 * exchange changes. PopulateFromPlaceRequest sets the exchange and the purchase/redeem controls
 * and then calls PopulateOrderEntry, which reads cboExch.Text to choose its query, so the exchange
 * has to be set first. cboTxnType_SelectedIndexChanged writes PropPurchaseType, which
 * PopulateOrderEntry later reads. The handler also reuses the ld* amount fields, some of which
 * SetExchangeSpecicficAmtQty fills through ref arguments. Each method with a try block logs its
 * exception at low criticality and swallows it, so a failure leaves the form partly filled and the
 * caller gets no signal.
 */
using System;
using System.Data;
using System.Windows.Forms;

using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Entry point for an order placed from another screen. The indicator P locks the direction
        /// combo to PURCHASE and R locks it to REDEEM. Any other indicator leaves the combo and
        /// button text unchanged and still editable. The exchange and scheme id are written into
        /// the form before PopulateOrderEntry runs, because that method picks its query from
        /// cboExch.Text. The ids are trimmed only for the lookup, so txtSchID holds the untrimmed
        /// value until the database row overwrites it.
        /// </summary>
        public void PopulateFromPlaceRequest(string lsAMCId, string lsSchemeId, string lsSchemeName, string lsExch, char chPurRdmIndicator)
        {
            try
            {
                if (chPurRdmIndicator == Convert.ToChar("P"))
                {
                    cboPurcRdm.Text = "PURCHASE";
                    btnPurcRdm.Text = "Purchase";
                    // With the combo disabled, the user cannot switch the direction that the
                    // caller set.
                    cboPurcRdm.Enabled = false;
                }
                else if (chPurRdmIndicator == Convert.ToChar("R"))
                {
                    cboPurcRdm.Text = "REDEEM";
                    btnPurcRdm.Text = "Redeem";
                    cboPurcRdm.Enabled = false;
                }

                cboExch.Text = lsExch;
                txtSchID.Text = lsSchemeId;
                // The scheme name returned through the out parameter is not used here, since
                // PopulateOrderEntry already writes it to txtSchemeName.
                string SchemeName = string.Empty;
                PopulateOrderEntry(lsAMCId.Trim(), lsSchemeId.Trim(), chPurRdmIndicator,out SchemeName);
            }
            catch (Exception excep)
            {
                // A null id makes Trim throw. Like any other exception here, it is logged with low
                // criticality and swallowed, so the form keeps whatever was set before the
                // failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientLibrary, "frmOrderEntryMF", "PopulateFromPlaceRequest", excep, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GUIrequests);
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, A'B becomes A''B. Null yields an empty string, so the query then compares the
        /// column against ''.
        /// </summary>
        private static string EscapeSqlValue(string lsValue)
        {
            return lsValue == null ? string.Empty : lsValue.Replace("'", "''");
        }

        /// <summary>
        /// Loads the master row for one scheme on the exchange shown in cboExch. It fills the name,
        /// NAV, exit load, physical/demat mode and the purchase or redemption limits. SchemeName is
        /// set to empty first so it has a value on every exit path, including early returns and
        /// exceptions. It ends as the description of the last row read.
        /// </summary>
        public void PopulateOrderEntry(string lsAMCId, string lsSchemeId, char chPurRdmIndicator,out string SchemeName)
        {
          
            SchemeName    = string.Empty;
            string lsSQL  = string.Empty;
            string physYN = string.Empty;
            string dematYN= string.Empty;
            try
            {
                // Only the exact text NSE picks the NSE query; any other exchange text, including
                // blank, falls through to the BSE query. The two queries differ only in the
                // allowed-flag filter and in which additional-purchase amount column they select.
                // The later reads of MSM_ADDTNL_PUR_AMT_BSE and MSM_ADDTNL_PUR_AMT_NSE must
                // therefore stay in step with this choice.
                if (cboExch.Text.ToString() == "NSE")
                {
                    lsSQL = " SELECT MSM_AMC_ID," +
                    " MSM_SCHEME_ID," +
                    " MSM_SCHEME_DESC," +
                    " NM_NAV_VALUE," +
                    " NM_NAV_DATE," +
                    " MSM_MIN_PUR_AMT_BSE," +
                    " MSM_MIN_PUR_AMT_NSE," +
                    " MSM_PURC_AMT_MULTIPLIER_NSE," +
                    " MSM_ADDTNL_PUR_AMT_NSE," +
                    " MSM_PURC_AMT_MULTIPLIER_BSE," +
                    " MSM_ADD_PUR_AMT_MUL_BSE," +
                    " MSM_ADD_PUR_AMT_MUL_NSE," +
                    " MSM_MIN_REDEM_QTY_BSE," +
                    " MSM_MIN_REDEM_QTY_NSE," +
                    " MSM_REDEM_QTY_MUL_BSE," +
                    " MSM_REDEM_QTY_MUL_NSE," +
                    " MSM_PUR_CUT_OFF," +
                    " MSM_REDEM_CUT_OFF," +
                    " MSM_UNIT_FACE_VALUE," +
                    " MSM_EXIT_LOAD," +
                    " MSM_BSE_PUR_CUT_OFF," +
                    " MSM_NSE_PUR_CUT_OFF," +
                    " MSM_BSE_REDEM_CUT_OFF," +
                    " MSM_NSE_REDEM_CUT_OFF, "+
                    " MSM_MAX_REDEM_QTY_BSE, " +
                    " MSM_MAX_REDEM_QTY_NSE, " +
                    " MSM_MAX_PUR_AMT_BSE,   " +
                    " MSM_MAX_PUR_AMT_NSE,   " +
                    " MSM_PHYSICAL_YN,   " +
                    " MSM_DEMAT_YN " +
                    " FROM MF_SCHEME_MASTER M where MSM_AMC_ID = '" + EscapeSqlValue(lsAMCId) + "'" +
                    "   and MSM_SCHEME_ID = '" + EscapeSqlValue(lsSchemeId) + "'" +
                    "   and MSM_NSE_ALLOWED = 'Y'";
                }
                else
                {
                    lsSQL = " SELECT MSM_AMC_ID," +
                    " MSM_SCHEME_ID," +
                    " MSM_SCHEME_DESC," +
                    " NM_NAV_VALUE," +
                    " NM_NAV_DATE," +
                    " MSM_MIN_PUR_AMT_BSE," +
                    " MSM_MIN_PUR_AMT_NSE," +
                    " MSM_PURC_AMT_MULTIPLIER_BSE," +
                    " MSM_ADDTNL_PUR_AMT_BSE," +
                    " MSM_PURC_AMT_MULTIPLIER_NSE," +
                    " MSM_ADD_PUR_AMT_MUL_BSE," +
                    " MSM_ADD_PUR_AMT_MUL_NSE," +
                    " MSM_MIN_REDEM_QTY_BSE," +
                    " MSM_MIN_REDEM_QTY_NSE," +
                    " MSM_REDEM_QTY_MUL_BSE," +
                    " MSM_REDEM_QTY_MUL_NSE," +
                    " MSM_PUR_CUT_OFF," +
                    " MSM_REDEM_CUT_OFF," +
                    " MSM_UNIT_FACE_VALUE," +
                    " MSM_EXIT_LOAD," +
                    " MSM_BSE_PUR_CUT_OFF," +
                    " MSM_NSE_PUR_CUT_OFF," +
                    " MSM_BSE_REDEM_CUT_OFF," +
                    " MSM_NSE_REDEM_CUT_OFF, " +
                    " MSM_MAX_REDEM_QTY_BSE, " +
                    " MSM_MAX_REDEM_QTY_NSE, " +
                    " MSM_MAX_PUR_AMT_BSE,   " +
                    " MSM_MAX_PUR_AMT_NSE,   " +
                    " MSM_PHYSICAL_YN,   " +
                    " MSM_DEMAT_YN " +
                    " FROM MF_SCHEME_MASTER M where MSM_AMC_ID = '" + EscapeSqlValue(lsAMCId) + "'" +
                    "   and MSM_SCHEME_ID = '" + EscapeSqlValue(lsSchemeId) + "'" +
                    "   and MSM_BSE_ALLOWED = 'Y'";
                }

                // The client UCC step runs before the scheme query, and only for order types other
                // than Redeem. A type O user sends a UCC request, while a type T user fills it
                // from the client id in txtClientId. Redemptions and any other user type skip this
                // step.
                if (clsVariables.gnOrderType != Convert.ToInt32(clsConstantsEnums.enumOrderType.Redeem) && clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    SendClientUCCReq();
                }
                else  if (clsVariables.gnOrderType != Convert.ToInt32(clsConstantsEnums.enumOrderType.Redeem) && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    PopulateUCC(txtClientId.Text.Trim());
                }
                // The empty table is replaced by the query result. A null or empty result skips
                // every field update, but the unit-holding override after the loop still runs.
                DataTable ldtbl = new DataTable();
                ldtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);
                if (ldtbl != null && ldtbl.Rows.Count > 0)
                {
                    // Each returned row overwrites the same controls, so when several rows match,
                    // the form shows the values of the last row.
                    foreach (DataRow ldr in ldtbl.Rows)
                    {
                        SchemeName = ldr["MSM_SCHEME_DESC"].ToString();
                        txtSchemeName.Text = SchemeName;
                        txtSchID.Text = ldr["MSM_SCHEME_ID"].ToString();
                        // Each numeric column goes through string and then double. An empty or
                        // non-numeric value throws a FormatException, which ends the method
                        // through the catch and leaves the later controls unchanged. For example,
                        // an exit load of 1.5 shows as 1.50 %, and a NAV of 12.3 shows as 12.3000.
                        lblExitLoad.Text = Convert.ToDouble(ldr["MSM_EXIT_LOAD"].ToString()).ToString("0.00") +" %";
                        txtNavValue.Text = Convert.ToDouble(ldr["NM_NAV_VALUE"].ToString()).ToString("0.0000");
                        txtNavDate.Text = ldr["NM_NAV_DATE"].ToString();

                        // The physical and demat flags decide which holding-mode radio button is
                        // selected and which is locked. Values other than Y or N match none of the
                        // branches below and leave the radios as they were.
                        physYN = ldr["MSM_PHYSICAL_YN"].ToString();
                        dematYN = ldr["MSM_DEMAT_YN"].ToString();

                        // For a type T user, a scheme that allows only one mode forces that mode
                        // and locks the other. If both modes are allowed, demat is selected and
                        // the Enabled states are left alone. If neither is allowed, a message is
                        // shown and the method returns with the form still open, skipping the
                        // limit fields and the unit-holding override.
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            if (physYN == "Y" && dematYN == "N")
                            {
                                rdoPhysical.Checked = true;
                                rdoDemat.Checked = false;
                                rdoDemat.Enabled = false;
                            }
                            else if (physYN == "N" && dematYN == "Y")
                            {
                                rdoDemat.Checked = true;
                                rdoPhysical.Checked = false;
                                rdoPhysical.Enabled = false;
                            }
                            else if (physYN == "Y" && dematYN == "Y")
                            {
                                rdoDemat.Checked = true;
                            }
                            else if (physYN == "N" && dematYN == "N")
                            {
                                MessageBox.Show("No privileges for selected scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            // For a type O user, the client-level flag gstrMFDClientPriv narrows
                            // what the scheme flags allow; any value other than Y or N leaves the
                            // radios untouched. With Y, the client may use whichever modes the
                            // scheme allows, and the both-allowed case re-enables both radios,
                            // undoing a lock left by an earlier scheme. When neither mode is
                            // allowed, the global order form instance is closed and the method
                            // returns.
                            if (clsVariables.gstrMFDClientPriv == "Y")
                            {
                                if (physYN == "Y" && dematYN == "N")
                                {
                                    rdoPhysical.Checked = true;
                                    rdoDemat.Checked = false;
                                    rdoDemat.Enabled = false;
                                }
                                else if (physYN == "N" && dematYN == "Y")
                                {
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Checked = false;
                                    rdoPhysical.Enabled = false;
                                }
                                else if (physYN == "Y" && dematYN == "Y")
                                {
                                    rdoDemat.Checked = true;
                                    rdoDemat.Enabled = true;
                                    rdoPhysical.Enabled = true;
                                }
                                else if (physYN == "N" && dematYN == "N")
                                {
                                    MessageBox.Show("Client does not have privilege to place order on selected scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                                    return;
                                }

                            }
                            else if (clsVariables.gstrMFDClientPriv == "N")
                            {
                                if (physYN == "Y" && dematYN == "N")
                                {
                                    MessageBox.Show("Client does not have privilege to place order on selected scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();

                                }
                                else if (physYN == "N" && dematYN == "Y")
                                {
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Checked = false;
                                    rdoPhysical.Enabled = false;
                                }
                                else if (physYN == "Y" && dematYN == "Y")
                                {
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Checked = false;
                                    rdoPhysical.Enabled = false;
                                }
                                else if (physYN == "N" && dematYN == "N")
                                {
                                    MessageBox.Show("Client does not have privilege to place order on selected scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                                    return;
                                }
                            }

                        }

                        if (chPurRdmIndicator == Convert.ToChar("P"))
                        {
                            cboPurcRdm.Text = "PURCHASE";

                            // PropPurchaseType A, set when ADDITIONAL is chosen in cboTxnType,
                            // switches the global purchase type to Additional. Any other value
                            // leaves gnPurchaseType as it already was, so the test below depends
                            // on what was stored earlier.
                            if(PropPurchaseType == "A")
                            {
                                clsVariables.gnPurchaseType = Convert.ToInt16(clsConstantsEnums.PurchaseType.Additional);
                            }


                            // Additional purchases take the minimum, maximum, multiplier and
                            // default amount from the additional-purchase columns, and leave the
                            // cut-off box untouched. For example, an additional minimum of 1000
                            // sets both txtMinAmount and txtAmt to 1000.00. Fresh purchases take
                            // the minimum-purchase columns and set the cut-off time, but leave
                            // txtAmt alone. Any exchange other than BSE reads the NSE columns.
                            if (clsVariables.gnPurchaseType == Convert.ToInt32(clsConstantsEnums.PurchaseType.Additional))
                            {
                                if (cboExch.Text.ToString() == "BSE")
                                {
                                    txtMinAmount.Text   = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                    txtMaxAmount.Text   = Convert.ToDouble(ldr["MSM_MAX_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                    txtMultiplier.Text  = Convert.ToDouble(ldr["MSM_ADD_PUR_AMT_MUL_BSE"].ToString()).ToString("0.00");
                                    txtAmt.Text         = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                }
                                else
                                {
                                    txtMinAmount.Text  = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                    txtMaxAmount.Text  = Convert.ToDouble(ldr["MSM_MAX_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                    txtMultiplier.Text = Convert.ToDouble(ldr["MSM_ADD_PUR_AMT_MUL_NSE"].ToString()).ToString("0.00");
                                    txtAmt.Text        = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                }
                            }
                            else
                            {
                                if (cboExch.Text.ToString() == "BSE")
                                {
                                    txtMinAmount.Text   = Convert.ToDouble(ldr["MSM_MIN_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                    txtMaxAmount.Text   = Convert.ToDouble(ldr["MSM_MAX_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                    txtMultiplier.Text  = Convert.ToDouble(ldr["MSM_PURC_AMT_MULTIPLIER_BSE"].ToString()).ToString("0.00");
                                    txtCutOffTime.Text  = ldr["MSM_BSE_PUR_CUT_OFF"].ToString();
                                }
                                else
                                {
                                    txtMinAmount.Text   = Convert.ToDouble(ldr["MSM_MIN_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                    txtMaxAmount.Text   = Convert.ToDouble(ldr["MSM_MAX_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                    txtMultiplier.Text  = Convert.ToDouble(ldr["MSM_PURC_AMT_MULTIPLIER_NSE"].ToString()).ToString("0.00");
                                    txtCutOffTime.Text  = ldr["MSM_NSE_PUR_CUT_OFF"].ToString();
                                }                             
                            }
                            

                        }
                        else if (chPurRdmIndicator == Convert.ToChar("R"))
                        {
                            // Redemption limits are unit quantities and use four decimals, so
                            // 0.001 units shows as 0.0010. The multiplier box is reused for the
                            // redemption quantity step.
                            cboPurcRdm.Text = "REDEEM";

                            if (cboExch.Text.ToString() == "BSE")
                            {
                                txtMinUnits.Text   = Convert.ToDouble(ldr["MSM_MIN_REDEM_QTY_BSE"].ToString()).ToString("0.0000");
                                txtMaxUnits.Text   = Convert.ToDouble(ldr["MSM_MAX_REDEM_QTY_BSE"].ToString()).ToString("0.0000");
                                txtMultiplier.Text = Convert.ToDouble(ldr["MSM_REDEM_QTY_MUL_BSE"].ToString()).ToString("0.0000");
                                txtCutOffTime.Text = ldr["MSM_BSE_REDEM_CUT_OFF"].ToString();
                            }
                            else
                            {
                                txtMinUnits.Text   = Convert.ToDouble(ldr["MSM_MIN_REDEM_QTY_NSE"].ToString()).ToString("0.0000");
                                txtMaxUnits.Text   = Convert.ToDouble(ldr["MSM_MAX_REDEM_QTY_NSE"].ToString()).ToString("0.0000");
                                txtMultiplier.Text = Convert.ToDouble(ldr["MSM_REDEM_QTY_MUL_NSE"].ToString()).ToString("0.0000");
                                txtCutOffTime.Text = ldr["MSM_NSE_REDEM_CUT_OFF"].ToString();
                            }
                        }
                    }
                }

                // When a unit holding has been loaded, physical mode is forced after the loop,
                // overriding any privilege-based choice made above. The early returns skip this
                // override.
                if (clsVariables.isUnitHoldingLoaded == true)
                {

                    rdoPhysical.Checked = true;
                    rdoDemat.Checked = false;
                    rdoDemat.Enabled = false;
                }
            }
            catch (Exception excep)
            {
                // The exception is logged and swallowed, and the controls set before it keep their
                // new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientLibrary, "frmOrderEntryMF", "PopulateOrderEntry", excep, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GUIrequests);
            }
        }

        /// <summary>
        /// Runs only for lumpsum orders in PURCHASE mode, switching the limit boxes between the
        /// cached fresh and additional values. It records the choice in PropPurchaseType as F or A,
        /// which PopulateOrderEntry reads to decide on the Additional columns. Transaction-type
        /// text other than FRESH or ADDITIONAL changes nothing.
        /// </summary>
        private void cboTxnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.gnOrderType == Convert.ToInt32(clsConstantsEnums.enumOrderType.Lumpsum) && cboPurcRdm.Text.Trim() == "PURCHASE")
                {
                    if (cboTxnType.Text == "FRESH")
                    {
                        txtAmt.Text        = ldMinFreshPurAmt.ToString("0.00");
                        txtMinAmount.Text  = ldMinFreshPurAmt.ToString("0.00");
                        txtMaxAmount.Text  = ldMaxPurAmt.ToString("0.00");
                        txtMultiplier.Text = ldFreshPurAmtMul.ToString("0.00");

                        // A zero cached amount is shown as an empty box rather than 0.00; a cached
                        // 5000 would show as 5000.00.
                        if(ldMinFreshPurAmt == 0.00)
                        {
                            txtAmt.Text = "";
                            txtMinAmount.Text = "";
                        }
                        if(ldMaxPurAmt == 0.00)
                        {
                            txtMaxAmount.Text = "";
                        }

                        PropPurchaseType = "F";
                    }
                    if (cboTxnType.Text == "ADDITIONAL")
                    {
                        // An additional purchase uses its own minimum and multiplier but shares
                        // ldMaxPurAmt with a fresh purchase.
                        txtAmt.Text         = ldMinAddPurAmt.ToString("0.00");
                        txtMinAmount.Text   = ldMinAddPurAmt.ToString("0.00");
                        txtMaxAmount.Text   = ldMaxPurAmt.ToString("0.00");
                        txtMultiplier.Text  = ldAddPurAmtMul.ToString("0.00");

                        if (ldMinAddPurAmt == 0.00)
                        {
                            txtAmt.Text = "";
                            txtMinAmount.Text = "";
                        }
                        if (ldMaxPurAmt == 0.00)
                        {
                            txtMaxAmount.Text = "";
                        }

                        PropPurchaseType = "A";
                    }

                }
                
            }
            catch (Exception excep)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientLibrary, "frmOrderEntryMF", "cboTxnType_SelectedIndexChanged", excep, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GUIrequests);
            }
        }

        /// <summary>
        /// Prefills the form for an order started from a demat holding, finding the scheme by ISIN
        /// rather than by AMC and scheme id. The query keeps only demat-enabled schemes whose
        /// settlement type is neither L0 nor L1. At the end, demat is forced and physical disabled,
        /// whatever the lookup returned, unless an exception skips those lines.
        /// </summary>
        public void PopulateMFEOrderEntryFromDemat(string ISIN, double Quantity,  string PurcRedeemInd)
        {
            string lsSQL = string.Empty;
            try
            {
                // The organisation check only adds a BSE-allowed filter for two organisation
                // values; both branches select the same columns.
                if (clsVariables.gstrOrganisation == "AXIS" ||  clsVariables.gstrOrganisation == "FENSANOR")
                {
                    lsSQL = "SELECT MSM_AMC_ID, MSM_SCHEME_ID,MSM_SCHEME_DESC," +
                        "NM_NAV_VALUE,NM_NAV_DATE,MSM_MIN_PUR_AMT_BSE, MSM_MIN_PUR_AMT_NSE," +
                        "MSM_PURC_AMT_MULTIPLIER_BSE,MSM_PURC_AMT_MULTIPLIER_NSE,MSM_ADDTNL_PUR_AMT_BSE" +
                        ",MSM_ADDTNL_PUR_AMT_NSE, MSM_ADD_PUR_AMT_MUL_BSE,MSM_ADD_PUR_AMT_MUL_NSE,MSM_MIN_REDEM_QTY_BSE" +
                        ",MSM_MIN_REDEM_QTY_NSE,MSM_REDEM_QTY_MUL_BSE,MSM_REDEM_QTY_MUL_NSE,MSM_PUR_CUT_OFF," +
                        " MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE, MSM_EXIT_LOAD" +
                        ",MSM_BSE_PUR_CUT_OFF, MSM_BSE_REDEM_CUT_OFF, MSM_NSE_PUR_CUT_OFF" +
                        ",MSM_NSE_REDEM_CUT_OFF,MSM_MAX_REDEM_QTY_BSE,MSM_MAX_REDEM_QTY_NSE,MSM_MAX_PUR_AMT_BSE,MSM_MAX_PUR_AMT_NSE " +
                        " FROM MF_SCHEME_MASTER M " +
                        " where " + " MSM_ISIN= '" + EscapeSqlValue(ISIN) + "'" + " and " +
                        " MSM_DEMAT_YN='Y'" + " and MSM_BSE_ALLOWED = 'Y'" + " and (MSM_SETTLEMENT_TYPE <> 'L0' and MSM_SETTLEMENT_TYPE <> 'L1')";
                }
                else
                {
                    lsSQL = "SELECT MSM_AMC_ID, MSM_SCHEME_ID,MSM_SCHEME_DESC," +
                        "NM_NAV_VALUE,NM_NAV_DATE,MSM_MIN_PUR_AMT_BSE, MSM_MIN_PUR_AMT_NSE," +
                        "MSM_PURC_AMT_MULTIPLIER_BSE,MSM_PURC_AMT_MULTIPLIER_NSE,MSM_ADDTNL_PUR_AMT_BSE" +
                        ",MSM_ADDTNL_PUR_AMT_NSE, MSM_ADD_PUR_AMT_MUL_BSE,MSM_ADD_PUR_AMT_MUL_NSE,MSM_MIN_REDEM_QTY_BSE" +
                        ",MSM_MIN_REDEM_QTY_NSE,MSM_REDEM_QTY_MUL_BSE,MSM_REDEM_QTY_MUL_NSE,MSM_PUR_CUT_OFF," +
                        " MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE, MSM_EXIT_LOAD" +
                        ",MSM_BSE_PUR_CUT_OFF, MSM_BSE_REDEM_CUT_OFF, MSM_NSE_PUR_CUT_OFF" +
                        ",MSM_NSE_REDEM_CUT_OFF,MSM_MAX_REDEM_QTY_BSE,MSM_MAX_REDEM_QTY_NSE,MSM_MAX_PUR_AMT_BSE,MSM_MAX_PUR_AMT_NSE " +
                        " FROM MF_SCHEME_MASTER M " +
                        " where " + " MSM_ISIN= '" + EscapeSqlValue(ISIN) + "'" + " and " +
                        " MSM_DEMAT_YN='Y'" +" and (MSM_SETTLEMENT_TYPE <> 'L0' and MSM_SETTLEMENT_TYPE <> 'L1')";
                }

                DataTable ldtbl = new DataTable();
                ldtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);
                if (ldtbl != null && ldtbl.Rows.Count > 0)
                {
                    // As in PopulateOrderEntry, each row overwrites the same controls, so the last
                    // match is what the form shows.
                    foreach (DataRow ldr in ldtbl.Rows)
                    {
                        txtSchemeName.Text = ldr["MSM_SCHEME_DESC"].ToString();
                        txtSchID.Text = ldr["MSM_SCHEME_ID"].ToString();
                        lblExitLoad.Text = Convert.ToDouble(ldr["MSM_EXIT_LOAD"].ToString()).ToString("0.00") +" %";
                        txtNavValue.Text = Convert.ToDouble(ldr["NM_NAV_VALUE"].ToString()).ToString("0.0000");
                        txtNavDate.Text = ldr["NM_NAV_DATE"].ToString();

                        // Purchases from here always use the additional-purchase columns, never
                        // the fresh ones, plus that exchange's purchase cut-off. Only BSE and NSE
                        // are handled; any other exchange text leaves the purchase fields
                        // unchanged.
                        if (PurcRedeemInd == "P")
                        {
                            cboPurcRdm.Text = "PURCHASE";

                            if (cboExch.Text == "BSE")
                            {
                                txtMinAmount.Text  = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                txtMaxAmount.Text  = Convert.ToDouble(ldr["MSM_MAX_PUR_AMT_BSE"].ToString()).ToString("0.00"); 
                                txtMultiplier.Text = Convert.ToDouble(ldr["MSM_ADD_PUR_AMT_MUL_BSE"].ToString()).ToString("0.00");
                                txtAmt.Text        = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_BSE"].ToString()).ToString("0.00");
                                txtCutOffTime.Text = ldr["MSM_BSE_PUR_CUT_OFF"].ToString();
                            }
                            else if (cboExch.Text == "NSE")
                            {
                                txtMinAmount.Text  = Convert.ToDouble(ldr["MSM_ADDTNL_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                txtMaxAmount.Text  = Convert.ToDouble(ldr["MSM_MAX_PUR_AMT_NSE"].ToString()).ToString("0.00");
                                txtMultiplier.Text = Convert.ToDouble(ldr["MSM_ADD_PUR_AMT_MUL_NSE"].ToString()).ToString("0.00");
                                txtAmt.Text        = ldr["MSM_ADDTNL_PUR_AMT_NSE"].ToString();
                                txtCutOffTime.Text = ldr["MSM_NSE_PUR_CUT_OFF"].ToString();
                            }
                        }
                        else if (PurcRedeemInd == "R")
                        {
                            cboPurcRdm.Text = "REDEEM";

                            // Redemption treats any exchange other than BSE as NSE, whereas the
                            // purchase branch above handles only the two named exchanges.
                            if (cboExch.Text.ToString() == "BSE")
                            {
                                txtMinUnits.Text   = Convert.ToDouble(ldr["MSM_MIN_REDEM_QTY_BSE"].ToString()).ToString("0.0000");
                                txtMaxUnits.Text   = Convert.ToDouble(ldr["MSM_MAX_REDEM_QTY_BSE"].ToString()).ToString("0.0000");
                                txtMultiplier.Text = Convert.ToDouble(ldr["MSM_REDEM_QTY_MUL_BSE"].ToString()).ToString("0.0000");
                                txtCutOffTime.Text = ldr["MSM_BSE_REDEM_CUT_OFF"].ToString();
                            }
                            else
                            {
                                txtMinUnits.Text   = Convert.ToDouble(ldr["MSM_MIN_REDEM_QTY_NSE"].ToString()).ToString("0.0000");
                                txtMaxUnits.Text   = Convert.ToDouble(ldr["MSM_MAX_REDEM_QTY_NSE"].ToString()).ToString("0.0000");
                                txtMultiplier.Text = Convert.ToDouble(ldr["MSM_REDEM_QTY_MUL_NSE"].ToString()).ToString("0.0000");
                                txtCutOffTime.Text = ldr["MSM_NSE_REDEM_CUT_OFF"].ToString();
                            }
                        }
                    }
                }
                // This runs even when no row matched, so every order started through this method
                // ends with demat selected and physical locked.
                rdoDemat.Checked = true;
                rdoPhysical.Checked = false;
                rdoPhysical.Enabled = false;
            }
            catch (Exception excep)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientLibrary, "frmOrderEntryMF", "PopulateMFEOrderEntryFromDemat", excep, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GUIrequests);
            }
        }
        /// <summary>
        /// Clears any earlier validation message when the scheme name box gains focus, and selects
        /// its text.
        /// </summary>
        private void txtSchemeName_Enter(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            txtSchemeName.SelectAll();
            txtSchemeName.SelectionStart = 0;
        }

        /// <summary>
        /// Only type T users can open the client list from here. Any existing list window is closed
        /// and discarded first, whether it is tracked by the isClientListLoaded flag or only by a
        /// non-null reference, so a new frmClientListMF is built each time. The client id check and
        /// the exchange are read through the global gobjfrmOrderEntryMF reference, so they reflect
        /// whichever form that reference holds.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;

            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    if (clsVariables.isClientListLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        clsVariables.isClientListLoaded = false;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                        // These properties are assigned before Show, so the list already knows
                        // which form launched it, which client id to start from and which exchange
                        // to use when its window loads.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.FrmOrderEntryMF);
                        // The client id is passed on only when the box is not blank after
                        // trimming.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text.Trim() != "" && clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text.Trim() != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientId.Text.Trim();
                        }
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropExchange = clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();

                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        // This flag lets the next double-click close this window before opening
                        // another.
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception excep)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientLibrary, "frmOrderEntryMF", "txtClientId_DoubleClick", excep, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GUIrequests);
                }
            }
        }

        /// <summary>
        /// Looks up the exchange-specific limits for the scheme in txtSchID and the exchange in
        /// cboExch through GetMinPurchAmt_MinRedeemQty. The local minimums and maximums are passed
        /// by ref, along with the class fields ldFreshPurAmtMul, ldRedempQtyMul, ldAddPurAmtMul and
        /// ldMinAddPurAmt, which cboTxnType_SelectedIndexChanged also reads. The method then fills
        /// both the purchase and the redemption boxes, whatever the direction.
        /// </summary>
        private void SetExchangeSpecicficAmtQty()
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                double minPurchAmt = 0.00;
                double minRdmpQty  = 0.00;
                double maxAmt = 0.00;
                double maxUnits = 0.00;

                string lsExch = cboExch.Text;
                string lsSchemeID = txtSchID.Text.Trim();
                GetMinPurchAmt_MinRedeemQty(ref minPurchAmt, ref minRdmpQty, ref ldFreshPurAmtMul, ref ldRedempQtyMul, ref ldAddPurAmtMul, ref ldMinAddPurAmt,lsExch,lsSchemeID, ref maxAmt, ref maxUnits);

                // The multiplier box follows the direction: PURCHASE shows the additional-purchase
                // step with two decimals, and any other text shows the redemption step with four.
                if (cboPurcRdm.Text == "PURCHASE")
                {
                    txtMultiplier.Text = ldAddPurAmtMul.ToString("0.00");
                }
                else
                {
                    txtMultiplier.Text = ldRedempQtyMul.ToString("0.0000");
                }

                // The amount and minimum amount come from the additional-purchase minimum, not
                // from minPurchAmt.
                txtAmt.Text = ldMinAddPurAmt.ToString("0.00");
                txtQty.Text = minRdmpQty.ToString("0.0000");

                txtMinAmount.Text   = ldMinAddPurAmt.ToString("0.00");
                txtMinUnits.Text    = minRdmpQty.ToString("0.0000");

                txtMaxAmount.Text   = maxAmt.ToString("0.0000");
                txtMaxUnits.Text    = maxUnits.ToString("0.0000");

                // A zero minimum purchase amount blanks the amount box, and a zero minimum
                // redemption quantity blanks the quantity box. The minimum and maximum boxes keep
                // their zero text either way.
                if (minPurchAmt == 0.00)
                {
                    txtAmt.Text = "";
                }
                if (minRdmpQty == 0.00)
                {
                    txtQty.Text = "";
                }

            }
            catch (Exception excep)
            {
                // The exception is logged and swallowed; boxes filled before the failure keep
                // their new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ClientLibrary, "frmOrderEntryMF", "SetExchangeSpecicficAmtQty", excep, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.GUIrequests);
            }
        }
    }
}

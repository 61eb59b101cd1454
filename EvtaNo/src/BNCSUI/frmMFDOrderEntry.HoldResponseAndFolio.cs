/*
 * Handles the reply to an online hold request, and fills the bank-account, holder and nominee
 * fields of the mutual-fund order form from database queries and the folio tables kept in
 * clsVariables. ProcessHoldResp reads a pipe-delimited reply. On success it sends a new or modify
 * order, chosen by clsVariables.gnOrderType, then locks the form and restarts tmrOrderUnload while
 * it waits. The bank-name handlers rebuild cboBankDetails from ENTITY_BANK_DETAILS, showing masked
 * account numbers and keeping the actual number as the value. The folio methods read
 * clsVariables.tblFolioDetails by column position, fill or clear the holder and nominee controls,
 * and lock those controls when the data comes from an existing folio.
 */
using System;
using System.Data;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex;
using System.Windows.Forms;


using System.Data.Common;
using System.Net.Sockets;
using TormeDex;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry : System.Windows.Forms.Form
    {
        #region Process Response

        /// <summary>
        /// Handles the hold reply. It clears the error label, checks that the reply has three
        /// parts, shows the outcome, and on success sends the order request and puts the form into
        /// its waiting state.
        /// </summary>
        private void ProcessHoldResp(string lsResponseFromITSServer)
        {
            try
            {
                lblErrMsg.Text = string.Empty;

                string[] arrResponse = null;
                // The limit of 3 keeps any '|' inside the description part of the third field. A
                // reply with fewer than three parts is reported to the user and the Cancel button
                // is re-enabled.
                arrResponse = lsResponseFromITSServer.Split(new char[] { '|' }, 3);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "ProcessHoldResp: ", "Response from ITS: " + lsResponseFromITSServer, null);

                // GetUpperBound(0) is the part count minus one, so 2 means exactly three parts,
                // which is the most the limited Split can return. For example, "1|S|OK" gives 2
                // and goes on, while "ERR" gives 0. In that case the timer is stopped, the hold
                // flag is reset, and the user sees the interface message.
                int pureStatus = arrResponse.GetUpperBound(0);
                if (pureStatus != 2)
                {
                    tmrOrderUnload.Enabled = false;
                    mbHoldClicked = false;
                    MessageBox.Show("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    return;
                }
                string strErrorId = arrResponse[0].ToString();
                string strErrorCode = arrResponse[1].ToString();
                // The third part, with any further '|' characters kept, is the text shown to the
                // user when the hold fails.
                string strErrorDesc = arrResponse[2].ToString();

                // The timer is stopped and set to 75000 ms (75 seconds) on every well-formed
                // reply. It is enabled again only at the end of the success branch, so a failed
                // hold leaves it off.
                tmrOrderUnload.Enabled = false;
                tmrOrderUnload.Interval = 75000;

                // Resetting the flag here, before the status check, means both the success and the
                // failure path leave the hold finished.
                mbHoldClicked = false;

                // The status is trimmed and upper-cased before it is compared, so " s " also
                // counts as success. Any other value is treated as a failure.
                if (arrResponse[1].Trim().ToUpper() == "S")
                {

                    MessageBox.Show("The Online Hold has been successful.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                    btnPurcRdm.Enabled = true;
                    btnHold.Enabled = false;

                    // For these two organisation values the password label and box are switched
                    // through enable_disablePassword. Other organisations leave them as they are.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }
                   

                    // Order type 1 sends a new order. Type 2 sends a modify request using the
                    // form's lnQtyAmt and lnOrderNo. For any other value no request is sent here.
                    if (clsVariables.gnOrderType == 1)
                    {
                        this.SendMFDOrderRequest();
                    }
                    else if (clsVariables.gnOrderType == 2)
                    {
                        this.SendModifyMFDOrderRequest(lnQtyAmt, lnOrderNo);
                    }

                    lblErrMsg.Text = "WAITING FOR RESPONSE";

                    // These buttons stay disabled while the order request is outstanding, so the
                    // user cannot resubmit or cancel mid-request.
                    btnPurcRdm.Enabled = false;
                    btnCancel.Enabled = false;
                    // For a modify only the bank and DP combos are locked. For a new order the
                    // whole order-entry form held by the MDI parent is disabled instead.
                    if (clsVariables.gnOrderType == 2)
                    {
                        cboBankDetails.Enabled = false;
                        cboBankName.Enabled = false;
                        cboDPDetails.Enabled = false;
                        cboDPName.Enabled = false;
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Enabled = false;
                    }
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Cursor = Cursors.WaitCursor;

                    this.Cursor = Cursors.WaitCursor;
                    // Restarts the timer, which now runs with the 75-second interval set above, so
                    // it fires if the form is still waiting after that time.
                    tmrOrderUnload.Enabled = true;

                }
                else
                {
                    // On failure the server's description is shown with a period appended, and
                    // Cancel is enabled again. The order buttons keep their earlier state.
                    MessageBox.Show(strErrorDesc + ".", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception err)
            {
                // Exceptions are only logged. Controls changed before the fault stay in whatever
                // state they had reached, and the user sees no message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "ProcessHoldResp", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        /// <summary>
        /// Sets the Enabled state of the scheme, DP, bank and purchase/redeem inputs and of both
        /// action buttons together, to the one value passed in.
        /// </summary>
        private void Enable_Disable(Boolean TrueFalse)
        {
            cboPurcRdm.Enabled = TrueFalse;
            txtSchID.Enabled = TrueFalse;
            cboDPName.Enabled = TrueFalse;
            cboDPDetails.Enabled = TrueFalse;
            cboBankName.Enabled = TrueFalse;
            cboBankDetails.Enabled = TrueFalse;
            btnPurcRdm.Enabled = TrueFalse;
            btnCancel.Enabled = TrueFalse;

        }

        #endregion
      
        #region Control event handler
        /// <summary>
        /// Rebuilds the account list in cboBankDetails for the bank named in cboBankName. The query
        /// and the default-selection rule depend on the global client type.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            try
            {
                // The segment is fixed at 'C'. It picks which BANK_MASTER row the bank name
                // resolves to.
                Char lchrSegment = 'C';
                int lnEqBankAccNum = 0;
                bool lblnDefBankAccFlagEq = false;
                string lstrQry = string.Empty;
                DataTable dtbank = new DataTable();

                // InitializeBankDT prepares dtbank with the masked and actual account columns that
                // the rows below fill in.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtbank);

                // The binding is cleared first, so a bank with no matching accounts leaves
                // cboBankDetails empty rather than showing the last bank's list.
                cboBankDetails.DataSource = null;
                DataRow dr = null;
                
                // For client type "NR" only accounts whose EBD_RES_STATUS is '2' or '4' are
                // listed. No default account is selected in this branch.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    DataTable dtbankList;
                    string lstrSetyleMent = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim()).ToString();
                    // Single quotes in the bank name are doubled, so a name containing an
                    // apostrophe still forms a valid string literal in the query.
                    lstrQry = "SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lchrSegment.ToString() + "') AND EBD_STATUS = 'E' and  EBD_RES_STATUS in ('2','4') ";

                    dtbankList = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);
                    if (dtbankList != null)
                    {
                        if (dtbankList.Rows.Count > 0)
                        {
                            for (int lnDtCnt = 0; lnDtCnt < dtbankList.Rows.Count; lnDtCnt++)
                            {
                                dr = dtbank.NewRow();
                                dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dtbankList.Rows[lnDtCnt]["EBD_ACC_NUMBER"].ToString());
                                dr["EBD_ACC_NUM_ACTUAL"] = dtbankList.Rows[lnDtCnt]["EBD_ACC_NUMBER"].ToString();
                                dtbank.Rows.Add(dr);
                                // Binding happens inside the loop, but it always binds the same
                                // dtbank. After the last pass the combo shows every row, with the
                                // masked number displayed and the actual number as the value.
                                cboBankDetails.DataSource = dtbank;
                                cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                                cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                            }
                        }
                    }
                    dtbankList = null;
                }
                else
                {

                    // Outside the NR case every enabled account of the bank is listed, and
                    // EBD_DEFAULT_AC is read so that the default account can be preselected.
                    lstrQry = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lchrSegment.ToString() + "') AND EBD_STATUS = 'E' ";
                    DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);
                    if (dt != null)
                    {
                        lnEqBankAccNum = 0;
                        lblnDefBankAccFlagEq = false;

                        if (dt.Rows.Count > 0)
                        {

                            for (int lnDtCnt = 0; lnDtCnt < dt.Rows.Count; lnDtCnt++)
                            {
                                dr = dtbank.NewRow();
                                dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[lnDtCnt]["EBD_ACC_NUMBER"].ToString());
                                dr["EBD_ACC_NUM_ACTUAL"] = dt.Rows[lnDtCnt]["EBD_ACC_NUMBER"].ToString();

                                // When several rows are flagged "Y", the last one wins. For flags
                                // N, Y, N the index becomes 1, so the second account is selected.
                                if (dt.Rows[lnDtCnt]["EBD_DEFAULT_AC"].ToString() == "Y")
                                {
                                    lblnDefBankAccFlagEq = true;
                                    lnEqBankAccNum = lnDtCnt;
                                }
                                dtbank.Rows.Add(dr);
                                cboBankDetails.DataSource = dtbank;
                                cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                                cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                            }
                            // This point is reached only when at least one row exists, so index 0
                            // is always valid when there is no default.
                            if (!lblnDefBankAccFlagEq)
                            {
                                cboBankDetails.SelectedIndex = 0;
                            }
                            else
                            {
                                cboBankDetails.SelectedIndex = lnEqBankAccNum;
                            }
                        }
                    }
                    dt = null;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "cboBankName_SelectedIndexChanged", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        /// <summary>
        /// Repeats the account-list rebuild from the selection handler, so clicking the bank combo
        /// refreshes cboBankDetails even when the selection does not change.
        /// </summary>
        private void cboBankName_Click(object sender, System.EventArgs e)
        {
            Char lchrSegment = 'C';

            try
            {
                cboBankDetails.DataSource = null;
                int lnEqBankAccNum;
                bool lblnDefBankAccFlagEq;
                string lstrQry = string.Empty;

                DataTable dtbank = new DataTable();

                clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtbank);

                DataRow dr = null;
                // NR clients again get only accounts with residency status '2' or '4', and no
                // account is preselected.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    cboBankDetails.DataSource = null;
                    DataTable dtbankList;
                    string lstrSetyleMent = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim()).ToString();
                    lstrQry = "SELECT EBD_ACC_NUMBER FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lchrSegment.ToString() + "') AND EBD_STATUS = 'E' and  EBD_RES_STATUS in ('2','4')  ";

                    dtbankList = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);
                    if (dtbankList != null)
                    {
                        if (dtbankList.Rows.Count > 0)
                        {
                            foreach (DataRow drbank in dtbankList.Rows)
                            {
                                dr = dtbank.NewRow();
                                dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(drbank["EBD_ACC_NUMBER"].ToString());
                                dr["EBD_ACC_NUM_ACTUAL"] = drbank["EBD_ACC_NUMBER"].ToString();
                                dtbank.Rows.Add(dr);
                                cboBankDetails.DataSource = dtbank;
                                cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                                cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                            }
                        }
                    }
                    dtbankList = null;
                }
                else
                {
                    // For other clients the EBD_DEFAULT_AC column is also fetched, and the last
                    // row flagged "Y" becomes the selected account.
                    lstrQry = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + lchrSegment.ToString() + "') AND EBD_STATUS = 'E' ";
                    
                    DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);
                    if (dt != null)
                    {
                        lnEqBankAccNum = 0;
                        lblnDefBankAccFlagEq = false;

                        if (dt.Rows.Count > 0)
                        {
                            for (int lnDtCnt = 0; lnDtCnt < dt.Rows.Count; lnDtCnt++)
                            {
                                dr = dtbank.NewRow();
                                dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[lnDtCnt]["EBD_ACC_NUMBER"].ToString());
                                dr["EBD_ACC_NUM_ACTUAL"] = dt.Rows[lnDtCnt]["EBD_ACC_NUMBER"].ToString();

                                if (dt.Rows[lnDtCnt]["EBD_DEFAULT_AC"].ToString() == "Y")
                                {
                                    lblnDefBankAccFlagEq = true;
                                    lnEqBankAccNum = lnDtCnt;
                                }
                                dtbank.Rows.Add(dr);
                                cboBankDetails.DataSource = dtbank;
                                cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                                cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                            }
                            // Rows.Count is above zero here, so falling back to index 0 cannot go
                            // out of range.
                            if (!lblnDefBankAccFlagEq)
                            {
                                cboBankDetails.SelectedIndex = 0;
                            }
                            else
                            {
                                cboBankDetails.SelectedIndex = lnEqBankAccNum;
                            }
                        }
                    }
                    dt = null;
                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "cboBankName_Click", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }
        /// <summary>
        /// Fills the holder and nominee controls from the tblFolioDetails row whose FolioId equals
        /// folioType. It then sets the nominee Yes/No choice and locks the fields, since they come
        /// from an existing folio.
        /// </summary>
        public void PopulateFieldsNonNewFolio(string folioType)
        {
            try
            {
                // Nominee fields are reset to "--" and blank first. If the lookup below finds no
                // row, the exception is logged and the controls keep these reset values.
                this.cboFirstNomineeName.Text = "--";
                this.cboSecondNomineeNme.Text = "--";
                this.cboThirdNomineeName.Text = "--";


                this.txtFirstNomineeRel.Text = "";
                this.txtSecondNomineeRel.Text = "";
                this.txtThirdNomineeRel.Text = "";
                this.TxtN1Per.Text = "";
                this.TxtN2Per.Text = "";
                this.TxtN3Per.Text = "";
                DataTable dt = clsVariables.tblFolioDetails.Copy();
                // A null folio id is treated as empty. Quotes are doubled so the Select filter
                // stays a valid string literal. Only the first matching row is used below.
                DataRow[] rows = clsVariables.tblFolioDetails.Select("FolioId='" + (folioType ?? string.Empty).Replace("'", "''") + "'");
                // Columns are read by position: 14 is the holder type, 1 and 2 are the second and
                // third holders, 5 to 7 are the nominee names, 8 to 10 their relations, and 11 to
                // 13 their percentages.
                this.cboHolderType.Text = rows[0].ItemArray[14].ToString();
                this.cboHolder2.Text = rows[0].ItemArray[1].ToString();
                this.cboHolder3.Text = rows[0].ItemArray[2].ToString();
                
                // An empty nominee name is shown as "--", the same placeholder that the emptiness
                // checks below treat as "no nominee".
                if (rows[0].ItemArray[5].ToString() != "")
                    this.cboFirstNomineeName.Text = rows[0].ItemArray[5].ToString();
                else
                    this.cboFirstNomineeName.Text = "--";

                if (rows[0].ItemArray[6].ToString() != "")
                    this.cboSecondNomineeNme.Text = rows[0].ItemArray[6].ToString();
                else
                    this.cboSecondNomineeNme.Text = "--";

                if (rows[0].ItemArray[7].ToString() != "")
                    this.cboThirdNomineeName.Text = rows[0].ItemArray[7].ToString();
                else
                    this.cboThirdNomineeName.Text = "--";

                this.txtFirstNomineeRel.Text = rows[0].ItemArray[8].ToString();
                this.txtSecondNomineeRel.Text = rows[0].ItemArray[9].ToString();
                this.txtThirdNomineeRel.Text = rows[0].ItemArray[10].ToString();
                this.TxtN1Per.Text = rows[0].ItemArray[11].ToString();
                this.TxtN2Per.Text = rows[0].ItemArray[12].ToString();
                this.TxtN3Per.Text = rows[0].ItemArray[13].ToString();

                // For a purchase, "No" is checked when all three nominee names are "--" or empty,
                // and "Yes" otherwise. Both radio buttons end up disabled either way.
                if (this.cboPurcRdm.Text.Trim() == "PURCHASE")
                {
                    rdbNomineeNo.Enabled = true;
                    rdbNomineeYes.Enabled = true;
                    if ((cboFirstNomineeName.Text == "--" || cboFirstNomineeName.Text == "") &&
                        (cboSecondNomineeNme.Text == "--" || cboSecondNomineeNme.Text == "") &&
                        (cboThirdNomineeName.Text == "--" || cboThirdNomineeName.Text == ""))
                    {
                        this.rdbNomineeYes.Checked = false;
                        this.rdbNomineeNo.Checked = true;
                        this.rdbNomineeNo.Enabled = this.rdbNomineeYes.Enabled = false;
                    }
                    else
                    {
                        rdbNomineeYes.Checked = true;
                        rdbNomineeNo.Checked = false;
                        this.rdbNomineeNo.Enabled = this.rdbNomineeYes.Enabled = false;
                    }
                }
                // Redeem uses the same rule, but "No" is also chosen whenever cboFolio is empty,
                // whatever the nominee names hold.
                if (this.cboPurcRdm.Text.Trim() == "REDEEM")
                {
                    rdbNomineeNo.Enabled = true;
                    rdbNomineeYes.Enabled = true;
                    if ((((cboFirstNomineeName.Text == "--" || cboFirstNomineeName.Text == "")
                        && (cboSecondNomineeNme.Text == "--" || cboSecondNomineeNme.Text == "")
                        && (cboThirdNomineeName.Text == "--" || cboThirdNomineeName.Text == ""))) || cboFolio.Text == "")
                    {
                        this.rdbNomineeYes.Checked = false;
                        this.rdbNomineeNo.Checked = true;
                    }
                    else
                    {
                        rdbNomineeYes.Checked = true;
                        rdbNomineeNo.Checked = false;
                    }

                    rdbNomineeNo.Enabled = false;
                    rdbNomineeYes.Enabled = false;
                }

                // All holder, holder-type, nominee-name and percentage inputs are locked, because
                // these values belong to the existing folio.
                TxtN1Per.Enabled = false;
                TxtN2Per.Enabled = false;
                TxtN3Per.Enabled = false;
                cboHolder2.Enabled = false;
                cboHolder3.Enabled = false;
                cboHolderType.Enabled = false;
                cboFirstNomineeName.Enabled = false;
                cboSecondNomineeNme.Enabled = false;
                cboThirdNomineeName.Enabled = false;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "PopulateFieldsNonNewFolio", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        /// <summary>
        /// Reacts to a new folio choice. Nothing happens while btnPurcRdm reads "Modify". Otherwise
        /// it resets or fills the holder and nominee fields and, for a new purchase, works out the
        /// purchase type.
        /// </summary>
        private void cboFolio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.btnPurcRdm.Text!="Modify")
                {
                    this.txtFirstNomineeRel.Text = "";
                    this.txtSecondNomineeRel.Text = "";
                    this.txtThirdNomineeRel.Text = "";
                    lblErrMsg.Text = "";

                    if (cboPurcRdm.Text.Trim() == "PURCHASE")
                    {
                        // "New", "--" or an empty folio means no existing folio. The fields are
                        // set back to placeholders and unlocked, and "No" nominee is selected, so
                        // fresh details can be entered.
                        if (cboFolio.Text == "New" || cboFolio.Text == "--" || cboFolio.Text == "")
                        {
                            this.cboHolderType.SelectedItem = "--";
                            this.cboHolder2.SelectedItem = "--";
                            this.cboHolder3.SelectedItem = "--";
                            this.cboFirstNomineeName.SelectedItem = "--";
                            this.cboSecondNomineeNme.SelectedItem = "--";
                            this.cboThirdNomineeName.SelectedItem = "--";
                            this.TxtN1Per.Text = "";
                            this.TxtN2Per.Text = "";
                            this.TxtN3Per.Text = "";

                            cboFolio.Focus();

                            //for nominee change when folio is new after first purchase
                            this.rdbNomineeYes.Checked = false;
                            this.rdbNomineeNo.Checked = true;
                            this.rdbNomineeNo.Enabled = this.rdbNomineeYes.Enabled = true;
                            TxtN1Per.Enabled = true;
                            TxtN2Per.Enabled = true;
                            TxtN3Per.Enabled = true;
                            cboHolder2.Enabled = true;
                            cboHolder3.Enabled = true;
                            cboHolderType.Enabled = true;
                            cboFirstNomineeName.Enabled = true;
                            cboSecondNomineeNme.Enabled = true;
                            cboThirdNomineeName.Enabled = true;
                        }
                        else
                        {
                            // Any other purchase folio is treated as existing, and its stored
                            // details are loaded and locked.
                            PopulateFieldsNonNewFolio(cboFolio.Text.Trim());
                        }

                    }
                    // For a redeem, with order type 1 or 2, the folio's details are loaded unless
                    // the form was opened from the unit-holding flow.
                    if (cboPurcRdm.Text.Trim() == "REDEEM")
                    {
                        if (clsVariables.gnOrderType == 1)
                        {
                            if (!clsVariables.isInvokdedFromUnitHolding)
                                PopulateFieldsNonNewFolio(cboFolio.Text.Trim());
                        }
                        if (clsVariables.gnOrderType == 2)
                        {
                            if (!clsVariables.isInvokdedFromUnitHolding)
                                PopulateFieldsNonNewFolio(cboFolio.Text.Trim());
                        }
                    }


                    // For a new purchase not opened from unit holding, the first tblFolioDetails
                    // row whose column 0 matches the folio text decides the purchase type. If no
                    // row matches, the message stays cleared and gnPurchaseType keeps its earlier
                    // value.
                    if (cboPurcRdm.Text.Trim() == "PURCHASE")
                    {
                        lblErrMsg.Text = String.Empty;
                        if (clsVariables.gnOrderType == 1)
                        {
                            if (!clsVariables.isInvokdedFromUnitHolding)
                            {
                                for (int gntempFolioCnt = 0; gntempFolioCnt < clsVariables.tblFolioDetails.Rows.Count; gntempFolioCnt++)
                                {
                                    if (cboFolio.Text.Trim() == clsVariables.tblFolioDetails.Rows[gntempFolioCnt][0].ToString().Trim())
                                    {
                                        // Column 4 equal to "Y" marks the order as an additional
                                        // purchase (gnPurchaseType 2) and tells the user so. Any
                                        // other value gives type 1.
                                        if (clsVariables.tblFolioDetails.Rows[gntempFolioCnt][4].ToString().Trim() == "Y")
                                        {
                                            clsVariables.gnPurchaseType = 2;
                                            lblErrMsg.Text = "This order will be categorised under additional purchase.";
                                        }
                                        else
                                        {
                                            clsVariables.gnPurchaseType = 1;
                                            lblErrMsg.Text = "";
                                        }
                                        // The additional-purchase fields are refreshed for the
                                        // current scheme id. The loop then stops at this first
                                        // match.
                                        PopulateAdditionalPurchaseFields(txtSchID.Text.Trim());
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                    
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "cboFolio_SelectedIndexChanged", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion
        #region SetFolioHolder
        /// <summary>
        /// Each row writes Text into the combos, so the last row's values are left in the
        /// editable text. The settlement type and holders are then locked.
        /// </summary>
        public void SetFolioForRedeem()
        {
            try
            {
                // The data source is removed before Items.Clear, because WinForms does not allow
                // the Items collection of a data-bound combo to be changed.
                cboSettType.DataSource = null;
                cboSettType.Items.Clear();
                // Works on a copy of the redeem/SWP folio table, so the global table is not
                // touched. Column positions match those of tblFolioDetails, with 3 being the
                // settlement type.
                DataTable tblFolioForRedeem = clsVariables.tblFolioForRedeemSWPDetails.Copy();
                for (int gnJCnt = 0; gnJCnt < tblFolioForRedeem.Rows.Count; gnJCnt++)
                {
                    this.cboFolio.Text = tblFolioForRedeem.Rows[gnJCnt][0].ToString();
                    this.cboHolder2.Text = tblFolioForRedeem.Rows[gnJCnt][1].ToString();
                    this.cboHolder3.Text = tblFolioForRedeem.Rows[gnJCnt][2].ToString();
                    // The settlement items were just cleared, so this sets only the editable text
                    // and adds no list entry.
                    this.cboSettType.Text = tblFolioForRedeem.Rows[gnJCnt][3].ToString();
                    this.cboFirstNomineeName.Text = tblFolioForRedeem.Rows[gnJCnt][5].ToString();
                    this.cboSecondNomineeNme.Text = tblFolioForRedeem.Rows[gnJCnt][6].ToString();
                    this.cboThirdNomineeName.Text = tblFolioForRedeem.Rows[gnJCnt][7].ToString();
                    this.cboHolderType.Text = tblFolioForRedeem.Rows[gnJCnt][14].ToString();

                }
                this.cboHolder2.Enabled = false;
                this.cboHolder3.Enabled = false;
                this.cboSettType.Enabled = false;
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "SetFolioForRedeem", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        /// <summary>
        /// Prepares the holder, nominee and settlement combos for the folio chosen in cboFolio.
        /// "New" gets an empty, editable set of fields. Any other folio gets read-only lists built
        /// from tblFolioDetails.
        /// </summary>
        public void SetHoldersDataSource()
        {
            try
            {
                if (cboFolio.Text == "New")
                {
                    cboHolder2.Enabled = true;
                    cboHolder3.Enabled = true;
                    cboSettType.Enabled = true;
                    // The data source is dropped before the items are cleared, for the same
                    // data-binding reason as in SetFolioForRedeem.
                    cboSettType.DataSource = null;
                    cboHolder2.SelectedItem = "--";
                    cboHolder3.SelectedItem = "--";
                    cboSettType.Items.Clear();
                    cboHolderType.Enabled = true;
                    cboFirstNomineeName.Enabled = true;
                    cboSecondNomineeNme.Enabled = true;
                    cboThirdNomineeName.Enabled = true;
                    TxtN1Per.Enabled = true;
                    TxtN2Per.Enabled = true;
                    TxtN3Per.Enabled = true;


                    cboHolderType.Items.Clear();
                    cboThirdNomineeName.Items.Clear();
                    cboSecondNomineeNme.Items.Clear();
                    cboFirstNomineeName.Items.Clear();
                    cboHolder2.Items.Clear();
                    cboHolder3.Items.Clear();
                    // A "--" placeholder is added to each holder and nominee list before the
                    // holder type, registered holders and nominee details are loaded.
                    cboHolder2.Items.Add("--");
                    cboHolder3.Items.Add("--");
                    cboFirstNomineeName.Items.Add("--");
                    cboSecondNomineeNme.Items.Add("--");
                    cboThirdNomineeName.Items.Add("--");
                    PopulateHolderType();
                    SetRegisteredHolders();
                    SetNomineeDetails();


                    string strDummyClientID = string.Empty;
                    string strClientType = string.Empty;
                    string exchCliId = string.Empty;
                    // For user type 'T', the client type is looked up from txtClientId. An NR
                    // client gets the NRI settlement types loaded into cboSettType.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out strClientType, out strDummyClientID, out exchCliId);
                      

                        if (strClientType == "NR")
                        {
                            clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSettType);
                        }
                    }
                    // A user of the OPERATOR_SPEEDEX_USER type whose global client type is "NR"
                    // gets its settlement types through GetSettleMentType instead.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrOWSClientType == "NR")
                    {
                        GetSettleMentType();
                    }
                    // Outside modify mode each holder and nominee combo shows its first list item,
                    // so a list holding only the placeholder shows "--".
                    if (this.btnPurcRdm.Text!="Modify")
                    {
                        this.cboHolder2.Text = cboHolder2.Items[0].ToString();
                        this.cboHolder3.Text = cboHolder3.Items[0].ToString();
                        this.cboFirstNomineeName.Text = cboFirstNomineeName.Items[0].ToString();
                        this.cboSecondNomineeNme.Text = cboSecondNomineeNme.Items[0].ToString();
                        this.cboFirstNomineeName.Text = cboFirstNomineeName.Items[0].ToString();
                        this.cboThirdNomineeName.Text = cboThirdNomineeName.Items[0].ToString();
                    }
                }
                else
                {

                    // For an existing folio every list is cleared and then filled with one entry
                    // per folio row, in table order. Index i in each combo therefore comes from
                    // the same row i.
                    cboSettType.DataSource = null;
                    cboHolder2.Items.Clear();
                    cboHolder3.Items.Clear();
                    cboSettType.Items.Clear();
                    cboHolderType.Items.Clear();
                    cboThirdNomineeName.Items.Clear();
                    cboSecondNomineeNme.Items.Clear();
                    cboFirstNomineeName.Items.Clear();
                    DataTable tblFolioForRedeem = clsVariables.tblFolioDetails.Copy();
                    for (int gnJCnt = 0; gnJCnt < tblFolioForRedeem.Rows.Count; gnJCnt++)
                    {
                        this.cboFolio.Items.Add(tblFolioForRedeem.Rows[gnJCnt][0].ToString());
                        this.cboHolder2.Items.Add(tblFolioForRedeem.Rows[gnJCnt][1].ToString());
                        this.cboHolder3.Items.Add(tblFolioForRedeem.Rows[gnJCnt][2].ToString());
                        this.cboSettType.Items.Add(tblFolioForRedeem.Rows[gnJCnt][3].ToString());
                        this.cboFirstNomineeName.Items.Add(tblFolioForRedeem.Rows[gnJCnt][5].ToString());
                        this.cboSecondNomineeNme.Items.Add(tblFolioForRedeem.Rows[gnJCnt][6].ToString());
                        this.cboThirdNomineeName.Items.Add(tblFolioForRedeem.Rows[gnJCnt][7].ToString());
                        this.cboHolderType.Items.Add(tblFolioForRedeem.Rows[gnJCnt][14].ToString());
                                                
                    }
                    // Holders, settlement type and nominee names are locked to the folio's data.
                    // The nominee percentage boxes are left editable.
                    this.cboHolder2.Enabled = false;
                    this.cboHolder3.Enabled = false;
                    this.cboSettType.Enabled = false;
                    this.cboFirstNomineeName.Enabled = false;
                    this.cboSecondNomineeNme.Enabled = false;
                    this.cboThirdNomineeName.Enabled = false;
                    TxtN1Per.Enabled = true;
                    TxtN2Per.Enabled = true;
                    TxtN3Per.Enabled = true;

                }
            }
            catch (Exception err)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsBALCommon, "frmMFDOrderEntry", "SetHoldersDataSource", err, "", clsConstantsEnums.EnumCriticality.Exception, clsConstantsEnums.EnumRespOutputColor.black, string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion
    }
}

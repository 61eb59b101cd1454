/*
 * Handles the reply to a bank-hold query and fills a spread grid with one row per hold record; it
 * also holds the helpers and combo-box handlers that drive the bank and DP sections of the
 * hold/release form. The socket handler moves itself onto the UI thread, stops the hold timer and
 * turns the raw bytes into a response structure. On an error or an empty reply it re-enables the
 * entry controls; otherwise it builds grid rows whose hold-type column comes from GetHoldType and
 * the form's strategy field, then calls Increase_Decrease_Height to grow the form and set the tab
 * order. The bank-name, bank-account and DP-account handlers query the master and entity tables
 * with values passed through SqlEscape and refill the combo boxes that depend on them. The bank
 * name handler binds the account combo, and the account handler in turn fills the settlement type
 * list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : System.Windows.Forms.Form
    {
        #region UI EVENT HANDLERS

        #region SOCKET 
        /// <summary>
        /// Receives the raw bytes of the bank-hold response, possibly on a thread other than the UI
        /// thread, and updates the form's controls from them.
        /// </summary>
        private void socketLayer_TC_INT_Bank_Hold_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Invoke re-enters this same method on the UI thread with the same bytes, where
                // InvokeRequired is false, so all control updates below run on the UI thread.
                this.Invoke(new DelegateForCrossThrading(socketLayer_TC_INT_Bank_Hold_RESP_Received), new object[] { data });
            }
            else
            {
                try
                {
                    int stktotalNo = 0;
                    // The timer is switched off as soon as any reply arrives, whether it carries
                    // an error, no records or data.
                    tmrAdhocHold.Enabled = false;
                    InteractiveStructure.INT_BANK_HOLD_RESP ObjIntBankHoldResp = new InteractiveStructure.INT_BANK_HOLD_RESP();

                    // The instance created on the line above is replaced by the structure built
                    // from the received bytes.
                    ObjIntBankHoldResp = StructureFactory<InteractiveStructure.INT_BANK_HOLD_RESP>.GetStructure(data);
                    // Header and record fields are read only after Twiddle has run on the new
                    // structure, so any new field access must stay below this call.
                    ObjIntBankHoldResp.Twiddle();

                    string[] items = { string.Empty };
                    // A single combo cell type object is created here and is set on column 5 of
                    // every row filled in the loop below.
                    FarPoint.Win.Spread.CellType.ComboBoxCellType cbt = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
                    // Old rows are cleared before any branch runs, so an error or empty reply
                    // leaves the grid with no rows.
                    fpsBankRelease.Rows.Clear();

                    //IF THERE IS AN ERROR.
                    if (ObjIntBankHoldResp.IntRespHeader.ErrorId != 0)
                    {
                        // The error text comes from the response's ErrMsg field, converted to a
                        // string by getString.
                        lblErrorMessage.Text = clsBALCommon.gobjclsFunction.getString(ObjIntBankHoldResp.ErrMsg);
                        // Restores the buttons, combos, checkbox and tabs so the user can change
                        // the selection and query again.
                        btnBankHold.Visible = true;
                        btnBankRelease.Visible = true;
                        cboBankDetails.Enabled = true;
                        cboBankName.Enabled = true;
                        btnClose.Enabled = true;
                        chkBank.Enabled = true;

                        tbHRT.Enabled = true;
                        tbDP.Enabled = true;
                        tbBank.Enabled = true;

                        // For the operator user type the client ID box is left as it is; every
                        // other user type gets it enabled again.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                        }
                        else
                        {
                            txtClientIDBank.Enabled = true;
                        }

                        // For one organisation setting, release-button visibility is decided per
                        // bank: the bank name is looked up in BANK_MASTER for segment type "C",
                        // and the code found is used as the key into Bank_Hold_Release_Allowed.
                        if (clsVariables.gstrOrganisation == "NORBENO")
                        {
                            DataTable dt;
                            string _segType = string.Empty;
                            string _bankCode = string.Empty;

                            _segType = "C";

                            // SqlEscape doubles any single quote in the bank name so the name
                            // stays inside the quoted literal.
                            dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlEscape(cboBankName.Text.Trim().ToString()) + "' AND BM_SEGMENT_TYPE = '" + _segType.ToString() + "'");

                            if (data != null && dt.Rows.Count > 0)
                            {
                                // If several rows match, the code from the first row is used.
                                _bankCode = dt.Rows[0]["BM_BANK_CODE"].ToString();
                            }                         
                            
                            // A map value of "H" shows the release button; any other value hides
                            // it.
                            if (clsVariables.Bank_Hold_Release_Allowed[_bankCode] == "H")
                            {
                                btnBankRelease.Visible = true;
                            }
                            else
                            {
                                btnBankRelease.Visible = false;
                            }
                        }
                    }
                    else
                    {
                        //IF THERE IS NO ERROR AND THERE ARE NO RECORDS TO DISPLAY.
                        if (ObjIntBankHoldResp.IntRespHeader.ErrorId == 0)
                        {
                            // A successful reply with zero records restores the controls as in the
                            // error branch, and also moves focus to the tab control and clears the
                            // release mode.
                            if (ObjIntBankHoldResp.NoofRecs == 0)
                            {

                                lblErrorMessage.Text = "No Records to be displayed";
                                btnBankHold.Visible = true;
                                btnBankRelease.Visible = true;
                                btnClose.Enabled = true;
                                cboBankDetails.Enabled = true;
                                cboBankName.Enabled = true;
                                chkBank.Enabled = true;

                                tbHRT.Enabled = true;
                                tbDP.Enabled = true;
                                tbBank.Enabled = true;
                                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                {
                                }
                                else
                                {
                                    txtClientIDBank.Enabled = true;
                                }
                                tbHRT.Focus();
                                // bankRelease is one of the flags Increase_Decrease_Height reads
                                // when it sets tab order, so clearing it here keeps a later "INC"
                                // call from treating the form as being in bank-release mode.
                                bankRelease = false;

                                // Same per-bank check as in the error branch, done here for the
                                // empty reply.
                                if (clsVariables.gstrOrganisation == "NORBENO")
                                {
                                    DataTable dt;
                                    string _segType = string.Empty;
                                    string _bankCode = string.Empty;

                                    _segType = "C";

                                    dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlEscape(cboBankName.Text.Trim().ToString()) + "' AND BM_SEGMENT_TYPE = '" + _segType.ToString() + "'");

                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        _bankCode = dt.Rows[0]["BM_BANK_CODE"].ToString();
                                    }
                                 
                                    if (clsVariables.Bank_Hold_Release_Allowed[_bankCode] == "H")
                                    {
                                        btnBankRelease.Visible = true;
                                    }
                                    else
                                    {
                                        btnBankRelease.Visible = false;
                                    }

                                }

                            }
                            else
                            {
                                // The grid is sized to the record count before any cell is filled.
                                fpsBankRelease.Rows.Count = Convert.ToInt32(ObjIntBankHoldResp.NoofRecs);

                                for (int k = 0; k < ObjIntBankHoldResp.NoofRecs; k++)
                                {
                                    // The target row is taken from NonEmptyRowCount rather than k,
                                    // so each record goes to the first row with no content.
                                    // Example: once rows 0 and 1 hold text, NonEmptyRowCount is 2
                                    // and the third record lands in row 2.
                                    stktotalNo = fpsBankRelease.NonEmptyRowCount;
                                    // Column 1 shows the bank name that Bank_Name_Colcn holds for
                                    // the record's bank code.
                                    fpsBankRelease.Cells[stktotalNo, 1].Text = clsVariables.Bank_Name_Colcn[clsBALCommon.gobjclsFunction.getString(ObjIntBankHoldResp.SubBankHoldResp[k].BankCode)];
                                    // The account number is shown only in the form MaskString
                                    // returns.
                                    fpsBankRelease.Cells[stktotalNo, 2].Text = clsBALCommon.gobjclsFunction.MaskString(clsBALCommon.gobjclsFunction.getString(ObjIntBankHoldResp.SubBankHoldResp[k].BankAccNo));
                                    // Column 3 gets the form's strategySeg value, the same for
                                    // every row.
                                    fpsBankRelease.Cells[stktotalNo, 3].Text = strategySeg;
                                    // The hold type is derived from the record's exchange, segment
                                    // and product, and becomes the only entry in the row's combo
                                    // list.
                                    items = new string[] { GetHoldType(clsBALCommon.gobjclsFunction.getString(ObjIntBankHoldResp.SubBankHoldResp[k].Exchange), clsBALCommon.gobjclsFunction.getString(ObjIntBankHoldResp.SubBankHoldResp[k].cSegment), clsBALCommon.gobjclsFunction.getString(ObjIntBankHoldResp.SubBankHoldResp[k].ProductId)) };
                                    cbt.Items = items;
                                    // Column 5 becomes an unlocked combo cell whose text is preset
                                    // to its single entry.
                                    fpsBankRelease.Cells[stktotalNo, 5].CellType = cbt;
                                    fpsBankRelease.Cells[stktotalNo, 5].Locked = false;
                                    fpsBankRelease.Cells[stktotalNo, 5].Text = cbt.Items[0];
                                    // Column 4 holds the held amount and column 6 the maximum
                                    // amount that can be released.
                                    fpsBankRelease.Cells[stktotalNo, 4].Text = ObjIntBankHoldResp.SubBankHoldResp[k].HoldAmount.ToString();
                                    fpsBankRelease.Cells[stktotalNo, 6].Text = ObjIntBankHoldResp.SubBankHoldResp[k].MaxReleaseAmount.ToString();
                                }

                                // The form grows and the submit and cancel buttons appear only
                                // when at least one row has content; the DP tab is disabled while
                                // these rows are on screen.
                                if (fpsBankRelease.NonEmptyRowCount >= 1)
                                {
                                    Increase_Decrease_Height("INC");
                                    btnBankSubmit.Visible = true;
                                    btnBankCancel.Visible = true;
                                    tbDP.Enabled = false;

                                    // For two organisation settings, the DP password label and box
                                    // are switched on through enable_disablePassword.
                                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordDP, ref txtPasswordDP, true, true);
                                    }

                                    // Columns 1 to 6 are locked as whole columns.
                                    fpsBankRelease.Columns[1].Locked = true;
                                    fpsBankRelease.Columns[2].Locked = true;
                                    fpsBankRelease.Columns[3].Locked = true;
                                    fpsBankRelease.Columns[4].Locked = true;
                                    fpsBankRelease.Columns[6].Locked = true;
                                    fpsBankRelease.Columns[5].Locked = true;
                                    // Column 7 is unlocked cell by cell for each filled row; this
                                    // is also the column where the active cell is placed below.
                                    for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                                    {
                                        fpsBankRelease.Cells[i, 7].Locked = false;
                                    }
                                    fpsBankRelease.Columns[7].Locked = true;
                                    fpsBankRelease.Columns[7].Visible = true;
                                    fpsBankRelease.Columns[6].Visible = true;
                                    // Columns 6 and 7 are shown and column 8 is hidden.
                                    fpsBankRelease.Columns[8].Visible = false;
                                    // The active cell is set to the first row's column 7.
                                    fpsBankRelease.SetActiveCell(0, 7);


                                    // The bank password label and box are switched on for the same
                                    // two organisation settings.
                                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                                    {
                                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPasswordBank, ref txtPasswordBank, true, true);
                                    }
                                }
                                // When exactly one record arrived, column 0 of that row is set to
                                // true.
                                if (fpsBankRelease.NonEmptyRowCount == 1)
                                {
                                    fpsBankRelease.Cells[0, 0].Value = true;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged with the "frmHRT" label and not rethrown, so the
                    // controls keep whatever state they had reached.
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.INFO_LOG, "frmHRT", "socketLayer_TC_INT_Bank_Hold_RESP_Received", ex);
                }
            }
        }
        #endregion SOCKET

        #region CLIENT IDENTIFICATION
        /// <summary>
        /// Maps a record's exchange, segment and product to a display label, choosing the rules by
        /// the form's strategy field; it returns an empty string when the strategy or the
        /// combination matches no case. Example: with strategy "SEP_SESS", exchange "NSE", product
        /// "M" and segment "D", the cash check fails on product, the equity-margin check fails on
        /// segment, and the NSE plus "D" check gives "NSE Derivative Margin".
        /// </summary>
        private string GetHoldType(string exchange, string segment, string product)
        {
            string holdType = string.Empty;
            try
            {
                switch (strategy)
                {
                    // The combined strategy gives the same label whatever the three arguments are.
                    case "CMB_AEAS":
                        holdType = "Combined";
                        break;
                    // Under this strategy the exchange is not looked at; only product and segment
                    // decide the label.
                    case "SEP_AESS":
                        if ((product == "C") && (segment == "E"))
                        {
                            holdType = "Equity CASH";
                        }
                        else if ((product == "M") && (segment == "E"))
                        {
                            holdType = "Equity Margin";
                        }
                        else if ((product == "M") && (segment == "D"))
                        {
                            holdType = "Derivative margin";
                        }
                        break;
                    case "SEP_SESS":
                        // The checks run in order, so a product "C" record on either exchange is
                        // labelled cash before its segment is looked at, and the derivative checks
                        // test only exchange and segment.
                        if ((exchange == "NSE") && (product == "C"))
                        {
                            holdType = "NSE Equity CASH";
                        }
                        else if ((exchange == "BSE") && (product == "C"))
                        {
                            holdType = "BSE Equity CASH";
                        }
                        else if ((exchange == "NSE") && (product == "M") && (segment == "E"))
                        {
                            holdType = "NSE Equity Margin";
                        }
                        else if ((exchange == "NSE") && (segment == "D"))
                        {
                            holdType = "NSE Derivative Margin";
                        }
                        else if ((exchange == "BSE") && (product == "M") && (segment == "E"))
                        {
                            holdType = "BSE Equity Margin";
                        }
                        else if ((exchange == "BSE") && (segment == "D"))
                        {
                            holdType = "BSE Derivative Margin";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.INFO_LOG, "frmHRT", "GetHoldType", ex);
            }
            // The caller places this value as the only combo entry, so an empty result leaves that
            // cell's only option empty.
            return holdType;
        }
        #endregion CLIENT IDENTIFICATION

        /// <summary>
        /// "DEC" removes the grids and their buttons from the tab order and shrinks the form to the
        /// tab control height plus 45; "INC" sets tab order from the mode flags and grows the form
        /// to include the bank spread panel plus 50; any other string does nothing.
        /// </summary>
        private void Increase_Decrease_Height(string str)
        {
            try
            {
                if (str == "DEC")
                {
                    fpsHRTBank.TabStop = false;
                    btnBankSubmit.TabStop = false;
                    btnBankCancel.TabStop = false;
                    fpsHRTDP.TabStop = false;
                    btnDpSubmit.TabStop = false;
                    btnDpCancel.TabStop = false;
                    // The height depends only on tbHRT's height; for example, a tab control 400
                    // high gives a form 445 high.
                    if (cboTransferMode.SelectedIndex == 1)
                        this.Height = tbHRT.Height + 45;
                    else
                        this.Height = tbHRT.Height + 45;
                }
                else if (str == "INC")
                {
                    // In bank hold or release mode, the bank grid, password and buttons get tab
                    // indices 9 to 12 and the bank grid takes focus.
                    if (bankHold || bankRelease)
                    {
                        fpsHRTBank.TabStop = true;
                        btnBankSubmit.TabStop = true;
                        btnBankCancel.TabStop = true;
                        fpsHRTBank.TabIndex = 9;
                        txtPasswordBank.TabIndex = 10;
                        btnBankSubmit.TabIndex = 11;
                        btnBankCancel.TabIndex = 12;
                        fpsHRTBank.Focus();
                    }
                    // This block runs after the bank block, so if a DP flag is set as well, the DP
                    // grid takes focus and the bank grid leaves the tab order.
                    if (dPHold || dPRelease)
                    {
                        fpsHRTBank.TabStop = false;
                        fpsHRTDP.TabStop = true;
                        btnDpSubmit.TabStop = true;
                        btnDpCancel.TabStop = true;
                        fpsHRTDP.TabIndex = 10;
                        txtPasswordDP.TabIndex = 11;
                        btnDpSubmit.TabIndex = 12;
                        btnDpCancel.TabIndex = 13;
                        fpsHRTDP.Focus();
                    }
                    // Example: a tab control 400 high and a bank panel 200 high give a form 650
                    // high.
                    if (cboTransferMode.SelectedIndex == 1)
                        this.Height = tbHRT.Height + pnlBankSpread.Height + 50;
                    else
                        this.Height = tbHRT.Height + pnlBankSpread.Height + 50;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.INFO_LOG, "frmHRT", "Increase_Decrease_Height", ex);
            }
        }

        /// <summary>
        /// Doubles every single quote so the value stays within a quoted SQL literal, and turns
        /// null into an empty string. Example: A'B becomes A''B.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region UI VALIDATIONS

        /// <summary>
        /// Clears the message and ticks chkBank only when "ALL" is chosen. For client type "NR" it
        /// also rebuilds the settlement type list from the selected bank and client's enabled
        /// ENTITY_BANK_DETAILS rows.
        /// </summary>
        private void cboBankDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMessage.Text = "";
            try
            {
                if (cboBankDetails.Text == "ALL")
                {
                    chkBank.Checked = true;
                }
                else
                {
                    chkBank.Checked = false;
                }
                //Get the Exchange Settlement No from Entity Bank Details
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    DataTable dt = new DataTable();
                    // With a single account chosen, the settlement type combo is disabled; the
                    // "ALL" branch below enables it.
                    cboSetType.Enabled = false;

                    string _segType = "C";
                    if (cboBankDetails.Text != "ALL")
                    {
                        // The selected value is the unmasked account number bound as ValueMember
                        // in cboBankName_SelectedIndexChanged, not the masked text shown in the
                        // combo.
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlEscape(cboBankName.Text.Trim().ToString()) + "' AND BM_SEGMENT_TYPE = '" + _segType.ToString() + "' ) and EBD_ACC_NUMBER = '" + SqlEscape(cboBankDetails.SelectedValue.ToString().Trim()) + "' and EBD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "'AND EBD_STATUS = 'E' ");
                        // With no rows this returns early, keeping the previous settlement entries
                        // and skipping the UPI clearing at the end.
                        if ((dt == null) || dt.Rows.Count <= 0)
                        {
                            return;
                        }
                        cboSetType.Items.Clear();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Rows with an empty status are skipped, and each status is added only
                            // once after GetSettlementTypeString converts it, so two rows with the
                            // same status give one entry.
                            if (dt.Rows[i]["EBD_RES_STATUS"].ToString() != string.Empty && !cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EBD_RES_STATUS"].ToString()))))
                            {
                                cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EBD_RES_STATUS"].ToString())));
                            }
                        }

                        // The first settlement entry is selected whenever the list is not empty.
                        if (cboSetType.Items.Count > 0)
                        {
                            cboSetType.SelectedIndex = 0;
                        }
                    }
                    else if (cboBankDetails.Text == "ALL")
                    {
                        // For "ALL" the user is asked to pick a settlement type, and the query
                        // drops the account filter so every enabled account of that bank and
                        // client counts.
                        lblErrorMessage.Text = "Please Choose the Settlement type for which all accounts are to be shown.";
                        cboSetType.Enabled = true;
                        dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlEscape(cboBankName.Text.Trim().ToString()) + "' AND BM_SEGMENT_TYPE = '" + _segType.ToString() + "' ) and EBD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "'AND EBD_STATUS = 'E' ");
                        // Only a null table returns here; an empty table still clears the
                        // settlement list.
                        if (dt == null)
                        {
                            return;
                        }
                        cboSetType.Items.Clear();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["EBD_RES_STATUS"].ToString() != string.Empty && !cboSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EBD_RES_STATUS"].ToString()))))
                            {
                                cboSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EBD_RES_STATUS"].ToString())));
                            }
                        }

                        if (cboSetType.Items.Count > 0)
                        {
                            cboSetType.SelectedIndex = 0;
                        }
                    }
                }
                // With the UPI privilege, any UPI amount and ID already typed are cleared when the
                // account changes.
                if (clsVariables.gbUpiPriv)
                {                  
                    txtUpiAmount.Clear();
                    txtUpiId.Clear();                   
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.INFO_LOG, "frmHRT", "cboBankDetails_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Looks up the chosen bank's code, shows it as a tooltip and rebinds the account combo
        /// with masked numbers for display and actual numbers as values. It then selects the
        /// default account, sets hold-button visibility for one organisation setting and, with the
        /// UPI privilege on the first tab, calls UpdateTransferMode.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMessage.Text = "";
            // Banks masked since bank details not to be shown as it may hamper takeover
            try
            {
                DataTable dt = new DataTable();
                int i = 0;
                string _segType;
                string _bankCode = string.Empty;
                DataTable dtBankDetails = new DataTable();

                // InitializeBankDT prepares dtBankDetails, which receives the masked and actual
                // account columns used below.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref dtBankDetails);
                _segType = "C";

                dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlEscape(cboBankName.Text.Trim().ToString()) + "' AND BM_SEGMENT_TYPE = '" + _segType.ToString() + "'");

                if (dt != null && dt.Rows.Count > 0)
                {
                    // A new ToolTip is created on each change and shows the bank code.
                    ToolTip tooltip = new ToolTip();
                    tooltip.SetToolTip(cboBankName, "Bank Id: " + dt.Rows[0]["BM_BANK_CODE"]);
                }

                // The code is kept for the hold-button check further down.
                _bankCode = dt.Rows[0]["BM_BANK_CODE"].ToString();
                dt = null;
                // The account binding and the settlement entries are cleared before reloading, so
                // nothing from the previous bank stays on screen.
                cboBankDetails.DataSource = null;
                cboSetType.Items.Clear();
                dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC,EBD_RES_STATUS FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + SqlEscape(cboBankName.Text.Trim().ToString()) + "' AND BM_SEGMENT_TYPE = '" + _segType.ToString() + "' ) and EBD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "'AND EBD_STATUS = 'E' ");
                // A null result returns here, leaving the account combo unbound.
                if (dt == null)
                {
                    return;
                }
                i = 0;
                cboSetType.Enabled = false;
                DataRow dr;
                string strDef = string.Empty;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dtBankDetails.NewRow();
                    dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(dt.Rows[i]["EBD_ACC_NUMBER"].ToString());
                    dr["EBD_ACC_NUM_ACTUAL"] = dt.Rows[i]["EBD_ACC_NUMBER"].ToString();
                    dtBankDetails.Rows.Add(dr);
                    // The binding is set again on every pass; with zero rows the DataSource stays
                    // null and the combo stays empty.
                    cboBankDetails.DataSource = dtBankDetails;
                    cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                    cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                    // If several accounts are flagged "Y", the last one read becomes the default.
                    if (dt.Rows[i]["EBD_DEFAULT_AC"].ToString() == "Y")
                    {
                        strDef = dt.Rows[i]["EBD_ACC_NUMBER"].ToString();
                    }
                }
                if (strDef != "")
                {
                    // The default is applied by selecting the item whose value is the actual,
                    // unmasked number.
                    cboBankDetails.SelectedValue = strDef;
                }
                // When no default was found or none matched, the first account is selected.
                if ((cboBankDetails.SelectedIndex == -1) && cboBankDetails.Items.Count > 0)
                {
                    cboBankDetails.SelectedIndex = 0;
                }
                // For user type 'W' with one organisation setting, the hold button is shown only
                // when the bank's map entry is "H".
                if (clsBALCommon.gobjclsLogin.UserType == 'W' && clsVariables.gstrOrganisation == "NORBENO")
                {
                    if (clsVariables.Bank_Hold_Release_Allowed[_bankCode] == "H")
                    {
                        btnBankHold.Visible = true;
                    }
                    else
                    {
                        btnBankHold.Visible = false;
                    }
                }
                dt = null;
                if (clsVariables.gbUpiPriv)
                {
                    // UpdateTransferMode runs only with the UPI privilege and only while the first
                    // tab is selected.
                    if (tbHRT.SelectedIndex == 0)                                    
                        UpdateTransferMode();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.INFO_LOG, "frmHRT", "cboBankName_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Does the same for DP accounts: it syncs chkDP with an "ALL" choice and, for client type
        /// "NR", rebuilds the DP settlement list from enabled ENTITY_DP_DETAILS rows.
        /// </summary>
        private void cboDPDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMessage.Text = "";
            try
            {
                if (cboDPDetail.Text == "ALL")
                {
                    chkDP.Checked = true;
                }
                else
                {
                    chkDP.Checked = false;
                }
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    DataTable dt = new DataTable();
                    // The DP settlement combo is enabled for a single account as well as for
                    // "ALL".
                    cboDpSetType.Enabled = true;
                    if (cboDPDetail.Text.Trim() != "ALL")
                    {
                        // When gblnFromMF is set, the query keeps only rows whose status is in the
                        // listed set.
                        if (!clsBALCommon.gobjclsVariable.gblnFromMF)
                        {
                            // The DP account is matched on the combo's text, and the DP code comes
                            // from a DP_MASTER lookup by name.
                            dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + SqlEscape(cboDPName.Text.Trim().ToString()) + "') and EDD_AC_NO = '" + SqlEscape(cboDPDetail.Text.Trim().ToString()) + "' and EDD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "' AND EDD_AC_STATUS = 'E' ");
                        }
                        else
                        {
                            dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + SqlEscape(cboDPName.Text.Trim().ToString()) + "') and EDD_AC_NO = '" + SqlEscape(cboDPDetail.Text.Trim().ToString()) + "' and EDD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "' AND EDD_AC_STATUS = 'E' and EDD_RES_STATUS in ('0','2','4') ");
                        }
                        // Any non-null result, even an empty one, clears and refills the
                        // settlement list.
                        if ((dt != null) && dt.Rows.Count >= 0)
                        {
                            cboDpSetType.Items.Clear();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Unlike in the bank handler, no empty check comes before
                                // Convert.ToInt32, so an empty status raises a format exception
                                // that the catch block logs.
                                if (!cboDpSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EDD_RES_STATUS"].ToString()))))
                                {
                                    cboDpSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EDD_RES_STATUS"].ToString())));
                                }
                            }

                            if (cboDpSetType.Items.Count > 0)
                            {
                                cboDpSetType.SelectedIndex = 0;
                            }
                        }
                    }
                    else if (cboDPDetail.Text.Trim() == "ALL")
                    {
                        // For "ALL" the account filter is dropped and the user is asked to pick a
                        // settlement type.
                        lblErrorMessage.Text = "Please choose the Settlement type for which all accounts are to be shown.";
                        cboDpSetType.Enabled = true;
                        if (!clsBALCommon.gobjclsVariable.gblnFromMF)
                        {
                            dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + SqlEscape(cboDPName.Text.Trim().ToString()) + "') and EDD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "' AND EDD_AC_STATUS = 'E' ");
                        }
                        else
                        {
                            dt = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + SqlEscape(cboDPName.Text.Trim().ToString()) + "') and EDD_EM_ENTITY_ID = '" + SqlEscape(clsVariables.gstrClientId) + "' AND EDD_AC_STATUS = 'E' and EDD_RES_STATUS in ('0','2','4') ");
                        }

                        if ((dt != null) && dt.Rows.Count >= 0)
                        {
                            cboDpSetType.Items.Clear();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                if (!cboDpSetType.Items.Contains(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EDD_RES_STATUS"].ToString()))))
                                {
                                    cboDpSetType.Items.Add(clsBALCommon.gobjclsFunction.GetSettlementTypeString(Convert.ToInt32(dt.Rows[i]["EDD_RES_STATUS"].ToString())));
                                }
                            }

                            if (cboDpSetType.Items.Count > 0)
                            {
                                cboDpSetType.SelectedIndex = 0;
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the "frmHRT" label and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.INFO_LOG, "frmHRT", "cboDPDetail_SelectedIndexChanged", ex);
            }
        }
        #endregion UI VALIDATIONS
        #endregion UI EVENT HANDLERS
    }
}

/*
 * Drives the units-or-amount section of the SIP/SWP order form, plus the folio, holder and nominee
 * fields that depend on the chosen folio. The two radio handlers switch which panel is editable
 * and reload scheme details, and the KeyPress handlers cap decimals at four for units and two for
 * amounts. When a pending order is opened, PopulateFromPendinOrders fills the form from a spread
 * row and switches the button to "Modify". setFolioFromPendingOrders then waits for the folio
 * response flag before setting folio, holders and nominees. Folio lists come from the shared
 * tables clsVariables.tblFolioDetails and tblFolioForRedeemSWPDetails; while the button reads
 * "Modify", the folio change handler leaves loaded values alone, and failures are logged through
 * LogInformation rather than thrown.
 */
#region Namespace Declaration
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using System.Text.RegularExpressions;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RKLib.ExportData;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPOrderEntry : Form
    {
        
        /// <summary>
        /// Raised both when the units option is checked and when it is unchecked; the work below
        /// runs only on the checked side, so the paired rdAmount_CheckedChanged handles the
        /// opposite switch.
        /// </summary>
        private void rdUnits_CheckedChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;

            if (rdUnits.Checked)
            {
                // Amount boxes are emptied so a stale amount does not stay on screen for a
                // units-based order; the units panel becomes editable and the amount panel is
                // locked, both painted with the sell color.
                txtRdmAmt.Text = string.Empty;
                txtMinRdmAmt.Text = string.Empty;
                pnlUnits.Enabled = true;
                pnlUnits.BackColor = clsVariables.sellColor;
                pnlAmount.BackColor = clsVariables.sellColor;
                pnlAmount.Enabled = false;
                try
                {
                    // The false argument requests scheme details in units mode, while
                    // rdAmount_CheckedChanged passes true for amount mode. An exception here is
                    // logged and the panel switch above stays in effect.
                    PopulateSchemeDetails("SWP",false);
                }
                catch (Exception objBRAVERELEx)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(
                           clsConstantsEnums.EnumLogFOR.WINFORM,
                           "frmSIPSWPOrderEntry",
                           "rdUnits_CheckedChanged",
                           objBRAVERELEx, string.Empty,
                           clsConstantsEnums.EnumCriticality.High,
                           clsConstantsEnums.EnumRespOutputColor.RED,
                           string.Empty, clsConstantsEnums.EnumRequestType.NA);
                    
                }
            }
        }

        /// <summary>
        /// Mirror of rdUnits_CheckedChanged: on check it unlocks the amount panel, clears and locks
        /// the units inputs, and reloads scheme details in amount mode.
        /// </summary>
        private void rdAmount_CheckedChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;

            if (rdAmount.Checked)
            {
                pnlAmount.Enabled = true;
                pnlUnits.BackColor = clsVariables.sellColor;
                pnlAmount.BackColor = clsVariables.sellColor;
                txtUnits.Text = string.Empty;
                txtMinUnits.Text = string.Empty;
                pnlUnits.Enabled = false;
                try
                {
                    PopulateSchemeDetails("SWP",true);
                }
                catch (Exception objBRAVERELEx)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(
                           clsConstantsEnums.EnumLogFOR.WINFORM,
                           "frmSIPSWPOrderEntry",
                           "rdAmount_CheckedChanged",
                           objBRAVERELEx, string.Empty,
                           clsConstantsEnums.EnumCriticality.High,
                           clsConstantsEnums.EnumRespOutputColor.RED,
                           string.Empty, clsConstantsEnums.EnumRequestType.NA);
                    
                }
            }
        }

        

        private void pnlRedeem_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Filters keystrokes for the units box so at most four decimal places can be typed.
        /// Setting e.Handled to true drops the character and false lets it through. Each later
        /// check may override an earlier one, so the order of the blocks decides the outcome.
        /// </summary>
        private void txtUnits_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            #region Validate 4 digit always after decimal
            // First filter: digits, the period and backspace pass; other characters are dropped.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtUnits.Text.Contains("."))
            {
                // The caret position is checked only when four decimals are already present.
                // Example: text "12.3456" has decimal index 2; typing '5' with the caret at 1 is
                // allowed (integer part), while typing '7' with the caret at 5 is dropped. With
                // "12.34" the pattern fails, so digits are still accepted after the point.
                if (Regex.IsMatch(txtUnits.Text, @"^\d*\.\d{4}$"))
                {
                    int decimalindex = txtUnits.Text.IndexOf(".");
                    // A caret at the decimal index sits just before the point, so it counts as the
                    // integer side.
                    if (txtUnits.SelectionStart <= decimalindex)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    { e.Handled = true; }
                }
                // Once the text holds a point, a second point is always refused. Backspace is
                // always let through so the user can shorten a full field.
                if (e.KeyChar.ToString() == ".") { e.Handled = true; }
                if (e.KeyChar.ToString() == "\b") { e.Handled = false; }
            }
            #endregion
        }

        /// <summary>
        /// Same keystroke rules as txtUnits_KeyPress, but for the redemption amount capped at two
        /// decimals. With "150.25" and the caret after the point, more digits are dropped; digits
        /// before the point are still accepted.
        /// </summary>
        private void txtRdmAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            #region Validate 2 digit always after decimal
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtRdmAmt.Text.Contains("."))
            {
                if (Regex.IsMatch(txtRdmAmt.Text, @"^\d*\.\d{2}$"))
                {
                    int decimalindex = txtRdmAmt.Text.IndexOf(".");
                    if (txtRdmAmt.SelectionStart <= decimalindex)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    { e.Handled = true; }
                }
                if (e.KeyChar.ToString() == ".") { e.Handled = true; }
                if (e.KeyChar.ToString() == "\b") { e.Handled = false; }
            }
            #endregion
        }

        /// <summary>
        /// Two-decimal keystroke filter for the SIP amount box, with the same order of checks as
        /// the redemption amount filter.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            #region Validate 2 digit always after decimal
            if (Regex.IsMatch(e.KeyChar.ToString(), "[0-9 . \b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (txtAmount.Text.Contains("."))
            {
                if (Regex.IsMatch(txtAmount.Text, @"^\d*\.\d{2}$"))
                {
                    int decimalindex = txtAmount.Text.IndexOf(".");
                    if (txtAmount.SelectionStart <= decimalindex)
                    {
                        if (Regex.IsMatch(e.KeyChar.ToString(), @"[0-9 \b]"))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    { e.Handled = true; }
                }
                if (e.KeyChar.ToString() == ".") { e.Handled = true; }
                if (e.KeyChar.ToString() == "\b") { e.Handled = false; }
            }
            #endregion
        }

       /// <summary>
       /// Loads one row of the pending-orders spread into the form for modification, reading
       /// columns by fixed position. Those are: 1 order number, 4 order type, 5 AMC id, 7 scheme
       /// id, 8 scheme name, 9 amount, 10 units, 11–14 frequency, interval, period and start date,
       /// 17 new-folio flag, 21 settlement type, 22 units-or-amount marker, 27 remark. A row whose
       /// type is neither "SWP" nor "SIP" fills only the common fields.
       /// </summary>
       public void PopulateFromPendinOrders(FpSpread objSpread, int Row)
        {
            string strAMCId = string.Empty;
            string strUnits=string.Empty;
            string strFolioNo = string.Empty;
            try
            {
                txtSchID.Text = objSpread.ActiveSheet.Cells[Row, 7].Text.ToString();
                txtSchemeName.Text = objSpread.ActiveSheet.Cells[Row, 8].Text.ToString();
                strAMCId = objSpread.ActiveSheet.Cells[Row, 5].Text.ToString();
                PropAMCId = strAMCId;

                strUnits = objSpread.ActiveSheet.Cells[Row, 22].Text.ToString();
                lnOrderNo = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 1].Text.ToString());

                // Both options start enabled; the SWP branch locks them once the stored choice is
                // set, while a SIP order leaves them enabled.
                this.rdAmount.Enabled = true;
                this.rdUnits.Enabled = true;
                if (objSpread.ActiveSheet.Cells[Row, 4].Text.ToString() == "SWP")
                {
                    this.cboSIPSWP.Text = "SWP";
                    // For SWP, the quantity on the MDI-owned form instance comes from the units
                    // column (10), while the SIP branch takes it from the amount column (9).
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.lnQtyAmt = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 10].Text.ToString());
                    cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 21].Text.Trim().ToString();
                    this.cboSettType.Enabled = false;
                    this.cboSIPSWP.Enabled = false;
                     // 'W' is passed for SWP and 'I' for SIP; the folio number returned through
                     // strFolioNo is not used further here.
                     PopulateSIPSWPOrderEntry(strAMCId, txtSchID.Text.Trim(), 'W', out strFolioNo);
                    if (strUnits == "Amount")
                    {
                        // Checking the radio first matters: its CheckedChanged handler clears the
                        // other panel's text and reloads scheme details, so the stored value is
                        // written into the text box only after that handler has run.
                        rdAmount.Checked = true;
                        txtRdmAmt.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                    }
                    else
                    {
                        rdUnits.Checked = true;
                        txtUnits.Text = objSpread.ActiveSheet.Cells[Row, 10].Text.ToString();
                    }
                    this.rdAmount.Enabled = false;
                    this.rdUnits.Enabled = false;
                    // PropAmount and PropUnits capture the loaded values. For a units order, the
                    // amount box was cleared by rdUnits_CheckedChanged if that radio's state
                    // changed.
                    PropAmount = txtRdmAmt.Text;
                    PropUnits = txtUnits.Text;
                    cmbFrequency.Text = objSpread.ActiveSheet.Cells[Row, 11].Text.Trim();
                    cmbFrequencyInt.Text = objSpread.ActiveSheet.Cells[Row, 12].Text.Trim();
                    cboSIPStartDate.Text = objSpread.ActiveSheet.Cells[Row, 14].Text.Trim();
                    cmbPeriod.Text = objSpread.ActiveSheet.Cells[Row, 13].Text.Trim();
                    cmbFrequency.Enabled = false;
                }
                else if (objSpread.ActiveSheet.Cells[Row, 4].Text.ToString() == "SIP")
                {
                    this.cboSIPSWP.Text = "SIP";
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.lnQtyAmt = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 9].Text.ToString());
                    cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 21].Text.Trim().ToString();
                    this.cboSettType.Enabled = false;
                    this.cboSIPSWP.Enabled = false;
                    PopulateSIPSWPOrderEntry(strAMCId, txtSchID.Text.Trim(), 'I', out strFolioNo);

                    txtAmount.Text = objSpread.ActiveSheet.Cells[Row, 9].Text.ToString();
                    PropAmount = txtAmount.Text;
                    cmbFrequency.Text = objSpread.ActiveSheet.Cells[Row, 11].Text.ToString();
                    cmbFrequencyInt.Text = objSpread.ActiveSheet.Cells[Row, 12].Text.ToString();
                    cboSIPStartDate.Text = objSpread.ActiveSheet.Cells[Row, 14].Text.Trim();
                    cmbPeriod.Text =objSpread.ActiveSheet.Cells[Row, 13].Text.Trim();
                    cmbFrequency.Enabled = false; 
                }
                cboSIPStartDate.Enabled = false;

                // The "Modify" caption is what cboFolio_SelectedIndexChanged and
                // SetHoldersDataSource test to avoid overwriting the loaded holders and nominees.
                this.btnSIPSWP.Text = "Modify";
                lnOrderNo = Convert.ToDouble(objSpread.ActiveSheet.Cells[Row, 1].Text.ToString());
                // The client id comes from the book form's ClientID rather than from the spread
                // row.
                txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.ClientID;
                txtRemark.Text = objSpread.ActiveSheet.Cells[Row, 27].Text;

                // Column 17 equal to "New" keeps holder and nominee details editable; any other
                // value locks them. The folio box itself is locked in both cases.
                if (objSpread.ActiveSheet.Cells[Row, 17].Text.ToString().Trim() == "New")
                {
                    this.cboFolio.Enabled = false;
                    this.cboHolder2.Enabled = true;
                    this.cboHolder3.Enabled = true;
                    this.cboHolderType.Enabled = true;
                    
                    this.cboFirstNomineeName.Enabled = true;
                    this.cboSecondNomineeNme.Enabled = true;
                    this.cboThirdNomineeName.Enabled = true;
                    this.txtFirstNomineeRel.Enabled = true;
                    this.txtSecondNomineeRel.Enabled = true;
                    this.txtThirdNomineeRel.Enabled = true;
                    this.TxtN1Per.Enabled = true;
                    this.TxtN2Per.Enabled = true;
                    this.TxtN3Per.Enabled = true;
                    this.rdbNomineeNo.Enabled = true;
                    this.rdbNomineeYes.Enabled = true;
                }
                else
                {
                    this.cboFolio.Enabled = false;
                    this.cboHolder2.Enabled = false;
                    this.cboHolder3.Enabled = false;
                    this.cboHolderType.Enabled = false;

                    this.cboFirstNomineeName.Enabled = false;
                    this.cboSecondNomineeNme.Enabled = false;
                    this.cboThirdNomineeName.Enabled = false;
                    this.txtFirstNomineeRel.Enabled = false;
                    this.txtSecondNomineeRel.Enabled = false;
                    this.txtThirdNomineeRel.Enabled = false;
                    this.TxtN1Per.Enabled = false;
                    this.TxtN2Per.Enabled = false;
                    this.TxtN3Per.Enabled = false;
                    this.rdbNomineeNo.Enabled = false;
                    this.rdbNomineeYes.Enabled = false;
                }
                this.txtCutoff.Enabled = false;
                this.txtFaceVal.Enabled = false;
            }
            catch (Exception objBRAVERELEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                       clsConstantsEnums.EnumLogFOR.WINFORM,
                       "frmSIPSWPOrderEntry",
                       "PopulateFromPendinOrders",
                       objBRAVERELEx, string.Empty,
                       clsConstantsEnums.EnumCriticality.High,
                       clsConstantsEnums.EnumRespOutputColor.RED,
                       string.Empty, clsConstantsEnums.EnumRequestType.NA);
                
            }
        }

       /// <summary>
       /// Second step of loading a pending order, run after PopulateFromPendinOrders. It does not
       /// return until clsVariables.isFolioRespReceived becomes true, pumping the message queue
       /// with Application.DoEvents meanwhile so the UI keeps processing events; other code must
       /// set that flag for the loop to end.
       /// </summary>
       public void setFolioFromPendingOrders(FpSpread objSpread, int Row)
       {
           while (!clsVariables.isFolioRespReceived)
           { Application.DoEvents(); }

           try
           {
               // The folio is set before SetHoldersDataSource because that method rebuilds the
               // holder, nominee and settlement lists according to cboFolio.Text. Holder and
               // settlement values are written after it, so its clearing cannot wipe them.
               cboFolio.Text = objSpread.ActiveSheet.Cells[Row, 18].Text.Trim();
               SetHoldersDataSource();
               cboHolder2.Text = objSpread.ActiveSheet.Cells[Row, 19].Text.Trim();
               cboHolder3.Text = objSpread.ActiveSheet.Cells[Row, 20].Text.Trim();
               cboSettType.Text = objSpread.ActiveSheet.Cells[Row, 21].Text.Trim();
               
               cboFolio.Enabled = false;
               cboSettType.Enabled = false;

               // Only the exact text "New" keeps holders and nominees editable; any existing folio
               // locks them.
               if (cboFolio.Text != "New")
               {
                   cboFolio.Enabled = false;
                   cboHolder2.Enabled = false;
                   cboHolder3.Enabled = false;
                   
                   cboFirstNomineeName.Enabled = false;
                   cboSecondNomineeNme.Enabled = false;
                   cboThirdNomineeName.Enabled = false;
                   txtFirstNomineeRel.Enabled = false;
                   txtSecondNomineeRel.Enabled = false;
                   txtThirdNomineeRel.Enabled = false;
   
                   TxtN1Per.Enabled = false;
                   TxtN2Per.Enabled = false;
                   TxtN3Per.Enabled = false;
               }
               else
               {
                   cboFolio.Enabled = false;
                   cboHolder2.Enabled = true;
                   cboHolder3.Enabled = true;
                   
                   cboFirstNomineeName.Enabled = true;
                   cboSecondNomineeNme.Enabled = true;
                   cboThirdNomineeName.Enabled = true;
                   txtFirstNomineeRel.Enabled = true;
                   txtSecondNomineeRel.Enabled = true;
                   txtThirdNomineeRel.Enabled = true;
                   
                   TxtN1Per.Enabled = true;
                   TxtN2Per.Enabled = true;
                   TxtN3Per.Enabled = true;
               }

               // The nominee choice is derived: if all three nominee names are "--" or empty, "No"
               // is checked, otherwise "Yes". Example: a first nominee set with the others "--"
               // gives "Yes".
               if ((cboFirstNomineeName.Text == "--" || cboFirstNomineeName.Text == "") &&
                   (cboSecondNomineeNme.Text == "--" || cboSecondNomineeNme.Text == "") &&
                   (cboThirdNomineeName.Text == "--" || cboThirdNomineeName.Text == ""))
               {
                   rdbNomineeYes.Checked = false;
                   rdbNomineeNo.Checked = true;
               }
               else
               {
                   rdbNomineeYes.Checked = true;
                   rdbNomineeNo.Checked = false;
               }
               // Called directly because assigning an unchanged Checked value raises no
               // CheckedChanged event, so this makes sure the nominee-dependent state is applied.
               rdbNomineeYes_CheckedChanged(this, new EventArgs());
           }
           catch (Exception objBRAVERELEx)
           {
               clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.WINFORM,
                      "frmSIPSWPOrderEntry",
                      "setFolioFromPendingOrders",
                      objBRAVERELEx, string.Empty,
                      clsConstantsEnums.EnumCriticality.High,
                      clsConstantsEnums.EnumRespOutputColor.RED,
                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
               
           }
       }



       /// <summary>
       /// Turns the order-type box, scheme id, submit button and cancel button on or off together.
       /// </summary>
       private void Enable_Disable(bool TrueFalse)
       {
           this.cboSIPSWP.Enabled = TrueFalse;
           this.txtSchID.Enabled = TrueFalse;
           this.btnSIPSWP.Enabled = TrueFalse;
           this.btnCancel.Enabled = TrueFalse;
       }

       /// <summary>
       /// Resets and refills holder and nominee fields when the user picks a folio. Nothing happens
       /// in "Modify" mode, so values loaded from a pending order survive index changes raised
       /// while the form is being filled. Errors, including a folio absent from the folio table,
       /// are logged.
       /// </summary>
       private void cboFolio_SelectedIndexChanged(object sender, EventArgs e)
       {
           try
           {
               if (btnSIPSWP.Text != "Modify")
               {
                   txtFirstNomineeRel.Text = "";
                   txtSecondNomineeRel.Text = "";
                   txtThirdNomineeRel.Text = "";
                   lblErrMsg.Text = "";
                   if (cboSIPSWP.Text.Trim() == "SIP")
                   {
                       // For SIP, "New", the "--" placeholder and an empty selection all mean a
                       // fresh folio. Every holder and nominee field is reset to "--" or empty and
                       // made editable, and the nominee option defaults to "No".
                       if (cboFolio.Text == "New" || cboFolio.Text == "--" || cboFolio.Text == "")
                       {
                           cboHolderType.SelectedItem = "--";
                           cboHolder2.SelectedItem = "--";
                           cboHolder3.SelectedItem = "--";
                           cboFirstNomineeName.SelectedItem = "--";
                           cboSecondNomineeNme.SelectedItem = "--";
                           cboThirdNomineeName.SelectedItem = "--";
                           TxtN1Per.Text = "";
                           TxtN2Per.Text = "";
                           TxtN3Per.Text = "";
                           cboFolio.Focus();
                           rdbNomineeYes.Checked = false;
                           rdbNomineeNo.Checked = true;
                           rdbNomineeNo.Enabled = rdbNomineeYes.Enabled = true;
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
                           PopulateFieldsNonNewFolio(cboFolio.Text.Trim());
                       }
                   }
                   // SWP looks up an existing folio only when gnOrderType is 1 and the form was
                   // not opened from unit holdings; other SWP cases keep the fields as they are
                   // after the clearing above.
                   if (cboSIPSWP.Text.Trim() == "SWP" && clsVariables.gnOrderType == 1 && clsVariables.isInvokdedFromUnitHolding == false)
                   {
                       PopulateFieldsNonNewFolio(cboFolio.Text.Trim());
                   }
               }
           }
           catch (Exception objBRAVERELEx)
           {
               clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.WINFORM,
                      "frmSIPSWPOrderEntry",
                      "cboFolio_SelectedIndexChanged",
                      objBRAVERELEx, string.Empty,
                      clsConstantsEnums.EnumCriticality.High,
                      clsConstantsEnums.EnumRespOutputColor.RED,
                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
               
           }
       }

       /// <summary>
       /// Fills holder and nominee fields from the clsVariables.tblFolioDetails row whose FolioId
       /// equals folioType, then locks them. Columns used: 1 and 2 second and third holder, 5–7
       /// nominee names, 8–10 relations, 11–13 percentages, 14 holder type.
       /// </summary>
       public void PopulateFieldsNonNewFolio(string folioType)
       {
           cboFirstNomineeName.Text = "--";
           cboSecondNomineeNme.Text = "--";
           cboThirdNomineeName.Text = "--";
           txtFirstNomineeRel.Text = "";
           txtSecondNomineeRel.Text = "";
           txtThirdNomineeRel.Text = "";
           TxtN1Per.Text = "";
           TxtN2Per.Text = "";
           TxtN3Per.Text = "";
           lblErrMsg.Text = "";

           DataTable dtbl = clsVariables.tblFolioDetails.Copy();
           // Single quotes are doubled so the value stays a literal inside the Select filter, e.g.
           // O'X becomes 'O''X', and null is treated as an empty id. Only the first matching row
           // is read; drow[0] throws IndexOutOfRangeException when no row matches.
           DataRow[] drow = clsVariables.tblFolioDetails.Select("FolioId='" + (folioType ?? string.Empty).Replace("'", "''") + "'");
           
           cboHolderType.Text = drow[0].ItemArray[14].ToString();
           cboHolder2.Text = drow[0].ItemArray[1].ToString();
           cboHolder3.Text = drow[0].ItemArray[2].ToString();
           // An empty nominee name is shown as "--", the placeholder that the nominee checks below
           // and in setFolioFromPendingOrders treat as no nominee.
           if (drow[0].ItemArray[5].ToString() == "")
           {
               cboFirstNomineeName.Text = "--";
           }
           else
           {
               cboFirstNomineeName.Text = drow[0].ItemArray[5].ToString();
           }
           if (drow[0].ItemArray[6].ToString() == "")
           {
               cboSecondNomineeNme.Text = "--";
           }
           else
           {
               cboSecondNomineeNme.Text = drow[0].ItemArray[6].ToString();
           }
           if (drow[0].ItemArray[7].ToString() == "")
           {
               cboThirdNomineeName.Text = "--";
           }
           else
           {
               cboThirdNomineeName.Text = drow[0].ItemArray[7].ToString();
           }
           txtFirstNomineeRel.Text = drow[0].ItemArray[8].ToString();
           txtSecondNomineeRel.Text = drow[0].ItemArray[9].ToString();
           txtThirdNomineeRel.Text = drow[0].ItemArray[10].ToString();
           TxtN1Per.Text = drow[0].ItemArray[11].ToString();
           TxtN2Per.Text = drow[0].ItemArray[12].ToString();
           TxtN3Per.Text = drow[0].ItemArray[13].ToString();

           // For SIP, the radios are briefly enabled, set from the nominee names, then disabled
           // again, so they end up read-only showing the derived choice.
           if (cboSIPSWP.Text.Trim() == "SIP")
           {
               rdbNomineeNo.Enabled = true;
               rdbNomineeYes.Enabled = true;
               if ((cboFirstNomineeName.Text == "--" || cboFirstNomineeName.Text == "") &&
                   (cboSecondNomineeNme.Text == "--" || cboSecondNomineeNme.Text == "") &&
                   (cboThirdNomineeName.Text == "--" || cboThirdNomineeName.Text == ""))
               {
                   rdbNomineeYes.Checked = false;
                   rdbNomineeNo.Checked = true;
               }
               else
               {
                   rdbNomineeYes.Checked = true;
                   rdbNomineeNo.Checked = false;
               }
               rdbNomineeNo.Enabled = rdbNomineeYes.Enabled = false;
           }
           if (cboSIPSWP.Text.Trim() == "SWP")
           {
               rdbNomineeNo.Enabled = false;
               rdbNomineeYes.Enabled = false;
               // && binds tighter than ||, so "No" is chosen when all three names are blank, or
               // when no folio is selected whatever the names hold.
               if ((cboFirstNomineeName.Text == "--" || cboFirstNomineeName.Text == "") &&
                   (cboSecondNomineeNme.Text == "--" || cboSecondNomineeNme.Text == "") &&
                   (cboThirdNomineeName.Text == "--" || cboThirdNomineeName.Text == "") || cboFolio.Text == "")
               {
                   rdbNomineeYes.Checked = false;
                   rdbNomineeNo.Checked = true;
               }
               else
               {
                   rdbNomineeYes.Checked = true;
                   rdbNomineeNo.Checked = false;
               }
               rdbNomineeNo.Enabled = false;
               rdbNomineeYes.Enabled = false;
           }
           // Holder and nominee data come from the existing folio row, so every related field is
           // left read-only.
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

       /// <summary>
       /// Loads SWP folio choices from clsVariables.tblFolioForRedeemSWPDetails. Each table row
       /// adds one entry to every list, so index i in each combo refers to the same folio row.
       /// Holder, settlement and nominee fields are then locked.
       /// </summary>
       public void SetFolioForSWP()
       {
           try
           {
              
               // The data source is detached before clearing because a ComboBox bound to a
               // DataSource does not allow its Items collection to be changed.
               cboSettType.DataSource = null;
               cboHolder2.Items.Clear();
               cboHolder3.Items.Clear();
               cboSettType.Items.Clear();
               cboHolderType.Items.Clear();
               cboThirdNomineeName.Items.Clear();
               cboSecondNomineeNme.Items.Clear();
               cboFirstNomineeName.Items.Clear();
               DataTable dtbl = clsVariables.tblFolioForRedeemSWPDetails.Copy();
               for (int iCnt = 0; iCnt < dtbl.Rows.Count; iCnt++)
               {

                    cboFolio.Items.Add(dtbl.Rows[iCnt][0].ToString());
                    cboHolder2.Items.Add(dtbl.Rows[iCnt][1].ToString());
                    cboHolder3.Items.Add(dtbl.Rows[iCnt][2].ToString());
                    cboSettType.Items.Add(dtbl.Rows[iCnt][3].ToString());
                    cboFirstNomineeName.Items.Add(dtbl.Rows[iCnt][5].ToString());
                    cboSecondNomineeNme.Items.Add(dtbl.Rows[iCnt][6].ToString());
                    cboThirdNomineeName.Items.Add(dtbl.Rows[iCnt][7].ToString());
                    cboHolderType.Items.Add(dtbl.Rows[iCnt][14].ToString());
               }

               cboHolder2.Enabled = false;
               cboHolder3.Enabled = false;
               cboSettType.Enabled = false;
               cboFirstNomineeName.Enabled = false;
               cboSecondNomineeNme.Enabled = false;
               cboThirdNomineeName.Enabled = false;
               TxtN1Per.Enabled = false;
               TxtN2Per.Enabled = false;
               TxtN3Per.Enabled = false;


           }
           catch (Exception objBRAVERELEx)
           {
               clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.WINFORM,
                      "frmSIPSWPOrderEntry",
                      "SetFolioForSWP",
                      objBRAVERELEx, string.Empty,
                      clsConstantsEnums.EnumCriticality.High,
                      clsConstantsEnums.EnumRespOutputColor.RED,
                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
           }
       }

       /// <summary>
       /// Prepares holder, settlement and nominee lists for the folio currently in cboFolio. "New"
       /// makes them editable, seeds the "--" placeholder and loads holder types, registered
       /// holders and nominees. Any other value loads the lists from clsVariables.tblFolioDetails
       /// and locks them, except the percentage boxes. Exceptions are logged.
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

                   // "--" is added first so a new folio starts with a no-selection entry at index
                   // 0 in each of these lists.
                   cboHolder2.Items.Add("--");
                   cboHolder3.Items.Add("--");
                   cboFirstNomineeName.Items.Add("--");
                   cboSecondNomineeNme.Items.Add("--");
                   cboThirdNomineeName.Items.Add("--");
                   PopulateHolderType();
                   SetRegisteredHolders();
                   SetNomineeDetails();
                   string UCCCode = string.Empty;
                   string TaxStatus = string.Empty;
                   string IdentityType = string.Empty;

                   // For users of type 'T', the client's tax status is fetched, and a status of
                   // "NR" replaces the settlement choices with the NRI settlement types.
                   if (clsBALCommon.gobjclsLogin.UserType == 'T')
                   {
                       clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref this.txtClientId, out TaxStatus, out UCCCode, out IdentityType);
                       if (TaxStatus == "NR")
                       {
                           clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSettType);
                       }
                   }
                   // Operator users reach the same NRI settlement list when the shared client type
                   // is "NR".
                   if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER &&
                       clsVariables.gstrOWSClientType == "NR")
                   {
                       clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSettType);
                   }
                   // Outside "Modify" mode each list is set to its first entry; in "Modify" mode
                   // the values written by the pending-order loader are kept.
                   if (btnSIPSWP.Text != "Modify")
                   {
                       cboHolder2.Text = cboHolder2.Items[0].ToString();
                       cboHolder3.Text = cboHolder3.Items[0].ToString();
                       cboFirstNomineeName.Text = cboFirstNomineeName.Items[0].ToString();
                       cboSecondNomineeNme.Text = cboSecondNomineeNme.Items[0].ToString();
                       cboFirstNomineeName.Text = cboFirstNomineeName.Items[0].ToString();
                       cboThirdNomineeName.Text = cboThirdNomineeName.Items[0].ToString();
                   }
               }
               else
               {
                   cboSettType.DataSource = null;
                   cboHolder2.Items.Clear();
                   cboHolder3.Items.Clear();
                   cboSettType.Items.Clear();
                   cboHolderType.Items.Clear();
                   cboThirdNomineeName.Items.Clear();
                   cboSecondNomineeNme.Items.Clear();
                   cboFirstNomineeName.Items.Clear();
                   // Same row-to-list fill as SetFolioForSWP, but from the general folio table;
                   // row i feeds index i of each combo.
                   DataTable dtbl = clsVariables.tblFolioDetails.Copy();
                   for (int iCnt = 0; iCnt < dtbl.Rows.Count; iCnt++)
                   {

                       cboFolio.Items.Add(dtbl.Rows[iCnt][0].ToString());
                       cboHolder2.Items.Add(dtbl.Rows[iCnt][1].ToString());
                       cboHolder3.Items.Add(dtbl.Rows[iCnt][2].ToString());
                       cboSettType.Items.Add(dtbl.Rows[iCnt][3].ToString());
                       cboFirstNomineeName.Items.Add(dtbl.Rows[iCnt][5].ToString());
                       cboSecondNomineeNme.Items.Add(dtbl.Rows[iCnt][6].ToString());
                       cboThirdNomineeName.Items.Add(dtbl.Rows[iCnt][7].ToString());
                       cboHolderType.Items.Add(dtbl.Rows[iCnt][14].ToString());
                   }
                   
                   cboHolder2.Enabled = false;
                   cboHolder3.Enabled = false;
                   cboSettType.Enabled = false;
                   cboFirstNomineeName.Enabled = false;
                   cboSecondNomineeNme.Enabled = false;
                   cboThirdNomineeName.Enabled = false;
                   // Unlike SetFolioForSWP, the nominee percentage boxes stay editable here.
                   TxtN1Per.Enabled = true;
                   TxtN2Per.Enabled = true;
                   TxtN3Per.Enabled = true;

               }

           }
           catch (Exception objBRAVERELEx)
           {
               clsBALCommon.gobjclsFunction.LogInformation(
                      clsConstantsEnums.EnumLogFOR.WINFORM,
                      "frmSIPSWPOrderEntry",
                      "SetHoldersDataSource",
                      objBRAVERELEx, string.Empty,
                      clsConstantsEnums.EnumCriticality.High,
                      clsConstantsEnums.EnumRespOutputColor.RED,
                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
           }
       }

        
        
    }
}

/*
 * Turns the ITS servlet's pipe-delimited reply to a bank hold or release request into a message
 * box and a reset bank grid. It also supplies the security, scheme and client lookups and the
 * keyboard and focus handling of the same form. ProcessBankResp parses the reply, stops
 * tmrAdhocHold and, on status "S", calls BankSpreadUpdate, which either reruns the release load or
 * blanks column 4, then unticks column 0. Lookup windows live in shared slots on
 * clsMain.gobjFrmMdi: this form subscribes a callback, the list raises it with an EnumForms value,
 * and SetSecurityDataSent or SetClient copy the choice back only when that value is
 * FRMADHOCHOLDRELEASE. The global gblnFromMF switches each lookup between the equity and the
 * mutual fund path.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        /// <summary>
        /// Expects "id|status|message". The split stops at three parts, so any further pipes stay
        /// inside the message. A null reply throws inside the try and is only logged, which leaves
        /// the timer and the buttons as they were.
        /// </summary>
        private void ProcessBankResp(string RspStr)
        {
            try
            {
                string[] _temp = new string[3];
                char[] delimiter = new char[] { '|' };
                // Example: "T1|F|E01|Bad qty" gives ["T1", "F", "E01|Bad qty"], while an empty
                // reply gives a single empty element and so takes the first error branch below.
                _temp = RspStr.Split(delimiter, 3);

                // The raw reply is logged before any check, so malformed replies are recorded as
                // well.
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH,
                    "ProcessBankResp: ",
                    "Response from ITS: " + RspStr,
                    null,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW,
                    clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.RESPONSE);

                string _stsFlg = string.Empty, _interfaceSts = string.Empty, _interfaceMsg = string.Empty;
                string _ctagId = string.Empty, _ctagSts = string.Empty, _ctagMsg = string.Empty;

                //To clear the status bar at the second call
                lblErrorMessage.Text = string.Empty;

                // Fewer than three parts means the status or message field is missing. The timer
                // is stopped and the buttons re-enabled here too, so the user can resubmit or
                // close after the early return.
                if (_temp.Length <= 2)
                {
                    tmrAdhocHold.Enabled = false;
                    btnBankSubmit.Enabled = true;
                    btnBankCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the ITS Servlet. Contact the System Administrator",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return;
                }
                else if (_temp[0].Length > 5 && _temp[0].Substring(0, 6).ToString() == "<html>")
                {
                    // Reached when the first field begins with "<html>". The length test before
                    // Substring(0, 6) keeps a first field shorter than six characters from
                    // throwing. Such a reply is reported as a proxy page and gets the same reset
                    // as the branch above.
                    tmrAdhocHold.Enabled = false;
                    btnBankSubmit.Enabled = true;
                    btnBankCancel.Enabled = true;
                    btnClose.Enabled = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy has denied connection to the ITS web server.\r\nPlease contact your network (LAN) administrator.",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return;
                }

                // From here on the reply has all three fields, so the timer is stopped once for
                // every branch below.
                tmrAdhocHold.Enabled = false;
                _ctagId = _temp[0].ToString();
                _interfaceSts = _temp[1].ToString();
                _interfaceMsg = _temp[2].ToString();

                // Only the exact status "S" counts as success and refreshes the grid. Any other
                // status leaves the grid as it is and only reports the message.
                if (_interfaceSts == "S")
                {
                    // The quantity is passed through; which update BankSpreadUpdate makes depends
                    // on the bankRelease and bankHold flags.
                    BankSpreadUpdate(clsBALCommon.gobjclsVariable.BankHoldReleaseQuantity);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("The transaction has been successful.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (_interfaceMsg.Contains("|"))
                {
                    // A message that still holds a pipe, such as "E01|Bad qty", is split once and
                    // shown as "E01 - Bad qty"; any later pipes stay in the second part.
                    string[] _errMsg = _interfaceMsg.Split(delimiter, 2);
                    clsBALCommon.gobjclsFunction.MessageBoxShow(_errMsg[0] + " - " +_errMsg[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(_interfaceMsg,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
                // Runs after every branch of the status check: it unticks the selection box of the
                // grid's active row and re-enables the buttons.
                btnBankSubmit.Enabled = true;
                fpsBankRelease.Cells[fpsBankRelease.ActiveRowIndex, 0].Value = false;
                btnBankSubmit.Enabled = true;
                btnBankCancel.Enabled = true;
                btnClose.Enabled = true;
                //To clear the status bar
                lblErrorMessage.Text = string.Empty;

                // If the shared form instance is hidden when the reply arrives, the form is
                // unloaded instead of staying in the background.
                if (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease != null && (!clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.Visible))
                {
                    UnloadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH, 
                    "frmAdhocHoldRelease_ProcessDPResp", 
                    string.Empty, 
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW,
                    clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// To update the spread sheet up on complettion of response
        /// </summary>
        private void BankSpreadUpdate(double amt)
        {
            // When bankRelease is set, the grid is refilled by rerunning the release button
            // handler with refreshRequired raised for the length of that call. If the handler
            // throws, the catch below runs and the flag stays true. When only bankHold is set,
            // column 4 of each filled row is blanked instead.
            try
            {
                if (bankRelease)
                {
                    refreshRequired = true;
                    btnBankRelease_Click(this, new EventArgs());
                    refreshRequired = false;
                }
                else if(bankHold)
                {
                    for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                    {
                        fpsBankRelease.Cells[i, 4].Text = string.Empty;
                    }
                }
                // Whichever flag was set, and also when neither is, column 0 of every row counted
                // by NonEmptyRowCount is unticked; after a release reload that count refers to the
                // refilled rows.
                for (int i = 0; i < fpsBankRelease.NonEmptyRowCount; i++)
                {
                    fpsBankRelease.Cells[i, 0].Value = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH, 
                    "frmAdhocHoldRelease_DpSpreadUpdate", 
                    string.Empty, 
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW,
                    clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Ticking chkDP selects the first "ALL" entry of cboDPDetail, and if no entry reads "ALL"
        /// the selection is left as it was. Unticking selects the first entry, and an empty list is
        /// skipped so SelectedIndex is never set on no items.
        /// </summary>
        private void chkDP_CheckedChanged(object sender, EventArgs e)
        {
            lblErrorMessage.Text = "";
            try
            {
                if (chkDP.Checked == true)
                {
                    for (int _index = 0; _index < cboDPDetail.Items.Count; _index++)
                    {
                        if (cboDPDetail.Items[_index].ToString() == "ALL")
                        {
                            cboDPDetail.SelectedIndex = _index;
                            break;
                        }
                    }
                }
                else if (chkDP.Checked == false)
                {
                    if (cboDPDetail.Items.Count > 0)
                    {
                        cboDPDetail.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH, 
                    "frmAdhocHoldRelease", 
                    "chkDP_CheckedChanged", 
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW,
                    clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Puts focus back when the form is activated. With chkColateral ticked, focus goes to
        /// txtSecurityId only if it already holds text; otherwise it goes to txtClientIDBank only
        /// while that box is visible.
        /// </summary>
        private void frmAdhocHoldRelease_Activated(object sender, EventArgs e)
        {
            try
            {                
                if (chkColateral.Checked == true)
                {
                    if (txtSecurityId.Text != "")
                    {
                        txtSecurityId.Focus();
                    }
                }
                else
                {
                    if (txtClientIDBank.Visible == true)
                        txtClientIDBank.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH, 
                    "frmAdhocHoldRelease", 
                    "frmAdhocHoldRelease_Activated", 
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW,
                    clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Escape goes through the close button's handler. Alt+D and Alt+B switch the tab order to
        /// the DP or the bank layout and then call LoadControlPosition, in that order.
        /// </summary>
        private void frmAdhocHoldRelease_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {      
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
                else if (e.Alt)
                {
                    if (e.KeyCode == Keys.D)
                    {
                        tabIndexValueDP();
                        LoadControlPosition();
                    }
                    else if (e.KeyCode == Keys.B)
                    {
                        tabIndexValueBank();
                        LoadControlPosition();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH, 
                    "frmAdhocHoldRelease", 
                    "frmAdhocHoldRelease_KeyDown", 
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.LOW,
                    clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// With gblnFromMF false the equity security list opens; otherwise the scheme list opens.
        /// </summary>
        private void txtSecurityId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!clsBALCommon.gobjclsVariable.gblnFromMF)
            {
                ShowSecurityList();
            }
            else
            {
                OpenSchemeList();
            }
        }

        /// <summary>
        /// Down runs the inline prefix search, and F7 opens the same list as a double click. Other
        /// keys do nothing here.
        /// </summary>
        private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        SecuritySearch();
                        break;
                    }
                case Keys.F7:
                    {
                        if (!clsBALCommon.gobjclsVariable.gblnFromMF)
                        {
                            ShowSecurityList();
                        }
                        else
                        {
                            OpenSchemeList();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Builds a fresh frmList in the shared MDI slot on every call, fills it with the IDs that
        /// start with the typed text, and shows it modally over the text box.
        /// </summary>
        private void SecuritySearch()
        {
            string _query;
            string tempExchange = string.Empty;
            string tempInstName = string.Empty;

            try
            {
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSecurityId.Left;

                tempInstName = "EQUITY";

                // Single quotes are doubled because the text is pasted into a SQL literal; for
                // example "AB'C" becomes the pattern 'AB''C%'.
                string _securityFilter = txtSecurityId.Text.Replace("'", "''");
                // The equity query is limited to the EQUITY instrument, while the mutual fund
                // query searches scheme IDs. Both match by prefix and return a single column.
                if(!clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    _query = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + _securityFilter + "%' and INSTRUMENT_NAME='" + tempInstName + "'";
                }
                else
                {
                    _query = "select distinct MSM_SCHEME_ID from MF_SCHEME_MASTER where MSM_SCHEME_ID LIKE '" + _securityFilter + "%'";
                }

                DataTable _dtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(_query);
                // The first column of each row becomes a list item; a null table or zero rows
                // leave the list empty.
                if (_dtbl != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();
                    if (_dtbl.Rows.Count > 0)
                    {
                        for (int _index = 0; _index < _dtbl.Rows.Count; _index++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(_dtbl.Rows[_index][0]);
                        }
                    }
                }

                // Top adds the stored form's top to the tab, panel and text box offsets, so the
                // list opens at the text box's own top. Left and width follow the text box.
                clsMain.gobjFrmMdi.gobjfrmList.Top = (clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.Top + tbDP.Top + pnlDP.Top + txtSecurityId.Top);
                clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + txtSecurityId.Left;
                clsMain.gobjFrmMdi.gobjfrmList.Width = txtSecurityId.Width;
                // The list is shown only when there is at least one match, with the first item
                // preselected. ShowDialog blocks until the list closes. With no match, nothing
                // appears and no message is given.
                if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                    clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE;
                    clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BOTH, ex);
            }
        }

        /// <summary>
        /// In collateral mode, any existing collateral list reference is dropped, and a new window
        /// is always created, subscribed and shown. Otherwise a single frmSecurityList is reused:
        /// it is created once, and on later calls its fields are reset, it is shown again and
        /// LoadForm reloads it.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                if (chkColateral.Checked)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmCollateralSecList != null)
                        clsMain.gobjFrmMdi.gobjfrmCollateralSecList = null;
                    if (clsMain.gobjFrmMdi.gobjfrmCollateralSecList == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmCollateralSecList = new frmCollateralSecList();
                        clsMain.gobjFrmMdi.gobjfrmCollateralSecList.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmCollateralSecList.enumForm = clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE;
                        clsMain.gobjFrmMdi.gobjfrmCollateralSecList.SetSecurityDataSent += new frmCollateralSecList.SetSecurityData(SetSecurityDataSent);
                        clsMain.gobjFrmMdi.gobjfrmCollateralSecList.Show();
                    }
                }
                else
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE;
                        // The callback is added again on each call that reuses the window, and
                        // each choice returned through SetSecurityDataSent removes one
                        // subscription.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOTH, "frmOrderEntry", "frmOrderEntry_ShowSecurityList", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Callback raised by the security lists; the EnumForms check makes it ignore raises meant
        /// for other forms. Which list it reads depends on chkColateral, not on the sender. If that
        /// box changed while a list was open, the other slot is read, and a null slot throws and is
        /// only logged.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null || clsMain.gobjFrmMdi.gobjfrmCollateralSecList != null)
                    {
                        if (chkColateral.Checked == true)
                        {
                            txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmCollateralSecList.Symbol;
                            // Removing with a new delegate works because delegates compare equal
                            // when their target and method match. The collateral window is closed
                            // but its slot is kept, and ShowSecurityList replaces it next time.
                            clsMain.gobjFrmMdi.gobjfrmCollateralSecList.SetSecurityDataSent -= new frmCollateralSecList.SetSecurityData(SetSecurityDataSent);
                            clsMain.gobjFrmMdi.gobjfrmCollateralSecList.Close();
                        }
                        else
                        {
                            txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;                            
                            // The equity list is hidden rather than closed so that
                            // ShowSecurityList can reuse it.
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        }
                    }
                    // Focus returns to this form even when neither list slot was set.
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOTH, "frmOrderEntry", "frmOrderEntry_SetSecurityDataSent", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Clears any shown error and keeps focus in the box. It runs for typed text and also for
        /// text set by SetSecurityDataSent and SetSecurity.
        /// </summary>
        private void txtSecurityId_TextChanged(object sender, EventArgs e)
        {
            lblErrorMessage.Text = string.Empty;
            lblErrorMessage.Text = string.Empty;
            txtSecurityId.Focus();
        }

        /// <summary>
        /// Selecting all on entry lets new typing replace the old ID.
        /// </summary>
        private void txtSecurityId_Enter(object sender, EventArgs e)
        {
            txtSecurityId.SelectAll();
        }

        /// <summary>
        /// Sets the security ID from outside the form; the assignment raises TextChanged just as
        /// typing does.
        /// </summary>
        public void SetSecurity(string security)
        {
            txtSecurityId.Text = security;
        }

        /// <summary>
        /// If the MDI already holds a client list window, it is reused: it gets the trimmed client
        /// ID and is brought forward. Otherwise a new one is created, subscribed and shown. The
        /// reuse path adds another subscription each time.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientIDBank.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientIDBank.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH, 
                    "frmAdhocHoldRelease", 
                    "ShowClientList", 
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// On a raise for this form, copies the chosen client ID, closes the list and clears the
        /// shared slot, so the next ShowClientList builds a new window.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.FRMADHOCHOLDRELEASE)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientIDBank.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH,
                    "frmAdhocHoldRelease",
                    "SetClient",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Shift+F7 or the Down arrow opens the client lookup; Down works with or without
        /// modifiers. In mutual fund mode the MDI opens its own list with the trimmed ID; otherwise
        /// ShowClientList is used.
        /// </summary>
        private void txtClientIDBank_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.Shift == true && e.KeyCode == Keys.F7) || e.KeyCode == Keys.Down)
                {
                    if (clsBALCommon.gobjclsVariable.gblnFromMF == true)
                    {
                        clsMain.gobjFrmMdi.OpenClientListFromAddHoc(4, txtClientIDBank.Text.Trim());
                    }
                    else
                    {
                        ShowClientList();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.BOTH,
                    "frmAdhocHoldRelease",
                    "txtClientIDBank_KeyDown",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.HIGH,
                    clsConstantsEnums.EnumRespOutputColor.BLACK,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// A double click opens the same lookup as the keyboard path, split the same way on
        /// gblnFromMF.
        /// </summary>
        private void txtClientIDBank_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.gblnFromMF == true)
                {
                    clsMain.gobjFrmMdi.OpenClientListFromAddHoc(4, txtClientIDBank.Text.Trim());
                }
                else
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BOTH, "frmAdhocHoldRelease", "txtClientIDBank_DoubleClick", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

    }
}

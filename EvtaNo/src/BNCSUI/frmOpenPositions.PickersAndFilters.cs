/*
 * Handles the lookup pickers and filter combos of the open-positions form. Client and security
 * lookups open a shared list form held on the MDI parent, tag it with EnumForms.frmOpenPositions,
 * and subscribe a callback that copies the chosen values back into the filter controls. The
 * exchange, instrument, product and check combos rebuild the dependent combos, enable or disable
 * filter fields, and reshape the FarPoint grid columns. Most of them also disable
 * btnEmarginDetails and close any open previous-position details window. Exceptions are caught in
 * each handler and passed to LogInformation rather than shown to the user.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data.SqlClient;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using DateTimePickerFormat = System.Windows.Forms.DateTimePickerFormat;
using static RaldeVia.MiraVex.clsVariables;
using FarPoint.Win.Spread.CellType;
using System.Resources;
using System.Security.Cryptography;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Description : Open Positions
    /// </summary>
    public partial class frmOpenPositions : Form
    {
        #region "ShowClientList"
        /// <summary>
        /// Opens the client picker, or reuses it if it exists. The picker lives on
        /// clsMain.gobjFrmMdi and is shared with other forms, so enumForm must be set on every call
        /// for SetClient to recognise replies meant for this form.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                // A null reference means no picker is open, because SetClient closes it and sets
                // this field back to null after a selection.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOpenPositions;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    // The trimmed client id typed so far is passed on as the picker's starting
                    // value.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    // The existing picker may have been opened by another form, so its client id
                    // and owner tag are refreshed before it is brought to the front.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOpenPositions;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_ShowClientList", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "GetClients"
        /// <summary>
        /// Callback raised by the client picker. It acts only when the reply is tagged for this
        /// form and the picker still exists.
        /// </summary>
        private void SetClient(EnumForms penumForm)
        {
            try
            {
                if ((penumForm == EnumForms.frmOpenPositions) && ((clsMain.gobjFrmMdi.gobjfrmClientList != null)))
                {
                    // The chosen id is read before Close, because the field is set to null
                    // straight afterwards.
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    // Clearing the shared reference makes the next ShowClientList build a fresh
                    // picker instead of activating a closed one.
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_SetClient", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "cboInst_SelectedValueChanged"
        /// <summary>
        /// When the instrument selection changes, the error text is cleared, the expiry picker is
        /// blanked, and the grid rows are reset.
        /// </summary>
        private void cboInst_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;
                dtpExpiryDate.Format = DateTimePickerFormat.Custom;
                // A Custom format of a single space makes the DateTimePicker show nothing, even
                // though it still holds a date. SetSecurityDataSent restores "dd MMM yyyy" when an
                // expiry is chosen.
                dtpExpiryDate.CustomFormat = " ";
                fpOpenPosition_Sheet1.Rows.Clear();
                // After clearing, the row count is set by adding dbRealisedPorLpercentage to the
                // current count.
                fpOpenPosition_Sheet1.Rows.Count = fpOpenPosition_Sheet1.Rows.Count + dbRealisedPorLpercentage;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_cboInst_SelectedValueChanged", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "txtSecurityId_KeyDown"
        /// <summary>
        /// Either Shift+F7 or the Down arrow opens the security picker. Both checks run separately,
        /// so Shift+Down matches only the second one.
        /// </summary>
        private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
        {
            // The error label is cleared before the try block, so it is reset on every key press,
            // including keys that open nothing.
            lblErrormsg.Text = string.Empty;
            try
            {
                if (e.Shift && (e.KeyCode == Keys.F7))
                {
                    ShowSecurityList();
                }
                if (e.KeyCode == Keys.Down)
                {
                    ShowSecurityList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_txtClientId_KeyDown", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "txtSecutiryId_keypress"
        /// <summary>
        /// Filters typed characters. Setting Handled to true rejects the key.
        /// </summary>
        private void txtSecurityId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;
                // The pattern accepts ASCII letters, digits, "&" and backspace (the C# "\b" escape
                // in the character class), so editing still works. Spaces, punctuation and
                // non-ASCII letters are rejected, but text pasted into the box is not checked
                // here.
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_txtSecurityId_KeyPress", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "txtSecurityId_DoubleClick"
        private void txtSecurityId_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;
                ShowSecurityList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_txtSecurityId_DoubleClick", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "ShowSecurityList"
        /// <summary>
        /// Opens the security picker with the current exchange, symbol and instrument as filters,
        /// and subscribes SetSecurityDataSent for the reply.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // Null means the picker was never created. SetSecurityDataSent only hides the
                // picker, so after the first use the else branch runs.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmOpenPositions;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    }
                    // A new picker receives no LoadForm call here. The else branch calls it after
                    // the filters are set.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // For a picker that already exists, the filters are overwritten, the picker is
                    // shown, and LoadForm is called so its contents reflect the new exchange,
                    // symbol and instrument.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmOpenPositions;
                    // SetSecurityDataSent removes this subscription after each reply, so
                    // subscribing again here is what allows the next reply to arrive.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_ShowSecurityList", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "SetSecurityDataSent()"
        /// <summary>
        /// Callback from the security picker. It copies the picked exchange and symbol into the
        /// filters, and for any instrument other than EQUITY also the strike, option type and
        /// expiry. It then unsubscribes and hides the picker.
        /// </summary>
        private void SetSecurityDataSent(EnumForms penumForm)
        {
            try
            {
                if (penumForm == EnumForms.frmOpenPositions)
                {
                    if ((clsMain.gobjFrmMdi.gobjfrmSecurityList != null))
                    {
                        cboExchId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        if (cboInst.Text != "EQUITY")
                        {
                            // A strike of "0" or "-0.01" is treated as no strike: the strike box
                            // is blanked and the option type is not copied. Any other text, such
                            // as "1500", goes into txtStrikePrice and the option type is trimmed
                            // and copied.
                            if (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "0" || clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "-0.01")
                            {
                                txtStrikePrice.Text = string.Empty;
                            }
                            else
                            {
                                txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                                cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType.ToString().Trim();
                            }

                            // Switching from the blank " " format back to a date format makes the
                            // expiry visible again.
                            dtpExpiryDate.CustomFormat = "dd MMM yyyy";
                            dtpExpiryDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                        }
                        // Unsubscribing here pairs with the subscription in ShowSecurityList, so
                        // each opening delivers one reply to this form.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        // The picker is hidden, not closed, and its reference is kept, so the next
                        // ShowSecurityList reuses it through LoadForm.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    }
                    // The option type is locked once a security is picked. This runs even if the
                    // picker reference was already null.
                    cboOptType.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "SetSecurityDataSent", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "btnClose_Click"
        /// <summary>
        /// Delegates to CloseForm. Unlike the other handlers, this log call uses the form's Name
        /// and passes the current time as a string.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                CloseForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, string.Empty, this.Name + " btnClose_Click", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, DateTime.Now.ToString(), EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "cboExchId_SelectedIndexChanged"
        /// <summary>
        /// Rebuilds the segment list from the clsVariables flags for the chosen exchange, reloads
        /// instruments, and closes any details window.
        /// </summary>
        private void cboExchId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // DataSource is set to null first, because Items.Clear cannot be used on a
                // data-bound ComboBox.
                cboSegment.DataSource = null;
                cboSegment.Items.Clear();
                if (cboExchId.Text == "NSE")
                {
                    // "ALL" is offered only when all three segments are enabled for NSE.
                    if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv && clsVariables.gblnNSECdx)
                    {
                        cboSegment.Items.Add("ALL");
                    }
                    if (clsVariables.gblnNSE)
                    {
                        cboSegment.Items.Add("EQU");
                    }
                    if (clsVariables.gblnNSEDrv)
                    {
                        cboSegment.Items.Add("DRV");
                    }
                    if (clsVariables.gblnNSECdx)
                    {
                        cboSegment.Items.Add("CUR");
                    }
                    // Index 0 picks the first segment added. For example, with NSE equity and
                    // derivatives on and currency off, the items are EQU and DRV, and EQU is
                    // selected. If no flag is set, the list is empty and this assignment throws,
                    // which the catch logs.
                    cboSegment.SelectedIndex = 0;
                }
                else if (cboExchId.Text == "BSE")
                {
                    if (clsVariables.gblnBSE && clsVariables.gblnBSEDrv && clsVariables.gblnBSECdx)
                    {
                        cboSegment.Items.Add("ALL");
                    }
                    if (clsVariables.gblnBSE)
                    {
                        cboSegment.Items.Add("EQU");
                    }
                    if (clsVariables.gblnBSEDrv)
                    {
                        cboSegment.Items.Add("DRV");
                    }
                    if (clsVariables.gblnBSECdx)
                    {
                        cboSegment.Items.Add("CUR");
                    }
                    cboSegment.SelectedIndex = 0;
                }
                else if (cboExchId.Text == "ALL")
                {
                    // For the "ALL" exchange, each segment kind counts if either exchange enables
                    // it. "ALL" is added only when equity, derivatives and currency are each
                    // available somewhere. For example, BSE equity plus NSE derivatives and
                    // currency gives ALL, EQU, DRV and CUR.
                    if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                    {
                        if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
                        {
                            if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                            {
                                cboSegment.Items.Add("ALL");
                            }
                        }
                    }
                    if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                    {
                        cboSegment.Items.Add("EQU");
                    }
                    if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
                    {
                        cboSegment.Items.Add("DRV");
                    }
                    if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                    {
                        cboSegment.Items.Add("CUR");
                    }
                    // For any exchange text other than NSE, BSE or ALL, the segment list stays
                    // empty with no selection.
                    cboSegment.SelectedIndex = 0;
                }
                clsVariables.gblnUNDCdx = false;
                // PopulateInstrument takes an object by ref, so the combo is passed through a
                // local object variable.
                object loblnTest = cboInst;
                // Instruments are reloaded only for a single exchange. With "ALL", cboInst keeps
                // whatever items it already had.
                if (cboExchId.Text.Trim() != "ALL")
                {
                    clsBALCommon.gobjclsFunction.PopulateInstrument(ref loblnTest, cboExchId.Text.Trim(), false);
                }
                lblErrormsg.Text = string.Empty;
                btnEmarginDetails.Enabled = false;
                // A details window built for the earlier filters is closed and disposed, so it
                // does not stay open for the new selection.
                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                }
                lblErrormsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_cboExchId_SelectedIndexChanged", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "cboInst_SelectedIndexChanged"
        /// <summary>
        /// Resets the security filters, then enables fields and shows or hides grid columns to suit
        /// the instrument kind. Product types are reloaded and the current instrument is
        /// remembered.
        /// </summary>
        private void cboInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtSecurityId.Text = string.Empty;
                dtpExpiryDate.Text = string.Empty;
                txtStrikePrice.Text = string.Empty;
                // Option types are cleared here and refilled only for ALL or for an option
                // instrument, so other kinds end with an empty option-type list.
                cboOptType.DataSource = null;
                cboOptType.Items.Clear();
                lblErrormsg.Text = string.Empty;
                if (cboInst.Text == "ALL")
                {
                    PopulateOptionType();
                    cboOptType.Enabled = false;
                }

                // lstrTempInst holds the instrument from the previous run, so the grid is reset
                // only when the trimmed text really changed, not when the same instrument is
                // selected again.
                if (lstrTempInst != cboInst.Text.Trim())
                {
                    fpOpenPosition_Sheet1.Rows.Clear();
                    fpOpenPosition_Sheet1.Rows.Count = fpOpenPosition_Sheet1.Rows.Count + dbRealisedPorLpercentage;
                }

                if (cboInst.Text.Trim() == "ALL")
                {
                    lblStrikePrice.Enabled = true;
                    txtStrikePrice.Enabled = true;
                    txtSecurityId.Enabled = true;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;

                    // A width of 1 keeps column 0 present but nearly hidden. Only EQUITY widens it
                    // to 100.
                    fpOpenPosition_Sheet1.Columns[0].Width = 1;
                    fpOpenPosition_Sheet1.Columns[4].Visible = true;
                    fpOpenPosition_Sheet1.Columns[5].Visible = true;
                    fpOpenPosition_Sheet1.Columns[6].Visible = true;
                    fpOpenPosition_Sheet1.Columns[7].Visible = true;
                    // Column dbCTD is hidden for ALL, futures and options. The EQUITY branch
                    // leaves its visibility unchanged.
                    fpOpenPosition_Sheet1.Columns[dbCTD].Visible = false;
                }
                else if (cboInst.Text.Trim() == "EQUITY")
                {
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    txtSecurityId.Enabled = true;
                    cboOptType.Enabled = false;
                    lblExpDate.Enabled = false;
                    dtpExpiryDate.Enabled = false;

                    fpOpenPosition_Sheet1.Columns[0].Width = 100;
                    fpOpenPosition_Sheet1.Columns[0].Visible = true;
                    fpOpenPosition_Sheet1.Columns[4].Visible = false;
                    fpOpenPosition_Sheet1.Columns[5].Visible = false;
                    fpOpenPosition_Sheet1.Columns[6].Visible = false;
                    fpOpenPosition_Sheet1.Columns[7].Visible = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()])
                {
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    txtSecurityId.Enabled = true;
                    cboOptType.Enabled = false;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;

                    fpOpenPosition_Sheet1.Columns[0].Width = 1;
                    fpOpenPosition_Sheet1.Columns[4].Visible = true;
                    fpOpenPosition_Sheet1.Columns[5].Visible = true;
                    // Futures show columns 4 and 5 but hide 6 and 7, whereas options show all
                    // four.
                    fpOpenPosition_Sheet1.Columns[6].Visible = false;
                    fpOpenPosition_Sheet1.Columns[7].Visible = false;
                    fpOpenPosition_Sheet1.Columns[dbCTD].Visible = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    lblStrikePrice.Enabled = true;
                    txtStrikePrice.Enabled = true;
                    lblOptionType.Enabled = true;
                    txtSecurityId.Enabled = true;
                    cboOptType.Enabled = true;
                    lblExpDate.Enabled = true;
                    dtpExpiryDate.Enabled = true;
                    PopulateOptionType();
                    fpOpenPosition_Sheet1.Columns[0].Width = 1;
                    fpOpenPosition_Sheet1.Columns[4].Visible = true;
                    fpOpenPosition_Sheet1.Columns[5].Visible = true;
                    fpOpenPosition_Sheet1.Columns[6].Visible = true;
                    fpOpenPosition_Sheet1.Columns[7].Visible = true;
                    fpOpenPosition_Sheet1.Columns[dbCTD].Visible = false;
                }

                // The instrument text is passed twice, together with the current segment, to
                // reload the product types.
                PopulateProductType(cboInst.Text.Trim(), cboInst.Text.Trim(), cboSegment.Text.Trim());
                // The instrument is saved only after the layout and products are updated. This is
                // the value that the comparison above uses on the next change.
                lstrTempInst = cboInst.Text.Trim();
                btnEmarginDetails.Enabled = false;
                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_cboInst_SelectedIndexChanged", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "cboOptType_SelectedIndexChanged"
        /// <summary>
        /// Changing the option type does not reload anything. It only disables the margin-details
        /// button and closes any open details window.
        /// </summary>
        private void cboOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEmarginDetails.Enabled = false;
            if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
            {
                clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
            }
        }
        #endregion
        #region "cboProduct_SelectedIndexChanged"
        /// <summary>
        /// A product change reloads the order types through PopulateOrderType, then disables the
        /// details button and closes any details window.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;
                PopulateOrderType();
                btnEmarginDetails.Enabled = false;
                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LogForErrorSystemFile, "frmOpenPositions", "frmOpenPositions_cboProduct_SelectedIndexChanged", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.CBlack, string.Empty, EnumRequestType.FormSubmission);
            }
        }
        #endregion
        #region "cboCheck_SelectedIndexChanged"
        /// <summary>
        /// Changing the check combo disables the margin-details button and closes the
        /// previous-position details window if one exists. Unlike the other handlers, this has no
        /// try block.
        /// </summary>
        private void cboCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEmarginDetails.Enabled = false;
            if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
            {
                clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
            }
        }
        #endregion

    }
}

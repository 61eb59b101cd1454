/*
 * Lets a user find a long-inactive client by ID, name or PAN and ask the server to reactivate it,
 * exchanging binary request and response structures over a shared socket layer. A search runs
 * through SearchDormantClient: the checked radio button sets the search code, the text is
 * validated, a fresh DataTable is made, and a serialized view request goes out through the MDI
 * parent. Replies arrive on socket-layer events and are handed to the UI thread, where they fill
 * the table; the grid is bound and the window enlarged when a reply marked 'T' comes in. Activate
 * checks the local store for the selected row, sends an archive request and, on success, updates
 * local client data. Events are attached in Load and detached on closing.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Child form with two modes, search and results, switched together by EnableDisable and
    /// DormantClientWindowSize; the fields below carry state from the search request through its
    /// replies to the activation step.
    /// </summary>
    public class frmDormantClient : Form
    {
        /// <summary>
        /// Source of the view and archive reply events; set only by the socket constructor and used
        /// by SubscribeEvents and UnSubscribeEvents.
        /// </summary>
        clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Search code sent as DataIndicator: 1 for ID, 2 for name, 3 for PAN. RadiobtnChk sets it,
        /// and ExistingClientCheck reuses it after the search.
        /// </summary>
        int grSearchBy;
        /// <summary>
        /// Text of the checked radio button, used in the empty-input message, e.g. "Please enter
        /// client Name to search".
        /// </summary>
        string Selectby;
        /// <summary>
        /// Column names of dtArchiveTable; the order they are added in fixes the indexes 0 to 3
        /// that the reply handler and the grid cell reads depend on.
        /// </summary>
        private const string ClientID = "Client Id";
        private const string ClientName = "Client Name";
        private const string ControllerID = "Controller ID";
        private const string ArchivedIndicator = "Archived Indicator";
        /// <summary>
        /// Helper for the local client store: ExistingClientCheck reads through it and the archive
        /// reply handler updates through it.
        /// </summary>
        private RaldeVia.MiraVex.clsDormantClient objclsDormantClient;
        /// <summary>
        /// Rebuilt for each search; rows from view replies build up here until the grid is bound to
        /// it.
        /// </summary>
        private DataTable dtArchiveTable;
        private System.ComponentModel.IContainer components;
        private GroupBox grpSearchBy;
        private RadioButton rbtnPAN;
        private RadioButton rbtnName;
        private RadioButton rbtnID;
        private TextBox txtSearchClient;
        private Button btnSearch;
        private GroupBox grpClientData;
        private FarPoint.Win.Spread.SheetView fpClientData_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpClientData;
        private Button btnActivate;
        private Button btnCancel;
        private Label lblError;

        /// <summary>
        /// Matches the socket handlers' signature so each handler can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        /// <summary>
        /// Holds the last grid value looked up by ExistingClientCheck.
        /// </summary>
        string qryValue = string.Empty;

        /// <summary>
        /// Builds only the controls; the socket layer and the helper object stay unset here, while
        /// SubscribeEvents and the activation path use them, so those rely on the other
        /// constructor.
        /// </summary>
        public frmDormantClient()//Constructor
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // As in most methods here, a failure is logged rather than thrown, so the form
                // stays open after an error.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "frmDormantClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// Stores the socket layer and creates the local-store helper before the controls are
        /// built, then applies the shared child-form settings once the controls exist; a failure at
        /// any step is logged and the rest of the steps are skipped.
        /// </summary>
        public frmDormantClient(clsSocketLayer socket)
        {
            try
            {
                mobjSocketLayer = socket;
                objclsDormantClient = new RaldeVia.MiraVex.clsDormantClient();
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "frmDormantClient:clsSocketLayer", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        #region Event Subscriptions
        /// <summary>
        /// This method is called to subscribe events
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // Both handlers are attached in Load, so replies that arrive before the form loads
                // are not handled by this form.
                mobjSocketLayer.TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received);
                mobjSocketLayer.TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }
        #endregion

        #region Event UnSubscriptions
        /// <summary>
        /// Method to unsubscribe grid added events.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                // Removing with a new delegate instance works because delegates compare equal by
                // target and method; this stops the socket layer from calling into a form that is
                // closing.
                mobjSocketLayer.TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received);
                mobjSocketLayer.TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }
        #endregion

        /// <summary>
        /// This method is used to initialize all the resource information.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // A local is needed because this cannot be passed by ref; GetFormSettings runs
                // after InitializeComponent so it sees the built controls.
                Form frmThis = this;
                clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.ChildForm);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "InitializeResources", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }
        
        /// <summary>
        /// This method is used to do all the operations need to be done while this form loads.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDormantClient_Load(object sender, EventArgs e)
        {
            try
            {
                this.TopMost = true;
                // Starts in search mode: short window, search controls enabled and the results
                // group hidden.
                DormantClientWindowSize(clsMain.EnumLoginWindowSize.Small);
                EnableDisable(true);
                // Handlers are attached here and detached in unloadForm, so one loaded form holds
                // one subscription of each.
                SubscribeEvents();
                // Column moves are turned off so the grid keeps the column order of
                // dtArchiveTable.
                fpClientData.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "frmDormantClient_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to create request structures
        /// </summary>
        /// <returns>Returns serialized INT_VIEW_DORMANT_CLIENTS_REQ structure </returns>
        public byte[] SendDormantClientData()
        {
            // Stays null if building or serializing fails; SearchDormantClient then shows the
            // search-error text instead of sending.
            byte[] arrSend = null;
            InteractiveStructure.INT_VIEW_DORMANT_CLIENTS_REQ dormantClientReq = new InteractiveStructure.INT_VIEW_DORMANT_CLIENTS_REQ();
            try
            {
                //Populating the  structure INT_VIEW_DORMANT_CLIENTS_REQ.
            
                dormantClientReq.IntReqHeader.InternalTransCode = -5575;
                // PadRight only widens: "NSE" becomes "NSE" plus three spaces, six characters in
                // all.
                dormantClientReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                // The segment text is padded to at least one character, so an empty segment still
                // yields one space.
                dormantClientReq.IntReqHeader.Segment = clsBALCommon.gobjclsFunction.GetSegment().PadRight(1).ToCharArray();
                // Marshal.SizeOf measures the structure layout, not its contents, so this can be
                // set before the remaining fields are filled.
                dormantClientReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(dormantClientReq);
                // A user id that is not numeric makes Convert.ToInt32 throw; the catch logs it and
                // null is returned.
                dormantClientReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                dormantClientReq.IntReqHeader.UserTypeOrLogInfoType = (Convert.ToString(clsBALCommon.gobjclsLogin.UserType)).ToCharArray();
                dormantClientReq.IntReqHeader.SeqNo = 1234;
                // Trimmed search text padded to 30: "ABC" becomes 30 characters with 27 trailing
                // spaces; PadRight does not cut text longer than 30.
                dormantClientReq.ClientData = txtSearchClient.Text.Trim().PadRight(30).ToCharArray();
                // Search code from RadiobtnChk, which SearchDormantClient calls before this
                // method.
                dormantClientReq.DataIndicator = (Int16)grSearchBy;
                                
                arrSend = clsBALCommon.RawSerialize(dormantClientReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
            return arrSend;
        }

        /// <summary>
        /// This method is used to create request structures for Activation
        /// </summary>
        /// <returns></returns>
        public byte[] SendActivationRequest()
        {
            // A null return means the request could not be built; btnActivate_Click then shows the
            // activation-error text.
            byte[] arrSend = null;
            InteractiveStructure.INT_ARCHIVE_DORMANT_CLIENT_REQ archiveClientReq = new InteractiveStructure.INT_ARCHIVE_DORMANT_CLIENT_REQ();
            try
            {
                //Populating the  structure INT_ARCHIVE_DORMANT_CLIENT_REQ.

                archiveClientReq.IntReqHeader.InternalTransCode = -5577;
                // The header is filled the same way as in SendDormantClientData; only the
                // transaction code, sequence number and body differ.
                archiveClientReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                archiveClientReq.IntReqHeader.Segment = clsBALCommon.gobjclsFunction.GetSegment().PadRight(1).ToCharArray();
                archiveClientReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(archiveClientReq);
                archiveClientReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                archiveClientReq.IntReqHeader.UserTypeOrLogInfoType = (Convert.ToString(clsBALCommon.gobjclsLogin.UserType)).ToCharArray();
                archiveClientReq.IntReqHeader.SeqNo = 1235;
                // Takes the Client Id column (index 0) of the grid's active row, trimmed and
                // padded to 30 like the search text.
                archiveClientReq.ClientId = fpClientData_Sheet1.Cells[fpClientData_Sheet1.ActiveRowIndex, 0].Text.Trim().PadRight(30).ToCharArray();
                arrSend = clsBALCommon.RawSerialize(archiveClientReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
            return arrSend;
        }

        /// <summary>
        /// This method is used to manage the size of the window based upon the EnumLoginWindowSize.
        /// </summary>
        /// <param name="pEnumWindowSizeValue">EnumLoginWindowSize.</param>
        public void DormantClientWindowSize(clsMain.EnumLoginWindowSize pEnumWindowSizeValue)
        {
            try
            {
                // Heights are measured from the results group's top: with the designer's Y of 135,
                // Small gives 185 and FullSize gives 355; any other value leaves the height
                // unchanged.
                switch (pEnumWindowSizeValue)
                {
                    case clsMain.EnumLoginWindowSize.Small:
                        {
                            this.Height = grpClientData.Location.Y + 50;
                            break;
                        }
                    case clsMain.EnumLoginWindowSize.FullSize:
                        {
                            this.Height = grpClientData.Location.Y + 220;
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", System.Reflection.MethodBase.GetCurrentMethod().Name, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the checked state of search radio buttons
        /// </summary>
        private void RadiobtnChk()
        {
            try
            {
                // Name is tested first, then PAN; if neither is checked, including when no button
                // is checked at all, the search is by ID with code 1.
                if (rbtnName.Checked == true)
                {
                    // These codes match the searchType values PopulateForm accepts.
                    grSearchBy = 2;
                    Selectby = rbtnName.Text.Trim();
                    return;
                }
                else if (rbtnPAN.Checked == true)
                {
                    grSearchBy = 3;
                    Selectby = rbtnPAN.Text.Trim();
                    return;
                }
                else
                {
                    grSearchBy = 1;
                    Selectby = rbtnID.Text.Trim();
                    return;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "RadiobtnChk", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to initialize data table which will be used for displaying search result with proper column names.
        /// </summary>
        private void InitializeDormantTable()
        {
            try
            {
                // Replacing the table keeps rows of an earlier search out of the new results;
                // Archived Indicator is typed Char so the reply's indicator field can be stored as
                // it is.
                dtArchiveTable = new DataTable();
                if (dtArchiveTable != null)
                {
                    dtArchiveTable.Columns.Add(ClientID, typeof(System.String));
                    dtArchiveTable.Columns.Add(ClientName, typeof(System.String));
                    dtArchiveTable.Columns.Add(ControllerID, typeof(System.String));
                    dtArchiveTable.Columns.Add(ArchivedIndicator, typeof(System.Char));
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "initializeDormantTable", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the enable/ disable state of all the controls used in this form.
        /// </summary>
        /// <param name="value">true/ false value which will be used to set the enable/ disable state of the controls used.</param>
        private void EnableDisable(bool value)
        {
            try
            {
                // true gives search mode (inputs on, results hidden), false gives results mode
                // (inputs off, results shown and usable); the two groups are never active
                // together.
                grpSearchBy.Enabled = value;
                txtSearchClient.Enabled = value;
                btnSearch.Enabled = value;

                grpClientData.Visible = !value;
                grpClientData.Enabled = !value;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "EnableDisable", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to validate the search criteria
        /// </summary>
        /// <returns></returns>
        private bool Validations()
        {
            bool blnflag = false;
            try
            {
                // The empty-input message names the chosen field, so RadiobtnChk must set Selectby
                // before this runs.
                if (txtSearchClient.Text.Trim().Length == 0)
                {
                    lblError.Text = "Please enter client " + Selectby + " to search";
                    return blnflag;
                }

                // After the check above, this rejects one or two characters: "AB" fails, "ABC"
                // passes.
                if ((txtSearchClient.Text.Trim().Length < 3) && (txtSearchClient.Text.Trim().Length > 0))
                {
                    lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmDormantClient_Min_Search_Length");
                    return blnflag;
                }

                blnflag = true;                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "Validations", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
            // An exception also returns false, so no request is sent.
            return blnflag;
        }

        /// <summary>
        /// This method is used to set the column width of the grid.
        /// </summary>
        private void SetColumnWidth()
        {
            try
            {
                // Fits each of the four columns to its preferred width; called after binding so
                // the widths follow the loaded data.
                fpClientData_Sheet1.SetColumnWidth(0, Convert.ToInt32(fpClientData_Sheet1.GetPreferredColumnWidth(0)));
                fpClientData_Sheet1.SetColumnWidth(1, Convert.ToInt32(fpClientData_Sheet1.GetPreferredColumnWidth(1)));
                fpClientData_Sheet1.SetColumnWidth(2, Convert.ToInt32(fpClientData_Sheet1.GetPreferredColumnWidth(2)));
                fpClientData_Sheet1.SetColumnWidth(3, Convert.ToInt32(fpClientData_Sheet1.GetPreferredColumnWidth(3)));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "SetColumnWidth", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to clear the error messages/ information which will be flashed to the user in eclipse error label.
        /// </summary>
        private void clearError()
        {
            try
            {
                lblError.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "clearError", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to unsubscribe all the events when this form get unloaded.
        /// </summary>
        private void unloadForm()
        {
            try
            {

                // Detaching comes before dropping the MDI parent's reference, so no reply is
                // delivered to a form that is going away.
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmDormantClient = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "unloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the key press operations and allow only digits, alphabets, space and single quote in the text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void KeyPressSearchByName(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Backspace (8) is always let through so the user can delete.
                if (Strings.Asc(e.KeyChar) != 8)
                {
                    // Grouped as (not a digit and not A-Z and below 97) or above 122, this catches
                    // every code outside 0-9, A-Z and a-z; e.g. '-' (45) and '_' (95) are caught.
                    if ((Strings.Asc(e.KeyChar) < 48 || Strings.Asc(e.KeyChar) > 57) && (Strings.Asc(e.KeyChar) < 65 || Strings.Asc(e.KeyChar) > 90) && (Strings.Asc(e.KeyChar) < 97) || Strings.Asc(e.KeyChar) > 122)
                    {
                        // Space (32) and apostrophe (39) are let through here, and only in this
                        // name filter.
                        if (Strings.Asc(e.KeyChar) != 32 && Strings.Asc(e.KeyChar) != 39)
                        {
                            // Setting Handled drops the character from the text box after the
                            // beep.
                            Interaction.Beep();
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "KeyPressSearchByName", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the key press operations and allow only digits and alphabets in both upper and lower case.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyPressSearchByPANorID(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Strings.Asc(e.KeyChar) != 8)
                {
                    // Same letter-and-digit test as the name filter but with no exceptions, so
                    // spaces and apostrophes are refused for ID and PAN.
                    if ((Strings.Asc(e.KeyChar) < 48 || Strings.Asc(e.KeyChar) > 57) && (Strings.Asc(e.KeyChar) < 65 || Strings.Asc(e.KeyChar) > 90) && (Strings.Asc(e.KeyChar) < 97) || Strings.Asc(e.KeyChar) > 122)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "KeyPressSearchByPANorID", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to populate the textbox with a clients Id, name or PAN to short search the client from the frmDormantClient screen.
        /// </summary>
        /// <param name="searchString"></param>
        /// <param name="searchType"></param>
        public void PopulateForm(string searchString, int searchType)
        {
            try
            {
                // Codes follow RadiobtnChk: 1 ID, 2 Name, 3 PAN, anything else ID; PAN can be
                // chosen here although its button is hidden in the designer.
                switch (searchType)
                {
                    case 1:
                        {
                            rbtnID.Checked = true;
                            break;
                        }
                    case 2:
                        {
                            rbtnName.Checked = true;
                            break;
                        }
                    case 3:
                        {
                            rbtnPAN.Checked = true;
                            break;
                        }
                    default:
                        {
                            rbtnID.Checked = true;
                            break;
                        }
                }
                // The text is set after the radio button because each CheckedChanged handler
                // empties the text box; in the other order the search string would be erased.
                txtSearchClient.Text = searchString;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "PopulateForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to call a function which will initiate request for searching clients without hitting search button.
        /// </summary>
        public void searchClick()
        {
            try
            {
                // Same path as the Search button, for callers that fill the form with PopulateForm
                // first.
                SearchDormantClient();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "searchClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to check whether the selected client record has been already changed or not.
        /// </summary>
        /// <returns>This method will return true or false.</returns>
        private bool ArchivedCheck()
        {
            bool blnFlag = true;
            try
            {
                // Column 3 is Archived Indicator; "N" shows the message and returns false, while
                // any other value, or an exception, leaves the result true.
                if (fpClientData_Sheet1.Cells[fpClientData_Sheet1.ActiveRowIndex, 3].Text.Trim() == "N")
                {
                    MessageBox.Show("Client already activated. Please Update Client Master.");
                    blnFlag = false;
                    return blnFlag;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "ArchivedCheck", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
            return blnFlag;
        }

        /// <summary>
        /// This method is used to check whether the selected client record already exists in the local database or not.
        /// </summary>
        /// <returns></returns>
        private bool ExistingClientCheck()
        {
            bool blnFlag = false;
            try
            {
                // This local hides the field: it is the grid column to read (1 for a name search,
                // otherwise 0), while this.grSearchBy is the search code passed on.
                int grSearchBy = 0;
                if (this.grSearchBy == 2)
                {
                    grSearchBy = 1;
                }
                else if (this.grSearchBy == 1)
                {
                    grSearchBy = 0;
                }

                // Reads the active row's ID or name cell and keeps it in qryValue.
                qryValue = fpClientData_Sheet1.Cells[fpClientData_Sheet1.ActiveRowIndex, grSearchBy].Text.Trim();
                // An exception leaves the result false, which btnActivate_Click treats as a client
                // not yet in the local store.
                blnFlag = objclsDormantClient.ReadLDBforExistingClient(this.grSearchBy, qryValue);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "ExistingClientCheck", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
            return blnFlag;
        }

        /// <summary>
        /// This method is used to receive search response, handle it accordingly.
        /// First it records the received resposnse into dataset and then manipulate the dataset based upon the results.
        /// </summary>
        /// <param name="data">byte array containing the response</param> 
        private void mobjSocketLayer_TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received(byte[] data)
        {
            // Socket events may arrive off the UI thread; Invoke re-enters this method on the UI
            // thread and waits for it, so the rest runs only there.
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received), new object[] { data });
                return;
            }
            // A fresh row from the current table for each reply, so indexes 0 to 3 follow
            // InitializeDormantTable's column order.
            DataRow dtRow = dtArchiveTable.NewRow();
            // Any reply re-enables Activate, whatever its error id.
            btnActivate.Enabled = true;
            try
            {
                // Clears the "Waiting for Response..." text and switches to red, so any message
                // set below shows as an error.
                clearError();
                lblError.ForeColor = Color.Red;
                InteractiveStructure.INT_VIEW_DORMANT_CLIENTS_RESP dorClntResp = new InteractiveStructure.INT_VIEW_DORMANT_CLIENTS_RESP();
                dorClntResp = StructureFactory<InteractiveStructure.INT_VIEW_DORMANT_CLIENTS_RESP>.GetStructure(data);
                // Twiddle is applied before any header or body field is read.
                dorClntResp.Twiddle();
                // Error id -1 shows the database message and 5 the no-data message; 0 carries a
                // row; any other id is only logged and the label stays empty.
                if (dorClntResp.IntRespHeader.ErrorId == -1)
                {
                    lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("Database_Error");
                }
                else if (dorClntResp.IntRespHeader.ErrorId == 5)
                {
                    lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("NODATAFOUND_ERRMSG");
                }
                else if (dorClntResp.IntRespHeader.ErrorId == 0)
                {
                    // Text fields pass through getString before storing; the indicator goes into
                    // the Char column unchanged.
                    dtRow[0] = clsBALCommon.gobjclsFunction.getString(dorClntResp.SubClientDtls.ClientId);
                    dtRow[1] = clsBALCommon.gobjclsFunction.getString(dorClntResp.SubClientDtls.ClientName);
                    dtRow[2] = clsBALCommon.gobjclsFunction.getString(dorClntResp.SubClientDtls.ControllerId);
                    dtRow[3] = dorClntResp.SubClientDtls.ArchivedIndicator;
                    // Rows from each successful reply build up in the table; nothing is shown yet.
                    dtArchiveTable.Rows.Add(dtRow);
                    // Only a reply with MsgType 'T' binds and reveals the grid, so rows from
                    // earlier replies of the same search appear together with its own.
                    if (dorClntResp.MsgType.Equals('T'))
                    {
                        // Column settings are loaded before binding and widths fitted after it;
                        // then the form switches to results mode and full height.
                        SettingsManager.LoadFarPointColumnSettting(fpClientData_Sheet1, "DormantClientData");
                        fpClientData_Sheet1.DataSource = dtArchiveTable;
                        SetColumnWidth();
                        this.EnableDisable(false);
                        DormantClientWindowSize(clsMain.EnumLoginWindowSize.FullSize);
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "mobjSocketLayer_TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received", "Unhandled error id received.");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "mobjSocketLayer_TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }
        
        /// <summary>
        /// This method is used to receive activation response, handle it accordingly.
        /// </summary>
        /// <param name="data">byte array containing the response</param>
        private void mobjSocketLayer_TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received(byte[] data)
        {
            // Same UI-thread hand-off as the view reply handler.
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received), new object[] { data });
                return;
            }
            // Re-enabled on any reply, undoing the disable done in btnActivate_Click.
            btnActivate.Enabled = true;
            // Created fresh for each reply, so it only carries this reply's details.
            List<InteractiveStructure.INT_DORMANT_CLIENT_DETAILS_RESP> tblClientDetailsDormant = new List<InteractiveStructure.INT_DORMANT_CLIENT_DETAILS_RESP>();
            try
            {
                clearError();
                lblError.ForeColor = Color.Red;
                InteractiveStructure.INT_DORMANT_CLIENT_DETAILS_RESP dorClntDetailsResp = new InteractiveStructure.INT_DORMANT_CLIENT_DETAILS_RESP();
                dorClntDetailsResp = StructureFactory<InteractiveStructure.INT_DORMANT_CLIENT_DETAILS_RESP>.GetStructure(data);
                dorClntDetailsResp.Twiddle();

                if (dorClntDetailsResp.IntRespHeader.ErrorId == -1)
                {
                    lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("Database_Error");
                }
                else if (dorClntDetailsResp.IntRespHeader.ErrorId == 5)
                {
                    lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("NODATAFOUND_ERRMSG");
                }
                else if (dorClntDetailsResp.IntRespHeader.ErrorId == 0)
                {
                    // The single reply is wrapped in a list because TcpUpdateClient takes a list
                    // by ref; the login's client array is refreshed after the local update, then
                    // the user is told.
                    tblClientDetailsDormant.Add(dorClntDetailsResp);
                    objclsDormantClient.TcpUpdateClient(ref tblClientDetailsDormant);
                    clsBALCommon.gobjclsLogin.UpdCltArrayIntrdayLogin();
                    MessageBox.Show("Client Activated Successfully");
                }
                else
                {
                    // Unknown error ids are logged without any message to the user.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient : " + System.Reflection.MethodBase.GetCurrentMethod().Name + ".", "Unhandled error id received.");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "mobjSocketLayer_TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// Button search click event handler, this method is used to manage search request.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The Enter key also lands here because the form's AcceptButton is btnSearch.
            SearchDormantClient();
        }

        /// <summary>
        /// This method is used to send search request.
        /// </summary>
        private void SearchDormantClient()
        {
            try
            {
                // Returns to search mode first, hiding earlier results while the new search is
                // pending.
                EnableDisable(true);
                // Must run before Validations and SendDormantClientData, which read Selectby and
                // grSearchBy.
                RadiobtnChk();
                if (Validations())
                {
                    // The table is replaced before sending, so the replies' rows go into an empty
                    // table.
                    InitializeDormantTable();
                    byte[] value = SendDormantClientData();
                    if (value != null)
                    {
                        // The result comes back later through the view reply event, not as a
                        // return value.
                        clsMain.gobjFrmMdi.SendDataToOrs(value);
                        lblError.ForeColor = Color.Black;
                        lblError.Text = "Waiting for Response...";
                    }
                    else
                    {
                        // A null request means building it failed; nothing is sent.
                        lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmDormantClient_Search_Error");
                    }
                }
                else
                {
                    // The message for the user was already set by Validations; this only logs.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient : SearchDormantClient", "Validations failed.");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "SearchDormantClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// Button click event handler, this method is used to manage the activation process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Stays disabled until the archive reply re-enables it, so a second click cannot send
            // another request in the meantime.
            btnActivate.Enabled = false;
            try
            {


                // Keeps results mode: search inputs off, grid shown.
                EnableDisable(false);
                // A client already present in the local store is not sent; the button is
                // re-enabled so another row can be picked.
                if (!ExistingClientCheck())
                {
                    byte[] arr = SendActivationRequest();
                    if (arr != null)
                    {
                        // The outcome arrives through the archive reply event.
                        clsMain.gobjFrmMdi.SendDataToOrs(arr);
                        lblError.ForeColor = Color.Black;
                        lblError.Text = "Waiting for Response...";
                    }
                    else
                    {
                        lblError.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmDormantClient_Activation_Error");
                    }
                }
                else
                {
                    MessageBox.Show("Selected client already activated.");
                    btnActivate.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "btnActivate_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// Button click event handler, this method is used to manage the cancel button click of a search.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Back to search mode at the short height; the table and grid binding stay as they
                // are until the next search replaces the table.
                EnableDisable(true);
                DormantClientWindowSize(clsMain.EnumLoginWindowSize.Small);                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to unload the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDormantClient_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs on every close path, including Escape in KeyDown.
                unloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "frmDormantClient_FormClosing", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to call the method to clear the error flashed to the user in eclipse error label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblError_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Hovering over the label dismisses its message.
                clearError();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "lblError_MouseHover", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the selection of radio button ID from search by options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnID_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                clearError();
                txtSearchClient.Text = string.Empty;
                // Checking a button clears the text and attaches its key filter; unchecking
                // detaches it, so moving between buttons swaps filters.
                if (rbtnID.Checked)
                {
                    txtSearchClient.KeyPress += new KeyPressEventHandler(KeyPressSearchByPANorID);
                }
                else
                {
                    txtSearchClient.KeyPress -= new KeyPressEventHandler(KeyPressSearchByPANorID);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "rbtnID_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the selection of radio button Name from search by options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnName_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                clearError();
                txtSearchClient.Text = string.Empty;
                // Name searches use the filter that also lets spaces and apostrophes through.
                if (rbtnName.Checked)
                {
                    txtSearchClient.KeyPress += new KeyPressEventHandler(KeyPressSearchByName);
                }
                else
                {
                    txtSearchClient.KeyPress -= new KeyPressEventHandler(KeyPressSearchByName);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "rbtnName_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the selection of radio button PAN from search by options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnPAN_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                clearError();
                txtSearchClient.Text = string.Empty;
                // ID and PAN share one filter; because the same handler is added once and removed
                // once, one copy stays attached whichever order the two check-change events fire
                // in.
                if (rbtnPAN.Checked)
                {
                    txtSearchClient.KeyPress += new KeyPressEventHandler(KeyPressSearchByPANorID);
                }
                else
                {
                    txtSearchClient.KeyPress -= new KeyPressEventHandler(KeyPressSearchByPANorID);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "rbtnPAN_CheckedChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to clear the error flashed to the user in eclipse error label.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchClient_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typing dismisses any shown message; setting the text from code, as the
                // CheckedChanged handlers and PopulateForm do, also raises this.
                clearError();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "txtSearchClient_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }

        /// <summary>
        /// This method is used to manage the escape button for closing form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDormantClient_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, which runs the cleanup in FormClosing.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmDormantClient", "frmDormantClient_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty);
            }
        }
        /// <summary>
        /// Releases the designer container when disposing, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form: search-by radio buttons with PAN hidden, an upper-case search box,
        /// Search as the Enter key's button, and a results group at Y 135 holding a four-column
        /// grid with no scroll bars and a zero-width row header, plus the Activate and Cancel
        /// buttons; it also wires the form and control events.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpSearchBy = new System.Windows.Forms.GroupBox();
            this.rbtnPAN = new System.Windows.Forms.RadioButton();
            this.rbtnName = new System.Windows.Forms.RadioButton();
            this.rbtnID = new System.Windows.Forms.RadioButton();
            this.txtSearchClient = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.grpClientData = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.fpClientData = new FarPoint.Win.Spread.FpSpread();
            this.fpClientData_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblError = new System.Windows.Forms.Label();
            this.grpSearchBy.SuspendLayout();
            this.grpClientData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpClientData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpClientData_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSearchBy
            // 
            this.grpSearchBy.Controls.Add(this.rbtnPAN);
            this.grpSearchBy.Controls.Add(this.rbtnName);
            this.grpSearchBy.Controls.Add(this.rbtnID);
            this.grpSearchBy.Location = new System.Drawing.Point(13, 13);
            this.grpSearchBy.Name = "grpSearchBy";
            this.grpSearchBy.Size = new System.Drawing.Size(259, 39);
            this.grpSearchBy.TabIndex = 0;
            this.grpSearchBy.TabStop = false;
            this.grpSearchBy.Text = "Search By:";
            // 
            // rbtnPAN
            // 
            this.rbtnPAN.AutoSize = true;
            this.rbtnPAN.Location = new System.Drawing.Point(191, 16);
            this.rbtnPAN.Name = "rbtnPAN";
            this.rbtnPAN.Size = new System.Drawing.Size(47, 17);
            this.rbtnPAN.TabIndex = 2;
            this.rbtnPAN.TabStop = true;
            this.rbtnPAN.Text = "PAN";
            this.rbtnPAN.UseVisualStyleBackColor = true;
            this.rbtnPAN.Visible = false;
            this.rbtnPAN.CheckedChanged += new System.EventHandler(this.rbtnPAN_CheckedChanged);
            // 
            // rbtnName
            // 
            this.rbtnName.AutoSize = true;
            this.rbtnName.Location = new System.Drawing.Point(99, 16);
            this.rbtnName.Name = "rbtnName";
            this.rbtnName.Size = new System.Drawing.Size(53, 17);
            this.rbtnName.TabIndex = 1;
            this.rbtnName.TabStop = true;
            this.rbtnName.Text = "Name";
            this.rbtnName.UseVisualStyleBackColor = true;
            this.rbtnName.CheckedChanged += new System.EventHandler(this.rbtnName_CheckedChanged);
            // 
            // rbtnID
            // 
            this.rbtnID.AutoSize = true;
            this.rbtnID.Location = new System.Drawing.Point(7, 16);
            this.rbtnID.Name = "rbtnID";
            this.rbtnID.Size = new System.Drawing.Size(36, 17);
            this.rbtnID.TabIndex = 0;
            this.rbtnID.TabStop = true;
            this.rbtnID.Text = "ID";
            this.rbtnID.UseVisualStyleBackColor = true;
            this.rbtnID.CheckedChanged += new System.EventHandler(this.rbtnID_CheckedChanged);
            // 
            // txtSearchClient
            // 
            this.txtSearchClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchClient.Location = new System.Drawing.Point(13, 63);
            this.txtSearchClient.Name = "txtSearchClient";
            this.txtSearchClient.Size = new System.Drawing.Size(258, 20);
            this.txtSearchClient.TabIndex = 1;
            this.txtSearchClient.TextChanged += new System.EventHandler(this.txtSearchClient_TextChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(203, 98);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(67, 22);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // grpClientData
            // 
            this.grpClientData.Controls.Add(this.btnCancel);
            this.grpClientData.Controls.Add(this.btnActivate);
            this.grpClientData.Controls.Add(this.fpClientData);
            this.grpClientData.Location = new System.Drawing.Point(13, 135);
            this.grpClientData.Name = "grpClientData";
            this.grpClientData.Size = new System.Drawing.Size(258, 171);
            this.grpClientData.TabIndex = 3;
            this.grpClientData.TabStop = false;
            this.grpClientData.Text = "Client Data";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(191, 140);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new System.Drawing.Point(124, 140);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(60, 23);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // fpClientData
            // 
            this.fpClientData.AccessibleDescription = "fpClientData, Sheet, Row 0, Column 0, ";
            this.fpClientData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpClientData.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpClientData.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpClientData.Location = new System.Drawing.Point(7, 19);
            this.fpClientData.Name = "fpClientData";
            this.fpClientData.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpClientData_Sheet1});
            this.fpClientData.Size = new System.Drawing.Size(244, 115);
            this.fpClientData.TabIndex = 1;
            this.fpClientData.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpClientData_Sheet1
            // 
            this.fpClientData_Sheet1.Reset();
            this.fpClientData_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpClientData_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpClientData_Sheet1.ColumnCount = 4;
            this.fpClientData_Sheet1.RowCount = 6;
            this.fpClientData_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpClientData_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpClientData_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpClientData_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.DefaultStyle.Locked = false;
            this.fpClientData_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpClientData_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpClientData_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpClientData_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpClientData_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpClientData_Sheet1.Rows.Default.Height = 18F;
            this.fpClientData_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpClientData_Sheet1.SheetCornerStyle.Locked = false;
            this.fpClientData_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpClientData_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(20, 98);
            this.lblError.MaximumSize = new System.Drawing.Size(180, 30);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 4;
            this.lblError.MouseHover += new System.EventHandler(this.lblError_MouseHover);
            // 
            // frmDormantClient
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(284, 318);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.grpClientData);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearchClient);
            this.Controls.Add(this.grpSearchBy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDormantClient";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Long Inactive Clients";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDormantClient_FormClosing);
            this.Load += new System.EventHandler(this.frmDormantClient_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDormantClient_KeyDown);
            this.grpSearchBy.ResumeLayout(false);
            this.grpSearchBy.PerformLayout();
            this.grpClientData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpClientData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpClientData_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

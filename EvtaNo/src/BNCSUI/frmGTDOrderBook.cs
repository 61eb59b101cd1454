/*
 * Shows a client's good-till-date equity order book in a read-only spreadsheet grid and lets the
 * user modify or cancel the selected order, or view its change trail. A query starts in
 * SendD2C1Request, which validates the filters and turns them into status, product and security
 * codes. Initialize_Remote_ClientData then adds a privilege control string and sends the request
 * through the main MDI window; the rows come back later through PopulateGTDTOrder. Modify and
 * cancel read the active grid row, check trade privilege and market session, hand the order on,
 * and disable the buttons until a socket response handler, marshalled to the UI thread with
 * Invoke, re-enables them. State is shared with the rest of the program through static globals and
 * the MDI window's form references, which this form clears when it closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Response events are wired only when the form is built with the socket-layer constructor;
    /// SubscribeEvents does nothing while the socket field is null.
    /// </summary>
    public class frmGTDOrderBook : Form
    {
        /// <summary>
        /// Socket layer whose response events drive the button state. Only the one-argument
        /// constructor assigns it, so it stays null after the parameterless constructor.
        /// </summary>
        private clsSocketLayer mobjSock;
        /// <summary>
        /// Token from the last accepted token response. It is reset to 0 before each request and
        /// appended to the detail request, so it stays 0 when no valid token arrived.
        /// </summary>
        private long RandomTokenGen;
        private bool validatePassword = false;
        /// <summary>
        /// Set by ITS_Token_Received for a matching sequence number whether the token was accepted
        /// or refused. The wait loop in btnViewDetails_Click polls it to know when to stop waiting.
        /// </summary>
        private bool tokenRecieved = false;
        /// <summary>
        /// Sequence number of the pending token request; ITS_Token_Received ignores any response
        /// carrying a different number.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Leaves mobjSock null, so SubscribeEvents adds no handlers when the form loads.
        /// </summary>
        public frmGTDOrderBook()
        {
        	InitializeComponent();
        }

        /// <summary>
        /// Hooks the six order response events to this form's handlers; called from the Load
        /// handler. Each handler re-enables the buttons that the modify or cancel path disabled.
        /// UnloadForm and the FormClosed handler later remove the same handlers. This works because
        /// delegates built from the same instance method on the same object compare equal.
        /// </summary>
        private void SubscribeEvents()
        {
            if (mobjSock != null)
            {
                mobjSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OM_CONFIRMATION_RESP_Recieved);
                mobjSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved);
                mobjSock.TC_INT_OC_CONFIRMATION_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSock_TC_INT_OC_CONFIRMATION_RESP_Recieved);
                mobjSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjSock.TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjSock.TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received);
            }
        }
        /// <summary>
        /// Kind of action passed into PopulateOrder by the modify button.
        /// </summary>
        enum ModifyCancel
        {
            Modify = 1,
            Cancel = 2
        }

        /// <summary>
        /// Delegate used to re-post a socket callback, with its raw response bytes, onto the UI
        /// thread through Invoke or BeginInvoke.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        #region "Member Variables"
        string mstrGo = "&Go"; //Button text is stored in this variable to be used when the data related to any button text is not to be changed once the data gets loaded to the places like grid on the form load event is fired etc.
        string mstrRefresh = "&Refresh"; //Button text is stored in this variable to be used when the data related to any button text is not to be changed once the data gets loaded to the places like grid on the form load event is fired etc.

        #endregion

        #region "Public Events"

        /// <summary>
        /// Main constructor. It keeps the shared socket layer so the Load handler can subscribe to
        /// its response events.
        /// </summary>
        public frmGTDOrderBook(clsSocketLayer mobj)
        {
            InitializeComponent();
            mobjSock = mobj;
        }

        /// <summary>
        /// Closing goes through UnloadForm, so the socket handlers are removed and the MDI window's
        /// reference to this form is cleared.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// Column 43 of the active row, read by fixed index, holds a flag. Text "0" blocks the
        /// modification with a warning box; otherwise PopulateOrder opens the order entry form in
        /// modify mode with the row's data.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;

            if (fpsGtdOrderBook_Sheet1.Cells[fpsGtdOrderBook_Sheet1.ActiveRowIndex, 43].Text.Trim() == "0")
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("You Cannot Modify This Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PopulateOrder(clsConstantsEnums.EnumOrderMode.ORDER_MODIFY, fpsGtdOrderBook.ActiveSheet, ModifyCancel.Modify);
            return;
        }

        /// <summary>
        /// Positions and styles the form, restores the saved column layout stored under the key
        /// GTDT_ORDERS, fills the three filter boxes and disables the row action buttons until a
        /// query returns data. For the operator user type the client id is fixed to the logged-in
        /// client and locked, so focus goes straight to the query button.
        /// </summary>
        private void frmGTDOrderBook_Load(object sender, EventArgs e)
        {
            Form form = this;
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Mid_ScreenM50);//Sets the Place of the form when it gets loaded
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.FixWBorder);
            SettingsManager.LoadFarPointColumnSettting(fpsGtdOrderBook_Sheet1, "GTDT_ORDERS");

            if (RaldeVia.MiraVex.clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
            {
                txtClientId.Text = clsVariables.gstrClientId;
                txtClientId.Enabled = false;
            }

            PopulateExchange();
            PopulateOrderStatus();
            populateProduct();

            // For two organisation values, the password controls are set through
            // enable_disablePassword with false. PopulateGTDTOrder and DisableEnableButtons later
            // pass the current button state instead.
            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS" || 
                RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
            {
                clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, false, true);
            }

            fpsGtdOrderBook.AllowColumnMove = false;
            btnCancel.Enabled = false;
            btnModify.Enabled = false;
            btnViewDetails.Enabled = false;
            SubscribeEvents();
            lblError.Text = string.Empty;

            if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
            {
                btnOk.Focus();
            }                
            else
            {
                txtClientId.Focus();
            }
        }

        /// <summary>
        /// The shared helper fills the exchange box, which is passed as an object by reference. The
        /// third entry is then selected when there are at least three entries, else the first; with
        /// five entries index 2 is chosen, with two entries index 0. The selected text becomes the
        /// exchange id sent in the query.
        /// </summary>
        private void PopulateExchange()
        {
            object cboControl = cboExch;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref cboControl, true);
            if (cboExch.Items.Count >= 3)
            {
                cboExch.SelectedIndex = 2;
            }
            else
            {
                cboExch.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// These texts must match the case labels in SendD2C1Request exactly, because the status
        /// code is chosen by the combo text. The box is a drop-down list, so its text is always one
        /// of these items. Index 0, ALL, maps to the wildcard.
        /// </summary>
        private void PopulateOrderStatus()
        {
            cboOrderStatus.Items.Add("ALL");
            cboOrderStatus.Items.Add("Pending");
            cboOrderStatus.Items.Add("Modified");
            cboOrderStatus.Items.Add("Cancelled");
            cboOrderStatus.Items.Add("Traded");
            cboOrderStatus.Items.Add("Exch Rejected");
            cboOrderStatus.Items.Add("Transit");
            cboOrderStatus.Items.Add("GTDt Blocked");
            cboOrderStatus.Items.Add("Expired");
            cboOrderStatus.Items.Add("Frozen");
            cboOrderStatus.Items.Add("Queued");
            cboOrderStatus.Items.Add("Sent To Exchange");
            cboOrderStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// SendD2C1Request looks up the selected product text in ProductValues. A text with no
        /// entry, or one that maps to an empty value, falls back to the wildcard %. CASH starts
        /// selected.
        /// </summary>
        private void populateProduct()
        {
            try
            {
                cboProduct.Items.Clear();
                cboProduct.Items.Add("CASH");
                cboProduct.Items.Add("E-MARGIN");
                cboProduct.Items.Add("ALL");
                cboProduct.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "populateProduct", exc, "");
            }
        }

        /// <summary>
        /// Opens the client picker held by the MDI window, or reuses it if one already exists. The
        /// typed client id is passed in, and the request is tagged GTD_BOOK so SetClient knows the
        /// pick is meant for this form. The SetClient handler is added on each call, in both
        /// branches.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.GTD_BOOK;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.GTD_BOOK;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "ShowClientList", exc);
            }
        }

        /// <summary>
        /// Callback from the client picker that acts only when the picker was opened for GTD_BOOK.
        /// It copies the chosen id into the client box, closes the picker and clears the MDI
        /// reference so the next ShowClientList builds a fresh one, then takes focus back.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.GTD_BOOK)
                {
                    if (!(clsMain.gobjFrmMdi.gobjfrmClientList == null))
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                    Focus();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "SetClient", exc, string.Empty);
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Removes the six socket handlers, releases the form from the MDI window, closes it and
        /// then clears the MDI reference. Close raises FormClosed, whose handler repeats the
        /// unsubscribe and release steps; removing a delegate that is no longer attached leaves an
        /// ordinary event unchanged. Exceptions are logged at information level.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                mobjSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OM_CONFIRMATION_RESP_Recieved);
                mobjSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved);
                mobjSock.TC_INT_OC_CONFIRMATION_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSock_TC_INT_OC_CONFIRMATION_RESP_Recieved);
                mobjSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjSock.TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjSock.TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received);
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.CloseInvokedForms(Name);
                Close();
                clsMain.gobjFrmMdi.gobjfrmGTDOrderBook = null;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "UnloadForm", exc, "", EnumCriticality.Information_Records);
            }
        }

        /// <summary>
        /// Because == binds tighter than &amp;, the test reads as Shift held with F7 pressed, or
        /// the Down arrow alone. Either opens the client picker.
        /// </summary>
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            lblError.Text = string.Empty;
            try
            {
                if ((e.Shift & e.KeyCode == Keys.F7) || e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "txtClientID_KeyDown", exc, string.Empty);
            }
        }

        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lblError.Text = string.Empty;
            try
            {
                ShowClientList();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "txtClientID_MouseDoubleClick", exc, string.Empty);
            }
        }

        /// <summary>
        /// Any change to a filter means the grid may no longer match it, so the query button
        /// caption goes back from Refresh to Go.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            btnOk.Text = mstrGo;
        }

        /// <summary>
        /// Only Shift+F7 opens the security picker here; unlike the client box, the Down arrow does
        /// not.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            lblError.Text = string.Empty;
            lblError.Text = string.Empty;
            if ((e.Shift & e.KeyCode == Keys.F7))
            {
                ShowSecurityList();
            }
        }

        private void txtSymbol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            lblError.Text = string.Empty;
            lblError.Text = string.Empty;
            ShowSecurityList();
        }

        /// <summary>
        /// Opens or reuses the security picker with the selected exchange, the typed symbol and the
        /// fixed instrument type EQUITY. Only a reused picker gets an explicit LoadForm call after
        /// being shown, so it reloads with the new values.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.GTD_BOOK;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.GTD_BOOK;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_ShowSecurityList", exc, "", EnumCriticality.Information_Records);
            }
        }

        /// <summary>
        /// Callback from the security picker, handled only for GTD_BOOK. It copies exchange and
        /// symbol into the filters and removes its own handler. It then hides the picker instead of
        /// closing it, so the MDI reference survives and ShowSecurityList reuses that instance.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.GTD_BOOK)
            {
                if (!(clsMain.gobjFrmMdi.gobjfrmSecurityList == null))
                {
                    cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }

        /// <summary>
        /// The success flag returned by SendD2C1Request is ignored here; any failure text already
        /// sits in lblError.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            SendD2C1Request();
        }

        /// <summary>
        /// Builds the order book query from the filters. The grid is cleared first, so a failed
        /// validation leaves an empty grid with the reason in lblError. Returns false on a
        /// validation failure and true otherwise, including after an exception was caught and
        /// logged. The request is asynchronous: rows arrive later through PopulateGTDTOrder.
        /// </summary>
        public bool SendD2C1Request()
        {
            try
            {
                bool isValidInputNSE = false;
                string strSecurityIds = string.Empty;
                string strErrorMsg = string.Empty;
                bool valid_User = true;
                string strErrmsg1 = string.Empty;
                string lsSecurityId = string.Empty;
                string lsstatus = string.Empty;

                // Clears the grid, then raises its row count by 20 from whatever count remains
                // after the clear.
                fpsGtdOrderBook_Sheet1.Rows.Clear();
                fpsGtdOrderBook_Sheet1.Rows.Count = fpsGtdOrderBook_Sheet1.Rows.Count + 20;

                if (txtClientId.Text == string.Empty || txtClientId.Text == string.Empty) //Condition is used to allow the user to enter the value in the ClientId or not
                {
                    lblError.Text = "Please Enter Client Id";
                    return false;
                }
                else
                {
                    // Client_Validation returns validity plus an optional message. Valid with a
                    // message shows the message as information and continues. Invalid with a
                    // message shows it in the label; invalid without one shows a generic text.
                    isValidInputNSE = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strErrorMsg);

                    if (isValidInputNSE == true && strErrorMsg != string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(strErrorMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (isValidInputNSE == false && strErrorMsg != string.Empty)
                    {
                        lblError.Text = strErrorMsg;
                        return false;
                    }
                    if (isValidInputNSE == false && strErrorMsg == string.Empty)
                    {
                        lblError.Text = "Please enter a valid client id";
                        return false;
                    }
                }

                // A typed symbol is checked for the NSE code first and, if refused there, for BSE.
                // The query goes ahead if either check accepts it, and only the second refusal's
                // message is shown. An empty symbol becomes the wildcard %.
                if (txtSymbol.Text != string.Empty && txtSymbol.Text != "")
                {
                    clsBALCommon.gobjclsValidation.ValidateEqSecurity(txtSymbol.Text, "NSE", 0, txtClientId.Text, out valid_User, out strErrmsg1);
                    if (!valid_User)
                    {
                        clsBALCommon.gobjclsValidation.ValidateEqSecurity(txtSymbol.Text, "BSE", 0, txtClientId.Text, out valid_User, out strErrmsg1);
                        if (!valid_User)
                        {
                            lblError.Text = strErrmsg1;
                            return valid_User;
                        }
                    }
                    lsSecurityId = txtSymbol.Text;
                }
                else
                {
                    lsSecurityId = "%";
                }

                // The segment is fixed to EQU, so on this path Initialize_Remote_ClientData can
                // set only the two equity privilege flags.
                string lsExchId = cboExch.Text;
                string lsClientId = txtClientId.Text;
                const string lssegment = "EQU";

                // Maps the status text to the one-letter code sent to the server, for example
                // Pending to C, Expired to W and Queued to Q. ALL, and any text without a case,
                // sends the wildcard %.
                switch (cboOrderStatus.Text.Trim())
                {
                    case "Pending":
                        lsstatus = "C";
                        break;
                    case "Traded":
                        lsstatus = "T";
                        break;
                    case "GTDt Blocked":
                        lsstatus = "B";
                        break;
                    case "Exch Rejected":
                        lsstatus = "R";
                        break;
                    case "Cancelled":
                        lsstatus = "D";
                        break;
                    case "Sent To Exchange":
                        lsstatus = "S";
                        break;
                    case "Expired":
                        lsstatus = "W";
                        break;
                    case "Frozen":
                        lsstatus = "Z";
                        break;
                    case "Transit":
                        lsstatus = "E";
                        break;
                    case "Modified":
                        lsstatus = "M";
                        break;
                    case "Queued":
                        lsstatus = "Q";
                        break;
                    case "ALL":
                        lsstatus = "%";
                        break;
                    default:
                        lsstatus = "%";
                        break;
                }

                string lsProduct = string.Empty;
                // TryGetValue leaves lsProduct null when the text has no entry, and the next check
                // turns that into %.
                ProductValues.TryGetValue(cboProduct.Text.Trim(), out lsProduct);

                if (string.IsNullOrEmpty(lsProduct))
                    lsProduct = "%";

                // The logged-in user type is sent as the source flag.
                Initialize_Remote_ClientData(lsExchId, lsClientId, lssegment, lsProduct, clsVariables.gstrUserType, lsstatus, lsSecurityId);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "SendD2C1Request", exc, "", EnumCriticality.Information_Records);
            }
            return true;
        }

        /// <summary>
        /// Builds a seven-character control string and sends the query through the MDI window. The
        /// string starts with 9, followed by six 0/1 privilege flags in the order noted below. For
        /// example, exchange NSE with segment EQU and equity privilege gives 9100000. Exchange ALL
        /// with EQU and both equity privileges gives 9100100. An exchange id outside NSE, BSE and
        /// ALL leaves every flag false, giving 9000000.
        /// </summary>
        public void Initialize_Remote_ClientData(string lsExchId, string lsClientId, string lssegment, string lsProduct, string lsSourceFlag, string lsstatus, string lssecurityId)
        {
            string strControl = "9"; //First Character of ORDERBOOK Query on SOR
            string lspriv = string.Empty;
            string message = string.Empty;

            bool lsEAllowed = false;
            bool lsIAllowed = false;
            bool lsDAllowed = false;
            bool lsMIAllowed = false;
            bool lsCAllowed = false;
            bool lsMFAllowed = false;

            clsConstantsEnums.EnumInternalTranscode transcode = 0;
            transcode = clsConstantsEnums.EnumInternalTranscode.TC_INT_GTD_ORDERBOOK_REQ;


            // Each exchange and segment pair asks returnPrivelege about one exchange code and one
            // privilege letter (E, D or F) and stores the answer in its own flag. Exchange ALL
            // asks both exchanges, and segment ALL asks all three letters.
            try
            {
                if (lsExchId.Equals("NSE"))
                {
                    if (lssegment.Equals("EQU"))
                    {
                        lsEAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                    }
                    else if (lssegment.Equals("DRV"))
                    {
                        lsDAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        lsCAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        lsEAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                        lsDAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        lsCAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                    }
                }
                else if (lsExchId.Equals("BSE"))
                {
                    if (lssegment.Equals("EQU"))
                    {
                        lsIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                    }
                    else if (lssegment.Equals("DRV"))
                    {
                        lsMIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        lsMFAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        lsIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                        lsMIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                        lsMFAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                }
                else if (lsExchId.Equals("ALL"))
                {
                    if (lssegment.Equals("EQU"))
                    {
                        lsEAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                        lsIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                    }
                    else if (lssegment.Equals("DRV"))
                    {
                        lsDAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        lsMIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                    }
                    else if (lssegment.Equals("CUR"))
                    {
                        lsCAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        lsMFAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                    else if (lssegment.Equals("ALL"))
                    {
                        lsEAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "E");
                        lsIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "E");
                        lsDAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "D");
                        lsMIAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "D");
                        lsCAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("NSE", "F");
                        lsMFAllowed = clsBALCommon.gobjclsFunction.returnPrivelege("BSE", "F");
                    }
                }

                // Control flags in the order NSE EQU, NSE DRV, NSE CUR, BSE EQU, BSE DRV, BSE CUR
                if (lsEAllowed)
                {
                    strControl += "1";
                }
                else
                {
                    strControl += "0";
                }
                if (lsDAllowed)
                {
                    strControl += "1";
                }
                else
                {
                    strControl += "0";
                }
                if (lsCAllowed)
                {
                    strControl += "1";
                }
                else
                {
                    strControl += "0";
                }
                if (lsIAllowed)
                {
                    strControl += "1";
                }
                else
                {
                    strControl += "0";
                }
                if (lsMIAllowed)
                {
                    strControl += "1";
                }
                else
                {
                    strControl += "0";
                }
                if (lsMFAllowed)
                {
                    strControl += "1";
                }
                else
                {
                    strControl += "0";
                }

                // The request carries the internal GTD order book transcode. Nothing is returned
                // here; the answer reaches the form later.
                clsMain.gobjFrmMdi.SendGTDOrderBookQueryRequest(transcode, lsExchId, lsClientId, lssegment, lssecurityId, lsstatus, strControl, lsProduct, lsSourceFlag);
            }
            catch (Exception exc)
            {
                // A failure while building or sending is logged as an error, and no request goes
                // out.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "Initialize_Remote_ClientData", exc, string.Empty, EnumCriticality.Error);
            }
        }

        /// <summary>
        /// Binds the GTDOrders table from the returned data set to the grid, with automatic column
        /// sizing and cell types turned off. Rows are coloured blue for buy and red for sell
        /// according to the ORD_BUY_SELL_IND text; other values keep the default colour. The first
        /// row is then selected, and the query button reads Refresh only when rows exist. The row
        /// action buttons are enabled even when the result is empty.
        /// </summary>
        public void PopulateGTDTOrder(System.Data.DataSet ldatasetOrdersReturn)
        {
            try
            {
                fpsGtdOrderBook_Sheet1.DataAutoSizeColumns = false;
                fpsGtdOrderBook_Sheet1.DataAutoCellTypes = false;
                fpsGtdOrderBook.AllowColumnMove = false;

                DataTable dt = new DataTable();
                dt = ldatasetOrdersReturn.Tables["GTDOrders"];
                fpsGtdOrderBook.DataSource = dt;

                for (int i = 0; i < fpsGtdOrderBook_Sheet1.NonEmptyRowCount; i++)
                {
                    if (fpsGtdOrderBook_Sheet1.Cells[i, fpsGtdOrderBook_Sheet1.Columns["ORD_BUY_SELL_IND"].Index].Text == "B")
                    {
                        fpsGtdOrderBook_Sheet1.Rows[i].ForeColor = Color.Blue;
                    }
                    else if (fpsGtdOrderBook_Sheet1.Cells[i, fpsGtdOrderBook_Sheet1.Columns["ORD_BUY_SELL_IND"].Index].Text == "S")
                    {
                        fpsGtdOrderBook_Sheet1.Rows[i].ForeColor = Color.Red;
                    }
                }
                SelectSpreadRow();

                if (fpsGtdOrderBook_Sheet1.NonEmptyRowCount > 0)
                {
                    btnOk.Text = mstrRefresh;
                }
                else
                {
                    btnOk.Text = mstrGo;
                }
                btnCancel.Enabled = true;
                btnModify.Enabled = true;
                btnViewDetails.Enabled = true;

                if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS" ||
               RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, true, true);
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_PopulatePendingOrder", exc, string.Empty);
            }
        }

        /// <summary>
        /// Focuses the grid, and only when the active row is the first one, selects that whole row
        /// across all columns. A grid with no non-empty rows is left untouched.
        /// </summary>
        public void SelectSpreadRow()
        {
            try
            {
                EventArgs arg = new EventArgs();
                if (fpsGtdOrderBook_Sheet1.NonEmptyRowCount > 0)
                {
                    fpsGtdOrderBook.Focus();
                    if (fpsGtdOrderBook_Sheet1.ActiveRowIndex == 0) // only to load the first row as selected this check is put and also selectionbackcolor is turned off for the spread
                    {
                        fpsGtdOrderBook_Sheet1.AddSelection(0, 0, 1, fpsGtdOrderBook_Sheet1.Columns.Count);
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "frmGTDOrderBook-SelectSpreadRow", "Exception", exc, "");
            }
        }

        private void fpsGtdOrderBook_CellClick(object sender, CellClickEventArgs e)
        {
            lblError.Text = string.Empty;
        }

        private void fpsGtdOrderBook_LeaveCell(object sender, LeaveCellEventArgs e)
        {
            lblError.Text = string.Empty;
        }

        /// <summary>
        /// Opens the equity order entry form in modify mode for the active row. Guards: a row must
        /// be active, the grid must be non-empty, the user must hold trade privilege on the row's
        /// exchange, and CheckSession must allow the book type now. Each failed guard returns, with
        /// the reason in lblError except for the side check.
        /// </summary>
        private void PopulateOrder(EnumOrderMode orderModer, SheetView sheet, ModifyCancel modcan)
        {
            double lstrOrderNo = 0;
            int ldblOrderSerial = 0;
            double ldblSolicitedRefKey = 0;
            int inSerialNo = 0;
            string Exch = string.Empty;
            string lstrBookType = string.Empty;
            DataTable ldataGrideditabled = new DataTable();

            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblError.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG"); //Select proper row from the spread
                    return;
                }
                if (sheet.NonEmptyRowCount == 0)
                {
                    lblError.Text = ("Please select Proper row"); //Select proper row from the spread
                    return;
                }
                // The exchange order number is parsed as a double, and an unparsable cell leaves
                // 0. It later becomes the long order number on the entry form.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out lstrOrderNo); //Query for changed order no

                ldblSolicitedRefKey = lstrOrderNo;

                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out ldblOrderSerial); //Query for changed order serial
                inSerialNo = ldblOrderSerial;
                string strSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // The instrument text is turned into a one-letter segment through GetSegment; E
                // selects the equity path below.
                strSegment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[strSegment];
                Exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out ldblSolicitedRefKey);
                lstrBookType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                string lsSymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                // Check the permissions
                if (CheckPriv(Exch) == false)
                {
                    return;
                }
                // Check the session
                if (CheckSession(Exch, lstrBookType, strSegment, "Modification", lsSymbol) == false)
                {
                    return;
                }
                OrderSnapshot OrderSnapShot = new OrderSnapshot();
                clsConstantsEnums.EnumOrderSide OrderSide;
                string strBuySell = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BUY_SELL_IND"].Index].Value.ToString();

                // The first letter of the buy/sell cell sets the side and the two global modify
                // flags. Any letter other than B or S ends the method without a message.
                if (strBuySell.Substring(0, 1).ToString() == "B")
                {
                    OrderSide = EnumOrderSide.BUY;
                    clsVariables.gbModCanBuy = true;
                    clsVariables.gbModCanSELL = false;
                }
                else if (strBuySell.Substring(0, 1).ToString() == "S")
                {
                    OrderSide = EnumOrderSide.SELL;
                    clsVariables.gbModCanBuy = false;
                    clsVariables.gbModCanSELL = true;
                }
                else
                {
                    return;
                }

                // Only segment E does anything; other segments fall through to the return.
                // ShowOrderEntry must run before GetOrderSnapShot, because the snapshot reads and
                // rewrites the order object of the entry form that ShowOrderEntry prepares.
                if (strSegment == "E")
                {
                    clsMain.gobjFrmMdi.ShowOrderEntry("E", Exch, "EQUITY", frmMDI.EnumLoadUnload.Load, OrderSide);
                    OrderSnapShot = GetOrderSnapShot(sheet);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.ORDER_MODIFY;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.OrderNo = (long)lstrOrderNo;
                    clsVariables.IsOnline = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OFFLINE_ONLINE"].Index].Value.ToString();
                    // The modify goes out with the next serial number; for example, stored serial
                    // 3 gives 4.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.SerialNo = (short)(inSerialNo + 1);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(OrderSnapShot);
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.Show();
                    // The buttons stay disabled until
                    // mobjMatrixSock_TC_INT_OM_CONFIRMATION_RESP_Recieved sees a modify response
                    // with GTCFlag 1.
                    DisableEnableButtons(false);
                }
                return;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "SelectSpreadRow-PopulateSnapshot", exc, string.Empty);

            }
        }

        /// <summary>
        /// Scans the global product privilege table. Any entry for this exchange with TradePriv
        /// false fails the check and writes the reason to lblError. No matching entry, or an
        /// exception, counts as allowed.
        /// </summary>
        private bool CheckPriv(string exch)
        {
            try
            {
                for (int loop = 0; loop <= clsVariables.structProdPriv.Length - 1; loop++)
                {
                    if (clsVariables.structProdPriv[loop].exch == exch)
                    {
                        if (clsVariables.structProdPriv[loop].TradePriv == false)
                        {
                            lblError.Text = "No privilege to trade on " + exch + " Exchange";
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name + "-CheckPriv", Name + "-CheckPriv", exc, "", EnumCriticality.Error, EnumRespOutputColor.Black, "", EnumRequestType.Order);
                return true;
            }
        }

        /// <summary>
        /// Looks up the market status for the exchange, the segment, and the market type derived
        /// from the book type. Only book type SL is blocked, and only in the PostClose or PreOpen
        /// sessions. For example, an SL order in PreOpen gives "SL Order Modification not allowed
        /// in PreOpen session". Every other case, and any exception, returns true.
        /// </summary>
        private bool CheckSession(string exch, string bookType, string ordSegment, string OrdType, string symbol)
        {
            try
            {
                string lstrMktType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(bookType);
                string strRetVal = clsBALCommon.gobjclsFunction.GetMktStatus(exch, ordSegment, lstrMktType);

                if ((strRetVal == "PostClose") || (strRetVal == "PreOpen"))
                {
                    if (bookType == "SL")
                    {
                        lblError.Text = "SL Order " + OrdType + " not allowed in " + strRetVal + " session";
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name + "-CheckSession", Name + "-CheckSession", exc, "", EnumCriticality.Error, EnumRespOutputColor.Black, "", EnumRequestType.Order);
                return true;
            }
        }

		/// <summary>
		/// Copies the active row into an OrderSnapshot for the entry form. At the same time it
		/// fills the order object of the equity or DRV entry form, chosen by segment, and writes
		/// that object back at the end. Exceptions are logged and the partly filled snapshot is
		/// still returned.
		/// </summary>
		private OrderSnapshot GetOrderSnapShot(SheetView sheet)
        {
            clsOrderEntry objclsOrder;
            string buySellind = "";
            string lsStrikePrice = "";
            string strMktFlag = "";
            string symbol = string.Empty;
            double lslngInternalRefId = 0;
            OrderSnapshot OrdSnapShot = new OrderSnapshot();

            try
            {
                lsStrikePrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_PRICE"].Index].Value.ToString();
                symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                // buySellind holds the market flag column, not the side. The BSE pre-open price
                // rule below compares it with 1.
                buySellind = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_MKT_FLG"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out lslngInternalRefId);

                // From here on, symbol holds the one-letter segment, not the security symbol.
                symbol = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[symbol.Trim().ToUpper()];

                if (symbol == "E")
                {
                    objclsOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder;
                }
                else
                {
                    objclsOrder = clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder;
                }
                string strBuySell = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BUY_SELL_IND"].Index].Value.ToString();

                if (strBuySell.Substring(0, 1).ToString() == "B")
                {
                    OrdSnapShot.buySell = "B";
                    objclsOrder.BuySellIndicator = 'B';
                }
                else if (strBuySell.Substring(0, 1).ToString() == "S")
                {
                    OrdSnapShot.buySell = "S";
                    objclsOrder.BuySellIndicator = 'S';
                }

                OrdSnapShot.exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                objclsOrder.Exchange = OrdSnapShot.exch;
                OrdSnapShot.book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                objclsOrder.BookType = OrdSnapShot.book;
                objclsOrder.Segment = symbol;
                // These fields are filled only for non-equity segments: open/close, expiry,
                // strike, option type and cover flag.
                if (symbol != "E")
                {
                    OrdSnapShot.oc = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_OPEN_CLOSE"].Index].Value.ToString();
                    OrdSnapShot.expDt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXPIRY_DATE"].Index].Value.ToString();
                    OrdSnapShot.strPrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["STRIKE_PRICE"].Index].Value.ToString();
                    OrdSnapShot.opt = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OPTION_TYPE"].Index].Value.ToString();
                    OrdSnapShot.uv = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_COVER_UNCOVER"].Index].Value.ToString());
                }
                OrdSnapShot.instrument = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString());
                objclsOrder.Instrument = OrdSnapShot.instrument;
                OrdSnapShot.securityId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString());
                objclsOrder.SecurityID = OrdSnapShot.securityId;
                OrdSnapShot.symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();
                objclsOrder.Symbol = OrdSnapShot.symbol;
                OrdSnapShot.settType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Value.ToString();
                objclsOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(OrdSnapShot.settType);
                OrdSnapShot.quantity = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_REMAINING"].Index].Value.ToString());
                // Disclosed quantity is cleared when the order object's session is PreOpen.
                // Otherwise, with the DQ flag set to 1, it is the smaller of the disclosed and
                // remaining quantities: disclosed 500 and remaining 200 give 200, while disclosed
                // 100 and remaining 200 give 100. Without the flag it is empty.
                if (objclsOrder.Session == "PreOpen")
                    OrdSnapShot.DQQty = "";
                else
                {
                    String isDQ = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_DQ_FLG_COL"].Index].Value.ToString();
                    strMktFlag = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_QTY_DISC"].Index].Value.ToString();

                    if (isDQ == "1")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(strMktFlag) > clsBALCommon.gobjclsFunction.ConvertToInt(OrdSnapShot.quantity))
                            OrdSnapShot.DQQty = OrdSnapShot.quantity;
                        else
                            OrdSnapShot.DQQty = strMktFlag;
                    }
                    else
                        OrdSnapShot.DQQty = "";
                }
                // Price rule: on BSE during pre-open (market type NL), an RL book order with
                // market flag 1 shows MKT. On NSE, a price that converts to 0 shows MKT.
                // Everything else keeps the stored order price.
                if (OrdSnapShot.exch == "BSE")
                {
                    string mktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(OrdSnapShot.exch, symbol, "NL");

                    if (mktStatus == "PreOpen")
                    {
                        if (OrdSnapShot.book == "RL" && buySellind == "1")
                        {
                            OrdSnapShot.price = ("MKT");
                        }
                        else
                        {
                            OrdSnapShot.price = lsStrikePrice;
                        }
                    }
                    else
                    {
                        OrdSnapShot.price = lsStrikePrice;
                    }
                }
                else if (OrdSnapShot.exch == "NSE")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsStrikePrice) == 0)
                    {
                        OrdSnapShot.price = ("MKT");
                    }
                    else
                    {
                        OrdSnapShot.price = lsStrikePrice;
                    }
                }
                else
                {
                    OrdSnapShot.price = lsStrikePrice;
                }
                OrdSnapShot.mProt = ("0");
                OrdSnapShot.trgPrice = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRIGGER_PRICE"].Index].Value.ToString());
                OrdSnapShot.ordType = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDERTYPE_COL"].Index].Value.ToString());

                // Validity codes 1, 2 and 3 become DAY, GTC and IOC, and 6 becomes SES only on
                // BSE. Any other code stays as the raw cell text.
                if (OrdSnapShot.ordType == "1")
                {
                    OrdSnapShot.ordType = ("DAY");
                }
                else if (OrdSnapShot.ordType == "2")
                {
                    OrdSnapShot.ordType = ("GTC");
                }
                else if (OrdSnapShot.ordType == "3")
                {
                    OrdSnapShot.ordType = ("IOC");
                }
                else if (OrdSnapShot.ordType == "6" && OrdSnapShot.exch == "BSE")
                {
                    OrdSnapShot.ordType = ("SES");
                }
                OrdSnapShot.clientId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString());
                objclsOrder.ClientID = OrdSnapShot.clientId;
                OrdSnapShot.product = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRODUCTID"].Index].Value.ToString());
                OrdSnapShot.remark = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_REMARKS"].Index].Value.ToString());
                OrdSnapShot.OINo = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString());
                // The good-till date is carried only for equity orders.
                if (symbol == "E")
                {
                    OrdSnapShot.GdTDt = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_GOOD_TILL_DATE"].Index].Value.ToString());
                }
                OrdSnapShot.custId = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SETTLER_COL"].Index].Value.ToString());
                OrdSnapShot.proCli = (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value.ToString());
                // Trailing and related price fields are reset to 0, with trail-at-market set to N.
                OrdSnapShot.Leg2Price = 0;
                OrdSnapShot.TrailPrice = 0;
                OrdSnapShot.TrailAmt = 0;
                OrdSnapShot.BookProfit = 0;
                OrdSnapShot.ATOrderType = 0;
                OrdSnapShot.TrailingOrderRefID = 0;
                OrdSnapShot.TrlAtMktFlag = 'N';
                if (symbol == "E")
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder = objclsOrder;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.mobjOrder = objclsOrder;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "frmGTDOrderBook-GetOrderSnapShotD2C1", string.Empty, exc, string.Empty);

            }
            return OrdSnapShot;
        }

        /// <summary>
        /// Handles order modify responses. When called off the UI thread it re-enters itself
        /// through Invoke. The clsVariables.oldORS setting chooses which response layout to read,
        /// and both are passed through Twiddle before their fields are read. Only a response with
        /// GTCFlag 1 re-enables the buttons and clears the global online flag set in PopulateOrder.
        /// </summary>
        private void mobjMatrixSock_TC_INT_OM_CONFIRMATION_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new frmGTDOrderBook.ORSResp(mobjMatrixSock_TC_INT_OM_CONFIRMATION_RESP_Recieved), new object[] { data });
                    return;
                }

                if (clsVariables.oldORS == 1)
                {
                    OE_RESPONSE_OLD objOERes1;
                    objOERes1 = new OE_RESPONSE_OLD();
                    objOERes1 = StructureFactory<OE_RESPONSE_OLD>.GetStructure(data);
                    objOERes1.Twiddle();

                    if (objOERes1.GTCFlag == '1')   //gtd order modified
                    {
                        DisableEnableButtons(true);
                        RaldeVia.MiraVex.clsVariables.IsOnline = string.Empty;
                    }
                }
                else
                {
                    OE_RESPONSE ObjOER;
                    ObjOER = new OE_RESPONSE();
                    ObjOER = StructureFactory<OE_RESPONSE>.GetStructure(data);
                    ObjOER.Twiddle();

                    if (ObjOER.GTCFlag == '1')  //gtd order modified
                    {
                        DisableEnableButtons(true);
                        RaldeVia.MiraVex.clsVariables.IsOnline = string.Empty;
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", exc, "", EnumCriticality.Error);
            }
        }

        /// <summary>
        /// Sets the four action buttons together, including the query button, and the password
        /// controls for two organisation values. It is called with false when a modify is sent, and
        /// with true when a response arrives or a cancel check fails.
        /// </summary>
        public void DisableEnableButtons(bool enableDisable)
        {
            btnCancel.Enabled = enableDisable;
            btnModify.Enabled = enableDisable;
            btnOk.Enabled = enableDisable;
            btnViewDetails.Enabled = enableDisable;

            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS" ||
                RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
            {
                clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, enableDisable, true);
            }
        }

        /// <summary>
        /// Works like DisableEnableButtons but leaves the query button's enabled state alone and
        /// sets its caption: Refresh when the grid has rows, Go when it is empty.
        /// </summary>
        public void DisableButtonsWhenNoData(bool enableDisable)
        {
            btnCancel.Enabled = enableDisable;
            btnModify.Enabled = enableDisable;
            btnViewDetails.Enabled = enableDisable;

            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS" ||
                RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR" )
            {
                clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPwd, ref txtPwd, enableDisable, true);
            }

            if (fpsGtdOrderBook_Sheet1.NonEmptyRowCount > 0)
            {
                btnOk.Text = mstrRefresh;
            }
            else
            {
                btnOk.Text = mstrGo;
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;

                // Column 44 of the active row, read by fixed index, holds a flag. Text "0" blocks
                // cancellation with a warning box.
                if (fpsGtdOrderBook_Sheet1.Cells[fpsGtdOrderBook_Sheet1.ActiveRowIndex, 44].Text.Trim() == "0")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("You Cannot Cancel This Order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                PopulateOrderCancellation(fpsGtdOrderBook.ActiveSheet);
                return;

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name + "-btnCancel_Click", Name + "-btnCancel_Click", exc, "", EnumCriticality.Error, EnumRespOutputColor.Black, "", EnumRequestType.Order);

            }
        }

        /// <summary>
        /// Sends a cancel for the active row. It uses the same row, privilege and session guards as
        /// modify, except that a failed privilege or session check re-enables the buttons. Only
        /// segment E sends anything.
        /// </summary>
        private void PopulateOrderCancellation(SheetView sheet)
        {
            double strOrderNo = 0;
            int strSerial;
            double ldblSolicitedRefKey = 0;
            string exch = string.Empty;
            string lsMarketType = string.Empty;
            int inSNO = 0;
            string ordbooktype = string.Empty;
            string strSegment = string.Empty;

            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblError.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG"); //Select proper row from the spread
                    return;
                }
                if (sheet.NonEmptyRowCount == 0)
                {
                    lblError.Text = ("Please select Proper row"); //Select proper row from the spread
                    return;
                }
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString(), out strOrderNo); //Query for changed order no
                ldblSolicitedRefKey = strOrderNo;
                string strInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString();
                strSegment = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.GetSegment[strInstrument];
                exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_INTERNALREFID"].Index].Value.ToString(), out ldblSolicitedRefKey);
                ordbooktype = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BTM_BOOK_TYPE"].Index].Value.ToString();
                string symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SYMBOL"].Index].Value.ToString();

                // OFFLINE_ONLINE 0 sets the global gbOnlineOrders to false, and any other value
                // sets it true. The DRV and CDX offline cancel handlers read this flag later to
                // decide the modify button.
                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["OFFLINE_ONLINE"].Index].Value.ToString() == "0")
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gbOnlineOrders = false;
                }
                else
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gbOnlineOrders = true;
                }
                //Check the Priv
                if (CheckPriv(exch) == false)
                {
                    DisableEnableButtons(true);
                    return;
                }
                // Check Session
                if (CheckSession(exch, ordbooktype, strSegment, "Cancellation",symbol) == false)
                {
                    DisableEnableButtons(true);
                    return;
                }

                if (strSegment == "E")
                {
                    int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SERIAL_NO"].Index].Value.ToString(), out strSerial);
                    inSNO = strSerial;
                    string strBuySell = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_BUY_SELL_IND"].Index].Value.ToString().Trim().Substring(0, 1);
                    // The cancel goes out through the MDI window with the order number, the serial
                    // number, the sheet and the trimmed first letter of the side.
                    clsMain.gobjFrmMdi.Send_Remote_Ord_Cancel(strSegment, strOrderNo, inSNO, sheet, strBuySell);
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name + "_PopulateOrderCancellation", Name + "_PopulateOrderCancellation", exc, "", EnumCriticality.Error, EnumRespOutputColor.Black, "", EnumRequestType.Order);

            }
        }

        /// <summary>
        /// Fetches the change trail of the selected order over HTTP and hands the reply to
        /// ProcessResp. A password is validated first when the password condition holds. Under the
        /// token condition, a token request is sent and the method waits for the answer. A query
        /// string is then built from the active row, the user and the token, optionally wrapped,
        /// and sent through OnlineHoldReqResp.
        /// </summary>
        private void btnViewDetails_Click(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            SheetView sheet = null;
            string sColumnName = string.Empty;
            try
            {
                // Validate passswod if required
                if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO") || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                {
                    if (clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPwd, ref txtPwd, true, true) == false)
                    {
                        txtPwd.Focus();
                        return;
                    }
                }
                sColumnName = "EXCH_ORD_ORDER_NO";
                sheet = fpsGtdOrderBook_Sheet1;
                string url;
                // Token condition: public check with one of the three organisation values, or
                // internal check with the third. The selective check alone does not request a
                // token.
                if (RaldeVia.MiraVex.clsVariables.gbPublicChk &&
                    (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS" ||
                     RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR" ||
                     RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO") ||
                    RaldeVia.MiraVex.clsVariables.gbInternalChk && RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO")
                {
                    if (!(mobjSock == null))
                    {
                        // Removing before adding keeps exactly one token handler attached, even if
                        // an earlier wait left one in place.
                        mobjSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                        mobjSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    
                    // A fresh sequence number ties the coming response to this request.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    byte[] gtdtrailrequest = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(txtClientId.Text.Trim(),OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(gtdtrailrequest);

                    // Waits up to 20000 ms, pumping the message loop so the token handler posted
                    // with BeginInvoke can run on this thread and set tokenRecieved. The loop also
                    // ends if the form is disposed meanwhile.
                    System.DateTime tokenWaitEnd = System.DateTime.Now.AddMilliseconds(20000);
                    while (!tokenRecieved && System.DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }

                    if (!(mobjSock == null))
                    {
                        mobjSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                    }
                    // No response arrived before the deadline, so the problem is reported and the
                    // request stops.
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    // A response did arrive, but ITS_Token_Received wrote an error for a nonzero
                    // error id or a client mismatch, so nothing is sent.
                    if (lblError.Text != "")
                    {
                        return;
                    }
                }
                    // The query string carries the terminal type (operator terminal or TWS) and
                    // the row's client id, exchange and settlement type. It also carries the order
                    // number as ordrefid, an empty date range, trail id 0, the user id and
                    // RT_TOKEN. Outside the token condition the token is 0.
                    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "terminalType=" + ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + 
                          "&clientId=" + sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Text +
                          "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString() + 
                          "&ordrefid=" + sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[sColumnName].Index].Text.Trim()+
                          "&formName=" + "ViewChange" + 
                          "&transactionType=" + "GTDOrderDetail" + 
                          "&FromDate=&ToDate=" +
                          "&ExchId=" + sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Text +
                          "&SettType=" + sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Text +
                          "&trailID=" + 0 +
                          "&userId=" + clsBALCommon.gobjclsLogin.UserId + "&RT_TOKEN=" + RandomTokenGen;
                // For every user type except W, the URL is logged with the token masked as ****.
                if(!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {                                                  
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, "GTD Order Trail URL :", url.Replace("&RT_TOKEN=" + RandomTokenGen, "&RT_TOKEN=****"));
                }
                
                lblError.Text = "Retrieving Changes, Please wait...";
                // With the public check and the first organisation value, the whole query plus
                // another RT_TOKEN pair is UTF-8 encoded, Base64 encoded and sent as a
                // PublicNetReq parameter on the servlet base. The second organisation value, with
                // the public or selective check, does the same with FwdTo=BankDp placed in front.
                if (RaldeVia.MiraVex.clsVariables.gbPublicChk &&
                    "AXIS".Equals(RaldeVia.MiraVex.clsVariables.gstrOrganisation))
                {
                    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "&PublicNetReq=" +
                          Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(url + "&RT_TOKEN=" + RandomTokenGen));
                }

                if ((RaldeVia.MiraVex.clsVariables.gbPublicChk && "FENSANOR".Equals(RaldeVia.MiraVex.clsVariables.gstrOrganisation)) ||
                    (RaldeVia.MiraVex.clsVariables.gbSelectiveChk && "FENSANOR".Equals(RaldeVia.MiraVex.clsVariables.gstrOrganisation)))
                {
                    url = clsBALCommon.gobjclsLogin.Its_Hold_Rel_Servlet_Ows + "FwdTo=BankDp" + "&PublicNetReq=" +
                          Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(url + "&RT_TOKEN=" + RandomTokenGen));
                }
                               
                // An empty or null reply is skipped without a message, and the status label is
                // cleared either way.
                string rspStr = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(url, "");
                if (!String.IsNullOrEmpty(rspStr))
                {
                    ProcessResp(rspStr);
                }
                lblError.Text = "";
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "btnViewDetails_Click", exc, string.Empty);
            }
        }

        /// <summary>
        /// Logs the raw reply, splits it on '|' and treats fewer than two fields as a failure,
        /// shown in lblError. Otherwise the MDI window loads the GTD orders form and fills its
        /// spread with the split fields, so the detail view appears in that other form.
        /// </summary>
        private void ProcessResp(string RspStr)
        {
            string strErrMsg = string.Empty;
            try
            {
                lblError.Text = "";
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, " GTDt Order Book response from ITS:  " + RspStr, null, string.Empty);

                string[] arrRspStr;
                arrRspStr = RspStr.Split('|');

                if (String.IsNullOrEmpty(RspStr) | arrRspStr.Length <= 1)
                {
                    strErrMsg = "There is some problem in interfacing with the ITS Servlet.";
                    lblError.Text = strErrMsg;
                    return;
                }

                clsMain.gobjFrmMdi.LoadGTDOrders();
                clsMain.gobjFrmMdi.gobjfrmGTD.GTDOrderDetailsSpreadLoad(arrRspStr);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "ProcessResp", exc, string.Empty, EnumCriticality.Information_Records);
            }

        }
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            btnOk.Text = mstrGo;//Condition is used to change the button text from Refresh to Go to initiate the new activity
        }

        /// <summary>
        /// Only letters, digits, &amp; and backspace reach the symbol box; every other key is
        /// marked handled and dropped.
        /// </summary>
        private void txtSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                lblError.Text = string.Empty;
                if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&\b]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_txtSecurityId_KeyPress", exc);
            }
        }

        /// <summary>
        /// Equity cancel response. After marshalling to the UI thread, it re-enables the buttons
        /// without reading the response data.
        /// </summary>
        private void mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved), new object[] { data });
                    return;
                }

                DisableEnableButtons(true);

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", exc, string.Empty, EnumCriticality.Error);
            }
        }

        /// <summary>
        /// OC confirmation response. It does the same as the equity cancel handler: marshal to the
        /// UI thread, then re-enable the buttons.
        /// </summary>
        private void mobjSock_TC_INT_OC_CONFIRMATION_RESP_Recieved(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSock_TC_INT_OC_CONFIRMATION_RESP_Recieved), new object[] { data });
                    return;
                }
                DisableEnableButtons(true);

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved", exc, string.Empty, EnumCriticality.Error);
            }
        }
        /// <summary>
        /// Puts "No Data Found" in the status label.
        /// </summary>
        public void ShowErrorMessage()
        {
            lblError.Text = "No Data Found";
        }

        /// <summary>
        /// Equity offline cancel response. It marshals to the UI thread, decodes
        /// INT_ERRORRESPONCESEND and passes it through Twiddle. Responses whose header segment is M
        /// are ignored. Otherwise a system message names the exchange and the order number, and the
        /// buttons are re-enabled.
        /// </summary>
        private void mobjSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND objErrCancelconf;
                objErrCancelconf = new INT_ERRORRESPONCESEND();
                objErrCancelconf = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                objErrCancelconf.Twiddle();

                if (objErrCancelconf.IntRespHeader.Segment == 'M')
                {
                    return;
                }

                // The first 14 characters of ErrorMessage are shown as the internal order number.
                // A shorter message is used whole.
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(objErrCancelconf.IntRespHeader.ExcgId) + ". Internal Order No : " + objErrCancelconf.ErrorMessage.Substring(0, Math.Min(14, objErrCancelconf.ErrorMessage.Length)));
                DisableEnableButtons(true);

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received", exc, "", EnumCriticality.Error);
            }
        }

        /// <summary>
        /// DRV offline cancel response, with the same decoding, M filter and system message as the
        /// equity handler.
        /// </summary>
        private void mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND objErrCancelconf;
                objErrCancelconf = new INT_ERRORRESPONCESEND();
                objErrCancelconf = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                objErrCancelconf.Twiddle();

                if (objErrCancelconf.IntRespHeader.Segment == 'M')
                {
                    return;
                }

                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(objErrCancelconf.IntRespHeader.ExcgId) + ". Internal Order No : " + objErrCancelconf.ErrorMessage.Substring(0, Math.Min(14, objErrCancelconf.ErrorMessage.Length)));
                DisableEnableButtons(true);

                // The modify button is turned off again when the last cancel was for an offline
                // order and the bulk-modify flag is 1. This has to follow DisableEnableButtons,
                // which has just enabled it.
                if (!(clsBALCommon.gobjclsVariable.gbOnlineOrders) && (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1))
                {
                    btnModify.Enabled = false;
                }
                else
                {
                    btnModify.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, "frmPendingOrders", "mobjSocketLayer_TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received", exc, "", EnumCriticality.Error);
            }
        }

        /// <summary>
        /// CDX offline cancel response. Its steps are identical to the DRV handler, including the
        /// modify button rule.
        /// </summary>
        private void mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND objErrCancelconf;
                objErrCancelconf = new INT_ERRORRESPONCESEND();
                objErrCancelconf = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                objErrCancelconf.Twiddle();

                if (objErrCancelconf.IntRespHeader.Segment == 'M')
                {
                    return;
                }

                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER CANCELLATION ON " + clsBALCommon.gobjclsFunction.getString(objErrCancelconf.IntRespHeader.ExcgId) + ". Internal Order No : " + objErrCancelconf.ErrorMessage.Substring(0, Math.Min(14, objErrCancelconf.ErrorMessage.Length)));
                DisableEnableButtons(true);

                if (!(clsBALCommon.gobjclsVariable.gbOnlineOrders) && (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1))
                {
                    btnModify.Enabled = false;
                }
                else
                {
                    btnModify.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, "frmPendingOrders", "mobjSocketLayer_TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received", exc, "", EnumCriticality.Error);
            }
        }

        private void cboOrderStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            btnOk.Text = mstrGo;//Condition is used to change the button text from Refresh to Go to initiate the new activity

        }

        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            btnOk.Text = mstrGo;//Condition is used to change the button text from Refresh to Go to initiate the new activity
        }

        //Processes the token generation response received from the order server and stores the token for the details request.
        public void ITS_Token_Received(byte[] data)
        {
            string reptStr = string.Empty;
            string lsTempClientId = string.Empty;
            try
            {
                // BeginInvoke posts the call without blocking the socket thread. It runs once the
                // wait loop in btnViewDetails_Click pumps messages.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp(ITS_Token_Received), new object[] { data });
                    return;
                }

                RANDOM_TOKEN_GEN_RESP ObjTGR = new RANDOM_TOKEN_GEN_RESP();
                ObjTGR = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, ObjTGR.GetType());
                ObjTGR.Twiddle();

                // Responses with any other sequence number are ignored, so the wait continues.
                if (ObjTGR.RespHeader.SeqNo == OrderSequenceNo)
                {
                    // A nonzero error id, or a client id that differs from the expected one, still
                    // sets tokenRecieved so the wait ends. It also leaves an error in lblError,
                    // which stops the detail request. The expected id is the logged-in client for
                    // operators, else the typed box.
                    if (ObjTGR.RespHeader.ErrorId == 0)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            lsTempClientId = clsVariables.gstrClientId;
                        else
                            lsTempClientId = txtClientId.Text.Trim();

                        // ClientId arrives as a char array and is turned into a trimmed string for
                        // the comparison.
                        if (new string(ObjTGR.ClientId).Trim() == lsTempClientId)
                        {
                            lblError.Text = ("");
                            tokenRecieved = true;
                            RandomTokenGen = ObjTGR.Token;
                        }
                        else
                        {
                            lblError.Text = ("Problem in token generation.Contact system admin.");
                            lblError.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        lblError.Text = ("There is some problem in token generation. Contact System Admin.");
                        lblError.Visible = true;
                        tokenRecieved = true;
                    }
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "ITS_Token_Received", exc, string.Empty, EnumCriticality.Error);
            }
        }

        /// <summary>
        /// Runs on every close, including the one started by UnloadForm. It removes the socket
        /// handlers, releases the form from the MDI window and clears its reference; unlike
        /// UnloadForm, it does not call Close.
        /// </summary>
        private void frmGTDOrderBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                mobjSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_OM_CONFIRMATION_RESP_Recieved);
                mobjSock.TC_INT_EQU_ORDER_CANCEL_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_CANCEL_RSP_Recieved);
                mobjSock.TC_INT_OC_CONFIRMATION_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSock_TC_INT_OC_CONFIRMATION_RESP_Recieved);
                mobjSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSock_TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjSock.TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received);
                mobjSock.TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received);
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.CloseInvokedForms(Name);
                clsMain.gobjFrmMdi.gobjfrmGTDOrderBook = null;

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, Name, "frmGTDOrderBook_FormClosed", exc, string.Empty);
            }
        }

        /// <summary>
        /// Changing the product filter clears the status text and resets the query caption to Go.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = string.Empty;
                btnOk.Text = mstrGo;
               
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CONSOLE, Name, "cboProduct_SelectedIndexChanged", exc, "", EnumCriticality.Error);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnclose;
        public FarPoint.Win.Spread.FpSpread fpsGtdOrderBook;
        private FarPoint.Win.Spread.SheetView fpsGtdOrderBook_Sheet1;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnViewDetails;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblSymbol;
        /// <summary>
        /// As a drop-down list, its text is always one of the items added in PopulateOrderStatus,
        /// which the status switch relies on.
        /// </summary>
        private System.Windows.Forms.ComboBox cboOrderStatus;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Red status line shared by validation errors, progress text and token errors. Most
        /// handlers clear it before acting.
        /// </summary>
        private System.Windows.Forms.Label lblError;
        /// <summary>
        /// Password box, hidden by default. In this form only enable_disablePassword and
        /// ValidatePassword change it.
        /// </summary>
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblProduct;

        /// <summary>
        /// Disposes the designer component container, when one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and sets the read-only grid mode. Enter triggers btnOk through
        /// AcceptButton, and Escape triggers btnclose through CancelButton, which runs UnloadForm.
        /// The Load and FormClosed handlers are also attached here.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.FlatScrollBarRenderer flatScrollBarRenderer1 = new FarPoint.Win.Spread.FlatScrollBarRenderer();
            FarPoint.Win.Spread.FlatScrollBarRenderer flatScrollBarRenderer2 = new FarPoint.Win.Spread.FlatScrollBarRenderer();
            this.btnclose = new System.Windows.Forms.Button();
            this.fpsGtdOrderBook = new FarPoint.Win.Spread.FpSpread();
            this.fpsGtdOrderBook_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnViewDetails = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.cboOrderStatus = new System.Windows.Forms.ComboBox();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExch = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.lblPwd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpsGtdOrderBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsGtdOrderBook_Sheet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnclose
            // 
            this.btnclose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnclose.Location = new System.Drawing.Point(789, 240);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(81, 23);
            this.btnclose.TabIndex = 10;
            this.btnclose.Text = "Clos&e";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // fpsGtdOrderBook
            // 
            this.fpsGtdOrderBook.AccessibleDescription = "fpsSIPSecurties, Sheet1, Row 0, Column 0, ";
            this.fpsGtdOrderBook.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsGtdOrderBook.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpsGtdOrderBook.HorizontalScrollBar.Name = "";
            flatScrollBarRenderer1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            flatScrollBarRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            flatScrollBarRenderer1.BorderActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            flatScrollBarRenderer1.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.fpsGtdOrderBook.HorizontalScrollBar.Renderer = flatScrollBarRenderer1;
            this.fpsGtdOrderBook.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsGtdOrderBook.Location = new System.Drawing.Point(0, 56);
            this.fpsGtdOrderBook.Name = "fpsGtdOrderBook";
            this.fpsGtdOrderBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsGtdOrderBook_Sheet1});
            this.fpsGtdOrderBook.Size = new System.Drawing.Size(875, 177);
            this.fpsGtdOrderBook.TabIndex = 6;
            this.fpsGtdOrderBook.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpsGtdOrderBook.VerticalScrollBar.Name = "";
            flatScrollBarRenderer2.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            flatScrollBarRenderer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            flatScrollBarRenderer2.BorderActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            flatScrollBarRenderer2.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.fpsGtdOrderBook.VerticalScrollBar.Renderer = flatScrollBarRenderer2;
            this.fpsGtdOrderBook.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsGtdOrderBook.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpsGtdOrderBook_LeaveCell);
            this.fpsGtdOrderBook.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsGtdOrderBook_CellClick);
            // 
            // fpsGtdOrderBook_Sheet1
            // 
            this.fpsGtdOrderBook_Sheet1.Reset();
            this.fpsGtdOrderBook_Sheet1.SheetName = "Sheet1";
            this.fpsGtdOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsGtdOrderBook_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.DefaultStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpsGtdOrderBook_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsGtdOrderBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsGtdOrderBook_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.RowHeader.Visible = false;
            this.fpsGtdOrderBook_Sheet1.Rows.Default.Height = 18F;
            this.fpsGtdOrderBook_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsGtdOrderBook_Sheet1.SheetCornerStyle.Locked = false;
            this.fpsGtdOrderBook_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsGtdOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(584, 240);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(95, 23);
            this.btnModify.TabIndex = 8;
            this.btnModify.Text = "Order &Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.Location = new System.Drawing.Point(475, 240);
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.Size = new System.Drawing.Size(99, 23);
            this.btnViewDetails.TabIndex = 7;
            this.btnViewDetails.Text = "&View Details";
            this.btnViewDetails.UseVisualStyleBackColor = true;
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(687, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Order &Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboProduct);
            this.panel1.Controls.Add(this.lblProduct);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.cboOrderStatus);
            this.panel1.Controls.Add(this.lblOrderStatus);
            this.panel1.Controls.Add(this.txtSymbol);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.txtClientId);
            this.panel1.Controls.Add(this.lblClientId);
            this.panel1.Controls.Add(this.cboExch);
            this.panel1.Controls.Add(this.lblExch);
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(875, 45);
            this.panel1.TabIndex = 23;
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(672, 11);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(92, 21);
            this.cboProduct.TabIndex = 5;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.ForeColor = System.Drawing.Color.Black;
            this.lblProduct.Location = new System.Drawing.Point(619, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(50, 13);
            this.lblProduct.TabIndex = 32;
            this.lblProduct.Text = "Product";
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(775, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(93, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cboOrderStatus
            // 
            this.cboOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrderStatus.FormattingEnabled = true;
            this.cboOrderStatus.Location = new System.Drawing.Point(500, 11);
            this.cboOrderStatus.Name = "cboOrderStatus";
            this.cboOrderStatus.Size = new System.Drawing.Size(116, 21);
            this.cboOrderStatus.TabIndex = 4;
            this.cboOrderStatus.SelectedIndexChanged += new System.EventHandler(this.cboOrderStatus_SelectedIndexChanged);
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderStatus.ForeColor = System.Drawing.Color.Black;
            this.lblOrderStatus.Location = new System.Drawing.Point(417, 15);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(80, 13);
            this.lblOrderStatus.TabIndex = 30;
            this.lblOrderStatus.Text = "Order Status";
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.Location = new System.Drawing.Point(301, 11);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(113, 21);
            this.txtSymbol.TabIndex = 3;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_KeyPress);
            this.txtSymbol.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbol_MouseDoubleClick);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.Color.Black;
            this.lblSymbol.Location = new System.Drawing.Point(248, 15);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 28;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(65, 11);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(88, 21);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.ForeColor = System.Drawing.Color.Black;
            this.lblClientId.Location = new System.Drawing.Point(6, 15);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 25;
            this.lblClientId.Text = "Client Id";
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(193, 11);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(52, 21);
            this.cboExch.TabIndex = 2;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.ForeColor = System.Drawing.Color.Black;
            this.lblExch.Location = new System.Drawing.Point(156, 15);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 1;
            this.lblExch.Text = "Exch";
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(5, 236);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(292, 31);
            this.lblError.TabIndex = 39;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(372, 241);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(100, 21);
            this.txtPwd.TabIndex = 7;
            this.txtPwd.Visible = false;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(304, 245);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(61, 13);
            this.lblPwd.TabIndex = 215;
            this.lblPwd.Text = "Password";
            this.lblPwd.Visible = false;
            // 
            // frmGTDOrderBook
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnclose;
            this.ClientSize = new System.Drawing.Size(875, 269);
            this.ControlBox = false;
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnViewDetails);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.fpsGtdOrderBook);
            this.Controls.Add(this.btnclose);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGTDOrderBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "GTDt Order Book";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGTDOrderBook_FormClosed);
            this.Load += new System.EventHandler(this.frmGTDOrderBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpsGtdOrderBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsGtdOrderBook_Sheet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

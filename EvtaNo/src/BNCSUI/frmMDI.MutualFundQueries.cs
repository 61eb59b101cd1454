/*
 * Partial frmMDI code that opens, reopens and closes the mutual fund windows and handles one
 * socket response. Most handlers follow one pattern: close any live instance, clear its field,
 * build a new form with the shared mobjSocketLayer, make the MDI its owner and show it. Flags in
 * clsVariables record which windows are loaded, and several methods check both the flag and the
 * field. The holder-details socket handler gathers header, data and trailer messages in
 * mlstArrOWSMFHolder and passes the list on when the trailer arrives. Each method catches its
 * exceptions and logs them to the OD log file instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Class that defines the Menu Part for the Main MDI
    /// </summary>
    public partial class frmMDI : Form
    {
        /// <summary>
        /// To Open the Order Entry Screen from SIPSWP Query Screen
        /// </summary>
        public void OpenOrderEntryFromSIPSWP(string lsAMCId, string lsSchemeId, string lsFolio, char chSIPSWPIndicator, string lsSchemeName, string ClientId, string exch)
        {
            try
            {
                // When the flag says the form is loaded, the old window is closed and the
                // reference is dropped.
                if (clsVariables.isSIPSWPOrderEntryLoaded)
                {
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry?.Close();
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                    clsVariables.isSIPSWPOrderEntryLoaded = false;
                }
                // The flag may be false while a reference is still held. This block closes that
                // instance as well, so the check below always finds the field null.
                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                {
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                }
                if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry == null)
                {                 
                    // A new order entry form is built on every call. It shares the MDI's socket
                    // layer and is owned by the MDI, so it stays above the MDI window.
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Owner = clsMain.gobjFrmMdi;

                    // An empty exchange stops the method here. The form has already been created
                    // at this point but has not been populated or shown, and
                    // isSIPSWPOrderEntryLoaded stays false.
                    if (exch == string.Empty)
                    {
                        MessageBox.Show("Scheme is not active on any exchange", "Order entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    
		    // The client id is written before PopulateFromPlaceRequest runs and written again
		    // after Show, so the box holds ClientId once the form is visible.
		    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtClientId.Text = ClientId;
                    // AMC and scheme ids are trimmed before the lookup. The scheme name and the
                    // SIP/SWP indicator are passed through unchanged.
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.PopulateFromPlaceRequest(lsAMCId.Trim(), lsSchemeId.Trim(), lsSchemeName, chSIPSWPIndicator, exch);
                    // A non-empty scheme id box after population is the test that the scheme was
                    // found. An empty box leads to the database warning instead of showing the
                    // form.
                    if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtSchID.Text != string.Empty)
                    {
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Show();
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtClientId.Text = ClientId;

                        // The folio is added as a combo item and index 0 is then selected. Index 0
                        // is this folio only when the combo was empty before the Add.
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cboFolio.Items.Add(lsFolio);

                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.cboFolio.SelectedIndex = 0;

			clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtClientId.Text = ClientId;                
		        // The client id box is locked, so an order opened from the query screen stays tied
		        // to the client that was passed in.
		        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.txtClientId.Enabled = false;
                        // The loaded flag is set only on this success path. After a warning, the
                        // next call finds the flag false and closes the form through the
                        // null-check branch.
                        clsVariables.isSIPSWPOrderEntryLoaded = true;
                    }
                    else
                    {
                        MessageBox.Show("Scheme Details are not available in Database", "Order entry", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
            catch (Exception ex)
            {

                // Exceptions are logged with the method name and swallowed, so the query screen
                // that calls this is not interrupted.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "OpenOrderEntryFromSIPSWP", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// To Open the Client List from Main MDI
        /// </summary>
        public void OpenClientListFromAddHoc(int FormNumber, string clientId)
        {
            // Only user type 'T' can open the ad-hoc client list. For any other user type the call
            // does nothing.
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    // The same close-then-recreate pattern as the order entry form: the flag and
                    // the field are checked separately, then a fresh list form is built.
                    if (clsVariables.isClientListLoaded)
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
                        // The calling form's number and the client id are set on the list before
                        // Show, so the list already has them when it opens.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = FormNumber;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = clientId;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        // Focus goes to the client name box so the user can type a search straight
                        // away.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception ex)
                {

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "OpenClientListFromAddHoc", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
                }

            }
        }

        /// <summary>
        /// To Close the Client List Ad-hoc 
        /// </summary>
        public void CloseClientListFromAddHoc()
        {
            try
            {

                // The form is closed only while the flag says it is loaded. When the flag is
                // false, the field is left as it is.
                if (clsVariables.isClientListLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                    clsVariables.isClientListLoaded = false;
                    clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "CloseClientListFromAddHoc", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }

        }

        /// <summary>
        /// Entry point for setting the Client ID from the Client List Ad-hoc; it does nothing.
        /// </summary>
        public void SetClientIDInAddHoc(int FormNumber)
        {
        }

        /// <summary>
        /// To Unload Query Unit Holding
        /// </summary>
        public void UnloadQueryUnitHolding()
        {
            try
            {
                // Unloading is left to the query unit holding form itself. Any exception it
                // throws, including one from a null field, is logged.
                clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.UnloadForm();
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "UnloadQueryUnitHolding", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// To call on Key Press
        /// </summary>
        public void CallKeyPress(string key)
        {
            // Keys E, R and D work only for user type 'T' or when a client id is set. Key N is
            // outside this check and works for every user.
            if (clsBALCommon.gobjclsLogin.UserType == 'T' || clsVariables.gstrClientId != string.Empty)
            {
                // Keys are compared case-sensitively against single capital letters. For example,
                // "e" or any other key matches nothing here and has no effect.
                if (key == "E")
                {
                    mnuMFOrderEntry.ShowDropDown();
                    // AutoSize is set after the drop-down has already been opened.
                    mnuMFOrderEntry.AutoSize = true;
                }
                else if (key == "R")
                {
                    mnuQueryMF.ShowDropDown();
                }
                else if (key == "D")
                {
                    // D runs the hold-release menu item's click handler instead of opening a
                    // drop-down.
                    mnuHoldRel.PerformClick();
                }
            }

            if (key == "N")
            {
                mnuMarketwatchMF.ShowDropDown();
            }
        }

        /// <summary>
        /// To populate Bank Details On Client Login
        /// </summary>
        public void PopulateBankDetailsOnClientLogin()
        {
            try
            {
                // Runs only for the operator-speedex user type with a client id that is neither
                // empty nor null.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrClientId != string.Empty && clsVariables.gstrClientId != null)
                {
                    string strValue = string.Empty;
                    // The client type comes back through the out parameter and is stored globally
                    // for later screens.
                    clsBALCommon.gobjclsFunction.GetClientType_OnMDILoad(out strValue);
                    clsVariables.gstrOWSClientType = strValue;

                    // Takes the single character at index 2 of the client privilege string. A
                    // string shorter than three characters throws ArgumentOutOfRangeException,
                    // which is logged, and the bank and DP maps below are then not refreshed.
                    clsVariables.gstrHoldRel = clsVariables.gstrOwsClientPrivilege.Substring(2, 1);

                    // The bank and DP code-to-name maps are refreshed after the client fields are
                    // set.
                    clsBALCommon.gobjclsFunction.RefreshBankCodeNameMap();
                    clsBALCommon.gobjclsFunction.RefreshDPCodeNameMap();
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "PopulateBankDetailsOnClientLogin", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }

        }

        /// <summary>
        /// Shows the nfofmp list mf.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        private void nFOFMPListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PopulateNFOFMPList returns the row count through this variable, and the count
            // decides whether the form is shown.
            int intNFOFMPCount = 0;
    
            try
            {
                // Both branches close the existing list. The else-if branch handles a form that is
                // still referenced while the flag is false.
                if (clsVariables.isNFOFMPLoaded)
                {
                    clsVariables.isNFOFMPLoaded = false;
                    clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF = null;
                }
                else if (clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF != null)
                {
                    clsVariables.isNFOFMPLoaded = false;
                    clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF = new frmNFOFMP(mobjSocketLayer);
                    gobjfrmNFOFMPListMF.Owner = this;
                    gobjfrmNFOFMPListMF.ShowInTaskbar = false;
                    gobjfrmNFOFMPListMF.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.PopulateNFOFMPList(out intNFOFMPCount);
                    // With zero rows the form stays created but hidden and the flag stays false.
                    // The next click closes it through the else-if branch above.
                    if (intNFOFMPCount > 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNFOFMPListMF.Show();
                        clsVariables.isNFOFMPLoaded = true;
                    }
                    else
                    {
                        MessageBox.Show("No Data Found.", "Trader Workstation", MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "nFOFMPListToolStripMenuItem_Click", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// Shows the place request mf.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        private void mnuPlaceRequest_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens for the operator-speedex user type with a non-empty, non-null client id,
                // or for user type 'T'.
                if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrClientId != string.Empty && clsVariables.gstrClientId != null) || clsBALCommon.gobjclsLogin.UserType=='T')
                {
                    // PlaceRequestClick(false) is expected to create or reuse
                    // gobjfrmPlaceRequestMF. Each later step checks for null in case it did not.
                    PlaceRequestClick(false);

                    if (gobjfrmPlaceRequestMF != null)
                    {
                        gobjfrmPlaceRequestMF.btnRedeem.Visible = true;
                        gobjfrmPlaceRequestMF.btPurchase.Visible = true;
                    }
                    // The SIP and SWP buttons are made visible only when distribution is allowed.
                    // Otherwise they keep whatever state PlaceRequestClick gave them.
                    if (clsVariables.gbDistributionAllowed)
                    {
                        if (gobjfrmPlaceRequestMF != null)
                        {
                            gobjfrmPlaceRequestMF.btnSIP.Visible = true;
                            gobjfrmPlaceRequestMF.btnSWP.Visible = true;
                        }
                    }
                    if (gobjfrmPlaceRequestMF != null)
                    {
                        // The place request form is activated last, after all button visibility
                        // has been set.
                        gobjfrmPlaceRequestMF.Activate();
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "mnuPlaceRequest_Click", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// To Open the Query MF Form
        /// </summary>
        public void OpenfrmQueryMF()
        {
            try
            {
                // A new query form is created on every call.
                gobjfrmQueryMF = new frmQuery(mobjSocketLayer);
                gobjfrmQueryMF.Owner = clsMain.gobjFrmMdi;
                gobjfrmQueryMF.ShowInTaskbar = false;
                // The pending orders flag is cleared here, because the pending orders form is
                // closed at the end of this method.
                clsVariables.isPendingOrdersLoaded = false;

                // An open order entry form is closed and its reference dropped before the query
                // form is shown.
                if (clsVariables.isOrderEntryLoaded)
                {
                    clsVariables.isOrderEntryLoaded = false;
                    gobjfrmOrderEntryMF.Close();
                    gobjfrmOrderEntryMF = null;
                }


                clsVariables.isQueryLoaded = true;
                gobjfrmQueryMF.Show();
                gobjfrmQueryMF.cmbExcgId.Focus();
                // The pending orders form must still be open here. It fills in the new query form
                // and is then closed. If the field is null, the exception is logged after the
                // query form is already visible.
                gobjfrmPendingOrdersMF.generateQueryForm(gobjfrmQueryMF);
                gobjfrmPendingOrdersMF.Close();
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "OpenfrmQueryMF", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// Shows the cash flow.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        private void mnuCashFlow_Click(object sender, EventArgs e)
        {
            try
            {
                // An existing cash flow form is always closed, so every click opens a new
                // instance. No loaded flag is kept for this form.
                if (clsMain.gobjFrmMdi.gobjfrmCashFlow != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCashFlow.Close();
                    clsMain.gobjFrmMdi.gobjfrmCashFlow = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmCashFlow == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCashFlow = new frmCashFlow(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmCashFlow.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmCashFlow.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmCashFlow.Show();
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "mnuCashFlow_Click", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// Shows the Dividend Query.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The EventArgs instance containing the event data.</param>
        private void mnuDividendQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Same close-and-recreate pattern as cash flow: each click replaces any open
                // dividend book query.
                if (clsMain.gobjFrmMdi.gobjfrmDividendBookQuery != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.Close();
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmDividendBookQuery == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery = new frmDividendBookQuery(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.Show();
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "mnuDividendQuery_Click", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        /// <summary>
        /// To Open the Scheme List
        /// </summary>
        private void mnuSchemeList_Click(object sender, EventArgs e)
        {
            try
            {

                // Same close-and-recreate pattern: each click replaces any open scheme list with a
                // new one.
                if (clsMain.gobjFrmMdi.gobjfrmMFSchemeList != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFSchemeList.Close();
                    clsMain.gobjFrmMdi.gobjfrmMFSchemeList = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmMFSchemeList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFSchemeList = new frmMFSchemeList(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmMFSchemeList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmMFSchemeList.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmMFSchemeList.Show();
                }

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "mnuSchemeList_Click", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        #region socket_TC_INT_MFD_HOLDER_DETAILS_RESP_Received
        /// <summary>
        /// Fires on Event TC_INT_MFD_HOLDER_DETAILS_RESP_Received() to Process TC INT MFD Holder Details RESP
        /// </summary>
        private void mobjSocketLayer_TC_INT_MFD_HOLDER_DETAILS_RESP_Received(byte[] data)
        {
            try
            {
                // The raw socket bytes are converted into the response structure, and Twiddle is
                // applied before any field is read.
                MFD_HOLDER_DETAILS_RESP objStructINTMFHoldResp = new MFD_HOLDER_DETAILS_RESP();
                objStructINTMFHoldResp = (MFD_HOLDER_DETAILS_RESP)clsBALCommon.ConvertByteTOStructure(data, (objStructINTMFHoldResp).GetType());
                objStructINTMFHoldResp.Twiddle();

                // The list is created lazily on the first message and kept for the whole header,
                // data and trailer sequence.
                if (mlstArrOWSMFHolder == null)
                {
                    mlstArrOWSMFHolder = new List<MFD_HOLDER_DETAILS_RESP>();
                }
                #region Check for OWS Error
                // Only messages with ErrorId 0 are handled. A message with any other ErrorId is
                // dropped without logging.
                if (objStructINTMFHoldResp.IntRespHeader.ErrorId == 0)
                {
                    #region Header
                    // A header starts a new batch, so records left from an earlier batch are
                    // cleared first.
                    if (objStructINTMFHoldResp.NoofRecs > 0 && objStructINTMFHoldResp.MsgType.ToString() == "H") //If No of records > 0 then MsgType will be "H" means Header
                    {
                        mlstArrOWSMFHolder.Clear();
                        // Capacity is set to one less than NoofRecs. For example, NoofRecs 5 gives
                        // capacity 4. NoofRecs > 0 keeps this at 0 or more, and the list is empty
                        // after Clear, so the setter does not throw.
                        mlstArrOWSMFHolder.Capacity = objStructINTMFHoldResp.NoofRecs - 1; //to allocate memory for Response data

                        mlstArrOWSMFHolder.Add(objStructINTMFHoldResp);//Add to the List
                        mintHolderCount++; // Increment Reponse counter for data loop processing
                    }
                    #endregion Header
                    #region Data
                    else if (objStructINTMFHoldResp.NoofRecs > 0 && objStructINTMFHoldResp.MsgType.ToString() == "D")//If No of records > 0 then MsgType will be "D" means Response Data
                    {
                        // Data messages are appended in arrival order after the header.
                        mlstArrOWSMFHolder.Add(objStructINTMFHoldResp);//Add to the List
                        mintHolderCount++;// Increment Reponse counter for data loop processing
                    }
                    #endregion Data
                    #region Trailer
                    else if (objStructINTMFHoldResp.NoofRecs > 0 && objStructINTMFHoldResp.MsgType.ToString() == "T")//If No of records > 0 then MsgType will be "T" means Response trailer
                    {
                        mlstArrOWSMFHolder.Add(objStructINTMFHoldResp);//Add to the List
                        // The trailer is added to the list and then the counter is reset to zero
                        // for the next batch.
                        mintHolderCount = 0;

                        // The whole batch, header and trailer included, is passed by reference for
                        // the holder details update.
                        clsBALCommon.gobjclsClientAuthentication.TcpUpdateMFHolderDetails(ref mlstArrOWSMFHolder);

                       // Registered holders are reloaded after the update, and then the done flag
                       // is set.
                       clsQueries.GetRegisteredHolders();

                        clsVariables.gblnOWSMFHolderDetailsDone = true;

                        // Clear the Response data
                        mlstArrOWSMFHolder.Clear();
                        // Capacity is dropped to zero after Clear, so the list holds no storage
                        // between batches.
                        mlstArrOWSMFHolder.Capacity = 0;
                    }
                    #endregion Trailer
                    
                }


                #endregion Check for OWS Error
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "mobjSocketLayer_TC_INT_MFD_HOLDER_DETAILS_RESP_Received", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }
        /// <summary>
        /// To Open SIPSWP Query
        /// </summary>
        public void SIPSWPQueryResponse(string ClientId)
        {
            try
            {
                // The first call builds the book form. Later calls, while the flag is true, only
                // re-enable its buttons and rebind its grid.
                if (!clsVariables.isSIPSWPbookLoaded)
                {
                    // A form that is still referenced while the flag is false is closed before the
                    // replacement is built.
                    if (gobjfrmSIPSWPbookMF != null)
                    {
                        gobjfrmSIPSWPbookMF.Close();
                        this.gobjfrmSIPSWPbookMF = null;
                    }

                    gobjfrmSIPSWPbookMF = new frmSIPSWPbook(mobjSocketLayer);

                    gobjfrmSIPSWPbookMF.Owner = clsMain.gobjFrmMdi;
                    gobjfrmSIPSWPbookMF.ShowInTaskbar = false;
                    clsVariables.isSIPSWPbookLoaded = true;
                    // This step reads gobjfrmSIPSWPQueryMF, so the query form must still exist
                    // when the response arrives.
                    this.gobjfrmSIPSWPQueryMF.Cursor = Cursors.Default;
                    this.gobjfrmSIPSWPbookMF.ClientID = ClientId;
                    // The query form's state is saved into the book form here, before the query
                    // form is closed further down.
                    this.gobjfrmSIPSWPbookMF.saveState(this.gobjfrmSIPSWPQueryMF);
                    // Rows are cleared, and the data source is set to null and then to the shared
                    // SIP/SWP book table.
                    gobjfrmSIPSWPbookMF.fpSprSIPSWPBookSheet.Rows.Clear();
                    gobjfrmSIPSWPbookMF.fpSprSIPSWPBook.DataSource = null;
                    gobjfrmSIPSWPbookMF.fpSprSIPSWPBook.DataSource = clsVariables.tblSIPSWPbook;

                    // The query form is closed only after its state has been saved and the book
                    // grid has been bound.
                    if (clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Close();
                    }
                    gobjfrmSIPSWPbookMF.Show();


                }
                else
                {
                    // Reuse path: the buttons and cursor are restored, and the grid is rebound to
                    // the shared table.
                    gobjfrmSIPSWPbookMF.btnRefresh.Enabled = true;
                    gobjfrmSIPSWPbookMF.btnSIPSWPQuery.Enabled = true;
                    gobjfrmSIPSWPbookMF.btnViewDetails.Enabled = true;
                    gobjfrmSIPSWPbookMF.btnModify.Enabled = true;
                    gobjfrmSIPSWPbookMF.btnCancel.Enabled = true;
                    gobjfrmSIPSWPbookMF.fpSprSIPSWPBookSheet.Rows.Clear();
                    gobjfrmSIPSWPbookMF.fpSprSIPSWPBook.DataSource = null;
                    gobjfrmSIPSWPbookMF.fpSprSIPSWPBook.DataSource = clsVariables.tblSIPSWPbook;
                    gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "SIPSWPQueryResponse", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }

        #endregion

        /// <summary>
        /// Opens the collateral window from the menu and reuses the UnloadForm result to decide
        /// whether a new one is needed.
        /// </summary>
        private void mnuCollateral_Click(object sender, EventArgs e)
        {
            try
            {
                // UnloadForm is skipped for a form that is already disposed, and the field is
                // cleared instead. After UnloadForm runs, the field is non-null only if UnloadForm
                // left it set, and then no new form is made.
                if (gobjfrmCollaterals != null && !gobjfrmCollaterals.IsDisposed)
                {
                    gobjfrmCollaterals.UnloadForm();
                }
                else
                {
                    gobjfrmCollaterals = null;
                }

                if (gobjfrmCollaterals == null)
                {
                    // The new collateral form is owned by this MDI, centred on screen, shown and
                    // given focus.
                    gobjfrmCollaterals = new frmCollaterals(mobjSocketLayer);
                    gobjfrmCollaterals.Owner = this;
                    gobjfrmCollaterals.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmCollaterals.Show();
                    gobjfrmCollaterals.Focus();
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ODLogFile,
                        "frmMDI", "mnuCollateral_Click", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Black,
                        string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);
            }
        }
    }
}

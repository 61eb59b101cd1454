/*
 * Sets up and drives the client and scheme fields of the SIP/SWP order-entry screen. It fills the
 * frequency list from a scheme query, lays out the form by user type, by the SIP or SWP choice and
 * by clsVariables.gnOrderType, and handles the client ID box's events. The shared table
 * clsVariables.tblFolioDetails is the common source for the folio, holder, settlement, nominee and
 * holder-type combos: each path clears or extends it, may call SendFolioRequest after resetting
 * isFolioRespReceived, then copies the table and loads one combo per column. InitialSettings reads
 * cboSIPSWP, so that combo must already be set before it runs. SubscribeEvents and
 * UnSubscribeEvents attach and detach the same three socket handlers, and OnSendData passes
 * outgoing bytes to the MDI parent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Text.RegularExpressions;


namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPOrderEntry : Form
    {
        #region SIP/SWP screen designing
        /// <summary>
        /// Fills cmbFrequency with a label for each frequency code stored for the given scheme and
        /// SIP/SWP indicator, then picks a default. Items are appended to whatever the combo
        /// already holds.
        /// </summary>
        private void PopulateFrequencyType(string lsSchemeId, string SipSwpindicator)
        {
            try
            {
                // Null arguments become empty strings and each single quote is doubled inside the
                // literal, so a scheme id AB'C is sent as 'AB''C'. DISTINCT gives at most one row
                // per stored code.
                string lsSql = "select Distinct MSM_FREQUENCY_TYPE from MFD_SIP_MASTER where MSM_SCHEME_ID = " + "'" + (lsSchemeId ?? string.Empty).Replace("'", "''") + "' and " +

                    " MSM_SIP_SWP_TYPE = " + "'" + (SipSwpindicator ?? string.Empty).Replace("'", "''") + "' ";
                DataTable ldtFreq = new DataTable();
                ldtFreq = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSql);
                // A null or empty result adds nothing and leaves the current selection as it was.
                if (ldtFreq != null)
                {
                    if (ldtFreq.Rows.Count > 0)
                    {
                        foreach (DataRow drFreq in ldtFreq.Rows)
                        {
                            // Codes are upper-cased before the comparison, so both m and M map to
                            // MONTHLY. A code outside D, M, Q, H, Y, W and F adds no item.
                            if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "D")
                            {
                                cmbFrequency.Items.Add("DAILY");
                            }
                            else if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "M")
                            {
                                cmbFrequency.Items.Add("MONTHLY");
                            }
                            else if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "Q")
                            {
                                cmbFrequency.Items.Add("QUARTERLY");
                            }
                            else if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "H")
                            {
                                cmbFrequency.Items.Add("HALF YEARLY");
                            }
                            else if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "Y")
                            {
                                cmbFrequency.Items.Add("YEARLY");
                            }
                            else if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "W")
                            {
                                cmbFrequency.Items.Add("WEEKLY");
                            }
                            else if ((drFreq["MSM_FREQUENCY_TYPE"].ToString().ToUpper()) == "F")
                            {
                                cmbFrequency.Items.Add("FORTNIGHTLY");
                            }

                        }
                        // MONTHLY is the default whenever the scheme offers it. For example, rows
                        // Q and M give QUARTERLY and MONTHLY, with MONTHLY selected. Otherwise the
                        // first item added is selected.
                        if (cmbFrequency.Items.Contains(("MONTHLY")))
                        {
                            cmbFrequency.Text = "MONTHLY";
                        }
                        else
                        {
                            cmbFrequency.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any failure is only logged to file. Items added before the failure stay in the
                // combo.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                           "frmSIPSWPOrderEntry",
                                                                                           "PopulateFrequencyType",
                                                                                           objEx, string.Empty,
                                                                                           clsConstantsEnums.EnumCriticality.Error,
                                                                                           clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                           string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        #endregion


        /// <summary>
        /// Lays out the form for the current user and order. It branches on user type (the Speedex
        /// operator or others), then on SIP or SWP, then on clsVariables.gnOrderType 1 or 2. It
        /// rebuilds the folio table and combos, sets panel colours and field limits, and ends with
        /// one last pass that decides whether the settlement-type controls are shown.
        /// </summary>
        private void InitialSettings()
        {
            lblErrMsg.Text = string.Empty;
            // The scheme id label and box stay hidden on every path through this method.
            lblSchId.Visible = false;
            txtSchID.Visible = false;

            try
            {
                #region initial values
                // These values fill the placeholder "New" folio row added below. Several of them
                // are never given a different value.
                string sfolio = string.Empty;
                string sholder1 = string.Empty;
                string sholder2 = string.Empty;
                string ssettlement = string.Empty;
                string sHoderType = string.Empty;

                string sFistnomineeName = string.Empty;
                string sSecondNomineeNme = string.Empty;
                string sthirdNomineeName = string.Empty;
                string sRelationname = string.Empty;
                int nFirstnPer = 0;
                int nSecondPer = 0;
                int nThirdnperr = 0;
                #endregion

                #region setting for Speedex User

                // Speedex operator path: the client id comes from the global session, not from
                // user input, and the retain option is hidden.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    chkRetain.Visible = false;

                    // Only an NR client type shows the settlement-type controls and loads the NRI
                    // settlement list into cboSettType.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        lblSettType.Visible = true;
                        cboSettType.Visible = true;

                        clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref this.cboSettType);

                        // Reads cboSIPSWP.SelectedValue. If that is null, ToString throws and the
                        // catch at the end skips all remaining setup. NRIClientSettlementID is set
                        // only when validation succeeds.
                        if (clsBALCommon.gobjclsFunction.ValidateEntitySettlementType(this.cboSIPSWP.SelectedValue.ToString(), clsVariables.gstrClientId, NRISettID))
                        {
                            NRIClientSettlementID = Convert.ToInt16(NRISettID);
                        }
                    }

                    this.txtClientId.Text = clsVariables.gstrClientId;
                    this.txtClientId.ReadOnly = true;
                    // A folio request goes out only when the form was not opened from the unit
                    // holding screen. The received flag is cleared first so the next response is
                    // treated as new.
                    if (!clsVariables.isInvokdedFromUnitHolding)
                    {
                        clsVariables.isFolioRespReceived = false;
                        SendFolioRequest();
                    }


                    // The combos and the shared folio table are emptied right after the request is
                    // sent, and then rebuilt from the placeholder row below.
                    cboFolio.Items.Clear();
                    cboHolder2.Items.Clear();
                    cboHolder3.Items.Clear();
                    cboHolderType.Items.Clear();

                    clsVariables.tblFolioDetails.Rows.Clear();
                    sfolio = "--";

                    sholder2 = "--";
                    // Only SIP gets the synthetic "New" row, so SWP leaves the folio combos empty
                    // here. The row's columns are: 0 "New", 1 and 2 "--", 3 the settlement text, 4
                    // "P", 5–7 empty nominee names, 8–10 empty relations, 11–13 zero percentages,
                    // 14 "--".
                    if (cboSIPSWP.Text == "SIP")
                    {
                        clsVariables.tblFolioDetails.Rows.Add("New", sfolio, sholder2, cboSettType.Text.Trim(), "P", sFistnomineeName, sSecondNomineeNme,
                            sthirdNomineeName, sRelationname, sRelationname, sRelationname,
                         nFirstnPer, nSecondPer, nThirdnperr, sholder2);
                    }

                    // The loop works on a snapshot of the shared table taken at this point.
                    System.Data.DataTable dtFolioDetails = clsVariables.tblFolioDetails.Copy();

                    for (int index = 0; index < dtFolioDetails.Rows.Count; index++)
                    {
                        // Column map used by every combo-filling loop in this file: 0 folio, 1
                        // second holder, 2 third holder, 3 settlement type, 14 holder type.
                        cboFolio.Items.Add(dtFolioDetails.Rows[index][0].ToString());
                        cboHolder2.Items.Add(dtFolioDetails.Rows[index][1].ToString());
                        cboHolder3.Items.Add(dtFolioDetails.Rows[index][2].ToString());
                        // Settlement values are appended after any list that GetNRISettlemetType
                        // already loaded into cboSettType.
                        this.cboSettType.Items.Add(dtFolioDetails.Rows[index][3].ToString());
                        cboHolderType.Items.Add(dtFolioDetails.Rows[index][14].ToString());

                    }

                    // With the SIP placeholder row, the first item and therefore the selection is
                    // "New".
                    if (cboFolio.Items.Count > 0)
                    {
                        this.cboFolio.Text = cboFolio.Items[0].ToString();

                    }
                }
                #endregion
                #region setting for Trader

                else
                {
                    // Non-Speedex path: the client id box stays editable and the retain option is
                    // shown. The combos are not cleared here.
                    this.txtClientId.ReadOnly = false;
                    chkRetain.Visible = true;
                    if (!clsVariables.isInvokdedFromUnitHolding)
                    {
                        // In this path a folio request is sent only for gnOrderType 2, and only
                        // when the form was not opened from unit holding.
                        if (clsVariables.gnOrderType == 2)
                        {
                            clsVariables.isFolioRespReceived = false;
                            SendFolioRequest();
                        }
                    }
                    // The placeholders are still empty strings here, so columns 1, 2 and 14 of
                    // this row are empty rather than "--" as in the Speedex path.
                    if (cboSIPSWP.Text == "SIP")
                    {
                        clsVariables.tblFolioDetails.Rows.Add("New", sfolio, sholder2, cboSettType.Text.Trim(), "P", sFistnomineeName, sSecondNomineeNme,
                           sthirdNomineeName, sRelationname, sRelationname, sRelationname,
                         nFirstnPer, nSecondPer, nThirdnperr, sholder2);
                    }
                    #region Folio Details

                    // The combos, including the three nominee combos (columns 5–7), are filled
                    // only when gnOrderType is 2.
                    if (clsVariables.gnOrderType == 2)
                    {
                        System.Data.DataTable dtFolioDetails = clsVariables.tblFolioDetails.Copy();

                        for (int index = 0; index < dtFolioDetails.Rows.Count; index++)
                        {
                            cboFolio.Items.Add(dtFolioDetails.Rows[index][0].ToString());
                            cboHolder2.Items.Add(dtFolioDetails.Rows[index][1].ToString());
                            cboHolder3.Items.Add(dtFolioDetails.Rows[index][2].ToString());
                            this.cboSettType.Items.Add(dtFolioDetails.Rows[index][3].ToString());
                            this.cboFirstNomineeName.Items.Add(dtFolioDetails.Rows[index][5].ToString());
                            this.cboSecondNomineeNme.Items.Add(dtFolioDetails.Rows[index][6].ToString());
                            this.cboThirdNomineeName.Items.Add(dtFolioDetails.Rows[index][7].ToString());
                            this.cboHolderType.Items.Add(dtFolioDetails.Rows[index][14].ToString());
                        }
                    }
                    #endregion
                }
                #endregion
                #region Purchase/Redeem Screen Design
                // SIP layout: purchase panel in the buy colour, redeem panel hidden, minimum
                // purchase fields locked, exit load hidden.
                if ((this.cboSIPSWP.Text == "SIP"))
                {
                    // For gnOrderType 2 the client id is locked for every user type, and the
                    // button reads Modify. A 'T' user also loses the retain checkbox.
                    if (clsVariables.gnOrderType == 2)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            this.txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                            
                        }
                        this.btnSIPSWP.Text = "Modify";
                        this.txtClientId.Enabled = false;
                    }
                    else if (clsVariables.gnOrderType == 1 && clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        if (!clsVariables.isInvokdedFromUnitHolding)
                        {
                            this.txtClientId.Enabled = true;
                            chkRetain.Enabled = true;
                            // When a retained client exists, it is put back in the box and
                            // txtClientId_Leave is called directly. That runs the same validation
                            // and folio request as when the user leaves the field.
                            if (!string.IsNullOrEmpty(clsVariables.gsSIPRetainedClient))
                            {
                                this.txtClientId.Text = clsVariables.gsSIPRetainedClient;
                                if (this.txtClientId.Text != string.Empty)
                                {
                                    EventArgs evnt = new EventArgs();
                                    this.txtClientId_Leave(this, evnt);
                                }
                                chkRetain.Checked = true;
                            }
                            else
                            {
                                chkRetain.Checked = false;
                            }
                        }
                        else
                        {
                            this.txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                        }
                    }

                    // Both the form and the purchase panel use the buy colour.
                    this.BackColor = clsVariables.buyColor;

                    this.pnlPurchase.BackColor = clsVariables.buyColor;
                    this.pnlRedeem.Visible = false;
                    this.txtMinPurAmt.Enabled = false;
                    this.txtPurchaseMultiple.Enabled = false;
                    this.lblExitloadName.Visible = false;
                    this.lblExitLoad.Visible = false;

                }
                else if (this.cboSIPSWP.Text == "SWP")
                {

                    // SWP follows the same client-id rules as SIP. The difference for gnOrderType
                    // 2 is that only the received flag is reset here, with no request sent.
                    if (clsVariables.gnOrderType == 2)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            this.txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                            
                        }
                        this.btnSIPSWP.Text = "Modify";
                        this.txtClientId.Enabled = false;
                        clsVariables.isFolioRespReceived = false;

                    }
                    else if (clsVariables.gnOrderType == 1 && clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        if (!clsVariables.isInvokdedFromUnitHolding)
                        {
                            this.txtClientId.Enabled = true;
                            chkRetain.Enabled = true;
                            if (!string.IsNullOrEmpty(clsVariables.gsSIPRetainedClient))
                            {
                                this.txtClientId.Text = clsVariables.gsSIPRetainedClient;
                                if (this.txtClientId.Text != string.Empty)
                                {
                                    EventArgs evnt = new EventArgs();
                                    this.txtClientId_Leave(this, evnt);
                                }
                                chkRetain.Checked = true;
                            }
                            else
                            {
                                chkRetain.Checked = false;
                            }
                        }
                        else
                        {
                            this.txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                        }
                    }
                    // Opened from unit holding, the earlier branches skip the folio request, so
                    // SWP sends it here instead.
                    if (clsVariables.isInvokdedFromUnitHolding)
                    {
                        clsVariables.isFolioRespReceived = false;
                        SendFolioRequest();
                    }

                    this.BackColor = clsVariables.sellColor;

                    // A new SWP order (gnOrderType 1) starts with the units option selected.
                    if (clsVariables.gnOrderType == 1)
                    {
                        this.rdUnits.Checked = true;
                    }
                    this.pnlPurchase.Visible = false;
                    this.pnlRedeem.Visible = true;

                    this.pnlRedeem.BackColor = clsVariables.sellColor;

                    // The redeem panel is moved to the purchase panel's position, so both occupy
                    // the same area of the form.
                    this.pnlRedeem.Top = this.pnlPurchase.Top;
                    this.pnlRedeem.Left = this.pnlPurchase.Left;

                    this.txtMinRdmAmt.Enabled = false;
                    this.txtMinUnits.Enabled = false;
                    this.lblExitloadName.Visible = true;
                    this.lblExitLoad.Visible = true;
                }
                #endregion
                // Settings for all paths: client ids are shown in upper case, descriptive scheme
                // fields are read-only, and amounts are capped at 21 characters and units at 23,
                // all right-aligned.
                this.txtClientId.CharacterCasing = CharacterCasing.Upper;
                this.lblErrMsg.Text = string.Empty;
                this.txtSchID.ReadOnly = true;
                this.txtSchemeName.ReadOnly = true;
                this.txtFaceVal.ReadOnly = true;
                this.txtCutoff.ReadOnly = true;
                this.txtNAV.ReadOnly = true;
                this.txtAMCName.ReadOnly = true;
                this.cboSIPSWP.ForeColor = Color.Black;
                this.txtRdmAmt.MaxLength = 21;
                this.txtAmount.MaxLength = 21;
                this.txtUnits.MaxLength = 23;
                this.txtRdmAmt.TextAlign = HorizontalAlignment.Right;
                this.txtAmount.TextAlign = HorizontalAlignment.Right;
                this.txtUnits.TextAlign = HorizontalAlignment.Right;

                // This final pass overrides the settlement-type visibility set earlier. For
                // Speedex it follows the global client type. For a 'T' user it uses the first out
                // value of GetClientType_ExchCliID for the typed client, and an empty box hides
                // the controls.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER
                    && clsVariables.gstrOWSClientType == "NR")
                {
                    cboSettType.Visible = true;
                    lblSettType.Visible = true;
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (txtClientId.Text.Trim() != string.Empty)
                    {
                        string lsClientType = string.Empty;
                        string lsExchCliId = string.Empty;
                        string lsClientId = string.Empty;
                        clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out lsClientType, out lsExchCliId, out lsClientId);
                        if (lsClientType == "NR")
                        {
                            cboSettType.Visible = true;
                            lblSettType.Visible = true;
                        }
                        else
                        {
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged under this method's name. The form is left partly configured.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                           "frmSIPSWPOrderEntry",
                                                                                           "InitialSettings",
                                                                                           objEx, string.Empty,
                                                                                           clsConstantsEnums.EnumCriticality.Error,
                                                                                           clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                           string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }

        #region On Cancel
        /// <summary>
        /// Closes the order-entry instance held by the MDI parent's field, not necessarily this
        /// object. Failures are only logged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();
            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                       "frmSIPSWPOrderEntry",
                                                                                       "btnCancel_Click",
                                                                                       objEx, string.Empty,
                                                                                       clsConstantsEnums.EnumCriticality.Error,
                                                                                       clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                       string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion

        #region SubscribeEvents
        /// <summary>
        /// Attaches the folio-response, internal-error and cancellation handlers to the socket
        /// layer. Nothing is attached when mobjMatrixSock is null.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {

                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnMFDFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);
                    // Cancellation messages are routed to the order-confirmation handler.
                    mobjMatrixSock.OnMFDOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(OnSIPSWPOrderConfReceived);
                }
            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                          "frmSIPSWPbook",
                                                                                          "SubscribeEvents",
                                                                                          objEx, string.Empty,
                                                                                          clsConstantsEnums.EnumCriticality.Error,
                                                                                          clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                          string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }
        #endregion

        #region UnSubscribeEvents
        /// <summary>
        /// Detaches the same three handlers. A new delegate instance still removes the earlier one,
        /// because delegates compare equal when their target and method match.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(OnSIPSWPOrderConfReceived);
                    mobjMatrixSock.OnMFDFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                }
            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                         "frmSIPSWPbook",
                                                                                         "UnSubscribeEvents",
                                                                                         objEx, string.Empty,
                                                                                         clsConstantsEnums.EnumCriticality.Error,
                                                                                         clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                         string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }
        #endregion

        #region Client Textbox
        /// <summary>
        /// Runs on every change to the client id. Each change clears the folio combos and the
        /// shared folio table, then re-reads the client type to set settlement-type visibility and
        /// to update the Speedex type and the retained client.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            cboFolio.Items.Clear();
            cboHolder2.Items.Clear();
            cboHolder3.Items.Clear();
            cboHolderType.Items.Clear();
            clsVariables.tblFolioDetails.Rows.Clear();
            string sholder1 = string.Empty;
            string sholdertype = string.Empty;
            string sPanKyc = string.Empty;

            try
            {
                if (txtClientId.Text.Trim() != string.Empty)
                {
                    // The first out argument receives the value that InitialSettings treats as the
                    // client type, so sPanKyc holds the type, despite its name. An empty box
                    // leaves all three out values empty.
                    clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out sPanKyc, out sholder1, out sholdertype);
                }

                // Only NR shows the settlement-type controls, so an empty or unknown client hides
                // them.
                if (sPanKyc == "NR")
                {
                    lblSettType.Visible = true;
                    cboSettType.Visible = true;
                }
                else
                {
                    lblSettType.Visible = false;
                    cboSettType.Visible = false;
                }

                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // An empty result does not overwrite the stored client type.
                    if (sPanKyc != string.Empty)
                    {
                        clsVariables.gstrOWSClientType = sPanKyc;
                    }
                }
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // While retain is checked, every edit updates the retained client.
                    // InitialSettings restores that value on the next SIP/SWP form.
                    if (chkRetain.Checked)
                    {
                        clsVariables.gsSIPRetainedClient = txtClientId.Text.Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                          "frmSIPSWPOrderEntry",
                                                                                          "txtClientId_TextChanged",
                                                                                          objEx, string.Empty,
                                                                                          clsConstantsEnums.EnumCriticality.Error,
                                                                                          clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                          string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }


        }

        /// <summary>
        /// Accepts letters, digits, '&amp;' and backspace (\b inside a character class means
        /// backspace). Any other typed key, such as '-' or a space, is swallowed.
        /// </summary>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            if (Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// For a 'T' user, opens a fresh client list window seeded with the current text. Any
        /// window already open is closed first.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    // The first check relies on the loaded flag. The second one also catches a
                    // window that is still referenced but has the flag cleared, so at most one
                    // list window exists.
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
                        // Tells the list window it was opened for a transaction lookup.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.CLIENT_GETCLIENT_TRANSACTION);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientId.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception objEx)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                          "frmSIPSWPOrderEntry",
                                                                                          "txtClientId_DoubleClick",
                                                                                          objEx, string.Empty,
                                                                                          clsConstantsEnums.EnumCriticality.Error,
                                                                                          clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                          string.Empty, clsConstantsEnums.EnumRequestType.NA);
                }
            }

        }

        /// <summary>
        /// For a 'T' user with a non-empty box, validates the client id. An invalid id shows an
        /// error. A valid one sends a folio request and then resets all folio, holder and nominee
        /// fields to the placeholder data.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            try
            {
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if (txtClientId.Text.Trim() != string.Empty)
                    {
                        // An invalid id empties the shared folio table and stops there, leaving
                        // the combos unchanged.
                        if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                        {
                            this.lblErrMsg.Text = "Invalid ClientID";

                            clsVariables.tblFolioDetails.Rows.Clear();


                            return;
                        }


                        // The request is sent first. The combos, nominee fields and the shared
                        // table are then cleared and rebuilt from the placeholder row.
                        SendFolioRequest();
                        cboFolio.Items.Clear();
                        cboHolderType.Items.Clear();
                        cboHolder2.Items.Clear();
                        cboHolder3.Items.Clear();
                        cboFirstNomineeName.Items.Clear();
                        cboSecondNomineeNme.Items.Clear();
                        cboThirdNomineeName.Items.Clear();
                        txtFirstNomineeRel.Text = "";
                        txtSecondNomineeRel.Text = "";
                        txtThirdNomineeRel.Text = "";
                        TxtN1Per.Text = "";
                        TxtN2Per.Text = "";
                        TxtN3Per.Text = "";
                        clsVariables.tblFolioDetails.Rows.Clear();
                        string sfolio = string.Empty;
                        string sholder1 = string.Empty;
                        string sholder2 = string.Empty;
                        string ssettlement = string.Empty;
                        string sHoderType = string.Empty;

                        string sFistnomineeName = string.Empty;
                        string sSecondNomineeNme = string.Empty;
                        string sthirdNomineeName = string.Empty;
                        string sRelationname = string.Empty;
                        int nFirstnPer = 0;
                        int nSecondPer = 0;
                        int nThirdnperr = 0;
                        sfolio = "--";
                        sholder1 = "--";
                        sholder2 = "--";
                        string strnomineeper = string.Empty;
                            strnomineeper = "--";
                        // As in InitialSettings, only SIP adds the "New" row. Here column 14 is
                        // "--", so the holder-type combo shows "--".
                        if (cboSIPSWP.Text == "SIP")
                        {
                            clsVariables.tblFolioDetails.Rows.Add("New", sfolio, sholder2, cboSettType.Text.Trim(), "P", sFistnomineeName, sSecondNomineeNme,
                               sthirdNomineeName, sRelationname, sRelationname, sRelationname,
                             nFirstnPer, nSecondPer, nThirdnperr, strnomineeper);
                        }

                        System.Data.DataTable dtFolioDetails = clsVariables.tblFolioDetails.Copy();

                        for (int index = 0; index < dtFolioDetails.Rows.Count; index++)
                        {
                            cboFolio.Items.Add(dtFolioDetails.Rows[index][0].ToString());
                            cboHolder2.Items.Add(dtFolioDetails.Rows[index][1].ToString());
                            cboHolder3.Items.Add(dtFolioDetails.Rows[index][2].ToString());
                            this.cboSettType.Items.Add(dtFolioDetails.Rows[index][3].ToString());
                            this.cboFirstNomineeName.Items.Add(dtFolioDetails.Rows[index][5].ToString());
                            this.cboSecondNomineeNme.Items.Add(dtFolioDetails.Rows[index][6].ToString());
                            this.cboThirdNomineeName.Items.Add(dtFolioDetails.Rows[index][7].ToString());
                           this.cboHolderType.Items.Add(dtFolioDetails.Rows[index][14].ToString());
                        }

                        // For SIP the selection lands on "New". For SWP the combo stays empty and
                        // nothing is selected.
                        if (cboFolio.Items.Count > 0)
                        {
                            cboFolio.Text = cboFolio.Items[0].ToString();

                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTOFILE,
                                                                                          "frmSIPSWPOrderEntry",
                                                                                          "txtClientId_Leave",
                                                                                          objEx, string.Empty,
                                                                                          clsConstantsEnums.EnumCriticality.Error,
                                                                                          clsConstantsEnums.EnumRespOutputColor.RESP_GREY,
                                                                                          string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion

        #region SendData

        /// <summary>
        /// Hands outgoing bytes to the MDI parent for sending. A null array is dropped without
        /// notice.
        /// </summary>
        public void OnSendData(byte[] data)
        {
            if (data != null)
            {
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
        }
        #endregion
    }
}

/*
 * Drives the mutual fund order form's choice between demat and physical holding modes, filling the
 * DP account, UCC and folio lists for the entered client. Demat mode reads bank and DP rows from
 * the local database and sends bank/DP requests to the ORS server only when neither table has rows
 * for the client. Physical mode loads UCCs from the database or by request and asks the server for
 * folios. Requests are fixed-width structs passed through Twiddle and RawSerialize, then sent
 * through the MDI parent's SendDataToOrs. Folio answers arrive asynchronously, one record per
 * message, through OnMFDFolioRespReceived. Shared state lives in clsVariables: the folio table,
 * the done/received flags and isUnitHoldingLoaded, which gates folio requests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This is for Mutual Fund
    /// </summary>
    public partial class frmOrderEntryMF : Form
    {
        #region Populate Client Bank and DP Details
        /// <summary>
        /// Populate_BankDp_Details_tcp
        /// </summary>

        public void Populate_BankDp_Details_tcp()
        {
            if (this.InvokeRequired)
            {
                Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }
            string Client_ID = txtClientId.Text.Trim();
            try
            {
                // A blank client ID stops here with a message and focus back on the client box, so
                // no request goes out.
                if (Client_ID.Length == 0)
                {
                    lblErrMsg.Text = " Client can not be blank";
                    txtClientId.Focus();
                    return;
                }
                string ExchangeId = string.Empty;
                string strSegment = string.Empty;
                var ObjBankDP = new INT_OWS_CLIENT_BANK_DP_REQ();
                DataTable populateBankDPGridData = new DataTable();
                // Both completion flags are reset before anything is sent, so code watching them
                // waits for fresh replies to this client's requests.
                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;
                // MsgLength is the marshalled size of the whole request struct, header included.
                ObjBankDP.IntReqHeader.MsgLength = (Int16)(Marshal.SizeOf(ObjBankDP));
                ObjBankDP.IntReqHeader.InternalTransCode = -2300;
                ObjBankDP.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                ObjBankDP.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                strSegment = Convert.ToString('M');
                ExchangeId = cboExch.Text.Trim();
                ObjBankDP.IntReqHeader.SeqNo = 50065;
                // Header and body fields are fixed-width char arrays, so values are right-padded
                // with spaces. For example, "BSE" becomes "BSE   " to fill six characters, and the
                // client ID is padded to twelve.
                ObjBankDP.IntReqHeader.ExcgId = ExchangeId.PadRight(6).ToCharArray();
                ObjBankDP.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                ObjBankDP.ClientId = Client_ID.Trim().PadRight(12).ToCharArray();
                // Twiddle runs just before serialization, so every field must already be set when
                // it is called.
                ObjBankDP.Twiddle();
                byte[] arrbyteBankDP = clsBALCommon.RawSerialize(ObjBankDP);
                clsMain.gobjFrmMdi.SendDataToOrs(arrbyteBankDP);

                // The same request struct is refilled for a second message that differs only in
                // transaction code -2303 and sequence number 50066. The client, exchange and
                // segment are the same as in the first message.
                ExchangeId = string.Empty;
                strSegment = string.Empty;
                ObjBankDP.IntReqHeader.MsgLength = (Int16)(Marshal.SizeOf(ObjBankDP));
                ObjBankDP.IntReqHeader.InternalTransCode = -2303;
                ObjBankDP.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                ObjBankDP.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                strSegment = Convert.ToString('M');
                ExchangeId = cboExch.Text.Trim();
                ObjBankDP.IntReqHeader.SeqNo = 50066;
                ObjBankDP.IntReqHeader.ExcgId = ExchangeId.PadRight(6).ToCharArray();
                ObjBankDP.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                ObjBankDP.ClientId = Client_ID.Trim().PadRight(12).ToCharArray();
                ObjBankDP.Twiddle();
                byte[] arrbyteBankDP1 = clsBALCommon.RawSerialize(ObjBankDP);
                clsMain.gobjFrmMdi.SendDataToOrs(arrbyteBankDP1);
                // The UPI flag is reset on every call, but a UPI request is sent only when
                // gbUpiPaymentMethod2 is set. It carries the same client, segment 'M' and exchange
                // text as the two requests above.
                clsVariables.gblnOWSCliUPIDone = false;

                if (clsVariables.gbUpiPaymentMethod2)
                {
                    var getDataForUPI = clsFunctions.GetRequestForUPI(Client_ID, strSegment, ExchangeId);
                    clsMain.gobjFrmMdi.SendDataToOrs(getDataForUPI);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmMFDOrderEntry", "Populate_BankDp_Details_tcp", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red);
            }

        }
        /// <summary>
        /// PopulateClientBankDPDetails
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (this.InvokeRequired)
            {
                Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }
            // After the DP list is rebuilt from the database, focus moves to the Hold button.
            PopulatePhysicalDPDetails();
            cmdHold.Focus();
        }

        /// <summary>
        /// Switching to physical mode shows the UCC and folio pickers and hides the DP account
        /// picker. It also clears the Demat radio, which can raise that button's own CheckedChanged
        /// handler with the unchecked branch.
        /// </summary>
        private void rdoPhysical_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoPhysical.Checked == true)
                {
                    cboUCC.Enabled = true;
                    cboUCC.Visible = true;
                    lblUCC.Enabled = true;
                    lblUCC.Visible = true;
                    rdoDemat.Checked = false;
                    cboFolio.Enabled = true;
                    lblFolio.Visible = true;
                    cboFolio.Visible = true;
                    cboDpPhysical.Visible = false;
                    lblDpPhysical.Visible = false;

                    // For a SPEEDEX operator placing a redemption, the bank and DP controls and
                    // the Hold button are hidden entirely.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && cboPurcRdm.Text == "REDEEM")
                    {
                        lblBankName.Visible = false;
                        cboBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankDetails.Visible = false;
                        lblDPName.Visible = false;
                        lblDPName.Enabled = false;
                        cboDPName.Visible = false;
                        cboDPName.Enabled = false;
                        lblDPDetails.Enabled = false;
                        lblDPDetails.Visible = false;

                        cmdHold.Visible = false;
                    }
                    // A trader ('T') gets UCCs read straight from the database. A SPEEDEX operator
                    // gets them by SendClientUCCReq instead. In both cases a folio request goes
                    // out only while unit holdings have not been loaded.
                    if (!string.IsNullOrEmpty(txtClientId.Text) && clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        cboUCC.Items.Clear();
                        PopulateUCC(txtClientId.Text);
                        if (clsVariables.isUnitHoldingLoaded == false)
                        {
                            cboFolio.Items.Clear();
                            SendFolioRequest();
                        }
                    }
                    else if (!string.IsNullOrEmpty(txtClientId.Text) && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        cboUCC.Items.Clear();
                        SendClientUCCReq();
                        if (clsVariables.isUnitHoldingLoaded == false)
                        {
                            cboFolio.Items.Clear();
                            SendFolioRequest();
                        }
                    }
                }
                else
                {
                    // Unchecking only hides the folio controls. The UCC controls keep whatever
                    // state they had.
                    lblFolio.Visible = false;
                    cboFolio.Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "rdoPhysical_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Switching to demat mode hides the UCC and folio controls and clears the physical radio.
        /// It then rebuilds the DP account list.
        /// </summary>
        private void rdoDemat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdoDemat.Checked == true)
                {
                    lblErrMsg.Text = string.Empty;
                    cboUCC.Enabled = false;
                    cboUCC.Visible = false;
                    lblUCC.Enabled = false;
                    lblUCC.Visible = false;
                    cboFolio.Enabled = false;
                    lblFolio.Visible = false;
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblBankName.Visible = true;
                        cboBankName.Visible = true;
                        lblBankDetails.Visible = true;
                        cboBankDetails.Visible = true;

                        // The Hold button is shown to a SPEEDEX operator but left disabled at this
                        // point.
                        cmdHold.Visible = true;
                        cmdHold.Enabled = false;
                    }
                    rdoPhysical.Checked = false;
                    cboDpPhysical.Enabled = false;
                    cboDpPhysical.Visible = true;
                    lblDpPhysical.Visible = true;
                    // The DP list is unbound before reloading, so stale accounts from a previous
                    // client are not shown while data is fetched.
                    cboDpPhysical.DataSource = null;

                    DataTable dtBank = new DataTable();
                    DataTable dtDp = new DataTable();
                    // Single quotes in the client ID are doubled so the value stays inside the SQL
                    // string literal. The bank result is used only to test whether any local rows
                    // exist.
                    dtBank = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                    dtDp = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");

                    // If either the bank or the DP table has rows, the DP list is filled from the
                    // database alone. Only when both are empty are the server requests sent
                    // through Populate_BankDp_Details_tcp.
                    if ((dtBank != null && dtBank.Rows.Count > 0) || (dtDp != null && dtDp.Rows.Count > 0))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Getting data from DB for client id: " + txtClientId.Text.Trim());


                        PopulatePhysicalDPDetails();
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntry:mobjMatrixSock_TC_INT_ERROR_RSP_Received", "Sending ORS request for client id: " + txtClientId.Text.Trim());


                        Populate_BankDp_Details_tcp();
                    }
                }
                else
                {
                    // When demat is unchecked, the DP account picker and the folio label are
                    // hidden.
                    cboDpPhysical.Enabled = false;
                    cboDpPhysical.Visible = false;
                    lblDpPhysical.Visible = false;
                    lblFolio.Visible = false;
                    lblFolio.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "rdoDemat_CheckedChanged", ex);
            }
        }
        /// <summary>
        /// PopulatePhysicalDPDetails
        /// </summary>
        public void PopulatePhysicalDPDetails()
        {
            if (this.InvokeRequired)
            {
                Invoke(new PopulateBankDpDetails(PopulatePhysicalDPDetails));
                return;
            }
            // Populates the physical DP from the database without any server request
            string strQuery;
            List<string> dpDetails = new List<string>();
            int iDefault = 0;
            try
            {
                strQuery = "SELECT DISTINCT EDD_DP_CODE, EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'";
                // For client type "NR" the query also filters on EDD_RES_STATUS, matched against
                // the numeric code decoded from the settlement type box. Only accounts for that
                // settlement type are then listed.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    short enSettype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    strQuery = strQuery + " and EDD_RES_STATUS = '" + enSettype + "' ";
                    DataTable dtAcId = new DataTable();
                    dtAcId = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                    if (dtAcId != null && dtAcId.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtAcId.Rows)
                        {
                            dpDetails.Add(Convert.ToString(row["EDD_DP_CODE"]) + "-" + Convert.ToString(row["EDD_AC_NO"]));
                            if ("Y".Equals(Convert.ToString(row["EDD_DEFAULT_AC"])))
                            {
                                iDefault = dpDetails.Count - 1;
                            }
                        }
                    }
                    dtAcId = null;
                }

                else
                {
                    DataTable dtEntity = new DataTable();
                    dtEntity = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                    if (dtEntity != null && dtEntity.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtEntity.Rows)
                        {
                            dpDetails.Add(Convert.ToString(row["EDD_DP_CODE"]) + "-" + Convert.ToString(row["EDD_AC_NO"]));
                            if ("Y".Equals(Convert.ToString(row["EDD_DEFAULT_AC"])))
                            {
                                iDefault = dpDetails.Count - 1;
                            }
                        }
                    }
                    dtEntity = null;
                }
                BindingSource bsDpAccNo = new BindingSource();
                bsDpAccNo.DataSource = dpDetails;
                cboDpPhysical.DataSource = bsDpAccNo;
                // Index 0 is skipped because binding already leaves the first item selected. So if
                // no row is marked default, or the first one is, nothing further is set.
                if (iDefault > 0)
                {
                    cboDpPhysical.SelectedIndex = iDefault;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "PopulatePhysicalDPDetails", ex);
            }
        }

        #endregion Populate Client Bank and DP Details
        #region Populate_UCC
        /// <summary>
        /// Appends every UCC registered for the client to the UCC combo and leaves the first one
        /// selected. The caller clears the combo first, so repeated calls do not duplicate entries.
        /// </summary>
        private void PopulateUCC(string lsClientId)
        {
            try
            {
                string strQuery = "select UCC from REGISTERED_HOLDERS_DETAILS where CLIENT_ID = '" + (lsClientId ?? string.Empty).Replace("'", "''") + "'";
                DataTable dtUCC = new DataTable();
                dtUCC = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                if (dtUCC != null && dtUCC.Rows.Count > 0)
                {
                    foreach (DataRow row in dtUCC.Rows)
                    {
                        cboUCC.Items.Add(row["UCC"]);
                        cboUCC.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "PopulateUCC", ex);
            }
        }
        #endregion

        #region Populate_Client_UCC_Details_For_Redeem_As_Trader
        /// <summary>
        /// Runs when focus leaves the client box. A non-blank ID must pass ClientValidation, or the
        /// method stops with "Invalid ClientID". In demat mode the demat loading is rerun for the
        /// new client.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtClientId.Text.Trim() != string.Empty)
                {
                    if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                    {
                        lblErrMsg.Text = "Invalid ClientID";
                        return;
                    }
                    if (rdoDemat.Checked && !rdoPhysical.Checked)
                    {
                        rdoDemat_CheckedChanged(sender, e);
                    }
                }
                // When gnOrderType is 2, no UCC or folio loading happens on leave.
                if (clsVariables.gnOrderType != 2)
                {
                    // An operator ('O') in physical mode, with holdings not yet loaded, requests
                    // UCCs and then folios. The folio table is emptied first so rows from the
                    // previous client are not mixed in.
                    if (clsBALCommon.gobjclsLogin.UserType == 'O' && rdoPhysical.Checked && !clsVariables.isUnitHoldingLoaded)
                    {
                        SendClientUCCReq();
                        clsVariables.tblFolioDetails.Rows.Clear();
                        SendFolioRequest();
                    }
                    // A trader in physical mode always reloads UCCs from the database and clears
                    // the folio list and table. A new folio request is sent only if unit holdings
                    // are not loaded.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T' && rdoPhysical.Checked)
                    {
                        cboUCC.Items.Clear();
                        PopulateUCC(txtClientId.Text.Trim());
                        cboFolio.Items.Clear();
                        clsVariables.tblFolioDetails.Rows.Clear();
                        if (!clsVariables.isUnitHoldingLoaded)
                        {
                            SendFolioRequest();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "txtClientId_Leave", ex);
            }
        }
        /// <summary>
        /// Builds and sends a folio query (transaction code -9112) for the client and the scheme in
        /// txtSchID. The exchange is always "BSE" and the segment is 'M'. The scheme ID is padded
        /// to 30 characters, and the settlement type is decoded from the combo text.
        /// </summary>
        public void SendFolioRequest()
        {
            try
            {
                byte[] lbytequeryByte = null;
                MFD_FOLIO_QUERY_REQ EnOrderBookQ = new MFD_FOLIO_QUERY_REQ();
                string sClientID = string.Empty;
                sClientID = txtClientId.Text.Trim();
                string scheme = string.Empty;
                scheme = txtSchID.Text.Trim();
                EnOrderBookQ.IntReqHeader.ExcgId = ("BSE").PadRight(6).ToCharArray();
                EnOrderBookQ.IntReqHeader.MsgLength = (Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(MFD_FOLIO_QUERY_REQ));
                EnOrderBookQ.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                EnOrderBookQ.IntReqHeader.SeqNo = 1;
                EnOrderBookQ.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                EnOrderBookQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                EnOrderBookQ.IntReqHeader.InternalTransCode = -9112;
                EnOrderBookQ.ClientId = sClientID.PadRight(12).ToCharArray();
                EnOrderBookQ.SchemeId = scheme.PadRight(30).ToCharArray();
                EnOrderBookQ.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "Folio Request In Order Entry for Client : " + sClientID + "  and Scheme Id is : " + scheme);
                EnOrderBookQ = EnOrderBookQ.Twiddle();
                lbytequeryByte = clsBALCommon.RawSerialize(EnOrderBookQ);
                // The folio table and combo are emptied just before sending, because
                // OnMFDFolioRespReceived appends one row per reply and rebuilds the combo from
                // that table.
                clsVariables.tblFolioDetails.Rows.Clear();
                cboFolio.Items.Clear();
                clsMain.gobjFrmMdi.SendDataToOrs(lbytequeryByte);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "SendFolioRequest", ex);
            }
        }


        /// <summary>
        /// Handles folio replies. Each reply carries one folio record and is appended to
        /// tblFolioDetails. The folio combo is rebuilt only when a reply with MsgType 'T' arrives.
        /// Calls from other threads are queued with BeginInvoke, so the network thread is not
        /// blocked.
        /// </summary>
        public void OnMFDFolioRespReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new frmMFDOrderEntryResponse(this.OnMFDFolioRespReceived), new object[] { data });
                    return;
                }
                INT_RESP_HEADER objHdr = new INT_RESP_HEADER();
                MFD_FOLIO_QUERY_RESP objResp = new MFD_FOLIO_QUERY_RESP();
                // Only the header is decoded first, so replies whose MsgCode is not -9113 are
                // dropped before the full struct is read.
                objHdr = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, typeof(INT_RESP_HEADER));
                objHdr = objHdr.Twiddle();
                if (objHdr.MsgCode != -9113)
                {
                    return;
                }
                else
                {
                    objResp = (MFD_FOLIO_QUERY_RESP)clsVariables.RawDeserialize(data, 0, typeof(MFD_FOLIO_QUERY_RESP));
                    objResp = objResp.Twiddle();
                    // An error or a zero record count leaves a single "NEW" choice in the folio
                    // list and a "no folio" message. For a redemption, the message says the client
                    // holds nothing in the scheme. isFolioRespReceived is set here too, so waiting
                    // code is released.
                    if (objResp.IntRespHeader.ErrorId != 0 || objResp.TotRecords == 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lblErrMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lblErrMsg.Text = "No Existing Folio Present";
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Items.Add("NEW");
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.SelectedIndex = 0;
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboPurcRdm.Text.Trim() == "REDEEM")
                        {
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lblErrMsg.Text = "You do not have any holdings in the selected scheme.";
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Cursor = Cursors.Default;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.SetHoldersDataSource();
                        clsVariables.isFolioRespReceived = true;
                        return;
                    }

                    if (objResp.IntRespHeader.ErrorId == 0 && objResp.TotRecords != 0)
                    {
                        lblErrMsg.Text = "";
                        // Row columns in order: folio ID, second holder, third holder, settlement
                        // type text and the additional purchase flag. Column 0 is what the folio
                        // combo lists.
                        clsVariables.tblFolioDetails.Rows.Add(new object[] { new string(objResp.SubRespRecords.FolioId).Trim(), new string(objResp.SubRespRecords.Holder2).Trim(), new string(objResp.SubRespRecords.Holder3).Trim(), clsBALCommon.gobjclsFunction.fillSettlementtype(objResp.SubRespRecords.Settlementtype), objResp.SubRespRecords.AdditionalPurcFlag });
                    }
                    // MsgType 'T' marks the final reply. Only then is the folio combo refilled,
                    // and the settlement type items are cleared.
                    if (objResp.MsgType == 'T')
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Items.Clear();
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboSettType.Items.Clear();

                        DataTable dt = clsVariables.tblFolioDetails.Copy();
                        for (int k = 0; k < dt.Rows.Count; k++)
                        {
                            // A folio ID that repeats across rows, for example "F1" under two
                            // settlement types, appears once in the combo, while both rows stay in
                            // the table.
                            if (!cboFolio.Items.Contains(dt.Rows[k][0].ToString()))
                            {
                                cboFolio.Items.Add(dt.Rows[k][0].ToString());
                            }
                            cboFolio.SelectedIndex = 0;
                        }
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Cursor = Cursors.Default;
                        // The first folio is shown. Items[0] exists here because this path is
                        // reached only after at least one record was added to the table.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Text = clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Items[0].ToString();
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.SetHoldersDataSource();
                        clsVariables.isFolioRespReceived = true;

                        // For a regular redeem order (gnOrderType 1) not opened from unit
                        // holdings, the list is narrowed to folios in tblFolioForRedeemSWPDetails.
                        // That table is built by PopulatetableFolioforRedeemSWP.
                        if (cboPurcRdm.Text.Trim() == "REDEEM" && clsVariables.gnOrderType == 1 && clsVariables.isInvokdedFromUnitHolding == false)
                        {
                            clsBALCommon.gobjclsFunction.PopulatetableFolioforRedeemSWP();
                            // If no folio qualifies for redemption, the folio and settlement type
                            // choices are emptied and a "no folio" message is shown.
                            if (clsVariables.tblFolioForRedeemSWPDetails.Rows.Count == 0)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.lblErrMsg.Text = "No Existing Folio Present";
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboSettType.DataSource = null;
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Items.Clear();
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboSettType.Items.Clear();
                                return;
                            }
                            else
                            {
                                // Otherwise the combo is rebuilt from column 0 of the redeem
                                // table, with the same duplicate check, and the first folio is
                                // selected.
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboFolio.Items.Clear();
                                dt = clsVariables.tblFolioForRedeemSWPDetails.Copy();
                                for (int k = 0; k < dt.Rows.Count; k++)
                                {
                                    if (!cboFolio.Items.Contains(dt.Rows[k][0].ToString()))
                                    {
                                        cboFolio.Items.Add(dt.Rows[k][0].ToString());
                                    }
                                    cboFolio.SelectedIndex = 0;
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WinformMessageLog, "frmOrderEntryMF", "OnMFDFolioRespReceived", ex);
            }
        }

        #endregion Populate_Client_UCC_Details_For_Redeem_As_Trader
    }
}

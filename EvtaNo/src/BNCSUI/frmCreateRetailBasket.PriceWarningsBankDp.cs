/*
 * Supports the retail basket form with a price-deviation warning, focus routing for failed order
 * validation, and loading of client bank and DP accounts. ShowOrderPriceWarning sends a
 * last-traded-price request tagged with sequence 1000 and clears clsVariables.PriceWarningResp.
 * The socket callback sets that flag again, accepts only sequence 1000, and passes the reply to
 * OpenPriceWarning. The bank and DP combo handlers fill the account combos from local tables,
 * while Populate_BankDp_Details_tcp asks the order server for the same details. These steps share
 * static flags on clsVariables and clsBALCommon.gobjclsVariable instead of return values.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvtaNo;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using MULTI_SEC_LTP_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP;
using MULTI_SEC_LTP_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ;
using INT_OWS_CLIENT_BANK_DP_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ;
namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Socket callback for the last-traded-price reply. It can arrive off the UI thread, so it
        /// re-enters itself on the UI thread before touching controls. Any exception, including one
        /// from parsing the packet, is logged under ORDERENTRY and not rethrown.
        /// </summary>
        private void mobjSocket_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the same data for the UI thread without waiting. The return
                    // keeps the body from running a second time on the socket thread.
                    this.BeginInvoke(new ORSResp(mobjSocket_TC_INT_LTP_NETPOSITION_RESP), data);
                    return;
                }
                // Only users whose price-warning setting equals 1 get any processing. For other
                // users the reply is dropped and PriceWarningResp stays as ShowOrderPriceWarning
                // left it.
                if (clsBALCommon.gobjclsVariable.UserPrcWarn == 1)
                {
                
                   
                    // The reply is marked as received before parsing, so the flag is already true
                    // even if parsing or the sequence check below stops the flow.
                    clsVariables.PriceWarningResp = true;
                    MULTI_SEC_LTP_RESP resp = new MULTI_SEC_LTP_RESP();
                resp = StructureFactory<MULTI_SEC_LTP_RESP>.GetStructure(data);
                    // Twiddle is applied once, right after the structure is built from the raw
                    // bytes and before any header or security field is read.
                    resp.Twiddle();
                    // 1000 is the sequence number ShowOrderPriceWarning stamps on its request, so
                    // replies to other requests are ignored here. The price, security and exchange
                    // are read from the form's controls when the reply arrives, not when the
                    // request was sent.
                    if (resp.IntRespHeader.SeqNo == 1000)
                    {
                        OpenPriceWarning(clsConstantsEnums.EnumForms.frmCreateRetailBasket, resp, txtPrice.Text.Trim(), txtSecId.Text.Trim(), cboExch.Text.Trim());
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmClientRetailBasket", "frmClientRetailBasket_mobjSocket_TC_INT_LTP_NETPOSITION_RESP", exp, "");
            }
        }

        /// <summary>
        /// Decides whether to show the price-warning dialog for the first security in the reply.
        /// Nothing happens if that security differs from secid after trimming, or if a warning form
        /// already exists and is not disposed, so at most one warning is open at a time.
        /// </summary>
        private void OpenPriceWarning(clsConstantsEnums.EnumForms anyForm, MULTI_SEC_LTP_RESP ltpResp, string orderPrc, string secid, string exch)
        {

            // Only entry 0 of the reply is examined; its character arrays become strings that are
            // trimmed when compared or stored.
            string RespSecID = new string(ltpResp.SecResponseInfo[0].SecurityId);
            string RespMktType = new string(ltpResp.SecResponseInfo[0].MktType);

            if (secid == RespSecID.Trim())
            {
                if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed == true)
                {
                    // The form is created and filled before the threshold check because the check
                    // reads LastTradedPrice back from it. If the price is within range, the form
                    // is discarded without ever being shown.
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.Exch = exch;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = false;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.orderPrice = orderPrc;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice = ltpResp.SecResponseInfo[0].LastTradedPrice;

                    double orderPrice;
                    // A price that fails to parse leaves orderPrice at 0, which gives a 100
                    // percent deviation against any nonzero traded price.
                    Double.TryParse(orderPrc, out orderPrice);
                    // Deviation is |order - LTP| * 100 / LTP, compared with the absolute user
                    // limit. Example: an order of 105 against an LTP of 100 gives 5; with a limit
                    // of 10 the warning is skipped, and with a limit of 3 it is shown. A limit of
                    // 0 makes this test false, so the dialog is shown.
                    if (clsBALCommon.gobjclsVariable.UserPerWarnValue != 0 && Math.Abs((orderPrice - clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice) * 100 / clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice) < Math.Abs(clsBALCommon.gobjclsVariable.UserPerWarnValue))
                    {

                        // Within the limit, the unshown form is closed and disposed, and the
                        // shared reference is cleared so the next reply creates a fresh one.
                        // gbOrderDontSend is then set to false.
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.Close();
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.Dispose();
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning = null;
                        clsVariables.gbOrderDontSend = false;
                    }

                    else
                    {

                        // Security and market type are passed only when the dialog is actually
                        // shown.
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.Security = RespSecID.Trim();
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.MktTyp = RespMktType.Trim();
                        // Shown modally with this form as owner, so this handler does not return
                        // until the user dismisses the warning.
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);

                    }


                }
            }

        }
        /// <summary>
        /// Starts the price-warning round trip for one security. The book type is mapped to a
        /// market type through equity_book_type_master; if no row matches, the error label is set
        /// and no request is sent. The reply is handled asynchronously by
        /// mobjSocket_TC_INT_LTP_NETPOSITION_RESP.
        /// </summary>
        private void ShowOrderPriceWarning(string exchange, string securityID, string bookType)
        {
            try
            {
                string filterExpression = "";

                MULTI_SEC_LTP_REQ request = new MULTI_SEC_LTP_REQ();
                // The request is built from a zero-filled buffer of the structure's marshalled
                // size, so every field starts zeroed before the header and the single record are
                // filled in.
                byte[] data = new byte[Marshal.SizeOf(request)];
                request = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(data);

                // SeqNo 1000 is the tag the response handler checks, so the two must stay in step.
                // MsgLength is the marshalled size cast to Int16.
                request.IntReqHeader.SeqNo = 1000;
                request.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(request);
                request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                request.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Field widths come from padding: the exchange to 24 characters here, and the
                // security id to 12 and the market type to 5 below. PadRight never shortens longer
                // input. Segment is fixed to E.
                request.IntReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                request.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                request.IntReqHeader.InternalTransCode = -6798;


                filterExpression = " select btm_emm_mkt_type ";
                filterExpression = filterExpression + " from equity_book_type_master ";
                // Single quotes are doubled before the values are spliced into the literals. Only
                // the first returned row is used.
                filterExpression = filterExpression + " where btm_emm_exm_exch_id = '" + exchange.Trim().Replace("'", "''") + "' ";
                filterExpression = filterExpression + " and btm_book_type = '" + bookType.Trim().Replace("'", "''") + "' ";

                System.Data.DataTable dataTable = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(filterExpression);
                if (dataTable.Rows.Count == 0)
                {
                    lblErrorMsg.Text = "Book type not found";
                    return;
                }

                string marketType = dataTable.Rows[0][0].ToString();
                // Exactly one record is requested, in slot 0, which is the slot OpenPriceWarning
                // reads back.
                request.NoOfRecords = 1;
                request.SecRequestInfo[0].SecurityId = securityID.PadRight(12).ToCharArray();
                request.SecRequestInfo[0].MktType = marketType.PadRight(5).ToCharArray();
                // Twiddle is called after every field is set and before RawSerialize, the reverse
                // order of the reply path.
                request.Twiddle();
                byte[] sendData = clsBALCommon.RawSerialize(request);
                clsMain.gobjFrmMdi.SendDataToOrs(sendData);

                // The flag is cleared after the send, so PriceWarningResp is false while the reply
                // is outstanding. It turns true when the callback accepts a reply.
                RaldeVia.MiraVex.clsVariables.PriceWarningResp = false;
            }
            catch (Exception exp)
            {
                
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateRetailBasket-ShowOrderPriceWarning", "Exception", exp, "");
            }
        }
        /// <summary>
        /// Reacts to a failed order validation by showing msg and, for most fields, moving focus to
        /// the offending control. Price, trigger, quantity and disclosed-quantity boxes are also
        /// fully selected so the user can retype. CustID and ExchClientID only set the label, and
        /// any other value falls to the default branch.
        /// </summary>
        private void mobjOrder_InvalidOrderEntry(string msg, EnumOrderValidation invalidBy)
        {


            switch (invalidBy)
            {
                case EnumOrderValidation.Trgprice:

                    txtTriggerPrice.SelectAll();
                    txtTriggerPrice.Focus();
                    lblErrorMsg.Text = msg;

                    break;

                case EnumOrderValidation.SecurityID:
                    txtSecId.Focus();
                    lblErrorMsg.Text = msg;
                    break;

                case EnumOrderValidation.ClientID:
                    txtClientId.Focus();
                    lblErrorMsg.Text = msg;
                    break;

                case EnumOrderValidation.CustID:

                    lblErrorMsg.Text = msg;
                    break;

                case EnumOrderValidation.DiscQty:
                    txtDiscQty.SelectAll();
                    txtDiscQty.Focus();
                    lblErrorMsg.Text = msg;
                    break;
                case EnumOrderValidation.ExchClientID:
                    lblErrorMsg.Text = msg;
                    break;

                case EnumOrderValidation.OrdPrice:
                    txtPrice.SelectAll();
                    txtPrice.Focus();
                    lblErrorMsg.Text = msg;

                    break;
                case EnumOrderValidation.OrdQty:
                    txtQuantity.SelectAll();
                    txtQuantity.Focus();
                    lblErrorMsg.Text = msg;
                    break;
                case EnumOrderValidation.Product:

                    cboProduct.Focus();
                    lblErrorMsg.Text = msg;
                    break;

                // For a remote-client failure, the message goes to a message box instead of the
                // label. When no exchange remote client id is known for the typed client, a
                // validation request is sent first, and the box appears only after the reply flag
                // is set.
                case EnumOrderValidation.RemoteClient:

                    if (clsBALCommon.gobjclsFunction.GetExhRemoteClientId(txtClientId.Text) == string.Empty)
                    {
                        SendClientValidateRequest(msg);
                    }

                    clsBALCommon.gobjclsFunction.MessageBoxShow(msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;

                default:
                    lblErrorMsg.Text = msg;

                    break;
            }

        }

        

        /// <summary>
        /// Sends a client validation request for the current exchange, segment and client, then
        /// loops, pumping Windows messages, until gbClientValidateResReceived becomes true. Pumping
        /// keeps UI and socket events running in the meantime. The loop has no timeout, and the
        /// method returns an empty string once the flag is set.
        /// </summary>
        private string SendClientValidateRequest(string message)
        {
            string productType = string.Empty;

            // The segment comes from GetSegment, keyed by the instrument combo's text.
            productType = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
            string segment = productType;
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.gobjclsFunction.SendClientValidateReq(cboExch.Text.Trim(), segment, txtClientId.Text.Trim()));
            #region Client Validation

            while (!clsBALCommon.gobjclsVariable.gbClientValidateResReceived)
            {
                Application.DoEvents();
            }

            #endregion
            return string.Empty;
        }

       



       
        /// <summary>
        /// Fills cboBankDetails with the client's enabled accounts at the selected bank in segment
        /// C. The bank name must map to one bank code: that code becomes the combo's tooltip, and
        /// more than one match stops with a message. Each account is bound twice, masked for
        /// display and in full as the value, so SelectedValue holds the real number.
        /// </summary>
        private void cboBankName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string Segment = string.Empty;
            string strSQLCmd = string.Empty;
            ToolTip ToolTip1 = new ToolTip();
            short resStatus = 0;
            try
            {
                    Segment = "C";
                strSQLCmd = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + Segment + "'";

                DataTable ds = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLCmd);
                if (ds.Rows.Count > 0 && ds != null)
                {
                    foreach (DataRow roDataRow in ds.Rows)
                        ToolTip1.SetToolTip(this.cboBankName, roDataRow["BM_BANK_CODE"].ToString());
                }
                if (ds.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // With zero matching bank rows, indexing Rows[0] throws, and the catch logs the
                // exception.
                string bankCode = ds.Rows[0]["BM_BANK_CODE"].ToString();
                cboBankDetails.DataSource = null;
                DataTable Dttable = new DataTable();
                // The rows added below write to the EBD_ACC_NUM_MASKED and EBD_ACC_NUM_ACTUAL
                // columns of this table.
                clsBALCommon.gobjclsFunction.InitializeBankDT(ref Dttable);
                DataRow Dr;

                DataTable dtCustType = new DataTable();
                // The client type comes from CLIENT_MASTER, falling back to REMOTE_CLIENT_MASTER
                // when the client is not found there.
                dtCustType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (dtCustType == null || dtCustType.Rows.Count == 0)
                {
                    dtCustType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }

                // The residency path is taken for an NRI client when the user is not of the
                // OPERATOR_SPEEDEX_USER type, or for OWS client type NR when the user is of that
                // type. It filters accounts by the residency status derived from the settlement
                // type. The other path ignores residency and prefers the default account.
                if ((dtCustType != null && dtCustType.Rows.Count > 0 && "NRI".Equals(dtCustType.Rows[0][0].ToString().ToUpper()) && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {

                    resStatus = (short)clsBALCommon.gobjclsFunction.GetSettlementType(this.cboSettlementType.Text.Trim());
                    strSQLCmd = "SELECT EBD_ACC_NUMBER from entity_bank_details where EBD_BM_BANK_CODE = (select BM_BANK_CODE from bank_master where BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + Segment + "') AND  EBD_STATUS = 'E' and EBD_RES_STATUS = '" + resStatus.ToString() + "' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable DtBankDet = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLCmd);
                    if (DtBankDet.Rows.Count > 0 && DtBankDet != null)
                    {
                        int j = 0;

                        for (j = 0; j < DtBankDet.Rows.Count; j++)
                        {
                            Dr = Dttable.NewRow();
                            Dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(DtBankDet.Rows[j]["EBD_ACC_NUMBER"].ToString());
                            Dr["EBD_ACC_NUM_ACTUAL"] = DtBankDet.Rows[j]["EBD_ACC_NUMBER"].ToString();
                            Dttable.Rows.Add(Dr);
                            // The combo is rebound on every iteration; after the loop it lists all
                            // rows in query order.
                            cboBankDetails.DataSource = Dttable;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";
                        }
                        // The combo is enabled only when there is more than one account to choose
                        // from. With a single account it shows that account but stays locked. With
                        // none, it keeps the null DataSource set earlier.
                        if (cboBankDetails.Items.Count > 1)
                        {
                            cboBankDetails.Enabled = true;
                        }
                        else
                        {
                            cboBankDetails.Enabled = false;
                        }
                        if (cboBankDetails.Items.Count > 0)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    bool isDefBankAvl = false;
                    int iIndex = 0;
                    strSQLCmd = "SELECT EBD_ACC_NUMBER, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + cboBankName.Text.Trim().Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + Segment + "') AND EBD_STATUS = 'E' AND EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    DataTable DtBankDet = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLCmd);
                    if (DtBankDet.Rows.Count > 0 && DtBankDet != null)
                    {
                        int j = 0;
                        for (j = 0; j < DtBankDet.Rows.Count; j++)
                        {
                            Dr = Dttable.NewRow();
                            Dr["EBD_ACC_NUM_MASKED"] = clsBALCommon.gobjclsFunction.MaskString(DtBankDet.Rows[j]["EBD_ACC_NUMBER"].ToString());
                            Dr["EBD_ACC_NUM_ACTUAL"] = DtBankDet.Rows[j]["EBD_ACC_NUMBER"].ToString();
                            // When several accounts are flagged as default, the last one in row
                            // order wins. Example: flags N, Y, Y select index 2; flags N, N fall
                            // back to index 0.
                            if (DtBankDet.Rows[j]["EBD_DEFAULT_AC"].ToString() == "Y")
                            {
                                isDefBankAvl = true;
                                iIndex = j;
                            }
                            Dttable.Rows.Add(Dr);
                            cboBankDetails.DataSource = Dttable;
                            cboBankDetails.ValueMember = "EBD_ACC_NUM_ACTUAL";
                            cboBankDetails.DisplayMember = "EBD_ACC_NUM_MASKED";

                        }
                        if (!isDefBankAvl)
                        {
                            cboBankDetails.SelectedIndex = 0;
                        }
                        else
                        {
                            cboBankDetails.SelectedIndex = iIndex;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateRetailBasket", "cboBankName_SelectedIndexChanged", exp, "");
            }

        }

      

        /// <summary>
        /// Follows the bank handler's pattern for depository accounts, with the DP code shown in a
        /// DP Id tooltip. Items are plain strings added to cboDpDetails.Items. The account queries
        /// bind the segment as a parameter through gobjSqlLiteDB. The NRI path also requires
        /// cboSettlementType to be enabled.
        /// </summary>
        private void cboDpName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strSQLCmd = string.Empty;
            string Segment = string.Empty;
            ToolTip ToolTip1 = new ToolTip();
            try
            {
                Segment = "C";
                strSQLCmd = "SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = '" + Segment + "'";

                DataTable ds = clsBALCommon.gobjclsFunction.ExecuteReader(strSQLCmd);
                if (ds.Rows.Count > 0 && ds != null)
                {
                    foreach (DataRow roDataRow in ds.Rows)
                        ToolTip1.SetToolTip(this.cboDpName, "DP Id:" + roDataRow["DM_DP_CODE"].ToString());
                }
                if (ds.Rows.Count > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Same bank has more than one records with different bank codes.Please contact system administrator.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Items are cleared before the client type lookup, so the combo stays empty if a
                // later step fails.
                cboDpDetails.Items.Clear();
                short resStatus = 0;
                DataTable dtCustType = new DataTable();
                dtCustType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                if (dtCustType == null || dtCustType.Rows.Count == 0)
                {
                    dtCustType = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + txtClientId.Text.Replace("'", "''") + "'");
                }

                if ((dtCustType != null && dtCustType.Rows.Count > 0 && "NRI".Equals(dtCustType.Rows[0][0].ToString().ToUpper()) && this.cboSettlementType.Enabled == true && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) || (clsVariables.gstrOWSClientType == "NR" && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                {

                    resStatus = (short)clsBALCommon.gobjclsFunction.GetSettlementType(this.cboSettlementType.Text.Trim());
                    strSQLCmd = "SELECT EDD_AC_NO from entity_DP_details where EDD_DP_CODE = (select DM_DP_CODE from dp_master where DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = @Segment) AND  EDD_AC_STATUS = 'E' and EDD_RES_STATUS = '" + resStatus.ToString() + "' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    object[] segmentParam = { Segment };
                    // @Segment is filled from segmentParam, which is passed by ref; the other
                    // values are spliced into the query text.
                    DataTable dtBankDet = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmCreateRetailBasket_DPAccountsNR", strSQLCmd, ref segmentParam);
                    if (dtBankDet.Rows.Count > 0 && dtBankDet != null)
                    {
                        foreach (DataRow dr in dtBankDet.Rows)
                        {
                            // The Contains check keeps an account number from appearing twice when
                            // the query returns it more than once.
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }
                        }
                        if (cboDpDetails.Items.Count > 1)
                        {
                            cboDpDetails.Enabled = true;
                        }
                        else
                        {
                            cboDpDetails.Enabled = false;
                        }
                        if (cboDpDetails.Items.Count > 0)
                        {
                            cboDpDetails.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    bool isDefDPAvl = false;
                    strSQLCmd = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDpName.Text.Trim().Replace("'", "''") + "' and DM_SEGMENT_TYPE = @Segment) AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    object[] segmentParam = { Segment };
                    DataTable dtBankDet = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmCreateRetailBasket_DPAccounts", strSQLCmd, ref segmentParam);
                    if (dtBankDet.Rows.Count > 0 && dtBankDet != null)
                    {

                        foreach (DataRow dr in dtBankDet.Rows)
                        {
                            if (!cboDpDetails.Items.Contains(dr["EDD_AC_NO"].ToString()))
                            {
                                cboDpDetails.Items.Add(dr["EDD_AC_NO"].ToString());
                            }
                            // A default account is chosen by setting Text rather than
                            // SelectedIndex. With several defaults, the last one read stays
                            // selected; with none, index 0 is selected below.
                            if (dr["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                cboDpDetails.Text = dr["EDD_AC_NO"].ToString();
                                isDefDPAvl = true;
                            }
                        }
                        if (!isDefDPAvl)
                        {
                            cboDpDetails.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateRetailBasket", "cboDpName_SelectedIndexChanged", exp, "");
            }
        }

        /// <summary>
        /// Delegate signature used to marshal the bank and DP population onto the UI thread.
        /// </summary>
        public delegate void PopulateBankDpDetails();

        /// <summary>
        /// Requests the client's bank and DP details, and optionally UPI details, from the order
        /// server. Replies arrive elsewhere and are tracked by the gblnOWSCli flags reset here
        /// before sending. When called off the UI thread, it synchronously invokes
        /// PopulateClientBankDPDetails through the delegate and returns without sending anything
        /// itself.
        /// </summary>
        public void Populate_BankDp_Details_tcp()
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }

            string tmpClientId = string.Empty;
            string tmpExch = string.Empty;
            string tmpSegment = string.Empty;

            tmpClientId = txtClientId.Text.Trim();
            
            if (tmpClientId.Length == 0)
            {
                lblErrorMsg.Text = " Client can not be blank";
                txtClientId.Focus();
            }
            try
            {
                tmpExch = string.Empty;
                tmpSegment = string.Empty;

                INT_OWS_CLIENT_BANK_DP_REQ _objOWSBankDPReq = new INT_OWS_CLIENT_BANK_DP_REQ();
                DataTable _mtblBankDPDetails = new DataTable();

                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;

                _objOWSBankDPReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(_objOWSBankDPReq);
                // Bank request: transaction code -2300 with SeqNo 50065 and the client id padded
                // to 12 characters. The same structure is reused for the DP request, which
                // rewrites the header and client fields before its own Twiddle and serialization.
                _objOWSBankDPReq.IntReqHeader.InternalTransCode = -2300;
                _objOWSBankDPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                _objOWSBankDPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                //Send BankDetails request for the client 
                
                    tmpSegment = (cboInst.Text == "EQUITY") ? "E" : string.Empty;
                    tmpExch = cboExch.Text;
                 

                _objOWSBankDPReq.IntReqHeader.SeqNo = 50065;
                // The bank request sends the exchange as typed, padded to 6 chars, and segment "E"
                // only for EQUITY, padded to 1 char.
                _objOWSBankDPReq.IntReqHeader.ExcgId = tmpExch.PadRight(6).ToCharArray();
                _objOWSBankDPReq.IntReqHeader.Segment = tmpSegment.PadRight(1).ToCharArray();

                _objOWSBankDPReq.ClientId = tmpClientId.Trim().PadRight(12).ToCharArray();
                _objOWSBankDPReq.Twiddle();
                Byte[] Data = clsBALCommon.RawSerialize(_objOWSBankDPReq);
                clsMain.gobjFrmMdi.SendDataToOrs(Data);


                //Send Dp Details request for the client

                tmpExch = string.Empty;
                // DP request: code -2303 with SeqNo 50066. The exchange is sent only when the
                // combo reads exactly NSE; for any other exchange it goes out blank, padded to 6
                // characters. Segment E is set only for EQUITY.
                tmpSegment = string.Empty;

                _objOWSBankDPReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(_objOWSBankDPReq);
                _objOWSBankDPReq.IntReqHeader.InternalTransCode = -2303;
                _objOWSBankDPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                _objOWSBankDPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                 if (cboInst.Text == "EQUITY")
                    {
                        tmpSegment = "E";
                    }
                if ("NSE" == cboExch.Text)
                    {
                        tmpExch = "NSE";
                    }
                 

                _objOWSBankDPReq.IntReqHeader.SeqNo = 50066;
                _objOWSBankDPReq.IntReqHeader.ExcgId = tmpExch.PadRight(6).ToCharArray();
                _objOWSBankDPReq.IntReqHeader.Segment = tmpSegment.PadRight(1).ToCharArray();

                _objOWSBankDPReq.ClientId = tmpClientId.Trim().PadRight(12).ToCharArray();
                _objOWSBankDPReq.Twiddle();
                Data = clsBALCommon.RawSerialize(_objOWSBankDPReq);
                clsMain.gobjFrmMdi.SendDataToOrs(Data);

                // The UPI flag is cleared even when no UPI request follows. When
                // gbUpiPaymentMethod2 is set, the UPI request reuses the DP-stage exchange and
                // segment values.
                clsVariables.gblnOWSCliUPIDone = false;
                if (clsVariables.gbUpiPaymentMethod2)
                {
                    clsMain.gobjFrmMdi.SendDataToOrs(clsFunctions.GetRequestForUPI(tmpClientId, tmpSegment, tmpExch));
                }

            }
            catch (Exception ex)
            {
                // Failures are logged with HIGH criticality and red output and are not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateRetailBasket", "Populate_BankDp_Details_tcp", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty);

            }
        }
      
    }
}

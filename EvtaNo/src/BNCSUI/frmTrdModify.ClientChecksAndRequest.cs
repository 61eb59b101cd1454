/*
 * Supports the trade-modify form in three stages: loading a previous trade, checking a change of
 * client, and sending the modify request. SnapShot copies a previous trade into the form's text
 * boxes and stored l* values, and PopulateClientDetails, ShowCustodianList and SetCustId fill
 * txtNewSettler. ValidationClient and validateClientTypeCorrection run ordered checks that write
 * the first failure to lblErrorMsg and enable btnOk again. SendTradeModifyReq then builds a
 * fixed-width T_REQUEST from row 0 of an order table plus the form's fields, serializes it and
 * sends it through the MDI form. The custodian list window is held in one shared reference on the
 * MDI form, which ShowCustodianList creates or reuses and SetCustId closes and clears.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{   
    public partial class frmTrdModify : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills txtNewSettler from the custodian stored for the new client, or clears it when the
        /// client is not valid. Any exception is only logged, so the form stays open.
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                if (clsBALCommon.gobjclsValidation.ValidateClient(txtNewClientId.Text) == true)
                {
                    // Product privileges for the new client are set up before the custodian is
                    // looked up, using the exchange, instrument and trimmed client id.
                    clsBALCommon.gobjclsFunction.InitializeProductPriv(txtNewClientId.Text.ToString());

                    string strCustName;

                    //To populate the custodian against the client code
                    strCustName = clsBALCommon.gobjclsFunction.GetCustodianId(txtExch.Text, cboInstr.Text, txtNewClientId.Text.Trim());
                    // A null custodian leaves whatever settler is already in the box. An invalid
                    // client clears it.
                    if (strCustName != null)
                        txtNewSettler.Text = strCustName;
                }
                else
                    txtNewSettler.Text = String.Empty;
            }

            catch (Exception ex)
            {
                // The default criticality is passed explicitly here; the other handlers in this
                // part use the shorter overload.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FR_ERRORLOGGING, "frmTrdModify", "PopulateClientDetails", ex, "", default(clsConstantsEnums.EnumCriticality));
            }
        }

        /// <summary>
        /// Opens the custodian list for the current exchange and instrument, or brings the existing
        /// one forward. Only one list window exists at a time, because the reference lives on the
        /// MDI form.
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                // A null reference means no list is open, either because none was created yet or
                // because SetCustId cleared it after a pick.
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = txtExch.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstr.Text.Trim();
                    // The current settler text is passed as the participant only when the window
                    // is first created. The reuse branch below does not refresh it.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.PartcipantId = txtNewSettler.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.TRADEMODIFY;
                    // SetCustId runs when the list raises SetCustodianDataSent. It receives the
                    // form enum set on the line above, so it can tell this form's requests from
                    // others.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = txtExch.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstr.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.TRADEMODIFY;
                    // The handler is removed before it is added so that reusing the window leaves
                    // exactly one SetCustId subscription from this form. Without this, each reuse
                    // would add another handler and SetCustId would run several times per pick.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FR_ERRORLOGGING, "frmTrdModify", "frmTrdModify_ShowCustodianList", ex, "");
            }
        }

        /// <summary>
        /// Receives the custodian picked in the shared list. It acts only when the pick was made
        /// for TRADEMODIFY and the window still exists.
        /// </summary>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.TRADEMODIFY)

                if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                {
                    // The custodian is read before Close, and the reference is then set to null so
                    // the next ShowCustodianList builds a fresh window.
                    txtNewSettler.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
        }

        /// <summary>
        /// To set the SettingsManager Form Position for this Form
        /// </summary>
        private void SetPositionTrdModify()
        {
            // The placement rule is applied through the shared SettingsManager rather than by
            // setting coordinates here.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.PLACE_ON_TOP);
        }

        /// <summary>
        /// Initialises the subclient type array
        /// </summary>
        private void InitialiseSubCliTypeArray()
        {
            // Writes nine codes into slots 0 to 8. SubCliType must already hold at least nine
            // elements, or an index exception is thrown here.
            SubCliType[0] = "BANK";
            SubCliType[1] = "DFI";
            SubCliType[2] = "FII";
            SubCliType[3] = "MF";
            SubCliType[4] = "INS";
            SubCliType[5] = "CLIENT";
            SubCliType[6] = "NRI";
            SubCliType[7] = "OWN";
            SubCliType[8] = "NPS";
        }

        /// <summary>
        /// Locks the derivative contract fields, which come from the snapshot and are shown
        /// read-only. It shows and enables the new-client and new-settler fields, the only ones the
        /// user edits.
        /// </summary>
        private void EnableDisableFields()
        {
            // SnapShot calls this after filling the fields. It may then disable txtNewClientId
            // again for client-type correction, so that step has to stay after this call.
            txtExpDate.Enabled = false;
            txtStrikePrice.Enabled = false;
            cboOptType.Enabled = false;
            cboOpenClose.Enabled = false;
            cboCoverUncover.Enabled = false;
            lblNewClientId.Visible = true;
            txtNewClientId.Visible = true;
            txtNewClientId.Enabled = true;
            lblNewSettler.Visible = true;
            txtNewSettler.Visible = true;
            txtNewSettler.Enabled = true;
        }

        /// <summary>
        /// Loads a previous trade into both the display controls and the l* fields that later
        /// validation uses. Any exception is logged, which can leave the form partly filled.
        /// </summary>
        public void SnapShot(PreviousTradesSnapShot prevTrdSnapshotObj)
        {
            try
            {
                //Need to populate the Qty as is required for the Broadcast Validation
                lQty = prevTrdSnapshotObj.Quantity;
                // The product id is looked up by indexing ProductValues with the trade's product
                // id. A key or index that is missing throws and is caught below.
                lProductId = clsConstantsEnums.ProductValues[prevTrdSnapshotObj.TrdProductId];
                // The session type is always set to N here, whatever the snapshot holds.
                lOrdSessionType = "N";
                lTrdExchNo = clsBALCommon.gobjclsFunction.ConvertToDouble(prevTrdSnapshotObj.TrdNo);
                lTrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToDouble(prevTrdSnapshotObj.TrdSerialNo);
                lBuySellInd = prevTrdSnapshotObj.BuySellInd;
                lClientId = prevTrdSnapshotObj.ClientId.ToString();
                lProCli = prevTrdSnapshotObj.ProCli;

                // txtClientId keeps the old client. ValidationClient compares it with
                // txtNewClientId.
                txtClientId.Text = prevTrdSnapshotObj.ClientId.ToString();
                txtExch.Text = prevTrdSnapshotObj.Exch.ToString();
                txtSymbol.Text = prevTrdSnapshotObj.Symbol.ToString();

                //if instr type is Equity then assign only instr same as snapshot. rest all populate as blank
                if (prevTrdSnapshotObj.Instr.ToString() != "EQUITY")
                {
                    cboInstr.Text = prevTrdSnapshotObj.Instr.ToString();
                    txtExpDate.Text = prevTrdSnapshotObj.ExpDate.ToString();
                    // The strike is trimmed and re-rendered through a double, so the box shows the
                    // numeric form rather than the raw snapshot text.
                    txtStrikePrice.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(prevTrdSnapshotObj.StrikePrice.Trim()).ToString();
                    cboOptType.Text = prevTrdSnapshotObj.OptType.ToString();
                    // A blank open/close flag is shown as 0. SendTradeModifyReq later copies this
                    // combo text into OpenCloseFlg for segments D, F and G.
                    if (prevTrdSnapshotObj.OC.ToString() == "")
                    {
                        cboOpenClose.Text = "0";
                    }
                    else
                    {
                        cboOpenClose.Text = prevTrdSnapshotObj.OC.ToString();
                    }
                    // A blank cover/uncover flag is shown as 0, in the same way, for
                    // CoverUncoverFlg.
                    if (prevTrdSnapshotObj.UV.ToString() == "")
                    {
                        cboCoverUncover.Text = "0";
                    }
                    else
                    {
                        cboCoverUncover.Text = prevTrdSnapshotObj.UV.ToString();
                    }
                    EnableDisableFields();
                }
                else
                {
                    // For equity, only the instrument is kept and all derivative fields are
                    // blanked. The fields are still locked by EnableDisableFields.
                    cboInstr.Text = prevTrdSnapshotObj.Instr.ToString();
                    txtExpDate.Text = "";
                    txtStrikePrice.Text = "";
                    cboOptType.Text = "";
                    cboOpenClose.Text = "";
                    cboCoverUncover.Text = "";
                    EnableDisableFields();
                }
                txtMktType.Text = prevTrdSnapshotObj.MktType.ToString();

                // Trade number, quantity and price pass through ConvertToDouble before display, so
                // they show the number's default text form.
                txtTradeNo.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(prevTrdSnapshotObj.TrdNo.ToString()).ToString();
                txtTrdQty.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(prevTrdSnapshotObj.Quantity.ToString()).ToString();
                txtTradePrice.Text = clsBALCommon.gobjclsFunction.ConvertToDouble(prevTrdSnapshotObj.Price.ToString()).ToString();
                txtsettler.Text = prevTrdSnapshotObj.Settler.ToString();
                txtBuySell.Text = prevTrdSnapshotObj.BuySellInd.ToString();

                // In client-type correction mode, the new-client box holds the old client type and
                // is locked. validateClientTypeCorrection therefore reports a blank box as a blank
                // old client type.
                if (clsVariables.ClientTypeCorrection == true)
                {
                    txtNewClientId.Text = prevTrdSnapshotObj.ClientType.ToString();
                    txtNewClientId.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FR_ERRORLOGGING, "frmTrdModify", "frmTrdModify_SnapShot", ex, "");
            }
        }

        /// <summary>
        /// Runs the client-change checks in order and stops at the first failure, setting its
        /// message and enabling btnOk. Passing every check changes nothing.
        /// </summary>
        private void ValidationClient()
        {

            // For example, with old client OWN and a valid new client, the first test passes and
            // the second one reports a proprietary trade.
            if (clsBALCommon.gobjclsValidation.ValidateClient(txtNewClientId.Text) == false)
            {
                lblErrorMsg.Text = "Enter valid client id";
                btnOk.Enabled = true;
            }
            else if (txtClientId.Text == "OWN" || txtClientId.Text == "PRO" || txtClientId.Text == "DEALER")
            {
                lblErrorMsg.Text = "Cannot modify a proprietry trade";
                btnOk.Enabled = true;
            }
            else if (clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text) == "")
            {
                lblErrorMsg.Text = "Cannot modify a proprietry trade";
                btnOk.Enabled = true;
            }
            else if (txtClientId.Text == txtNewClientId.Text)
            {
                lblErrorMsg.Text = "New client ID cannot be same as the old client ID";
                btnOk.Enabled = true;
            }
            else if (clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text) == clsBALCommon.gobjclsValidation.GetAccCode(txtNewClientId.Text))
            {
                lblErrorMsg.Text = "AccCode of Old and New clients are same";
                btnOk.Enabled = true;
            }
            else if (txtNewSettler.Text != "")
            {
                string strErrorMessage = string.Empty;
                if (clsBALCommon.gobjclsValidation.ValidateEqCustID(string.Empty, string.Empty, txtNewSettler.Text, txtExch.Text, out strErrorMessage) == false)
                {
                    lblErrorMsg.Text = strErrorMessage;
                    btnOk.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Applies only in client-type correction mode. It needs a non-blank old type in
        /// txtNewClientId and a chosen sub-client type, and on failure it enables both btnOk and
        /// btnClose.
        /// </summary>
        private void validateClientTypeCorrection()
        {
            if (clsVariables.ClientTypeCorrection == true)
            {
                if (txtNewClientId.Text == "")
                {
                    lblErrorMsg.Text = "Old Client Type Should not be Blank";
                    btnOk.Enabled = true;
                    btnClose.Enabled = true;
                }
                else if (cboSubClient.Text == "")
                {
                    lblErrorMsg.Text = "Please Select New Client Type";
                    btnOk.Enabled = true;
                    btnClose.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Builds one T_REQUEST from the first row of dtOrders and the form's fields, serializes it
        /// and sends it to ORS. It then locks the form and sets TradeModScreen. An exception is
        /// logged, and if it comes before sending, the controls stay enabled.
        /// </summary>
        private void SendTradeModifyReq(string segment,DataTable dtOrders,double qty, 
                        string settlor, string coverUncover, string openClose,string handleInstruction)
        {
            try
            {                
                string cmClientType = string.Empty;
                byte[] tByteArray = null;
                InteractiveStructure.T_REQUEST sMsgFromClient = new InteractiveStructure.T_REQUEST();
                // SeqTrade is a field, so the sequence number used in this request is still
                // available after the method returns.
                SeqTrade = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                //Populate Request

                sMsgFromClient.IntReqHeader.ExcgId = dtOrders.Rows[0]["ORD_EXCH_ID"].ToString().PadRight(6).ToCharArray();
                // The internal transaction code is chosen by segment: E gives -5105, D gives
                // -4405, F gives -4413 and G gives -6204. Any other segment leaves the header's
                // default value.
                if (segment == "E") 
                {
                    sMsgFromClient.IntReqHeader.InternalTransCode = -5105;
                }
                else if (segment == "D")
                {
                    sMsgFromClient.IntReqHeader.InternalTransCode = -4405;
                }
                else if (segment == "F")
                {
                    sMsgFromClient.IntReqHeader.InternalTransCode = -4413;
                }
                else if (segment == "G")
                {
                    sMsgFromClient.IntReqHeader.InternalTransCode = -6204;
                }

                // The message length is the marshalled size of the whole struct. This is fixed by
                // its layout, not by the data put into it.
                sMsgFromClient.IntReqHeader.MsgLength = (short)Marshal.SizeOf(sMsgFromClient);
                sMsgFromClient.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(SeqTrade.ToString());
                sMsgFromClient.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // PadRight sets only a minimum width. These char fields get exactly the width
                // shown when the source text is that long or shorter.
                sMsgFromClient.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                sMsgFromClient.IntReqHeader.Segment = segment.PadRight(1).ToCharArray();

                sMsgFromClient.BOOK_TYPE = dtOrders.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString().PadRight(2).ToCharArray();
                sMsgFromClient.BUY_SELL_IND = dtOrders.Rows[0]["ORD_BUY_SELL_IND"].ToString().PadRight(1).ToCharArray();
                //Client-ID & Old client-ID
                if (clsVariables.ClientCodeCorrection == true)
                {
                    sMsgFromClient.Client_Id = txtNewClientId.Text.Trim().PadRight(12).ToCharArray();
                    sMsgFromClient.OLD_CLIENT_ID = txtClientId.Text.Trim().PadRight(12).ToCharArray();                    
                }
                else
                {
                    // An empty order client id is sent as 0 padded to 12.
                    if (dtOrders.Rows[0]["ORD_CLIENT_ID"].ToString() == string.Empty)
                        sMsgFromClient.Client_Id = "0".PadRight(12).ToCharArray();
                    else
                        sMsgFromClient.Client_Id = dtOrders.Rows[0]["ORD_CLIENT_ID"].ToString().PadRight(12).ToCharArray();

                    // Outside correction mode, the old client id is the same array as the new one,
                    // so both fields carry identical content.
                    sMsgFromClient.OLD_CLIENT_ID = sMsgFromClient.Client_Id;
                }
                // A blank or whitespace-only counter broker code is sent as five spaces.
                if (dtOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString()==null || 
                    dtOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().Trim() == string.Empty)
                    sMsgFromClient.COUNTER_BROKER_CODE = " ".PadRight(5).ToCharArray();
                else
                    sMsgFromClient.COUNTER_BROKER_CODE = dtOrders.Rows[0]["ORD_COUNTER_BROKER_CODE"].ToString().PadRight(5).ToCharArray();
                sMsgFromClient.Entity_Id = dtOrders.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString().PadRight(12).ToCharArray();
                sMsgFromClient.EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_EXCH_ORDER_NO"].ToString());
                // The exchange trade number goes through ConvertToInt, while the order numbers
                // above and below use ConvertToDouble.
                sMsgFromClient.EXCH_TRADE_NO = clsBALCommon.gobjclsFunction.ConvertToInt(dtOrders.Rows[0]["ORD_TRD_EXCH_TRADE_NO"].ToString());
                sMsgFromClient.MKT_TYPE = dtOrders.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString().PadRight(5).ToCharArray();
                sMsgFromClient.ORD_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_ORDER_NO"].ToString());
                // ORD_SERIAL_NO and Serial_No are both filled from the same ORD_TRD_SERIAL_NO
                // column.
                sMsgFromClient.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToShort(dtOrders.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());
                sMsgFromClient.Security_Id = dtOrders.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString().PadRight(12).ToCharArray();
                sMsgFromClient.Serial_No = clsBALCommon.gobjclsFunction.ConvertToShort(dtOrders.Rows[0]["ORD_TRD_SERIAL_NO"].ToString());


                // Settler is assigned only in client-code correction mode. When that mode is off,
                // this method leaves it unset and does not use the settlor parameter.
                if (clsVariables.ClientCodeCorrection == true)
                {
                    DataRow dr;
                    // The settler rule depends on the new client's CM_CLIENT_TYPE. When the client
                    // details are not found, the settlor parameter is used instead.
                    dr =clsBALCommon.gobjclsValidation.GetClientDtls(txtNewClientId.Text.Trim());
                    if (dr != null)
                    {
                        cmClientType = dr["CM_CLIENT_TYPE"].ToString();
                        // For segment E, an FI client with no settler entered gets INST. CLI and
                        // NC clients with no settler get the first exchange user's settlor. An
                        // entered settler is used as typed.
                        if (segment == "E")
                        {
                            if (cmClientType == "FI" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "FI" && txtNewSettler.Text.Trim() == "")
                            {
                                sMsgFromClient.Settler = "INST".PadRight(12).ToCharArray();
                            }
                            else if ((cmClientType == "CLI" || cmClientType == "NC") && txtNewSettler.Text.Trim() == "")
                            {
                                //For EQ also, to send standard settler code for NC and CLI. Ref DR-2459
                                sMsgFromClient.Settler = clsVariables.ExchUserDetail[0].Settlor.ToString().PadRight(12).ToCharArray();
                            }
                            else if ((cmClientType == "CLI" || cmClientType == "NC") && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                        }
                        else if (segment == "D")
                        {
                            if (cmClientType == "FI" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "NC" && txtNewSettler.Text.Trim() == "")
                            {
                                // For example, segment D with client type NC and a blank settler
                                // box sends ExchUserDetail[1].Settlor padded to 12.
                                sMsgFromClient.Settler = clsVariables.ExchUserDetail[1].Settlor.ToString().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "NC" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                        }
                        else if (segment == "F")
                        {
                            if (cmClientType == "FI" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "NC" && txtNewSettler.Text.Trim() == "")
                            {
                                // Segment F takes its default settlor from ExchUserDetail[3].
                                sMsgFromClient.Settler = clsVariables.ExchUserDetail[3].Settlor.ToString().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "NC" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                        }
                        else if (segment == "G")
                        {
                            if (cmClientType == "FI" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "NC" && txtNewSettler.Text.Trim() == "")
                            {
                                // Segment G takes its default settlor from ExchUserDetail[12], so
                                // that array must hold at least thirteen entries.
                                sMsgFromClient.Settler = clsVariables.ExchUserDetail[12].Settlor.ToString().PadRight(12).ToCharArray();
                            }
                            else if (cmClientType == "NC" && txtNewSettler.Text.Trim() != "")
                            {
                                sMsgFromClient.Settler = txtNewSettler.Text.Trim().PadRight(12).ToCharArray();
                            }
                        }
                    }
                    else
                    {
                        sMsgFromClient.Settler = settlor.PadRight(12).ToCharArray();
                    }
                }
                sMsgFromClient.TRADE_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_TRD_TRADE_PRICE"].ToString());
                // The quantity is passed through its string form into ConvertToInt, and no
                // quantity is sent as remaining.
                sMsgFromClient.TRADE_QTY = clsBALCommon.gobjclsFunction.ConvertToInt(qty.ToString());
                sMsgFromClient.TRADE_QTY_REMAINING = 0;
                sMsgFromClient.TRANS_CODE = clsBALCommon.gobjclsFunction.ConvertToShort(clsConstantsEnums.EnumInternalTranscode.MODIFY_TREAD.ToString());
               
                //Trade Modify Entry
                sMsgFromClient.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // For each of the four known segments, TRANS_CODE is set to the cast MODIFY_TREAD
                // value. Segment E sends a single space for both flags, while D, F and G send the
                // combo values that SnapShot filled.
                if (segment == "E")
                {
                    sMsgFromClient.TRANS_CODE = (short)clsConstantsEnums.EnumInternalTranscode.MODIFY_TREAD;
                    sMsgFromClient.CoverUncoverFlg = "".PadRight(1).ToCharArray();
                    sMsgFromClient.OpenCloseFlg = "".PadRight(1).ToCharArray();
                }
                else if (segment == "D")
                {
                    sMsgFromClient.TRANS_CODE = (short)clsConstantsEnums.EnumInternalTranscode.MODIFY_TREAD;
                    sMsgFromClient.CoverUncoverFlg = cboCoverUncover.Text.PadRight(1).ToCharArray();
                    sMsgFromClient.OpenCloseFlg = cboOpenClose.Text.PadRight(1).ToCharArray();
                }
                else if (segment == "F")
                {
                    sMsgFromClient.TRANS_CODE = (short)clsConstantsEnums.EnumInternalTranscode.MODIFY_TREAD;
                    sMsgFromClient.CoverUncoverFlg = cboCoverUncover.Text.PadRight(1).ToCharArray();
                    sMsgFromClient.OpenCloseFlg = cboOpenClose.Text.PadRight(1).ToCharArray();
                }
                else if (segment == "G")
                {
                    sMsgFromClient.TRANS_CODE = (short)clsConstantsEnums.EnumInternalTranscode.MODIFY_TREAD;
                    sMsgFromClient.CoverUncoverFlg = cboCoverUncover.Text.PadRight(1).ToCharArray();
                    sMsgFromClient.OpenCloseFlg = cboOpenClose.Text.PadRight(1).ToCharArray();
                }
                // Buy-back is always N and give-up always 0 in this request.
                sMsgFromClient.BuyBackFlag = "N".PadRight(1).ToCharArray();
                sMsgFromClient.GiveUpFlg = "0".PadRight(1).ToCharArray();
                // The D2C1 and retail FI flags are looked up from the already padded Client_Id,
                // read back as a string, so they follow whichever client was chosen above.
                sMsgFromClient.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(clsBALCommon.gobjclsFunction.getString(sMsgFromClient.Client_Id)).PadRight(1).ToCharArray();
                sMsgFromClient.RetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clsBALCommon.gobjclsFunction.getString(sMsgFromClient.Client_Id)).PadRight(1).ToCharArray();
                // With gstrAFI on, the order's internal reference id is sent, and the caller's
                // handling instruction is used only when that id is positive, otherwise 0. With it
                // off, both are zeroed.
                if (clsVariables.gstrAFI == true)
                {
     
                    sMsgFromClient.InternalRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOrders.Rows[0]["ORD_INTERNALREFID"].ToString());
                    if (sMsgFromClient.InternalRefID > 0)
                    {
                        sMsgFromClient.HandleInst = handleInstruction.PadRight(1).ToCharArray();
                    }
                    else
                    {
                        sMsgFromClient.HandleInst = "0".PadRight(1).ToCharArray();
                    }

                }
                else
                {
                    sMsgFromClient.InternalRefID = 0;
                    sMsgFromClient.HandleInst =  "0".PadRight(1).ToCharArray();
                }
                
                // Product id and session type come from the order row, not from the l* values that
                // SnapShot stored.
                sMsgFromClient.ProductID = dtOrders.Rows[0]["Ord_ProductID"].ToString().PadRight(1).ToCharArray();
                sMsgFromClient.OrderSessionType = dtOrders.Rows[0]["Ord_Origin"].ToString().PadRight(1).ToCharArray();

                // Twiddle is called after every field has its final value and before
                // serialization, so anything it changes goes into the bytes.
                sMsgFromClient.Twiddle();

                // The struct is serialized to raw bytes, and the MDI form sends them to ORS. No
                // reply is awaited here.
                tByteArray = clsBALCommon.RawSerialize(sMsgFromClient);
                clsMain.gobjFrmMdi.SendDataToOrs(tByteArray);

                // After sending, the action and edit controls are disabled so the same request
                // cannot be submitted again from this form.
                btnOk.Enabled = false;
                btnClose.Enabled = false;
                txtTrdQty.Enabled = false;
                txtTradeNo.Enabled = false;
                txtsettler.Enabled = false;
                cboCoverUncover.Enabled = false;
                cboOpenClose.Enabled = false;

                // tradebook refreshing
                clsVariables.TradeModScreen = true;
            }
            catch (Exception ex)
            {
                // The logged form name here is TrdModify, which differs from the frmTrdModify used
                // by the other handlers.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FR_ERRORLOGGING, "TrdModify", "SendTradeModifyReq", ex, "");
            }
        }

    }

}

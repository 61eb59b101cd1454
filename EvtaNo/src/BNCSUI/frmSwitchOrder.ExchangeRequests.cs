/*
 * Builds fixed-layout binary request messages for a mutual fund switch order and a folio lookup
 * from the form's controls, and handles the binary replies that come back for them.
 * SendSwitchOrderRequestExchange saves a new sequence number in the form's OrderSequenceNo field.
 * OnMFEOrderConfReceived and OnMFEErrorReceived compare each reply's header sequence number
 * against that field, so replies meant for another request are left alone. Folio replies add rows
 * to the shared clsVariables.tblFolioDetails table, and only a message of type 'T' binds that
 * table into the folio combo boxes. Each handler re-invokes itself on the UI thread before it
 * reads or changes any control.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : System.Windows.Forms.Form
    {
        #region " Public Function "


        /// <summary>
        /// Returns the serialized switch order request, or null if any step throws. The caller must
        /// send these bytes and keep OrderSequenceNo unchanged until the matching confirmation or
        /// rejection arrives.
        /// </summary>
        public byte[] SendSwitchOrderRequestExchange()
        {
            byte[] ins = null;
            InteractiveStructure.OE_SWITCH_REQUEST gStructSwitchOrder = new InteractiveStructure.OE_SWITCH_REQUEST();
            string clienttype = string.Empty;
            string[] arrDPDetails = null;
            // Collects one line per field as the request is built. On failure the partial text is
            // logged, which shows how far the build got before the exception.
            System.Text.StringBuilder logString = new StringBuilder();
            try
            {
                logString.Append("Time of starting: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));

                // The client type is only written to the log here. It is never copied into the
                // request.
                clienttype = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                logString.Append(Environment.NewLine + "Client Type: " + clienttype);

                // The sequence number is stored in a field, not a local. The reply handlers below
                // match incoming messages against it.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                logString.Append(Environment.NewLine + "Order Sequence No.: " + OrderSequenceNo.ToString());

                gStructSwitchOrder.IntReqHeader.SeqNo = OrderSequenceNo;
                // This transcode is the default. The OffMarket branch further down replaces it.
                gStructSwitchOrder.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REQ); // -9130   MFSWITCHORDERENTRYREQ
                logString.Append(Environment.NewLine + "Transcode: " + gStructSwitchOrder.IntReqHeader.InternalTransCode.ToString());

                gStructSwitchOrder.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                logString.Append(Environment.NewLine + "User Id.: " + gStructSwitchOrder.IntReqHeader.UserIdOrLogPktId.ToString());

                // The user type is converted to text and then to a char array, so the header field
                // holds as many characters as that text has.
                gStructSwitchOrder.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                logString.Append(Environment.NewLine + "User Type: " + clsBALCommon.gobjclsLogin.UserType.ToString());

                // The exchange id is a fixed literal padded to six characters. The segment below
                // is the single character 'M'.
                gStructSwitchOrder.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                logString.Append(Environment.NewLine + "Exch Id.: BSE");

                gStructSwitchOrder.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                logString.Append(Environment.NewLine + "Segment: M");

                gStructSwitchOrder.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                logString.Append(Environment.NewLine + "Exch TCode: " + gStructSwitchOrder.ExchTcode.ToString());

                // Every text field is trimmed and right-padded to its fixed width before it is
                // turned into a char array. PadRight only lengthens a string, so input longer than
                // the width keeps its full length.
                gStructSwitchOrder.FromSecurityId = this.PropSchemeId.Trim().PadRight(30).ToCharArray();
                logString.Append(Environment.NewLine + "From Security Id.: " + this.PropSchemeId.Trim());

                gStructSwitchOrder.ToSecurityId = (PropSchemeIdNew).Trim().PadRight(30).ToCharArray();
                logString.Append(Environment.NewLine + "To Security Id.: " + PropSchemeIdNew.Trim());

                gStructSwitchOrder.FromAmcId = (this.PropAmcId).Trim().PadRight(30).ToCharArray();
                logString.Append(Environment.NewLine + "From AMC Id.: " + this.PropAmcId.Trim());

                gStructSwitchOrder.ToAmcId = (PropAmcId).Trim().PadRight(30).ToCharArray();
                logString.Append(Environment.NewLine + "To AMC Id.: " + PropAmcId.Trim());

                gStructSwitchOrder.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                logString.Append(Environment.NewLine + "Entity Id.: " + clsVariables.gstrEntityID);

                gStructSwitchOrder.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                logString.Append(Environment.NewLine + "Client Id.: " + txtClientId.Text.Trim());

                gStructSwitchOrder.Acccode = txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                logString.Append(Environment.NewLine + "Exch Client Id.: " + txtExchClientId.Text.Trim());

                // The holding mode decides which fields are filled. Demat fills the DP code and
                // account, physical fills the folio and UCC, and a field left out of both stays at
                // its default value.
                if (rdoDemat.Checked == true)
                {
                    // The DP combo text is split on '-', so "ABC - 123" gives the code "ABC" and
                    // the account "123". Text with no dash has no second element, so the next step
                    // throws, the catch runs, and the method returns null.
                    arrDPDetails = cboDP_Details.Text.Split(new char[] { '-' });

                    gStructSwitchOrder.DPCode = arrDPDetails[0].Trim().PadRight(12).ToCharArray();
                    logString.Append(Environment.NewLine + "DP Code: " + arrDPDetails[0].Trim());

                    gStructSwitchOrder.DPAccNo = arrDPDetails[1].Trim().PadRight(18).ToCharArray();
                    logString.Append(Environment.NewLine + "DP ACC NO.: " + arrDPDetails[1].Trim());

                }

                if (rdoPhysical.Checked == true)
                {
                    gStructSwitchOrder.Folio = cboFolioFrom.Text.Trim().PadRight(17).ToCharArray();
                    logString.Append(Environment.NewLine + "Folio: " + cboFolioFrom.Text.Trim());

                    gStructSwitchOrder.UCC = cboUCC.Text.Trim().PadRight(12).ToCharArray();
                    logString.Append(Environment.NewLine + "UCC: " + cboUCC.Text.Trim());
                }

                // KYC is a single character. It is the first character of the untrimmed text, or a
                // space when the trimmed text is empty.
                if (txtKYC.Text.Trim() != string.Empty)
                {
                    gStructSwitchOrder.Kyc = txtKYC.Text.ToCharArray()[0];
                }
                else
                {
                    gStructSwitchOrder.Kyc = ' ';
                }
                logString.Append(Environment.NewLine + "KYC: " + txtKYC.Text.Trim());

                // FRESH maps to 'F' and ADDITIONAL maps to 'A', and the same letter goes into both
                // PurchaseType and OrdAddnFlag. For any other text both fields keep their default
                // values.
                if (cboTxnType.Text.Equals("FRESH"))
                {
                    gStructSwitchOrder.PurchaseType = "F".ToCharArray()[0];
                    logString.Append(Environment.NewLine + "Purchase Type: " + "F".Trim());

                    gStructSwitchOrder.OrdAddnFlag = "F".ToCharArray()[0];
                    logString.Append(Environment.NewLine + "Additional Flag: " + "F".Trim());
                }
                else if (cboTxnType.Text.Equals("ADDITIONAL"))
                {
                    gStructSwitchOrder.PurchaseType = "A".ToCharArray()[0];
                    logString.Append(Environment.NewLine + "Purchase Type: " + "A".Trim());

                    gStructSwitchOrder.OrdAddnFlag = "A".ToCharArray()[0];
                    logString.Append(Environment.NewLine + "Additional Flag: " + "A".Trim());
                }

                // A new order has no exchange order number yet, so it is sent as 0 with serial
                // number 1.
                gStructSwitchOrder.OrderNum = Convert.ToDouble(0);
                logString.Append(Environment.NewLine + "Order Number: " + gStructSwitchOrder.OrderNum.ToString());

                gStructSwitchOrder.SerialNum = Convert.ToInt16(1);
                logString.Append(Environment.NewLine + "Serial Number: " + gStructSwitchOrder.SerialNum.ToString());

                gStructSwitchOrder.NAVValue = Convert.ToDouble(txtLastNavFrom.Text.Trim());
                logString.Append(Environment.NewLine + "NAV Value: " + gStructSwitchOrder.NAVValue.ToString());

                gStructSwitchOrder.NAVValueTo = Convert.ToDouble(txtNav.Text.Trim());
                logString.Append(Environment.NewLine + "NAV Value To: " + gStructSwitchOrder.NAVValueTo.ToString());

                // Both the buy/sell field and SwitchInd further down are set to the fixed value
                // 'W'.
                gStructSwitchOrder.BuyOrSell = "W".ToCharArray()[0];
                logString.Append(Environment.NewLine + "Buy Sell: W");

                // An amount only counts when the amount box is enabled and not blank. Then the
                // quantity is amount divided by the source NAV, rounded to two decimals with
                // midpoints rounded away from zero. For example, 500 / 12.345 = 40.5022, which is
                // sent as 40.50.
                if ((txtSwitchAmt.Text.Trim() != string.Empty) & (txtSwitchAmt.Enabled == true))
                {
                    gStructSwitchOrder.Amount = Convert.ToDouble(txtSwitchAmt.Text.Trim());
                    logString.Append(Environment.NewLine + "Amount: " + gStructSwitchOrder.Amount.ToString());

                    gStructSwitchOrder.Qty = Math.Round(Convert.ToDouble(txtSwitchAmt.Text.Trim()) / Convert.ToDouble(txtLastNavFrom.Text), 2, MidpointRounding.AwayFromZero);
                    logString.Append(Environment.NewLine + "Quantity: " + gStructSwitchOrder.Qty.ToString());
                }

                else if (txtUnits.Text.Trim() != string.Empty || chkAll.Checked == true)
                {
                    // This is the units path, used when units were typed or "all" is checked. The
                    // amount is sent as 0.
                    gStructSwitchOrder.Amount = Convert.ToDouble(0);
                    logString.Append(Environment.NewLine + "Amount: " + gStructSwitchOrder.Amount.ToString());

                    if (chkAll.Checked == true)
                    {
                        gStructSwitchOrder.Qty = Convert.ToDouble(-1);
                    }
                    else
                    {
                        gStructSwitchOrder.Qty = Convert.ToDouble(txtUnits.Text.Trim());
                    }
                    logString.Append(Environment.NewLine + "Quantity: " + gStructSwitchOrder.Qty.ToString());
                }

                // A fresh entry has no original amount or quantity, so both are sent as 0.
                gStructSwitchOrder.OrigAmount = 0;
                logString.Append(Environment.NewLine + "Original Amount: " + gStructSwitchOrder.OrigAmount.ToString());

                gStructSwitchOrder.OrigQty = 0;
                logString.Append(Environment.NewLine + "Original Quantity: " + gStructSwitchOrder.OrigQty.ToString());


                // DpTxnMode here and TxnType further down both follow the same radio buttons.
                // Demat gives 'C' and 'D', physical gives 'P' and 'P'.
                if (rdoDemat.Checked == true)
                {
                    gStructSwitchOrder.DpTxnMode = 'C';
                    logString.Append(Environment.NewLine + "DP Txn Mode: " + gStructSwitchOrder.DpTxnMode.ToString());
                }
                else if (rdoPhysical.Checked == true)
                {
                    gStructSwitchOrder.DpTxnMode = 'P';
                    logString.Append(Environment.NewLine + "DP Txn Mode: " + gStructSwitchOrder.DpTxnMode.ToString());
                }


                // The source flag reuses the login user type that also went into the header.
                gStructSwitchOrder.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                logString.Append(Environment.NewLine + "Source Flag: " + gStructSwitchOrder.SourceFlag.ToString());

                // Only the exact strings "Online" and "OffMarket" set a session type ('N' or 'O').
                // Any other mode keeps the default transcode set earlier and leaves SessionType at
                // its default.
                if ("Online".Equals(msMode))
                {
                    gStructSwitchOrder.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REQ); // -9130   MFSWITCHORDERENTRYREQ
                    logString.Append(Environment.NewLine + "Transcode: " + gStructSwitchOrder.IntReqHeader.InternalTransCode.ToString());
                    gStructSwitchOrder.SessionType = 'N';
                    logString.Append(Environment.NewLine + "Session: " + gStructSwitchOrder.SessionType.ToString());

                }
                else if ("OffMarket".Equals(msMode))
                {
                    gStructSwitchOrder.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_SWITCH_OE_REQ); // -9134
                    logString.Append(Environment.NewLine + "Transcode: " + gStructSwitchOrder.IntReqHeader.InternalTransCode.ToString());
                    gStructSwitchOrder.SessionType = 'O';
                    logString.Append(Environment.NewLine + "Session: " + gStructSwitchOrder.SessionType.ToString());
                }

                // The settlement type combo text is turned into the request's settlement code by
                // decodeSettlementtype.
                gStructSwitchOrder.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                logString.Append(Environment.NewLine + "Settlement Type: " + gStructSwitchOrder.Settlementtype.ToString());

                // Remarks and facilitator code are both padded to 24 characters.
                gStructSwitchOrder.Remarks = (txtRemarks.Text.Trim().PadRight(24)).ToCharArray();
                logString.Append(Environment.NewLine + "Remarks: " + txtRemarks.Text.Trim());

                gStructSwitchOrder.SwitchInd = "W".ToCharArray()[0];
                logString.Append(Environment.NewLine + "Switch Ind: W");

                gStructSwitchOrder.FacilitatorCode = (txtFacilitatorCode.Text.Trim().PadRight(24)).ToCharArray();
                logString.Append(Environment.NewLine + "Facilitator Code: " + txtFacilitatorCode.Text.Trim());

                // In all-units mode the flag is 'Y' and the quantity is set to 0 here. This
                // replaces whatever the units branch wrote earlier.
                if (chkAll.Checked == true)
                {
                    gStructSwitchOrder.AllUnitFlag = 'Y';
                    logString.Append(Environment.NewLine + "All Units: " + gStructSwitchOrder.AllUnitFlag.ToString());

                    gStructSwitchOrder.Qty = 0;
                    logString.Append(Environment.NewLine + "Quantity: " + gStructSwitchOrder.Qty.ToString());
                }
                else
                {
                    gStructSwitchOrder.AllUnitFlag = 'N';
                    logString.Append(Environment.NewLine + "All Units: " + gStructSwitchOrder.AllUnitFlag.ToString());

                }

                if (rdoDemat.Checked == true)
                {
                    gStructSwitchOrder.TxnType = 'D';

                }
                else if (rdoPhysical.Checked == true)
                {
                    gStructSwitchOrder.TxnType = 'P';
                }

                // The message length is the unmanaged size of the whole struct from
                // Marshal.SizeOf, stored as a short. It is set before Twiddle and serialization so
                // the header carries the final size.
                gStructSwitchOrder.IntReqHeader.MsgLength = (short)Marshal.SizeOf(gStructSwitchOrder);

                // Twiddle is called only after every field has its final value, and just before
                // the struct is turned into bytes.
                gStructSwitchOrder.Twiddle();


                ins = (clsBALCommon.RawSerialize(gStructSwitchOrder));




                // The full field trace is logged once, and only after serialization succeeds.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder:SendSwitchOrderRequestExchange", logString.ToString());
            }

            catch (Exception ex)
            {
                // On any exception the partial trace is logged together with the exception, and
                // ins stays null.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder", "SendSwitchOrderRequest", ex, logString.ToString());
            }

            // Callers get null whenever the request could not be built.
            return ins;
        }

        /// <summary>
        /// Builds a folio query for the client and scheme shown on the form. The caller's
        /// identifier is copied into the request unchanged. Returns null on any exception.
        /// </summary>
        public byte[] SendFolioRequestExchange(short identifier)
        {
            string clientId = string.Empty;

            string schemeId = string.Empty;
            try
            {
                InteractiveStructure.MFE_FOLIO_QUERY_REQ gstrMFEFolioReq = new InteractiveStructure.MFE_FOLIO_QUERY_REQ();

                clientId = txtClientId.Text.Trim();

                // The scheme id is used without trimming, unlike the client id above.
                schemeId = this.PropSchemeId;

                gstrMFEFolioReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();

                // The length comes from the struct type. Here it is set before the other fields,
                // which is possible because a fixed layout has the same size whatever the values.
                gstrMFEFolioReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(InteractiveStructure.MFE_FOLIO_QUERY_REQ));

                gstrMFEFolioReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();

                // The sequence number is the fixed literal 12, not a value from
                // GetOrderSequenceNo. The switch order's OrderSequenceNo field is therefore left
                // untouched.
                gstrMFEFolioReq.IntReqHeader.SeqNo = 12;

                gstrMFEFolioReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);

                gstrMFEFolioReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                gstrMFEFolioReq.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MFE_FOLIO_QUERY_REQ;

                gstrMFEFolioReq.ClientId = (clientId).PadRight(12).ToCharArray();

                gstrMFEFolioReq.SchemeId = schemeId.PadRight(30).ToCharArray();

                // The settlement type from the unit holding window is used when that window exists
                // and has a non-blank value. Otherwise this form's settlement combo text is used.
                if ((clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF != null) && (!string.IsNullOrEmpty(clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropSettlementType.Trim())))
                {
                    gstrMFEFolioReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.PropSettlementType.Trim());

                }
                else
                {
                    gstrMFEFolioReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text);
                }

                gstrMFEFolioReq.Identifier = identifier;


                // Unlike the switch request, the result of Twiddle is assigned back before
                // serialization.
                gstrMFEFolioReq = gstrMFEFolioReq.Twiddle();

                return (clsBALCommon.RawSerialize(gstrMFEFolioReq));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder", "SendFolioRequestExchange", ex);
                return null;
            }

        }


        /// <summary>
        /// Handles one folio query reply. Each reply carries a single record, and rows collect in
        /// the shared table across replies until a message of type 'T' makes the switch order form
        /// rebind its combos.
        /// </summary>
        public void OnMFEFolioRespReceived(byte[] data)
        {
            try
            {
                // A reply can arrive on a thread other than the UI thread. The method then calls
                // itself again through Invoke on the UI thread and does nothing more on the
                // calling thread.
                if (InvokeRequired)
                {
                    Invoke(new ORSResp1(OnMFEFolioRespReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.INT_RESP_HEADER gstrResponse = new InteractiveStructure.INT_RESP_HEADER();

                    InteractiveStructure.MFE_FOLIO_QUERY_RESP gStructFolioResp = new InteractiveStructure.MFE_FOLIO_QUERY_RESP();

                    // Only the header is decoded first. It sits at offset 0 of every reply, so its
                    // message code can be checked before the bytes are read as a folio response.
                    gstrResponse = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, gstrResponse.GetType());

                    gstrResponse = gstrResponse.Twiddle();

                    // Replies with any other message code are ignored, so this handler can be
                    // given messages of other types without misreading them.
                    if (gstrResponse.MsgCode != (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MFE_FOLIO_QUERY_RESP)
                        return;

                    gStructFolioResp = (InteractiveStructure.MFE_FOLIO_QUERY_RESP)clsVariables.RawDeserialize(data, 0, gStructFolioResp.GetType());

                    gStructFolioResp = gStructFolioResp.Twiddle();

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder:OnMFEFolioRespReceived", clsBALCommon.gobjclsFunction.StructureToString(gStructFolioResp));

                    // An error or zero records means there is no folio to show. If the switch
                    // order form is loaded, its error label is shown and the response is marked as
                    // received, so any code waiting on isFolioRespReceived can carry on.
                    if (gStructFolioResp.IntRespHeader.ErrorId != 0 || gStructFolioResp.TotRecords == 0)
                    {
                        if (clsVariables.isSwitchOrderLoaded == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError.Visible = true;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder:OnMFEFolioRespReceived", "No Existing Folio Present for client id " + txtClientId.Text.Trim() + " and scheme id " + txtSchemeName.Text.Trim());
                            clsVariables.isFolioRespReceived = true;
                        }

                        return;
                    }

                    if (gStructFolioResp.IntRespHeader.ErrorId == 0 && gStructFolioResp.TotRecords != 0)
                    {
                        // Each row holds the folio id, DP id, DP account code and settlement type
                        // text, in that order. Column 0, the folio id, is what the combos below
                        // display.
                        clsVariables.tblFolioDetails.Rows.Add(new object[] { new string(gStructFolioResp.SubRespRecords.FolioId).Trim(), new string(gStructFolioResp.SubRespRecords.DPId).Trim(), new string(gStructFolioResp.SubRespRecords.DPAccCode).Trim(), clsBALCommon.gobjclsFunction.fillSettlementtype(gStructFolioResp.SubRespRecords.Settlementtype) });
                    }

                    // Rows are only bound to the combos on a message of type 'T' while the switch
                    // order form is loaded. Earlier messages only add rows.
                    if (gStructFolioResp.MsgType == 'T' && clsVariables.isSwitchOrderLoaded == true)
                    {
                        // An AdditionalPurcFlag of 'R' fills the source folio combo along with its
                        // settlement and DP sources. Any other flag fills the destination folio
                        // combo.
                        if (gStructFolioResp.SubRespRecords.AdditionalPurcFlag == 'R')
                        {
                            // DataSource is cleared before Items.Clear because WinForms does not
                            // allow the Items collection to be changed while a combo is data
                            // bound.
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.DataSource = null;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.DataSource = null;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Items.Clear();
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.Items.Clear();

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.DisplayMember = clsVariables.tblFolioDetails.Columns[0].ColumnName;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.DataSource = clsVariables.tblFolioDetails;

                            // SetDPDataSource runs after the folio combo is bound, and the first
                            // folio is selected after that. Binding a table with no rows would
                            // make Items[0] throw, which the catch then logs.
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.SetDPDataSource();
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text = clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.GetItemText(clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Items[0]);
                        }
                        else
                        {

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioTo.DataSource = null;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioTo.Items.Clear();

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioTo.DisplayMember = clsVariables.tblFolioDetails.Columns[0].ColumnName;
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioTo.DataSource = clsVariables.tblFolioDetails;

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioTo.Text = clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioTo.Items[0].ToString();
                        }
                        // The flag is set only after the combos are bound, so anything that checks
                        // it sees them filled.
                        clsVariables.isFolioRespReceived = true;
                    }
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder", "OnMFEFolioRespReceived", ex);
            }
        }
        
        /// <summary>
        /// Handles a switch order rejection reply. It puts the reply text into the error label when
        /// the header reports an error, and it sends a system message only for a reply that matches
        /// this form's current order sequence number.
        /// </summary>
        public void OnMFEErrorReceived(byte[] data)
        {
            try
            {
                // This is the same UI-thread marshalling as in the folio handler.
                if (InvokeRequired)
                {
                    Invoke(new ORSResp1(OnMFEErrorReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.INT_RESP_HEADER gstrResponse = new InteractiveStructure.INT_RESP_HEADER();

                    InteractiveStructure.OE_SWITCH_REJ gstrRejectSwitchOrder = new InteractiveStructure.OE_SWITCH_REJ();

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrderBook:OnMFEErrorReceived", clsBALCommon.gobjclsFunction.StructureToString(gstrRejectSwitchOrder));

                    // The header is decoded and passed through Twiddle before MsgCode is read. Any
                    // code other than -9138 is ignored.
                    gstrResponse = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, gstrResponse.GetType());
                    gstrResponse = gstrResponse.Twiddle();

                    if (gstrResponse.MsgCode != -9138)
                        return;

                    // The whole rejection struct is decoded from offset 0, the same start as the
                    // header read above.
                    gstrRejectSwitchOrder = (InteractiveStructure.OE_SWITCH_REJ)clsVariables.RawDeserialize(data, 0, gstrRejectSwitchOrder.GetType());

                    gstrRejectSwitchOrder = gstrRejectSwitchOrder.Twiddle();

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder:OnMFEErrorReceived", clsBALCommon.gobjclsFunction.StructureToString(gstrRejectSwitchOrder));

                    // The label text comes from the decoded ReplyText characters through
                    // getString.
                    if (gstrResponse.ErrorId != 0)
                    {
                        lblError.Text = clsBALCommon.gobjclsFunction.getString(gstrRejectSwitchOrder.ReplyText);
                    }

                    // Rejections for other orders, or for an earlier sequence number, produce no
                    // system message.
                    if (gstrRejectSwitchOrder.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        string remark = string.Empty;

                        // The session type picks between the offline ('O') and online ('N')
                        // wording. For any other session type the remark stays empty when it is
                        // sent.
                        if (gstrRejectSwitchOrder.IntRespHeader.ErrorId == 0)
                        {
                            if ('O'.Equals(gstrRejectSwitchOrder.SessionType))
                            {
                                remark = "Offline Switch Order Cancellation Rejected with order no: " + gstrRejectSwitchOrder.OrderNum.ToString() + " Units: " + gstrRejectSwitchOrder.Qty.ToString();
                            }
                            else if ('N'.Equals(gstrRejectSwitchOrder.SessionType))
                            {
                                remark = "Online Switch Order Cancellation Rejected with order no: " + gstrRejectSwitchOrder.OrderNum.ToString() + " Units: " + gstrRejectSwitchOrder.Qty.ToString();
                            }
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage(remark);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder", "OnMFEErrorReceived", ex);
            }
        }
        

        /// <summary>
        /// Handles the confirmation reply for the switch order this form sent. On success it closes
        /// the switch order form and clears its global reference. In every matching case it
        /// re-enables the buttons and restores the cursor.
        /// </summary>
        public void OnMFEOrderConfReceived(byte[] data)
        {
            // The remark is declared outside the try block and reset on the UI-thread pass. If the
            // reply reports an error it is sent empty.
            string remark = string.Empty;
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new ORSResp1(OnMFEOrderConfReceived), new object[] { data });
                }
                else
                {
                    InteractiveStructure.OE_SWITCH_RESP gstrResp = new InteractiveStructure.OE_SWITCH_RESP();

                    remark = string.Empty;
                    // The body is decoded without checking a message code first. Only the sequence
                    // number check below filters replies.
                    gstrResp = (InteractiveStructure.OE_SWITCH_RESP)clsVariables.RawDeserialize(data, 0, gstrResp.GetType());
                    gstrResp.Twiddle();

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder:OnMFEOrderConfReceived", clsBALCommon.gobjclsFunction.StructureToString(gstrResp));

                    // Only a reply to the order this form sent last, tracked by OrderSequenceNo,
                    // changes the form. All other replies are only logged.
                    if (gstrResp.IntRespHeader.SeqNo == OrderSequenceNo)
                    {
                        // The unload timer is stopped and the switch order form is re-enabled as
                        // soon as the matching reply arrives, whether or not it reports an error.
                        tmrOrderUnload.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = true;

                        // ErrorId 0 means the order was confirmed. The message names the session
                        // type, the order number and the units.
                        if (gstrResp.IntRespHeader.ErrorId == 0)
                        {
                            if ('O'.Equals(gstrResp.SessionType))
                            {
                                remark = "Offline Switch Order Entry confirmed with order no: " + gstrResp.OrderNum.ToString() + " Units: " + gstrResp.Qty.ToString();
                            }
                            else if ('N'.Equals(gstrResp.SessionType))
                            {
                                remark = "Online Switch Order Entry confirmed with order no: " + gstrResp.OrderNum.ToString() + " Units: " + gstrResp.Qty.ToString();
                            }
                            // Closing the form and setting the global reference to null must
                            // happen together. Later code uses the null reference and the cleared
                            // isSwitchOrderLoaded flag to know that no switch order form is open.
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
                            clsVariables.isSwitchOrderLoaded = false;
                        }

                        // The message is sent and the controls restored on both the confirmed and
                        // the error path.
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(remark);
                        btnConfirm.Enabled = true;
                        btnCancel.Enabled = true;
                        Cursor = Cursors.Default;
                        // The reference is null after a confirmation, so the form is activated
                        // again only when the reply carried an error.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Activate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.PRODUCTFLOW, "frmSwitchOrder", "OnMFEOrderConfReceived", ex);
            }
        }
        #endregion " Public Function "
    }
}

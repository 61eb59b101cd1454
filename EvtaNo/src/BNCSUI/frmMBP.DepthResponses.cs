/*
 * Requests and shows market-by-price depth for the order form. The populate methods copy an order
 * snapshot or a chart snapshot into the exchange, instrument, symbol and contract combos, and
 * store the market type in marketType. ShowMBPData and ShowSpreadMBPData build a fixed-width
 * request struct from the selected instrument and the login globals, serialize it and send it
 * through the MDI parent. Replies arrive as raw bytes off the UI thread. Each handler re-invokes
 * itself on the UI thread, decodes the bytes into its response struct, drops any reply with a
 * nonzero error id and passes the rest to a load method.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : System.Windows.Forms.Form
    {
        /// <summary>
        /// OK runs AddTokenIdToBcast first and RefreshClick second. PopulateDataFrmGraph ends with
        /// the same AddTokenIdToBcast call.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            AddTokenIdToBcast();
            RefreshClick();
        }

        /// <summary>
        /// Copies an order snapshot into the form fields. A null side means no snapshot is loaded,
        /// so nothing is touched. An exchange of "ALL" is narrowed to the user's exchange when that
        /// is NSE or BSE; any other user exchange leaves the combo as it was. Equity with an empty
        /// market type defaults to "NL". Expiry, strike and option type are filled only when the
        /// instrument text contains FUT or OPT, and are cleared otherwise. On an exception the
        /// fields set before it keep their new values and the error is logged.
        /// </summary>
        public void PopulateDataFrmSnapQuote()
        {
            try
            {
                if (orderSnapShot.side == null)
                { return; }
                msSide = orderSnapShot.side; msLimitPrice = orderSnapShot.price.ToString();
                txtClientId.Text = orderSnapShot.clientId;

                if (orderSnapShot.exch == "ALL")
                {
                    if (clsBALCommon.gobjclsVariable.UserExchange == "NSE")
                    { cboExchId.Text = "NSE"; }
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "BSE")
                    { cboExchId.Text = "BSE"; }
                }
                else
                { cboExchId.Text = orderSnapShot.exch; }

                txtSymbol.Text = orderSnapShot.securityId;
                cboInst.Text = orderSnapShot.instrument;
                // proCli comes from the snapshot's custId, not from the client id shown in the
                // text box.
                proCli = clsBALCommon.gobjclsValidation.GetClientType(orderSnapShot.custId);
                if (orderSnapShot.instrument == "EQUITY")
                {
                    if (orderSnapShot.mktType == string.Empty)
                    { cboMktTyp.Text = "NL"; }
                    else
                    { cboMktTyp.Text = orderSnapShot.mktType; }
                }
                else
                {
                    cboMktTyp.Text = orderSnapShot.mktType;
                }

                // marketType is read back from the combo after it is set, and ShowMBPData later
                // sends it as the request's MktType.
                marketType = cboMktTyp.Text;

                // These checks read OrderSnapshot, while the lines above read orderSnapShot.
                // Contains matches any instrument text with FUT or OPT in it, and FUT is tested
                // first.
                if
                    (OrderSnapshot.instrument.Contains("FUT"))
                {
                    if (OrderSnapshot.expDt != null)
                    {
                        cboCombExpDt.Text = OrderSnapshot.expDt;
                    }
                }
                else if
                    (OrderSnapshot.instrument.Contains("OPT"))
                {
                    if (OrderSnapshot.expDt != null)
                    {
                        cboCombExpDt.Text = OrderSnapshot.expDt;
                    }
                    // Strike is set for every option, even when expiry or option type is null and
                    // those combos keep their old text.
                    cboStrikePrice.Text = OrderSnapshot.strPrice.ToString();
                    if (OrderSnapshot.opt != null)
                    {
                        cboOptType.Text = OrderSnapshot.opt;
                    }
                }
                else
                {
                    cboCombExpDt.Text = ""; cboStrikePrice.Text = ""; cboOptType.Text = "";

                }
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "PopulateDataFrmBotter", ex); }
        }

        /// <summary>
        /// Copies the chart snapshot gSnapShot into the form. Market type is forced to "NL"
        /// whatever the instrument, and the contract fields follow the same FUT/OPT rule as
        /// PopulateDataFrmSnapQuote. A null InstrumentType throws before AddTokenIdToBcast is
        /// reached, so the exception is logged and that step is skipped.
        /// </summary>
        public void PopulateDataFrmGraph()
        {
            try
            {
                cboMktTyp.Text = "NL";
                cboExchId.Text = gSnapShot.ExchID;
                cboInst.Text = gSnapShot.InstrumentType;
                txtSymbol.Text = gSnapShot.SecurityName;
                marketType = cboMktTyp.Text;
                if (gSnapShot.InstrumentType.Contains("FUT"))
                {
                    if (gSnapShot.ExpiryDate != null)
                    {
                        cboCombExpDt.Text = gSnapShot.ExpiryDate;
                    }
                }
                else if (gSnapShot.InstrumentType.Contains("OPT"))
                {
                    if (gSnapShot.ExpiryDate != null)
                    {
                        cboCombExpDt.Text = gSnapShot.ExpiryDate;
                    }
                    cboStrikePrice.Text = gSnapShot.StrikePrice.ToString();
                    if (gSnapShot.OptionType != null)
                    {
                        cboOptType.Text = gSnapShot.OptionType;
                    }
                }
                else
                {
                    cboCombExpDt.Text = string.Empty;
                    cboStrikePrice.Text = string.Empty;
                    cboOptType.Text = string.Empty;
                }
                AddTokenIdToBcast();
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMktByPrice", "PopulateDataFrmBotter", ex); }
        }

        /// <summary>
        /// Outstanding quantity is the original quantity minus the previous, NSE outstanding, BSE
        /// outstanding and executed quantities from blotterQty. For example, 1000 − 0 − 200 − 100 −
        /// 300 = 400. Nothing limits the result, so it goes below zero when the deductions exceed
        /// the original. It stays 0 if reading blotterQty throws.
        /// </summary>
        public double CalcOutstdExecQtyForOEForm()
        {
            double dOSExecQty = 0;
            try
            {                
                dOSExecQty = blotterQty.OriginalQuantity -
                    blotterQty.PreviousQuantity - blotterQty.NseOutQuantity - blotterQty.BseOutQuantity - blotterQty.ExecutedQuantity;
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "CalcOutstdExecQtyForOEForm", ex); }
            return dOSExecQty;
        }

        /// <summary>
        /// Sends a spread depth request for a pair of securities given as one id joined by '-'. The
        /// first part fills SecurityId1 and the second fills SecurityId2.
        /// </summary>
        private void ShowSpreadMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ mudtMWSpreadUpdReq = new InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ();

                string[] strSpreadSecId = new string[2];

                // Grids are cleared here only for NSE; for other exchanges the existing rows are
                // left in place.
                if (lstrExchID == "NSE")
                { ClearGrids(); }

                // Visibility here is keyed on the instrument combo text, while ShowMBPData uses
                // mstrSelInst. Carry-cost labels are hidden in both branches, and the non-equity
                // branch also hides the previous-close pair.
                if (cboInst.Text == "EQUITY")
                {
                    txt52WeekHigh.Visible = true;
                    lbl52WeekHigh.Visible = true;
                    txt52WeekLow.Visible = true;
                    lbl52WeekLow.Visible = true;
                    lblBuyCarryCost.Visible = false;
                    lblBob.Visible = false;
                    lblCOC.Visible = false;
                    lblSellCarryCost.Visible = false;
                }
                else
                {
                    txt52WeekHigh.Visible = false;
                    lbl52WeekHigh.Visible = false;
                    txt52WeekLow.Visible = false;
                    lbl52WeekLow.Visible = false;
                    lblBuyCarryCost.Visible = false;
                    lblBob.Visible = false;
                    lblCOC.Visible = false;
                    lblSellCarryCost.Visible = false;
                    lblPrvClose.Visible = false;
                    txtPrevClose.Visible = false;
                }

                // An empty id leaves both array entries null, so the PadRight calls below throw,
                // the catch logs it and nothing is sent. An id with no '-' splits into one part,
                // so reading index 1 throws the same way.
                if (lstrSecID != string.Empty)
                { strSpreadSecId = lstrSecID.Split('-'); }

                mudtMWSpreadUpdReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MBP_REQ);
                // Security ids are padded with spaces to 30 characters, the exchange id to 24 and
                // the segment to 1, to fill the fixed-width char fields of the struct.
                mudtMWSpreadUpdReq.SecurityId1 = strSpreadSecId[0].PadRight(30).ToCharArray();
                mudtMWSpreadUpdReq.SecurityId2 = strSpreadSecId[1].PadRight(30).ToCharArray();

                mudtMWSpreadUpdReq.IntReqHeader.SeqNo = 1000;
                // MsgLength is the marshalled size of the whole request struct, taken before
                // Twiddle and serialization.
                mudtMWSpreadUpdReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(mudtMWSpreadUpdReq);
                mudtMWSpreadUpdReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mudtMWSpreadUpdReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                mudtMWSpreadUpdReq.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();
                // The segment comes from GetSegment keyed by the upper-cased mstrSelInst. A key
                // missing from that map throws, and the request is not sent.
                mudtMWSpreadUpdReq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.ToUpper()].PadRight(1).ToCharArray();
                mudtMWSpreadUpdReq.exchid = lstrExchID.PadRight(24).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize, so the serialized
                // bytes include whatever it changes.
                mudtMWSpreadUpdReq.Twiddle();

                Byte[] mbytDataSend = clsBALCommon.RawSerialize(mudtMWSpreadUpdReq);

                clsMain.gobjFrmMdi.SendDataToOrs(mbytDataSend);
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "ShowSpreadMBPData", ex); }
        }

        /// <summary>
        /// Builds and sends a single-security depth request, always clearing the grids first. The
        /// transaction code depends on the instrument: EQUITY uses the equity code with segment
        /// "E". Otherwise a segment of "C" or "F" selects the FO code, and any other segment
        /// selects the CD code.
        /// </summary>
        private void ShowMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                InteractiveStructure.INT_MBP_REQ mudtMBPReq = new InteractiveStructure.INT_MBP_REQ();

                ClearGrids();

                if (mstrSelInst == "EQUITY")
                {
                    txt52WeekHigh.Visible = true;
                    lbl52WeekHigh.Visible = true;
                    txt52WeekLow.Visible = true;
                    lbl52WeekLow.Visible = true;
                    lblBuyCarryCost.Visible = false;
                    lblBob.Visible = false;
                    lblCOC.Visible = false;
                    lblSellCarryCost.Visible = false;
                }
                else
                {
                    txt52WeekHigh.Visible = false;
                    lbl52WeekHigh.Visible = false;
                    txt52WeekLow.Visible = false;
                    lbl52WeekLow.Visible = false;
                    // Unlike the spread request, derivatives show the carry-cost labels here.
                    lblBuyCarryCost.Visible = true;
                    lblBob.Visible = true;
                    lblCOC.Visible = true;
                    lblSellCarryCost.Visible = true;
                }
                // This lookup throws for an instrument missing from GetSegment, which ends the
                // method before any request is built.
                string mstrSelSegment = clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.ToUpper()];

                if (mstrSelInst == "EQUITY")
                {
                    mudtMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MBP_REQ);
                    mudtMBPReq.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    mudtMBPReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    // Example: if GetSegment maps the instrument to "F", the FO code is used; a
                    // mapping to "D" or any other letter except C gives the CD code.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(mstrSelInst.Trim()))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "C"
                               || clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "F")
                            mudtMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_FO_MBP_REQ);                        
                        else
                            mudtMBPReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_CD_MBP_REQ);
                    }
                    mudtMBPReq.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    mudtMBPReq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.ToUpper()].PadRight(1).ToCharArray();
                }
                mudtMBPReq.IntReqHeader.SeqNo = 1000;
                mudtMBPReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(mudtMBPReq);
                mudtMBPReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mudtMBPReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                mudtMBPReq.IntReqHeader.ExcgId = lstrExchID.PadRight(24).ToCharArray();
                // MktType is the marketType stored by the populate methods, padded to 5
                // characters.
                mudtMBPReq.MktType = marketType.PadRight(5).ToCharArray();
                mudtMBPReq.Twiddle();

                Byte[] mbytDataSend = clsBALCommon.RawSerialize(mudtMBPReq);

                clsMain.gobjFrmMdi.SendDataToOrs(mbytDataSend);
            }
            catch (Exception ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "ShowMBPData", ex); }
        }

        /// <summary>
        /// Handles a spread depth reply. Called off the UI thread, it re-invokes itself through
        /// Invoke with the same bytes, and Invoke blocks the caller until the UI thread finishes.
        /// On the UI thread it decodes the reply and clears the error label. It loads the data only
        /// when the error id is 0; otherwise the grids are left as they were.
        /// </summary>
        public void SpreadResponse(Byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(SpreadResponse), new object[] { data });
            }
            else
            {
                try
                {
                    InteractiveStructure.INT_DRV_SPREAD_MBP_RESP mudtDrvSpreadMbpResp = new InteractiveStructure.INT_DRV_SPREAD_MBP_RESP();

                    lblErrMsg.Text = string.Empty;

                    // ConvertByteTOStructure maps the raw bytes onto the struct type. twiddle is
                    // applied before any field is read, so the exchange id and error id below see
                    // its result.
                    mudtDrvSpreadMbpResp = (InteractiveStructure.INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, mudtDrvSpreadMbpResp.GetType());
                    mudtDrvSpreadMbpResp.twiddle();
                   

                    string strExchId = clsBALCommon.gobjclsFunction.getString(mudtDrvSpreadMbpResp.IntRespHeader.ExcgId).Trim();

                    // Error 460 and every other nonzero error both return without a message, and
                    // the error label stays empty because it was cleared above.
                    if (mudtDrvSpreadMbpResp.IntRespHeader.ErrorId == 460)
                    { return; }

                    if (mudtDrvSpreadMbpResp.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                    LoadExchSpreadData(mudtDrvSpreadMbpResp, strExchId);
                }
                catch (Exception ex)
                { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "SpreadResponse", ex); }
            }
        }

        /// <summary>
        /// Uses the same decoding and error rules as SpreadResponse. It also moves focus, before
        /// the error checks, to the symbol box of the form the MDI parent holds as gobjfrmMBP,
        /// which need not be this instance.
        /// </summary>
        public void mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP(Byte[] data)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP), new object[] { data });
            }
            else
            {
                try
                {
                    InteractiveStructure.INT_DRV_SPREAD_MBP_RESP mudtDrvSpreadMbpResp = new InteractiveStructure.INT_DRV_SPREAD_MBP_RESP();

                    lblErrMsg.Text = string.Empty;

                    mudtDrvSpreadMbpResp = (InteractiveStructure.INT_DRV_SPREAD_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, mudtDrvSpreadMbpResp.GetType());
                    mudtDrvSpreadMbpResp.twiddle();

                    string strExchId = clsBALCommon.gobjclsFunction.getString(mudtDrvSpreadMbpResp.IntRespHeader.ExcgId).Trim();
                    clsMain.gobjFrmMdi.gobjfrmMBP.txtSymbol.Focus();
                    if (mudtDrvSpreadMbpResp.IntRespHeader.ErrorId == 460)
                    { return; }

                    if (mudtDrvSpreadMbpResp.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                    LoadExchSpreadData(mudtDrvSpreadMbpResp, strExchId);
                }
                catch (Exception ex)
                { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP", ex); }
            }
        }

        /// <summary>
        /// Handles a single-security depth reply decoded as INT_MBP_RESP. It marshals to the UI
        /// thread, clears the error label and focuses the MDI form's symbol box. It passes the
        /// reply to LoadExchData only when ErrorId is 0; any nonzero error returns with nothing
        /// shown.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
            }
            else
            {
                try
                {
                    InteractiveStructure.INT_MBP_RESP mudtMbpResp = new InteractiveStructure.INT_MBP_RESP();

                    lblErrMsg.Text = string.Empty;

                    mudtMbpResp = (InteractiveStructure.INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, mudtMbpResp.GetType());
                    mudtMbpResp.twiddle();


                    string strExchId = clsBALCommon.gobjclsFunction.getString(mudtMbpResp.IntRespHeader.ExcgId).Trim();
                    
                    clsMain.gobjFrmMdi.gobjfrmMBP.txtSymbol.Focus();


                    if (mudtMbpResp.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                    LoadExchData(mudtMbpResp, strExchId);

                }
                catch (Exception ex)
                { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "mobjSocket_TC_INT_EQU_MBP_RESP", ex); }
            }
        }

        /// <summary>
        /// Follows the same flow as mobjSocket_TC_INT_EQU_MBP_RESP, but decodes the bytes into
        /// INT_MBP_RESP_NEW and loads them through LoadExchDataNew, so the reply's byte layout must
        /// match that struct.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
            }
            else
            {
                try
                {
                    InteractiveStructure.INT_MBP_RESP_NEW mudtMbpRespNew = new InteractiveStructure.INT_MBP_RESP_NEW();

                    lblErrMsg.Text = string.Empty;

                    mudtMbpRespNew = (InteractiveStructure.INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, mudtMbpRespNew.GetType());
                    mudtMbpRespNew.twiddle();

                    string strExchId = clsBALCommon.gobjclsFunction.getString(mudtMbpRespNew.IntRespHeader.ExcgId).Trim();
                    clsMain.gobjFrmMdi.gobjfrmMBP.txtSymbol.Focus();


                    if (mudtMbpRespNew.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }

                    LoadExchDataNew(mudtMbpRespNew, strExchId);

                }
                catch (Exception ex)
                { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmMBP", "mobjSocket_TC_INT_EQU_MBP_RESP_NEW", ex); }
            }
        }
    }
}

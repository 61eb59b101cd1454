/*
 * Handles the market-by-price window's incoming depth responses and its refresh button, and fills
 * its selection controls from a market watch row or an order blotter row. Socket callbacks are
 * moved onto the UI thread and decoded into response structures. They are then handed to the
 * loaders unless the header carries an error. Validating a security stores it in msExchId, msSecID
 * and msInstId, and RefreshClick reads these to release the previous token before registering the
 * new one. In the BroadCast and BroadCastWorker modes, registrations are counted against
 * clsVariables.SecuritiesAllowed and either overflow into a buffer collection or are refused. Each
 * method here catches its own exceptions and writes them to the current-date trading log instead
 * of rethrowing.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using System;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : System.Windows.Forms.Form
    {
        #region "USER DEFINED METHODS"


        #region "EVENT_HANDLER METHODS"

        /// <summary>
        /// Socket callback for the INT_MBP_RESP_NEW response. It may arrive on a non-UI thread, so
        /// it re-invokes itself on the form's thread with the same buffer and lets that second call
        /// do the work.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_MBP_RESP_NEW(byte[] data)
        {
            try
            {
                // The check uses the global MBP form reference, so a response that arrives after
                // that instance is closed or disposed is dropped, on both the worker-thread and
                // re-invoked passes.
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null && clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed == false)
                {
                    if (this.InvokeRequired)
                    {
                        // Invoke blocks until the UI-thread call finishes, and the return keeps
                        // the worker-thread pass from touching any control afterwards.
                        this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_MBP_RESP_NEW), new object[] { data });
                        return;
                    }
                    InteractiveStructure.INT_MBP_RESP_NEW objOrd = new InteractiveStructure.INT_MBP_RESP_NEW();

                    // The error label is cleared before decoding, so a message left from an
                    // earlier selection disappears even when this response carries an error.
                    lblErrMsg.Text = string.Empty;

                    // The raw bytes are mapped onto the structure's layout, and twiddle is applied
                    // before any field, such as the exchange ID or ErrorId, is read.
                    objOrd = (InteractiveStructure.INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(data, objOrd.GetType());
                    objOrd.twiddle();

                    string sExchId = clsBALCommon.gobjclsFunction.getString(objOrd.IntRespHeader.ExcgId).Trim();

                    // Focus returns to the symbol box before the error check, so it moves there
                    // whether or not any data gets loaded.
                    clsMain.gobjFrmMdi.gobjfrmMBP.txtSymbol.Focus();

                    // A nonzero ErrorId ends processing without a message, and the grids keep
                    // whatever they were showing.
                    if (objOrd.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }
                    // LoadExchDataNew receives the exchange ID as trimmed text read from the
                    // header bytes.
                    LoadExchDataNew(objOrd, sExchId);

                }

            }
            catch (Exception ex)
            {
                // Any exception raised while decoding or loading is logged and swallowed, so the
                // socket callback never propagates it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "mobjSocket_TC_INT_DRV_MBP_RESP_NEW",
                                                            ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                            clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        /// <summary>
        /// Same flow as the handler above, but for the INT_MBP_RESP structure, which is passed to
        /// LoadExchData instead of LoadExchDataNew.
        /// </summary>
        private void mobjSocket_TC_INT_CMD_MBP_RESP(byte[] data)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null && clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed == false)
                {
                    if (this.InvokeRequired)
                    {
                        // The PopulateMBPResp delegate is reused because both handlers take only
                        // the byte buffer.
                        this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_CMD_MBP_RESP), new object[] { data });
                        return;
                    }
                    InteractiveStructure.INT_MBP_RESP objOrd = new InteractiveStructure.INT_MBP_RESP();

                    lblErrMsg.Text = string.Empty;

                    objOrd = (InteractiveStructure.INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(data, objOrd.GetType());
                    objOrd.twiddle();

                    string sExchId = clsBALCommon.gobjclsFunction.getString(objOrd.IntRespHeader.ExcgId).Trim();

                    clsMain.gobjFrmMdi.gobjfrmMBP.txtSymbol.Focus();

                    // As with the new-format response, an error header returns after clearing the
                    // label and moving focus, leaving the displayed depth unchanged.
                    if (objOrd.IntRespHeader.ErrorId != 0)
                    {
                        return;
                    }
                    LoadExchData(objOrd, sExchId);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "mobjSocket_TC_INT_DRV_MBP_RESP",
                                                            ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                            clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        /// <summary>
        /// Button handler that only wraps RefreshClick. RefreshClick has its own catch, so this one
        /// logs only what escapes it, such as a failure when constructing clsStreamerBCast before
        /// RefreshClick's try block.
        /// </summary>
        public void btnRefresh_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                RefreshClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "btnRefresh_Click",
                                                         ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                         clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        /// <summary>
        /// Re-resolves the selected security and redraws the depth and title. In the broadcast
        /// modes it also moves the streamer registration from the previously shown token to the new
        /// one. Finally it sets which price and statistics fields are visible for the kind of
        /// instrument selected.
        /// </summary>
        public void RefreshClick()
        {
            string strsegment = string.Empty;
            int CommonTokenCount = 0;
            // A fresh clsStreamerBCast replaces the form's field on every refresh, and this
            // happens before the try block.
            mobjStreamerBCast = new clsStreamerBCast();
            byte[] outputbuffer = null;
            int StreamerMBPcountResult = 0;
            string Exchange = string.Empty;

            try
            {
                // GetSecID gates the whole refresh. When it returns false, nothing is redrawn,
                // registered, shown or hidden.
                if (GetSecID())
                {

                    // lsCurSecID is the exchange security ID for the current selection. It is the
                    // BSE one only for BSE equity and the NSE one otherwise, including for MCX and
                    // NCDEX equity.
                    string lsCurSecID = (mstrSelInst == "EQUITY" && mstrSelExch == "BSE") ? mstrBSEExchSecID : mstrNSEExchSecID;
                    // When the selection differs from the last recorded msSecID, streamer mode
                    // re-runs AddTokenIdToBcast to validate and bind. The broadcast modes only
                    // drop the event subscriptions here and register further down.
                    if (msSecID != lsCurSecID && (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.StreamerBCast))
                    {
                        AddTokenIdToBcast();
                    }
                    else if (msSecID != lsCurSecID && (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCast ||
                        clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCastWorker))
                    {
                        UnSubscribeBcastEvents();
                    }

                    // The title includes the expiry for spread (SS) and all non-equity selections.
                    // Plain equity shows only market type, instrument and symbol.
                    if (cboMktTyp.Text != "SS")
                    {
                        if (cboInst.Text.Trim() == "EQUITY")
                            this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim();
                        else
                            this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim() + "  " + cboCombExpDt.Text.Trim();
                    }
                    else
                    {
                        this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim() + "  " + cboCombExpDt.Text.Trim();
                    }

                    // Exchange is set to the security ID that will later be registered, which may
                    // differ from the ID passed to ShowMBPData. For example, NSE equity registers
                    // mstrNSEExchSecID but displays with mstrNSEIntSecID, while BSE equity uses
                    // the BSE pair.
                    if (mstrSelInst == "EQUITY")
                    {
                        if (mstrSelExch == "NSE")
                        {
                            Exchange = mstrNSEExchSecID;
                            ShowMBPData("NSE", mstrNSEIntSecID);
                        }
                        else if (mstrSelExch == "BSE")
                        {
                            Exchange = mstrBSEExchSecID;
                            ShowMBPData("BSE", mstrBSEIntSecID);
                        }
                        else if (mstrSelExch == "MCX")
                        {
                            // MCX and NCDEX equity reuse the NSE security IDs with their own
                            // exchange name.
                            Exchange = mstrNSEExchSecID;
                            ShowMBPData("MCX", mstrNSEIntSecID);
                        }
                        else if (mstrSelExch == "NCDEX")
                        {
                            Exchange = mstrNSEExchSecID;
                            ShowMBPData("NCDEX", mstrNSEIntSecID);
                        }
                    }
                    else if (marketType == "SS")
                    {
                        // The spread display is chosen by the marketType field, not the combo
                        // text. It is tested only after the equity branch, so an equity selection
                        // never reaches it.
                        Exchange = mstrNSEExchSecID;
                        ShowSpreadMBPData("NSE", mstrNSEExchSecID);
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.Trim()] == "C")
                    {
                        // For other instruments the segment code decides: "C" shows under NSE and
                        // "G" under MCX, both with the internal ID, and any other code shows under
                        // NSE with the exchange ID.
                        Exchange = mstrNSEExchSecID;
                        ShowMBPData("NSE", mstrNSEIntSecID);
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.Trim()] == "G")
                    {
                        Exchange = mstrNSEExchSecID;
                        ShowMBPData("MCX", mstrNSEIntSecID);
                    }
                    else
                    {
                        Exchange = mstrNSEExchSecID;
                        ShowMBPData("NSE", mstrNSEExchSecID);
                    }
                    // Only the BroadCast and BroadCastWorker modes manage streamer registrations
                    // here. Streamer mode is handled only by the AddTokenIdToBcast call above.
                    if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCast ||
                        clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCastWorker))
                    {
                        // valsegement is looked up with the upper-cased instrument, whereas the
                        // display branches above look it up trimmed.
                        string valsegement = clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst.ToUpper()];

                        // ****** unsubscribing previous token ******
                        string prevSecID = string.IsNullOrEmpty(msSecID) ? Exchange : msSecID;
                        // With no recorded previous subscription, each of the three values falls
                        // back to the current selection. So the first refresh tries to release the
                        // current token before registering it.
                        string prevExch = string.IsNullOrEmpty(msExchId) ? mstrSelExch : msExchId;
                        string prevSegment = string.IsNullOrEmpty(msInstId) ? valsegement : clsBALCommon.gobjclsVariable.GetSegment[msInstId.ToUpper()];
                        // Removal goes through the buffer collection first whenever that
                        // collection holds anything.
                        int Buffercount = clsVariables.Streamer_Buffer_RegUnReg_Coll.Count;
                        if (Buffercount > 0)
                        {
                            CommonTokenCount = mobjStreamerBCast.RemovefromBufferColl(prevExch, prevSegment, prevSecID);
                            // When RemovefromBufferColl returns 655256, the removal is passed on
                            // to RemoveTokenFromMBPColl, and that result is used instead.
                            if (CommonTokenCount == 655256)
                            {
                                CommonTokenCount = mobjStreamerBCast.RemoveTokenFromMBPColl(prevExch, prevSegment, prevSecID);
                            }
                        }
                        else
                        {
                            // With an empty buffer collection, the token is removed from the MBP
                            // collection directly.
                            CommonTokenCount = mobjStreamerBCast.RemoveTokenFromMBPColl(prevExch, prevSegment, prevSecID);
                        }

                        // Only a removal result of 0 builds and sends a "U" request. For any other
                        // result, nothing is sent for the previous token.
                        if (CommonTokenCount == 0)
                        {
                            // The "U" request uses the spread format when marketType is "SS" and
                            // the plain MBP format otherwise. The MDI parent's SendDataToStreamer
                            // carries either buffer.
                            if (marketType == "SS")
                            {
                                outputbuffer = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(prevExch, prevSegment, prevSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(outputbuffer);
                            }
                            else
                            {
                                outputbuffer = mobjStreamerBCast.StreamerMBPRegUnRegRequest(prevExch, prevSegment, prevSecID, "U");
                                clsMain.gobjFrmMdi.SendDataToStreamer(outputbuffer);
                            }
                        }

                        // ****** Subscribing new token ******

                        StreamerMBPcountResult = mobjStreamerBCast.AddTokenToMBPColl(mstrSelExch, valsegement, Exchange);
                        // Registration continues only when AddTokenToMBPColl returns 1. For any
                        // other result no "R" request is sent, but msSecID, msExchId and msInstId
                        // are still updated below.
                        if (StreamerMBPcountResult == 1)
                        {
                            // The limit counts both the token and MBP registration collections.
                            // With SecuritiesAllowed at 100, a total of 111 removes the new token,
                            // clears msSecID, shows the limit message and returns. A total of 105
                            // moves the token from the MBP collection into the buffer collection,
                            // and a total of 100 keeps it as added.
                            CommonTokenCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                            if (CommonTokenCount > (clsVariables.SecuritiesAllowed + 10))
                            {
                                StreamerMBPcountResult = mobjStreamerBCast.RemoveTokenFromMBPColl(mstrSelExch, valsegement, Exchange);
                                // Clearing msSecID makes the next refresh fall back to the current
                                // selection when it picks the token to release. The return below
                                // also skips the msExchId and msInstId updates.
                                msSecID = string.Empty;

                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            if ((CommonTokenCount) > clsVariables.SecuritiesAllowed && (CommonTokenCount) < (clsVariables.SecuritiesAllowed + 10))
                            {
                                StreamerMBPcountResult = mobjStreamerBCast.RemoveTokenFromMBPColl(mstrSelExch, valsegement, Exchange);
                                // The buffer result replaces the earlier one, so after a move the
                                // "R" request depends only on what AddtoBufferColl returned.
                                StreamerMBPcountResult = mobjStreamerBCast.AddtoBufferColl(mstrSelExch, valsegement, Exchange);
                            }
                            // The "R" request uses the same format choice as the "U" request,
                            // spread or plain MBP depending on marketType.
                            if (StreamerMBPcountResult == 1)
                            {
                                if (marketType == "SS")
                                {
                                    outputbuffer = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(mstrSelExch, valsegement, Exchange, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(outputbuffer);
                                }
                                else
                                {
                                    outputbuffer = mobjStreamerBCast.StreamerMBPRegUnRegRequest(mstrSelExch, valsegement, Exchange, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(outputbuffer);
                                }
                            }
                        }

                        // Recorded after any registration attempt that was not refused, so the
                        // next refresh knows which token to release.
                        msSecID = Exchange;
                        msExchId = mstrSelExch;
                        msInstId = mstrSelInst;
                    }

                    // Visibility follows the combo text. Futures and options show previous close,
                    // carry cost, TER and last trade time. Spreads keep only last trade time.
                    // Equity shows the 52-week range, previous close and last trade time.
                    if (cboInst.Text != "EQUITY")
                    {
                        if (cboMktTyp.Text != "SS")
                        {
                            txt52WeekHigh.Visible = false;
                            txt52WeekLow.Visible = false;
                            lbl52WeekHigh.Visible = false;
                            lbl52WeekLow.Visible = false;
                            txtPrevClose.Visible = true;
                            lblPrvClose.Visible = true;
                            lblBob.Visible = true;
                            lblCOC.Visible = true;
                            lblBuyCarryCost.Visible = true;
                            lblSellCarryCost.Visible = true;
                            lblLTTime.Visible = true;
                            txtLastTrdTime.Visible = true;
                            lblTER.Visible = true;
                            txtTERHigh.Visible = true;
                            txtTERLow.Visible = true;
                        }
                        else
                        {
                            // For a spread selection, last trade time is the only one of these
                            // fields left visible.
                            txt52WeekHigh.Visible = false;
                            txt52WeekLow.Visible = false;
                            lbl52WeekHigh.Visible = false;
                            lbl52WeekLow.Visible = false;
                            txtPrevClose.Visible = false;
                            lblPrvClose.Visible = false;
                            lblBob.Visible = false;
                            lblCOC.Visible = false;
                            lblBuyCarryCost.Visible = false;
                            lblSellCarryCost.Visible = false;
                            lblLTTime.Visible = true;
                            txtLastTrdTime.Visible = true;
                            lblTER.Visible = false;
                            txtTERHigh.Visible = false;
                            txtTERLow.Visible = false;
                        }

                        // Total traded value is hidden for every non-equity selection, spread or
                        // not.
                        txtTotalTrdValue.Visible = false;
                        lblTTValue.Visible = false;
                    }
                    else
                    {
                        txt52WeekHigh.Visible = true;
                        txt52WeekLow.Visible = true;
                        lbl52WeekHigh.Visible = true;
                        lbl52WeekLow.Visible = true;
                        txtPrevClose.Visible = true;
                        lblPrvClose.Visible = true;
                        lblBob.Visible = false;
                        lblCOC.Visible = false;
                        lblBuyCarryCost.Visible = false;
                        lblSellCarryCost.Visible = false;
                        lblLTTime.Visible = true;
                        txtLastTrdTime.Visible = true;
                        lblTER.Visible = false;
                        txtTERHigh.Visible = false;
                        txtTERLow.Visible = false;

                        // For equity, total traded value is shown for every exchange except NSE,
                        // for example BSE.
                        if (mstrSelExch == "NSE")
                        {
                            txtTotalTrdValue.Visible = false;
                            lblTTValue.Visible = false;
                        }
                        else
                        {
                            txtTotalTrdValue.Visible = true;
                            lblTTValue.Visible = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "RefreshClick",
                                                         ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                         clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        /// <summary>
        /// Loads the selection controls from mktSnapShot, then clears the grids and validates and
        /// binds the security through AddTokenIdToBcast. The client ID and internal reference boxes
        /// are blanked first, so no order details from a blotter load remain.
        /// </summary>
        public void PopulateDataFrmMktWtch()
        {
            try
            {
                txtClientId.Text = string.Empty;
                txtIntRefId.Text = string.Empty;

                cboExchId.Text = mktSnapShot.ExchID;
                cboMktTyp.Text = mktSnapShot.MktType;
                cboInst.Text = mktSnapShot.InstrumentType;
                txtSymbol.Text = mktSnapShot.SecurityName;

                // marketType is copied from the combo before AddTokenIdToBcast runs, because that
                // method's spread branch tests marketType rather than the combo.
                marketType = cboMktTyp.Text;

                // Futures and options are recognised by looking up the trimmed instrument type in
                // coll_FUTURES and then coll_OPTIONS. Anything else is treated as having no
                // contract details.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[mktSnapShot.InstrumentType.Trim()] == true)
                {
                    if (mktSnapShot.ExpiryDate != null)
                    {
                        // Spread expiry text is copied unchanged. Other futures expiries go
                        // through Convert.ToDateTime and are shown as dd-MMM-yyyy. A value that
                        // does not parse throws, is logged below, and skips ClearGrids and
                        // AddTokenIdToBcast.
                        if (cboMktTyp.Text == "SS")
                        {
                            cboCombExpDt.Text = mktSnapShot.ExpiryDate;
                        }
                        else
                        {
                            cboCombExpDt.Text = Convert.ToDateTime(mktSnapShot.ExpiryDate).ToString("dd-MMM-yyyy");
                        }
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[mktSnapShot.InstrumentType.Trim()] == true)
                {
                    if (mktSnapShot.ExpiryDate != null)
                    {
                        cboCombExpDt.Text = Convert.ToDateTime(mktSnapShot.ExpiryDate).ToString("dd-MMM-yyyy");
                    }

                    // Strike price and option type are set only when present, so a null leaves the
                    // previous selection's value in the combo.
                    if (mktSnapShot.StrikePrice != null)
                    {
                        cboStrikePrice.Text = mktSnapShot.StrikePrice;
                    }
                    if (mktSnapShot.OptionType != null)
                    {
                        cboOptType.Text = mktSnapShot.OptionType;
                    }
                }
                else
                {
                    // Equity and other instruments clear all three contract combos, so
                    // AddTokenIdToBcast does not read a previous contract's values.
                    cboCombExpDt.Text = "";
                    cboStrikePrice.Text = "";
                    cboOptType.Text = "";
                }

                ClearGrids();

                // Binding happens here directly, so loading from the market watch subscribes the
                // security without a Refresh click.
                AddTokenIdToBcast();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "PopulateDataFrmMktWtch",
                                                  ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                  clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        /// <summary>
        /// Validates the security described by the controls, gets its token into _TokenId, binds
        /// the broadcast socket to it, and records it in msExchId, msSecID, msInstId and msMktType.
        /// In the broadcast modes it also registers the token with the streamer under the same
        /// SecuritiesAllowed rules as RefreshClick. Releasing the previous token is left to
        /// RefreshClick.
        /// </summary>
        private void AddTokenIdToBcast()
        {
            try
            {
                // _TokenId is blanked first, and the failure branches blank it again, so a failed
                // validation leaves it empty.
                _TokenId = string.Empty;
                string sSymbol = txtSymbol.Text;
                string sInstType = cboInst.Text;
                string sExpDt = string.Empty;

                if (cboMktTyp.Text == "SS")
                {
                    sExpDt = cboCombExpDt.Text;
                }
                else
                {
                    sExpDt = cboCombExpDt.Text;
                }


                string sOptType = cboOptType.Text;
                string sExchId = cboExchId.Text;
                string sStrkPrc = cboStrikePrice.Text;
                string mktType = cboMktTyp.Text;

                string strsegment = string.Empty;
                int count = 0;
                mobjStreamerBCast = new clsStreamerBCast();
                int CommonTokenCount = 0;
                byte[] outputbuffer = null;


                // Futures and options, spread or not, need expiry text. If it is empty, the method
                // stops here with a message and no change to any subscription.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] == true ||
                    clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()] == true)
                {
                    if (cboMktTyp.Text == "SS")
                    {
                        if (cboCombExpDt.Text == "")
                        {
                            lblErrMsg.Text = "Contract Descriptor cannot be null";
                            return;
                        }
                    }
                    else
                    {
                        if (cboCombExpDt.Text == "")
                        {
                            lblErrMsg.Text = "Contract Descriptor cannot be null";
                            return;
                        }
                    }
                }

                if (mktType == "SS")
                {
                    // A spread on BSE is refused before any validation.
                    if (sExchId == "BSE")
                    {
                        lblErrMsg.Text = "Mkt SS not allowed in BSE";
                        return;
                    }
                    // ValidateSpreadSecurity fills _TokenId by reference. When it returns true,
                    // the spread token follows the same steps as an outright one.
                    if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(sSymbol, sInstType,
                        sExpDt, sOptType, sStrkPrc, sExchId, ref _TokenId))
                    {

                        // Event subscriptions are dropped before mobjBroadCastSocket is handed the
                        // new token with its exchange and instrument type.
                        UnSubscribeBcastEvents();

                        mobjBroadCastSocket.AddTokenIdToBcast(sExchId, _TokenId, sInstType);

                        if (cboMktTyp.Text != "SS")
                        {
                            if (cboInst.Text.Trim() == "EQUITY")
                                this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim();
                            else
                                this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim() + "  " + cboCombExpDt.Text.Trim();
                        }
                        else
                        {
                            this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim() + "  " + cboCombExpDt.Text.Trim();
                        }
                        // These four fields are what RefreshClick compares against and releases.
                        // They are set as soon as validation succeeds, before any limit check.
                        msExchId = sExchId;
                        msSecID = _TokenId;
                        msInstId = sInstType;
                        msMktType = mktType;

                        if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCast ||
                                clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCastWorker))
                        {
                            // The segment is looked up with the instrument type as typed, without
                            // the trimming or upper-casing used in RefreshClick.
                            strsegment = clsBALCommon.gobjclsVariable.GetSegment[sInstType.ToString()];
                            // The counting follows RefreshClick's rules: 1 means added, a total
                            // above SecuritiesAllowed plus 10 is refused, and a total just above
                            // SecuritiesAllowed is moved to the buffer collection. A refusal here
                            // returns with msSecID already holding the refused token.
                            count = mobjStreamerBCast.AddTokenToMBPColl(msExchId, strsegment, msSecID);
                            // *******Start implementing count logic*******

                            if (count == 1)
                            {
                                CommonTokenCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                                if (CommonTokenCount > (clsVariables.SecuritiesAllowed + 10))
                                {
                                    count = mobjStreamerBCast.RemoveTokenFromMBPColl(msExchId, strsegment, msSecID);

                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                if ((CommonTokenCount) > clsVariables.SecuritiesAllowed && (CommonTokenCount) < (clsVariables.SecuritiesAllowed + 10))
                                {
                                    count = mobjStreamerBCast.RemoveTokenFromMBPColl(msExchId, strsegment, msSecID);
                                    count = mobjStreamerBCast.AddtoBufferColl(msExchId, strsegment, msSecID);
                                }

                                // On this spread path the "R" request is built only when
                                // marketType is "SS" as well as the count being 1.
                                if (count == 1 && marketType == "SS")
                                {
                                    outputbuffer = mobjStreamerBCast.StreamerSPREADMBPRegUnRegRequest(msExchId, strsegment, msSecID, "R");
                                    clsMain.gobjFrmMdi.SendDataToStreamer(outputbuffer);
                                }
                            }
                            // *******End implementing count logic*******                   
                        }
                    }
                    else
                    {
                        // On failed validation the ms fields and the broadcast binding keep their
                        // previous values, and only the message and _TokenId change.
                        lblErrMsg.Text = "Invalid Security";
                        _TokenId = string.Empty;
                    }
                }
                else if (clsBALCommon.gobjclsFunction.ValidateSecurity(sSymbol, sInstType,
                        sExpDt, sOptType, sStrkPrc, sExchId, ref _TokenId))
                {

                    // Outright path: the same unbind, rebind and bookkeeping as the spread path,
                    // with ValidateSecurity supplying the token.
                    UnSubscribeBcastEvents();

                    mobjBroadCastSocket.AddTokenIdToBcast(sExchId, _TokenId, sInstType);

                    if (cboMktTyp.Text != "SS")
                    {
                        if (cboInst.Text.Trim() == "EQUITY")
                            this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim();
                        else
                            this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim() + "  " + cboCombExpDt.Text.Trim();
                    }
                    else
                    {
                        this.Text = "Market By Price for " + cboMktTyp.Text.Trim() + "  " + cboInst.Text.Trim() + "  " + txtSymbol.Text.Trim() + "  " + cboCombExpDt.Text.Trim();
                    }
                    msExchId = sExchId;
                    msSecID = _TokenId;
                    msInstId = sInstType;
                    msMktType = mktType;

                    if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCast ||
                                clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BroadCastWorker))
                    {
                        // Same segment lookup and counting as the spread path above, including the
                        // refusal and buffer rules.
                        strsegment = clsBALCommon.gobjclsVariable.GetSegment[sInstType.ToString()];
                        count = mobjStreamerBCast.AddTokenToMBPColl(msExchId, strsegment, msSecID);
                        // *******Start implementing count logic*******

                        if (count == 1)
                        {
                            CommonTokenCount = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                            if (CommonTokenCount > (clsVariables.SecuritiesAllowed + 10))
                            {
                                count = mobjStreamerBCast.RemoveTokenFromMBPColl(msExchId, strsegment, msSecID);

                                clsBALCommon.gobjclsFunction.MessageBoxShow("Market Data subscription limit : " + clsVariables.SecuritiesAllowed.ToString() + " has exhausted. Please unsubscribe(delete from market watch) some scrips to add new scrips. ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            if ((CommonTokenCount) > clsVariables.SecuritiesAllowed && (CommonTokenCount) < (clsVariables.SecuritiesAllowed + 10))
                            {
                                count = mobjStreamerBCast.RemoveTokenFromMBPColl(msExchId, strsegment, msSecID);
                                count = mobjStreamerBCast.AddtoBufferColl(msExchId, strsegment, msSecID);
                            }
                            // Here any count of 1 sends the plain MBP "R" request, whatever
                            // marketType holds.
                            if (count == 1)
                            {
                                outputbuffer = mobjStreamerBCast.StreamerMBPRegUnRegRequest(msExchId, strsegment, msSecID, "R");
                                clsMain.gobjFrmMdi.SendDataToStreamer(outputbuffer);
                            }
                        }
                        // *******End implementing count logic*******
                    }
                }
                else
                {
                    // Same failure handling as the spread path: the message is shown and the token
                    // is cleared, with no rebinding.
                    lblErrMsg.Text = "Invalid Security";
                    _TokenId = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "AddTokenIdToBcast",
                                                           ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                           clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        /// <summary>
        /// Loads the selection controls from blotterSnapShot and keeps the order's side, limit
        /// price and outstanding quantity in fields. Unlike PopulateDataFrmMktWtch, it neither
        /// clears the grids nor binds the security.
        /// </summary>
        public void PopulateDataFrmBotter()
        {
            try
            {
                // A row without a side is ignored entirely, leaving every control and field as it
                // was.
                if (blotterSnapShot.Side == null)
                {
                    return;
                }

                msSide = blotterSnapShot.Side;

                // A market order stores the text "MKT" in msLimitPrice. Any other order stores its
                // price converted to a string.
                if (blotterSnapShot.OIType == "MKT")
                {
                    msLimitPrice = blotterSnapShot.OIType;
                }
                else
                {
                    msLimitPrice = Convert.ToString(blotterSnapShot.Price);
                }

                txtIntRefId.Text = Convert.ToString(blotterSnapShot.OIB_ID);
                txtClientId.Text = blotterSnapShot.OIB_CLIENT_ID;

                // The result of CalcOutstdExecQtyForOEForm is kept as text in msOrderOutQty.
                Double qty = CalcOutstdExecQtyForOEForm();
                msOrderOutQty = Convert.ToString(qty);

                // An "ALL" exchange is replaced by the user's exchange when that is NSE or BSE.
                // For any other user exchange, cboExchId keeps its current text.
                if (blotterSnapShot.Exchange == "ALL")
                {
                    if (clsBALCommon.gobjclsVariable.UserExchange == "NSE")
                        cboExchId.Text = "NSE";
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "BSE")
                        cboExchId.Text = "BSE";
                }
                else
                {
                    cboExchId.Text = blotterSnapShot.Exchange;
                }

                txtSymbol.Text = blotterSnapShot.SecurityName;
                cboInst.Text = blotterSnapShot.InstrumentType;

                // proCli is derived from the order's client ID through the validation helper.
                proCli = clsBALCommon.gobjclsValidation.GetClientType(blotterSnapShot.OIB_CLIENT_ID);

                // An equity order with an empty market type defaults to "NL". Other instruments
                // copy the market type as is, even when it is empty.
                if (blotterSnapShot.InstrumentType == "EQUITY")
                {
                    if (blotterSnapShot.MktType == "")
                    {
                        cboMktTyp.Text = "NL";
                    }
                    else
                    {
                        cboMktTyp.Text = blotterSnapShot.MktType;
                    }
                }
                else
                {
                    cboMktTyp.Text = blotterSnapShot.MktType;
                }

                // Kept in step with the combo, as on the market watch path, because the spread
                // branches elsewhere test marketType.
                marketType = cboMktTyp.Text;

                // Expiry text is copied unchanged for both futures and options here, with none of
                // the date reformatting done on the market watch path.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[blotterSnapShot.InstrumentType.Trim()] == true)
                {

                    if (blotterSnapShot.ExpiryDate != null)
                    {
                        if (cboMktTyp.Text == "SS")
                        {
                            cboCombExpDt.Text = blotterSnapShot.ExpiryDate;
                        }
                        else
                        {
                            cboCombExpDt.Text = blotterSnapShot.ExpiryDate;
                        }
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[blotterSnapShot.InstrumentType.Trim()] == true)
                {
                    if (blotterSnapShot.ExpiryDate != null)
                    {
                        cboCombExpDt.Text = blotterSnapShot.ExpiryDate;
                    }
                    // The strike price is written unconditionally, while expiry and option type
                    // are written only when non-null and otherwise keep their earlier values.
                    cboStrikePrice.Text = Convert.ToString(blotterSnapShot.StrikePrice);
                    if (blotterSnapShot.OptionType != null)
                    {
                        cboOptType.Text = blotterSnapShot.OptionType;
                    }
                }
                else
                {
                    // Other instruments clear all three contract combos.
                    cboCombExpDt.Text = "";
                    cboStrikePrice.Text = "";
                    cboOptType.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged under this method's name, and controls set before the
                // failure keep their new values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CurentDate_TradingLogFile, "frmMBP", "PopulateDataFrmBotter",
                                                        ex, "", clsConstantsEnums.EnumCriticality.General_Information,
                                                        clsConstantsEnums.EnumRespOutputColor.Decription, "", clsConstantsEnums.EnumRequestType.Respose);
            }
        }

        #endregion

        #endregion



    }
}

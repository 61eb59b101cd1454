/*
 * Handles several menu commands and two socket callbacks of the MDI main form. The menu handlers
 * open or reuse single tool windows held in frmMDI fields (cost of carry, put-call parity,
 * overdraft, SIP list), and the cost-of-carry and put-call-parity windows are fed the row selected
 * in the active market watch. The two margin callbacks decode a byte buffer into
 * INT_ORDER_MARGIN_RESP on the UI thread. They show the margin window or an error, then re-enable
 * the order entry form whose request flag in clsVariables is set and clear that flag.
 * SendOrderCurrency maps its many parameters onto a clsOrderEntry, derives its flags, serialises
 * it and hands the bytes to SendDataToOrs.
 */
#region Namespace
using System;
using System.Windows.Forms;
#region BRAVEREL Applications
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens the one cost-of-carry window kept in gobjfrmCostOfCarry. When the active MDI child
        /// is a registered market watch, the selected row is checked first and then passed in, so
        /// the window shows prices for that security. An already open window is not re-shown; it
        /// only gets the new snapshot.
        /// </summary>
        private void mnuCostOfCarry_Click(object sender, System.EventArgs e)
        {
            try
            {
               
                    Form objActiveMdiChild  = clsMain.gobjFrmMdi.ActiveMdiChild;

                    if (clsMain.gobjFrmMdi.ActiveMdiChild != null)
                    {
                        // This is an exact type comparison, so a class derived from frmMarketWatch
                        // would take the plain-open branch below.
                        if (objActiveMdiChild.GetType() == typeof(frmMarketWatch))
                        {
                            // A market watch that is not in gobjMarketWatchCollection falls
                            // through with no else, so the click then does nothing at all.
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                            {
                                RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot objMWsnapshot = ((frmMarketWatch)objActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();

                                // A row counts as holding a security only when SecurityID is
                                // neither empty nor null. An empty row skips these checks and
                                // still opens the window, without a preloaded security.
                                if (objMWsnapshot.SecurityID != String.Empty && objMWsnapshot.SecurityID != null)
                                {
                                    // Instrument types whose coll_FUTURES entry (keyed by the
                                    // trimmed type) is false are refused with a message, and no
                                    // window is opened or updated.
                                    if(!clsBALCommon.gobjclsVariable.coll_FUTURES[objMWsnapshot.InstrumentType.Trim()])
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("This facility is not available for " + objMWsnapshot.InstrumentType, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        objMWsnapshot = new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot();

                                        return;
                                    }

                                    // Rows with market type "SS" are refused as spread lots, again
                                    // before any window is touched.
                                    if (objMWsnapshot.MktType == "SS")
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("This facility is not available for Spread Lot", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        objMWsnapshot = new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot();
                                        return;
                                    }
                                }

                                // The window is built only while the field is null, so repeated
                                // clicks reuse the same instance instead of stacking new ones.
                                if (gobjfrmCostOfCarry == null)
                                {
                                    gobjfrmCostOfCarry = new frmCostOfCarry(mobjSocketLayer);
                                    gobjfrmCostOfCarry.Owner = this;
                                    gobjfrmCostOfCarry.StartPosition = FormStartPosition.CenterScreen;
                                    if (objMWsnapshot.SecurityID != String.Empty && objMWsnapshot.SecurityID != null)
                                    {
                                        // showCoCMktWatch is set before Show() and only when the
                                        // row carries a security; otherwise it keeps whatever
                                        // default the form has.
                                        gobjfrmCostOfCarry.showCoCMktWatch = true;
                                    }
                                    gobjfrmCostOfCarry.Show();
                                }
                                // The snapshot is handed over before populatePrice() on every
                                // click, so both a new and an already open window move to the
                                // newly selected row.
                                if (objMWsnapshot.SecurityID != String.Empty && objMWsnapshot.SecurityID != null)
                                {
                                    gobjfrmCostOfCarry.getQuerySnapShot(objMWsnapshot);
                                    gobjfrmCostOfCarry.populatePrice();
                                }
                            }
                        }
                        else
                        {
                            // Any other kind of active child opens the window with showCoCMktWatch
                            // false and no snapshot; an open window is left as it is.
                            if (gobjfrmCostOfCarry == null)
                            {                                
                                gobjfrmCostOfCarry = new frmCostOfCarry(mobjSocketLayer);
                                gobjfrmCostOfCarry.Owner = this;
                                gobjfrmCostOfCarry.StartPosition = FormStartPosition.CenterScreen;
                                gobjfrmCostOfCarry.showCoCMktWatch = false;
                                gobjfrmCostOfCarry.Show();
                            }
                        }

                    }
                    else
                    {                           
                        // With no active child the behaviour matches the non-market-watch case.
                        if (gobjfrmCostOfCarry == null)
                        {
                            gobjfrmCostOfCarry = new frmCostOfCarry(mobjSocketLayer);
                            gobjfrmCostOfCarry.Owner = this;
                            gobjfrmCostOfCarry.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmCostOfCarry.showCoCMktWatch = false;
                            gobjfrmCostOfCarry.Show();
                        }
                    }
                
            }
            catch (Exception objex)
            {
                // Failures are only logged, so the user sees no message when the window cannot be
                // opened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, "frmMDI"
                    , "mnuCostOfCarry_Click"
                    , objex
                    , string.Empty
                    , clsConstantsEnums.EnumCriticality.LEVEL1
                    , clsConstantsEnums.EnumRespOutputColor.RED
                    , string.Empty
                    , clsConstantsEnums.EnumRequestType.REQ);
            }
            
        }

        /// <summary>
        /// Handles TC_INT_ORDER_MARGIN_RESP from the socket layer. When called off the UI thread,
        /// Invoke re-enters this same method synchronously on the UI thread, and the else branch
        /// does the work there.
        /// </summary>
        void mobjSocketLayer_TC_INT_ORDER_MARGIN_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_ORDER_MARGIN_RESP_Received), new object[] { data });
                }
                else
                {
                    // The new instance only supplies its runtime type to ConvertByteTOStructure,
                    // whose result replaces it.
                    InteractiveStructure.INT_ORDER_MARGIN_RESP objMargResp = new InteractiveStructure.INT_ORDER_MARGIN_RESP();

                    objMargResp = (InteractiveStructure.INT_ORDER_MARGIN_RESP)clsBALCommon.ConvertByteTOStructure(data, objMargResp.GetType());
                    // Twiddle() runs on the decoded structure before any field is read; every
                    // value below comes from the structure after that call.
                    objMargResp.Twiddle();

                    // Margin figures are shown only while an equity or derivative order-entry
                    // request is pending. A response arriving with neither flag set is decoded and
                    // then dropped.
                    if (clsVariables.EqOrdEntryMarginRequest || clsVariables.DrvOrdEntryMarginRequest)
                    {
                        double Requiredmargin = objMargResp.Requiredmargin;
                        double OldMargin = objMargResp.OldMargin;
                        double NewMargin = objMargResp.NewMargin;
                        double RequiredM2M = objMargResp.RequiredM2M;
                        double dbRequiredTotalHold = objMargResp.RequiredTotalHold;

                        // ErrorId 0 is success: the margin window is shown through
                        // ShowFormMargin() before DispalyData fills in the five values. Any other
                        // id shows the server's ErrorMessage, converted by getString.
                        if (objMargResp.IntRespHeader.ErrorId == 0)
                        {
                            ShowFormMargin();
                            gobjfrmMargin.DispalyData(Requiredmargin, OldMargin, NewMargin, RequiredM2M, dbRequiredTotalHold);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.getString(objMargResp.ErrorMessage), MessageBoxButtons.OK, MessageBoxIcon.Error);
                 }
                    }

                    // The equity flag is tested first. If both flags are set, only the equity
                    // forms are re-enabled and only the equity flag is cleared, so the derivative
                    // flag stays pending for the next response.
                    if (clsVariables.EqOrdEntryMarginRequest)
                    {
                        // Each form is checked for null because it may not be open when the
                        // response arrives.
                        if (gobjfrmOrderEntry!= null)
                        {
                            gobjfrmOrderEntry.EnableDisableAfterKYMResp();
                        }

                        if (gobjfrmCoverOrders != null)
                        {
                            gobjfrmCoverOrders.EnableDisableAfterKYM();
                        }

                        // Clearing the flag stops later responses from showing the margin window
                        // again for this request.
                        clsVariables.EqOrdEntryMarginRequest = false;
                      
                    }
                    else if (clsVariables.DrvOrdEntryMarginRequest)
                    {
                        if (gobjfrmOrderEntryDrv != null)
                        {
                            gobjfrmOrderEntryDrv.EnableDisableAfterKYMResp();
                        }
                        if (gobjfrmCoverOrders != null)
                        {
                            gobjfrmCoverOrders.EnableDisableAfterKYM();
                        }
                        clsVariables.DrvOrdEntryMarginRequest = false;
                    }
                                       
                }
            }
            catch (Exception objex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, "frmMDI"
                        , "mobjSocketLayer_TC_INT_ORDER_MARGIN_RESP_Received"
                        , objex
                        , string.Empty
                        , clsConstantsEnums.EnumCriticality.LEVEL1
                        , clsConstantsEnums.EnumRespOutputColor.RED
                        , string.Empty
                        , clsConstantsEnums.EnumRequestType.REQ);
            }
            
        }

        /// <summary>
        /// Handles the 2L margin response used by spread order entry. It decodes the same way as
        /// the single-leg handler but acts only while SpreadOrdEntryMarginRequest is set.
        /// </summary>
        void mobjSocketLayer_TC_INT_ORDER_2L_MARGIN_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_ORDER_2L_MARGIN_RESP_Received), new object[] { data });
                }
                else
                {
                    // Local codes compared against IntRespHeader.ErrorId to choose the message
                    // text.
                    int MARGIN_FAILURE = 6;
                    int DATE_PROCESS_IN_PROGRESS = 10;
                    int CALL_NOT_COMPLETED = 0;

                    InteractiveStructure.INT_ORDER_MARGIN_RESP objMargResp = new InteractiveStructure.INT_ORDER_MARGIN_RESP();

                    objMargResp = (InteractiveStructure.INT_ORDER_MARGIN_RESP)clsBALCommon.ConvertByteTOStructure(data, objMargResp.GetType());
                    objMargResp.Twiddle();

                    if (clsVariables.SpreadOrdEntryMarginRequest)
                    {
                        double Requiredmargin = objMargResp.Requiredmargin;
                        double OldMargin = objMargResp.OldMargin;
                        double NewMargin = objMargResp.NewMargin;
                        double RequiredM2M = objMargResp.RequiredM2M;
                        double dbRequiredTotalHold = objMargResp.RequiredTotalHold;                        

                        // For non-zero ids, 6 gives the margin calculation message and 10 the
                        // SOD/EOD message. Any other id shows its number, so id 3 gives
                        // "Unidentified error!!! Error ID: 3".
                        if (objMargResp.IntRespHeader.ErrorId != 0)
                        {
                            if (objMargResp.IntRespHeader.ErrorId == CALL_NOT_COMPLETED)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Error in executing the procedure...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (objMargResp.IntRespHeader.ErrorId == MARGIN_FAILURE)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Error in margin calculation...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (objMargResp.IntRespHeader.ErrorId == DATE_PROCESS_IN_PROGRESS)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("SOD/EOD in progress...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Unidentified error!!! Error ID: " + objMargResp.IntRespHeader.ErrorId.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        else if (objMargResp.IntRespHeader.ErrorId == 0)
                        {
                            // On success the margin window is shown and filled exactly as in the
                            // single-leg handler.
                            ShowFormMargin();
                            gobjfrmMargin.DispalyData(Requiredmargin, OldMargin, NewMargin, RequiredM2M, dbRequiredTotalHold);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.getString(objMargResp.ErrorMessage), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The spread order entry form is re-enabled and the flag cleared on both the
                    // success and the error paths, so the form does not stay waiting after a
                    // failed request.
                    if (clsVariables.SpreadOrdEntryMarginRequest)
                    {
                        gobjfrmSpreadOrderEntry.EnableDisableAfterKYMResp();
                        clsVariables.SpreadOrdEntryMarginRequest = false;
                    }
                   
                }
            }
            catch (Exception objex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, "frmMDI"
                        , "mobjSocketLayer_TC_INT_ORDER_MARGIN_RESP_Received"
                        , objex
                        , string.Empty
                        , clsConstantsEnums.EnumCriticality.LEVEL1
                        , clsConstantsEnums.EnumRespOutputColor.RED
                        , string.Empty
                        , clsConstantsEnums.EnumRequestType.REQ);
            }
            
        }

        /// <summary>
        /// Asks any existing, undisposed put-call-parity window to close through CloseForm(). A new
        /// one is built only if the field is null at that point, so the outcome depends on what
        /// CloseForm() leaves in gobjfrmPutCallParity.
        /// </summary>
        private void OpenPutCallParity()
        {
            try
            {
                if (gobjfrmPutCallParity != null && !gobjfrmPutCallParity.IsDisposed)
                {
                    gobjfrmPutCallParity.CloseForm();
                }

                if (gobjfrmPutCallParity == null)
                {
                    gobjfrmPutCallParity = new frmPutCallParity(mobjSocketLayer);
                    // The owner is taken from clsMain.gobjFrmMdi rather than this instance.
                    gobjfrmPutCallParity.Owner = clsMain.gobjFrmMdi;
                    gobjfrmPutCallParity.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    gobjfrmPutCallParity.Show();
                    gobjfrmPutCallParity.Focus();
                }
            }
            catch (Exception objex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, "frmMDI"
                        , " mnuPutCallParity_Click"
                        , objex
                        , string.Empty
                        , clsConstantsEnums.EnumCriticality.LEVEL1
                        , clsConstantsEnums.EnumRespOutputColor.RED
                        , string.Empty
                        , clsConstantsEnums.EnumRequestType.REQ);
            }
            
        }

        /// <summary>
        /// Acts only when the active MDI child is a registered market watch; otherwise the click
        /// does nothing. A row with an empty instrument type opens the window and calls
        /// PopulateData(). Otherwise the instrument must pass CheckRequiredInstrument for OPTIONS
        /// before the row is handed over through Setdata.
        /// </summary>
        private void mnuPutCallParity_Click(object sender, System.EventArgs e)
        {
            Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;

            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
            {
                RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot objMWsnapshot = ((frmMarketWatch)objActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();
                if (objMWsnapshot.InstrumentType == String.Empty)
                {
                    OpenPutCallParity();
                    clsMain.gobjFrmMdi.gobjfrmPutCallParity.PopulateData();
                }
                else
                {
                    // Non-option instruments are refused with a warning, and no window is opened.
                    if (!clsBALCommon.gobjclsFunction.CheckRequiredInstrument(objMWsnapshot.InstrumentType.Trim(), clsConstantsEnums.Instruments.OPTIONS))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("This Facility is not available for " + objMWsnapshot.InstrumentType, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    OpenPutCallParity();
                    gobjfrmPutCallParity.Setdata(objMWsnapshot);
                           

                }
            }
        }

        /// <summary>
        /// Builds one order record from the parameters and sends it. Segment is always "F",
        /// ParticipantType "S", GiveUpFlg "P", and Session "N". The code argument selects the
        /// transaction that SetOrderReqData serialises.
        /// </summary>
        public void SendOrderCurrency(double orderNum, int serialNum, string exchange, string userId, string securityID, string marketType,string bookType, string entityID, string clientID,string procli, long auctionNum, string brokerID,
          string orderType, string buySell, long disclosedQty, long totalQty, long minFillQty, int mktFlag, double price,
          double triggerPrice, string goodTillDate, int aonFlag, int iocFlag, int gtcFlag, int dayFlag, int slFlag,
          string remarks, string settler, clsConstantsEnums.EnumInternalTranscode code, long gootilldays, string participantType, string productID,
          string ordOrigin, double internalRefId, long sequenceNum, int exchangeTcode, double basketOrderNum,string basketType,string accountNumber,string handleInstruction,int settlementType,string openClose,string coverUncover)
        {
            try
            {

                clsOrderEntry objOrder = new clsOrderEntry();

                objOrder.Exchange = exchange;
                objOrder.SeqNumber = (int)sequenceNum;
                objOrder.Segment = "F";
                // An empty openClose defaults to 'O'. Otherwise char.Parse needs exactly one
                // character, and a longer or null value throws. The exception is caught below and
                // only logged, so no order is sent.
                if(openClose != string.Empty)
                {
                    objOrder.OC = char.Parse(openClose);
                }
                else
                {
                    objOrder.OC = 'O';
                }
                objOrder.GiveUpFlg = "P";
                // MITFlg is "1" only for book type "MT", and "0" for every other book type.
                if (bookType == "MT")
                {
                    objOrder.MITFlg = "1";
                }
                else
                {
                    objOrder.MITFlg = "0";
                }
                // An empty coverUncover defaults to 'U'; any other value must be a single
                // character, as with openClose.
                if (coverUncover != string.Empty)
                {
                    objOrder.UV = char.Parse(coverUncover);
                }
                else
                {
                    objOrder.UV = 'U';
                }
                // The account code is chosen in this order: an explicit accountNumber, then the
                // settler for PRO or OWN orders, then the client id.
                if (accountNumber != string.Empty)
                {
                    objOrder.AccCode = accountNumber;
                }
                else if (procli == "PRO" || procli == "OWN")
                {
                    objOrder.AccCode = settler;
                }
                else
                {
                    objOrder.AccCode = clientID;
                }

                

                // On NSE an FI order is sent as CLI, so exchange "NSE" with procli "FI" gives
                // ProCli "CLI", while on BSE "FI" is kept. The account code above was already
                // chosen from the original procli.
                if (exchange == "NSE")
                {
                    if (procli == "CLI" || procli == "FI")
                    {
                        procli = "CLI";
                    }
                }
                objOrder.ProCli = procli;
                objOrder.ClientID = clientID;
                objOrder.AONFlg = aonFlag.ToString();
                
                objOrder.SecurityID = securityID;
                objOrder.BookType = bookType;
                // buySell must be a single character, or char.Parse throws and the order is only
                // logged.
                objOrder.BuySellIndicator = char.Parse(buySell);
                // The broker code is sent only for book type "NT"; every other book type sends an
                // empty string.
                if (bookType != "NT")
                {
                    objOrder.CBrokerCode = String.Empty;
                }
                else
                {
                    objOrder.CBrokerCode = brokerID;
                }

                objOrder.ClientID = clientID;
                objOrder.DayFlg = dayFlag.ToString();
                
                objOrder.DiscQty = (int)disclosedQty;
              
                // The remaining disclosed quantity starts equal to the disclosed quantity, since
                // nothing has traded yet.
                objOrder.DiscQtyRem = objOrder.DiscQty;

                // DQFlg is "1" for any non-zero disclosed quantity and "0" only for exactly 0.
                if (disclosedQty == 0)
                {
                    objOrder.DQFlg = "0";
                }
                else
                {
                    objOrder.DQFlg = "1";
                }
                objOrder.EntityID = entityID;
                // The validity date is always sent empty, and only GoodTillDays carries validity.
                objOrder.GoodTillDt = string.Empty;
                objOrder.GoodTillDays = (Int16)gootilldays;
                objOrder.GTCFlg = gtcFlag.ToString();
                objOrder.IOCFlg = iocFlag.ToString();
                objOrder.MktType = marketType;
                // A zero minimum fill gives MFFlg "0" and MinFillQty 0. For example, minFillQty 50
                // gives "1" and 50.
                if (minFillQty == 0)
                {
                    objOrder.MFFlg = "0";
                }
                else
                {
                    objOrder.MFFlg = "1";
                }
                
                if (minFillQty == 0)
                {
                    objOrder.MinFillQty = 0;
                }
                else
                {
                    objOrder.MinFillQty = (int)minFillQty;
                }
                objOrder.MKTFlg = mktFlag.ToString();
                objOrder.OrderNo = (long)orderNum;
                objOrder.QtyFillToday = 0;
                objOrder.Remarks = remarks;
                objOrder.SerialNo = (short)serialNum;
                objOrder.Settler = settler;
                objOrder.ParticipantType = "S";
                objOrder.OrdPrice = price;
                // On BSE the caller's slFlag is used as given. Elsewhere the stop-loss flag comes
                // from the book type, so "SL" gives "1" and any other type gives "0".
                if (exchange == "BSE")
                {
                    objOrder.StopLossFlg = slFlag.ToString();
                }
                else
                {
                    if (bookType == "SL")
                    {
                        objOrder.StopLossFlg = "1";
                    }
                    else
                    {
                        objOrder.StopLossFlg = "0";
                    }
                }
                // Total and remaining quantity start equal, and QtyFillToday is already 0.
                objOrder.TotQty = (int)totalQty;
                objOrder.TotQtyRem = (int)totalQty;

                // All-or-none runs after the quantity fields, so it overrides them. For example,
                // aonFlag 1 with totalQty 100 and disclosedQty 20 gives MinFillQty 100, DiscQty 0
                // and DiscQtyRem 0.
                if (objOrder.AONFlg == "1")
                {
                    objOrder.MinFillQty = (int)totalQty;
                    objOrder.DiscQty = 0;
                    objOrder.DiscQtyRem = 0;
                }

                if (triggerPrice == 0)
                {
                    objOrder.TrgPrice = 0;
                }
                else
                {
                    objOrder.TrgPrice = triggerPrice;
                }

                // The source flag comes from the logged-in user's type, not from a parameter.
                objOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;

                objOrder.BuyBackFlg = "N";

                objOrder.D2C1Flg = "N";

                objOrder.InternalRefID = internalRefId;

                // The handling instruction is taken from handleInstruction only when internalRefId
                // is positive, and then it must be a single character. Otherwise it is '0'.
                if (internalRefId > 0)
                {
                    objOrder.HandleInst = char.Parse(handleInstruction);
                }
                else
                {
                    objOrder.HandleInst = '0';
                }

                // The retail/FI flag and, further down, the CA client type are looked up from the
                // client id rather than passed in.
                objOrder.RetailFiFlg = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clientID);
                objOrder.basketType = basketType;
                objOrder.BasketOrdNo = basketOrderNum;
                
                objOrder.Product = productID;
                // Unlike the other character fields, TryParse never throws here. A productID that
                // is not exactly one character leaves ProdID as '\0', while Product keeps the full
                // string.
                char Product;
                char.TryParse(productID, out Product);
                objOrder.ProdID = Product;
                objOrder.Session = "N";
                objOrder.AuctionNo = (int)auctionNum;
                objOrder.SettType = (Int16)settlementType;
                objOrder.CAClientType = clsBALCommon.gobjclsFunction.GetCAClientType(clientID);
                objOrder.MProtPctg = 0;
                objOrder.TrlAtMktFlag = 'N';

                // SetOrderReqData turns the filled record into the wire bytes for the given
                // transaction code, and those bytes go to SendDataToOrs.
                byte[] bytes = objOrder.SetOrderReqData(code);

                clsMain.gobjFrmMdi.SendDataToOrs(bytes);

    
            }
            catch (Exception objex)
            {
                // Errors are logged with the current time and not rethrown, so callers cannot tell
                // a failed send from a successful one.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, string.Empty
                      , this.Name + " SendOrderCurrency"
                      , objex
                      , string.Empty
                      , clsConstantsEnums.EnumCriticality.LEVEL1
                      , clsConstantsEnums.EnumRespOutputColor.RED
                      , DateTime.Now.ToString()
                      , clsConstantsEnums.EnumRequestType.REQ);
            }
        }

        /// <summary>
        /// Opens the overdraft window once. Later clicks call Activate() and Focus() on the stored
        /// instance instead of creating another.
        /// </summary>
        private void mnuOverdraft_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gobjfrmOverdraft == null)
                {
                    gobjfrmOverdraft = new frmOverdraft(mobjSocketLayer);
                    gobjfrmOverdraft.Owner = this;
                    gobjfrmOverdraft.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmOverdraft.Show();
                    gobjfrmOverdraft.Focus();
                }
                else
                {
                    gobjfrmOverdraft.Activate();
                    gobjfrmOverdraft.Focus();
                }
            }
            catch (Exception objex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, "frmMDI"
                        , "mnuOverdraft_Click"
                        , objex
                        , string.Empty
                        , clsConstantsEnums.EnumCriticality.LEVEL1
                        , clsConstantsEnums.EnumRespOutputColor.RED
                        , string.Empty
                        , clsConstantsEnums.EnumRequestType.REQ);
            }
        }

        /// <summary>
        /// Reuses the SIP list window while it exists and is not disposed. A disposed one is
        /// replaced by a new window built with "ALL" and an empty string, which then gets focus
        /// through its own SetFocus().
        /// </summary>
        private void mnuSIPStockList_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmSiplist != null && !gobjfrmSiplist.IsDisposed)
                {
                    gobjfrmSiplist.Focus();
                    return;
                }

                gobjfrmSiplist = new frmSIPList("ALL", string.Empty);
                gobjfrmSiplist.Owner = this;
                gobjfrmSiplist.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmSiplist.Show();
                gobjfrmSiplist.SetFocus();

            }
            catch (Exception objex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGER, "frmMDI"
                  , "mnuSIPStockList_Click"
                  , objex
                  , string.Empty
                  , clsConstantsEnums.EnumCriticality.LEVEL1
                  , clsConstantsEnums.EnumRespOutputColor.RED
                  , string.Empty
                  , clsConstantsEnums.EnumRequestType.REQ);
            }
        }

    }
}

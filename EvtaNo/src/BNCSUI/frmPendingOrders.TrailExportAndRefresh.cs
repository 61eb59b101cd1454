/*
 * Builds and sends binary requests from the pending-orders form to the order server: an
 * order-trail lookup for the active grid row, plus market-watch subscriptions for a single
 * security or a two-leg spread. Each request fills a header struct, calls Twiddle on it,
 * serialises it with RawSerialize and hands the bytes to the MDI form's SendDataToOrs. The file
 * also exports the buy and sell grids to a spreadsheet on a background task. It also pairs a flag
 * with a timer: UpdateSelForm sets isAutoRefreshOn when an incoming update matches the active
 * filter, and the timer tick later triggers the refresh and clears the flag.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : Form
    {

        #region Methods

        /// <summary>
        /// Send Request For Order Trail
        /// </summary>
        public void SendOrderTrailReq(FarPoint.Win.Spread.SheetView sheet)
        {
            // Reads every request value from the sheet's active row, so the caller must set the
            // active row before calling. Any failure, such as a missing column or a null cell
            // value, is caught and logged, and in that case no request is sent.
            try
            {
                string orderType = string.Empty;

                // Raised before sending so the form state shows the trail request came from this
                // screen.
                TrailReqFromPending = true;

                InteractiveStructure.ORDER_TRAIL_DETAILS_REQUEST orderTrailReq = new InteractiveStructure.ORDER_TRAIL_DETAILS_REQUEST();

                byte[] arOrdTrailDetailsReq = new byte[System.Runtime.InteropServices.Marshal.SizeOf(orderTrailReq)];

                // A fresh sequence number is taken for every request and kept in TrailReqSeqNo, so
                // the form keeps the number of the most recent request.
                TrailReqSeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();

                orderTrailReq.IntReqHeader.SeqNo = TrailReqSeqNo;

                // The message length is the marshalled size of the whole request struct, header
                // included.
                orderTrailReq.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(orderTrailReq);

                orderTrailReq.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.ListOrderTrailDetails;

                // The exchange id is right-padded to six characters before it becomes the header's
                // char array.
                orderTrailReq.IntReqHeader.ExcgId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_EXCH_ID"].Index].Value.ToString().PadRight(6).ToCharArray();

                orderTrailReq.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);

                orderTrailReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();

                // The segment map is looked up for every row, equity rows included, even though
                // equity rows then ignore the result.
                string strSegment = clsBALCommon.gobjclsVariable.GetSegment[sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString()];

                // Segment choice: an EQUITY instrument always gets "E"; any other instrument whose
                // mapped segment is "F" keeps "F"; every other value falls back to "D".
                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["INSTRUMENT"].Index].Value.ToString() == "EQUITY")
                {
                    orderTrailReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (strSegment == "F")
                {
                    orderTrailReq.IntReqHeader.Segment = strSegment.PadRight(1).ToCharArray();
                }
                else
                {
                    orderTrailReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                // Maps the order-type text shown in the grid to its code string, which is then
                // converted to the short sent as TrailOrderType.
                clsConstantsEnums.dictOrderType.TryGetValue(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_AT_ORDER_TYPE"].Index].Value.ToString(), out orderType);
                orderTrailReq.TrailOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(orderType);

                TrailOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(orderType);
                // The request's key values are copied into form fields here, and the copies run
                // before Twiddle is called. The fields therefore hold the values as set above,
                // whatever Twiddle later does to the struct.
                ExcgId = clsBALCommon.gobjclsFunction.getString(orderTrailReq.IntReqHeader.ExcgId);
                Segment = clsBALCommon.gobjclsFunction.getString(orderTrailReq.IntReqHeader.Segment);
                SecurityId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();
                ClientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_CLIENT_ID"].Index].Value.ToString();

                // A trail reference of 0 (or text that converts to 0) means the row has no trail
                // reference. In that case the order is identified by its order number with
                // indicator 0. Any non-zero reference is sent as the id with indicator 1.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString()) == 0)
                {
                    orderTrailReq.OrderNoIndicator = 0;
                    OrderNoIndicator = 0;

                    // Without the remote flag the ORD_ORDER_NO column is used; with it, the
                    // EXCH_ORD_ORDER_NO column supplies the number.
                    if (!(clsVariables.gbRemoteFlag))
                    {
                        orderTrailReq.TrailOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_ORDER_NO"].Index].Value.ToString());
                    }
                    else
                    {
                        orderTrailReq.TrailOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["EXCH_ORD_ORDER_NO"].Index].Value.ToString());
                    }
                }
                else
                {
                    orderTrailReq.OrderNoIndicator = 1;
                    OrderNoIndicator = 1;
                    orderTrailReq.TrailOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_TRL_ORD_REFID"].Index].Value.ToString());
                }

                TrailOrderType = orderTrailReq.TrailOrderType;
                TrailOrderRefID = orderTrailReq.TrailOrderRefID;

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrders", "Trail Data Request Sent at " + DateTime.Now.ToString());

                // Twiddle runs before serialising, so the struct is in its final form when
                // RawSerialize turns it into bytes.
                orderTrailReq.Twiddle();

                arOrdTrailDetailsReq = clsBALCommon.RawSerialize(orderTrailReq);

                clsMain.gobjFrmMdi.SendDataToOrs(arOrdTrailDetailsReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrders", "sendOrderTrailReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Sends a trail request for whichever grid is marked as selected. The buy grid takes
        /// priority, and if neither flag is set nothing happens.
        /// </summary>
        private void btnViewTrail_Click(object sender, EventArgs e)
        {
            try
            {
                if (buyGridSelected)
                {
                    int RowsSelected = fpBuy_Sheet1.ActiveRow.Index;
                    // The trimmed order-type text goes into a shared static before the request is
                    // sent, so it is in place before SendOrderTrailReq runs.
                    clsVariables.orderTypeForTrail = fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRow.Index, fpBuy_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim();
                    // The active sheet of the control is passed, and SendOrderTrailReq reads its
                    // own active row from that sheet.
                    SendOrderTrailReq(fpBuy.ActiveSheet);
                }
                else if (sellGridSelected)
                {
                    int RowsSelected = fpSell_Sheet1.ActiveRow.Index;
                    clsVariables.orderTypeForTrail = fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRow.Index, fpSell_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim();
                    SendOrderTrailReq(fpSell.ActiveSheet);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrders", "btnViewTrail_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        /// <summary>
        /// Compares the active row's order-type text, trimmed, against five trail and bracket
        /// order-type labels. It then sets the View Trail button's Enabled state.
        /// </summary>
        private void fpBuy_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                // ActiveRowIndex is used, so the check follows the active row rather than the full
                // selection range.
                Int32 RowsSelected = fpBuy_Sheet1.ActiveRowIndex;

                if (fpBuy_Sheet1.Cells[RowsSelected, fpBuy_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "Bracket" || fpBuy_Sheet1.Cells[RowsSelected, fpBuy_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "Trail SL Mkt" || fpBuy_Sheet1.Cells[RowsSelected, fpBuy_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "TSL Mkt with Book Profit" || fpBuy_Sheet1.Cells[RowsSelected, fpBuy_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "Trail SL Lmt" || fpBuy_Sheet1.Cells[RowsSelected, fpBuy_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "TSL Lmt with Book Profit")
                {
                    btnViewTrail.Enabled = true;
                }
                else
                {
                    btnViewTrail.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrders", "fpBuy_SelectionChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        /// <summary>
        /// Same order-type check as the buy grid, run against the sell sheet's active row.
        /// </summary>
        private void fpSell_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                Int32 RowsSelected = fpSell_Sheet1.ActiveRowIndex;
                if (fpSell_Sheet1.Cells[RowsSelected, fpSell_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "Bracket" || fpSell_Sheet1.Cells[RowsSelected, fpSell_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "Trail SL Mkt" || fpSell_Sheet1.Cells[RowsSelected, fpSell_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "TSL Mkt with Book Profit" || fpSell_Sheet1.Cells[RowsSelected, fpSell_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "Trail SL Lmt" || fpSell_Sheet1.Cells[RowsSelected, fpSell_Sheet1.Columns["ORD_AT_ORDER_TYPE"].Index].Text.Trim() == "TSL Lmt with Book Profit")
                {
                    btnViewTrail.Enabled = true;
                }
                else
                {
                    btnViewTrail.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrder_fpSell_SelectionChanged", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        /// <summary>
        /// Each tick refreshes at most once, however many matching updates arrived since the last
        /// tick, because UpdateSelForm only sets the flag.
        /// </summary>
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isAutoRefreshOn)
                {
                    // PerformClick runs the refresh button's click handler synchronously on the UI
                    // thread.
                    cmdRefresh.PerformClick();

                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();

                    // The flag is cleared only after the refresh and focus calls return. If either
                    // throws, the flag stays set and the next tick tries again.
                    isAutoRefreshOn = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrder_tmrAutoRefresh_Tick", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        /// <summary>
        /// Decides whether an incoming order update concerns the rows currently shown and, if so,
        /// marks the form for the next timer refresh. It may be called from any thread.
        /// </summary>
        public void UpdateSelForm(clsConstantsEnums.AutoRefreshParameters autoRefresh)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the calling thread until this same method has run again on the
                    // UI thread with the same argument. That second run then takes the else
                    // branch.
                    this.Invoke(new UpdateSelOrders(UpdateSelForm), new object[] { autoRefresh });
                }
                else
                {
                    // The filter checks run only when the user's auto-refresh setting equals 1.
                    // For any other value the update is ignored.
                    if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                    {
                        if (mobjQuery != null)
                        {
                            string strSecurity = string.Empty;

                            // For segment "E" the update's SecurityId is compared with the query's
                            // Symbol. For any other segment it is compared with the query's
                            // SecurityID.
                            if (autoRefresh.Segment == "E")
                            {
                                strSecurity = mobjQuery.Symbol;
                            }
                            else
                            {
                                strSecurity = mobjQuery.SecurityID;
                            }

                            // An empty security or client in the query matches any update, and
                            // "ALL" matches any exchange or segment. All four conditions must hold
                            // for the flag to be set.
                            if ((autoRefresh.SecurityId == strSecurity || string.IsNullOrEmpty(strSecurity)) && (autoRefresh.Client == mobjQuery.ClientID || string.IsNullOrEmpty(mobjQuery.ClientID)) && (autoRefresh.Exch == mobjQuery.Exchange || mobjQuery.Exchange == "ALL") && (autoRefresh.Segment == mobjQuery.Segment || mobjQuery.Segment == "ALL"))
                            {
                                isAutoRefreshOn = true;
                            }
                        }
                        else
                        {
                            // With no query object, the saved auto-refresh parameters act as the
                            // filter. They use the same empty-string wildcards for security and
                            // client and "ALL" for exchange.
                            clsConstantsEnums.AutoRefreshParameters varAutoRef = clsBALCommon.gobjclsVariable.autoRef;

                            if (autoRefresh.SecurityId == varAutoRef.SecurityId || string.IsNullOrEmpty(varAutoRef.SecurityId))
                            {
                                if (autoRefresh.Client == varAutoRef.Client || string.IsNullOrEmpty(varAutoRef.Client))
                                {
                                    if (autoRefresh.Exch == varAutoRef.Exch || varAutoRef.Exch == "ALL")
                                    {
                                        // An update in segment "E" matches only when the saved
                                        // segment is exactly "EQU".
                                        if (autoRefresh.Segment.Equals("E"))
                                        {
                                            if ("EQU".Equals(varAutoRef.Segment))
                                            {
                                                isAutoRefreshOn = true;
                                            }
                                        }
                                        else if (varAutoRef.Segment.Length >= 3 && varAutoRef.Segment.Remove(1, 2).Equals(autoRefresh.Segment))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmpendingorders:UpdateForm", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        /// <summary>
        /// Exports non-empty grids into one workbook, one sheet per grid. The button stays disabled
        /// until the background export completes.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling first stops a second click from starting a parallel export while this
                // one is running.
                this.btnExport.Enabled = false;
                FarPoint.Win.Spread.FpSpread DummySpread;
                String lstrFileName = "";
                SaveFileDialog Save1 = new SaveFileDialog();
                // The suggested name is "PendingOrders_" followed by the month abbreviation and
                // the two-digit day.
                Save1.FileName = "PendingOrders_" + System.DateTime.Now.ToString("MMMdd");
                if (Save1.ShowDialog() == DialogResult.OK)
                {
                    lstrFileName = Save1.FileName;
                }
                else
                {
                    // On cancel the button is re-enabled here, because the continuation that
                    // normally does this is never created.
                    this.btnExport.Enabled = true;
                    return;
                }
                // Clones are exported instead of the live sheets, so the background task does not
                // touch sheets the UI keeps updating.
                FarPoint.Win.Spread.SheetView dummy1 = fpBuy_Sheet1.Clone();
                FarPoint.Win.Spread.SheetView dummy2 = fpSell_Sheet1.Clone();

                dummy1.SheetName = "Buy";
                dummy2.SheetName = "Sell";
                DummySpread = new FarPoint.Win.Spread.FpSpread();

                // A grid with zero rows adds no sheet, so the workbook only holds the grids that
                // have orders.
                if (fpBuy_Sheet1.Rows.Count != 0)
                {
                    DummySpread.Sheets.Add(dummy1);
                }
                if (fpSell_Sheet1.Rows.Count != 0)
                {
                    DummySpread.Sheets.Add(dummy2);
                }

                System.Threading.Tasks.Task.Run(() =>
                {
                    // ".xls" is appended to whatever name the dialog returned, so a name that
                    // already ends in an extension gets a second one.
                    clsFunctions.ExportData(DummySpread, lstrFileName + ".xls");

                }).ContinueWith(t => { btnExport.Enabled = true; }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.System, "frmPendingOrders", "btnExport_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Debug, string.Empty, clsConstantsEnums.EnumRequestType.TradingDiary);
            }
        }

        /// <summary>
        /// Subscribes to a spread's market data. The security string must hold two legs joined by
        /// "-". The first two parts go out as SecurityId1 and SecurityId2, and any further parts
        /// are ignored.
        /// </summary>
        public void Start_SpreadMktWatch_Tcp(string exch, string security, string mktTyp, string inst)
        {
            try
            {
                InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ objMkt;

                objMkt = new InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ();

                // The sequence number is a fixed 1000, not a value drawn from the order sequence
                // generator.
                objMkt.IntReqHeader.SeqNo = 1000;

                objMkt.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objMkt);

                objMkt.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);

                objMkt.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The header's exchange id is padded to 24 characters, while the body's exchid
                // field below is padded to 4.
                objMkt.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();

                objMkt.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.SpreadMarketWatchAdd);

                // The instrument is upper-cased before the segment lookup, so the map is searched
                // with the upper-case key.
                objMkt.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();

                objMkt.exchid = exch.PadRight(4).ToCharArray();
                byte[] ar;
                // A security with no "-" gives a one-element array. Reading sec[1] then throws,
                // the exception is logged, and nothing is sent.
                string[] sec = security.Split(Convert.ToChar("-"));

                objMkt.SecurityId1 = sec[0].PadRight(30).ToCharArray();
                objMkt.SecurityId2 = sec[1].PadRight(30).ToCharArray();

                objMkt.Twiddle();

                ar = clsBALCommon.RawSerialize(objMkt);

                clsMain.gobjFrmMdi.SendDataToOrs(ar);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.System, ex);
            }
        }

        /// <summary>
        /// Subscribes to one security's market data. The transcode and segment depend on whether
        /// the instrument is equity and on the global exchange flags.
        /// </summary>
        public void Start_MktWatch_Tcp(string exch, string security, string mktTyp, string inst)
        {
            try
            {
                InteractiveStructure.INT_MKT_WATCH_UPD_REQ objMkt;

                objMkt = new InteractiveStructure.INT_MKT_WATCH_UPD_REQ();

                objMkt.IntReqHeader.SeqNo = 1000;

                objMkt.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objMkt);

                objMkt.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);

                objMkt.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                objMkt.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();

                // Equity is detected by comparing the instrument string with the enum name EQUITY,
                // so the match is case-sensitive.
                if (inst == clsConstantsEnums.EnumInstrumentName.EQUITY.ToString())
                {
                    objMkt.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.EQLTPUPD);

                    // With either derivatives flag set, equity goes out under segment "D" unless
                    // the NSE flag is also set. Without any derivatives flag it is always "E".
                    if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                    {
                        if (!clsVariables.gblnNSE)
                        {
                            objMkt.IntReqHeader.Segment = clsConstantsEnums.Segment.D.ToString().PadRight(1).ToCharArray();
                        }
                        else
                        {
                            objMkt.IntReqHeader.Segment = clsConstantsEnums.Segment.E.ToString().PadRight(1).ToCharArray();
                        }
                    }
                    else
                    {
                        objMkt.IntReqHeader.Segment = clsConstantsEnums.Segment.E.ToString().PadRight(1).ToCharArray();
                    }

                }
                else
                {
                    // ContainsKey uses the instrument exactly as passed, but the segment lookup
                    // below upper-cases it. A lower-case instrument therefore skips the transcode
                    // choice and leaves the transcode at the struct's default, yet it still gets a
                    // segment if its upper-case form is mapped.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(inst))
                    {
                        // Segments "C" and "F" use the market-watch-add transcode. Any other
                        // mapped segment uses the LTP-update transcode.
                        if (clsBALCommon.gobjclsVariable.GetSegment[inst] == clsConstantsEnums.Segment.C.ToString() || clsBALCommon.gobjclsVariable.GetSegment[inst] == clsConstantsEnums.Segment.F.ToString())
                        {
                            objMkt.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.FOMarketWatchAdd);
                        }
                        else
                        {
                            objMkt.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.FOLTPUPD);
                        }
                    }

                    objMkt.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();

                }

                objMkt.exchid = exch.PadRight(4).ToCharArray();
                objMkt.SecurityId = security.PadRight(30).ToCharArray();
                // The market type is padded to five characters. The exchange and security fields
                // are padded to 4 and 30, the same widths as the spread request.
                objMkt.MktType = mktTyp.PadRight(5).ToCharArray();

                objMkt.Twiddle();

                byte[] ar = clsBALCommon.RawSerialize(objMkt);

                clsMain.gobjFrmMdi.SendDataToOrs(ar);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.System, ex);
            }
        }
        #endregion

    }
}

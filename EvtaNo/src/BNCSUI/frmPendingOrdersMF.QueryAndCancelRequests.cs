/*
 * Totals pending mutual-fund orders shown in a purchase grid and a redeem grid, and builds and
 * sends cancel requests for the selected order row. On load the form registers itself in shared
 * form collections and picks the active spread and sheet: purchase by default, redeem when the
 * purchase sheet has no active row. Both cancel paths read fixed column indexes from that row into
 * fixed-width character fields and stamp a fresh sequence number in the header. They return a
 * blank struct on any exception, which the matching send method rejects before converting,
 * serializing and sending through the MDI form.
 */
using System;
using System.Windows.Forms;
using RaldeVia;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.MiraVex;
using FarPoint;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrdersMF : Form
    {
        /// <summary>
        /// Only rows whose status in column 27 is Ordered, UnderProcess or Modified are counted.
        /// Purchases sum the amount in column 18 and redeems sum the quantity in column 19. For
        /// example, purchase rows Ordered 1000, Cancelled 500 and Modified 250 give 1250.
        /// </summary>
        public void updateTextBoxes()
        {
            try
            {
                // Totals start at zero, so a grid with no counted rows shows "0".
                double totalPurAmt = 0;
                double totalRedeemQty = 0;
                string strStatus = string.Empty;
                //Calculate Purchase
                for (int iRowIndex = 0; iRowIndex < fpSprPurchase.RowCount; iRowIndex++)
                {
                    // The loop bound is fpSprPurchase.RowCount, while the status and amount cells
                    // are read from fpSprPendingPur's active sheet.
                    strStatus = fpSprPendingPur.ActiveSheet.Cells[iRowIndex, 27].Text.Trim();
                    if ((strStatus == "Ordered" || strStatus == "UnderProcess" || strStatus == "Modified"))
                    {
                        totalPurAmt = totalPurAmt + Convert.ToDouble(fpSprPendingPur.ActiveSheet.Cells[iRowIndex, 18].Text.ToString());
                    }
                }

                //set total purchase amt
                txtPurAmt.Text = totalPurAmt.ToString();

                //Calculate Redeem
                for (int iRowIndex = 0; iRowIndex < fpSprRedeem.RowCount; iRowIndex++)
                {
                    // The redeem loop is bounded by fpSprRedeem.RowCount and reads cells from
                    // fpSprPendingRedeem's active sheet.
                    strStatus = fpSprPendingRedeem.ActiveSheet.Cells[iRowIndex, 27].Text.Trim();
                    if ((strStatus == "Ordered" || strStatus == "UnderProcess" || strStatus == "Modified"))
                    {
                        // A bad quantity cell throws here, after the purchase total has already
                        // been written, so only the redeem box stays stale.
                        totalRedeemQty = totalRedeemQty + Convert.ToDouble(fpSprPendingRedeem.ActiveSheet.Cells[iRowIndex, 19].Text.ToString());
                    }
                }

                //set total redeem qty
                txtRedeemQty.Text = totalRedeemQty.ToString();
            }
            catch (Exception ex)
            {
                // Every method here ends in the same logging call, with the form and method names
                // passed as strings for the exception log.
                clsBALCommon.gobjclsFunction.LogInformation(
                  clsConstantsEnums.EnumLogFOR.Exceptionlog,
                  "frmPendingOrdersMF",
                  "updateTextBoxes",
                  ex,
                  string.Empty,
                  clsConstantsEnums.EnumCriticality.Normal,
                  clsConstantsEnums.EnumRespOutputColor.Red,
                  string.Empty,
                   clsConstantsEnums.EnumRequestType.Message);
            }
        }
       

       

        /// <summary>
        /// Load registers the form, applies saved window settings and position, and wires events.
        /// It then chooses which spread and sheet the cancel methods will read from.
        /// </summary>
        private void frmPendingOrders_Load(object sender, EventArgs e)
        {
            try
            {



                // Dictionary.Add throws on a duplicate key, so the check keeps one entry per form
                // name and pushes onto the form stack only the first time this name is seen.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                Form frm = this;
                // GetFormSettings takes the form by ref, which is why a local Form variable is
                // passed instead of this.
                clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.MDIChildForm);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Top);
                SubscribeEvents();
                InitialisePendingOrdersSettings();
                // Publishes this instance on the MDI form so other code can reach the
                // pending-orders view.
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF = this;
                objActiveSheet = this.fpSprPendingPur.Sheets[0];
                objActiveSpread = this.fpSprPendingPur;
                // A null ActiveRow means nothing is selected in the purchase sheet, so the redeem
                // sheet is used. The redeem sheet may also have no active row. The cancel builders
                // would then throw and return a blank request.
                if (objActiveSheet.ActiveRow == null)
                {
                    objActiveSpread = this.fpSprPendingRedeem;
                    objActiveSheet = this.fpSprPendingRedeem.Sheets[0];
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "frmPendingOrders_Load",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);
            }

        }

        /// <summary>
        /// On clicking the refresh button, clear the spreads and send the MFD query request
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The refresh runs first, and the active row index is then reset to the first row.
            RefreshButton();
            // The reset happens even when RefreshButton did nothing because the refresh flag was
            // false.
            PropActiveRowIndex = 0;
        }
        public void RefreshButton()
        {
            try
            {
                // The refresh is a no-op unless isRefreshPendingPressed is true.
                if (isRefreshPendingPressed == true)
                {
                    this.lblErrMsg.Visible = false;
                    // Grid rows and the shared purchase and redeem tables are emptied before the
                    // query, so the reply repopulates from nothing rather than appending to old
                    // rows.
                    this.fpSprRedeem.Rows.Clear();
                    this.fpSprPurchase.Rows.Clear();
                    clsVariables.tablePurchase.Clear();
                    clsVariables.tableRedeem.Clear();
                    this.lblErrMsg.Text = string.Empty;
                    // The wait cursor is set here and is not restored in this method.
                    this.Cursor = Cursors.WaitCursor;
                    // The query is sent only after the clearing, so late rows cannot be wiped
                    // after they arrive.
                    SendMFDQueryRequest();


                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "RefreshButton",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);

            }
        }
        #region DataSocketsData
        /// <summary>
        /// Raw bytes go to whatever is subscribed to SendQuery. With no subscriber nothing is sent,
        /// and an exception from a handler is logged rather than passed to the caller.
        /// </summary>
        public void OnSendData(byte[] data)
        {
            try
            {
                if (this.SendQuery != null)
                {
                    this.SendQuery(data);
                }
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "OnSendData",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);

            }
        }
        #endregion

        #region Function to Generate Query Form

        /// <summary>
        /// Passes the form to update the query fields on the last selected value in the pending order
        /// </summary>
        /// <param name="objQuery"></param>
        public void generateQueryForm(frmQuery objQuery)
        {
            // Copies the stored exchange, scheme, client, mode, status and source into the query
            // form. A null property makes Trim throw, which leaves the query form partly filled
            // and logs the error.
            try
            {
                objQuery.ExchfrmPendingOrders = PropExcgId.Trim();
                objQuery.cmbExcgId.Text = PropExcgId.Trim();
                objQuery.txtScheme.Text = PropScheme.Trim();
                objQuery.txtClient.Text = PropClient.Trim();
                objQuery.OffOnLumpOrderStat = PropOnlineOfflineMode.Trim();
                // For OffMarket orders, status "C" is shown literally as "Confirmation Pending".
                // Every other case is turned into display text by fillstatus.
                if (PropOnlineOfflineMode.Trim() == "OffMarket")
                {
                    if (PropStatus.ToString() == "C")
                    {
                        objQuery.cboStatus.Text = "Confirmation Pending";
                    }
                    else
                    {
                        objQuery.cboStatus.Text = clsBALCommon.gobjclsFunction.fillstatus(PropStatus, clsConstantsEnums.CONST_ORDER_CONFIRM, PropSource.Trim());
                    }
                }
                else
                {
                    objQuery.cboStatus.Text = clsBALCommon.gobjclsFunction.fillstatus(PropStatus, clsConstantsEnums.CONST_ORDER_CONFIRM, PropSource.Trim());
                }
                objQuery.cboSource.Text = PropSource.Trim();
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "generateQueryForm",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);
            }
          
        }
       

       

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // The query form is opened by the MDI form. It can then call generateQueryForm to
                // prefill its fields.
                clsMain.gobjFrmMdi.OpenfrmQueryMF();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "btnQuery_Click",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);

            }
        }

        #endregion

        private void label1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The row index comes from objSheet.ActiveRow but cells are read from
        /// objSpread.ActiveSheet, so both must refer to the same sheet. A null ActiveRow throws on
        /// the first read, and the catch then returns a blank request.
        /// </summary>
        public OE_MF_REQUEST cancelRequest(FpSpread objSpread, SheetView objSheet)
        {
            OE_MF_REQUEST singleOrder = new OE_MF_REQUEST();
            string strOldFolioNo = string.Empty;

            try
            {
                // The decoded transaction type from column 17 is kept until the end, where "W"
                // sets the SWP indicators.
                string strTransType = clsBALCommon.gobjclsFunction.decodeTransType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 17].Text.ToString().Trim());
                // Text fields are trimmed and right-padded to the field width. PadRight only pads,
                // so a longer value keeps its full length.
                singleOrder.Acccode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 8].Text.ToString().Trim().PadRight(12).ToCharArray();
                singleOrder.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim());
                singleOrder.ClientId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim().PadRight(12).ToCharArray();
                singleOrder.DpTxnMode = clsBALCommon.gobjclsFunction.decodeDpTxnType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 20].Text.ToString().Trim());
                singleOrder.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                singleOrder.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                // The folio starts as 17 spaces because strOldFolioNo is empty. Redeems replace it
                // further down.
                singleOrder.Folio = strOldFolioNo.PadRight(17).ToCharArray();

                singleOrder.IntReqHeader.ExcgId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 2].Text.ToString().Trim().PadRight(6).ToCharArray();
                // The message length is the marshalled size of the whole request struct, cast to
                // short.
                singleOrder.IntReqHeader.MsgLength = (short)Marshal.SizeOf(singleOrder); //Message Length
                singleOrder.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // Each call takes a new sequence number from the shared counter and also stores it
                // in OrderSequenceNo. A failed build still consumes a number.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                singleOrder.IntReqHeader.SeqNo = OrderSequenceNo; // Sequence No
                singleOrder.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                singleOrder.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // A blank or single-space KYC cell in column 10 becomes a space. Otherwise
                // Convert.ToChar needs exactly one character after trimming, or it throws.
                if ((objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text == string.Empty) || (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text.ToString() == " "))
                {
                    singleOrder.Kyc = ' ';
                }
                else
                {
                    singleOrder.Kyc = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text.ToString().Trim());
                }

                singleOrder.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString().Trim());
                // Original amount and quantity are sent as zero on a cancel.
                singleOrder.OrigAmount = Convert.ToDouble(0);
                singleOrder.OrigQty = Convert.ToDouble(0);
                singleOrder.PurchaseType = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 16].Text.ToString().Trim());
                singleOrder.PurchRedeem = clsBALCommon.gobjclsFunction.decodePurchRedeem(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 15].Text.ToString().Trim());
                // For a redeem the folio becomes "0" followed by 16 spaces.
                if (singleOrder.PurchRedeem == 'R')
                {
                    strOldFolioNo = "0";
                    singleOrder.Folio = strOldFolioNo.PadRight(17).ToCharArray();
                }
                singleOrder.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 19].Text.ToString().Trim());
                singleOrder.Remarks = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim().PadRight(24).ToCharArray();
                singleOrder.SecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim().PadRight(30).ToCharArray();
                // The serial number is the grid's column 14 value plus one, so "3" is sent as 4. A
                // blank cell makes Convert.ToInt16 throw.
                singleOrder.SerialNum = (short)(1 + Convert.ToInt16(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.ToString().Trim()));





                // Only an operator user with the online-lumpsum flag off gets -5114 with session
                // 'O'. Every other user, and an operator with the flag on, gets -5104 with session
                // 'N'.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {//operator
                    if (!clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders)
                    {
                        singleOrder.IntReqHeader.InternalTransCode = -5114;
                        singleOrder.SessionType = 'O';
                    }
                    else
                    {
                        singleOrder.IntReqHeader.InternalTransCode = -5104;
                        singleOrder.SessionType = 'N';//normal
                    }
                }
                else
                {
                    singleOrder.IntReqHeader.InternalTransCode = -5104;
                    singleOrder.SessionType = 'N';//normal
                }

                singleOrder.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 26].Text.ToString().Trim());
                singleOrder.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                singleOrder.FacilitatorCode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim().PadRight(15).ToCharArray();
                string TxnType = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 44].Text.ToString().Trim();
                // "DEMAT" maps to 'D' and "PHYSICAL" to 'P'. Any other text leaves TxnType at its
                // default.
                if ((TxnType.Equals("DEMAT")))
                {
                    singleOrder.TxnType = Convert.ToChar("D");
                }
                else if ((TxnType.Equals("PHYSICAL")))
                {
                    singleOrder.TxnType = Convert.ToChar("P");
                }
                singleOrder.UCC = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 45].Text.ToString().Trim().PadRight(12).ToCharArray();

                // A trans type of "W" marks the request as an SWP child with indicator 'W'. All
                // others send '\0' for both fields.
                if (strTransType == "W")
                {
                    singleOrder.SwpChildIndicator = 'Y';
                    singleOrder.SIPSWPInd = Convert.ToChar("W");
                }
                else
                {
                    singleOrder.SwpChildIndicator = '\0';
                    singleOrder.SIPSWPInd = '\0';
                }
            }
            catch (Exception ex)
            {
                // On any exception a blank request is returned, which the sender treats as
                // invalid data.
                singleOrder = new OE_MF_REQUEST();
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "OE_MF_REQUEST cancelRequest",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);

            }
            // The result is either the filled request or, after an exception, the blank one from
            // the catch.
            return singleOrder;
        }

        /// <summary>
        /// Builds the cancel from the active spread and sheet chosen at load or since. It returns
        /// the bytes that were sent, or null when nothing was sent.
        /// </summary>
        public byte[] SendCancelRequest()
        {
            try
            {
                byte[] rawdatasend = null;
                OE_MF_REQUEST SingleOrderObj = new OE_MF_REQUEST();
                SingleOrderObj = cancelRequest(objActiveSpread, objActiveSheet);

                // An all-default struct is how cancelRequest signals failure, so comparing with
                // default catches a missing row or a bad cell and shows the message instead of
                // sending.
                if (SingleOrderObj.Equals(default(OE_MF_REQUEST)))
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }

                // Twiddle returns a converted copy, which replaces the struct before RawSerialize
                // turns it into bytes. Serializing first would send unconverted fields.
                SingleOrderObj = SingleOrderObj.Twiddle();
                rawdatasend = clsBALCommon.RawSerialize(SingleOrderObj);

                // The bytes are sent to the order server and also returned, so the caller gets the
                // exact payload.
                clsMain.gobjFrmMdi.SendDataToOrs(rawdatasend);

                return rawdatasend;
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "SendCancelRequest",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);
                return null;
            }
            
        }

        /// <summary>
        /// Builds the MFD cancel request from the selected row
        /// </summary>
        public OE_MFD_REQUEST cancelMFDRequest(FpSpread objSpread, SheetView objSheet)
        {
            // Builds the MFD variant of the cancel. Its fields, column choices and switch handling
            // differ from cancelRequest.
            OE_MFD_REQUEST singleOrderMFD = new OE_MFD_REQUEST();
            string strOldSchemeID = string.Empty;
            string strTranType = string.Empty;
            string strClientType = string.Empty;
            try
            {
                singleOrderMFD.ClientId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim().PadRight(12).ToCharArray();
                // The padded client id is turned back into a string and trimmed, so the
                // client-type lookup sees the bare id.
                string strClientid = new String(singleOrderMFD.ClientId);
                strClientType = clsBALCommon.gobjclsFunction.GetClientType(strClientid.Trim());
                singleOrderMFD.ClientType = strClientType.PadRight(2).ToCharArray();
                singleOrderMFD.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                singleOrderMFD.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                singleOrderMFD.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim().PadRight(17).ToCharArray();
                // The exchange id is read from column 0 here, whereas cancelRequest reads it from
                // column 2.
                singleOrderMFD.IntReqHeader.ExcgId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 0].Text.ToString().Trim().PadRight(6).ToCharArray();
                // The transaction code is fixed here, with no operator or session branch as in
                // cancelRequest.
                singleOrderMFD.IntReqHeader.InternalTransCode = -9108;
                singleOrderMFD.IntReqHeader.MsgLength = (short)Marshal.SizeOf(singleOrderMFD);
                singleOrderMFD.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                // The sequence number is also saved in the shared MFD order sequence variable, so
                // other code can match the reply to this cancel.
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
                singleOrderMFD.IntReqHeader.SeqNo = OrderSequenceNo;
                singleOrderMFD.IntReqHeader.UserIdOrLogPktId =clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                singleOrderMFD.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                singleOrderMFD.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString().Trim());
                singleOrderMFD.Remark = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.Trim().PadRight(48).ToCharArray();
                string strOrderAddnFlag = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 16].Text.ToString().Trim()).ToString();
                // Purchase type "F" sends 'N' and "A" sends 'Y'. Any other code leaves OrdAddnFlag
                // at its default.
                if (strOrderAddnFlag == "F")
                {
                    singleOrderMFD.OrdAddnFlag = 'N';
                }
                else if (strOrderAddnFlag == "A")
                {
                    singleOrderMFD.OrdAddnFlag = 'Y';
                }
                singleOrderMFD.PurchRedeem = clsBALCommon.gobjclsFunction.decodePurchRedeem(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 15].Text.ToString().Trim());
                singleOrderMFD.Amount =clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim());
                // Purchases send quantity 0, while other orders send the quantity from column 19.
                // Switch orders may overwrite both fields below.
                if (singleOrderMFD.PurchRedeem == Convert.ToChar("P"))
                {
                    singleOrderMFD.Qty = 0;
                }
                else
                {
                    singleOrderMFD.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 19].Text.ToString().Trim());
                }
                singleOrderMFD.NAVValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim());
                singleOrderMFD.SchemeId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim().PadRight(30).ToCharArray();
                // OldSchemeId is 30 spaces unless a switch leg fills it below.
                singleOrderMFD.OldSchemeId = strOldSchemeID.PadRight(30).ToCharArray();
                singleOrderMFD.SerialNum = (short)(1 + Convert.ToInt16(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.ToString().Trim()));
                singleOrderMFD.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 26].Text.ToString().Trim());
                // ProductId and ReinvestFlag are sent as fixed values for every MFD cancel.
                singleOrderMFD.ProductId = 'C';
                singleOrderMFD.ReinvestFlag = 'N';
                singleOrderMFD.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                strTranType = clsBALCommon.gobjclsFunction.decodeTransType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 17].Text.ToString().Trim());
                singleOrderMFD.TransType = strTranType.PadRight(5).ToCharArray();
                singleOrderMFD.AmcId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 3].Text.ToString().Trim().PadRight(30).ToCharArray();
                singleOrderMFD.Holder1 = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 29].Text.ToString().Trim().PadRight(60).ToCharArray();
                singleOrderMFD.Holder2 = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 30].Text.ToString().Trim().PadRight(60).ToCharArray();
                // Convert.ToChar needs exactly one character here, so an empty or longer indicator
                // cell throws. A blank request is then returned.
                singleOrderMFD.TransIndicator = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 31].Text.ToString().Trim());
                singleOrderMFD.SipRefId = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 32].Text.ToString().Trim());


                // For the purchase leg of a switch, PurchRedeem is blanked and the redeem grid is
                // searched for rows with the same SIP reference in column 32. A match supplies the
                // quantity and the old scheme. With several matches the last one wins. With none,
                // Qty stays 0 and OldSchemeId stays blank.
                if ((strTranType == "SW") && (singleOrderMFD.PurchRedeem == Convert.ToChar("P")))//Purchase
                {
                    singleOrderMFD.PurchRedeem = ' ';
                    singleOrderMFD.SchemeId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim().PadRight(30).ToCharArray();

                    string strOldSchemeId = string.Empty;
                    string strSipRefID = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 32].Text.ToString().Trim();
                    string strSipRefIDRow = string.Empty;
                    // The search always scans fpSprPendingRedeem, whichever spread was passed in.
                    for (int iRowIndex = 0; iRowIndex < fpSprPendingRedeem.ActiveSheet.RowCount; iRowIndex++)
                    {
                        strSipRefIDRow = fpSprPendingRedeem.ActiveSheet.Cells[iRowIndex, 32].Text.Trim();
                        if (strSipRefID.Trim() == strSipRefIDRow.Trim())
                        {
                            singleOrderMFD.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpSprPendingRedeem.ActiveSheet.Cells[iRowIndex, 19].Text.Trim());
                            strOldSchemeId = fpSprPendingRedeem.ActiveSheet.Cells[iRowIndex, 5].Text.Trim();
                            singleOrderMFD.OldSchemeId = strOldSchemeId.PadRight(30).ToCharArray();
                        }
                    }
                }
                else if ((strTranType == "SW") && (singleOrderMFD.PurchRedeem == Convert.ToChar("R")))//Redeem
                {
                    // For the redeem leg, the selected row's scheme becomes the old scheme and the
                    // new scheme is looked up in the purchase grid by SIP reference. Without a
                    // match, SchemeId keeps the selected row's scheme set earlier.
                    singleOrderMFD.PurchRedeem = ' ';
                    singleOrderMFD.OldSchemeId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim().PadRight(30).ToCharArray();
                    string strNewSchemeID = string.Empty;
                    string strSipRefID = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 32].Text.ToString().Trim();
                    for (int iRowIndex = 0; iRowIndex < fpSprPendingPur.ActiveSheet.RowCount; iRowIndex++)
                    {
                        if (fpSprPendingPur.ActiveSheet.Cells[iRowIndex, 32].Text.Trim().Trim() == strSipRefID.Trim())
                        {
                            strNewSchemeID = fpSprPendingPur.ActiveSheet.Cells[iRowIndex, 5].Text.Trim();
                            singleOrderMFD.SchemeId = strNewSchemeID.PadRight(30).ToCharArray();
                        }
                    }

                }
                // The local IP address is padded to 15 characters, which fits a dotted IPv4
                // string.
                singleOrderMFD.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "OE_MFD_REQUEST cancelMFDRequest",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);
                // Returning a blank struct lets SendMFDCancelRequest detect the failure by
                // comparing with default.
                singleOrderMFD = new OE_MFD_REQUEST();
            }
            return singleOrderMFD;
        }

        /// <summary>
        /// Mirrors SendCancelRequest for the MFD request type, using the same active spread and
        /// sheet.
        /// </summary>
        public byte[] SendMFDCancelRequest()
        {
            try
            {
                byte[] rawdatasend = null;
                OE_MFD_REQUEST SingleOrderMFDObj = new OE_MFD_REQUEST();
                SingleOrderMFDObj = cancelMFDRequest(objActiveSpread, objActiveSheet);

                // A blank result means no usable row, so the error label is shown and null is
                // returned without sending.
                if (SingleOrderMFDObj.Equals(default(OE_MFD_REQUEST)))
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }
                // The request is converted with Twiddle before serialization, as in the other send
                // method.
                SingleOrderMFDObj = SingleOrderMFDObj.Twiddle();
                rawdatasend = clsBALCommon.RawSerialize(SingleOrderMFDObj);

                // The serialized MFD cancel goes to the order server, and the same bytes are
                // returned to the caller.
                clsMain.gobjFrmMdi.SendDataToOrs(rawdatasend);

                return rawdatasend;
            }
            catch(Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.Exceptionlog,
                    "frmPendingOrdersMF",
                    "SendMFDCancelRequest",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.Red,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.Message);
                return null;
            }
        }
    }

}

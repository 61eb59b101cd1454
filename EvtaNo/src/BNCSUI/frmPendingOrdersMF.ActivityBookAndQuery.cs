/*
 * Drives this form's activity book query and handles the socket responses for it. The selected
 * grid row is packed into an activity query structure, serialized with RawSerialize and sent
 * through the MDI form's SendDataToOrs; the button stays disabled under a wait cursor until the
 * response handler restores them. Socket callbacks move onto the UI thread, parse the response
 * header first and only then the full structure, and fill shared tables in clsVariables that grids
 * on this form or on the activity book window are bound to. State is shared through static flags
 * such as isActivityBookLoaded, isPendingOrdersLoaded and isQueryLoaded, and through
 * objActiveSpread/objActiveSheet, which name the grid the user last worked in.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrdersMF : Form
    {
        #region Activity book
        //-------------------Activity book
        private InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ ActivityBookRequest(FarPoint.Win.Spread.FpSpread objSpread, FarPoint.Win.Spread.SheetView objSheet)
        {
            // The struct is created before the try so that a default value is returned when there
            // is no active row. SendActivityBookReq detects that case by comparing the result with
            // default.
            InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ objActvityBookReq = new InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ();
            try
            {
                // Without an active row no field is set, so the caller sees an all-default struct
                // and reports "Invalid Data/No rows selected" instead of sending anything.
                if (objSheet.ActiveRow != null)
                {
                    // Column 0 of the active row supplies the exchange id, padded on the right to
                    // six characters. For example, "AB" becomes "AB" plus four spaces. PadRight
                    // does not shorten longer text, so a value over six characters is kept whole.
                    objActvityBookReq.IntReqHeader.ExcgId = (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 0].Text.ToString().Trim()).PadRight(6).ToCharArray();
                    // The length written into the header is the marshaled size of the whole
                    // request structure, not the size of the header alone.
                    objActvityBookReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(typeof(InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ)));
                    objActvityBookReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                    objActvityBookReq.IntReqHeader.SeqNo = 11;
                    objActvityBookReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                    objActvityBookReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    objActvityBookReq.IntReqHeader.InternalTransCode = -9126;
                    objActvityBookReq.OrderNum = Convert.ToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 13].Text.ToString());
                    // Source is the first character of column 1. If that cell's text is empty,
                    // Substring throws; the exception is logged and the struct is returned with
                    // only the fields already assigned above.
                    objActvityBookReq.Source = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.Substring(0, 1));
                }
            }
            catch (Exception exc)
            {
                // Errors are logged, not rethrown, so the caller always gets a struct back.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "ActivityBookRequest", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }
            return objActvityBookReq;
        }
        /// <summary>
        /// Returns the serialized bytes that were sent, or null when nothing was sent. The only
        /// caller shown, btnActivityBook_Click, ignores the return value.
        /// </summary>
        private byte[] SendActivityBookReq()
        {
            byte[] structActBookByte = null;
            InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ structActvityBookReq = new InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ();
            try
            {
                // objActiveSpread and objActiveSheet are form fields holding the grid the user
                // last worked in; both must be set before a request can be built.
                if (objActiveSpread == null || objActiveSheet == null)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "No rows selected";
                    return null;
                }

                structActvityBookReq = ActivityBookRequest(objActiveSpread, objActiveSheet);

                // A struct equal to default means ActivityBookRequest found no active row (or
                // threw before setting any field), so nothing is sent.
                if (structActvityBookReq.Equals(default(InteractiveStructure.INT_MFD_ACTIVITY_QRY_REQ)))
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }
                else
                {
                    // Twiddle request structure
                    structActvityBookReq = structActvityBookReq.Twiddle();
                    // Converting structure in byte to send
                    structActBookByte = clsBALCommon.RawSerialize(structActvityBookReq);
                    // Call method for send request to ors
                    clsMain.gobjFrmMdi.SendDataToOrs(structActBookByte);

                    // The wait cursor and disabled button stay until
                    // mobjMatrixSock_OnMFActBookResponse resets them. This keeps a second request
                    // from being sent while the first is still pending.
                    this.Cursor = Cursors.WaitCursor;
                    btnActivityBook.Enabled = false;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "SendActivityBookReq", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }
            return structActBookByte;
        }
        //on button click of activity book
        private void btnActivityBook_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsVariables.isActivityBookLoaded)
                {
                    // Any activity book window already open is closed first; the response handler
                    // then decides from isActivityBookLoaded whether to create a new window or
                    // rebind the existing one.
                    clsMain.gobjFrmMdi.gobjfrmActivityBookMF.Close();
                }
                // The shared activity table is emptied before the request. The response handler
                // passes each message's records to fillTableActivityLog and binds this same table
                // to the activity book grid.
                clsVariables.tableActivityBook.Rows.Clear();
                // The returned byte array is discarded; the outcome arrives later through the
                // response event.
                SendActivityBookReq();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "btnActivityBook_Click", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }
        }

        //if user select one row only one active row in fpspread and if user selects two or more rows from bottom then in the beginning it handled different acitivity book is occuring 
        public double getOrderNoForActvityBook()
        {
            // Reads the order number from column 13 of the active row, the same column
            // ActivityBookRequest puts into OrderNum. Unlike that method it has no ActiveRow check
            // and no try/catch, so a null sheet or row, or non-numeric text, raises an exception
            // in the caller.
            return Convert.ToDouble(objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 13].Text.ToString());
        }

        //-------------------End Activity book
        #endregion

        #region Cell double click event
        private void fpSprPendingRedeem_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Double-clicking a cell in the redeem grid runs the same path as pressing the
            // activity book button, including the no-selection checks in SendActivityBookReq.
            btnActivityBook.PerformClick();
        }
        #endregion

        #region Event
        /// <summary>
        /// On activation, focus goes to the purchase grid only when the purchase spread has an
        /// active row and column 15 of the active sheet reads "PURCHASE". In every other case the
        /// redeem grid gets focus.
        /// </summary>
        private void frmPendingOrders_Activated(object sender, EventArgs e)
        {
            // objActiveSheet may be null here; the resulting exception is caught and logged, so
            // activation itself does not fail.
            try
            {
                //validate from which tab user select spread (like BF or NF)
                //get set focus on the same spread
                if (fpSprPurchase.ActiveRow != null && objActiveSheet.Cells[objActiveSheet.ActiveRowIndex, 15].Text == "PURCHASE")
                {
                    fpSprPendingPur.Focus();
                }
                else
                {
                    fpSprPendingRedeem.Focus();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "frmPendingOrders_Activated", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }
        }

        #region Method call from frmmdi
        /// <summary>
        /// This method is call in frmMdi activateform method and used to access in frm mdi class.
        /// </summary>
        public void ActivateForm()
        {
            try
            {
                // The test here is the reverse of the one in frmPendingOrders_Activated: "REDEEM"
                // in column 15 selects the redeem grid, and anything else, including no active
                // row, selects the purchase grid.
                if (fpSprPurchase.ActiveRow != null && objActiveSheet.Cells[objActiveSheet.ActiveRowIndex, 15].Text == "REDEEM")
                {
                    // The grids are reached through the MDI form's reference to this form, so this
                    // only affects the on-screen form when that reference points back to this
                    // instance.
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem.Focus();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur.Focus();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "ActivateForm", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }

        }
        /// <summary>
        /// This method is call in frmorsorder class after modification and used to access in frm mdi class.
        /// </summary>
        /// <param name="PropActiveRowIndex"></param>
        public void setFocusAfterModification(int PropActiveRowIndex)
        {
            try
            {
                // An index past the end of the active sheet falls back to row 0. With 5 rows, an
                // index of 5 or more becomes 0, because valid indexes run from 0 to 4.
                if (PropActiveRowIndex >= objActiveSheet.Rows.Count)
                {
                    PropActiveRowIndex = 0;
                }

                // Column 15 of the target row, not the current active row, decides which grid gets
                // focus. Only the exact text "REDEEM" selects the redeem grid.
                if (fpSprPurchase.ActiveRow != null && objActiveSheet.Cells[PropActiveRowIndex, 15].Text == "REDEEM")
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem.Focus();
                    // After focusing, the active cell is moved to column 27 of the same row index
                    // so that row is current again in the chosen grid.
                    fpSprPendingRedeem.ActiveSheet.SetActiveCell(PropActiveRowIndex, 27);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur.Focus();
                    // The same row index is used in the purchase grid; it was range-checked only
                    // against objActiveSheet, which may be a different sheet.
                    fpSprPendingPur.ActiveSheet.SetActiveCell(PropActiveRowIndex, 27);
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "setFocusAfterModification", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }

        }
        #endregion
        #endregion

        #region Response Event
        public void mobjMatrixSock_OnMFActBookResponse(byte[] data)
        {
            try
            {
                // Socket events may arrive on a non-UI thread; the call is re-posted to the UI
                // thread through Invoke with the same bytes, and this pass returns so the data is
                // handled only once.
                if (InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_OnMFActBookResponse), data);
                    return;
                }

                InteractiveStructure.INT_RESP_HEADER objRespHeader = new InteractiveStructure.INT_RESP_HEADER();
                InteractiveStructure.INT_MFD_ORDER_QRY_RESP structOrdResp = new InteractiveStructure.INT_MFD_ORDER_QRY_RESP();
                // Only the header is decoded first, so the message code can be checked before the
                // bytes are read as the larger order-query response.
                objRespHeader = (InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, objRespHeader.GetType());
                objRespHeader = objRespHeader.Twiddle();
                // Messages whose code differs from -9127 are ignored without touching the UI.
                if (objRespHeader.MsgCode == -9127)
                {
                    structOrdResp = (InteractiveStructure.INT_MFD_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, structOrdResp.GetType());
                    structOrdResp = structOrdResp.Twiddle();
                    // The message label is cleared on every matching message; it is set again only
                    // on the empty or error path below.
                    lblErrMsg.Text = "";
                    // An error id or zero records ends handling for this message. Buttons and the
                    // cursor are reset only while isPendingOrdersLoaded is set; otherwise the
                    // return leaves them as they are.
                    if (structOrdResp.IntRespHeader.ErrorId != 0 || structOrdResp.TotRecords == 0)
                    {
                        if (clsVariables.isPendingOrdersLoaded)
                        {
                            lblErrMsg.Visible = true;
                            lblErrMsg.Text = "No Records Found";
                            btnClose.Enabled = true;
                            btnOrdCancel.Enabled = true;
                            btnOrdMod.Enabled = true;
                            btnQuery.Enabled = true;
                            btnRefresh.Enabled = true;
                            btnActivityBook.Enabled = true;
                            this.Cursor = Cursors.Default;
                        }
                        return;
                    }
                    // Records from every successful message are added through
                    // fillTableActivityLog, not only from the message marked 'T'. A multi-message
                    // reply therefore builds up the table before the window is shown.
                    if (structOrdResp.IntRespHeader.ErrorId == 0 && structOrdResp.TotRecords != 0)
                    {
                        clsBALCommon.gobjclsFunction.fillTableActivityLog(structOrdResp);
                    }
                    // Only a message whose MsgType is 'T' shows or rebinds the activity book.
                    // Other successful messages just add rows.
                    if (structOrdResp.MsgType == 'T')
                    {
                        // isActivityBookLoaded chooses between creating a new window and rebinding
                        // the one already open.
                        if (!clsVariables.isActivityBookLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmActivityBookMF = new frmActivityBook();
                            clsMain.gobjFrmMdi.gobjfrmActivityBookMF.Owner = clsMain.gobjFrmMdi;
                            // The flag is set before Show, so a later 'T' message takes the rebind
                            // branch.
                            clsVariables.isActivityBookLoaded = true;

                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnActivityBook.Enabled = true;
                            clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Cursor = Cursors.Default;
                            clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBook.DataSource = clsVariables.tableActivityBook;

                            // The PurchRedeem value of the first sub-record decides which of
                            // columns 18 and 19 is shown: 'P' shows 18 and hides 19, 'R' does the
                            // reverse. Any other value leaves both columns as they are.
                            if (structOrdResp.SubRespRecords[0].PurchRedeem == 'P')
                            {
                                clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBookSheet.Columns[19].Visible = false;
                                clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBookSheet.Columns[18].Visible = true;
                            }
                            else if (structOrdResp.SubRespRecords[0].PurchRedeem == 'R')
                            {
                                clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBookSheet.Columns[19].Visible = true;
                                clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBookSheet.Columns[18].Visible = false;
                            }

                            clsMain.gobjFrmMdi.gobjfrmActivityBookMF.Show();
                        }
                        else
                        {
                            // An open window is rebound to the same shared table, and this form's
                            // buttons and cursor are restored here because the first branch
                            // restores only the activity book button and cursor.
                            clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBook.DataSource = clsVariables.tableActivityBook;
                            btnClose.Enabled = true;
                            btnOrdCancel.Enabled = true;
                            btnOrdMod.Enabled = true;
                            btnQuery.Enabled = true;
                            btnRefresh.Enabled = true;
                            btnActivityBook.Enabled = true;
                            this.Cursor = Cursors.Default;
                        }
                        // Column 0 width is reset on every 'T' message, in both branches.
                        clsMain.gobjFrmMdi.gobjfrmActivityBookMF.fpSprActivityBookSheet.Columns[0].Width = 0.6f;
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "MF_ActBookResponse", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }
        }

        /// <summary>
        /// Handles query and refresh replies for this form. isRefreshPendingPressed is cleared on
        /// entry and set back to true only on the no-records path, after a 'T' message, and in the
        /// catch. It stays false when the segment or code does not match and after a successful
        /// non-'T' message.
        /// </summary>
        public void mobjMatrixSock_OnMFDQueryResponse(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    // Unlike the activity book handler, the UI-thread call is placed in an if/else
                    // rather than followed by return; the effect is the same, since nothing
                    // follows the else.
                    this.Invoke(new ORSResp(mobjMatrixSock_OnMFDQueryResponse), data);
                }
                else
                {
                    isRefreshPendingPressed = false;
                    InteractiveStructure.INT_RESP_HEADER objRespHeader = new InteractiveStructure.INT_RESP_HEADER();
                    InteractiveStructure.INT_MFD_ORDER_QRY_RESP objOrdResponse = new InteractiveStructure.INT_MFD_ORDER_QRY_RESP();
                    objRespHeader = (InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, objRespHeader.GetType());
                    objRespHeader = objRespHeader.Twiddle();

                    // Replies are accepted only when the header segment is 'M' and the message
                    // code is -9105. Anything else returns before any table or control is touched.
                    if (objRespHeader.Segment != 'M')
                    {
                        return;
                    }
                    else if (objRespHeader.MsgCode != -9105)
                    {
                        return;
                    }
                    else if (objRespHeader.MsgCode == -9105)
                    {
                        // The full response is decoded from the same bytes only after the header
                        // checks pass.
                        objOrdResponse = (InteractiveStructure.INT_MFD_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, objOrdResponse.GetType());
                        objOrdResponse = objOrdResponse.Twiddle();

                        //this event is only for query and refresh pending , it display from usercontrol only
                        //when ors send error id has value there is no any records found in ora file
                        if (objOrdResponse.IntRespHeader.ErrorId != 0 || objOrdResponse.TotRecords == 0)
                        {
                            //Query clicked
                            if (clsVariables.isQueryLoaded)
                            {
                                // The no-records message goes to this form's controls when a query
                                // is loaded, and otherwise to the MDI form's pending-orders
                                // instance when isPendingOrdersLoaded is set. If neither flag is
                                // set, no control changes.
                                lblErrMsg.Visible = true;
                                lblErrMsg.Text = "No Records Found";
                                btnClose.Enabled = true;
                                btnOrdCancel.Enabled = true;
                                btnOrdMod.Enabled = true;
                                btnQuery.Enabled = true;
                                btnRefresh.Enabled = true;
                                btnActivityBook.Enabled = true;
                                this.Cursor = Cursors.Default;
                            }
                            //Refresh pending orders clicked 
                            else if (clsVariables.isPendingOrdersLoaded)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.lblErrMsg.Visible = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.lblErrMsg.Text = "No Records Found";
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnClose.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdCancel.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdMod.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnQuery.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnRefresh.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnActivityBook.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Cursor = Cursors.Default;
                            }
                            // The flag is restored before returning so that a new refresh can be
                            // issued even when nothing came back.
                            isRefreshPendingPressed = true;
                            return;
                        }
                        else if (objOrdResponse.IntRespHeader.ErrorId == 0 && objOrdResponse.TotRecords != 0)
                        {
                            // Only the first sub-record's PurchRedeem picks the target table: 'P'
                            // or 'S' goes to the purchase table, 'R' or 'W' to the redeem table. A
                            // message with any other first value adds no rows.
                            if (objOrdResponse.SubRespRecords[0].PurchRedeem == 'P' || objOrdResponse.SubRespRecords[0].PurchRedeem == 'S')
                            {
                                clsBALCommon.gobjclsFunction.filltablePurchase(objOrdResponse);
                            }
                            else if (objOrdResponse.SubRespRecords[0].PurchRedeem == 'R' || objOrdResponse.SubRespRecords[0].PurchRedeem == Convert.ToChar("W"))
                            {
                                clsBALCommon.gobjclsFunction.filltableRedeem(objOrdResponse);
                            }
                        }

                        // Grids are bound and buttons re-enabled only on a 'T' message; earlier
                        // messages just fill the shared tables.
                        if (objOrdResponse.MsgType == 'T')
                        {
                            //First time open added on 24-02-2016
                            if (!clsVariables.isPendingOrdersLoaded) //firsttime open of pending orders screen
                            {
                                // The first time, before isPendingOrdersLoaded is set, the MDI
                                // form's OpenMFActivityBook is called instead of rebinding grids
                                // here.
                                clsMain.gobjFrmMdi.OpenMFActivityBook();
                            }
                            else //loaded
                            {
                                // Two display formats are built, with four and two decimal places,
                                // no currency symbol, and an upper limit of 1E+18.
                                CurrencyCellType objCurrencyCellType = new CurrencyCellType();
                                objCurrencyCellType.DecimalPlaces = 4;
                                objCurrencyCellType.ShowCurrencySymbol = false;
                                objCurrencyCellType.MaximumValue = Convert.ToDecimal(1E+18);
                                CurrencyCellType objCurrencyCellType1 = new CurrencyCellType();
                                objCurrencyCellType1.DecimalPlaces = 2;
                                objCurrencyCellType1.ShowCurrencySymbol = false;
                                objCurrencyCellType1.MaximumValue = Convert.ToDecimal(1E+18);

                                // Row counts come from the shared tables, so cell types are set
                                // for as many rows as the tables hold when this message arrives.
                                int rowcount = clsVariables.tableRedeem.Rows.Count;
                                int rowcount1 = clsVariables.tablePurchase.Rows.Count;
                                for (int i = 0; i < rowcount; i++)
                                {
                                    // In the redeem grid, columns 19 and 11 use the four-decimal
                                    // format.
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Cells[i, 19].CellType = objCurrencyCellType;
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.Cells[i, 11].CellType = objCurrencyCellType;
                                }
                                for (int i = 0; i < rowcount1; i++)
                                {
                                    // In the purchase grid, column 18 uses the two-decimal format
                                    // and column 11 the four-decimal format.
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Cells[i, 18].CellType = objCurrencyCellType1;
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.Cells[i, 11].CellType = objCurrencyCellType;
                                }
                                // Both grids are detached and then reattached to the same shared
                                // tables, so they bind again to the rows just filled.
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.DataSource = null;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.DataSource = null;

                                //moved Here for updation
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPurchase.DataSource = clsVariables.tablePurchase;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprRedeem.DataSource = clsVariables.tableRedeem;
                                // Runs after rebinding so that updateTextBoxes works on the new
                                // grid contents.
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.updateTextBoxes();

                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnClose.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdCancel.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnOrdMod.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnQuery.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnRefresh.Enabled = true;
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnActivityBook.Enabled = true;
                                // The resend button is re-enabled here as well, which the
                                // no-records paths do not do.
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.btnResendSMS.Enabled = true;
                                // Column widths are applied after the data source is set.
                                InitializeSpreadColumnWidth();
                                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.Cursor = Cursors.Default;

                                // A PropActiveRowIndex of 0 restores focus through ActivateForm.
                                // Any other value goes to setFocusAfterModification, which keeps
                                // that row current in the chosen grid or falls back to 0 when it
                                // is out of range.
                                if (clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.PropActiveRowIndex == 0)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.ActivateForm();
                                }
                                else
                                {
                                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.setFocusAfterModification(
                                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.PropActiveRowIndex);
                                }
                            }
                            isRefreshPendingPressed = true;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "MFD_QueryResponse", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
                // The flag is also restored on failure so that a later refresh is not blocked by
                // an exception here.
                isRefreshPendingPressed = true;
            }
        }
        private void frmPendingOrdersMF_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the form clears the message text but leaves the label's Visible state
            // as it is.
            lblErrMsg.Text = string.Empty;
        }
        //used ctrl+tab to change activesheet
        private void frmPendingOrdersMF_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Tab moves focus between the purchase and redeem grids; other keys are ignored.
            if (e.Control && e.KeyCode == Keys.Tab)
            {

                // Both active row indexes are read before any selection changes so each grid's
                // current row can be reselected after the switch.
                int iRowIndex = fpSprPurchase.ActiveRowIndex;
                int iRowIndex1 = fpSprRedeem.ActiveRowIndex;
                //change forcus from fppursheet to  fpRedeemsheet

                //Full row is selected thats why in progress bigin cross issue is occuring
                if (fpSprPurchase.IsSelected(iRowIndex, 0))
                {
                    iRowIndex = fpSprPurchase.ActiveRowIndex;
                    fpSprPurchase.ClearSelection();
                    fpSprPendingRedeem.Focus();
                    // The redeem grid's own active row gets a one-cell selection at column 0, so
                    // pressing Ctrl+Tab again takes the else branch and comes back.
                    fpSprRedeem.AddSelection(iRowIndex1, 0, 1, 1);
                }//change forcus from fpRedeemsheet to fppursheet
                else if (fpSprRedeem.IsSelected(iRowIndex1, 0))
                {
                    iRowIndex1 = fpSprRedeem.ActiveRowIndex;
                    fpSprRedeem.ClearSelection();
                    fpSprPendingPur.Focus();
                    // The purchase grid's active row, saved before the switch, gets a one-cell
                    // selection at column 0.
                    fpSprPurchase.AddSelection(iRowIndex, 0, 1, 1);
                }
            }
        }
        #region TC_INT_MF_OFFLINE_ORDER_CANCEL_RSPEvent
        /// <summary>
        /// Handles the offline order cancel reply and acts only on one that answers this form's own
        /// cancel request.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received), data);
                    return;
                }
                InteractiveStructure.OE_MF_REPLY objOE_TWSR_Reply = new InteractiveStructure.OE_MF_REPLY();
                objOE_TWSR_Reply = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objOE_TWSR_Reply.GetType());
                objOE_TWSR_Reply.Twiddle();
                // Replies for a segment other than 'M' are ignored.
                if (objOE_TWSR_Reply.IntRespHeader.Segment != 'M')
                {
                    return;
                }
                // OrderSequenceNo is a field of this form; only a reply whose header SeqNo equals
                // it counts, so replies to other requests do not trigger a refresh.
                if (objOE_TWSR_Reply.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // A zero error id counts as a successful cancel. The system message includes
                    // the exchange id, the trimmed order number and the client id, and then
                    // RefreshButton reloads the lists. Non-zero errors produce no message here.
                    if (objOE_TWSR_Reply.IntRespHeader.ErrorId == 0)
                    {
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET MF ORDER CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(objOE_TWSR_Reply.IntRespHeader.ExcgId) +
                      ". Internal Order No : " + objOE_TWSR_Reply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(objOE_TWSR_Reply.ClientId).Trim());
                        RefreshButton();
                    }
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "mobjSocketLayer_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received", exc, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Pending);
                return;
            }
        }
        #endregion

        #region Resend SMS/EMail Button Click
        /// <summary>
        /// Sends a resend request for the row selected in the grid the user last worked in.
        /// </summary>
        private void btnResendSMS_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                // With no remembered grid or sheet, the user is told to select a row and focus
                // goes back to a grid through ActivateForm.
                if (objActiveSpread == null || objActiveSheet == null)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Data/No rows selected";
                    this.ActivateForm();
                    return;
                }

                // SendResendReq receives the same spread and sheet pair that the activity book
                // request uses.
                SendResendReq(objActiveSpread, objActiveSheet);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmPendingOrdersMF", "btnResend_Click", exc, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Pending);
            }
        }
        #endregion
        #endregion
    }
}

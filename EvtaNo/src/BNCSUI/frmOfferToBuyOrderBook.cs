/*
 * Shows one client's offer orders in a grid and lets the user refresh the list, modify or cancel
 * the selected offer, open its activity log, or go back to the query form. Outgoing requests are
 * fixed-layout structures: each is filled, passed through Twiddle, serialized to bytes and sent
 * through the MDI form's SendDataToOrs. Replies arrive as byte arrays on clsSocketLayer events,
 * which SubscribeEvents wires up on Load and UnSubscribeEvents removes on close. The filter fields
 * are filled by saveState from the query form and must be set before RefreshForm or Load runs.
 * OrderSequenceNo ties error and confirmation replies to this form's latest request.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using System.Diagnostics;
using RaldeVia.BRAVERELComponentLayer.InterLib;
namespace EvtaNo.BNCSUI
{
    public partial class frmOfferToBuyOrderBook : System.Windows.Forms.Form
    {
        // Variables used in Refresh
        string OfferType = string.Empty;
        /// <summary>
        /// Security id taken from the query form's company combo SelectedValue; a book request
        /// sends it, right-padded to 30 characters, as the symbol.
        /// </summary>
        string SecId = string.Empty;
        string ClientID = string.Empty;
        string _CompanyName = string.Empty;
        /// <summary>
        /// Status code from the query form; Convert.ToChar needs exactly one character here, so
        /// while it is still empty every book request throws inside SendBuyBackReqBookReq and
        /// yields null.
        /// </summary>
        string Status = string.Empty;
        // Variables used for OBK Functionality
        private clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// Sequence number of the latest request sent from this form; each new request overwrites
        /// it, so error and confirmation replies for earlier requests no longer match and are
        /// ignored.
        /// </summary>
        private short OrderSequenceNo;

        /// <summary>
        /// Builds the controls without a socket layer, so mobjMatrixSock stays null.
        /// </summary>
        public frmOfferToBuyOrderBook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The socket is stored before InitializeComponent so that it is already set when Load
        /// calls SubscribeEvents.
        /// </summary>
        public frmOfferToBuyOrderBook(clsSocketLayer socket)
        {
            //Assigning socket layer object passed from MDI form
            mobjMatrixSock = socket;
            InitializeComponent();
        }

        /// <summary>
        /// Window creation parameters: the UnmanagedCode permission demand runs first, then an
        /// extended style bit is ORed into the base value without clearing any other bits.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exceptions from the refresh are caught here, written to the log, and never reach
                // the user.
                RefreshForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "btnRefresh_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Requests the whole offer book under the saved filters. It clears the grid and the shared
        /// record table, then sends a request with order number 0, which selects the book branch.
        /// No row is added here. When clsVariables.isRefreshPendingForOfferBookCalled is true, the
        /// method does nothing.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                if (clsVariables.isRefreshPendingForOfferBookCalled == false)
                {
                    fpSprOTBBook_Sheet1.Rows.Clear();
                    clsVariables.tableOfferRecords.Clear();
                    byte[] bytearray = null;
                    // Order number 0 and an empty symbol choose the book branch; the symbol is
                    // then taken from SecId.
                    bytearray = SendBuyBackReqBookReq(0, "");
                    if (bytearray != null)
                    {
                        clsMain.gobjFrmMdi.SendDataToOrs(bytearray);
                        // The wait cursor stays until a reply handler sets it back to the default.
                        this.Cursor = Cursors.WaitCursor;
                    }
                    else
                    {
                       lblErrorMsg.Text = "Invalid Data/No rows selected";
                    }
                }
           }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "Refresh", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Builds the book or activity request as bytes. A nonzero ordNo gives an activity request
        /// for that order and SecurityId; 0 gives a book request for the saved filters. Any
        /// exception is logged and null is returned, which callers report as "Invalid Data/No rows
        /// selected".
        /// </summary>
        private byte[] SendBuyBackReqBookReq(double ordNo, string SecurityId)
        {
            byte[] arrFinal = null;
            BUYBACK_REQ_BOOK_REQ objOfferBook = new BUYBACK_REQ_BOOK_REQ();
            try
            {
                // Buttons other than Close are disabled until a trail reply re-enables them.
                this.EnableFields(false);
                // The new number is kept in OrderSequenceNo so that OnIntErrorReceived and
                // OnIntOrderConfReceived can match replies to this request.
                this.OrderSequenceNo = (short)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                objOfferBook.IntReqHeader.SeqNo = OrderSequenceNo;
                objOfferBook.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objOfferBook.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight only pads and never cuts, so "IPO" becomes six characters with three
                // trailing spaces.
                objOfferBook.IntReqHeader.ExcgId = "IPO".PadRight(6).ToCharArray();  // OTB
                objOfferBook.IntReqHeader.Segment = "I".ToCharArray();
                // The length field holds the marshalled size of the whole structure, header
                // included.
                objOfferBook.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(BUYBACK_REQ_BOOK_REQ));
                objOfferBook.ClientId = ClientID.PadRight(12).ToCharArray();
                // Throws if Status is not exactly one character, for example while it still holds
                // its empty start value.
                objOfferBook.Status = Convert.ToChar(Status);
                objOfferBook.OfferType = clsBALCommon.gobjclsFunction.GetOfferType(OfferType).PadRight(2).ToCharArray();
                if (ordNo != 0)             //Order Action 
                {
                    // The previous activity rows are cleared so that the reply for this order
                    // starts from an empty table.
                    clsVariables.tableOfferActivityBook.Clear();
                    objOfferBook.InternalOrderNo = ordNo;
                    objOfferBook.Symbol = SecurityId.ToString().PadRight(30).ToCharArray();
                    // Activity requests use code -8200; OnTrailResp handles only replies whose
                    // message code is -8201.
                    objOfferBook.IntReqHeader.InternalTransCode = -8200;
                }
                else                        //OrderBook
                {
                    objOfferBook.Symbol = SecId.ToString().PadRight(30).ToCharArray();
                    objOfferBook.IntReqHeader.InternalTransCode = -8108;
                    // The offer table is cleared here as well as in RefreshForm, so book requests
                    // from other callers also start empty.
                    clsVariables.tableOfferRecords.Clear();
                }
                // Twiddle returns the converted structure, so its result is assigned back before
                // serializing.
                objOfferBook = objOfferBook.Twiddle();
                arrFinal = clsBALCommon.RawSerialize(objOfferBook);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyQuery", "SendBuyBackReqBookReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
            return arrFinal;
        }

        /// <summary>
        /// Opens the order entry form in modify mode for the selected row, after these gates: a row
        /// must be selected, column 18 must read Ordered, Modified or Confirmed, and a paid-in
        /// offer must not be on its last day unless the master table allows that. If the snapshot
        /// has no company name, the click does nothing.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            string sqlString =string.Empty;
            DataTable objtable = null;
            try
            {
                
                // A blank active row only shows the message label; nothing is sent.
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprOTBBook, fpSprOTBBook_Sheet1.ActiveRowIndex))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                }
                else
                {
                    // The status check compares exact text, so a value with other casing or extra
                    // spaces is rejected.
                    if (fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 18].Text.ToString() != "Ordered" && fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 18].Text.ToString() != "Modified" && fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 18].Text.ToString() != "Confirmed")
                    {
                        MessageBox.Show("Only Offers in 'Ordered'/'Modified'/'Confirmed' status can be modified.", "Offer Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    OfferOrderSnapShot objSnapShot = GetSnapShot();
                    if (objSnapShot.CompanyName != string.Empty && objSnapShot.CompanyName != null)
                    {

                        // PayIn "S" marks a paid-in offer; only those go through the database date
                        // check. Any other value skips it.
                        clsVariables.isPayDone = objSnapShot.PayIn == "S" ? true : false;
                        if (clsVariables.isPayDone == true)
                        {
                            // Single quotes in the company name are doubled so the name stays one
                            // SQL string literal.
                            sqlString = "select OSM_LAST_DAY_MOD_FLG,OSM_END_DATE from OFB_SECURITY_MASTER where OSM_COMPANY_NAME = '" + objSnapShot.CompanyName.Trim().Replace("'", "''") + "'";
                            objtable = clsBALCommon.gobjclsFunction.ExecuteReader(sqlString);

                            // With no matching master row, the date check is skipped and
                            // modification goes ahead.
                            if (objtable != null && objtable.Rows.Count > 0)
                            {
                                // Only the date parts are compared. Example: end date today with
                                // flag "N" blocks the change; flag "Y", or an end date of
                                // tomorrow, lets it through.
                                if (DateTime.Compare(DateTime.Now.Date, Convert.ToDateTime(objtable.Rows[0]["OSM_END_DATE"].ToString()).Date) == 0 && objtable.Rows[0]["OSM_LAST_DAY_MOD_FLG"].ToString() != "Y")
                                {
                                    MessageBox.Show("Last Day Modification is not allowed for this offer.", "Offer Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }

                        // The flag is true only while OpenOfferOrderEntryForModify runs and is
                        // reset straight after it returns.
                        clsVariables.isPlaceOrderLoadedFromList = true;
                        clsMain.gobjFrmMdi.OpenOfferOrderEntryForModify(objSnapShot);
                        clsVariables.isPlaceOrderLoadedFromList = false;
                    }
                }
             
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "btnModify_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Copies the active row's cells into a snapshot by fixed column positions;
        /// Columns[n].Index equals n, so column n is read. ClientId comes from the saved filter,
        /// not the grid. If an exception occurs, the partly filled snapshot is still returned, and
        /// callers check only CompanyName.
        /// </summary>
        public OfferOrderSnapShot GetSnapShot()
        {
            OfferOrderSnapShot objSnapShot = new OfferOrderSnapShot();
            try
            {
                objSnapShot.CompanyName = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[6].Index].Text.Trim();
                objSnapShot.OfferType = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[4].Index].Text.Trim();
                objSnapShot.OfferStatus = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[18].Index].Text.Trim();
                objSnapShot.ClientId = ClientID;
                objSnapShot.DpId = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[11].Index].Text.Trim();
                objSnapShot.DpAcc = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[12].Index].Text.Trim();
                objSnapShot.Sett = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[16].Index].Text.Trim();
                objSnapShot.Qty = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[8].Index].Text.Trim();
                objSnapShot.Price = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[9].Index].Text.Trim();
                objSnapShot.Amt = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[10].Index].Text.Trim();
                objSnapShot.FaciCode = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[20].Index].Text.Trim();
                objSnapShot.Remarks = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[24].Index].Text.Trim();
                objSnapShot.ExchNum = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[3].Index].Text.Trim();
                objSnapShot.IntOrdNo    = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[1].Index].Text.Trim(); ;
                objSnapShot.Serial      = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[2].Index].Text.Trim(); ;
                objSnapShot.SecurityId  = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[25].Index].Text.Trim();
                objSnapShot.PayIn       = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, fpSprOTBBook_Sheet1.Columns[26].Index].Text.Trim();
                // DpDetails is built only when both parts are present and the DP id is a key in
                // DP_Name_Colcn. Example: "A1" and "99" give "A1-99". If both are present but the
                // id is unknown, DpDetails is left at its default.
                if (objSnapShot.DpId != string.Empty && objSnapShot.DpAcc != string.Empty)
                    {
                        if (clsVariables.DP_Name_Colcn.ContainsKey(objSnapShot.DpId))
                        {
                            objSnapShot.DpDetails = objSnapShot.DpId + "-" + objSnapShot.DpAcc;
                        }
                    }
                else
                {
                    // A missing DP id or account clears the details and logs both parts with a
                    // dash between them.
                    objSnapShot.DpDetails = string.Empty;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook-GetSnapShot-Dp Details:", objSnapShot.DpId + "-" + objSnapShot.DpAcc);

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "GetSnapShot", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
            return objSnapShot;
        }
        /// <summary>
        /// Cancels the selected offer after the same row and status gates as modify. For a paid-in
        /// offer, the master table must allow cancellation and, on the end date, last-day
        /// cancellation. The user then confirms before the cancel request is built and sent.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            string sqlString = string.Empty;
            DataTable objtable = null;
            try
            {
               
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprOTBBook, fpSprOTBBook_Sheet1.ActiveRowIndex))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                }
                else
                {
                    if (fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 18].Text.ToString() != "Ordered" && fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 18].Text.ToString() != "Modified" && fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 18].Text.ToString() != "Confirmed")
                    {
                        MessageBox.Show("Only Offers in 'Ordered'/'Modified'/'Confirmed' status can be cancelled.", "Offer Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        OfferOrderSnapShot objSnapShot = GetSnapShot();
                        if (objSnapShot.CompanyName != string.Empty && objSnapShot.CompanyName != null)
                        {
                            clsVariables.isPayDone = objSnapShot.PayIn == "S" ? true : false;
                            if (clsVariables.isPayDone == true)
                            {
                                sqlString = "select OSM_CANCEL_ALLWD_FLG,OSM_LAST_DAY_CAN_FLG,OSM_END_DATE from OFB_SECURITY_MASTER where OSM_COMPANY_NAME = '" + objSnapShot.CompanyName.Trim().Replace("'", "''") + "'";
                                objtable = clsBALCommon.gobjclsFunction.ExecuteReader(sqlString);
                                if (objtable != null && objtable.Rows.Count > 0)
                                {
                                    // The cancel-allowed flag is checked first, so an offer with
                                    // both flags off reports that cancellation is not allowed, not
                                    // the last-day message.
                                    if (objtable.Rows[0]["OSM_CANCEL_ALLWD_FLG"].ToString() != "Y")
                                    {
                                        MessageBox.Show("Cancellation is not allowed after Exchange Confirmation for the selected offer", "Offer Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                    else if (DateTime.Compare(DateTime.Now.Date, Convert.ToDateTime(objtable.Rows[0]["OSM_END_DATE"].ToString()).Date) == 0 && objtable.Rows[0]["OSM_LAST_DAY_CAN_FLG"].ToString() != "Y")
                                    {
                                        MessageBox.Show("Last Day Cancellation is not allowed for this offer.", "Offer Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        return;
                                    }
                                }
                            }
                        }

                        // The confirmation is also asked when the snapshot has no company name,
                        // because it sits outside that check.
                        if (MessageBox.Show("Do you want to cancel?", "Offer Cancellation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        {
                            return;
                        }
                        byte[] bytearray = null;
                        bytearray = SendOfferCancelRequest(fpSprOTBBook, fpSprOTBBook_Sheet1);
                        if (bytearray != null)
                        {
                            clsMain.gobjFrmMdi.SendDataToOrs(bytearray);
                        }
                        else
                        {
                            lblErrorMsg.Text = "Invalid Data/No rows selected";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Builds the cancel request from the active row. Cells are read from objSpread.ActiveSheet
        /// at objSheet's active row index. Any conversion failure is logged and null is returned.
        /// </summary>
        public byte[] SendOfferCancelRequest(FarPoint.Win.Spread.FpSpread objSpread, FarPoint.Win.Spread.SheetView objSheet)
        {
            byte[] arrFinal = null;
            try
            {
                BUYBACK_APPLICATION_REQ objBuyBack_Application_Req = new BUYBACK_APPLICATION_REQ();
                // The structure is created from a zero-filled byte buffer of its marshalled size,
                // so every field not set below stays zero.
                objBuyBack_Application_Req= StructureFactory<BUYBACK_APPLICATION_REQ>.GetStructure(new byte[Marshal.SizeOf<BUYBACK_APPLICATION_REQ>(objBuyBack_Application_Req)]);
                objBuyBack_Application_Req.IntReqHeader.ExcgId = "IPO".PadRight(6).ToCharArray(); //OTB
                objBuyBack_Application_Req.IntReqHeader.Segment = "I".ToCharArray();
                objBuyBack_Application_Req.IntReqHeader.MsgLength = (short)Marshal.SizeOf<BUYBACK_APPLICATION_REQ>(objBuyBack_Application_Req);
                this.OrderSequenceNo = (short)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                objBuyBack_Application_Req.IntReqHeader.SeqNo = OrderSequenceNo;
                // Convert.ToInt32 throws on a non-numeric login id; the catch then logs the error
                // and returns null.
                objBuyBack_Application_Req.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objBuyBack_Application_Req.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                objBuyBack_Application_Req.IntReqHeader.InternalTransCode = -5104;
                objBuyBack_Application_Req.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                objBuyBack_Application_Req.IntOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 1].Text.ToString().Trim());
                short S2 = clsBALCommon.gobjclsFunction.ConvertToShort(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 2].Text.ToString().Trim());
                // The serial number sent is one more than the grid value. Example: a row showing
                // serial 3 sends 4.
                objBuyBack_Application_Req.SerialNum = (short)(S2+1);
                // The application number and, further down, the PAN and date of birth are sent as
                // spaces only.
                objBuyBack_Application_Req.ApplicationNo = "".PadRight(16).ToCharArray();
                objBuyBack_Application_Req.ExchOrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 3].Text.ToString().Trim());
                objBuyBack_Application_Req.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                objBuyBack_Application_Req.BuyOrSell = Convert.ToChar("S");
                objBuyBack_Application_Req.OfferType = clsBALCommon.gobjclsFunction.GetOfferType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 4].Text.Trim()).PadRight(2).ToCharArray();
                // The symbol comes from column 25, the same column GetSnapshot stores as
                // SecurityId.
                objBuyBack_Application_Req.Symbol = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 25].Text.Trim().PadRight(30).ToCharArray();
                // The client id is the saved filter value, not a grid cell.
                objBuyBack_Application_Req.Client_Id = ClientID.Trim().PadRight(12).ToCharArray();
                objBuyBack_Application_Req.OfferedQty = clsBALCommon.gobjclsFunction.ConvertToInt(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 8].Text.ToString().Trim());
                objBuyBack_Application_Req.OfferedPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());
                objBuyBack_Application_Req.ProductID = 'C';

                objBuyBack_Application_Req.Source_Flg = clsBALCommon.gobjclsLogin.UserType;
                objBuyBack_Application_Req.MktType = "RL".PadRight(5).ToCharArray(); //*Hardcoded value for Normal MktType
                objBuyBack_Application_Req.c_aPan_No = "".PadRight(25).ToCharArray();
                objBuyBack_Application_Req.c_aDateOfBirth = "".PadRight(20).ToCharArray();
                objBuyBack_Application_Req.DP_Id = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.Trim().PadRight(18).ToCharArray();
                objBuyBack_Application_Req.DpAccNo = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 12].Text.Trim().PadRight(20).ToCharArray();
                objBuyBack_Application_Req.Twiddle();
                arrFinal = clsBALCommon.RawSerialize(objBuyBack_Application_Req);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "SendOfferCancelRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
            return arrFinal;
        }
        /// <summary>
        /// btnClose is also the form's CancelButton, so Esc takes this path; closing runs
        /// frmOfferToBuyOrderBook_FormClosed.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }

        /// <summary>
        /// Applies saved settings, allows selection of one whole row at a time, and attaches the
        /// socket handlers. It then sets isOTBBookLoaded, which the reply handlers check before
        /// touching this form.
        /// </summary>
        private void frmOfferToBuyOrderBook_Load(object sender, EventArgs e)
        {
            try
            {
                Form objForm = this;
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.OTBOrderBook);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Centre);

                fpSprOTBBook_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprOTBBook_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprOTBBook_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                this.SubscribeEvents();

                fpSprOTBBook.AllowColumnMove = false;
                // Column setup comes from the saved "OfferBook" settings and is applied after the
                // designer layout.
                SettingsManager.LoadFarPointColumnSettting(fpSprOTBBook_Sheet1, "OfferBook");
                fpSprOTBBook_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Red;

                clsVariables.isOTBBookLoaded = true;
                // The title uses ClientID as it stands at Load, so saveState has to run before the
                // form is shown.
                this.Text = "Offer Order Book for Client Id: " + ClientID.Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "frmOfferToBuyOrderBook_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Closes any open activity book and clears the loaded flag. It then releases the form from
        /// the MDI, detaches the socket handlers and clears the MDI reference to this form.
        /// </summary>
        private void frmOfferToBuyOrderBook_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmOfferActivityBook != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOfferActivityBook.Close();
                }
                clsVariables.isOTBBookLoaded = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // The socket layer outlives this form, so the handlers must be removed; otherwise
                // replies would still call into the closed form.
                UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "frmOfferToBuyOrderBook_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Removal works with new delegate instances because delegates compare equal when their
        /// target and method match.
        /// </summary>
        public void UnSubscribeEvents()
        {
            try
            {
                mobjMatrixSock.OnExchangeOfferModCanConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeOfferModCanConfReceived);
                mobjMatrixSock.OnExchangeOfferModCanRejectionReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeOfferModCanRejectionReceived);
                mobjMatrixSock.TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived);
                mobjMatrixSock.OnInternalOfferErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntErrorReceived);
                mobjMatrixSock.OnInternalOfferOrderConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntOrderConfReceived);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Must run only once per form instance; each call adds another copy of every handler.
        /// </summary>
        public void SubscribeEvents()
        {
            try
            {
                mobjMatrixSock.OnExchangeOfferModCanConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeOfferModCanConfReceived);
                mobjMatrixSock.OnExchangeOfferModCanRejectionReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeOfferModCanRejectionReceived);
                mobjMatrixSock.TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived);
                mobjMatrixSock.OnInternalOfferErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntErrorReceived);
                mobjMatrixSock.OnInternalOfferOrderConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnIntOrderConfReceived);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }

        private void frmOfferToBuyOrderBook_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // Hovering the form clears the message label text but does not hide the label.
                lblErrorMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }

        /// <summary>
        /// Closes this book and reopens the query form with the same socket, prefilled from this
        /// form's saved filters. Nothing happens while a query form is already loaded.
        /// </summary>
        private void btnOTBQuery_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (clsVariables.isOTBQueryLoaded == false)
                {
                    // Closing first runs FormClosed, which detaches handlers and clears the MDI
                    // reference; the filter fields stay readable for generateOfferQuery below.
                    this.Close();
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery = new frmOfferToBuyQuery(mobjMatrixSock);
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery.Show();
                    generateOfferQuery(clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "btnOTBQuery_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Used with Invoke to re-run a socket handler on the UI thread with the same bytes.
        /// </summary>
        private delegate void ORSResponse(byte[] pDemat);

        /// <summary>
        /// On an error-free modify or cancel confirmation from the exchange, refreshes the book
        /// through the MDI reference and closes the order entry form if it is open.
        /// </summary>
        public void mobjMatrixSock_OnExchangeOfferModCanConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks the socket thread until the UI thread has run the handler
                    // again; this call then returns.
                    this.Invoke(new ORSResponse(mobjMatrixSock_OnExchangeOfferModCanConfReceived), new Object[] { data });
                    return;
                }
                BUYBACK_APPLICATION_RESP objRespModConf = new BUYBACK_APPLICATION_RESP();
                objRespModConf = (BUYBACK_APPLICATION_RESP)clsBALCommon.ConvertByteTOStructure(data, objRespModConf.GetType());
                objRespModConf.Twiddle();
                if (objRespModConf.IntRespHeader.ErrorId == 0)
                {
                    if (clsVariables.isOTBBookLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook.RefreshForm();
                    }
                    if (clsVariables.isOTBOrderEntryLoaded == true)
                    {
                        // The flag is cleared before Close, so an entry form whose reference is
                        // already null is left as it is.
                        clsVariables.isOTBOrderEntryLoaded = false;
                        if (clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "mobjMatrixSock_OnExchangeOfferModCanConfReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Works like the confirmation handler but does not check ErrorId, so any rejection
        /// refreshes the book and closes the order entry form.
        /// </summary>
        public void mobjMatrixSock_OnExchangeOfferModCanRejectionReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResponse(mobjMatrixSock_OnExchangeOfferModCanRejectionReceived), new Object[] { data });
                    return;
                }
                BUYBACK_APPLICATION_RESP objRespModConfRej = new BUYBACK_APPLICATION_RESP();
                objRespModConfRej = (BUYBACK_APPLICATION_RESP)clsBALCommon.ConvertByteTOStructure(data, objRespModConfRej.GetType());
                objRespModConfRej.Twiddle();
                if (clsVariables.isOTBBookLoaded == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook.RefreshForm();
                }
                if (clsVariables.isOTBOrderEntryLoaded == true)
                {
                    clsVariables.isOTBOrderEntryLoaded = false;
                    if (clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderEntry.Close();
                    }
                }
              
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "mobjMatrixSock_OnExchangeOfferModCanRejectionReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Handles activity trail replies. Only segment 'I' with message code -8201 is handled; any
        /// other message on this event returns after the header is read. Each matching reply with
        /// records is added to the activity table, and the activity window opens on a message of
        /// type 'T'.
        /// </summary>
        public void mobjSocketLayer_TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived(byte[] data)
        {
            INT_RESP_HEADER objIntRespHead = new INT_RESP_HEADER();
            BUYBACK_QRY_BOOK_RESP objOfferEntryResp = new BUYBACK_QRY_BOOK_RESP();
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResponse(mobjSocketLayer_TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived), new Object[] { data });
                    return;
                }
                // The header is read on its own first so that the full structure is decoded only
                // for matching messages.
                objIntRespHead = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, objIntRespHead.GetType());
                objIntRespHead = objIntRespHead.Twiddle();
                if (objIntRespHead.Segment != 'I')
                {
                    return;
                }
                if (objIntRespHead.MsgCode != -8201)
                {
                    return;
                }
                objOfferEntryResp = (BUYBACK_QRY_BOOK_RESP)clsVariables.RawDeserialize(data, 0, objOfferEntryResp.GetType());
                objOfferEntryResp = objOfferEntryResp.Twiddle();
                // An error or zero records restores the buttons and cursor (only while the book is
                // loaded) and marks the activity book as not loaded.
                if ((objOfferEntryResp.IntRespHeader.ErrorId != 0) || (objOfferEntryResp.TotRecords == 0))
                {
                    if (clsVariables.isOTBBookLoaded == true)
                    {
                        lblErrorMsg.Visible = true;
                        lblErrorMsg.Text = "No Records Found";
                        btnClose.Enabled = true;
                        btnCancel.Enabled = true;
                        btnModify.Enabled = true;
                        btnOTBQuery.Enabled = true;
                        btnRefresh.Enabled = true;
                        btnActivityLog.Enabled = true;
                        this.Cursor = Cursors.Default;
                    }
                    clsVariables.isOfferActivityBookLoaded = false;
                    return;
                }
                if ((objOfferEntryResp.IntRespHeader.ErrorId == 0) && (objOfferEntryResp.TotRecords != 0))
                {
                    clsBALCommon.gobjclsFunction.fillTableOfferActivitybook(objOfferEntryResp);
                }
                // A reply of another type only adds rows; the window is built on the 'T' message
                // and shows everything collected in tableOfferActivityBook so far.
                if (objOfferEntryResp.MsgType == 'T')
                {

                    // The window is titled with the internal order number from the reply's record,
                    // not from the grid.
                    clsMain.gobjFrmMdi.gobjfrmOfferActivityBook = new frmOfferActivityBook(objOfferEntryResp.SubRespRecords.InternalOrderNum.ToString());
                    clsMain.gobjFrmMdi.gobjfrmOfferActivityBook.Owner = clsMain.gobjFrmMdi;
                    btnClose.Enabled = true;
                    btnCancel.Enabled = true;
                    btnModify.Enabled = true;
                    btnOTBQuery.Enabled = true;
                    btnRefresh.Enabled = true;
                    btnActivityLog.Enabled = true;
                    clsMain.gobjFrmMdi.gobjfrmOfferActivityBook.fpSprActivityBook.DataSource = clsVariables.tableOfferActivityBook;
                    SettingsManager.LoadFarPointColumnSettting(clsMain.gobjFrmMdi.gobjfrmOfferActivityBook.fpSprActivityBookSheet, "OfferActivityBook");
                    clsMain.gobjFrmMdi.gobjfrmOfferActivityBook.Show();
                    clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook.Cursor = Cursors.Default;
                    clsVariables.isOfferActivityBookLoaded = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "mobjSocketLayer_TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }

        /// <summary>
        /// Requests the activity trail of the selected offer. Any open activity window is closed
        /// first, because the trail reply opens a new one. The request uses the snapshot's internal
        /// order number and security id.
        /// </summary>
        private void btnActivityLog_Click(object sender, EventArgs e)
        {
            string strRefOrderNo = string.Empty;
            string strtransCode = string.Empty;
            try
            {
                string IntOrdNo = fpSprOTBBook_Sheet1.Cells[fpSprOTBBook_Sheet1.ActiveRowIndex, 1].Text.Trim();
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprOTBBook, fpSprOTBBook_Sheet1.ActiveRowIndex))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                }
                else
                {
                    if (clsVariables.isOfferActivityBookLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOfferActivityBook.Close();
                    }
                    OfferOrderSnapShot objSnapShot = GetSnapShot();
                    if (objSnapShot.CompanyName != string.Empty && objSnapShot.CompanyName != null)
                    {
                        byte[] bytearray = null;
                        // If the order number converts to 0, SendBuyBackReqBookReq takes the book
                        // branch instead.
                        bytearray = SendBuyBackReqBookReq(clsBALCommon.gobjclsFunction.ConvertToDouble(objSnapShot.IntOrdNo), objSnapShot.SecurityId);
                        if (bytearray != null)
                        {
                            clsMain.gobjFrmMdi.SendDataToOrs(bytearray);
                            this.Cursor = Cursors.WaitCursor;
                        }
                        else
                        {
                            lblErrorMsg.Text = "Invalid Data/No rows selected";
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "btnOrderTrail_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }

        /// <summary>
        /// Copies the query form's filters into this form; it must run before Load and before any
        /// refresh. A null SelectedValue throws and is logged, and the filters after it keep their
        /// old values.
        /// </summary>
        public void saveState(frmOfferToBuyQuery objOfferToBuyQuery)
        {
            try
            {
                OfferType = objOfferToBuyQuery.cboIssueType.Text.ToString();
                SecId = objOfferToBuyQuery.cboCompName.SelectedValue.ToString();
                _CompanyName = objOfferToBuyQuery.cboCompName.Text.Trim();
                ClientID = objOfferToBuyQuery.txtClient.Text.Trim();
                Status = objOfferToBuyQuery.cboStatus.SelectedValue.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "saveState", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Writes the saved filters back into a query form. The status code is turned back into
        /// display text; if Status is not one character, the throw is logged and the client id is
        /// not filled.
        /// </summary>
        public void generateOfferQuery(frmOfferToBuyQuery objOfferToBuyQuery)
        {
            try
            {
                objOfferToBuyQuery.cboIssueType.Text = OfferType.Trim();
                objOfferToBuyQuery.cboCompName.Text = _CompanyName.Trim();
                objOfferToBuyQuery.cboStatus.Text = clsBALCommon.gobjclsFunction.decodeOrderStatus(Convert.ToChar(Status));
                objOfferToBuyQuery.txtClient.Text = ClientID.Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "generateOfferQuery", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Turns the action buttons on or off together; Close is not included, so the form can
        /// still be closed while a reply is pending.
        /// </summary>
        public void EnableFields(bool value)
        {
            try
            {
                btnRefresh.Enabled = value;
                btnOTBQuery.Enabled = value;
                btnActivityLog.Enabled = value;
                btnModify.Enabled = value;
                btnCancel.Enabled = value;
                btnActivityLog.Enabled = value;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "EnableFields", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }

        /// <summary>
        /// Shows the error text of an internal error reply only when its sequence number equals
        /// OrderSequenceNo, and passes it on as a system message starting "ORDER NOT SENT".
        /// </summary>
        public void mobjMatrixSock_OnIntErrorReceived(byte[] data)
        {
            string sReqNo = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResponse(mobjMatrixSock_OnIntErrorReceived), new Object[] { data });
                    return;
                }
                INT_ERRORRESPONCESEND structIntError = new INT_ERRORRESPONCESEND();
                structIntError = (INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, structIntError.GetType());
                structIntError.Twiddle();
                if (structIntError.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    string sMsg = "ORDER NOT SENT  Reason : " + structIntError.ErrorMessage.ToString().Trim();
                    string sToLog = structIntError.IntRespHeader.MsgCode + ";" + sMsg;
                    lblErrorMsg.Text = structIntError.ErrorMessage.ToString().Trim();
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sMsg);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "mobjMatrixSock_OnInternalErrorReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
        /// <summary>
        /// Refreshes the book when an error-free internal confirmation in segment 'I' carries this
        /// form's current sequence number.
        /// </summary>
        private void mobjMatrixSock_OnIntOrderConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResponse(mobjMatrixSock_OnIntOrderConfReceived), new Object[] { data });
                    return;
                }
                BUYBACK_APPLICATION_RESP objOfferOrdConf = default(BUYBACK_APPLICATION_RESP);
                objOfferOrdConf = (BUYBACK_APPLICATION_RESP)clsBALCommon.ConvertByteTOStructure(data, objOfferOrdConf.GetType());
                objOfferOrdConf.Twiddle();
                if (objOfferOrdConf.IntRespHeader.Segment != 'I')
                {
                    return;
                }
                if (objOfferOrdConf.IntRespHeader.SeqNo == OrderSequenceNo && objOfferOrdConf.IntRespHeader.ErrorId == 0)
                {
                    // The refresh goes through the MDI reference, which FormClosed sets to null,
                    // so a confirmation that arrives after closing does nothing.
                    if (clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOfferToBuyOrderBook.RefreshForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmOfferToBuyOrderBook", "mobjMatrixSock_OnIntOrderConfReceived", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.SessionActivity);
            }
        }
    }
}

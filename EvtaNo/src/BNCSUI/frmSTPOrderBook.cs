/*
 * Shows STP orders in a FarPoint grid, queries them over the socket layer, cancels the selected
 * order, and fetches an order's trail or previous trail over HTTP. Outgoing requests are
 * fixed-width structures that pass through Twiddle, are serialized with RawSerialize and go out
 * through the MDI form's SendDataToOrs. Replies arrive as socket events that Load subscribes to
 * and FormClosed detaches again. Cancel, error and token replies are matched to the last request
 * through OrderSequenceNo. isRefreshPendingPressed blocks a second query while one is in flight.
 * Much state sits in statics on clsVariables and in the MDI form's gobjfrmSTPOrderBookMF
 * reference, so several handlers act on that instance rather than on this.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;

namespace EvtaNo.BNCSUI
{
    public partial class frmSTPOrderBook : Form
    {
        #region Common Variables

        /// <summary>
        /// Socket layer handed to the parameterized constructor. SubscribeEvents, UnSubscribeEvents
        /// and the token subscribe pair attach and detach handlers on it. All of them do nothing
        /// while it is null, as it is after the parameterless constructor.
        /// </summary>
        clsSocketLayer mobjOrsSocket;

        /// <summary>
        /// The spread and sheet that the cancel path reads the selected row from. They start as
        /// new, empty controls. Load points them at this form's grid and its first sheet, and
        /// btnOrdCancel checks both for null before using them.
        /// </summary>
        public FpSpread objActiveSpread = new FpSpread();
        public SheetView objActiveSheet = new SheetView();

        /// <summary>
        /// Sequence number of the last request sent from this form that expects a matched reply.
        /// cancelRequest and the token path of both trail buttons store a fresh value from
        /// clsVariables.GetOrderSequenceNo. The token, cancellation, rejection, internal-error and
        /// offline-cancel handlers ignore replies whose header SeqNo differs. The query request
        /// takes its own sequence number without storing it here, so sending a query does not
        /// disturb the match for a pending cancel.
        /// </summary>
        short OrderSequenceNo = 0;
        /// <summary>
        /// Token copied from a matching token response. The trail buttons reset it to zero before
        /// asking and append it to the URL as RT_TOKEN.
        /// </summary>
        long RandomTokenGen = 0;
        /// <summary>
        /// Set to true by ITS_Token_Received for every matching response, whether it succeeded or
        /// failed, so the wait loop in the trail buttons can stop. The error label tells success
        /// and failure apart.
        /// </summary>
        bool tokenRecieved = false;
        /// <summary>
        /// Backing field for PropActiveRowIndex. btnOrdCancel stores the selected row here and
        /// btnRefresh resets it to zero. The query response handler focuses the grid only while it
        /// is zero.
        /// </summary>
        int ActiveRowIndex;

        /// <summary>
        /// Client used by the token check and the trail URLs for user types other than the operator
        /// type. It is set from outside through ClientID.
        /// </summary>
        string _clientID;
        /// <summary>
        /// Exchange filter for the query. The value "ALL" is sent as the wildcard "%", and it is
        /// used only when the source is EXCHANGE.
        /// </summary>
        string Exchid;
        /// <summary>
        /// Order status sent unchanged as ReqOrdStatus. generateQueryForm also turns it back into a
        /// status text for the query form.
        /// </summary>
        char Status;
        /// <summary>
        /// Source filter. EXCHANGE, DISTRIBUTION and ALL each choose a different pair of exchange
        /// id and source for the query.
        /// </summary>
        string Source;
        /// <summary>
        /// Client filter for the query. When it is empty, a user of type 'T' queries with the
        /// wildcard "%".
        /// </summary>
        string Client;
        /// <summary>
        /// Either "Online" or "OffMarket", which chooses the query's OnOffMode. Any other value
        /// leaves OnOffMode at the structure's default.
        /// </summary>
        string PropOnlineOfflineMode;
        string Scheme;
        /// <summary>
        /// Session mode for the cancel request. GetSession sets it to "Online" or "OffMarket" from
        /// the selected row, and cancelRequest reads it right after calling GetSession.
        /// </summary>
        string msMode = string.Empty;
        #endregion
        
        /// <summary>
        /// Gate against overlapping queries. SendMFESTPQueryRequest and the start of the query
        /// response handler clear it. The handler sets it again on a no-record reply, on the final
        /// packet (MsgType 'T') or on an exception. RefreshButton sends nothing while it is false.
        /// </summary>
        bool isRefreshPendingPressed = true;
        #region MF Modification - Network A/A - New Order Button and Refresh Button
        /// <summary>
        /// The rejection handler refreshes the book only while this event has no subscribers.
        /// </summary>
        public event SendQueryHandler SendQuery;
        #endregion
        /// <summary>
        /// Row index stored by btnOrdCancel and reset by btnRefresh. When it is zero, the query
        /// response handler calls ActivateForm to focus the grid.
        /// </summary>
        public int PropActiveRowIndex
        {
            get { return ActiveRowIndex; }
            set { ActiveRowIndex = value; }
        }

        /// <summary>
        /// Client id from outside. The trail buttons and ITS_Token_Received trim it, so it must not
        /// be null when those paths run for a non-operator user type.
        /// </summary>
        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        /// <summary>
        /// Exchange filter read by the query request and copied to the query form.
        /// generateQueryForm trims it, so a null value ends that method through its catch.
        /// </summary>
        public string PropExcgId
        {
            get { return Exchid; }
            set { Exchid = value; }
        }

        /// <summary>
        /// Status character sent in the query. generateQueryForm compares its string form with "C"
        /// when the mode is OffMarket.
        /// </summary>
        public char PropStatus
        {
            get { return Status; }
            set { Status = value; }
        }

        /// <summary>
        /// Source filter compared with "EXCHANGE", "DISTRIBUTION" and "ALL" by
        /// SendMFESTPQueryRequest.
        /// </summary>
        public string PropSource
        {
            get { return Source; }
            set { Source = value; }
        }
        public string PropClient
        {
            get { return Client; }
            set { Client = value; }
        }

        /// <summary>
        /// Query mode compared with "Online" and "OffMarket". generateQueryForm trims it, so it
        /// needs a value before that method runs.
        /// </summary>
        public string OnlineOfflineMode
        {
            get { return PropOnlineOfflineMode; }
            set { PropOnlineOfflineMode = value; }
        }
        /// <summary>
        /// Scheme filter padded to 30 characters into the query's SchemeId, so it must not be null
        /// when a query is sent.
        /// </summary>
        public string PropScheme
        {
            get { return Scheme; }
            set { Scheme = value; }
        }

        #region Constructor(s) Function(s)
        /// <summary>
        /// Neither builds the controls nor stores a socket layer, so SubscribeEvents attaches
        /// nothing for an instance made this way.
        /// </summary>
        public frmSTPOrderBook()
        {

        }
        #endregion Constructor(s) Function(s)    
        /// <summary>
        /// Builds the controls and keeps the socket layer. Reply handlers are attached later, in
        /// Load through SubscribeEvents, not here. An exception is logged rather than rethrown, so
        /// the caller still gets a form object.
        /// </summary>
        public frmSTPOrderBook(clsSocketLayer mobjClsSocket)
        {
            try
            {
                InitializeComponent();
                mobjOrsSocket = mobjClsSocket;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "Parameterized Constructor", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        #region Form Event(s)
        /// <summary>
        /// Runs once when the form loads. The grid is set up first. Saved settings and position are
        /// applied next. Reply handlers are attached after that, and the column count is raised
        /// before this instance is registered as the MDI form's order book. The active spread and
        /// sheet are aimed at this grid last, so cancel reads from it. An exception is logged and
        /// ends the remaining steps.
        /// </summary>
        private void frmSTPOrderBook_Load(object sender, EventArgs e)
        {
            try
            {
                // Forms are keyed by Name, which is constant for this class, so only the first
                // instance is added to the dictionary and pushed on the form stack.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                // Initialise Grid Settings
                InitializeSpreadSettings();
                // GetFormSettings takes the form by ref, and this cannot be passed by ref, so it
                // goes through a local.
                Form frmThis = this;
                clsUICommon.GetFormSettings(ref frmThis, 0);
                SettingsManager.SetFormPosition(this, 0);
                // Subscribe Events
                SubscribeEvents();
                // Raises the column count to 53. The cancel path reads columns up to 43, which the
                // designer's 32 columns could not hold.
                InitialisePendingOrdersSettings();
                // Response handlers reach the book through this MDI reference, so it must be set
                // before any query reply arrives. FormClosed clears it again.
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF = this;

                // Cancel reads the row from this spread's active sheet, using the row index of
                // this sheet's ActiveRow, so both must refer to the same grid.
                objActiveSheet = fpSprSTPOrderBook.Sheets[0];
                objActiveSpread = fpSprSTPOrderBook;
                if (objActiveSheet.ActiveRow == null)
                {
                    objActiveSpread = fpSprSTPOrderBook;
                    objActiveSheet = fpSprSTPOrderBook.Sheets[0];
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "frmSTPOrderBook_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }
        #endregion
        #region MF Sent Order Requests
        /// <summary>
        /// Builds the book's query from the filter properties and sends it. It returns the
        /// serialized bytes, or null after logging an exception. Buttons and cursor are put back by
        /// mobjOrsSocket_OnMFESTPQueryResponse, not here.
        /// </summary>
        public byte[] SendMFESTPQueryRequest()
        {
            try
            {
                // Cleared before anything is sent, so a RefreshButton call made while the reply is
                // pending does not queue a second query.
                isRefreshPendingPressed = false;
                byte[] lbteOrderMF = null;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFD_QRY_REQ lsINT_MFD_QRY_REQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFD_QRY_REQ();
                lblErrMsg.Text = string.Empty;

                string lsExchId = string.Empty;
                // This local shadows the Source field. With EXCHANGE it becomes "EXCHANGE" and the
                // exchange id is PropExcgId, or "%" for ALL. With DISTRIBUTION it becomes
                // "DISTRIBUTION" with an empty exchange id. With ALL, or any other value, both
                // stay empty.
                string Source = string.Empty;
                if ("EXCHANGE".Equals(PropSource))
                {
                    Source = "EXCHANGE";
                    if (PropExcgId == "ALL")
                        lsExchId = "%";
                    else
                        lsExchId = PropExcgId;
                }
                else if ("DISTRIBUTION".Equals(PropSource))
                {
                    Source = "DISTRIBUTION";
                    lsExchId = string.Empty;
                }
                else if ("ALL".Equals(PropSource))
                {
                    Source = string.Empty;
                    lsExchId = string.Empty;
                }

                // Padded to the five-character field, so "ALL" is sent as "ALL" followed by two
                // spaces.
                lsINT_MFD_QRY_REQ.TxnType = "ALL".PadRight(5).ToCharArray();
                string lsClient = string.Empty;
                // An empty client filter becomes "%" only for user type 'T'. Other user types send
                // the filter as it is, and a non-empty filter is always sent unchanged.
                if (string.IsNullOrEmpty(PropClient))
                    if ('T'.Equals(clsBALCommon.gobjclsLogin.UserType))
                        lsClient = "%";
                    else
                        lsClient = PropClient;
                else
                    lsClient = PropClient;

                string lsSchemeId = string.Empty;
                if (PropScheme != string.Empty)
                    lsSchemeId = PropScheme;
                else
                    lsSchemeId = string.Empty;
                // The wait cursor and the disabled buttons stay until the query response handler
                // reaches its no-record branch or the final packet.
                this.Cursor = Cursors.WaitCursor;
                #region : MF A/A Network Issue - Disable Buttons
                btnClose.Enabled = false;
                btnOrdCancel.Enabled = false;
                btnQuery.Enabled = false;
                btnRefresh.Enabled = false;
                #endregion
                // The exchange id goes both into the header and into the body, padded to six
                // characters in each place.
                lsINT_MFD_QRY_REQ.IntReqHeader.ExcgId = lsExchId.PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole query structure, so it tracks the
                // structure's layout rather than the filter values.
                lsINT_MFD_QRY_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(typeof(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFD_QRY_REQ));
                lsINT_MFD_QRY_REQ.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // A new sequence number goes into the header but is not stored in OrderSequenceNo,
                // so cancel and token replies still match their own requests.
                lsINT_MFD_QRY_REQ.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                lsINT_MFD_QRY_REQ.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                lsINT_MFD_QRY_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                #region : Offline Adding
                // OnOffMode is 'N' for Online and 'O' for OffMarket. Any other mode leaves the
                // structure's default.
                if ("Online".Equals(PropOnlineOfflineMode))
                {
                    lsINT_MFD_QRY_REQ.OnOffMode = 'N';
                }
                else if ("OffMarket".Equals(PropOnlineOfflineMode))
                {
                    lsINT_MFD_QRY_REQ.OnOffMode = 'O';
                }
                #endregion
                // The reply to this request is recognised by MsgCode -9215 in
                // mobjOrsSocket_OnMFESTPQueryResponse.
                lsINT_MFD_QRY_REQ.IntReqHeader.InternalTransCode = -9214;
                lsINT_MFD_QRY_REQ.ExcgId = lsExchId.PadRight(6).ToCharArray();
                lsINT_MFD_QRY_REQ.ClientId = lsClient.PadRight(12).ToCharArray();
                // PropScheme is padded straight into the request, so a null scheme throws here and
                // the method returns null from its catch.
                lsINT_MFD_QRY_REQ.SchemeId = PropScheme.PadRight(30).ToCharArray();
                lsINT_MFD_QRY_REQ.ReqOrdStatus = PropStatus;
                lsINT_MFD_QRY_REQ.Source = Source.PadRight(12).ToCharArray();
                lsINT_MFD_QRY_REQ.Type = string.Empty.PadRight(5).ToCharArray();
                // Twiddle is applied to the whole structure before RawSerialize. Serializing first
                // would send the fields without it.
                lsINT_MFD_QRY_REQ = lsINT_MFD_QRY_REQ.Twiddle();
                lbteOrderMF = clsBALCommon.RawSerialize(lsINT_MFD_QRY_REQ);
                // Sent through the MDI form's connection. The bytes are returned only so the
                // caller can inspect or log them.
                clsMain.gobjFrmMdi.SendDataToOrs(lbteOrderMF);
                return lbteOrderMF;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "SendMFESTPQueryRequest", ex, string.Empty);
                return null;
            }
        }
        /// <summary>
        /// Builds the cancel request from the selected row through cancelRequest, applies Twiddle,
        /// serializes the result and sends it. The reply comes back as a cancellation, rejection or
        /// internal-error event, matched by the sequence number that cancelRequest stored. It
        /// returns the bytes, or null after an exception.
        /// </summary>
        public byte[] SendCancelRequest()
        {
            try
            {
                byte[] lbteOrderMF = null;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REQUEST lsOE_MF_REQUEST = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REQUEST();
                lsOE_MF_REQUEST = cancelRequest(objActiveSpread, objActiveSheet);

                if (lsOE_MF_REQUEST.Equals(null))
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }

                // Send Request to ORS
                lsOE_MF_REQUEST = lsOE_MF_REQUEST.Twiddle();
                lbteOrderMF = clsBALCommon.RawSerialize(lsOE_MF_REQUEST);
                clsMain.gobjFrmMdi.SendDataToOrs(lbteOrderMF);
                return lbteOrderMF;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "SendCancelRequest", ex, string.Empty);
                return null;
            }
        }
        /// <summary>
        /// Fills a cancel request from the selected row. Cells come from objSpread's active sheet
        /// at the index of objSheet.ActiveRow, so both must describe the same grid, and a null
        /// ActiveRow throws. Every field is also written to ErrorSb, and the whole trace is logged
        /// in one entry at the end. After an exception the trace so far is logged and the partly
        /// filled structure is still returned.
        /// </summary>
        public RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REQUEST cancelRequest(FpSpread objSpread, SheetView objSheet)
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REQUEST lsOE_MF_REQUEST = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REQUEST();
            string strMsg = string.Empty;
            System.Text.StringBuilder ErrorSb = new System.Text.StringBuilder(); ;
            try
            {
                // Start of the trace that records every request field, so one log entry shows
                // exactly what was sent.
                ErrorSb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:ff"));
                // Stored in the field before anything else is sent, so the cancellation, rejection
                // and error handlers can match the reply.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                ErrorSb.Append(Environment.NewLine + "Order Sequence No.: " + OrderSequenceNo.ToString());
                lsOE_MF_REQUEST.IntReqHeader.SeqNo = OrderSequenceNo;
                lsOE_MF_REQUEST.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                ErrorSb.Append(Environment.NewLine + "User Id.: " + lsOE_MF_REQUEST.IntReqHeader.UserIdOrLogPktId.ToString());
                lsOE_MF_REQUEST.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "User Type: " + clsBALCommon.gobjclsLogin.UserType.ToString());
                // The header's exchange id is a fixed value padded to six characters. It is not
                // taken from the row's exchange column.
                lsOE_MF_REQUEST.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Exch Id.: BSE");
                lsOE_MF_REQUEST.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Segment: M");
                lsOE_MF_REQUEST.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                ErrorSb.Append(Environment.NewLine + "Exch TCode: " + lsOE_MF_REQUEST.ExchTcode.ToString());
                // Security ids are trimmed and padded to the 30-character fields. The "from" id
                // comes from column 5 and the "to" id from column 35.
                lsOE_MF_REQUEST.FromSecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim().PadRight(30).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "From Security Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 5].Text.ToString().Trim());
                lsOE_MF_REQUEST.ToSecurityId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 35].Text.ToString().Trim().PadRight(30).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "To Security Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 35].Text.ToString().Trim());
                lsOE_MF_REQUEST.FromAmcId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 3].Text.ToString().Trim().PadRight(30).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "From AMC Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 36].Text.ToString().Trim());
                lsOE_MF_REQUEST.ToAmcId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 40].Text.ToString().Trim().PadRight(30).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "To AMC Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 40].Text.ToString().Trim());
                lsOE_MF_REQUEST.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Entity Id.: " + clsVariables.gstrEntityID);
                // The client id comes from column 7 and the account code from column 8. Both are
                // padded to 12 characters.
                lsOE_MF_REQUEST.ClientId = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim().PadRight(12).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Client Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 7].Text.ToString().Trim());
                lsOE_MF_REQUEST.Acccode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 8].Text.ToString().Trim().PadRight(12).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Exch Client Id.: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 8].Text.ToString().Trim());
                lsOE_MF_REQUEST.Folio = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim().PadRight(17).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Folio From: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 9].Text.ToString().Trim());
                // An empty or single-space KYC cell is sent as a space. Any other text is trimmed
                // and converted with Convert.ToChar, which accepts exactly one character. "Y"
                // becomes 'Y', while "YES" throws and ends the method through the catch.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text == string.Empty || objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text.ToString() == " ")
                {
                    lsOE_MF_REQUEST.Kyc = ' ';
                }
                else
                {
                    lsOE_MF_REQUEST.Kyc = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 10].Text.ToString().Trim());
                }
                ErrorSb.Append(Environment.NewLine + "KYC: " + lsOE_MF_REQUEST.Kyc.ToString());

                // The order number is read from column 38 as a double through ConvertToDouble.
                lsOE_MF_REQUEST.OrderNum = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 38].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "Order Number: " + lsOE_MF_REQUEST.OrderNum.ToString());
                // The serial number is one more than the whole number in column 14. For example,
                // "3" gives 4. Convert.ToInt16 throws on text that is not a whole number in the
                // Int16 range, which ends the method through the catch with the later fields
                // unset.
                lsOE_MF_REQUEST.SerialNum = (Int16)(1 + Convert.ToInt16(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.ToString().Trim()));
                ErrorSb.Append(Environment.NewLine + "Serial Number: " + lsOE_MF_REQUEST.SerialNum.ToString());
                lsOE_MF_REQUEST.BuyOrSell = "T".ToCharArray()[0];
                ErrorSb.Append(Environment.NewLine + "Buy Sell: T");
                // Purchase type and OrdAddnFlag are both decoded from the same column-16 text by
                // decodePurchaseType.
                lsOE_MF_REQUEST.PurchaseType = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 16].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "Purchase Type: " + lsOE_MF_REQUEST.PurchaseType.ToString());
                lsOE_MF_REQUEST.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 18].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "Amount: " + lsOE_MF_REQUEST.Amount.ToString());
                lsOE_MF_REQUEST.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 19].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "Quantity: " + lsOE_MF_REQUEST.Qty.ToString());
                // Original amount and quantity are sent as zero, so only the current amount
                // (column 18) and quantity (column 19) describe the order.
                lsOE_MF_REQUEST.OrigAmount = 0;
                ErrorSb.Append(Environment.NewLine + "Original Amount: " + lsOE_MF_REQUEST.OrigAmount.ToString());
                lsOE_MF_REQUEST.OrigQty = 0;
                ErrorSb.Append(Environment.NewLine + "Original Quantity: " + lsOE_MF_REQUEST.OrigQty.ToString());
                lsOE_MF_REQUEST.OrdAddnFlag = clsBALCommon.gobjclsFunction.decodePurchaseType(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 16].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "Additional Flag: " + lsOE_MF_REQUEST.OrdAddnFlag.ToString());
                // Column 42 sets both transaction fields. DEMAT gives 'D' with DP type 'C', and
                // PHYSICAL gives 'P' for both. Any other text leaves both at the structure's
                // default character.
                string strTxnType = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 42].Text.ToString().Trim();
                if (strTxnType.Equals("DEMAT"))
                {
                    lsOE_MF_REQUEST.TxnType = Convert.ToChar("D");
                    lsOE_MF_REQUEST.DpTxnType = Convert.ToChar('C');
                }
                else if (strTxnType.Equals("PHYSICAL"))
                {
                    lsOE_MF_REQUEST.TxnType = Convert.ToChar("P");
                    lsOE_MF_REQUEST.DpTxnType = Convert.ToChar("P");
                }
                ErrorSb.Append(Environment.NewLine + "Transaction Mode: " + lsOE_MF_REQUEST.TxnType.ToString());
                ErrorSb.Append(Environment.NewLine + "DP Txn Mode: " + lsOE_MF_REQUEST.DpTxnType.ToString());
                // The source flag is the logged-in user's type, the same value written into the
                // header.
                lsOE_MF_REQUEST.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                ErrorSb.Append(Environment.NewLine + "Source Flag: " + lsOE_MF_REQUEST.SourceFlag.ToString());

                // GetSession must run first because it sets msMode from the grid's own active row.
                // It leaves msMode as "Online" or "OffMarket", so exactly one of the two branches
                // below runs, choosing both the transaction code and the session type.
                GetSession();
                if ("Online".Equals(msMode))
                {
                    lsOE_MF_REQUEST.IntReqHeader.InternalTransCode = -9157;
                    ErrorSb.Append(Environment.NewLine + "Transcode: " + lsOE_MF_REQUEST.IntReqHeader.InternalTransCode.ToString());
                    lsOE_MF_REQUEST.SessionType = 'N';
                    ErrorSb.Append(Environment.NewLine + "Session: " + lsOE_MF_REQUEST.SessionType.ToString());
                }
                else if ("OffMarket".Equals(msMode))
                {
                    lsOE_MF_REQUEST.IntReqHeader.InternalTransCode = -9166;
                    ErrorSb.Append(Environment.NewLine + "Transcode: " + lsOE_MF_REQUEST.IntReqHeader.InternalTransCode.ToString());
                    lsOE_MF_REQUEST.SessionType = 'O';
                    ErrorSb.Append(Environment.NewLine + "Session: " + lsOE_MF_REQUEST.SessionType.ToString());
                }
                // Remarks from column 23 are trimmed and padded to 24 characters.
                lsOE_MF_REQUEST.Remarks = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim().PadRight(24).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Remarks: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 23].Text.ToString().Trim());
                // The settlement type is decoded from column 26 by decodeSettlementtype.
                lsOE_MF_REQUEST.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 26].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "Settlement Type: " + lsOE_MF_REQUEST.Settlementtype.ToString());
                
                // FreqType is the first character of the trimmed column-11 text, so text starting
                // with 'M' gives 'M'. A blank cell gives the null character.
                if (objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim() != "")
                {
                    lsOE_MF_REQUEST.FreqType = Convert.ToChar(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim().Substring(0, 1));
                    ErrorSb.Append(Environment.NewLine + "Frequency Type: " + lsOE_MF_REQUEST.FreqType.ToString());
                }
                else
                {
                    lsOE_MF_REQUEST.FreqType = '\0';
                    ErrorSb.Append(Environment.NewLine + "Frequency Type: " + lsOE_MF_REQUEST.FreqType.ToString());
                }

                // The indicator is fixed at 'T'. SIPStartDate takes the column-14 text padded to
                // 20 characters.
                lsOE_MF_REQUEST.SIPSWPInd = "T".ToCharArray()[0];
                ErrorSb.Append(Environment.NewLine + "Switch Ind: T");
                lsOE_MF_REQUEST.SIPStartDate = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "STP Start Date: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 14].Text.Trim().PadRight(20).ToCharArray().ToString());
                // Column 43 supplies two fields: the facilitator code padded to 15 characters
                // here, and the UCC padded to 12 below.
                lsOE_MF_REQUEST.FacilitatorCode = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim().PadRight(15).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "Facilitator Code: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim());
                // The NAV value is read from column 11 through ConvertToDouble, the same cell that
                // supplied the frequency character above.
                lsOE_MF_REQUEST.NAVValue = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 11].Text.ToString().Trim());
                ErrorSb.Append(Environment.NewLine + "NAV Value: " + lsOE_MF_REQUEST.NAVValue.ToString());
                // All-units is fixed at 'N' and the target NAV at zero.
                lsOE_MF_REQUEST.AllUnitFlag = 'N';
                ErrorSb.Append(Environment.NewLine + "All Units: " + lsOE_MF_REQUEST.AllUnitFlag.ToString());
                lsOE_MF_REQUEST.ToNAVValue = 0;
                ErrorSb.Append(Environment.NewLine + "Nav Value To: " + lsOE_MF_REQUEST.ToNAVValue.ToString());
            
                lsOE_MF_REQUEST.UCC = objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim().PadRight(12).ToCharArray();
                ErrorSb.Append(Environment.NewLine + "UCC: " + objSpread.ActiveSheet.Cells[objSheet.ActiveRow.Index, 43].Text.ToString().Trim());
                // Marshal.SizeOf on a boxed instance gives the marshalled layout size, the same
                // for any field values. The header length therefore matches what RawSerialize
                // produces.
                lsOE_MF_REQUEST.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lsOE_MF_REQUEST);
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook:cancelRequest", ErrorSb.ToString());
            }
            catch (Exception ex)
            {
                // The trace gathered so far is logged with the exception, which shows the last
                // field reached before the failure.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "OE_MF_REQUEST cancelRequest", ex, ErrorSb.ToString());
            }
            return lsOE_MF_REQUEST;
        }
        #endregion
        #region Control Events
        private void InitializeSpreadColumnWidth()
        {
        }

        /// <summary>
        /// Sets up single, whole-row selection with the row header hidden. A click then marks
        /// exactly the one row that the cancel and trail actions read through ActiveRow or
        /// ActiveRowIndex. Text turns blue, and the reference style ends as A1.
        /// </summary>
        public void InitializeSpreadSettings()
        {
            try
            {
                fpSprSTPOrderBook_Sheet1.DefaultStyle.ForeColor = Color.Blue;
                fpSprSTPOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprSTPOrderBook_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                fpSprSTPOrderBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
                fpSprSTPOrderBook_Sheet1.RowHeader.Visible = false;
                // select rowsin full mode
                fpSprSTPOrderBook_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprSTPOrderBook_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;

                fpSprSTPOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "InitializeSpreadSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }
        #endregion
        #region Event(s) Functions
        /// <summary>
        /// Attaches the seven reply handlers to the socket layer. The cancellation-rejected event
        /// is routed to OnMFEErrorReceived, and the offline cancel response to its own handler.
        /// FormClosed detaches the same set, so a closed form stops receiving replies. Calling this
        /// twice would attach every handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.OnMFESTPOrderQueryReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESTPQueryResponse);
                    mobjOrsSocket.OnExchangeModCanConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanConfReceived);
                    mobjOrsSocket.OnExchangeModCanRejectionReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanRejectionReceived);
                    mobjOrsSocket.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnInternalErrorReceived);
                    mobjOrsSocket.OnMFESTPOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESTPOrderCancellationReceived);
                    mobjOrsSocket.OnMFESTPOrderCancellationRejected += new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjOrsSocket.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "SubscribeEvents", ex, string.Empty);
            }
        }

        /// <summary>
        /// Detaching with new delegate instances works because delegates compare equal when target
        /// and method match, so each -= removes one copy attached by SubscribeEvents.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.OnMFESTPOrderQueryReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESTPQueryResponse);
                    mobjOrsSocket.OnExchangeModCanConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanConfReceived);
                    mobjOrsSocket.OnExchangeModCanRejectionReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnExchangeModCanRejectionReceived);
                    mobjOrsSocket.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnInternalErrorReceived);
                    mobjOrsSocket.OnMFESTPOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_OnMFESTPOrderCancellationReceived);
                    mobjOrsSocket.OnMFESTPOrderCancellationRejected -= new clsSocketLayer.DataReceivedEventHandler(OnMFEErrorReceived);
                    mobjOrsSocket.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "UnSubscribeEvents", ex, string.Empty);
            }
        }

        /// <summary>
        /// This clears the grid and the book's table, resets the label, shows the wait cursor and
        /// sends the book's query again. The query response handler sets the cursor back.
        /// </summary>
        public void RefreshButton()
        {
            try
            {
                #region MF Network A/A Changes - Double Query
                // False while a query reply is still pending, so a confirmation or rejection that
                // arrives mid-query does not clear the grid and start a second query.
                if (isRefreshPendingPressed)
                {
                    lblErrMsg.Visible = false;
                    fpSprSTPOrderBook_Sheet1.Rows.Clear();
                    // The shared table is emptied before the query, because filltableExchangeSTP
                    // appends every reply packet into it and the grid binds to it on the last
                    // packet.
                    clsVariables.tableExchangeSTP.Clear();
                    lblErrMsg.Text = string.Empty;
                    this.Cursor = Cursors.WaitCursor;
                    SendMFESTPQueryRequest();
                }
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "RefreshButton", ex, string.Empty);
            }
        }
        
        public void updateTextBoxes()
        {
            try
            {
                double totalAmount = 0;
                string strOrderStatus;
                for (int i = 0; i < fpSprSTPOrderBook_Sheet1.RowCount; i++)
                {
                    strOrderStatus = fpSprSTPOrderBook.ActiveSheet.Cells[i, 27].Text.Trim();
                    if (strOrderStatus == "Ordered" || strOrderStatus == "UnderProcess" || strOrderStatus == "Modified")
                    {
                        totalAmount += Convert.ToDouble(fpSprSTPOrderBook.ActiveSheet.Cells[i, 18].Text.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "updateTextBoxes", ex, string.Empty);
            }
        }
        /// <summary>
        /// Focuses the grid of the instance registered on the MDI form, not necessarily this one.
        /// After FormClosed clears that reference, the call throws and is logged.
        /// </summary>
        public void ActivateForm()
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "ActivateForm", ex, string.Empty);
            }
        }
        /// <summary>
        /// Widens the sheet to 53 columns and repeats the single-row selection setup, so columns 35
        /// to 43 exist when cancel reads them. Any exception is swallowed without logging.
        /// </summary>
        private void InitialisePendingOrdersSettings()
        {
            try
            {
                FarPoint.Win.Spread.CellType.CurrencyCellType cellCurrencyCellTypeNAV = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                cellCurrencyCellTypeNAV.DecimalPlaces = 4;
                cellCurrencyCellTypeNAV.ShowCurrencySymbol = false;
                cellCurrencyCellTypeNAV.MaximumValue = (Convert.ToDecimal(1e18));

                FarPoint.Win.Spread.CellType.CurrencyCellType cellCurrencyCellTypeAmount = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                cellCurrencyCellTypeAmount.DecimalPlaces = 2;
                cellCurrencyCellTypeAmount.ShowCurrencySymbol = false;
                cellCurrencyCellTypeAmount.MaximumValue = (Convert.ToDecimal(1e18));

                // The highest column the cancel path reads is 43, so the count must stay above
                // that.
                fpSprSTPOrderBook_Sheet1.ColumnCount = 53;
                fpSprSTPOrderBook_Sheet1.DefaultStyle.ForeColor = Color.Blue;
                fpSprSTPOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprSTPOrderBook_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                fpSprSTPOrderBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
                fpSprSTPOrderBook_Sheet1.RowHeader.Visible = false;
                // select rowsin full mode
                fpSprSTPOrderBook_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprSTPOrderBook_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprSTPOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            }
            catch (Exception)
            {
            }
        }
        #region MF Pending Order Data Received Changes
        /// <summary>
        /// Handles the token reply for the trail buttons. It posts itself to the UI thread with
        /// BeginInvoke, without waiting. The trail buttons wait by pumping Application.DoEvents,
        /// and that pumping is what lets this call run during their wait. Replies for other
        /// sequence numbers are ignored. Every matched reply sets tokenRecieved.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strToken = string.Empty;
            string clientID = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp3(ITS_Token_Received), new object[] { data });
                    return;
                }
                //RSP                   
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP lsINT_MSG = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                lsINT_MSG = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, lsINT_MSG.GetType());
                lsINT_MSG.Twiddle();
                // Only the reply to the token request stored in OrderSequenceNo is used. Any other
                // reply is ignored, and the waiting button keeps waiting until its 20-second
                // limit.
                if (lsINT_MSG.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (lsINT_MSG.RespHeader.ErrorId == 0)
                    {
                        // The expected client follows the same rule the buttons used when asking:
                        // the global client id for the operator user type, otherwise the trimmed
                        // ClientID.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            clientID = clsVariables.gstrClientId;
                        }
                        else
                        {
                            clientID = ClientID.Trim();
                        }
                        // The reply's client field is a fixed-width character array, so it is
                        // turned into a string and trimmed before comparing.
                        if ((new string(lsINT_MSG.ClientId)).Trim() == clientID)
                        {
                            lblErrMsg.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = lsINT_MSG.Token;
                        }
                        else
                        {
                            // A client mismatch still sets tokenRecieved so the wait ends. The
                            // non-empty label then makes the button return without a request.
                            lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                            lblErrMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrMsg.Visible = true;
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "ITS_Token_Received", ex, string.Empty);
            }

        }
        /// <summary>
        /// Attaches the token handler. The trail buttons call this before sending the token
        /// request, so a fast reply is not missed. Each call adds one more copy of the handler.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "SubscribeEventsforToken", ex, string.Empty);
            }
        }

        /// <summary>
        /// Removes one copy of the token handler. The trail buttons call it once their wait ends,
        /// whether or not a token arrived.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {

            try
            {
                if (mobjOrsSocket != null)
                {
                    mobjOrsSocket.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "UnSubscribeEventsforToken", ex, string.Empty);
            }
        }
        #endregion
        /// <summary>
        /// Sends a POST to the built URL and reads the whole body as text. A previous-trail
        /// response opens the previous-trail view through the MDI form if it is longer than four
        /// characters; otherwise the label shows "No data found". Other responses go to
        /// ProcessResponse for distribution rows or to ProcessMfResponse otherwise. The call blocks
        /// the UI thread. Timeouts and other web errors are only logged.
        /// </summary>
        private void STPViewDetailsReq(string URLReq, Boolean fromPreviousTrail, bool isDist)
        {
            try
            {
                WebRequest webRequest = WebRequest.Create(URLReq);
                // The request has no body: every parameter, including any token, travels in the
                // URL's query string.
                webRequest.Method = "POST";
                // GetResponse gives up after 15000 milliseconds with a WebException, which ends up
                // in the catch.
                webRequest.Timeout = 15000;
                using (WebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (Stream responseStream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(responseStream))
                        {
                            String response_content = reader.ReadToEnd();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "Response of ITS in ViewDetails : " + response_content, null, string.Empty);
                            if (fromPreviousTrail)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPViewDetails", "STP Previous Trail details response from ITS:  " + response_content, null, string.Empty);
                                if (response_content != null && response_content != string.Empty)
                                {
                                    // Four characters is the threshold for data. A reply of "[]"
                                    // has length 2, so it shows "No data found".
                                    if (response_content.Length > 4)
                                    {
                                        // The previous-trail view also receives column 4 of the
                                        // selected row.
                                        clsMain.gobjFrmMdi.OpenPreviousTrailMFSTP(response_content, fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 4].Text.Trim());
                                    }
                                    else
                                    {
                                        //Just show no data found...
                                        lblErrMsg.Visible = true;
                                        lblErrMsg.Text = "No data found";
                                        return;
                                    }
                                }
                                else
                                {
                                    lblErrMsg.Visible = true;
                                    lblErrMsg.Text = "No data found";
                                    return;
                                }
                            }
                            else
                            {
                                if (isDist)
                                    ProcessResponse(response_content);
                                else
                                    ProcessMfResponse(response_content);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "STPViewDetailsReq", ex, string.Empty);
            }
        }

        /// <summary>
        /// Handles the order-trail reply for distribution rows. Records are separated by '|' and
        /// fields by ','. Field 10 is parsed as the NAV for rows whose column 4 reads SWP, and
        /// field 4 for any other row. A record with fewer fields throws and ends the method through
        /// the catch. When the whole reply is longer than six characters, the view-details window
        /// is created or brought forward.
        /// </summary>
        private void ProcessResponse(string strResponse)
        {
            string sErrorString = string.Empty;
            try
            {
                if (strResponse == string.Empty || strResponse.Trim() == string.Empty)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "No data found.";
                    return; 
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPViewDetails", "STP view details response from ITS:  " + strResponse, null, string.Empty);
                FarPoint.Win.Spread.CellType.TextCellType celltextType = new FarPoint.Win.Spread.CellType.TextCellType();
                string[] strRewriteRequest = strResponse.Split('|');
                // The length test is on the whole reply, so "[]" with length 2 falls to "No
                // Records Found".
                if (strResponse.Length > 6)
                {
                    for (int count = 0; count < strRewriteRequest.Length; count++)
                    {
                        string tempItem = strRewriteRequest[count];
                        lblErrMsg.Text = "";
                        string[] strRequest = tempItem.Split(',');
                        double nav = 0;
                        if (fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 4].Text.Trim() == "SWP")
                        {
                            if (strRequest[10].ToString().Trim() != string.Empty && strRequest[10].ToString().Trim() != null)
                                nav = Convert.ToDouble(strRequest[10].ToString());
                        }
                        else
                        {
                            if (strRequest[4].ToString().Trim() != string.Empty && strRequest[4].ToString().Trim() != null)
                                nav = Convert.ToDouble(strRequest[4].ToString());
                        }
                        string NAV = strRequest[6].ToString();
                    }
                    // The shared flag makes the window be created once and owned by the MDI form.
                    // Later calls only bring the same window forward. The flag is set before Show.
                    if (!clsVariables.isSTPViewDetailsLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF = new frmSTPViewDetails();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSTPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.BringToFront();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.Focus();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Text = "Order Trail";

                    // Saved column settings are applied only when the selected row's column 4
                    // reads STP.
                    if (fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 4].Text.Trim() == "STP")
                    {
                        SettingsManager.LoadFarPointColumnSettting(clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetailsSheet, "MFSTPOrderTrail");
                    }
                }
                else
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "No Records Found";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "ProcessResponse", ex, string.Empty);
            }
        }


        /// <summary>
        /// Handles the order-trail reply for non-distribution rows. The second '|' segment is
        /// parsed into records, and each record is added to the shared tblMFSTPViewDetails table.
        /// The table is then bound to the view-details window, which is created once and brought
        /// forward after that. An empty reply shows "No data found.". A reply with no second
        /// segment, or too few fields, throws and is logged.
        /// </summary>
        private void ProcessMfResponse(string strResponse)
        {
            double nav = 0;
            string NAV = string.Empty;
            try
            {
                if (strResponse == string.Empty || strResponse.Trim() == string.Empty)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "No data found.";
                    return;
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPViewDetails", "MF STP view details response from ITS:  " + strResponse, null, string.Empty);
                FarPoint.Win.Spread.CellType.TextCellType celltextType = new FarPoint.Win.Spread.CellType.TextCellType();
                // Parses the second segment. For a segment like [[A],[B]], the separator
                // replacements give [[A]B]] and dropping "]]" gives [[A]B. Remove(0,2) then leaves
                // A]B, the last four characters are cut next, and splitting on ']' gives one
                // string per record.
                string newResponse = strResponse.Split('|')[1].Replace("],[", "]").Replace("] ,[", "]").Replace("] , [", "]").Replace("], [", "]").Replace("]]", "").Remove(0, 2);
                string Finalresponse = newResponse.Remove(newResponse.Length - 4);
                string[] strRewriteRequest = Finalresponse.Split(']');
                // The shared table is emptied before filling, so rows from an earlier trail do not
                // mix with this one.
                clsVariables.tblMFSTPViewDetails.Rows.Clear();
                if (strResponse.Length > 6) //"[]"  
                {
                    for (int count = 0; count < strRewriteRequest.Length; count++)
                    {
                        string tempItem = strRewriteRequest[count];
                        lblErrMsg.Text = "";
                        string[] strRequest = tempItem.Split(',');
                        if (strRequest[4].ToString().Trim() != string.Empty && strRequest[4].ToString().Trim() != null)
                            nav = Convert.ToDouble(strRequest[4].ToString());
                        NAV = strRequest[6].ToString();
                        // Table columns take the fields in this order: 2, 0, 1, 3, 9, the parsed
                        // NAV, 5, field 6 as text, the status decoded from field 7, then 8. Each
                        // record therefore needs at least ten fields, and the trimmed field 7 must
                        // be a single character for Convert.ToChar.
                        clsVariables.tblMFSTPViewDetails.Rows.Add(strRequest[2].ToString(), strRequest[0].ToString(), strRequest[1].ToString(), strRequest[3].ToString(), strRequest[9].ToString(), (nav), strRequest[5].ToString(), NAV, clsBALCommon.gobjclsFunction.decodeOrderTrailStatus(Convert.ToChar(strRequest[7].ToString().Trim())), strRequest[8].ToString());
                    }
                    if (!clsVariables.isSTPViewDetailsLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF = new frmSTPViewDetails();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSTPViewDetailsLoaded = true;
                        // The sheet's column count is set from the table before binding, so every
                        // table column has a grid column.
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetailsSheet.ColumnCount = clsVariables.tblMFSTPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.DataSource = clsVariables.tblMFSTPViewDetails;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.BringToFront();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.Focus();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetailsSheet.ColumnCount = clsVariables.tblMFSTPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.DataSource = clsVariables.tblMFSTPViewDetails;
                    }
                    clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Text = "Order Trail";
                    // Saved column settings are reloaded after every bind, because binding can
                    // reset column layout.
                    SettingsManager.LoadFarPointColumnSettting(clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetailsSheet, "MFSTPOrderTrail");
                }
                else
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "No Records Found";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderbook", "ProcessMfResponse", ex, string.Empty);
            }
        }
        /// <summary>
        /// Copies the current filters into the query form. For OffMarket mode, status 'C' is shown
        /// as "Confirmation Pending". Every other case shows the text from fillstatus for the
        /// status and source. Each property is trimmed, so a null one ends the copy through the
        /// catch, partway through.
        /// </summary>
        public void generateQueryForm(frmSTPOrderQuery objQuery)
        {
            try
            {
                objQuery.ExchfrmPendingOrders = PropExcgId.Trim();
                objQuery.cmbExcgId.Text = PropExcgId.Trim();
                objQuery.txtClient.Text = PropClient.Trim();
                objQuery.OffOnLumpOrderStat = PropOnlineOfflineMode.Trim();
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
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "generateQueryForm", ex, string.Empty);
            }
        }

        /// <summary>
        /// Decides whether a cancel goes out in the Online or the OffMarket session, using the
        /// selected row's scheme in column 5 and exchange in column 0. It starts from Online. If
        /// the scheme has an operating-time row, a market status other than "OPEN" gives OffMarket.
        /// Otherwise the current time must lie strictly between the start and end times for Online.
        /// With no matching row, or after an exception, the mode stays Online.
        /// </summary>
        public void GetSession()
        {
            StringBuilder ErrorSb = new StringBuilder();
            string strSchemeID = string.Empty;
            string strExchID = string.Empty;
            try
            {
                DataRow[] dtrExchOpTime = null;
                msMode = "Online";
                strSchemeID = fpSprSTPOrderBook.ActiveSheet.Cells[fpSprSTPOrderBook_Sheet1.ActiveRow.Index, 5].Text.ToString().Trim();
                strExchID = fpSprSTPOrderBook.ActiveSheet.Cells[fpSprSTPOrderBook_Sheet1.ActiveRow.Index, 0].Text.ToString().Trim();
                ErrorSb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:SS:ff"));
                ErrorSb.Append(Environment.NewLine + "Scheme Id is: " + strSchemeID);
                // One exchange value selects its own operating-time table, and every other value
                // uses the second table. Single quotes are doubled because the scheme id is placed
                // inside a quoted DataTable.Select filter.
                if (strExchID.Trim() == "NSE")
                    dtrExchOpTime = clsVariables.tblNseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + strSchemeID.Trim().Replace("'", "''") + "'");
                else
                    dtrExchOpTime = clsVariables.tblBseExchSeriesOpTime.Select("MSM_SCHEME_ID = '" + strSchemeID.Trim().Replace("'", "''") + "'");

                if (dtrExchOpTime != null && dtrExchOpTime.Length != 0)
                {
                    // Each time is formatted to HH:mm:ss and parsed again, which puts all three on
                    // the same date. Only TimeOfDay is compared below.
                    DateTime StartTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(dtrExchOpTime[0]["MEST_START_TIME"].ToString())));
                    DateTime EndTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(dtrExchOpTime[0]["MEST_END_TIME"].ToString())));
                    DateTime CurTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", DateTime.Now));
                    ErrorSb.Append(Environment.NewLine + "Start Time: " + StartTime.ToString());
                    ErrorSb.Append(Environment.NewLine + "End Time: " + EndTime.ToString());
                    ErrorSb.Append(Environment.NewLine + "Current Time: " + CurTime.ToString());

                    // "Open".ToUpper() is "OPEN", so a status from GetMktStatus in any other form,
                    // including lower case, counts as closed.
                    if ("Open".ToUpper() != clsBALCommon.gobjclsFunction.GetMktStatus(strExchID.Trim(), "SP"))
                    {
                        msMode = "OffMarket";
                    }
                    else if (CurTime.TimeOfDay > StartTime.TimeOfDay && CurTime.TimeOfDay < EndTime.TimeOfDay)
                    {
                        msMode = "Online";
                    }
                    else
                    {
                        msMode = "OffMarket";
                    }
                    ErrorSb.Append(Environment.NewLine + "Selected Mode is: " + msMode);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook:GetSession", ErrorSb.ToString(), ex, string.Empty);
            }
        }

        /// <summary>
        /// Handles a view-details reply. Anything whose header MsgCode is not -9123 is dropped. An
        /// error or zero records closes an open view-details window and shows "No Records Found" on
        /// the registered book. Otherwise the records are added through fillTableViewDetails, and
        /// on the packet with MsgType 'T' the shared table is bound to the view-details window,
        /// which is created once. Invoke makes the socket thread wait until the UI thread finishes.
        /// </summary>
        public void STPViewDetailsResp(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp3(STPViewDetailsResp), new object[] { data });
                    return;
                }

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER lsINT_RESP_HEADER = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER();
                lsINT_RESP_HEADER = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, lsINT_RESP_HEADER.GetType());
                lsINT_RESP_HEADER = lsINT_RESP_HEADER.Twiddle();

                // The header is read first, so replies with other message codes are dropped before
                // the larger structure is read.
                if (lsINT_RESP_HEADER.MsgCode != -9123)
                {
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SIP_MFD_VIEW_DETAILS_RESP lsSIP_MFD_VIEW_DETAILS_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SIP_MFD_VIEW_DETAILS_RESP();
                lsSIP_MFD_VIEW_DETAILS_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SIP_MFD_VIEW_DETAILS_RESP)clsVariables.RawDeserialize(data, 0, lsSIP_MFD_VIEW_DETAILS_RESP.GetType());
                lsSIP_MFD_VIEW_DETAILS_RESP = lsSIP_MFD_VIEW_DETAILS_RESP.Twiddle();

                // The no-record case acts on the order book registered on the MDI form, and only
                // while the shared loaded flag says one is open.
                if (lsSIP_MFD_VIEW_DETAILS_RESP.IntRespHeader.ErrorId != 0 || lsSIP_MFD_VIEW_DETAILS_RESP.NoOfRecs == 0)
                {
                    if (clsVariables.isSTPOrderBookLoaded)//Just show no data found...
                    {
                        if (clsVariables.isSTPViewDetailsLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Close();
                        }
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.lblErrMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.lblErrMsg.Text = "No Records Found";
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;
                    }
                    return;
                }
                if (lsSIP_MFD_VIEW_DETAILS_RESP.IntRespHeader.ErrorId == 0 && lsSIP_MFD_VIEW_DETAILS_RESP.NoOfRecs != 0)
                {
                    clsBALCommon.gobjclsFunction.fillTableViewDetails(lsSIP_MFD_VIEW_DETAILS_RESP);
                }
                // Only the packet marked 'T' shows or rebinds the window; earlier packets only add
                // rows.
                if (lsSIP_MFD_VIEW_DETAILS_RESP.MsgType == 'T')
                {
                    if (!clsVariables.isSTPViewDetailsLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF = new frmSTPViewDetails();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSTPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetailsSheet.ColumnCount = clsVariables.tblMFSTPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.DataSource = clsVariables.tblMFSTPViewDetails;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.BringToFront();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.Focus();
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetailsSheet.ColumnCount = clsVariables.tblMFSTPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSTPViewDetailsMF.fpSprSTPViewDetails.DataSource = clsVariables.tblMFSTPViewDetails;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMDI", "STPViewDetailsResp", ex, string.Empty);
            }
        }
        #endregion Event(s) Functions   

        #region Online Amendment Offline Cancellation
        /// <summary>
        /// Delegate for re-entering a handler on the UI thread with the raw reply bytes.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
        /// <summary>
        /// Handles every query reply packet. Only segment 'M' with MsgCode -9215 is processed. An
        /// error or zero records shows "No Records Found", puts buttons and cursor back, and
        /// reopens the refresh gate. Otherwise each packet's rows are added to the shared table.
        /// The packet with MsgType 'T' either opens the book through the MDI form or rebinds the
        /// grid. Invoke makes the socket thread wait for the UI thread.
        /// </summary>
        public void mobjOrsSocket_OnMFESTPQueryResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnMFESTPQueryResponse), new object[] { data });
                    return;
                }
                // Cleared on arrival, so a refresh requested while packets are still arriving is
                // ignored until the gate reopens.
                isRefreshPendingPressed = false;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER lsINT_RESP_HEADER = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER();
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP lsINT_MFE_ORDER_QRY_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP();
                lsINT_RESP_HEADER = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(data, lsINT_RESP_HEADER.GetType());
                lsINT_RESP_HEADER = lsINT_RESP_HEADER.Twiddle();
                // The header is read first, and replies for another segment or message code return
                // before the full structure is read.
                if (lsINT_RESP_HEADER.Segment != 'M')
                {
                    return;
                }
                if (lsINT_RESP_HEADER.MsgCode != -9215)
                {
                    return;
                }
                lsINT_MFE_ORDER_QRY_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MFE_SWITCH_ORDER_QRY_RESP)clsBALCommon.ConvertByteTOStructure(data, lsINT_MFE_ORDER_QRY_RESP.GetType());
                lsINT_MFE_ORDER_QRY_RESP = lsINT_MFE_ORDER_QRY_RESP.Twiddle();
                if (lsINT_MFE_ORDER_QRY_RESP.IntRespHeader.ErrorId != 0 || lsINT_MFE_ORDER_QRY_RESP.TotRecords == 0)
                {
                    // While the query form is loaded, this instance is updated. Otherwise the
                    // instance registered on the MDI form is updated, and only while the shared
                    // loaded flag says it is open.
                    if (clsVariables.isQueryLoaded)
                    {
                        lblErrMsg.Visible = true;
                        lblErrMsg.Text = "No Records Found";
                        btnClose.Enabled = true;
                        btnOrdCancel.Enabled = true;
                        btnQuery.Enabled = true;
                        btnRefresh.Enabled = true;
                        this.Cursor = Cursors.Default;
                    }
                    else if (clsVariables.isSTPOrderBookLoaded)//Just show no data found...
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.lblErrMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.lblErrMsg.Text = "No Records Found";
                        #region : MF A/A Network Issue - Disable Buttons
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnClose.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnOrdCancel.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnQuery.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnRefresh.Enabled = true;
                        #endregion
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;
                    }
                    // The gate reopens after a no-record reply, so the next refresh can query
                    // again.
                    isRefreshPendingPressed = true;
                    return;
                }

                if (lsINT_MFE_ORDER_QRY_RESP.IntRespHeader.ErrorId == 0 && lsINT_MFE_ORDER_QRY_RESP.TotRecords != 0)
                {
                    // Each packet's records are added to the shared table, which RefreshButton
                    // emptied before the query.
                    clsBALCommon.gobjclsFunction.filltableExchangeSTP(lsINT_MFE_ORDER_QRY_RESP);
                }
                // Only the packet marked 'T' displays the table and reopens the gate. Earlier
                // packets leave the gate closed and the buttons disabled.
                if (lsINT_MFE_ORDER_QRY_RESP.MsgType == 'T')
                {
                    if (!clsVariables.isSTPOrderBookLoaded)
                    {
                        // When no book is loaded, the MDI form opens one to show the filled table.
                        clsMain.gobjFrmMdi.OpenMFExchangeSTPOrderBook();
                    }
                    else
                    {
                        // Columns 19 and 11 of every row in the table get a currency cell type
                        // with four decimals, no symbol and a maximum of 1e18.
                        FarPoint.Win.Spread.CellType.CurrencyCellType cellCurrencyCellType1 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                        cellCurrencyCellType1.DecimalPlaces = 4;
                        cellCurrencyCellType1.ShowCurrencySymbol = false;
                        cellCurrencyCellType1.MaximumValue = (Convert.ToDecimal(1e18));

                        FarPoint.Win.Spread.CellType.CurrencyCellType cellCurrencyCellType2 = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                        cellCurrencyCellType2.DecimalPlaces = 2;
                        cellCurrencyCellType2.ShowCurrencySymbol = false;
                        cellCurrencyCellType2.MaximumValue = (Convert.ToDecimal(1e18));
                        int rows = clsVariables.tableExchangeSTP.Rows.Count;
                        for (int rowCounter = 0; rowCounter < rows; rowCounter++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.Cells[rowCounter, 19].CellType = cellCurrencyCellType1;
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.Cells[rowCounter, 11].CellType = cellCurrencyCellType1;
                        }
                        // The sheet is unbound and then bound again to the same shared table now
                        // that it has been refilled.
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.DataSource = null;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.fpSprSTPOrderBook_Sheet1.DataSource = clsVariables.tableExchangeSTP;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.updateTextBoxes();
                        #region : MF A/A Network Issue - Disable Buttons
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnClose.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnOrdCancel.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnQuery.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.btnRefresh.Enabled = true;
                        #endregion 
                        InitializeSpreadColumnWidth();

                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.Cursor = Cursors.Default;

                        // Focus moves to the grid only while the stored row index is zero.
                        // btnRefresh sets it to zero; a cancel stores the selected row.
                        if (clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.PropActiveRowIndex == 0)
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.ActivateForm();
                    }
                    isRefreshPendingPressed = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "mobjOrsSocket_OnMFESTPQueryResponse", ex, string.Empty);
                // The gate reopens on an exception, so a failed packet does not block later
                // refreshes.
                isRefreshPendingPressed = true;
            }
        }

        /// <summary>
        /// Handles a cancellation reply that matches the stored sequence number. On success it
        /// sends a system message and refreshes the book. The message names the offline or online
        /// session for session type 'O' or 'N'; any other type sends an empty message. On failure
        /// the error id is turned into a string and nothing is shown.
        /// </summary>
        public void mobjOrsSocket_OnMFESTPOrderCancellationReceived(byte[] data)
        {
            string strMsg = string.Empty;
            string strError = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnMFESTPOrderCancellationReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_RESP lsOE_MF_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_RESP();
                lsOE_MF_RESP = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_RESP)clsBALCommon.ConvertByteTOStructure(data, lsOE_MF_RESP.GetType());
                lsOE_MF_RESP.Twiddle();
                // Every reply is logged before the sequence check, including replies meant for
                // another form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook:OnMFESTPOrderCancellationReceived", clsBALCommon.gobjclsFunction.StructureToString(lsOE_MF_RESP));
                if (lsOE_MF_RESP.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    strMsg = string.Empty;
                    if (lsOE_MF_RESP.IntRespHeader.ErrorId == 0)
                    {
                        if ('O'.Equals(lsOE_MF_RESP.SessionType))
                        {
                            strMsg = "Offline Switch Order Cancellation confirmed with order no: " + lsOE_MF_RESP.OrderNum.ToString() + " Units: " + lsOE_MF_RESP.Qty.ToString();
                        }
                        else if ('N'.Equals(lsOE_MF_RESP.SessionType))
                        {
                            strMsg = "Online Switch Order Cancellation confirmed with order no: " + lsOE_MF_RESP.OrderNum.ToString() + " Units: " + lsOE_MF_RESP.Qty.ToString();
                        }
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMsg);
                        RefreshButton();
                    }
                    else
                    {
                        strError = lsOE_MF_RESP.IntRespHeader.ErrorId.ToString();
                    }
                    string strMsgCode = lsOE_MF_RESP.IntRespHeader.MsgCode.ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "mobjOrsSocket_OnMFESwitchOrderCancellationReceived", ex, string.Empty);
            }
        }

        #region Exchange Defined Request Modify and Cancel
        /// <summary>
        /// Handles an exchange confirmation of a modify or cancel. There is no sequence check, so
        /// any reply with error id zero refreshes the registered book, if one is loaded. It also
        /// closes the STP order entry form if that is open.
        /// </summary>
        public void mobjOrsSocket_OnExchangeModCanConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnExchangeModCanConfReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY lsINT_MF_REPLY = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY();
                lsINT_MF_REPLY = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, lsINT_MF_REPLY.GetType());
                lsINT_MF_REPLY.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrder:OnExchangeModCanConfReceived", clsBALCommon.gobjclsFunction.StructureToString(lsINT_MF_REPLY));

                if (lsINT_MF_REPLY.IntRespHeader.ErrorId == 0)
                {                    
                    if (clsVariables.isSTPOrderBookLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.RefreshButton();
                    }
                    if (clsVariables.isSTPOrderEntryLoaded)
                    {
                        // The loaded flag is cleared before Close, and the reference is set to
                        // null afterwards, so later handlers skip the closed form.
                        clsVariables.isSTPOrderEntryLoaded = false;
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "OnExchangeModCanConfReceived", ex, string.Empty);
            }
        }

        /// <summary>
        /// Handles an internal error reply. For the stored sequence number, the error text is shown
        /// in the label and sent as a system message prefixed with "ORDER NOT SENT". Replies for
        /// other sequence numbers are only logged.
        /// </summary>
        public void mobjOrsSocket_OnInternalErrorReceived(byte[] data)
        {
            string strOrderNo = string.Empty;
            string strMsg = string.Empty;
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnInternalErrorReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND lsINT_ERRORRESPONCESEND = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                lsINT_ERRORRESPONCESEND = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(data, lsINT_ERRORRESPONCESEND.GetType());
                lsINT_ERRORRESPONCESEND.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook:OnInternalErrorReceived", clsBALCommon.gobjclsFunction.StructureToString(lsINT_ERRORRESPONCESEND));
                if (lsINT_ERRORRESPONCESEND.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    string strError = lsINT_ERRORRESPONCESEND.IntRespHeader.MsgCode.ToString();
                    strMsg = "ORDER NOT SENT  Reason : " + lsINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim();
                    string strDetailError = strError + ";" + strMsg;
                    lblErrMsg.Text = lsINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim();
                    lblErrMsg.Visible = true;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMsg);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "OnInternalErrorReceived", ex, string.Empty);
            }
        }

        /// <summary>
        /// Handles an exchange rejection of a modify or cancel. There is no sequence or error
        /// check. The registered book is refreshed only while it is loaded and nothing is
        /// subscribed to its SendQuery event. An open STP order entry form is closed, the same way
        /// as in the confirmation handler.
        /// </summary>
        public void mobjOrsSocket_OnExchangeModCanRejectionReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_OnExchangeModCanRejectionReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REJ lsOE_MF_REJ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REJ();
                lsOE_MF_REJ = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REJ)clsBALCommon.ConvertByteTOStructure(data, lsOE_MF_REJ.GetType());
                lsOE_MF_REJ.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook:OnExchangeModCanRejectionReceived", clsBALCommon.gobjclsFunction.StructureToString(lsOE_MF_REJ));
                if (clsVariables.isSTPOrderBookLoaded && clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.SendQuery == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF.RefreshButton();
                }
                if (clsVariables.isSTPOrderEntryLoaded)
                {
                    clsVariables.isSTPOrderEntryLoaded = false;
                    clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "OnExchangeModCanRejectionReceived", ex, string.Empty);
            }
        }
        #endregion

        #region Offline Responses
        /// <summary>
        /// Handles an offline cancel reply. Replies for other segments are ignored. For the stored
        /// sequence number with error id zero, a system message gives the exchange, the internal
        /// order number and the client, and the book is refreshed.
        /// </summary>
        private void mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY lsOE_MF_REPLY = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY();
                lsOE_MF_REPLY = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, lsOE_MF_REPLY.GetType());
                lsOE_MF_REPLY.Twiddle();
                if (lsOE_MF_REPLY.IntRespHeader.Segment != 'M')
                {
                    return;
                }
                if (lsOE_MF_REPLY.IntRespHeader.SeqNo == OrderSequenceNo && lsOE_MF_REPLY.IntRespHeader.ErrorId == 0)
                {
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET MF ORDER CANCELLATION ON  " + clsBALCommon.gobjclsFunction.getString(lsOE_MF_REPLY.IntRespHeader.ExcgId) + ". Internal Order No : " + lsOE_MF_REPLY.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(lsOE_MF_REPLY.ClientId).Trim());
                    RefreshButton();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "mobjOrsSocket_TC_INT_MF_OFFLINE_ORDER_CANCEL_RSP_Received", ex, "");
            }
        }
        #endregion

        #region Error Response
        /// <summary>
        /// Handles a cancellation rejection. Only header MsgCode -9159 is processed. A non-zero
        /// error id puts the reply text in the label without changing its visibility. For the
        /// stored sequence number with error id zero, a rejected message is sent, naming the
        /// session for types 'O' and 'N', and the book is refreshed.
        /// </summary>
        public void OnMFEErrorReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp1(OnMFEErrorReceived), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER lsINT_RESP_HEADER = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER();
                lsINT_RESP_HEADER = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, lsINT_RESP_HEADER.GetType());
                lsINT_RESP_HEADER = lsINT_RESP_HEADER.Twiddle();
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REJ lsOE_MF_REJ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REJ();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook:OnMFEErrorReceived", clsBALCommon.gobjclsFunction.StructureToString(lsOE_MF_REJ));

                // The header is read before the full structure, so other message codes return
                // early.
                if (lsINT_RESP_HEADER.MsgCode != -9159)
                {
                    return;
                }
                lsOE_MF_REJ = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_STP_REJ)clsVariables.RawDeserialize(data, 0, lsOE_MF_REJ.GetType());
                lsOE_MF_REJ = lsOE_MF_REJ.Twiddle();
                if (lsINT_RESP_HEADER.ErrorId != 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.getString(lsOE_MF_REJ.ReplyText);
                }

                if (lsOE_MF_REJ.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    string strMsg = string.Empty;
                    if (lsOE_MF_REJ.IntRespHeader.ErrorId == 0)
                    {
                        if ('O'.Equals(lsOE_MF_REJ.SessionType))
                        {
                            strMsg = "Offline Switch Order Cancellation Rejected with order no: " + lsOE_MF_REJ.OrderNum.ToString() + " Units: " + lsOE_MF_REJ.Qty.ToString();
                        }
                        else if ('N'.Equals(lsOE_MF_REJ.SessionType))
                        {
                            strMsg = "Online Switch Order Cancellation Rejected with order no: " + lsOE_MF_REJ.OrderNum.ToString() + " Units: " + lsOE_MF_REJ.Qty.ToString();
                        }
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMsg);
                        RefreshButton();
                    }
                    else
                    {
                        string strError = lsOE_MF_REJ.IntRespHeader.ErrorId.ToString();
                    }
                    string strMsgCode = lsOE_MF_REJ.IntRespHeader.MsgCode.ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "OnMFEFolioRespReceived", ex, string.Empty);
            }
        }
        #endregion

        #endregion Online Amendment Offline Cancellation

        #region Control Events
        /// <summary>
        /// Fetches the selected order's previous trail. Distribution rows and blank selections stop
        /// early. For certain organisation and network settings, a token is first requested over
        /// the socket and awaited for up to 20 seconds. The token then goes into the URL, which for
        /// some organisations is wrapped in Base64. The URL is sent through STPViewDetailsReq with
        /// fromPreviousTrail set.
        /// </summary>
        private void btnPreviousTrail_Click(object sender, EventArgs e)
        {
            try
            {
                string strClientID = string.Empty;
                string strURL = string.Empty;
                bool isTokenRequest = false;
                // The order number comes from column 1 and is read before the blank-row check, so
                // a failed read is handled by the catch.
                string strOrderNum = fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 1].Text.Trim();

                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprSTPOrderBook, fpSprSTPOrderBook_Sheet1.ActiveRowIndex))
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Please select a Row";
                    return;
                }
                
                // Rows whose source is DISTRIBUTION return here with no message.
                if (fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 3].Text.ToString() == "DISTRIBUTION")
                {
                    return;
                }

                // A token is needed when the public check is on for one of three organisation
                // values, or the internal check is on for one of them.
                if ((clsVariables.gbPublicChk && (("NORBENO".Equals(clsVariables.gstrOrganisation)) ||
                                                  ("LANNELIA".Equals(clsVariables.gstrOrganisation)) ||
                                                  ("FENSANOR".Equals(clsVariables.gstrOrganisation))))
                    ||
                    (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))
                {
                    isTokenRequest = true;
                    // The handler is attached before the request is sent, so a fast reply is not
                    // missed.
                    SubscribeEventsforToken();
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // The new sequence number is stored here so that ITS_Token_Received accepts
                    // only the reply to this request.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strClientID = clsVariables.gstrClientId;
                    }
                    else
                    {
                        strClientID = ClientID.Trim();
                    }
                    byte[] lbteOrder = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(strClientID, OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(lbteOrder);

                    // Waits up to 20000 milliseconds. DoEvents keeps the window responsive and
                    // lets the posted token handler run. Sleep(1) keeps the loop from spinning at
                    // full speed. The IsDisposed check ends the wait if the form was closed during
                    // it.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // The handler is detached whatever the outcome, so a late reply no longer
                    // reaches this form.
                    UnSubscribeEventsforToken();
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    // Text in the label means the token handler reported a failure, so no URL is
                    // built.
                    if (lblErrMsg.Text != "")
                    {
                        return;
                    }

                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // The operator user type sends the operator terminal type and the global
                        // client id. Other types send terminal type TWS and ClientID. Both forms
                        // add the user id and the token.
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=PreviousTrail" + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString();
                    }
                    else
                    {
                        //Previously URL is built for exchange clientid but for online clientid should be taken and for speedex terminaltype should be passed
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS" + "&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=PreviousTrail" + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString();
                    }
                    if (clsVariables.gstrOrganisation == "NORBENO")
                    {
                        // For these organisations the whole URL is UTF-8 encoded, turned into
                        // Base64 and passed as PublicNetReq on the servlet base. Two of the
                        // branches also add FwdTo=BankDp.
                        strURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                    }
                    else if (("LANNELIA".Equals(clsVariables.gstrOrganisation)) || ("FENSANOR".Equals(clsVariables.gstrOrganisation)))
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                    }
                }
                else
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=PreviousTrail";
                    }
                    else
                    {
                        //Previously URL is built for exchange clientid but for online clientid should be taken and for speedex terminaltype should be passed
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS" + "&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=PreviousTrail";
                    }
                }

                // When the URL carries a token, only the servlet base is logged. Otherwise the
                // full URL is logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSIPSWPbook", "URL In SIP View Details:" + (isTokenRequest ? clsVariables.gsUnitHoldServlet : strURL), null);
                STPViewDetailsReq(strURL, true, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSIPSWPbook", "btnPrevTrail_Click", ex, string.Empty);
            }
        }

        /// <summary>
        /// Starts a fresh query, then sets the row index to zero so the reply focuses the grid.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshButton();
                PropActiveRowIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "btnRefresh_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// The MDI form opens the query form. That form later sets the filters used by the next
        /// query.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.OpenfrmSTPOrderQueryMF();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "btnQuery_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Fetches the selected order's trail, much like btnPreviousTrail, with these differences.
        /// The token check also covers a fourth organisation value, and the transaction type is
        /// SipDetails. A source parameter is added to the URL. DISTRIBUTION rows are not stopped:
        /// their reply goes to ProcessResponse. Every other reply goes to ProcessMfResponse.
        /// </summary>
        private void btnOrderTrail_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so the later non-empty check sees only text set by the token
                // handler during this click.
                lblErrMsg.Text = "";
                string strClientID = string.Empty;
                string strURL = string.Empty;
                bool isTokenRequest = false;
                string strOrderNum = fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 1].Text.Trim();
                string strSource = fpSprSTPOrderBook_Sheet1.Cells[fpSprSTPOrderBook_Sheet1.ActiveRowIndex, 3].Text.Trim();

                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprSTPOrderBook, fpSprSTPOrderBook_Sheet1.ActiveRowIndex))
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Please select a Row";
                    return;
                }

                if ((((clsVariables.gbPublicChk && (("AXIS".Equals(clsVariables.gstrOrganisation)) || 
                                                    ("NORBENO".Equals(clsVariables.gstrOrganisation)) || 
                                                    ("LANNELIA".Equals(clsVariables.gstrOrganisation)) ||
                                                     ("FENSANOR".Equals(clsVariables.gstrOrganisation)))) 
                    || (clsVariables.gbInternalChk && "NORBENO".Equals(clsVariables.gstrOrganisation)))))
                {
                    isTokenRequest = true;
                    // Detaching before attaching keeps repeated clicks from stacking copies of the
                    // token handler.
                    UnSubscribeEventsforToken();
                    SubscribeEventsforToken();
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strClientID = clsVariables.gstrClientId;
                    }
                    else
                    {
                        strClientID = ClientID.Trim();
                    }
                    byte[] lbteOrder = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(strClientID, OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(lbteOrder);

                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    UnSubscribeEventsforToken();
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }

                    if (lblErrMsg.Text != "")
                    {
                        return;
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=SipDetails" + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString(); ;
                    }
                    else
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS" + "&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=SipDetails" + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString();
                    }
                    // The source is 'E' for EXCHANGE or either exchange code, and 'D' for anything
                    // else. It is appended before any Base64 wrapping, so it travels inside the
                    // encoded payload.
                    if (strSource.Trim() == "EXCHANGE" || strSource.Trim() == "NSE" || strSource.Trim() == "BSE")
                    {
                        strURL = strURL + "&source=E";
                    }
                    else
                    {
                        strURL = strURL + "&source=D";
                    }
                    if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                    }
                    else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                    }
                    else if (("LANNELIA".Equals(clsVariables.gstrOrganisation)) || ("FENSANOR".Equals(clsVariables.gstrOrganisation)))
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strURL));
                    }
                }
                else
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&clientid=" + clsVariables.gstrClientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=SipDetails";
                    }
                    else
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "terminalType=TWS" + "&clientid=" + ClientID + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordernumber=" + strOrderNum + "&transactionType=SipDetails";
                    }
                    if (strSource.Trim() == "EXCHANGE" || strSource.Trim() == "NSE" || strSource.Trim() == "BSE")
                    {
                        strURL = strURL + "&source=E";
                    }
                    else
                    {
                        strURL = strURL + "&source=D";
                    }
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPbook", "URL In STP View Details:" + (isTokenRequest ? clsVariables.gsUnitHoldServlet : strURL), null);
                // Only a DISTRIBUTION source is parsed as a distribution reply. Every other source
                // uses the other parser.
                if (strSource.Trim() == "DISTRIBUTION")
                {
                    STPViewDetailsReq(strURL, false, true);
                }
                else
                {
                    STPViewDetailsReq(strURL, false, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPbook", "btnOrderTrail_Click", ex, string.Empty);
            }
        }

        /// <summary>
        /// Cancels the selected order after the user confirms. The selected row is stored first. If
        /// the user declines, the grid gets focus back. Only rows whose column 3 reads EXCHANGE go
        /// to SendCancelRequest. A missing active row throws, and the exception is logged.
        /// </summary>
        private void btnOrdCancel_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                if (objActiveSpread == null || objActiveSheet == null)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Data/No rows selected";
                    ActivateForm();
                    return;
                }
                // Storing the row means the query reply after a cancel calls ActivateForm only
                // when the first row was selected.
                PropActiveRowIndex = objActiveSpread.ActiveSheet.ActiveRowIndex;
                string strOrderStatus = objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 27].Text.ToString();

                //other orders 
                if (MessageBox.Show("This is STP Order.Do you want to cancel?", "Order Cancel", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    ActivateForm();
                    return;
                }              
                if (objActiveSpread != null && objActiveSheet != null)
                {
                    // Only rows whose source (column 3) is "EXCHANGE" are sent for cancellation. Any
                    // other row does nothing after the confirmation dialog.
                    if (objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 3].Text.Trim() == "EXCHANGE")
                    {
                        SendCancelRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "btnOrdCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Clears the loaded flag and releases the form from the MDI form before closing. Close
        /// then raises FormClosed, which does the rest of the cleanup.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                clsVariables.isSTPOrderBookLoaded = false;
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "According to the user");
            }
        }

        /// <summary>
        /// Runs on every close, not just the Close button. It clears the shared loaded flag and the
        /// MDI reference, so handlers no longer reach this form, and detaches the socket handlers.
        /// Focus then goes to the form returned by SetFocusInMFForms, if there is one.
        /// </summary>
        private void frmSTPOrderBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isSTPOrderBookLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSTPOrderBookMF = null;
                UnSubscribeEvents();
                Form frmTopMost = null;
                frmTopMost = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (frmTopMost != null)
                {
                    frmTopMost.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmSTPOrderBook", "frmSTPOrderBook_FormClosed", ex, "");
            }
        }
        #endregion Control Events        
    }
}

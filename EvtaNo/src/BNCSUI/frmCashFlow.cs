/*
 * Fetches a client's mutual-fund cash flow from a back-office servlet and shows it in a Spread
 * grid under a search bar. Load sets up the grid, the AMC combo and the source combo, whose
 * selection lays out the exchange controls, and leaves the form collapsed; changing the AMC, the
 * dates or the source collapses it again. btnGo_Click validates the inputs and maps the combos to
 * request codes. For some organisation and flag settings it first sends a token request and pumps
 * messages until ITS_Token_Received, running on the UI thread, records the reply for the current
 * sequence number. The servlet's reply goes to ProcessCashFlowResponseFromITS, which splits it
 * into rows, fills the grid and expands the form, while Cancel and closing clear the MDI's
 * reference and isCashFlowLoaded.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Text.RegularExpressions;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Text;
using System.Net;
using Microsoft.Win32;
using System.IO;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Search window for a client's mutual-fund cash flow. It stays collapsed to the search bar
    /// until a reply with rows arrives.
    /// </summary>
    public class frmCashFlow : Form
    {
        private const int FORM_ACTUAL_HEIGHT = 90;
        private const int FORM_EXTENDED_HEIGHT = 307;
        private const int gbSearchParam_Left = 15;
        private IContainer components;
        private GroupBox gpSearch;
        private ComboBox cboAMCName;
        private Label lblAMC;
        private Label lblFromdate;
        public DateTimePicker dtTimePickerToDate;
        private Label lblToDate;
        public DateTimePicker dtTimePickerFromDate;
        private Button btCancel;
        public Button btnGo;
        /// <summary>
        /// Shared message line. Validation, the token handler and the parser write to it, and the
        /// AMC, date, source and client handlers clear it. btnGo_Click also reads its text after
        /// the token wait to decide whether the token is usable.
        /// </summary>
        private Label lblErrMsg;
        private GroupBox groupBox2;
        private Label lblTitle;
        private FpSpread fpSpread1;
        /// <summary>
        /// The only sheet of fpSpread1. ProcessCashFlowResponseFromITS writes each row into it by
        /// fixed column index, 0 to 9.
        /// </summary>
        private SheetView fpsprCashFlow;
        private ComboBox cboExch;
        private Label lblExch;
        private Label lblSource;
        public ComboBox cboSource;
        private Label labelClient;
        public TextBox txtClientID;
        /// <summary>
        /// cboSource_SelectedIndexChanged moves this group sideways, depending on whether the
        /// exchange label and combo are shown.
        /// </summary>
        private GroupBox gbSearchParam;
        private Label lblPassword;
        private TextBox txtPassword;
        /// <summary>
        /// btnGo_Click takes a fresh value here before each token request, and ITS_Token_Received
        /// compares every reply's header SeqNo with it. A reply that carries an older number
        /// therefore cannot end a newer wait.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// This is set from the reply only when both the sequence number and the client match.
        /// btnGo_Click zeroes it before each request and sends its decimal text as RT_TOKEN.
        /// </summary>
        private long RandomTokenGen;
        /// <summary>
        /// btnGo_Click's wait loop polls this flag. ITS_Token_Received sets it for any reply with
        /// the current sequence number, failed replies included, so true means the wait may end,
        /// not that a token is usable; lblErrMsg decides that.
        /// </summary>
        private bool tokenRecieved;

        /// <summary>
        /// Set only through the socket constructor and used only to attach and detach
        /// ITS_Token_Received. The token request itself leaves through the MDI's SendDataToOrs, so
        /// only the reply travels through this object.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;

        /// <summary>
        /// Builds the controls without a socket, so SubscribeEvents attaches nothing. Unless other
        /// code calls the public ITS_Token_Received, a token wait in btnGo_Click then runs to its
        /// 20-second limit and ends with the token error text.
        /// </summary>
        public frmCashFlow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets the socket. Without one, SubscribeEvents attaches nothing and
        /// ITS_Token_Received is never called from the socket.
        /// </summary>
        public frmCashFlow(clsSocketLayer socket)
        {
            this.mobjMatrixSock = socket;
            this.InitializeComponent();
        }

        /// <summary>
        /// Attaches ITS_Token_Received to the socket's token-reply event when a socket was
        /// supplied. An exception is logged and swallowed, so btnGo_Click still sends its request,
        /// and its wait loop then ends at the time limit unless another path delivers the reply.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (this.mobjMatrixSock != null)
                {
                    this.mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
                }
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "SubscribeEvents", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Detaches the handler using a fresh delegate. Removal matches delegates by target and
        /// method, so this removes the one SubscribeEvents added. Exceptions are only logged, as in
        /// SubscribeEvents.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (this.mobjMatrixSock != null)
                {
                    this.mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(this.ITS_Token_Received);
                }
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "UnSubscribeEvents", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Runs the whole search on the UI thread. It checks the client id and the date range, maps
        /// the combos to request codes, builds the servlet URL, optionally after a token exchange,
        /// posts it through OnlineHoldReqResp and passes a non-empty reply to
        /// ProcessCashFlowResponseFromITS. The message pump inside the token wait lets other
        /// handlers, Cancel included, run before this one returns.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Amc_Code and Src become the amcId and source query values. _tokenClientId is used
            // only on the token path, and exactly one branch below builds _sReqURL.
            string Amc_Code = string.Empty, Src = string.Empty, _tokenClientId ="", _sReqURL= "";
            try
            {
                // Only 'T' users type a client id. Every other user type searches for the client
                // already in gstrClientId, which is not checked here.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    if ((this.txtClientID.Text.Trim()) == string.Empty)
                    {
                        this.lblErrMsg.Visible = true;
                        this.lblErrMsg.Text = "ClientID cannot be blank";
                        return;
                    }
                    else if (!clsBALCommon.gobjclsFunction.ClientValidation(this.txtClientID.Text.Trim()))
                    {
                        this.lblErrMsg.Visible = true;
                        this.lblErrMsg.Text = "Invalid ClientID";
                        return;
                    }
                }
                // The designer creates both pickers hidden, so unless other code shows or sets
                // them, each holds the time it was created. Comparing the .Date parts drops the
                // time, so a from date equal to the to date passes, and a from date one day later
                // is rejected.
                if (Convert.ToDateTime(this.dtTimePickerFromDate.Value.Date) > Convert.ToDateTime(this.dtTimePickerToDate.Value.Date))
                {
                    this.lblErrMsg.Text = string.Empty;
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "Invalid Date Selected.";
                    return;
                }
                // Validation has passed, so any earlier message is hidden before the request is
                // built.
                this.lblErrMsg.Visible = false;
                // The quoted slashes are literal, so the separator stays '/' whatever the
                // culture's date separator is. The result is always a two-digit day, a two-digit
                // month and a four-digit year.
                string fromDate = $"{this.dtTimePickerFromDate.Value.Date:dd'/'MM'/'yyyy}";
                string toDate = $"{this.dtTimePickerToDate.Value.Date:dd'/'MM'/'yyyy}";
                // Only the exact text "ALL" is sent as "All"; every other text is looked up
                // through GetAMCID.
                if (this.cboAMCName.Text.Trim() == "ALL")
                {
                    Amc_Code = "All";
                }
                else
                {
                    // Any other name is resolved by GetAMCID from the trimmed display text. A null
                    // or empty result becomes an empty amcId value, because string concatenation
                    // treats null as empty.
                    Amc_Code = clsBALCommon.gobjclsFunction.GetAMCID(this.cboAMCName.Text.Trim());
                }
                // DISTRIBUTION maps to MFD. EXCHANGE maps to BSE only when BSE is picked, and to
                // NSE for any other exchange text. Any other source, ALL included, sends "%".
                if ((this.cboSource.Text.Trim()) == "DISTRIBUTION")
                {
                    Src = "MFD";
                }
                else if ((this.cboSource.Text.Trim()) == "EXCHANGE")
                {
                    if ((this.cboExch.Text.Trim()) == "BSE")
                    {
                        Src = "BSE";
                    }
                    else
                    {
                        Src = "NSE";
                    }
                }
                else
                {
                    Src = "%";
                }
                // For 'T' users the typed id becomes the global client id, which both the URL and
                // the grid title read.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    clsVariables.gstrClientId = this.txtClientID.Text.Trim();
                }
                // A password and a one-time token are needed in two cases: the public or selective
                // flag is set for AXIS, FENSANOR or NORBENO, or the internal flag is set for
                // NORBENO. Every other case builds the URL without userId or RT_TOKEN.
                if (((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && ((clsVariables.gstrOrganisation == "AXIS") || (clsVariables.gstrOrganisation == "FENSANOR") || (clsVariables.gstrOrganisation == "NORBENO"))) || (clsVariables.gbInternalChk && (clsVariables.gstrOrganisation == "NORBENO")))
                {
                    // A failed password check returns before any token request is sent or any
                    // handler is attached.
                    if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref this.lblPassword, ref this.txtPassword, true, true))
                    {
                        // Only the focus moves here. btnGo_Click sets no message of its own on
                        // this path, and lblErrMsg stays hidden from the step above.
                        this.txtPassword.Focus();
                        return ;
                    }
                    // Removing the handler before adding it keeps repeated Go clicks from
                    // attaching ITS_Token_Received more than once. Removing a handler that is not
                    // attached has no effect.
                    UnSubscribeEvents();

                    SubscribeEvents();
                    // Both are reset before the request goes out. This stops the wait below from
                    // ending on a flag left by an earlier click, and stops an old token from being
                    // put into the URL.
                    tokenRecieved = false;
                    RandomTokenGen = 0;


                    // ITS_Token_Received ignores every reply whose header SeqNo differs from this
                    // value, so it must be stored before the request is sent.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    // The client id sent here must be chosen by the same rule ITS_Token_Received
                    // uses. A reply for any other client is treated as a failure.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // OPERATOR_SPEEDEX_USER users have the client box hidden at load, so their
                        // token is requested for the global client id. For 'T' users the else
                        // branch reads the same trimmed text that was copied into that global
                        // above.
                        _tokenClientId = clsVariables.gstrClientId;
                    }
                    else
                    {
                        _tokenClientId = this.txtClientID.Text.Trim();
                    }
                    // ITS_Token_Received later compares the reply's header SeqNo and ClientId with
                    // OrderSequenceNo and the client chosen above, so both must be fixed before
                    // this call.
                    byte[] tokenReq = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(_tokenClientId, OrderSequenceNo);
                    // The request goes out through the MDI's SendDataToOrs; only the reply comes
                    // back, through mobjMatrixSock's event.
                    clsMain.gobjFrmMdi.SendDataToOrs(tokenReq);
                    // The loop pumps the message queue so the BeginInvoke posted by
                    // ITS_Token_Received can run on this thread while Go is still inside its
                    // handler. It ends only when that handler sets tokenRecieved, which it does on
                    // success and on error replies, but only for a reply carrying this
                    // OrderSequenceNo.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    // The loop also stops once the form is disposed, which can happen when a
                    // pumped message closes it. Sleep(1) yields the thread between pumps so the
                    // loop does not spin at full speed. The 20000 ms limit caps the wait at about
                    // 20 seconds.
                    while (tokenRecieved == false && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // The handler is detached as soon as the reply arrives, so later token replies
                    // are not handled by this form.
                    UnSubscribeEvents();
                    // Either no matching reply arrived in time or the form was disposed; no URL is
                    // built and nothing is posted. On a disposed form the label is left alone,
                    // because its controls are gone.
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) this.lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }
                    // The handler clears lblErrMsg on success and fills it on every failure. Any
                    // text here therefore means there is no usable token, and no request is sent.
                    if (lblErrMsg.Text != "")
                    {
                        return;
                    }
                    // The two token URLs differ only in terminalType, which is either the operator
                    // terminal constant or TWS. Both spell the client parameter clientId and add
                    // userId and the token's decimal text as RT_TOKEN.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        _sReqURL = (clsVariables.gsUnitHoldServlet + "&terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&transactionType=CashFlow&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString() + "&clientId=" + clsVariables.gstrClientId + "&fromDate=" + fromDate + "&toDate=" + toDate + "&amcId=" + Amc_Code + "&source=" + Src +"&userId="+ clsBALCommon.gobjclsVariable.LoginID+"&RT_TOKEN="+RandomTokenGen.ToString());
                    }
                    else
                    {
                        _sReqURL = (clsVariables.gsUnitHoldServlet + "&terminalType=TWS&transactionType=CashFlow&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString() + "&clientId=" + clsVariables.gstrClientId + "&fromDate=" + fromDate + "&toDate=" + toDate + "&amcId=" + Amc_Code + "&source=" + Src + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString());
                    }
                    // The whole URL built above, servlet base included, is UTF-8 encoded, Base64
                    // encoded and sent as the PublicNetReq value. NORBENO puts FwdTo=BankDp
                    // before it, AXIS and FENSANOR do not, and other organisations send the URL
                    // unwrapped.
                    if (clsVariables.gstrOrganisation == "NORBENO")
                    {
                        // Base64 turns every 3 bytes into 4 characters, so a 300-byte URL becomes
                        // a 400-character PublicNetReq value.
                        _sReqURL = (clsVariables.gsUnitHoldServlet + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(_sReqURL)));
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        _sReqURL = (clsVariables.gsUnitHoldServlet  + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(_sReqURL)));
                    }
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    // The plain URLs spell the client parameter clientid in lower case, while the
                    // token URLs use clientId.
                    _sReqURL = (clsVariables.gsUnitHoldServlet + "&terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&transactionType=CashFlow&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString() + "&clientid=" + clsVariables.gstrClientId + "&fromDate=" + fromDate + "&toDate=" + toDate + "&amcId=" + Amc_Code + "&source=" + Src);
                }
                else
                {
                    _sReqURL = (clsVariables.gsUnitHoldServlet + "&terminalType=TWS&transactionType=CashFlow&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString() + "&clientid=" + clsVariables.gstrClientId + "&fromDate=" + fromDate + "&toDate=" + toDate + "&amcId=" + Amc_Code + "&source=" + Src);
                }
                // Nothing is logged for 'W' users. When tokenRecieved is set, only the servlet
                // base is logged, so the URL carrying RT_TOKEN does not reach the log.
                if (!(clsBALCommon.gobjclsLogin.UserType.Equals('W')))
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmSIPRequestDetails", "URL " + (tokenRecieved ? clsVariables.gsUnitHoldServlet : _sReqURL));
                }
                // A null or empty reply is not parsed, so the grid and the message keep whatever
                // they showed before.
                string _respStr = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(_sReqURL, "");
                if (!string.IsNullOrEmpty(_respStr))
                {
                    ProcessCashFlowResponseFromITS(_respStr);
                }              
            }
            catch (Exception exception1)
            {
                // This catch ends the click for any exception from validation, the lookups, the
                // token exchange or the servlet call. It only logs the exception and sets no text
                // in lblErrMsg.
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "btnGo_Click", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Posts strURL, logs the raw reply and passes it to ProcessCashFlowResponseFromITS.
        /// Failures are only logged.
        /// </summary>
        private void SendCashFlowReq(string strURL)
        {
            try
            {
                // WebRequest.Create picks the request type from the URL scheme. For http and https
                // it is an HttpWebRequest, which the cast on the response below needs.
                WebRequest webRequest = WebRequest.Create(strURL);
                // Nothing is written to the request body, so every parameter travels in the URL's
                // query string.
                webRequest.Method = "POST";
                // FENSANOR matches this first test and gets 20 s, so only AXIS reaches the 70 s
                // timeout. Other organisations keep WebRequest's default timeout.
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    webRequest.Timeout = 20000;
                }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    webRequest.Timeout = 70000;
                }

                // GetResponse throws a WebException on a timeout or an error status. The catch
                // logs it, and the grid is left as it was.
                using (WebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    using (Stream dataStream = response.GetResponseStream())
                    {
                        // With no encoding given, StreamReader reads UTF-8 unless the stream
                        // starts with a byte-order mark that names another encoding.
                        using (StreamReader reader = new StreamReader(dataStream))
                        {
                            string doc = reader.ReadToEnd();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "Response of Cash flow from ITS: " + doc);
                            // This runs on the caller's thread, and the parser sets control
                            // properties, so the call has to come from the UI thread.
                            ProcessCashFlowResponseFromITS(doc);
                        }
                    }
                }
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "SendCashFlowReq", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Parses the back-office reply, whose third '|' field holds the rows as bracketed comma
        /// lists. A reply with fewer than three fields, a short row or a bad settlement code
        /// throws. The exception is logged, and rows already written stay.
        /// </summary>
        private void ProcessCashFlowResponseFromITS(string RespStr)
        {
            try
            {
                // Text made only of spaces counts as empty too. This path shows the message but
                // leaves the form height and the grid rows unchanged.
                if (RespStr == string.Empty || RespStr.Trim() == string.Empty)
                {
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "No data found.";
                    return;
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "Cash Flow response from ITS:  " + RespStr);
                // Split keeps empty fields, so "a||b" gives three fields; only the third one is
                // read.
                string[] strArr = RespStr.Split('|');
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "Csh Flow response from ITS:  " + RespStr);
                // Each bracket pair between rows collapses to one ']', "]]" is dropped and the
                // first two characters are removed. For example, "[[a,b],[c,d]]" becomes
                // "a,b]c,d".
                string strDetails = strArr[2].Replace("],[", "]").Replace("], [", "]").Replace("] , [", "]").Replace("] ,[", "]").Replace("]]", "").Remove(0, 2);
                // Four characters or fewer count as no data. If the third field is shorter than
                // two characters after the replacements, Remove(0, 2) throws before this test, and
                // the catch logs it.
                if (strDetails.Length > 4)
                {
                    // The last four characters are dropped before the split on ']', so each
                    // remaining entry is one comma-separated row.
                    string strRows = strDetails.Remove(strDetails.Length - 4);
                    // For example, a 40-character strDetails keeps its first 36 characters, and
                    // "x,y]a,b]c,d" splits into three entries. Adjacent ']' characters leave empty
                    // entries, which the loop skips.
                    string[] strArrDetails = strRows.Split(']');
                    // The first entry is blanked and the loop skips empty entries, so the first
                    // bracketed group never becomes a row.
                    strArrDetails.SetValue(string.Empty, 0);

                    // One cell type object is built per reply and shared by every amount cell
                    // written below.
                    CurrencyCellType CashType = new CurrencyCellType();
                    CashType.DecimalPlaces = 2;
                    CashType.ShowCurrencySymbol = false;
                    // Amount cells show two decimals with no currency symbol and accept values up
                    // to 1E+18.
                    CashType.MaximumValue = Convert.ToDecimal(1E+18);

                    // These two lines reach the grid through the MDI's gobjfrmCashFlow, while the
                    // cells below are written through this form's sheet. They are the same grid
                    // only while that reference points at this instance. A null reference ends in
                    // the catch.
                    clsMain.gobjFrmMdi.gobjfrmCashFlow.fpsprCashFlow.Rows.Clear();
                    // The grid gets one more row than there are entries, counting the blanked
                    // first one. For example, four entries give five rows, at most three filled
                    // and the rest blank.
                    clsMain.gobjFrmMdi.gobjfrmCashFlow.fpsprCashFlow.RowCount = strArrDetails.Length + 1;
                    // Rows are written only when the remainder is not blank. The height is set
                    // before the loop, so the grid stays visible even when a later row throws.
                    if (strRows.Trim() != string.Empty)
                    {
                        // A height of 322 shows the grid under the search bar; 110 collapses the
                        // form back to the search bar alone.
                        this.Height = 322;
                        // The title shows today's date, not the searched range: the day, the
                        // current culture's abbreviated month name and the four-digit year,
                        // separated by the quoted spaces.
                        this.lblTitle.Text = "Cash Flow for " + clsVariables.gstrClientId + " as on : " + string.Format("{0:dd' 'MMM' 'yyyy}", DateTime.Now.Date);

                        // i counts only filled rows, so results are packed from row 0 however many
                        // entries are skipped.
                        int i = 0;
                        foreach (string s in strArrDetails)
                        {
                            if (!(string.IsNullOrEmpty(s)))
                            {
                                // Each row needs at least twelve comma-separated fields, and a
                                // value that itself holds a comma shifts every later field. Field
                                // 7 gives the source, 1 the date, 2 the AMC, 11 the scheme, 9 the
                                // category, 10 the sub category, 4 the flow, 3 the amount, 5 the
                                // type and 6 the settlement code.
                                string[] strArrDetailsValues = s.Split(',');
                                // Only MFD is shown as DISTRIBUTION; every other value is shown as
                                // BSE.
                                if ((strArrDetailsValues[7]).ToString().Trim() == "MFD")
                                {
                                    // The comparison is exact after trimming, so a lower-case
                                    // "mfd" is also shown as BSE.
                                    fpsprCashFlow.Cells[i, 0].Text = "DISTRIBUTION";
                                }
                                else
                                {
                                    fpsprCashFlow.Cells[i, 0].Text = "BSE";
                                }
                                // Fields are copied without trimming, so spaces after the commas
                                // in the reply stay in the cells.
                                fpsprCashFlow.Cells[i, 1].Text = strArrDetailsValues[1].ToString();
                                fpsprCashFlow.Cells[i, 2].Text = strArrDetailsValues[2].ToString();
                                fpsprCashFlow.Cells[i, 3].Text = strArrDetailsValues[11].ToString();
                                fpsprCashFlow.Cells[i, 4].Text = strArrDetailsValues[9].ToString();
                                fpsprCashFlow.Cells[i, 5].Text = strArrDetailsValues[10].ToString();
                                fpsprCashFlow.Cells[i, 6].Text = strArrDetailsValues[4].ToString();
                                fpsprCashFlow.Cells[i, 7].Text = strArrDetailsValues[3].ToString();
                                fpsprCashFlow.Cells[i, 8].Text = strArrDetailsValues[5].ToString();
                                // Field 6 must parse as a 16-bit integer. Otherwise the exception
                                // stops the loop, and the rows written so far stay.
                                string settlementType = clsBALCommon.gobjclsFunction.fillSettlementtype(Convert.ToInt16(strArrDetailsValues[6].ToString()));
                                fpsprCashFlow.Cells[i, 9].Text = settlementType;
                                // Only the amount column gets the currency type; the other cells
                                // keep the sheet's default type.
                                fpsprCashFlow.Cells[i, 7].CellType = CashType;
                                // i advances only after all ten cells are set. A row whose
                                // settlement code throws therefore leaves columns 0 to 8 filled at
                                // row i.
                                i++;
                            }
                        }
                    }
                    else
                    {
                        // For a blank remainder the form collapses and the message shows. The rows
                        // cleared above stay cleared, and RowCount keeps its new size.
                        this.Height = 110;
                        this.lblErrMsg.Visible = true;
                        this.lblErrMsg.Text = "No Data Found.";
                    }
                }
                else
                {
                    // This branch does not clear the sheet, so rows from an earlier search stay in
                    // it, hidden while the form is collapsed.
                    this.Height = 110;
                    this.lblErrMsg.Visible = true;
                    this.lblErrMsg.Text = "No Data Found.";
                }

            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "ProcessCashFlowResponseFromITS", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Closing also runs frmCashFlow_FormClosed, which clears the same flag and reference
        /// again.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Close goes through the MDI reference. If that reference is null, the call
                // throws, the exception is logged and this form stays open.
                clsMain.gobjFrmMdi.gobjfrmCashFlow.Close();
                clsVariables.isCashFlowLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmCashFlow = null;
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "btCancel_Click", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// The form starts collapsed at 110 with no message, and the column widths here replace the
        /// designer's. The settlement column is shown only when the client in gstrClientId at load
        /// is NR.
        /// </summary>
        private void Initialize_CashFlowSettings()
        {
            try
            {
                this.Height = 110;
                this.lblErrMsg.Text = string.Empty;
                // Extended select with a single-selection policy and a row selection unit lets the
                // user highlight one whole row at a time.
                this.fpsprCashFlow.OperationMode = OperationMode.ExtendedSelect;
                this.fpsprCashFlow.RowHeader.Columns.Default.Resizable = false;
                this.fpsprCashFlow.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                this.fpsprCashFlow.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                // Labels go in header row 0, in the column order that
                // ProcessCashFlowResponseFromITS fills.
                this.fpsprCashFlow.SetColumnLabel(0, 0, "Source");
                this.fpsprCashFlow.SetColumnLabel(0, 1, "Date");
                this.fpsprCashFlow.SetColumnLabel(0, 2, "AMC");
                this.fpsprCashFlow.SetColumnLabel(0, 3, "Scheme Name");
                this.fpsprCashFlow.SetColumnLabel(0, 4, "Fund Category");
                this.fpsprCashFlow.SetColumnLabel(0, 5, "Sub Category");
                this.fpsprCashFlow.SetColumnLabel(0, 6, "Flow");
                this.fpsprCashFlow.SetColumnLabel(0, 7, "Amount");
                this.fpsprCashFlow.SetColumnLabel(0, 8, "Type");
                this.fpsprCashFlow.SetColumnLabel(0, 9, "Settlement Type");
                // The ten widths add up to 1350 px, or 1250 px with the settlement column hidden.
                // Both are wider than the 756-px spread control, so the sheet scrolls sideways.
                this.fpsprCashFlow.Columns[0].Width = 90f;
                this.fpsprCashFlow.Columns[1].Width = 120f;
                this.fpsprCashFlow.Columns[2].Width = 80f;
                this.fpsprCashFlow.Columns[3].Width = 360f;
                this.fpsprCashFlow.Columns[4].Width = 160f;
                this.fpsprCashFlow.Columns[5].Width = 140f;
                this.fpsprCashFlow.Columns[6].Width = 80f;
                this.fpsprCashFlow.Columns[7].Width = 110f;
                this.fpsprCashFlow.Columns[8].Width = 110f;
                this.fpsprCashFlow.Columns[9].Width = 100f;

                // If there are AMC rows, the combo is bound to the table's first column and shows
                // All; if there are none, it is cleared.
                if (clsVariables.tblOnlyAMCName.Rows.Count > 0)
                {
                    // The combo binds to the shared table, and the table's first column supplies
                    // the AMC names that btnGo_Click later passes to GetAMCID.
                    this.cboAMCName.DataSource = clsVariables.tblOnlyAMCName;
                    this.cboAMCName.DisplayMember = clsVariables.tblOnlyAMCName.Columns[0].ColumnName;
                    this.cboAMCName.Text = "All";
                }
                else
                {
                    this.cboAMCName.DataSource = null;
                    this.cboAMCName.Items.Clear();
                }
                // The client type is read once, from gstrClientId at load. A different client
                // typed later does not change whether the column is visible.
                if (clsBALCommon.gobjclsFunction.GetClientType(clsVariables.gstrClientId) == "NR")
                {
                    fpsprCashFlow.Columns[9].Visible = true;
                }
                else
                {
                    fpsprCashFlow.Columns[9].Visible = false;
                }
                // Column moving is switched off on the spread control, so the fixed column indexes
                // used when filling rows keep matching the labels.
                this.fpSpread1.AllowColumnMove = false;

            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "Initialize_CashFlowSettings", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// The form adds itself to dictMFForms and mfFormStack only once per Name.
        /// </summary>
        private void frmCashFlow_Load(object sender, EventArgs e)
        {
            try
            {
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                // GetFormSettings takes its form by ref, so this is passed through a local
                // variable.
                Form form = this;
                clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.MF_TWOCOLUMN_TABLE);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TOP_CENTER);
                // User types other than 'T' and OPERATOR_SPEEDEX_USER keep the client box and
                // label as the designer left them.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.labelClient.Visible = true;
                    this.txtClientID.Visible = true;
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    this.labelClient.Visible = false;
                    this.txtClientID.Visible = false;
                }
                // Only AXIS and FENSANOR show the password controls at load.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, true, true);
                }
                Initialize_CashFlowSettings();
                // Filling the source combo selects its first item. That raises
                // cboSource_SelectedIndexChanged, which lays out the exchange controls for that
                // choice.
                InitializeSourceCombo();
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "frmCashFlow_Load", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Clearing isCashFlowLoaded and the MDI reference lets a new instance be created next
        /// time. Focus then moves to the form SetFocusInMFForms returns, if there is one.
        /// </summary>
        private void frmCashFlow_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isCashFlowLoaded  = false;
                clsMain.gobjFrmMdi.gobjfrmCashFlow = null;
                Form form = null;
                form = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (form != null)
                {
                    form.Focus();
                }
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "frmCashFlow_FormClosed", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Any change to a filter clears the message and collapses the form, so results for the old
        /// filters stay hidden until Go is pressed again.
        /// </summary>
        private void cboAMCName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            try
            {
                this.Height = 110;
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "cboAMCName_SelectedIndexChanged", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Same reset as the AMC handler: the message is cleared and the form collapses to 110,
        /// hiding results for the old range. It runs on any value change, whether the user made it
        /// or code did.
        /// </summary>
        private void dtTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            try
            {
                this.Height = 110;
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "dtTimePickerFromDate_ValueChanged", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Same reset for the to date; it also runs when code sets the value.
        /// </summary>
        private void dtTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            try
            {
                this.Height = 110;
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "dtTimePickerToDate_ValueChanged", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// DISTRIBUTION hides the exchange controls and moves the search parameters left to the
        /// exchange label's position. EXCHANGE shows them, places the parameters 5 px right of the
        /// exchange combo and refills the exchange list. ALL leaves the layout as it was.
        /// </summary>
        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.lblErrMsg.Text = string.Empty;
                this.Height = 110;
                if ((this.cboSource.Text.Trim()) == "DISTRIBUTION")
                {
                    // Putting the parameters box at the exchange label's left edge closes the gap
                    // left by the hidden exchange controls; with the designer layout that is 187
                    // px.
                    this.gbSearchParam.Left = this.lblExch.Left;
                    this.lblExch.Visible = false;
                    this.cboExch.Visible = false;
                }
                else if ((this.cboSource.Text.Trim()) == "EXCHANGE")
                {
                    // With the designer layout this is 225 + 69 + 5 = 299 px.
                    this.gbSearchParam.Left = this.cboExch.Right + 5;
                    this.lblExch.Visible = true;
                    this.cboExch.Visible = true;
                    // The exchange list is rebuilt on every switch to EXCHANGE, so it follows the
                    // MF exchange flags as they are at that moment.
                    InitializeExchangeCombo();
                }
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "cboSource_SelectedIndexChanged", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Lists only BSE and NSE, each only when its MF flag is on. If no item is added, Items[0]
        /// throws, the exception is logged and the combo stays empty.
        /// </summary>
        private void InitializeExchangeCombo()
        {
            try
            {
                this.cboExch.Items.Clear();
                // DISTINCT with ORDER BY lists BSE before NSE, so BSE becomes the default choice
                // whenever its flag allows it.
                string QueryStr = "SELECT DISTINCT EXM_EXCH_ID FROM EXCH_MASTER order by EXM_EXCH_ID";
                DataTable Tbl = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQuery(QueryStr, " ", clsConstantsEnums.EnumGetConnectionString.CONSTR_BODBASE, clsConstantsEnums.EnumQueryOperationalMode.ONLINEQUERY);
                if (Tbl != null && Tbl.Rows.Count > 0)
                {
                    foreach (DataRow dr in Tbl.Rows)
                    {
                        if ((dr["EXM_EXCH_ID"].ToString()) == "BSE" && clsVariables.gblnBSEMF)
                        {
                            this.cboExch.Items.Add(dr["EXM_EXCH_ID"].ToString());
                        }
                        else if ((dr["EXM_EXCH_ID"].ToString()) == "NSE" && clsVariables.gblnNSEMF)
                        {
                            this.cboExch.Items.Add(dr["EXM_EXCH_ID"].ToString());
                        }
                    }
                    this.cboExch.Text = this.cboExch.Items[0].ToString();
                }
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "InitializeExchangeCombo", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// The options depend on user type. For OPERATOR_SPEEDEX_USER, DISTRIBUTION is offered when
        /// allowed, and NR clients get nothing more. Other clients also get EXCHANGE with either
        /// exchange privilege, plus ALL when distribution is allowed too. 'T' users always get
        /// EXCHANGE, DISTRIBUTION when allowed, and ALL once both exist. An empty list makes
        /// Items[0] throw, which is logged and leaves no source selected.
        /// </summary>
        private void InitializeSourceCombo()
        {
            try
            {
                this.cboSource.Items.Clear();
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gbDistributionAllowed)
                    {
                        this.cboSource.Items.Add("DISTRIBUTION");
                    }
                    if (clsBALCommon.gobjclsValidation.GetClientType(clsVariables.gstrClientId) != "NR")
                    {
                        if ((clsVariables.gstrMFNseClientPriv == "Y") || (clsVariables.gstrMFBseClientPriv == "Y"))
                        {
                            this.cboSource.Items.Add("EXCHANGE");
                        }
                        if (clsVariables.gbDistributionAllowed && ((clsVariables.gstrMFNseClientPriv == "Y") || (clsVariables.gstrMFBseClientPriv == "Y")))
                        {
                            this.cboSource.Items.Add("ALL");
                        }
                    }
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.cboSource.Items.Add("EXCHANGE");
                    if (clsVariables.gbDistributionAllowed)
                    {
                        this.cboSource.Items.Add("DISTRIBUTION");
                    }
                    if (this.cboSource.Items.Count > 1)
                    {
                        this.cboSource.Items.Add("ALL");
                    }
                }
                // The first item becomes the default. For 'T' users that is EXCHANGE, so the
                // exchange layout and the exchange list are set up at load.
                this.cboSource.Text = this.cboSource.Items[0].ToString();
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "InitializeSourceCombo", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Clears the error text on each edit, then looks up the typed client's type; an exception
        /// from that lookup is logged.
        /// </summary>
        private void txtClientID_TextChanged(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            try
            {
                string custType = clsBALCommon.gobjclsValidation.GetClientType(this.txtClientID.Text.Trim());
            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "txtClientID_TextChanged", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Opens the client list for 'T' users only. Any list already open is closed first, so just
        /// one is shown, prefilled with the typed id.
        /// </summary>
        private void txtClientID_DoubleClick(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    if (clsVariables.isClientListLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        clsVariables.isClientListLoaded = false;
                    }
                    // This second check also closes a list the MDI still holds when the loaded
                    // flag was already false.
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }
                    // After the two checks the reference is null unless a Close call threw, so
                    // each successful call builds a fresh list.
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.NORMAL);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = this.txtClientID.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception exception1)
                {
                    Exception exp = exception1;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "txtClientID_DoubleClick", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
                }
            }
        }

        /// <summary>
        /// Every key press replaces gobjfrmSelectList with a new, cleared instance. Down and
        /// Shift+F7 open the client list.
        /// </summary>
        private void txtClientID_KeyDown(object sender, KeyEventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelectList = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();
                if (e.KeyCode == Keys.Down)
                {
                    // Down reuses the double-click path, which does nothing for users other than
                    // 'T'.
                    this.txtClientID_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    // KeyCode excludes the modifier bits, so Ctrl+Shift+F7 and Alt+Shift+F7 also
                    // open the list.
                    this.txtClientID_DoubleClick(sender, e);
                }

            }
            catch (Exception exception1)
            {
                Exception exp = exception1;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "txtClientID_KeyDown", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Only letters, digits, '&amp;' and backspace reach the box; other typed characters are
        /// dropped.
        /// </summary>
        private void txtClientID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The C# escape \b puts a literal backspace character in the class, and each key is
            // tested as a one-character string. Letters that pass appear in capitals because the
            // designer sets upper-case character casing on the box.
            if (Regex.IsMatch(e.KeyChar.ToString(), "[A-Za-z0-9&\b]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This first runs on the socket's thread and re-posts itself to the UI thread with
        /// BeginInvoke. The wait loop in btnGo_Click pumps messages so the posted call can run.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string ClientId = string.Empty;
            try
            {
                // BeginInvoke returns at once, so the socket thread never blocks on the UI. The
                // queued call runs when btnGo_Click's loop or the normal message loop pumps
                // messages.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new RandomTokenResponse(this.ITS_Token_Received), new object[] { data });
                    return;
                }
                InteractiveStructure.RANDOM_TOKEN_GEN_RESP obj_temp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                // RawDeserialize maps the bytes from offset 0 onto the reply structure, and
                // Twiddle is called on that copy before any field is read.
                obj_temp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, obj_temp.GetType());
                obj_temp.Twiddle();
                // Replies for other sequence numbers are dropped without touching tokenRecieved,
                // so they do not end the wait.
                if (obj_temp.RespHeader.SeqNo == OrderSequenceNo)
                {
                    if (obj_temp.RespHeader.ErrorId == 0)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            ClientId = clsVariables.gstrClientId;
                        }
                        else
                        { 
                            ClientId = this.txtClientID.Text.Trim();
                        }
                        // A reply for a different client still ends the wait, but it leaves
                        // RandomTokenGen at 0 and sets the error text, which stops btnGo_Click.
                        if(new string(obj_temp.ClientId).Trim() == ClientId)
                        { 
                         lblErrMsg.Text = "";
                         tokenRecieved = true;
                         RandomTokenGen = obj_temp.Token;
                        }
                        else
                        {
                            lblErrMsg.Text = "Problem in token generation.Contact system admin.";
                            lblErrMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }
                    else
                    {
                        // A non-zero ErrorId ends the wait with this message; the reply's client
                        // and token fields are not read.
                        lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        lblErrMsg.Visible = true;
                        tokenRecieved = true;
                    }
                }

            }
            catch (Exception exception)
            {

                // Any exception here leaves tokenRecieved as it was. If the awaited reply fails to
                // parse, btnGo_Click waits until its time limit.
                Exception exp = exception;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGFOR_DELPHI, "frmCashFlow", "ITS_Token_Received", exp, "", clsConstantsEnums.EnumCriticality.CR_NORMAL, clsConstantsEnums.EnumRespOutputColor.COLOR_DEFAULT, "", clsConstantsEnums.EnumRequestType.MF_REQ);
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base Form dispose its
        /// controls and handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and the ten-column Spread sheet and wires the control and form
        /// event handlers. At load, Initialize_CashFlowSettings replaces the height, the column
        /// widths and the placeholder error text set here. The combos start empty until the fill
        /// methods run, and lblTitle keeps its placeholder text until a reply with rows arrives.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer3 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.gpSearch = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btnGo = new System.Windows.Forms.Button();
            this.gbSearchParam = new System.Windows.Forms.GroupBox();
            this.lblAMC = new System.Windows.Forms.Label();
            this.cboAMCName = new System.Windows.Forms.ComboBox();
            this.labelClient = new System.Windows.Forms.Label();
            this.lblToDate = new System.Windows.Forms.Label();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.dtTimePickerToDate = new System.Windows.Forms.DateTimePicker();
            this.lblFromdate = new System.Windows.Forms.Label();
            this.dtTimePickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpsprCashFlow = new FarPoint.Win.Spread.SheetView();
            this.gpSearch.SuspendLayout();
            this.gbSearchParam.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsprCashFlow)).BeginInit();
            this.SuspendLayout();
            // 
            // gpSearch
            // 
            this.gpSearch.Controls.Add(this.lblPassword);
            this.gpSearch.Controls.Add(this.txtPassword);
            this.gpSearch.Controls.Add(this.cboExch);
            this.gpSearch.Controls.Add(this.lblExch);
            this.gpSearch.Controls.Add(this.cboSource);
            this.gpSearch.Controls.Add(this.lblSource);
            this.gpSearch.Controls.Add(this.lblErrMsg);
            this.gpSearch.Controls.Add(this.btCancel);
            this.gpSearch.Controls.Add(this.btnGo);
            this.gpSearch.Controls.Add(this.gbSearchParam);
            this.gpSearch.Location = new System.Drawing.Point(2, -2);
            this.gpSearch.Name = "gpSearch";
            this.gpSearch.Size = new System.Drawing.Size(768, 73);
            this.gpSearch.TabIndex = 0;
            this.gpSearch.TabStop = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(485, 51);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 207;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(525, 47);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(85, 21);
            this.txtPassword.TabIndex = 6;
            this.txtPassword.Visible = false;
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(225, 17);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(69, 21);
            this.cboExch.TabIndex = 2;
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblExch.Location = new System.Drawing.Point(187, 21);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 23;
            this.lblExch.Text = "Exch";
            // 
            // cboSource
            // 
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(56, 17);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(129, 21);
            this.cboSource.TabIndex = 1;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSource.Location = new System.Drawing.Point(5, 21);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 21;
            this.lblSource.Text = "Source";
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(5, 51);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(41, 13);
            this.lblErrMsg.TabIndex = 20;
            this.lblErrMsg.Text = "label1";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btCancel.Location = new System.Drawing.Point(690, 46);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 22);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btnGo
            // 
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnGo.Location = new System.Drawing.Point(615, 46);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(70, 22);
            this.btnGo.TabIndex = 7;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // gbSearchParam
            // 
            this.gbSearchParam.Controls.Add(this.lblAMC);
            this.gbSearchParam.Controls.Add(this.cboAMCName);
            this.gbSearchParam.Controls.Add(this.labelClient);
            this.gbSearchParam.Controls.Add(this.lblToDate);
            this.gbSearchParam.Controls.Add(this.txtClientID);
            this.gbSearchParam.Controls.Add(this.dtTimePickerToDate);
            this.gbSearchParam.Controls.Add(this.lblFromdate);
            this.gbSearchParam.Controls.Add(this.dtTimePickerFromDate);
            this.gbSearchParam.Location = new System.Drawing.Point(296, 7);
            this.gbSearchParam.Name = "gbSearchParam";
            this.gbSearchParam.Size = new System.Drawing.Size(466, 35);
            this.gbSearchParam.TabIndex = 3;
            this.gbSearchParam.TabStop = false;
            // 
            // lblAMC
            // 
            this.lblAMC.AutoSize = true;
            this.lblAMC.Location = new System.Drawing.Point(2, 13);
            this.lblAMC.Name = "lblAMC";
            this.lblAMC.Size = new System.Drawing.Size(70, 13);
            this.lblAMC.TabIndex = 0;
            this.lblAMC.Text = "AMC Name";
            // 
            // cboAMCName
            // 
            this.cboAMCName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAMCName.FormattingEnabled = true;
            this.cboAMCName.Location = new System.Drawing.Point(76, 10);
            this.cboAMCName.Name = "cboAMCName";
            this.cboAMCName.Size = new System.Drawing.Size(215, 21);
            this.cboAMCName.TabIndex = 4;
            this.cboAMCName.SelectedIndexChanged += new System.EventHandler(this.cboAMCName_SelectedIndexChanged);
            // 
            // labelClient
            // 
            this.labelClient.AutoSize = true;
            this.labelClient.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.labelClient.Location = new System.Drawing.Point(293, 13);
            this.labelClient.Name = "labelClient";
            this.labelClient.Size = new System.Drawing.Size(58, 13);
            this.labelClient.TabIndex = 18;
            this.labelClient.Text = "Client ID";
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblToDate.Location = new System.Drawing.Point(560, 11);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.Size = new System.Drawing.Size(51, 13);
            this.lblToDate.TabIndex = 4;
            this.lblToDate.Text = "To Date";
            this.lblToDate.Visible = false;
            // 
            // txtClientID
            // 
            this.txtClientID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientID.Location = new System.Drawing.Point(356, 10);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(107, 21);
            this.txtClientID.TabIndex = 5;
            this.txtClientID.TextChanged += new System.EventHandler(this.txtClientID_TextChanged);
            this.txtClientID.DoubleClick += new System.EventHandler(this.txtClientID_DoubleClick);
            this.txtClientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientID_KeyDown);
            this.txtClientID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientID_KeyPress);
            // 
            // dtTimePickerToDate
            // 
            this.dtTimePickerToDate.CustomFormat = "dd MMM yyyy";
            this.dtTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimePickerToDate.Location = new System.Drawing.Point(628, 8);
            this.dtTimePickerToDate.Name = "dtTimePickerToDate";
            this.dtTimePickerToDate.Size = new System.Drawing.Size(102, 21);
            this.dtTimePickerToDate.TabIndex = 5;
            this.dtTimePickerToDate.Visible = false;
            this.dtTimePickerToDate.ValueChanged += new System.EventHandler(this.dtTimePickerToDate_ValueChanged);
            // 
            // lblFromdate
            // 
            this.lblFromdate.AutoSize = true;
            this.lblFromdate.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblFromdate.Location = new System.Drawing.Point(374, 11);
            this.lblFromdate.Name = "lblFromdate";
            this.lblFromdate.Size = new System.Drawing.Size(67, 13);
            this.lblFromdate.TabIndex = 2;
            this.lblFromdate.Text = "From Date";
            this.lblFromdate.Visible = false;
            // 
            // dtTimePickerFromDate
            // 
            this.dtTimePickerFromDate.CustomFormat = "dd MMM yyyy";
            this.dtTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimePickerFromDate.Location = new System.Drawing.Point(449, 8);
            this.dtTimePickerFromDate.Name = "dtTimePickerFromDate";
            this.dtTimePickerFromDate.Size = new System.Drawing.Size(108, 21);
            this.dtTimePickerFromDate.TabIndex = 3;
            this.dtTimePickerFromDate.Visible = false;
            this.dtTimePickerFromDate.ValueChanged += new System.EventHandler(this.dtTimePickerFromDate_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblTitle);
            this.groupBox2.Controls.Add(this.fpSpread1);
            this.groupBox2.Location = new System.Drawing.Point(3, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(767, 210);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(4, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(47, 13);
            this.lblTitle.TabIndex = 20;
            this.lblTitle.Text = "label1";
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            this.fpSpread1.BackColor = System.Drawing.Color.White;
            this.fpSpread1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.HorizontalScrollBar.Name = "";
            this.fpSpread1.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.fpSpread1.Location = new System.Drawing.Point(5, 27);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle1.BackColor = System.Drawing.SystemColors.Window;
            namedStyle1.CellType = generalCellType1;
            namedStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle1.Renderer = generalCellType1;
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.Locked = false;
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer1.Name = null;
            enhancedColumnHeaderRenderer1.NormalGridLineColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle2.Renderer = enhancedColumnHeaderRenderer1;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.Color.FromArgb(228, 236, 247);
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.Name = null;
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle3.Renderer = enhancedRowHeaderRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.Color.FromArgb(169, 196, 233);
            namedStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle4.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle4.Renderer = enhancedCornerRenderer1;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle5.BackColor = System.Drawing.Color.White;
            namedStyle5.CellType = generalCellType2;
            namedStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle5.Locked = false;
            namedStyle5.Renderer = generalCellType2;
            this.fpSpread1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsprCashFlow});
            this.fpSpread1.Size = new System.Drawing.Size(756, 179);
            namedStyle6.BackColor = System.Drawing.Color.Empty;
            namedStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle6.Locked = false;
            enhancedColumnHeaderRenderer2.ActiveBackgroundColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer2.Name = null;
            enhancedColumnHeaderRenderer2.NormalGridLineColor = System.Drawing.Color.White;
            enhancedColumnHeaderRenderer2.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle6.Renderer = enhancedColumnHeaderRenderer2;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle6;
            namedStyle7.BackColor = System.Drawing.Color.FromArgb(169, 196, 233);
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.Renderer = enhancedCornerRenderer2;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.CornerDefaultStyle = namedStyle7;
            namedStyle8.BackColor = System.Drawing.Color.White;
            namedStyle8.CellType = generalCellType3;
            namedStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle8.Locked = false;
            namedStyle8.Renderer = generalCellType3;
            spreadSkin1.DefaultStyle = namedStyle8;
            spreadSkin1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin2";
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(228, 236, 247);
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.Name = null;
            enhancedRowHeaderRenderer2.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle9.Renderer = enhancedRowHeaderRenderer2;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.RowHeaderDefaultStyle = namedStyle9;
            spreadSkin1.ScrollBarRenderer = enhancedScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSpread1.Skin = spreadSkin1;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5});
            this.fpSpread1.TabIndex = 2;
            this.fpSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpread1.VerticalScrollBar.Name = "";
            this.fpSpread1.VerticalScrollBar.Renderer = enhancedScrollBarRenderer3;
            // 
            // fpsprCashFlow
            // 
            this.fpsprCashFlow.Reset();
            this.fpsprCashFlow.SheetName = "Sheet1";
            this.fpsprCashFlow.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsprCashFlow.ColumnCount = 10;
            this.fpsprCashFlow.RowCount = 10;
            this.fpsprCashFlow.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(19, 32, 123), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(19, 32, 123), System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(224, 224, 224), System.Drawing.Color.Empty, false, false, false, false, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpsprCashFlow.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpsprCashFlow.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsprCashFlow.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpsprCashFlow.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsprCashFlow.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsprCashFlow.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsprCashFlow.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsprCashFlow.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsprCashFlow.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsprCashFlow.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsprCashFlow.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpsprCashFlow.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsprCashFlow.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsprCashFlow.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(19, 32, 123);
            this.fpsprCashFlow.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpsprCashFlow.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsprCashFlow.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpsprCashFlow.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsprCashFlow.Columns.Get(0).Width = 96F;
            this.fpsprCashFlow.Columns.Get(1).Width = 81F;
            this.fpsprCashFlow.Columns.Get(2).Width = 169F;
            this.fpsprCashFlow.Columns.Get(3).Width = 120F;
            this.fpsprCashFlow.Columns.Get(4).Width = 94F;
            this.fpsprCashFlow.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsprCashFlow.Columns.Get(6).Width = 95F;
            this.fpsprCashFlow.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpsprCashFlow.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.DefaultStyle.Locked = false;
            this.fpsprCashFlow.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsprCashFlow.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.FilterBar.DefaultStyle.Locked = false;
            this.fpsprCashFlow.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpsprCashFlow.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsprCashFlow.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsprCashFlow.FilterBarHeaderStyle.Locked = false;
            this.fpsprCashFlow.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpsprCashFlow.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsprCashFlow.GrayAreaBackColor = System.Drawing.Color.White;
            noPrinterPrintInfo1.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            noPrinterPrintInfo1.HardMarginX = 0F;
            noPrinterPrintInfo1.HardMarginY = 0F;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpsprCashFlow.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpsprCashFlow.PrintInfo.PdfQualityMode = System.Drawing.Drawing2D.QualityMode.Default;
            this.fpsprCashFlow.PrintInfo.PdfSecurity = null;
            this.fpsprCashFlow.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpsprCashFlow.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpsprCashFlow.Protect = true;
            this.fpsprCashFlow.RowHeader.Columns.Default.Resizable = false;
            this.fpsprCashFlow.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(19, 32, 123);
            this.fpsprCashFlow.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpsprCashFlow.RowHeader.DefaultStyle.Locked = false;
            this.fpsprCashFlow.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpsprCashFlow.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.RowHeader.Visible = false;
            this.fpsprCashFlow.SelectionBackColor = System.Drawing.Color.FromArgb(19, 32, 123);
            this.fpsprCashFlow.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(19, 32, 123);
            this.fpsprCashFlow.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpsprCashFlow.SheetCornerStyle.Locked = false;
            this.fpsprCashFlow.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpsprCashFlow.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsprCashFlow.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpsprCashFlow.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmCashFlow
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(772, 284);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gpSearch);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCashFlow";
            this.ShowInTaskbar = false;
            this.Text = "CashFlow";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCashFlow_FormClosed);
            this.Load += new System.EventHandler(this.frmCashFlow_Load);
            this.gpSearch.ResumeLayout(false);
            this.gpSearch.PerformLayout();
            this.gbSearchParam.ResumeLayout(false);
            this.gbSearchParam.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsprCashFlow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Runs a dividend-book query for one client over a date range and shows the result rows in a
 * Spread sheet. The Go handler checks the client ID and dates and builds a servlet URL. For some
 * organisation and check-flag combinations it first gets a one-time token over the socket layer:
 * it sends a request, then polls on the UI thread until ITS_Token_Received (marshalled through
 * BeginInvoke) sets the shared tokenRecieved flag. The reply string is split into rows by
 * ProcessResponse, which fills the sheet and grows or shrinks the form height. Load, Cancel and
 * FormClosed keep the shared MDI reference, the loaded flag and the form registry in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.IO;
using System.Net;
using System.Text;
using RaldeVia.MiraVex;
using System.Text.RegularExpressions;

namespace EvtaNo.BNCSUI
{
    public partial class frmDividendBookQuery : Form
    {
        /// <summary>
        /// Sequence number of the latest token request; ITS_Token_Received ignores any reply whose
        /// header SeqNo differs from it.
        /// </summary>
        short OrderSequenceNo;
        /// <summary>
        /// Token taken from a matching successful reply and sent as RT_TOKEN; reset to 0 before
        /// each request.
        /// </summary>
        long RandomTokenGen;
        /// <summary>
        /// Set to true by ITS_Token_Received for a matching reply, whether it succeeded or failed;
        /// the wait loop in btnGo_Click polls it.
        /// </summary>
        bool tokenRecieved = false;
        /// <summary>
        /// Base height when rows are shown; ProcessResponse adds 15, giving 230.
        /// </summary>
        int INCREASED_HEIGHT = 215;
        /// <summary>
        /// Base height for the collapsed form with no rows; every use adds 20, giving 95.
        /// </summary>
        int DECREASED_HEIGHT = 75;
        /// <summary>
        /// Socket layer that raises the token reply event; when null, as with the parameterless
        /// constructor, no handler is attached and a token wait runs to its 20 second limit.
        /// </summary>
        clsSocketLayer mobjMatrixSock = null;

        public frmDividendBookQuery()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the socket so that SubscribeEvents can attach the token handler later.
        /// </summary>
        public frmDividendBookQuery(clsSocketLayer socket)
        {
            this.mobjMatrixSock = socket;
            InitializeComponent();
        }

        #region Subscribe and Unsubscribe Events
        /// <summary>
        /// Attaches ITS_Token_Received to the socket's token reply event; btnGo_Click calls
        /// UnSubscribeEvents just before this so the handler is attached at most once.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmCashFlow", "SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }

        /// <summary>
        /// Detaches the token handler; removing a handler that is not attached does nothing, so it
        /// can be called before SubscribeEvents.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmCashFlow", "UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
        #endregion
        #region Control Events
        /// <summary>
        /// Registers the form, applies saved settings and position, sets client ID visibility by
        /// user type, collapses the form and prepares the sheet.
        /// </summary>
        private void frmDividendBookQuery_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is added to the shared dictionary and the stack only when its Name is
                // not already a key, so loading it again adds no duplicate entry.
                if (!RaldeVia.MiraVex.clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    RaldeVia.MiraVex.clsVariables.dictMFForms.Add(this.Name, this);
                    //Add in MFFormStack to track forms in Stack
                    RaldeVia.MiraVex.clsVariables.mfFormStack.Push(this);
                }

                // Get Setting from Config file
                Form tmpForm = this;
                // A local variable is needed because a ref argument cannot be this; the settings
                // call may act on the form through it.
                clsUICommon.GetFormSettings(ref tmpForm, clsConstantsEnums.EnumFormWindowType.UIFormMF);
                tmpForm = null;
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);
                // Traders type a client ID here. Operator users do not see the box, and their
                // client ID comes from the shared gstrClientId.
                if (clsBALCommon.gobjclsLogin.UserType == clsConstantsEnums.UserType_Trader)
                {
                    labelClient.Visible = true;
                    txtClientID.Visible = true;
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                {
                    labelClient.Visible = false;
                    txtClientID.Visible = false;
                }
                // Starts collapsed at 75 + 20 = 95 pixels, so the result sheet is hidden until a
                // response brings rows.
                Height = DECREASED_HEIGHT + 20;
                // For two organisation values the password label and box are turned on;
                // btnGo_Click then validates the password on the token path.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                InitialSpreadSetting();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "frmDividendBookQuery_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
        /// <summary>
        /// Sets selection behaviour, header labels and column widths for the ten result columns;
        /// the order of the labels must match the cell order that ProcessResponse writes.
        /// </summary>
        private void InitialSpreadSetting()
        {
            try
            {
                // Whole rows are selected, and several separate ranges may be selected at once.
                fpSprDividendSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                this.fpSprDividendSheet.RowHeader.Columns.Default.Resizable = false;
                this.fpSprDividendSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
                this.fpSprDividendSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;

                FarPoint.Win.Spread.CellType.CurrencyCellType dblCell = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                dblCell.DecimalPlaces = 4;
                dblCell.ShowCurrencySymbol = false;
                dblCell.MaximumValue = Convert.ToDecimal(1000e15);

                FarPoint.Win.Spread.CellType.CurrencyCellType dblCellDsgrAmt = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                dblCellDsgrAmt.DecimalPlaces = 2;
                dblCellDsgrAmt.ShowCurrencySymbol = false;
                dblCellDsgrAmt.MaximumValue = Convert.ToDecimal(1000e15);

                // Column order: AMC Id, Scheme Id, fund category, sub category, dividend per unit,
                // date, units, gross dividend, amount invested, average price.
                this.fpSprDividendSheet.SetColumnLabel(0, 0, "AMC Id");
                this.fpSprDividendSheet.SetColumnLabel(0, 1, "Scheme Id");
                this.fpSprDividendSheet.SetColumnLabel(0, 2, "Fund Category");
                this.fpSprDividendSheet.SetColumnLabel(0, 3, "Sub Category");
                this.fpSprDividendSheet.SetColumnLabel(0, 4, "Last Dividend/Units");
                this.fpSprDividendSheet.SetColumnLabel(0, 5, "Last Dividend Date");
                this.fpSprDividendSheet.SetColumnLabel(0, 6, "Units");
                this.fpSprDividendSheet.SetColumnLabel(0, 7, "Gross Dividend");
                this.fpSprDividendSheet.SetColumnLabel(0, 8, "Amount Invested");
                this.fpSprDividendSheet.SetColumnLabel(0, 9, "Average Trade Price");

                fpSprDividendSheet.Columns[1].Width = 110;
                fpSprDividendSheet.Columns[2].Width = 100;
                fpSprDividendSheet.Columns[3].Width = 130;
                fpSprDividendSheet.Columns[5].Width = 130;
                fpSprDividendSheet.Columns[0].Width = 100;
                fpSprDividendSheet.Columns[4].Width = 130;
                fpSprDividendSheet.Columns[6].Width = 70;
                fpSprDividendSheet.Columns[8].Width = 120;
                fpSprDividendSheet.Columns[9].Width = 140;
                fpSprDividendSheet.Columns[7].Width = 100;
                fpSprDividend.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "InitialSpreadSetting", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
        /// <summary>
        /// Validates input, builds the servlet URL (getting a token first when the organisation and
        /// check flags call for it), sends the request and passes any non-empty reply to
        /// ProcessResponse.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                string strURL = string.Empty;
                string strRetFromURLComm = string.Empty;
                string reqClientID = string.Empty;
                bool bTokenInURL = false;

                // Only traders must give a client ID. It must be non-blank and pass
                // ClientValidation, or the error label shows and nothing is sent.
                if (clsBALCommon.gobjclsLogin.UserType == clsConstantsEnums.UserType_Trader)
                {
                    if (txtClientID.Text.Trim() == string.Empty)
                    {
                        lblError.Visible = true;
                        lblError.Text = "ClientID cannot be blank";
                        return;
                    }
                    if (clsBALCommon.gobjclsFunction.ClientValidation(txtClientID.Text.Trim()) == false)
                    {
                        lblError.Visible = true;
                        lblError.Text = "Invalid ClientID";
                        return;
                    }
                }
                // A from date later than the to date is rejected; equal dates are allowed, giving
                // a one-day range.
                if (Convert.ToDateTime(dtTimePickerFromDate.Value.Date) > Convert.ToDateTime(dtTimePickerToDate.Value.Date))
                {
                    lblError.Visible = true;
                    lblError.Text = "Invalid Date Selected.";
                    return;
                }
                else
                {
                    lblError.Visible = false;
                }
                // The quoted '/' gives a literal slash whatever the culture's date separator is,
                // so 5 March 2024 becomes "03/05/2024".
                string fromdate = "{0:MM'/'dd'/'yyyy}";
                string fDate = string.Format(fromdate, dtTimePickerFromDate.Value.Date);
                string todate = "{0:MM'/'dd'/'yyyy}";
                string tDate = string.Format(todate, dtTimePickerToDate.Value.Date);
                // The trader's ID is stored in the shared gstrClientId, which both URL branches
                // read.
                if (clsBALCommon.gobjclsLogin.UserType == clsConstantsEnums.UserType_Trader)
                {
                    clsVariables.gstrClientId = this.txtClientID.Text.Trim();
                }


                // for public and selective check from MF No Transaction window
                #region for NORBENO Trader(AMC), PublicNetReq for Transaction
                if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO") || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                {
                    /// Validate Password Check
                    if (clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true) == false)
                    {
                        txtPassword.Focus();
                        return;
                    }
                    /// Token Generation Start 
                    UnSubscribeEvents();
                    // Detach then attach, so repeated Go clicks do not stack handlers and the
                    // reply is handled once.
                    SubscribeEvents();
                    // Clearing the flag and token first means a reply left over from an earlier
                    // request cannot end this wait early.
                    tokenRecieved = false;
                    RandomTokenGen = 0;
                    // The reply is matched to this request through this number, checked in
                    // ITS_Token_Received.
                    OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                    
                    // Operators send the shared client ID and traders send the text box value;
                    // ITS_Token_Received picks the same source when it compares the ID in the
                    // reply.
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        reqClientID = RaldeVia.MiraVex.clsVariables.gstrClientId;
                    }
                    else
                    {
                        reqClientID = this.txtClientID.Text.Trim();
                    }

                    // The token request bytes are built for this client and sequence number, then
                    // sent through the MDI form's connection.
                    Byte[] arrBytes = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(reqClientID, OrderSequenceNo);
                    clsMain.gobjFrmMdi.SendDataToOrs(arrBytes);
                    // Busy-waits up to 20000 ms. DoEvents lets the UI thread run the BeginInvoke
                    // call queued by ITS_Token_Received; without it the flag could never change.
                    // The loop also ends if the form is disposed meanwhile.
                    DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                    while (tokenRecieved != true && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(1);
                    }
                    // The handler is detached whether a token arrived or not, so a late reply does
                    // not touch this form.
                    UnSubscribeEvents();
                    // Timeout: the error text is set only if the form still exists, and no URL is
                    // sent.
                    if (!tokenRecieved)
                    {
                        if (!this.IsDisposed) lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        return;
                    }
                    // A matched reply with an error or a client mismatch sets a non-empty error
                    // text, while success clears it. Any text left here stops the request.
                    if (lblError.Text != string.Empty)
                    {
                        return;
                    }
                    // Operator and trader URLs differ only in terminalType. Both carry the date
                    // range, the login ID and the token as RT_TOKEN.
                    if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "&terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&transactionType=DividendBook&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientId=" + clsVariables.gstrClientId + "&fromDate=" + fDate + "&toDate=" + tDate + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString();
                    }
                    else
                        strURL = clsVariables.gsUnitHoldServlet + "&terminalType=TWS&transactionType=DividendBook&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientId=" + clsVariables.gstrClientId + "&fromDate=" + fDate + "&toDate=" + tDate + "&userId=" + clsBALCommon.gobjclsVariable.LoginID + "&RT_TOKEN=" + RandomTokenGen.ToString();
                    // For the listed organisation values, the whole URL is UTF-8 encoded, then
                    // Base64 encoded, and passed as PublicNetReq on the servlet base, with a FwdTo
                    // prefix for one of them.
                    if (clsVariables.gstrOrganisation == "NORBENO")
                        strURL = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp" + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strURL));
                    else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        strURL = clsVariables.gsUnitHoldServlet + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strURL));
                    // Marks that the URL carries the token, so the log below writes only the
                    // servlet base and not the full URL.
                    bTokenInURL = true;
                }
                #endregion
                else
                {
                    // Path with no token: a plain query string with no password check, user ID or
                    // RT_TOKEN.
                    if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        strURL = clsVariables.gsUnitHoldServlet + "&terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL + "&transactionType=DividendBook&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientid=" + clsVariables.gstrClientId + "&fromDate=" + fDate + "&toDate=" + tDate;
                    }
                    else
                        strURL = clsVariables.gsUnitHoldServlet + "&terminalType=TWS&transactionType=DividendBook&channel=" + clsBALCommon.gobjclsLogin.UserType + "&clientid=" + clsVariables.gstrClientId + "&fromDate=" + fDate + "&toDate=" + tDate;
                }

                // No URL is logged for user type 'W'.
                if ('W' != clsBALCommon.gobjclsLogin.UserType)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "URL : " + (bTokenInURL ? clsVariables.gsUnitHoldServlet : strURL));
                }

                // Sends the URL through the shared online-hold helper with an empty second
                // argument. An empty or null reply leaves the sheet and error label as they were.
                strRetFromURLComm = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strURL, "");
                
                if (string.IsNullOrEmpty(strRetFromURLComm) == false)
                {
                    ProcessResponse(strRetFromURLComm);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "btnGo_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }


        /// <summary>
        /// Posts the URL directly and passes the whole response body to ProcessResponse. The
        /// timeout is 20000 ms or 70000 ms depending on the organisation value, and the library
        /// default otherwise.
        /// </summary>
        private void DividendBookReq(string strURL)
        {
            try
            {
                WebRequest myWebRequest = WebRequest.Create(strURL);
                myWebRequest.Method = "POST";
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    myWebRequest.Timeout = 20000;
                }
                else if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    myWebRequest.Timeout = 70000;
                }


                // The using blocks close the response, the stream and the reader, even when
                // parsing throws.
                using (WebResponse myWebResponse = (HttpWebResponse)myWebRequest.GetResponse())
                {
                    using (Stream ResponseStream = myWebResponse.GetResponseStream())
                    {
                        using (StreamReader Reader = new StreamReader(ResponseStream))
                        {
                            string response = Reader.ReadToEnd();
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "Response of Dividend book from ITS " + response, null);
                            ProcessResponse(response);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "DividendBookReq", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }


        /// <summary>
        /// Parses a pipe-separated reply into sheet rows. Each row is a set of comma-separated
        /// fields inside the third pipe field. The form is sized up when rows are found and
        /// collapsed with "No Data Found." otherwise.
        /// </summary>
        private void ProcessResponse(string resp)
        {
            // Declared outside the loop, so a row with blank gross dividend or blank or
            // non-positive units shows the value from the last row that had one, or 0.00 if none
            // did.
            double price = 0;
            try
            {
                // A blank or whitespace reply shows "No data found." and leaves the sheet as it
                // was; a null reply throws and is logged.
                if (resp == string.Empty || resp.Trim() == string.Empty)
                {
                    lblError.Visible = true;
                    lblError.Text = "No data found.";
                    return;
                }

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "Dividend Book response from ITS:  " + resp, null);

                
                // Row separators such as "],[" or "], [" are all turned into one ']', then the
                // first two characters are dropped. The reply needs at least three pipe fields, or
                // indexing throws and is logged.
                string[] response = resp.Split('|');
                string resp3 = response[2].Replace("],[", "]").Replace("], [", "]").Replace("] , [", "]").Replace("] ,[", "]").Remove(0, 2);
                // Four characters or fewer means no rows. Longer text loses its last four
                // characters before it is split on ']'.
                if (resp3.Length > 4)
                {
                    string resp4 = resp3.Remove(resp3.Length - 4);
                    string[] resp5 = resp4.Split(']');
                    // The first piece is blanked, so the loop below skips it like any other empty
                    // piece.
                    resp5[0] = string.Empty;

                    FarPoint.Win.Spread.CellType.CurrencyCellType dblCell = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                    dblCell.DecimalPlaces = 4;
                    dblCell.ShowCurrencySymbol = false;
                    dblCell.MaximumValue = Convert.ToDecimal(1000e15);

                    FarPoint.Win.Spread.CellType.CurrencyCellType dblCellDsgrAmt = new FarPoint.Win.Spread.CellType.CurrencyCellType();
                    dblCellDsgrAmt.DecimalPlaces = 2;
                    dblCellDsgrAmt.ShowCurrencySymbol = false;
                    dblCellDsgrAmt.MaximumValue = Convert.ToDecimal(1000e15);

                    // Rows are cleared through the shared MDI reference, which must point to this
                    // form, while cells are filled through this.
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.fpSprDividendSheet.Rows.Clear();
                    // One more row than pieces. Since empty pieces write nothing, some rows at the
                    // end stay blank: 3 pieces give 4 rows, and at most 2 are filled.
                    clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.fpSprDividendSheet.RowCount = resp5.Length + 1;

                    // Rows are only written when the text left after trimming the end is not
                    // blank.
                    if (resp4.Trim() != string.Empty)
                    {
                        this.Height = INCREASED_HEIGHT + 15;
                        this.Text = "Dividend Book for client " + clsVariables.gstrClientId + " as on " + string.Format("{0:dd' 'MMM' 'yyyy}", System.DateTime.Now.Date);
                        // Separate from the piece index, so skipped empty pieces leave no gaps in
                        // the sheet.
                        int rows = 0;
                        foreach (string str in resp5)
                        {
                            if (!string.IsNullOrEmpty(str))
                            {
                                string[] strP1 = str.Split(',');
                                // Dividend per unit = gross dividend (field 7) / units (field 4).
                                // For example, 150 and 100 give 1.5, shown as "1.50".
                                if (strP1[7].ToString() != string.Empty && strP1[4].ToString() != string.Empty && Convert.ToDouble(strP1[4].ToString()) > 0)
                                {
                                    price = Convert.ToDouble(strP1[7].ToString()) / Convert.ToDouble(strP1[4].ToString());
                                }


                                // Each piece needs at least 12 comma fields, since field 11 is
                                // read. A shorter piece throws, and the catch logs it, keeping any
                                // rows already written.
                                fpSprDividendSheet.Cells[rows, 0].Text = strP1[2].ToString();
                                fpSprDividendSheet.Cells[rows, 1].Text = strP1[0].ToString();
                                fpSprDividendSheet.Cells[rows, 2].Text = strP1[10].ToString();
                                fpSprDividendSheet.Cells[rows, 3].Text = strP1[11].ToString();
                                fpSprDividendSheet.Cells[rows, 4].Text = price.ToString("0.00");
                                fpSprDividendSheet.Cells[rows, 5].Text = strP1[1].ToString();
                                fpSprDividendSheet.Cells[rows, 6].Text = strP1[4].ToString();
                                fpSprDividendSheet.Cells[rows, 7].Text = strP1[7].ToString();
                                fpSprDividendSheet.Cells[rows, 8].Text = strP1[5].ToString();
                                fpSprDividendSheet.Cells[rows, 9].Text = strP1[6].ToString();

                                // Units use the four-decimal currency cell and the amount columns
                                // use the two-decimal one, both without a currency symbol.
                                fpSprDividendSheet.Cells[rows, 6].CellType = dblCell;
                                fpSprDividendSheet.Cells[rows, 4].CellType = dblCellDsgrAmt;
                                fpSprDividendSheet.Cells[rows, 7].CellType = dblCellDsgrAmt;
                                fpSprDividendSheet.Cells[rows, 8].CellType = dblCellDsgrAmt;
                                fpSprDividendSheet.Cells[rows, 9].CellType = dblCellDsgrAmt;
                                rows = rows + 1;
                            }
                        }
                    }
                    else
                    {
                        // Collapses to 95 pixels and shows the no-data message, as the branch
                        // below does too.
                        this.Height = DECREASED_HEIGHT + 20;
                        lblError.Visible = true;
                        lblError.Text = "No Data Found.";
                    }

                }
                else
                {
                    this.Height = DECREASED_HEIGHT + 20;
                    lblError.Visible = true;
                    lblError.Text = "No Data Found.";
                }               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "ProcessResponse", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
        /// <summary>
        /// Closes the form through the shared MDI reference, then clears the loaded flag and the
        /// reference; FormClosed does the same clearing again.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmDividendBookQuery.Close();
                RaldeVia.MiraVex.clsVariables.isDividendBookQueryLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmDividendBookQuery = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "btCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
       
        /// <summary>
        /// Any date change clears the error and collapses the form to 95 pixels, hiding the rows
        /// from the previous query.
        /// </summary>
        private void dtTimePickerFromDate_ValueChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            try
            {
                this.Height = DECREASED_HEIGHT + 20;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "dtTimePickerFromDate_ValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }

        private void dtTimePickerToDate_ValueChanged(object sender, EventArgs e)
        {
            lblError.Text = string.Empty;
            try
            {
                this.Height = DECREASED_HEIGHT + 20;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "dtTimePickerToDate_ValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }

        /// <summary>
        /// Clears the shared reference and loaded flag, however the form was closed, so another
        /// instance can be opened.
        /// </summary>
        private void frmDividendBookQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmDividendBookQuery = null;
                RaldeVia.MiraVex.clsVariables.isDividendBookQueryLoaded = false;

                // Set Focus On Some Other WIndow 
                Form tWindow = null;
                // The shared helper picks another MF form to focus, if there is one.
                tWindow = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (tWindow != null)
                {
                    tWindow.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "frmDividendBookQuery_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }

        private void frmDividendBookQuery_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Clears the error on each edit and runs the client type lookup on the trimmed text.
        /// </summary>
        private void txtClientID_TextChanged(object sender, EventArgs e)
        {
            this.lblError.Text = string.Empty;
            try
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsValidation.GetClientType(this.txtClientID.Text.Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "txtClientID_TextChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }

        /// <summary>
        /// For traders only, opens a new client list window, first closing any open one, with this
        /// form's ID prefilled.
        /// </summary>
        private void txtClientID_DoubleClick(object sender, EventArgs e)
        {
            this.lblError.Text = string.Empty;
            if (clsBALCommon.gobjclsLogin.UserType == clsConstantsEnums.UserType_Trader)
            {
                try
                {
                    // The loaded flag and the reference are both checked, so a window tracked by
                    // either one is closed before a new one is made.
                    if (RaldeVia.MiraVex.clsVariables.isClientListLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        RaldeVia.MiraVex.clsVariables.isClientListLoaded = false;
                    }

                    if(clsMain.gobjFrmMdi.gobjfrmClientListMF != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }

                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new EvtaNo.BNCSUI.frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                        // Marks the list as opened from the dividend book, and prefills it with
                        // the current client ID.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(clsConstantsEnums.EnumGetClientID.DividendBook);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientID.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        RaldeVia.MiraVex.clsVariables.isClientListLoaded = true;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "txtClientID_DoubleClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
                }
            }
        }

        /// <summary>
        /// On every key press, creates a fresh select list owned by the MDI form and clears its
        /// items. Down or Shift+F7 opens the client list through the double-click handler.
        /// </summary>
        private void txtClientID_KeyDown(object sender, KeyEventArgs e)
        {
            this.lblError.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelectList = new EvtaNo.BNCSUI.frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();
                if (e.KeyCode == Keys.Down)
                {
                    txtClientID_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    txtClientID_DoubleClick(sender, e);
                }              
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "txtClientID_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
        /// <summary>
        /// Allows only letters, digits, '&amp;' and backspace (\x08); setting Handled for any other
        /// character stops it from reaching the box.
        /// </summary>
        private void txtClientID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&\x08]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Handles the token reply from the socket layer. On the UI thread it deserialises the
        /// reply, matches it to the pending request and sets the flag, the token and the error text
        /// that btnGo_Click reads after its wait.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strReqClientID = string.Empty;
            try
            {
                // Called from another thread, it queues itself on the UI thread with BeginInvoke
                // and returns at once. The wait loop's DoEvents lets that queued call run.
                if (this.InvokeRequired)
                {
                    RandomTokenResponse1 objNetResp = new RandomTokenResponse1(ITS_Token_Received);

                    this.BeginInvoke(objNetResp, new Object[] { data });
                    return;
                }

                // The raw bytes are deserialised from offset 0 into the reply structure, then
                // Twiddle is applied before any field is read.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP objRandomTokenResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                objRandomTokenResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)RaldeVia.MiraVex.clsVariables.RawDeserialize(data, 0, objRandomTokenResp.GetType());
                objRandomTokenResp.Twiddle();

                // A reply for another sequence number is ignored, and the wait goes on.
                if (objRandomTokenResp.RespHeader.SeqNo == this.OrderSequenceNo)
                {
                    // ErrorId 0 means success; any other value sets an error and still ends the
                    // wait.
                    if (objRandomTokenResp.RespHeader.ErrorId == 0)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            strReqClientID = RaldeVia.MiraVex.clsVariables.gstrClientId;
                        }
                        else
                        {
                            strReqClientID = txtClientID.Text.Trim();
                        }

                        // The client ID in the reply, trimmed, must equal the ID this form sent. A
                        // mismatch ends the wait with an error and no token.
                        if (new string(objRandomTokenResp.ClientId).Trim() != strReqClientID)
                        {
                            lblError.Text = "Problem in token generation.Contact system admin.";
                            lblError.Visible = true;
                            tokenRecieved = true;
                        }
                        else
                        {
                            lblError.Text = "";
                            tokenRecieved = true;
                            // Only this branch stores a token, and the cleared error text lets
                            // btnGo_Click go on to build the URL.
                            RandomTokenGen = objRandomTokenResp.Token;
                        }
                    }
                    else
                    {                        
                        lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        lblError.Visible = true;
                        tokenRecieved = true;                        
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Transaction, "frmDividendBookQuery", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Method);
            }
        }
        #endregion
    }
}

/*
 * Shows a read-only grid of either the orders placed for a quick SIP basket or that basket's trail
 * of changes, as returned by the ITS servlet. A constructor picks the mode from the request type,
 * builds a query string from the basket parameters and the logged-in user, and stores the
 * servlet's reply in Response. The Load handler then prepares the matching grid and parses that
 * stored reply, so the request has to be sent before the form loads. The reply is split on '|'
 * into records and on ',' into fields, which are placed into columns by fixed position. In trail
 * mode the Changes flag of the current row enables or disables View Changes, which opens the
 * order-entry form in view-changes mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public class frmQuickSIPRequestOrders : Form
    {
        /// <summary>
        /// Selects the mode for the whole form; every branch in InitializeSpread, PopulateData and
        /// SetFocus tests it against the view-order and view-trail values.
        /// </summary>
        public clsConstantsEnums.EnumSIPRequestType SIPType;
        /// <summary>
        /// Basket parameters the form was opened with; BasketRefID goes into the request and the
        /// whole object is passed on by View Changes.
        /// </summary>
        private RaldeVia.MiraVex.QuickSIPParameters QuickSipParameters;
        /// <summary>
        /// Raw servlet reply kept between the constructor's request and the Load handler's parsing;
        /// it is reset to empty before each send, so a failed send leaves it empty.
        /// </summary>
        private string Response = string.Empty;
        public bool isITSResReceived;
        /// <summary>
        /// Grid number formats created in InitializeSpread: whole numbers for quantities, two
        /// decimals for amounts.
        /// </summary>
        private FarPoint.Win.Spread.CellType.NumberCellType QtyFormat;
        private FarPoint.Win.Spread.CellType.NumberCellType AmountFormat;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnViewChanges;
        private FarPoint.Win.Spread.FpSpread fpsSIPReqTrails;
        private FarPoint.Win.Spread.SheetView fpsSIPReqTrailsSheet;
        private FarPoint.Win.Spread.FpSpread fpsSIPReqOrders;
        private FarPoint.Win.Spread.SheetView fpsSIPReqOrdersSheet;
        private System.Windows.Forms.Label lblErrMsg;

        /// <summary>
        /// Retun the Trail ID 
        /// </summary>
        public string TrailID
        {
            get { return Trailid; }
            set { Trailid = value; }
        }
        private string Trailid;

        public string TrailDate
        {
            get { return Traildate; }
            set { Traildate = value; }
        }
        private string Traildate;
        /// <summary>
        /// Column labels for the order grid; PopulateData finds columns through Columns[label], so
        /// these strings must match the labels on the sheet.
        /// </summary>
        private const string colDateTime = "Date Time";
        private const string colInternalOrNo = "Internal Order No.";
        private const string colExchangeOrdNo = "Exchange Order No.";
        private const string colExchange = "Exchange";
        private const string colSymbol = "Symbol";
        private const string colCompany = "Company";
        private const string colQtyValue = "Qty/Value";
        private const string colStatus = "Status";
        private const string colRemark = "Remark";

        /// <summary>
        /// Field positions inside one comma-separated order record. The highest index is 14, so an
        /// order record needs at least 15 fields to fill a row completely.
        /// </summary>
        private const int ITS_ORD_DATE = 0;
        private const int ITS_ORD_INTERNAL_NO = 1;
        private const int ITS_ORD_EXTERNAL_NO = 3;
        private const int ITS_ORD_EXCH = 6;
        private const int ITS_ORD_SYMBOL = 5;
        private const int ITS_ORD_QTY_VALUE = 7;
        private const int ITS_ORD_STATUS = 13;
        private const int ITS_ORD_REMARK = 14;

        /// <summary>
        /// Column labels for the trail grid, also looked up by label in PopulateData and in the
        /// cell handlers.
        /// </summary>
        private const string colOperationDate = "Operation Date";
        private const string colBasketName = "Basket Name";
        private const string colRefNo = "Reference No.";
        private const string colSIPType = "SIP Type";
        private const string colFrequency = "Frequency";
        private const string colPeriod = "Period";
        private const string colStartDate = "Start Date";
        private const string colUpperCap = "Upper Cap Limit";        
        private const string colChanges = "Changes";        
        private const string colTrailID = "Trail ID";
        
        /// <summary>
        /// Field positions inside one comma-separated trail record; index 10 is the highest, so a
        /// trail record needs at least 11 fields.
        /// </summary>
        private const int ITS_TRL_OPERATION_DATE = 0;
        private const int ITS_TRL_BASKET_NAME = 1;
        private const int ITS_TRL_REF_NO = 2;
        private const int ITS_TRL_TYPE = 3;
        private const int ITS_TRL_FREQUENCY = 4;
        private const int ITS_TRL_PERIOD = 5;
        private const int ITS_TRL_START_DATE = 6;
        private const int ITS_TRL_UPPER_CAP = 7;
        private const int ITS_TRL_STATUS = 8;
        private const int ITS_TRL_TRAILID = 9;
        private const int ITS_TRL_CHANGE = 10;


        /// <summary>
        /// Adds the composited extended window style, which makes Windows paint the form and its
        /// child controls together off-screen, reducing flicker when the grids redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                (new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }


        /// <summary>
        /// Builds the controls only; no request is sent, so Response stays empty and the Load
        /// handler shows the interfacing error message.
        /// </summary>
        public frmQuickSIPRequestOrders()
        {
            InitializeComponent();
        }
        #region

        /// <summary>
        /// Sends the request without a token. Caption and client are chosen by user type: for type
        /// 'T' the client comes from the basket parameters, trimmed, and is shown in the caption;
        /// for other users the global client id is used. Any exception is logged and the form is
        /// still created.
        /// </summary>
        public frmQuickSIPRequestOrders(RaldeVia.MiraVex.QuickSIPParameters QuickSipParameters, RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType SIPTypeParam)
        {
            try
            {

                InitializeComponent();
                this.QuickSipParameters = QuickSipParameters;
                string clientId = string.Empty;

                SIPType = SIPTypeParam;
                // Order mode asks the servlet for order details and hides View Changes, since only
                // trails carry a change flag.
                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewOrder)
                {
                    this.Text = "Order Details for " + QuickSipParameters.BasketName;
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        this.Text = "Order Details of " + QuickSipParameters.BasketName + " for Client " + QuickSipParameters.ClientId;
                        clientId = QuickSipParameters.ClientId.Trim();
                    }
                    else
                    {
                        clientId = clsVariables.gstrClientId;
                    }
                    // Runs before Load, which parses the Response this call stores.
                    SendOrdersTrailsRequest("ViewOrderDetail", clientId);
                    btnViewChanges.Visible = false;
                }
                else if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewTrail)
                {
                    this.Text = "Trail Details for " + QuickSipParameters.BasketName;
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        this.Text = "Trail Details of " + QuickSipParameters.BasketName + " for Client " + QuickSipParameters.ClientId;
                        clientId = QuickSipParameters.ClientId.Trim();
                    }
                    else
                    {
                        clientId = clsVariables.gstrClientId;
                    }
                    SendOrdersTrailsRequest("ViewPreviousTrail", clientId);
                    btnViewChanges.Visible = true;

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "frmQuickSIPRequestOrders", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Opens the form and sends the request together with the given token.
        /// </summary>
        /// <param name="QuickSipParameters"></param>
        /// <param name="SIPTypeParam"></param>
        /// <param name="lnToken"></param>
        public frmQuickSIPRequestOrders(RaldeVia.MiraVex.QuickSIPParameters QuickSipParameters, RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType SIPTypeParam, long lnToken)
        {
            try
            {
                InitializeComponent();
                this.QuickSipParameters = QuickSipParameters;
              
                string clientId = string.Empty;

                SIPType = SIPTypeParam;
                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewOrder)
                {
                    this.Text = "Order Details for " + QuickSipParameters.BasketName;
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        this.Text = "Order Details of " + QuickSipParameters.BasketName + " for Client " + QuickSipParameters.ClientId;
                        clientId = QuickSipParameters.ClientId.Trim();
                    }
                    else
                    {
                        clientId = clsVariables.gstrClientId;
                    }
                    SendOrdersTrailsRequest("ViewOrderDetail", lnToken,clientId);
                    btnViewChanges.Visible = false;
                }
                else if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewTrail)
                {
                    this.Text = "Trail Details for " + QuickSipParameters.BasketName;
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        this.Text = "Trail Details of " + QuickSipParameters.BasketName + " for Client " + QuickSipParameters.ClientId;
                        clientId = QuickSipParameters.ClientId.Trim();
                    }
                    else
                    {
                        clientId = clsVariables.gstrClientId;
                    }
                    SendOrdersTrailsRequest("ViewPreviousTrail", lnToken,clientId);
                    btnViewChanges.Visible = true;

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "frmQuickSIPRequestOrders", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion
        /// <summary>
        /// Applies the shared small-window settings, centres the form, prepares the grid for the
        /// current mode and only then parses the reply stored by the constructor; the grid must be
        /// set up first because PopulateData appends rows to it.
        /// </summary>
        private void frmQuickSIPRequestOrders_Load(object sender, EventArgs e)
        {
            try
            {
                Form objForm;
                objForm = this;
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.Small);
                
               SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CenterScreen);

                InitializeSpread();
                ProcessResp(Response);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "frmQuickSIPRequestOrders_Load", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Shows only the grid for the current mode, since both occupy the same area, loads its
        /// saved column layout and starts it with 10 rows. With any other SIPType neither block
        /// runs and the grid visibility set by the designer stays in place.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {

                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewOrder)
                {
                    fpsSIPReqOrders.Visible = true;
                    fpsSIPReqTrails.Visible = false;

                    SettingsManager.LoadFarPointColumnSettting(fpsSIPReqOrdersSheet, "SIPRequestOrders");
                    fpsSIPReqOrders.AllowColumnMove = false;
                    fpsSIPReqOrdersSheet.RowCount = 10;
                }

                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewTrail)
                {
                    fpsSIPReqOrders.Visible = false;
                    fpsSIPReqTrails.Visible = true;
                    // Starts View Changes disabled as "NA"; the EnterCell and LeaveCell handlers
                    // switch it on once a row whose Changes cell is "1" becomes current.
                    btnViewChanges.Text = "NA";
                    btnViewChanges.Enabled = false;
                    SettingsManager.LoadFarPointColumnSettting(fpsSIPReqTrailsSheet, "QuickSIPRequestTrails");
                    fpsSIPReqTrails.AllowColumnMove = false;
                    fpsSIPReqTrailsSheet.RowCount = 10;
                }
                // Amount cells allow two decimals up to 999999999999.99; quantity cells allow no
                // decimals.
                AmountFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
                AmountFormat.DecimalPlaces = 2;
                AmountFormat.MaximumValue = 999999999999.99;

                QtyFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
                QtyFormat.DecimalPlaces = 0;
                QtyFormat.MaximumValue = 99999999999999;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Builds the request without a token: servlet base followed by terminal type (operator
        /// terminal constant for operator users, otherwise "TWS"), client, channel (the user type),
        /// basket reference and formName, which also serves as the transaction type. The reply from
        /// OnlineHoldReqResp is kept in Response for the Load handler.
        /// </summary>
        public void SendOrdersTrailsRequest(string formName, string clientId)
        {
            try
            {
                // Cleared first so that if building or sending throws, Response is empty and
                // ProcessResp reports the interfacing problem instead of parsing an older reply.
                Response = string.Empty;
                string inrequest = string.Empty;
                inrequest = clsVariables.gsITSSIPServlet + "&terminaltype=" + (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&clientId=" + clientId + "&channel=" + clsBALCommon.gobjclsLogin.UserType + "&ordrefid=" + QuickSipParameters.BasketRefID.ToString() + "&formName=" + formName.Trim() + "&transactiontype=" + formName.Trim() + "&clientId=" + clientId;
                // The wait message stays until ProcessResp clears it on load.
                lblErrMsg.Text = "Retrieving Changes, Please wait...";

                Response = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(inrequest, "");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "SendOrdersTrailsRequest", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Token variant: sends the terminal type under three parameter names and adds RT_TOKEN.
        /// For some organisation values the whole query string is UTF-8 encoded, Base64 encoded and
        /// sent as PublicNetReq after the servlet base, in most of those cases with FwdTo=BankDp in
        /// front; any other organisation sends the plain query.
        /// </summary>
        public void SendOrdersTrailsRequest(string formName,long lnToken, string clientId)
        {
            try
            {
                Response = string.Empty;
                string inrequest = string.Empty;
                inrequest = clsVariables.gsITSSIPServlet + "&terminalType=" + (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") +
                    "&terminaltype=" + (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") +                   
                    "&terminal=" + (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS")+
                    "&clientId=" + clientId.Trim() + 
                    "&channel=" + clsBALCommon.gobjclsLogin.UserType +
                    "&ordrefid=" + QuickSipParameters.BasketRefID.ToString() + 
                    "&formName=" + formName.Trim() + 
                    "&transactiontype=" + formName.Trim() + 
                    "&clientId=" + clientId+
                    "&RT_TOKEN="+lnToken;

                if ("NORBENO".Equals(clsVariables.gstrOrganisation))
                {
                    // The inner request still starts with the servlet base, so after decoding the
                    // full original request string is recovered.
                    inrequest = clsVariables.gsITSSIPServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(inrequest));
                }
                else if ("AXIS".Equals(clsVariables.gstrOrganisation))
                {
                    inrequest = clsVariables.gsITSSIPServlet + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(inrequest));
                }
                else if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation))
                {
                    inrequest = clsVariables.gsITSSIPServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(inrequest));
                }
                lblErrMsg.Text = "Retrieving Changes, Please wait...";

               Response = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(inrequest, "");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "SendOrdersTrailsRequest", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Parses the stored reply. The first '|' segment is skipped as a header and each later
        /// segment is one record passed to PopulateData. For example, "H|r1|r2" adds two rows,
        /// while a reply without any '|' shows "No data found".
        /// </summary>
        private void ProcessResp(string RspStr)
        {
            try
            {
                lblErrMsg.Text = "";
                // The reply is logged before the null check; concatenating a null string in C#
                // gives an empty text, so this line does not throw on null.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders:ProcessBankResp Response from ITS:" + RspStr, "");
                if (RspStr == null)
                    return;

                char[] delimiter = { '|' };
                String[] sResp = RspStr.Split(delimiter);
                // Re-enables the SIP request book's controls, if that form is open, before the
                // reply is checked, so they are restored even when the reply is empty or has no
                // records.
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestBook != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSipRequestBook.EnableDisableControls(true, true);
                }
                // Checked before the length test because splitting an empty string gives one
                // element, which would otherwise be reported as "No data found".
                if (RspStr == string.Empty)
                {
                    lblErrMsg.Text = "There is some problem in interfacing with the ITS Servlet.";
                    return;
                }
                else if (sResp.Length == 1)
                {
                    lblErrMsg.Text = "No data found";
                    return;
                }

                for (int i = 0; i < sResp.Length; i++)
                {
                    if (i != 0)
                        PopulateData(sResp[i]);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "ProcessBankResp", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Appends one record as a new row of the grid for the current mode. Too few fields make an
        /// index throw; the exception is logged and the row stays partly filled. Any other SIPType
        /// adds nothing.
        /// </summary>
        private void PopulateData(string record)
        {
            string[] strResp;
            string SIPStatus = string.Empty;
            try
            {
                char[] delimiter = {','};
                strResp = record.Split(delimiter);

                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewOrder)
                {
                    // Writes at the first row after the last non-empty one and grows the sheet by
                    // one each time. Starting from 10 blank rows, the first record goes to row 0
                    // and RowCount becomes 11, so a blank row always stays below the data.
                    int nRow = fpsSIPReqOrdersSheet.NonEmptyRowCount;
                    fpsSIPReqOrdersSheet.RowCount++;
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colDateTime].Index].Text = strResp[ITS_ORD_DATE].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colInternalOrNo].Index].Text = strResp[ITS_ORD_INTERNAL_NO].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colExchangeOrdNo].Index].Text = strResp[ITS_ORD_EXTERNAL_NO].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colExchange].Index].Text = strResp[ITS_ORD_EXCH].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colSymbol].Index].Text = strResp[ITS_ORD_SYMBOL].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colQtyValue].Index].Text = strResp[ITS_ORD_QTY_VALUE].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colStatus].Index].Text = strResp[ITS_ORD_STATUS].ToString();
                    fpsSIPReqOrdersSheet.Cells[nRow, fpsSIPReqOrdersSheet.Columns[colRemark].Index].Text = strResp[ITS_ORD_REMARK].ToString();
                }
                else if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewTrail)
                {
                    
                    int nRow = fpsSIPReqTrailsSheet.NonEmptyRowCount;
                    fpsSIPReqTrailsSheet.RowCount++;
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colOperationDate].Index].Text = strResp[ITS_TRL_OPERATION_DATE].ToString();
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colBasketName].Index].Text = strResp[ITS_TRL_BASKET_NAME].ToString();
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colRefNo].Index].Text = strResp[ITS_TRL_REF_NO].ToString();
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colSIPType].Index].Text = strResp[ITS_TRL_TYPE].ToString();
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colFrequency].Index].Text = strResp[ITS_TRL_FREQUENCY].ToString();
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colPeriod].Index].Text = strResp[ITS_TRL_PERIOD].ToString();
                    // An empty start date leaves the cell blank; otherwise the text is parsed with
                    // Convert.ToDateTime, so it must be in a form the current culture accepts, and
                    // it is shown as day-month-year.
                    if (strResp[ITS_TRL_START_DATE].ToString() != string.Empty)
                    {
                        fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colStartDate].Index].Text = Convert.ToDateTime(strResp[ITS_TRL_START_DATE]).ToString("dd-MM-yyyy");
                    }
                    // Trails of the "AMOUNT" type show "NA" as the upper cap; every other type
                    // shows the field as sent.
                    if (strResp[ITS_TRL_TYPE].ToString() == "AMOUNT")
                    {
                        fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colUpperCap].Index].Text = "NA";
                    }
                    else
                    {
                        fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colUpperCap].Index].Text = strResp[ITS_TRL_UPPER_CAP].ToString();
                    }
                    // A change flag of "M" is stored as "0" and every other value as "1"; the cell
                    // handlers treat "0" or an empty cell as having no changes to view.
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colChanges].Index].Text = (strResp[ITS_TRL_CHANGE].ToString()=="M") ? "0" : "1";                    
                    // Single-letter status codes are mapped to words; any other code leaves the
                    // status cell empty, because SIPStatus starts empty on every call.
                    switch (strResp[ITS_TRL_STATUS].ToString())
                    {
                        case "A":
                            SIPStatus = "ACTIVE";
                            break;
                        case "P":
                            SIPStatus = "PAUSED";
                            break;
                        case "X":
                            SIPStatus = "CLOSED";
                            break;
                        case "D":
                            SIPStatus = "CANCELLED";
                            break;
                    }
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colStatus].Index].Text = SIPStatus;
                    fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colTrailID].Index].Text = strResp[ITS_TRL_TRAILID].ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "PopulateData", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Brings the form to the front, has the MDI parent release it, closes it and clears the
        /// parent's reference. Closing also raises FormClosed, which releases the form and clears
        /// that reference again.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                Close();
                clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// Requires a reference number in the active trail row, then closes any open quick SIP
        /// order-entry form and opens a new one in view-changes mode. It passes the parameters this
        /// form was opened with, not values read from the selected row. The button is disabled
        /// while this runs and re-enabled afterwards, but an exception leaves it disabled.
        /// </summary>
        private void btnViewChanges_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
                int activerow = fpsSIPReqTrailsSheet.ActiveRowIndex;
                if (fpsSIPReqTrailsSheet.Cells[activerow, fpsSIPReqTrailsSheet.Columns[colRefNo].Index].Text == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }
                btnViewChanges.Enabled = false;
                if (clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry.UnloadForm();
                    clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry = null;
                }
                clsMain.gobjFrmMdi.LoadQuickSIPOrderEntry(QuickSipParameters, clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewChanges);
                btnViewChanges.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "btnViewChanges_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);               
            }
        }

        /// <summary>
        /// Re-enables View Changes only when the button is visible, which is trail mode; in order
        /// mode it stays hidden and untouched.
        /// </summary>
        public void EnableDisableControl()
        {
            if (btnViewChanges.Visible)
            {
                btnViewChanges.Enabled = true;
            }
        }
        /// <summary>
        /// Also runs when the form is closed another way, so the MDI parent always releases the
        /// form and drops its reference.
        /// </summary>
        private void frmQuickSIPRequestOrders_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmQuickSipRequestOrders = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "frmQuickSIPRequestOrders_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Sets View Changes from the Changes cell of the active row: "0" or empty gives a disabled
        /// "NA" button, any other value enables "&amp;View Changes".
        /// </summary>
        private void fpsSIPReqTrails_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            try
            {
                string changes = string.Empty;
                changes = fpsSIPReqTrailsSheet.Cells[fpsSIPReqTrailsSheet.ActiveRowIndex, fpsSIPReqTrailsSheet.Columns[colChanges].Index].Text;
                if (changes == "0" || changes == string.Empty)
                {
                    btnViewChanges.Text = "NA";
                    btnViewChanges.Enabled = false;
                }
                else
                {
                    btnViewChanges.Text = "&View Changes";
                    btnViewChanges.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "fpsSIPReqTrails_EnterCell", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Uses e.NewRow, the row the cursor is moving to, so the button state matches the
        /// destination row rather than the row being left; the ActiveRowIndex read just before is
        /// replaced.
        /// </summary>
        private void fpsSIPReqTrails_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
            try
            {
                string changes = string.Empty;
                int nRow = fpsSIPReqTrailsSheet.ActiveRowIndex;
                nRow = e.NewRow;
                changes = fpsSIPReqTrailsSheet.Cells[nRow, fpsSIPReqTrailsSheet.Columns[colChanges].Index].Text;
                if (changes == "0" || changes == string.Empty)
                {
                    btnViewChanges.Text = "NA";
                    btnViewChanges.Enabled = false;
                }
                else
                {
                    btnViewChanges.Text = "&View Changes";
                    btnViewChanges.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "fpsSIPReqTrails_LeaveCell", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Sets the control focus with the first row.
        /// </summary>
        public void SetFocus()
        {
            // Selects the whole first row of the visible grid only when it holds data, then gives
            // focus to Close so Esc and Enter keys act on the form.
            try
            {
                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewOrder)
                {
                    if (fpsSIPReqOrdersSheet.NonEmptyRowCount > 0)
                    {
                        fpsSIPReqOrdersSheet.AddSelection(0, 0, 1, fpsSIPReqOrdersSheet.Columns.Count);
                    }

                }

                if (SIPType == clsConstantsEnums.EnumSIPRequestType.EnumQuickSIPViewTrail)
                {
                    if (fpsSIPReqTrailsSheet.NonEmptyRowCount > 0)
                    {
                        fpsSIPReqTrailsSheet.AddSelection(0, 0, 1, fpsSIPReqTrailsSheet.Columns.Count);
                    }
                }
                btnClose.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FormLog, "frmQuickSIPRequestOrders", "SetFocus", ex, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Disposes the designer component container if there is one, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both grids share one area with only one shown per mode. Close is the
        /// cancel button and View Changes the accept button, so Esc and Enter trigger them. The
        /// control box is hidden, so the form closes through Close or code. Load and FormClosed are
        /// wired here, together with the trail grid's cell handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.btnViewChanges = new System.Windows.Forms.Button();
            this.fpsSIPReqTrails = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPReqTrailsSheet = new FarPoint.Win.Spread.SheetView();
            this.fpsSIPReqOrders = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPReqOrdersSheet = new FarPoint.Win.Spread.SheetView();
            this.lblErrMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrailsSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrdersSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(632, 188);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 25);
            this.btnClose.TabIndex = 129;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnViewChanges
            // 
            this.btnViewChanges.Location = new System.Drawing.Point(521, 188);
            this.btnViewChanges.Name = "btnViewChanges";
            this.btnViewChanges.Size = new System.Drawing.Size(99, 25);
            this.btnViewChanges.TabIndex = 128;
            this.btnViewChanges.Text = "&View Changes";
            this.btnViewChanges.UseVisualStyleBackColor = true;
            this.btnViewChanges.Click += new System.EventHandler(this.btnViewChanges_Click);
            // 
            // fpsSIPReqTrails
            // 
            this.fpsSIPReqTrails.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsSIPReqTrails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPReqTrails.Location = new System.Drawing.Point(1, 2);
            this.fpsSIPReqTrails.Name = "fpsSIPReqTrails";
            this.fpsSIPReqTrails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPReqTrailsSheet});
            this.fpsSIPReqTrails.Size = new System.Drawing.Size(719, 181);
            this.fpsSIPReqTrails.TabIndex = 130;
            this.fpsSIPReqTrails.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpsSIPReqTrails_LeaveCell);
            this.fpsSIPReqTrails.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpsSIPReqTrails_EnterCell);
            // 
            // fpsSIPReqTrailsSheet
            // 
            this.fpsSIPReqTrailsSheet.Reset();
            this.fpsSIPReqTrailsSheet.SheetName = "Sheet1";
            this.fpsSIPReqTrailsSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPReqTrailsSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPReqTrailsSheet.Rows.Default.Height = 18F;
            this.fpsSIPReqTrailsSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpsSIPReqOrders
            // 
            this.fpsSIPReqOrders.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsSIPReqOrders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPReqOrders.Location = new System.Drawing.Point(2, 2);
            this.fpsSIPReqOrders.Name = "fpsSIPReqOrders";
            this.fpsSIPReqOrders.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPReqOrdersSheet});
            this.fpsSIPReqOrders.Size = new System.Drawing.Size(719, 181);
            this.fpsSIPReqOrders.TabIndex = 132;
            // 
            // fpsSIPReqOrdersSheet
            // 
            this.fpsSIPReqOrdersSheet.Reset();
            this.fpsSIPReqOrdersSheet.SheetName = "Sheet1";
            this.fpsSIPReqOrdersSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPReqOrdersSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsSIPReqOrdersSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPReqOrdersSheet.RowHeader.Visible = false;
            this.fpsSIPReqOrdersSheet.Rows.Default.Height = 18F;
            this.fpsSIPReqOrdersSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(71, 194);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 131;
            // 
            // frmQuickSIPRequestOrders
            // 
            this.AcceptButton = this.btnViewChanges;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(719, 215);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnViewChanges);
            this.Controls.Add(this.fpsSIPReqTrails);
            this.Controls.Add(this.fpsSIPReqOrders);
            this.Controls.Add(this.lblErrMsg);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.HelpButton = true;
            this.Name = "frmQuickSIPRequestOrders";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Quick SIP Request Orders";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQuickSIPRequestOrders_FormClosed);
            this.Load += new System.EventHandler(this.frmQuickSIPRequestOrders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrailsSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrdersSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows the order or trail history of one SIP basket in a grid, using one synchronous request to
 * an online servlet. A constructor picks the client id and request type and sends the request at
 * once, keeping the raw reply in Response. The Load handler then sets up the grid and parses that
 * reply, so grid setup always runs before any row is written. The reply is split into records on
 * '|' and into fields on ','; each record becomes one appended grid row. In trail mode, the change
 * flag on the active row switches View Changes on or off, and the button opens the details view
 * for the selected trail.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPRequestOrders : Form
    {
        /// <summary>
        /// Decides which grid is shown, which request is sent and how each record is parsed. Only
        /// ViewOrder and ViewTrail lead to any work.
        /// </summary>
        public RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType SIPType;
        private RaldeVia.MiraVex.SIPParameters SIPParameters;
        /// <summary>
        /// Holds the raw reply from the constructor's request until Load processes it. It is reset
        /// to empty at the start of each request, so a failed request leaves it empty and Load
        /// skips parsing.
        /// </summary>
        string Response = string.Empty;
        public bool isITSResReceived;

        #region Column Constants

        /// <summary>
        /// The ITS_ORD_* values are field positions within one comma-separated order record, not
        /// grid columns. The highest used is 14, so an order record needs at least 15 fields.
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
        /// The ITS_TRL_* values are field positions within one trail record, so a trail record
        /// needs at least 11 fields. ITS_TRL_CHANGE (10) is also used as the starting row count of
        /// both grids.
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
        /// Grid columns are looked up through these strings, not by position, so the column
        /// settings loaded for each sheet must define columns under these exact names.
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

        private const string colOperationDate = "Operation Date";
        private const string colBasketName = "Basket Name";
        private const string colRefNo = "Reference No.";
        private const string colSIPType = "SIP Type";
        private const string colFrequency = "Frequency";
        private const string colPeriod = "Period(Month)";
        private const string colStartDate = "Start Date";
        private const string colUpperCap = "Upper Cap Limit";
        private const string colChanges = "Changes";
        private const string colTrailID = "Trail ID";
        #endregion

        /// <summary>
        /// Created in InitializeSpread. Amounts keep two decimals and quantities none.
        /// </summary>
        private FarPoint.Win.Spread.CellType.NumberCellType QtyFormat;
        private FarPoint.Win.Spread.CellType.NumberCellType AmountFormat;
        string Trailid;
        string Traildate;


        protected override CreateParams CreateParams
        {
            // Demands the UnmanagedCode permission before the window parameters are read. Without
            // that permission the demand throws, which stops the form's window from being created.
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // With the composited style, Windows paints the form and its child controls
                // together using double buffering. This reduces flicker while the grids redraw.
                cp.ExStyle = cp.ExStyle | 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// TrailDate and TrailID hold the selected row's values only while LoadSIPRequestDetails
        /// runs in btnViewChanges_Click. They are reset to empty right after that call, so anything
        /// that reads them must do so during that call.
        /// </summary>
        public string TrailDate
        {
            get { return Traildate; }
            set { Traildate = value; }
        }
        public string TrailID
        {
            get { return Trailid; }
            set { Trailid = value; }
        }

        public frmSIPRequestOrders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The request is sent here, before the form loads, and its reply waits in Response until
        /// Load. For a 'T' user type the client id comes from the basket parameters and is trimmed.
        /// For any other user type it comes from the global client id. The title and the View
        /// Changes visibility depend on whether this is an order view or a trail view.
        /// </summary>
        public frmSIPRequestOrders(ref RaldeVia.MiraVex.SIPParameters sipParm, RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType SIPTypeParam)
        {
            InitializeComponent();
            this.SIPParameters = sipParm;
            SIPType = SIPTypeParam;
            string clientId = string.Empty;

            // The order view hides View Changes because that button only works with the trail
            // grid.
            if (SIPType == RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType.ViewOrder)
            {
                #region Set Text & clientId
                this.Text = "Order Details for " + this.SIPParameters.BasketName;
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.Text = "Order Details of " + this.SIPParameters.BasketName + "for Client " + this.SIPParameters.ClientId;
                    clientId = this.SIPParameters.ClientId.Trim();
                }
                else
                    clientId = RaldeVia.MiraVex.clsVariables.gstrClientId;
                #endregion

                SendOrdersTrailsRequest("ViewOrderDetail", clientId);
                btnViewChanges.Visible = false;
            }
            // The trail view shows View Changes. InitializeSpread starts it disabled, and entering
            // a row with changes enables it.
            if (SIPType == RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType.ViewTrail)
            {
                #region Set Text & clientId
                this.Text = "Trail Details for " + SIPParameters.BasketName;
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.Text = "Trail Details of " + SIPParameters.BasketName + "for Client " + SIPParameters.ClientId;
                    clientId = SIPParameters.ClientId.Trim();
                }
                else
                    clientId = RaldeVia.MiraVex.clsVariables.gstrClientId;
                #endregion

                SendOrdersTrailsRequest("ViewPreviousTrail", clientId);
                btnViewChanges.Visible = true;
            }
        }

        /// <summary>
        /// Same flow as the constructor above, but it uses the overload that adds lnToken to the
        /// request as RT_TOKEN.
        /// </summary>
        public frmSIPRequestOrders(ref RaldeVia.MiraVex.SIPParameters sipParm, clsConstantsEnums.EnumSIPRequestType SIPTypeParam, long lnToken)
        {
            InitializeComponent();

            this.SIPParameters = sipParm;
            SIPType = SIPTypeParam;

            string clientId = string.Empty;
            // If Request is from View Orders
            if (SIPType == RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType.ViewOrder)
            {
                #region Set Text & clientId
                this.Text = "Order Details for " + this.SIPParameters.BasketName;
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.Text = "Order Details of " + this.SIPParameters.BasketName + "for Client " + this.SIPParameters.ClientId;
                    clientId = this.SIPParameters.ClientId.Trim();
                }
                else
                    clientId = RaldeVia.MiraVex.clsVariables.gstrClientId;
                #endregion

                SendOrdersTrailsRequest("ViewOrderDetail", lnToken, clientId);
                btnViewChanges.Visible = false;
            }
            // If Request is from View Trails 
            if (SIPType == RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType.ViewTrail)
            {
                #region Set Text & clientId
                this.Text = "Trail Details for " + SIPParameters.BasketName;
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    this.Text = "Trail Details of " + SIPParameters.BasketName + "for Client " + SIPParameters.ClientId;
                    clientId = SIPParameters.ClientId.Trim();
                }
                else
                    clientId = RaldeVia.MiraVex.clsVariables.gstrClientId;
                #endregion
                SendOrdersTrailsRequest("ViewPreviousTrail", lnToken, clientId);
                btnViewChanges.Visible = true;
            }
        }

        /// <summary>
        /// Runs after a constructor has already filled Response. The grid is set up first because
        /// PopulateData writes into the columns that InitializeSpread loads. An empty reply is
        /// skipped, so no "No data found" message appears in that case.
        /// </summary>
        private void frmSIPRequestOrders_Load(object sender, System.EventArgs e)
        {
            try
            {
                Form f = this;
                clsUICommon.GetFormSettings(ref f, clsConstantsEnums.EnumFormWindowType.NonTradingWindow);
                SettingsManager.SetFormPosition(this, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Left);

                InitializeSpread();

                if (!string.IsNullOrEmpty(Response))
                {
                    ProcessResp(Response);
                }

            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestBook", "frmSIPRequestBook_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }

        /// <summary>
        /// Shows only the grid that matches SIPType and loads its saved column layout. It then
        /// pre-sizes that grid to ITS_TRL_CHANGE (10) empty rows. PopulateData fills these rows
        /// from the top and adds one row per record.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                if (SIPType == clsConstantsEnums.EnumSIPRequestType.ViewOrder)
                {
                    this.fpsSIPReqOrders.Visible = true;
                    this.fpsSIPReqTrails.Visible = false;

                    SettingsManager.LoadFarPointColumnSettting(fpsSIPReqOrdersSheet, "SIPRequestOrders");
                    fpsSIPReqOrders.AllowColumnMove = false;
                    fpsSIPReqOrdersSheet.RowCount = ITS_TRL_CHANGE;
                }
                if (SIPType == clsConstantsEnums.EnumSIPRequestType.ViewTrail)
                {
                    this.fpsSIPReqOrders.Visible = false;
                    this.fpsSIPReqTrails.Visible = true;

                    // The trail grid starts with View Changes disabled and labelled NA until the
                    // EnterCell or LeaveCell handlers check the row's change flag.
                    btnViewChanges.Text = "NA";
                    btnViewChanges.Enabled = false;

                    SettingsManager.LoadFarPointColumnSettting(fpsSIPReqTrailsSheet, "SIPRequestTrails");
                    fpsSIPReqTrails.AllowColumnMove = false;

                    fpsSIPReqTrailsSheet.RowCount = ITS_TRL_CHANGE;

                }
                // Amounts are capped at 999999999999.99 with two decimals. Quantities are capped
                // at 99999999999999 with no decimals.
                AmountFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
                AmountFormat.DecimalPlaces = 2;
                AmountFormat.MaximumValue = 999999999999.99;

                QtyFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
                QtyFormat.DecimalPlaces = 0;
                QtyFormat.MaximumValue = 99999999999999;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }
        /// <summary>
        /// Builds the query by appending parameters to the servlet base string and waits for the
        /// reply synchronously. The terminal type is the operator terminal when the login user type
        /// equals the operator user constant, and "TWS" otherwise. clientId is appended twice, and
        /// formName is sent as both formName and transactiontype. On an exception, Response stays
        /// empty.
        /// </summary>
        public void SendOrdersTrailsRequest(string formName, string clientId)
        {
            try
            {
                Response = string.Empty;
                string requestStr = string.Empty;

                requestStr = RaldeVia.MiraVex.clsVariables.gsITSSIPServlet + "&terminaltype=" + (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&clientId=" + clientId + "&channel=" + RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType + "&ordrefid=" + SIPParameters.BasketRefID + "&formName=" + formName.Trim() + "&transactiontype=" + formName.Trim() + "&clientId=" + clientId;
                lblErrMsg.Text = "Retrieving Changes, Please wait...";
                // The full URL is logged for every user type except 'W'.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != 'W')
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "URL " + requestStr);

                Response = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.OnlineHoldReqResp(requestStr, System.String.Empty);
                lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "SendOrdersTrailsRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }
        /// <summary>
        /// Like the overload above, but it sends the terminal value under three parameter names and
        /// adds RT_TOKEN. For some organisation values it wraps the request before sending it.
        /// </summary>
        public void SendOrdersTrailsRequest(string formName, long lnToken, string clientId)
        {
            try
            {
                Response = string.Empty;
                string requestStr = string.Empty;

                requestStr = RaldeVia.MiraVex.clsVariables.gsITSSIPServlet + "&terminalType=" + (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&terminaltype=" + (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&terminal=" + (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL : "TWS") + "&clientId=" + clientId.Trim() + "&channel=" + RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType + "&ordrefid=" + SIPParameters.BasketRefID + "&formName=" + formName.Trim() + "&transactiontype=" + formName.Trim() + "&clientId=" + clientId + "&RT_TOKEN=" + lnToken;

                // The URL is logged before any wrapping, so the log shows the plain query and not
                // its Base64 form.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType != 'W')
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestDetails", "URL " + requestStr);

                // For the listed organisation values, the whole built URL is UTF-8 encoded to
                // Base64 and sent as the PublicNetReq parameter on the servlet base. Some groups
                // also add FwdTo=BankDp. Any other organisation sends the plain URL.
                if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO")
                { requestStr = RaldeVia.MiraVex.clsVariables.gsITSSIPServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(requestStr.ToString())); }
                else if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS")
                { requestStr = RaldeVia.MiraVex.clsVariables.gsITSSIPServlet + "PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(requestStr.ToString())); }
                else if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "LANNELIA" || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR")
                { requestStr = RaldeVia.MiraVex.clsVariables.gsITSSIPServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(requestStr.ToString())); }

                lblErrMsg.Text = "Retrieving Changes, Please wait...";
                Response = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.OnlineHoldReqResp(requestStr, System.String.Empty);
                lblErrMsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "SendOrdersTrailsRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }
        /// <summary>
        /// Re-enables the request book's controls before checking the reply, so this happens even
        /// for a null reply. The reply is split on '|' and segment 0 is never shown. For example,
        /// "H|r1|r2" gives three segments, so rows are built from "r1" and "r2".
        /// </summary>
        private void ProcessResp(string RspStr)
        {
            try
            {
                lblErrMsg.Text = "";
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestBook != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSipRequestBook.EnableDisableControls(true, true);
                }
                if (RspStr == null)
                {
                    return;
                }

                string[] strArray;
                strArray = RspStr.Split(new char[] { '|' }); //Split the Input Value
                // A reply with no '|' gives one segment, so there are no records to show and the
                // user sees "No data found".
                if (strArray.Length == 1)
                {
                    lblErrMsg.Text = "No data found";
                    return;
                }
                for (int LineCount = 0; LineCount < strArray.Length; LineCount++)
                {
                    if (LineCount != 0)
                        PopulateData(strArray[LineCount]);
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "ProcessBankResp", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }
        /// <summary>
        /// Appends one record to the visible grid. An exception is logged and the rest of the
        /// record is skipped. RowCount is raised before any cell is written, so a record that fails
        /// to parse still adds a row.
        /// </summary>
        private void PopulateData(string record)
        {
            string[] strArray;
            string orderStatus = string.Empty;
            try
            {
                strArray = record.Split(new char[] { ',' }); //Split the Input Value
                int RowIndex;
                if (SIPType == RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType.ViewOrder)
                {
                    // The next free row is the count of non-empty rows. For example, the first
                    // record sees 0 on the 10 pre-sized rows, writes row 0 and grows RowCount to
                    // 11. This relies on earlier rows having content.
                    RowIndex = fpsSIPReqOrdersSheet.NonEmptyRowCount;

                    fpsSIPReqOrdersSheet.RowCount = fpsSIPReqOrdersSheet.RowCount + 1;
                    // Fields are taken out of order: the exchange is field 6 and the symbol is
                    // field 5. Fields 2, 4 and 8 to 12 are not shown.
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colDateTime].Index].Text = strArray[ITS_ORD_DATE].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colInternalOrNo].Index].Text = strArray[ITS_ORD_INTERNAL_NO].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colExchangeOrdNo].Index].Text = strArray[ITS_ORD_EXTERNAL_NO].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colExchange].Index].Text = strArray[ITS_ORD_EXCH].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colSymbol].Index].Text = strArray[ITS_ORD_SYMBOL].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colQtyValue].Index].Text = strArray[ITS_ORD_QTY_VALUE].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colStatus].Index].Text = strArray[ITS_ORD_STATUS].ToString();
                    fpsSIPReqOrdersSheet.Cells[RowIndex, fpsSIPReqOrdersSheet.Columns[colRemark].Index].Text = strArray[ITS_ORD_REMARK].ToString();
                }
                else if (SIPType == RaldeVia.MiraVex.clsConstantsEnums.EnumSIPRequestType.ViewTrail)
                {
                    RowIndex = fpsSIPReqTrailsSheet.NonEmptyRowCount;

                    fpsSIPReqTrailsSheet.RowCount = fpsSIPReqTrailsSheet.RowCount + 1;
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colOperationDate].Index].Text = strArray[ITS_TRL_OPERATION_DATE].ToString();
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colBasketName].Index].Text = strArray[ITS_TRL_BASKET_NAME].ToString();
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colRefNo].Index].Text = strArray[ITS_TRL_REF_NO].ToString();
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colSIPType].Index].Text = strArray[ITS_TRL_TYPE].ToString();
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colFrequency].Index].Text = strArray[ITS_TRL_FREQUENCY].ToString();
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colPeriod].Index].Text = strArray[ITS_TRL_PERIOD].ToString();

                    #region Change For Backward Client Compatability
                    // An empty start date leaves its cell blank. Any other value is parsed by
                    // Convert.ToDateTime using the current culture and shown as dd-MM-yyyy, so a
                    // value that cannot be parsed throws and ends this record.
                    if (strArray[ITS_TRL_START_DATE].ToString() != System.String.Empty)
                    {
                        fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colStartDate].Index].Text = System.Convert.ToDateTime(strArray[ITS_TRL_START_DATE]).ToString("dd-MM-yyyy");
                    }
                    // An AMOUNT type shows NA as its upper cap. Any other type shows field 7 as it
                    // arrives.
                    if (strArray[ITS_TRL_TYPE].ToString() == "AMOUNT")
                    {
                        fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colUpperCap].Index].Text = "NA";
                    }
                    else
                        fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colUpperCap].Index].Text = strArray[ITS_TRL_UPPER_CAP].ToString();
                    #endregion

                    // Only a change code of exactly "M" stores "0". Any other value stores "1".
                    // The cell handlers disable View Changes for "0" or an empty cell.
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colChanges].Index].Text = strArray[ITS_TRL_CHANGE].ToString() == "M" ? "0" : "1";
                    // Status codes map to words. Any other code leaves orderStatus empty, because
                    // it starts empty on each call, so the status cell is blanked.
                    switch (strArray[ITS_TRL_STATUS].ToString())
                    {
                        case "A":
                            orderStatus = "ACTIVE"; break;
                        case "P":
                            orderStatus = "PAUSED"; break;
                        case "X":
                            orderStatus = "CLOSED"; break;
                        case "D":
                            orderStatus = "CANCELLED"; break;
                    }
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colStatus].Index].Text = orderStatus;
                    fpsSIPReqTrailsSheet.Cells[RowIndex, fpsSIPReqTrailsSheet.Columns[colTrailID].Index].Text = strArray[ITS_TRL_TRAILID].ToString();
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            UnloadForm();
        }
        /// <summary>
        /// Releases the form from the MDI parent, then closes it and clears the parent's reference.
        /// Close also raises FormClosed, which releases and clears again.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = null;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "UnloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }

        /// <summary>
        /// Needs a selected row with a reference number. If a details form already exists, a hidden
        /// create or modify form blocks the action. If that form is not hidden, it is unloaded
        /// before the new trail details are loaded. A hidden form of any other type does not block.
        /// </summary>
        private void btnViewChanges_Click(object sender, System.EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";

                int rowIndex = fpsSIPReqTrailsSheet.ActiveRowIndex;
                if (fpsSIPReqTrailsSheet.Cells[rowIndex, fpsSIPReqTrailsSheet.Columns[colRefNo].Index].Text == string.Empty)
                {
                    lblErrMsg.Text = "No Basket Selected";
                    return;
                }
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails != null)
                {
                    if (RaldeVia.MiraVex.clsBALCommon.gobjclsSipOrders.gbSIPScreenHidden == true)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.SIPType == clsConstantsEnums.EnumSIPRequestType.CreateRequest)
                        {
                            lblErrMsg.Text = "Create Basket in Progress...";
                            return;
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.SIPType == clsConstantsEnums.EnumSIPRequestType.ModifyRequest)
                        {
                            lblErrMsg.Text = "Modify Basket in Progress...";
                            return;
                        }
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSipRequestDetails.UnloadForm();
                    }
                }
                // The button stays disabled after this point. Only EnableDisableControl or a later
                // cell change enables it again.
                btnViewChanges.Enabled = false;
                // The trail id and operation date of the active row are published through the
                // properties just before the details view loads, then cleared.
                TrailID = fpsSIPReqTrailsSheet.Cells[fpsSIPReqTrailsSheet.ActiveRowIndex, fpsSIPReqTrailsSheet.Columns[colTrailID].Index].Value.ToString();
                TrailDate = fpsSIPReqTrailsSheet.Cells[fpsSIPReqTrailsSheet.ActiveRowIndex, fpsSIPReqTrailsSheet.Columns[colOperationDate].Index].Value.ToString();
                clsMain.gobjFrmMdi.LoadSIPRequestDetails(ref this.SIPParameters, clsConstantsEnums.EnumSIPRequestType.ViewTrail);
                TrailID = string.Empty;
                TrailDate = string.Empty;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "btnViewChanges_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }

        /// <summary>
        /// Re-enables View Changes only when it is visible. In the order view it stays hidden and
        /// untouched.
        /// </summary>
        public void EnableDisableControl()
        {
            if (btnViewChanges.Visible == true)
            {
                btnViewChanges.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the View Changes state from the active row's change flag. "0" or an empty cell
        /// (such as a pre-sized blank row) gives NA and disabled.
        /// </summary>
        private void fpsSIPReqTrails_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            try
            {
                string strChanges = string.Empty;
                strChanges = fpsSIPReqTrailsSheet.Cells[fpsSIPReqTrailsSheet.ActiveRowIndex, fpsSIPReqTrailsSheet.Columns[colChanges].Index].Text;
                if (strChanges == "0" || strChanges == string.Empty)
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
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "fpsSIPReqTrails_EnterCell", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }

        private void fpsSIPReqTrails_LeaveCell(object sender, FarPoint.Win.Spread.LeaveCellEventArgs e)
        {
            try
            {
                string strChanges = string.Empty;

                int rowIndex = fpsSIPReqTrailsSheet.ActiveRowIndex;
                // Uses e.NewRow, the row being moved to, so the button reflects the destination
                // row and not the row being left.
                rowIndex = e.NewRow;

                strChanges = fpsSIPReqTrailsSheet.Cells[rowIndex, fpsSIPReqTrailsSheet.Columns[colChanges].Index].Text;
                if (strChanges == "0" || strChanges == string.Empty)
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
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "fpsSIPReqTrails_LeaveCell", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }

        /// <summary>
        /// Runs however the form closes, including through UnloadForm. It releases the form from
        /// the MDI parent and clears the parent's reference to it.
        /// </summary>
        private void frmSIPRequestOrders_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSipRequestOrders = null;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELGeneric, "frmSIPRequestOrders", "frmSIPRequestOrders_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.BRAVERELError, clsConstantsEnums.EnumRespOutputColor.red, string.Empty, clsConstantsEnums.EnumRequestType.ITSAPI);
            }
        }
    }
}

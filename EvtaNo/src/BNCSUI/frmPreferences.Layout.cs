namespace EvtaNo.BNCSUI
{
    partial class frmPreferences
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnApply = new System.Windows.Forms.Button() { Name = "btnApply", Text = "Apply", Bounds = new System.Drawing.Rectangle(8, 779, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 3 };
            this.lblNSESellColorSet = new System.Windows.Forms.Label() { Name = "lblNSESellColorSet", Text = "NSE Sell Color Set", Bounds = new System.Drawing.Rectangle(8, 23, 270, 20), TabIndex = 0 };
            this.tbPrefOrdEntry = new System.Windows.Forms.TabPage() { Name = "tbPrefOrdEntry", Text = "Order Entry", TabIndex = 0 };
            this.lblBuyColorSet = new System.Windows.Forms.Label() { Name = "lblBuyColorSet", Text = "Buy Color Set", Bounds = new System.Drawing.Rectangle(8, 49, 270, 20), TabIndex = 1 };
            this.btnResetColor = new System.Windows.Forms.Button() { Name = "btnResetColor", Text = "Reset Color", Bounds = new System.Drawing.Rectangle(8, 234, 104, 25), TabIndex = 8 };
            this.lblSellColor = new System.Windows.Forms.Label() { Name = "lblSellColor", Text = "Sell Color", Bounds = new System.Drawing.Rectangle(8, 75, 270, 20), TabIndex = 2 };
            this.lblBuyColor = new System.Windows.Forms.Label() { Name = "lblBuyColor", Text = "Buy Color", Bounds = new System.Drawing.Rectangle(8, 101, 270, 20), TabIndex = 3 };
            this.grpOrdQty = new System.Windows.Forms.GroupBox() { Name = "grpOrdQty", Text = "Ord Qty", Bounds = new System.Drawing.Rectangle(8, 248, 300, 134), TabIndex = 11 };
            this.rbtnAvailableLot = new System.Windows.Forms.RadioButton() { Name = "rbtnAvailableLot", Text = "Available Lot", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.rbtnMinLot = new System.Windows.Forms.RadioButton() { Name = "rbtnMinLot", Text = "Min Lot", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.chkDiscQty = new System.Windows.Forms.CheckBox() { Name = "chkDiscQty", Text = "Disc Qty", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 2 };
            this.chkConfOrder = new System.Windows.Forms.CheckBox() { Name = "chkConfOrder", Text = "Conf Order", Bounds = new System.Drawing.Rectangle(8, 98, 270, 20), TabIndex = 3 };
            this.tbPrefDfltVal = new System.Windows.Forms.TabPage() { Name = "tbPrefDfltVal", Text = "Default Values", TabIndex = 1 };
            this.lblPreferedLanguage = new System.Windows.Forms.Label() { Name = "lblPreferedLanguage", Text = "Prefered Language", Bounds = new System.Drawing.Rectangle(8, 11, 270, 20), TabIndex = 0 };
            this.lblClientId = new System.Windows.Forms.Label() { Name = "lblClientId", Text = "Client Id", Bounds = new System.Drawing.Rectangle(8, 37, 110, 20), TabIndex = 2 };
            this.lblInstrument = new System.Windows.Forms.Label() { Name = "lblInstrument", Text = "Instrument", Bounds = new System.Drawing.Rectangle(8, 63, 110, 20), TabIndex = 4 };
            this.lblExchange = new System.Windows.Forms.Label() { Name = "lblExchange", Text = "Exchange", Bounds = new System.Drawing.Rectangle(8, 89, 110, 20), TabIndex = 6 };
            this.tbPrefMktWtch = new System.Windows.Forms.TabPage() { Name = "tbPrefMktWtch", Text = "Market Watch", TabIndex = 2 };
            this.gbxSingleMWSelect = new System.Windows.Forms.GroupBox() { Name = "gbxSingleMWSelect", Text = "Single MW Select", Bounds = new System.Drawing.Rectangle(8, 8, 300, 82), TabIndex = 0 };
            this.lblMWSelect = new System.Windows.Forms.Label() { Name = "lblMWSelect", Text = "MW Select", Bounds = new System.Drawing.Rectangle(8, 23, 270, 20), TabIndex = 0 };
            this.tbPrefHotKeys = new System.Windows.Forms.TabPage() { Name = "tbPrefHotKeys", Text = "Hot Keys", TabIndex = 3 };
            this.lblMktWtch = new System.Windows.Forms.Label() { Name = "lblMktWtch", Text = "Mkt Wtch", Bounds = new System.Drawing.Rectangle(8, 11, 110, 20), TabIndex = 2 };
            this.lblBulkPending = new System.Windows.Forms.Label() { Name = "lblBulkPending", Text = "Bulk Pending", Bounds = new System.Drawing.Rectangle(8, 37, 110, 20), TabIndex = 6 };
            this.lblMBPSummary = new System.Windows.Forms.Label() { Name = "lblMBPSummary", Text = "MBP Summary", Bounds = new System.Drawing.Rectangle(8, 63, 110, 20), TabIndex = 10 };
            this.lblPrvTrd = new System.Windows.Forms.Label() { Name = "lblPrvTrd", Text = "Prv Trd", Bounds = new System.Drawing.Rectangle(8, 89, 110, 20), TabIndex = 14 };
            this.lblActLog = new System.Windows.Forms.Label() { Name = "lblActLog", Text = "Act Log", Bounds = new System.Drawing.Rectangle(8, 115, 110, 20), TabIndex = 18 };
            this.lblMBP = new System.Windows.Forms.Label() { Name = "lblMBP", Text = "MBP", Bounds = new System.Drawing.Rectangle(8, 141, 110, 20), TabIndex = 22 };
            this.lblMI = new System.Windows.Forms.Label() { Name = "lblMI", Text = "MI", Bounds = new System.Drawing.Rectangle(8, 167, 110, 20), TabIndex = 26 };
            this.lblPending = new System.Windows.Forms.Label() { Name = "lblPending", Text = "Pending", Bounds = new System.Drawing.Rectangle(288, 11, 110, 20), TabIndex = 3 };
            this.lblSell = new System.Windows.Forms.Label() { Name = "lblSell", Text = "Sell", Bounds = new System.Drawing.Rectangle(288, 37, 110, 20), TabIndex = 7 };
            this.lblBuy = new System.Windows.Forms.Label() { Name = "lblBuy", Text = "Buy", Bounds = new System.Drawing.Rectangle(288, 63, 110, 20), TabIndex = 11 };
            this.tbPrefAppear = new System.Windows.Forms.TabPage() { Name = "tbPrefAppear", Text = "Appearance", TabIndex = 4 };
            this.btnExchTime = new System.Windows.Forms.Button() { Name = "btnExchTime", Text = "Hide Clock", Bounds = new System.Drawing.Rectangle(8, 283, 90, 25), TabIndex = 2 };
            this.btnToolbar = new System.Windows.Forms.Button() { Name = "btnToolbar", Text = "Toolbar", Bounds = new System.Drawing.Rectangle(104, 283, 90, 25), TabIndex = 3 };
            this.grpDisplaySettings = new System.Windows.Forms.GroupBox() { Name = "grpDisplaySettings", Text = "Display Settings", Bounds = new System.Drawing.Rectangle(8, 8, 576, 217), TabIndex = 0 };
            this.rdbCustom = new System.Windows.Forms.RadioButton() { Name = "rdbCustom", Text = "Custom", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.rdbRelative = new System.Windows.Forms.RadioButton() { Name = "rdbRelative", Text = "Relative", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 2 };
            this.lblDecimalPrecision = new System.Windows.Forms.Label() { Name = "lblDecimalPrecision", Text = "Decimal Precision", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20), TabIndex = 6 };
            this.btnTicker = new System.Windows.Forms.Button() { Name = "btnTicker", Text = "Ticker", Bounds = new System.Drawing.Rectangle(8, 182, 90, 25), TabIndex = 15 };
            this.lblTickSize = new System.Windows.Forms.Label() { Name = "lblTickSize", Text = "Tick Size", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20), TabIndex = 10 };
            this.chkDecimal = new System.Windows.Forms.CheckBox() { Name = "chkDecimal", Text = "Decimal", Bounds = new System.Drawing.Rectangle(8, 124, 270, 20), TabIndex = 12 };
            this.chkClock = new System.Windows.Forms.CheckBox() { Name = "chkClock", Text = "Clock", Bounds = new System.Drawing.Rectangle(8, 150, 270, 20), TabIndex = 14 };
            this.chkTicker = new System.Windows.Forms.CheckBox() { Name = "chkTicker", Text = "Ticker", Bounds = new System.Drawing.Rectangle(288, 20, 270, 20), TabIndex = 1 };
            this.lblAppBack = new System.Windows.Forms.Label() { Name = "lblAppBack", Text = "App Back", Bounds = new System.Drawing.Rectangle(288, 49, 110, 20), TabIndex = 4 };
            this.btnLoad = new System.Windows.Forms.Button() { Name = "btnLoad", Text = "Load", Bounds = new System.Drawing.Rectangle(104, 182, 90, 25), TabIndex = 16 };
            this.btnClear = new System.Windows.Forms.Button() { Name = "btnClear", Text = "Clear", Bounds = new System.Drawing.Rectangle(200, 182, 90, 25), TabIndex = 17 };
            this.lblBackPicture = new System.Windows.Forms.Label() { Name = "lblBackPicture", Text = "Back Picture", Bounds = new System.Drawing.Rectangle(288, 75, 270, 20), TabIndex = 7 };
            this.ofdBackPict = new System.Windows.Forms.OpenFileDialog();
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(104, 779, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 4 };
            this.btnOk = new System.Windows.Forms.Button() { Name = "btnOk", Text = "OK", Bounds = new System.Drawing.Rectangle(200, 779, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 5 };
            this.btnDefMWSetting = new System.Windows.Forms.Button() { Name = "btnDefMWSetting", Text = "Def MW Setting", Bounds = new System.Drawing.Rectangle(296, 182, 128, 25), TabIndex = 18 };
            this.btnHeaderFont = new System.Windows.Forms.Button() { Name = "btnHeaderFont", Text = "Header Font", Bounds = new System.Drawing.Rectangle(430, 182, 104, 25), TabIndex = 19 };
            this.grpPreview = new System.Windows.Forms.GroupBox() { Name = "grpPreview", Text = "Preview", Bounds = new System.Drawing.Rectangle(590, 8, 300, 269), TabIndex = 1 };
            this.rbtnDec = new System.Windows.Forms.RadioButton() { Name = "rbtnDec", Text = "Dec", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.rbtnAsc = new System.Windows.Forms.RadioButton() { Name = "rbtnAsc", Text = "Asc", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.cboSortColumns = new System.Windows.Forms.ComboBox() { Name = "cboSortColumns", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 2 };
            this.chkEnableAutoSort = new System.Windows.Forms.CheckBox() { Name = "chkEnableAutoSort", Text = "Enable Auto Sort", Bounds = new System.Drawing.Rectangle(8, 98, 270, 20), TabIndex = 3 };
            this.chkApplyToAll = new System.Windows.Forms.CheckBox() { Name = "chkApplyToAll", Text = "Apply To All", Bounds = new System.Drawing.Rectangle(8, 124, 270, 20), TabIndex = 4 };
            this.btnSaveAsDefault = new System.Windows.Forms.Button() { Name = "btnSaveAsDefault", Text = "Save As Default", Bounds = new System.Drawing.Rectangle(8, 234, 136, 25), TabIndex = 10 };
            this.lblProduct = new System.Windows.Forms.Label() { Name = "lblProduct", Text = "Product", Bounds = new System.Drawing.Rectangle(8, 153, 110, 20), TabIndex = 6 };
            this.lblNetPos = new System.Windows.Forms.Label() { Name = "lblNetPos", Text = "Net Pos", Bounds = new System.Drawing.Rectangle(8, 179, 110, 20), TabIndex = 8 };
            this.txtPerWarn = new System.Windows.Forms.TextBox() { Name = "txtPerWarn", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.chkPrcWarn = new System.Windows.Forms.CheckBox() { Name = "chkPrcWarn", Text = "Prc Warn", Bounds = new System.Drawing.Rectangle(8, 8, 270, 20), TabIndex = 0 };
            this.cboMW = new System.Windows.Forms.ComboBox() { Name = "cboMW", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 1 };
            this.txtClientId = new System.Windows.Forms.TextBox() { Name = "txtClientId", Bounds = new System.Drawing.Rectangle(122, 34, 156, 21), TabIndex = 1 };
            this.cboInstrument = new System.Windows.Forms.ComboBox() { Name = "cboInstrument", Bounds = new System.Drawing.Rectangle(122, 60, 156, 21), TabIndex = 3 };
            this.cboExchangeList = new System.Windows.Forms.ComboBox() { Name = "cboExchangeList", Bounds = new System.Drawing.Rectangle(122, 86, 156, 21), TabIndex = 5 };
            this.txtNetPos = new System.Windows.Forms.TextBox() { Name = "txtNetPos", Bounds = new System.Drawing.Rectangle(122, 176, 156, 21), TabIndex = 7 };
            this.txtMBO = new System.Windows.Forms.TextBox() { Name = "txtMBO", Bounds = new System.Drawing.Rectangle(402, 86, 156, 21), TabIndex = 13 };
            this.txtMktWtch = new System.Windows.Forms.TextBox() { Name = "txtMktWtch", Bounds = new System.Drawing.Rectangle(122, 8, 156, 21), TabIndex = 0 };
            this.txtBulkPending = new System.Windows.Forms.TextBox() { Name = "txtBulkPending", Bounds = new System.Drawing.Rectangle(122, 34, 156, 21), TabIndex = 4 };
            this.txtMBPSummary = new System.Windows.Forms.TextBox() { Name = "txtMBPSummary", Bounds = new System.Drawing.Rectangle(122, 60, 156, 21), TabIndex = 8 };
            this.txtPrvTrd = new System.Windows.Forms.TextBox() { Name = "txtPrvTrd", Bounds = new System.Drawing.Rectangle(122, 86, 156, 21), TabIndex = 12 };
            this.txtActLog = new System.Windows.Forms.TextBox() { Name = "txtActLog", Bounds = new System.Drawing.Rectangle(122, 112, 156, 21), TabIndex = 16 };
            this.txtMBP = new System.Windows.Forms.TextBox() { Name = "txtMBP", Bounds = new System.Drawing.Rectangle(122, 138, 156, 21), TabIndex = 20 };
            this.txtMI = new System.Windows.Forms.TextBox() { Name = "txtMI", Bounds = new System.Drawing.Rectangle(122, 164, 156, 21), TabIndex = 24 };
            this.txtPending = new System.Windows.Forms.TextBox() { Name = "txtPending", Bounds = new System.Drawing.Rectangle(402, 8, 156, 21), TabIndex = 1 };
            this.txtSell = new System.Windows.Forms.TextBox() { Name = "txtSell", Bounds = new System.Drawing.Rectangle(402, 34, 156, 21), TabIndex = 5 };
            this.txtBuy = new System.Windows.Forms.TextBox() { Name = "txtBuy", Bounds = new System.Drawing.Rectangle(402, 60, 156, 21), TabIndex = 9 };
            this.lblMBO = new System.Windows.Forms.Label() { Name = "lblMBO", Text = "MBO", Bounds = new System.Drawing.Rectangle(288, 89, 110, 20), TabIndex = 15 };
            this.cboUIThemes = new System.Windows.Forms.ComboBox() { Name = "cboUIThemes", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.lblUITheme = new System.Windows.Forms.Label() { Name = "lblUITheme", Text = "UI Theme", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.cboDecimalPrecision = new System.Windows.Forms.ComboBox() { Name = "cboDecimalPrecision", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 5 };
            this.txtNumberSeparator = new System.Windows.Forms.TextBox() { Name = "txtNumberSeparator", Bounds = new System.Drawing.Rectangle(402, 98, 156, 21), TabIndex = 9 };
            this.txtTickSize = new System.Windows.Forms.TextBox() { Name = "txtTickSize", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 8 };
            this.lblNumberSeparator = new System.Windows.Forms.Label() { Name = "lblNumberSeparator", Text = "Number Separator", Bounds = new System.Drawing.Rectangle(288, 101, 110, 20), TabIndex = 11 };
            this.pboxBackPic = new System.Windows.Forms.PictureBox() { Name = "pboxBackPic", Bounds = new System.Drawing.Rectangle(288, 124, 120, 48), TabIndex = 13 };
            this.cldColor = new System.Windows.Forms.ColorDialog();
            this.fntSelectFont = new System.Windows.Forms.FontDialog();
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(8, 13, 270, 20), TabIndex = 0 };
            this.containerControl1 = new System.Windows.Forms.ContainerControl() { Name = "containerControl1", Bounds = new System.Drawing.Rectangle(8, 34, 270, 20), TabIndex = 1 };
            this.dgExch = new System.Windows.Forms.DataGridView() { Name = "dgExch", Bounds = new System.Drawing.Rectangle(8, 127, 197, 240), TabIndex = 2 };
            this.colordlg = new System.Windows.Forms.ColorDialog();
            this.dgMktWatch = new System.Windows.Forms.DataGridView() { Name = "dgMktWatch", Bounds = new System.Drawing.Rectangle(211, 127, 197, 240), TabIndex = 3 };
            this.grpbxGridLines = new System.Windows.Forms.GroupBox() { Name = "grpbxGridLines", Text = "Grid Lines", Bounds = new System.Drawing.Rectangle(314, 8, 350, 113), TabIndex = 1 };
            this.chkHori = new System.Windows.Forms.CheckBox() { Name = "chkHori", Text = "Hori", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.chkVert = new System.Windows.Forms.CheckBox() { Name = "chkVert", Text = "Vert", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.btnBackcolor = new System.Windows.Forms.Button() { Name = "btnBackcolor", Text = "Backcolor", Bounds = new System.Drawing.Rectangle(8, 78, 90, 25), TabIndex = 2 };
            this.btnGridLineColor = new System.Windows.Forms.Button() { Name = "btnGridLineColor", Text = "Grid Line Color", Bounds = new System.Drawing.Rectangle(104, 78, 136, 25), TabIndex = 3 };
            this.btnFont = new System.Windows.Forms.Button() { Name = "btnFont", Text = "Font", Bounds = new System.Drawing.Rectangle(246, 78, 90, 25), TabIndex = 4 };
            this.fontdlg = new System.Windows.Forms.FontDialog();
            this.chklstbxColumns = new System.Windows.Forms.CheckedListBox() { Name = "chklstbxColumns", Bounds = new System.Drawing.Rectangle(414, 127, 250, 150), TabIndex = 4 };
            this.grpExchClr = new System.Windows.Forms.GroupBox() { Name = "grpExchClr", Text = "Exch Clr", Bounds = new System.Drawing.Rectangle(314, 248, 300, 269), TabIndex = 12 };
            this.tbGeneral = new System.Windows.Forms.TabPage() { Name = "tbGeneral", Text = "General", TabIndex = 5 };
            this.chkDrvLot = new System.Windows.Forms.CheckBox() { Name = "chkDrvLot", Text = "Drv Lot", Bounds = new System.Drawing.Rectangle(8, 8, 270, 20), TabIndex = 0 };
            this.chkQueries = new System.Windows.Forms.CheckBox() { Name = "chkQueries", Text = "Queries", Bounds = new System.Drawing.Rectangle(8, 34, 270, 20), TabIndex = 4 };
            this.chkDispSingRowSysMg = new System.Windows.Forms.CheckBox() { Name = "chkDispSingRowSysMg", Text = "Disp Sing Row Sys Mg", Bounds = new System.Drawing.Rectangle(8, 60, 270, 20), TabIndex = 9 };
            this.chkSimMBP = new System.Windows.Forms.CheckBox() { Name = "chkSimMBP", Text = "Sim MBP", Bounds = new System.Drawing.Rectangle(8, 86, 270, 20), TabIndex = 14 };
            this.chkDownloadSysMsg = new System.Windows.Forms.CheckBox() { Name = "chkDownloadSysMsg", Text = "Download Sys Msg", Bounds = new System.Drawing.Rectangle(8, 112, 270, 20), TabIndex = 17 };
            this.chkShowPopFrOIVMsg = new System.Windows.Forms.CheckBox() { Name = "chkShowPopFrOIVMsg", Text = "Show Pop Fr OIV Msg", Bounds = new System.Drawing.Rectangle(8, 138, 270, 20), TabIndex = 20 };
            this.chkAutoRefOrd = new System.Windows.Forms.CheckBox() { Name = "chkAutoRefOrd", Text = "Auto Ref Ord", Bounds = new System.Drawing.Rectangle(8, 164, 270, 20), TabIndex = 23 };
            this.lblOIBeepInterval = new System.Windows.Forms.Label() { Name = "lblOIBeepInterval", Text = "OI Beep Interval", Bounds = new System.Drawing.Rectangle(8, 193, 110, 20), TabIndex = 29 };
            this.lblAvgPrc = new System.Windows.Forms.Label() { Name = "lblAvgPrc", Text = "Avg Prc", Bounds = new System.Drawing.Rectangle(8, 219, 110, 20), TabIndex = 33 };
            this.lblDecimalPrcNetPostn = new System.Windows.Forms.Label() { Name = "lblDecimalPrcNetPostn", Text = "Decimal Prc Net Postn", Bounds = new System.Drawing.Rectangle(8, 245, 270, 20), TabIndex = 36 };
            this.txtRestartInterval = new System.Windows.Forms.TextBox() { Name = "txtRestartInterval", Bounds = new System.Drawing.Rectangle(122, 268, 156, 21), TabIndex = 38 };
            this.txtWaitTime = new System.Windows.Forms.TextBox() { Name = "txtWaitTime", Bounds = new System.Drawing.Rectangle(122, 294, 156, 21), TabIndex = 43 };
            this.txtOIBeepInterval = new System.Windows.Forms.TextBox() { Name = "txtOIBeepInterval", Bounds = new System.Drawing.Rectangle(122, 190, 156, 21), TabIndex = 26 };
            this.cboAvgPrcCOB = new System.Windows.Forms.ComboBox() { Name = "cboAvgPrcCOB", Bounds = new System.Drawing.Rectangle(122, 216, 156, 21), TabIndex = 30 };
            this.cboNetPosDecimal = new System.Windows.Forms.ComboBox() { Name = "cboNetPosDecimal", Bounds = new System.Drawing.Rectangle(122, 202, 156, 21), TabIndex = 9 };
            this.lblRestartInterval = new System.Windows.Forms.Label() { Name = "lblRestartInterval", Text = "Restart Interval", Bounds = new System.Drawing.Rectangle(8, 271, 110, 20), TabIndex = 41 };
            this.lblWaitTime = new System.Windows.Forms.Label() { Name = "lblWaitTime", Text = "Wait Time", Bounds = new System.Drawing.Rectangle(8, 297, 110, 20), TabIndex = 45 };
            this.cboVWAPTyp = new System.Windows.Forms.ComboBox() { Name = "cboVWAPTyp", Bounds = new System.Drawing.Rectangle(122, 320, 156, 21), TabIndex = 47 };
            this.cboOptType = new System.Windows.Forms.ComboBox() { Name = "cboOptType", Bounds = new System.Drawing.Rectangle(402, 8, 156, 21), TabIndex = 1 };
            this.lblVWAPTyp = new System.Windows.Forms.Label() { Name = "lblVWAPTyp", Text = "VWAP Typ", Bounds = new System.Drawing.Rectangle(8, 323, 110, 20), TabIndex = 49 };
            this.lblOptTyp = new System.Windows.Forms.Label() { Name = "lblOptTyp", Text = "Opt Typ", Bounds = new System.Drawing.Rectangle(288, 11, 110, 20), TabIndex = 3 };
            this.lblSecList = new System.Windows.Forms.Label() { Name = "lblSecList", Text = "Sec List", Bounds = new System.Drawing.Rectangle(288, 37, 110, 20), TabIndex = 7 };
            this.cboProCli = new System.Windows.Forms.ComboBox() { Name = "cboProCli", Bounds = new System.Drawing.Rectangle(402, 60, 156, 21), TabIndex = 10 };
            this.lblProCli = new System.Windows.Forms.Label() { Name = "lblProCli", Text = "Pro Cli", Bounds = new System.Drawing.Rectangle(288, 63, 110, 20), TabIndex = 12 };
            this.lblPTStrategies = new System.Windows.Forms.Label() { Name = "lblPTStrategies", Text = "PT Strategies", Bounds = new System.Drawing.Rectangle(288, 89, 270, 20), TabIndex = 15 };
            this.lblFlushtimeMin = new System.Windows.Forms.Label() { Name = "lblFlushtimeMin", Text = "Flushtime Min", Bounds = new System.Drawing.Rectangle(288, 115, 270, 20), TabIndex = 19 };
            this.txtFlushoutInterval = new System.Windows.Forms.TextBox() { Name = "txtFlushoutInterval", Bounds = new System.Drawing.Rectangle(402, 138, 156, 21), TabIndex = 21 };
            this.lblFlushtimerInterval = new System.Windows.Forms.Label() { Name = "lblFlushtimerInterval", Text = "Flushtimer Interval", Bounds = new System.Drawing.Rectangle(288, 167, 270, 20), TabIndex = 25 };
            this.cboSecList = new System.Windows.Forms.ComboBox() { Name = "cboSecList", Bounds = new System.Drawing.Rectangle(402, 34, 156, 21), TabIndex = 5 };
            this.gboSliceEndTime = new System.Windows.Forms.GroupBox() { Name = "gboSliceEndTime", Text = "Slice End Time", Bounds = new System.Drawing.Rectangle(8, 352, 300, 134), TabIndex = 50 };
            this.lblNseDrvEndTime = new System.Windows.Forms.Label() { Name = "lblNseDrvEndTime", Text = "Nse Drv End Time", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.lblBseDrvEndTime = new System.Windows.Forms.Label() { Name = "lblBseDrvEndTime", Text = "Bse Drv End Time", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20), TabIndex = 3 };
            this.lblBseEquEndTime = new System.Windows.Forms.Label() { Name = "lblBseEquEndTime", Text = "Bse Equ End Time", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20), TabIndex = 5 };
            this.lblNseEquEndTime = new System.Windows.Forms.Label() { Name = "lblNseEquEndTime", Text = "Nse Equ End Time", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20), TabIndex = 7 };
            this.cboStrategies = new System.Windows.Forms.ComboBox() { Name = "cboStrategies", Bounds = new System.Drawing.Rectangle(402, 190, 156, 21), TabIndex = 27 };
            this.lblBSESellColor = new System.Windows.Forms.Label() { Name = "lblBSESellColor", Text = "BSE Sell Color", Bounds = new System.Drawing.Rectangle(8, 127, 270, 20), TabIndex = 4 };
            this.lBLBSEBuyColor = new System.Windows.Forms.Label() { Name = "lBLBSEBuyColor", Text = "BSE Buy Color", Bounds = new System.Drawing.Rectangle(8, 153, 270, 20), TabIndex = 5 };
            this.lblSellColorSet = new System.Windows.Forms.Label() { Name = "lblSellColorSet", Text = "Sell Color Set", Bounds = new System.Drawing.Rectangle(8, 179, 270, 20), TabIndex = 6 };
            this.lblBSEBuyColorSet = new System.Windows.Forms.Label() { Name = "lblBSEBuyColorSet", Text = "BSE Buy Color Set", Bounds = new System.Drawing.Rectangle(8, 205, 270, 20), TabIndex = 7 };
            this.lblBSEProt = new System.Windows.Forms.Label() { Name = "lblBSEProt", Text = "BSE Prot", Bounds = new System.Drawing.Rectangle(8, 63, 110, 20), TabIndex = 3 };
            this.lblNSEProt = new System.Windows.Forms.Label() { Name = "lblNSEProt", Text = "NSE Prot", Bounds = new System.Drawing.Rectangle(8, 89, 110, 20), TabIndex = 5 };
            this.txtNSEProt = new System.Windows.Forms.TextBox() { Name = "txtNSEProt", Bounds = new System.Drawing.Rectangle(122, 86, 156, 21), TabIndex = 4 };
            this.txtBSEProt = new System.Windows.Forms.TextBox() { Name = "txtBSEProt", Bounds = new System.Drawing.Rectangle(122, 60, 156, 21), TabIndex = 2 };
            this.chkRestrictLimitOrd = new System.Windows.Forms.CheckBox() { Name = "chkRestrictLimitOrd", Text = "Restrict Limit Ord", Bounds = new System.Drawing.Rectangle(8, 112, 270, 20), TabIndex = 6 };
            this.chkLimitPrice = new System.Windows.Forms.CheckBox() { Name = "chkLimitPrice", Text = "Limit Price", Bounds = new System.Drawing.Rectangle(8, 138, 270, 20), TabIndex = 7 };
            this.chkDisplayMktPrice = new System.Windows.Forms.CheckBox() { Name = "chkDisplayMktPrice", Text = "Display Mkt Price", Bounds = new System.Drawing.Rectangle(8, 164, 270, 20), TabIndex = 8 };
            this.chkSeriesSelect = new System.Windows.Forms.CheckBox() { Name = "chkSeriesSelect", Text = "Series Select", Bounds = new System.Drawing.Rectangle(8, 190, 270, 20), TabIndex = 9 };
            this.chkColorQryAsOE = new System.Windows.Forms.CheckBox() { Name = "chkColorQryAsOE", Text = "Color Qry As OE", Bounds = new System.Drawing.Rectangle(8, 216, 270, 20), TabIndex = 10 };
            this.lblErrMessage = new System.Windows.Forms.Label() { Name = "lblErrMessage", Text = "", Bounds = new System.Drawing.Rectangle(8, 39, 270, 20), TabIndex = 1 };
            this.txtSecDetails = new System.Windows.Forms.TextBox() { Name = "txtSecDetails", Bounds = new System.Drawing.Rectangle(402, 112, 156, 21), TabIndex = 17 };
            this.txtSysMsg = new System.Windows.Forms.TextBox() { Name = "txtSysMsg", Bounds = new System.Drawing.Rectangle(402, 138, 156, 21), TabIndex = 21 };
            this.txtSnapQuote = new System.Windows.Forms.TextBox() { Name = "txtSnapQuote", Bounds = new System.Drawing.Rectangle(402, 164, 156, 21), TabIndex = 25 };
            this.lblSecDet = new System.Windows.Forms.Label() { Name = "lblSecDet", Text = "Sec Det", Bounds = new System.Drawing.Rectangle(288, 115, 110, 20), TabIndex = 19 };
            this.lblSysMsg = new System.Windows.Forms.Label() { Name = "lblSysMsg", Text = "", Bounds = new System.Drawing.Rectangle(288, 141, 110, 20), TabIndex = 23 };
            this.lblSnapQuote = new System.Windows.Forms.Label() { Name = "lblSnapQuote", Text = "Snap Quote", Bounds = new System.Drawing.Rectangle(288, 167, 110, 20), TabIndex = 27 };
            this.tbOrderInstruction = new System.Windows.Forms.TabPage() { Name = "tbOrderInstruction", Text = "Order Instruction", TabIndex = 6 };
            this.grpOIBlotterColumns = new System.Windows.Forms.GroupBox() { Name = "grpOIBlotterColumns", Text = "OI Blotter Columns", Bounds = new System.Drawing.Rectangle(8, 8, 100, 24), TabIndex = 0 };
            this.chklstBlotterColumns = new System.Windows.Forms.CheckedListBox() { Name = "chklstBlotterColumns", Bounds = new System.Drawing.Rectangle(8, 261, 250, 150), TabIndex = 5 };
            this.grpStatusColors = new System.Windows.Forms.GroupBox() { Name = "grpStatusColors", Text = "Status Colors", Bounds = new System.Drawing.Rectangle(114, 8, 300, 55), TabIndex = 1 };
            this.fpsPreferencesOIStatusHeader = new FarPoint.Win.Spread.FpSpread() { Name = "fpsPreferencesOIStatusHeader", Bounds = new System.Drawing.Rectangle(264, 261, 263, 240), TabIndex = 6 };
            this.fpsPreferencesOIStatusHeader_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnLoadBlotterDefault = new System.Windows.Forms.Button() { Name = "btnLoadBlotterDefault", Text = "Load Blotter Default", Bounds = new System.Drawing.Rectangle(8, 20, 176, 25), TabIndex = 0 };
            this.groupBox2 = new System.Windows.Forms.GroupBox() { Name = "groupBox2", Text = "groupBox2", Bounds = new System.Drawing.Rectangle(420, 8, 300, 55), TabIndex = 2 };
            this.dgvBlotterPreview = new System.Windows.Forms.DataGridView() { Name = "dgvBlotterPreview", Bounds = new System.Drawing.Rectangle(533, 261, 263, 240), TabIndex = 7 };
            this.btnForeBlotter = new System.Windows.Forms.Button() { Name = "btnForeBlotter", Text = "Fore Blotter", Bounds = new System.Drawing.Rectangle(8, 20, 112, 25), TabIndex = 0 };
            this.groupBox3 = new System.Windows.Forms.GroupBox() { Name = "groupBox3", Text = "groupBox3", Bounds = new System.Drawing.Rectangle(8, 69, 482, 113), TabIndex = 3 };
            this.chkVerticalBlotter = new System.Windows.Forms.CheckBox() { Name = "chkVerticalBlotter", Text = "Vertical Blotter", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.chkHorizontalBlotter = new System.Windows.Forms.CheckBox() { Name = "chkHorizontalBlotter", Text = "Horizontal Blotter", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.btnFontBlotter = new System.Windows.Forms.Button() { Name = "btnFontBlotter", Text = "Font Blotter", Bounds = new System.Drawing.Rectangle(8, 78, 112, 25), TabIndex = 2 };
            this.btnBackBlotterColor = new System.Windows.Forms.Button() { Name = "btnBackBlotterColor", Text = "Back Blotter Color", Bounds = new System.Drawing.Rectangle(126, 78, 160, 25), TabIndex = 3 };
            this.btnSaveBlotterDefault = new System.Windows.Forms.Button() { Name = "btnSaveBlotterDefault", Text = "Save Blotter Default", Bounds = new System.Drawing.Rectangle(292, 78, 176, 25), TabIndex = 4 };
            this.tbPreferences = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx() { Name = "tbPreferences", Bounds = new System.Drawing.Rectangle(8, 68, 970, 705), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 2 };
            this.gbOiFilter = new System.Windows.Forms.GroupBox() { Name = "gbOiFilter", Text = "Oi Filter", Bounds = new System.Drawing.Rectangle(496, 69, 300, 186), TabIndex = 4 };
            this.chkOIFilter = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx() { Name = "chkOIFilter", Text = "OI Filter", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.chkAllowBPSCalc = new System.Windows.Forms.CheckBox() { Name = "chkAllowBPSCalc", Text = "Allow BPS Calc", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.chkSliceReAdjust = new System.Windows.Forms.CheckBox() { Name = "chkSliceReAdjust", Text = "Slice Re Adjust", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 2 };
            this.cboOIType = new System.Windows.Forms.ComboBox() { Name = "cboOIType", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 3 };
            this.lblOIType = new System.Windows.Forms.Label() { Name = "lblOIType", Text = "OI Type", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20), TabIndex = 4 };
            this.chkWeightageDistribution = new System.Windows.Forms.CheckBox() { Name = "chkWeightageDistribution", Text = "Weightage Distribution", Bounds = new System.Drawing.Rectangle(8, 124, 270, 20), TabIndex = 5 };
            this.chkilliquid = new System.Windows.Forms.CheckBox() { Name = "chkilliquid", Text = "illiquid", Bounds = new System.Drawing.Rectangle(8, 150, 270, 20), TabIndex = 6 };
            this.tbBrokerage = new System.Windows.Forms.TabPage() { Name = "tbBrokerage", Text = "Brokerage", TabIndex = 7 };
            this.grpBSEDerPerc = new System.Windows.Forms.GroupBox() { Name = "grpBSEDerPerc", Text = "BSE Der Perc", Bounds = new System.Drawing.Rectangle(8, 66, 300, 134), TabIndex = 3 };
            this.grpNSEDerPerc = new System.Windows.Forms.GroupBox() { Name = "grpNSEDerPerc", Text = "NSE Der Perc", Bounds = new System.Drawing.Rectangle(314, 66, 300, 134), TabIndex = 4 };
            this.grpBSEEquity = new System.Windows.Forms.GroupBox() { Name = "grpBSEEquity", Text = "BSE Equity", Bounds = new System.Drawing.Rectangle(620, 66, 300, 82), TabIndex = 5 };
            this.grpNSEEquity = new System.Windows.Forms.GroupBox() { Name = "grpNSEEquity", Text = "NSE Equity", Bounds = new System.Drawing.Rectangle(8, 206, 300, 82), TabIndex = 6 };
            this.txtBrokForNSEEquBuy = new System.Windows.Forms.TextBox() { Name = "txtBrokForNSEEquBuy", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 2 };
            this.lblBrokForBSEEquSell = new System.Windows.Forms.Label() { Name = "lblBrokForBSEEquSell", Text = "Brok For BSE Equ Sell", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.txtBrokForBSEEquSell = new System.Windows.Forms.TextBox() { Name = "txtBrokForBSEEquSell", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.txtBrokForBSEEquBuy = new System.Windows.Forms.TextBox() { Name = "txtBrokForBSEEquBuy", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 2 };
            this.lblBrokForNSEEquSell = new System.Windows.Forms.Label() { Name = "lblBrokForNSEEquSell", Text = "Brok For NSE Equ Sell", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.lblBrokForNSEEquBuy = new System.Windows.Forms.Label() { Name = "lblBrokForNSEEquBuy", Text = "Brok For NSE Equ Buy", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20), TabIndex = 3 };
            this.txtBrokForNSEEquSell = new System.Windows.Forms.TextBox() { Name = "txtBrokForNSEEquSell", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.lblBrokForDrvOptSell = new System.Windows.Forms.Label() { Name = "lblBrokForDrvOptSell", Text = "Brok For Drv Opt Sell", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.lblBrokForDrvOptBuy = new System.Windows.Forms.Label() { Name = "lblBrokForDrvOptBuy", Text = "Brok For Drv Opt Buy", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20), TabIndex = 3 };
            this.lblBrokForDrvFutSell = new System.Windows.Forms.Label() { Name = "lblBrokForDrvFutSell", Text = "Brok For Drv Fut Sell", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20), TabIndex = 5 };
            this.lblBrokForDrvFutBuy = new System.Windows.Forms.Label() { Name = "lblBrokForDrvFutBuy", Text = "Brok For Drv Fut Buy", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20), TabIndex = 7 };
            this.txtBrokForDrvOptSell = new System.Windows.Forms.TextBox() { Name = "txtBrokForDrvOptSell", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.txtBrokForDrvOptBuy = new System.Windows.Forms.TextBox() { Name = "txtBrokForDrvOptBuy", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 2 };
            this.txtBrokForDrvFutSell = new System.Windows.Forms.TextBox() { Name = "txtBrokForDrvFutSell", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 4 };
            this.txtBrokForDrvFutBuy = new System.Windows.Forms.TextBox() { Name = "txtBrokForDrvFutBuy", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 6 };
            this.txtBrokForBSEDrvOptSell = new System.Windows.Forms.TextBox() { Name = "txtBrokForBSEDrvOptSell", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.txtBrokForBSEDrvOptBuy = new System.Windows.Forms.TextBox() { Name = "txtBrokForBSEDrvOptBuy", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 2 };
            this.txtBrokForBSEDrvFutSell = new System.Windows.Forms.TextBox() { Name = "txtBrokForBSEDrvFutSell", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 4 };
            this.txtBrokForBSEDrvFutBuy = new System.Windows.Forms.TextBox() { Name = "txtBrokForBSEDrvFutBuy", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 6 };
            this.lblBrokForBSEDrvOptSell = new System.Windows.Forms.Label() { Name = "lblBrokForBSEDrvOptSell", Text = "Brok For BSE Drv Opt Sell", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20), TabIndex = 1 };
            this.lblBrokForBSEDrvOptBuy = new System.Windows.Forms.Label() { Name = "lblBrokForBSEDrvOptBuy", Text = "Brok For BSE Drv Opt Buy", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20), TabIndex = 3 };
            this.lblBrokForBSEDrvFutSell = new System.Windows.Forms.Label() { Name = "lblBrokForBSEDrvFutSell", Text = "Brok For BSE Drv Fut Sell", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20), TabIndex = 5 };
            this.lblBrokForBSEDrvFutBuy = new System.Windows.Forms.Label() { Name = "lblBrokForBSEDrvFutBuy", Text = "Brok For BSE Drv Fut Buy", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20), TabIndex = 7 };
            this.btnSave = new System.Windows.Forms.Button() { Name = "btnSave", Text = "Save", Bounds = new System.Drawing.Rectangle(8, 294, 90, 25), TabIndex = 7 };
            this.btnDelete = new System.Windows.Forms.Button() { Name = "btnDelete", Text = "Delete", Bounds = new System.Drawing.Rectangle(104, 294, 90, 25), TabIndex = 8 };
            this.btnModify = new System.Windows.Forms.Button() { Name = "btnModify", Text = "Modify", Bounds = new System.Drawing.Rectangle(200, 294, 90, 25), TabIndex = 9 };
            this.btnAdd = new System.Windows.Forms.Button() { Name = "btnAdd", Text = "Add", Bounds = new System.Drawing.Rectangle(296, 294, 90, 25), TabIndex = 10 };
            this.cboProfileName = new System.Windows.Forms.ComboBox() { Name = "cboProfileName", Bounds = new System.Drawing.Rectangle(122, 8, 156, 21), TabIndex = 0 };
            this.lblProfileName = new System.Windows.Forms.Label() { Name = "lblProfileName", Text = "Profile Name", Bounds = new System.Drawing.Rectangle(8, 11, 110, 20), TabIndex = 1 };
            this.chkEquLot = new System.Windows.Forms.CheckBox() { Name = "chkEquLot", Text = "Equ Lot", Bounds = new System.Drawing.Rectangle(8, 34, 270, 20), TabIndex = 2 };
            this.tbBroadCast = new System.Windows.Forms.TabPage() { Name = "tbBroadCast", Text = "Broad Cast", TabIndex = 8 };
            this.chkAlgoMessage = new System.Windows.Forms.CheckBox() { Name = "chkAlgoMessage", Text = "Algo Message", Bounds = new System.Drawing.Rectangle(8, 8, 270, 20), TabIndex = 0 };
            this.chkApplyToRows = new System.Windows.Forms.CheckBox() { Name = "chkApplyToRows", Text = "Apply To Rows", Bounds = new System.Drawing.Rectangle(8, 34, 270, 20), TabIndex = 1 };
            this.txtRowHeight = new System.Windows.Forms.TextBox() { Name = "txtRowHeight", Bounds = new System.Drawing.Rectangle(122, 60, 156, 21), TabIndex = 2 };
            this.lblRowHeight = new System.Windows.Forms.Label() { Name = "lblRowHeight", Text = "Row Height", Bounds = new System.Drawing.Rectangle(8, 63, 110, 20), TabIndex = 3 };
            this.chkShowClock = new System.Windows.Forms.CheckBox() { Name = "chkShowClock", Text = "Show Clock", Bounds = new System.Drawing.Rectangle(8, 86, 270, 20), TabIndex = 4 };
            this.fontdlgmktWatch = new System.Windows.Forms.FontDialog();
            this.txtAppBackColorSet = new System.Windows.Forms.TextBox() { Name = "txtAppBackColorSet", Bounds = new System.Drawing.Rectangle(402, 46, 156, 21), TabIndex = 3 };
            this.gbUserTheme = new System.Windows.Forms.GroupBox() { Name = "gbUserTheme", Text = "User Theme", Bounds = new System.Drawing.Rectangle(8, 118, 640, 333), TabIndex = 5 };
            this.fpUserTheme = new FarPoint.Win.Spread.FpSpread() { Name = "fpUserTheme", Bounds = new System.Drawing.Rectangle(8, 52, 624, 240), TabIndex = 2 };
            this.fpSpreadTheme_Sheet = new FarPoint.Win.Spread.SheetView();
            this.fpUITheme_Sheet = new FarPoint.Win.Spread.SheetView();
            this.btnApplyUserTheme = new System.Windows.Forms.Button() { Name = "btnApplyUserTheme", Text = "Apply User Theme", Bounds = new System.Drawing.Rectangle(8, 298, 144, 25), TabIndex = 3 };
            this.chkGrabOIAlert = new System.Windows.Forms.CheckBox() { Name = "chkGrabOIAlert", Text = "Grab OI Alert", Bounds = new System.Drawing.Rectangle(288, 216, 270, 20), TabIndex = 31 };
            this.lblBulkDealQtyPer = new System.Windows.Forms.Label() { Name = "lblBulkDealQtyPer", Text = "Bulk Deal Qty Per", Bounds = new System.Drawing.Rectangle(288, 245, 110, 20), TabIndex = 37 };
            this.txtBulkDealQtyPer = new System.Windows.Forms.TextBox() { Name = "txtBulkDealQtyPer", Bounds = new System.Drawing.Rectangle(402, 242, 156, 21), TabIndex = 34 };
            this.chkNseEquDeftCust = new System.Windows.Forms.CheckBox() { Name = "chkNseEquDeftCust", Text = "Nse Equ Deft Cust", Bounds = new System.Drawing.Rectangle(288, 268, 270, 20), TabIndex = 39 };
            this.cboSlicingTick = new System.Windows.Forms.ComboBox() { Name = "cboSlicingTick", Bounds = new System.Drawing.Rectangle(402, 294, 156, 21), TabIndex = 44 };
            this.lblSlicingTick = new System.Windows.Forms.Label() { Name = "lblSlicingTick", Text = "Slicing Tick", Bounds = new System.Drawing.Rectangle(288, 297, 110, 20), TabIndex = 46 };
            this.chkEnableAlerts = new System.Windows.Forms.CheckBox() { Name = "chkEnableAlerts", Text = "Enable Alerts", Bounds = new System.Drawing.Rectangle(288, 320, 270, 20), TabIndex = 48 };
            this.picRupeeSymbol = new System.Windows.Forms.PictureBox() { Name = "picRupeeSymbol", Bounds = new System.Drawing.Rectangle(568, 8, 120, 48), TabIndex = 2 };
            this.txtDrvTickSize = new System.Windows.Forms.TextBox() { Name = "txtDrvTickSize", Bounds = new System.Drawing.Rectangle(682, 34, 156, 21), TabIndex = 6 };
            this.lblDrvTickSize = new System.Windows.Forms.Label() { Name = "lblDrvTickSize", Text = "Drv Tick Size", Bounds = new System.Drawing.Rectangle(568, 37, 110, 20), TabIndex = 8 };
            this.lblEqTickSize = new System.Windows.Forms.Label() { Name = "lblEqTickSize", Text = "Eq Tick Size", Bounds = new System.Drawing.Rectangle(568, 63, 110, 20), TabIndex = 13 };
            this.txtEqTickSize = new System.Windows.Forms.TextBox() { Name = "txtEqTickSize", Bounds = new System.Drawing.Rectangle(682, 60, 156, 21), TabIndex = 11 };
            this.lblTick = new System.Windows.Forms.Label() { Name = "lblTick", Text = "Tick", Bounds = new System.Drawing.Rectangle(568, 89, 270, 20), TabIndex = 16 };
            this.chkFlrWarning = new System.Windows.Forms.CheckBox() { Name = "chkFlrWarning", Text = "Flr Warning", Bounds = new System.Drawing.Rectangle(568, 112, 270, 20), TabIndex = 18 };
            this.dtNSEEqu = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtNSEEqu", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 6 };
            this.dtBSEDrv = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtBSEDrv", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 2 };
            this.dtBSEEqu = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtBSEEqu", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 4 };
            this.dtNSEDrv = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtNSEDrv", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", Bounds = new System.Drawing.Rectangle(122, 20, 156, 21), TabIndex = 0 };
            this.chkCommaSeperator = new System.Windows.Forms.CheckBox() { Name = "chkCommaSeperator", Text = "Comma Seperator", Bounds = new System.Drawing.Rectangle(568, 138, 270, 20), TabIndex = 22 };
            this.chkSysMsgRowCnt = new System.Windows.Forms.CheckBox() { Name = "chkSysMsgRowCnt", Text = "Sys Msg Row Cnt", Bounds = new System.Drawing.Rectangle(568, 164, 270, 20), TabIndex = 24 };
            this.chkCumulativeVWAP = new System.Windows.Forms.CheckBox() { Name = "chkCumulativeVWAP", Text = "Cumulative VWAP", Bounds = new System.Drawing.Rectangle(568, 190, 270, 20), TabIndex = 28 };
            this.cboProduct = new System.Windows.Forms.ComboBox() { Name = "cboProduct", Bounds = new System.Drawing.Rectangle(122, 150, 156, 21), TabIndex = 5 };
            this.chkAutoLock = new System.Windows.Forms.CheckBox() { Name = "chkAutoLock", Text = "Auto Lock", Bounds = new System.Drawing.Rectangle(568, 216, 270, 20), TabIndex = 32 };
            this.txtAutoLock = new System.Windows.Forms.TextBox() { Name = "txtAutoLock", Bounds = new System.Drawing.Rectangle(682, 242, 156, 21), TabIndex = 35 };
            this.txtCDXTickSize = new System.Windows.Forms.TextBox() { Name = "txtCDXTickSize", Bounds = new System.Drawing.Rectangle(682, 268, 156, 21), TabIndex = 40 };
            this.lblCDXTickSize = new System.Windows.Forms.Label() { Name = "lblCDXTickSize", Text = "CDX Tick Size", Bounds = new System.Drawing.Rectangle(568, 271, 110, 20), TabIndex = 42 };
            this.groupBox1 = new System.Windows.Forms.GroupBox() { Name = "groupBox1", Text = "groupBox1", Bounds = new System.Drawing.Rectangle(654, 118, 300, 134), TabIndex = 6 };
            this.chkCDXGen = new System.Windows.Forms.CheckBox() { Name = "chkCDXGen", Text = "CDX Gen", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.chkAuctionMsg = new System.Windows.Forms.CheckBox() { Name = "chkAuctionMsg", Text = "Auction Msg", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.chkNseGen = new System.Windows.Forms.CheckBox() { Name = "chkNseGen", Text = "Nse Gen", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 2 };
            this.chkNseDrvGen = new System.Windows.Forms.CheckBox() { Name = "chkNseDrvGen", Text = "Nse Drv Gen", Bounds = new System.Drawing.Rectangle(8, 98, 270, 20), TabIndex = 3 };
            this.gbOrdersMsg = new System.Windows.Forms.GroupBox() { Name = "gbOrdersMsg", Text = "Orders Msg", Bounds = new System.Drawing.Rectangle(8, 457, 300, 134), TabIndex = 7 };
            this.chkExcErrorMsgs = new System.Windows.Forms.CheckBox() { Name = "chkExcErrorMsgs", Text = "Exc Error Msgs", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.chkTradeMsgs = new System.Windows.Forms.CheckBox() { Name = "chkTradeMsgs", Text = "Trade Msgs", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.chkExcMsgs = new System.Windows.Forms.CheckBox() { Name = "chkExcMsgs", Text = "Exc Msgs", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 2 };
            this.chkInternalMsgs = new System.Windows.Forms.CheckBox() { Name = "chkInternalMsgs", Text = "Internal Msgs", Bounds = new System.Drawing.Rectangle(8, 98, 270, 20), TabIndex = 3 };
            this.gbSysMsgTab = new System.Windows.Forms.GroupBox() { Name = "gbSysMsgTab", Text = "Sys Msg Tab", Bounds = new System.Drawing.Rectangle(314, 457, 300, 212), TabIndex = 8 };
            this.chkOIMessagesTab = new System.Windows.Forms.CheckBox() { Name = "chkOIMessagesTab", Text = "OI Messages Tab", Bounds = new System.Drawing.Rectangle(8, 20, 270, 20), TabIndex = 0 };
            this.chkErrorMessagesTab = new System.Windows.Forms.CheckBox() { Name = "chkErrorMessagesTab", Text = "Error Messages Tab", Bounds = new System.Drawing.Rectangle(8, 46, 270, 20), TabIndex = 1 };
            this.chkAlgoMessagesTab = new System.Windows.Forms.CheckBox() { Name = "chkAlgoMessagesTab", Text = "Algo Messages Tab", Bounds = new System.Drawing.Rectangle(8, 72, 270, 20), TabIndex = 2 };
            this.chkTradeMsgTab = new System.Windows.Forms.CheckBox() { Name = "chkTradeMsgTab", Text = "Trade Msg Tab", Bounds = new System.Drawing.Rectangle(8, 98, 270, 20), TabIndex = 3 };
            this.chkOrdersMsgsTab = new System.Windows.Forms.CheckBox() { Name = "chkOrdersMsgsTab", Text = "Orders Msgs Tab", Bounds = new System.Drawing.Rectangle(8, 124, 270, 20), TabIndex = 4 };
            this.chkLmtPopUp = new System.Windows.Forms.CheckBox() { Name = "chkLmtPopUp", Text = "Lmt Pop Up", Bounds = new System.Drawing.Rectangle(8, 150, 270, 20), TabIndex = 5 };
            this.chkMcxCmdGen = new System.Windows.Forms.CheckBox() { Name = "chkMcxCmdGen", Text = "Mcx Cmd Gen", Bounds = new System.Drawing.Rectangle(8, 176, 270, 20), TabIndex = 6 };
            this.lblBrokForBSEEquBuy = new System.Windows.Forms.Label() { Name = "lblBrokForBSEEquBuy", Text = "Brok For BSE Equ Buy", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20), TabIndex = 3 };
            this.grpPerWarn = new System.Windows.Forms.GroupBox() { Name = "grpPerWarn", Text = "Per Warn", Bounds = new System.Drawing.Rectangle(620, 457, 300, 212), TabIndex = 9 };
            this.txtPerWarnCUR = new System.Windows.Forms.TextBox() { Name = "txtPerWarnCUR", Bounds = new System.Drawing.Rectangle(122, 46, 156, 21), TabIndex = 1 };
            this.txtPerWarnIDX = new System.Windows.Forms.TextBox() { Name = "txtPerWarnIDX", Bounds = new System.Drawing.Rectangle(122, 72, 156, 21), TabIndex = 2 };
            this.txtPerWarnSTK = new System.Windows.Forms.TextBox() { Name = "txtPerWarnSTK", Bounds = new System.Drawing.Rectangle(122, 98, 156, 21), TabIndex = 3 };
            this.chkPerWarnCur = new System.Windows.Forms.CheckBox() { Name = "chkPerWarnCur", Text = "Per Warn Cur", Bounds = new System.Drawing.Rectangle(8, 124, 270, 20), TabIndex = 4 };
            this.chkPerWarnStk = new System.Windows.Forms.CheckBox() { Name = "chkPerWarnStk", Text = "Per Warn Stk", Bounds = new System.Drawing.Rectangle(8, 150, 270, 20), TabIndex = 5 };
            this.chkPerWarnIdx = new System.Windows.Forms.CheckBox() { Name = "chkPerWarnIdx", Text = "Per Warn Idx", Bounds = new System.Drawing.Rectangle(8, 176, 270, 20), TabIndex = 6 };
            this.SuspendLayout();
            this.fpsPreferencesOIStatusHeader.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsPreferencesOIStatusHeader_Sheet1 });
            this.fpUserTheme.Sheets.Add(new FarPoint.Win.Spread.SheetView());
            this.grpOrdQty.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnAvailableLot, this.rbtnMinLot, this.chkDiscQty, this.chkConfOrder });
            this.grpExchClr.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblNSESellColorSet, this.lblBuyColorSet, this.btnResetColor, this.lblSellColor, this.lblBuyColor, this.lblBSESellColor,
                this.lBLBSEBuyColor, this.lblSellColorSet, this.lblBSEBuyColorSet });
            this.tbPrefOrdEntry.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.grpOrdQty, this.chkPrcWarn, this.containerControl1, this.grpExchClr, this.lblBSEProt, this.lblNSEProt, this.txtNSEProt,
                this.txtBSEProt, this.chkRestrictLimitOrd, this.chkLimitPrice, this.chkDisplayMktPrice, this.chkSeriesSelect, this.chkColorQryAsOE });
            this.tbPrefDfltVal.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblPreferedLanguage, this.lblClientId, this.lblInstrument, this.lblExchange, this.txtClientId, this.cboInstrument,
                this.cboExchangeList });
            this.gbxSingleMWSelect.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblMWSelect, this.cboMW });
            this.grpbxGridLines.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkHori, this.chkVert, this.btnBackcolor, this.btnGridLineColor, this.btnFont });
            this.tbPrefMktWtch.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.gbxSingleMWSelect, this.dgExch, this.dgMktWatch, this.grpbxGridLines, this.chklstbxColumns });
            this.tbPrefHotKeys.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblMktWtch, this.lblBulkPending, this.lblMBPSummary, this.lblPrvTrd, this.lblActLog, this.lblMBP, this.lblMI, this.lblPending,
                this.lblSell, this.lblBuy, this.txtMBO, this.txtMktWtch, this.txtBulkPending, this.txtMBPSummary, this.txtPrvTrd, this.txtActLog,
                this.txtMBP, this.txtMI, this.txtPending, this.txtSell, this.txtBuy, this.lblMBO, this.txtSecDetails, this.txtSysMsg,
                this.txtSnapQuote, this.lblSecDet, this.lblSysMsg, this.lblSnapQuote });
            this.grpDisplaySettings.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rdbCustom, this.rdbRelative, this.lblDecimalPrecision, this.btnTicker, this.lblTickSize, this.chkDecimal, this.chkClock,
                this.chkTicker, this.lblAppBack, this.btnLoad, this.btnClear, this.lblBackPicture, this.btnDefMWSetting, this.btnHeaderFont,
                this.cboDecimalPrecision, this.txtNumberSeparator, this.txtTickSize, this.lblNumberSeparator, this.pboxBackPic,
                this.txtAppBackColorSet });
            this.grpPreview.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.rbtnDec, this.rbtnAsc, this.cboSortColumns, this.chkEnableAutoSort, this.chkApplyToAll, this.btnSaveAsDefault, this.lblProduct,
                this.lblNetPos, this.txtNetPos, this.cboNetPosDecimal, this.cboProduct });
            this.tbPrefAppear.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnExchTime, this.btnToolbar, this.grpDisplaySettings, this.grpPreview });
            this.gboSliceEndTime.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblNseDrvEndTime, this.lblBseDrvEndTime, this.lblBseEquEndTime, this.lblNseEquEndTime, this.dtNSEEqu, this.dtBSEDrv,
                this.dtBSEEqu, this.dtNSEDrv });
            this.tbGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkDrvLot, this.chkQueries, this.chkDispSingRowSysMg, this.chkSimMBP, this.chkDownloadSysMsg, this.chkShowPopFrOIVMsg,
                this.chkAutoRefOrd, this.lblOIBeepInterval, this.lblAvgPrc, this.lblDecimalPrcNetPostn, this.txtRestartInterval, this.txtWaitTime,
                this.txtOIBeepInterval, this.cboAvgPrcCOB, this.lblRestartInterval, this.lblWaitTime, this.cboVWAPTyp, this.cboOptType,
                this.lblVWAPTyp, this.lblOptTyp, this.lblSecList, this.cboProCli, this.lblProCli, this.lblPTStrategies, this.lblFlushtimeMin,
                this.txtFlushoutInterval, this.lblFlushtimerInterval, this.cboSecList, this.gboSliceEndTime, this.cboStrategies, this.chkGrabOIAlert,
                this.lblBulkDealQtyPer, this.txtBulkDealQtyPer, this.chkNseEquDeftCust, this.cboSlicingTick, this.lblSlicingTick,
                this.chkEnableAlerts, this.picRupeeSymbol, this.txtDrvTickSize, this.lblDrvTickSize, this.lblEqTickSize, this.txtEqTickSize,
                this.lblTick, this.chkFlrWarning, this.chkCommaSeperator, this.chkSysMsgRowCnt, this.chkCumulativeVWAP, this.chkAutoLock,
                this.txtAutoLock, this.txtCDXTickSize, this.lblCDXTickSize });
            this.grpStatusColors.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnLoadBlotterDefault });
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnForeBlotter });
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkVerticalBlotter, this.chkHorizontalBlotter, this.btnFontBlotter, this.btnBackBlotterColor, this.btnSaveBlotterDefault });
            this.gbOiFilter.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkOIFilter, this.chkAllowBPSCalc, this.chkSliceReAdjust, this.cboOIType, this.lblOIType, this.chkWeightageDistribution,
                this.chkilliquid });
            this.tbOrderInstruction.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.grpOIBlotterColumns, this.chklstBlotterColumns, this.grpStatusColors, this.fpsPreferencesOIStatusHeader, this.groupBox2,
                this.dgvBlotterPreview, this.groupBox3, this.gbOiFilter });
            this.grpBSEDerPerc.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.txtBrokForBSEDrvOptSell, this.txtBrokForBSEDrvOptBuy, this.txtBrokForBSEDrvFutSell, this.txtBrokForBSEDrvFutBuy,
                this.lblBrokForBSEDrvOptSell, this.lblBrokForBSEDrvOptBuy, this.lblBrokForBSEDrvFutSell, this.lblBrokForBSEDrvFutBuy });
            this.grpNSEDerPerc.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblBrokForDrvOptSell, this.lblBrokForDrvOptBuy, this.lblBrokForDrvFutSell, this.lblBrokForDrvFutBuy, this.txtBrokForDrvOptSell,
                this.txtBrokForDrvOptBuy, this.txtBrokForDrvFutSell, this.txtBrokForDrvFutBuy });
            this.grpBSEEquity.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblBrokForBSEEquSell, this.txtBrokForBSEEquSell, this.txtBrokForBSEEquBuy, this.lblBrokForBSEEquBuy });
            this.grpNSEEquity.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.txtBrokForNSEEquBuy, this.lblBrokForNSEEquSell, this.lblBrokForNSEEquBuy, this.txtBrokForNSEEquSell });
            this.tbBrokerage.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.grpBSEDerPerc, this.grpNSEDerPerc, this.grpBSEEquity, this.grpNSEEquity, this.btnSave, this.btnDelete, this.btnModify,
                this.btnAdd, this.cboProfileName, this.lblProfileName, this.chkEquLot });
            this.gbUserTheme.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.cboUIThemes, this.lblUITheme, this.fpUserTheme, this.btnApplyUserTheme });
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkCDXGen, this.chkAuctionMsg, this.chkNseGen, this.chkNseDrvGen });
            this.gbOrdersMsg.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkExcErrorMsgs, this.chkTradeMsgs, this.chkExcMsgs, this.chkInternalMsgs });
            this.gbSysMsgTab.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkOIMessagesTab, this.chkErrorMessagesTab, this.chkAlgoMessagesTab, this.chkTradeMsgTab, this.chkOrdersMsgsTab,
                this.chkLmtPopUp, this.chkMcxCmdGen });
            this.grpPerWarn.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.txtPerWarn, this.txtPerWarnCUR, this.txtPerWarnIDX, this.txtPerWarnSTK, this.chkPerWarnCur, this.chkPerWarnStk,
                this.chkPerWarnIdx });
            this.tbBroadCast.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.chkAlgoMessage, this.chkApplyToRows, this.txtRowHeight, this.lblRowHeight, this.chkShowClock, this.gbUserTheme, this.groupBox1,
                this.gbOrdersMsg, this.gbSysMsgTab, this.grpPerWarn });
            this.tbPreferences.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.tbPrefOrdEntry, this.tbPrefDfltVal, this.tbPrefMktWtch, this.tbPrefHotKeys, this.tbPrefAppear, this.tbGeneral, this.tbOrderInstruction, this.tbBrokerage, this.tbBroadCast });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnApply, this.btnCancel, this.btnOk, this.lblErrMsg, this.lblErrMessage, this.tbPreferences });
            this.grpPreview.Controls.Add(new System.Windows.Forms.Label() { Text = "Sort Columns", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20) });
            this.grpPerWarn.Controls.Add(new System.Windows.Forms.Label() { Text = "Per Warn", Bounds = new System.Drawing.Rectangle(8, 23, 110, 20) });
            this.gbxSingleMWSelect.Controls.Add(new System.Windows.Forms.Label() { Text = "MW", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20) });
            this.grpPreview.Controls.Add(new System.Windows.Forms.Label() { Text = "Net Pos Decimal", Bounds = new System.Drawing.Rectangle(8, 205, 110, 20) });
            this.tbGeneral.Controls.Add(new System.Windows.Forms.Label() { Text = "Flushout Interval", Bounds = new System.Drawing.Rectangle(288, 141, 110, 20) });
            this.tbGeneral.Controls.Add(new System.Windows.Forms.Label() { Text = "Strategies", Bounds = new System.Drawing.Rectangle(288, 193, 110, 20) });
            this.tbGeneral.Controls.Add(new System.Windows.Forms.Label() { Text = "Auto Lock", Bounds = new System.Drawing.Rectangle(568, 245, 110, 20) });
            this.grpPerWarn.Controls.Add(new System.Windows.Forms.Label() { Text = "Per Warn CUR", Bounds = new System.Drawing.Rectangle(8, 49, 110, 20) });
            this.grpPerWarn.Controls.Add(new System.Windows.Forms.Label() { Text = "Per Warn IDX", Bounds = new System.Drawing.Rectangle(8, 75, 110, 20) });
            this.grpPerWarn.Controls.Add(new System.Windows.Forms.Label() { Text = "Per Warn STK", Bounds = new System.Drawing.Rectangle(8, 101, 110, 20) });
            this.fpsPreferencesOIStatusHeader.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsPreferencesOIStatusHeader_CellClick);
            this.chkHorizontalBlotter.CheckedChanged += new System.EventHandler(this.chkHorizontalBlotter_CheckedChanged);
            this.chkVerticalBlotter.CheckedChanged += new System.EventHandler(this.chkVerticalBlotter_CheckedChanged);
            this.btnBackBlotterColor.Click += new System.EventHandler(this.btnBackBlotterColor_Click);
            this.btnForeBlotter.Click += new System.EventHandler(this.btnForeBlotter_Click);
            this.btnFontBlotter.Click += new System.EventHandler(this.btnFontBlotter_Click);
            this.btnSaveBlotterDefault.Click += new System.EventHandler(this.btnSaveBlotterDefault_Click);
            this.btnLoadBlotterDefault.Click += new System.EventHandler(this.btnLoadBlotterDefault_Click);
            this.chkLimitPrice.CheckedChanged += new System.EventHandler(this.chkLimitPrice_CheckedChanged);
            this.chkOIFilter.CheckedChanged += new System.EventHandler(this.chkOIFilter_CheckedChanged);
            this.btnExchTime.Click += new System.EventHandler(this.btnExchTime_Click_1);
            this.Load += new System.EventHandler(this.frmPreferences_Load);
            this.chkHori.CheckedChanged += new System.EventHandler(this.chkHori_CheckedChanged);
            this.chkVert.CheckedChanged += new System.EventHandler(this.chkVert_CheckedChanged);
            this.btnGridLineColor.Click += new System.EventHandler(this.btnGridLineColor_Click);
            this.btnHeaderFont.Click += new System.EventHandler(this.btnHeaderFont_Click);
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            this.btnBackcolor.Click += new System.EventHandler(this.btnBackcolor_Click);
            this.btnSaveAsDefault.Click += new System.EventHandler(this.btnSaveAsDefault_Click);
            this.btnDefMWSetting.Click += new System.EventHandler(this.btnDefMWSetting_Click);
            this.cboExchangeList.SelectedIndexChanged += new System.EventHandler(this.cboExchangeList_SelectedIndexChanged);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            this.cboMW.TextChanged += new System.EventHandler(this.cboMW_TextChanged_1);
            this.cboMW.SelectedIndexChanged += new System.EventHandler(this.cboMW_TextChanged_1);
            this.txtFlushoutInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFlushoutInterval_KeyPress);
            this.txtOIBeepInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOIBeepInterval_KeyPress);
            this.txtRestartInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRestartInterval_KeyPress);
            this.txtEqTickSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEqTickSize_KeyPress);
            this.txtDrvTickSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDrvTickSize_KeyPress);
            this.txtPerWarn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPerWarn_KeyPress);
            this.txtNSEProt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNSEProt_KeyPress);
            this.txtBSEProt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBSEProt_KeyPress);
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            this.lblBuyColorSet.DoubleClick += new System.EventHandler(this.lblBuyColorSet_DoubleClick);
            this.lblSellColorSet.DoubleClick += new System.EventHandler(this.lblSellColorSet_DoubleClick);
            this.btnResetColor.Click += new System.EventHandler(this.btnResetColor_Click);
            this.txtBuy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBuy_KeyUp);
            this.txtSell.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSell_KeyUp);
            this.txtPending.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPending_KeyUp);
            this.txtBulkPending.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBulkPending_KeyUp);
            this.txtMktWtch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMktWtch_KeyUp);
            this.txtMBP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMBP_KeyUp);
            this.txtMBO.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMBO_KeyUp);
            this.txtMI.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMI_KeyUp);
            this.txtPrvTrd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPrvTrd_KeyUp);
            this.txtActLog.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtActLog_KeyUp);
            this.txtNetPos.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNetPos_KeyUp);
            this.txtMBPSummary.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtMBPSummary_KeyUp);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.chkEnableAutoSort.CheckedChanged += new System.EventHandler(this.chkEnableAutoSort_CheckedChanged);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.cboProfileName.SelectedIndexChanged += new System.EventHandler(this.cboProfileName_SelectedIndexChanged);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmPreferences_MouseMove);
            this.pboxBackPic.Click += new System.EventHandler(this.pboxBackPic_Click);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.cboUIThemes.SelectionChangeCommitted += new System.EventHandler(this.cboUIThemes_SelectionChangeCommitted);
            this.tbBrokerage.Click += new System.EventHandler(this.tbBrokerage_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreferences_FormClosing_1);
            this.txtAppBackColorSet.Click += new System.EventHandler(this.txtAppBackColorSet_Click);
            this.btnApplyUserTheme.Click += new System.EventHandler(this.btnApplyUserTheme_Click);
            this.fpUserTheme.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpUserTheme_CellClick);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.Activated += new System.EventHandler(this.frmPreferences_Activated);
            this.dgvBlotterPreview.DefaultCellStyleChanged += new System.EventHandler(this.dgvBlotterPreview_DefaultCellStyleChanged);
            this.chkPrcWarn.CheckedChanged += new System.EventHandler(this.chkPrcWarn_CheckedChanged);
            this.lblTickSize.Click += new System.EventHandler(this.lblTickSize_Click);
            this.dtNSEEqu.Enter += new System.EventHandler(this.dtNSEEqu_Enter);
            this.dtNSEDrv.Enter += new System.EventHandler(this.dtNSEDrv_Enter);
            this.dtBSEEqu.Enter += new System.EventHandler(this.dtBSEEqu_Enter);
            this.dtBSEDrv.Enter += new System.EventHandler(this.dtBSEDrv_Enter);
            this.chkSysMsgRowCnt.CheckedChanged += new System.EventHandler(this.chkSysMsgRowCnt_CheckedChanged);
            this.chkAutoLock.CheckedChanged += new System.EventHandler(this.chkAutoLock_CheckedChanged);
            this.txtAutoLock.TextChanged += new System.EventHandler(this.txtAutoLock_TextChanged);
            this.txtAutoLock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAutoLock_KeyPress);
            this.chkPerWarnStk.CheckedChanged += new System.EventHandler(this.chkPerWarnStk_CheckedChanged);
            this.chkPerWarnIdx.CheckedChanged += new System.EventHandler(this.chkPerWarnIdx_CheckedChanged);
            this.chkPerWarnCur.CheckedChanged += new System.EventHandler(this.chkPerWarnCur_CheckedChanged);
            this.ClientSize = new System.Drawing.Size(986, 814);
            this.Name = "frmPreferences";
            this.ResumeLayout(false);
        }
    }
}

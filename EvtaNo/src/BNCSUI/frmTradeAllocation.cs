#region Namespaces
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using System.Drawing;
using FarPoint.Win.Spread.CellType;
using System.Globalization;
using RaldeVia.MiraVex;
#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmTradeAllocation : Form
    {
        #region Constructor
        /// <summary>
        /// Read by cboExchange_SelectedIndexChanged and cboInstrument_SelectedIndexChanged. It
        /// becomes true only as the last step of a Load that did not throw, so if Load fails
        /// earlier those two handlers stay inert for the life of the form.
        /// </summary>
        private bool _isFormloaded = false;
        /// <summary>
        /// Socket layer given to the constructor. This form does not use it itself;
        /// ShowClientWiseAlloc passes it to each new frmClientWiseAllocation it creates.
        /// </summary>
        private clsSocketLayer mobjSocket;

        /// <summary>
        /// Routes the next client-list result: true sends it to txtClientId, false to txtClient.
        /// The txtClientId double-click and Shift+F7 handlers set it; only SetClient clears it,
        /// after writing a result into txtClientId.
        /// </summary>
        private bool upperClient = false;
        /// <summary>
        /// btnShow_Click stores txtClient's text here before it validates anything; no code in this
        /// form reads it back.
        /// </summary>
        public string LowerClientID
        {
            get
            {
                return _LowerClientID;
            }
            set
            {
                _LowerClientID = value;
            }
        }

        /// <summary>
        /// Holds cboOms text as of the last Allocate, so one of the four strings PopulateData puts
        /// in the combo.
        /// </summary>
        public string OMS
        {
            get
            {
                return _OMS;
            }
            set
            {
                _OMS = value;
            }
        }

        /// <summary>
        /// Instrument combo text captured by Allocate just before the allocation form opens.
        /// </summary>
        public string Instrument
        {
            get
            {
                return _Instrument;
            }
            set
            {
                _Instrument = value;
            }
        }

        /// <summary>
        /// The single client id found by Allocate's split/BO check, or empty when that check did
        /// not run.
        /// </summary>
        public string Client
        {
            get
            {
                return _Client;
            }
            set
            {
                _Client = value;
            }
        }
        /// <summary>
        /// ATP text of the last selected row in Allocate's build loop, with a blank ATP stored as
        /// "0".
        /// </summary>
        public string WAP
        {
            get
            {
                return _WAP;
            }
            set
            {
                _WAP = value;
            }
        }
         
        /// <summary>
        /// Remarks text captured by Allocate. The remarks box itself is emptied on every split or
        /// send-as-is change and on Refresh, so this keeps the text as it was at the moment of
        /// allocation.
        /// </summary>
        public string Trade_Remarks
        {
            get
            {
                return _trade_allocation_remarks;
            }
            set
            {
                _trade_allocation_remarks = value;
            }
        }

        /// <summary>
        /// Adds composited painting, so the form and its children draw double-buffered and flicker
        /// less while the sheet repaints.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The demand throws a SecurityException if the calling code lacks unmanaged-code
                // permission.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                // The base parameters are taken first so the existing window styles are kept; the
                // extended style below is combined with OR rather than assigned.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Rebuilt from the ticked rows each time Allocate or Show runs.
        /// </summary>
        public List<TRD_ALLOC_ORDER_DETAILS> LaAlloc = new List<TRD_ALLOC_ORDER_DETAILS>();
        /// <summary>
        /// Backing fields for the public properties above. Each starts as an empty string, so a
        /// property read before Allocate, Show or LoadData runs returns empty, not null.
        /// </summary>
        private string _LowerClientID = string.Empty;
        /// <summary>
        /// Raw exchange argument of the last LoadData call, stored after the combo has been set, so
        /// it keeps "ALL" or an empty value even though the combo then shows NSE.
        /// </summary>
        private string exch = string.Empty;
        private string _OMS = string.Empty;
        private string _Instrument = string.Empty;
        private string _Client = string.Empty;
        private string _WAP = string.Empty;

        private string _trade_allocation_remarks = string.Empty;
        /// <summary>
        /// One selected order together with its allocation figures. Because it is a value type,
        /// list entries change only when they are reassigned.
        /// </summary>
        public struct TRD_ALLOC_ORDER_DETAILS
        {
            /// <summary>
            /// OI_Number cell text of the row, converted with ConvertToDouble.
            /// </summary>
            public double TRD_ALLOC_INTERNALREFID;
            /// <summary>
            /// Order_Number cell as a double. Both recompute methods format it with ToString into
            /// the TRD_ALLOC query.
            /// </summary>
            public double TRD_ALLOC_ORDER_NO;
            /// <summary>
            /// In Allocate, the first character of the row's Side cell; in Show, 'B' or 'S' taken
            /// from the Buy/Sell combo.
            /// </summary>
            public char TRD_ALLOC_BS_IND;
            /// <summary>
            /// Product cell. Char.Parse is used on it, so the cell must hold exactly one character.
            /// </summary>
            public char TRD_ALLOC_PRODUCT_ID;
            public string TRD_ALLOC_EXCH_ORDER_NO;
            public string TRD_ALLOC_EXCH_ID;
            /// <summary>
            /// Set to 'E' for every entry built in this form.
            /// </summary>
            public char TRD_ALLOC_SEGMENT_ID;
            public string TRD_ALLOC_SECURITY_ID;
            /// <summary>
            /// Client id of the row as traded. The TRD_ALLOC lookups match TRD_ALLOC_OLD_CLIENT_ID
            /// against it, except in client-wise show mode.
            /// </summary>
            public string TRD_ALLOC_OLD_CLIENT_ID;
            /// <summary>
            /// Trade_Quantity cell, the base from which the remaining quantity and the incremental
            /// price are derived.
            /// </summary>
            public double TRD_ALLOC_TRD_QTY;
            /// <summary>
            /// Sum of TRD_ALLOC quantities with status 'R' for this order, client and side.
            /// </summary>
            public double TRD_ALLOC_REP_QTY;
            /// <summary>
            /// Sum of TRD_ALLOC quantities with status 'E'.
            /// </summary>
            public double TRD_ALLOC_TRANSIT_QTY;
            /// <summary>
            /// Sum of TRD_ALLOC quantities with status 'S', the saved quantity.
            /// </summary>
            public double TRD_ALLOC_ALLOC_QTY;
            /// <summary>
            /// Average trade price from the ATP column. Allocate maps a blank cell to 0 first; Show
            /// passes the text as it is.
            /// </summary>
            public double TRD_ALLOC_ATP;
            /// <summary>
            /// Average price of the quantity still unallocated, or 0 when traded quantity is fully
            /// covered by saved, reported and transit.
            /// </summary>
            public double TRD_ALLOC_INCWAP;
            /// <summary>
            /// Quantity-weighted average price of the 'R' rows, or 0 when none.
            /// </summary>
            public double TRD_ALLOC_REP_WAP;
            /// <summary>
            /// Quantity-weighted average price of the 'E' rows, or 0 when none.
            /// </summary>
            public double TRD_ALLOC_TRANSIT_WAP;
            /// <summary>
            /// Quantity-weighted average price of the 'S' rows, or 0 when none.
            /// </summary>
            public double TRD_ALLOC_SAVED_WAP;
        }

        #region Spread Order Columns
        /// <summary>
        /// Cells are found by these names, so each must stay equal to its column alias in the
        /// ShowData queries.
        /// </summary>
        string BulkCheck = "ORD_BULK_CHECK";
        /// <summary>
        /// Copied into TRD_ALLOC_EXCH_ID of each entry.
        /// </summary>
        string Exchange = "Exchange";
        string OINumber = "OI_Number";
        string OrderNumber = "Order_Number";
        string ExchOrderNumber = "Exch_Order_Number";
        /// <summary>
        /// Read by Allocate for the single-client and same-family checks, and stored as the old
        /// client id of each entry.
        /// </summary>
        string ClientID = "ClientID";
        string Security = "SecurityID";
        /// <summary>
        /// The first letter of this cell becomes the side of an Allocate entry.
        /// </summary>
        string buysell = "Side";
        string TradeQuantity = "Trade_Quantity";
        /// <summary>
        /// Reported ('R') quantity from the TRD_ALLOC summary; UpdateOrderRowColor and Allocate's
        /// already-allocated test read it.
        /// </summary>
        string AllocQuantity = "Allocated_Quantity";
        /// <summary>
        /// Traded minus reported, saved and transit. ShowData sorts on it and UpdateOrderRowColor
        /// tests it for 0.
        /// </summary>
        string UnAllocQuantity = "Unallocated_Quantity";
        /// <summary>
        /// The four derivative-only columns from here on are hidden for equity and shown otherwise
        /// by ShowHideColumns.
        /// </summary>
        String TRD_ALLOC_INSTRUMENT = "Instrument";
        String TRD_ALLOC_OPTIONTYPE = "Option_Type";
        String TRD_ALLOC_EXPIRYDATE = "Expiry_Date";
        string TRD_ALLOC_STRIKEPRICE = "Strike_Price";
        /// <summary>
        /// ATP and ATP1 are both aliases of Trade_Val, and both get the number cell type with the
        /// user's decimal places.
        /// </summary>
        string ATP = "ATP";
        string ATP1 = "ATP1";
        /// <summary>
        /// Single-character product code; Allocate requires one product across the selection in
        /// split and BO modes.
        /// </summary>
        string Product = "Product";

        
        #endregion

        /// <summary>
        /// Builds the designer controls, then overwrites their captions from resources. The socket
        /// is only stored here and is first used when the allocation form is created.
        /// </summary>
        public frmTradeAllocation(clsSocketLayer mobjsocket)
        {
            InitializeComponent();
            InitializeResources();
            mobjSocket = mobjsocket;
        }

        /// <summary>
        /// Applies the shared regular-form settings, then sets every caption from the resource
        /// table using keys made of the form name and the control name.
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes a Form by ref, and a field of a derived type cannot be passed
            // that way, so this local of type Form is used.
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.RegularForm);
            // The error line starts blank; later messages stay until the pointer moves over the
            // form, which blanks it again.
            lblErrMsg.Text = String.Empty;
            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblExch");
            lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblBuySell");
            lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblInstrument");
            lblSecurityId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblSecurityId");
            lblExpDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblExpDate");
            lblStrPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblStrPrice");
            lblOpt.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblOpt");
            lblProCli.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblProCli");
            lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblClientId");
            lblOMS.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblOMS");
            lblOINo.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblOINo");
            btnOK.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_btnOK");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_btnCancel");
            btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_btnRefresh");
            gbInTotal.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_gbInTotal");
            lblTradedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblTradedQty");
            lblUnallocatedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblUnallocatedQty");
            lblAllocatedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblAllocatedQty");
            lblSavedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_lblSavedQty");
            btnAllocate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_btnAllocate");
            btnShow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_btnShow");
            chkClientwise.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_chkClientwise");
            chkSchemeWise.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmTradeAllocation_chkSchemeWise");
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Prepares the sheet, fills the filter combos and wires key filters, then marks the form
        /// loaded. An exception is logged as Critical and the form stays open with whatever was set
        /// before the throw.
        /// </summary>
        private void frmTradeAllocation_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the column layout saved under the TRADE_ALLOCATION key; btnCancel_Click
                // saves under the same key and ShowData reloads it after each bind.
                SettingsManager.LoadFarPointColumnSettting(fpsTradeAlloc_Sheet1, "TRADE_ALLOCATION");
                fpsTradeAlloc_Sheet1.SelectionBackColor = Color.Empty;
                fpsTradeAlloc_Sheet1.SelectionForeColor = Color.Empty;
                // A horizontal scroll bar appears only when the columns are wider than the sheet.
                fpsTradeAlloc.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpsTradeAlloc_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = CellHorizontalAlignment.Center;
                fpsTradeAlloc_Sheet1.Rows.Default.HorizontalAlignment = CellHorizontalAlignment.Center;
                // Starts with 200 rows and a locked box column, so nothing can be ticked until a
                // query fills and unlocks rows.
                fpsTradeAlloc_Sheet1.RowCount = 200;
                for (int icount = 0; icount < fpsTradeAlloc_Sheet1.RowCount; icount++)
                {
                    fpsTradeAlloc_Sheet1.Cells[icount, 0].Locked = true;
                }
                // PopulateData runs before _isFormloaded is set. This keeps the combo change
                // handlers it triggers from repopulating instruments or toggling fields.
                PopulateData();
                // Column moves and drag-drop are turned off for the sheet.
                fpsTradeAlloc.AllowColumnMove = false;
                fpsTradeAlloc.AllowDragDrop = false;
                // Both alternating-row styles get the same colour, so rows do not visibly
                // alternate; UpdateOrderRowColor uses the same value for rows with nothing
                // allocated.
                fpsTradeAlloc_Sheet1.AlternatingRows[0].BackColor = Color.FromArgb(240, 250, 220);
                fpsTradeAlloc_Sheet1.AlternatingRows[1].BackColor = Color.FromArgb(240, 250, 220);
                // The OI number box accepts only numeric key presses.
                txtOINo.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Position comes from the shared settings manager, after the controls are set up.
                SetFormPosition();
                _isFormloaded = true;

            }
            catch (Exception ex)
            {
                // Load failures are logged as Critical and not rethrown, so the caller that opened
                // the form does not see them.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "frmTradeAllocation_Load", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Places the form in the top-left position as defined by the shared settings manager.
        /// </summary>
        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopLeft);
        }

        /// <summary>
        /// Fills exchange, side and instrument, then pro/cli, then the fixed OMS list, and chains
        /// three key filters on the strike box. Its own exceptions are logged as High, so Load
        /// carries on to the remaining setup.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                // Exchange comes first because PopulateInstrumentType reads cboExchange.Text to
                // choose the instruments.
                PopulateExchange();
                PopulateBuySell();
                PopulateInstrumentType();
                // Runs after the instrument list is filled, since InitializeProCli is given
                // cboInstrument's current text.
                PopulateProCli();
                // A ComboBox with a DataSource does not allow its Items collection to be changed,
                // so the binding is removed before the items are replaced.
                cboOms.DataSource = null;
                cboOms.Items.Clear();
                // These four strings are compared literally by ShowData, btnAllocate_Click and
                // cboOms_SelectedIndexChanged, so their spelling must stay in step with those
                // tests.
                cboOms.Items.Add("OMS");
                cboOms.Items.Add("Non-OMS");
                cboOms.Items.Add("BO");
                cboOms.Items.Add("ALL");
                // Index 0 is "OMS"; LoadData selects OMS by this index.
                cboOms.SelectedIndex = 0;
                // Three handlers are subscribed to the same KeyPress event and run in subscription
                // order. Because PopulateData runs once per load, each is subscribed once.
                txtStrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength);
                txtStrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtStrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "frmTradeAllocation-PopulateData", "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// The pro/cli choices depend on the instrument text passed in, so this must run after the
        /// instrument combo is filled.
        /// </summary>
        private void PopulateProCli()
        {
            clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString());
        }

        /// <summary>
        /// The shared populate helpers take the combo as an object by ref, so the control is first
        /// put in an object local.
        /// </summary>
        private void PopulateExchange()
        {
            object objCombo = cboExchange;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref objCombo, false);
        }

        private void PopulateBuySell()
        {
            object objCombo = cboBuySell;
            clsBALCommon.gobjclsFunction.PopulateSide(ref objCombo, false);
        }

        private void PopulateInstrumentType()
        {
            // Same by-ref pattern as PopulateExchange.
            object objCombo = cboInstrument;
            // The instrument list is built for the exchange currently shown, which is why
            // cboExchange_SelectedIndexChanged calls this again after load.
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref objCombo, cboExchange.Text, "", true);
        }

        /// <summary>
        /// Opens or reuses the shared client list on the MDI parent. The chosen id comes back
        /// through SetClient.
        /// </summary>
        private void ShowClientList(ref TextBox txtClientId)
        {
            // Only one client list exists, held on the MDI parent; a new one is created only when
            // no list is held there.
            if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmTradeAllocation;
                // SetClient is subscribed before Show so that a choice made straight away still
                // reaches this form.
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                // The current box text, trimmed, is handed in as the starting client id.
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.Show();
            }
            else
            {                
                // A reused list is pointed at this form again and given the current text.
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmTradeAllocation;
                // Every reuse adds another SetClient subscription. If several are attached, the
                // first call closes the list and clears the MDI reference, and later calls then
                // fail SetClient's null check and do nothing.
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                // An existing list is brought forward rather than shown again.
                clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
            }
        }

        /// <summary>
        /// Acts only on results addressed to this form. upperClient sends the id to txtClientId,
        /// otherwise it goes to txtClient, and the flag is reset after use. The list is then closed
        /// and its reference cleared, so the next request builds a new one.
        /// </summary>
        private void SetClient(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            // The enum check ignores results addressed to other forms; the null check ignores
            // calls that arrive after the list has already been closed and cleared.
            if (penumForm == clsConstantsEnums.EnumForms.frmTradeAllocation && clsMain.gobjFrmMdi.gobjfrmClientList != null)
            {
                if (upperClient)
                {
                    // The list's ClientId property carries the chosen id back.
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    upperClient = false;
                }
                else
                {
                    txtClient.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                }
                // The list is closed before its reference is cleared, so the next ShowClientList
                // creates a new instance.
                clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
            }
        }

        /// <summary>
        /// Keeps the header check box and the row boxes in step. Clicking the header ticks or
        /// clears every row that has data in column 1. Clicking a row box toggles it: an untick
        /// clears the header, and the header is set once all non-empty rows are ticked.
        /// </summary>
        private void fpsTradeAlloc_CellClick(object sender, CellClickEventArgs e)
        {
            // Counts ticked rows among the data rows; only the row-tick path uses it, and it
            // starts at 0 for each click.
            int selectedRows = 0;
            try
            {
                // Header clicks and cell clicks take separate paths; a row-header or other header
                // cell is ignored by the column test below.
                if (e.ColumnHeader)
                {
                    if (e.Column == 0)
                    {
                        // The header's current value decides the direction: a ticked header
                        // unticks all data rows, an unticked one ticks them.
                        if (Convert.ToBoolean(fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value))
                        {
                            fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                            for (int i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                            {
                                // A null in column 1 marks a row with no data, which is left
                                // alone.
                                if (fpsTradeAlloc_Sheet1.Cells[i, 1].Value != null)
                                {
                                    fpsTradeAlloc_Sheet1.Cells[i, 0].Value = false;
                                }
                            }
                        }
                        else
                        {
                            fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                            for (int i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                            {
                                if (fpsTradeAlloc_Sheet1.Cells[i, 1].Value != null)
                                {
                                    fpsTradeAlloc_Sheet1.Cells[i, 0].Value = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Every row is visited but only the clicked one is acted on; for example, a
                    // click on row 3 of column 0 toggles row 3 alone.
                    for (int count = 0; count < fpsTradeAlloc_Sheet1.RowCount; count++)
                    {
                        // Locked boxes ignore clicks, so placeholder rows can never be ticked.
                        if (e.Column == 0 && count == e.Row && !fpsTradeAlloc_Sheet1.Cells[count, 0].Locked)
                        {
                            // The row's current value decides the toggle; a null value converts to
                            // false and so becomes ticked.
                            if (Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[count, 0].Value))
                            {
                                fpsTradeAlloc_Sheet1.Cells[count, 0].Value = false;
                                if (Convert.ToBoolean(fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value))
                                {
                                    fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                }
                            }
                            else
                            {
                                fpsTradeAlloc_Sheet1.Cells[count, 0].Value = true;
                                // Ticked rows are counted only up to NonEmptyRowCount, the rows
                                // that hold data.
                                for (int i = 0; i < fpsTradeAlloc_Sheet1.NonEmptyRowCount; i++)
                                {
                                    if (Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value)) { selectedRows++; }
                                }
                                // For example, with 5 data rows the header is ticked only when all
                                // 5 are ticked; with 4 of 5 it stays as it was.
                                if (selectedRows == fpsTradeAlloc_Sheet1.NonEmptyRowCount)
                                {
                                    fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Click failures are logged as High and swallowed, so the sheet keeps whatever
                // values were set before the throw.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "frmModCanSliceOrder-CellClick", "Exception", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void frmTradeAllocation_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Closes the allocation form and clears its MDI reference, and lets the OI allocation form
        /// run its OK action. It then saves the sheet layout and closes this form through its MDI
        /// reference.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The allocation form is closed only when it exists and is visible; clearing the
                // reference makes ShowClientWiseAlloc build a new one next time.
                if (clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation != null && clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Visible)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation = null;
                }
                // When the OI allocation form is visible, its OK action runs with this click's
                // sender and arguments before this form closes.
                if (clsMain.gobjFrmMdi.gobjfrmOITradeAllocation != null && clsMain.gobjFrmMdi.gobjfrmOITradeAllocation.Visible)
                    clsMain.gobjFrmMdi.gobjfrmOITradeAllocation.OkClick(sender, e);

                // The layout is saved under the same key Load and ShowData read, then the settings
                // are persisted.
                SettingsManager.SaveFarPointColumnSettting(fpsTradeAlloc_Sheet1, "TRADE_ALLOCATION");
                SettingsManager.SaveSettings();
                // Closes the form held in the MDI reference; FormClosed then releases it and
                // clears that reference.
                clsMain.gobjFrmMdi.gobjfrmTradeAllocation.Close();
            }
            catch (Exception ex)
            {
                // Close failures are logged as Critical with this form's name.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "CLosing " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Opens the client list for txtClient. upperClient is not changed here, so SetClient
        /// writes to txtClient unless a txtClientId request is still pending.
        /// </summary>
        private void txtClient_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowClientList(ref txtClient);
        }

        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // upperClient is set before the list opens so that SetClient writes the result back
            // into txtClientId.
            upperClient = true;
            ShowClientList(ref txtClientId);
        }

        /// <summary>
        /// Refreshes instruments when the exchange changes, but only after Load has finished.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The instrument list depends on the exchange; it is refreshed only after load.
            if(_isFormloaded)
                PopulateInstrumentType();
        }

        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboBuySell.Text.ToUpper() == "BUY")
                this.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
            else
                this.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
        }

        /// <summary>
        /// Instrument changes during Load are ignored, because PopulateData sets the instrument
        /// before _isFormloaded becomes true.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isFormloaded)
            {
                // Changing the instrument clears the security unless an OI number is set.
                EnableDisableFields();
                // An OI number of "0" is treated the same as none.
                if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                    txtSecId.Text = string.Empty;
            }
        }

        /// <summary>
        /// Expiry is enabled for futures and options, and strike and option type for options only.
        /// Scheme-wise is offered only for equity and is unticked whenever it is hidden.
        /// </summary>
        private void EnableDisableFields()
        {
            // EQUITY disables all three derivative fields and offers scheme-wise; its tick is left
            // as it was.
            if (cboInstrument.Text == "EQUITY")
            {
                txtExpDt.Enabled = false;
                txtStrPrice.Enabled = false;
                cboOpt.Enabled = false;
                chkSchemeWise.Visible = true;
            }
            else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
            {
                // Futures need an expiry but no strike or option type.
                txtExpDt.Enabled = true;
                txtStrPrice.Enabled = false;
                cboOpt.Enabled = false;
                chkSchemeWise.Checked = false;
                chkSchemeWise.Visible = false;
            }
            else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
            {
                // The strike is cleared when an option instrument is chosen, so a value typed for
                // another instrument does not carry over.
                txtExpDt.Enabled = true;
                txtStrPrice.Text = "";
                txtStrPrice.Enabled = true;
                cboOpt.Enabled = true;
                chkSchemeWise.Checked = false;
                chkSchemeWise.Visible = false;
            }
            else if (cboInstrument.Text == "ALL")
            {
                // ALL disables the derivative fields and hides scheme-wise; the scheme-wise tick
                // is left as it was.
                txtExpDt.Enabled = false;
                txtStrPrice.Enabled = false;
                cboOpt.Enabled = false;
                chkSchemeWise.Visible = false;
            }
        }

        /// <summary>
        /// Checks the ticked rows and picks the allocation mode. It then builds LaAlloc from those
        /// rows, refreshes their allocation figures and opens client-wise allocation. Any problem
        /// is written to lblErrMsg and stops the action.
        /// </summary>
        private void btnAllocate_Click(object sender, EventArgs e)
        {
            // Only proves that at least one usable row exists; the checks that follow decide
            // whether the selection may be allocated.
            bool isValidOrder = false;
            // The scans below all follow one pattern: empty until the first ticked row, that row's
            // value while every later row matches, and "ALL" once any row differs.
            string gssuniquesecurity = string.Empty;
            string lsFamCode = string.Empty;
            string lsProduct = string.Empty;
            string lsTempClient = string.Empty;
            string lsTempProduct = string.Empty;
            // Counts selected rows whose reported quantity already equals the traded quantity.
            int liTotSelected;

            try
            {
                isValidOrder = false;
                gssuniquesecurity = "";

                // This is set before any check runs, so it holds the chosen exchange even when
                // allocation stops.
                clsBALCommon.gobjclsVariable.gsTrdAllocExch = cboExchange.Text;
                //Validation for Order selection
                for (int i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                {
                    // Locked rows are placeholders; only unlocked, ticked rows count.
                    if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                    {
                        // One ticked, unlocked row is enough, so the scan stops there.
                        isValidOrder = true;
                        break;
                    }
                }
                if (!isValidOrder)
                {
                    // This message stays until the pointer moves over the form.
                    lblErrMsg.Text = "Please select at least one valid record for allocation.";
                    return;
                }

                // Split and BO require a single client and a single product, and split also
                // requires a single security. Send-as-is skips these checks.
                if ((cboOms.Text == "BO" || rdoSplit.Checked))
                {
                    #region Validations of allocation modes
                    //Validation for same security
                    gssuniquesecurity = "";
                    // BO skips the security scan, so gssuniquesecurity stays empty and the
                    // single-security test below passes.
                    if (cboOms.Text != "BO")
                    {
                        // This scan runs to NonEmptyRowCount while the client and product scans
                        // run to RowCount; all of them skip locked placeholder rows.
                        for (int i = 0; i < fpsTradeAlloc_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                            {
                                // "ALL" marks that a mismatch was found, and the loop stops at the
                                // first difference.
                                if (gssuniquesecurity == "ALL")
                                    break;
                                else if (gssuniquesecurity == string.Empty)
                                    gssuniquesecurity = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Security].Index].Text;
                                else if (gssuniquesecurity != fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Security].Index].Text)
                                    gssuniquesecurity = "ALL";
                            }
                        }
                    }
                    if (gssuniquesecurity == "ALL")
                    {
                        lblErrMsg.Text = "Please select a single security for allocation";
                        return;
                    }


                    //Validation for Client Based records
                    lsTempClient = "";
                    // For example, ticked rows for C1, C1 and C2 leave "ALL" after the third row,
                    // and allocation stops with the more-than-one-client message.
                    for (int i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                    {
                        if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                        {
                            if (lsTempClient == "ALL")
                                break;
                            else if (lsTempClient == string.Empty)
                                lsTempClient = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ClientID].Index].Text;
                            else if (lsTempClient != fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ClientID].Index].Text)
                                lsTempClient = "ALL";
                        }
                    }

                    // A mismatch stops here, before any mode or family id is set.
                    if (lsTempClient == "ALL")
                    {
                        lblErrMsg.Text = "You have selected orders of more than one client for allocation";
                        return;
                    }


                    //Validation for Product Based Records
                    lsTempProduct = "";
                    // Product uses the same pattern; for example, products M, M, M leave "M" and
                    // pass.
                    for (int i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                    {
                        if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                        {
                            if (lsTempProduct == "ALL")
                                break;
                            else if (lsTempProduct == string.Empty)
                                lsTempProduct = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Product].Index].Text;
                            else if (lsTempProduct != fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Product].Index].Text)
                                lsTempProduct = "ALL";
                        }
                    }

                    if (lsTempProduct == "ALL")
                    {
                        lblErrMsg.Text = "You have selected more than one kind of products for allocation";
                        return;
                    }

                    // 2 means scheme-wise and 1 means plain split. Send-as-is uses 5 and Show uses
                    // 3.
                    if (chkSchemeWise.Checked)
                        clsBALCommon.gobjclsVariable.giAllocationMode = 2;
                    else
                        clsBALCommon.gobjclsVariable.giAllocationMode = 1;
                    #endregion
                }
                else if (rdoSendAsIs.Checked)
                {
                    // Neither BO nor split and send-as-is chosen leaves the mode from an earlier
                    // action or from the scheme-wise box.
                    clsBALCommon.gobjclsVariable.giAllocationMode = 5;
                }

                //In case of Schemes, care has to be taken for validating that only records from one family are taken for allocation                
                clsBALCommon.gobjclsVariable.gsFamilyId = "";
                // Scheme-wise allocation needs all selected clients in one family. The family id
                // is passed on through gsFamilyId, which is cleared first so an earlier selection
                // does not carry over.
                if (cboOms.Text != "BO" && clsBALCommon.gobjclsVariable.giAllocationMode == 2)
                {
                    // Starts empty for each Allocate, so a family found in an earlier run does not
                    // count here.
                    lsFamCode = "";
                    for (int i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                    {
                        if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                        {
                            // lsProduct is reused here to hold the family id of the row's client.
                            lsProduct = clsBALCommon.gobjclsValidation.GetFamilyID(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ClientID].Index].Text);
                            // The lookup comes before the "ALL" test, so after a mismatch one more
                            // row is looked up before the loop breaks.
                            if (lsFamCode == "ALL")
                                break;
                            else if (string.IsNullOrEmpty(lsFamCode))
                                lsFamCode = lsProduct;
                            else if (lsFamCode != lsProduct)
                                lsFamCode = "ALL";
                        }
                    }
                    // On a family mismatch allocation stops, and gsFamilyId keeps the empty value
                    // set above.
                    if (lsFamCode == "ALL")
                    {
                        lblErrMsg.Text = "Please select orders for clients under the same scheme";
                        return;
                    }
                    else if (!string.IsNullOrEmpty(lsFamCode))
                        clsBALCommon.gobjclsVariable.gsFamilyId = lsFamCode;
                }
                // Client is empty after send-as-is, because the client check runs only in the
                // split/BO branch.
                Client = lsTempClient;

                // Entries from the previous Allocate or Show are dropped before the new list is
                // built.
                LaAlloc.Clear();
                liTotSelected = 0;
                // Only rows before NonEmptyRowCount are read, and only unlocked, ticked ones
                // become entries.
                for (int i = 0; i < fpsTradeAlloc_Sheet1.NonEmptyRowCount; i++)
                {
                    if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                    {
                        TRD_ALLOC_ORDER_DETAILS trd_alloc_orders;
                        trd_alloc_orders = new TRD_ALLOC_ORDER_DETAILS();

                        // OI and order numbers are read from the text cells and converted with
                        // ConvertToDouble.
                        trd_alloc_orders.TRD_ALLOC_INTERNALREFID = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[OINumber].Index].Text);
                        trd_alloc_orders.TRD_ALLOC_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[OrderNumber].Index].Text);
                        // The first letter of the Side text is used, so "Buy" gives 'B' and "Sell"
                        // gives 'S'; an empty cell makes Substring throw, and the catch logs it.
                        trd_alloc_orders.TRD_ALLOC_BS_IND = Char.Parse(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[buysell].Index].Text.Substring(0, 1));
                        // Char.Parse needs exactly one character. Any other Product text throws,
                        // the catch logs it, and no allocation form opens.
                        trd_alloc_orders.TRD_ALLOC_PRODUCT_ID = Char.Parse(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Product].Index].Text);

                        // Exchange order number and exchange id are copied as text.
                        trd_alloc_orders.TRD_ALLOC_EXCH_ORDER_NO = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ExchOrderNumber].Index].Text;
                        trd_alloc_orders.TRD_ALLOC_EXCH_ID = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Exchange].Index].Text;
                        // The segment is always 'E' here, for equity and derivative rows alike.
                        trd_alloc_orders.TRD_ALLOC_SEGMENT_ID = 'E';
                        trd_alloc_orders.TRD_ALLOC_SECURITY_ID = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Security].Index].Text;
                        trd_alloc_orders.TRD_ALLOC_OLD_CLIENT_ID = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ClientID].Index].Text;
                        // A blank ATP counts as 0.
                        trd_alloc_orders.TRD_ALLOC_ATP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ATP].Index].Text == "" ? "0" : fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ATP].Index].Text);
                        // Traded quantity, compared with the reported quantity just below.
                        trd_alloc_orders.TRD_ALLOC_TRD_QTY = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[TradeQuantity].Index].Text);

                        // Allocated_Quantity holds only the reported ('R') quantity, so a row
                        // counts as done only when it is fully reported.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[AllocQuantity].Index].Text == null ? "0" : fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[AllocQuantity].Index].Text) == trd_alloc_orders.TRD_ALLOC_TRD_QTY)
                            liTotSelected += 1;

                        // WAP ends up holding the ATP text of the last selected row.
                        WAP = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ATP].Index].Text == "" ? "0" : fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ATP].Index].Text;
                       
                        // The struct is copied into the list, so the list entry has every field
                        // set above.
                        LaAlloc.Add(trd_alloc_orders);
                    }
                }
                // The action stops if every selected row is fully reported. An empty LaAlloc also
                // matches here, since 0 equals 0.
                if (liTotSelected == LaAlloc.Count)
                {
                    // The message appears only when every selected row is already fully reported.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("An Allocation already exists for the client.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // This runs after LaAlloc is built and before the allocation form is shown, so the
                // entries carry current reported, saved and transit figures when the form is
                // loaded.
                UpdateOrderArrayFromTable();
                // The per-quantity setting is set to 1 before the allocation form is shown.
                clsBALCommon.gobjclsVariable.giPerQty = 1;
                // OMS, instrument and remarks are captured just before the allocation form opens,
                // so they match this Allocate.
                OMS = cboOms.Text;
                Instrument = cboInstrument.Text;
                Trade_Remarks = txtRemarks.Text;
                // Called only after LaAlloc has been rebuilt and refreshed and the mode has been
                // set.
                ShowClientWiseAlloc();
                // For send-as-is outside BO, the send on the allocation form is triggered right
                // after it loads, with no separate click.
                if (rdoSendAsIs.Checked && cboOms.Text != "BO")
                {
                    // The send is triggered only when the allocation form reference was set by
                    // ShowClientWiseAlloc.
                    if (clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation!=null)
                        clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.SendAsIsClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                // Any throw, including from Char.Parse or Substring, ends Allocate here; it is
                // logged as Critical and no form opens after that point.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "Trde Alloc-Allocate", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Public entry so another form can run Allocate with its own sender and arguments; it runs
        /// the same checks as a click.
        /// </summary>
        public void AllocateClick(object sender, EventArgs e)
        {
            btnAllocate_Click(sender, e);
        }

        /// <summary>
        /// Delegate matching ShowClientWiseAlloc's signature, so that method can be passed to
        /// Invoke.
        /// </summary>
        public delegate void delShowClientWiseAlloc();

        /// <summary>
        /// Opens or reuses the single allocation form held on the MDI parent, then loads it in the
        /// current mode. A call from another thread is marshalled to the UI thread with Invoke,
        /// because controls may only be touched there.
        /// </summary>
        private void ShowClientWiseAlloc()
        {
            // Invoke blocks until the UI thread has run the method; in that call InvokeRequired is
            // false, so it takes the else branch.
            if (this.InvokeRequired)
            {
                this.Invoke(new delShowClientWiseAlloc(this.ShowClientWiseAlloc));
            }
            else
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation == null)
                {
                    // The allocation form is given the same socket layer this form received.
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation = new frmClientWiseAllocation(mobjSocket);
                    // Owned by the MDI parent, so it stays in front of it, and it is kept out of
                    // the taskbar.
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.StartPosition = FormStartPosition.CenterScreen;
                    // The form is shown before LoadAllocForm in both branches, so the load always
                    // runs on a visible form.
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Show();
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.LoadAllocForm(clsBALCommon.gobjclsVariable.giAllocationMode);
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Focus();
                }
                else
                {
                    // A reused form is shown and loaded again in the mode now set in
                    // giAllocationMode.
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Show();
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.LoadAllocForm(clsBALCommon.gobjclsVariable.giAllocationMode);
                    clsMain.gobjFrmMdi.gobjfrmClientWiseAllocation.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the reported, saved and transit quantities and their average prices for every
        /// entry in LaAlloc from TRD_ALLOC. It also adds them across all entries into the shared
        /// totals. Each entry must already carry its order number, old client id, side, traded
        /// quantity and ATP.
        /// </summary>
        public void UpdateOrderArrayFromTable()
        {
            // Index into LaAlloc; each pass reads one entry and may replace it.
            int xi = 0;
            double xorder_no = 0;
            string ls_query = string.Empty;
            DataTable dt_allqry_result;
            // xsaved_val, xrep_val and trans_val hold quantity times WAP sums for one entry and
            // are reset for each entry below.
            double xsaved_val;
            double xrep_val;
            double trans_val;
            string xticlient = string.Empty;
            string bs = "";

            try
            {
                // These three totals are zeroed once and then accumulate over every entry, so
                // afterwards they describe the whole selection, not just the last order.
                clsVariables.gdTotalAllocQty = 0;
                // gdTotalAllocQty and gdTotTransitQty are reached through clsVariables, while
                // gdTotalRepQty is reached through the gobjclsVariable instance.
                clsBALCommon.gobjclsVariable.gdTotalRepQty = 0;
                clsVariables.gdTotTransitQty = 0;
                // Runs once per entry in LaAlloc; an empty list leaves the three totals at 0.
                for (xi = 0; xi < LaAlloc.Count; xi++)
                {
                    // TRD_ALLOC_ORDER_DETAILS is a struct, so rec is a copy. Changes reach the
                    // list only through the write-back at the end of this block.
                    TRD_ALLOC_ORDER_DETAILS rec;
                    rec = new TRD_ALLOC_ORDER_DETAILS();
                    // rec starts as a copy of the entry, so the fields not reset below keep their
                    // built values.
                    rec = LaAlloc[xi];

                    // The lookup keys are read from the stored entry: order number, old client id
                    // and side.
                    xorder_no = LaAlloc[xi].TRD_ALLOC_ORDER_NO;
                    xticlient = LaAlloc[xi].TRD_ALLOC_OLD_CLIENT_ID;
                    // The side character becomes a one-letter string so it can be placed in the
                    // query text.
                    bs = LaAlloc[xi].TRD_ALLOC_BS_IND.ToString();

                    // TRD_ALLOC_INCWAP is not part of this reset; it is set only when the query
                    // returns rows.
                    rec.TRD_ALLOC_REP_QTY = 0;
                    rec.TRD_ALLOC_REP_WAP = 0;
                    rec.TRD_ALLOC_SAVED_WAP = 0;
                    rec.TRD_ALLOC_ALLOC_QTY = 0;
                    rec.TRD_ALLOC_TRANSIT_QTY = 0;
                    rec.TRD_ALLOC_TRANSIT_WAP = 0;
                    // Allocation rows are matched on order number, original client and side.
                    // EscapeSql doubles any quote in the client id and side.
                    ls_query = "SELECT TRD_ALLOC_QTY,TRD_ALLOC_WAP,TRD_ALLOC_STATUS,TRD_ALLOC_SERIAL_NO FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO=" + xorder_no.ToString() + " AND TRD_ALLOC_OLD_CLIENT_ID='" + EscapeSql(xticlient) + "' and TRD_ALLOC_BS_IND ='" + EscapeSql(bs) + "'";
                    // ExecuteReader returns a DataTable; a null result or one with no rows skips
                    // this entry.
                    dt_allqry_result = clsBALCommon.gobjclsFunction.ExecuteReader(ls_query);

                    // The value sums restart for each entry, so one order's prices never feed
                    // another's averages.
                    xsaved_val = 0;
                    xrep_val = 0;
                    trans_val = 0;
                    if (dt_allqry_result != null)
                    {
                        if (dt_allqry_result.Rows.Count > 0)
                        {
                            // The quantity and price fields restart from zero, so the loop below
                            // sums only the rows returned by this query.
                            rec.TRD_ALLOC_REP_QTY = 0;
                            rec.TRD_ALLOC_REP_WAP = 0;
                            rec.TRD_ALLOC_SAVED_WAP = 0;
                            rec.TRD_ALLOC_ALLOC_QTY = 0;
                            rec.TRD_ALLOC_TRANSIT_QTY = 0;
                            rec.TRD_ALLOC_TRANSIT_WAP = 0;

                            foreach (DataRow dr_qry_result in dt_allqry_result.Rows)
                            {
                                // Status 'R' adds to reported, 'S' to saved (kept in
                                // TRD_ALLOC_ALLOC_QTY) and 'E' to transit. A row with any other
                                // status is left out of every sum. Each value total is quantity
                                // times that row's WAP, so it can be averaged below.
                                if (dr_qry_result["TRD_ALLOC_STATUS"].ToString() == "R")
                                {
                                    // Each 'R' row adds its quantity to the entry and to the
                                    // shared reported total, and quantity times WAP to xrep_val.
                                    rec.TRD_ALLOC_REP_QTY = rec.TRD_ALLOC_REP_QTY + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    clsBALCommon.gobjclsVariable.gdTotalRepQty = clsBALCommon.gobjclsVariable.gdTotalRepQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    xrep_val = xrep_val + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_WAP"].ToString());
                                }
                                else if (dr_qry_result["TRD_ALLOC_STATUS"].ToString() == "S")
                                {
                                    // Each 'S' row adds to the entry's saved quantity, to
                                    // gdTotalAllocQty and to xsaved_val.
                                    rec.TRD_ALLOC_ALLOC_QTY = rec.TRD_ALLOC_ALLOC_QTY + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    clsVariables.gdTotalAllocQty = clsVariables.gdTotalAllocQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    xsaved_val = xsaved_val + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_WAP"].ToString());
                                }
                                else if (dr_qry_result["TRD_ALLOC_STATUS"].ToString() == "E")
                                {
                                    // Each 'E' row adds to the entry's transit quantity, to
                                    // gdTotTransitQty and to trans_val.
                                    rec.TRD_ALLOC_TRANSIT_QTY = rec.TRD_ALLOC_TRANSIT_QTY + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    clsVariables.gdTotTransitQty = clsVariables.gdTotTransitQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    trans_val = trans_val + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_WAP"].ToString());
                                }
                            }
                            // The remaining quantity is traded minus saved, reported and transit.
                            // The guard is needed because dividing a double by zero gives Infinity
                            // or NaN instead of throwing.
                            if ((rec.TRD_ALLOC_TRD_QTY - rec.TRD_ALLOC_ALLOC_QTY - rec.TRD_ALLOC_REP_QTY - rec.TRD_ALLOC_TRANSIT_QTY) != 0)
                            {
                                // The incremental WAP is the average price of what is still
                                // unallocated. For example, ATP 100 on 10 traded gives 1000. Saved
                                // 4 at 98 (392) and reported 2 at 101 (202), with no transit,
                                // leave 406 over 4, which is 101.5.
                                rec.TRD_ALLOC_INCWAP = ((rec.TRD_ALLOC_ATP * rec.TRD_ALLOC_TRD_QTY) - xsaved_val - xrep_val - trans_val) / (rec.TRD_ALLOC_TRD_QTY - rec.TRD_ALLOC_ALLOC_QTY - rec.TRD_ALLOC_REP_QTY - rec.TRD_ALLOC_TRANSIT_QTY);
                            }
                            else
                            {
                                // Nothing is left to allocate, so there is no incremental price;
                                // for example, traded 10 with saved 4 and reported 6 gives 0.
                                rec.TRD_ALLOC_INCWAP = 0;
                            }
                            // Each bucket's WAP is its value total divided by its quantity. For
                            // example, reported 2 at 101 and 3 at 102 give (202 + 306) / 5 =
                            // 101.6.
                            if (rec.TRD_ALLOC_REP_QTY != 0)
                            {
                                rec.TRD_ALLOC_REP_WAP = xrep_val / rec.TRD_ALLOC_REP_QTY;
                            }
                            else
                            {
                                rec.TRD_ALLOC_REP_WAP = 0;
                            }
                            if (rec.TRD_ALLOC_ALLOC_QTY != 0)
                            {
                                // For example, saved 4 at 98 and 2 at 100 give (392 + 200) / 6,
                                // about 98.67.
                                rec.TRD_ALLOC_SAVED_WAP = xsaved_val / rec.TRD_ALLOC_ALLOC_QTY;
                            }
                            else
                            {
                                rec.TRD_ALLOC_SAVED_WAP = 0;
                            }
                            if (rec.TRD_ALLOC_TRANSIT_QTY != 0)
                            {
                                // For example, transit 5 at 100 and 5 at 102 give (500 + 510) / 10
                                // = 101.
                                rec.TRD_ALLOC_TRANSIT_WAP = trans_val / rec.TRD_ALLOC_TRANSIT_QTY;
                            }
                            else
                            {
                                rec.TRD_ALLOC_TRANSIT_WAP = 0;
                            }
                            // The entry is written back only when the query returned rows. An
                            // order with no allocation rows keeps its entry exactly as it was
                            // built.
                            LaAlloc[xi] = rec;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part way through leaves earlier entries updated, later ones as built,
                // and the totals partly summed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "TRD Alloc", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Builds LaAlloc from the ticked rows in mode 3, to view existing allocations. Unlike
        /// Allocate, it does not require a single client, security or product.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Stored before any check, so it changes even when Show stops with an error.
            LowerClientID = txtClient.Text;

            int i = 0;
            bool isValidOrder = false;
            try
            {
                isValidOrder = false;

                // The chosen exchange is stored for the allocation form, as in Allocate.
                clsBALCommon.gobjclsVariable.gsTrdAllocExch = cboExchange.Text;
                //Validation for Order selection
                for (i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                {
                    // Stops at the first unlocked, ticked row.
                    if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value))
                    {
                        isValidOrder = true;
                        break;
                    }
                }
                if (!isValidOrder)
                {
                    // Show uses the same no-selection message as Allocate.
                    lblErrMsg.Text = "Please select at least one valid record for allocation.";
                    return;
                }
                // The client-wise view needs a client in txtClient. gbClientwiseShow selects the
                // all-clients query in UpdateOrderArrayFromTableForAllocations.
                if (chkClientwise.Checked == true)
                {
                    // A client id of only spaces counts as empty.
                    if (string.IsNullOrEmpty(txtClient.Text.Trim()))
                    {
                        lblErrMsg.Text = "Please select a client to see his allocations";
                        return;
                    }
                    // The flag is set on both branches, so a value from an earlier Show never
                    // carries over.
                    clsBALCommon.gobjclsVariable.gbClientwiseShow = true;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.gbClientwiseShow = false;
                }
                // Entries from an earlier Allocate or Show are dropped.
                LaAlloc.Clear();
                // Scans all RowCount rows, whereas Allocate's build loop stops at
                // NonEmptyRowCount; locked rows are skipped in both.
                for (i = 0; i < fpsTradeAlloc_Sheet1.RowCount; i++)
                {
                    if (!fpsTradeAlloc_Sheet1.Cells[i, 0].Locked && Convert.ToBoolean(fpsTradeAlloc_Sheet1.Cells[i, 0].Value) == true)
                    {
                        TRD_ALLOC_ORDER_DETAILS trd_alloc_orders;
                        trd_alloc_orders = new TRD_ALLOC_ORDER_DETAILS();

                        trd_alloc_orders.TRD_ALLOC_INTERNALREFID = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[OINumber].Index].Text);
                        trd_alloc_orders.TRD_ALLOC_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[OrderNumber].Index].Text);
                        // The side comes from the Buy/Sell combo for every row, not from the row's
                        // Side cell.
                        if (cboBuySell.Text.StartsWith("B"))
                        {
                            // Convert.ToChar on a one-character string returns that character.
                            trd_alloc_orders.TRD_ALLOC_BS_IND = Convert.ToChar("B");
                        }
                        else
                        {
                            trd_alloc_orders.TRD_ALLOC_BS_IND = Convert.ToChar("S");
                        }

                        // As in Allocate, a Product cell that is not exactly one character throws,
                        // and the catch logs it before any form opens.
                        trd_alloc_orders.TRD_ALLOC_PRODUCT_ID = Char.Parse(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Product].Index].Text);
                        trd_alloc_orders.TRD_ALLOC_EXCH_ORDER_NO = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ExchOrderNumber].Index].Text;
                        trd_alloc_orders.TRD_ALLOC_EXCH_ID = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Exchange].Index].Text;
                        trd_alloc_orders.TRD_ALLOC_SEGMENT_ID = 'E';
                        trd_alloc_orders.TRD_ALLOC_SECURITY_ID = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[Security].Index].Text;
                        trd_alloc_orders.TRD_ALLOC_OLD_CLIENT_ID = fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ClientID].Index].Text;
                        // Unlike Allocate, a blank ATP is not mapped to "0" before conversion.
                        trd_alloc_orders.TRD_ALLOC_ATP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[ATP].Index].Text);
                        trd_alloc_orders.TRD_ALLOC_TRD_QTY = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[i, fpsTradeAlloc_Sheet1.Columns[TradeQuantity].Index].Text);

                        LaAlloc.Add(trd_alloc_orders);
                    }
                }
                // Mode 3 is set after the list is built and just before the form opens; the
                // allocation figures of the entries are not refreshed here.
                clsBALCommon.gobjclsVariable.giAllocationMode = 3;
                ShowClientWiseAlloc();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "SHOW ALLOC", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Double-click on the security box opens the shared security list.
        /// </summary>
        private void txtSecId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }

        /// <summary>
        /// Passes the current exchange and symbol to the shared security list, plus strike, expiry,
        /// instrument and option type for non-equity. A reused list is reloaded with LoadForm after
        /// the new values are set.
        /// </summary>
        private void ShowSecurityList()
        {
            // One security list is kept on the MDI parent and created only when none is held
            // there.
            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmTradeAllocation;
                // SetSecurityDataSent is subscribed before Show so an immediate choice reaches
                // this form.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                // Exchange and symbol are passed for every instrument.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                // For EQUITY the derivative properties are not set.
                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrPrice.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOpt.Text.ToString();
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmTradeAllocation;
                // Subscribed again on each reuse; SetSecurityDataSent removes one subscription
                // whenever it handles a result.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrPrice.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOpt.Text.ToString();
                }
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                // Reloaded after Show with the values set just above.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
            }
        }

        /// <summary>
        /// Copies the chosen security back into the filters. Futures get no strike; options also
        /// take the strike and option type.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            // Results for other forms are ignored, as are calls after the list reference has been
            // cleared.
            if (penumForm == clsConstantsEnums.EnumForms.frmTradeAllocation && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
            {
                // Exchange and symbol are copied back for every instrument.
                cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    // Expiry is copied back for futures and options alike.
                    txtExpDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                    if (!clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                    {
                        txtStrPrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOpt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    else
                        txtStrPrice.Text = string.Empty;

                }
                // Delegates compare equal on target and method, so this removes one earlier
                // subscription. Hide, rather than Close, keeps the list instance available for
                // reuse.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
            }
        }

        /// <summary>
        /// Fills the filters from another screen and runs the query at once through btnOK_Click. An
        /// empty or ALL exchange becomes NSE, and a zero strike is cleared.
        /// </summary>
        public void LoadData(string lsexchange, string lsBuySell, string lsSecurity, int liProCli, string lsClientID, string lsOMSId, string lsInstrument, string lsstrikeprice, string lsExpdate, string lsoptype, object sender, EventArgs e)
        {
            // Sets the filter controls in a fixed order and then runs the query. Any throw is
            // logged and the query does not run.
            try
            {
                // A strike that converts to 0, such as "0" or "0.00", is blanked so ShowData adds
                // no strike filter.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsstrikeprice) == 0)
                {
                    lsstrikeprice = String.Empty;
                }
                if (lsexchange != string.Empty && lsexchange != null)
                {
                    // The combo never shows ALL from this path; NSE is shown instead.
                    if (lsexchange == "ALL")
                        cboExchange.Text = "NSE";
                    else
                        cboExchange.Text = lsexchange;

                }
                else
                {
                    cboExchange.Text = "NSE";
                }
                // Keeps the argument as passed, including "ALL" or empty, separate from what the
                // combo shows.
                exch = lsexchange;

                // Any value starting with B selects Buy and S selects Sell, so "BSP" and "SSP" map
                // to Buy and Sell too.
                if (lsBuySell != string.Empty && lsBuySell != null)
                {
                    if (lsBuySell.StartsWith("B"))
                        cboBuySell.Text = "Buy";
                    else if (lsBuySell.StartsWith("S"))
                        cboBuySell.Text = "Sell";
                }
                else
                {
                    cboBuySell.Text = "B";
                }

                // The client box is changed only when a client id is given; otherwise the earlier
                // text stays.
                if (lsClientID != string.Empty && lsClientID != null)
                {
                    txtClientId.Text = lsClientID;
                }

                // OMS is selected here, before the OI box is filled below, so
                // cboOms_SelectedIndexChanged has already enabled that box when the id is written.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsOMSId) != 0 && lsOMSId != null)
                {
                    cboOms.SelectedIndex = 0;
                }

                if (lsInstrument != string.Empty && lsInstrument != null)
                {
                    // The security box is filled only after this, so the clear that
                    // cboInstrument_SelectedIndexChanged may do on an instrument change does not
                    // remove it.
                    cboInstrument.Text = lsInstrument;
                    // For "BSP" and "SSP", expiry, strike and option type are copied as given.
                    // Otherwise the expiry is parsed and shown as day/month/year to fit the
                    // 00/00/0000 mask.
                    if (lsBuySell == "BSP" || lsBuySell == "SSP")
                    {
                        if (lsInstrument != "EQUITY")
                        {
                            txtExpDt.Text = lsExpdate;
                            txtStrPrice.Text = lsstrikeprice;
                            cboOpt.Text = lsoptype;
                        }
                    }
                    else
                    {
                        if (lsInstrument != "EQUITY")
                        {
                            // Only a parse target; the text itself is converted again with
                            // Convert.ToDateTime.
                            DateTime expDate;
                            if (DateTime.TryParse(lsExpdate, out expDate))
                            {
                                // Day and month are padded to two digits, so day 7 of month 3
                                // gives 07/03 followed by the four-digit year.
                                txtExpDt.Text = Convert.ToDateTime(lsExpdate).Day.ToString("00") + "/" + Convert.ToDateTime(lsExpdate).Month.ToString("00") + "/" + Convert.ToDateTime(lsExpdate).Year.ToString();
                                // Takes characters 0-1, 3-4 and 6-9 of that text and rejoins them
                                // with slashes, giving the same dd/MM/yyyy text.
                                string expiryDate = txtExpDt.Text.Substring(0, 2) + "/" + txtExpDt.Text.Substring(3, 2) + "/" + txtExpDt.Text.Substring(6, 4);
                                txtExpDt.Text = expiryDate;
                            }
                            // The strike is written even if empty, replacing any earlier value.
                            txtStrPrice.Text = lsstrikeprice;
                            // Options get a one-item option combo holding the passed type; other
                            // instruments get an empty combo.
                            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
                            {
                                cboOpt.Items.Clear();
                                cboOpt.Items.Add(lsoptype);
                                cboOpt.SelectedIndex = 0;
                            }
                            else
                            {
                                cboOpt.Items.Clear();
                                cboOpt.Text = string.Empty;
                            }
                        }
                    }
                }
                DataRow[] dr;
                if (lsSecurity != string.Empty && lsSecurity != null)
                {
                    // Derivatives look the symbol up in the master scrip table; equity copies the
                    // given text as it is.
                    if (lsInstrument != "EQUITY")
                    {
                        // For derivatives, the box shows the SYMBOL of the matching master scrip
                        // row.
                        dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.MasterScripBhavDataTable, "SYMBOL = '" + EscapeSql(lsSecurity) + "'");
                        // An empty but non-null result makes dr[0] throw; the catch then logs it,
                        // and the remaining filters and the query are skipped.
                        if (dr != null)
                        {
                            txtSecId.Text = dr[0]["SYMBOL"].ToString();
                        }
                    }
                    else
                    {
                        txtSecId.Text = lsSecurity;
                    }
                }
                // The OI box takes the id as given, including "0".
                if (lsOMSId != string.Empty && lsOMSId != null)
                {
                    txtOINo.Text = lsOMSId;
                }

                if (lsClientID != string.Empty && lsClientID != null)
                {
                    // Client type "NC" selects CLI and any other type selects FI. With no client,
                    // CLI is used when the list offers it.
                    if (clsBALCommon.gobjclsValidation.GetClientType(lsClientID) == "NC")
                    {
                        cboProCli.Text = "CLI";
                    }
                    else
                    {
                        cboProCli.Text = "FI";
                    }
                }
                else
                {
                    // With no client, CLI is chosen when the list offers it, otherwise FI.
                    if (cboProCli.Items.Contains("CLI"))
                    {
                        cboProCli.Text = "CLI";
                    }
                    else { cboProCli.Text = "FI"; }
                }
                // An empty OI id gives Non-OMS when a security is given, and ALL otherwise. A
                // non-zero id selects OMS by index 0. Any other value, such as "0", gives ALL.
                if (lsOMSId == string.Empty)
                {
                    // An empty OI id with a security picks Non-OMS, whose handler clears and
                    // disables the OI box.
                    if (lsSecurity != string.Empty)
                    {
                        cboOms.Text = "Non-OMS";
                    }
                    else cboOms.Text = "ALL";
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsOMSId) != 0 && lsOMSId != null)
                {
                    // Same OMS selection as earlier, made again after the pro/cli change.
                    cboOms.SelectedIndex = 0;
                }
                else cboOms.Text = "ALL";


                // Runs the query with the filters just set.
                btnOK_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Failures are logged under the same name for both overloads.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "Trd Allocation-LoadData", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }

        }

        /// <summary>
        /// Same as the other overload, except that the Buy/Sell combo follows side. lsBuySell is
        /// still checked for "BSP" and "SSP".
        /// </summary>
        public void LoadData(string lsexchange, string lsBuySell, string lsSecurity, int liProCli, string lsClientID, string lsOMSId, string lsInstrument, string lsstrikeprice, string lsExpdate, string lsoptype, object sender, EventArgs e,string side)
        {
            // Same sequence as the other overload; only the source of the Buy/Sell text differs.
            try
            {
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsstrikeprice) == 0)
                {
                    lsstrikeprice = String.Empty;
                }
                if (lsexchange != string.Empty && lsexchange != null)
                {
                    if (lsexchange == "ALL")
                        cboExchange.Text = "NSE";
                    else
                        cboExchange.Text = lsexchange;

                }
                else
                {
                    cboExchange.Text = "NSE";
                }
                exch = lsexchange;

                // side, not lsBuySell, drives the combo. For example, side "S" with lsBuySell
                // "BSP" shows Sell but still copies expiry, strike and option type as given.
                if (side != string.Empty && side != null)
                {
                    if (side.StartsWith("B"))
                        cboBuySell.Text = "Buy";
                    else if (side.StartsWith("S"))
                        cboBuySell.Text = "Sell";
                }
                else
                {
                    cboBuySell.Text = "B";
                }

                if (lsClientID != string.Empty && lsClientID != null)
                {
                    txtClientId.Text = lsClientID;
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsOMSId) != 0 && lsOMSId != null)
                {
                    cboOms.SelectedIndex = 0;
                }

                if (lsInstrument != string.Empty && lsInstrument != null)
                {
                    cboInstrument.Text = lsInstrument;
                    // lsBuySell still chooses between copying the derivative values as given and
                    // reformatting the expiry date.
                    if (lsBuySell == "BSP" || lsBuySell == "SSP")
                    {
                        if (lsInstrument != "EQUITY")
                        {
                            txtExpDt.Text = lsExpdate;
                            txtStrPrice.Text = lsstrikeprice;
                            cboOpt.Text = lsoptype;
                        }
                    }
                    else
                    {
                        if (lsInstrument != "EQUITY")
                        {
                            DateTime expDate;
                            if (DateTime.TryParse(lsExpdate, out expDate))
                            {
                                txtExpDt.Text = Convert.ToDateTime(lsExpdate).Day.ToString("00") + "/" + Convert.ToDateTime(lsExpdate).Month.ToString("00") + "/" + Convert.ToDateTime(lsExpdate).Year.ToString();
                                string expiryDate = txtExpDt.Text.Substring(0, 2) + "/" + txtExpDt.Text.Substring(3, 2) + "/" + txtExpDt.Text.Substring(6, 4);
                                txtExpDt.Text = expiryDate;
                            }
                            txtStrPrice.Text = lsstrikeprice;
                            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
                            {
                                cboOpt.Items.Clear();
                                cboOpt.Items.Add(lsoptype);
                                cboOpt.SelectedIndex = 0;
                            }
                            else
                            {
                                cboOpt.Items.Clear();
                                cboOpt.Text = string.Empty;
                            }
                        }
                    }
                }
                DataRow[] dr;
                if (lsSecurity != string.Empty && lsSecurity != null)
                {
                    if (lsInstrument != "EQUITY")
                    {
                        // Same master-table symbol lookup as the other overload; an empty result
                        // throws in the same way.
                        dr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.MasterScripBhavDataTable, "SYMBOL = '" + EscapeSql(lsSecurity) + "'");
                        if (dr != null)
                        {
                            txtSecId.Text = dr[0]["SYMBOL"].ToString();
                        }
                    }
                    else
                    {
                        txtSecId.Text = lsSecurity;
                    }
                }
                if (lsOMSId != string.Empty && lsOMSId != null)
                {
                    txtOINo.Text = lsOMSId;
                }

                if (lsClientID != string.Empty && lsClientID != null)
                {
                    if (clsBALCommon.gobjclsValidation.GetClientType(lsClientID) == "NC")
                    {
                        cboProCli.Text = "CLI";
                    }
                    else
                    {
                        cboProCli.Text = "FI";
                    }
                }
                else
                {
                    if (cboProCli.Items.Contains("CLI"))
                    {
                        cboProCli.Text = "CLI";
                    }
                    else { cboProCli.Text = "FI"; }
                }
                if (lsOMSId == string.Empty)
                {
                    if (lsSecurity != string.Empty)
                    {
                        cboOms.Text = "Non-OMS";
                    }
                    else cboOms.Text = "ALL";
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(lsOMSId) != 0 && lsOMSId != null)
                {
                    cboOms.SelectedIndex = 0;
                }
                else cboOms.Text = "ALL";

                // Runs the query with the filters set above.
                btnOK_Click(sender, e);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "Trd Allocation-LoadData", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }

        }
        /// <summary>
        /// Runs the trade query for the current filters and binds the result to the sheet. It then
        /// ticks and colours every row and fills the totals. Equity reads from orders; any other
        /// instrument reads from drv_orders and adds expiry, strike, option and instrument filters.
        /// </summary>
        private void ShowData()
        {
            // Filter fragments. Apart from QryWhere, each one is either empty or starts with " and
            // ", so they can be appended after QryWhere in any order.
            string QryWhere = string.Empty;
            string BSQry = string.Empty;
            string SecQry = string.Empty;
            string ClientQry = string.Empty;
            string qryOMS = string.Empty;
            string gssExchange = string.Empty;
            string sideText = string.Empty;
            string gssSecurity = string.Empty;
            // 0 until the pro/cli text is matched; 0 selects the query without client_master.
            int xiproclient = 0;
            string xsclient = string.Empty;
            string xsoms = string.Empty;
            string lsOINo = string.Empty;
            // Holds the query result; its row count decides between filling the totals and showing
            // "No Records Found."
            DataTable dt_inhouse = null;
            string qryResult = string.Empty;
            string gssinstron = string.Empty;
            
            try
            {
                // The grid is cleared to 10 blank rows first, so a failed validation below leaves
                // an empty grid.
                fpsTradeAlloc_Sheet1.Rows.Clear();
                fpsTradeAlloc_Sheet1.Rows.Count = 10;

                // New cell types are created on every run. Prices use the user's net-position
                // decimal places with no thousands separator, within plus or minus
                // 99,999,999,999,999.
                clsBALCommon.textCellType = new TextCellType();
                clsBALCommon.checkBoxCellType = new CheckBoxCellType();
                clsBALCommon.doubleCellTypeWithUserPrefDec = new NumberCellType();
                clsBALCommon.doubleCellTypeWithUserPrefDec.MinimumValue = -99999999999999;
                clsBALCommon.doubleCellTypeWithUserPrefDec.MaximumValue = 99999999999999;
                clsBALCommon.doubleCellTypeWithUserPrefDec.DecimalPlaces = clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition;
                clsBALCommon.doubleCellTypeWithUserPrefDec.ShowSeparator = false;


                // EQUITY reads orders and every other instrument reads drv_orders; the two
                // branches repeat the same validation and filter building.
                if (cboInstrument.Text == "EQUITY")
                {
                    // The OI text is read before validation, so a number that ValidateOINo rejects
                    // stops the method here before any query runs.
                    lsOINo = txtOINo.Text;

                    // Security is checked only when entered; an invalid one is cleared and
                    // ShowData stops, leaving the blank grid and the earlier totals.
                    if (txtSecId.Text.Trim() != "")
                    {
                        if (cboExchange.Text != "ALL")
                        {
                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, "EQUITY", string.Empty, string.Empty, "0", cboExchange.Text,ref gssinstron))
                            {
                                lblErrMsg.Text = "Invalid security";
                                txtSecId.Text = "";
                                return;
                            }
                        }
                        else
                        {
                            // When the exchange is ALL, a security passes if it is known on either
                            // BSE or NSE.
                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, "EQUITY", string.Empty, string.Empty, "0", "BSE",ref gssinstron) && !clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, "EQUITY", string.Empty, string.Empty, "0", "NSE",ref gssinstron))
                            {
                                lblErrMsg.Text = "Invalid security";
                                txtSecId.Text = "";
                                return;
                            }
                        }
                    }
                    // Client is checked only when entered; an invalid one is cleared and the
                    // method stops.
                    if ((txtClientId.Text.Trim() != ""))
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidateClient(txtClientId.Text))
                        {
                            lblErrMsg.Text = "Invalid Client";
                            txtClientId.Text = "";
                            return;
                        }
                    }
                    // For BO the number is a basket number, so the OI validation is skipped.
                    if (cboOms.Text != "BO" && (txtOINo.Text != string.Empty))
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidateOINo(txtOINo.Text))
                        {
                            lblErrMsg.Text = "Invalid OI number";
                            txtOINo.Text = "";
                            return;
                        }
                    }

                    // The filters are read from the controls once, after validation has passed.
                    gssExchange = cboExchange.Text;
                    sideText = cboBuySell.Text;
                    gssSecurity = txtSecId.Text;
                    xsclient = txtClientId.Text;
                    xsoms = cboOms.Text;

                    // 1 means client, 2 means pro or own, and 3 means FI. Any other text leaves 0,
                    // which picks the query without client_master and adds no client filter.
                    if (cboProCli.Text == "CLI")
                        xiproclient = 1;
                    else if (cboProCli.Text == "PRO" || cboProCli.Text == "OWN")
                        xiproclient = 2;
                    else if (cboProCli.Text == "FI")
                        xiproclient = 3;

                    // LIKE '%' matches any non-null exchange id, so ALL still gives a WHERE
                    // condition that the " and " fragments can follow.
                    if (gssExchange != "ALL")
                        QryWhere = "  ORD_EXCH_ID='" + EscapeSql(gssExchange) + "'";
                    else
                        QryWhere = "  ORD_EXCH_ID like '%'";

                    // Anything not starting with B, including an empty side, filters on 'S'.
                    if (sideText.StartsWith("B"))
                        BSQry = " and ORD_BUY_SELL_IND='B'";
                    else
                        BSQry = " and ORD_BUY_SELL_IND='S'";

                    // Equity filters on the security id column; the derivative branch uses symbol
                    // instead.
                    if (!string.IsNullOrEmpty(gssSecurity))
                        SecQry = " and ORD_SEM_SMST_SECURITY_ID='" + EscapeSql(gssSecurity) + "'";

                    // Client filters apply only when no OI number is entered. An entered OI number
                    // narrows the rows by itself.
                    if (string.IsNullOrEmpty(lsOINo))
                    {
                        if (xiproclient == 1) //CLI
                        {
                            // A given client id filters on that id; without one, any of the five
                            // listed client types is accepted through client_master.
                            if (!string.IsNullOrEmpty(xsclient))
                                ClientQry = " and ORD_CLIENT_ID='" + EscapeSql(xsclient) + "'";
                            else
                                ClientQry = " and CM_CLIENT_TYPE in ('NC', 'IC', 'CC', 'NR', 'FC')";
                        }
                        else if (xiproclient == 2) //PRO 
                        {
                            // Pro orders are marked 'P' on NSE and 'O' on BSE; ALL accepts both.
                            if (gssExchange == "NSE")
                                ClientQry = " and ORD_PRO_CLIENT='P'";
                            // Exchanges other than NSE, BSE and ALL get no pro filter.
                            if (gssExchange == "BSE")
                                ClientQry = " and ORD_PRO_CLIENT='O'";
                            if (gssExchange == "ALL")
                                ClientQry = " and ORD_PRO_CLIENT in ('P', 'O')";
                        }
                        else if (xiproclient == 3) //FI 
                        {
                            // FI filters on a given client id or, without one, on client type FI
                            // through client_master.
                            if (!string.IsNullOrEmpty(xsclient))
                                ClientQry = " and ORD_CLIENT_ID='" + EscapeSql(xsclient) + "'";
                            else
                                ClientQry = " and CM_CLIENT_TYPE = 'FI'";
                        }
                    }

                    // OMS means the internal reference is non-zero, or equals the entered OI
                    // number. Non-OMS means the internal reference is zero. BO means a zero
                    // internal reference, a non-zero basket number and ORD_RESERVED in Q, V or P;
                    // when a number is entered, that basket number is matched instead.
                    if ((xsoms == "OMS") && (string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_INTERNALREFID<>0";
                    else if ((xsoms == "OMS") && (!string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_INTERNALREFID='" + Convert.ToDouble(lsOINo).ToString() + "'";
                    else if (xsoms == "Non-OMS")
                        qryOMS = " and ORD_INTERNALREFID= 0";
                    else if ((xsoms == "BO") && (string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_INTERNALREFID= 0 and ORD_BOB_BASKET_ORD_NO <> 0 and ORD_RESERVED IN  ('Q','V' ,'P') ";
                    else if ((xsoms == "BO") & (!string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_BOB_BASKET_ORD_NO =" + Convert.ToDouble(lsOINo).ToString() + " and ORD_RESERVED IN  ('Q','V' ,'P') ";

                    // Without a pro/cli filter there is no ClientQry, so client_master is not
                    // joined. The other query form joins it because the CLI and FI filters read
                    // CM_CLIENT_TYPE.
                    if (xiproclient == 0)
                    {
                        // Only trades with status 'C' are counted. For each exchange trade number,
                        // only the row with the highest trade serial is kept, so a trade recorded
                        // more than once counts once. Trade_Val is the quantity-weighted price:
                        // 100 at 10 and 300 at 12 give 4600 / 400 = 11.5.
                        qryResult = @" select '' as chkBox,exch as Exchange ,ref_id as OI_Number ,ORD_ORDER_NO  as Order_Number ,ORD_EXCH_ORDER_NO as Exch_Order_Number,
                                      ORD_INSTRUMENT as Instrument ,ORD_CLIENT_ID as ClientID,'' as Option_Type, '' as Expiry_Date, '' as Strike_Price,security_id as SecurityID,b_s_ind as Side
                                      , cast(Trade_Qty as integer) as Trade_Quantity ,cast((case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) as integer) as Allocated_Quantity,
                                      cast((case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end) as integer) as Saved_Quantity,
                                      cast((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end) as integer) as Transit_Quantity,
                                      cast((Trade_Qty - ((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end)
                                      + (case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) 
                                      + (case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end))) as integer) as Unallocated_Quantity 
                                      , Trade_Val as ATP1 ,ORD_PRODUCTID as Product,Trade_Val as ATP
                                      from (select * from (SELECT a.ORD_PRODUCTID as ORD_PRODUCTID,
                                      a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO,a.ord_exch_id as exch,a.ORD_ORDER_NO as ORD_ORDER_NO,a.ORD_CLIENT_ID as ORD_CLIENT_ID,
                                      a.ord_sem_smst_security_id as security_id,a.ord_InternalrefId as ref_id,a.ord_buy_sell_ind as b_s_ind,a.ORD_STATUS,a.ord_btm_book_type,a.ORD_BOB_BASKET_ORD_NO,
                                      a.ORD_RESERVED,'EQUITY' as ORD_INSTRUMENT,
                                      sum(a.ord_trade_qty) AS Trade_Qty,sum(a.ord_trade_qty * a.ord_trade_price) / sum(a.ord_trade_qty) AS Trade_Val
                                      from orders a where " + QryWhere + qryOMS + BSQry + SecQry + ClientQry + @" and a.ord_trade_status = 'C' 
                                             and a.ord_trd_serial_no = (select max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO = a.ORD_ORDER_NO and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no)
                                             GROUP BY a.ORD_ORDER_NO, a.ORD_CLIENT_ID , a.ORD_EXCH_ORDER_NO , a.ord_exch_id , a.ord_sem_smst_security_id , 
                                      a.ord_buy_sell_ind , a.ORD_PRODUCTID ";

                        // TRD_ALLOC is summed by status for each order, client and side. 'R'
                        // becomes Allocated_Quantity, 'S' becomes Saved_Quantity and 'E' becomes
                        // Transit_Quantity, and a null from the outer join counts as 0.
                        // Unallocated is traded minus all three, for example 500 − (200 + 100 +
                        // 50) = 150.
                        qryResult += @" ) ORD  
                                        left outer join ( 
                                        select 
                                        trd.TRD_ALLOC_INTERNALREFID as OI_TRD_ALLOC_OI_NO, 
                                        trd.TRD_ALLOC_ORDER_NO as TRD_ALLOC_ORDER_NO, 
                                        trd.trd_alloc_old_client_id as trd_alloc_old_client_id, 
                                        trd.TRD_ALLOC_BS_IND as TRD_ALLOC_BS_IND, 
                                        trd.trd_alloc_exch_id, 
                                        sum(case trd.trd_alloc_status 
                                              when 'R' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_REPORTED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'S' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_SAVED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'E' then 
                                              trd.TRD_ALLOC_QTY 
                                             else 
                                              0 END) as OI_TRD_ALLOC_TRANSIT_QTY 
                                       from TRD_ALLOC trd 
                                       group by TRD_ALLOC_ORDER_NO, 
                                        trd_alloc_old_client_id, 
                                        OI_TRD_ALLOC_OI_NO,TRD_ALLOC_BS_IND, 
                                         trd_alloc_exch_id ) TRDAlloc 
                                       on ORD.ORD_ORDER_NO = TRDAlloc.TRD_ALLOC_ORDER_NO 
                                       and ORD.ord_client_id = TRDAlloc.trd_alloc_old_client_id and ORD.b_s_ind = TRDAlloc.TRD_ALLOC_BS_IND) Final ";
                    }
                    else
                    {
                        // Same query as the one above, plus a join to client_master on
                        // CM_ENTITY_ID so the CM_CLIENT_TYPE filters can be applied; orders whose
                        // client has no client_master row are dropped.
                        qryResult = @" select '' as chkBox,exch as Exchange ,ref_id as OI_Number ,ORD_ORDER_NO  as Order_Number ,ORD_EXCH_ORDER_NO as Exch_Order_Number,
                                      ORD_INSTRUMENT as Instrument ,ORD_CLIENT_ID as ClientID,'' as Option_Type, '' as Expiry_Date, '' as Strike_Price,security_id as SecurityID,b_s_ind as Side
                                      , cast(Trade_Qty as integer) as Trade_Quantity ,cast((case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) as integer) as Allocated_Quantity,
                                      cast((case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end) as integer) as Saved_Quantity,
                                      cast((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end) as integer) as Transit_Quantity,
                                      cast((Trade_Qty - ((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end)
                                      + (case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) 
                                      + (case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end))) as integer) as Unallocated_Quantity 
                                      , Trade_Val as ATP1 ,ORD_PRODUCTID as Product,Trade_Val as ATP
                                      from (select * from (SELECT a.ORD_PRODUCTID as ORD_PRODUCTID,
                                      a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO,a.ord_exch_id as exch,a.ORD_ORDER_NO as ORD_ORDER_NO,a.ORD_CLIENT_ID as ORD_CLIENT_ID,
                                      a.ord_sem_smst_security_id as security_id,a.ord_InternalrefId as ref_id,a.ord_buy_sell_ind as b_s_ind,a.ORD_STATUS,a.ord_btm_book_type,a.ORD_BOB_BASKET_ORD_NO,
                                      a.ORD_RESERVED,'EQUITY' as ORD_INSTRUMENT,
                                      sum(a.ord_trade_qty) AS Trade_Qty,sum(a.ord_trade_qty * a.ord_trade_price) / sum(a.ord_trade_qty) AS Trade_Val
                                      from orders a , client_master d where " + QryWhere + qryOMS + BSQry + SecQry + ClientQry + @" and a.ord_trade_status = 'C' 
                                     and d.CM_ENTITY_ID = a.ORD_CLIENT_ID
                                             and a.ord_trd_serial_no = (select max(ord_trd_serial_no) from orders c where c.ORD_ORDER_NO = a.ORD_ORDER_NO and c.ord_trd_exch_trade_no = a.ord_trd_exch_trade_no)
                                             GROUP BY a.ORD_ORDER_NO, a.ORD_CLIENT_ID , a.ORD_EXCH_ORDER_NO , a.ord_exch_id , a.ord_sem_smst_security_id , 
                                      a.ord_buy_sell_ind , a.ORD_PRODUCTID ";

                        // Same TRD_ALLOC summary join as in the query without client_master.
                        qryResult += @" ) ORD  
                                        left outer join ( 
                                        select 
                                        trd.TRD_ALLOC_INTERNALREFID as OI_TRD_ALLOC_OI_NO, 
                                        trd.TRD_ALLOC_ORDER_NO as TRD_ALLOC_ORDER_NO, 
                                        trd.trd_alloc_old_client_id as trd_alloc_old_client_id, 
                                        trd.TRD_ALLOC_BS_IND as TRD_ALLOC_BS_IND, 
                                        trd.trd_alloc_exch_id, 
                                        sum(case trd.trd_alloc_status 
                                              when 'R' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_REPORTED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'S' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_SAVED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'E' then 
                                              trd.TRD_ALLOC_QTY 
                                             else 
                                              0 END) as OI_TRD_ALLOC_TRANSIT_QTY 
                                       from TRD_ALLOC trd 
                                       group by TRD_ALLOC_ORDER_NO, 
                                        trd_alloc_old_client_id, 
                                        OI_TRD_ALLOC_OI_NO,TRD_ALLOC_BS_IND, 
                                         trd_alloc_exch_id ) TRDAlloc 
                                       on ORD.ORD_ORDER_NO = TRDAlloc.TRD_ALLOC_ORDER_NO 
                                       and ORD.ord_client_id = TRDAlloc.trd_alloc_old_client_id and ORD.b_s_ind = TRDAlloc.TRD_ALLOC_BS_IND) Final ";
                    }
                    dt_inhouse = new DataTable();
                    // The empty table created above is replaced by the reader's result; a null
                    // result makes the row count test below throw, and the catch logs it.
                    dt_inhouse = clsBALCommon.gobjclsFunction.ExecuteReader(qryResult);
                    // Binding replaces the rows. The saved layout and cell types are applied after
                    // it so that they act on the bound columns.
                    fpsTradeAlloc_Sheet1.DataSource = dt_inhouse;
                    SettingsManager.LoadFarPointColumnSettting(fpsTradeAlloc_Sheet1, "TRADE_ALLOCATION");
                    fpsTradeAlloc_Sheet1.Columns[OINumber].CellType = clsBALCommon.textCellType;
                    fpsTradeAlloc_Sheet1.Columns[OrderNumber].CellType = clsBALCommon.textCellType;
                    fpsTradeAlloc_Sheet1.Columns[BulkCheck].CellType = clsBALCommon.checkBoxCellType;
                    fpsTradeAlloc_Sheet1.Columns[ATP].CellType = clsBALCommon.doubleCellTypeWithUserPrefDec;
                    fpsTradeAlloc_Sheet1.Columns[ATP1].CellType = clsBALCommon.doubleCellTypeWithUserPrefDec;
                    // Equity hides the four derivative-only columns.
                    ShowHideColumns(false);
                    if (dt_inhouse.Rows.Count > 0)
                    {
                        // The totals are computed from the DataTable, not the sheet, so they cover
                        // every row the query returned.
                        string strTotalQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dt_inhouse.Compute("sum(Trade_Quantity)", "").ToString()).ToString();
                        string strTotalAllocated = dt_inhouse.Compute("sum(Allocated_Quantity)", "").ToString();
                        string strTotalUnAllocated = dt_inhouse.Compute("sum(Unallocated_Quantity)", "").ToString();
                        string strTotalSaved = dt_inhouse.Compute("sum(Saved_Quantity)", "").ToString();

                        // Every bound row is ticked, unlocked and coloured, before the sort.
                        for (int icount = 0; icount < fpsTradeAlloc_Sheet1.RowCount; icount++)
                        {
                            // Each returned row starts ticked and unlocked. Allocate and Show take
                            // only rows that are both unlocked and ticked.
                            fpsTradeAlloc_Sheet1.Cells[icount, fpsTradeAlloc_Sheet1.Columns[0].Index].Value = true;
                            fpsTradeAlloc_Sheet1.Cells[icount, 0].Locked = false;
                            UpdateOrderRowColor(icount);
                        }
                        // The query button stays enabled after a successful query.
                        btnOK.Enabled = true;
                        // Totals are written only when rows were returned; the empty case clears
                        // them instead.
                        lbltxtTradedQty.Text = strTotalQuantity;
                        lbltxtAllocatedQty.Text = strTotalAllocated;
                        lbltxtSavedQty.Text = strTotalSaved;
                        lbltxtUnallocQty.Text = strTotalUnAllocated;
                        // Sorting descending on unallocated quantity puts the rows with the most
                        // left to allocate at the top.
                        fpsTradeAlloc_Sheet1.SortRows(fpsTradeAlloc_Sheet1.Columns[UnAllocQuantity].Index, false, false);
                        // A synthetic header click brings the header box in line with the rows
                        // just ticked. It only has an effect when the active column is the
                        // check-box column.
                        if (!Convert.ToBoolean(fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value))
                        {
                            // Built only when the header is not ticked; the active row and column
                            // are passed as the clicked cell.
                            CellClickEventArgs ex = new CellClickEventArgs(new FarPoint.Win.Spread.SpreadView(), fpsTradeAlloc_Sheet1.ActiveRowIndex, fpsTradeAlloc_Sheet1.ActiveColumnIndex, this.Location.X, this.Location.Y, MouseButtons.Left, true, false);
                            fpsTradeAlloc_CellClick(this, ex);
                        }
                    }
                    else
                    {
                        // An empty result leaves 10 blank rows with locked boxes, so nothing can
                        // be ticked until the next query.
                        lblErrMsg.Text = "No Records Found.";
                        // btnOK stays enabled so the user can change the filters and query again.
                        btnOK.Enabled = true;
                        fpsTradeAlloc_Sheet1.Rows.Clear();
                        fpsTradeAlloc_Sheet1.RowCount = 10;

                        // The totals are blanked, so no figures from an earlier query remain.
                        lbltxtTradedQty.Text = string.Empty;
                        lbltxtAllocatedQty.Text = string.Empty;
                        lbltxtSavedQty.Text = string.Empty;
                        lbltxtUnallocQty.Text = string.Empty;
                    }
                }
                else
                {
                    // OI text is read before validation, as in the equity branch.
                    lsOINo = txtOINo.Text;
                    // The market type comes from the blotter. When it is "SS", the security check
                    // is skipped.
                    string MarketType = clsMain.gobjFrmMdi.gobjfrmBlotter.GetMarketType();

                    // Parsed strike, passed to ValidateSecurity and used for the strike filter.
                    double strikeprice;
                    // A blank strike counts as 0, which also keeps the strike out of the filter
                    // below.
                    if (txtStrPrice.Text == " " | txtStrPrice.Text == null | string.IsNullOrEmpty(txtStrPrice.Text))
                    { strikeprice = 0; }
                    else { strikeprice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrPrice.Text); }

                    // The security check runs only for a non-SS market type and a non-empty box;
                    // instrument, expiry, option type and strike all take part.
                    if (MarketType != "SS" && txtSecId.Text.Trim() != "")
                    {
                        if (cboExchange.Text != "ALL")
                        {
                            // The strike is passed as Convert.ToString of the double, so a blank
                            // strike is passed as "0".
                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOpt.Text, Convert.ToString(strikeprice), cboExchange.Text,ref gssinstron))
                            {
                                lblErrMsg.Text = "Invalid Security";
                                txtSecId.Text = "";
                                return;
                            }
                        }
                        else
                        {
                            // With ALL, the security passes if it is known on either BSE or NSE.
                            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOpt.Text, Convert.ToString(strikeprice), "BSE",ref  gssinstron) && !clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOpt.Text, Convert.ToString(strikeprice), "NSE",ref gssinstron))
                            {
                                lblErrMsg.Text = "Invalid Security";
                                txtSecId.Text = "";
                                return;
                            }
                        }
                    }
                    // Client and OI checks match the equity branch.
                    if ((txtClientId.Text.Trim() != ""))
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidateClient(txtClientId.Text))
                        {
                            lblErrMsg.Text = "Invalid Client";
                            txtClientId.Text = "";
                            return;
                        }
                    }
                    if (cboOms.Text != "BO" && (txtOINo.Text != string.Empty))
                    {
                        if (!clsBALCommon.gobjclsFunction.ValidateOINo(txtOINo.Text))
                        {
                            lblErrMsg.Text = "Invalid OI number";
                            txtOINo.Text = "";
                            return;
                        }
                    }
                    // From here the exchange, side, pro/cli, client and OMS values and fragments
                    // are built as in the equity branch.
                    gssExchange = cboExchange.Text;
                    sideText = cboBuySell.Text;
                    gssSecurity = txtSecId.Text;
                    if (cboProCli.Text == "CLI")
                        xiproclient = 1;
                    else if (cboProCli.Text == "PRO" || cboProCli.Text == "OWN")
                        xiproclient = 2;
                    else if (cboProCli.Text == "FI")
                        xiproclient = 3;

                    xsclient = txtClientId.Text;
                    xsoms = cboOms.Text;

                    if (gssExchange != "ALL")
                        QryWhere = "  ORD_EXCH_ID='" + EscapeSql(gssExchange) + "'";
                    else
                        QryWhere = "  ORD_EXCH_ID like '%'";

                    if (sideText.StartsWith("B"))
                        BSQry = " and ORD_BUY_SELL_IND='B'";
                    else
                        BSQry = " and ORD_BUY_SELL_IND='S'";

                    if (!string.IsNullOrEmpty(gssSecurity))
                        SecQry = " and ORD_SEM_SMST_SECURITY_ID='" + EscapeSql(gssSecurity) + "'";

                    // Client filters again apply only when no OI number is entered.
                    if (string.IsNullOrEmpty(lsOINo))
                    {
                        if (xiproclient == 1) //CLI
                        {
                            if (!string.IsNullOrEmpty(xsclient))
                                ClientQry = " and ORD_CLIENT_ID='" + EscapeSql(xsclient) + "'";
                            else
                                ClientQry = " and CM_CLIENT_TYPE in ('NC', 'IC', 'CC', 'NR', 'FC')";
                        }
                        else if (xiproclient == 2) //PRO 
                        {
                            if (gssExchange == "NSE")
                                ClientQry = " and ORD_PRO_CLIENT='P'";
                            if (gssExchange == "BSE")
                                ClientQry = " and ORD_PRO_CLIENT='O'";
                            if (gssExchange == "ALL")
                                ClientQry = " and ORD_PRO_CLIENT in ('P', 'O')";
                        }
                        else if (xiproclient == 3) //FI 
                        {
                            if (!string.IsNullOrEmpty(xsclient))
                                ClientQry = " and ORD_CLIENT_ID='" + EscapeSql(xsclient) + "'";
                            else
                                ClientQry = " and CM_CLIENT_TYPE = 'FI'";
                        }
                    }

                    if ((xsoms == "OMS") && (string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_INTERNALREFID <> 0";
                    else if ((xsoms == "OMS") && (!string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_INTERNALREFID='" + Convert.ToDouble(lsOINo).ToString() + "'";
                    else if (xsoms == "Non-OMS")
                        qryOMS = " and ORD_INTERNALREFID= 0";
                    else if ((xsoms == "BO") && (string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_INTERNALREFID= 0 and ORD_BOB_BASKET_ORD_NO <> 0 and ORD_RESERVED IN  ('Q','V' ,'P') ";
                    else if ((xsoms == "BO") & (!string.IsNullOrEmpty(lsOINo)))
                        qryOMS = " and ORD_BOB_BASKET_ORD_NO =" + Convert.ToDouble(lsOINo).ToString() + " and ORD_RESERVED IN  ('Q','V' ,'P') ";

                    // Derivatives are filtered by symbol, so this replaces the security-id filter
                    // built above.
                    if (!string.IsNullOrEmpty(gssSecurity))
                        SecQry = " and  symbol = '" + EscapeSql(gssSecurity) + "'";

                    // Only a parse target; the date is converted again with Convert.ToDateTime
                    // when the filter is built.
                    DateTime expDate;
                    // An expiry is added only if the current culture can parse it. It is rewritten
                    // as day/month/year with a two-digit day and month.
                    if (DateTime.TryParse(txtExpDt.Text, out expDate))
                    {                        
                        // The expiry is compared as text in dd/MM/yyyy form, so EXPIRY_DATE must
                        // hold that form to match.
                        SecQry += " and EXPIRY_DATE='" + Convert.ToDateTime(txtExpDt.Text).Day.ToString("00") + "/" + Convert.ToDateTime(txtExpDt.Text).Month.ToString("00") + "/" + Convert.ToDateTime(txtExpDt.Text).Year.ToString() + "' ";
                    }

                    // Invariant culture keeps '.' as the decimal separator in the SQL text,
                    // whatever the user's locale.
                    if (txtStrPrice.Text != "0" && !string.IsNullOrEmpty(txtStrPrice.Text))
                        SecQry += " and STRIKE_PRICE=" + strikeprice.ToString(CultureInfo.InvariantCulture);

                    // No option filter for an empty box or ALL; the text is trimmed before use.
                    if (cboOpt.Text != string.Empty && cboOpt.Text != "ALL")
                        SecQry += " and OPTION_TYPE='" + EscapeSql(cboOpt.Text.Trim()) + "'";
                    // ALL adds no instrument filter.
                    if (cboInstrument.Text != "ALL")
                        SecQry += " and INSTRUMENT='" + EscapeSql(cboInstrument.Text) + "'";


                    // As in equity, no pro/cli filter means no client_master join.
                    if (xiproclient == 0)
                    {
                        // In the output, option type 'XX' and strike '-0.01' are shown as blanks.
                        qryResult = @" select '' as chkBox,exch as Exchange ,ref_id as OI_Number ,ORD_ORDER_NO  as Order_Number ,ORD_EXCH_ORDER_NO as Exch_Order_Number,
                                      ORD_INSTRUMENT as Instrument ,ORD_CLIENT_ID as ClientID,case OPTION_TYPE when 'XX' then '' else OPTION_TYPE end as OPTION_TYPE, EXPIRY_DATE as Expiry_Date, case STRIKE_PRICE when '-0.01' then '' else STRIKE_PRICE end as Strike_Price
                                      ,SYMBOL as SecurityID,b_s_ind as Side
                                      , cast(Trade_Qty as integer) as Trade_Quantity ,cast((case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) as integer) as Allocated_Quantity,
                                      cast((case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end) as integer) as Saved_Quantity,
                                      cast((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end) as integer) as Transit_Quantity,
                                      cast((Trade_Qty - ((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end)
                                      + (case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) 
                                      + (case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end))) as integer) as Unallocated_Quantity 
                                      , Trade_Val as ATP1 ,ORD_PRODUCTID as Product,Trade_Val as ATP
                                      from (select * from (SELECT a.ORD_PRODUCTID as ORD_PRODUCTID,
                                      a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO,a.ord_exch_id as exch,a.ORD_ORDER_NO as ORD_ORDER_NO,a.ORD_CLIENT_ID as ORD_CLIENT_ID,
                                      a.INSTRUMENT as ORD_INSTRUMENT,a.SYMBOL as SYMBOL,a.EXPIRY_DATE as EXPIRY_DATE,a.STRIKE_PRICE as STRIKE_PRICE,a.OPTION_TYPE as OPTION_TYPE,
                                      a.ord_sem_smst_security_id as security_id,a.ord_InternalrefId as ref_id,a.ord_buy_sell_ind as b_s_ind,a.ORD_STATUS,a.ord_btm_book_type,a.ORD_BOB_BASKET_ORD_NO,
                                      a.ORD_RESERVED,sum(a.ORD_TRD_TRADE_QTY) AS Trade_Qty,sum(a.ORD_TRD_TRADE_QTY * a.ORD_TRD_TRADE_PRICE) / sum(a.ORD_TRD_TRADE_QTY) AS Trade_Val
                                      from drv_orders a where " + QryWhere + qryOMS + BSQry + SecQry + ClientQry + @" and a.ORD_TRD_STATUS = 'C' 
                                      and a.ORD_TRD_SERIAL_NO =(select max(ORD_TRD_SERIAL_NO)from drv_orders c where c.ORD_ORDER_NO = a.ORD_ORDER_NO and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO)
                                             GROUP BY a.ORD_ORDER_NO, a.ORD_CLIENT_ID , a.ORD_EXCH_ORDER_NO , a.ord_exch_id , a.ord_sem_smst_security_id , 
                                      a.ord_buy_sell_ind , a.ORD_PRODUCTID ";

                        qryResult += @" ) ORD  
                                        left outer join ( 
                                        select 
                                        trd.TRD_ALLOC_INTERNALREFID as OI_TRD_ALLOC_OI_NO, 
                                        trd.TRD_ALLOC_ORDER_NO as TRD_ALLOC_ORDER_NO, 
                                        trd.trd_alloc_old_client_id as trd_alloc_old_client_id, 
                                        trd.TRD_ALLOC_BS_IND as TRD_ALLOC_BS_IND, 
                                        trd.trd_alloc_exch_id, 
                                        sum(case trd.trd_alloc_status 
                                              when 'R' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_REPORTED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'S' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_SAVED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'E' then 
                                              trd.TRD_ALLOC_QTY 
                                             else 
                                              0 END) as OI_TRD_ALLOC_TRANSIT_QTY 
                                       from TRD_ALLOC trd 
                                       group by TRD_ALLOC_ORDER_NO, 
                                        trd_alloc_old_client_id, 
                                        OI_TRD_ALLOC_OI_NO,TRD_ALLOC_BS_IND, 
                                         trd_alloc_exch_id ) TRDAlloc 
                                       on ORD.ORD_ORDER_NO = TRDAlloc.TRD_ALLOC_ORDER_NO 
                                       and ORD.ord_client_id = TRDAlloc.trd_alloc_old_client_id and ORD.b_s_ind = TRDAlloc.TRD_ALLOC_BS_IND) Final ";
                    }
                    else
                    {
                        // Derivative version of the client_master query; Trade_Qty and Trade_Val
                        // come from the ORD_TRD_TRADE_QTY and ORD_TRD_TRADE_PRICE columns of
                        // drv_orders.
                        qryResult = @" select '' as chkBox,exch as Exchange ,ref_id as OI_Number ,ORD_ORDER_NO  as Order_Number ,ORD_EXCH_ORDER_NO as Exch_Order_Number,
                                      ORD_INSTRUMENT as Instrument ,ORD_CLIENT_ID as ClientID,case OPTION_TYPE when 'XX' then '' else OPTION_TYPE end as OPTION_TYPE, EXPIRY_DATE as Expiry_Date, case STRIKE_PRICE when '-0.01' then '' else STRIKE_PRICE end as Strike_Price
                                      ,SYMBOL as SecurityID,b_s_ind as Side
                                      , cast(Trade_Qty as integer) as Trade_Quantity ,cast((case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) as integer) as Allocated_Quantity,
                                      cast((case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end) as integer) as Saved_Quantity,
                                      cast((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end) as integer) as Transit_Quantity,
                                      cast((Trade_Qty - ((case when OI_TRD_ALLOC_TRANSIT_QTY is null then '0' else OI_TRD_ALLOC_TRANSIT_QTY end)
                                      + (case when OI_TRD_ALLOC_REPORTED_QTY is null then '0' else OI_TRD_ALLOC_REPORTED_QTY end) 
                                      + (case when OI_TRD_ALLOC_SAVED_QTY is null then '0' else OI_TRD_ALLOC_SAVED_QTY end))) as integer) as Unallocated_Quantity 
                                      , Trade_Val as ATP1 ,ORD_PRODUCTID as Product,Trade_Val as ATP
                                      from (select * from (SELECT a.ORD_PRODUCTID as ORD_PRODUCTID,
                                      a.ORD_EXCH_ORDER_NO as ORD_EXCH_ORDER_NO,a.ord_exch_id as exch,a.ORD_ORDER_NO as ORD_ORDER_NO,a.ORD_CLIENT_ID as ORD_CLIENT_ID,
                                      a.INSTRUMENT as ORD_INSTRUMENT,a.SYMBOL as SYMBOL,a.EXPIRY_DATE as EXPIRY_DATE,a.STRIKE_PRICE as STRIKE_PRICE,a.OPTION_TYPE as OPTION_TYPE,
                                      a.ord_sem_smst_security_id as security_id,a.ord_InternalrefId as ref_id,a.ord_buy_sell_ind as b_s_ind,a.ORD_STATUS,a.ord_btm_book_type,a.ORD_BOB_BASKET_ORD_NO,
                                      a.ORD_RESERVED,sum(a.ORD_TRD_TRADE_QTY) AS Trade_Qty,sum(a.ORD_TRD_TRADE_QTY * a.ORD_TRD_TRADE_PRICE) / sum(a.ORD_TRD_TRADE_QTY) AS Trade_Val
                                      from drv_orders a , client_master d where " + QryWhere + qryOMS + BSQry + SecQry + ClientQry + @" and a.ORD_TRD_STATUS = 'C' 
                                       and d.CM_ENTITY_ID = a.ORD_CLIENT_ID 
                                      and a.ORD_TRD_SERIAL_NO =(select max(ORD_TRD_SERIAL_NO)from drv_orders c where c.ORD_ORDER_NO = a.ORD_ORDER_NO and c.ORD_TRD_EXCH_TRADE_NO = a.ORD_TRD_EXCH_TRADE_NO)
                                             GROUP BY a.ORD_ORDER_NO, a.ORD_CLIENT_ID , a.ORD_EXCH_ORDER_NO , a.ord_exch_id , a.ord_sem_smst_security_id , 
                                      a.ord_buy_sell_ind , a.ORD_PRODUCTID ";

                        // Same TRD_ALLOC summary join as in every other query.
                        qryResult += @" ) ORD  
                                        left outer join ( 
                                        select 
                                        trd.TRD_ALLOC_INTERNALREFID as OI_TRD_ALLOC_OI_NO, 
                                        trd.TRD_ALLOC_ORDER_NO as TRD_ALLOC_ORDER_NO, 
                                        trd.trd_alloc_old_client_id as trd_alloc_old_client_id, 
                                        trd.TRD_ALLOC_BS_IND as TRD_ALLOC_BS_IND, 
                                        trd.trd_alloc_exch_id, 
                                        sum(case trd.trd_alloc_status 
                                              when 'R' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_REPORTED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'S' then 
                                               trd.TRD_ALLOC_QTY 
                                              else 
                                               0 END) as OI_TRD_ALLOC_SAVED_QTY, 
                                        sum(case trd.trd_alloc_status 
                                             when 'E' then 
                                              trd.TRD_ALLOC_QTY 
                                             else 
                                              0 END) as OI_TRD_ALLOC_TRANSIT_QTY 
                                       from TRD_ALLOC trd 
                                       group by TRD_ALLOC_ORDER_NO, 
                                        trd_alloc_old_client_id, 
                                        OI_TRD_ALLOC_OI_NO,TRD_ALLOC_BS_IND, 
                                         trd_alloc_exch_id ) TRDAlloc 
                                       on ORD.ORD_ORDER_NO = TRDAlloc.TRD_ALLOC_ORDER_NO 
                                       and ORD.ord_client_id = TRDAlloc.trd_alloc_old_client_id and ORD.b_s_ind = TRDAlloc.TRD_ALLOC_BS_IND) Final ";
                    }
                    dt_inhouse = new DataTable();
                    dt_inhouse = clsBALCommon.gobjclsFunction.ExecuteReader(qryResult);
                    // Binding, layout and cell types follow the same order as in the equity
                    // branch.
                    fpsTradeAlloc_Sheet1.DataSource = dt_inhouse;
                    SettingsManager.LoadFarPointColumnSettting(fpsTradeAlloc_Sheet1, "TRADE_ALLOCATION");
                    fpsTradeAlloc_Sheet1.Columns[OINumber].CellType = clsBALCommon.textCellType;
                    fpsTradeAlloc_Sheet1.Columns[OrderNumber].CellType = clsBALCommon.textCellType;
                    fpsTradeAlloc_Sheet1.Columns[BulkCheck].CellType = clsBALCommon.checkBoxCellType;
                    fpsTradeAlloc_Sheet1.Columns[ATP].CellType = clsBALCommon.doubleCellTypeWithUserPrefDec;
                    fpsTradeAlloc_Sheet1.Columns[ATP1].CellType = clsBALCommon.doubleCellTypeWithUserPrefDec;
                    // The instrument, expiry, strike and option columns are shown only for
                    // derivatives.
                    ShowHideColumns(true);
                    // The rest repeats the equity handling: totals, ticking, colouring, sort and
                    // header sync, or the empty-result reset.
                    if (dt_inhouse.Rows.Count > 0)
                    {
                        string strTotalQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dt_inhouse.Compute("sum(Trade_Quantity)", "").ToString()).ToString();
                        string strTotalAllocated = dt_inhouse.Compute("sum(Allocated_Quantity)", "").ToString();
                        string strTotalUnAllocated = dt_inhouse.Compute("sum(Unallocated_Quantity)", "").ToString();
                        string strTotalSaved = dt_inhouse.Compute("sum(Saved_Quantity)", "").ToString();

                        for (int icount = 0; icount < fpsTradeAlloc_Sheet1.RowCount; icount++)
                        {
                            fpsTradeAlloc_Sheet1.Cells[icount, fpsTradeAlloc_Sheet1.Columns[0].Index].Value = true;
                            fpsTradeAlloc_Sheet1.Cells[icount, 0].Locked = false;
                            UpdateOrderRowColor(icount);
                        }
                        btnOK.Enabled = true;
                        lbltxtTradedQty.Text = strTotalQuantity;
                        lbltxtAllocatedQty.Text = strTotalAllocated;
                        lbltxtSavedQty.Text = strTotalSaved;
                        lbltxtUnallocQty.Text = strTotalUnAllocated;
                        // Same descending sort on unallocated quantity.
                        fpsTradeAlloc_Sheet1.SortRows(fpsTradeAlloc_Sheet1.Columns[UnAllocQuantity].Index, false, false);
                        if (!Convert.ToBoolean(fpsTradeAlloc_Sheet1.ColumnHeader.Cells[0, 0].Value))
                        {
                            CellClickEventArgs ex = new CellClickEventArgs(new FarPoint.Win.Spread.SpreadView(), fpsTradeAlloc_Sheet1.ActiveRowIndex, fpsTradeAlloc_Sheet1.ActiveColumnIndex, this.Location.X, this.Location.Y, MouseButtons.Left, true, false);
                            fpsTradeAlloc_CellClick(this, ex);
                        }
                    }
                    else
                    {
                        // Same empty-result handling as in the equity branch.
                        lblErrMsg.Text = "No Records Found.";
                        btnOK.Enabled = true;
                        fpsTradeAlloc_Sheet1.Rows.Clear();
                        fpsTradeAlloc_Sheet1.RowCount = 10;

                        lbltxtTradedQty.Text = string.Empty;
                        lbltxtAllocatedQty.Text = string.Empty;
                        lbltxtSavedQty.Text = string.Empty;
                        lbltxtUnallocQty.Text = string.Empty;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any failure in validation, query or binding is logged as Critical; the grid
                // keeps whatever state it had reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "Trd Allocation-ShowData", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Entry point used by the OK button, LoadData and Refresh. ShowData logs its own failures,
        /// so this catch sees only what escapes it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                ShowData();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "Trd Allocation-btnOK_Click", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Shows or hides the four derivative-only columns by name: true for derivatives, false for
        /// equity.
        /// </summary>
        private void ShowHideColumns(bool flag)
        {
            fpsTradeAlloc_Sheet1.Columns[TRD_ALLOC_INSTRUMENT].Visible = flag;
            fpsTradeAlloc_Sheet1.Columns[TRD_ALLOC_STRIKEPRICE].Visible = flag;
            fpsTradeAlloc_Sheet1.Columns[TRD_ALLOC_EXPIRYDATE].Visible = flag;
            fpsTradeAlloc_Sheet1.Columns[TRD_ALLOC_OPTIONTYPE].Visible = flag;
            fpsTradeAlloc_Sheet1.Columns[TRD_ALLOC_OPTIONTYPE].Visible = flag;
        }

        /// <summary>
        /// Doubles single quotes so the text stays inside its SQL literal; for example, A'B becomes
        /// A''B. Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Colours a row by allocation state, checked in this order: nothing unallocated, then
        /// nothing allocated (traded equals unallocated), then partly reported. A row that matches
        /// none keeps its current colour, and empty cells count as 0. For example, traded 100 with
        /// reported 40 and unallocated 60 takes the third colour, while unallocated 0 takes the
        /// first colour even if part of it is only saved.
        /// </summary>
        private void UpdateOrderRowColor(int rowcounter)
        {
            // Reads three cells of one row by column name and picks at most one colour; it is
            // called for each bound row by ShowData.
            try
            {
                double alloc_qty;
                double trd_qty;
                double unall_qty;
                alloc_qty = (fpsTradeAlloc_Sheet1.Cells[rowcounter, fpsTradeAlloc_Sheet1.Columns[AllocQuantity].Index].Text) == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[rowcounter, fpsTradeAlloc_Sheet1.Columns[AllocQuantity].Index].Text);
                // For example, traded 100, reported 0, saved 30 and unallocated 70: unallocated is
                // neither 0 nor equal to traded, and reported is 0, so no colour is set.
                trd_qty = (fpsTradeAlloc_Sheet1.Cells[rowcounter, fpsTradeAlloc_Sheet1.Columns[TradeQuantity].Index].Text) == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[rowcounter, fpsTradeAlloc_Sheet1.Columns[TradeQuantity].Index].Text);
                unall_qty = (fpsTradeAlloc_Sheet1.Cells[rowcounter, fpsTradeAlloc_Sheet1.Columns[UnAllocQuantity].Index].Text) == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTradeAlloc_Sheet1.Cells[rowcounter, fpsTradeAlloc_Sheet1.Columns[UnAllocQuantity].Index].Text);

                // Tested first, so a row with nothing left takes this colour whatever its reported
                // and saved split is.
                if (unall_qty == 0)
                {
                    fpsTradeAlloc_Sheet1.Rows[rowcounter].BackColor = Color.FromArgb(190, 190, 250);
                }
                else if (trd_qty == unall_qty)
                {
                    // This is the same colour as the alternating rows set at load.
                    fpsTradeAlloc_Sheet1.Rows[rowcounter].BackColor = Color.FromArgb(240, 250, 220);
                }
                else if ((trd_qty > alloc_qty) && (alloc_qty != 0))
                {
                    // Some reported quantity, but less than traded.
                    fpsTradeAlloc_Sheet1.Rows[rowcounter].BackColor = Color.FromArgb(190, 250, 190);
                }
            }
            catch (Exception ex)
            {
                // A failure leaves the row's colour as it was and is logged as Critical.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "UpdateOrderRowColor", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Any pointer movement over the form surface blanks the error line, so a message stays
        /// only until the pointer moves there.
        /// </summary>
        private void frmTradeAllocation_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = String.Empty;
        }

        /// <summary>
        /// Refresh reruns the query with the current filters and then empties the remarks box.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reruns the query first, then clears the remarks.
            btnOK_Click(sender, e);
            txtRemarks.Text = string.Empty;
        }

        /// <summary>
        /// Does the same recomputation as UpdateOrderArrayFromTable, but for viewing allocations.
        /// The side comes from the Buy/Sell combo rather than from the entry.
        /// </summary>
        public void UpdateOrderArrayFromTableForAllocations()
        {
            // Locals mirror UpdateOrderArrayFromTable; the side is taken from the combo instead of
            // the entry.
            int xi = 0;
            double xorder_no = 0;
            string ls_query = string.Empty;
            DataTable dt_allqry_result;
            double xsaved_val;
            double xrep_val;
            double trans_val;
            string xticlient = string.Empty;
            string bs = "";
            try
            {
                // Shared totals are zeroed once and then summed over all entries, as in
                // UpdateOrderArrayFromTable.
                clsVariables.gdTotalAllocQty = 0;
                clsBALCommon.gobjclsVariable.gdTotalRepQty = 0;
                clsVariables.gdTotTransitQty = 0;
                for (xi = 0; xi < LaAlloc.Count; xi++)
                {
                    TRD_ALLOC_ORDER_DETAILS rec;
                    rec = new TRD_ALLOC_ORDER_DETAILS();
                    // rec starts as a copy of the entry; only the write-back at the end of the
                    // found-rows branch changes the list.
                    rec = LaAlloc[xi];

                    xorder_no = LaAlloc[xi].TRD_ALLOC_ORDER_NO;
                    xticlient = LaAlloc[xi].TRD_ALLOC_OLD_CLIENT_ID;
                    // The side is read from the combo for each entry, so every entry is queried
                    // with the same side.
                    if (cboBuySell.Text.StartsWith("B"))
                    {
                        bs = "B";
                    }
                    else
                    {
                        bs = "S";
                    }
                    rec.TRD_ALLOC_REP_QTY = 0;
                    rec.TRD_ALLOC_REP_WAP = 0;
                    rec.TRD_ALLOC_SAVED_WAP = 0;
                    rec.TRD_ALLOC_ALLOC_QTY = 0;
                    rec.TRD_ALLOC_TRANSIT_QTY = 0;
                    rec.TRD_ALLOC_TRANSIT_WAP = 0;
                    // When gbClientwiseShow is set, the old-client filter is dropped, so rows of
                    // every client on the order are read. Statuses 'I' and 'C' are skipped in that
                    // case.
                    if (clsBALCommon.gobjclsVariable.gbClientwiseShow)
                    {
                        // This query reads every TRD_ALLOC column and every old client on the
                        // order; bs is always "B" or "S" here.
                        ls_query = "Select * from TRD_ALLOC where TRD_ALLOC_ORDER_NO=" + xorder_no.ToString() + " AND TRD_ALLOC_STATUS NOT IN ('I','C') and TRD_ALLOC_BS_IND = '" + bs + "'";
                    }
                    else
                    {
                        // Same per-client query as UpdateOrderArrayFromTable, with the side from
                        // the combo.
                        ls_query = "SELECT TRD_ALLOC_QTY,TRD_ALLOC_WAP,TRD_ALLOC_STATUS,TRD_ALLOC_SERIAL_NO FROM TRD_ALLOC WHERE TRD_ALLOC_ORDER_NO=" + xorder_no.ToString() + " AND TRD_ALLOC_OLD_CLIENT_ID='" + EscapeSql(xticlient) + "' and TRD_ALLOC_BS_IND ='" + bs + "'";
                    }
                    dt_allqry_result = clsBALCommon.gobjclsFunction.ExecuteReader(ls_query);

                    // The value sums restart for each entry.
                    xsaved_val = 0;
                    xrep_val = 0;
                    trans_val = 0;
                    if (dt_allqry_result != null)
                    {
                        if (dt_allqry_result.Rows.Count > 0)
                        {
                            rec.TRD_ALLOC_REP_QTY = 0;
                            rec.TRD_ALLOC_REP_WAP = 0;
                            rec.TRD_ALLOC_SAVED_WAP = 0;
                            rec.TRD_ALLOC_ALLOC_QTY = 0;
                            rec.TRD_ALLOC_TRANSIT_QTY = 0;
                            rec.TRD_ALLOC_TRANSIT_WAP = 0;

                            // Same R, S and E bucketing; in client-wise mode the rows of every
                            // client on the order are summed into this one entry.
                            foreach (DataRow dr_qry_result in dt_allqry_result.Rows)
                            {
                                if (dr_qry_result["TRD_ALLOC_STATUS"].ToString() == "R")
                                {
                                    rec.TRD_ALLOC_REP_QTY = rec.TRD_ALLOC_REP_QTY + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    clsBALCommon.gobjclsVariable.gdTotalRepQty = clsBALCommon.gobjclsVariable.gdTotalRepQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    xrep_val = xrep_val + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_WAP"].ToString());
                                }
                                else if (dr_qry_result["TRD_ALLOC_STATUS"].ToString() == "S")
                                {
                                    rec.TRD_ALLOC_ALLOC_QTY = rec.TRD_ALLOC_ALLOC_QTY + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    clsVariables.gdTotalAllocQty = clsVariables.gdTotalAllocQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    xsaved_val = xsaved_val + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_WAP"].ToString());
                                }
                                else if (dr_qry_result["TRD_ALLOC_STATUS"].ToString() == "E")
                                {
                                    rec.TRD_ALLOC_TRANSIT_QTY = rec.TRD_ALLOC_TRANSIT_QTY + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    clsVariables.gdTotTransitQty = clsVariables.gdTotTransitQty + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString());
                                    trans_val = trans_val + clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_QTY"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr_qry_result["TRD_ALLOC_WAP"].ToString());
                                }
                            }
                            // Uses the same remaining-quantity guard and incremental WAP as
                            // UpdateOrderArrayFromTable.
                            if ((rec.TRD_ALLOC_TRD_QTY - rec.TRD_ALLOC_ALLOC_QTY - rec.TRD_ALLOC_REP_QTY - rec.TRD_ALLOC_TRANSIT_QTY) != 0)
                            {
                                // Same incremental price as in UpdateOrderArrayFromTable; for
                                // example, ATP 100 on 10 traded with reported 10 at 100 leaves
                                // nothing, so the else branch gives 0.
                                rec.TRD_ALLOC_INCWAP = ((rec.TRD_ALLOC_ATP * rec.TRD_ALLOC_TRD_QTY) - xsaved_val - xrep_val - trans_val) / (rec.TRD_ALLOC_TRD_QTY - rec.TRD_ALLOC_ALLOC_QTY - rec.TRD_ALLOC_REP_QTY - rec.TRD_ALLOC_TRANSIT_QTY);
                            }
                            else
                            {
                                rec.TRD_ALLOC_INCWAP = 0;
                            }
                            // Same averaging rule: value sum over quantity, or 0 for an empty
                            // bucket.
                            if (rec.TRD_ALLOC_REP_QTY != 0)
                            {
                                rec.TRD_ALLOC_REP_WAP = xrep_val / rec.TRD_ALLOC_REP_QTY;
                            }
                            else
                            {
                                rec.TRD_ALLOC_REP_WAP = 0;
                            }
                            if (rec.TRD_ALLOC_ALLOC_QTY != 0)
                            {
                                rec.TRD_ALLOC_SAVED_WAP = xsaved_val / rec.TRD_ALLOC_ALLOC_QTY;
                            }
                            else
                            {
                                rec.TRD_ALLOC_SAVED_WAP = 0;
                            }
                            if (rec.TRD_ALLOC_TRANSIT_QTY != 0)
                            {
                                rec.TRD_ALLOC_TRANSIT_WAP = trans_val / rec.TRD_ALLOC_TRANSIT_QTY;
                            }
                            else
                            {
                                rec.TRD_ALLOC_TRANSIT_WAP = 0;
                            }
                            // As above, the struct copy is written back only when allocation rows
                            // were found.
                            LaAlloc[xi] = rec;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the same name as UpdateOrderArrayFromTable.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "TRD Alloc", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion

        /// <summary>
        /// Ticking enables the client box; unticking disables it as well as clearing it.
        /// </summary>
        private void chkClientwise_Click(object sender, EventArgs e)
        {
            // Unticking clears the client, so Show cannot use an old value.
            if (chkClientwise.Checked == true)
            {
                txtClient.Enabled = true;
            }
            else
            {
                txtClient.Enabled = false;
                txtClient.Text = string.Empty;
            }
        }

        /// <summary>
        /// Non-OMS and ALL clear and disable the OI box. OMS enables it for an internal reference.
        /// BO clears the security fields, forces scheme-wise on and disables it, hides client-wise,
        /// and turns the OI box into a basket order number.
        /// </summary>
        private void cboOms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Client-wise is shown and enabled for every OMS choice first; only BO hides it
                // again below.
                chkClientwise.Visible = true;
                chkClientwise.Enabled = true;
                if (cboOms.Text == "Non-OMS" || cboOms.Text == "ALL")
                {
                    // The OI text is cleared so a Non-OMS or ALL query carries no leftover number.
                    txtOINo.Text = string.Empty;
                    txtOINo.Enabled = false;
                    lblOINo.Enabled = false;
                    txtSecId.Enabled = true;
                    lblSecurityId.Enabled = true; ;
                    lblExpDate.Enabled = true; ;
                    txtExpDt.Enabled = true; ;
                    lblOpt.Enabled = true;
                    lblStrPrice.Enabled = true;
                }
                else if (cboOms.Text == "OMS")
                {
                    txtOINo.Enabled = true;
                    lblOINo.Enabled = true;
                    // One box holds the internal reference for OMS and the basket number for BO,
                    // so the label is switched to match.
                    lblOINo.Text = "Int. Reference No.";
                    txtSecId.Enabled = true;
                    lblSecurityId.Enabled = true; ;
                    lblExpDate.Enabled = true; ;
                    txtExpDt.Enabled = true; ;
                    lblOpt.Enabled = true;
                    lblStrPrice.Enabled = true;
                }
                else if (cboOms.Text == "BO")
                {
                    // BO clears the lower client, security, OI, expiry, option and strike boxes
                    // before disabling the security fields.
                    txtClient.Text = string.Empty;
                    txtSecId.Text = string.Empty;
                    txtOINo.Text = string.Empty;
                    txtExpDt.Text = "";
                    cboOpt.Text = "";
                    txtStrPrice.Text = "";
                    chkClientwise.Visible = false;
                    chkSchemeWise.Enabled = false;
                    // When this changes the box, chkSchemeWise_CheckedChanged sets mode 2.
                    chkSchemeWise.Checked = true;
                    chkClientwise.Checked = false;

                    txtSecId.Enabled = false;
                    lblSecurityId.Enabled = false; ;
                    lblExpDate.Enabled = false; ;
                    txtExpDt.Enabled = false; ;
                    lblOpt.Enabled = false;
                    lblStrPrice.Enabled = false;
                    cboOpt.Enabled = false;
                    // In BO mode the OI box stays enabled, now holding a basket order number.
                    txtOINo.Enabled = true;
                    lblOINo.Enabled = true;
                    lblOINo.Text = "Basket Order No.";
                }
            }
            catch (Exception ex)
            {
                // Failures are logged as Critical, and the controls keep whatever state they had
                // reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "TRD Alloc", "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// A client id is accepted only for CLI or FI; for any other type it is cleared.
        /// </summary>
        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CLI and FI allow a client id; ShowData also applies a client id only under those two
            // types.
            if (cboProCli.Text == "CLI" || cboProCli.Text == "FI")
            {
                txtClientId.Enabled = true;
                lblClientId.Enabled = true;
            }
            else
            {
                // Clearing the id keeps a PRO or OWN query from being built around an old client.
                txtClientId.Text = string.Empty;
                txtClientId.Enabled = false;
                lblClientId.Enabled = false;
            }
        }

        private void txtSecId_KeyUp(object sender, KeyEventArgs e)
        {
            // Shift+F7 opens the list. 0x76 is VK_F7, and GetKeyState is negative while the key is
            // down; -128 and -127 differ only in the toggle bit.
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(0x76) == -127 || clsFunctions.GetKeyState(0x76) == -128)
                {
                    ShowSecurityList();
                }
            }
        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            // Same Shift+F7 test as txtSecId_KeyUp; upperClient is set so the chosen id goes to
            // txtClientId.
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(0x76) == -127 || clsFunctions.GetKeyState(0x76) == -128)
                {
                    upperClient = true;
                    ShowClientList(ref txtClientId);
                }
            }
        }

        private void txtClient_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                // upperClient is not set, so the chosen id goes to txtClient.
                if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(0x76) == -127 || clsFunctions.GetKeyState(0x76) == -128)
                {
                    ShowClientList(ref txtClient);
                }
            }
        }

        /// <summary>
        /// Public entry so another form can trigger Refresh with its own arguments.
        /// </summary>
        public void RefreshClick(object sender, EventArgs e)
        {
            btnRefresh_Click(sender, e);
        }

        /// <summary>
        /// Sets the mode as soon as the box changes. Allocate sets it again from the box before
        /// opening the allocation form.
        /// </summary>
        private void chkSchemeWise_CheckedChanged(object sender, EventArgs e)
        {
            // The mode set here stays in the shared variable until Allocate or Show sets it again.
            if (chkSchemeWise.Checked)
            {
                clsBALCommon.gobjclsVariable.giAllocationMode = 2;
            }
            else
            {
                clsBALCommon.gobjclsVariable.giAllocationMode = 1;
            }
        }

        /// <summary>
        /// Split turns scheme-wise on and hides remarks. The remarks text is cleared on every
        /// change.
        /// </summary>
        private void rdoSplit_CheckedChanged(object sender, EventArgs e)
        {
            // Split ticks scheme-wise; when that changes the box, chkSchemeWise_CheckedChanged
            // sets mode 2.
            if (rdoSplit.Checked)
            {
                chkSchemeWise.Checked = true;
                chkSchemeWise.Enabled = true;
                lblRemarks.Enabled = false;
                lblRemarks.Visible = false;
                txtRemarks.Enabled = false;
                txtRemarks.Text = string.Empty;
                txtRemarks.Visible = false;
            }
            else
            {
                // Leaving split shows the remarks again; because both radio handlers run on a
                // switch, rdoSendAsIs_CheckedChanged decides the final state.
                lblRemarks.Enabled = true;
                lblRemarks.Visible = true;
                txtRemarks.Enabled = true;
                txtRemarks.Text = string.Empty;
                txtRemarks.Visible = true;
            }
        }

        /// <summary>
        /// Send-as-is turns scheme-wise off and disables it, and shows remarks. Allocate passes the
        /// remarks on through Trade_Remarks.
        /// </summary>
        private void rdoSendAsIs_CheckedChanged(object sender, EventArgs e)
        {
            // Send-as-is unticks scheme-wise; when that changes the box,
            // chkSchemeWise_CheckedChanged sets mode 1, which Allocate later replaces with 5.
            if (rdoSendAsIs.Checked)
            {
                chkSchemeWise.Checked = false;
                chkSchemeWise.Enabled = false;
                lblRemarks.Enabled = true;
                lblRemarks.Visible = true;
                txtRemarks.Enabled = true;
                txtRemarks.Text = string.Empty;
                txtRemarks.Visible = true;

            }
            else
            {
                // Leaving send-as-is hides and empties the remarks.
                lblRemarks.Enabled = false;
                lblRemarks.Visible = false;
                txtRemarks.Enabled = false;
                txtRemarks.Text = string.Empty;
                txtRemarks.Visible = false;
            }
        }

        private void fpsTradeAlloc_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Records this form in the shared ActiveForm variable each time it is activated.
        /// </summary>
        private void frmTradeAllocation_Activated(object sender, EventArgs e)
        {
            // Records this form as the active one in the shared variables.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Releases the form from the MDI parent and clears its reference, so the next open creates
        /// a new instance.
        /// </summary>
        private void frmTradeAllocation_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // The form is released from the MDI parent before its reference there is cleared.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmTradeAllocation = null;
            }
            catch (Exception ex)
            {
                // Failures are logged with this form's name; the reference may then stay set.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Forms, "CLosed " + this.Name, "", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.NoColor, "", clsConstantsEnums.EnumRequestType.None);
            }
        }
    }
}

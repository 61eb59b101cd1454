/*
 * Shows a client's open cover-order positions in a FarPoint spread grid and lets the user pick a
 * client, exchange and instrument as filters. The constructor used decides whether the window is a
 * plain view, a modify window ('M') or a conversion window ('C'); each stores the socket layer
 * before the designer builds the controls. Loading follows a fixed order: window placement and
 * grid settings, event subscriptions, grid column indexes, user-type and segment limits, then the
 * exchange list, order type and saved defaults, height measurements and the timer. Client IDs come
 * from typing or from the MDI parent's shared client list window, which calls back into SetClient.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO.Compression;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data.OleDb;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {
        private int queryCount;
        private long respCount;
        private clsSocketLayer mobjSocketLayer;
        private bool isConsolidatedConvert;
        private bool isConsolidatedView;
        private bool hasEntered;
        private bool isAutoRefreshOn;
        private int increased_height;
        private int form_load_height;
        private int NetQty;
        /// <summary>
        /// Grid column indexes; all are assigned in the Load handler rather than here, so they read
        /// 0 until the form loads.
        /// </summary>
        private int dbChkBoxColumn;
        private int dbContractDetails;
        private int dbInstrument;
        private int dbSide1;
        private int dbTradedQty;
        private int dbATP;
        private int dbOpenOrderQty;
        private int dbSide;
        private int dbTriggerPrice;
        private int dbLimitPrice;
        private int dbCMP;
        private int dbPorLpercentage;
        private int dbBookType;
        private int dbOrderNumber;
        private int dbStrikePrice;
        private int dbOrdSerialNo;
        private int dbExchId;
        private int dbSETTLEMENT_TYPE;
        private int dbBuyTradedQty;
        private int dbSellTradedQty;
        private int dbBookedProfitLoss;
        private int dbBasketOrderNumber;
        private int dbTrlOrdType;
        private int dbTrlProfitBookingPrice;
        private int dbTrlAtPrice;
        private int dbTrlOrderRefID;
        private int dbTrlAmount;
        private int dbTrlLeg2Price;
        private int dbTrlAtMktFlag;

        /// <summary>
        /// Designer-managed controls; the conversion panel and its CTD text boxes hold one
        /// position's details for conversion.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DateTimePickerEx dtpExpiryDate;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.TextBox txtSecurityId;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.ComboBox cboExchId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblOrderStatus;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Panel panel_spread;
        private FarPoint.Win.Spread.FpSpread fpOpenCover;
        private FarPoint.Win.Spread.SheetView fpOpenCover_Sheet1;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cboOrderType;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.Panel panelconverttodelivery;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrAutoRefresh;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtCTDQuantityToBeConverted;
        private System.Windows.Forms.TextBox txtNetQty;
        private System.Windows.Forms.TextBox txtCTDProductID;
        private System.Windows.Forms.TextBox txtCTDDate;
        private System.Windows.Forms.TextBox txtCTDSecurityId;
        private System.Windows.Forms.TextBox txtCTDClientId;
        private System.Windows.Forms.Label lblCTDDate;
        private System.Windows.Forms.Label lblCTDClientId;
        private System.Windows.Forms.Label lblCTDProduct;
        private System.Windows.Forms.Label lblNetQty;
        private System.Windows.Forms.Label lblQtyToBeConverted;
        private System.Windows.Forms.Label lblCTDSecurityId;
        private System.Windows.Forms.ComboBox cboToProductId;
        private System.Windows.Forms.Label lblToProductId;
        private System.Windows.Forms.CheckBox chkCancelCoverOrder;
        private System.Windows.Forms.TextBox txtCTDOptType;
        private System.Windows.Forms.TextBox txtCTDStrikePrice;
        private System.Windows.Forms.Label lblCTDStrikePrice;
        private System.Windows.Forms.Label lblCTDOptType;
        private System.ComponentModel.BackgroundWorker bwSendModifyToMKT;
        private System.Windows.Forms.Button btnConsolidatedConvert;
        private System.ComponentModel.BackgroundWorker bwSendConsolidatedConvert;

        /// <summary>
        /// State for positions and modify requests; the lists hold COVER_ORDERS records and the
        /// grid row indexes to send.
        /// </summary>
        private string lstrTempInst = string.Empty;
        private clsClientQueries mobjQuery = new clsClientQueries();
        private clsOpenPositions mobjOpenPositions = new clsOpenPositions();

        private List<InteractiveStructure.COVER_ORDERS> lstOpenPosition = new List<InteractiveStructure.COVER_ORDERS>();
        private List<InteractiveStructure.COVER_ORDERS> lstModifytoMKT = new List<InteractiveStructure.COVER_ORDERS>();
        private List<int> lstRowstoSend = new List<int>();

        private string tempSymbol = string.Empty;
        private string tempExpDt = string.Empty;
        private string tempStkPrc = string.Empty;
        private string tempOptType = string.Empty;
        private string tempcustodianId = string.Empty;
        private string lsCTDExch = string.Empty;

        /// <summary>
        /// Splits text on the hyphen character.
        /// </summary>
        private char[] separator = new char[] { '-' };

        /// <summary>
        /// With this constructor the socket layer stays null, so SubscribeEvents attaches only the
        /// DbUpdate handler and no socket response handlers.
        /// </summary>
        public frmCoverOpenPositions()
        {
            InitializeComponent();
        }

        public frmCoverOpenPositions(clsSocketLayer socketLayer)
        {
            // Stored before InitializeComponent so that the layer is already set when the Load
            // handler subscribes to its responses.
            mobjSocketLayer = socketLayer;
            InitializeComponent();
        }

        //Consolidated Changes - M10004

        public bool EnableCloseBtn 
        {
            // Passes straight through to the Close button so other forms can toggle it without
            // reaching into the controls.
            get { return btnClose.Enabled; }
            set { btnClose.Enabled = value; }
        }

        /// <summary>
        /// Same pass-through pattern for the View button, which the 'M' constructor relabels as
        /// Modify.
        /// </summary>
        public bool EnableOrdViewBtn
        {
            get { return btnView.Enabled; }
            set { btnView.Enabled = value; }
        }

        /// <summary>
        /// Pass-through to the Modify button's Enabled state.
        /// </summary>
        public bool EnableOrdModBtn
        {
            get { return btnModify.Enabled; }
            set { btnModify.Enabled = value; }
        }

        //Consolidated Changes to support Cover Open positions

        public frmCoverOpenPositions(clsSocketLayer socketLayer, string ClientID,char isModifyOrConvert)
        {
            // The field initializer for ConsolidatedClientID runs before this constructor body, so
            // this assignment is the value that remains.
            ConsolidatedClientID = ClientID;
            mobjSocketLayer = socketLayer;
            InitializeComponent();
            // Any character other than 'M' or 'C' leaves the designer's captions and button states
            // as they are.
            if (isModifyOrConvert.Equals('M'))
            {
                this.Text = "Modify Open Cover Orders";
                btnConvert.Text = "Modify to M&arket";
                // The width is about seven pixels per character; "Modify to M&arket" has 17
                // characters, giving 119 pixels.
                btnConvert.Width = btnConvert.Text.Length * 7;
                // Places Convert to the left of View with the same gap as between View and Close.
                // For example, View.Left 300, View.Right 380 and Close.Left 400 give a gap of 20,
                // so Convert.Left = 300 - 20 - 119 = 161.
                btnConvert.Left = btnView.Left - (btnClose.Left - btnView.Right) - btnConvert.Width;
                btnView.Text = "&Modify";  
            }
            else if (isModifyOrConvert.Equals('C'))
            {
                // Conversion mode hides and disables Convert, View and Close, so the window is
                // driven only by the conversion panel.
                this.Text = "Cover Position Conversion";
                btnConvert.Enabled = false;
                btnConvert.Visible = false;
                btnView.Enabled = false;
                btnView.Visible = false;
                btnClose.Enabled = false;
                btnClose.Visible = false;
            }
        }

        private string ConsolidatedClientID = string.Empty;
        /// <summary>
        /// One checkbox cell type instance kept for the form's grid cells.
        /// </summary>
        FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();

        private void frmCoverOpenPositions_Load(object senser, EventArgs e)
        {
            try
            {
                Form lfrm = this;
                // Places the window at the top right, then applies the saved size settings for a
                // sizable window.
                SettingsManager.SetFormPosition(lfrm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.TOP_RIGHT);
                clsUICommon.GetFormSettings(ref lfrm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.Sizable);
                // Subscribes before PopulateData and the timer start, so responses that arrive
                // after loading reach their handlers.
                SubscribeEvents();
                fpOpenCover.AllowColumnMove = false;
                // Restores saved column layout under this key. Column moving was disabled on the
                // line before, so the fixed indexes below keep pointing at the right columns.
                SettingsManager.LoadFarPointColumnSettting(fpOpenCover_Sheet1, "CONSOLIDATEDOPENCOVERPOSITIONS");
                // The filter panel starts disabled.
                panel1.Enabled = false;
                // dbChkBoxColumn still holds its default of 0 at this point, so this clears the
                // checkbox in row 0, column 0.
                fpOpenCover_Sheet1.Cells[0, dbChkBoxColumn].Value = false;
                // Fixed column map: 0 to 16 run in sequence, then settlement type at 22, traded
                // quantities at 27 and 28, booked P&L at 29 and basket and trailing fields at 30
                // to 37. Indexes 17 to 21 and 23 to 26 are not mapped here.
                dbChkBoxColumn = 0;
                dbContractDetails = 1;
                dbInstrument = 2;
                dbSide1 = 3;
                dbTradedQty = 4;
                dbATP = 5;
                dbOpenOrderQty = 6;
                dbSide = 7;
                dbTriggerPrice = 8;
                dbLimitPrice = 9;
                dbCMP = 10;
                dbPorLpercentage = 11;
                dbBookType = 12;
                dbOrderNumber = 13;
                dbStrikePrice = 14;
                dbOrdSerialNo = 15;
                dbExchId = 16;
                dbSETTLEMENT_TYPE = 22;
                dbBuyTradedQty = 27;
                dbSellTradedQty = 28;
                dbBookedProfitLoss = 29;
                dbBasketOrderNumber = 30;
                dbTrlLeg2Price = 31;
                dbTrlAtPrice = 32;
                dbTrlAmount = 33;
                dbTrlProfitBookingPrice = 34;
                dbTrlOrdType = 35;
                dbTrlOrderRefID = 36;
                dbTrlAtMktFlag = 37;
                // 'O'.ToString() yields "O". For that user type the client box is locked to the
                // logged-in client ID.
                if (clsVariables.gstrUserType == 'O'.ToString())
                {
                    txtClientId.Text = clsVariables.gstrClientId.Trim();
                    txtClientId.Enabled = false;
                }
                else
                {
                    txtClientId.Enabled = true;
                }
                // Without the NSE derivatives flag, the expiry, strike price and option type
                // inputs are hidden, because they apply only to derivative contracts.
                if (clsVariables.gblnNSEDrv == false)
                {
                    lblExpDate.Visible = false;
                    dtpExpiryDate.Visible = false;
                    lblStrikePrice.Visible = false;
                    txtStrikePrice.Visible = false;
                    lblOptionType.Visible = false;
                    cboOptType.Visible = false;
                }
                // Restricts the conversion quantity box to numeric key presses using the shared
                // handler.
                txtCTDQuantityToBeConverted.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Runs after the user-type block. SetDefaultValues inside it checks the user type
                // again so a saved client ID does not replace the locked one.
                PopulateData();
                // Reads the height of the form instance held by the MDI parent. Subtracting the
                // conversion panel height gives the height without that panel; for example, 500 -
                // 150 gives 350. Both values are set before the height is adjusted with "DEC".
                increased_height = clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Height;
                form_load_height = increased_height - panelconverttodelivery.Height;
                increased_decreased_Height("DEC");
                txtClientId.Focus();
                EnableDisableTimer();
            }
            catch (Exception ex)
            {
                // Any exception stops the remaining load steps, is logged with high criticality,
                // and leaves the form open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions_Load), string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }
        }

        private void SubscribeEvents()
        {
            try
            {
                // DbUpdate exposes UpdatedCoverOpenPosition through a static member, so
                // UpdateSelForm receives position updates published from elsewhere in the
                // application.
                DbUpdate.UpdatedCoverOpenPosition += new UpdateCoverOpenPosition(UpdateSelForm);

                // The null check covers the parameterless constructor, which leaves no socket
                // layer to subscribe to.
                if (mobjSocketLayer != null)
                {
                    // Three response types are routed to their handlers: open position data, cover
                    // position conversion replies and cover open position data.
                    mobjSocketLayer.TC_INT_OPEN_POSITION_DATA_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP);
                    mobjSocketLayer.TC_INT_COVER_CONVERT_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COVER_POSITION_CONVERT_RESP);
                    mobjSocketLayer.TC_INT_COVER_OPEN_POSITION_DATA_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COVER_OPEN_POSITION_DATA_RESP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, string.Empty, " SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OtherRequest);
            }
        }

        #region PopulateDate and Setdefaultvalues


        private void PopulateOptionType()
        {
            try
            {
                // Clears the list first so that calling this again does not duplicate entries.
                cboOptType.Items.Clear();
                DataTable dtOptType = clsBALCommon.gobjclsFunction.PopulateOptionTypeDatatable();

                if (dtOptType != null && dtOptType.Rows.Count > 0)
                {
                    for (int i = 0; i < dtOptType.Rows.Count; i++)
                    {
                        // Cells are compared as objects against string literals, so "XX", "CA", a
                        // single space and empty values are left out; for example, rows CE, PE and
                        // XX produce only CE and PE.
                        if (!dtOptType.Rows[i][0].Equals("XX") && !dtOptType.Rows[i][0].Equals("CA") && !dtOptType.Rows[i][0].Equals(" ") && !dtOptType.Rows[i][0].Equals(string.Empty))
                        {
                            cboOptType.Items.Add(dtOptType.Rows[i][0]);
                        }
                    }
                    cboOptType.SelectedIndex = 0;
                }
                // An empty saved option type falls back to the first item; otherwise the saved
                // text is applied to the combo.
                if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
                {
                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.SelectedIndex = 0;
                    }
                }
                else
                {
                    cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCoverOpenPositions_PopulateOptionType", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }
        }

        private void PopulateData()
        {
            try
            {
                initialiseExch();
                // Items.Add returns the new item's index, which is then selected. The combo is
                // disabled afterwards, so COVER is the only order type offered.
                int i = cboOrderType.Items.Add("COVER");
                cboOrderType.SelectedIndex = i;
                i = -1;
                cboOrderType.Enabled = false;
                // Runs after initialiseExch so that the saved exchange text can match an item
                // already in the exchange list.
                SetDefaultValues();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCoverOpenPositions_PopulateData", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }
        }

        private void initialiseExch()
        {
            try
            {
                // Without interoperability the exchanges are listed by privilege. With it, a
                // single locked "ALL" entry replaces them.
                if (clsBALCommon.gobjclsVariable.Interoperability == false)
                {

                    // The "E" segment falls through to the equity flags in returnPrivelege. NSE is
                    // listed when any NSE buy, sell or cover flag is set; BSE is listed only for
                    // client types other than "NR" that have the BSE buy or sell flag.
                    if (returnPrivelege("BSE", "E") == true || returnPrivelege("NSE", "E") == true)
                    {
                        if (clsVariables.gblnNseBuy == true || clsVariables.gblnNseSell == true || clsVariables.gblnNseFutstkCover == true || clsVariables.gblnNseFutidxCover == true || clsVariables.gblnNseOptIdxCover == true || clsVariables.gblnNseOptStkCover == true)
                        {
                            cboExchId.Items.Add("NSE");
                        }
                        if (clsVariables.gstrOWSClientType != "NR")
                        {
                            if (clsVariables.gblnBseBuy == true || clsVariables.gblnBseSell == true)
                            {
                                cboExchId.Items.Add("BSE");
                            }
                        }
                        cboExchId.SelectedIndex = 0;
                    }
                    else if (returnPrivelege("NSE", "D") == true)
                    {
                        // Derivatives-only path: only the four NSE cover flags decide whether NSE
                        // is listed.
                        if (clsVariables.gblnNseFutstkCover == true || clsVariables.gblnNseFutidxCover == true || clsVariables.gblnNseOptIdxCover == true || clsVariables.gblnNseOptStkCover == true)
                        {
                            cboExchId.Items.Add("NSE");
                        }
                        cboExchId.SelectedIndex = 0;
                    }
                }

                else
                {
                    // Logs the interoperability state at error level before fixing the exchange to
                    // "ALL".
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions) + " : " + nameof(initialiseExch), "InterOperability Enabled : " + clsBALCommon.gobjclsVariable.Interoperability);
                    cboExchId.Items.Add("ALL");
                    cboExchId.SelectedIndex = 0;
                    cboExchId.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCoverOpenPositions_InitialiseExch", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }
        }

        public bool returnPrivelege(string Exchng, string Sgmnt)
        {
            try
            {
                // "D" checks derivatives, and client type "CC" always gets false for it. "M"
                // checks the MF flags. Any other segment, such as "E", checks the base exchange
                // flags; for example, ("NSE","E") returns gblnNSE.
                if (Sgmnt == "D")
                {
                    if (clsVariables.gstrOWSClientType == "CC")
                    {
                        return false;
                    }
                    else if (Exchng == "NSE")
                    {
                        return clsVariables.gblnNSEDrv;
                    }
                    else if (Exchng == "BSE")
                    {
                        return clsVariables.gblnBSEDrv;
                    }
                }
                else if (Sgmnt == "M")
                {
                    if (Exchng == "NSE")
                    {
                        return clsVariables.gblnNSEMF;
                    }
                    else if (Exchng == "BSE")
                    {
                        return clsVariables.gblnBSEMF;
                    }
                }
                else
                {
                    if (Exchng == "NSE")
                    {
                        return clsVariables.gblnNSE;
                    }
                    else if (Exchng == "BSE")
                    {
                        return clsVariables.gblnBSE;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions), nameof(returnPrivelege), ex, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OtherRequest);
            }
            // Reached for an exchange other than NSE or BSE, or after a logged exception; the
            // privilege is then denied.
            return false;
        }

        public void SetDefaultValues()
        {
            try
            {
                // The exchange is restored only when interoperability is off, because with it on
                // the combo holds just the locked "ALL" entry.
                if (clsBALCommon.gobjclsVariable.Interoperability == false && clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                {
                    cboExchId.Text = clsBALCommon.gobjclsVariable.UserExchange;
                }
                if (clsBALCommon.gobjclsVariable.UserInstrument != string.Empty)
                {
                    cboInst.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                }
                if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty)
                {
                    // For user type "O" the Load handler has already locked the box to the user's
                    // own ID, so the saved client ID is not applied.
                    if (clsVariables.gstrUserType != 'O'.ToString())
                    {
                        txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions), "frmCoverOpenPositions_SetDefaultValues", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }
        }
        #endregion

        #region Populate ClientID and setclient
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // Shift+F7 or the Down arrow opens the client list; both keys lead to the same
                // call.
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    ShowClientList();
                }
                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions), "frmCoverOpenPositions_txtClientId_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }

        }

        private void ShowClientList()
        {
            try
            {
                // The client list window is shared through the MDI parent. It is created on first
                // use, owned by the MDI form and shown modelessly.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    // enumForm tags which form asked for a client, so that the callback can tell
                    // whether the selection is meant for this form.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.OpenPositions;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    // Prefills the list with the current text so it can start from the client
                    // already typed.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.OpenPositions;
                    // When the list already exists, the callback is attached again and the window
                    // is brought to front instead of being recreated.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions), "frmCoverOpenPositions_ShowClientList", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }

        }

        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The shared list can serve other forms; only selections tagged OpenPositions are
                // taken here.
                if (penumForm == clsConstantsEnums.EnumForms.OpenPositions)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        // Closing the list and clearing the shared reference means the next
                        // ShowClientList creates a fresh window.
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions), "frmCoverOpenPositions_SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }

        }

        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Any key press clears the error message shown from an earlier action.
                lblErrMsg.Text = string.Empty;
                // Allows one letter, digit, '&' or backspace per key press; for example, 'A' and
                // '7' pass, while '-' or a space is swallowed by setting Handled.
                if (Regex.IsMatch(e.KeyChar.ToString(), ("[A-Za-z0-9&\b]")))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmCoverOpenPositions_txtClientId_KeyPress", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }

        }

        #endregion

        #region Populate SecurityID and Setsecurity

        private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
        {
            // Clears the error message before the key is checked, outside the try block.
            lblErrMsg.Text = string.Empty;

            try
            {
                // Uses the same Shift+F7 or Down arrow shortcuts as the client box, here to open
                // the security list.
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    ShowSecurityList();
                }
                if (e.KeyCode == Keys.Down)
                {
                    ShowSecurityList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, nameof(frmCoverOpenPositions), "frmCoverOpenPositions_txtClientId_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OtherRequest);
            }

        }



        #endregion
    }
}

/*
 * Lets the user build a basket of orders in a form with an order grid and a basket-list grid,
 * talking to the server through the socket object passed in. The constructor stores that socket
 * first, then sets localized captions, configures both grids, and attaches key filters and a
 * socket event handler, so the socket must be set before SubscribeEvents runs. On load the form is
 * positioned and the user's per-exchange privileges are read into boolean flags. The controls are
 * then reset to a blank new-basket state, with the segment radio buttons chosen by exchange
 * access. PopulateProCli later reads those flags and the basket id to decide whether the pro/cli
 * choice may change.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Security.Permissions;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
	public partial class frmCreateBasket  : System.Windows.Forms.Form
	{
		//Socket Object to communicate with Server.
		clsSocketLayer  mobjSocket;

		//Counter to be Incremented when new rows are added to the BasketOrder Grid
		int mintGridRowCounter;
		double mdblPercentage;
		/// <summary>
		/// Basket id held as a number; the Load handler resets it to 0 so the form starts with no
		/// basket opened.
		/// </summary>
		double mstrBsktId;
		string mstrBktType;
		string mstrMultiLeg;
		string mstrForUser;
		string mstrClientSpec;
		string mstrCreatedBy;
		string mstrCreateDate;
		string mstrUpdatedBy;
		string mstrUpdateDate;
		string mstrBktStatus;
		string mstrAction;
		string mstrPriceType;
        /// <summary>
        /// Starts empty and keeps that value until other code assigns it.
        /// </summary>
        string mstrTokenId = string.Empty;
        int mintFlgAddModify=1;
		int mintSerialNo;
		string mstrPublicBkt;
		/// <summary>
		/// Cleared to false on every load, before any basket is shown.
		/// </summary>
		bool  AdminBktFlag;
        /// <summary>
        /// Backing field only: setting it does not touch btnSave, so InitialSettings sets both
        /// separately to keep them matching.
        /// </summary>
        bool _saveButtonEnabled;

        string lstrFileName = string.Empty;
        string lstrLocalFilePath = string.Empty;
        /// <summary>
        /// Map from a string key to an int; it starts empty and is created once with the form.
        /// </summary>
        System.Collections.Generic.Dictionary<string, int> tokenId2rowMap = new System.Collections.Generic.Dictionary<string, int>();

        /// <summary>
        /// Privilege flags, all false until InitializeProCliPrivilege sets them during Load; a flag
        /// stays false if the user lacks that exchange or privilege.
        /// </summary>
        bool FiNseEq;
        bool CliNseEq;
        bool FiBseEq;
        bool CliBseEq;
        bool FiNseDrv;
        bool CliNseDrv;
        /// <summary>
        /// Remembered pro/cli text; PopulateProCli compares the combo against it and, while it is
        /// empty, skips the mismatch check.
        /// </summary>
        string proCliAtSelectedIndexChange = string.Empty;
        /// <summary>
        /// Exchange text that PopulateProCli writes back into cboExch when the pro/cli mismatch
        /// check fires; ignored while empty.
        /// </summary>
        string ExchAfterSelectedIndexChange = string.Empty;

        string CliType = string.Empty;

        /// <summary>
        /// gets or sets a boolean value whether save button is enabled or not
        /// </summary>
        public bool SaveButtonEnabled
        {
            // Plain pass-through to _saveButtonEnabled with no side effects.
            get { return _saveButtonEnabled; }
            set { _saveButtonEnabled = value; }
        }

		#region"Constructors"
		
		//frmBskOrdEntry
		public frmCreateBasket(clsSocketLayer pobjSocket)
		{
			//Initialize Socket.
			mobjSocket = pobjSocket;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
            // These run after InitializeComponent because each one touches designer-created
            // controls, which would still be null before it.
            InitializeResources();
            InitializeSpread();
            SubscribeEvents();
		}
		#endregion End of Constructors.

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpBasketDetails;
        private System.Windows.Forms.Label lblBasketName;
        private System.Windows.Forms.Label lblBasketId;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtBasketName;
        private System.Windows.Forms.TextBox txtBasketId;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.GroupBox grpClientSpecific;
        private System.Windows.Forms.RadioButton rdoPrivate;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.CheckBox ckbClientSpecific;
        private System.Windows.Forms.GroupBox grpBasketType;
        private System.Windows.Forms.RadioButton rdoValue;
        private System.Windows.Forms.RadioButton rdoQuantity;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.GroupBox grpMultileg;
        private System.Windows.Forms.CheckBox ckbMultileg;
        private System.Windows.Forms.ComboBox cboPriceType;
        private System.Windows.Forms.Label lblPriceType;
        private System.Windows.Forms.GroupBox grpFrame;
        private System.Windows.Forms.GroupBox grpSegment;
        private System.Windows.Forms.RadioButton rdoDerivative;
        private System.Windows.Forms.RadioButton rdoEquity;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.TextBox txtUserPrice;
        private System.Windows.Forms.Label lblUserPrice;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnBasketList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Panel pnlControls;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Label lblRemainingPercentage;
        private System.Windows.Forms.GroupBox grpBasketList;
        private System.Windows.Forms.Button btnCopyAs;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDeleteList;
        private System.Windows.Forms.Button btnListModify;
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private FarPoint.Win.Spread.FpSpread fpBasketOrder;
        private FarPoint.Win.Spread.SheetView fpBasketOrder_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpBasketList;
        private FarPoint.Win.Spread.SheetView fpBasketList_Sheet1;
        private System.Windows.Forms.TextBox txtDummyExpDate;
        private System.Windows.Forms.Timer tmrCreateBasket;
        private System.Windows.Forms.Panel pnlBasketList;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtpExpDate;

        /// <summary>
        /// Adds the composited extended style to the window's creation parameters, so Windows
        /// paints the form and its child controls double-buffered, bottom to top, which cuts
        /// flicker when the grids redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Code-access security demand: callers of this getter must hold unmanaged-code
            // permission, since the value goes straight to native window creation.
            [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                CreateParams Result = base.CreateParams;
                Result.ExStyle |= 0x02000000; //WS_EX_COMPOSITED
                return Result;
            }
        }

        private void InitializeResources()
        {
            try
            {
                // A local is needed because GetFormSettings takes the form by ref, and C# does not
                // allow passing this by ref inside a class.
                Form lobjForm = this;
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.NotApplicable);
                // Each caption is looked up by a key made of the form name and the control name.
                // If any lookup throws, the catch logs it and every caption after that point keeps
                // its designer text.
                btnAdd.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnAdd");
                btnBasketList.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnBasketList");
                btnDelete.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnDelete");
                btnModify.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnModify");
                btnReset.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnReset");
                btnSave.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnSave");
                btnUpload.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_btnUpload");

                ckbClientSpecific.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_ckbClientSpecific");

                grpBasketType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_grpBasketType");
                grpSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_grpSegment");

                lblBasketId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblBasketId");
                lblBasketName.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblBasketName");
                lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblBuySell");
                lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblClientId");
                lblDescription.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblDescription");
                lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblExchange");
                lblExpDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblExpDate");
                lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblInstrument");
                lblOptType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblOptType");
                lblPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblPriceType");
                lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblQuantity");
                lblRemainingPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblRemainingPercentage");
                lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblStrikePrice");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblSymbol");
                lblUserPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblUserPrice");

                rdoDerivative.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_rdoDerivative");
                rdoEquity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_rdoEquity");
                rdoPrivate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_rdoPrivate");
                rdoQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_rdoQuantity");
                rdoValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_rdoValue");

                // The basket-list group and its panel both take the active theme's MDI menu back
                // color, so the two match.
                grpBasketList.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormMdiMenuBackColor);
                pnlBasketList.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormMdiMenuBackColor);
                
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Column layouts are loaded from stored settings before the grids are locked down, so the
        /// saved order holds and users cannot move columns afterwards.
        /// </summary>
        void InitializeSpread()
        {
            try
            {
                // loading the farpoint columns setting from the file and setting to the respective spreadsheet.
                SettingsManager.LoadFarPointColumnSettting(fpBasketOrder_Sheet1, "BasketOrders");
                SettingsManager.LoadFarPointColumnSettting(fpBasketList_Sheet1, "BasketList");

                fpBasketList.AllowColumnMove = false;
                fpBasketOrder.AllowColumnMove = false;
                // Single selection lets only one item be selected at a time in each grid.
                fpBasketList_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpBasketOrder_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        void SubscribeEvents()
        {
            try
            {
                // Several KeyPress handlers on one text box run in the order they are added, so
                // each key passes every filter for that box.
                txtQuantity.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumericAndEnterKey);
                txtQuantity.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantityMaxLength);

                txtUserPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtUserPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength);

                txtBasketName.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                txtDescription.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);

                // Strike price gets three filters, one more than user price.
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength);


                // Hooks the form to basket order replies from the server. If mobjSocket is null,
                // this throws; the catch logs it and the form builds without the handler.
                mobjSocket.TC_INT_BASKET_ORDER_REQ_Recieved+=new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved);
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "SubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Must be paired with SubscribeEvents. The socket keeps a reference to this form through
        /// the handler until it is removed.
        /// </summary>
        void UnSubscribeEvents()
        {
            try
            {
                // Removing a new delegate works because delegates are equal when their target
                // object and method match.
                mobjSocket.TC_INT_BASKET_ORDER_REQ_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved);
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "UnSubscribeEvents", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        // Sets from position according to settings
        private void SetFormPosition()
        {
            // Position comes from SettingsManager using the west-center setting.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.WestCenter);
        }

        #region Page Load
        /// <summary>
        /// Order matters: privileges are read before InitialSettings, and InitialSettings fills the
        /// segment choice through PopulateSegment.
        /// </summary>
        private void frmCreateBasket_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Pro/cli is only chosen for client-specific baskets, so the combo starts disabled
                // when the box is clear.
                if (!ckbClientSpecific.Checked)
                {
                    cboProCli.Enabled = false;
                }
                SetFormPosition();
                InitializeProCliPrivilege();
                // Also sets ckbClientSpecific.Checked to false. If that changes the value, the
                // CheckedChanged handler runs and disables the pro/cli controls again.
                InitialSettings();
                AdminBktFlag=false;
                mstrBsktId=0;
                fpBasketOrder.Focus();
                // Selects row 0 from column 0 across every column, so the first grid row shows
                // highlighted when the form opens.
                fpBasketOrder_Sheet1.Models.Selection.SetSelection(0, 0, 1, fpBasketOrder_Sheet1.Columns.Count);
                //to make the first row high light
                fpBasketOrder_Sheet1.ActiveRowIndex = 0;
              
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "frmCreateBasket_Load", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }


        /// <summary>
        /// Reads the product privilege array into the six flags. Each block scans for the first
        /// entry whose exch matches, stops on it, and reads that entry's privilege fields.
        /// </summary>
        private void InitializeProCliPrivilege()
        {
            try
            {
                int i;
                // Equity privileges are read for each equity exchange the user has. Flags for an
                // exchange the user lacks stay false.
                if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    if (clsVariables.gblnNSE)
                    {
                    // After the break, i is the index of the first NSE entry in structProdPriv.
                    for (i = 0; i <= clsVariables.structProdPriv.GetUpperBound(0); i++)
                    {
                        if (clsVariables.structProdPriv[i].exch == "NSE")
                        {
                            break;
                        }
                    }
                    // Retail equity privilege on NSE turns on client equity, and FI equity
                    // privilege turns on FI equity.
                    if (clsVariables.structProdPriv[i].eq_retail_prvl)
                    {
                        CliNseEq = true;
                    }
                    if (clsVariables.structProdPriv[i].FIEqPriv)
                    {
                        FiNseEq = true;
                    }
                    }
                    // bse priv
                    for (i = 0; i <= clsVariables.structProdPriv.GetUpperBound(0); i++)
                    {
                        // Finds the first BSE entry the same way. This scan runs whenever the user
                        // has NSE or BSE.
                        if (clsVariables.structProdPriv[i].exch == "BSE")
                        {
                            break;
                        }
                    }
    
                    // BSE equity privileges count only when the user has BSE.
                    if (clsVariables.gblnBSE)
                    {
                        // BSE flags are set only when the NSE counterpart is still false, so at
                        // most one exchange ends up marked per kind. Example: with retail
                        // privilege on both NSE and BSE, CliNseEq is set first and CliBseEq stays
                        // false.
                        if (clsVariables.structProdPriv[i].eq_retail_prvl == true && !(CliNseEq))
                        {
                            CliBseEq = true;
                        }
                        if (clsVariables.structProdPriv[i].FIEqPriv == true && !(FiNseEq))
                        {
                            FiBseEq = true;
                        }
                    }
                }

                // Drv Priv
                if (clsVariables.gblnNSEDrv)
                {
                    // The derivative block is independent of the equity flags and looks at NSE
                    // entries only.
                    for (i = 0; i <= clsVariables.structProdPriv.GetUpperBound(0); i++)
                    {
                        if (clsVariables.structProdPriv[i].exch == "NSE")
                        {
                            break;
                        }
                    }
                    // der_retail_prvl drives the client derivative flag, and FIPriv drives the FI
                    // derivative flag.
                    if (clsVariables.structProdPriv[i].der_retail_prvl == true)
                    {
                        CliNseDrv = true;
                    }
                    if (clsVariables.structProdPriv[i].FIPriv == true)
                    {
                        FiNseDrv = true;
                    }
                }



            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "InitializeProCliPrivilege", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
           

        }

        /// <summary>
        /// This fnx is to populate pro and cli into combobox based on privilege
        /// </summary>
        private void PopulateProCli()
        {
            try
            {
                // Once a basket id is shown, the basket already exists, so the pro/cli list is
                // left as it is.
                if (txtBasketId.Text != string.Empty)
                {
                    return;
                }
                // Fills the combo from the current instrument and exchange text; the final true is
                // passed through to InitializeProCli.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref this.cboProCli, cboInst.Text.ToString(), cboExch.Text.ToString(), true);
                if (this.ckbClientSpecific.Checked)
                {
                    // The combo is enabled only while the order grid has no rows. This branch
                    // never disables it when rows exist.
                    if (fpBasketOrder_Sheet1.NonEmptyRowCount == 0)
                    {
                        this.cboProCli.Enabled = true;
                    }
                    // Fires only when a pro/cli value was remembered, the client-specific box is
                    // disabled, and the combo now shows something else. In that case the
                    // remembered exchange is put back and the error label is set. The basket id
                    // test always passes here because of the early return above.
                    if (proCliAtSelectedIndexChange != String.Empty && !this.ckbClientSpecific.Enabled && cboProCli.Text != proCliAtSelectedIndexChange && txtBasketId.Text == String.Empty) 
                    {
                        if (ExchAfterSelectedIndexChange != String.Empty)
                        {
                            cboExch.Text = ExchAfterSelectedIndexChange;
                        }
                        lblErrorMsg.Text = "No Cli/Fi privilege on both NSE/BSE Exchange";
                    }
                }
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "PopulateProCli", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }


        /// <summary>
        /// This function initializes controls to their initial values when form is loaded
        /// </summary>
        private void InitialSettings()
        {
            // Returns the form to a blank new basket: fields cleared, add, list and upload on,
            // delete, modify and save off, quantity basket, private, and not client specific.
            try
            {

                //Basket ID will be auto generated from server. 
				txtBasketId.Text=string.Empty ;
                // Disabled so the user cannot type an id over the one the server assigns.
                txtBasketId.Enabled = false;
				txtBasketName.Text =string.Empty ;
                txtBasketName.Enabled = true;
                txtDescription.Text = string.Empty;
                txtDescription.Enabled = true;
                grpSegment.Enabled = true;
                // Runs after grpSegment is enabled, so the radio buttons it enables can be used.
                PopulateSegment();
                
                // buttons
                btnAdd.Enabled = true;
                btnBasketList.Enabled = true;
                btnUpload.Enabled = true;
                // Delete, modify and save start off because there is no grid row or basket to act
                // on yet.
                btnDelete.Enabled = false;
                btnModify.Enabled = false;
                btnSave.Enabled = false;
                SaveButtonEnabled = false;


                // groups
                rdoQuantity.Enabled = true;
                // Quantity is the default basket type, so the remaining-percentage label stays
                // hidden.
                rdoQuantity.Checked = true;
                rdoValue.Enabled=true;
                lblRemainingPercentage.Visible = false;
                rdoPrivate.Enabled = true;
                rdoPrivate.Checked = true;
                // Sets unchecked before enabling. The client id text box is cleared here and also
                // by the CheckedChanged handler when the value changes.
                ckbClientSpecific.Checked = false;
                ckbClientSpecific.Enabled = true;
                lblClientId.Enabled = false;
                txtClientId.Text = string.Empty;
                txtClientId.Enabled = false;
                lblUserPrice.Enabled = false;
                txtUserPrice.Text = string.Empty;
                txtUserPrice.Enabled =false;
                ckbMultileg.Enabled = true;
                ckbMultileg.Checked = false;

                //for instruments
                cboExch.Enabled = true;
                cboInst.Enabled = true;
                // Expiry, strike price and option type start disabled; only symbol, quantity and
                // price type are editable at first.
                lblExpDate.Enabled = false;

                //Expiry date
                this.dtpExpDate.Enabled = false;
                // The picker is cleared and the disabled dummy text box is brought to the front
                // over it, so the expiry field looks blank rather than showing a date.
                this.dtpExpDate.Text = string.Empty;
                txtDummyExpDate.BringToFront();
                this.txtDummyExpDate.Enabled = false;
                txtSymbol.Enabled = true;
                txtSymbol.Text = string.Empty;
				
				//Quantity
				txtQuantity.Enabled = true;
				txtQuantity.Text =string.Empty;
				
				//Strike Price.
				lblStrikePrice.Enabled=false;
				txtStrikePrice.Enabled=false ;
				
				//Option Type.
				lblOptType.Enabled=false ;
				cboOptType.Enabled = false;
                cboPriceType.Enabled = true ;
                // Market is the default price type, so user price stays disabled and empty.
                cboPriceType.Text = "MKT";
                lblBuySell.Enabled = false;
				cboBuySell.Enabled=false;
                // Detaching the data source empties the buy/sell list until it is bound again.
                cboBuySell.DataSource = null;
			}
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "InitialSettings", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }

        }
    
        /// <summary>
        /// To populate the Segments as per privileges.
        /// <list type="bullet">
        /// <item>if priv is only equity then equity will be enabled</item>
        /// <item>if priv is only derivatives then derivatives will be enabled</item>
        /// <item>if priv is for both CM and FO/CD
        ///    <list type="bullet">
        ///    <item> if clicked the first time CM will be checked, if clicked again FO will be checked</item>
        ///    <item>if form is reset, CM will be checked after clicking the reset button</item></list>
        ///    </item>
        ///</list>
        /// </summary> 
        /// <remarks></remarks>
        private void PopulateSegment()
        {
            // Chooses the segment from exchange access; the non-short-circuit | on bools gives the
            // same results as ||.
            try
            {
                // Equity only: the user has NSE or BSE equity and neither derivative segment.
                if ((clsVariables.gblnBSE | clsVariables.gblnNSE) && !(clsVariables.gblnBSEDrv | clsVariables.gblnNSEDrv))
                {
                    rdoEquity.Enabled = true;
                    rdoDerivative.Enabled = false;
                    rdoEquity.Checked = true;
                }
                else if ((clsVariables.gblnBSEDrv | clsVariables.gblnNSEDrv) && !(clsVariables.gblnBSE | clsVariables.gblnNSE))
                {
                    // Derivative only: the user has NSE or BSE derivatives and no equity exchange.
                    rdoEquity.Enabled = false;
                    rdoDerivative.Enabled = true;
                    rdoDerivative.Checked = true;
                }
                else
                {
                    // Reached with both segments and also with neither. In both cases both radio
                    // buttons are enabled and equity is selected.
                    rdoEquity.Enabled = true;
                    rdoDerivative.Enabled = true;
                    rdoEquity.Checked = true;
                }
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "PopulateSegment", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }
        #endregion

        #region Events
        /// <summary>
		/// This event handler is checked when Private/public radio button checked.
		/// <list type="bullet">
		/// <item> if checked textboxs should be enabled</item>
		/// <item>if not checked textboxes should be disabled.</item>
		///</list> 
		///</summary>
		///<remarks></remarks>
        private void ckbClientSpecific_CheckedChanged(object sender, EventArgs e)
        {           
			try
			{
                // Client id is cleared on every toggle, so a value typed before unchecking is not
                // kept when the box is checked again.
                txtClientId.Text = string.Empty;
                // Client id and pro/cli are enabled or disabled together with their labels,
                // following the checkbox.
                if (ckbClientSpecific.Checked)
				{
					lblClientId.Enabled=true;
					txtClientId.Enabled=true; 
                    lblProCli.Enabled = true;
                    cboProCli.Enabled = true;
				}
				else
				{
					lblClientId.Enabled =false;
					txtClientId.Enabled =false;
                    lblProCli.Enabled = false;
                    cboProCli.Enabled = false;
				}
            }
            catch (Exception ex)
            {
                //After catching exceptions the code will log the error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Type, "frmCreateBasket", "ckbClientSpecific_CheckedChanged", ex, "", clsConstantsEnums.EnumCriticality.VeryHigh, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        #endregion
    }
}

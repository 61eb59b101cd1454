/*
 * Shows the activity rows of one order in a popup spread grid whose row count comes from the
 * shared tableActivityBook. On Load the form registers itself in dictMFForms and mfFormStack,
 * applies the stored popup settings and centre position, then configures columns, cell types and
 * text colour. Row 0, column 15 of the sheet decides the order side: "REDEEM" or "PURCHASE" picks
 * the text colour, whether the settle FX rate column shows, and which pending-orders grid gets
 * focus back. Cancel and FormClosed both empty the shared table and clear isActivityBookLoaded.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Drawing;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsBALCommon;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;

namespace EvtaNo.BNCSUI
{
    public partial class frmActivityBook : Form
    {
        #region Properties
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission demandPermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                // Demand throws a SecurityException when a caller lacks unmanaged-code permission,
                // so the style change below is never reached without it.
                demandPermission.Demand();
                CreateParams cp = base.CreateParams;
                // The OR adds one extended style bit and keeps every style the base form already
                // set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        #region Public Methods
        public frmActivityBook()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        /// <summary>
        /// Also runs on Escape, because the designer sets this button as the form's CancelButton.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // With the pending-orders form loaded, a "REDEEM" side sends focus to the redeem
                // grid; any other text, including empty, sends it to the purchase grid.
                if (isPendingOrdersLoaded)
                {
                    //Set the focus to orginal grid
                    if (fpSprActivityBookSheet.Cells[0, 15].Text.Trim() == "REDEEM")
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem.Focus();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingPur.Focus();
                    }
                }

                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Close raises FormClosed, which runs its own clearing and focus handling before
                // the next lines run.
                this.Close();
                tableActivityBook.Rows.Clear();
                isActivityBookLoaded = false;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so if a step before Close fails the
                // form stays open.
                gobjclsFunction.LogInformation(EnumLogFOR.PopupUi, Name, "btnCancel_Click", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.None);
            }
        }

        /// <summary>
        /// This method loads when form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmActivityBook_Load(object sender, EventArgs e)
        {
            try
            {
                // Keyed by the form Name, so a second instance with the same Name is neither added
                // nor pushed again; Dictionary.Add would throw on a duplicate key.
                if (!dictMFForms.ContainsKey(Name))
                {
                    dictMFForms.Add(Name, this);
                    mfFormStack.Push(this);
                }

                //Set location and size of form
                Form thisForm = this;
                // A local is needed because this cannot be passed by ref.
                clsUICommon.GetFormSettings(ref thisForm, EnumFormWindowType.PopUpWindow);

                // Runs after GetFormSettings, so the centring is applied last.
                SettingsManager.SetFormPosition(this, EnumFormPosition.FormCenter); //Set form position
                InitializeActivityBookSettings();
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.PopupUi, Name, "frmActivityBook_Load", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.None);
            }
        }

        /// <summary>
        /// This method initializes grid with data.
        /// </summary>
        private void InitializeActivityBookSettings()
        {
            try
            {
                //Currency cell for columns such as price, total amount
                CurrencyCellType curType1 = new CurrencyCellType();
                // Four-decimal type for filled amount and, without distribution, filled quantity;
                // the two-decimal type below is for last price, so 12.3456 shows as 12.35.
                curType1.DecimalPlaces = 4;
                curType1.ShowCurrencySymbol = false;
                // 1e18 converts exactly to decimal 1,000,000,000,000,000,000, well inside
                // decimal's range.
                curType1.MaximumValue = Convert.ToDecimal(1e18);

                CurrencyCellType curType2 = new CurrencyCellType();
                curType2.DecimalPlaces = 2;
                curType2.ShowCurrencySymbol = false;
                curType2.MaximumValue = Convert.ToDecimal(1e18);

                // Needs both MDI references set; a null one throws, and the catch below skips all
                // the grid setup that follows.
                clsMain.gobjFrmMdi.gobjfrmActivityBookMF.Text = "Activity Book for Order Number " + clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.getOrderNoForActvityBook();

                //FpSpreadActivityBook Grid Settings
                fpSprActivityBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                fpSprActivityBookSheet.OperationMode = OperationMode.ExtendedSelect;
                fpSprActivityBookSheet.RowHeader.Columns.Default.Resizable = false;
                fpSprActivityBookSheet.RowHeader.Visible = false;
                fpSprActivityBookSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprActivityBookSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprActivityBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;             
                // Remark is hidden here and made visible again further down with width 60, so its
                // final state is visible.
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Activity].Visible = false;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.OrderNumber].Visible = false;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.OrderType].Visible = true;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.SettlMonth].Visible = false;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.LastShares].Visible = false;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Remark].Visible =  false;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.RejectReason].Visible = false;                
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Narration].Visible = false;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Activity].Width = 200;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.OrderNumber].Width = (float)0.6;//This is made so small because other wise grid adjusts width automatic and form size is increasing
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.CreationTimeStamp].Width = 60;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.EffectiveDate].Width = 60;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.ActionType].Width = 50;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.UserId].Width = 150;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Symbol].Width = 70;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.OrderSide].Width = 70;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.SettlCurrency].Width = 30;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.FilledQty].Width = 70;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.BackEndReference].Width = 140;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.ClientID].Width = 110;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.OriginatorID].Width = 110;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Settlefxrate].Width = 90;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.AvgPx].Width = 72;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.ProcessIndicator].Width = 70;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.OrderMode].Width = 125;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Remark].Visible = true;
                fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Remark].Width = 60;
                // Grows the sheet from the designer's 32 columns to 46.
                fpSprActivityBookSheet.ColumnCount = 46;

                // The table is shared and filled elsewhere; this form only sizes the grid from it.
                int totalRows = tableActivityBook.Rows.Count;

                //If Distribution is allowed and the order is a redeem order then make Settle FX rate column invisible
                if (gbDistributionAllowed == true)
                {
                    // This reads row 0, column 15 before RowCount is set below, so it sees
                    // whatever the sheet holds at this point.
                    if (fpSprActivityBookSheet.Cells[0, 15].Text.Trim() == "REDEEM")
                    {
                        fpSprActivityBookSheet.Columns[(int)enumActivityBookFields.Settlefxrate].Visible = false; //This column should be visible for purchase orders
                    }
                }

                // With zero table rows the grid is empty and the loop below does not run.
                fpSprActivityBookSheet.RowCount = totalRows;

                for (int iLoop = 0; iLoop < totalRows; iLoop++)
                {
                    fpSprActivityBookSheet.Cells[iLoop, (int)enumActivityBookFields.LastPx].CellType = curType2;//Set the cell type for all active rows for column "Last price"
                    fpSprActivityBookSheet.Cells[iLoop, (int)enumActivityBookFields.FilledAmt].CellType = curType1;//Set the cell type for all active rows for column "Filled Amount"

                    // When distribution is allowed, filled quantity keeps the designer's default
                    // cell type.
                    if (!gbDistributionAllowed)
                        fpSprActivityBookSheet.Cells[iLoop, (int)enumActivityBookFields.FilledQty].CellType = curType1;//Set the cell type for all active rows for column "Filled Quantity"
                }

                //Sets the columns with either purchase color or redeem color.
                if (fpSprActivityBookSheet.Cells[0, 15].Text.Trim() == "PURCHASE")
                {
                    fpSprActivityBookSheet.DefaultStyle.ForeColor = Color.Blue;
                }
                else if (fpSprActivityBookSheet.Cells[0, 15].Text.Trim() == "REDEEM")
                {
                    fpSprActivityBookSheet.DefaultStyle.ForeColor = Color.Red;
                }

                // Users cannot drag columns into a new order.
                fpSprActivityBook.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.PopupUi, Name, "InitializeActivityBookSettings", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.None);
            }
        }

        /// <summary>
        /// This method releases memory when form is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmActivityBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs for every close, including the one started by Cancel; only a redeem order
            // returns focus to a pending grid here.
            try
            {
                if (fpSprActivityBookSheet.Cells[0, 15].Text.Trim() == "REDEEM")
                {
                    if (isPendingOrdersLoaded)
                    {
                        //Set the focus to PendingRedeem
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.fpSprPendingRedeem.Focus();
                    }
                }

                //Clear the table since we persist the table globally
                tableActivityBook.Rows.Clear();
                // Cleared together with the table so the loaded flag and the shared rows agree.
                isActivityBookLoaded = false;

                // InitializeActivityBookSettings writes this reference's Text, so it must be
                // assigned again before another instance loads.
                clsMain.gobjFrmMdi.gobjfrmActivityBookMF = null;//release memory

                Form OpenForm = null;
                // Returns another open form to focus, or null when there is none, hence the check.
                OpenForm = gobjclsFunction.SetFocusInMFForms(this);//Sets focus in other forms which are open.

                if (OpenForm != null)
                {
                    OpenForm.Focus();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; a failure here leaves any later steps undone but the form
                // still closes.
                gobjclsFunction.LogInformation(EnumLogFOR.PopupUi, Name, "frmActivityBook_FormClosed", ex, string.Empty, EnumCriticality.High, EnumRespOutputColor.Red, string.Empty, EnumRequestType.None);
            }
        }
        #endregion
    }
}

/*
 * Shows a read-only grid of activity rows for one switch order and keeps the program's shared
 * state in step as the window opens and closes. On load the form registers itself once in the
 * shared form dictionary and stack, applies saved settings and position, and then formats the grid
 * from clsVariables.tableSwitchActivityBook. On close it clears that table, resets the loaded
 * flag, drops the MDI reference to itself and hands focus to the switch order book or to another
 * registered form. Every handler catches and logs its own exceptions, so a failure in one step
 * skips the rest of that handler but leaves the form running.
 */
#region Using
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchActivityBook : Form
    {
        #region ...Private Constructors ...

        /// <summary>
        /// Only builds the designer controls; grid formatting waits for the Load event, which runs
        /// InitializeActivityBookSettings.
        /// </summary>
        public frmSwitchActivityBook()
        {
            InitializeComponent();

        }
        #endregion

        #region ...Protected,Internal and Public Methods...


        #endregion
        #region ...UI Events...

        /// <summary>
        /// Returns focus to the switch order book grid if that book is open, releases the form from
        /// the MDI and closes it, then clears the activity table and the loaded flag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Both branches below focus the same grid, so the text in cell 15 of row 0 does
                // not change what happens here.
                if (clsVariables.isSwitchOrderBookLoaded)
                {
                    if (fpSwitchActivityBook_Sheet1.Cells[0, 15].Text.Trim() == "REDEEM")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook.Focus();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook.Focus();
                    }
                }
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsVariables.tableActivityBook.Rows.Clear();
                clsVariables.isSwitchActivityBookLoaded = false;
            }
            catch (Exception ex)
            {
                // The error is only logged here; if a step above throws, any steps after it are
                // skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_UI, this.Name.ToString(),
                        System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.USER);

            }

        }

        /// <summary>
        /// Registers the form, applies stored settings and position, and only then formats the
        /// grid, so those settings are in place before the grid layout is set.
        /// </summary>
        private void frmSwitchActivityBook_Load(object sender, EventArgs e)
        {
            try
            {

                // The form's Name is the key, so a second load of a form with the same name
                // neither re-adds it to the dictionary nor pushes it onto the stack again.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                Form moForm = this;
                // The form is copied into a local variable because C# does not let `this` be
                // passed by ref in a class.
                clsUICommon.GetFormSettings(ref moForm,
                                   clsConstantsEnums.EnumFormWindowType.RegularForm);
                //Sets last form's position to default position..
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.DefaultPosition);
                
                InitializeActivityBookSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_UI, this.Name.ToString(),
                           System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.USER);
            }
        }

        /// <summary>
        /// Runs the shared cleanup: it empties the activity table and clears the MDI reference, so
        /// the next opening starts with no old rows and no old form.
        /// </summary>
        private void frmSwitchActivityBook_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (clsVariables.isSwitchOrderBookLoaded)
                {
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.fpSprSwitchOrderBook.Focus();
                }
                
                clsVariables.tableSwitchActivityBook.Rows.Clear();
                clsVariables.isSwitchActivityBookLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF = null;
                Form oForm = null;
                // Asks the shared helper which registered form should get focus next; a null
                // result means focus is not moved.
                oForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (oForm != null)
                {
                    oForm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_UI, this.Name.ToString(),
                           System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.USER);
            }
        }

        /// <summary>
        /// Adds an extended window style to the native window parameters the base Form builds.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission sp = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                // Throws a security exception if the caller lacks unmanaged code permission,
                // before the window parameters are read.
                sp.Demand();
                CreateParams _cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the window and its child controls
                // double-buffered, which cuts flicker when the grid redraws.
                _cp.ExStyle = _cp.ExStyle | 0x02000000;    // WS_EX_COMPOSITED 
                return _cp;
            }
        }

        #endregion

        #region ...Private Methods...

        /// <summary>
        /// Sets the caption, column visibility and widths, and per-row number formats; the row
        /// count comes from the shared activity table, so that table must be filled before the form
        /// loads.
        /// </summary>
        private void InitializeActivityBookSettings()
        {
            try
            {
                // A single cell type instance is reused for every row: 4 decimal places for prices
                // and amounts, no currency symbol, with a maximum of 10^18.
                CurrencyCellType orderPriceCellType = new CurrencyCellType();
                orderPriceCellType.DecimalPlaces = 4;
                orderPriceCellType.ShowCurrencySymbol = false;
                orderPriceCellType.MaximumValue = Convert.ToDecimal(1000000000000000000);

                //Decimal places as 2 for volume field
                CurrencyCellType volumeCellType = new CurrencyCellType();
                volumeCellType.DecimalPlaces = 2;
                volumeCellType.ShowCurrencySymbol = false;
                volumeCellType.MaximumValue = Convert.ToDecimal(1000000000000000000);

                // The caption is set on whichever form the MDI holds as the switch activity book,
                // using the order number from the switch order book form, so both references must
                // be set before this runs.
                clsMain.gobjFrmMdi.gobjfrmSwitchActivityBookMF.Text = "Activity Book for Order Number " + clsMain.gobjFrmMdi.gobjfrmSwitchOrderBookMF.getOrderNoForActvityBook().ToString();

                // R1C1 reference style is applied for these settings and A1 is restored at the end
                // of the block.
                this.fpSwitchActivityBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

                this.fpSwitchActivityBook_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                this.fpSwitchActivityBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
                this.fpSwitchActivityBook_Sheet1.RowHeader.Visible = false;
                this.fpSwitchActivityBook_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                this.fpSwitchActivityBook_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                this.fpSwitchActivityBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

                this.fpSwitchActivityBook_Sheet1.Columns[4].Visible = false;

                // Distribution settings decide whether columns 9, 29 and 30 are shown.
                if (clsVariables.gbDistributionAllowed)
                {
                    this.fpSwitchActivityBook_Sheet1.Columns[9].Visible = true;

                    //Total operation field visibility shd be made false or true as per distribution settings.
                    this.fpSwitchActivityBook_Sheet1.Columns[29].Visible = true;
                    this.fpSwitchActivityBook_Sheet1.Columns[30].Visible = true;
                }
                else
                {
                    this.fpSwitchActivityBook_Sheet1.Columns[9].Visible = false;
                    this.fpSwitchActivityBook_Sheet1.Columns[29].Visible = false;
                    this.fpSwitchActivityBook_Sheet1.Columns[30].Visible = false;
                }

                this.fpSwitchActivityBook_Sheet1.Columns[14].Visible = false;
                this.fpSwitchActivityBook_Sheet1.Columns[20].Visible = false;
                this.fpSwitchActivityBook_Sheet1.Columns[31].Visible = false;
                this.fpSwitchActivityBook_Sheet1.Columns[33].Visible = false;
                this.fpSwitchActivityBook_Sheet1.Columns[4].Width = 200;
                this.fpSwitchActivityBook_Sheet1.Columns[0].Width = .6F;

                this.fpSwitchActivityBook_Sheet1.Columns[1].Width = 60F;
                this.fpSwitchActivityBook_Sheet1.Columns[3].Width = 60F;
                this.fpSwitchActivityBook_Sheet1.Columns[2].Width = 50F;
                this.fpSwitchActivityBook_Sheet1.Columns[6].Width = 150F;
                this.fpSwitchActivityBook_Sheet1.Columns[7].Width = 70F;

                //Width modified for column 8.
                this.fpSwitchActivityBook_Sheet1.Columns[8].Width = 70F;
                this.fpSwitchActivityBook_Sheet1.Columns[10].Width = 30F;
                this.fpSwitchActivityBook_Sheet1.Columns[11].Width = 70F;
                this.fpSwitchActivityBook_Sheet1.Columns[12].Width = 140F;
                this.fpSwitchActivityBook_Sheet1.Columns[13].Width = 110F;
                this.fpSwitchActivityBook_Sheet1.Columns[15].Width = 110F;
                this.fpSwitchActivityBook_Sheet1.Columns[16].Width = 90F;
                this.fpSwitchActivityBook_Sheet1.Columns[17].Width = 72F;
                this.fpSwitchActivityBook_Sheet1.Columns[21].Width = 70F;
                this.fpSwitchActivityBook_Sheet1.Columns[27].Width = 125F;
                
                //To display base, unit name and price on the activity book form
                this.fpSwitchActivityBook_Sheet1.Columns[22].Visible = true;
                this.fpSwitchActivityBook_Sheet1.Columns[22].Width = 60F;
                this.fpSwitchActivityBook_Sheet1.Columns[42].Visible = true;
                this.fpSwitchActivityBook_Sheet1.Columns[43].Visible = true;

                this.fpSwitchActivityBook_Sheet1.ColumnCount = 53;
                int iCountRows = clsVariables.tableSwitchActivityBook.Rows.Count;

                // A table with zero rows gives an empty grid, and the loop below does not run.
                this.fpSwitchActivityBook_Sheet1.RowCount = iCountRows;

                // For example, with 3 table rows, rows 0 to 2 get the 2-decimal type in column 18
                // and the 4-decimal type in column 19, plus column 11 when distribution is off.
                for (int k = 0; k < iCountRows; k++)
                {

                    fpSwitchActivityBook_Sheet1.Cells[k, 18].CellType = volumeCellType;

                    //Gross Amt
                    fpSwitchActivityBook_Sheet1.Cells[k, 19].CellType = orderPriceCellType;

                    //Incase distribution settings not allowed the order price column should be
                    //incremented by 1.
                    if (!clsVariables.gbDistributionAllowed)
                    {
                        //Order Price
                        fpSwitchActivityBook_Sheet1.Cells[k, 11].CellType = orderPriceCellType;
                    }
                }
                // Column moves are turned off so the column positions used above stay the same.
                fpSwitchActivityBook.AllowColumnMove = false;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_UI, this.Name.ToString(),
                       System.Reflection.MethodBase.GetCurrentMethod().Name.ToString(), ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.USER);
            }
        }

        #endregion
    }
}

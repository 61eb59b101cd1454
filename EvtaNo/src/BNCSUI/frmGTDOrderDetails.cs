/*
 * Shows a read-only grid of GTD order detail rows, each built from one comma-separated string. The
 * socket constructor applies the saved form settings and makes the grid select whole rows with
 * fixed columns. GTDOrderDetailsSpreadLoad centres the form, loads the "GTD_ORDERS" column layout
 * and fills the grid through GTDPopulateSpread. While the grid is filled, the visible GTD order
 * book's buttons are disabled. The Cancel handler closes the GTD form held on clsMain.gobjFrmMdi,
 * clears that reference and re-enables the order book's buttons, so the load and cancel steps work
 * as a pair on that shared state.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmGTDOrderDetails : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="frmGTDOrderDetails"/> class.
        /// </summary>
        public frmGTDOrderDetails()
        {
            // This constructor only builds the controls and skips InitializeResources, so the
            // saved form settings, row-mode selection and the column-move lock are not applied.
            InitializeComponent();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="frmGTDOrderDetails"/> class.
        /// </summary>
        /// <param name="socket">The socket.</param>
        public frmGTDOrderDetails(clsSocketLayer socket)
        {
            // The socket is stored before the controls are created, and InitializeResources runs
            // only after InitializeComponent because it sets properties on the grid controls.
            this.mobjMatrixSock = socket;
            InitializeComponent();
            this.InitializeResources();
        }
        /// <summary>
        /// Initializes the resources.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // A local copy is needed because GetFormSettings takes the form by ref, and the
                // language does not allow this to be passed by ref.
                Form frmForm = this;
                clsUICommon.GetFormSettings(ref frmForm, EnumFormWindowType.AsMultiForms);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // In row mode, clicking any cell selects the whole order row.
                fpGTDOrderDetails_Sheet1.OperationMode = OperationMode.RowMode;
                // Turning off column moves keeps the grid in the column order loaded from the
                // "GTD_ORDERS" settings.
                fpGTDOrderDetails.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the form still opens with whatever settings
                // were applied before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog, "frmGTDOrders-InitializeResources", string.Empty, ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.ncHigh, clsConstantsEnums.EnumRespOutputColor.DenyColor, string.Empty, clsConstantsEnums.EnumRequestType.ncUpdate);
            }
        }
        /// <summary>
        /// GTDs the order details spread load.
        /// </summary>
        /// <param name="details">The details.</param>
        public void GTDOrderDetailsSpreadLoad(string[] details)
        {
            try
            {
                // The form is centred by the settings helper, and StartPosition is also set so
                // that a later first Show places it in the middle of the screen.
                SettingsManager.SetFormPosition(this, EnumFormPosition.Center);
                StartPosition = FormStartPosition.CenterScreen;
                // The column layout is loaded before GTDPopulateSpread, which addresses every cell
                // through Columns by name.
                SettingsManager.LoadFarPointColumnSettting(fpGTDOrderDetails_Sheet1, "GTD_ORDERS");
                GTDPopulateSpread(details);
                // The order book's buttons are disabled only when that form exists and is visible;
                // btnCancel_Click enables them again under the same test.
                if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null
                    && clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.Visible == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.DisableEnableButtons(false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "GTDOrderDetailsSpreadLoad", string.Empty, ex);
            }
        }
        /// <summary>
        /// GTDs the populate spread.
        /// </summary>
        /// <param name="details">The details.</param>
        private void GTDPopulateSpread(string[] details)
        {
            try
            {
                // Entry 0 is skipped, and entry i is written to grid row i - 1. For example, a
                // three-element array fills rows 0 and 1, and an array with zero or one elements
                // writes no rows. A null array throws, and the exception is logged below.
                for (int index = 1; index < details.Length; index++)
                {
                    // Entries are split on the comma only, with no quoting, so an empty field
                    // between two commas still counts as a position.
                    char[] delimiter = new char[] { ',' };
                    // Each entry must split into at least 31 comma-separated fields, because index
                    // 30 is read below. A shorter entry throws, so rows written before it stay and
                    // the rest are not loaded. A field that itself contains a comma moves every
                    // later field over by one.
                    string[] dataList = details[index].Split(delimiter);

                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_ORDER_TIME"].Index].Text = dataList[0];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["CompanyName"].Index].Text = dataList[1];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_EXCH_ID"].Index].Text = dataList[2];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["SYMBOL"].Index].Text = dataList[3];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORDER_TYPE"].Index].Text = dataList[4];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_BUY_SELL_IND"].Index].Text = dataList[5];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_QTY_ORIGINAL"].Index].Text = dataList[6];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_ORDER_PRICE"].Index].Text = dataList[7];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["CURRENCY"].Index].Text = dataList[8];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ExecutedQuantity"].Index].Text = dataList[9];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["TradePrice"].Index].Text = dataList[10];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_QTY_REMAINING"].Index].Text = dataList[11];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_QTY_DISC"].Index].Text = dataList[12];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_QTY_DISC_REMAINING"].Index].Text = dataList[13];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["Minimum_Fill"].Index].Text = dataList[14];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_TRIGGER_PRICE"].Index].Text = dataList[15];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["EXCH_ORD_ORDER_NO"].Index].Text = dataList[16];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["EXCH_ORD_ORDER_TIME"].Index].Text = dataList[17];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["Validity"].Index].Text = dataList[18];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["EXPIRY_DATE"].Index].Text = dataList[19];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["Commission"].Index].Text = dataList[20];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_STATUS"].Index].Text = dataList[21];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_ORDER_NO"].Index].Text = dataList[22];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["Channel"].Index].Text = dataList[23];
                    // Field 24 is converted to an integer and then mapped to its settlement-type
                    // text, not copied as raw text like the other fields.
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Index].Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(clsBALCommon.gobjclsFunction.ConvertToInt(dataList[24]));
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ErrorReason"].Index].Text = dataList[25];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ORD_SERIAL_NO"].Index].Text = dataList[26];
                    // Fields 27 and 28 are not shown, so INSTRUMENT and ContractSeriesId are read
                    // from positions 29 and 30.
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["INSTRUMENT"].Index].Text = dataList[29];
                    fpGTDOrderDetails_Sheet1.Cells[index - 1, fpGTDOrderDetails_Sheet1.Columns["ContractSeriesId"].Index].Text = dataList[30];
                }
                // The row count is set to one more than the number of filled rows, so one blank
                // row follows the data. For example, two filled rows give a RowCount of 3. If an
                // entry throws, this step is skipped and the row count is left as it was.
                fpGTDOrderDetails_Sheet1.RowCount = (fpGTDOrderDetails_Sheet1.NonEmptyRowCount + 1);
            }
            catch (Exception ex)
            {
                // The failure is logged and not rethrown, so the caller continues as if loading
                // had succeeded.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FileLog, "GTDPopulateSpread", string.Empty, ex);
            }
        }
        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The GTD form is closed and this form released only when the shared GTD reference
                // is set; otherwise only the order book buttons are restored.
                if (clsMain.gobjFrmMdi.gobjfrmGTD != null)
                {
                    clsUICommon.Win32Helper.SetForegroundWindow(this.Handle); // this is avoiding the problem the form stuck outside...
                    // This form is handed back to the MDI parent before the GTD form is closed,
                    // inside the same null check.
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                    clsMain.gobjFrmMdi.gobjfrmGTD.Close();
                    // The shared reference is cleared so that a later click, or other code that
                    // tests it for null, does not act on the closed form.
                    clsMain.gobjFrmMdi.gobjfrmGTD = null;
                }
                // This repeats the visibility test used when loading, so buttons are re-enabled
                // only on an order book that is still on screen.
                if (clsMain.gobjFrmMdi.gobjfrmGTDOrderBook != null
                    && clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.Visible == true)
                {
                    clsMain.gobjFrmMdi.gobjfrmGTDOrderBook.DisableEnableButtons(true);
                }
            }
            catch (Exception ex)
            {
                // Failures while cancelling are logged with the current time and high criticality,
                // and the form stays as it is.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FileLog
               , string.Empty, this.Name + " btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.ncHigh,
               clsConstantsEnums.EnumRespOutputColor.DenyColor, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.ncUpdate);
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not during
            // finalization, and only if it was ever created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes its own child controls, including the grid and the Cancel
            // button.
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            fpGTDOrderDetails = new FarPoint.Win.Spread.FpSpread();
            fpGTDOrderDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)fpGTDOrderDetails).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fpGTDOrderDetails_Sheet1).BeginInit();
            SuspendLayout();
            // 
            // fpGTDOrderDetails
            // 
            fpGTDOrderDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            fpGTDOrderDetails.Location = new Point(0, 1);
            fpGTDOrderDetails.Name = "fpGTDOrderDetails";
            fpGTDOrderDetails.Sheets.AddRange(new SheetView[] { fpGTDOrderDetails_Sheet1 });
            fpGTDOrderDetails.Size = new Size(864, 118);
            fpGTDOrderDetails.TabIndex = 1;
            // 
            // fpGTDOrderDetails_Sheet1
            // 
            fpGTDOrderDetails_Sheet1.Reset();
            fpGTDOrderDetails_Sheet1.SheetName = "Sheet1";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(752, 125);
            btnCancel.Name = "btnCancel";
            btnCancel.RightToLeft = RightToLeft.Yes;
            btnCancel.Size = new Size(84, 23);
            btnCancel.TabIndex = 0xD7;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // frmGTDOrderDetails
            // 
            AutoScaleDimensions = new SizeF(7F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            CancelButton = btnCancel;
            ClientSize = new Size(863, 149);
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(fpGTDOrderDetails);
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmGTDOrderDetails";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "GTDt Order Details";
            ((System.ComponentModel.ISupportInitialize)fpGTDOrderDetails).EndInit();
            ((System.ComponentModel.ISupportInitialize)fpGTDOrderDetails_Sheet1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The matrix sock
        /// </summary>
        private clsSocketLayer mobjMatrixSock;

        /// <summary>
        /// The components
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The fp g TD order details
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpGTDOrderDetails;
        /// <summary>
        /// The fp g TD order details sheet1
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpGTDOrderDetails_Sheet1;
        /// <summary>
        /// The BTN cancel
        /// </summary>
        private Button btnCancel;
    }
}

/*
 * Builds a Windows Forms window for a two-leg algo switch. The left group holds two leg spreads, a
 * time group with start and end time spreads, and buy/sell, strategy, value cap and charges
 * inputs. The right group stacks per-strategy parameter boxes that overlap one another. The
 * constructor builds every control in InitializeComponent and then overwrites the captions in
 * InitializeResources, which needs those controls to exist. Each activation publishes the form
 * through clsBALCommon.gobjclsVariable.ActiveForm, and Dispose releases the component container
 * holding both timers before the base form disposes the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Switch-algo screen: two leg spreads, an optional start/end time, buy/sell, value cap and
    /// charges on the left, and per-strategy parameter groups on the right. Those groups are nested
    /// inside each other, so hiding an outer group box also hides every group inside it.
    /// </summary>
    public class frmAlgoSwitch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns tmr_Unload and tmr_Waiting. The child controls are disposed through the Controls
        /// collection instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sits in gbStrategy at (6, 133) and is 223 x 300, so it reaches the bottom of the
        /// 433-high strategy box. It is added to gbStrategy before gbTWAPNonMandatory, and
        /// earlier-added controls sit higher in the z-order, so it is drawn in front where the two
        /// overlap.
        /// </summary>
        private System.Windows.Forms.GroupBox gbVWAPNonMandatory;
        private System.Windows.Forms.Label lblVWAPMaxOrderQty;
        private System.Windows.Forms.ComboBox cboVWAPAggressiveness;
        private System.Windows.Forms.Label lblVWAPAggressiveness;
        private System.Windows.Forms.ComboBox cboVWAPRefPriceLevel;
        private System.Windows.Forms.Label lblVWAPRefPriceLevel;
        private System.Windows.Forms.TextBox txtVWAPAggressionMonitoringInterval;
        private System.Windows.Forms.TextBox txtVWAPTickSize;
        private System.Windows.Forms.Label lblVWAPTickSize;
        private System.Windows.Forms.TextBox txtVWAPMaxPerVolume;
        /// <summary>
        /// DropDownList style allows only list items to be chosen. InitializeComponent adds no
        /// items, so SelectedIndex stays -1 until items are added. lblTargetVWAP, at y 30 against
        /// this box's 27, captions it.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTargetVWAP;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Paired with txtVWAPQtyRandomness only by position (y 273 and 271). Its tab index of 21
        /// follows the text box's 19, so Tab reaches the value before the flag.
        /// </summary>
        private System.Windows.Forms.CheckBox chkVWAPQtyRandomness;
        private System.Windows.Forms.TextBox txtVWAPQtyRandomness;
        private System.Windows.Forms.CheckBox chkVWAPTimeRandomness;
        private System.Windows.Forms.TextBox txtVWAPTimeRandomness;
        /// <summary>
        /// AutoSize makes it 209 px wide from x 6, so it runs under
        /// txtVWAPAggressionMonitoringInterval at x 138. That text box was added to the group
        /// earlier and is drawn in front.
        /// </summary>
        private System.Windows.Forms.Label lblVWAPAggressionMonitoringInterval;
        /// <summary>
        /// Captioned by lblTargetVWAPPrice at y 57, not by lblTargetVWAP. MaxLength 10 limits only
        /// typed input, so text set from code is not cut.
        /// </summary>
        private System.Windows.Forms.TextBox txtTargetVWAP;
        private System.Windows.Forms.Label lblTargetVWAP;
        private System.Windows.Forms.TextBox txtVWAPMaxOrderQty;
        private System.Windows.Forms.Label lblVWAPMaxPerVolume;
        private System.Windows.Forms.Label lblTargetVWAPPrice;
        /// <summary>
        /// Holds gbIcebergMandatory, gbVWAPNonMandatory and gbTWAPNonMandatory directly.
        /// gbVWAPMandatory, gbTWAPMandatory and gbPOVMandatory sit inside gbIcebergMandatory.
        /// gbPOVNonMandatory and gbIcebergNonMandatory sit inside gbVWAPNonMandatory.
        /// </summary>
        private System.Windows.Forms.GroupBox gbStrategy;
        /// <summary>
        /// Verdana 11.25 bold heading placed on the form itself at (337, 9), just above the group
        /// boxes that start at y 26.
        /// </summary>
        private System.Windows.Forms.Label lblAlgoSwitch;
        /// <summary>
        /// Only 50 px high, yet gbVWAPMandatory inside it spans y 4 to 82. As a result,
        /// txtVWAPSubSliceInterval, at y 48 to 69 in this box's terms, shows only its top 2 px.
        /// </summary>
        private System.Windows.Forms.GroupBox gbIcebergMandatory;
        /// <summary>
        /// Has the lowest TabIndex in gbTWAPMandatory, at 8. gbPOVMandatory covers this same spot
        /// and was added first, so it is drawn in front of this box.
        /// </summary>
        private System.Windows.Forms.TextBox txtTWAPSliceInterval;
        /// <summary>
        /// InitializeResources has no line for this label, so it keeps its designer caption while
        /// the other captions come from resources.
        /// </summary>
        private System.Windows.Forms.Label lblIcebergMaxDisclosedQty;
        /// <summary>
        /// Send, Cancel and Create are all created with Visible = false, so the form opens without
        /// action buttons.
        /// </summary>
        private System.Windows.Forms.Button btnSend;
        /// <summary>
        /// Is_form_loaded reads this button's Enabled, so any code that toggles Enabled also
        /// changes what that method reports.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreate;
        /// <summary>
        /// Lies inside the y 82 to 328 band of gbTWAPNonMandatory. It was added to gbStrategy
        /// first, so it stays in front of that box.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNonMandatory;
        /// <summary>
        /// Interval 15000 ms (15 s). It is not enabled in InitializeComponent, so it does not tick
        /// until something starts it.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Unload;
        /// <summary>
        /// Interval 750 ms. Like tmr_Unload, it starts disabled.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Waiting;
        /// <summary>
        /// Has no designer caption, so InitializeResources is its only source of text. It spans x 0
        /// to 553, and gbStrategy starts at x 559.
        /// </summary>
        private GroupBox gbSwitch;
        private GroupBox gbSwitchLeg2;
        /// <summary>
        /// Sits between the legs: Leg1 ends at y 202 and Leg2 begins at y 263. Inside it, tab order
        /// runs chkTime (5), then the start spread (6), then the end spread (7).
        /// </summary>
        private GroupBox gbTime;
        private GroupBox gbSwitchLeg1;
        private CheckBox chkTime;
        /// <summary>
        /// Holds a single 1x1 sheet whose cell is a date-time type capped at 23:59:59.9999999, so
        /// only a time within one day can be entered.
        /// </summary>
        private FpSpread fpsRollOverEndTime;
        /// <summary>
        /// Its default column width of 90 px exceeds the 75 px spread, and both scroll bars are
        /// off, so the cell's right 15 px cannot be shown.
        /// </summary>
        private SheetView fpsEndTime_Sheet;
        /// <summary>
        /// Same single-cell date-time layout as the end-time spread, but 67 px wide against the end
        /// spread's 75 px.
        /// </summary>
        private FpSpread fpsRollOverStartTime;
        /// <summary>
        /// Uses the same 90 px column as the end sheet, so in the 67 px start spread 23 px of the
        /// cell are cut off.
        /// </summary>
        private SheetView fpsStartTime_Sheet;
        /// <summary>
        /// Starting at x 110 and 144 px wide, it reaches x 254, which is 5 px into
        /// fpsRollOverStartTime at x 249. The spread was added to gbTime earlier and covers the end
        /// of the label.
        /// </summary>
        private Label lblStartTime;
        private Label lblEndTime;
        /// <summary>
        /// TabIndex 1 makes it the first stop in gbSwitchLeg1, followed by cboStrategy (2),
        /// txtQtyCap (3) and txtCharges (4). fpsSwitchLeg1, at 193, is reached last.
        /// </summary>
        private ComboBox cboBuySell;
        private Label lblQtyCap;
        private TextBox txtCharges;
        /// <summary>
        /// Captioned by lblQtyCap. It is 59 px wide and takes up to 10 typed characters, and this
        /// class applies no numeric check to it.
        /// </summary>
        private TextBox txtQtyCap;
        private Label lblCharges;
        /// <summary>
        /// Any change of selection, whether by the user or by setting SelectedIndex from code,
        /// raises cboStrategy_SelectedIndexChanged.
        /// </summary>
        private ComboBox cboStrategy;
        private Label lblStrategy;
        /// <summary>
        /// CausesValidation is false on both leg spreads, so moving focus into them does not raise
        /// Validating on the control being left.
        /// </summary>
        private FpSpread fpsSwitchLeg1;
        /// <summary>
        /// InitializeComponent only resets and names this sheet, so its rows, columns and headers
        /// keep the spread library defaults until code sets them.
        /// </summary>
        private SheetView fpsSwitchLeg1_Sheet;
        private FpSpread fpsSwitchLeg2;
        private SheetView fpsSwitchLeg2_Sheet;
        /// <summary>
        /// Placed at (0, 16) and 50 px high, so its lower 16 px fall outside the 50 px
        /// gbIcebergMandatory and are clipped.
        /// </summary>
        private GroupBox gbTWAPMandatory;
        /// <summary>
        /// At x 9 with a width of 221, it reaches x 230 inside the 221-wide gbTWAPMandatory, so its
        /// right 9 px are clipped.
        /// </summary>
        private GroupBox gbPOVMandatory;
        /// <summary>
        /// Its position chains through three boxes: (139, 16) in gbPOVMandatory, (9, 16) in
        /// gbTWAPMandatory and (0, 16) in gbIcebergMandatory. It therefore lands at (148, 48)
        /// there, and only its top 2 px fit in that 50 px box.
        /// </summary>
        private TextBox txtPOVTargetPerVolume;
        private Label lblPOVTargetPerVolume;
        /// <summary>
        /// Sits at the same point (139, 16) as txtTWAPSliceInterval and txtPOVTargetPerVolume, each
        /// in its own overlapping group box. Which one the user sees depends on which boxes are
        /// visible.
        /// </summary>
        private TextBox textBox1;
        private Label lblTWAPSliceInterval;
        /// <summary>
        /// Added to gbIcebergMandatory before every other child, so while visible it is drawn over
        /// gbTWAPMandatory, textBox1 and lblIcebergMaxDisclosedQty wherever they fall within its
        /// area.
        /// </summary>
        private GroupBox gbVWAPMandatory;
        private TextBox txtVWAPSubSliceInterval;
        private TextBox txtVWAPSliceInterval;
        private Label lblVWAPSliceInterval;
        private Label lblVWAPSubSliceInterval;
        /// <summary>
        /// Placed at (6, 36) and 223 wide inside a box that is also 223 wide, so its right 6 px are
        /// clipped. Added first to that box, it covers the VWAP fields and gbIcebergNonMandatory
        /// where they overlap.
        /// </summary>
        private GroupBox gbPOVNonMandatory;
        /// <summary>
        /// Spans y 82 to 328 in gbStrategy, overlapping chkNonMandatory and the top of
        /// gbVWAPNonMandatory. It was added last, so it lies behind both.
        /// </summary>
        private GroupBox gbTWAPNonMandatory;
        private TextBox txtTWAPMaxPerVolume;
        /// <summary>
        /// At (0, 71) with a height of 241, it would end at y 312, so its bottom 12 px fall past
        /// the 300 px parent and are clipped. Added last, it lies behind every other control in
        /// gbVWAPNonMandatory.
        /// </summary>
        private GroupBox gbIcebergNonMandatory;
        private Label lblIcebergMaxPerVolume;
        private TextBox txtIcebergMaxPerVolume;
        private Label lblIcebergTickSize;
        private Label lblIcebergAggressionMonitoringInterval;
        private Label label5;
        private ComboBox cboIcebergRefPriceLevel;
        private CheckBox chkIcebergRandomnessFlag;
        private TextBox txtIcebergTicksize;
        private TextBox txtIcebergAggressionMonitoringInterval;
        private Label lblIcebergRefPriceLevel;
        private TextBox txtIcebergSliceInterval;
        private Label lblIcebergSliceInterval;
        private TextBox txtIcebergMinDisclosedQty;
        private Label lblIcebergMinDisclosedQty;
        private ComboBox cboIcebergRefPriceType;
        private Label lblIcebergRefPriceType;
        private Label lblTWAPMaxPerVolume;
        private TextBox txtTWAPAggressionMonitoringInterval;
        private Label lblTWAPTickSize;
        private Label lblTWAPAggressionMonitoringInterval;
        private Label label4;
        private ComboBox cboTWAPRefPriceLevel;
        /// <summary>
        /// Its tab index of 54 follows txtTWAPRandomness (44), so Tab visits the value box before
        /// this check box. The POV and VWAP randomness pairs follow the same order.
        /// </summary>
        private CheckBox chkTWAPRandomness;
        private TextBox txtTWAPRandomness;
        private TextBox txtTWAPTickSize;
        private Label lblRefPriceLevel;
        private TextBox txtTWAPMaxOrderQty;
        private Label lblTWAPMaxOrderQty;
        private ComboBox cboTWAPRefPriceType;
        private Label lblTWAPRefPriceType;
        private TextBox txtPOVAggressionMonitoringInterval;
        private Label lblPOVTickSize;
        private Label lblPOVAggressionMonitoringInterval;
        private Label lblROTickSize;
        private ComboBox cboPOVRefPriceLevel;
        private CheckBox chkPOVRandomness;
        private TextBox txtPOVRandomness;
        private TextBox txtPOVTickSize;
        /// <summary>
        /// Sits beside cboPOVRefPriceLevel at y 108, and its designer caption is Ref Price Level.
        /// </summary>
        private Label lblPOVAgressivenessLevel;
        private TextBox txtPOVSliceInterval;
        private Label lblPOVSliceInterval;
        private TextBox txtPOVMaxOrderQty;
        private Label lblPOVMaxOrderQty;
        private ComboBox cboPOVAggressiveness;
        private Label lblPOVAggressiveness;

        public frmAlgoSwitch()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must follow InitializeComponent, because every control it captions is created there
            // and would still be null before it.
            InitializeResources();
        }
		protected override CreateParams CreateParams 
		{
			// Under .NET Framework code access security, reading this property demands
			// unmanaged-code permission, and a caller without it gets a SecurityException.
			[SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)] 
			get 
			{
				CreateParams cp = base.CreateParams;
				// The bit is OR-ed in rather than assigned, so every extended style the base class
				// already set is kept. CreateParams is read when the window handle is created, so
				// the change only applies to handles created after it.
				cp.ExStyle |= 0x02000000;   
				return cp;
			}
		}
        /// <summary>
        /// Reports btnCancel.Enabled, not whether Load has run. The designer hides the button but
        /// leaves Enabled at its default of true, and Visible does not affect Enabled, so a newly
        /// constructed form already reports true.
        /// </summary>
        public bool Is_form_loaded()
        {
            // Returns the same value as btnCancel.Enabled; the if/else adds no other case.
            if (btnCancel.Enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Replaces each designer caption with a resource string keyed "frmAlgoSwitch_" plus the
        /// control name. A control added without a line here keeps its designer text.
        /// </summary>
        private void InitializeResources()
        {
            // Each assignment uses the returned string as it is, with no fallback to the designer
            // caption.
            this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch");
            // gbSwitch has no designer caption, so this line is the only source of its text.
            gbSwitch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbSwitch");
            gbSwitchLeg1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbSwitchLeg1");
            lblQtyCap.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblQtyCap");
            lblCharges.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblCharges");
            gbTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbTime");
            chkTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkTime");
            lblStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblStartTime");
            lblEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblEndTime");
            gbSwitchLeg2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbSwitchLeg2");
            btnCreate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_btnCreate");
            btnSend.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_btnSend");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_btnCancel");
            gbStrategy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbStrategy");
            gbIcebergMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbIcebergMandatory");
            chkNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkNonMandatory");
            gbVWAPMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbVWAPMandatory");
            lblVWAPSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPSliceInterval");
            lblVWAPSubSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPSubSliceInterval");
            gbPOVMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbPOVMandatory");
            lblPOVTargetPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVTargetPerVolume");
            gbTWAPMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbTWAPMandatory");
            lblTWAPSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTWAPSliceInterval");
            gbVWAPNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbVWAPNonMandatory");
            lblTargetVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTargetVWAP");
            lblTargetVWAPPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTargetVWAPPrice");
            lblVWAPMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPMaxPerVolume");
            lblVWAPMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPMaxOrderQty");
            lblVWAPAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPAggressiveness");
            lblVWAPRefPriceLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPRefPriceLevel");
            lblVWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPAggressionMonitoringInterval");
            lblVWAPTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblVWAPTickSize");
            chkVWAPTimeRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkVWAPTimeRandomness");
            chkVWAPQtyRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkVWAPQtyRandomness");
            lblAlgoSwitch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblAlgoSwitch");
            lblStrategy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblStrategy");
            gbPOVNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbPOVNonMandatory");
            lblPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVMaxOrderQty");
            lblPOVSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVSliceInterval");
            lblPOVAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVAggressiveness");
            // Keys follow control names exactly as spelled, lblPOVAgressivenessLevel included, so
            // renaming a control means renaming its resource key too.
            lblPOVAgressivenessLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVAgressivenessLevel");
            lblPOVAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVAggressionMonitoringInterval");
            lblPOVTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblPOVTickSize");
            chkPOVRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkPOVRandomness");
            gbIcebergNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbIcebergNonMandatory");
            lblIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergMinDisclosedQty");
            lblIcebergSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergSliceInterval");
            lblIcebergRefPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergRefPriceType");
            lblIcebergRefPriceLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergRefPriceLevel");
            lblIcebergMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergMaxPerVolume");
            lblIcebergAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergAggressionMonitoringInterval");
            lblIcebergTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblIcebergTickSize");
            chkIcebergRandomnessFlag.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkIcebergRandomnessFlag");
            gbTWAPNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_gbTWAPNonMandatory");
            lblTWAPRefPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTWAPRefPriceType");
            // This label belongs to the TWAP group, but its key has no TWAP part because the key
            // is built from the control name.
            lblRefPriceLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblRefPriceLevel");
            lblTWAPMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTWAPMaxPerVolume");
            lblTWAPMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTWAPMaxOrderQty");
            lblTWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTWAPAggressionMonitoringInterval");
            lblTWAPTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_lblTWAPTickSize");
            chkTWAPRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoSwitch_chkTWAPRandomness");
        }

        private void chkNonMandatory_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cboStrategy_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void frmAlgoSwitch_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so the shared ActiveForm slot holds whichever form last
            // set it. Nothing in this class clears it on deactivate or dispose.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is assigned in InitializeComponent, so the null check covers a
                // Dispose that runs before that point. Disposing it also disposes both timers,
                // which were created with it as their container.
                if (components != null) components.Dispose();
            }
            // Runs on both paths after components is disposed, so the timers are released before
            // the base Form disposes its controls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated code. Each time sheet is switched to R1C1 reference style while its
        /// cell type is set, then back to A1. Layout is suspended on every group box first and
        /// resumed last, so the nested boxes are arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAlgoSwitch));
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType2 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            this.gbVWAPNonMandatory = new System.Windows.Forms.GroupBox();
            this.gbPOVNonMandatory = new System.Windows.Forms.GroupBox();
            this.txtPOVAggressionMonitoringInterval = new System.Windows.Forms.TextBox();
            this.lblPOVTickSize = new System.Windows.Forms.Label();
            this.lblPOVAggressionMonitoringInterval = new System.Windows.Forms.Label();
            this.lblROTickSize = new System.Windows.Forms.Label();
            this.cboPOVRefPriceLevel = new System.Windows.Forms.ComboBox();
            this.chkPOVRandomness = new System.Windows.Forms.CheckBox();
            this.txtPOVRandomness = new System.Windows.Forms.TextBox();
            this.txtPOVTickSize = new System.Windows.Forms.TextBox();
            this.lblPOVAgressivenessLevel = new System.Windows.Forms.Label();
            this.txtPOVSliceInterval = new System.Windows.Forms.TextBox();
            this.lblPOVSliceInterval = new System.Windows.Forms.Label();
            this.txtPOVMaxOrderQty = new System.Windows.Forms.TextBox();
            this.lblPOVMaxOrderQty = new System.Windows.Forms.Label();
            this.cboPOVAggressiveness = new System.Windows.Forms.ComboBox();
            this.lblPOVAggressiveness = new System.Windows.Forms.Label();
            this.lblVWAPMaxOrderQty = new System.Windows.Forms.Label();
            this.cboVWAPAggressiveness = new System.Windows.Forms.ComboBox();
            this.lblVWAPAggressiveness = new System.Windows.Forms.Label();
            this.cboVWAPRefPriceLevel = new System.Windows.Forms.ComboBox();
            this.lblVWAPRefPriceLevel = new System.Windows.Forms.Label();
            this.txtVWAPAggressionMonitoringInterval = new System.Windows.Forms.TextBox();
            this.txtVWAPTickSize = new System.Windows.Forms.TextBox();
            this.lblVWAPTickSize = new System.Windows.Forms.Label();
            this.txtVWAPMaxPerVolume = new System.Windows.Forms.TextBox();
            this.cboTargetVWAP = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkVWAPQtyRandomness = new System.Windows.Forms.CheckBox();
            this.txtVWAPQtyRandomness = new System.Windows.Forms.TextBox();
            this.chkVWAPTimeRandomness = new System.Windows.Forms.CheckBox();
            this.txtVWAPTimeRandomness = new System.Windows.Forms.TextBox();
            this.lblVWAPAggressionMonitoringInterval = new System.Windows.Forms.Label();
            this.txtTargetVWAP = new System.Windows.Forms.TextBox();
            this.lblTargetVWAP = new System.Windows.Forms.Label();
            this.txtVWAPMaxOrderQty = new System.Windows.Forms.TextBox();
            this.lblVWAPMaxPerVolume = new System.Windows.Forms.Label();
            this.lblTargetVWAPPrice = new System.Windows.Forms.Label();
            this.gbIcebergNonMandatory = new System.Windows.Forms.GroupBox();
            this.lblIcebergMaxPerVolume = new System.Windows.Forms.Label();
            this.txtIcebergMaxPerVolume = new System.Windows.Forms.TextBox();
            this.lblIcebergTickSize = new System.Windows.Forms.Label();
            this.lblIcebergAggressionMonitoringInterval = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboIcebergRefPriceLevel = new System.Windows.Forms.ComboBox();
            this.chkIcebergRandomnessFlag = new System.Windows.Forms.CheckBox();
            this.txtIcebergTicksize = new System.Windows.Forms.TextBox();
            this.txtIcebergAggressionMonitoringInterval = new System.Windows.Forms.TextBox();
            this.lblIcebergRefPriceLevel = new System.Windows.Forms.Label();
            this.txtIcebergSliceInterval = new System.Windows.Forms.TextBox();
            this.lblIcebergSliceInterval = new System.Windows.Forms.Label();
            this.txtIcebergMinDisclosedQty = new System.Windows.Forms.TextBox();
            this.lblIcebergMinDisclosedQty = new System.Windows.Forms.Label();
            this.cboIcebergRefPriceType = new System.Windows.Forms.ComboBox();
            this.lblIcebergRefPriceType = new System.Windows.Forms.Label();
            this.gbTWAPNonMandatory = new System.Windows.Forms.GroupBox();
            this.txtTWAPMaxPerVolume = new System.Windows.Forms.TextBox();
            this.lblTWAPMaxPerVolume = new System.Windows.Forms.Label();
            this.txtTWAPAggressionMonitoringInterval = new System.Windows.Forms.TextBox();
            this.lblTWAPTickSize = new System.Windows.Forms.Label();
            this.lblTWAPAggressionMonitoringInterval = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboTWAPRefPriceLevel = new System.Windows.Forms.ComboBox();
            this.chkTWAPRandomness = new System.Windows.Forms.CheckBox();
            this.txtTWAPRandomness = new System.Windows.Forms.TextBox();
            this.txtTWAPTickSize = new System.Windows.Forms.TextBox();
            this.lblRefPriceLevel = new System.Windows.Forms.Label();
            this.txtTWAPMaxOrderQty = new System.Windows.Forms.TextBox();
            this.lblTWAPMaxOrderQty = new System.Windows.Forms.Label();
            this.cboTWAPRefPriceType = new System.Windows.Forms.ComboBox();
            this.lblTWAPRefPriceType = new System.Windows.Forms.Label();
            this.gbStrategy = new System.Windows.Forms.GroupBox();
            this.chkNonMandatory = new System.Windows.Forms.CheckBox();
            this.gbIcebergMandatory = new System.Windows.Forms.GroupBox();
            this.gbVWAPMandatory = new System.Windows.Forms.GroupBox();
            this.txtVWAPSubSliceInterval = new System.Windows.Forms.TextBox();
            this.txtVWAPSliceInterval = new System.Windows.Forms.TextBox();
            this.lblVWAPSliceInterval = new System.Windows.Forms.Label();
            this.lblVWAPSubSliceInterval = new System.Windows.Forms.Label();
            this.gbTWAPMandatory = new System.Windows.Forms.GroupBox();
            this.gbPOVMandatory = new System.Windows.Forms.GroupBox();
            this.txtPOVTargetPerVolume = new System.Windows.Forms.TextBox();
            this.lblPOVTargetPerVolume = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblTWAPSliceInterval = new System.Windows.Forms.Label();
            this.txtTWAPSliceInterval = new System.Windows.Forms.TextBox();
            this.lblIcebergMaxDisclosedQty = new System.Windows.Forms.Label();
            this.lblAlgoSwitch = new System.Windows.Forms.Label();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.tmr_Unload = new System.Windows.Forms.Timer(this.components);
            this.tmr_Waiting = new System.Windows.Forms.Timer(this.components);
            this.gbSwitch = new System.Windows.Forms.GroupBox();
            this.gbSwitchLeg2 = new System.Windows.Forms.GroupBox();
            this.fpsSwitchLeg2 = new FarPoint.Win.Spread.FpSpread();
            this.fpsSwitchLeg2_Sheet = new FarPoint.Win.Spread.SheetView();
            this.gbTime = new System.Windows.Forms.GroupBox();
            this.fpsRollOverEndTime = new FarPoint.Win.Spread.FpSpread();
            this.fpsEndTime_Sheet = new FarPoint.Win.Spread.SheetView();
            this.fpsRollOverStartTime = new FarPoint.Win.Spread.FpSpread();
            this.fpsStartTime_Sheet = new FarPoint.Win.Spread.SheetView();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.gbSwitchLeg1 = new System.Windows.Forms.GroupBox();
            this.fpsSwitchLeg1 = new FarPoint.Win.Spread.FpSpread();
            this.fpsSwitchLeg1_Sheet = new FarPoint.Win.Spread.SheetView();
            this.lblQtyCap = new System.Windows.Forms.Label();
            this.txtCharges = new System.Windows.Forms.TextBox();
            this.txtQtyCap = new System.Windows.Forms.TextBox();
            this.lblCharges = new System.Windows.Forms.Label();
            this.cboStrategy = new System.Windows.Forms.ComboBox();
            this.lblStrategy = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.gbVWAPNonMandatory.SuspendLayout();
            this.gbPOVNonMandatory.SuspendLayout();
            this.gbIcebergNonMandatory.SuspendLayout();
            this.gbTWAPNonMandatory.SuspendLayout();
            this.gbStrategy.SuspendLayout();
            this.gbIcebergMandatory.SuspendLayout();
            this.gbVWAPMandatory.SuspendLayout();
            this.gbTWAPMandatory.SuspendLayout();
            this.gbPOVMandatory.SuspendLayout();
            this.gbSwitch.SuspendLayout();
            this.gbSwitchLeg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg2_Sheet)).BeginInit();
            this.gbTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsRollOverEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsEndTime_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsRollOverStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsStartTime_Sheet)).BeginInit();
            this.gbSwitchLeg1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg1_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // gbVWAPNonMandatory
            // 
            this.gbVWAPNonMandatory.Controls.Add(this.gbPOVNonMandatory);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPMaxOrderQty);
            this.gbVWAPNonMandatory.Controls.Add(this.cboVWAPAggressiveness);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPAggressiveness);
            this.gbVWAPNonMandatory.Controls.Add(this.cboVWAPRefPriceLevel);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPRefPriceLevel);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPAggressionMonitoringInterval);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPTickSize);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPTickSize);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPMaxPerVolume);
            this.gbVWAPNonMandatory.Controls.Add(this.cboTargetVWAP);
            this.gbVWAPNonMandatory.Controls.Add(this.label14);
            this.gbVWAPNonMandatory.Controls.Add(this.chkVWAPQtyRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPQtyRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.chkVWAPTimeRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPTimeRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPAggressionMonitoringInterval);
            this.gbVWAPNonMandatory.Controls.Add(this.txtTargetVWAP);
            this.gbVWAPNonMandatory.Controls.Add(this.lblTargetVWAP);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPMaxOrderQty);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPMaxPerVolume);
            this.gbVWAPNonMandatory.Controls.Add(this.lblTargetVWAPPrice);
            this.gbVWAPNonMandatory.Controls.Add(this.gbIcebergNonMandatory);
            this.gbVWAPNonMandatory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVWAPNonMandatory.Location = new System.Drawing.Point(6, 133);
            this.gbVWAPNonMandatory.Name = "gbVWAPNonMandatory";
            this.gbVWAPNonMandatory.Size = new System.Drawing.Size(223, 300);
            this.gbVWAPNonMandatory.TabIndex = 49;
            this.gbVWAPNonMandatory.TabStop = false;
            this.gbVWAPNonMandatory.Text = "VWAP Non-Mandatory";
            // 
            // gbPOVNonMandatory
            // 
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVAggressionMonitoringInterval);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVTickSize);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVAggressionMonitoringInterval);
            this.gbPOVNonMandatory.Controls.Add(this.lblROTickSize);
            this.gbPOVNonMandatory.Controls.Add(this.cboPOVRefPriceLevel);
            this.gbPOVNonMandatory.Controls.Add(this.chkPOVRandomness);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVRandomness);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVTickSize);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVAgressivenessLevel);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVSliceInterval);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVSliceInterval);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVMaxOrderQty);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVMaxOrderQty);
            this.gbPOVNonMandatory.Controls.Add(this.cboPOVAggressiveness);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVAggressiveness);
            this.gbPOVNonMandatory.Location = new System.Drawing.Point(6, 36);
            this.gbPOVNonMandatory.Name = "gbPOVNonMandatory";
            this.gbPOVNonMandatory.Size = new System.Drawing.Size(223, 242);
            this.gbPOVNonMandatory.TabIndex = 183;
            this.gbPOVNonMandatory.TabStop = false;
            this.gbPOVNonMandatory.Text = "POV NonMandatory";
            // 
            // txtPOVAggressionMonitoringInterval
            // 
            this.txtPOVAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPOVAggressionMonitoringInterval.Location = new System.Drawing.Point(137, 132);
            this.txtPOVAggressionMonitoringInterval.MaxLength = 10;
            this.txtPOVAggressionMonitoringInterval.Name = "txtPOVAggressionMonitoringInterval";
            this.txtPOVAggressionMonitoringInterval.Size = new System.Drawing.Size(75, 21);
            this.txtPOVAggressionMonitoringInterval.TabIndex = 33;
            this.txtPOVAggressionMonitoringInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPOVTickSize
            // 
            this.lblPOVTickSize.AutoSize = true;
            this.lblPOVTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVTickSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVTickSize.Location = new System.Drawing.Point(7, 162);
            this.lblPOVTickSize.Name = "lblPOVTickSize";
            this.lblPOVTickSize.Size = new System.Drawing.Size(58, 13);
            this.lblPOVTickSize.TabIndex = 50;
            this.lblPOVTickSize.Text = "Tick Size";
            // 
            // lblPOVAggressionMonitoringInterval
            // 
            this.lblPOVAggressionMonitoringInterval.AutoSize = true;
            this.lblPOVAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVAggressionMonitoringInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVAggressionMonitoringInterval.Location = new System.Drawing.Point(7, 135);
            this.lblPOVAggressionMonitoringInterval.Name = "lblPOVAggressionMonitoringInterval";
            this.lblPOVAggressionMonitoringInterval.Size = new System.Drawing.Size(209, 13);
            this.lblPOVAggressionMonitoringInterval.TabIndex = 47;
            this.lblPOVAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // 
            // lblROTickSize
            // 
            this.lblROTickSize.AutoSize = true;
            this.lblROTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblROTickSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblROTickSize.Location = new System.Drawing.Point(119, 180);
            this.lblROTickSize.Name = "lblROTickSize";
            this.lblROTickSize.Size = new System.Drawing.Size(0, 13);
            this.lblROTickSize.TabIndex = 45;
            // 
            // cboPOVRefPriceLevel
            // 
            this.cboPOVRefPriceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPOVRefPriceLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboPOVRefPriceLevel.FormattingEnabled = true;
            this.cboPOVRefPriceLevel.Location = new System.Drawing.Point(137, 105);
            this.cboPOVRefPriceLevel.Name = "cboPOVRefPriceLevel";
            this.cboPOVRefPriceLevel.Size = new System.Drawing.Size(73, 21);
            this.cboPOVRefPriceLevel.TabIndex = 32;
            // 
            // chkPOVRandomness
            // 
            this.chkPOVRandomness.AutoSize = true;
            this.chkPOVRandomness.Location = new System.Drawing.Point(10, 188);
            this.chkPOVRandomness.Name = "chkPOVRandomness";
            this.chkPOVRandomness.Size = new System.Drawing.Size(116, 17);
            this.chkPOVRandomness.TabIndex = 55;
            this.chkPOVRandomness.Text = "Randomness (Sec)";
            this.chkPOVRandomness.UseVisualStyleBackColor = true;
            // 
            // txtPOVRandomness
            // 
            this.txtPOVRandomness.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPOVRandomness.Location = new System.Drawing.Point(137, 186);
            this.txtPOVRandomness.MaxLength = 10;
            this.txtPOVRandomness.Name = "txtPOVRandomness";
            this.txtPOVRandomness.Size = new System.Drawing.Size(75, 21);
            this.txtPOVRandomness.TabIndex = 35;
            this.txtPOVRandomness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtPOVTickSize
            // 
            this.txtPOVTickSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPOVTickSize.Location = new System.Drawing.Point(137, 159);
            this.txtPOVTickSize.MaxLength = 10;
            this.txtPOVTickSize.Name = "txtPOVTickSize";
            this.txtPOVTickSize.Size = new System.Drawing.Size(75, 21);
            this.txtPOVTickSize.TabIndex = 34;
            this.txtPOVTickSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPOVAgressivenessLevel
            // 
            this.lblPOVAgressivenessLevel.AutoSize = true;
            this.lblPOVAgressivenessLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVAgressivenessLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVAgressivenessLevel.Location = new System.Drawing.Point(7, 108);
            this.lblPOVAgressivenessLevel.Name = "lblPOVAgressivenessLevel";
            this.lblPOVAgressivenessLevel.Size = new System.Drawing.Size(92, 13);
            this.lblPOVAgressivenessLevel.TabIndex = 39;
            this.lblPOVAgressivenessLevel.Text = "Ref Price Level";
            // 
            // txtPOVSliceInterval
            // 
            this.txtPOVSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPOVSliceInterval.Location = new System.Drawing.Point(137, 51);
            this.txtPOVSliceInterval.MaxLength = 10;
            this.txtPOVSliceInterval.Name = "txtPOVSliceInterval";
            this.txtPOVSliceInterval.Size = new System.Drawing.Size(73, 21);
            this.txtPOVSliceInterval.TabIndex = 30;
            this.txtPOVSliceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPOVSliceInterval
            // 
            this.lblPOVSliceInterval.AutoSize = true;
            this.lblPOVSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVSliceInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVSliceInterval.Location = new System.Drawing.Point(7, 54);
            this.lblPOVSliceInterval.Name = "lblPOVSliceInterval";
            this.lblPOVSliceInterval.Size = new System.Drawing.Size(126, 13);
            this.lblPOVSliceInterval.TabIndex = 37;
            this.lblPOVSliceInterval.Text = "Slice Interval (Sec)  ";
            // 
            // txtPOVMaxOrderQty
            // 
            this.txtPOVMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPOVMaxOrderQty.Location = new System.Drawing.Point(137, 24);
            this.txtPOVMaxOrderQty.MaxLength = 10;
            this.txtPOVMaxOrderQty.Name = "txtPOVMaxOrderQty";
            this.txtPOVMaxOrderQty.Size = new System.Drawing.Size(70, 21);
            this.txtPOVMaxOrderQty.TabIndex = 28;
            this.txtPOVMaxOrderQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPOVMaxOrderQty
            // 
            this.lblPOVMaxOrderQty.AutoSize = true;
            this.lblPOVMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVMaxOrderQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVMaxOrderQty.Location = new System.Drawing.Point(7, 27);
            this.lblPOVMaxOrderQty.Name = "lblPOVMaxOrderQty";
            this.lblPOVMaxOrderQty.Size = new System.Drawing.Size(91, 13);
            this.lblPOVMaxOrderQty.TabIndex = 31;
            this.lblPOVMaxOrderQty.Text = "Max Order Qty";
            // 
            // cboPOVAggressiveness
            // 
            this.cboPOVAggressiveness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPOVAggressiveness.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboPOVAggressiveness.FormattingEnabled = true;
            this.cboPOVAggressiveness.Location = new System.Drawing.Point(137, 78);
            this.cboPOVAggressiveness.Name = "cboPOVAggressiveness";
            this.cboPOVAggressiveness.Size = new System.Drawing.Size(74, 21);
            this.cboPOVAggressiveness.TabIndex = 31;
            // 
            // lblPOVAggressiveness
            // 
            this.lblPOVAggressiveness.AutoSize = true;
            this.lblPOVAggressiveness.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVAggressiveness.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVAggressiveness.Location = new System.Drawing.Point(7, 81);
            this.lblPOVAggressiveness.Name = "lblPOVAggressiveness";
            this.lblPOVAggressiveness.Size = new System.Drawing.Size(70, 13);
            this.lblPOVAggressiveness.TabIndex = 29;
            this.lblPOVAggressiveness.Text = "Aggression";
            // 
            // lblVWAPMaxOrderQty
            // 
            this.lblVWAPMaxOrderQty.AutoSize = true;
            this.lblVWAPMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPMaxOrderQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPMaxOrderQty.Location = new System.Drawing.Point(8, 111);
            this.lblVWAPMaxOrderQty.Name = "lblVWAPMaxOrderQty";
            this.lblVWAPMaxOrderQty.Size = new System.Drawing.Size(113, 13);
            this.lblVWAPMaxOrderQty.TabIndex = 67;
            this.lblVWAPMaxOrderQty.Text = "Max Order Qty(%)";
            // 
            // cboVWAPAggressiveness
            // 
            this.cboVWAPAggressiveness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVWAPAggressiveness.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboVWAPAggressiveness.FormattingEnabled = true;
            this.cboVWAPAggressiveness.Location = new System.Drawing.Point(138, 135);
            this.cboVWAPAggressiveness.Name = "cboVWAPAggressiveness";
            this.cboVWAPAggressiveness.Size = new System.Drawing.Size(73, 21);
            this.cboVWAPAggressiveness.TabIndex = 14;
            // 
            // lblVWAPAggressiveness
            // 
            this.lblVWAPAggressiveness.AutoSize = true;
            this.lblVWAPAggressiveness.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPAggressiveness.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPAggressiveness.Location = new System.Drawing.Point(7, 138);
            this.lblVWAPAggressiveness.Name = "lblVWAPAggressiveness";
            this.lblVWAPAggressiveness.Size = new System.Drawing.Size(70, 13);
            this.lblVWAPAggressiveness.TabIndex = 66;
            this.lblVWAPAggressiveness.Text = "Aggression";
            // 
            // cboVWAPRefPriceLevel
            // 
            this.cboVWAPRefPriceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVWAPRefPriceLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboVWAPRefPriceLevel.FormattingEnabled = true;
            this.cboVWAPRefPriceLevel.Location = new System.Drawing.Point(138, 163);
            this.cboVWAPRefPriceLevel.Name = "cboVWAPRefPriceLevel";
            this.cboVWAPRefPriceLevel.Size = new System.Drawing.Size(72, 21);
            this.cboVWAPRefPriceLevel.TabIndex = 15;
            // 
            // lblVWAPRefPriceLevel
            // 
            this.lblVWAPRefPriceLevel.AutoSize = true;
            this.lblVWAPRefPriceLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPRefPriceLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPRefPriceLevel.Location = new System.Drawing.Point(7, 166);
            this.lblVWAPRefPriceLevel.Name = "lblVWAPRefPriceLevel";
            this.lblVWAPRefPriceLevel.Size = new System.Drawing.Size(92, 13);
            this.lblVWAPRefPriceLevel.TabIndex = 63;
            this.lblVWAPRefPriceLevel.Text = "Ref Price Level";
            // 
            // txtVWAPAggressionMonitoringInterval
            // 
            this.txtVWAPAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPAggressionMonitoringInterval.Location = new System.Drawing.Point(138, 190);
            this.txtVWAPAggressionMonitoringInterval.MaxLength = 10;
            this.txtVWAPAggressionMonitoringInterval.Name = "txtVWAPAggressionMonitoringInterval";
            this.txtVWAPAggressionMonitoringInterval.Size = new System.Drawing.Size(70, 21);
            this.txtVWAPAggressionMonitoringInterval.TabIndex = 16;
            this.txtVWAPAggressionMonitoringInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVWAPTickSize
            // 
            this.txtVWAPTickSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPTickSize.Location = new System.Drawing.Point(138, 214);
            this.txtVWAPTickSize.MaxLength = 10;
            this.txtVWAPTickSize.Name = "txtVWAPTickSize";
            this.txtVWAPTickSize.Size = new System.Drawing.Size(70, 21);
            this.txtVWAPTickSize.TabIndex = 17;
            this.txtVWAPTickSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVWAPTickSize
            // 
            this.lblVWAPTickSize.AutoSize = true;
            this.lblVWAPTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPTickSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPTickSize.Location = new System.Drawing.Point(6, 217);
            this.lblVWAPTickSize.Name = "lblVWAPTickSize";
            this.lblVWAPTickSize.Size = new System.Drawing.Size(58, 13);
            this.lblVWAPTickSize.TabIndex = 61;
            this.lblVWAPTickSize.Text = "Tick Size";
            // 
            // txtVWAPMaxPerVolume
            // 
            this.txtVWAPMaxPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPMaxPerVolume.Location = new System.Drawing.Point(138, 81);
            this.txtVWAPMaxPerVolume.MaxLength = 10;
            this.txtVWAPMaxPerVolume.Name = "txtVWAPMaxPerVolume";
            this.txtVWAPMaxPerVolume.Size = new System.Drawing.Size(74, 21);
            this.txtVWAPMaxPerVolume.TabIndex = 12;
            this.txtVWAPMaxPerVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboTargetVWAP
            // 
            this.cboTargetVWAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTargetVWAP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboTargetVWAP.FormattingEnabled = true;
            this.cboTargetVWAP.Location = new System.Drawing.Point(138, 27);
            this.cboTargetVWAP.Name = "cboTargetVWAP";
            this.cboTargetVWAP.Size = new System.Drawing.Size(74, 21);
            this.cboTargetVWAP.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(115, 265);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(0, 13);
            this.label14.TabIndex = 57;
            // 
            // chkVWAPQtyRandomness
            // 
            this.chkVWAPQtyRandomness.AutoSize = true;
            this.chkVWAPQtyRandomness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVWAPQtyRandomness.Location = new System.Drawing.Point(9, 273);
            this.chkVWAPQtyRandomness.Name = "chkVWAPQtyRandomness";
            this.chkVWAPQtyRandomness.Size = new System.Drawing.Size(107, 17);
            this.chkVWAPQtyRandomness.TabIndex = 21;
            this.chkVWAPQtyRandomness.Text = "Qty Randomness";
            this.chkVWAPQtyRandomness.UseVisualStyleBackColor = true;
            // 
            // txtVWAPQtyRandomness
            // 
            this.txtVWAPQtyRandomness.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPQtyRandomness.Location = new System.Drawing.Point(138, 271);
            this.txtVWAPQtyRandomness.MaxLength = 10;
            this.txtVWAPQtyRandomness.Name = "txtVWAPQtyRandomness";
            this.txtVWAPQtyRandomness.Size = new System.Drawing.Size(70, 21);
            this.txtVWAPQtyRandomness.TabIndex = 19;
            this.txtVWAPQtyRandomness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkVWAPTimeRandomness
            // 
            this.chkVWAPTimeRandomness.AutoSize = true;
            this.chkVWAPTimeRandomness.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkVWAPTimeRandomness.Location = new System.Drawing.Point(9, 243);
            this.chkVWAPTimeRandomness.Name = "chkVWAPTimeRandomness";
            this.chkVWAPTimeRandomness.Size = new System.Drawing.Size(114, 17);
            this.chkVWAPTimeRandomness.TabIndex = 20;
            this.chkVWAPTimeRandomness.Text = "Time Randomness";
            this.chkVWAPTimeRandomness.UseVisualStyleBackColor = true;
            // 
            // txtVWAPTimeRandomness
            // 
            this.txtVWAPTimeRandomness.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPTimeRandomness.Location = new System.Drawing.Point(138, 241);
            this.txtVWAPTimeRandomness.MaxLength = 10;
            this.txtVWAPTimeRandomness.Name = "txtVWAPTimeRandomness";
            this.txtVWAPTimeRandomness.Size = new System.Drawing.Size(70, 21);
            this.txtVWAPTimeRandomness.TabIndex = 18;
            this.txtVWAPTimeRandomness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVWAPAggressionMonitoringInterval
            // 
            this.lblVWAPAggressionMonitoringInterval.AutoSize = true;
            this.lblVWAPAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPAggressionMonitoringInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPAggressionMonitoringInterval.Location = new System.Drawing.Point(6, 193);
            this.lblVWAPAggressionMonitoringInterval.Name = "lblVWAPAggressionMonitoringInterval";
            this.lblVWAPAggressionMonitoringInterval.Size = new System.Drawing.Size(209, 13);
            this.lblVWAPAggressionMonitoringInterval.TabIndex = 47;
            this.lblVWAPAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // 
            // txtTargetVWAP
            // 
            this.txtTargetVWAP.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTargetVWAP.Location = new System.Drawing.Point(138, 54);
            this.txtTargetVWAP.MaxLength = 10;
            this.txtTargetVWAP.Name = "txtTargetVWAP";
            this.txtTargetVWAP.Size = new System.Drawing.Size(73, 21);
            this.txtTargetVWAP.TabIndex = 11;
            this.txtTargetVWAP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTargetVWAP
            // 
            this.lblTargetVWAP.AutoSize = true;
            this.lblTargetVWAP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetVWAP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTargetVWAP.Location = new System.Drawing.Point(6, 30);
            this.lblTargetVWAP.Name = "lblTargetVWAP";
            this.lblTargetVWAP.Size = new System.Drawing.Size(90, 13);
            this.lblTargetVWAP.TabIndex = 37;
            this.lblTargetVWAP.Text = "Target VWAP  ";
            // 
            // txtVWAPMaxOrderQty
            // 
            this.txtVWAPMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPMaxOrderQty.Location = new System.Drawing.Point(138, 108);
            this.txtVWAPMaxOrderQty.MaxLength = 10;
            this.txtVWAPMaxOrderQty.Name = "txtVWAPMaxOrderQty";
            this.txtVWAPMaxOrderQty.Size = new System.Drawing.Size(70, 21);
            this.txtVWAPMaxOrderQty.TabIndex = 13;
            this.txtVWAPMaxOrderQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVWAPMaxPerVolume
            // 
            this.lblVWAPMaxPerVolume.AutoSize = true;
            this.lblVWAPMaxPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPMaxPerVolume.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPMaxPerVolume.Location = new System.Drawing.Point(8, 86);
            this.lblVWAPMaxPerVolume.Name = "lblVWAPMaxPerVolume";
            this.lblVWAPMaxPerVolume.Size = new System.Drawing.Size(93, 13);
            this.lblVWAPMaxPerVolume.TabIndex = 31;
            this.lblVWAPMaxPerVolume.Text = "Max % Volume";
            // 
            // lblTargetVWAPPrice
            // 
            this.lblTargetVWAPPrice.AutoSize = true;
            this.lblTargetVWAPPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTargetVWAPPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTargetVWAPPrice.Location = new System.Drawing.Point(7, 57);
            this.lblTargetVWAPPrice.Name = "lblTargetVWAPPrice";
            this.lblTargetVWAPPrice.Size = new System.Drawing.Size(114, 13);
            this.lblTargetVWAPPrice.TabIndex = 29;
            this.lblTargetVWAPPrice.Text = "Target VWAP Price";
            // 
            // gbIcebergNonMandatory
            // 
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergMaxPerVolume);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergMaxPerVolume);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergTickSize);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergAggressionMonitoringInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.label5);
            this.gbIcebergNonMandatory.Controls.Add(this.cboIcebergRefPriceLevel);
            this.gbIcebergNonMandatory.Controls.Add(this.chkIcebergRandomnessFlag);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergTicksize);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergAggressionMonitoringInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergRefPriceLevel);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergSliceInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergSliceInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergMinDisclosedQty);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergMinDisclosedQty);
            this.gbIcebergNonMandatory.Controls.Add(this.cboIcebergRefPriceType);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergRefPriceType);
            this.gbIcebergNonMandatory.Location = new System.Drawing.Point(0, 71);
            this.gbIcebergNonMandatory.Name = "gbIcebergNonMandatory";
            this.gbIcebergNonMandatory.Size = new System.Drawing.Size(223, 241);
            this.gbIcebergNonMandatory.TabIndex = 52;
            this.gbIcebergNonMandatory.TabStop = false;
            this.gbIcebergNonMandatory.Text = "Iceberg Non-Mandatory";
            // 
            // lblIcebergMaxPerVolume
            // 
            this.lblIcebergMaxPerVolume.AutoSize = true;
            this.lblIcebergMaxPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergMaxPerVolume.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergMaxPerVolume.Location = new System.Drawing.Point(7, 136);
            this.lblIcebergMaxPerVolume.Name = "lblIcebergMaxPerVolume";
            this.lblIcebergMaxPerVolume.Size = new System.Drawing.Size(93, 13);
            this.lblIcebergMaxPerVolume.TabIndex = 61;
            this.lblIcebergMaxPerVolume.Text = "Max % Volume";
            // 
            // txtIcebergMaxPerVolume
            // 
            this.txtIcebergMaxPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtIcebergMaxPerVolume.Location = new System.Drawing.Point(137, 132);
            this.txtIcebergMaxPerVolume.MaxLength = 10;
            this.txtIcebergMaxPerVolume.Name = "txtIcebergMaxPerVolume";
            this.txtIcebergMaxPerVolume.Size = new System.Drawing.Size(75, 21);
            this.txtIcebergMaxPerVolume.TabIndex = 50;
            this.txtIcebergMaxPerVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIcebergTickSize
            // 
            this.lblIcebergTickSize.AutoSize = true;
            this.lblIcebergTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergTickSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergTickSize.Location = new System.Drawing.Point(7, 189);
            this.lblIcebergTickSize.Name = "lblIcebergTickSize";
            this.lblIcebergTickSize.Size = new System.Drawing.Size(58, 13);
            this.lblIcebergTickSize.TabIndex = 50;
            this.lblIcebergTickSize.Text = "Tick Size";
            // 
            // lblIcebergAggressionMonitoringInterval
            // 
            this.lblIcebergAggressionMonitoringInterval.AutoSize = true;
            this.lblIcebergAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergAggressionMonitoringInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergAggressionMonitoringInterval.Location = new System.Drawing.Point(7, 162);
            this.lblIcebergAggressionMonitoringInterval.Name = "lblIcebergAggressionMonitoringInterval";
            this.lblIcebergAggressionMonitoringInterval.Size = new System.Drawing.Size(209, 13);
            this.lblIcebergAggressionMonitoringInterval.TabIndex = 47;
            this.lblIcebergAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(119, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 45;
            // 
            // cboIcebergRefPriceLevel
            // 
            this.cboIcebergRefPriceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIcebergRefPriceLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboIcebergRefPriceLevel.FormattingEnabled = true;
            this.cboIcebergRefPriceLevel.Location = new System.Drawing.Point(137, 105);
            this.cboIcebergRefPriceLevel.Name = "cboIcebergRefPriceLevel";
            this.cboIcebergRefPriceLevel.Size = new System.Drawing.Size(73, 21);
            this.cboIcebergRefPriceLevel.TabIndex = 49;
            // 
            // chkIcebergRandomnessFlag
            // 
            this.chkIcebergRandomnessFlag.AutoSize = true;
            this.chkIcebergRandomnessFlag.Location = new System.Drawing.Point(10, 218);
            this.chkIcebergRandomnessFlag.Name = "chkIcebergRandomnessFlag";
            this.chkIcebergRandomnessFlag.Size = new System.Drawing.Size(107, 17);
            this.chkIcebergRandomnessFlag.TabIndex = 53;
            this.chkIcebergRandomnessFlag.Text = "Qty Randomness";
            this.chkIcebergRandomnessFlag.UseVisualStyleBackColor = true;
            // 
            // txtIcebergTicksize
            // 
            this.txtIcebergTicksize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtIcebergTicksize.Location = new System.Drawing.Point(137, 186);
            this.txtIcebergTicksize.MaxLength = 10;
            this.txtIcebergTicksize.Name = "txtIcebergTicksize";
            this.txtIcebergTicksize.Size = new System.Drawing.Size(75, 21);
            this.txtIcebergTicksize.TabIndex = 52;
            this.txtIcebergTicksize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIcebergAggressionMonitoringInterval
            // 
            this.txtIcebergAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtIcebergAggressionMonitoringInterval.Location = new System.Drawing.Point(137, 159);
            this.txtIcebergAggressionMonitoringInterval.MaxLength = 10;
            this.txtIcebergAggressionMonitoringInterval.Name = "txtIcebergAggressionMonitoringInterval";
            this.txtIcebergAggressionMonitoringInterval.Size = new System.Drawing.Size(75, 21);
            this.txtIcebergAggressionMonitoringInterval.TabIndex = 51;
            this.txtIcebergAggressionMonitoringInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIcebergRefPriceLevel
            // 
            this.lblIcebergRefPriceLevel.AutoSize = true;
            this.lblIcebergRefPriceLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergRefPriceLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergRefPriceLevel.Location = new System.Drawing.Point(7, 108);
            this.lblIcebergRefPriceLevel.Name = "lblIcebergRefPriceLevel";
            this.lblIcebergRefPriceLevel.Size = new System.Drawing.Size(92, 13);
            this.lblIcebergRefPriceLevel.TabIndex = 39;
            this.lblIcebergRefPriceLevel.Text = "Ref Price Level";
            // 
            // txtIcebergSliceInterval
            // 
            this.txtIcebergSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtIcebergSliceInterval.Location = new System.Drawing.Point(137, 51);
            this.txtIcebergSliceInterval.MaxLength = 10;
            this.txtIcebergSliceInterval.Name = "txtIcebergSliceInterval";
            this.txtIcebergSliceInterval.Size = new System.Drawing.Size(73, 21);
            this.txtIcebergSliceInterval.TabIndex = 47;
            this.txtIcebergSliceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIcebergSliceInterval
            // 
            this.lblIcebergSliceInterval.AutoSize = true;
            this.lblIcebergSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergSliceInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergSliceInterval.Location = new System.Drawing.Point(7, 54);
            this.lblIcebergSliceInterval.Name = "lblIcebergSliceInterval";
            this.lblIcebergSliceInterval.Size = new System.Drawing.Size(126, 13);
            this.lblIcebergSliceInterval.TabIndex = 37;
            this.lblIcebergSliceInterval.Text = "Slice Interval (Sec)  ";
            // 
            // txtIcebergMinDisclosedQty
            // 
            this.txtIcebergMinDisclosedQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtIcebergMinDisclosedQty.Location = new System.Drawing.Point(137, 24);
            this.txtIcebergMinDisclosedQty.MaxLength = 10;
            this.txtIcebergMinDisclosedQty.Name = "txtIcebergMinDisclosedQty";
            this.txtIcebergMinDisclosedQty.Size = new System.Drawing.Size(73, 21);
            this.txtIcebergMinDisclosedQty.TabIndex = 45;
            this.txtIcebergMinDisclosedQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIcebergMinDisclosedQty
            // 
            this.lblIcebergMinDisclosedQty.AutoSize = true;
            this.lblIcebergMinDisclosedQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergMinDisclosedQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergMinDisclosedQty.Location = new System.Drawing.Point(7, 27);
            this.lblIcebergMinDisclosedQty.Name = "lblIcebergMinDisclosedQty";
            this.lblIcebergMinDisclosedQty.Size = new System.Drawing.Size(108, 13);
            this.lblIcebergMinDisclosedQty.TabIndex = 31;
            this.lblIcebergMinDisclosedQty.Text = "Min Disclosed Qty";
            // 
            // cboIcebergRefPriceType
            // 
            this.cboIcebergRefPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIcebergRefPriceType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboIcebergRefPriceType.FormattingEnabled = true;
            this.cboIcebergRefPriceType.Location = new System.Drawing.Point(137, 78);
            this.cboIcebergRefPriceType.Name = "cboIcebergRefPriceType";
            this.cboIcebergRefPriceType.Size = new System.Drawing.Size(74, 21);
            this.cboIcebergRefPriceType.TabIndex = 48;
            // 
            // lblIcebergRefPriceType
            // 
            this.lblIcebergRefPriceType.AutoSize = true;
            this.lblIcebergRefPriceType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergRefPriceType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergRefPriceType.Location = new System.Drawing.Point(7, 81);
            this.lblIcebergRefPriceType.Name = "lblIcebergRefPriceType";
            this.lblIcebergRefPriceType.Size = new System.Drawing.Size(70, 13);
            this.lblIcebergRefPriceType.TabIndex = 29;
            this.lblIcebergRefPriceType.Text = "Aggression";
            // 
            // gbTWAPNonMandatory
            // 
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPMaxPerVolume);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPMaxPerVolume);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPAggressionMonitoringInterval);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPTickSize);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPAggressionMonitoringInterval);
            this.gbTWAPNonMandatory.Controls.Add(this.label4);
            this.gbTWAPNonMandatory.Controls.Add(this.cboTWAPRefPriceLevel);
            this.gbTWAPNonMandatory.Controls.Add(this.chkTWAPRandomness);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPRandomness);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPTickSize);
            this.gbTWAPNonMandatory.Controls.Add(this.lblRefPriceLevel);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPMaxOrderQty);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPMaxOrderQty);
            this.gbTWAPNonMandatory.Controls.Add(this.cboTWAPRefPriceType);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPRefPriceType);
            this.gbTWAPNonMandatory.Location = new System.Drawing.Point(7, 82);
            this.gbTWAPNonMandatory.Name = "gbTWAPNonMandatory";
            this.gbTWAPNonMandatory.Size = new System.Drawing.Size(223, 246);
            this.gbTWAPNonMandatory.TabIndex = 51;
            this.gbTWAPNonMandatory.TabStop = false;
            this.gbTWAPNonMandatory.Text = "TWAP Non-Mandatory";
            // 
            // txtTWAPMaxPerVolume
            // 
            this.txtTWAPMaxPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTWAPMaxPerVolume.Location = new System.Drawing.Point(137, 80);
            this.txtTWAPMaxPerVolume.MaxLength = 10;
            this.txtTWAPMaxPerVolume.Name = "txtTWAPMaxPerVolume";
            this.txtTWAPMaxPerVolume.Size = new System.Drawing.Size(74, 21);
            this.txtTWAPMaxPerVolume.TabIndex = 39;
            this.txtTWAPMaxPerVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTWAPMaxPerVolume
            // 
            this.lblTWAPMaxPerVolume.AutoSize = true;
            this.lblTWAPMaxPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWAPMaxPerVolume.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTWAPMaxPerVolume.Location = new System.Drawing.Point(7, 85);
            this.lblTWAPMaxPerVolume.Name = "lblTWAPMaxPerVolume";
            this.lblTWAPMaxPerVolume.Size = new System.Drawing.Size(93, 13);
            this.lblTWAPMaxPerVolume.TabIndex = 60;
            this.lblTWAPMaxPerVolume.Text = "Max % Volume";
            // 
            // txtTWAPAggressionMonitoringInterval
            // 
            this.txtTWAPAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTWAPAggressionMonitoringInterval.Location = new System.Drawing.Point(135, 154);
            this.txtTWAPAggressionMonitoringInterval.MaxLength = 10;
            this.txtTWAPAggressionMonitoringInterval.Name = "txtTWAPAggressionMonitoringInterval";
            this.txtTWAPAggressionMonitoringInterval.Size = new System.Drawing.Size(75, 21);
            this.txtTWAPAggressionMonitoringInterval.TabIndex = 42;
            this.txtTWAPAggressionMonitoringInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTWAPTickSize
            // 
            this.lblTWAPTickSize.AutoSize = true;
            this.lblTWAPTickSize.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWAPTickSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTWAPTickSize.Location = new System.Drawing.Point(6, 181);
            this.lblTWAPTickSize.Name = "lblTWAPTickSize";
            this.lblTWAPTickSize.Size = new System.Drawing.Size(58, 13);
            this.lblTWAPTickSize.TabIndex = 50;
            this.lblTWAPTickSize.Text = "Tick Size";
            // 
            // lblTWAPAggressionMonitoringInterval
            // 
            this.lblTWAPAggressionMonitoringInterval.AutoSize = true;
            this.lblTWAPAggressionMonitoringInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWAPAggressionMonitoringInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTWAPAggressionMonitoringInterval.Location = new System.Drawing.Point(5, 157);
            this.lblTWAPAggressionMonitoringInterval.Name = "lblTWAPAggressionMonitoringInterval";
            this.lblTWAPAggressionMonitoringInterval.Size = new System.Drawing.Size(209, 13);
            this.lblTWAPAggressionMonitoringInterval.TabIndex = 47;
            this.lblTWAPAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(118, 199);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 45;
            // 
            // cboTWAPRefPriceLevel
            // 
            this.cboTWAPRefPriceLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTWAPRefPriceLevel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboTWAPRefPriceLevel.FormattingEnabled = true;
            this.cboTWAPRefPriceLevel.Location = new System.Drawing.Point(136, 47);
            this.cboTWAPRefPriceLevel.Name = "cboTWAPRefPriceLevel";
            this.cboTWAPRefPriceLevel.Size = new System.Drawing.Size(73, 21);
            this.cboTWAPRefPriceLevel.TabIndex = 38;
            // 
            // chkTWAPRandomness
            // 
            this.chkTWAPRandomness.AutoSize = true;
            this.chkTWAPRandomness.Location = new System.Drawing.Point(9, 207);
            this.chkTWAPRandomness.Name = "chkTWAPRandomness";
            this.chkTWAPRandomness.Size = new System.Drawing.Size(132, 17);
            this.chkTWAPRandomness.TabIndex = 54;
            this.chkTWAPRandomness.Text = "Randomness (Sec)";
            this.chkTWAPRandomness.UseVisualStyleBackColor = true;
            // 
            // txtTWAPRandomness
            // 
            this.txtTWAPRandomness.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTWAPRandomness.Location = new System.Drawing.Point(136, 205);
            this.txtTWAPRandomness.MaxLength = 10;
            this.txtTWAPRandomness.Name = "txtTWAPRandomness";
            this.txtTWAPRandomness.Size = new System.Drawing.Size(75, 21);
            this.txtTWAPRandomness.TabIndex = 44;
            this.txtTWAPRandomness.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTWAPTickSize
            // 
            this.txtTWAPTickSize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTWAPTickSize.Location = new System.Drawing.Point(136, 178);
            this.txtTWAPTickSize.MaxLength = 10;
            this.txtTWAPTickSize.Name = "txtTWAPTickSize";
            this.txtTWAPTickSize.Size = new System.Drawing.Size(75, 21);
            this.txtTWAPTickSize.TabIndex = 43;
            this.txtTWAPTickSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRefPriceLevel
            // 
            this.lblRefPriceLevel.AutoSize = true;
            this.lblRefPriceLevel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefPriceLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRefPriceLevel.Location = new System.Drawing.Point(6, 50);
            this.lblRefPriceLevel.Name = "lblRefPriceLevel";
            this.lblRefPriceLevel.Size = new System.Drawing.Size(92, 13);
            this.lblRefPriceLevel.TabIndex = 39;
            this.lblRefPriceLevel.Text = "Ref Price Level";
            // 
            // txtTWAPMaxOrderQty
            // 
            this.txtTWAPMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTWAPMaxOrderQty.Location = new System.Drawing.Point(137, 122);
            this.txtTWAPMaxOrderQty.MaxLength = 10;
            this.txtTWAPMaxOrderQty.Name = "txtTWAPMaxOrderQty";
            this.txtTWAPMaxOrderQty.Size = new System.Drawing.Size(73, 21);
            this.txtTWAPMaxOrderQty.TabIndex = 40;
            this.txtTWAPMaxOrderQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTWAPMaxOrderQty
            // 
            this.lblTWAPMaxOrderQty.AutoSize = true;
            this.lblTWAPMaxOrderQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWAPMaxOrderQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTWAPMaxOrderQty.Location = new System.Drawing.Point(7, 125);
            this.lblTWAPMaxOrderQty.Name = "lblTWAPMaxOrderQty";
            this.lblTWAPMaxOrderQty.Size = new System.Drawing.Size(91, 13);
            this.lblTWAPMaxOrderQty.TabIndex = 31;
            this.lblTWAPMaxOrderQty.Text = "Max Order Qty";
            // 
            // cboTWAPRefPriceType
            // 
            this.cboTWAPRefPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTWAPRefPriceType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboTWAPRefPriceType.FormattingEnabled = true;
            this.cboTWAPRefPriceType.Location = new System.Drawing.Point(136, 20);
            this.cboTWAPRefPriceType.Name = "cboTWAPRefPriceType";
            this.cboTWAPRefPriceType.Size = new System.Drawing.Size(74, 21);
            this.cboTWAPRefPriceType.TabIndex = 37;
            // 
            // lblTWAPRefPriceType
            // 
            this.lblTWAPRefPriceType.AutoSize = true;
            this.lblTWAPRefPriceType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWAPRefPriceType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTWAPRefPriceType.Location = new System.Drawing.Point(6, 23);
            this.lblTWAPRefPriceType.Name = "lblTWAPRefPriceType";
            this.lblTWAPRefPriceType.Size = new System.Drawing.Size(58, 13);
            this.lblTWAPRefPriceType.TabIndex = 29;
            this.lblTWAPRefPriceType.Text = "Ref Price";
            // 
            // gbStrategy
            // 
            this.gbStrategy.Controls.Add(this.chkNonMandatory);
            this.gbStrategy.Controls.Add(this.gbIcebergMandatory);
            this.gbStrategy.Controls.Add(this.gbVWAPNonMandatory);
            this.gbStrategy.Controls.Add(this.gbTWAPNonMandatory);
            this.gbStrategy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbStrategy.Location = new System.Drawing.Point(559, 26);
            this.gbStrategy.Name = "gbStrategy";
            this.gbStrategy.Size = new System.Drawing.Size(236, 433);
            this.gbStrategy.TabIndex = 50;
            this.gbStrategy.TabStop = false;
            this.gbStrategy.Text = "Algo Strategy";
            // 
            // chkNonMandatory
            // 
            this.chkNonMandatory.AutoSize = true;
            this.chkNonMandatory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkNonMandatory.Location = new System.Drawing.Point(7, 104);
            this.chkNonMandatory.Name = "chkNonMandatory";
            this.chkNonMandatory.Size = new System.Drawing.Size(129, 17);
            this.chkNonMandatory.TabIndex = 9;
            this.chkNonMandatory.Text = "Show Non Mandatory";
            this.chkNonMandatory.UseVisualStyleBackColor = true;
            this.chkNonMandatory.CheckedChanged += new System.EventHandler(this.chkNonMandatory_CheckedChanged);
            // 
            // gbIcebergMandatory
            // 
            this.gbIcebergMandatory.Controls.Add(this.gbVWAPMandatory);
            this.gbIcebergMandatory.Controls.Add(this.gbTWAPMandatory);
            this.gbIcebergMandatory.Controls.Add(this.textBox1);
            this.gbIcebergMandatory.Controls.Add(this.lblIcebergMaxDisclosedQty);
            this.gbIcebergMandatory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbIcebergMandatory.Location = new System.Drawing.Point(7, 19);
            this.gbIcebergMandatory.Name = "gbIcebergMandatory";
            this.gbIcebergMandatory.Size = new System.Drawing.Size(223, 50);
            this.gbIcebergMandatory.TabIndex = 182;
            this.gbIcebergMandatory.TabStop = false;
            this.gbIcebergMandatory.Text = "Iceberg Mandatory";
            // 
            // gbVWAPMandatory
            // 
            this.gbVWAPMandatory.Controls.Add(this.txtVWAPSubSliceInterval);
            this.gbVWAPMandatory.Controls.Add(this.txtVWAPSliceInterval);
            this.gbVWAPMandatory.Controls.Add(this.lblVWAPSliceInterval);
            this.gbVWAPMandatory.Controls.Add(this.lblVWAPSubSliceInterval);
            this.gbVWAPMandatory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVWAPMandatory.Location = new System.Drawing.Point(6, 4);
            this.gbVWAPMandatory.Name = "gbVWAPMandatory";
            this.gbVWAPMandatory.Size = new System.Drawing.Size(221, 78);
            this.gbVWAPMandatory.TabIndex = 183;
            this.gbVWAPMandatory.TabStop = false;
            this.gbVWAPMandatory.Text = "VWAP Mandatory";
            // 
            // txtVWAPSubSliceInterval
            // 
            this.txtVWAPSubSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPSubSliceInterval.Location = new System.Drawing.Point(142, 44);
            this.txtVWAPSubSliceInterval.MaxLength = 10;
            this.txtVWAPSubSliceInterval.Name = "txtVWAPSubSliceInterval";
            this.txtVWAPSubSliceInterval.Size = new System.Drawing.Size(73, 21);
            this.txtVWAPSubSliceInterval.TabIndex = 10;
            this.txtVWAPSubSliceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtVWAPSliceInterval
            // 
            this.txtVWAPSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtVWAPSliceInterval.Location = new System.Drawing.Point(142, 15);
            this.txtVWAPSliceInterval.MaxLength = 10;
            this.txtVWAPSliceInterval.Name = "txtVWAPSliceInterval";
            this.txtVWAPSliceInterval.Size = new System.Drawing.Size(73, 21);
            this.txtVWAPSliceInterval.TabIndex = 9;
            this.txtVWAPSliceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVWAPSliceInterval
            // 
            this.lblVWAPSliceInterval.AutoSize = true;
            this.lblVWAPSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPSliceInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPSliceInterval.Location = new System.Drawing.Point(9, 19);
            this.lblVWAPSliceInterval.Name = "lblVWAPSliceInterval";
            this.lblVWAPSliceInterval.Size = new System.Drawing.Size(127, 13);
            this.lblVWAPSliceInterval.TabIndex = 41;
            this.lblVWAPSliceInterval.Text = "Slice Interval (Min) *";
            // 
            // lblVWAPSubSliceInterval
            // 
            this.lblVWAPSubSliceInterval.AutoSize = true;
            this.lblVWAPSubSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVWAPSubSliceInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVWAPSubSliceInterval.Location = new System.Drawing.Point(9, 47);
            this.lblVWAPSubSliceInterval.Name = "lblVWAPSubSliceInterval";
            this.lblVWAPSubSliceInterval.Size = new System.Drawing.Size(126, 13);
            this.lblVWAPSubSliceInterval.TabIndex = 40;
            this.lblVWAPSubSliceInterval.Text = "SubSlice Int. (Sec) *";
            // 
            // gbTWAPMandatory
            // 
            this.gbTWAPMandatory.Controls.Add(this.gbPOVMandatory);
            this.gbTWAPMandatory.Controls.Add(this.txtTWAPSliceInterval);
            this.gbTWAPMandatory.Controls.Add(this.lblTWAPSliceInterval);
            this.gbTWAPMandatory.Location = new System.Drawing.Point(0, 16);
            this.gbTWAPMandatory.Name = "gbTWAPMandatory";
            this.gbTWAPMandatory.Size = new System.Drawing.Size(221, 50);
            this.gbTWAPMandatory.TabIndex = 183;
            this.gbTWAPMandatory.TabStop = false;
            this.gbTWAPMandatory.Text = "TWAP Mandatory";
            // 
            // gbPOVMandatory
            // 
            this.gbPOVMandatory.Controls.Add(this.txtPOVTargetPerVolume);
            this.gbPOVMandatory.Controls.Add(this.lblPOVTargetPerVolume);
            this.gbPOVMandatory.Location = new System.Drawing.Point(9, 16);
            this.gbPOVMandatory.Name = "gbPOVMandatory";
            this.gbPOVMandatory.Size = new System.Drawing.Size(221, 50);
            this.gbPOVMandatory.TabIndex = 183;
            this.gbPOVMandatory.TabStop = false;
            this.gbPOVMandatory.Text = "POV Mandatory";
            // 
            // txtPOVTargetPerVolume
            // 
            this.txtPOVTargetPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPOVTargetPerVolume.Location = new System.Drawing.Point(139, 16);
            this.txtPOVTargetPerVolume.MaxLength = 10;
            this.txtPOVTargetPerVolume.Name = "txtPOVTargetPerVolume";
            this.txtPOVTargetPerVolume.Size = new System.Drawing.Size(73, 21);
            this.txtPOVTargetPerVolume.TabIndex = 10;
            this.txtPOVTargetPerVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPOVTargetPerVolume
            // 
            this.lblPOVTargetPerVolume.AutoSize = true;
            this.lblPOVTargetPerVolume.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPOVTargetPerVolume.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPOVTargetPerVolume.Location = new System.Drawing.Point(6, 19);
            this.lblPOVTargetPerVolume.Name = "lblPOVTargetPerVolume";
            this.lblPOVTargetPerVolume.Size = new System.Drawing.Size(118, 13);
            this.lblPOVTargetPerVolume.TabIndex = 40;
            this.lblPOVTargetPerVolume.Text = "Target % Volume *";
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.textBox1.Location = new System.Drawing.Point(139, 16);
            this.textBox1.MaxLength = 10;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(73, 21);
            this.textBox1.TabIndex = 10;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTWAPSliceInterval
            // 
            this.lblTWAPSliceInterval.AutoSize = true;
            this.lblTWAPSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTWAPSliceInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTWAPSliceInterval.Location = new System.Drawing.Point(6, 19);
            this.lblTWAPSliceInterval.Name = "lblTWAPSliceInterval";
            this.lblTWAPSliceInterval.Size = new System.Drawing.Size(133, 13);
            this.lblTWAPSliceInterval.TabIndex = 40;
            this.lblTWAPSliceInterval.Text = "Slice Interval. (Sec) *";
            // 
            // txtTWAPSliceInterval
            // 
            this.txtTWAPSliceInterval.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTWAPSliceInterval.Location = new System.Drawing.Point(139, 16);
            this.txtTWAPSliceInterval.MaxLength = 10;
            this.txtTWAPSliceInterval.Name = "txtTWAPSliceInterval";
            this.txtTWAPSliceInterval.Size = new System.Drawing.Size(73, 21);
            this.txtTWAPSliceInterval.TabIndex = 8;
            this.txtTWAPSliceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIcebergMaxDisclosedQty
            // 
            this.lblIcebergMaxDisclosedQty.AutoSize = true;
            this.lblIcebergMaxDisclosedQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIcebergMaxDisclosedQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIcebergMaxDisclosedQty.Location = new System.Drawing.Point(6, 19);
            this.lblIcebergMaxDisclosedQty.Name = "lblIcebergMaxDisclosedQty";
            this.lblIcebergMaxDisclosedQty.Size = new System.Drawing.Size(123, 13);
            this.lblIcebergMaxDisclosedQty.TabIndex = 40;
            this.lblIcebergMaxDisclosedQty.Text = "Max Disc. Qty (%) *";
            // 
            // lblAlgoSwitch
            // 
            this.lblAlgoSwitch.AutoSize = true;
            this.lblAlgoSwitch.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlgoSwitch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAlgoSwitch.Location = new System.Drawing.Point(337, 9);
            this.lblAlgoSwitch.Name = "lblAlgoSwitch";
            this.lblAlgoSwitch.Size = new System.Drawing.Size(128, 18);
            this.lblAlgoSwitch.TabIndex = 177;
            this.lblAlgoSwitch.Text = "SWITCH ALGO";
            // 
            // btnSend
            // 
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSend.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSend.Location = new System.Drawing.Point(393, 467);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(72, 23);
            this.btnSend.TabIndex = 23;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(471, 467);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // btnCreate
            // 
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCreate.Location = new System.Drawing.Point(315, 467);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(72, 23);
            this.btnCreate.TabIndex = 22;
            this.btnCreate.Text = "Cre&ate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Visible = false;
            // 
            // tmr_Unload
            // 
            this.tmr_Unload.Interval = 15000;
            // 
            // tmr_Waiting
            // 
            this.tmr_Waiting.Interval = 750;
            // 
            // gbSwitch
            // 
            this.gbSwitch.Controls.Add(this.gbSwitchLeg2);
            this.gbSwitch.Controls.Add(this.gbTime);
            this.gbSwitch.Controls.Add(this.gbSwitchLeg1);
            this.gbSwitch.Location = new System.Drawing.Point(0, 26);
            this.gbSwitch.Name = "gbSwitch";
            this.gbSwitch.Size = new System.Drawing.Size(553, 433);
            this.gbSwitch.TabIndex = 183;
            this.gbSwitch.TabStop = false;
            // 
            // gbSwitchLeg2
            // 
            this.gbSwitchLeg2.Controls.Add(this.fpsSwitchLeg2);
            this.gbSwitchLeg2.Location = new System.Drawing.Point(6, 263);
            this.gbSwitchLeg2.Name = "gbSwitchLeg2";
            this.gbSwitchLeg2.Size = new System.Drawing.Size(540, 164);
            this.gbSwitchLeg2.TabIndex = 2;
            this.gbSwitchLeg2.TabStop = false;
            this.gbSwitchLeg2.Text = "Leg2";
            // 
            // fpsSwitchLeg2
            // 
            this.fpsSwitchLeg2.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpsSwitchLeg2.BackColor = System.Drawing.SystemColors.Control;
            this.fpsSwitchLeg2.CausesValidation = false;
            this.fpsSwitchLeg2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsSwitchLeg2.Location = new System.Drawing.Point(14, 14);
            this.fpsSwitchLeg2.Name = "fpsSwitchLeg2";
            this.fpsSwitchLeg2.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpsSwitchLeg2.ScrollBarMaxAlign = false;
            this.fpsSwitchLeg2.ScrollBarShowMax = false;
            this.fpsSwitchLeg2.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpsSwitchLeg2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSwitchLeg2_Sheet});
            this.fpsSwitchLeg2.Size = new System.Drawing.Size(520, 144);
            this.fpsSwitchLeg2.TabIndex = 193;
            this.fpsSwitchLeg2.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsSwitchLeg2_Sheet
            // 
            this.fpsSwitchLeg2_Sheet.Reset();
            this.fpsSwitchLeg2_Sheet.SheetName = "Sheet1";
            // 
            // gbTime
            // 
            this.gbTime.Controls.Add(this.fpsRollOverEndTime);
            this.gbTime.Controls.Add(this.fpsRollOverStartTime);
            this.gbTime.Controls.Add(this.lblStartTime);
            this.gbTime.Controls.Add(this.lblEndTime);
            this.gbTime.Controls.Add(this.chkTime);
            this.gbTime.Location = new System.Drawing.Point(6, 208);
            this.gbTime.Name = "gbTime";
            this.gbTime.Size = new System.Drawing.Size(540, 48);
            this.gbTime.TabIndex = 1;
            this.gbTime.TabStop = false;
            this.gbTime.Text = "Time";
            // 
            // fpsRollOverEndTime
            // 
            this.fpsRollOverEndTime.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpsRollOverEndTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsRollOverEndTime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsRollOverEndTime.Location = new System.Drawing.Point(459, 15);
            this.fpsRollOverEndTime.Name = "fpsRollOverEndTime";
            this.fpsRollOverEndTime.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsEndTime_Sheet});
            this.fpsRollOverEndTime.Size = new System.Drawing.Size(75, 21);
            this.fpsRollOverEndTime.TabIndex = 7;
            this.fpsRollOverEndTime.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            this.fpsRollOverEndTime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsEndTime_Sheet
            // 
            this.fpsEndTime_Sheet.Reset();
            this.fpsEndTime_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsEndTime_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsEndTime_Sheet.ColumnCount = 1;
            this.fpsEndTime_Sheet.RowCount = 1;
            dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
            dateTimeCellType1.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateTimeCellType1.DateDefault = new System.DateTime(2011, 3, 9, 12, 13, 58, 210);
            dateTimeCellType1.MaximumTime = System.TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType1.TimeDefault = new System.DateTime(2011, 3, 9, 12, 13, 58, 210);
            this.fpsEndTime_Sheet.Cells.Get(0, 0).CellType = dateTimeCellType1;
            this.fpsEndTime_Sheet.ColumnHeader.Visible = false;
            this.fpsEndTime_Sheet.Columns.Default.Width = 90F;
            this.fpsEndTime_Sheet.RowHeader.Visible = false;
            this.fpsEndTime_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpsEndTime_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpsRollOverStartTime
            // 
            this.fpsRollOverStartTime.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpsRollOverStartTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsRollOverStartTime.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsRollOverStartTime.Location = new System.Drawing.Point(249, 15);
            this.fpsRollOverStartTime.Name = "fpsRollOverStartTime";
            this.fpsRollOverStartTime.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsStartTime_Sheet});
            this.fpsRollOverStartTime.Size = new System.Drawing.Size(67, 21);
            this.fpsRollOverStartTime.TabIndex = 6;
            this.fpsRollOverStartTime.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            this.fpsRollOverStartTime.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsStartTime_Sheet
            // 
            this.fpsStartTime_Sheet.Reset();
            this.fpsStartTime_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsStartTime_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsStartTime_Sheet.ColumnCount = 1;
            this.fpsStartTime_Sheet.RowCount = 1;
            dateTimeCellType2.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType2.Calendar")));
            dateTimeCellType2.CalendarSurroundingDaysColor = System.Drawing.SystemColors.GrayText;
            dateTimeCellType2.DateDefault = new System.DateTime(2011, 3, 9, 12, 13, 58, 210);
            dateTimeCellType2.MaximumTime = System.TimeSpan.Parse("23:59:59.9999999");
            dateTimeCellType2.TimeDefault = new System.DateTime(2011, 3, 9, 12, 13, 58, 210);
            this.fpsStartTime_Sheet.Cells.Get(0, 0).CellType = dateTimeCellType2;
            this.fpsStartTime_Sheet.ColumnHeader.Visible = false;
            this.fpsStartTime_Sheet.Columns.Default.Width = 90F;
            this.fpsStartTime_Sheet.RowHeader.Visible = false;
            this.fpsStartTime_Sheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpsStartTime_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStartTime.Location = new System.Drawing.Point(110, 20);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(144, 13);
            this.lblStartTime.TabIndex = 191;
            this.lblStartTime.Text = "Start Time(HH:MM:SS)*";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEndTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEndTime.Location = new System.Drawing.Point(321, 19);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(137, 13);
            this.lblEndTime.TabIndex = 190;
            this.lblEndTime.Text = "End Time(HH:MM:SS)*";
            // 
            // chkTime
            // 
            this.chkTime.AutoSize = true;
            this.chkTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTime.Location = new System.Drawing.Point(5, 18);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(108, 17);
            this.chkTime.TabIndex = 5;
            this.chkTime.Text = "Use Current Time";
            this.chkTime.UseVisualStyleBackColor = true;
            // 
            // gbSwitchLeg1
            // 
            this.gbSwitchLeg1.Controls.Add(this.fpsSwitchLeg1);
            this.gbSwitchLeg1.Controls.Add(this.lblQtyCap);
            this.gbSwitchLeg1.Controls.Add(this.txtCharges);
            this.gbSwitchLeg1.Controls.Add(this.txtQtyCap);
            this.gbSwitchLeg1.Controls.Add(this.lblCharges);
            this.gbSwitchLeg1.Controls.Add(this.cboStrategy);
            this.gbSwitchLeg1.Controls.Add(this.lblStrategy);
            this.gbSwitchLeg1.Controls.Add(this.cboBuySell);
            this.gbSwitchLeg1.Location = new System.Drawing.Point(6, 19);
            this.gbSwitchLeg1.Name = "gbSwitchLeg1";
            this.gbSwitchLeg1.Size = new System.Drawing.Size(540, 183);
            this.gbSwitchLeg1.TabIndex = 0;
            this.gbSwitchLeg1.TabStop = false;
            this.gbSwitchLeg1.Text = "Leg1";
            // 
            // fpsSwitchLeg1
            // 
            this.fpsSwitchLeg1.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoOrderCreator_gbPOVMandatory;
            this.fpsSwitchLeg1.BackColor = System.Drawing.SystemColors.Control;
            this.fpsSwitchLeg1.CausesValidation = false;
            this.fpsSwitchLeg1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsSwitchLeg1.Location = new System.Drawing.Point(14, 19);
            this.fpsSwitchLeg1.Name = "fpsSwitchLeg1";
            this.fpsSwitchLeg1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpsSwitchLeg1.ScrollBarMaxAlign = false;
            this.fpsSwitchLeg1.ScrollBarShowMax = false;
            this.fpsSwitchLeg1.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpsSwitchLeg1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSwitchLeg1_Sheet});
            this.fpsSwitchLeg1.Size = new System.Drawing.Size(520, 132);
            this.fpsSwitchLeg1.TabIndex = 193;
            this.fpsSwitchLeg1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsSwitchLeg1_Sheet
            // 
            this.fpsSwitchLeg1_Sheet.Reset();
            this.fpsSwitchLeg1_Sheet.SheetName = "Sheet1";
            // 
            // lblQtyCap
            // 
            this.lblQtyCap.AutoSize = true;
            this.lblQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtyCap.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQtyCap.Location = new System.Drawing.Point(207, 162);
            this.lblQtyCap.Name = "lblQtyCap";
            this.lblQtyCap.Size = new System.Drawing.Size(103, 13);
            this.lblQtyCap.TabIndex = 71;
            this.lblQtyCap.Text = "Value Cap (%) *";
            // 
            // txtCharges
            // 
            this.txtCharges.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCharges.Location = new System.Drawing.Point(480, 158);
            this.txtCharges.MaxLength = 10;
            this.txtCharges.Name = "txtCharges";
            this.txtCharges.Size = new System.Drawing.Size(55, 21);
            this.txtCharges.TabIndex = 4;
            this.txtCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtQtyCap
            // 
            this.txtQtyCap.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtQtyCap.Location = new System.Drawing.Point(309, 159);
            this.txtQtyCap.MaxLength = 10;
            this.txtQtyCap.Name = "txtQtyCap";
            this.txtQtyCap.Size = new System.Drawing.Size(59, 21);
            this.txtQtyCap.TabIndex = 3;
            this.txtQtyCap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCharges
            // 
            this.lblCharges.AutoSize = true;
            this.lblCharges.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharges.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCharges.Location = new System.Drawing.Point(371, 162);
            this.lblCharges.Name = "lblCharges";
            this.lblCharges.Size = new System.Drawing.Size(103, 13);
            this.lblCharges.TabIndex = 70;
            this.lblCharges.Text = "Charges (BPS) *";
            // 
            // cboStrategy
            // 
            this.cboStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStrategy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboStrategy.FormattingEnabled = true;
            this.cboStrategy.Location = new System.Drawing.Point(140, 159);
            this.cboStrategy.Name = "cboStrategy";
            this.cboStrategy.Size = new System.Drawing.Size(61, 21);
            this.cboStrategy.TabIndex = 2;
            this.cboStrategy.SelectedIndexChanged += new System.EventHandler(this.cboStrategy_SelectedIndexChanged);
            // 
            // lblStrategy
            // 
            this.lblStrategy.AutoSize = true;
            this.lblStrategy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrategy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStrategy.Location = new System.Drawing.Point(73, 162);
            this.lblStrategy.Name = "lblStrategy";
            this.lblStrategy.Size = new System.Drawing.Size(67, 13);
            this.lblStrategy.TabIndex = 39;
            this.lblStrategy.Text = "Strategy *";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(5, 159);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(62, 21);
            this.cboBuySell.TabIndex = 1;
            // 
            // frmAlgoSwitch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 493);
            this.Controls.Add(this.gbSwitch);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.lblAlgoSwitch);
            this.Controls.Add(this.gbStrategy);
            this.Name = "frmAlgoSwitch";
            this.Text = "frmAlgoSwitch";
            this.Activated += new System.EventHandler(this.frmAlgoSwitch_Activated);
            this.gbVWAPNonMandatory.ResumeLayout(false);
            this.gbVWAPNonMandatory.PerformLayout();
            this.gbPOVNonMandatory.ResumeLayout(false);
            this.gbPOVNonMandatory.PerformLayout();
            this.gbIcebergNonMandatory.ResumeLayout(false);
            this.gbIcebergNonMandatory.PerformLayout();
            this.gbTWAPNonMandatory.ResumeLayout(false);
            this.gbTWAPNonMandatory.PerformLayout();
            this.gbStrategy.ResumeLayout(false);
            this.gbStrategy.PerformLayout();
            this.gbIcebergMandatory.ResumeLayout(false);
            this.gbIcebergMandatory.PerformLayout();
            this.gbVWAPMandatory.ResumeLayout(false);
            this.gbVWAPMandatory.PerformLayout();
            this.gbTWAPMandatory.ResumeLayout(false);
            this.gbTWAPMandatory.PerformLayout();
            this.gbPOVMandatory.ResumeLayout(false);
            this.gbPOVMandatory.PerformLayout();
            this.gbSwitch.ResumeLayout(false);
            this.gbSwitchLeg2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg2_Sheet)).EndInit();
            this.gbTime.ResumeLayout(false);
            this.gbTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsRollOverEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsEndTime_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsRollOverStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsStartTime_Sheet)).EndInit();
            this.gbSwitchLeg1.ResumeLayout(false);
            this.gbSwitchLeg1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSwitchLeg1_Sheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

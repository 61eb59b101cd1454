using System;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {

        //variables
        string strSymbol = "";
        string _strAlgoType;
        string _strToken = "";

        AccountControlEx _actLastClient;
        AccountControlEx _actLastPro;
        AccountControlEx _lsatBroker;

        public string SetfrmBulkAlgoToken
        {
            get { return _strToken; }
        }

        #region CONSTRUCTOR
        public frmBulkAlgoOrderCreater(string strAlgoType, string strToken)
        {


            _strAlgoType = strAlgoType;
            _strToken = strToken;
            InitializeComponent();

            string strClientID;
            if (_strAlgoType == "VWAP")
            {
                // For VWAP the token itself is used as the client ID. Other types look it up in
                // the client-account token table.
                strClientID = _strToken;
            }
            else
            {
                strClientID = CommonFunctions.GetID(TokenTable.tokenClientAccountTable, _strToken);
            }
            // Defaults are loaded before the group boxes are toggled. FillCombo reads the exchange
            // through _strToken, which is set above.
            ReInitializeControls(strClientID, _strAlgoType);

            lblAlgoOrderCreator.Text = strAlgoType + " ORDER CREATOR";

            if (_strAlgoType == "POV")
            {
                gbPOVMandatory.Visible = true;
                gbPOVMandatory.Enabled = true;
                gbTWAPMandatory.Visible = false;
                gbTWAPNonMandatory.Visible = false;
                gbIcebergNonMandatory.Visible = false;
                gbVWAPNonMandatory.Visible = false;
            }
            else if (_strAlgoType == "ICEBERG")
            {
                gbIcebergMandatory.Visible = true;
                gbIcebergMandatory.Enabled = true;
                gbTWAPMandatory.Visible = false;
                gbTWAPNonMandatory.Visible = false;
                gbPOVNonMandatory.Visible = false;
                gbVWAPNonMandatory.Visible = false;
            }
            else if (_strAlgoType == "VWAP")
            {

                gbVWAPNonMandatory.Visible = true;
                gbVWAPNonMandatory.Enabled = true;
                gbTWAPMandatory.Visible = false;
                gbTWAPNonMandatory.Visible = false;
                gbPOVNonMandatory.Visible = false;
                gbIcebergNonMandatory.Visible = false;

            }
            else
            {
                gbTWAPMandatory.Visible = true;
                gbTWAPMandatory.Enabled = true;
                gbPOVMandatory.Visible = false;
                gbIcebergNonMandatory.Visible = false;
                gbPOVNonMandatory.Visible = false;
                gbVWAPNonMandatory.Visible = false;
            }
            if (_strAlgoType == "VWAP")
            {
                // The VWAP start is set 6 seconds ahead and the end to the last settlement time.
                // Both depend on the clock at the moment the form is built.
                dtStartTime.Value = DateTime.Now.AddSeconds(6);
                dtEndTime.Value = Convert.ToDateTime(CommonFunctions.GetTimeForLastSettlement());
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new Panel();
            gbIcebergMandatory = new GroupBox();
            lblICEBERGBulkTrdQtyToBeExcluded = new Label();
            txtIcebergMaxOrderQtyPer = new TextBox();
            txtICEBERGBulkTrdQtyToBeExcluded = new TextBox();
            lblIcebergMaxDisclosedQty = new Label();
            gbTime = new GroupBox();
            dtEndTime = new DateTimePickerEx();
            dtStartTime = new DateTimePickerEx();
            chkRollOverTime = new CheckBox();
            lblStartTime = new Label();
            lblEndTime = new Label();
            fpsErrorReport = new FarPoint.Win.Spread.FpSpread();
            fpsErrorReport_Sheet = new FarPoint.Win.Spread.SheetView();
            btnSend = new Button();
            btnCancel = new Button();
            btnCreate = new Button();
            gbTWAPMandatory = new GroupBox();
            txtTWAPBulkTrdQtyToBeExcluded = new TextBox();
            lblTwapBulkTrdQtyToBeExcluded = new Label();
            txtTWAPSliceInterval = new TextBox();
            lblTWAPSliceInterval = new Label();
            txtBSE = new TextBox();
            txtNSE = new TextBox();
            chkNonMandatory = new CheckBox();
            lblErrorMsg = new Label();
            lblNSE = new Label();
            lblBSE = new Label();
            gbPOVMandatory = new GroupBox();
            txtPOVTargetPerVolume = new TextBox();
            lblPOVTargetPerVolume = new Label();
            lblPOVBulkTrdQtyToBeExcluded = new Label();
            txtPOVBulkTrdQtyToBeExcluded = new TextBox();
            gbTWAPNonMandatory = new GroupBox();
            cboTWAPVolAtExch = new ComboBox();
            lblTWAPVolAtExch = new Label();
            lblTWAPMktProtPct = new Label();
            txtTWAPMktProtPct = new TextBox();
            txtTWAPMaxPerVolume = new TextBox();
            lblTWAPMaxPerVolume = new Label();
            txtTWAPAggressionMonitoringInterval = new TextBox();
            lblTWAPAggressionMonitoringInterval = new Label();
            label4 = new Label();
            cboTWAPRefPriceLevel = new ComboBox();
            txtTWAPRandomness = new TextBox();
            txtTWAPTickSize = new TextBox();
            lblRefPriceLevel = new Label();
            txtTWAPMaxOrderQtyPer = new TextBox();
            lblTWAPMaxOrderQty = new Label();
            cboTWAPRefPriceType = new ComboBox();
            lblTWAPRefPriceType = new Label();
            chkTWAPRandomness = new CheckBox();
            lblTWAPTickSize = new Label();
            gbIcebergNonMandatory = new GroupBox();
            cboIcebergVolAtExch = new ComboBox();
            lblIcebergVolAtExch = new Label();
            lblIcebergMktProtPct = new Label();
            txtIcebergMktProtPct = new TextBox();
            chkIcebergRandomnessFlag = new CheckBox();
            lblIcebergMaxPerVolume = new Label();
            txtIcebergMaxPerVolume = new TextBox();
            label5 = new Label();
            cboIcebergRefPriceLevel = new ComboBox();
            txtIcebergTicksize = new TextBox();
            lblIcebergRefPriceLevel = new Label();
            txtIcebergSliceInterval = new TextBox();
            lblIcebergSliceInterval = new Label();
            txtIcebergMinDisclosedQty = new TextBox();
            lblIcebergMinDisclosedQty = new Label();
            cboIcebergRefPriceType = new ComboBox();
            lblIcebergRefPriceType = new Label();
            lblIcebergTickSize = new Label();
            txtIcebergAggressionMonitoringInterval = new TextBox();
            lblIcebergAggressionMonitoringInterval = new Label();
            gbPOVNonMandatory = new GroupBox();
            txtPOVRandomness = new TextBox();
            lblPOVMktProtPct = new Label();
            txtPOVMktProtPct = new TextBox();
            cboPOVVolAtExch = new ComboBox();
            lblPOVVolAtExch = new Label();
            lblPOVAggressiveness = new Label();
            lblPOVAggressionMonitoringInterval = new Label();
            txtPOVAggressionMonitoringInterval = new TextBox();
            lblROTickSize = new Label();
            cboPOVRefPriceLevel = new ComboBox();
            txtPOVTickSize = new TextBox();
            lblPOVAgressivenessLevel = new Label();
            txtPOVSliceInterval = new TextBox();
            txtPOVMaxOrderQty = new TextBox();
            lblPOVMaxOrderQty = new Label();
            cboPOVAggressiveness = new ComboBox();
            lblPOVSliceInterval = new Label();
            chkPOVRandomness = new CheckBox();
            lblPOVTickSize = new Label();
            gbVWAPNonMandatory = new GroupBox();
            lblVWAPMaxOrderQty = new Label();
            cboVWAPAggressiveness = new ComboBox();
            lblVWAPAggressiveness = new Label();
            cboVWAPRefPriceLevel = new ComboBox();
            lblVWAPRefPriceLevel = new Label();
            txtVWAPAggressionMonitoringInterval = new TextBox();
            txtVWAPTickSize = new TextBox();
            lblVWAPTickSize = new Label();
            txtVWAPMaxPerVolume = new TextBox();
            cboTargetVWAP = new ComboBox();
            label14 = new Label();
            chkVWAPQtyRandomness = new CheckBox();
            txtVWAPQtyRandomness = new TextBox();
            chkVWAPTimeRandomness = new CheckBox();
            txtVWAPTimeRandomness = new TextBox();
            lblVWAPAggressionMonitoringInterval = new Label();
            txtTargetVWAP = new TextBox();
            lblTargetVWAP = new Label();
            txtVWAPMaxOrderQty = new TextBox();
            lblVWAPMaxPerVolume = new Label();
            lblTargetVWAPPrice = new Label();
            gbVWAPMandatory = new GroupBox();
            txtVWAPSubSliceInterval = new TextBox();
            txtVWAPSliceInterval = new TextBox();
            lblVWAPSliceInterval = new Label();
            lblVWAPSubSliceInterval = new Label();
            lblAlgoOrderCreator = new Label();
            tmr_Unload = new System.Windows.Forms.Timer(components);
            panel1.SuspendLayout();
            gbIcebergMandatory.SuspendLayout();
            gbTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)fpsErrorReport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fpsErrorReport_Sheet).BeginInit();
            gbTWAPMandatory.SuspendLayout();
            gbPOVMandatory.SuspendLayout();
            gbTWAPNonMandatory.SuspendLayout();
            gbIcebergNonMandatory.SuspendLayout();
            gbPOVNonMandatory.SuspendLayout();
            gbVWAPNonMandatory.SuspendLayout();
            gbVWAPMandatory.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(gbIcebergMandatory);
            panel1.Controls.Add(gbTime);
            panel1.Controls.Add(fpsErrorReport);
            panel1.Controls.Add(btnSend);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnCreate);
            panel1.Controls.Add(gbTWAPMandatory);
            panel1.Controls.Add(txtBSE);
            panel1.Controls.Add(txtNSE);
            panel1.Controls.Add(chkNonMandatory);
            panel1.Controls.Add(lblErrorMsg);
            panel1.Controls.Add(lblNSE);
            panel1.Controls.Add(lblBSE);
            panel1.Controls.Add(gbPOVMandatory);
            panel1.Controls.Add(gbTWAPNonMandatory);
            panel1.Controls.Add(gbIcebergNonMandatory);
            panel1.Controls.Add(gbPOVNonMandatory);
            panel1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            panel1.Location = new Point(2, 25);
            panel1.Name = "panel1";
            panel1.Size = new Size(481, 429);
            panel1.TabIndex = 0;
            panel1.MouseMove += new MouseEventHandler(panel1_MouseMove);
            // gbIcebergMandatory
            gbIcebergMandatory.Controls.Add(lblICEBERGBulkTrdQtyToBeExcluded);
            gbIcebergMandatory.Controls.Add(txtIcebergMaxOrderQtyPer);
            gbIcebergMandatory.Controls.Add(txtICEBERGBulkTrdQtyToBeExcluded);
            gbIcebergMandatory.Controls.Add(lblIcebergMaxDisclosedQty);
            gbIcebergMandatory.Enabled = false;
            gbIcebergMandatory.Location = new Point(5, 5);
            gbIcebergMandatory.Name = "gbIcebergMandatory";
            gbIcebergMandatory.Size = new Size(240, 68);
            gbIcebergMandatory.TabIndex = 1;
            gbIcebergMandatory.TabStop = false;
            gbIcebergMandatory.Text = "Iceberg Mandatory";
            gbIcebergMandatory.Visible = false;
            // lblICEBERGBulkTrdQtyToBeExcluded
            lblICEBERGBulkTrdQtyToBeExcluded.Location = new Point(10, 35);
            lblICEBERGBulkTrdQtyToBeExcluded.Name = "lblICEBERGBulkTrdQtyToBeExcluded";
            lblICEBERGBulkTrdQtyToBeExcluded.Size = new Size(133, 26);
            lblICEBERGBulkTrdQtyToBeExcluded.TabIndex = 44;
            lblICEBERGBulkTrdQtyToBeExcluded.Text = "Bulk Traded Qty to be Excluded";
            // txtIcebergMaxOrderQtyPer
            txtIcebergMaxOrderQtyPer.Font = new Font("Verdana", 8.25f);
            txtIcebergMaxOrderQtyPer.Location = new Point(150, 14);
            txtIcebergMaxOrderQtyPer.MaxLength = 10;
            txtIcebergMaxOrderQtyPer.Name = "txtIcebergMaxOrderQtyPer";
            txtIcebergMaxOrderQtyPer.Size = new Size(84, 21);
            txtIcebergMaxOrderQtyPer.TabIndex = 2;
            txtIcebergMaxOrderQtyPer.TextAlign = HorizontalAlignment.Right;
            txtIcebergMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(txtIcebergMaxOrderQtyPer_KeyPress);
            txtIcebergMaxOrderQtyPer.Enter += new EventHandler(txtIcebergMaxOrderQtyPer_Enter);
            // txtICEBERGBulkTrdQtyToBeExcluded
            txtICEBERGBulkTrdQtyToBeExcluded.Location = new Point(150, 41);
            txtICEBERGBulkTrdQtyToBeExcluded.Name = "txtICEBERGBulkTrdQtyToBeExcluded";
            txtICEBERGBulkTrdQtyToBeExcluded.Size = new Size(84, 21);
            txtICEBERGBulkTrdQtyToBeExcluded.TabIndex = 3;
            txtICEBERGBulkTrdQtyToBeExcluded.TextAlign = HorizontalAlignment.Right;
            // lblIcebergMaxDisclosedQty
            lblIcebergMaxDisclosedQty.AutoSize = true;
            lblIcebergMaxDisclosedQty.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergMaxDisclosedQty.ImeMode = ImeMode.NoControl;
            lblIcebergMaxDisclosedQty.Location = new Point(10, 17);
            lblIcebergMaxDisclosedQty.Name = "lblIcebergMaxDisclosedQty";
            lblIcebergMaxDisclosedQty.Size = new Size(112, 13);
            lblIcebergMaxDisclosedQty.TabIndex = 40;
            lblIcebergMaxDisclosedQty.Text = "Max Disc. Qty (%)";
            // gbTime
            gbTime.Controls.Add(dtEndTime);
            gbTime.Controls.Add(dtStartTime);
            gbTime.Controls.Add(chkRollOverTime);
            gbTime.Controls.Add(lblStartTime);
            gbTime.Controls.Add(lblEndTime);
            gbTime.Location = new Point(250, 5);
            gbTime.Name = "gbTime";
            gbTime.Size = new Size(225, 105);
            gbTime.TabIndex = 3;
            gbTime.TabStop = false;
            gbTime.Text = "Time";
            // dtEndTime
            dtEndTime.BackColorDisabled = Color.Gainsboro;
            dtEndTime.CustomFormat = "HH:mm:ss";
            dtEndTime.ForeColorDisabled = SystemColors.ControlText;
            dtEndTime.Format = DateTimePickerFormat.Custom;
            dtEndTime.Location = new Point(147, 70);
            dtEndTime.Name = "dtEndTime";
            dtEndTime.ShowUpDown = true;
            dtEndTime.Size = new Size(76, 21);
            dtEndTime.TabIndex = 6;
            dtEndTime.Enter += new EventHandler(dtEndTime_Enter);
            // dtStartTime
            dtStartTime.BackColorDisabled = Color.Gainsboro;
            dtStartTime.CustomFormat = "HH:mm:ss";
            dtStartTime.ForeColorDisabled = SystemColors.ControlText;
            dtStartTime.Format = DateTimePickerFormat.Custom;
            dtStartTime.Location = new Point(147, 40);
            dtStartTime.Name = "dtStartTime";
            dtStartTime.ShowUpDown = true;
            dtStartTime.Size = new Size(76, 21);
            dtStartTime.TabIndex = 5;
            dtStartTime.Enter += new EventHandler(dtStartTime_Enter);
            // chkRollOverTime
            chkRollOverTime.AutoSize = true;
            chkRollOverTime.Location = new Point(6, 17);
            chkRollOverTime.Name = "chkRollOverTime";
            chkRollOverTime.Size = new Size(208, 17);
            chkRollOverTime.TabIndex = 4;
            chkRollOverTime.Text = "Use Current Time as Start Time";
            chkRollOverTime.UseVisualStyleBackColor = true;
            chkRollOverTime.CheckedChanged += new EventHandler(chkRollOverTime_CheckedChanged);
            // lblStartTime
            lblStartTime.AutoSize = true;
            lblStartTime.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStartTime.ImeMode = ImeMode.NoControl;
            lblStartTime.Location = new Point(6, 44);
            lblStartTime.Name = "lblStartTime";
            lblStartTime.Size = new Size(144, 13);
            lblStartTime.TabIndex = 41;
            lblStartTime.Text = "Start Time(HH:MM:SS)*";
            // lblEndTime
            lblEndTime.AutoSize = true;
            lblEndTime.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblEndTime.ImeMode = ImeMode.NoControl;
            lblEndTime.Location = new Point(6, 74);
            lblEndTime.Name = "lblEndTime";
            lblEndTime.Size = new Size(137, 13);
            lblEndTime.TabIndex = 40;
            lblEndTime.Text = "End Time(HH:MM:SS)*";
            // fpsErrorReport
            fpsErrorReport.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String1;
            fpsErrorReport.BackColor = SystemColors.Control;
            fpsErrorReport.BorderStyle = BorderStyle.FixedSingle;
            fpsErrorReport.CausesValidation = false;
            fpsErrorReport.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpsErrorReport.Location = new Point(5, 244);
            fpsErrorReport.Name = "fpsErrorReport";
            fpsErrorReport.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            fpsErrorReport.ScrollBarMaxAlign = false;
            fpsErrorReport.ScrollBarShowMax = false;
            fpsErrorReport.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Vertical;
            fpsErrorReport.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsErrorReport_Sheet });
            fpsErrorReport.Size = new Size(469, 148);
            fpsErrorReport.TabIndex = 19;
            fpsErrorReport.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpsErrorReport.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(fpsErrorReport_CellClick);
            // fpsErrorReport_Sheet
            fpsErrorReport_Sheet.Reset();
            fpsErrorReport_Sheet.SheetName = "Sheet1";
            fpsErrorReport_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            fpsErrorReport_Sheet.RowHeader.Columns.Default.Resizable = false;
            fpsErrorReport_Sheet.Rows.Default.Height = 18f;
            fpsErrorReport_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // btnSend
            btnSend.FlatStyle = FlatStyle.Flat;
            btnSend.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
            btnSend.ImeMode = ImeMode.NoControl;
            btnSend.Location = new Point(329, 398);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(72, 23);
            btnSend.TabIndex = 21;
            btnSend.Text = "&Send";
            btnSend.UseVisualStyleBackColor = true;
            btnSend.Click += new EventHandler(btnSend_Click);
            // btnCancel
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
            btnCancel.ImeMode = ImeMode.NoControl;
            btnCancel.Location = new Point(407, 398);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(67, 23);
            btnCancel.TabIndex = 22;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click_1);
            // btnCreate
            btnCreate.FlatStyle = FlatStyle.Flat;
            btnCreate.Font = new Font("Verdana", 8.25f, FontStyle.Bold);
            btnCreate.ImeMode = ImeMode.NoControl;
            btnCreate.Location = new Point(251, 398);
            btnCreate.Name = "btnCreate";
            btnCreate.Size = new Size(72, 23);
            btnCreate.TabIndex = 20;
            btnCreate.Text = "Cre&ate";
            btnCreate.UseVisualStyleBackColor = true;
            btnCreate.Click += new EventHandler(btnCreate_Click);
            // gbTWAPMandatory
            gbTWAPMandatory.Controls.Add(txtTWAPBulkTrdQtyToBeExcluded);
            gbTWAPMandatory.Controls.Add(lblTwapBulkTrdQtyToBeExcluded);
            gbTWAPMandatory.Controls.Add(txtTWAPSliceInterval);
            gbTWAPMandatory.Controls.Add(lblTWAPSliceInterval);
            gbTWAPMandatory.Location = new Point(5, 5);
            gbTWAPMandatory.Name = "gbTWAPMandatory";
            gbTWAPMandatory.Size = new Size(241, 68);
            gbTWAPMandatory.TabIndex = 1;
            gbTWAPMandatory.TabStop = false;
            gbTWAPMandatory.Text = "TWAP Mandatory";
            // txtTWAPBulkTrdQtyToBeExcluded
            txtTWAPBulkTrdQtyToBeExcluded.Location = new Point(150, 40);
            txtTWAPBulkTrdQtyToBeExcluded.Name = "txtTWAPBulkTrdQtyToBeExcluded";
            txtTWAPBulkTrdQtyToBeExcluded.Size = new Size(84, 21);
            txtTWAPBulkTrdQtyToBeExcluded.TabIndex = 3;
            txtTWAPBulkTrdQtyToBeExcluded.TextAlign = HorizontalAlignment.Right;
            // lblTwapBulkTrdQtyToBeExcluded
            lblTwapBulkTrdQtyToBeExcluded.Location = new Point(10, 35);
            lblTwapBulkTrdQtyToBeExcluded.Name = "lblTwapBulkTrdQtyToBeExcluded";
            lblTwapBulkTrdQtyToBeExcluded.Size = new Size(134, 26);
            lblTwapBulkTrdQtyToBeExcluded.TabIndex = 41;
            lblTwapBulkTrdQtyToBeExcluded.Text = "Bulk Traded Qty to be Excluded";
            // txtTWAPSliceInterval
            txtTWAPSliceInterval.Font = new Font("Verdana", 8.25f);
            txtTWAPSliceInterval.Location = new Point(150, 13);
            txtTWAPSliceInterval.MaxLength = 4;
            txtTWAPSliceInterval.Name = "txtTWAPSliceInterval";
            txtTWAPSliceInterval.Size = new Size(84, 21);
            txtTWAPSliceInterval.TabIndex = 2;
            txtTWAPSliceInterval.TextAlign = HorizontalAlignment.Right;
            txtTWAPSliceInterval.TextChanged += new EventHandler(txtTWAPSliceInterval_TextChanged);
            txtTWAPSliceInterval.Enter += new EventHandler(txtTWAPSliceInterval_Enter);
            // lblTWAPSliceInterval
            lblTWAPSliceInterval.AutoSize = true;
            lblTWAPSliceInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPSliceInterval.ImeMode = ImeMode.NoControl;
            lblTWAPSliceInterval.Location = new Point(10, 16);
            lblTWAPSliceInterval.Name = "lblTWAPSliceInterval";
            lblTWAPSliceInterval.Size = new Size(133, 13);
            lblTWAPSliceInterval.TabIndex = 40;
            lblTWAPSliceInterval.Text = "Slice Interval. (Sec) *";
            // txtBSE
            txtBSE.Font = new Font("Verdana", 8.25f);
            txtBSE.Location = new Point(193, 77);
            txtBSE.MaxLength = 10;
            txtBSE.Name = "txtBSE";
            txtBSE.Size = new Size(51, 21);
            txtBSE.TabIndex = 9;
            txtBSE.TextAlign = HorizontalAlignment.Right;
            txtBSE.KeyPress += new KeyPressEventHandler(txtBSE_KeyPress);
            txtBSE.Enter += new EventHandler(txtBSE_Enter);
            // txtNSE
            txtNSE.Font = new Font("Verdana", 8.25f);
            txtNSE.Location = new Point(137, 77);
            txtNSE.MaxLength = 10;
            txtNSE.Name = "txtNSE";
            txtNSE.Size = new Size(51, 21);
            txtNSE.TabIndex = 8;
            txtNSE.TextAlign = HorizontalAlignment.Right;
            txtNSE.Leave += new EventHandler(txtNSE_Leave);
            txtNSE.KeyPress += new KeyPressEventHandler(txtNSE_KeyPress);
            txtNSE.Enter += new EventHandler(txtNSE_Enter);
            // chkNonMandatory
            chkNonMandatory.AutoSize = true;
            chkNonMandatory.Location = new Point(5, 79);
            chkNonMandatory.Name = "chkNonMandatory";
            chkNonMandatory.Size = new Size(112, 17);
            chkNonMandatory.TabIndex = 7;
            chkNonMandatory.Text = "Non Mandatory";
            chkNonMandatory.UseVisualStyleBackColor = true;
            chkNonMandatory.CheckedChanged += new EventHandler(chkNonMandatory_CheckedChanged);
            // lblErrorMsg
            lblErrorMsg.ForeColor = Color.Red;
            lblErrorMsg.Location = new Point(5, 393);
            lblErrorMsg.Name = "lblErrorMsg";
            lblErrorMsg.Size = new Size(240, 34);
            lblErrorMsg.TabIndex = 194;
            // lblNSE
            lblNSE.AutoSize = true;
            lblNSE.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNSE.ImeMode = ImeMode.NoControl;
            lblNSE.Location = new Point(147, 96);
            lblNSE.Name = "lblNSE";
            lblNSE.Size = new Size(30, 13);
            lblNSE.TabIndex = 189;
            lblNSE.Text = "NSE";
            // lblBSE
            lblBSE.AutoSize = true;
            lblBSE.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblBSE.ImeMode = ImeMode.NoControl;
            lblBSE.Location = new Point(203, 96);
            lblBSE.Name = "lblBSE";
            lblBSE.Size = new Size(30, 13);
            lblBSE.TabIndex = 188;
            lblBSE.Text = "BSE";
            // gbPOVMandatory
            gbPOVMandatory.Controls.Add(txtPOVTargetPerVolume);
            gbPOVMandatory.Controls.Add(lblPOVTargetPerVolume);
            gbPOVMandatory.Controls.Add(lblPOVBulkTrdQtyToBeExcluded);
            gbPOVMandatory.Controls.Add(txtPOVBulkTrdQtyToBeExcluded);
            gbPOVMandatory.Enabled = false;
            gbPOVMandatory.Location = new Point(5, 5);
            gbPOVMandatory.Name = "gbPOVMandatory";
            gbPOVMandatory.Size = new Size(240, 68);
            gbPOVMandatory.TabIndex = 1;
            gbPOVMandatory.TabStop = false;
            gbPOVMandatory.Text = "POV Mandatory";
            gbPOVMandatory.Visible = false;
            // txtPOVTargetPerVolume
            txtPOVTargetPerVolume.Font = new Font("Verdana", 8.25f);
            txtPOVTargetPerVolume.Location = new Point(150, 14);
            txtPOVTargetPerVolume.MaxLength = 10;
            txtPOVTargetPerVolume.Name = "txtPOVTargetPerVolume";
            txtPOVTargetPerVolume.Size = new Size(84, 21);
            txtPOVTargetPerVolume.TabIndex = 1;
            txtPOVTargetPerVolume.TextAlign = HorizontalAlignment.Right;
            // lblPOVTargetPerVolume
            lblPOVTargetPerVolume.AutoSize = true;
            lblPOVTargetPerVolume.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVTargetPerVolume.ImeMode = ImeMode.NoControl;
            lblPOVTargetPerVolume.Location = new Point(10, 17);
            lblPOVTargetPerVolume.Name = "lblPOVTargetPerVolume";
            lblPOVTargetPerVolume.Size = new Size(118, 13);
            lblPOVTargetPerVolume.TabIndex = 40;
            lblPOVTargetPerVolume.Text = "Target % Volume *";
            // lblPOVBulkTrdQtyToBeExcluded
            lblPOVBulkTrdQtyToBeExcluded.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVBulkTrdQtyToBeExcluded.ImeMode = ImeMode.NoControl;
            lblPOVBulkTrdQtyToBeExcluded.Location = new Point(10, 34);
            lblPOVBulkTrdQtyToBeExcluded.Name = "lblPOVBulkTrdQtyToBeExcluded";
            lblPOVBulkTrdQtyToBeExcluded.Size = new Size(134, 26);
            lblPOVBulkTrdQtyToBeExcluded.TabIndex = 41;
            lblPOVBulkTrdQtyToBeExcluded.Text = "Bulk Traded Qty to be Excluded";
            // txtPOVBulkTrdQtyToBeExcluded
            txtPOVBulkTrdQtyToBeExcluded.Font = new Font("Verdana", 8.25f);
            txtPOVBulkTrdQtyToBeExcluded.Location = new Point(150, 41);
            txtPOVBulkTrdQtyToBeExcluded.MaxLength = 10;
            txtPOVBulkTrdQtyToBeExcluded.Name = "txtPOVBulkTrdQtyToBeExcluded";
            txtPOVBulkTrdQtyToBeExcluded.Size = new Size(84, 21);
            txtPOVBulkTrdQtyToBeExcluded.TabIndex = 2;
            txtPOVBulkTrdQtyToBeExcluded.Text = "1";
            txtPOVBulkTrdQtyToBeExcluded.TextAlign = HorizontalAlignment.Right;
            txtPOVBulkTrdQtyToBeExcluded.Enter += new EventHandler(txtPOVBulkTrdQtyToBeExcluded_Enter);
            // gbTWAPNonMandatory
            gbTWAPNonMandatory.Controls.Add(cboTWAPVolAtExch);
            gbTWAPNonMandatory.Controls.Add(lblTWAPVolAtExch);
            gbTWAPNonMandatory.Controls.Add(lblTWAPMktProtPct);
            gbTWAPNonMandatory.Controls.Add(txtTWAPMktProtPct);
            gbTWAPNonMandatory.Controls.Add(txtTWAPMaxPerVolume);
            gbTWAPNonMandatory.Controls.Add(lblTWAPMaxPerVolume);
            gbTWAPNonMandatory.Controls.Add(txtTWAPAggressionMonitoringInterval);
            gbTWAPNonMandatory.Controls.Add(lblTWAPAggressionMonitoringInterval);
            gbTWAPNonMandatory.Controls.Add(label4);
            gbTWAPNonMandatory.Controls.Add(cboTWAPRefPriceLevel);
            gbTWAPNonMandatory.Controls.Add(txtTWAPRandomness);
            gbTWAPNonMandatory.Controls.Add(txtTWAPTickSize);
            gbTWAPNonMandatory.Controls.Add(lblRefPriceLevel);
            gbTWAPNonMandatory.Controls.Add(txtTWAPMaxOrderQtyPer);
            gbTWAPNonMandatory.Controls.Add(lblTWAPMaxOrderQty);
            gbTWAPNonMandatory.Controls.Add(cboTWAPRefPriceType);
            gbTWAPNonMandatory.Controls.Add(lblTWAPRefPriceType);
            gbTWAPNonMandatory.Controls.Add(chkTWAPRandomness);
            gbTWAPNonMandatory.Controls.Add(lblTWAPTickSize);
            gbTWAPNonMandatory.Location = new Point(5, 110);
            gbTWAPNonMandatory.Name = "gbTWAPNonMandatory";
            gbTWAPNonMandatory.Size = new Size(470, 130);
            gbTWAPNonMandatory.TabIndex = 10;
            gbTWAPNonMandatory.TabStop = false;
            gbTWAPNonMandatory.Text = "TWAP Non-Mandatory";
            // cboTWAPVolAtExch
            cboTWAPVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTWAPVolAtExch.FlatStyle = FlatStyle.System;
            cboTWAPVolAtExch.Font = new Font("Verdana", 8.25f);
            cboTWAPVolAtExch.FormattingEnabled = true;
            cboTWAPVolAtExch.Location = new Point(134, 99);
            cboTWAPVolAtExch.Name = "cboTWAPVolAtExch";
            cboTWAPVolAtExch.Size = new Size(90, 21);
            cboTWAPVolAtExch.TabIndex = 17;
            // lblTWAPVolAtExch
            lblTWAPVolAtExch.AutoSize = true;
            lblTWAPVolAtExch.Font = new Font("Verdana", 8.25f);
            lblTWAPVolAtExch.ImeMode = ImeMode.NoControl;
            lblTWAPVolAtExch.Location = new Point(10, 103);
            lblTWAPVolAtExch.Name = "lblTWAPVolAtExch";
            lblTWAPVolAtExch.Size = new Size(114, 13);
            lblTWAPVolAtExch.TabIndex = 101;
            lblTWAPVolAtExch.Text = "Capture Exch. Vol.";
            // lblTWAPMktProtPct
            lblTWAPMktProtPct.AutoSize = true;
            lblTWAPMktProtPct.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPMktProtPct.ImeMode = ImeMode.NoControl;
            lblTWAPMktProtPct.Location = new Point(232, 75);
            lblTWAPMktProtPct.Name = "lblTWAPMktProtPct";
            lblTWAPMktProtPct.Size = new Size(104, 13);
            lblTWAPMktProtPct.TabIndex = 67;
            lblTWAPMktProtPct.Text = "Mkt Protection %";
            // txtTWAPMktProtPct
            txtTWAPMktProtPct.Font = new Font("Verdana", 8.25f);
            txtTWAPMktProtPct.Location = new Point(369, 72);
            txtTWAPMktProtPct.MaxLength = 10;
            txtTWAPMktProtPct.Name = "txtTWAPMktProtPct";
            txtTWAPMktProtPct.Size = new Size(90, 21);
            txtTWAPMktProtPct.TabIndex = 16;
            txtTWAPMktProtPct.TextAlign = HorizontalAlignment.Right;
            txtTWAPMktProtPct.KeyPress += new KeyPressEventHandler(txtTWAPMktProtPct_KeyPress);
            txtTWAPMktProtPct.Enter += new EventHandler(txtTWAPMktProtPct_Enter);
            // txtTWAPMaxPerVolume
            txtTWAPMaxPerVolume.Font = new Font("Verdana", 8.25f);
            txtTWAPMaxPerVolume.Location = new Point(134, 44);
            txtTWAPMaxPerVolume.MaxLength = 10;
            txtTWAPMaxPerVolume.Name = "txtTWAPMaxPerVolume";
            txtTWAPMaxPerVolume.Size = new Size(90, 21);
            txtTWAPMaxPerVolume.TabIndex = 13;
            txtTWAPMaxPerVolume.TextAlign = HorizontalAlignment.Right;
            txtTWAPMaxPerVolume.KeyPress += new KeyPressEventHandler(txtTWAPMaxPerVolume_KeyPress);
            txtTWAPMaxPerVolume.Enter += new EventHandler(txtTWAPMaxPerVolume_Enter);
            // lblTWAPMaxPerVolume
            lblTWAPMaxPerVolume.AutoSize = true;
            lblTWAPMaxPerVolume.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPMaxPerVolume.ImeMode = ImeMode.NoControl;
            lblTWAPMaxPerVolume.Location = new Point(10, 47);
            lblTWAPMaxPerVolume.Name = "lblTWAPMaxPerVolume";
            lblTWAPMaxPerVolume.Size = new Size(93, 13);
            lblTWAPMaxPerVolume.TabIndex = 60;
            lblTWAPMaxPerVolume.Text = "Max % Volume";
            // txtTWAPAggressionMonitoringInterval
            txtTWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f);
            txtTWAPAggressionMonitoringInterval.Location = new Point(134, 72);
            txtTWAPAggressionMonitoringInterval.MaxLength = 4;
            txtTWAPAggressionMonitoringInterval.Name = "txtTWAPAggressionMonitoringInterval";
            txtTWAPAggressionMonitoringInterval.Size = new Size(90, 21);
            txtTWAPAggressionMonitoringInterval.TabIndex = 15;
            txtTWAPAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            txtTWAPAggressionMonitoringInterval.TextChanged += new EventHandler(txtTWAPAggressionMonitoringInterval_TextChanged);
            txtTWAPAggressionMonitoringInterval.Enter += new EventHandler(txtTWAPAggressionMonitoringInterval_Enter);
            // lblTWAPAggressionMonitoringInterval
            lblTWAPAggressionMonitoringInterval.AutoSize = true;
            lblTWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            lblTWAPAggressionMonitoringInterval.Location = new Point(10, 69);
            lblTWAPAggressionMonitoringInterval.Name = "lblTWAPAggressionMonitoringInterval";
            lblTWAPAggressionMonitoringInterval.Size = new Size(112, 26);
            lblTWAPAggressionMonitoringInterval.TabIndex = 47;
            lblTWAPAggressionMonitoringInterval.Text = "Auto Aggression\r\nMonitor Int. (Sec) ";
            // label4
            label4.AutoSize = true;
            label4.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ImeMode = ImeMode.NoControl;
            label4.Location = new Point(119, 105);
            label4.Name = "label4";
            label4.Size = new Size(0, 13);
            label4.TabIndex = 45;
            // cboTWAPRefPriceLevel
            cboTWAPRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTWAPRefPriceLevel.FlatStyle = FlatStyle.System;
            cboTWAPRefPriceLevel.FormattingEnabled = true;
            cboTWAPRefPriceLevel.Location = new Point(369, 19);
            cboTWAPRefPriceLevel.Name = "cboTWAPRefPriceLevel";
            cboTWAPRefPriceLevel.Size = new Size(90, 21);
            cboTWAPRefPriceLevel.TabIndex = 12;
            // txtTWAPRandomness
            txtTWAPRandomness.Font = new Font("Verdana", 8.25f);
            txtTWAPRandomness.Location = new Point(369, 99);
            txtTWAPRandomness.MaxLength = 4;
            txtTWAPRandomness.Name = "txtTWAPRandomness";
            txtTWAPRandomness.Size = new Size(90, 21);
            txtTWAPRandomness.TabIndex = 19;
            txtTWAPRandomness.TextAlign = HorizontalAlignment.Right;
            txtTWAPRandomness.TextChanged += new EventHandler(txtTWAPRandomness_TextChanged);
            txtTWAPRandomness.Enter += new EventHandler(txtTWAPRandomness_Enter);
            // txtTWAPTickSize
            txtTWAPTickSize.Font = new Font("Verdana", 8.25f);
            txtTWAPTickSize.Location = new Point(369, 99);
            txtTWAPTickSize.MaxLength = 10;
            txtTWAPTickSize.Name = "txtTWAPTickSize";
            txtTWAPTickSize.Size = new Size(90, 21);
            txtTWAPTickSize.TabIndex = 10;
            txtTWAPTickSize.TextAlign = HorizontalAlignment.Right;
            txtTWAPTickSize.Visible = false;
            // lblRefPriceLevel
            lblRefPriceLevel.AutoSize = true;
            lblRefPriceLevel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRefPriceLevel.ImeMode = ImeMode.NoControl;
            lblRefPriceLevel.Location = new Point(232, 21);
            lblRefPriceLevel.Name = "lblRefPriceLevel";
            lblRefPriceLevel.Size = new Size(92, 13);
            lblRefPriceLevel.TabIndex = 39;
            lblRefPriceLevel.Text = "Ref Price Level";
            // txtTWAPMaxOrderQtyPer
            txtTWAPMaxOrderQtyPer.Font = new Font("Verdana", 8.25f);
            txtTWAPMaxOrderQtyPer.Location = new Point(369, 45);
            txtTWAPMaxOrderQtyPer.MaxLength = 10;
            txtTWAPMaxOrderQtyPer.Name = "txtTWAPMaxOrderQtyPer";
            txtTWAPMaxOrderQtyPer.Size = new Size(90, 21);
            txtTWAPMaxOrderQtyPer.TabIndex = 14;
            txtTWAPMaxOrderQtyPer.TextAlign = HorizontalAlignment.Right;
            txtTWAPMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(txtTWAPMaxOrderQtyPer_KeyPress);
            txtTWAPMaxOrderQtyPer.Enter += new EventHandler(txtTWAPMaxOrderQtyPer_Enter);
            // lblTWAPMaxOrderQty
            lblTWAPMaxOrderQty.AutoSize = true;
            lblTWAPMaxOrderQty.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPMaxOrderQty.ImeMode = ImeMode.NoControl;
            lblTWAPMaxOrderQty.Location = new Point(232, 48);
            lblTWAPMaxOrderQty.Name = "lblTWAPMaxOrderQty";
            lblTWAPMaxOrderQty.Size = new Size(113, 13);
            lblTWAPMaxOrderQty.TabIndex = 31;
            lblTWAPMaxOrderQty.Text = "Max Order Qty(%)";
            // cboTWAPRefPriceType
            cboTWAPRefPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTWAPRefPriceType.FlatStyle = FlatStyle.System;
            cboTWAPRefPriceType.FormattingEnabled = true;
            cboTWAPRefPriceType.Location = new Point(134, 18);
            cboTWAPRefPriceType.Name = "cboTWAPRefPriceType";
            cboTWAPRefPriceType.Size = new Size(90, 21);
            cboTWAPRefPriceType.TabIndex = 11;
            // lblTWAPRefPriceType
            lblTWAPRefPriceType.AutoSize = true;
            lblTWAPRefPriceType.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPRefPriceType.ImeMode = ImeMode.NoControl;
            lblTWAPRefPriceType.Location = new Point(10, 20);
            lblTWAPRefPriceType.Name = "lblTWAPRefPriceType";
            lblTWAPRefPriceType.Size = new Size(58, 13);
            lblTWAPRefPriceType.TabIndex = 29;
            lblTWAPRefPriceType.Text = "Ref Price";
            // chkTWAPRandomness
            chkTWAPRandomness.AutoSize = true;
            chkTWAPRandomness.Location = new Point(232, 101);
            chkTWAPRandomness.Name = "chkTWAPRandomness";
            chkTWAPRandomness.Size = new Size(134, 17);
            chkTWAPRandomness.TabIndex = 18;
            chkTWAPRandomness.Text = "Randomness (Sec)";
            chkTWAPRandomness.UseVisualStyleBackColor = true;
            chkTWAPRandomness.CheckedChanged += new EventHandler(chkTWAPRandomness_CheckedChanged);
            // lblTWAPTickSize
            lblTWAPTickSize.AutoSize = true;
            lblTWAPTickSize.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTWAPTickSize.ImeMode = ImeMode.NoControl;
            lblTWAPTickSize.Location = new Point(232, 103);
            lblTWAPTickSize.Name = "lblTWAPTickSize";
            lblTWAPTickSize.Size = new Size(58, 13);
            lblTWAPTickSize.TabIndex = 50;
            lblTWAPTickSize.Text = "Tick Size";
            lblTWAPTickSize.Visible = false;
            // gbIcebergNonMandatory
            gbIcebergNonMandatory.Controls.Add(cboIcebergVolAtExch);
            gbIcebergNonMandatory.Controls.Add(lblIcebergVolAtExch);
            gbIcebergNonMandatory.Controls.Add(lblIcebergMktProtPct);
            gbIcebergNonMandatory.Controls.Add(txtIcebergMktProtPct);
            gbIcebergNonMandatory.Controls.Add(chkIcebergRandomnessFlag);
            gbIcebergNonMandatory.Controls.Add(lblIcebergMaxPerVolume);
            gbIcebergNonMandatory.Controls.Add(txtIcebergMaxPerVolume);
            gbIcebergNonMandatory.Controls.Add(label5);
            gbIcebergNonMandatory.Controls.Add(cboIcebergRefPriceLevel);
            gbIcebergNonMandatory.Controls.Add(txtIcebergTicksize);
            gbIcebergNonMandatory.Controls.Add(lblIcebergRefPriceLevel);
            gbIcebergNonMandatory.Controls.Add(txtIcebergSliceInterval);
            gbIcebergNonMandatory.Controls.Add(lblIcebergSliceInterval);
            gbIcebergNonMandatory.Controls.Add(txtIcebergMinDisclosedQty);
            gbIcebergNonMandatory.Controls.Add(lblIcebergMinDisclosedQty);
            gbIcebergNonMandatory.Controls.Add(cboIcebergRefPriceType);
            gbIcebergNonMandatory.Controls.Add(lblIcebergRefPriceType);
            gbIcebergNonMandatory.Controls.Add(lblIcebergTickSize);
            gbIcebergNonMandatory.Controls.Add(txtIcebergAggressionMonitoringInterval);
            gbIcebergNonMandatory.Controls.Add(lblIcebergAggressionMonitoringInterval);
            gbIcebergNonMandatory.Enabled = false;
            gbIcebergNonMandatory.Location = new Point(5, 110);
            gbIcebergNonMandatory.Name = "gbIcebergNonMandatory";
            gbIcebergNonMandatory.Size = new Size(470, 130);
            gbIcebergNonMandatory.TabIndex = 10;
            gbIcebergNonMandatory.TabStop = false;
            gbIcebergNonMandatory.Text = "Iceberg Non-Mandatory";
            gbIcebergNonMandatory.Visible = false;
            // cboIcebergVolAtExch
            cboIcebergVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            cboIcebergVolAtExch.FlatStyle = FlatStyle.System;
            cboIcebergVolAtExch.Font = new Font("Verdana", 8.25f);
            cboIcebergVolAtExch.FormattingEnabled = true;
            cboIcebergVolAtExch.Location = new Point(369, 83);
            cboIcebergVolAtExch.Name = "cboIcebergVolAtExch";
            cboIcebergVolAtExch.Size = new Size(90, 21);
            cboIcebergVolAtExch.TabIndex = 18;
            // lblIcebergVolAtExch
            lblIcebergVolAtExch.AutoSize = true;
            lblIcebergVolAtExch.Font = new Font("Verdana", 8.25f);
            lblIcebergVolAtExch.ImeMode = ImeMode.NoControl;
            lblIcebergVolAtExch.Location = new Point(251, 87);
            lblIcebergVolAtExch.Name = "lblIcebergVolAtExch";
            lblIcebergVolAtExch.Size = new Size(114, 13);
            lblIcebergVolAtExch.TabIndex = 101;
            lblIcebergVolAtExch.Text = "Capture Exch. Vol.";
            // lblIcebergMktProtPct
            lblIcebergMktProtPct.AutoSize = true;
            lblIcebergMktProtPct.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergMktProtPct.ImeMode = ImeMode.NoControl;
            lblIcebergMktProtPct.Location = new Point(10, 86);
            lblIcebergMktProtPct.Name = "lblIcebergMktProtPct";
            lblIcebergMktProtPct.Size = new Size(104, 13);
            lblIcebergMktProtPct.TabIndex = 65;
            lblIcebergMktProtPct.Text = "Mkt Protection %";
            // txtIcebergMktProtPct
            txtIcebergMktProtPct.Font = new Font("Verdana", 8.25f);
            txtIcebergMktProtPct.Location = new Point(149, 83);
            txtIcebergMktProtPct.MaxLength = 10;
            txtIcebergMktProtPct.Name = "txtIcebergMktProtPct";
            txtIcebergMktProtPct.Size = new Size(90, 21);
            txtIcebergMktProtPct.TabIndex = 17;
            txtIcebergMktProtPct.TextAlign = HorizontalAlignment.Right;
            txtIcebergMktProtPct.KeyPress += new KeyPressEventHandler(txtIcebergMktProtPct_KeyPress);
            txtIcebergMktProtPct.Enter += new EventHandler(txtIcebergMktProtPct_Enter);
            // chkIcebergRandomnessFlag
            chkIcebergRandomnessFlag.AutoSize = true;
            chkIcebergRandomnessFlag.Location = new Point(13, 107);
            chkIcebergRandomnessFlag.Name = "chkIcebergRandomnessFlag";
            chkIcebergRandomnessFlag.Size = new Size(123, 17);
            chkIcebergRandomnessFlag.TabIndex = 19;
            chkIcebergRandomnessFlag.Text = "Qty Randomness";
            chkIcebergRandomnessFlag.UseVisualStyleBackColor = true;
            // lblIcebergMaxPerVolume
            lblIcebergMaxPerVolume.AutoSize = true;
            lblIcebergMaxPerVolume.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergMaxPerVolume.ImeMode = ImeMode.NoControl;
            lblIcebergMaxPerVolume.Location = new Point(251, 40);
            lblIcebergMaxPerVolume.Name = "lblIcebergMaxPerVolume";
            lblIcebergMaxPerVolume.Size = new Size(93, 13);
            lblIcebergMaxPerVolume.TabIndex = 61;
            lblIcebergMaxPerVolume.Text = "Max % Volume";
            // txtIcebergMaxPerVolume
            txtIcebergMaxPerVolume.Font = new Font("Verdana", 8.25f);
            txtIcebergMaxPerVolume.Location = new Point(369, 37);
            txtIcebergMaxPerVolume.MaxLength = 10;
            txtIcebergMaxPerVolume.Name = "txtIcebergMaxPerVolume";
            txtIcebergMaxPerVolume.Size = new Size(90, 21);
            txtIcebergMaxPerVolume.TabIndex = 14;
            txtIcebergMaxPerVolume.TextAlign = HorizontalAlignment.Right;
            txtIcebergMaxPerVolume.KeyPress += new KeyPressEventHandler(txtIcebergMaxPerVolume_KeyPress);
            txtIcebergMaxPerVolume.Enter += new EventHandler(txtIcebergMaxPerVolume_Enter);
            // label5
            label5.AutoSize = true;
            label5.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.ImeMode = ImeMode.NoControl;
            label5.Location = new Point(346, 91);
            label5.Name = "label5";
            label5.Size = new Size(0, 13);
            label5.TabIndex = 45;
            // cboIcebergRefPriceLevel
            cboIcebergRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboIcebergRefPriceLevel.FlatStyle = FlatStyle.System;
            cboIcebergRefPriceLevel.FormattingEnabled = true;
            cboIcebergRefPriceLevel.Location = new Point(369, 14);
            cboIcebergRefPriceLevel.Name = "cboIcebergRefPriceLevel";
            cboIcebergRefPriceLevel.Size = new Size(90, 21);
            cboIcebergRefPriceLevel.TabIndex = 12;
            cboIcebergRefPriceLevel.Enter += new EventHandler(cboIcebergRefPriceLevel_Enter);
            // txtIcebergTicksize
            txtIcebergTicksize.Enabled = false;
            txtIcebergTicksize.Font = new Font("Verdana", 8.25f);
            txtIcebergTicksize.Location = new Point(369, 106);
            txtIcebergTicksize.MaxLength = 10;
            txtIcebergTicksize.Name = "txtIcebergTicksize";
            txtIcebergTicksize.Size = new Size(90, 21);
            txtIcebergTicksize.TabIndex = 20;
            txtIcebergTicksize.TextAlign = HorizontalAlignment.Right;
            txtIcebergTicksize.Visible = false;
            txtIcebergTicksize.Leave += new EventHandler(txtIcebergTicksize_Leave);
            txtIcebergTicksize.KeyPress += new KeyPressEventHandler(txtIcebergTicksize_KeyPress);
            txtIcebergTicksize.Enter += new EventHandler(txtIcebergTicksize_Enter);
            // lblIcebergRefPriceLevel
            lblIcebergRefPriceLevel.AutoSize = true;
            lblIcebergRefPriceLevel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergRefPriceLevel.ImeMode = ImeMode.NoControl;
            lblIcebergRefPriceLevel.Location = new Point(251, 17);
            lblIcebergRefPriceLevel.Name = "lblIcebergRefPriceLevel";
            lblIcebergRefPriceLevel.Size = new Size(92, 13);
            lblIcebergRefPriceLevel.TabIndex = 39;
            lblIcebergRefPriceLevel.Text = "Ref Price Level";
            // txtIcebergSliceInterval
            txtIcebergSliceInterval.Font = new Font("Verdana", 8.25f);
            txtIcebergSliceInterval.Location = new Point(149, 37);
            txtIcebergSliceInterval.MaxLength = 10;
            txtIcebergSliceInterval.Name = "txtIcebergSliceInterval";
            txtIcebergSliceInterval.Size = new Size(90, 21);
            txtIcebergSliceInterval.TabIndex = 13;
            txtIcebergSliceInterval.TextAlign = HorizontalAlignment.Right;
            txtIcebergSliceInterval.Enter += new EventHandler(txtIcebergSliceInterval_Enter);
            // lblIcebergSliceInterval
            lblIcebergSliceInterval.AutoSize = true;
            lblIcebergSliceInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergSliceInterval.ImeMode = ImeMode.NoControl;
            lblIcebergSliceInterval.Location = new Point(10, 40);
            lblIcebergSliceInterval.Name = "lblIcebergSliceInterval";
            lblIcebergSliceInterval.Size = new Size(126, 13);
            lblIcebergSliceInterval.TabIndex = 37;
            lblIcebergSliceInterval.Text = "Slice Interval (Sec)  ";
            // txtIcebergMinDisclosedQty
            txtIcebergMinDisclosedQty.Font = new Font("Verdana", 8.25f);
            txtIcebergMinDisclosedQty.Location = new Point(149, 14);
            txtIcebergMinDisclosedQty.MaxLength = 10;
            txtIcebergMinDisclosedQty.Name = "txtIcebergMinDisclosedQty";
            txtIcebergMinDisclosedQty.Size = new Size(90, 21);
            txtIcebergMinDisclosedQty.TabIndex = 11;
            txtIcebergMinDisclosedQty.TextAlign = HorizontalAlignment.Right;
            txtIcebergMinDisclosedQty.TextChanged += new EventHandler(txtIcebergMinDisclosedQty_TextChanged);
            txtIcebergMinDisclosedQty.KeyPress += new KeyPressEventHandler(txtIcebergMinDisclosedQty_KeyPress);
            txtIcebergMinDisclosedQty.Enter += new EventHandler(txtIcebergMinDisclosedQty_Enter);
            // lblIcebergMinDisclosedQty
            lblIcebergMinDisclosedQty.AutoSize = true;
            lblIcebergMinDisclosedQty.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergMinDisclosedQty.ImeMode = ImeMode.NoControl;
            lblIcebergMinDisclosedQty.Location = new Point(10, 17);
            lblIcebergMinDisclosedQty.Name = "lblIcebergMinDisclosedQty";
            lblIcebergMinDisclosedQty.Size = new Size(130, 13);
            lblIcebergMinDisclosedQty.TabIndex = 31;
            lblIcebergMinDisclosedQty.Text = "Min Disclosed Qty(%)";
            // cboIcebergRefPriceType
            cboIcebergRefPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboIcebergRefPriceType.FlatStyle = FlatStyle.System;
            cboIcebergRefPriceType.FormattingEnabled = true;
            cboIcebergRefPriceType.Location = new Point(149, 60);
            cboIcebergRefPriceType.Name = "cboIcebergRefPriceType";
            cboIcebergRefPriceType.Size = new Size(90, 21);
            cboIcebergRefPriceType.TabIndex = 15;
            // lblIcebergRefPriceType
            lblIcebergRefPriceType.AutoSize = true;
            lblIcebergRefPriceType.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergRefPriceType.ImeMode = ImeMode.NoControl;
            lblIcebergRefPriceType.Location = new Point(10, 63);
            lblIcebergRefPriceType.Name = "lblIcebergRefPriceType";
            lblIcebergRefPriceType.Size = new Size(70, 13);
            lblIcebergRefPriceType.TabIndex = 29;
            lblIcebergRefPriceType.Text = "Aggression";
            // lblIcebergTickSize
            lblIcebergTickSize.AutoSize = true;
            lblIcebergTickSize.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergTickSize.ImeMode = ImeMode.NoControl;
            lblIcebergTickSize.Location = new Point(251, 110);
            lblIcebergTickSize.Name = "lblIcebergTickSize";
            lblIcebergTickSize.Size = new Size(58, 13);
            lblIcebergTickSize.TabIndex = 50;
            lblIcebergTickSize.Text = "Tick Size";
            lblIcebergTickSize.Visible = false;
            // txtIcebergAggressionMonitoringInterval
            txtIcebergAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f);
            txtIcebergAggressionMonitoringInterval.Location = new Point(369, 60);
            txtIcebergAggressionMonitoringInterval.MaxLength = 10;
            txtIcebergAggressionMonitoringInterval.Name = "txtIcebergAggressionMonitoringInterval";
            txtIcebergAggressionMonitoringInterval.Size = new Size(90, 21);
            txtIcebergAggressionMonitoringInterval.TabIndex = 16;
            txtIcebergAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            txtIcebergAggressionMonitoringInterval.Enter += new EventHandler(txtIcebergAggressionMonitoringInterval_Enter);
            // lblIcebergAggressionMonitoringInterval
            lblIcebergAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblIcebergAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            lblIcebergAggressionMonitoringInterval.Location = new Point(251, 58);
            lblIcebergAggressionMonitoringInterval.Name = "lblIcebergAggressionMonitoringInterval";
            lblIcebergAggressionMonitoringInterval.Size = new Size(112, 26);
            lblIcebergAggressionMonitoringInterval.TabIndex = 47;
            lblIcebergAggressionMonitoringInterval.Text = "Auto Aggression \r\nMonitor Int. (Sec) ";
            // gbPOVNonMandatory
            gbPOVNonMandatory.Controls.Add(txtPOVRandomness);
            gbPOVNonMandatory.Controls.Add(lblPOVMktProtPct);
            gbPOVNonMandatory.Controls.Add(txtPOVMktProtPct);
            gbPOVNonMandatory.Controls.Add(cboPOVVolAtExch);
            gbPOVNonMandatory.Controls.Add(lblPOVVolAtExch);
            gbPOVNonMandatory.Controls.Add(lblPOVAggressiveness);
            gbPOVNonMandatory.Controls.Add(lblPOVAggressionMonitoringInterval);
            gbPOVNonMandatory.Controls.Add(txtPOVAggressionMonitoringInterval);
            gbPOVNonMandatory.Controls.Add(lblROTickSize);
            gbPOVNonMandatory.Controls.Add(cboPOVRefPriceLevel);
            gbPOVNonMandatory.Controls.Add(txtPOVTickSize);
            gbPOVNonMandatory.Controls.Add(lblPOVAgressivenessLevel);
            gbPOVNonMandatory.Controls.Add(txtPOVSliceInterval);
            gbPOVNonMandatory.Controls.Add(txtPOVMaxOrderQty);
            gbPOVNonMandatory.Controls.Add(lblPOVMaxOrderQty);
            gbPOVNonMandatory.Controls.Add(cboPOVAggressiveness);
            gbPOVNonMandatory.Controls.Add(lblPOVSliceInterval);
            gbPOVNonMandatory.Controls.Add(chkPOVRandomness);
            gbPOVNonMandatory.Controls.Add(lblPOVTickSize);
            gbPOVNonMandatory.Enabled = false;
            gbPOVNonMandatory.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            gbPOVNonMandatory.Location = new Point(5, 110);
            gbPOVNonMandatory.Name = "gbPOVNonMandatory";
            gbPOVNonMandatory.Size = new Size(469, 130);
            gbPOVNonMandatory.TabIndex = 10;
            gbPOVNonMandatory.TabStop = false;
            gbPOVNonMandatory.Text = "POV NonMandatory";
            gbPOVNonMandatory.Visible = false;
            // txtPOVRandomness
            txtPOVRandomness.Font = new Font("Verdana", 8.25f);
            txtPOVRandomness.Location = new Point(369, 97);
            txtPOVRandomness.MaxLength = 10;
            txtPOVRandomness.Name = "txtPOVRandomness";
            txtPOVRandomness.Size = new Size(90, 21);
            txtPOVRandomness.TabIndex = 19;
            txtPOVRandomness.TextAlign = HorizontalAlignment.Right;
            txtPOVRandomness.WordWrap = false;
            txtPOVRandomness.TextChanged += new EventHandler(txtPOVRandomness_TextChanged);
            txtPOVRandomness.Enter += new EventHandler(txtPOVRandomness_Enter);
            // lblPOVMktProtPct
            lblPOVMktProtPct.AutoSize = true;
            lblPOVMktProtPct.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVMktProtPct.ImeMode = ImeMode.NoControl;
            lblPOVMktProtPct.Location = new Point(233, 73);
            lblPOVMktProtPct.Name = "lblPOVMktProtPct";
            lblPOVMktProtPct.Size = new Size(104, 13);
            lblPOVMktProtPct.TabIndex = 103;
            lblPOVMktProtPct.Text = "Mkt Protection %";
            // txtPOVMktProtPct
            txtPOVMktProtPct.Font = new Font("Verdana", 8.25f);
            txtPOVMktProtPct.Location = new Point(369, 70);
            txtPOVMktProtPct.MaxLength = 10;
            txtPOVMktProtPct.Name = "txtPOVMktProtPct";
            txtPOVMktProtPct.Size = new Size(90, 21);
            txtPOVMktProtPct.TabIndex = 16;
            txtPOVMktProtPct.TextAlign = HorizontalAlignment.Right;
            txtPOVMktProtPct.KeyPress += new KeyPressEventHandler(txtPOVMktProtPct_KeyPress);
            txtPOVMktProtPct.Enter += new EventHandler(txtPOVMktProtPct_Enter);
            // cboPOVVolAtExch
            cboPOVVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPOVVolAtExch.FlatStyle = FlatStyle.System;
            cboPOVVolAtExch.Font = new Font("Verdana", 8.25f);
            cboPOVVolAtExch.FormattingEnabled = true;
            cboPOVVolAtExch.Location = new Point(135, 97);
            cboPOVVolAtExch.Name = "cboPOVVolAtExch";
            cboPOVVolAtExch.Size = new Size(90, 21);
            cboPOVVolAtExch.TabIndex = 17;
            // lblPOVVolAtExch
            lblPOVVolAtExch.AutoSize = true;
            lblPOVVolAtExch.Font = new Font("Verdana", 8.25f);
            lblPOVVolAtExch.ImeMode = ImeMode.NoControl;
            lblPOVVolAtExch.Location = new Point(10, 101);
            lblPOVVolAtExch.Name = "lblPOVVolAtExch";
            lblPOVVolAtExch.Size = new Size(114, 13);
            lblPOVVolAtExch.TabIndex = 101;
            lblPOVVolAtExch.Text = "Capture Exch. Vol.";
            // lblPOVAggressiveness
            lblPOVAggressiveness.AutoSize = true;
            lblPOVAggressiveness.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVAggressiveness.ImeMode = ImeMode.NoControl;
            lblPOVAggressiveness.Location = new Point(10, 45);
            lblPOVAggressiveness.Name = "lblPOVAggressiveness";
            lblPOVAggressiveness.Size = new Size(70, 13);
            lblPOVAggressiveness.TabIndex = 29;
            lblPOVAggressiveness.Text = "Aggression";
            // lblPOVAggressionMonitoringInterval
            lblPOVAggressionMonitoringInterval.AutoSize = true;
            lblPOVAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            lblPOVAggressionMonitoringInterval.Location = new Point(10, 68);
            lblPOVAggressionMonitoringInterval.Name = "lblPOVAggressionMonitoringInterval";
            lblPOVAggressionMonitoringInterval.Size = new Size(112, 26);
            lblPOVAggressionMonitoringInterval.TabIndex = 47;
            lblPOVAggressionMonitoringInterval.Text = "Auto Aggression\r\nMonitor Int. (Sec) ";
            // txtPOVAggressionMonitoringInterval
            txtPOVAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f);
            txtPOVAggressionMonitoringInterval.Location = new Point(135, 70);
            txtPOVAggressionMonitoringInterval.MaxLength = 10;
            txtPOVAggressionMonitoringInterval.Name = "txtPOVAggressionMonitoringInterval";
            txtPOVAggressionMonitoringInterval.Size = new Size(90, 21);
            txtPOVAggressionMonitoringInterval.TabIndex = 15;
            txtPOVAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            txtPOVAggressionMonitoringInterval.TextChanged += new EventHandler(txtPOVAggressionMonitoringInterval_TextChanged);
            txtPOVAggressionMonitoringInterval.Enter += new EventHandler(txtPOVAggressionMonitoringInterval_Enter);
            // lblROTickSize
            lblROTickSize.AutoSize = true;
            lblROTickSize.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblROTickSize.ImeMode = ImeMode.NoControl;
            lblROTickSize.Location = new Point(351, 82);
            lblROTickSize.Name = "lblROTickSize";
            lblROTickSize.Size = new Size(0, 13);
            lblROTickSize.TabIndex = 45;
            // cboPOVRefPriceLevel
            cboPOVRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPOVRefPriceLevel.FlatStyle = FlatStyle.System;
            cboPOVRefPriceLevel.FormattingEnabled = true;
            cboPOVRefPriceLevel.Location = new Point(369, 43);
            cboPOVRefPriceLevel.Name = "cboPOVRefPriceLevel";
            cboPOVRefPriceLevel.Size = new Size(90, 21);
            cboPOVRefPriceLevel.TabIndex = 14;
            // txtPOVTickSize
            txtPOVTickSize.Enabled = false;
            txtPOVTickSize.Font = new Font("Verdana", 8.25f);
            txtPOVTickSize.Location = new Point(369, 97);
            txtPOVTickSize.MaxLength = 10;
            txtPOVTickSize.Name = "txtPOVTickSize";
            txtPOVTickSize.Size = new Size(90, 21);
            txtPOVTickSize.TabIndex = 20;
            txtPOVTickSize.TextAlign = HorizontalAlignment.Right;
            txtPOVTickSize.Visible = false;
            txtPOVTickSize.Leave += new EventHandler(txtPOVTickSize_Leave);
            txtPOVTickSize.KeyPress += new KeyPressEventHandler(txtPOVTickSize_KeyPress);
            txtPOVTickSize.Enter += new EventHandler(txtPOVTickSize_Enter);
            // lblPOVAgressivenessLevel
            lblPOVAgressivenessLevel.AutoSize = true;
            lblPOVAgressivenessLevel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVAgressivenessLevel.ImeMode = ImeMode.NoControl;
            lblPOVAgressivenessLevel.Location = new Point(233, 46);
            lblPOVAgressivenessLevel.Name = "lblPOVAgressivenessLevel";
            lblPOVAgressivenessLevel.Size = new Size(92, 13);
            lblPOVAgressivenessLevel.TabIndex = 39;
            lblPOVAgressivenessLevel.Text = "Ref Price Level";
            // txtPOVSliceInterval
            txtPOVSliceInterval.Font = new Font("Verdana", 8.25f);
            txtPOVSliceInterval.Location = new Point(369, 16);
            txtPOVSliceInterval.MaxLength = 10;
            txtPOVSliceInterval.Name = "txtPOVSliceInterval";
            txtPOVSliceInterval.Size = new Size(90, 21);
            txtPOVSliceInterval.TabIndex = 12;
            txtPOVSliceInterval.TextAlign = HorizontalAlignment.Right;
            txtPOVSliceInterval.TextChanged += new EventHandler(txtPOVSliceInterval_TextChanged);
            txtPOVSliceInterval.Enter += new EventHandler(txtPOVSliceInterval_Enter);
            // txtPOVMaxOrderQty
            txtPOVMaxOrderQty.Font = new Font("Verdana", 8.25f);
            txtPOVMaxOrderQty.Location = new Point(135, 16);
            txtPOVMaxOrderQty.MaxLength = 10;
            txtPOVMaxOrderQty.Name = "txtPOVMaxOrderQty";
            txtPOVMaxOrderQty.Size = new Size(90, 21);
            txtPOVMaxOrderQty.TabIndex = 11;
            txtPOVMaxOrderQty.TextAlign = HorizontalAlignment.Right;
            txtPOVMaxOrderQty.KeyPress += new KeyPressEventHandler(txtPOVMaxOrderQty_KeyPress);
            txtPOVMaxOrderQty.Enter += new EventHandler(txtPOVMaxOrderQty_Enter);
            // lblPOVMaxOrderQty
            lblPOVMaxOrderQty.AutoSize = true;
            lblPOVMaxOrderQty.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVMaxOrderQty.ImeMode = ImeMode.NoControl;
            lblPOVMaxOrderQty.Location = new Point(10, 19);
            lblPOVMaxOrderQty.Name = "lblPOVMaxOrderQty";
            lblPOVMaxOrderQty.Size = new Size(113, 13);
            lblPOVMaxOrderQty.TabIndex = 31;
            lblPOVMaxOrderQty.Text = "Max Order Qty(%)";
            // cboPOVAggressiveness
            cboPOVAggressiveness.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPOVAggressiveness.FlatStyle = FlatStyle.System;
            cboPOVAggressiveness.FormattingEnabled = true;
            cboPOVAggressiveness.Location = new Point(135, 43);
            cboPOVAggressiveness.Name = "cboPOVAggressiveness";
            cboPOVAggressiveness.Size = new Size(90, 21);
            cboPOVAggressiveness.TabIndex = 13;
            // lblPOVSliceInterval
            lblPOVSliceInterval.AutoSize = true;
            lblPOVSliceInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVSliceInterval.ImeMode = ImeMode.NoControl;
            lblPOVSliceInterval.Location = new Point(233, 19);
            lblPOVSliceInterval.Name = "lblPOVSliceInterval";
            lblPOVSliceInterval.Size = new Size(118, 13);
            lblPOVSliceInterval.TabIndex = 37;
            lblPOVSliceInterval.Text = "Slice Interval (Sec)";
            // chkPOVRandomness
            chkPOVRandomness.AutoSize = true;
            chkPOVRandomness.Location = new Point(237, 99);
            chkPOVRandomness.Name = "chkPOVRandomness";
            chkPOVRandomness.Size = new Size(134, 17);
            chkPOVRandomness.TabIndex = 18;
            chkPOVRandomness.Text = "Randomness (Sec)";
            chkPOVRandomness.UseVisualStyleBackColor = true;
            chkPOVRandomness.CheckedChanged += new EventHandler(chkPOVRandomness_CheckedChanged);
            // lblPOVTickSize
            lblPOVTickSize.AutoSize = true;
            lblPOVTickSize.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPOVTickSize.ImeMode = ImeMode.NoControl;
            lblPOVTickSize.Location = new Point(249, 101);
            lblPOVTickSize.Name = "lblPOVTickSize";
            lblPOVTickSize.Size = new Size(58, 13);
            lblPOVTickSize.TabIndex = 50;
            lblPOVTickSize.Text = "Tick Size";
            lblPOVTickSize.Visible = false;
            // gbVWAPNonMandatory
            gbVWAPNonMandatory.Controls.Add(lblVWAPMaxOrderQty);
            gbVWAPNonMandatory.Controls.Add(cboVWAPAggressiveness);
            gbVWAPNonMandatory.Controls.Add(lblVWAPAggressiveness);
            gbVWAPNonMandatory.Controls.Add(cboVWAPRefPriceLevel);
            gbVWAPNonMandatory.Controls.Add(lblVWAPRefPriceLevel);
            gbVWAPNonMandatory.Controls.Add(txtVWAPAggressionMonitoringInterval);
            gbVWAPNonMandatory.Controls.Add(txtVWAPTickSize);
            gbVWAPNonMandatory.Controls.Add(lblVWAPTickSize);
            gbVWAPNonMandatory.Controls.Add(txtVWAPMaxPerVolume);
            gbVWAPNonMandatory.Controls.Add(cboTargetVWAP);
            gbVWAPNonMandatory.Controls.Add(label14);
            gbVWAPNonMandatory.Controls.Add(chkVWAPQtyRandomness);
            gbVWAPNonMandatory.Controls.Add(txtVWAPQtyRandomness);
            gbVWAPNonMandatory.Controls.Add(chkVWAPTimeRandomness);
            gbVWAPNonMandatory.Controls.Add(txtVWAPTimeRandomness);
            gbVWAPNonMandatory.Controls.Add(lblVWAPAggressionMonitoringInterval);
            gbVWAPNonMandatory.Controls.Add(txtTargetVWAP);
            gbVWAPNonMandatory.Controls.Add(lblTargetVWAP);
            gbVWAPNonMandatory.Controls.Add(txtVWAPMaxOrderQty);
            gbVWAPNonMandatory.Controls.Add(lblVWAPMaxPerVolume);
            gbVWAPNonMandatory.Controls.Add(lblTargetVWAPPrice);
            gbVWAPNonMandatory.Enabled = false;
            gbVWAPNonMandatory.Location = new Point(496, 30);
            gbVWAPNonMandatory.Name = "gbVWAPNonMandatory";
            gbVWAPNonMandatory.Size = new Size(469, 149);
            gbVWAPNonMandatory.TabIndex = 91;
            gbVWAPNonMandatory.TabStop = false;
            gbVWAPNonMandatory.Text = "VWAP Non-Mandatory";
            gbVWAPNonMandatory.Visible = false;
            // lblVWAPMaxOrderQty
            lblVWAPMaxOrderQty.AutoSize = true;
            lblVWAPMaxOrderQty.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPMaxOrderQty.ImeMode = ImeMode.NoControl;
            lblVWAPMaxOrderQty.Location = new Point(10, 97);
            lblVWAPMaxOrderQty.Name = "lblVWAPMaxOrderQty";
            lblVWAPMaxOrderQty.Size = new Size(117, 13);
            lblVWAPMaxOrderQty.TabIndex = 67;
            lblVWAPMaxOrderQty.Text = "Max Order Qty (%)";
            // cboVWAPAggressiveness
            cboVWAPAggressiveness.DropDownStyle = ComboBoxStyle.DropDownList;
            cboVWAPAggressiveness.FlatStyle = FlatStyle.System;
            cboVWAPAggressiveness.FormattingEnabled = true;
            cboVWAPAggressiveness.Location = new Point(138, 121);
            cboVWAPAggressiveness.Name = "cboVWAPAggressiveness";
            cboVWAPAggressiveness.Size = new Size(90, 21);
            cboVWAPAggressiveness.TabIndex = 29;
            // lblVWAPAggressiveness
            lblVWAPAggressiveness.AutoSize = true;
            lblVWAPAggressiveness.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPAggressiveness.ImeMode = ImeMode.NoControl;
            lblVWAPAggressiveness.Location = new Point(10, 124);
            lblVWAPAggressiveness.Name = "lblVWAPAggressiveness";
            lblVWAPAggressiveness.Size = new Size(70, 13);
            lblVWAPAggressiveness.TabIndex = 66;
            lblVWAPAggressiveness.Text = "Aggression";
            // cboVWAPRefPriceLevel
            cboVWAPRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cboVWAPRefPriceLevel.FlatStyle = FlatStyle.System;
            cboVWAPRefPriceLevel.FormattingEnabled = true;
            cboVWAPRefPriceLevel.Location = new Point(369, 15);
            cboVWAPRefPriceLevel.Name = "cboVWAPRefPriceLevel";
            cboVWAPRefPriceLevel.Size = new Size(90, 21);
            cboVWAPRefPriceLevel.TabIndex = 22;
            cboVWAPRefPriceLevel.Enter += new EventHandler(cboVWAPRefPriceLevel_Enter);
            // lblVWAPRefPriceLevel
            lblVWAPRefPriceLevel.AutoSize = true;
            lblVWAPRefPriceLevel.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPRefPriceLevel.ImeMode = ImeMode.NoControl;
            lblVWAPRefPriceLevel.Location = new Point(231, 18);
            lblVWAPRefPriceLevel.Name = "lblVWAPRefPriceLevel";
            lblVWAPRefPriceLevel.Size = new Size(92, 13);
            lblVWAPRefPriceLevel.TabIndex = 63;
            lblVWAPRefPriceLevel.Text = "Ref Price Level";
            // txtVWAPAggressionMonitoringInterval
            txtVWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f);
            txtVWAPAggressionMonitoringInterval.Location = new Point(369, 42);
            txtVWAPAggressionMonitoringInterval.MaxLength = 10;
            txtVWAPAggressionMonitoringInterval.Name = "txtVWAPAggressionMonitoringInterval";
            txtVWAPAggressionMonitoringInterval.Size = new Size(90, 21);
            txtVWAPAggressionMonitoringInterval.TabIndex = 24;
            txtVWAPAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            txtVWAPAggressionMonitoringInterval.Enter += new EventHandler(txtVWAPAggressionMonitoringInterval_Enter);
            // txtVWAPTickSize
            txtVWAPTickSize.Font = new Font("Verdana", 8.25f);
            txtVWAPTickSize.Location = new Point(369, 69);
            txtVWAPTickSize.MaxLength = 10;
            txtVWAPTickSize.Name = "txtVWAPTickSize";
            txtVWAPTickSize.Size = new Size(90, 21);
            txtVWAPTickSize.TabIndex = 26;
            txtVWAPTickSize.TextAlign = HorizontalAlignment.Right;
            txtVWAPTickSize.Enter += new EventHandler(txtVWAPTickSize_Enter);
            // lblVWAPTickSize
            lblVWAPTickSize.AutoSize = true;
            lblVWAPTickSize.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPTickSize.ImeMode = ImeMode.NoControl;
            lblVWAPTickSize.Location = new Point(231, 72);
            lblVWAPTickSize.Name = "lblVWAPTickSize";
            lblVWAPTickSize.Size = new Size(58, 13);
            lblVWAPTickSize.TabIndex = 61;
            lblVWAPTickSize.Text = "Tick Size";
            // txtVWAPMaxPerVolume
            txtVWAPMaxPerVolume.Font = new Font("Verdana", 8.25f);
            txtVWAPMaxPerVolume.Location = new Point(138, 68);
            txtVWAPMaxPerVolume.MaxLength = 10;
            txtVWAPMaxPerVolume.Name = "txtVWAPMaxPerVolume";
            txtVWAPMaxPerVolume.Size = new Size(90, 21);
            txtVWAPMaxPerVolume.TabIndex = 25;
            txtVWAPMaxPerVolume.TextAlign = HorizontalAlignment.Right;
            txtVWAPMaxPerVolume.Enter += new EventHandler(txtVWAPMaxPerVolume_Enter);
            // cboTargetVWAP
            cboTargetVWAP.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTargetVWAP.FlatStyle = FlatStyle.System;
            cboTargetVWAP.FormattingEnabled = true;
            cboTargetVWAP.Location = new Point(138, 15);
            cboTargetVWAP.Name = "cboTargetVWAP";
            cboTargetVWAP.Size = new Size(90, 21);
            cboTargetVWAP.TabIndex = 21;
            // label14
            label14.AutoSize = true;
            label14.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label14.ImeMode = ImeMode.NoControl;
            label14.Location = new Point(326, 116);
            label14.Name = "label14";
            label14.Size = new Size(0, 13);
            label14.TabIndex = 57;
            // chkVWAPQtyRandomness
            chkVWAPQtyRandomness.AutoSize = true;
            chkVWAPQtyRandomness.Location = new Point(234, 125);
            chkVWAPQtyRandomness.Name = "chkVWAPQtyRandomness";
            chkVWAPQtyRandomness.Size = new Size(107, 17);
            chkVWAPQtyRandomness.TabIndex = 55;
            chkVWAPQtyRandomness.Text = "Qty Randomness";
            chkVWAPQtyRandomness.UseVisualStyleBackColor = true;
            // txtVWAPQtyRandomness
            txtVWAPQtyRandomness.Font = new Font("Verdana", 8.25f);
            txtVWAPQtyRandomness.Location = new Point(369, 123);
            txtVWAPQtyRandomness.MaxLength = 10;
            txtVWAPQtyRandomness.Name = "txtVWAPQtyRandomness";
            txtVWAPQtyRandomness.Size = new Size(90, 21);
            txtVWAPQtyRandomness.TabIndex = 30;
            txtVWAPQtyRandomness.TextAlign = HorizontalAlignment.Right;
            txtVWAPQtyRandomness.Enter += new EventHandler(txtVWAPQtyRandomness_Enter);
            // chkVWAPTimeRandomness
            chkVWAPTimeRandomness.AutoSize = true;
            chkVWAPTimeRandomness.Location = new Point(234, 98);
            chkVWAPTimeRandomness.Name = "chkVWAPTimeRandomness";
            chkVWAPTimeRandomness.Size = new Size(114, 17);
            chkVWAPTimeRandomness.TabIndex = 52;
            chkVWAPTimeRandomness.Text = "Time Randomness";
            chkVWAPTimeRandomness.UseVisualStyleBackColor = true;
            // txtVWAPTimeRandomness
            txtVWAPTimeRandomness.Font = new Font("Verdana", 8.25f);
            txtVWAPTimeRandomness.Location = new Point(369, 96);
            txtVWAPTimeRandomness.MaxLength = 10;
            txtVWAPTimeRandomness.Name = "txtVWAPTimeRandomness";
            txtVWAPTimeRandomness.Size = new Size(90, 21);
            txtVWAPTimeRandomness.TabIndex = 28;
            txtVWAPTimeRandomness.TextAlign = HorizontalAlignment.Right;
            txtVWAPTimeRandomness.Enter += new EventHandler(txtVWAPTimeRandomness_Enter);
            // lblVWAPAggressionMonitoringInterval
            lblVWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            lblVWAPAggressionMonitoringInterval.Location = new Point(231, 39);
            lblVWAPAggressionMonitoringInterval.Name = "lblVWAPAggressionMonitoringInterval";
            lblVWAPAggressionMonitoringInterval.Size = new Size(133, 30);
            lblVWAPAggressionMonitoringInterval.TabIndex = 47;
            lblVWAPAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec) ";
            // txtTargetVWAP
            txtTargetVWAP.Font = new Font("Verdana", 8.25f);
            txtTargetVWAP.Location = new Point(138, 42);
            txtTargetVWAP.MaxLength = 10;
            txtTargetVWAP.Name = "txtTargetVWAP";
            txtTargetVWAP.Size = new Size(90, 21);
            txtTargetVWAP.TabIndex = 23;
            txtTargetVWAP.TextAlign = HorizontalAlignment.Right;
            txtTargetVWAP.Enter += new EventHandler(txtTargetVWAP_Enter);
            // lblTargetVWAP
            lblTargetVWAP.AutoSize = true;
            lblTargetVWAP.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTargetVWAP.ImeMode = ImeMode.NoControl;
            lblTargetVWAP.Location = new Point(10, 18);
            lblTargetVWAP.Name = "lblTargetVWAP";
            lblTargetVWAP.Size = new Size(90, 13);
            lblTargetVWAP.TabIndex = 37;
            lblTargetVWAP.Text = "Target VWAP  ";
            // txtVWAPMaxOrderQty
            txtVWAPMaxOrderQty.Font = new Font("Verdana", 8.25f);
            txtVWAPMaxOrderQty.Location = new Point(138, 94);
            txtVWAPMaxOrderQty.MaxLength = 10;
            txtVWAPMaxOrderQty.Name = "txtVWAPMaxOrderQty";
            txtVWAPMaxOrderQty.Size = new Size(90, 21);
            txtVWAPMaxOrderQty.TabIndex = 27;
            txtVWAPMaxOrderQty.TextAlign = HorizontalAlignment.Right;
            txtVWAPMaxOrderQty.Enter += new EventHandler(txtVWAPMaxOrderQty_Enter);
            // lblVWAPMaxPerVolume
            lblVWAPMaxPerVolume.AutoSize = true;
            lblVWAPMaxPerVolume.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPMaxPerVolume.ImeMode = ImeMode.NoControl;
            lblVWAPMaxPerVolume.Location = new Point(10, 71);
            lblVWAPMaxPerVolume.Name = "lblVWAPMaxPerVolume";
            lblVWAPMaxPerVolume.Size = new Size(93, 13);
            lblVWAPMaxPerVolume.TabIndex = 31;
            lblVWAPMaxPerVolume.Text = "Max % Volume";
            // lblTargetVWAPPrice
            lblTargetVWAPPrice.AutoSize = true;
            lblTargetVWAPPrice.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTargetVWAPPrice.ImeMode = ImeMode.NoControl;
            lblTargetVWAPPrice.Location = new Point(10, 45);
            lblTargetVWAPPrice.Name = "lblTargetVWAPPrice";
            lblTargetVWAPPrice.Size = new Size(114, 13);
            lblTargetVWAPPrice.TabIndex = 29;
            lblTargetVWAPPrice.Text = "Target VWAP Price";
            // gbVWAPMandatory
            gbVWAPMandatory.Controls.Add(txtVWAPSubSliceInterval);
            gbVWAPMandatory.Controls.Add(txtVWAPSliceInterval);
            gbVWAPMandatory.Controls.Add(lblVWAPSliceInterval);
            gbVWAPMandatory.Controls.Add(lblVWAPSubSliceInterval);
            gbVWAPMandatory.Enabled = false;
            gbVWAPMandatory.Location = new Point(496, 189);
            gbVWAPMandatory.Name = "gbVWAPMandatory";
            gbVWAPMandatory.Size = new Size(240, 68);
            gbVWAPMandatory.TabIndex = 105;
            gbVWAPMandatory.TabStop = false;
            gbVWAPMandatory.Text = "VWAP Mandatory";
            gbVWAPMandatory.Visible = false;
            // txtVWAPSubSliceInterval
            txtVWAPSubSliceInterval.Font = new Font("Verdana", 8.25f);
            txtVWAPSubSliceInterval.Location = new Point(150, 41);
            txtVWAPSubSliceInterval.MaxLength = 10;
            txtVWAPSubSliceInterval.Name = "txtVWAPSubSliceInterval";
            txtVWAPSubSliceInterval.Size = new Size(84, 21);
            txtVWAPSubSliceInterval.TabIndex = 106;
            txtVWAPSubSliceInterval.TextAlign = HorizontalAlignment.Right;
            txtVWAPSubSliceInterval.Enter += new EventHandler(txtVWAPSubSliceInterval_Enter);
            // txtVWAPSliceInterval
            txtVWAPSliceInterval.Font = new Font("Verdana", 8.25f);
            txtVWAPSliceInterval.Location = new Point(150, 15);
            txtVWAPSliceInterval.MaxLength = 10;
            txtVWAPSliceInterval.Name = "txtVWAPSliceInterval";
            txtVWAPSliceInterval.Size = new Size(84, 21);
            txtVWAPSliceInterval.TabIndex = 107;
            txtVWAPSliceInterval.TextAlign = HorizontalAlignment.Right;
            txtVWAPSliceInterval.Enter += new EventHandler(txtVWAPSliceInterval_Enter);
            txtVWAPSliceInterval.EnabledChanged += new EventHandler(txtVWAPSliceInterval_EnabledChanged);
            // lblVWAPSliceInterval
            lblVWAPSliceInterval.AutoSize = true;
            lblVWAPSliceInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPSliceInterval.ImeMode = ImeMode.NoControl;
            lblVWAPSliceInterval.Location = new Point(10, 18);
            lblVWAPSliceInterval.Name = "lblVWAPSliceInterval";
            lblVWAPSliceInterval.Size = new Size(127, 13);
            lblVWAPSliceInterval.TabIndex = 41;
            lblVWAPSliceInterval.Text = "Slice Interval (Min) *";
            // lblVWAPSubSliceInterval
            lblVWAPSubSliceInterval.AutoSize = true;
            lblVWAPSubSliceInterval.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblVWAPSubSliceInterval.ImeMode = ImeMode.NoControl;
            lblVWAPSubSliceInterval.Location = new Point(10, 44);
            lblVWAPSubSliceInterval.Name = "lblVWAPSubSliceInterval";
            lblVWAPSubSliceInterval.Size = new Size(126, 13);
            lblVWAPSubSliceInterval.TabIndex = 40;
            lblVWAPSubSliceInterval.Text = "SubSlice Int. (Sec) *";
            // lblAlgoOrderCreator
            lblAlgoOrderCreator.Font = new Font("Verdana", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblAlgoOrderCreator.ImeMode = ImeMode.NoControl;
            lblAlgoOrderCreator.Location = new Point(2, 4);
            lblAlgoOrderCreator.Name = "lblAlgoOrderCreator";
            lblAlgoOrderCreator.Size = new Size(481, 18);
            lblAlgoOrderCreator.TabIndex = 176;
            lblAlgoOrderCreator.Text = "ALGO NAME";
            lblAlgoOrderCreator.TextAlign = ContentAlignment.MiddleCenter;
            // tmr_Unload
            tmr_Unload.Interval = 15000;
            tmr_Unload.Tick += new EventHandler(tmr_Unload_Tick);
            // frmBulkAlgoOrderCreater
            AcceptButton = btnCreate;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.AliceBlue;
            CancelButton = btnCancel;
            ClientSize = new Size(486, 457);
            Controls.Add(gbVWAPNonMandatory);
            Controls.Add(panel1);
            Controls.Add(lblAlgoOrderCreator);
            Controls.Add(gbVWAPMandatory);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmBulkAlgoOrderCreater";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Bulk Algo";
            Load += new EventHandler(frmBulkAlgoOrderCreater_Load);
            Activated += new EventHandler(frmBulkAlgoOrderCreater_Activated);
            FormClosed += new FormClosedEventHandler(frmBulkAlgoOrderCreater_FormClosed);
            MouseMove += new MouseEventHandler(frmBulkAlgoOrderCreater_MouseMove);
            KeyDown += new KeyEventHandler(frmBulkAlgoOrderCreater_KeyDown);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            gbIcebergMandatory.ResumeLayout(false);
            gbIcebergMandatory.PerformLayout();
            gbTime.ResumeLayout(false);
            gbTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)fpsErrorReport).EndInit();
            ((System.ComponentModel.ISupportInitialize)fpsErrorReport_Sheet).EndInit();
            gbTWAPMandatory.ResumeLayout(false);
            gbTWAPMandatory.PerformLayout();
            gbPOVMandatory.ResumeLayout(false);
            gbPOVMandatory.PerformLayout();
            gbTWAPNonMandatory.ResumeLayout(false);
            gbTWAPNonMandatory.PerformLayout();
            gbIcebergNonMandatory.ResumeLayout(false);
            gbIcebergNonMandatory.PerformLayout();
            gbPOVNonMandatory.ResumeLayout(false);
            gbPOVNonMandatory.PerformLayout();
            gbVWAPNonMandatory.ResumeLayout(false);
            gbVWAPNonMandatory.PerformLayout();
            gbVWAPMandatory.ResumeLayout(false);
            gbVWAPMandatory.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region METHODS

        /// <summary>
        /// reinitialize controls becuase some of the factory setting control are not initialize like time because time is need dynamically
        /// </summary>
        private void ReInitializeControls(string strClientID, string _strAlgoType) //sets controls from restore settings
        {

            string strDefaultPriceLevel, strDefaultAggressiveness, strDefaultVolAtExch;

            // An empty client ID returns early, so the designer defaults stay in every field.
            if (strClientID == "")
                return;

            switch (_strAlgoType)
            {
                case "ICEBERG":
                    //binding the ice berg value based on client

                    strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoIcebergRefPriceLevel", "StringValue");
                    strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoIcebergAggressionLevel", "StringValue");
                    strDefaultVolAtExch = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoIcebergCaptureExchVol", "StringValue");


                    txtIcebergMinDisclosedQty.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMinDiscQtyRate", "IntValue").ToString();
                    txtIcebergSliceInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreOrderSliceInterval", "IntValue").ToString();

                    txtIcebergMaxOrderQtyPer.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumOrderQtyRate", "IntValue").ToString();

                    txtIcebergMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumConsVolumeRate", "IntValue").ToString();

                    txtIcebergMktProtPct.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMarketProtectPrice", "IntValue").ToString();

                    txtIcebergAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMonitorFittedInt", "IntValue").ToString();
                    // The bulk-traded quantity is read as a LongValue, while the other numeric
                    // fields use IntValue.
                    txtICEBERGBulkTrdQtyToBeExcluded.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreStepInQty", "LongValue").ToString();

                    // Each combo is filled before its Text is set. Setting Text on an empty
                    // DropDownList combo would select nothing.
                    FillCombo(cboIcebergRefPriceLevel, "Ref.Price Level");
                    cboIcebergRefPriceLevel.Text = strDefaultPriceLevel;

                    FillCombo(cboIcebergRefPriceType, "Your Aggressiveness");
                    cboIcebergRefPriceType.Text = strDefaultAggressiveness;

                    FillCombo(cboIcebergVolAtExch, "CaptureExchVolume");
                    cboIcebergVolAtExch.Text = strDefaultVolAtExch;

                    break;
                case "POV":

                    strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoPOVRefPriceLevel", "StringValue");
                    strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoPOVAggressionLevel", "StringValue");
                    strDefaultVolAtExch = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoPOVCaptureExchVol", "StringValue");

                    txtPOVMaxOrderQty.Text= CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMaxOrderQtyRate", "IntValue").ToString();
                    txtPOVSliceInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVOrderSliceInterval", "IntValue").ToString();
                    txtPOVMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMaxConsVolumeRate", "IntValue").ToString();

                    txtPOVMktProtPct.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMarketProtectPrice", "IntValue").ToString();

                    txtPOVAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMonitorFittedInt", "IntValue").ToString();
                    txtPOVBulkTrdQtyToBeExcluded.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVStepInQty", "LongValue").ToString();
                    txtPOVTargetPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVTargetVol", "IntValue").ToString();

                    FillCombo(cboPOVRefPriceLevel, "Ref.Price Level");
                    cboPOVRefPriceLevel.Text = strDefaultPriceLevel;

                    FillCombo(cboPOVAggressiveness, "Your Aggressiveness");
                    cboPOVAggressiveness.Text = strDefaultAggressiveness;

                    FillCombo(cboPOVVolAtExch, "CaptureExchVolume");
                    cboPOVVolAtExch.Text = strDefaultVolAtExch;
                    break;

                case "VWAP":

                    strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoVWAPRefPriceLevel", "StringValue");
                    strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoVWAPAggressionLevel", "StringValue");


                    txtVWAPMaxOrderQty.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPNormalMaxOrderQtyRate", "IntValue").ToString();
                    txtVWAPMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPMaxOrderQtyRate", "IntValue").ToString();
                    txtVWAPTickSize.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPTicksize", "StringValue").ToString();
                  
                    txtVWAPAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPMonitorFittedInt", "IntValue").ToString();

                    txtVWAPTimeRandomness.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPRandomInterval", "IntValue").ToString();
                    txtVWAPQtyRandomness.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPRandomQty", "IntValue").ToString();
                    txtTargetVWAP.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPPrice", "StringValue").ToString();
                   

                    // The target VWAP combo keeps the first item that FillCombo selects; no cached
                    // default is applied to it.
                    FillCombo(cboTargetVWAP, "VWAP");
                    cboTargetVWAP.Font = new Font("Verdana", 8.25f, FontStyle.Regular);

                    break;
                default:
                    strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoTWAPRefPriceLevel", "StringValue");
                    strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoTWAPAggressionLevel", "StringValue");

                    txtTWAPMaxOrderQtyPer.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumOrderQtyRate", "IntValue").ToString();
                    txtTWAPMktProtPct.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMarketProtectPrice", "IntValue").ToString();
                    txtTWAPTickSize.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreTwapTicksize", "StringValue").ToString();
                    txtTWAPMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumConsVolumeRate", "IntValue").ToString();
                    // Set Slice Interval according to CacheTable
                    txtTWAPSliceInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreOrderSliceInterval", "IntValue").ToString();

                    txtTWAPAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMonitorFittedInt", "IntValue").ToString();
                    txtTWAPBulkTrdQtyToBeExcluded.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreStepInQty", "LongValue").ToString();

                    FillCombo(cboTWAPRefPriceLevel, "Ref.Price Level");
                    cboTWAPRefPriceLevel.Text = strDefaultPriceLevel;

                    FillCombo(cboTWAPRefPriceType, "Your Aggressiveness");
                    cboTWAPRefPriceType.Text = strDefaultAggressiveness;


                    // Only the TWAP volume combo is filled. It is left on its first item because
                    // no default is read for it.
                    FillCombo(cboTWAPVolAtExch, "CaptureExchVolume");

                    break;

            }
        }
        /// <summary>
        /// validate the control based on slice interval less than 2
        /// </summary>
        /// <returns></returns>
        private string validate()
        {
            // Every numeric field is run through validateNumeric before its range check. A blank
            // field is therefore checked, and shown, as "2" and not as empty.
            long nTemp = 0;
            // The TWAP slice box is normalised for every type but POV, since the TWAP randomness
            // check below reads it.
            if (_strAlgoType != "POV")
            {
                txtTWAPSliceInterval.Text = validateNumeric(txtTWAPSliceInterval.Text);
            }
            switch (_strAlgoType)
            {

                case "POV":
                    if (txtPOVTargetPerVolume.Text.Trim().Length < 1)
                    {
                        return "Enter Target %Volume";
                    }

                    nTemp = Convert.ToInt64(txtPOVTargetPerVolume.Text.Trim());

                    if (nTemp < 1 || nTemp > 100)
                    {
                        return "Target %Volume should be between 1 and 100";
                    }
                    txtPOVMaxPerVolume.Text = validateNumeric(txtPOVMaxPerVolume.Text);
                    txtPOVMktProtPct.Text = validateNumeric(txtPOVMktProtPct.Text);
                    txtPOVSliceInterval.Text = validateNumeric(txtPOVSliceInterval.Text);
                    txtPOVAggressionMonitoringInterval.Text = validateNumeric(txtPOVAggressionMonitoringInterval.Text);
                    txtPOVRandomness.Text = validateNumeric(txtPOVRandomness.Text);
                    txtPOVMaxOrderQty.Text = validateNumeric(txtPOVMaxOrderQty.Text);
                    txtPOVTickSize.Text = validateNumeric(txtPOVTickSize.Text);
                    txtPOVRandomness.Text = validateNumeric(txtPOVRandomness.Text);
                    txtPOVBulkTrdQtyToBeExcluded.Text = validateNumeric(txtPOVBulkTrdQtyToBeExcluded.Text);
                    // This check runs after normalisation, so a blank interval arrives here as "2"
                    // and passes.
                    if (txtPOVAggressionMonitoringInterval.Text.Trim().Length < 1 || Convert.ToInt64(txtPOVAggressionMonitoringInterval.Text.Trim()) <= 0)
                    {
                        return "Enter Valid Auto Aggression Monitoring Interval";
                    }
                    if (Convert.ToInt64(txtPOVMaxPerVolume.Text.Trim()) < 1 || Convert.ToInt64(txtPOVMaxPerVolume.Text.Trim()) > 100)
                    {
                        return "% of Max Volume should be Between 1 and 100.";
                    }
                    // There is no lower bound here. A negative protection percent is accepted for
                    // POV, while TWAP and ICEBERG require 0 or more.
                    if (txtPOVMktProtPct.Text.Trim().Length < 1 || Convert.ToInt64(txtPOVMktProtPct.Text.Trim()) > 100)
                    {
                        return "Market Protection % should be Between 0-100.";
                    }
                    if (txtPOVSliceInterval.Text.Trim().Length < 1 || Convert.ToInt64(txtPOVSliceInterval.Text.Trim()) < 2)
                    {
                        return "Slice Interval should be greater than or equal to 2 Seconds.";
                    }
                    // Randomness may be 0 up to twice the slice interval. With a slice of 5,
                    // values 0 to 10 pass. The slice text was normalised just above, so
                    // Int64.Parse on it does not see a blank.
                    if (txtPOVRandomness.Text.Trim().Length < 1 || Convert.ToInt64(txtPOVRandomness.Text.Trim()) < 0 || Convert.ToInt64(txtPOVRandomness.Text.Trim()) > (2 * Int64.Parse(txtPOVSliceInterval.Text.Trim())))
                    {
                        return "Enter Randomness between 0 and (2 * slice Interval)";
                    }
                    if (txtPOVMaxOrderQty.Text.Trim().Length < 1)
                    {
                        return "Enter Max Order Qty ";
                    }
                    if (Convert.ToInt64(txtPOVMaxOrderQty.Text.Trim()) < 1 || Convert.ToInt64(txtPOVMaxOrderQty.Text.Trim()) > 100)
                    {
                        return "Max Order Qty (%) should be Between 1 and 100.";
                    }
                    // Tick size is optional for POV. It is checked only when the text is
                    // non-empty, and after normalisation it is never empty.
                    if (txtPOVTickSize.Text.Trim().Length > 0 && Convert.ToInt64(txtPOVTickSize.Text.Trim()) < 1)
                    {
                        return "Tick size should be greater than zero";
                    }
                    if (txtPOVBulkTrdQtyToBeExcluded.Text.Trim().Length < 1 || Convert.ToInt64(txtPOVBulkTrdQtyToBeExcluded.Text.Trim()) < 1)
                    {
                        return "Enter Bulk Traded Qty To Be Excluded";
                    }
                    break;
                case "TWAP":

                    txtTWAPMaxOrderQtyPer.Text = validateNumeric(txtTWAPMaxOrderQtyPer.Text);
                    txtTWAPMktProtPct.Text = validateNumeric(txtTWAPMktProtPct.Text);
                    txtTWAPTickSize.Text = validateNumeric(txtTWAPTickSize.Text);
                    txtTWAPRandomness.Text = validateNumeric(txtTWAPRandomness.Text);
                    txtTWAPMaxPerVolume.Text = validateNumeric(txtTWAPMaxPerVolume.Text);
                    txtTWAPAggressionMonitoringInterval.Text = validateNumeric(txtTWAPAggressionMonitoringInterval.Text);
                    txtTWAPBulkTrdQtyToBeExcluded.Text = validateNumeric(txtTWAPBulkTrdQtyToBeExcluded.Text);

                    if (txtTWAPMaxOrderQtyPer.Text.Trim().Length < 1 || Convert.ToInt64(txtTWAPMaxOrderQtyPer.Text.Trim()) < 1 || Convert.ToInt64(txtTWAPMaxOrderQtyPer.Text.Trim()) > 100)
                    {
                        return "Max Order Qty (%) should be Between 1 and 100.";
                    }
                    if (Convert.ToInt64(txtTWAPMktProtPct.Text.Trim()) < 0 || Convert.ToInt64(txtTWAPMktProtPct.Text.Trim()) > 100)
                    {
                        return "Market Protection % should be Between 0 and 100.";
                    }
                    if (txtTWAPTickSize.Text.Trim().Length < 1 || Convert.ToInt64(txtTWAPTickSize.Text.Trim()) < 1)
                    {
                        return "Tick size should be greater than zero";
                    }
                    // Randomness is range-checked only while its checkbox is ticked. Otherwise
                    // whatever text is in the box is ignored.
                    if (chkTWAPRandomness.Checked == true)
                    {
                        if (txtTWAPRandomness.Text.Trim().Length < 1 || Convert.ToInt64(txtTWAPRandomness.Text.Trim()) < 0 || Convert.ToInt64(txtTWAPRandomness.Text.Trim()) > (2 * Int64.Parse(txtTWAPSliceInterval.Text.Trim())))
                        {
                            return "Enter Randomness between 0 and (2 * slice Interval)";
                        }
                    }

                    if (Convert.ToInt64(txtTWAPMaxPerVolume.Text.Trim()) < 1 || Convert.ToInt64(txtTWAPMaxPerVolume.Text.Trim()) > 100)
                    {
                        return "% of Max Volume should be Between 1 and 100.";
                    }
                    if (txtTWAPAggressionMonitoringInterval.Text.Trim().Length < 1 || Convert.ToInt64(txtTWAPAggressionMonitoringInterval.Text.Trim()) < 1)
                    {
                        return "Enter Valid Auto Aggression Monitoring Interval";
                    }

                    else if (Convert.ToInt64(txtTWAPSliceInterval.Text.Trim()) < 2)
                    {
                        return "Slice Interval should be greater than or equal to 2 Seconds.";
                    }
                    else if (txtTWAPBulkTrdQtyToBeExcluded.Text.Trim().Length < 1 || Convert.ToInt64(txtTWAPBulkTrdQtyToBeExcluded.Text.Trim()) < 1)
                    {
                        return "Enter Bulk Traded Qty To Be Excluded ";
                    }

                    break;
                case "ICEBERG":

                    txtIcebergMinDisclosedQty.Text = validateNumeric(txtIcebergMinDisclosedQty.Text);
                    txtIcebergMaxOrderQtyPer.Text = validateNumeric(txtIcebergMaxOrderQtyPer.Text);
                    txtIcebergMaxPerVolume.Text = validateNumeric(txtIcebergMaxPerVolume.Text);
                    txtIcebergMktProtPct.Text = validateNumeric(txtIcebergMktProtPct.Text);
                    txtIcebergTicksize.Text = validateNumeric(txtIcebergTicksize.Text);
                    txtIcebergAggressionMonitoringInterval.Text = validateNumeric(txtIcebergAggressionMonitoringInterval.Text);
                    txtICEBERGBulkTrdQtyToBeExcluded.Text = validateNumeric(txtICEBERGBulkTrdQtyToBeExcluded.Text);

                    // Min disclosed percent must be 1 to 100. The slice interval on the next check
                    // is not normalised first, so a blank value is caught by the length test.
                    if (txtIcebergMinDisclosedQty.Text.Trim().Length < 1 || Int64.Parse(txtIcebergMinDisclosedQty.Text.Trim()) < 1 || Int64.Parse(txtIcebergMinDisclosedQty.Text.Trim()) > 100)
                    {
                        return "Min Disc. Qty (%) should be Between 1 and 100.";
                    }
                    if (txtIcebergSliceInterval.Text.Trim().Length < 1 || Int64.Parse(txtIcebergSliceInterval.Text.Trim()) < 2)
                    {
                        return "Enter Valid Slice Interval";
                    }
                    if (txtIcebergAggressionMonitoringInterval.Text.Trim().Length < 1 || Convert.ToInt64(txtIcebergAggressionMonitoringInterval.Text.Trim()) <= 0)
                    {
                        return "Enter Valid Auto Aggression Monitoring Interval";
                    }
                    if (Convert.ToInt64(txtIcebergMaxOrderQtyPer.Text.Trim()) < 1 || Convert.ToInt64(txtIcebergMaxOrderQtyPer.Text.Trim()) > 100)
                    {
                        return "Max Order Qty (%) should be Between 1 and 100.";
                    }
                    else if (Convert.ToInt64(txtIcebergMaxPerVolume.Text.Trim()) < 1 || Convert.ToInt64(txtIcebergMaxPerVolume.Text.Trim()) > 100)
                    {
                        return "% of Max Volume should be Between 1 and 100.";
                    }
                    else if (Convert.ToInt64(txtIcebergMktProtPct.Text.Trim()) < 0 || Convert.ToInt64(txtIcebergMktProtPct.Text.Trim()) > 100)
                    {
                        return "Market Protection % should be Between 0 and 100.";
                    }
                    // The iceberg tick is optional, as with POV: it is only checked for being at
                    // least 1 when text is present.
                    if (txtIcebergTicksize.Text.Trim().Length > 0 && Convert.ToInt64(txtIcebergTicksize.Text.Trim()) < 1)
                    {
                        return "Tick size should be greater than zero";
                    }

                    else if (txtICEBERGBulkTrdQtyToBeExcluded.Text.Trim().Length < 1 || Convert.ToInt64(txtICEBERGBulkTrdQtyToBeExcluded.Text.Trim()) < 1)
                    {
                        return "Enter Bulk Traded Qty To Be Excluded";
                    }
                    break;

                // This branch covers VWAP and any unknown type and reports no error. VWAP rules
                // live in ValidateVWAPParam.
                default:
                    return "";


            }

            return "";
        }
        private bool ValidateData(string key, Control control, out string ctr)
        {
            ctr = null;
            try
            {
                // A missing key throws KeyNotFoundException. The catch below turns that, and any
                // other error, into "valid".
                string[] parts = NonMandDictionary[key];
                if (parts.Contains(key))
                {
                    switch (key)
                    {
                        case "IcebergMaxDisclosedQty":
                            // Both percent boxes must hold integers. Otherwise Int32.Parse throws
                            // and the catch reports the pair as valid.
                            int maxDiscQty = Int32.Parse(txtIcebergMaxOrderQtyPer.Text.Trim());
                            int minDiscQty = Int32.Parse(txtIcebergMinDisclosedQty.Text.Trim());
                            ctr = "Max Disclosed Qty Should Be Greater Than Min Disclosed Qty";
                            return maxDiscQty > minDiscQty;
                        default:
                            if (control is ComboBoxEx && ((ComboBoxEx)control).SelectedItem == null)
                            {
                                // Substring(3) drops the three-letter control prefix. For example,
                                // "txtTargetVWAP" yields "TargetVWAP".
                                ctr = "Please Select " + control.Name.Substring(3);
                                return false;
                            }
                            else if (control is TextBox)
                            {
                                if (((TextBox)control).Text == "")
                                {
                                    ctr = "Please Enter " + control.Name.Substring(3);
                                    return false;
                                }
                                else if (key == "TwapTickSize" && ((TextBox)control).Text == "0")
                                {
                                    ctr = "Please Enter TickSize Greater Than 0";
                                    return false;
                                }
                            }
                            break;
                    }
                }
                return true;
            }
            catch
            {
                return true;
            }
        }
        #endregion
        #region EVENTS
        void SetRestore()
        {
            
            // This repeats the cache reads from ReInitializeControls for the current type. It is
            // bound to Ctrl+X in KeyDown to reload the defaults.
            if (_strAlgoType == "ICEBERG")
            {
                string strDefaultPriceLevel, strDefaultAggressiveness, strDefaultVolAtExch;


                strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoIcebergRefPriceLevel", "StringValue");
                strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoIcebergAggressionLevel", "StringValue");
                strDefaultVolAtExch = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoIcebergCaptureExchVol", "StringValue");

                txtIcebergMinDisclosedQty.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMinDiscQtyRate", "IntValue").ToString();
                txtIcebergSliceInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreOrderSliceInterval", "IntValue").ToString();

                txtIcebergMaxOrderQtyPer.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumOrderQtyRate", "IntValue").ToString();

                txtIcebergMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumConsVolumeRate", "IntValue").ToString();

                txtIcebergMktProtPct.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMarketProtectPrice", "IntValue").ToString();

                txtIcebergAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMonitorFittedInt", "IntValue").ToString();
                txtICEBERGBulkTrdQtyToBeExcluded.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreStepInQty", "LongValue").ToString();

                FillCombo(cboIcebergRefPriceLevel, "Ref.Price Level");
                cboIcebergRefPriceLevel.Text = strDefaultPriceLevel;

                FillCombo(cboIcebergRefPriceType, "Your Aggressiveness");
                cboIcebergRefPriceType.Text = strDefaultAggressiveness;

                FillCombo(cboIcebergVolAtExch, "CaptureExchVolume");
                cboIcebergVolAtExch.Text = strDefaultVolAtExch;

            }
            else if (_strAlgoType == "POV")
            {
                string strDefaultPriceLevel, strDefaultAggressiveness, strDefaultVolAtExch;

                strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoPOVRefPriceLevel", "StringValue");
                strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoPOVAggressionLevel", "StringValue");
                strDefaultVolAtExch = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoPOVCaptureExchVol", "StringValue");

                txtPOVMaxOrderQty.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMaxOrderQtyRate", "IntValue").ToString();
                txtPOVSliceInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVOrderSliceInterval", "IntValue").ToString();
                txtPOVMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMaxConsVolumeRate", "IntValue").ToString();

                txtPOVMktProtPct.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMarketProtectPrice", "IntValue").ToString();

                txtPOVAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVMonitorFittedInt", "IntValue").ToString();
                txtPOVBulkTrdQtyToBeExcluded.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVStepInQty", "LongValue").ToString();
                txtPOVTargetPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestorePOVTargetVol", "IntValue").ToString();

                FillCombo(cboPOVRefPriceLevel, "Ref.Price Level");
                cboPOVRefPriceLevel.Text = strDefaultPriceLevel;

                FillCombo(cboPOVAggressiveness, "Your Aggressiveness");
                cboPOVAggressiveness.Text = strDefaultAggressiveness;

                FillCombo(cboPOVVolAtExch, "CaptureExchVolume");
                cboPOVVolAtExch.Text = strDefaultVolAtExch;

            }
            else if (_strAlgoType == "VWAP")
            {
                string strDefaultPriceLevel, strDefaultAggressiveness;

                strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoVWAPRefPriceLevel", "StringValue");
                strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoVWAPAggressionLevel", "StringValue");


                txtVWAPMaxOrderQty.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPNormalMaxOrderQtyRate", "IntValue").ToString();
                txtVWAPMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPMaxOrderQtyRate", "IntValue").ToString();
                txtVWAPTickSize.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPTicksize", "StringValue").ToString();

                txtVWAPAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPMonitorFittedInt", "IntValue").ToString();

                txtVWAPTimeRandomness.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPRandomInterval", "IntValue").ToString();
                txtVWAPQtyRandomness.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPRandomQty", "IntValue").ToString();
                txtTargetVWAP.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreVWAPPrice", "StringValue").ToString();

                FillCombo(cboTargetVWAP, "VWAP");
                cboTargetVWAP.Font = new Font("Verdana", 8.25f, FontStyle.Regular);
            }
            else
            {
                string strDefaultPriceLevel, strDefaultAggressiveness;

                strDefaultPriceLevel = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoTWAPRefPriceLevel", "StringValue");
                strDefaultAggressiveness = CacheAlgoTable.GetAlgoValue(_strAlgoType, "AlgoTWAPAggressionLevel", "StringValue");

                txtTWAPMaxOrderQtyPer.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumOrderQtyRate", "IntValue").ToString();
                txtTWAPMktProtPct.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMarketProtectPrice", "IntValue").ToString();
                txtTWAPTickSize.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreTwapTicksize", "StringValue").ToString();
                txtTWAPMaxPerVolume.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMaximumConsVolumeRate", "IntValue").ToString();
                // Set Slice Interval according to CacheTable
                txtTWAPSliceInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreOrderSliceInterval", "IntValue").ToString();

                txtTWAPAggressionMonitoringInterval.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreMonitorFittedInt", "IntValue").ToString();
                txtTWAPBulkTrdQtyToBeExcluded.Text = CacheAlgoTable.GetAlgoValue(_strAlgoType, "RestoreStepInQty", "LongValue").ToString();

                FillCombo(cboTWAPRefPriceLevel, "Ref.Price Level");
                cboTWAPRefPriceLevel.Text = strDefaultPriceLevel;

                FillCombo(cboTWAPRefPriceType, "Your Aggressiveness");
                cboTWAPRefPriceType.Text = strDefaultAggressiveness;


                FillCombo(cboTWAPVolAtExch, "CaptureExchVolume");


            }
        }
        #endregion
        #region EVENTS










        #region CACHING AND RELATED FUNCTIONS


        private void NumericOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
           
            // Only characters 45 to 57 pass: '-', '.', '/' and the digits. Backspace (8) is also
            // blocked.
            e.Handled = e.KeyChar > 57 ? (e.KeyChar != 45) : e.KeyChar < 45;
        }

        /// <summary>
        /// validaating the text should not 0
        /// if slice interval consinag if  0 chaging to 2
        /// </summary>
        /// <param name="str">validate the value</param>
        /// <returns>return the validate string</returns>
        private string validateNumeric(String str)
        {
            // Blank input becomes "0" first so that it parses and then turns into "2". Examples:
            // "" gives "2", " 007" gives "7", "0" gives "2", "-5" stays "-5". Text that does not
            // parse as a long is returned trimmed but otherwise unchanged, so later
            // Convert.ToInt64 calls on it will throw.
            str = str.Trim();
            if (str == "")
                str = "0";
            long nTemp;
            if (long.TryParse(str.Trim(), out nTemp))
            {
                str = nTemp.ToString();
                // Any value that parses to zero, including "000", is replaced by "2". That is also
                // the smallest slice interval validate() accepts.
                if (str == "0")
                    return "2";
            }
            return str;


        }

        #endregion
        #endregion
        #region MISC






        private void txtICEBERGBulkTrdQtyToBeExcluded_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!txtTWAPBulkTrdQtyToBeExcluded.Text.Contains(Convert.ToString(e.KeyChar)))
                e.Handled = (e.KeyChar > 57 && e.KeyChar != 8);
        }

        private void txtICEBERGBulkTrdQtyToBeExcluded_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectionStart = 0;
            (sender as TextBox).SelectionLength = (sender as TextBox).Text.Length;
        }

        private void cboIcebergRefPriceType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }








        /// <summary>
        /// Slice interval changed random- sliceinterval-1
        /// </summary>
        /// <param name="txt"></param>
        private void SetRandomnessRange(TextBox txt)
        {
            int nValue, nSliceInterval;
            // Both this box and the slice box must parse as int before any comparison is made.
            if (!int.TryParse(txt.Text, out nValue) || !int.TryParse(txtTWAPSliceInterval.Text, out nSliceInterval))
                return;

            // Randomness must stay below slice - 1 while the checkbox is ticked. With a slice of
            // 10, 8 is kept and 9 is reset to "0". Unparsable text in either box skips the check.
            if ((nValue >= (nSliceInterval - 1)) && (chkTWAPRandomness.Checked))
            {
                MessageBox.Show("Randomness can be between 0 to (Slice Interval - 1)");
                txt.Text = "0";
            }
        }

        private void fpsTWAPMktProj_KeyPress(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals((char)Keys.Tab) != false)
            {
                e.SuppressKeyPress = true;
                txtTWAPMktProtPct.SelectionStart = 0;
                txtTWAPMktProtPct.SelectionLength = txtTWAPMktProtPct.Text.Length;
            }
        }



        private void txtPOVMaxPerVolume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
                e.Handled = (sender as TextBox).Text.Contains(".");
            else
                e.Handled = (e.KeyChar > 57 && e.KeyChar != 8);
        }

        private void txtPOVMaxPerVolume_Enter(object sender, EventArgs e)
        {
            (sender as TextBox).SelectionStart = 0;
            (sender as TextBox).SelectionLength = (sender as TextBox).Text.Length;
        }










        /// <summary>
        /// slice interval changed Randomness will check sliceinterval and randomness which should be >1
        /// </summary>
        /// <param name="txt"></param>
        private void SetPOVRandomnessRange(TextBox txt)
        {
            int nValue, nSliceInterval;
            // The caller's own text is compared against the POV slice box, even when the caller is
            // the slice box itself.
            if (!int.TryParse(txt.Text, out nValue) || !int.TryParse(txtPOVSliceInterval.Text, out nSliceInterval))
                return;
            // This is the POV form of the same rule. With a POV slice of 5, randomness 4 resets to
            // "0" and 3 is kept.
            if ((nValue >= (nSliceInterval - 1)) && (chkPOVRandomness.Checked))
            {
                MessageBox.Show("Randomness can be between 0 to (Slice Interval - 1)");
                txt.Text = "0";
            }
        }


        private void txtPOVTargetPerVolume_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!txtPOVTargetPerVolume.Text.Contains(Convert.ToString(e.KeyChar)))
                e.Handled = (e.KeyChar > 57 && e.KeyChar != 8);
        }


        /// <summary>
        /// validate the data and based on enable and disable of controls and showing tick and control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gbCheckBox_EnabledChanged(object sender, EventArgs e)
        {
            if ((sender as GroupBox).Text == "POV Mandatory")
            {
                // The tick box and its label are shown only while the mandatory group box is
                // enabled. Groups are matched by their caption text.
                txtPOVTickSize.Visible = (sender as GroupBox).Enabled;
                lblPOVTickSize.Visible = (sender as GroupBox).Enabled;
            }
            else if ((sender as GroupBox).Text == "TWAP Mandatory")
            {
                txtTWAPTickSize.Visible = (sender as GroupBox).Enabled;
                lblTWAPTickSize.Visible = (sender as GroupBox).Enabled;
            }
        }


        private void dtStartTime_ValueChanged(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// validate the start date and time for vwap
        /// </summary>
        /// <returns>success start time date details</returns>
        public bool ValidateVWAPStartTime()
        {
            TimeSpan ts;

            // Formatting with "hh:mm tt" drops seconds, so the window test works in whole minutes.
            // 09:15 through 15:30 inclusive passes.
            ts = DateTime.Parse(dtStartTime.Value.ToString("hh:mm tt")).TimeOfDay;
            if (!(ts >= TimeSpan.Parse("09:15") && ts <= TimeSpan.Parse("15:30")))
            {

                // All three failures show the same message, so the user is not told which bound
                // failed.
                MessageBox.Show("Start Time Should be within the trading hours and Start time should be less than or Equal to end time", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            ts = DateTime.Parse(dtEndTime.Value.ToString("hh:mm tt")).TimeOfDay;
            if (!(ts >= TimeSpan.Parse("09:15") && ts <= TimeSpan.Parse("15:30")))
            {

                MessageBox.Show("Start Time Should be within the trading hours and Start time should be less than or Equal to end time", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Start and end are compared at minute precision. For example, start 10:00:50 with end
            // 10:00:10 is treated as equal and accepted.
            if ((Convert.ToDateTime(dtStartTime.Value.ToString("HH:mm")))
                .CompareTo(Convert.ToDateTime(dtEndTime.Value.ToString("HH:mm"))) > 0)
            {

                MessageBox.Show("Start Time Should be within the trading hours and Start time should be less than or Equal to end time", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;


        }

        /// <summary>
        /// Gets the bulk algo staction state from Controller
        /// </summary>
        /// <returns></returns>
        public Boolean BulkSelectedStationStatus()
        {
            // This always reports that no station is selected.
            return false;
        }


        /// <summary>
        /// Method used to set tick size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVWAPTickSize_Leave(object sender, EventArgs e)
        {
            txtVWAPTickSize.Text = _frmCaller.GetTickSizePriceByExchange(txtVWAPTickSize.Text.Trim(), "");

        }

        /// <summary>
        /// checking the text box for ticksize contain only 3 chracter before .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVWAPTickSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 46)
                e.Handled = (sender as TextBox).Text.Contains(".");
            else
                e.Handled = (e.KeyChar > 57 && e.KeyChar != 8);

            // Once three digits are typed before a decimal point, only '.' or backspace is
            // accepted. For example, "123" then '4' is refused.
            if ((sender as TextBox).Text.Split('.')[0].Length >= 3 && e.KeyChar != 46 && !((TextBox)sender).Text.Contains("."))
                e.Handled = !(e.KeyChar == 8);

        }

        /// <summary>
        /// slice interval to set the range, if sliceinterval decrease or increase based on that it will finfd that subslice interval
        /// </summary>
        /// <param name="txt"></param>
        private void SetSubSliceIntervalRange(TextBox txt)
        {
            // The slice box holds minutes and the sub-slice box holds seconds, hence the multiply
            // by 60. With a slice of 1, a sub-slice of 90 is clamped to 60. int.Parse throws if
            // the slice text is blank or not numeric.
            if (txtVWAPSubSliceInterval.Text == "")
                return;
            else if (int.Parse(txt.Text) * 60 < int.Parse(txtVWAPSubSliceInterval.Text))
            {
                MessageBox.Show("SubSlice Interval can be between 30 and Slice Interval");
                txtVWAPSubSliceInterval.Text = (int.Parse(txt.Text) * 60).ToString();
            }
        }

        /// <summary>
        /// vwap slice interval values between 30 to 180 min range and converting to minutes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVWAPSliceInterval_Leave(object sender, EventArgs e)
        {
            // A blank or zero slice is left for the TextChanged handler, which forces it to "1".
            if (txtVWAPSliceInterval.Text.Trim() == "" || long.Parse(txtVWAPSliceInterval.Text.Trim()) == 0) return;

            // GetTimeDiffInSec returns seconds, so dividing by 60 gives minutes.
            long minValues = _frmCaller.GetTimeDiffInSec(dtStartTime.Value, dtEndTime.Value) / 60;

            int intValue = int.Parse(txtVWAPSliceInterval.Text.Trim());

            // A slice is rejected when it is under 1800 seconds (30 minutes). It is also rejected
            // when it exceeds minValues and is an exact multiple of SecPerMinInt. Focus is sent
            // back to the box so the user must correct it.
            if (((intValue * 60) < 1800) || (((intValue * 60) > minValues)
                && ((intValue * 60) % AlgoConstants.SecPerMinInt == 0)))
            {
                MessageBox.Show("SliceInterval should be greater than 30 mins or slice interval should be multipllier of minutes", "Algo Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtVWAPSliceInterval.Focus();
                return;

            }

            // The seconds conversion is reached only when the value passed both tests above.
            ChangeSliceIntervalToSec(txtVWAPSliceInterval);


        }

        private void txtVWAPSliceInterval_TextChanged(object sender, EventArgs e)
        {
            // The box is never left blank or zero; either becomes "1". Non-numeric text makes
            // int.Parse throw.
            if (txtVWAPSliceInterval.Text.Trim() == "")
            {
                txtVWAPSliceInterval.Text = "1";
                return;
            }

            if (int.Parse(txtVWAPSliceInterval.Text.Trim()) == 0)
            {
                txtVWAPSliceInterval.Text = "1";
                return;
            }

        }

        private void txtVWAPMaxOrderQty_Leave(object sender, EventArgs e)
        {
            // Non-numeric text is skipped silently, leaving the range check to ValidateVWAPParam.
            if (!GeneralMethodLib.GeneralMethod.fnIsNumeric(txtVWAPMaxOrderQty.Text.Trim()))
                return;

            int nTemp = int.Parse(txtVWAPMaxOrderQty.Text.Trim());

            if (nTemp < 1 || nTemp > 100)
            {
                MessageBoxFunction
                   .Show("VWAP%Max and %Cons range 1 to 100", "Algo Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtVWAPMaxOrderQty.Focus();
                return;
            }

            // The per-order percent must not exceed the max volume percent. For example, 40
            // against 30 is refused and focus stays in the box.
            if (nTemp > int.Parse(txtVWAPMaxPerVolume.Text.Trim()))
            {
                MessageBoxFunction.Show("VWAP%Max Order should be less than % Max and %Cons.", "Algo Desk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtVWAPMaxOrderQty.Focus();
                return;
            }
        }



        /// <summary>
        /// setting the start time stop time to default values for vwap
        /// </summary>
        private void chkbox_Flag_Click()
        {
            if (chkRollOverTime.Checked)
            {
                // Both branches set the start 6 seconds ahead; only the enabled state differs.
                dtStartTime.Value = DateTime.Now.AddSeconds(6);
                dtStartTime.Enabled = false;
            }
            else
            {
                dtStartTime.Value = DateTime.Now.AddSeconds(6);
                dtStartTime.Enabled = true;
            }
            // The end time is reset to the last settlement time every time this runs.
            dtEndTime.Value = Convert.ToDateTime(CommonFunctions.GetLastSettlementTime());
            txtVWAPSliceInterval.Focus();
        }






        /// <summary>
        /// vwap validation
        /// </summary>
        /// <returns>success validate message</returns>
        public string ValidateVWAPParam()
        {
            long slice, subslice;

            slice = Int64.Parse(txtVWAPSliceInterval.Text.Trim());
            subslice = Int64.Parse(txtVWAPSubSliceInterval.Text.Trim());

            // The slice is in minutes and must be 30 to 60 inclusive. Int64.Parse above throws on
            // blank or non-numeric text, so callers must handle that.
            if (slice == 0 || slice < 30 || slice > 60)
                return "Slice Intrval can't be less than 30 or greater than 60 minutes";

            // A non-empty string from ValidateStartEndTime is an error message. It is returned
            // as-is after a second call with the same arguments.
            if (_frmCaller.ValidateStartEndTime(dtStartTime.Value, dtEndTime.Value, false, subslice) != "")
                return _frmCaller.ValidateStartEndTime(dtStartTime.Value, dtEndTime.Value, false, subslice);
            switch (chkVWAPQtyRandomness.Checked)
            {
                case true:
                    if (txtVWAPQtyRandomness.Text.Trim().Length == 0 || Int64.Parse(txtVWAPQtyRandomness.Text.Trim()) == 0)
                        return "Please Enter Qty Randomness";
                    // The upper limit is the order window in seconds minus one slice in seconds.
                    // For a 09:30 to 10:30 window and a 30-minute slice: 3600 - 1800 = 1800.
                    if (Int64.Parse(txtVWAPQtyRandomness.Text.Trim()) > ((dtEndTime.Value - dtStartTime.Value).TotalSeconds - (Int64.Parse(txtVWAPSliceInterval.Text.Trim()) * 60)))
                        return "Qty Randomness can't be greater than two slice interval";

                    // Randomness must also stay strictly below the sub-slice interval. With a
                    // sub-slice of 60, the largest value allowed is 59.
                    if (Int64.Parse(txtVWAPQtyRandomness.Text.Trim()) >= (Int64.Parse(txtVWAPSubSliceInterval.Text.Trim())))
                        return "Randomness can be between 0 to (Sub Slice Interval - 1)";
                    break;


            }

            // The target VWAP, max order percent and tick size are parsed as whole numbers, so
            // text with a decimal point throws here.
            if (Int64.Parse(txtTargetVWAP.Text.Trim()) == 0) return "Enter Value For Target VWAP";

            if (Int64.Parse(txtVWAPMaxOrderQty.Text.Trim()) > 100 || Int64.Parse(txtVWAPMaxOrderQty.Text.Trim()) < 1)
            { return "Max Order Qty (%) should be Between 1 and 100.."; }

            if (Int64.Parse(txtVWAPMaxPerVolume.Text.Trim()) > 100 || Int64.Parse(txtVWAPMaxPerVolume.Text.Trim()) < 1)
            { return "% of Max Volume Should be Between 1 and 100. "; }

            if (txtVWAPTickSize.Text.Trim().Length < 1 || Int64.Parse(txtVWAPTickSize.Text.Trim()) == 0)
            { return "Tick size should be greater than zero"; }
            return "";
        }



        private void txtVWAPSliceInterval_Clicked(object sender, EventArgs e)
        {
            SendKeys.Send("{TAB}");
        }

        private void chkVWAPTimeRandomness_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVWAPTimeRandomness.Checked == true)
                txtVWAPTimeRandomness.Enabled = true;
            else
                txtVWAPTimeRandomness.Enabled = false;
        }

        private void chkVWAPQtyRandomness_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVWAPQtyRandomness.Checked == true)
                txtVWAPQtyRandomness.Enabled = true;
            else
                txtVWAPQtyRandomness.Enabled = false;
        }





        private void cboTWAPRefPriceLevel_Enter(object sender, EventArgs e)
        {
            FillCombo(sender as ComboBox, "Ref.Price Level");
        }

        private void txtPOVRandomness_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }



        private void cboPOVRefPriceLevel_Enter(object sender, EventArgs e)
        {
            FillCombo(sender as ComboBox, "Ref.Price Level");
        }

        /// <summary>
        /// to fill the combo box
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="strTagName"></param>
        private void FillCombo(ComboBox combo, string strTagName)
        {
            string strExch = CommonFunctions.GetExchange(TokenTable.tokenClientAccountTable, _strToken);
            DataSet oResult = CacheExchange.GetValue(strExch);


            // The table is picked by control name. Any name containing "iceberg" uses table
            // "ICEBERG". Others use the upper-cased name, for example cboTWAPRefPriceLevel reads
            // table "CBOTWAPREFPRICELEVEL". The DataSet must have that table or the indexer
            // returns null.
            for (int inte = 1; inte <= oResult.Tables[combo.Name.ToLower().Contains("iceberg") ? "ICEBERG" : combo.Name.ToUpper()].Rows.Count; inte++)
            {
                // Items are cleared only when at least one row exists. With zero rows the old
                // items stay, and SelectedIndex = 0 below needs at least one item.
                if (inte == 1)
                {
                    combo.Items.Clear();

                    combo.DisplayMember = "Text";
                    combo.ValueMember = "Value";
                }
                string strText = oResult.Tables[combo.Name.ToLower().Contains("iceberg") ? "ICEBERG" : combo.Name.ToUpper()].Rows[inte - 1]["TextElement"].ToString();

                string strValue = oResult.Tables[combo.Name.ToLower().Contains("iceberg") ? "ICEBERG" : combo.Name.ToUpper()].Rows[inte - 1]["Value"].ToString();

                // Known codes get readable captions. Any code not listed keeps its TextElement
                // from the table.
                if (strTagName == "Your Aggressiveness")
                {
                    switch (strValue)
                    {
                        // "A" means "Medium" here but "Middle" in the price-level list. The
                        // meaning of a code depends on the tag.
                        case "N":
                            strText = "Normal";
                            break;
                        case "A":
                            strText = "Medium";
                            break;
                        case "M":
                            strText = "Minimum";
                            break;
                        case "H":
                            strText = "High";
                            break;
                        case "L":
                            strText = "Low";
                            break;
                    }
                    // Items are anonymous objects with Text and Value, matching the DisplayMember
                    // and ValueMember set above.
                    combo.Items.Add(new { Text = strText, Value = strValue });
                }
                else if (strTagName == "VWAP")
                {

                    switch (strValue)
                    {
                        case "S":
                            strText = "Standard";
                            break;
                        case "U":
                            strText = "Universe";
                            break;
                    }
                    combo.Items.Add(new { Text = strText, Value = strValue });
                }
                else if (strTagName == "TickSize")
                {

                    switch (strValue)
                    {
                        case "S":
                            strText = "Standard";
                            break;
                        case "ML":
                            strText = "Multiple of Last";
                            break;
                        case "U":
                            strText = "User Specified";
                            break;
                    }
                    combo.Items.Add(new { Text = strText, Value = strValue });
                }
                else if (strTagName == "Ref.Price Level")
                {

                    switch (strValue)
                    {
                        case "B":
                            strText = "Same Side";
                            break;
                        case "O":
                            strText = "Opposite Side";
                            break;
                        case "A":
                            strText = "Middle";
                            break;

                        case "M":
                            strText = "MidPoint";
                            break;
                        case "L":
                            strText = "Last Market Trade";
                            break;


                    }
                    combo.Items.Add(new { Text = strText, Value = strValue });

                }
                else
                {
                    combo.Items.Add(new { Text = strText, Value = strValue });
                }
            }
            // The first item is always selected after filling. Callers that want a stored default
            // assign combo.Text afterwards.
            combo.SelectedIndex = 0;
        }
        private void frmBulkAlgoOrderCreater_Closed(object sender, EventArgs e)
        {
            ((frmOrderTicketForTradeWatch)Owner).ProHoldingsStatus = true;
        }

        #endregion
    }
}

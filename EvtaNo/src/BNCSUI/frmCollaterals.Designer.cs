#region SystemNameSpaces
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
#endregion
#region SpreadNameSpaces
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This form displays the list of collateral securities to the user.
    /// The user can view, withdraw and release the collaterals one by one.
    /// </summary>
    public partial class frmCollaterals : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCollateral = new System.Windows.Forms.GroupBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnCollaterals = new System.Windows.Forms.Button();
            this.gbCollateralDetails = new System.Windows.Forms.GroupBox();
            this.txtAvailCollLimit = new System.Windows.Forms.TextBox();
            this.lblAvailCollLimit = new System.Windows.Forms.Label();
            this.txtTotalCollLimit = new System.Windows.Forms.TextBox();
            this.lblTotalCollLimit = new System.Windows.Forms.Label();
            this.fpsCollDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpsCollDetails_Sheet = new FarPoint.Win.Spread.SheetView();
            this.btnCollRelease = new System.Windows.Forms.Button();
            this.btnCollCancel = new System.Windows.Forms.Button();
            this.btnCollWithdrawl = new System.Windows.Forms.Button();
            this.gbCollWithdrawl = new System.Windows.Forms.GroupBox();
            this.txtCollQuantity = new System.Windows.Forms.TextBox();
            this.lblCollQuantity = new System.Windows.Forms.Label();
            this.txtCollWithdrawlQuantity = new System.Windows.Forms.TextBox();
            this.lblCollWithdrawlQuantity = new System.Windows.Forms.Label();
            this.txtCollWithdrawlSecurityId = new System.Windows.Forms.TextBox();
            this.lblCollWithdrawlSecurityId = new System.Windows.Forms.Label();
            this.btnCollWithdrawlCancel = new System.Windows.Forms.Button();
            this.btnCollWithdrawlSubmit = new System.Windows.Forms.Button();
            this.lblCollErrorMsg = new System.Windows.Forms.Label();
            this.gbCollateralRelease = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblCollReleaseErrorMsg = new System.Windows.Forms.Label();
            this.fpsCollReleaseDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpsCollReleaseDetails_Sheet = new FarPoint.Win.Spread.SheetView();
            this.btnCollReleaseCancel = new System.Windows.Forms.Button();
            this.btnCollReleaseSubmit = new System.Windows.Forms.Button();
            this.tmrCollateral = new System.Windows.Forms.Timer(this.components);
            this.gbCollateral.SuspendLayout();
            this.gbCollateralDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollDetails_Sheet)).BeginInit();
            this.gbCollWithdrawl.SuspendLayout();
            this.gbCollateralRelease.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollReleaseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollReleaseDetails_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCollateral
            // 
            this.gbCollateral.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCollateral.Controls.Add(this.lblSegment);
            this.gbCollateral.Controls.Add(this.cboSegment);
            this.gbCollateral.Controls.Add(this.lblErrorMsg);
            this.gbCollateral.Controls.Add(this.txtSecurityId);
            this.gbCollateral.Controls.Add(this.lblSecurityId);
            this.gbCollateral.Controls.Add(this.txtClientId);
            this.gbCollateral.Controls.Add(this.lblClientId);
            this.gbCollateral.Controls.Add(this.btnClose);
            this.gbCollateral.Controls.Add(this.btnCollaterals);
            this.gbCollateral.Location = new System.Drawing.Point(5, -2);
            this.gbCollateral.Name = "gbCollateral";
            this.gbCollateral.Size = new System.Drawing.Size(784, 76);
            this.gbCollateral.TabIndex = 0;
            this.gbCollateral.TabStop = false;
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegment.Location = new System.Drawing.Point(124, 12);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(58, 13);
            this.lblSegment.TabIndex = 2;
            this.lblSegment.Text = ColSeg;
            // 
            // cboSegment
            // 
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(124, 30);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(70, 21);
            this.cboSegment.TabIndex = 3;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(7, 54);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(770, 18);
            this.lblErrorMsg.TabIndex = 8;
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecurityId.Location = new System.Drawing.Point(200, 30);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(111, 21);
            this.txtSecurityId.TabIndex = 5;
            this.txtSecurityId.TextChanged += new System.EventHandler(this.txtSecurityId_TextChanged);
            this.txtSecurityId.DoubleClick += new System.EventHandler(this.txtSecurityId_DoubleClick);
            this.txtSecurityId.Enter += new System.EventHandler(this.txtSecurityId_Enter);
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityId.Location = new System.Drawing.Point(200, 12);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(70, 13);
            this.lblSecurityId.TabIndex = 4;
            this.lblSecurityId.Text = "Security Id";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(7, 30);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(111, 21);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(7, 12);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 0;
            this.lblClientId.Text = "Client Id";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClose.Location = new System.Drawing.Point(683, 28);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCollaterals
            // 
            this.btnCollaterals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollaterals.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollaterals.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollaterals.Location = new System.Drawing.Point(583, 28);
            this.btnCollaterals.Name = "btnCollaterals";
            this.btnCollaterals.Size = new System.Drawing.Size(94, 23);
            this.btnCollaterals.TabIndex = 6;
            this.btnCollaterals.Text = "&UnPledge";
            this.btnCollaterals.UseVisualStyleBackColor = true;
            this.btnCollaterals.Click += new System.EventHandler(this.btnCollaterals_Click);
            // 
            // gbCollateralDetails
            // 
            this.gbCollateralDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCollateralDetails.Controls.Add(this.txtAvailCollLimit);
            this.gbCollateralDetails.Controls.Add(this.lblAvailCollLimit);
            this.gbCollateralDetails.Controls.Add(this.txtTotalCollLimit);
            this.gbCollateralDetails.Controls.Add(this.lblTotalCollLimit);
            this.gbCollateralDetails.Controls.Add(this.fpsCollDetails);
            this.gbCollateralDetails.Controls.Add(this.btnCollRelease);
            this.gbCollateralDetails.Controls.Add(this.btnCollCancel);
            this.gbCollateralDetails.Controls.Add(this.btnCollWithdrawl);
            this.gbCollateralDetails.Location = new System.Drawing.Point(5, 73);
            this.gbCollateralDetails.Name = "gbCollateralDetails";
            this.gbCollateralDetails.Size = new System.Drawing.Size(784, 188);
            this.gbCollateralDetails.TabIndex = 1;
            this.gbCollateralDetails.TabStop = false;
            // 
            // txtAvailCollLimit
            // 
            this.txtAvailCollLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAvailCollLimit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAvailCollLimit.Location = new System.Drawing.Point(124, 161);
            this.txtAvailCollLimit.Name = "txtAvailCollLimit";
            this.txtAvailCollLimit.Size = new System.Drawing.Size(111, 21);
            this.txtAvailCollLimit.TabIndex = 4;
            // 
            // lblAvailCollLimit
            // 
            this.lblAvailCollLimit.AutoSize = true;
            this.lblAvailCollLimit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvailCollLimit.Location = new System.Drawing.Point(124, 144);
            this.lblAvailCollLimit.Name = "lblAvailCollLimit";
            this.lblAvailCollLimit.Size = new System.Drawing.Size(132, 13);
            this.lblAvailCollLimit.TabIndex = 3;
            this.lblAvailCollLimit.Text = "Available Pledge Limit";
            // 
            // txtTotalCollLimit
            // 
            this.txtTotalCollLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTotalCollLimit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalCollLimit.Location = new System.Drawing.Point(7, 161);
            this.txtTotalCollLimit.Name = "txtTotalCollLimit";
            this.txtTotalCollLimit.Size = new System.Drawing.Size(111, 21);
            this.txtTotalCollLimit.TabIndex = 2;
            // 
            // lblTotalCollLimit
            // 
            this.lblTotalCollLimit.AutoSize = true;
            this.lblTotalCollLimit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalCollLimit.Location = new System.Drawing.Point(7, 144);
            this.lblTotalCollLimit.Name = "lblTotalCollLimit";
            this.lblTotalCollLimit.Size = new System.Drawing.Size(107, 13);
            this.lblTotalCollLimit.TabIndex = 1;
            this.lblTotalCollLimit.Text = "Total Pledge Limit";
            // 
            // fpsCollDetails
            // 
            this.fpsCollDetails.AccessibleDescription = "";
            this.fpsCollDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpsCollDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsCollDetails.Location = new System.Drawing.Point(7, 14);
            this.fpsCollDetails.Name = "fpsCollDetails";
            this.fpsCollDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsCollDetails_Sheet});
            this.fpsCollDetails.Size = new System.Drawing.Size(770, 127);
            this.fpsCollDetails.TabIndex = 0;
            this.fpsCollDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpsCollDetails_MouseMove);
            // 
            // fpsCollDetails_Sheet
            // 
            this.fpsCollDetails_Sheet.Reset();
            this.fpsCollDetails_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsCollDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsCollDetails_Sheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpsCollDetails_Sheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsCollDetails_Sheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsCollDetails_Sheet.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpsCollDetails_Sheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsCollDetails_Sheet.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpsCollDetails_Sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpsCollDetails_Sheet.DefaultStyle.Locked = false;
            this.fpsCollDetails_Sheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsCollDetails_Sheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.FilterBar.DefaultStyle.Locked = false;
            this.fpsCollDetails_Sheet.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpsCollDetails_Sheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.FilterBarHeaderStyle.Locked = false;
            this.fpsCollDetails_Sheet.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpsCollDetails_Sheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsCollDetails_Sheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.RowHeader.DefaultStyle.Locked = false;
            this.fpsCollDetails_Sheet.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpsCollDetails_Sheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.Rows.Default.Height = 18F;
            this.fpsCollDetails_Sheet.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollDetails_Sheet.SheetCornerStyle.Locked = false;
            this.fpsCollDetails_Sheet.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpsCollDetails_Sheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsCollDetails_Sheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnCollRelease
            // 
            this.btnCollRelease.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollRelease.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollRelease.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollRelease.Location = new System.Drawing.Point(387, 153);
            this.btnCollRelease.Name = "btnCollRelease";
            this.btnCollRelease.Size = new System.Drawing.Size(142, 23);
            this.btnCollRelease.TabIndex = 5;
            this.btnCollRelease.Text = "&Release";
            this.btnCollRelease.UseVisualStyleBackColor = true;
            this.btnCollRelease.Click += new System.EventHandler(this.btnCollRelease_Click);
            // 
            // btnCollCancel
            // 
            this.btnCollCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollCancel.Location = new System.Drawing.Point(683, 153);
            this.btnCollCancel.Name = "btnCollCancel";
            this.btnCollCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCollCancel.TabIndex = 7;
            this.btnCollCancel.Text = "Cance&l";
            this.btnCollCancel.UseVisualStyleBackColor = true;
            this.btnCollCancel.Click += new System.EventHandler(this.btnCollCancel_Click);
            // 
            // btnCollWithdrawl
            // 
            this.btnCollWithdrawl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollWithdrawl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollWithdrawl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollWithdrawl.Location = new System.Drawing.Point(535, 153);
            this.btnCollWithdrawl.Name = "btnCollWithdrawl";
            this.btnCollWithdrawl.Size = new System.Drawing.Size(142, 23);
            this.btnCollWithdrawl.TabIndex = 6;
            this.btnCollWithdrawl.Text = "UnPledge";
            this.btnCollWithdrawl.UseVisualStyleBackColor = true;
            this.btnCollWithdrawl.Click += new System.EventHandler(this.btnCollWithdrawl_Click);
            // 
            // gbCollWithdrawl
            // 
            this.gbCollWithdrawl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCollWithdrawl.Controls.Add(this.txtCollQuantity);
            this.gbCollWithdrawl.Controls.Add(this.lblCollQuantity);
            this.gbCollWithdrawl.Controls.Add(this.txtCollWithdrawlQuantity);
            this.gbCollWithdrawl.Controls.Add(this.lblCollWithdrawlQuantity);
            this.gbCollWithdrawl.Controls.Add(this.txtCollWithdrawlSecurityId);
            this.gbCollWithdrawl.Controls.Add(this.lblCollWithdrawlSecurityId);
            this.gbCollWithdrawl.Controls.Add(this.btnCollWithdrawlCancel);
            this.gbCollWithdrawl.Controls.Add(this.btnCollWithdrawlSubmit);
            this.gbCollWithdrawl.Location = new System.Drawing.Point(5, 285);
            this.gbCollWithdrawl.Name = "gbCollWithdrawl";
            this.gbCollWithdrawl.Size = new System.Drawing.Size(784, 59);
            this.gbCollWithdrawl.TabIndex = 3;
            this.gbCollWithdrawl.TabStop = false;
            // 
            // txtCollQuantity
            // 
            this.txtCollQuantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCollQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCollQuantity.Location = new System.Drawing.Point(124, 30);
            this.txtCollQuantity.Name = "txtCollQuantity";
            this.txtCollQuantity.Size = new System.Drawing.Size(111, 21);
            this.txtCollQuantity.TabIndex = 3;
            // 
            // lblCollQuantity
            // 
            this.lblCollQuantity.AutoSize = true;
            this.lblCollQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollQuantity.Location = new System.Drawing.Point(124, 12);
            this.lblCollQuantity.Name = "lblCollQuantity";
            this.lblCollQuantity.Size = new System.Drawing.Size(55, 13);
            this.lblCollQuantity.TabIndex = 2;
            this.lblCollQuantity.Text = "Quantity";
            // 
            // txtCollWithdrawlQuantity
            // 
            this.txtCollWithdrawlQuantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCollWithdrawlQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCollWithdrawlQuantity.Location = new System.Drawing.Point(241, 30);
            this.txtCollWithdrawlQuantity.Name = "txtCollWithdrawlQuantity";
            this.txtCollWithdrawlQuantity.Size = new System.Drawing.Size(111, 21);
            this.txtCollWithdrawlQuantity.TabIndex = 5;
            this.txtCollWithdrawlQuantity.Enter += new System.EventHandler(this.txtCollWithdrawlQuantity_Enter);
            // 
            // lblCollWithdrawlQuantity
            // 
            this.lblCollWithdrawlQuantity.AutoSize = true;
            this.lblCollWithdrawlQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollWithdrawlQuantity.Location = new System.Drawing.Point(241, 12);
            this.lblCollWithdrawlQuantity.Name = "lblCollWithdrawlQuantity";
            this.lblCollWithdrawlQuantity.Size = new System.Drawing.Size(127, 13);
            this.lblCollWithdrawlQuantity.TabIndex = 4;
            this.lblCollWithdrawlQuantity.Text = "Quantity to Unpledge";
            // 
            // txtCollWithdrawlSecurityId
            // 
            this.txtCollWithdrawlSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCollWithdrawlSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCollWithdrawlSecurityId.Location = new System.Drawing.Point(7, 30);
            this.txtCollWithdrawlSecurityId.Name = "txtCollWithdrawlSecurityId";
            this.txtCollWithdrawlSecurityId.Size = new System.Drawing.Size(111, 21);
            this.txtCollWithdrawlSecurityId.TabIndex = 1;
            // 
            // lblCollWithdrawlSecurityId
            // 
            this.lblCollWithdrawlSecurityId.AutoSize = true;
            this.lblCollWithdrawlSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollWithdrawlSecurityId.Location = new System.Drawing.Point(7, 12);
            this.lblCollWithdrawlSecurityId.Name = "lblCollWithdrawlSecurityId";
            this.lblCollWithdrawlSecurityId.Size = new System.Drawing.Size(70, 13);
            this.lblCollWithdrawlSecurityId.TabIndex = 0;
            this.lblCollWithdrawlSecurityId.Text = "Security Id";
            // 
            // btnCollWithdrawlCancel
            // 
            this.btnCollWithdrawlCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollWithdrawlCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollWithdrawlCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollWithdrawlCancel.Location = new System.Drawing.Point(683, 20);
            this.btnCollWithdrawlCancel.Name = "btnCollWithdrawlCancel";
            this.btnCollWithdrawlCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCollWithdrawlCancel.TabIndex = 7;
            this.btnCollWithdrawlCancel.Text = "Ca&ncel";
            this.btnCollWithdrawlCancel.UseVisualStyleBackColor = true;
            this.btnCollWithdrawlCancel.Click += new System.EventHandler(this.btnCollWithdrawlCancel_Click);
            // 
            // btnCollWithdrawlSubmit
            // 
            this.btnCollWithdrawlSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollWithdrawlSubmit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollWithdrawlSubmit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollWithdrawlSubmit.Location = new System.Drawing.Point(583, 20);
            this.btnCollWithdrawlSubmit.Name = "btnCollWithdrawlSubmit";
            this.btnCollWithdrawlSubmit.Size = new System.Drawing.Size(94, 23);
            this.btnCollWithdrawlSubmit.TabIndex = 6;
            this.btnCollWithdrawlSubmit.Text = "&Submit";
            this.btnCollWithdrawlSubmit.UseVisualStyleBackColor = true;
            this.btnCollWithdrawlSubmit.Click += new System.EventHandler(this.btnCollWithdrawlSubmit_Click);
            // 
            // lblCollErrorMsg
            // 
            this.lblCollErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblCollErrorMsg.Location = new System.Drawing.Point(5, 264);
            this.lblCollErrorMsg.Name = "lblCollErrorMsg";
            this.lblCollErrorMsg.Size = new System.Drawing.Size(784, 18);
            this.lblCollErrorMsg.TabIndex = 2;
            // 
            // gbCollateralRelease
            // 
            this.gbCollateralRelease.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCollateralRelease.Controls.Add(this.lblPassword);
            this.gbCollateralRelease.Controls.Add(this.txtPassword);
            this.gbCollateralRelease.Controls.Add(this.lblCollReleaseErrorMsg);
            this.gbCollateralRelease.Controls.Add(this.fpsCollReleaseDetails);
            this.gbCollateralRelease.Controls.Add(this.btnCollReleaseCancel);
            this.gbCollateralRelease.Controls.Add(this.btnCollReleaseSubmit);
            this.gbCollateralRelease.Location = new System.Drawing.Point(5, 350);
            this.gbCollateralRelease.Name = "gbCollateralRelease";
            this.gbCollateralRelease.Size = new System.Drawing.Size(784, 184);
            this.gbCollateralRelease.TabIndex = 4;
            this.gbCollateralRelease.TabStop = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(414, 154);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(66, 13);
            this.lblPassword.TabIndex = 118;
            this.lblPassword.Text = "Password:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(483, 150);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(100, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Visible = false;
            // 
            // lblCollReleaseErrorMsg
            // 
            this.lblCollReleaseErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCollReleaseErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblCollReleaseErrorMsg.Location = new System.Drawing.Point(7, 152);
            this.lblCollReleaseErrorMsg.Name = "lblCollReleaseErrorMsg";
            this.lblCollReleaseErrorMsg.Size = new System.Drawing.Size(570, 18);
            this.lblCollReleaseErrorMsg.TabIndex = 1;
            // 
            // fpsCollReleaseDetails
            // 
            this.fpsCollReleaseDetails.AccessibleDescription = "";
            this.fpsCollReleaseDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpsCollReleaseDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsCollReleaseDetails.Location = new System.Drawing.Point(7, 14);
            this.fpsCollReleaseDetails.Name = "fpsCollReleaseDetails";
            this.fpsCollReleaseDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsCollReleaseDetails_Sheet});
            this.fpsCollReleaseDetails.Size = new System.Drawing.Size(770, 127);
            this.fpsCollReleaseDetails.TabIndex = 0;
            this.fpsCollReleaseDetails.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpsCollReleaseDetails_Advance);
            this.fpsCollReleaseDetails.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsCollReleaseDetails_CellClick);
            this.fpsCollReleaseDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpsCollReleaseDetails_MouseMove);
            // 
            // fpsCollReleaseDetails_Sheet
            // 
            this.fpsCollReleaseDetails_Sheet.Reset();
            this.fpsCollReleaseDetails_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsCollReleaseDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsCollReleaseDetails_Sheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpsCollReleaseDetails_Sheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpsCollReleaseDetails_Sheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpsCollReleaseDetails_Sheet.DefaultStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsCollReleaseDetails_Sheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.FilterBar.DefaultStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpsCollReleaseDetails_Sheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.FilterBarHeaderStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpsCollReleaseDetails_Sheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsCollReleaseDetails_Sheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.RowHeader.DefaultStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpsCollReleaseDetails_Sheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.Rows.Default.Height = 18F;
            this.fpsCollReleaseDetails_Sheet.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsCollReleaseDetails_Sheet.SheetCornerStyle.Locked = false;
            this.fpsCollReleaseDetails_Sheet.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpsCollReleaseDetails_Sheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsCollReleaseDetails_Sheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsCollReleaseDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnCollReleaseCancel
            // 
            this.btnCollReleaseCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollReleaseCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollReleaseCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollReleaseCancel.Location = new System.Drawing.Point(683, 147);
            this.btnCollReleaseCancel.Name = "btnCollReleaseCancel";
            this.btnCollReleaseCancel.Size = new System.Drawing.Size(94, 23);
            this.btnCollReleaseCancel.TabIndex = 3;
            this.btnCollReleaseCancel.Text = "Ca&ncel";
            this.btnCollReleaseCancel.UseVisualStyleBackColor = true;
            this.btnCollReleaseCancel.Click += new System.EventHandler(this.btnCollReleaseCancel_Click);
            // 
            // btnCollReleaseSubmit
            // 
            this.btnCollReleaseSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCollReleaseSubmit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCollReleaseSubmit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCollReleaseSubmit.Location = new System.Drawing.Point(583, 147);
            this.btnCollReleaseSubmit.Name = "btnCollReleaseSubmit";
            this.btnCollReleaseSubmit.Size = new System.Drawing.Size(94, 23);
            this.btnCollReleaseSubmit.TabIndex = 2;
            this.btnCollReleaseSubmit.Text = "&Submit";
            this.btnCollReleaseSubmit.UseVisualStyleBackColor = true;
            this.btnCollReleaseSubmit.Click += new System.EventHandler(this.btnCollReleaseSubmit_Click);
            // 
            // tmrCollateral
            // 
            this.tmrCollateral.Interval = 20000;
            this.tmrCollateral.Tick += new System.EventHandler(this.tmrCollateral_Tick);
            // 
            // frmCollaterals
            // 
            this.AcceptButton = this.btnCollaterals;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(793, 533);
            this.ControlBox = false;
            this.Controls.Add(this.gbCollateralRelease);
            this.Controls.Add(this.lblCollErrorMsg);
            this.Controls.Add(this.gbCollWithdrawl);
            this.Controls.Add(this.gbCollateralDetails);
            this.Controls.Add(this.gbCollateral);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmCollaterals";
            this.Text = "frmCollaterals";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCollaterals_FormClosed);
            this.Load += new System.EventHandler(this.frmCollaterals_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmCollaterals_MouseMove);
            this.gbCollateral.ResumeLayout(false);
            this.gbCollateral.PerformLayout();
            this.gbCollateralDetails.ResumeLayout(false);
            this.gbCollateralDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollDetails_Sheet)).EndInit();
            this.gbCollWithdrawl.ResumeLayout(false);
            this.gbCollWithdrawl.PerformLayout();
            this.gbCollateralRelease.ResumeLayout(false);
            this.gbCollateralRelease.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollReleaseDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsCollReleaseDetails_Sheet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

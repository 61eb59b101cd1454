/*
 * Shows margin-funded positions in a read-only spreadsheet grid. The grid is filled from the
 * response list that the main MDI form keeps in clsMain.gobjFrmMdi.mlstMlbViewResp. The
 * constructor builds the controls, applies window settings and resource text, and then loads the
 * saved column layout under the key "MlbPosition". The Load handler flattens every record of every
 * response into consecutive grid rows. Activated registers the form as the application's active
 * form, and CreateParams turns on composited painting for the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Read-only grid of margin-funded positions, filled once on load from responses held by the
    /// main MDI form.
    /// </summary>
    public class frmMLBPosition : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Column positions in the grid; the load handler writes with the same numbers as literals,
        /// so change both together.
        /// </summary>
        private const int frmMLBPosition_entityid_COL = 0;

        private const int frmMLBPosition_contractid_COL = 1;

        private const int frmMLBPosition_exchid_COL = 2;

        private const int frmMLBPosition_positiondate_COL = 3;

        private const int frmMLBPosition_financeflag_COL = 4;

        private const int frmMLBPosition_lvr_COL = 5;

        private const int frmMLBPosition_tradeqty_COL = 6;

        private const int frmMLBPosition_tradeval_COL = 7;

        private const int frmMLBPosition_positionexpirydate_COL = 8;

        private const int frmMLBPosition_loanamount_COL = 9;

        private const int frmMLBPosition_valueatdaemon_COL = 10;

        private const int frmMLBPosition_finperatdaemon_COL = 11;

        private const int frmMLBPosition_ttflag_COL = 12;

        private const int frmMLBPosition_amfinvokeflag_COL = 13;

        private System.ComponentModel.IContainer components = null;

        private Button btnClose;
        /// <summary>
        /// The spread control hosts the single sheet below. The load handler writes cells into that
        /// sheet, and the constructor applies the stored column settings to it.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpMlbPosition;
        private FarPoint.Win.Spread.SheetView fpMlbPosition_Sheet1;

        protected override CreateParams CreateParams
        {
            get {
                // Throws a SecurityException unless callers have unmanaged-code permission, before
                // the window style is read.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED: Windows paints the form and its child controls
                // double-buffered, which reduces flicker while the grid redraws.
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// Setup runs in this order: designer controls, then form settings and resource text, then
        /// the saved column layout. A settings failure is logged and the form still opens with the
        /// designer's column layout.
        /// </summary>
        public frmMLBPosition()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, since it sets the text of the button that call
            // creates.
            this.InitializeResources();
            try {
                // This call shares a try block with the next line, so if it throws, the saved
                // column layout is skipped as well.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(this.fpMlbPosition_Sheet1, "MlbPosition");
            } catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(((clsConstantsEnums.EnumLogFOR)1), "Mlb Position", "Loading Grid Settings :", ex, string.Empty, 0, ((clsConstantsEnums.EnumRespOutputColor)1), string.Empty, ((clsConstantsEnums.EnumRequestType)5));
            }
        }


        private void InitializeResources()
        {
            // GetFormSettings takes a ref Form and this cannot be passed by ref, hence the local.
            Form form = this;
            clsUICommon.GetFormSettings(ref form, (clsConstantsEnums.EnumFormWindowType)2);
            btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMlbPosition_btnClose");
        }

        /// <summary>
        /// The designer sets ControlBox to false, so this button is the form's only built-in way to
        /// close it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            Close();
        }

        /// <summary>
        /// The grid shows the responses held in the list at the moment the form loads. Nothing in
        /// this class fills it again afterwards, so newer responses appear only in a newly opened
        /// form.
        /// </summary>
        private void frmMLBPosition_Load(object sender, EventArgs e)
        {
            try
            {
                // Running sheet row across all responses; two responses of 3 and 2 records fill
                // rows 0 to 4.
                int num = 0;
                
                // An empty response list, or responses whose NumOfRecords is zero, leave the sheet
                // with no data rows written.
                for (int i = 0; i < clsMain.gobjFrmMdi.mlstMlbViewResp.Count; i++)
                {
                    // Bounded by NumOfRecords, not by SubNetPos length; SubNetPos must hold at
                    // least that many entries.
                    for (int j = 0; j < clsMain.gobjFrmMdi.mlstMlbViewResp[i].NumOfRecords; j++)
                    {
                        // Every field is turned into trimmed text, so each cell holds a string. If
                        // a field is a null reference, ToString throws, and the catch below ends
                        // the fill with this row only partly written.
                        this.fpMlbPosition_Sheet1.Cells[num, 0].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].EntityId.ToString().Trim();
                        // The security id goes into column 1, the position named contractid by the
                        // column constants.
                        this.fpMlbPosition_Sheet1.Cells[num, 1].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].SecurityId.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 2].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].ExchId.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 3].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].PositionDate.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 4].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].FinanceFlag.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 5].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].lvr.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 6].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].TradeQty.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 7].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].TradeVal.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 8].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].PositionExpDate.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 9].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].LoanAmt.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 10].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].ValueAtDaemon.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 11].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].FinPerAtDeamon.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 12].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].Ttflag.ToString().Trim();
                        this.fpMlbPosition_Sheet1.Cells[num, 13].Value = clsMain.gobjFrmMdi.mlstMlbViewResp[i].SubNetPos[j].AmfInvokeFlag.ToString().Trim();
                        // The row advances only after all fourteen cells are written. For example,
                        // a second response with two records, following a first with three, writes
                        // to rows 3 and 4.
                        num++;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the fill and is logged; rows already written stay in the grid.
                clsBALCommon.gobjclsFunction.LogInformation(((clsConstantsEnums.EnumLogFOR)1), "Mlb Position", "frmMLBPosition_Load", ex, string.Empty, 0, ((clsConstantsEnums.EnumRespOutputColor)1), string.Empty, ((clsConstantsEnums.EnumRequestType)5));
            }
        }

        /// <summary>
        /// Activated fires every time the form regains focus, not only on the first show. This
        /// keeps ActiveForm pointing at this form whenever the user returns to it.
        /// </summary>
        private void frmMLBPosition_Activated(object sender, EventArgs e)
        {
            // Records this form as the application's active form each time it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = (this);
        }

        /// <summary>
        /// When disposing is true, the components container is disposed first. The base Form then
        /// releases the button and the spread control that were added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.fpMlbPosition = new FarPoint.Win.Spread.FpSpread();
            this.fpMlbPosition_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpMlbPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMlbPosition_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(440, 131);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fpMlbPosition
            // 
            this.fpMlbPosition.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpMlbPosition.BackColor = System.Drawing.SystemColors.Control;
            this.fpMlbPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpMlbPosition.Location = new System.Drawing.Point(0, 0);
            this.fpMlbPosition.Name = "fpMlbPosition";
            this.fpMlbPosition.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpMlbPosition_Sheet1});
            this.fpMlbPosition.Size = new System.Drawing.Size(527, 127);
            this.fpMlbPosition.TabIndex = 59;
            this.fpMlbPosition_Sheet1.Reset();
            this.fpMlbPosition_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpMlbPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpMlbPosition_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpMlbPosition_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpMlbPosition_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpMlbPosition_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpMlbPosition_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpMlbPosition_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpMlbPosition_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpMlbPosition_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpMlbPosition_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpMlbPosition_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpMlbPosition_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpMlbPosition_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpMlbPosition_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpMlbPosition_Sheet1.Rows.Default.Height = 18F;
            this.fpMlbPosition_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpMlbPosition_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpMlbPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmMLBPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(528, 155);
            this.ControlBox = false;
            this.Controls.Add(this.fpMlbPosition);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMLBPosition";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "MLBPosition";
            this.Load += new System.EventHandler(this.frmMLBPosition_Load);
            this.Activated += new System.EventHandler(this.frmMLBPosition_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.fpMlbPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpMlbPosition_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

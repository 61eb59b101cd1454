/*
 * Shows a tool-window popup that lists OI modification, cancellation and reassignment notification
 * texts in a one-column spread sheet. The constructor builds the designer controls, applies form
 * settings, then sets up the sheet and the saved screen position. Callers pass each notification
 * string to Activate, which inserts it as a new top row sized to fit its wrapped text. Closing
 * goes through btnClose_Click, reached by pressing Escape in the grid, which closes and clears the
 * popup instance held by the main MDI form. Each method here logs exceptions rather than
 * rethrowing them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System.IO.Compression;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmOIPopup : Form
    {
        /// <summary>
        /// Filled by LoadGridPositionSettings; only _top and _left are applied to the form.
        /// </summary>
        private int _top;
        private int _width;
        private int _left;
        private int _height;
        /// <summary>
        /// Replaced on every Activate call, so it holds only the cell type from the latest call.
        /// </summary>
        private TextCellType pCell;
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission each time the window handle is built, and
                // throws if it is denied, before an extra extended window style bit is ORed into
                // the base parameters.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }  
        public frmOIPopup()
        {
            try
            {
                // Must run first, because the other two setup methods use the spread and sheet it
                // creates.
                InitializeComponent();
                InitializeResources();
                IntializeSpread();
            }
            catch (Exception exp)
            {
                // A failure is only logged, so the form can still be shown with part of its setup
                // missing.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmOIInboxShowDetails", "frmOIInboxShowDetails_frmOIPopup()", exp);
            }
        }

        #region IntializeSpread
        private void IntializeSpread()
        {
            try
            {
                fpsOIPopup_Sheet1.ColumnCount = 1;
                fpsOIPopup_Sheet1.ColumnHeader.Visible = false;
                fpsOIPopup_Sheet1.RowHeader.Visible = false;
                fpsOIPopup_Sheet1.Columns[0].ForeColor = System.Drawing.Color.Blue;
                fpsOIPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(fpsOIPopup_KeyDown);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                // Reads the saved position stored under the key "OBDecPlaces", using the settings
                // file loaded just above.
                SettingsManager.LoadGridPositionSettings(ref _top, ref _left, ref _width, ref _height, "OBDecPlaces");
                this.Top = _top;
                this.Left = _left;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmOIInboxShowDetails", "frmOIInboxShowDetails_IntializeSpread", exp);
            }
        }
        void fpsOIPopup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }
        #endregion 

        #region InitializeResources
        private void InitializeResources()
        {
            try
            {
                this.Text = "OI Modification/Cancellation/Reassignment Notifications";
                Form objForm = this;
                // Passed by ref as a Form variable because the helper takes a ref Form parameter.
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.DateTimeSelector);
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmOIInboxShowDetails", "frmOIInboxShowDetails_InitializeResources", exp);
            }
        }
        #endregion

        private void frmOIPopup_Load(object sender, EventArgs e)
        {
        }

        #region Activate
        public void Activate(string lstr)
        {
            try
            {
                // Inserts at index 0, so the newest notification always ends up in row 0 and
                // earlier ones move down one row.
                fpsOIPopup_Sheet1.AddRows(0, 1);
                pCell = new FarPoint.Win.Spread.CellType.TextCellType();
                fpsOIPopup_Sheet1.Columns[0].Width = 550;
                fpsOIPopup_Sheet1.Cells[0, 0].Value = lstr;
                pCell.Multiline = true;
                pCell.WordWrap = true;
                pCell.MaxLength = 1020;
                fpsOIPopup_Sheet1.Columns[0].CellType = pCell;
                // Must follow setting the value and the wrapping cell type, so that the preferred
                // height takes the wrapped lines into account.
                fpsOIPopup_Sheet1.SetRowHeight(0, System.Convert.ToInt32(fpsOIPopup_Sheet1.Rows[0].GetPreferredHeight()));
            }
            catch(Exception exp)
            {
              clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmOIInboxShowDetails", "frmOIInboxShowDetails_Activate", exp);
            }
        }
        #endregion

        #region btnClose_Click
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Disposes only the cell type from the latest Activate call.
                this.pCell.Dispose();
                // Closes and clears the shared instance kept on the MDI form rather than this, so
                // both steps act on whatever popup that field holds.
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Close();
                 clsMain.gobjFrmMdi.gobjfrmOIPopup=null;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmOIInboxShowDetails", "frmOIInboxShowDetails_btnClose_Click", exp);
            }
        }
        #endregion

        #region frmOIPopup_KeyDown
        private void frmOIPopup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

      
        #endregion

        #region fpsOIPopup_KeyDown
        private void fpsOIPopup_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    // Escape is the only close route set up here, since the Close button is
                    // hidden.
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmOIInboxShowDetails", "frmOIInboxShowDetails_fpsOIPopup_KeyDown_1", exp);
            }
        }
        #endregion
    }
}

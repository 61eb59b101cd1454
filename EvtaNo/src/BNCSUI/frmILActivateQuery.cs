/*
 * Shows a read-only grid of records fetched from
 * clsBALCommon.gobjclsILSeries.GetDataILSementSecurity(). On load it applies the saved window
 * settings, then loads the settings file and the grid's "ILSeries" column layout before binding
 * the data. On close it writes that column layout back under the same key and saves the settings
 * file.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Security.Permissions;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmILActivateQuery : Form
    {
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                var parms = base.CreateParams;
                // Adds WS_EX_COMPOSITED, which makes Windows double-buffer the painting of this
                // form and its child controls.
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }

        public frmILActivateQuery()
        {
            InitializeComponent();
        }

        private void frmILActivateQuery_Load(object sender, EventArgs e)
        {
            // The local variable is needed because GetFormSettings takes its Form by ref, and this
            // cannot be passed by ref.
            Form _frmQueryOpenOrders = this;
            clsUICommon.GetFormSettings(ref _frmQueryOpenOrders, clsConstantsEnums.EnumFormWindowType.FixedWithCaption);
            InitializeSpread();
        }

        private void InitializeSpread()
        {
            try
            {
                // The settings file must be loaded first, or the column settings have nothing to
                // be read from.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(fpILSeries_Sheet1, "ILSeries");
                QueryInitialize();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR,
                    "frmILActivateQuery", "InitializeSpread", ex, "");
            }
        }

        private void QueryInitialize()
        {
            try
            {
                DataTable dt = clsBALCommon.gobjclsILSeries.GetDataILSementSecurity();
                // A null table ends the query silently. An empty table only shows a message, and
                // the grid keeps its designer layout with no data bound.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        fpILSeries_Sheet1.DataSource = dt;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No Records Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR,
                    "frmILActivateQuery", "QueryInitialize", ex);
            }
        }

        private void frmILActivateQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmILActivateQuery_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so Escape reaches the form even while the
                // grid has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Handle key press exceptions
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR,
                    "frmILActivateQuery", "frmILActivateQuery_KeyDown", ex);
            }
        }

        private void frmILActivateQuery_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The column layout is stored before SaveSettings so that it is included when the
                // file is written.
                SettingsManager.SaveFarPointColumnSettting(fpILSeries_Sheet1, "ILSeries");
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERR, "frmILActivateQuery", "frmILActivateQuery_FormClosed", ex);
            }
        }
    }
}

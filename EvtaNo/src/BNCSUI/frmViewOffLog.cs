/*
 * Shows a list of strings as read-only lines in a small tool window. The constructor stores the
 * array, and the Load handler places the window at the cursor and then writes each string into the
 * rich text box. Pressing Escape closes and disposes the form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using TraderWorkstation.Resources;
using System.Data.SqlClient;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;

using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsBALCommon;
using static TraderWorkstation.Resources.rsPelvaTec;

namespace EvtaNo.BNCSUI
{
    public partial class frmViewOffLog : Form
    {
        /// <summary>
        /// To paint the window composited and reduce flicker
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The bit is OR'd in, so any extended styles the base form already set stay in
                // place.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #region Private variables
        /// <summary>
        /// The constructor replaces this empty default. A null argument makes the Length read in
        /// ShowOfflineOILogs throw, and that exception is caught and logged.
        /// </summary>
        private string[] mstrFileArr = new string[]{};
        private EnumForms _enumForm = EnumForms.FrmViewOffLog;
        #endregion

        #region Public Properties
        public EnumForms enumForm
        {
            get { return _enumForm; }
            set { _enumForm = value; }
        }
        #endregion

        #region Frm Load/Constructor
        
        public frmViewOffLog(string[] FileArr)
        {
            mstrFileArr = FileArr;
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// To intialize resource file variables
        /// </summary>
        private void InitializeResources()
        {
            Form frmViewOffLog = this;
            clsUICommon.GetFormSettings(ref frmViewOffLog, EnumFormWindowType.Dialog);

            //Title
            this.Text = gobjclsVariable.TWSResMgr.GetString("frmViewOffLog");

        }

        /// <summary>
        ///To load form settings
        /// </summary>
        private void frmViewOffLog_Load(object sender, EventArgs e)
        {
            // The window is placed before any text is added.
            SettingsManager.SetFormPosition(this, EnumFormPosition.CursorLocation);
            ShowOfflineOILogs();
        }
        #endregion

        /// <summary>
        /// To Show Offline Output Logs 
        /// </summary>
        private void ShowOfflineOILogs()
        {
            try
            {
                for (int i = 0; i < mstrFileArr.Length; i++)
                {
                    // Each entry is followed by "\n", so {"a","b"} becomes "a\nb\n" with a
                    // trailing newline. An empty array leaves the box blank.
                    rtxtViewOffLog.AppendText(mstrFileArr[i] + "\n");
                }
            }
            catch (Exception e)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.CRLog, "frmViewOffLog_Show Logs", string.Empty, e, string.Empty,
                        EnumCriticality.None, EnumRespOutputColor.None, string.Empty, EnumRequestType.Local);
               
            }
        }

        #region control Events

        /// <summary>
        /// To close the form on Escape
        /// </summary>
        private void frmViewOffLog_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview to true, so the form sees Escape even when the text box
            // has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
                Dispose();
            }
        }



        #endregion

    }
}

/*
 * Shows a borderless loading image centred over the main MDI form instead of the screen. The
 * constructor builds the controls and loads the image, and Load computes and applies the position.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace EvtaNo.BNCSUI
{
    public partial class frmLoading : Form
    {
        /// <summary>
        /// Filled as out values by SetFormPosition in Load, then copied to Left and Top.
        /// </summary>
        private int _top;
        private int _left;

        /// <summary>
        /// To avoid the flickering when the form is activated.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // Adds one extended-style bit after the unmanaged-code demand, keeping the base
                // styles.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public frmLoading()
        {
            InitializeComponent();
            // Runs after InitializeComponent because pbLoading must exist before its image is set.
            InitializeResource();
        }
        private void frmLoading_Load(object sender, EventArgs e)
        {
            //To place the form in the middle of the main form
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width
            , clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width
            , clsConstantsEnums.EnumFormPosition.Middle
            , out _top, out _left);
            // These values replace the designer's CenterScreen start; they come from this form's
            // size and the MDI form's size with Middle placement.
            this.Left = _left;
            this.Top = _top;
        }

        /// <summary>
        /// Fetches the "loading14" resource for the current culture and casts it to Image.
        /// </summary>
        private void InitializeResource()
        {
            //Initialize the Image resource (image)
            pbLoading.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("loading14", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
        }

        private void pbLoading_Click(object sender, EventArgs e)
        {
        }
    }
}

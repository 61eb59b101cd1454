/*
 * A larger chart window opened from frmChart's header. It moves to the screen's top-left corner on
 * load and closes on Escape; KeyPreview lets the form see key presses before its controls do. On
 * closing, it clears the main window's chart reference so a new instance can be created later.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmChartEnlarged : System.Windows.Forms.Form
    {
        #region

        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        public frmChartEnlarged()
        {
            InitializeComponent();
            // Set after InitializeComponent, these override the designer's 592×273 client size;
            // Height and Width include the window frame.
            this.Height = 446;
            this.Width = 688;
            RefreshChart();
            this.FormClosing += new FormClosingEventHandler(frmChartEnlarged_FormClosing);
            this.KeyDown += new KeyEventHandler(frmChartEnlarged_KeyDown);
            this.Load += new EventHandler(frmChartEnlarged_Load);
        }

        private void frmChartEnlarged_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void frmChartEnlarged_Load(object sender, EventArgs e)
        {
            this.Left = 0;
            this.Top = 0;
        }

        private void frmChartEnlarged_FormClosing(object sender, FormClosingEventArgs e)
        {
            clsMain.gobjFrmMdi.gobjfrmChart.EnlargedChart = null;
        }

        public void RefreshChart()
        {
        }
    }
}

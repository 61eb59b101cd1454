/*
 * Shows a fixed "Please Wait..." window with no control box; callers move its progress bar, whose
 * default range is 0 to 100, through ShowProgress.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmReportProgress : Form
    {
        public frmReportProgress()
        {
            InitializeComponent();

        }

        public void ShowProgress(int progress)
        {
            this.pbShowProgress.Value = progress;

        }


        private void frmReportProgress_KeyDown(object sender, KeyEventArgs e)
        {
        }
    
    }
}

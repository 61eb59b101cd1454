/*
 * Shows one shared popup, kept in a field of the main MDI form, and passes it a string; calls from
 * other threads are first re-run on the UI thread, then the popup is created if absent or
 * disposed, or else reused.
 */
using System.Windows.Forms;
using EvtaNo.BNCSUI;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        public void ShowOIPopUp(string lsStr)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the call, and return keeps the rest
                // off the calling thread.
                this.Invoke(new delShowPopup(ShowOIPopUp), new object[] { lsStr });
                return;
            }
            // A closed modeless form is disposed but the field still holds it, so both cases need
            // a new form.
            if ((clsMain.gobjFrmMdi.gobjfrmOIPopup == null) || (clsMain.gobjFrmMdi.gobjfrmOIPopup.IsDisposed == true))
            {
                clsMain.gobjFrmMdi.gobjfrmOIPopup = new frmOIPopup();
                clsMain.gobjFrmMdi.gobjfrmOIPopup.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmOIPopup.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Show();
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Focus();
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Activate(lsStr);
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmOIPopup.StartPosition = FormStartPosition.CenterScreen;
                clsMain.gobjFrmMdi.gobjfrmOIPopup.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Show();
                // The reused form is shown without Focus, unlike a new one.
                clsMain.gobjFrmMdi.gobjfrmOIPopup.Activate(lsStr);
            }
        }

    }
}

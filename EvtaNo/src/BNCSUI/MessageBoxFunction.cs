/*
 * Passes the text, caption, buttons and icon straight to a Windows Forms message box, returning
 * the button the user chose.
 */
namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Message boxes of the algo forms.
    /// </summary>
    public static class MessageBoxFunction
    {
        public static System.Windows.Forms.DialogResult Show(string text, string caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            // The call blocks until the user closes the box.
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

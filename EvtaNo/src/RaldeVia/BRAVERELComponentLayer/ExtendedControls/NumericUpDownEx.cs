using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A numeric box that takes at most CharLength typed characters (0: no limit).
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        public int CharLength { get; set; }

        protected override void OnTextBoxKeyPress(object source, KeyPressEventArgs e)
        {
            // Typing over a selection replaces it, so the selected characters do not count.
            TextBox lobjEdit = source as TextBox;
            int lintLength = lobjEdit == null ? Text.Length : lobjEdit.TextLength - lobjEdit.SelectionLength;
            if (CharLength > 0 && !char.IsControl(e.KeyChar) && lintLength >= CharLength)
            {
                e.Handled = true;
                return;
            }
            base.OnTextBoxKeyPress(source, e);
        }
    }
}

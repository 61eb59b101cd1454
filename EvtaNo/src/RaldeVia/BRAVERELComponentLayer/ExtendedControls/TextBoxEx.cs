using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A text box that, while disabled, is painted in BackColorDisabled with its text in
    /// ForeColorDisabled instead of the system's grey.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;

        public Color BackColorDisabled { get; set; } = SystemColors.Control;
        public Color ForeColorDisabled { get; set; } = SystemColors.GrayText;

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /// <summary>
        /// The edit box paints itself (it never calls OnPaint), so the disabled look is drawn over
        /// its own painting.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != WM_PAINT || Enabled)
            {
                return;
            }
            using (Graphics lobjGraphics = CreateGraphics())
            using (SolidBrush lobjBrush = new SolidBrush(BackColorDisabled))
            {
                lobjGraphics.FillRectangle(lobjBrush, ClientRectangle);
                TextFormatFlags lenmFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | (TextAlign == HorizontalAlignment.Right ? TextFormatFlags.Right : TextAlign == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                TextRenderer.DrawText(lobjGraphics, PasswordChar != '\0' ? new string(PasswordChar, TextLength) : Text, Font, ClientRectangle, ForeColorDisabled, lenmFlags);
            }
        }
    }
}

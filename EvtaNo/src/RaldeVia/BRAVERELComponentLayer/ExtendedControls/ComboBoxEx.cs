/*
 * A disabled combo box is switched to user painting so that OnPaint draws it: a BackColorDisabled
 * fill, the text in ForeColorDisabled, and an inactive drop button. Re-enabling hands painting
 * back to the system.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A combo box that, while disabled, is painted in BackColorDisabled with its text in
    /// ForeColorDisabled instead of the system's grey.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public Color BackColorDisabled { get; set; } = SystemColors.Control;
        public Color ForeColorDisabled { get; set; } = SystemColors.GrayText;

        protected override void OnEnabledChanged(EventArgs e)
        {
            // UserPaint is on only while disabled; without it, OnPaint would not be called for the
            // disabled look.
            SetStyle(ControlStyles.UserPaint, !Enabled);
            base.OnEnabledChanged(e);
            // Forces a repaint in the new mode at once.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                base.OnPaint(e);
                return;
            }
            int lintButton = SystemInformation.VerticalScrollBarWidth;
            // The drop button takes the scroll bar's width, e.g. 17; with Width 140, the text gets
            // 0 to 123 and the button 123 to 140. Math.Max keeps the width non-negative on very
            // narrow controls.
            Rectangle lobjText = new Rectangle(0, 0, Math.Max(0, Width - lintButton), Height);
            using (SolidBrush lobjBrush = new SolidBrush(BackColorDisabled))
            {
                e.Graphics.FillRectangle(lobjBrush, ClientRectangle);
            }
            // NoPrefix shows an ampersand as written, not as an access-key underline.
            TextRenderer.DrawText(e.Graphics, Text, Font, lobjText, ForeColorDisabled, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            ControlPaint.DrawComboButton(e.Graphics, new Rectangle(lobjText.Right, 0, lintButton, Height), ButtonState.Inactive);
        }
    }
}

/*
 * Paints a radio button in its own colours while disabled and leaves enabled painting to the base
 * control. When disabled, OnPaint fills the whole client area with BackColorDisabled, draws a
 * flat, inactive glyph that still shows the checked state, and then draws the text to the right of
 * the glyph.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A radio button that, while disabled, is painted in BackColorDisabled with its text in
    /// ForeColorDisabled instead of the system's grey.
    /// </summary>
    public class RadioButtonEx : RadioButton
    {
        public Color BackColorDisabled { get; set; } = SystemColors.Control;
        public Color ForeColorDisabled { get; set; } = SystemColors.GrayText;

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Enabled)
            {
                base.OnPaint(e);
                return;
            }
            // The glyph is a fixed 13-pixel square, centred vertically. With Height 23 its top is
            // (23 - 13) / 2 = 5. The text box starts 3 pixels past the glyph, at x = 16, and is 16
            // pixels narrower than the control.
            const int lintGlyph = 13;
            Rectangle lobjGlyph = new Rectangle(0, (Height - lintGlyph) / 2, lintGlyph, lintGlyph);
            using (SolidBrush lobjBrush = new SolidBrush(BackColorDisabled))
            {
                e.Graphics.FillRectangle(lobjBrush, ClientRectangle);
            }
            ControlPaint.DrawRadioButton(e.Graphics, lobjGlyph, ButtonState.Inactive | ButtonState.Flat | (Checked ? ButtonState.Checked : ButtonState.Normal));
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(lintGlyph + 3, 0, Width - lintGlyph - 3, Height), ForeColorDisabled, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}

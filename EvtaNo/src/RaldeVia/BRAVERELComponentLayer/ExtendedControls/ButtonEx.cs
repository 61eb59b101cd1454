using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A button filled with a vertical gradient from StartColor (top) to EndColor (bottom) inside
    /// a 3D border of BorderStyle. Without colours it is an ordinary button.
    /// </summary>
    public class ButtonEx : Button
    {
        public Color StartColor { get; set; } = Color.Empty;
        public Color EndColor { get; set; } = Color.Empty;
        public Border3DStyle BorderStyle { get; set; } = Border3DStyle.Raised;

        protected override void OnPaint(PaintEventArgs e)
        {
            if ((StartColor.IsEmpty && EndColor.IsEmpty) || Width <= 0 || Height <= 0)
            {
                base.OnPaint(e);
                return;
            }
            using (LinearGradientBrush lobjBrush = new LinearGradientBrush(ClientRectangle, StartColor, EndColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(lobjBrush, ClientRectangle);
            }
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, BorderStyle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            if (Focused && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
            }
        }
    }
}

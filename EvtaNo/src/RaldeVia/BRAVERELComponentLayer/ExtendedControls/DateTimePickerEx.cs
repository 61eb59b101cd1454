using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A date picker that, while disabled, is painted in BackColorDisabled with its text in
    /// ForeColorDisabled instead of the system's grey.
    /// </summary>
    public class DateTimePickerEx : DateTimePicker
    {
        public Color BackColorDisabled { get; set; } = SystemColors.Control;
        public Color ForeColorDisabled { get; set; } = SystemColors.GrayText;

        /// <summary>
        /// Setting the text sets the value from any date or time text of the current culture, as
        /// the screens set it (a time of day alone is today at that time); empty text resets it.
        /// A custom format with no format text shows the short date, as the Windows control does
        /// (Mono's gives an empty text).
        /// </summary>
        public override string Text
        {
            get { return Format == DateTimePickerFormat.Custom && CustomFormat == null ? Value.ToShortDateString() : base.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = value;
                }
                else
                {
                    Value = DateTime.Parse(value, System.Globalization.CultureInfo.CurrentCulture);
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            SetStyle(ControlStyles.UserPaint, !Enabled);
            base.OnEnabledChanged(e);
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
            Rectangle lobjText = new Rectangle(0, 0, Math.Max(0, Width - lintButton), Height);
            using (SolidBrush lobjBrush = new SolidBrush(BackColorDisabled))
            {
                e.Graphics.FillRectangle(lobjBrush, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, lobjText, ForeColorDisabled, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            if (!ShowUpDown)
            {
                ControlPaint.DrawComboButton(e.Graphics, new Rectangle(lobjText.Right, 0, lintButton, Height), ButtonState.Inactive);
            }
        }
    }
}

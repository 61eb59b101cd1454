// Stands in for the cell types of FarPoint.Win.Spread.CellType (the FarPoint Spread grid): each turns a cell's
// value into the text it shows (numbers with decimals and separators, dates in their format, check boxes,
// combo items, colours, images, rich text), reads typed text back into a value, and paints the cell.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>Paints a cell: background already filled by the grid, the renderer draws the content.</summary>
    public interface ICellRenderer
    {
        void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text);
    }

    public interface ICellType : ICellRenderer
    {
        /// <summary>The text shown for a value.</summary>
        string Format(object value);

        /// <summary>The value for typed text.</summary>
        object Parse(string text);
    }

    public abstract class BaseCellType : ICellType
    {
        public virtual string Format(object value) => value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);

        public virtual object Parse(string text) => string.IsNullOrEmpty(text) ? null : text;

        /// <summary>Left for text, right for numbers, where the style leaves it General.</summary>
        internal virtual CellHorizontalAlignment GeneralAlignment(object value)
            => value is double || value is int || value is long || value is decimal || value is float || value is short
                ? CellHorizontalAlignment.Right : CellHorizontalAlignment.Left;

        internal virtual bool WrapText => false;

        public virtual void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            CellPainter.DrawText(g, r, text, appearance, appearance.HorizontalAlignment == CellHorizontalAlignment.General ? GeneralAlignment(value) : appearance.HorizontalAlignment, WrapText);
        }

        /// <summary>Typed text is checked here before it becomes the value; false keeps the editor open.</summary>
        internal virtual bool Accepts(string text) => true;
    }

    /// <summary>A cell type that edits in a text box.</summary>
    public abstract class EditBaseCellType : BaseCellType, IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>Shows values as they are; typed text is kept as text.</summary>
    public class GeneralCellType : EditBaseCellType
    {
    }

    public class TextCellType : EditBaseCellType
    {
        public int MaxLength { get; set; } = 255;
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Stored but never read. This stub paints text and has no editor control, so unlike a
        /// FarPoint text cell, no scroll bars ever appear, even when Multiline is set.
        /// </summary>
        public ScrollBars ScrollBars { get; set; }

        internal override CellHorizontalAlignment GeneralAlignment(object value) => CellHorizontalAlignment.Left;
        internal override bool WrapText => WordWrap || Multiline;
        internal override bool Accepts(string text) => !ReadOnly;

        public override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            return text.Length > MaxLength && MaxLength > 0 ? text.Substring(0, MaxLength) : text;
        }
    }

    /// <summary>Numbers with a fixed count of decimals, optionally grouped with the culture's separator.</summary>
    public class NumberCellType : EditBaseCellType
    {
        public int DecimalPlaces { get; set; } = 2;
        public bool ShowSeparator { get; set; }
        public bool FixedPoint { get; set; } = true;
        public double MaximumValue { get; set; } = 99999999999999;
        public double MinimumValue { get; set; } = -99999999999999;

        internal virtual string Prefix => string.Empty;

        internal override CellHorizontalAlignment GeneralAlignment(object value) => CellHorizontalAlignment.Right;

        internal static bool TryNumber(object value, out double d)
        {
            d = 0;
            if (value == null || value is DBNull) return false;
            if (value is string s)
                return double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
            if (value is IConvertible && !(value is DateTime) && !(value is bool))
            {
                d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
                return true;
            }
            return false;
        }

        public override string Format(object value)
        {
            if (!TryNumber(value, out double d))
                return base.Format(value);
            int places = Math.Max(0, Math.Min(15, DecimalPlaces));
            string digits = FixedPoint ? new string('0', places) : new string('#', places);
            string pattern = (ShowSeparator ? "#,##0" : "0") + (places > 0 ? "." + digits : string.Empty);
            string text = Math.Abs(d).ToString(pattern, CultureInfo.CurrentCulture);
            return (d < 0 && Math.Round(Math.Abs(d), places) != 0 ? "-" : string.Empty) + Prefix + text;
        }

        public override object Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            string plain = Prefix.Length > 0 ? text.Replace(Prefix, string.Empty) : text;
            return double.TryParse(plain, NumberStyles.Any, CultureInfo.CurrentCulture, out double d) ? d : text;
        }

        internal override bool Accepts(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return true;
            return Parse(text) is double d && d >= Minimum && d <= Maximum;
        }

        internal virtual double Minimum => MinimumValue;
        internal virtual double Maximum => MaximumValue;
    }

    /// <summary>A number shown with the culture's currency symbol and digit grouping.</summary>
    public class CurrencyCellType : NumberCellType
    {
        public bool ShowCurrencySymbol { get; set; } = true;
        public new decimal MaximumValue { get; set; } = 99999999999999;
        public new decimal MinimumValue { get; set; } = -99999999999999;

        internal override double Minimum => (double)MinimumValue;
        internal override double Maximum => (double)MaximumValue;

        public CurrencyCellType() { ShowSeparator = true; }

        internal override string Prefix => ShowCurrencySymbol ? CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol : string.Empty;
    }

    public enum DateTimeFormat { ShortDate, UserDefined, CustomFormat }

    public class DateTimeCellType : EditBaseCellType
    {
        private CultureInfo culture = CultureInfo.CurrentCulture;

        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; } = "dd/MM/yyyy";
        public Calendar Calendar { get; set; }
        public Color CalendarSurroundingDaysColor { get; set; }
        public DateTime DateDefault { get; set; }
        public DateTime TimeDefault { get; set; }
        public TimeSpan MaximumTime { get; set; } = TimeSpan.FromDays(1) - TimeSpan.FromTicks(1);

        public void SetCurrentCulture(CultureInfo cultureInfo) { culture = cultureInfo ?? CultureInfo.CurrentCulture; }

        private string Pattern => DateTimeFormat == DateTimeFormat.ShortDate ? culture.DateTimeFormat.ShortDatePattern : UserDefinedFormat;

        public override string Format(object value)
        {
            if (value is DateTime dt)
                return dt.ToString(Pattern, culture);
            if (value is string s && DateTime.TryParse(s, culture, DateTimeStyles.None, out DateTime parsed))
                return parsed.ToString(Pattern, culture);
            return base.Format(value);
        }

        public override object Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (DateTime.TryParseExact(text, Pattern, culture, DateTimeStyles.None, out DateTime dt)
                || DateTime.TryParse(text, culture, DateTimeStyles.None, out dt))
                return dt;
            return text;
        }

        internal override bool Accepts(string text) => string.IsNullOrWhiteSpace(text) || Parse(text) is DateTime;
    }

    /// <summary>A check box; the value is true or false, a click turns it over.</summary>
    public class CheckBoxCellType : BaseCellType
    {
        public string Caption { get; set; }
        public string TextTrue { get; set; }
        public string TextFalse { get; set; }

        internal static bool IsChecked(object value)
        {
            if (value is bool b) return b;
            if (value == null || value is DBNull) return false;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase);
        }

        public override string Format(object value) => value == null ? string.Empty : IsChecked(value).ToString();

        public override object Parse(string text) => string.IsNullOrEmpty(text) ? null : IsChecked(text);

        public override void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            bool on = IsChecked(value);
            string caption = (on ? TextTrue : TextFalse) ?? Caption;
            int size = Math.Min(13, Math.Max(6, r.Height - 4));
            int x = string.IsNullOrEmpty(caption) ? r.Left + (r.Width - size) / 2 : r.Left + 2;
            Rectangle box = new Rectangle(x, r.Top + (r.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(g, box, on ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
            if (!string.IsNullOrEmpty(caption))
                CellPainter.DrawText(g, new Rectangle(box.Right + 2, r.Top, Math.Max(0, r.Right - box.Right - 2), r.Height), caption, appearance, CellHorizontalAlignment.Left, false);
        }
    }

    /// <summary>
    /// FarPoint's EditorValue offers String, Index and ItemData, which choose whether a combo cell
    /// stores the item's text, its index or its data. This stub has a single member, and
    /// ComboBoxCellType never reads the setting, so a combo cell here always holds the item's text.
    /// </summary>
    public enum EditorValue { Value }

    /// <summary>A choice from a list; the cell holds the chosen item's text.</summary>
    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public bool Editable { get; set; }
        public AutoSearch AutoSearch { get; set; }
        public EditorValue EditorValue { get; set; }
        public bool AllowEditorVerticalAlign { get; set; }
        public ButtonAlign ButtonAlign { get; set; } = ButtonAlign.Right;

        internal override bool Accepts(string text) => Editable || string.IsNullOrEmpty(text) || Array.IndexOf(Items ?? new string[0], text) >= 0;

        public override void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            int w = Math.Min(14, r.Width / 2);
            Rectangle button = ButtonAlign == ButtonAlign.Right ? new Rectangle(r.Right - w, r.Top, w, r.Height) : new Rectangle(r.Left, r.Top, w, r.Height);
            Rectangle textRect = ButtonAlign == ButtonAlign.Right ? new Rectangle(r.Left, r.Top, r.Width - w, r.Height) : new Rectangle(r.Left + w, r.Top, r.Width - w, r.Height);
            base.PaintCell(g, textRect, appearance, value, text);
            if (button.Width > 4 && button.Height > 4)
                ControlPaint.DrawComboButton(g, button, ButtonState.Flat);
        }
    }

    public enum ColorPickerStyle { DropDown, BarAndDropDown }

    /// <summary>A colour, shown as a swatch and its name.</summary>
    public class ColorPickerCellType : BaseCellType
    {
        public int BoxWidth { get; set; } = 16;
        public ColorPickerStyle Style { get; set; }
        public string UnknownText { get; set; } = string.Empty;
        public bool SolidColorOnly { get; set; }

        public override string Format(object value)
        {
            if (value is Color c) return c.IsKnownColor || c.IsNamedColor ? c.Name : ColorTranslator.ToHtml(c);
            return value == null ? UnknownText : base.Format(value);
        }

        public override object Parse(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            try { return ColorTranslator.FromHtml(text); } catch (Exception) { return text; }
        }

        public override void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            Rectangle box = new Rectangle(r.Left + 2, r.Top + 2, Math.Min(BoxWidth, Math.Max(0, r.Width - 4)), Math.Max(0, r.Height - 4));
            if (value is Color c)
            {
                using (SolidBrush b = new SolidBrush(c)) g.FillRectangle(b, box);
                g.DrawRectangle(Pens.Black, box);
            }
            CellPainter.DrawText(g, new Rectangle(box.Right + 2, r.Top, Math.Max(0, r.Right - box.Right - 2), r.Height), text, appearance, CellHorizontalAlignment.Left, false);
        }
    }

    /// <summary>An image, drawn centred in the cell (or stretched over it).</summary>
    public class ImageCellType : BaseCellType
    {
        public RenderStyle Style { get; set; }

        public ImageCellType() { }

        public ImageCellType(RenderStyle style) { Style = style; }

        public override string Format(object value) => value is Image ? string.Empty : base.Format(value);

        public override void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            if (!(value is Image img)) { base.PaintCell(g, r, appearance, value, text); return; }
            if (Style == RenderStyle.Stretch)
            {
                g.DrawImage(img, r);
                return;
            }
            float scale = Math.Min(1f, Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height));
            int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
            g.DrawImage(img, new Rectangle(r.Left + (r.Width - w) / 2, r.Top + (r.Height - h) / 2, w, h));
        }
    }

    /// <summary>Rich text (RTF); shows the text with its bold parts and sizes, Text gives the plain text.</summary>
    public class RichTextCellType : EditBaseCellType
    {
        public override string Format(object value)
        {
            string s = value as string;
            if (s == null || !s.StartsWith("{\\rtf", StringComparison.Ordinal)) return base.Format(value);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (RtfRun run in RtfRun.Parse(s)) sb.Append(run.Text);
            return sb.ToString();
        }

        internal override CellHorizontalAlignment GeneralAlignment(object value) => CellHorizontalAlignment.Left;

        public override void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            string s = value as string;
            if (s == null || !s.StartsWith("{\\rtf", StringComparison.Ordinal)) { base.PaintCell(g, r, appearance, value, text); return; }
            Font baseFont = appearance.Font ?? Control.DefaultFont;
            var runs = RtfRun.Parse(s);
            var fonts = new System.Collections.Generic.List<Font>();
            float width = 0, height = 0;
            var sizes = new System.Collections.Generic.List<SizeF>();
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
            foreach (RtfRun run in runs)
            {
                Font f = new Font(baseFont.FontFamily, run.Points > 0 ? run.Points : baseFont.Size, run.Bold ? FontStyle.Bold : FontStyle.Regular);
                fonts.Add(f);
                Size sz = TextRenderer.MeasureText(g, run.Text, f, new Size(int.MaxValue, int.MaxValue), flags);
                sizes.Add(sz);
                width += sz.Width;
                height = Math.Max(height, sz.Height);
            }
            CellHorizontalAlignment align = appearance.HorizontalAlignment == CellHorizontalAlignment.General ? CellHorizontalAlignment.Left : appearance.HorizontalAlignment;
            float x = align == CellHorizontalAlignment.Right ? r.Right - 2 - width : align == CellHorizontalAlignment.Center ? r.Left + (r.Width - width) / 2 : r.Left + 2;
            Color fore = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            Region clip = g.Clip;
            g.SetClip(r, System.Drawing.Drawing2D.CombineMode.Intersect);
            for (int i = 0; i < runs.Count; i++)
            {
                float y = r.Top + (r.Height - sizes[i].Height) / 2;
                TextRenderer.DrawText(g, runs[i].Text, fonts[i], new Point((int)x, (int)y), fore, flags);
                x += sizes[i].Width;
                fonts[i].Dispose();
            }
            g.Clip = clip;
        }
    }

    /// <summary>A piece of RTF text with one weight and size.</summary>
    internal class RtfRun
    {
        public string Text;
        public bool Bold;
        public float Points;

        /// <summary>Reads the text of an RTF string: control words \b, \b0, \fsN and \par are followed; font and colour
        /// tables and other destinations are skipped.</summary>
        public static System.Collections.Generic.List<RtfRun> Parse(string rtf)
        {
            var runs = new System.Collections.Generic.List<RtfRun>();
            var skipDepths = new System.Collections.Generic.Stack<bool>();
            bool skip = false, bold = false;
            float points = 0;
            var text = new System.Text.StringBuilder();
            void Flush()
            {
                if (text.Length > 0) runs.Add(new RtfRun { Text = text.ToString(), Bold = bold, Points = points });
                text.Clear();
            }
            for (int i = 0; i < rtf.Length; i++)
            {
                char ch = rtf[i];
                if (ch == '{') { skipDepths.Push(skip); continue; }
                if (ch == '}') { skip = skipDepths.Count > 0 ? skipDepths.Pop() : false; continue; }
                if (ch == '\r' || ch == '\n') continue;
                if (ch != '\\') { if (!skip) text.Append(ch); continue; }
                if (i + 1 >= rtf.Length) break;
                char next = rtf[i + 1];
                if (next == '\\' || next == '{' || next == '}') { if (!skip) text.Append(next); i++; continue; }
                if (next == '*') { skip = true; i++; continue; }
                if (next == '\'' && i + 3 < rtf.Length)
                {
                    if (!skip) text.Append((char)Convert.ToInt32(rtf.Substring(i + 2, 2), 16));
                    i += 3;
                    continue;
                }
                int j = i + 1;
                while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                string word = rtf.Substring(i + 1, j - i - 1);
                int k = j;
                if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
                string arg = rtf.Substring(j, k - j);
                if (k < rtf.Length && rtf[k] == ' ') k++;
                i = k - 1;
                if (word == "fonttbl" || word == "colortbl" || word == "stylesheet" || word == "info") { skip = true; continue; }
                if (skip) continue;
                if (word == "b") { Flush(); bold = arg != "0"; }
                else if (word == "fs" && arg.Length > 0) { Flush(); points = int.Parse(arg) / 2f; }
                else if (word == "par" || word == "line") { if (text.Length > 0 || runs.Count > 0) text.Append(' '); }
                else if (word == "tab") text.Append('\t');
            }
            Flush();
            if (runs.Count > 0) runs[runs.Count - 1].Text = runs[runs.Count - 1].Text.TrimEnd();
            runs.RemoveAll(x => x.Text.Length == 0);
            return runs;
        }
    }

    /// <summary>Shared text drawing of the cell types and header renderers.</summary>
    internal static class CellPainter
    {
        public static void DrawText(Graphics g, Rectangle r, string text, StyleInfo appearance, CellHorizontalAlignment align, bool wrap)
        {
            if (string.IsNullOrEmpty(text) || r.Width <= 0 || r.Height <= 0) return;
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            flags |= wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            flags |= align == CellHorizontalAlignment.Right ? TextFormatFlags.Right : align == CellHorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            switch (appearance.VerticalAlignment)
            {
                case CellVerticalAlignment.Top: flags |= TextFormatFlags.Top; break;
                case CellVerticalAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
                default: flags |= TextFormatFlags.VerticalCenter; break;
            }
            Color fore = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            Rectangle inner = Rectangle.Inflate(r, -2, 0);
            TextRenderer.DrawText(g, text, appearance.Font ?? Control.DefaultFont, inner, fore, flags);
        }
    }
}

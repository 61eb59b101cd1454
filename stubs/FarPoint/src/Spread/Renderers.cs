// Stands in for the looks of FarPoint.Win.Spread (the FarPoint Spread grid): grid lines, skins, and the renderers
// of selection, focus, scroll bars and the tab strip. They keep the settings the program gives them; grid lines,
// selection and the focus frame are drawn plainly, scroll bars are the standard ones.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
    public class GridLine
    {
        public GridLineType Type { get; }
        public Color Color { get; }

        public GridLine(GridLineType type) : this(type, Color.LightGray) { }

        public GridLine(GridLineType type, Color color) { Type = type; Color = color.IsEmpty ? Color.LightGray : color; }

        /// <summary>With the colours of a raised or lowered edge and a width, kept; the line is drawn flat in the first colour.</summary>
        public GridLine(GridLineType type, Color color, Color highlightColor, Color shadowColor, int width) : this(type, color)
        {
            HighlightColor = highlightColor; ShadowColor = shadowColor; Width = width;
        }

        public Color HighlightColor { get; }
        public Color ShadowColor { get; }
        public int Width { get; } = 1;

        /// <summary>A pen for the line, or null where no line is drawn.</summary>
        internal Pen CreatePen()
        {
            if (Type == GridLineType.None) return null;
            Pen p = new Pen(Color, Math.Max(1, Width));
            if (Type == GridLineType.Dashed) p.DashStyle = DashStyle.Dash;
            return p;
        }
    }

    /// <summary>Marks the selected cells.</summary>
    public interface ISelectionRenderer
    {
        void PaintSelection(Graphics g, Rectangle r);
    }

    /// <summary>A see-through layer of the system highlight colour.</summary>
    public class DefaultSelectionRenderer : ISelectionRenderer
    {
        public virtual void PaintSelection(Graphics g, Rectangle r)
        {
            using (SolidBrush b = new SolidBrush(Color.FromArgb(90, SystemColors.Highlight))) g.FillRectangle(b, r);
        }
    }

    public class MultiSelectionRenderer : DefaultSelectionRenderer { }

    /// <summary>A see-through layer of Color1 at Opacity percent (its gradient is kept, drawn flat).</summary>
    public class GradientSelectionRenderer : ISelectionRenderer
    {
        public Color Color1 { get; set; } = SystemColors.Highlight;
        public Color Color2 { get; set; } = SystemColors.Highlight;
        public LinearGradientMode LinearGradientMode { get; set; }
        public int Opacity { get; set; } = 50;

        public void PaintSelection(Graphics g, Rectangle r)
        {
            int alpha = Math.Max(0, Math.Min(255, Opacity * 255 / 100));
            using (SolidBrush b = new SolidBrush(Color.FromArgb(alpha, Color1))) g.FillRectangle(b, r);
        }
    }

    /// <summary>Draws the frame round the active cell.</summary>
    public interface IFocusIndicatorRenderer
    {
        void Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom);
    }

    public class DefaultFocusIndicatorRenderer : IFocusIndicatorRenderer
    {
        public virtual void Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
            => DrawFrame(g, Pens.Black, x, y, width, height, left, top, right, bottom);

        internal static void DrawFrame(Graphics g, Pen pen, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
        {
            int r = x + width - 1, b = y + height - 1;
            if (left) g.DrawLine(pen, x, y, x, b);
            if (top) g.DrawLine(pen, x, y, r, y);
            if (right) g.DrawLine(pen, r, y, r, b);
            if (bottom) g.DrawLine(pen, x, b, r, b);
        }
    }

    public class EnhancedFocusIndicatorRenderer : DefaultFocusIndicatorRenderer
    {
        public int Thickness { get; } = 2;

        public EnhancedFocusIndicatorRenderer() { }

        public EnhancedFocusIndicatorRenderer(int thickness) { Thickness = thickness; }

        public override void Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
        {
            using (Pen p = new Pen(Color.Black, Math.Max(1, Thickness)) { Alignment = PenAlignment.Inset })
                DrawFrame(g, p, x, y, width, height, left, top, right, bottom);
        }
    }

    public class SolidFocusIndicatorRenderer : IFocusIndicatorRenderer
    {
        public Color Color { get; }
        public int Thickness { get; }

        public SolidFocusIndicatorRenderer(Color color, int thickness) { Color = color; Thickness = thickness; }

        public void Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
        {
            if (Thickness <= 0) return;
            using (Pen p = new Pen(Color, Thickness) { Alignment = PenAlignment.Inset })
                DefaultFocusIndicatorRenderer.DrawFrame(g, p, x, y, width, height, left, top, right, bottom);
        }
    }

    /// <summary>A dashed frame (drawn still, not marching).</summary>
    public class MarqueeFocusIndicatorRenderer : IFocusIndicatorRenderer
    {
        public Color Color { get; }

        public MarqueeFocusIndicatorRenderer(Color color) { Color = color; }

        public void Paint(Graphics g, int x, int y, int width, int height, bool left, bool top, bool right, bool bottom)
        {
            using (Pen p = new Pen(Color) { DashStyle = DashStyle.Dash })
                DefaultFocusIndicatorRenderer.DrawFrame(g, p, x, y, width, height, left, top, right, bottom);
        }
    }

    /// <summary>The look of a scroll bar (the grid's scroll bars are the standard ones).</summary>
    public interface IScrollBarRenderer { }

    public class DefaultScrollBarRenderer : IScrollBarRenderer { }

    public class EnhancedScrollBarRenderer : IScrollBarRenderer
    {
        public Color[] Colors { get; } = new Color[0];

        public EnhancedScrollBarRenderer() { }

        /// <summary>Eleven colours of the bar's parts, kept in the order given.</summary>
        public EnhancedScrollBarRenderer(Color c1, Color c2, Color c3, Color c4, Color c5, Color c6, Color c7, Color c8, Color c9, Color c10, Color c11)
        {
            Colors = new[] { c1, c2, c3, c4, c5, c6, c7, c8, c9, c10, c11 };
        }
    }

    public class FlatScrollBarRenderer : IScrollBarRenderer
    {
        public Color ArrowColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderActiveColor { get; set; }
        public Color TrackBarBackColor { get; set; }
    }

    /// <summary>The look of the tab strip, split boxes and gray area; kept as given.</summary>
    public class EnhancedInterfaceRenderer
    {
        public enum SheetTabShape { TabSquare }
        public enum ButtonStyles { Standard }

        public Color ArrowColorDisabled { get; set; }
        public Color ArrowColorEnabled { get; set; }
        public Color GrayAreaColor { get; set; }
        public Color ScrollBoxBackgroundColor { get; set; }
        public Color SheetTabBorderColor { get; set; }
        public Color SheetTabLowerActiveColor { get; set; }
        public Color SheetTabLowerNormalColor { get; set; }
        public Color SheetTabUpperActiveColor { get; set; }
        public Color SheetTabUpperNormalColor { get; set; }
        public Color SplitBarBackgroundColor { get; set; }
        public Color SplitBarDarkColor { get; set; }
        public Color SplitBarLightColor { get; set; }
        public Color SplitBoxBackgroundColor { get; set; }
        public Color SplitBoxBorderColor { get; set; }
        public Color TabStripBackgroundColor { get; set; }
        public SheetTabShape TabShape { get; set; }
        public ButtonStyles TabStripButtonStyle { get; set; }
        public FlatStyle TabStripButtonFlatStyle { get; set; }
    }

    /// <summary>The styles and renderers of a whole grid; applied, the sheets take its styles in place of their own.</summary>
    public class SpreadSkin
    {
        public string Name { get; set; }
        public EnhancedInterfaceRenderer InterfaceRenderer { get; set; }
        public IScrollBarRenderer ScrollBarRenderer { get; set; }
        public IFocusIndicatorRenderer FocusRenderer { get; set; }
        public ISelectionRenderer SelectionRenderer { get; set; }
        public NamedStyle DefaultStyle { get; set; }
        public NamedStyle ColumnHeaderDefaultStyle { get; set; }
        public NamedStyle RowHeaderDefaultStyle { get; set; }
        public NamedStyle CornerDefaultStyle { get; set; }

        public SpreadSkin() { }

        public SpreadSkin(string name, EnhancedInterfaceRenderer interfaceRenderer, IScrollBarRenderer scrollBarRenderer,
                          IFocusIndicatorRenderer focusRenderer, ISelectionRenderer selectionRenderer, NamedStyle defaultStyle,
                          NamedStyle columnHeaderDefaultStyle, NamedStyle rowHeaderDefaultStyle, NamedStyle cornerDefaultStyle)
        {
            Name = name; InterfaceRenderer = interfaceRenderer; ScrollBarRenderer = scrollBarRenderer; FocusRenderer = focusRenderer;
            SelectionRenderer = selectionRenderer; DefaultStyle = defaultStyle; ColumnHeaderDefaultStyle = columnHeaderDefaultStyle;
            RowHeaderDefaultStyle = rowHeaderDefaultStyle; CornerDefaultStyle = cornerDefaultStyle;
        }

        public void Apply(FpSpread spread)
        {
            if (InterfaceRenderer != null) spread.InterfaceRenderer = InterfaceRenderer;
            if (ScrollBarRenderer != null) spread.HorizontalScrollBar.Renderer = spread.VerticalScrollBar.Renderer = ScrollBarRenderer;
            if (FocusRenderer != null) spread.FocusRenderer = FocusRenderer;
            foreach (NamedStyle s in new[] { DefaultStyle, ColumnHeaderDefaultStyle, RowHeaderDefaultStyle, CornerDefaultStyle })
                if (s != null) spread.NamedStyles.Add(s);
            foreach (SheetView sheet in spread.Sheets)
            {
                if (SelectionRenderer != null) sheet.SelectionRenderer = SelectionRenderer;
                if (DefaultStyle != null) sheet.DefaultStyle = new StyleInfo(DefaultStyle);
                if (ColumnHeaderDefaultStyle != null) sheet.ColumnHeader.DefaultStyle = new StyleInfo(ColumnHeaderDefaultStyle);
                if (RowHeaderDefaultStyle != null) sheet.RowHeader.DefaultStyle = new StyleInfo(RowHeaderDefaultStyle);
                if (CornerDefaultStyle != null) sheet.SheetCornerStyle = new StyleInfo(CornerDefaultStyle);
                sheet.Changed();
            }
        }
    }

    /// <summary>A sheet's look as the designer writes it: colours, grid lines, flags and the names of its header and
    /// data styles. Applied, it sets the sheet's grid lines; the rest is kept.</summary>
    public class SheetSkin
    {
        public string Name { get; }
        public Color[] Colors { get; }
        public GridLines GridLines { get; }
        public bool[] Flags { get; }
        public string[] StyleNames { get; }

        /// <summary>name, four colours (the fourth the grid-line colour), the grid lines, six colours, five flags, four style names.</summary>
        public SheetSkin(string name, Color c1, Color c2, Color c3, Color gridLineColor, GridLines gridLines, Color c5, Color c6, Color c7,
                         Color c8, Color c9, Color c10, bool f1, bool f2, bool f3, bool f4, bool f5, string s1, string s2, string s3, string s4)
        {
            Name = name; Colors = new[] { c1, c2, c3, gridLineColor, c5, c6, c7, c8, c9, c10 }; GridLines = gridLines;
            Flags = new[] { f1, f2, f3, f4, f5 }; StyleNames = new[] { s1, s2, s3, s4 };
        }

        /// <summary>name, four colours (the fourth the grid-line colour), the grid lines, eight colours, eight flags, five style names.</summary>
        public SheetSkin(string name, Color c1, Color c2, Color c3, Color gridLineColor, GridLines gridLines, Color c5, Color c6, Color c7,
                         Color c8, Color c9, Color c10, Color c11, Color c12, bool f1, bool f2, bool f3, bool f4, bool f5, bool f6, bool f7,
                         bool f8, string s1, string s2, string s3, string s4, string s5)
        {
            Name = name; Colors = new[] { c1, c2, c3, gridLineColor, c5, c6, c7, c8, c9, c10, c11, c12 }; GridLines = gridLines;
            Flags = new[] { f1, f2, f3, f4, f5, f6, f7, f8 }; StyleNames = new[] { s1, s2, s3, s4, s5 };
        }

        internal void Apply(SheetView sheet)
        {
            Color line = Colors[3];
            sheet.HorizontalGridLine = new GridLine((GridLines & GridLines.Horizontal) != 0 ? GridLineType.Flat : GridLineType.None, line);
            sheet.VerticalGridLine = new GridLine((GridLines & GridLines.Vertical) != 0 ? GridLineType.Flat : GridLineType.None, line);
        }
    }

    /// <summary>Ready-made sheet looks.</summary>
    public static class DefaultSkins
    {
        public static SheetSkin Professional1 => new SheetSkin("Professional1", Color.White, Color.Empty, Color.Empty, Color.LightGray, GridLines.Both,
            Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, Color.Empty, false, false, false, true, true, "", "", "", "");
    }
}

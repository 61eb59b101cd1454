// Stands in for the header and corner renderers of FarPoint.Win.Spread.CellType (the FarPoint Spread grid):
// they keep the colours and settings the program gives them and draw the header text plainly.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>Common part of the header renderers: the label text in the header's style.</summary>
    public abstract class HeaderRenderer : ICellRenderer
    {
        public string Name { get; set; }
        public Color BackColor2 { get; set; }
        public Color DarkColor { get; set; }
        public Color LightColor { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public double TextRotationAngle { get; set; }
        public bool WordWrap { get; set; }

        public virtual void PaintCell(Graphics g, Rectangle r, StyleInfo appearance, object value, string text)
        {
            CellHorizontalAlignment align = appearance.HorizontalAlignment == CellHorizontalAlignment.General ? CellHorizontalAlignment.Center : appearance.HorizontalAlignment;
            CellPainter.DrawText(g, r, text, appearance, align, WordWrap);
        }
    }

    public class ColumnHeaderRenderer : HeaderRenderer { }

    public class RowHeaderRenderer : HeaderRenderer { }

    public class CornerRenderer : HeaderRenderer { }

    public class EnhancedCornerRenderer : HeaderRenderer
    {
        public Color ActiveBackgroundColor { get; set; }
        public Color GridLineColor { get; set; }
        public Color NormalBackgroundColor { get; set; }
    }

    public class EnhancedColumnHeaderRenderer : HeaderRenderer
    {
        public Color ActiveBackgroundColor { get; set; }
        public Color NormalGridLineColor { get; set; }
        public Color SelectedActiveBackgroundColor { get; set; }
        public Color SelectedBackgroundColor { get; set; }
        public Color SelectedGridLineColor { get; set; }

        public EnhancedColumnHeaderRenderer() { }

        /// <summary>Six colours of the header's states, kept in the order given.</summary>
        public EnhancedColumnHeaderRenderer(Color c1, Color c2, Color c3, Color c4, Color c5, Color c6)
        {
            Colors = new[] { c1, c2, c3, c4, c5, c6 };
        }

        public Color[] Colors { get; } = new Color[0];
    }

    public class EnhancedRowHeaderRenderer : EnhancedColumnHeaderRenderer { }

    /// <summary>A header whose gradient colours are kept; it is drawn in the header's back colour.</summary>
    public class GradientHeaderRenderer : HeaderRenderer
    {
        public Color[] Colors { get; }
        public LinearGradientMode GradientMode { get; }

        public GradientHeaderRenderer(Color color1, Color color2, Color color3, Color color4, LinearGradientMode mode)
        {
            Colors = new[] { color1, color2, color3, color4 };
            GradientMode = mode;
        }

        public GradientHeaderRenderer(Color color1, Color color2, Color color3, Color color4, LinearGradientMode mode, Color darkColor, Color lightColor)
            : this(color1, color2, color3, color4, mode)
        {
            DarkColor = darkColor;
            LightColor = lightColor;
        }
    }
}

// Stands in for FarPoint.Win (shared types of the FarPoint Spread grid): visual-style and alignment settings,
// cell borders and the combo editor, as the parts call them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FarPoint.Win
{
    public enum VisualStyles { Auto, On, Off }

    public enum HorizontalAlignment { Left, Center, Right }

    public enum VerticalAlignment { Top, Center, Bottom }

    [Flags]
    public enum BalloonPosition { None = 0, Left = 1, Center = 2, Right = 4, Top = 8, Bottom = 16 }

    public enum RenderStyle { Normal, Stretch, AnimatedGif }

    public enum AutoSearch { None, SingleCharacter }

    public enum ButtonAlign { Left, Right }

    /// <summary>A border drawn round a cell or a row.</summary>
    public interface IBorder
    {
        void Paint(Graphics g, Rectangle r);
    }

    /// <summary>Solid lines of one colour and thickness on the chosen sides.</summary>
    public class LineBorder : IBorder
    {
        public Color Color { get; set; }
        public int Thickness { get; set; }
        public bool Left { get; set; }
        public bool Top { get; set; }
        public bool Right { get; set; }
        public bool Bottom { get; set; }

        public LineBorder(Color color, int thickness, bool left, bool top, bool right, bool bottom)
        {
            Color = color; Thickness = thickness; Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public void Paint(Graphics g, Rectangle r)
        {
            using (Pen pen = new Pen(Color, Math.Max(1, Thickness)))
            {
                if (Left) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                if (Top) g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
                if (Right) g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                if (Bottom) g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
        }
    }

    /// <summary>No border at all.</summary>
    public class EmptyBorder : IBorder
    {
        public void Paint(Graphics g, Rectangle r) { }
    }

    /// <summary>The drop-down list that edits a combo-box cell.</summary>
    public class FpCombo : ComboBox
    {
    }
}

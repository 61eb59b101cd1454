using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.ExtendedControls
{
    /// <summary>
    /// A tab control whose tabs, once it is owner drawn (clsUICommon.SetScreenLayout sets
    /// OwnerDrawFixed), are painted in the back and fore colours of their own pages, so the theme
    /// given to the pages shows on the tabs too.
    /// </summary>
    public class TabControlEx : TabControl
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage lobjPage = TabPages[e.Index];
            using (SolidBrush lobjBrush = new SolidBrush(lobjPage.BackColor))
            {
                e.Graphics.FillRectangle(lobjBrush, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, lobjPage.Text, e.Font ?? Font, e.Bounds, lobjPage.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }
}

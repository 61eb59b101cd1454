using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.BRAVERELComponentLayer.CustomControl
{
    /// <summary>
    /// A header strip that shows LabelText in bold on its (stretched) background image.
    /// </summary>
    public class HeaderControl : UserControl
    {
        private readonly Label mlblHeader = new Label();

        public HeaderControl()
        {
            mlblHeader.Dock = DockStyle.Fill;
            mlblHeader.BackColor = Color.Transparent;
            mlblHeader.TextAlign = ContentAlignment.MiddleLeft;
            mlblHeader.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(mlblHeader);
        }

        public string LabelText
        {
            get { return mlblHeader.Text; }
            set { mlblHeader.Text = value; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Shows the fields of a manual fill.
    /// </summary>
    public partial class frmFillDetails : Form
    {
        private readonly ManualFills mobjManualFills;
        private readonly ListView lvFields = new ListView();

        public frmFillDetails(ManualFills manualFills)
        {
            mobjManualFills = manualFills;
            Text = "Fill Details";
            ClientSize = new Size(360, 300);
            lvFields.Dock = DockStyle.Fill;
            lvFields.View = View.Details;
            lvFields.Columns.Add("Field", 150);
            lvFields.Columns.Add("Value", 190);
            Controls.Add(lvFields);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmFillDetails = null; };
        }

        /// <summary>Fills the list from the fill the window was opened with.</summary>
        public void SetValues()
        {
            lvFields.Items.Clear();
            foreach (System.Reflection.FieldInfo field in typeof(ManualFills).GetFields())
            {
                object value = field.GetValue(mobjManualFills);
                string text = value is char[] ? new string((char[])value).Trim('\0', ' ') : Convert.ToString(value);
                lvFields.Items.Add(new ListViewItem(new string[] { field.Name, text }));
            }
        }
    }
}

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
    /// Details of one SIP request (or its order history when opened with a trail id).
    /// </summary>
    public partial class frmSIPRequestDetails : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly ListView lvDetails = new ListView();
        private SIPParameters mobjSIPParameters;

        public clsConstantsEnums.EnumSIPRequestType SIPType { get; set; }
        public string TrailID { get; set; }
        public string TrailDate { get; set; }
        /// <summary>Error id of the last details reply; not 0 when the server refused it.</summary>
        public int SIPDetailsErrorId { get; set; }

        public frmSIPRequestDetails(clsSocketLayer socketLayer, ref SIPParameters sipParameters)
        {
            mobjSocketLayer = socketLayer;
            mobjSIPParameters = sipParameters;
            Text = "SIP Request Details";
            ClientSize = new Size(380, 300);
            lvDetails.Dock = DockStyle.Fill;
            lvDetails.View = View.Details;
            lvDetails.Columns.Add("Field", 160);
            lvDetails.Columns.Add("Value", 200);
            Controls.Add(lvDetails);
        }

        /// <summary>Shows the fields of a SIP request.</summary>
        public void PopulateSIPRequestDetailsScreen(ref SIPParameters sipParameters)
        {
            mobjSIPParameters = sipParameters;
            lvDetails.Items.Clear();
            foreach (System.Reflection.FieldInfo field in typeof(SIPParameters).GetFields())
            {
                object value = field.GetValue(mobjSIPParameters);
                string text = value is char[] ? new string((char[])value).Trim('\0', ' ') : Convert.ToString(value);
                lvDetails.Items.Add(new ListViewItem(new string[] { field.Name, text }));
            }
        }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmSipRequestDetails = null;
        }
    }
}

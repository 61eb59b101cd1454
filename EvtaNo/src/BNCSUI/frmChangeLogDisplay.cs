using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Shows the change log of this version: the text of the ChangeLog.htm that the upgrade
    /// leaves beside the program, or that the file is not found.
    /// </summary>
    public partial class frmChangeLogDisplay : Form
    {
        private readonly TextBox txtChangeLog = new TextBox() { Name = "txtChangeLog", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, BackColor = SystemColors.Window };

        public frmChangeLogDisplay()
        {
            Controls.Add(txtChangeLog);
            Name = "frmChangeLogDisplay";
            ClientSize = new Size(560, 420);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Change Log";
            string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, clsConstantsEnums.ChangeLogFile);
            if (File.Exists(strPath))
            {
                // The page as text: a line for each line break or block end, no tags, no empty
                // lines, entities decoded.
                string strText = Regex.Replace(File.ReadAllText(strPath), @"<(br|/p|/li|/h\d|/tr|/div)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
                strText = Regex.Replace(Regex.Replace(strText, "<[^>]*>", string.Empty), @"[ \t]*\r?\n\s*", Environment.NewLine);
                txtChangeLog.Text = WebUtility.HtmlDecode(strText).Trim();
            }
            else
            {
                txtChangeLog.Text = strPath + " not found.";
            }
            txtChangeLog.Select(0, 0);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmChangeLog = null; };
        }
    }
}

/*
 * Lists the market status for each exchange and market type found in four book type master tables,
 * filtered by the chosen exchange and segment. The constructor builds the controls and fills both
 * combo boxes. PopulateSpreadData rebuilds the list on Load and whenever either selection changes.
 * For each segment it queries that segment's table for distinct exchange and market type pairs,
 * then looks up each pair's status with or without a segment code. Get Status only sends a request
 * through the main window; the list changes when PopulateSpreadData next runs.
 */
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
    /// Market status of each exchange, segment and market type, as the book type masters keep it;
    /// Get Status asks the server again, and its reply (which stores the statuses) refreshes the list.
    /// </summary>
    public partial class frmMarketStatus : Form
    {
        // Segment name, the segment the status lookup takes, book type master, column prefix.
        private static readonly string[][] marrSegments = {
            new string[] { "EQUITY", "E", "EQUITY_BOOK_TYPE_MASTER", "BTM" },
            new string[] { "DERIVATIVE", "D", "DRV_BOOK_TYPE_MASTER", "BTM" },
            new string[] { "CURRENCY", "F", "CDX_BOOK_TYPE_MASTER", "BTM" },
            new string[] { "MF", string.Empty, "MF_BOOK_TYPE_MASTER", "MBTM" } };
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly Label lblExch = new Label() { Name = "lblExch", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 10, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
        private readonly Label lblSegment = new Label() { Name = "lblSegment", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly ComboBox cboSegment = new ComboBox() { Name = "cboSegment", Bounds = new Rectangle(122, 36, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly ListView lvStatus = new ListView() { Name = "lvStatus", Bounds = new Rectangle(8, 64, 464, 200), View = View.Details, FullRowSelect = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 2 };
        private readonly Button btnGetStatus = new Button() { Name = "btnGetStatus", Bounds = new Rectangle(8, 270, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 3 };
        private readonly Button btnExit = new Button() { Name = "btnExit", Bounds = new Rectangle(104, 270, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 4 };

        public frmMarketStatus(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            // The size first, so that the anchored list and buttons keep their places.
            ClientSize = new Size(480, 305);
            Controls.AddRange(new Control[] { lblExch, cboExch, lblSegment, cboSegment, lvStatus, btnGetStatus, btnExit });
            Name = "frmMarketStatus";
            // Off from the start: turned off after Show (as the menu does), Mono makes the window
            // again and the list loses its column headers.
            ShowInTaskbar = false;
            Text = "Market Status";
            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketStatus_lblExch");
            lblSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketStatus_lblSegment");
            btnGetStatus.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketStatus_btnGetStatus");
            btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketStatus_btnExit");
            foreach (string column in new string[] { "Exchange", "Segment", "MarketType", "MarketStatus" })
            {
                lvStatus.Columns.Add(clsBALCommon.gobjclsFunction.GetResourceString("frmMarketStatus_" + column), 110);
            }
            // The ref parameter is typed object, so the combo box goes through an object local
            // instead of being passed directly.
            object exchanges = cboExch;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref exchanges, true);
            // ALL is added first, so index 0, selected below, means every segment.
            // PopulateSpreadData compares against this exact text.
            cboSegment.Items.Add("ALL");
            foreach (string[] segment in marrSegments)
            {
                cboSegment.Items.Add(segment[0]);
            }
            // Both indexes are set before the SelectedIndexChanged handlers are attached, so these
            // assignments do not call PopulateSpreadData; the first fill happens on Load.
            cboExch.SelectedIndex = 0;
            cboSegment.SelectedIndex = 0;
            cboExch.SelectedIndexChanged += delegate { PopulateSpreadData(); };
            cboSegment.SelectedIndexChanged += delegate { PopulateSpreadData(); };
            // This only sends the request; the list is not refreshed here.
            btnGetStatus.Click += delegate { clsMain.gobjFrmMdi.SendMarketStatusRequest(); };
            btnExit.Click += delegate { Close(); };
            Load += delegate { PopulateSpreadData(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmMarketStatus = null; };
        }

        /// <summary>Lists the status of each market type of the chosen exchange and segment.</summary>
        public void PopulateSpreadData()
        {
            // The list is rebuilt from scratch on each call, so old rows never remain.
            lvStatus.Items.Clear();
            foreach (string[] segment in marrSegments)
            {
                // With ALL, all four segments are queried; otherwise only the entry whose name
                // equals the segment combo text is queried.
                if (cboSegment.Text != "ALL" && cboSegment.Text != segment[0])
                {
                    continue;
                }
                // The column names come from the prefix in the fourth entry and the table from the
                // third. The EQUITY entry gives: select distinct BTM_EMM_EXM_EXCH_ID,
                // BTM_EMM_MKT_TYPE from EQUITY_BOOK_TYPE_MASTER.
                DataTable dtTypes = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select distinct " + segment[3] + "_EMM_EXM_EXCH_ID, " + segment[3] + "_EMM_MKT_TYPE from " + segment[2]);
                foreach (DataRow row in dtTypes.Rows)
                {
                    // Values are trimmed before they are compared with the exchange combo text and
                    // shown.
                    string exch = row[0].ToString().Trim(), mktType = row[1].ToString().Trim();
                    if (cboExch.Text == "ALL" || cboExch.Text == exch)
                    {
                        // An entry with an empty lookup code, which in the table is only MF, uses
                        // the two-argument GetMktStatus. The others pass their code, such as E for
                        // EQUITY.
                        string status = segment[1].Length == 0 ? clsBALCommon.gobjclsFunction.GetMktStatus(exch, mktType) : clsBALCommon.gobjclsFunction.GetMktStatus(exch, segment[1], mktType);
                        lvStatus.Items.Add(new ListViewItem(new string[] { exch, segment[0], mktType, status }));
                    }
                }
            }
        }
    }
}

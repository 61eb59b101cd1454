/*
 * Lets the user pick an exchange and one of its instruments, then opens a custodian list for that
 * pair. The exchange list is filled in the constructor, and each change of exchange refills the
 * instrument list and selects its first entry. OK replaces any open custodian list with a new one,
 * and Enter and Esc act as OK and Cancel. Closing the window by either button clears the main
 * window's reference to it.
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
    /// Chooses the exchange and instrument whose custodians the custodian list shows.
    /// </summary>
    public partial class frmSegmentSelection : Form
    {
        private readonly Label lblExch = new Label() { Name = "lblExch", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 10, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
        private readonly Label lblSegment = new Label() { Name = "lblSegment", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly ComboBox cboSegment = new ComboBox() { Name = "cboSegment", Bounds = new Rectangle(122, 36, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly Button btnOk = new Button() { Name = "btnOk", Bounds = new Rectangle(8, 65, 90, 25), TabIndex = 2 };
        private readonly Button btnCancel = new Button() { Name = "btnCancel", Bounds = new Rectangle(104, 65, 90, 25), TabIndex = 3 };

        public frmSegmentSelection()
        {
            Controls.AddRange(new Control[] { lblExch, cboExch, lblSegment, cboSegment, btnOk, btnCancel });
            Name = "frmSegmentSelection";
            ClientSize = new Size(286, 100);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSegmentSelection");
            lblExch.Text = "Exchange";
            lblSegment.Text = "Segment";
            btnOk.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSegmentSelection_btnOk");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSegmentSelection_btnCancel");
            // Attached before the exchanges are filled, so the first SelectedIndex = 0 below
            // already fills the instrument list; attached later, the segment box would start
            // empty.
            cboExch.SelectedIndexChanged += delegate
            {
                object instruments = cboSegment;
                // The combo goes through an object variable because the call takes it by ref; the
                // instruments listed depend on the chosen exchange's text.
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref instruments, cboExch.Text, string.Empty, true);
                cboSegment.SelectedIndex = 0;
            };
            object exchanges = cboExch;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref exchanges, false);
            // With no exchanges, nothing is selected and the instrument list stays unfilled.
            if (cboExch.Items.Count != 0)
            {
                cboExch.SelectedIndex = 0;
            }
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmSegmentSelection = null; };
        }

        /// <summary>
        /// Opens the custodian list of the chosen exchange and instrument ("ALL": every segment),
        /// in place of one that is open, and closes this window.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
            {
                // The old list is closed before the field points at the new one, so the replaced
                // window does not stay open untracked.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
            }
            clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
            clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExch.Text;
            clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboSegment.Text;
            // Owning by the main window keeps the list above it and minimizes it along with it.
            clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = clsMain.gobjFrmMdi;
            clsMain.gobjFrmMdi.gobjfrmCustodianList.Show();
            // Closing here also runs the FormClosed handler, clearing this window's reference in
            // the main window.
            Close();
        }
    }
}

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
    /// Order instructions that arrive for direct sending (DMA), listed with their state.
    /// </summary>
    public partial class frmDirectSend : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly ListView lvOrders = new ListView();

        public frmDirectSend(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Text = "Direct Send";
            ClientSize = new Size(480, 240);
            lvOrders.Dock = DockStyle.Fill;
            lvOrders.View = View.Details;
            lvOrders.FullRowSelect = true;
            lvOrders.Columns.Add("OI No", 100);
            lvOrders.Columns.Add("Account", 120);
            lvOrders.Columns.Add("Security", 140);
            lvOrders.Columns.Add("State", 120);
            Controls.Add(lvOrders);
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmDirectSend = null; };
        }

        /// <summary>Adds an order instruction that just arrived, with its state (Assigned, AmendReq ...).</summary>
        public void InsertNewOI(FIX_OI_REQUEST fixOIRequest, string state)
        {
            lvOrders.Items.Insert(0, new ListViewItem(new string[] {
                fixOIRequest.subOIRequest.SubOIData.InternalOINumber.ToString(),
                clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.AccountID),
                clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.SubOIData.SecurityId),
                state }));
        }

        public void SetFocus()
        {
            lvOrders.Focus();
        }
    }
}

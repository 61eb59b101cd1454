/*
 * Shows four values of one security in a fixed dialog. They come from the fields the caller sets
 * or, when the instrument is left null, from the current row of the active market watch, which is
 * read once the window is shown. The values fill both the title and the four value labels, and
 * closing the window clears the main window's reference to it.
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
    /// Details of one security; the main window sets instrument, expiry, strike and option type before showing it. Its
    /// callers that set none (the market watch's Shift+F8, the alert window's Show) mean the security just chosen: the
    /// active market watch's current row.
    /// </summary>
    public partial class frmSecDet : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        public string _Inst;
        public string _ExpiryDate;
        public string _StrikePrice;
        public string _OptType;
        /// <summary>
        /// Value labels in the order instrument, expiry, strike, option type, matching the captions
        /// built in the constructor and the values written when the window is shown.
        /// </summary>
        private readonly Label[] marrValues = new Label[4];
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(8, 112, 90, 25), TabIndex = 0 };

        public frmSecDet(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmSecDet";
            Text = "Security Details";
            ClientSize = new Size(290, 146);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            string[] arrLabels = { "Instrument", "Expiry Date", "Strike Price", "Option Type" };
            for (int i = 0; i < arrLabels.Length; i++)
            {
                // Rows sit 24 pixels apart, so i = 3 lands at y 85, above the Close button at y
                // 112.
                marrValues[i] = new Label() { Name = "lblValue" + i, Bounds = new Rectangle(122, 13 + 24 * i, 156, 20) };
                Controls.Add(new Label() { Name = "lbl" + i, Text = arrLabels[i], Bounds = new Rectangle(8, 13 + 24 * i, 110, 20) });
                Controls.Add(marrValues[i]);
            }
            Controls.Add(btnClose);
            btnClose.Click += delegate { Close(); };
            Shown += delegate
            {
                Form frmActiveChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                // Only a null instrument triggers the fallback, and only when the active child is
                // a market watch still held in the collection; otherwise every field stays as the
                // caller set it.
                if (_Inst == null && frmActiveChild is frmMarketWatch && clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmActiveChild))
                {
                    RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot mwSnapShot = ((frmMarketWatch)frmActiveChild).mwControl1.GetDetailsOfCurrentRow();
                    _Inst = mwSnapShot.InstrumentType;
                    _ExpiryDate = mwSnapShot.ExpiryDate;
                    _StrikePrice = mwSnapShot.StrikePrice;
                    _OptType = mwSnapShot.OptionType;
                }
                Text = "Security Details " + _Inst + " " + _ExpiryDate + " " + _StrikePrice + " " + _OptType;
                string[] arrValues = { _Inst, _ExpiryDate, _StrikePrice, _OptType };
                for (int i = 0; i < arrValues.Length; i++) marrValues[i].Text = arrValues[i];
            };
            // Drops the main window's reference so it no longer points at a closed form.
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmSecDtl = null; };
        }
    }
}

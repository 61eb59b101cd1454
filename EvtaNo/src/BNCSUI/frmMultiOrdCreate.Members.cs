using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate
    {
        /// <summary>
        /// Shows the blotter instruction the slices are made for, with what is still outstanding
        /// after the slices already stored, and starts listening for the order replies.
        /// </summary>
        private void frmMultiOrdCreate_Load(object sender, EventArgs e)
        {
            try
            {
                txtSecurity.Text = _snapshot.InstrumentType == "EQUITY" ? _snapshot.SecurityId : _snapshot.SecurityName;
                txtInstrument.Text = _snapshot.InstrumentType;
                txtExpiry.Text = _snapshot.ExpiryDate;
                txtStrikePrice.Text = _snapshot.StrikePrice == 0 ? string.Empty : _snapshot.StrikePrice.ToString();
                txtOptionType.Text = _snapshot.OptionType;
                txtBuySell.Text = _snapshot.Side;
                txtClientId.Text = _snapshot.OIB_CLIENT_ID;
                txtOmsId.Text = _snapshot.ClordId;
                // The blotter shows the product's short text (clsConstantsEnums.Product, "NRM" for C, "MAR" for several codes);
                // the slices look the product up among the names, so the instruction's stored code names it.
                System.Data.DataTable ldtOI = clsBALCommon.gobjclsorderBlotter.GetOIRow(_snapshot.OIB_ID);
                string lsProduct;
                txtProductID.Text = ldtOI != null && ldtOI.Rows.Count > 0 && clsConstantsEnums.ProductValuesRev.TryGetValue(ldtOI.Rows[0]["OIB_PRODUCT"].ToString(), out lsProduct) ? lsProduct : _snapshot.Product;
                txtOutQuantity.Text = (_quantitySnapshot.OutStandingQuantity - clsMain.gobjFrmMdi.gobjfrmBlotter.GetSlicedQty(_snapshot.OIB_ID.ToString())).ToString();
                PopulateExchange();
                PopulatePTStartegy(); // the price-time tab's strategies, which the price and price-quantity tabs' list offers too
                foreach (object objStrategy in cboPTStrategy.Items) cboPriceStrategy.Items.Add(objStrategy);
                cboPriceStrategy.Text = "Remaining At End";
                SubscribeEvents();
                Set_Tab_Settings();
                tmrMultiOrd.Enabled = false; // Send sends the slices (bwSlicesSend); on an empty grid the timer's tick ends the batch and closes the window
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmMultiOrdCreate", "frmMultiOrdCreate_Load", ex);
            }
        }

        /// <summary>
        /// An instruction on one exchange is sliced there only; an "ALL" instruction may go to
        /// NSE, BSE or both. The base-volume list follows the same rule.
        /// </summary>
        private void PopulateExchange()
        {
            cboExchange.Items.Clear();
            cboVTExchForBaseVol.Items.Clear();
            if (_snapshot.Exchange != "ALL")
            {
                cboExchange.Items.Add(_snapshot.Exchange);
                cboVTExchForBaseVol.Items.Add(_snapshot.Exchange);
                cboExchange.Enabled = false;
            }
            else
            {
                cboExchange.Items.AddRange(new object[] { "NSE", "BSE", "ALL" });
                cboVTExchForBaseVol.Items.AddRange(new object[] { "ALL", "NSE", "BSE" });
                cboExchange.Enabled = true;
            }
            cboExchange.SelectedIndex = 0;
            cboVTExchForBaseVol.SelectedIndex = 0;
        }

        /// <summary>
        /// Each tab starts with an empty grid. Price and price-quantity slices are sent at once,
        /// price-time (tab 2) and volume-time (tab 3) slices are saved for later release. The grid
        /// takes the tab's columns (their OISLICING* header keys) from the settings by name.
        /// </summary>
        private void Set_Tab_Settings()
        {
            SettingsManager.LoadFarPointColumnSettting(fpsMainSheet, tbMultiOrd.SelectedIndex == 2 ? "OISLICINGPRICE" : tbMultiOrd.SelectedIndex == 3 ? "OISLICINGPRICEVOLUME" : "OISLICING");
            ClearRows();
            btnSend.Enabled = false;
            btnSend.Text = tbMultiOrd.SelectedIndex >= 2 ? _saveText : _sendText;
            if (tbMultiOrd.SelectedIndex == 2)
            {
                txtPTTimeInt.Text = "";
                dtpPTToTime.Value = Convert.ToDateTime(_defaultTime);
            }
            else if (tbMultiOrd.SelectedIndex == 3)
            {
                txtVTLimitPrice.Text = _snapshot.Price == 0 ? "" : _snapshot.Price.ToString();
            }
        }

        /// <summary>
        /// Reference prices per tab; market orders are not offered for spreads ("SS").
        /// </summary>
        private void LoadPriceCombos()
        {
            foreach (ComboBox combo in new ComboBox[] { cboPrice, cboPQPrice, cboPTPrice })
            {
                combo.Items.Clear();
                combo.Items.AddRange(new object[] { "LTP", "ASK", "BID" });
                if (_snapshot.MktType != "SS")
                {
                    combo.Items.Add("MKT");
                }
                combo.Items.AddRange(new object[] { "MIDPRICE", "MYPRICE", "TICKFAVOUR", "TICKADVERSE" });
                combo.SelectedIndex = 0;
            }
            cboVTReferencePrice.Items.Clear();
            cboVTReferencePrice.Items.AddRange(new object[] { "LTP", "BESTPRICE", "MKT", "ASK", "BID", "MIDPRICE" });
            cboVTReferencePrice.SelectedIndex = 0;
        }

        /// <summary>
        /// A volume-time order is one row: the send exchange, reference price and start time,
        /// with the volume step and interval that the saved slice keeps following.
        /// </summary>
        private void Populate_Orders_VT_Slicing()
        {
            ClearRows();
            DateTime fromTime = dtpVTFromTimeSheet.Value;
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_EXCHANGE].Index].Text = cboVTExchForSend.Text;
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_PRICE].Index].Text = cboVTReferencePrice.Text;
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_LIMITPRICE].Index].Text = txtVTLimitPrice.Text;
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_QUANTITY].Index].Text = txtOutQuantity.Text;
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_ORDERTIME].Index].Text = fromTime.ToString(_timeStringFormat);
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_ORDERTIMESEC].Index].Text = clsBALCommon.gobjclsFunction.ConvertTime2Seconds(fromTime).ToString();
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_INCQTYPER].Index].Text = txtVTIncQuntity.Text;
            fpsMainSheet.Cells[0, fpsMainSheet.Columns[col_TIMEINTERVAL].Index].Text = txtVTIntMin.Text;
            btnSend.Enabled = true;
        }
    }
}

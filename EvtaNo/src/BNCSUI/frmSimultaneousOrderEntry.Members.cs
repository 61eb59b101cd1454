using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry
    {
        /// <summary>
        /// Sends leg one as a single order: FillFirstLeg writes it into the DrvRequest of a fresh
        /// combined request, and only that request goes out. Its sequence number is the one the
        /// order reply is matched against.
        /// </summary>
        private void FormOrder_First()
        {
            try
            {
                Dual_OE_STRUCT = StructureFactory<InteractiveStructure.ARBITRAGE_REQ>.GetStructure(new byte[Marshal.SizeOf(typeof(InteractiveStructure.ARBITRAGE_REQ))]);
                FillFirstLeg();
                InteractiveStructure.OE_REQUEST order = Dual_OE_STRUCT.DrvRequest;
                order.Twiddle();
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                _GlobalSeqNumber = _Leg1SequenceNo;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "FormOrder_First", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium);
            }
        }

        /// <summary>
        /// Sends leg two as a single order: an equity leg is filled into EquRequest, a derivative
        /// leg into DrvRequest.
        /// </summary>
        private void FormOrder_Second()
        {
            try
            {
                Dual_OE_STRUCT = StructureFactory<InteractiveStructure.ARBITRAGE_REQ>.GetStructure(new byte[Marshal.SizeOf(typeof(InteractiveStructure.ARBITRAGE_REQ))]);
                FillSecondLeg();
                InteractiveStructure.OE_REQUEST order = cboInstrument1.Text == "EQUITY" ? Dual_OE_STRUCT.EquRequest : Dual_OE_STRUCT.DrvRequest;
                order.Twiddle();
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(order));
                _GlobalSeqNumber = _Leg2SequenceNo;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "FormOrder_Second", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium);
            }
        }

        /// <summary>
        /// The option types leg one's exchange and instrument allow.
        /// </summary>
        private void InitializeOptionType()
        {
            object cboOptTypeRef = cboOptType;
            clsBALCommon.gobjclsFunction.PopulateOptionType(ref cboOptTypeRef, cboExchange.Text, cboInstrument.Text, false);
        }

        private void InitializeOptionType1()
        {
            object cboOptTypeRef = cboOptType1;
            clsBALCommon.gobjclsFunction.PopulateOptionType(ref cboOptTypeRef, cboExchange1.Text, cboInstrument1.Text, false);
        }

        private void SecuritySearch()
        {
            SecuritySearch(txtSecId, cboInstrument.Text, cboExchange.Text, clsConstantsEnums.EnumSimultaneous.Security1);
        }

        private void SecuritySearch1()
        {
            SecuritySearch(txtSecId1, cboInstrument1.Text, cboExchange1.Text, clsConstantsEnums.EnumSimultaneous.Security2);
        }

        /// <summary>
        /// Lists the security ids (equity) or symbols (derivatives) that start with the typed text
        /// under the leg's security box; the pick comes back through SetSecurity.
        /// </summary>
        private void SecuritySearch(TextBox txtSecurity, string instrument, string exchange, clsConstantsEnums.EnumSimultaneous leg)
        {
            try
            {
                string column = instrument.Trim() == "EQUITY" ? "SEM_SMST_SECURITY_ID" : "SYMBOL";
                object[] parameters = { txtSecurity.Text + "%", instrument.Trim(), exchange.Trim() };
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("SimultaneousSecuritySearch" + column,
                    "SELECT DISTINCT " + column + " FROM SECURITY_EXCH_MAP where " + column + " like @Text and INSTRUMENT_NAME = @Instrument and SEM_EXM_EXCH_ID = @Exchange", ref parameters);

                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSecurity.Left;
                if (dt != null)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(row[0]);
                    }
                }
                if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                    clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.SimultaneousOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumSimultaneous = leg;
                    clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, ex);
            }
        }

        /// <summary>
        /// The security picked in the list goes into the box of the leg that asked for it.
        /// </summary>
        public void SetSecurity(string security, clsConstantsEnums.EnumSimultaneous leg)
        {
            if (leg == clsConstantsEnums.EnumSimultaneous.Security2)
                txtSecId1.Text = security;
            else
                txtSecId.Text = security;
        }

        /// <summary>
        /// Fills the two legs of a VWAP release from the blotter: leg one on the given exchange,
        /// leg two on the other one, each with its own quantity and price.
        /// </summary>
        public void PaintData(string exchange, string oiNumber, string instrument, string securityId, string symbol, string buySell,
            double qtyNSE, double qtyBSE, double priceNSE, double priceBSE, string clientId)
        {
            bool nseFirst = exchange == "NSE";
            cboExchange.Text = exchange;
            cboExchange1.Text = nseFirst ? "BSE" : "NSE";
            txtOINo.Text = oiNumber;
            txtOINo1.Text = oiNumber;
            cboInstrument.Text = instrument;
            cboInstrument1.Text = instrument;
            txtSecId.Text = instrument == "EQUITY" ? securityId : symbol;
            txtSecId1.Text = txtSecId.Text;
            cboBuySell.Text = buySell == "S" ? "SELL" : "BUY";
            cboBuySell1.Text = cboBuySell.Text;
            txtQty.Text = (nseFirst ? qtyNSE : qtyBSE).ToString();
            txtQty1.Text = (nseFirst ? qtyBSE : qtyNSE).ToString();
            txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat((nseFirst ? priceNSE : priceBSE).ToString(), 2);
            txtPrice1.Text = clsBALCommon.gobjclsFunction.Moneyformat((nseFirst ? priceBSE : priceNSE).ToString(), 2);
            txtClientId.Text = clientId;
            txtClientId1.Text = clientId;
        }
    }
}

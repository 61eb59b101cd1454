using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Windows opened for other forms
        /// <summary>
        /// Opens the order instruction query for one instruction, or brings the open one forward.
        /// </summary>
        public void ShowOIQuery(DataTable treeOrders, DataTable slicedOrders, double oiNumber, string marketType, string orderType)
        {
            ShowOIQuery(treeOrders, slicedOrders, oiNumber.ToString(), marketType, orderType);
        }

        /// <summary>
        /// Opens the order instruction query for the instructions found by the blotter (their
        /// orders and sliced orders), or brings the open one forward.
        /// </summary>
        public void ShowOIQuery(DataTable treeOrders, DataTable slicedOrders, string oiNumbers, string instrument, string side, bool isSpreadBuy = false, bool isSpreadSell = false)
        {
            try
            {
                if (gobjFrmOIQuery == null || gobjFrmOIQuery.IsDisposed)
                {
                    gobjFrmOIQuery = new frmOIQuery();
                    gobjFrmOIQuery.Owner = this;
                    gobjFrmOIQuery.ShowInTaskbar = false;
                }
                gobjFrmOIQuery.Text = "OI Query : " + oiNumbers;
                gobjFrmOIQuery.ShowData(treeOrders, slicedOrders);
                gobjFrmOIQuery.Show();
                gobjFrmOIQuery.Activate();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " ShowOIQuery", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Opens the multiple order creation window filled from a blotter row and its quantities.
        /// An open one is closed first, so the window always shows the row asked for.
        /// </summary>
        public void ShowMultiOrdCreate(BlotterSnapShot snapshot, BlotterQuantity quantitySnapshot)
        {
            try
            {
                if (gobjfmMultiOrdCreate != null && !gobjfmMultiOrdCreate.IsDisposed)
                    gobjfmMultiOrdCreate.Close();
                gobjfmMultiOrdCreate = new frmMultiOrdCreate(snapshot, quantitySnapshot, mobjSocketLayer);
                gobjfmMultiOrdCreate.Owner = this;
                gobjfmMultiOrdCreate.ShowInTaskbar = false;
                gobjfmMultiOrdCreate.Show();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " ShowMultiOrdCreate", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Opens the dialog that links an order (tradeFlag "O") or trade ("T") to one of the
        /// order instructions given in omsIds. The dialog clears gobjfrmLinkingOI when it closes.
        /// </summary>
        public void ShowLinkingOI(double orderNo, int tradeNo, int serialNo, string tradeFlag, double quantity, string exchange, string message, DataTable omsIds)
        {
            try
            {
                if (gobjfrmLinkingOI != null && !gobjfrmLinkingOI.IsDisposed)
                {
                    gobjfrmLinkingOI.Activate();
                    return;
                }
                gobjfrmLinkingOI = new frmLinkingOI(mobjSocketLayer, orderNo, tradeNo, serialNo, tradeFlag, quantity, exchange, message, omsIds);
                gobjfrmLinkingOI.ShowInTaskbar = false;
                gobjfrmLinkingOI.ShowDialog(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " ShowLinkingOI", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Opens equity order entry from the demat balance or holdings screen, as
        /// ShowOrderEntryFromETF does, with the symbol, price, client and settlement type that
        /// order entry puts back on screen while clsVariables.gstrCalledFromDemat is set.
        /// </summary>
        public void ShowOrderEntryFromDemat(string segment, string exchange, string instrument, string symbol, EnumLoadUnload pEnumLoad, clsConstantsEnums.EnumOrderSide orderSide, string price, string clientId, string settlementType)
        {
            try
            {
                if (pEnumLoad != EnumLoadUnload.Load || segment != "E")
                    return;
                if (gobjfrmCoverOrders != null)
                    gobjfrmCoverOrders.unloadForm();
                if (gobjfrmOrderEntry == null)
                {
                    gobjfrmOrderEntry = new frmOrderEntry(mobjSocketLayer);
                    gobjfrmOrderEntry.Owner = this;
                    gobjfrmOrderEntry.ShowInTaskbar = false;
                    gobjfrmOrderEntry.OrderSide = orderSide;
                    gobjfrmOrderEntry.PopulateData();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmOrderEntry, clsConstantsEnums.EnumFormPosition.Main);
                }
                gobjfrmOrderEntry.msSymbol = symbol;
                gobjfrmOrderEntry.msLTP = price;
                gobjfrmOrderEntry.msClientId = clientId;
                gobjfrmOrderEntry._msSett = settlementType;
                gobjfrmOrderEntry.Show();
                gobjfrmOrderEntry.ShowForm(orderSide);
                bool lockCmbSegment;
                gobjfrmOrderEntry.SetExchInstrument(exchange, instrument, orderSide, out lockCmbSegment, false);
                gobjfrmOrderEntry.LoadEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmMDI", "ShowOrderEntryFromDemat", ex, string.Empty, clsConstantsEnums.EnumCriticality.Verbose, clsConstantsEnums.EnumRespOutputColor.blue, string.Empty);
            }
        }
        #endregion
    }
}

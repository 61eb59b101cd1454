/*
 * Applies the active theme to two menu strips, saves the blotter's grid and window settings on
 * close, and paints live market broadcasts into the blotter. The three broadcast handlers (spread
 * MBP, MBP and BSE market picture) each hop to the UI thread by re-posting themselves with
 * BeginInvoke through a matching delegate. On the UI thread they walk the records and pass only
 * the best (first) depth level to PaintData or PaintDataForSpread. A one-shot timer sets
 * isMarketRespReceived. On closing, settings are written to two XML files in turn, each loaded
 * before it is saved.
 */
#region Namespaces.

using RaldeVia.MiraVex;
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using System.IO.Compression;
using FarPoint.Win.Spread.Model;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        #region Variables

        #region Variables defined for Delegate.
        /// <summary>
        /// These delegate signatures match the broadcast handlers exactly, so BeginInvoke can
        /// re-enter the same handler with the same argument on the UI thread.
        /// </summary>
        public delegate void broadCastDelegate(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP);
        public delegate void broadCastDelegate1(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC);
        public delegate void ORSRespSpread(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_SPREAD_MBP_BCAST MBP);
        #endregion
        #endregion

        #region Set Menu Settings

        /// <summary>
        /// Colors come from the active theme. Strip backgrounds use SpreadHeaderBackColor and items
        /// use SpreadAlternateColor. mnuBlotter is styled two levels deep, while mnuBlotterHeader
        /// gets only its top-level items styled.
        /// </summary>
        public void SetMenuSettings()
        {
            mnuBlotter.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);

            // The foreach casts every top-level item to ToolStripMenuItem, so any other item type
            // at this level would throw InvalidCastException. The inner loop uses ToolStripItem
            // and so accepts separators and other item types.
            foreach (ToolStripMenuItem toolStripMenuItem in this.mnuBlotter.Items)
            {
                toolStripMenuItem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                toolStripMenuItem.Font = new Font("Verdana", 8, FontStyle.Regular);
                toolStripMenuItem.AutoSize = true;
                // The negative top and bottom padding of -2 tightens the menu row height below the
                // default.
                toolStripMenuItem.Padding = new Padding(0, -2, 0, -2);
                
                foreach (ToolStripItem toolStripSubMenuitems in toolStripMenuItem.DropDownItems)
                {
                    // Drop-down items get the same color, font and padding as their parent, so
                    // both menu levels look alike.
                    toolStripSubMenuitems.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                    toolStripSubMenuitems.Font = new Font("Verdana", 8, FontStyle.Regular);
                    toolStripSubMenuitems.AutoSize = true;
                    toolStripSubMenuitems.Padding = new Padding(0, -2, 0, -2);
                    
                }
            }

            mnuBlotterHeader.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadHeaderBackColor);

            // Only the top-level header items are styled here; their drop-down items keep their
            // existing look.
            foreach (ToolStripMenuItem toolStripMenuItem in this.mnuBlotterHeader.Items)
            {
                toolStripMenuItem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                toolStripMenuItem.Font = new Font("Verdana", 8, FontStyle.Regular);
                toolStripMenuItem.AutoSize = true;
                toolStripMenuItem.Padding = new Padding(0, -2, 0, -2);
            }

            
        }

        #endregion

        #region Events
        
        /// <summary>
        /// Form Closing Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBlotter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each settings file is loaded first so the following Save calls write into it. The
            // same column layout and window bounds are stored under the key "OrderBlotter" in both
            // the blotter-specific file and the general application file.
            try
            {
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OrderBlotter");
                SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "OrderBlotter");
                // IsDirty is set only before the first SaveSettings call; the second file is saved
                // without setting it again here.
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OrderBlotter");
                SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "OrderBlotter");
                SettingsManager.SaveSettings();
                // rowSequence is refreshed from FillRowSequence just before SaveOISequnce runs.
                // Because they share the try block, an exception in any settings call above skips
                // both steps.
                rowSequence = FillRowSequence();
                SaveOISequnce();
            }
            catch (Exception ex)
            {
                // The error is only logged and the event args are not touched, so the form still
                // closes.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CMR,
                   "frmBlotter_FormClosing", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                        clsConstantsEnums.EnumRespOutputColor.MarketRespounceColor,
                           string.Empty, clsConstantsEnums.EnumRequestType.ComponentNet);
            }
        }


        /// <summary>
        /// The timer disables itself on its first tick, so it acts as a one-shot that flags market
        /// data as received until it is re-enabled.
        /// </summary>
        private void tmrMarketData_Tick(object sender, EventArgs e)
        {
            isMarketRespReceived = true;
            tmrMarketData.Enabled = false;
        }
        #endregion

        #region Market Response
        /// <summary>
        /// Method for Getting the Spread Response values.
        /// </summary>
        /// <param name="MBP">INT_SPREAD_MBP_BCAST</param>
        private void _bcastHandler_OnSpreadMBPBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_SPREAD_MBP_BCAST MBP)
        {
            try
            {
                // When called from the broadcast thread, BeginInvoke queues the call and returns
                // at once. Any error in the queued call is then caught by that UI-thread
                // invocation's own try block, not by this one.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSRespSpread(_bcastHandler_OnSpreadMBPBcastArrival), new object[] { MBP });
                }
                else
                {
                    // Every spread record is painted with the fixed market type "SS".
                    string strMktType = "SS";
                    
                    // The loop runs NoOfrecord times and uses only SpreadMBPRecords[0], the best
                    // buy and sell level, for each record.
                    for (int iRow = 0; iRow < MBP.NoOfrecord; iRow++)
                    {
                        // The paint key joins both leg tokens with a dash, so tokens 101 and 202
                        // give "101-202". The traded-price argument here is LastTradedPriceDiff,
                        // and TotalTradedValue fills the slot where the MBP handlers pass an
                        // average price.
                        PaintDataForSpread(MBP.bHeader.ExchID.Trim(), (MBP.SpreadMbpInfo[iRow].Token1.ToString() + "-" + MBP.SpreadMbpInfo[iRow].Token2.ToString()), strMktType, MBP.SpreadMbpInfo[iRow].SpreadMBPRecords[0].BuyPrice, MBP.SpreadMbpInfo[iRow].SpreadMBPRecords[0].BuyQty, MBP.SpreadMbpInfo[iRow].SpreadMBPRecords[0].SellPrice, MBP.SpreadMbpInfo[iRow].SpreadMBPRecords[0].SellQty, MBP.SpreadMbpInfo[iRow].LastTradedPriceDiff, MBP.SpreadMbpInfo[iRow].TradedVolume, MBP.SpreadMbpInfo[iRow].TotalTradedValue);
                    }
                }
            }
            catch (Exception ex)
            {
                // The try wraps the whole loop, so an exception on one record stops the remaining
                // records of that broadcast after the error is logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CMR,
                   "_bcastHandler_OnSpreadMBPBcastArrival", "_bcastHandler_OnSpreadMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                        clsConstantsEnums.EnumRespOutputColor.MarketRespounceColor,
                           string.Empty, clsConstantsEnums.EnumRequestType.ComponentNet);
            }
        }
        /// <summary>
        /// Event Received on Receipt of Market By Price Broadcast
        /// </summary>
        /// <param name="MBP">INT_MBP_BCAST</param>
        private void _bcastHandler_OnMBPBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new broadCastDelegate(_bcastHandler_OnMBPBcastArrival), new object[] { MBP });
                }
                else
                {
                    string strMktType;
                    // Unlike the other two handlers, the market type here is read per record from
                    // mktType and converted with getString.
                    for (int iRow = 0; iRow < MBP.NoOfRecords; iRow++)
                    {
                        strMktType = clsBALCommon.gobjclsFunction.getString(MBP.MboMbpData[iRow].mktType);
                        // Only MBPRecords[0], the top of book, is shown. AverageTradePrice fills
                        // the last argument.
                        PaintData(MBP.bHeader.ExchID.Trim(), (MBP.MboMbpData[iRow].Token_Id), strMktType, MBP.MboMbpData[iRow].MBPRecords[0].BuyPrice, MBP.MboMbpData[iRow].MBPRecords[0].BuyQty, MBP.MboMbpData[iRow].MBPRecords[0].SellPrice, MBP.MboMbpData[iRow].MBPRecords[0].SellQty, MBP.MboMbpData[iRow].LastTradedPrice, MBP.MboMbpData[iRow].VolTradedToday, MBP.MboMbpData[iRow].AverageTradePrice);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through the loop leaves earlier records painted and later ones
                // skipped for this broadcast.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CMR,
                   "_bcastHandler_OnMBPBcastArrival", "_bcastHandler_OnMBPBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                        clsConstantsEnums.EnumRespOutputColor.MarketRespounceColor,
                           string.Empty, clsConstantsEnums.EnumRequestType.ComponentNet);
            }
        }
        /// <summary>
        /// Event Received on Receipt of Market Picture Broadcast
        /// </summary>
        /// <param name="MKT_PIC">BSE Contarct Bradcast</param>
        private void _bcastHandler_OnMKTPICBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new broadCastDelegate1(_bcastHandler_OnMKTPICBcastArrival), new object[] { MKT_PIC });
                }
                else
                {
                    // BSE market picture records are all painted with the fixed market type "NL".
                    string strMktType = "NL";
                    for (int iRow = 0; iRow < MKT_PIC.NoOfRecords; iRow++)
                    {
                        // This call uses the same PaintData argument order as the MBP handler, but
                        // WeightedAverage fills the average-price slot instead of
                        // AverageTradePrice.
                        PaintData(MKT_PIC.bHeader.ExchID.Trim(), (MKT_PIC.MboMbpData[iRow].Token_Id), strMktType, MKT_PIC.MboMbpData[iRow].MBPRecords[0].BuyPrice, MKT_PIC.MboMbpData[iRow].MBPRecords[0].BuyQty, MKT_PIC.MboMbpData[iRow].MBPRecords[0].SellPrice, MKT_PIC.MboMbpData[iRow].MBPRecords[0].SellQty, MKT_PIC.MboMbpData[iRow].LastTradedPrice, MKT_PIC.MboMbpData[iRow].VolTradedToday, MKT_PIC.MboMbpData[iRow].WeightedAverage);
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other handlers, the error is logged and the remaining records of this
                // broadcast are skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CMR,
                   "_bcastHandler_OnMKTPICBcastArrival", "_bcastHandler_OnMKTPICBcastArrival", ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                        clsConstantsEnums.EnumRespOutputColor.MarketRespounceColor,
                           string.Empty, clsConstantsEnums.EnumRequestType.ComponentNet);
            }

        }
        #endregion
    }
}

/*
 * Takes the blotter's selected order instruction and works out how much can be traded against the
 * live order book without the average price getting worse than the row's market VWAP, then opens a
 * prefilled order-entry window. ReleaseVWAPOrders reads the active row, checks it, picks the VWAP
 * column for the chosen exchange and asks for depth data: a cross-exchange arbitrage request for
 * "ALL", or a single-exchange MBP request otherwise. Each request is sent, then the method spins
 * on Application.DoEvents until the shared GB_VWAP_RELEASE_TCPQ_STATUS flag turns true, and
 * unpacks the reply from GS_VWAP_RELEASE_TCP_BYTEARRAY. It then walks the price levels, keeping
 * separate NSE and BSE quantity and price×quantity totals that decide which window opens and with
 * what values. GetBlotterUPdated rebuilds the sheet on the UI thread from the database and saved
 * settings.
 */
#region using

using System;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvtaNo;
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread.Model;
using Microsoft.VisualBasic;
using RKLib.ExportData;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Every input comes from the active row of fpMainSheet; the exchange argument ("NSE",
        /// "BSE" or "ALL") only picks the VWAP column and which request is sent. The accumulators
        /// start at zero and are shared by both exchanges, so a level's price counts toward one
        /// combined average. Any exit before the last step shows at most a message box and opens no
        /// order window.
        /// </summary>
        private void ReleaseVWAPOrders(string exchange)
        {
            string sSecId = string.Empty;
            string strMarket, strOINumber, sClientID, sProduct, strStatus;
            double dMarketPrice, price, qty;
            double VWAPSold_NSE = 0, qtySold_NSE = 0;
            double VWAPSold_BSE = 0, qtySold_BSE = 0;
            double amountLeft, fillQty;
            double dBPriceNSE = 0, dPriceNSE = 0, dBPriceBSE = 0, dPriceBSE = 0;
            int c;
            // Both depth-reply fields are instance state, so they are cleared first; data from an
            // earlier call cannot be read as this call's reply.
            this.MBP_RESP_DATA = default(INT_MBP_RESP);
            this.MBP_ACROSS_EXCH_DATA = default(INT_MBP_BS_RESP);
            try
            {
                // While either modification flag is set, the method only clears the pending
                // derivatives order-entry modification request and stops. Nothing from the row is
                // read in that case.
                if (RaldeVia.MiraVex.clsVariables.gbModCanBuy || RaldeVia.MiraVex.clsVariables.gbModCanSELL)
                {
                    clsMain.gobjFrmMdi.ClearOEModificationReq(clsConstantsEnums.SegmentType.Derivatives, this);
                    return;
                }
                // An empty security id ends the method silently, with no message, as do an empty
                // side or client id further down.
                sSecId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityId].Index].Text;

                if (sSecId == string.Empty || sSecId == null)
                    return;
                string _SpreadID = string.Empty;

                _SpreadID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;
                string sSymbol;
                sSymbol = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityName].Index].Text;
                string sInstrument;
                sInstrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
                string sExpiry = string.Empty;
                string sOPtion = string.Empty;
                double dStrkPrice = 0;
                // Expiry, option type and strike are read only for non-equity rows. For equity
                // rows they keep their defaults (empty strings and 0), and those defaults are
                // still copied into the order snapshot later. An empty strike cell becomes 0
                // instead of being converted.
                if (sInstrument != "EQUITY")
                {
                    sExpiry = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ExpiryDate].Index].Text;
                    sOPtion = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OptionType].Index].Text;
                    dStrkPrice = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[StrikePrice].Index].Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[StrikePrice].Index].Text);
                }
                sProduct = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ProductId].Index].Text;

                // Only rows whose status is none of these five values can go on. A row in any of
                // these states gets the "dealing state" warning and no request is sent.
                strStatus = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                if (strStatus == "Assigned" || strStatus == "Transit" || strStatus == "Reported" || strStatus == "Cancelled"
                    || strStatus == "DoneForDay")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Orders can be placed only on OI which are in dealing state", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                string sBuySell;
                sBuySell = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;
                // The sheet stores the side as "1" or "2" and these are mapped to "B" and "S". Any
                // other non-empty text passes through unchanged, which matches neither side branch
                // below.
                if (sBuySell == "1")
                    sBuySell = "B";
                else if (sBuySell == "2")
                    sBuySell = "S";
                if (sBuySell == string.Empty || sBuySell == null)
                    return;
                sClientID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ClientID].Index].Text;

                if (sClientID == string.Empty || sClientID == null)
                    return;
                // An empty OI number cell is passed as 0; the converted number goes to
                // FillOMSIdforOrder, and the string it returns is what the order snapshot carries
                // as OINo.
                strOINumber = clsBALCommon.gobjclsorderBlotter.FillOMSIdforOrder(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text));
                string sVWAP = string.Empty;
                // Each exchange reads its own VWAP column. An exchange value outside the three
                // cases leaves sVWAP empty and hits the "not available" message below.
                switch (exchange)
                {
                    case "NSE":
                        sVWAP = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[NseVwap].Index].Text;
                        break;
                    case "BSE":
                        sVWAP = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[BseVwap].Index].Text;
                        break;
                    case "ALL":
                        sVWAP = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[AllVwap].Index].Text;
                        break;
                }
                if (sVWAP == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market VWAP of the selected security not available at this instance!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A VWAP that converts to zero or less gets the same message as an empty cell,
                // because it cannot serve as a limit for the walk.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(sVWAP) <= 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market VWAP of the selected security not available at this instance!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // dMarketPrice is the limit for the walk: a sell only takes levels priced at or
                // above it, a buy only levels at or below it, and the mixed-level step keeps the
                // combined average at this value.
                dMarketPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(sVWAP);

                // "ALL" asks for combined depth across both exchanges. Each level in the reply
                // carries its own exchange id, which decides whether it adds to the NSE or the BSE
                // totals.
                if (exchange == "ALL")
                {
                    SUB_ARBIT_REQ subreq;
                    // When the broadcast data is flagged down, the arbitrage request is not sent
                    // at all.
                    if (clsVariables.gbBcastDown)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Broadcast database is not ready", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    subreq = default(SUB_ARBIT_REQ);
                    // NSE wins if both flags are set. If neither is set, ExcgId keeps its default
                    // value from the zeroed struct.
                    if (clsVariables.gblnNSE)
                        subreq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    else if (clsVariables.gblnBSE)
                        subreq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    subreq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    subreq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.ARBITRAGE_OPPORTUNITY_REQ);
                    // MsgLength is taken from the marshalled size of the whole struct, so it still
                    // matches if fields change size, as long as every field is set before
                    // serializing.
                    subreq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(subreq);
                    subreq.IntReqHeader.SeqNo = 1010;
                    subreq.IntReqHeader.UserIdOrLogPktId =  Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    subreq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    // MktType and securityID are space-padded to fixed widths of 5 and 12
                    // characters, matching the fixed-length char fields the struct is serialized
                    // with.
                    subreq.MktType = ("NL").PadRight(5).ToCharArray();
                    subreq.securityID = sSecId.PadRight(12).ToCharArray();
                    // Twiddle is applied to the fully filled struct just before RawSerialize packs
                    // it. The reply gets the same treatment right after it is unpacked.
                    subreq.Twiddle();
                    byte[] PackedStruct;
                    PackedStruct = clsBALCommon.RawSerialize(subreq);
                    // Reset before sending, so a reply left over from an earlier request is not
                    // taken as this one's.
                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = false;
                    clsVariables.GS_VWAP_RELEASE_TCP_STRING = string.Empty;
                    clsMain.gobjFrmMdi.SendDataToOrs(PackedStruct);
                    // The loop ends only when the status flag turns true, with no time limit.
                    // Application.DoEvents keeps the form pumping messages, so other UI events,
                    // including another click on this form, can run while this call waits.
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    while (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS);
                    // The reply is read from the shared byte array, not from the string that was
                    // reset, and is cast to the cross-exchange response layout.
                    MBP_ACROSS_EXCH_DATA = (INT_MBP_BS_RESP)clsBALCommon.ConvertByteTOStructure(clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY, MBP_ACROSS_EXCH_DATA.GetType());
                    MBP_ACROSS_EXCH_DATA.Twiddle();

                    // An invalid-user error ends the method with no message, unlike the not-opened
                    // error below.
                    if (MBP_ACROSS_EXCH_DATA.IntRespHeader.ErrorId == (int)clsConstantsEnums.TCPErrorMessageConstants.NOT_A_VALID_USER)
                        return;

                    if (MBP_ACROSS_EXCH_DATA.IntRespHeader.ErrorId == (int)clsConstantsEnums.TCPErrorMessageConstants.DATA_REQ_FOR_THE_DAY_NOT_OPENED)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Data not found! Please try after sometime.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Unequal buy and sell record counts are taken as a bad reply, and no order is
                    // built.
                    if (MBP_ACROSS_EXCH_DATA.BuyRec != MBP_ACROSS_EXCH_DATA.SellRec)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("An unexpected error occurred! Please try after sometime.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // A sell is matched against the buy records; the walk stops at the first empty
                    // exchange id or zero price/quantity, at a partial fill, or when no surplus is
                    // left.
                    if (sBuySell == "S")
                    {
                        for (c = 0; c < MBP_ACROSS_EXCH_DATA.BuyRec; c++)
                        {
                            if (clsBALCommon.gobjclsFunction.getString(MBP_ACROSS_EXCH_DATA.MBPBuyRecords[c].Exchid) == String.Empty)
                                break;
                            // The exchange parameter is reused here to hold the current record's
                            // exchange id. A record whose id is neither "NSE" nor "BSE" adds
                            // nothing to either total.
                            exchange = clsBALCommon.gobjclsFunction.getString(MBP_ACROSS_EXCH_DATA.MBPBuyRecords[c].Exchid);
                            qty = MBP_ACROSS_EXCH_DATA.MBPBuyRecords[c].Qty;
                            price = MBP_ACROSS_EXCH_DATA.MBPBuyRecords[c].Price;
                            if (price == 0 || qty == 0)
                                break;
                            // Only the first level is checked like this: if even the best buy
                            // price is below VWAP, no quantity can be sold at VWAP or better and
                            // the method returns.
                            if (price < dMarketPrice && c == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be sold at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            // A level at or above VWAP is taken whole. dPriceNSE/dPriceBSE end up
                            // holding the last level accepted on that exchange, which becomes the
                            // order's price.
                            if (price >= dMarketPrice)
                            {
                                if (exchange == "NSE")
                                {
                                    VWAPSold_NSE += price * qty;
                                    qtySold_NSE += qty;
                                    dPriceNSE = price;
                                }
                                else if (exchange == "BSE")
                                {
                                    VWAPSold_BSE += price * qty;
                                    qtySold_BSE += qty;
                                    dPriceBSE = price;
                                }
                            }
                            else
                            {
                                // The surplus gained above VWAP so far, equal to total
                                // price×quantity minus VWAP×total quantity. Example: 100 sold at
                                // 102 with VWAP 100 gives (102 − 100) × 100 = 200.
                                amountLeft = (((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE)) - dMarketPrice) * (qtySold_NSE + qtySold_BSE);
                                if (amountLeft <= 0)
                                    break;
                                // Quantity at this lower price that uses up the surplus exactly.
                                // Continuing the example, a level at 98 gives 200 / (100 − 98) =
                                // 100, and 200 shares at a combined 20,000 average exactly 100.
                                // The result is rounded to a whole number.
                                fillQty = Math.Round((amountLeft / (dMarketPrice - price)));
                                // If the level holds at least that much, only fillQty is added and
                                // the walk ends with the average at VWAP.
                                if (fillQty <= qty)
                                {
                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += (price * fillQty);
                                        qtySold_NSE += fillQty;
                                        dPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += (price * fillQty);
                                        qtySold_BSE += fillQty;
                                        dPriceBSE = price;
                                    }
                                    break;
                                }
                                else
                                {
                                    // If the level is too small, all of it is taken and the walk
                                    // goes to the next level, whose surplus is worked out again
                                    // from the new totals.
                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += price * qty;
                                        qtySold_NSE += qty;
                                        dPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += price * qty;
                                        qtySold_BSE += qty;
                                        dPriceBSE = price;
                                    }
                                }
                            }
                        }

                        // When no quantity was accumulated on either exchange, the user is told
                        // and no order window opens.
                        if (qtySold_NSE + qtySold_BSE > 0)
                            Math.Round((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE), 3);
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be sold at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    else if (sBuySell == "B")
                    {
                        // A buy is matched against the sell records with the comparisons reversed:
                        // levels at or below VWAP are taken whole, and the first level above it is
                        // the limit.
                        for (c = 0; c < MBP_ACROSS_EXCH_DATA.SellRec; c++)
                        {
                            if (clsBALCommon.gobjclsFunction.getString(MBP_ACROSS_EXCH_DATA.MBPSellRecords[c].Exchid) == String.Empty)
                                break;
                            exchange = clsBALCommon.gobjclsFunction.getString(MBP_ACROSS_EXCH_DATA.MBPSellRecords[c].Exchid);
                            qty = MBP_ACROSS_EXCH_DATA.MBPSellRecords[c].Qty;
                            price = MBP_ACROSS_EXCH_DATA.MBPSellRecords[c].Price;
                            if (price == 0 || qty == 0)
                                break;

                            // If the best sell price is already above VWAP, nothing can be bought
                            // at VWAP or better.
                            if (price > dMarketPrice && c == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be bought at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            // Buy-side prices go into dBPriceNSE/dBPriceBSE, apart from the
                            // sell-side price fields; the order later picks the pair that matches
                            // the side.
                            if (price <= dMarketPrice)
                            {
                                if (exchange == "NSE")
                                {
                                    VWAPSold_NSE += price * qty;
                                    qtySold_NSE += qty;
                                    dBPriceNSE = price;
                                }
                                else if (exchange == "BSE")
                                {
                                    VWAPSold_BSE += price * qty;
                                    qtySold_BSE += qty;
                                    dBPriceBSE = price;
                                }
                            }
                            else
                            {
                                // Here the price is above VWAP and the levels added so far were at
                                // or below it. That makes the average at most VWAP, so amountLeft
                                // comes out zero or negative and the walk stops at this level.
                                amountLeft = (((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE)) - dMarketPrice) * (qtySold_NSE + qtySold_BSE);
                                if (amountLeft <= 0)
                                    break;
                                fillQty = Math.Round((amountLeft / (dMarketPrice - price)));
                                if (fillQty <= qty)
                                {
                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += (price * fillQty);
                                        qtySold_NSE += fillQty;
                                        dBPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += (price * fillQty);
                                        qtySold_BSE += fillQty;
                                        dBPriceBSE = price;
                                    }
                                    break;
                                }
                                else
                                {
                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += price * qty;
                                        qtySold_NSE += qty;
                                        dBPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += price * qty;
                                        qtySold_BSE += qty;
                                        dBPriceBSE = price;
                                    }
                                }
                            }
                        }
                        if (qtySold_NSE + qtySold_BSE > 0)
                            Math.Round((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE), 3);
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be sold at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // When both exchanges got quantity, the split goes to the simultaneous order
                    // entry window, with each exchange's quantity and the last accepted price for
                    // the side.
                    if (qtySold_NSE > 0 && qtySold_BSE > 0)
                    {
                        clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
                        clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.PaintData("NSE", strOINumber, sInstrument, sSecId, sSymbol, sBuySell, qtySold_NSE, qtySold_BSE, sBuySell == "S" ? dPriceNSE : dBPriceNSE, sBuySell == "S" ? dPriceBSE : dBPriceBSE, sClientID);
                    }
                    else
                    {
                        // Only one exchange got quantity, so the user is asked to confirm a normal
                        // order on that exchange. The message wording is the same for both sides.
                        int iConfirmationResult = 0;
                        if (qtySold_NSE == 0)
                        {
                            iConfirmationResult = clsBALCommon.gobjclsFunction.MessageBoxShowReturn(
                                "It is Required to Buy " + qtySold_BSE +
                                " Quantity in BSE." + Environment.NewLine + Environment.NewLine +
                                "And No Securities in NSE" + Environment.NewLine + Environment.NewLine +
                                "Do you want to proceed with a normal order to BSE?", MessageBoxIcon.Question);

                        }
                        else if (qtySold_BSE == 0)
                        {
                            iConfirmationResult =  clsBALCommon.gobjclsFunction.MessageBoxShowReturn(
                            "It is Required to Buy " + qtySold_NSE +
                            " Quantity in NSE." + Environment.NewLine + Environment.NewLine +
                            "And No Securities in BSE" + Environment.NewLine + Environment.NewLine +
                            "Do you want to proceed with a normal order to NSE?", MessageBoxIcon.Question);

                        }
                        // A confirmation result of 2 ends the method without opening an order
                        // window.
                        if (iConfirmationResult == 2)
                            return;
                        // The snapshot carries the row's fields into the order-entry form; its
                        // book field is the row's spread indicator.
                        OrderSnapshot item = new OrderSnapshot();
                        item.buySell = sBuySell;
                        item.book = _SpreadID;
                        // Exchange and price follow whichever exchange got quantity, checking NSE
                        // first. The price is the last level accepted on that exchange.
                        if (qtySold_NSE > 0)
                        {
                            item.exch = "NSE";
                            if (sBuySell == "S")
                                item.price = dPriceNSE.ToString();
                            else if (sBuySell == "B")
                                item.price = dBPriceNSE.ToString();
                        }
                        else if (qtySold_BSE > 0)
                        {
                            item.exch = "BSE";
                            if (sBuySell == "S")
                                item.price = dPriceBSE.ToString();
                            else if (sBuySell == "B")
                                item.price = dBPriceBSE.ToString();
                        }
                        item.instrument = sInstrument;
                        item.opt = sOPtion;
                        item.product = sProduct;
                        item.securityId = sSymbol;
                        item.expDt = sExpiry;
                        item.strPrice = dStrkPrice.ToString();
                        // The quantity is the sum of both exchanges, although only one is non-zero
                        // on this path.
                        item.quantity = Convert.ToString(qtySold_NSE + qtySold_BSE);
                        item.proCli = clsBALCommon.gobjclsValidation.GetClientType(sClientID);
                        item.clientId = sClientID;
                        item.OINo = strOINumber.ToString();
                        // The side picks which order-entry window LoadOrderEntry opens; the
                        // snapshot is then pushed into gobjfrmOrderEntry.
                        if (sBuySell == "S")
                        {
                            clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Sell);
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(item);
                        }
                        else if (sBuySell == "B")
                        {
                            clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(item);
                        }
                    }
                }
                else
                {
                    // The reply must report this market type after its book type is converted,
                    // otherwise it is rejected below.
                    strMarket = "NL";
                    // Reset before sending, so a reply left over from an earlier request is not
                    // taken as this one's.
                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = false;
                    clsVariables.GS_VWAP_RELEASE_TCP_STRING = string.Empty;
                    // The single-exchange request carries the exchange, security id, symbol and
                    // instrument, and its reply comes back through the same status flag and byte
                    // array as the cross-exchange path.
                    clsMain.gobjFrmMdi.SendMBPRequest(exchange, sSecId, sSymbol, sInstrument);
                    do
                    {
                        System.Windows.Forms.Application.DoEvents();
                    }
                    while (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS);
                    // The reply is cast to the single-exchange depth layout, which holds one flat
                    // MBPRecords array.
                    MBP_RESP_DATA = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY, MBP_RESP_DATA.GetType());
                    MBP_RESP_DATA.twiddle();
                    // The reply is used only if it has no error and echoes the requested exchange,
                    // security id and market type. This keeps a reply meant for another request
                    // from being traded on.
                    if ((MBP_RESP_DATA.IntRespHeader.ErrorId != 0) || (clsBALCommon.gobjclsFunction.getString(MBP_RESP_DATA.IntRespHeader.ExcgId) != exchange) || (clsBALCommon.gobjclsFunction.getString(MBP_RESP_DATA.SecIDToken.strSettler) != sSecId) || (clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(MBP_RESP_DATA.BookType.ToString()) != strMarket))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("An error occurred while fetching necessary data! " + Environment.NewLine + Environment.NewLine + "current request has been terminated!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (sBuySell == "S")
                    {
                        // A sell walks only the first five depth records. Unlike the "ALL" path,
                        // there is no per-record exchange id, so every level counts toward the
                        // requested exchange.
                        for (c = 0; c <= 4; c++)
                        {
                            // Prices are rounded to two decimals before being compared with VWAP,
                            // so a price matching VWAP to two places counts as at VWAP.
                            price = Math.Round(MBP_RESP_DATA.MBPRecords[c].Price, 2);

                            qty = clsBALCommon.gobjclsFunction.ConvertToDouble(MBP_RESP_DATA.MBPRecords[c].Qty.ToString());
                            if (price == 0 || qty == 0)
                                break;
                            // As on the cross-exchange path, a best price already below VWAP means
                            // nothing can be sold and the method stops.
                            if (price < dMarketPrice && c == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be sold at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            if (price >= dMarketPrice)
                            {
                                if (exchange == "NSE")
                                {
                                    VWAPSold_NSE += price * qty;
                                    qtySold_NSE += qty;
                                    dPriceNSE = price;
                                }
                                else if (exchange == "BSE")
                                {
                                    VWAPSold_BSE += price * qty;
                                    qtySold_BSE += qty;
                                    dPriceBSE = price;
                                }
                            }
                            else
                            {
                                // Same surplus rule as above. Example: 50 sold at 101.5 with VWAP
                                // 101 leaves 25; a level at 100.5 then allows 25 / 0.5 = 50 more,
                                // averaging exactly 101.
                                amountLeft = (((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE)) - dMarketPrice) * (qtySold_NSE + qtySold_BSE);
                                if (amountLeft <= 0)
                                    break;
                                fillQty = Math.Round((amountLeft / (dMarketPrice - price)));
                                if (fillQty <= qty)
                                {

                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += (price * fillQty);
                                        qtySold_NSE += fillQty;
                                        dPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += (price * fillQty);
                                        qtySold_BSE += fillQty;
                                        dPriceBSE = price;
                                    }
                                    break;
                                }
                                else
                                {
                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += price * qty;
                                        qtySold_NSE += qty;
                                        dPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += price * qty;
                                        qtySold_BSE += qty;
                                        dPriceBSE = price;
                                    }
                                }
                            }
                        }

                        if (qtySold_NSE + qtySold_BSE > 0)
                            Math.Round((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE), 3);
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be sold at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }

                    else if (sBuySell == "B")
                    {
                        // A buy walks the second half of the array, records five to nine, with the
                        // first level at index 5.
                        for (c = 5; c <= 9; c++)
                        {
                            price = Math.Round(MBP_RESP_DATA.MBPRecords[c].Price, 2);
                            qty = clsBALCommon.gobjclsFunction.ConvertToDouble(MBP_RESP_DATA.MBPRecords[c].Qty.ToString());
                            if (price == 0 || qty == 0)
                                break;

                            // The first-level check uses c == 5 because this half starts at index
                            // 5, not 0.
                            if (price > dMarketPrice && c == 5)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be bought at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            if (price <= dMarketPrice)
                            {
                                if (exchange == "NSE")
                                {
                                    VWAPSold_NSE += price * qty;
                                    qtySold_NSE += qty;
                                    dBPriceNSE = price;
                                }
                                else if (exchange == "BSE")
                                {
                                    VWAPSold_BSE += price * qty;
                                    qtySold_BSE += qty;
                                    dBPriceBSE = price;
                                }
                            }
                            else
                            {
                                // With every earlier accepted buy price at or below VWAP, this
                                // surplus is zero or negative, so the walk stops at the first
                                // level priced above VWAP.
                                amountLeft = (((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE)) - dMarketPrice) * (qtySold_NSE + qtySold_BSE);
                                if (amountLeft <= 0)
                                    break;
                                fillQty = Math.Round((amountLeft / (dMarketPrice - price)));
                                if (fillQty <= qty)
                                {

                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += (price * fillQty);
                                        qtySold_NSE += fillQty;
                                        dBPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += (price * fillQty);
                                        qtySold_BSE += fillQty;
                                        dBPriceBSE = price;
                                    }
                                    break;
                                }
                                else
                                {
                                    if (exchange == "NSE")
                                    {
                                        VWAPSold_NSE += price * qty;
                                        qtySold_NSE += qty;
                                        dBPriceNSE = price;
                                    }
                                    else if (exchange == "BSE")
                                    {
                                        VWAPSold_BSE += price * qty;
                                        qtySold_BSE += qty;
                                        dBPriceBSE = price;
                                    }
                                }
                            }
                        }
                        if (qtySold_NSE + qtySold_BSE > 0)
                            Math.Round((VWAPSold_NSE + VWAPSold_BSE) / (qtySold_NSE + qtySold_BSE), 3);
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("No security can be sold at market VWAP of " + dMarketPrice.ToString("f2"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                    // Non-equity rows open the derivatives order-entry window, and the snapshot
                    // looks only at the NSE totals.
                    if (sInstrument != "EQUITY")
                    {
                        OrderSnapshot item = new OrderSnapshot();
                        item.buySell = sBuySell;
                        item.book = _SpreadID;
                        // Only NSE is checked, so when the request went to BSE, exch and price
                        // stay unset on the snapshot.
                        if (qtySold_NSE > 0)
                        {
                            item.exch = "NSE";
                            if (sBuySell == "S")
                                item.price = dPriceNSE.ToString();
                            else if (sBuySell == "B")
                                item.price = dBPriceNSE.ToString();
                        }
                        item.instrument = sInstrument;
                        item.opt = sOPtion;
                        item.product = sProduct;
                        item.securityId = sSymbol;
                        item.expDt = sExpiry;
                        item.strPrice = dStrkPrice.ToString();
                        // Quantity is the NSE total alone, so for a BSE request on a non-equity
                        // row it is 0.
                        item.quantity = qtySold_NSE.ToString();
                        item.proCli = clsBALCommon.gobjclsValidation.GetClientType(sClientID);
                        item.clientId = sClientID;
                        item.OINo = strOINumber.ToString();
                        if (sBuySell == "S")
                        {
                            clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Sell);
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(item);
                        }
                        else if (sBuySell == "B")
                        {
                            clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
                            clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateOrderData(item);
                        }
                    }
                    else
                    {
                        // Equity rows go to the regular order-entry window, where exchange, price
                        // and total quantity come from whichever exchange got quantity.
                        OrderSnapshot item = new OrderSnapshot();
                        item.buySell = sBuySell;
                        item.book = _SpreadID;
                        if (qtySold_NSE > 0)
                        {
                            item.exch = "NSE";
                            if (sBuySell == "S")
                                item.price = dPriceNSE.ToString();
                            else if (sBuySell == "B")
                                item.price = dBPriceNSE.ToString();
                        }
                        else if (qtySold_BSE > 0)
                        {
                            item.exch = "BSE";
                            if (sBuySell == "S")
                                item.price = dPriceBSE.ToString();
                            else if (sBuySell == "B")
                                item.price = dBPriceBSE.ToString();
                        }
                        item.instrument = sInstrument;
                        item.opt = sOPtion;
                        item.product = sProduct;
                        item.securityId = sSymbol;
                        item.expDt = sExpiry;
                        item.strPrice = dStrkPrice.ToString();
                        item.quantity = Convert.ToString(qtySold_NSE + qtySold_BSE);
                        item.proCli = clsBALCommon.gobjclsValidation.GetClientType(sClientID);
                        item.clientId = sClientID;
                        item.OINo = strOINumber.ToString();
                        if (sBuySell == "S")
                        {
                            clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Sell);
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(item);
                        }
                        else if (sBuySell == "B")
                        {
                            clsMain.gobjFrmMdi.LoadOrderEntry(clsConstantsEnums.EnumOrderSide.Buy);
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateOrderData(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the flow is only logged, with the method name, and no message
                // box is shown. A failure partway through can therefore leave the user with no
                // window and no warning.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log4Net, "ReleaseVWAPOrders", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Fatal, string.Empty,
                         clsConstantsEnums.EnumRequestType.CLIENT_REQUEST);
            }
        }

        #region GetBlotterUPdated

        /// <summary>
        /// Rebuilds the blotter sheet: it resets the row count, loads rows from the database, then
        /// applies the saved settings and shows pending DMA requests.
        /// </summary>
        private void GetBlotterUPdated()
        {

            // When called from another thread, the same method is re-run on the form's thread
            // through Invoke, and the calling thread's run stops here, so every grid change
            // happens on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateBLotter(GetBlotterUPdated));
                return;
            }

            // The sheet is reset to ten rows and each row is locked against resizing before the
            // database data is loaded into it.
            fpMainSheet.Rows.Count = 10;
            foreach (Row r in this.fpMainSheet.Rows)
            {
                r.Resizable = false;
            }
            PopulateBlotterFromDataBase();
            // Saved settings are loaded and applied after the rows are filled, so they affect the
            // freshly loaded data.
            GetBlotterSavedSettings();
            ApplySetting();
            clsMain.gobjFrmMdi.ShowPendingDMAReq();
        }

        #endregion

    }
}

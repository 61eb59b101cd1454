/*
 * Fills the BSE buy and sell depth grids and the BSE trade text boxes from a broadcast packet. It
 * also builds a market-depth request, serializes it and passes it to SendDataToOrs on the MDI
 * form. Two response handlers decode the reply bytes on the UI thread and hand them to
 * LoadExchData or LoadExchDataNew. UpdateFromBSEBroadcast holds a lock on mbpThread while it
 * writes the grids, so other code that locks the same object cannot interleave with a half-written
 * update.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Threading;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for frmMktByPrice.
    /// </summary>
    public partial class frmMktByPrice : Form
    {
        #region " Update Data for BSE MBP "
        /// <summary>
        /// Scans the broadcast records and acts only on those whose Token_Id, as a string, equals
        /// mstrBSEExchSecID. If none match, the display is left unchanged. A matching record writes
        /// five depth levels into grid rows 0 to 4, and the totals and weighted averages into row
        /// 5. Any exception, including one thrown while the lock is held, is logged as Critical and
        /// not rethrown.
        /// </summary>
        public void UpdateFromBSEBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {
            try
            {
                // These totals are summed from the five visible levels only, so they can differ
                // from the TotalBuyQty and TotalSellQty values shown in the text boxes.
                Int64 lintTotalBuyQuan = 0;
                Int64 lintTotalSellQuan = 0;
                //Variable used for Weighted Avg Price
                double lintsumquantprice = 0;
                double lintsumquantsellprice = 0;
                int lRows = 0;
                int j = 0;

                for (int i = 0; i < lobjMBP.NoOfRecords; i++)
                {
                    if (lobjMBP.MboMbpData[i].Token_Id.ToString() == mstrBSEExchSecID)
                    {
                        // The lock is taken per matching record and released in the finally block.
                        // A failed cell write therefore still frees mbpThread before the outer
                        // catch logs the error.
                        Monitor.Enter(mbpThread);
                        try
                        {

                        lRows = 0;
                        // j runs from 0 to 4 inclusive, so every MBPRecords array must hold at
                        // least five entries. lRows moves in step with j, so level j lands in grid
                        // row j.
                        for (j = 0; j <= 4; j++)
                        {
                            this.fpBSEBuy_Sheet1.Cells[lRows, 0].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BestBuyOrders.ToString(), 0);
                            this.fpBSEBuy_Sheet1.Cells[lRows, 1].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString(), 0);

                            // A level with positive quantity but a price of zero or less is shown
                            // as the text "ATO", in a right-aligned text cell. This method never
                            // switches the cell type back, so the text type stays on that cell for
                            // later updates.
                            if (MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty.ToString()) > 0 && MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice.ToString()) <= 0)
                            {
                                this.fpBSEBuy_Sheet1.Cells[lRows, 2].CellType = textCellType;
                                this.fpBSEBuy_Sheet1.Cells[lRows, 2].HorizontalAlignment = CellHorizontalAlignment.Right;
                                this.fpBSEBuy_Sheet1.Cells[lRows, 2].Value = "ATO";
                            }
                            else
                            {
                                this.fpBSEBuy_Sheet1.Cells[lRows, 2].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice.ToString(), mintDecimalCount);
                            }

                            lintTotalBuyQuan = lintTotalBuyQuan + lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty;
                            // Running sum of price times quantity, divided later by the total
                            // quantity to give the weighted average. Example: 100 at 10.00 and 300
                            // at 10.20 give 4060 over 400, which is 10.15. An ATO level priced at
                            // 0 adds its quantity to the total but nothing to this sum.
                            lintsumquantprice = lintsumquantprice + (lobjMBP.MboMbpData[i].MBPRecords[j].BuyPrice * lobjMBP.MboMbpData[i].MBPRecords[j].BuyQty);

                            // The sell grid mirrors the buy grid's columns. Price is in column 0
                            // and order count in column 2, the reverse of the buy side, with
                            // quantity in column 1 on both.
                            if (MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString()) > 0 && MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice.ToString()) <= 0)
                            {
                                this.fpBSESell_Sheet1.Cells[lRows, 0].CellType = textCellType;
                                this.fpBSESell_Sheet1.Cells[lRows, 0].HorizontalAlignment = CellHorizontalAlignment.Right;
                                this.fpBSESell_Sheet1.Cells[lRows, 0].Value = "ATO";
                            }
                            else
                            {
                                this.fpBSESell_Sheet1.Cells[lRows, 0].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice.ToString(), mintDecimalCount);
                            }

                            this.fpBSESell_Sheet1.Cells[lRows, 1].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].SellQty.ToString(), 0);
                            this.fpBSESell_Sheet1.Cells[lRows, 2].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].MBPRecords[j].BestSellOrders.ToString(), 0);
                            lintTotalSellQuan = lintTotalSellQuan + lobjMBP.MboMbpData[i].MBPRecords[j].SellQty;
                            lintsumquantsellprice = lintsumquantsellprice + (lobjMBP.MboMbpData[i].MBPRecords[j].SellPrice * lobjMBP.MboMbpData[i].MBPRecords[j].SellQty);
                            lRows++;
                        }
                        //Populte different T fields
                        this.txtBSEBuy.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalBuyQty.ToString(), 0);
                        this.txtBSESell.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].TotalSellQty.ToString(), 0);
                        this.txtBSEHigh.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].HighPrice.ToString(), mintDecimalCount);
                        this.txtBSELow.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LowPrice.ToString(), mintDecimalCount);
                        // Percent change is measured against the close price, and the zero check
                        // avoids dividing by zero. Example: last traded 105 and close 100 give
                        // (105 − 100) / 100 × 100 = 5.
                        if (lobjMBP.MboMbpData[i].ClosePrice != 0)
                        {
                            this.txtBSEPctChg.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(((lobjMBP.MboMbpData[i].LastTradedPrice - lobjMBP.MboMbpData[i].ClosePrice) / lobjMBP.MboMbpData[i].ClosePrice) * 100), mintDecimalCount);
                        }
                        else
                        {
                            this.txtBSEPctChg.Text = string.Empty;
                        }
                        this.txtBSEATP.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].WeightedAverage.ToString(), mintDecimalCount);      //Weighted Average
                        this.txtBSELTP.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].LastTradedPrice.ToString(), mintDecimalCount);
                        this.txtBSEVol.Text = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MboMbpData[i].VolTradedToday.ToString(), 0);
                        this.txtBSELastTrdTime.Text = "NA";
                        // A zero timestamp leaves the box blank. Any other value is turned into a
                        // date by Convert_To_Date.
                        if (lobjMBP.MboMbpData[i].LastTradedTime != 0)
                        {
                            this.txtBSELastTrdTime.Text = MiraVex.clsBALCommon.gobjclsFunction.Convert_To_Date(lobjMBP.MboMbpData[i].LastTradedTime).ToString();
                        }
                        else
                        {
                            this.txtBSELastTrdTime.Text = string.Empty;
                        }

                        // Row 5 is the summary row: total quantity in column 1, and the weighted
                        // average in each side's price column (buy column 2, sell column 0).
                        this.fpBSEBuy_Sheet1.Cells[5, 1].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lintTotalBuyQuan.ToString(), 0);
                        this.fpBSESell_Sheet1.Cells[5, 1].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(lintTotalSellQuan.ToString(), 0);
                        // When there is no quantity, a plain 0 is written instead of dividing by
                        // zero. The summed price is ignored in that case.
                        if (lintTotalBuyQuan == 0)
                        {
                            this.fpBSEBuy_Sheet1.Cells[5, 2].Value = 0d;
                        }
                        else
                        {
                            this.fpBSEBuy_Sheet1.Cells[5, 2].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lintsumquantprice / lintTotalBuyQuan), mintDecimalCount); //Weighted Average
                        }

                        if (lintTotalSellQuan == 0)
                        {
                            this.fpBSESell_Sheet1.Cells[5, 0].Value = 0d;
                        }
                        else
                        {
                            this.fpBSESell_Sheet1.Cells[5, 0].Value = MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(lintsumquantsellprice / lintTotalSellQuan), mintDecimalCount);
                        }
                        }
                        finally
                        {
                            Monitor.Exit(mbpThread);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Trading_Window, "frmMktByPrice", "UpdateFromBSEBroadcast", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }
        #endregion


        #region " Send MBP Data Request "
        /// <summary>
        /// Builds an INT_MBP_REQ for one security on one exchange and sends it. Only an "NSE"
        /// request clears the grids and trade data first; a request for any other exchange leaves
        /// the current display in place until a reply arrives.
        /// </summary>
        private void ShowMBPData(string lstrExchID, string lstrSecID)
        {
            try
            {
                INT_MBP_REQ lstrMBP = new INT_MBP_REQ();

                if (lstrExchID == "NSE")
                {
                    ClearGrids();
                    ClearTradeData();
                }

                // An "EQUITY" instrument uses the MARKET_BY_ORDER code with segment "E". Any other
                // instrument is looked up in GetSegment: "F" or "C" selects the currency code and
                // every other segment selects the derivative code. If the instrument is not in
                // GetSegment, InternalTransCode keeps its default from the new struct, while
                // segment "D" is still set.
                if (mstrSelInst == "EQUITY")
                {
                    lstrMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKET_BY_ORDER);
                    // PadRight pads the ID to at least 30 characters before it becomes a char
                    // array. It does not shorten a longer ID.
                    lstrMBP.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    lstrMBP.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(mstrSelInst))
                    {
                        if (MiraVex.clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "F" || MiraVex.clsBALCommon.gobjclsVariable.GetSegment[mstrSelInst] == "C")
                        {
                            lstrMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKET_BY_ORDER_CURRENCY);
                        }
                        else
                        {
                            lstrMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKET_BY_ORDER_DERIVATIVE);
                        }
                    }
                    lstrMBP.SecurityId = lstrSecID.PadRight(30).ToCharArray();
                    lstrMBP.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                lstrMBP.IntReqHeader.SeqNo = 1000;
                // The length is taken from the marshalled size of the whole request struct and
                // cast to short.
                lstrMBP.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lstrMBP);
                lstrMBP.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(MiraVex.clsBALCommon.gobjclsVariable.LoginID);
                lstrMBP.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(MiraVex.clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                lstrMBP.IntReqHeader.ExcgId = lstrExchID.PadRight(6).ToCharArray();
                lstrMBP.MktType = marketType.PadRight(5).ToCharArray();
                // Twiddle runs after every field has been assigned and before RawSerialize, so the
                // bytes sent reflect the struct as it stands after that call.
                lstrMBP.Twiddle();
                byte[] bytLoginPacket = MiraVex.clsBALCommon.RawSerialize(lstrMBP);
                // The serialized request goes to SendDataToOrs on the MDI form. Any failure while
                // building or sending is logged as Critical and swallowed, so the caller gets no
                // signal that the request did not go out.
                clsMain.gobjFrmMdi.SendDataToOrs(bytLoginPacket);
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Trading_Window, "frmMktByPrice", "ShowMBPData", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }
        #endregion


        #region " Send MBP Data Response "
        /// <summary>
        /// Called with the raw reply bytes. Off the UI thread it re-enters itself through a
        /// blocking Invoke with the same bytes and then returns, so the decoding and grid work
        /// always run on the UI thread.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
                return;
            }

            try
            {
                INT_MBP_RESP lobj_TC_INT_EQU_MEQ_RESP = new INT_MBP_RESP();

                // The bytes are mapped onto the INT_MBP_RESP layout, then twiddle is applied
                // before any field is read.
                lobj_TC_INT_EQU_MEQ_RESP = (INT_MBP_RESP)MiraVex.clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lobj_TC_INT_EQU_MEQ_RESP.GetType());

                lobj_TC_INT_EQU_MEQ_RESP.twiddle();

                String lstrExchID = MiraVex.clsBALCommon.gobjclsFunction.getString(lobj_TC_INT_EQU_MEQ_RESP.IntRespHeader.ExcgId).Trim();

                frmMktByPrice lobjfrmMktByPrice = clsMain.gobjFrmMdi.gobjfrmMktByPrice;
                // Focus moves to btnRefresh on the form instance held by the MDI form, not
                // necessarily this instance. It happens before the error check, so even a rejected
                // reply moves focus.
                lobjfrmMktByPrice.btnRefresh.Focus();
                // A nonzero ErrorId ends handling silently, with no message and no change to the
                // grids.
                if (lobj_TC_INT_EQU_MEQ_RESP.IntRespHeader.ErrorId != 0)
                {
                    return;
                }
                LoadExchData(lobj_TC_INT_EQU_MEQ_RESP, lstrExchID);
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Trading_Window, "frmMktByPrice", "mobjSocket_TC_INT_EQU_MBP_RESP", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }

        /// <summary>
        /// Follows the same steps as mobjSocket_TC_INT_EQU_MBP_RESP: marshal to the UI thread,
        /// decode, twiddle, focus, then check the error. The only differences are that the bytes
        /// are mapped onto INT_MBP_RESP_NEW and the result goes to LoadExchDataNew.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
                return;
            }

            try
            {
                INT_MBP_RESP_NEW lobj_TC_INT_EQU_MEQ_RESP = new INT_MBP_RESP_NEW();

                lobj_TC_INT_EQU_MEQ_RESP = (INT_MBP_RESP_NEW)MiraVex.clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, lobj_TC_INT_EQU_MEQ_RESP.GetType());

                lobj_TC_INT_EQU_MEQ_RESP.twiddle();

                String lstrExchID = MiraVex.clsBALCommon.gobjclsFunction.getString(lobj_TC_INT_EQU_MEQ_RESP.IntRespHeader.ExcgId).Trim();

                frmMktByPrice lobjfrmMktByPrice = clsMain.gobjFrmMdi.gobjfrmMktByPrice;
                lobjfrmMktByPrice.btnRefresh.Focus();
                if (lobj_TC_INT_EQU_MEQ_RESP.IntRespHeader.ErrorId != 0)
                {
                    return;
                }
                // Reached only when ErrorId is zero. The trimmed ExcgId string is passed along to
                // the loader with the decoded reply.
                LoadExchDataNew(lobj_TC_INT_EQU_MEQ_RESP, lstrExchID);
            }
            catch (Exception ex)
            {
                MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Trading_Window, "frmMktByPrice", "mobjSocket_TC_INT_EQU_MBP_RESP_NEW", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Critical, MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }
        #endregion
    }
}

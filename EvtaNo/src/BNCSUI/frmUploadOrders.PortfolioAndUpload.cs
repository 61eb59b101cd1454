/*
 * Supports three actions of the upload-orders form: opening portfolio bulk order entry for offline
 * orders flagged 'P', loading orders from an XML file, and shrinking the form to a single row of
 * buttons. The portfolio handler counts the flagged rows in equity_orders_offline. It then reads
 * one row's reversal flag, exchange id and buy/sell indicator, sets two shared flags on
 * clsBALCommon.gobjclsVariable, and hands the id and side to
 * clsMain.gobjFrmMdi.OpenPortfolioBulkOrderEntry. UploadOrders turns each row of the file's first
 * table into a clsOrderEntry and appends it to muploadOrderList, the list the rest of the partial
 * class works with. HideViewOrdersBtn changes the layout only when lbUploadOrderInstructions is
 * set.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        /// <summary>
        /// Runs two queries: a count, then a fetch of the flagged rows. The count lets an empty
        /// result stop early with a message. After that only the first fetched row is used. Any
        /// exception is logged and not shown, so lblErrMsg keeps the empty text set at the start
        /// unless a branch set it.
        /// </summary>
        private void btnViewPortfolio_Click(object sender, EventArgs e)
        {
            string Queryexchid;
            DataTable dtPortfolioOrder;
  
            string extOrdId;

            string buysell;
            try
            {
                lblErrMsg.Text = string.Empty;
                // The count comes back as the single cell of row 0. It goes through ToString and
                // ConvertToDouble before the compare with zero, so a count of 3 becomes 3.0 and
                // moves on to the second query.
                Queryexchid = "select count(*) from equity_orders_offline where ORDO_PORTFOLIO_FLG = 'P'";
                dtPortfolioOrder = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Queryexchid);
                

                if (dtPortfolioOrder == null || dtPortfolioOrder.Rows.Count==0)
                {
                   lblErrMsg.Text = "Orders are not found";
                    return;
                 }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(dtPortfolioOrder.Rows[0][0].ToString())==0)
                {
                    lblErrMsg.Text = "Orders are not found";
                    return;
                }
                else
                {
                    Queryexchid = "select ordo_portfolio_flg_rev,ordo_exch_id,ordo_buy_sell_ind from equity_orders_offline where ORDO_PORTFOLIO_FLG = 'P'";
                    dtPortfolioOrder= clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Queryexchid);
                    // If this fetch returns no rows, for example because the flagged rows changed
                    // after the count, the method ends without a message and without opening
                    // anything.
                    if (dtPortfolioOrder != null && dtPortfolioOrder.Rows.Count > 0)
                    {
                        // "N" sets view mode and "R" sets reverse mode, and each branch clears the
                        // other flag. Any other value leaves both flags as an earlier call left
                        // them, and the entry form still opens below.
                        if (dtPortfolioOrder.Rows[0][0].ToString() == "N")
                        {

                            clsBALCommon.gobjclsVariable.viewPortfolioOrders = true;
                            clsBALCommon.gobjclsVariable.reverseportfolio = false;
                        }
                        else if (dtPortfolioOrder.Rows[0][0].ToString() == "R")
                        {
                            clsBALCommon.gobjclsVariable.viewPortfolioOrders = false;
                            clsBALCommon.gobjclsVariable.reverseportfolio = true;
                        }
                     
                        // These two values are read by column name, so they do not depend on their
                        // position in the select list.
                        extOrdId = dtPortfolioOrder.Rows[0]["ordo_exch_id"].ToString();
                        buysell = dtPortfolioOrder.Rows[0]["ordo_buy_sell_ind"].ToString();
                        // The shared flags are set before this call, so they already hold this
                        // row's mode when OpenPortfolioBulkOrderEntry runs.
                        clsMain.gobjFrmMdi.OpenPortfolioBulkOrderEntry(extOrdId,buysell);
                    }
                }
                                 
            }

            catch (Exception Ex)
            {
                // The log entry uses the OE category, the UPLOADORDERS tag and the method name
                // from reflection. The exception is not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OE, "UPLOADORDERS", System.Reflection.MethodInfo.GetCurrentMethod().Name, Ex);
            }
        }

        /// <summary>
        /// flagOfBulk picks the columns each row must have. The bulk layout also needs EntityID,
        /// CustID, AccCode, MFFlg, MITFlg, BuyBackFlg, GiveUpFlg, D2C1Flg, MKTFlg, RetailFiFlg,
        /// Product and Segment. The other layout needs OrderTime instead. On success nothing is
        /// written to lblErrMsg.
        /// </summary>
        private void UploadOrders(string lstrPath, bool flagOfBulk)
        {
            // Opening and ReadXml run before the try. A missing file (FileMode.Open does not
            // create one) or malformed XML raises to the caller instead of reaching the catch
            // below, and muploadOrderList is not touched.
            FileStream objReader = new FileStream(lstrPath, FileMode.Open);
            DataSet Ds = new DataSet();
            // Without a schema, ReadXml infers the tables from the XML. If no table is inferred,
            // Ds.Tables[0] in the loop throws IndexOutOfRangeException, which the catch handles
            // like a bad row.
            Ds.ReadXml(objReader);
            objReader.Close();
            // The catch trims the list back to this size. For example, the list holds 5, the file
            // has 4 rows and row 3 fails: rows 1 and 2 bring the count to 7, and the catch removes
            // two entries to return to 5. Entries from earlier files stay.
            int startCount = muploadOrderList.Count;
            try
            {
                // Every row of the first table becomes one order entry. A FormatException,
                // InvalidCastException or missing-column ArgumentException on any row ends the
                // loop in the catch below. Rows added from this file before that point are taken
                // out of muploadOrderList again, and the user is shown a message.
                for (int loopI = 0; loopI < Ds.Tables[0].Rows.Count; loopI++)
                {
                    clsOrderEntry objOrderEntry = new clsOrderEntry();
                    // The two branches assign the same fields in the same way, apart from the
                    // layout differences listed on the method. A change to a shared column must be
                    // made in both branches.
                    if (flagOfBulk)
                    {
                        objOrderEntry.Transcode = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["Transcode"].ToString());
                        objOrderEntry.SecurityID = Ds.Tables[0].Rows[loopI]["SecurityID"].ToString();
                        objOrderEntry.EntityID = Ds.Tables[0].Rows[loopI]["EntityID"].ToString();
                        objOrderEntry.ClientID = Ds.Tables[0].Rows[loopI]["ClientID"].ToString();
                        objOrderEntry.ProCli = Ds.Tables[0].Rows[loopI]["ProCli"].ToString();
                        objOrderEntry.CustID = Ds.Tables[0].Rows[loopI]["CustID"].ToString();
                        objOrderEntry.Settler = Ds.Tables[0].Rows[loopI]["Settler"].ToString();
                        objOrderEntry.OrderNo = Convert.ToInt64(Ds.Tables[0].Rows[loopI]["OrderNo"].ToString());
                        objOrderEntry.ExchOrderNo = Convert.ToInt64(Ds.Tables[0].Rows[loopI]["ExchOrderNo"].ToString());
                        objOrderEntry.SerialNo = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SerialNo"].ToString());
                        // UV, OC and BuySellIndicator hold numeric character codes. For example,
                        // "65" is parsed by ToInt16 to 65, and ToChar turns it into 'A'. An empty
                        // cell skips the assignment, so the property keeps its clsOrderEntry
                        // default. A negative code such as "-1" makes ToChar throw
                        // OverflowException, which ends the file like any other row error.
                        if (Ds.Tables[0].Rows[loopI]["UV"].ToString() != string.Empty)
                        {
                            objOrderEntry.UV = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["UV"].ToString()));
                        }
                        if (Ds.Tables[0].Rows[loopI]["OC"].ToString() != string.Empty)
                        {
                            objOrderEntry.OC = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["OC"].ToString()));
                        }
                        objOrderEntry.AccCode = Ds.Tables[0].Rows[loopI]["AccCode"].ToString();
                        objOrderEntry.BookType = Ds.Tables[0].Rows[loopI]["BookType"].ToString();
                        objOrderEntry.MktType = Ds.Tables[0].Rows[loopI]["MktType"].ToString();
                        if (Ds.Tables[0].Rows[loopI]["BuySellIndicator"].ToString() != string.Empty)
                        {
                            objOrderEntry.BuySellIndicator = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["BuySellIndicator"].ToString()));
                        }
                        objOrderEntry.Exchange = Ds.Tables[0].Rows[loopI]["Exchange"].ToString();
                        // Every integer conversion throws FormatException on an empty cell. Values
                        // outside the type's range, such as 40000 for an Int16 field, throw
                        // OverflowException. Numbers are parsed with the current culture.
                        objOrderEntry.DiscQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["DiscQty"].ToString());
                        objOrderEntry.DiscQtyRem = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["DiscQtyRem"].ToString());
                        objOrderEntry.TotQtyRem = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["TotQtyRem"].ToString());
                        objOrderEntry.OrdQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["OrdQty"].ToString());
                        objOrderEntry.TotQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["TotQty"].ToString());
                        objOrderEntry.QtyFillToday = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["QtyFillToday"].ToString());
                        objOrderEntry.MinFillQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["MinFillQty"].ToString());
                        // Prices are parsed as double with the current culture's decimal
                        // separator, and the values are not range-checked here.
                        objOrderEntry.OrdPrice = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["OrdPrice"].ToString());
                        objOrderEntry.TrgPrice = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["TrgPrice"].ToString());
                        objOrderEntry.MFFlg = Ds.Tables[0].Rows[loopI]["MFFlg"].ToString();
                        objOrderEntry.AONFlg = Ds.Tables[0].Rows[loopI]["AONFlg"].ToString();
                        objOrderEntry.IOCFlg = Ds.Tables[0].Rows[loopI]["IOCFlg"].ToString();
                        objOrderEntry.GTCFlg = Ds.Tables[0].Rows[loopI]["GTCFlg"].ToString();
                        objOrderEntry.DayFlg = Ds.Tables[0].Rows[loopI]["DayFlg"].ToString();
                        objOrderEntry.StopLossFlg = Ds.Tables[0].Rows[loopI]["StopLossFlg"].ToString();
                        objOrderEntry.MITFlg = Ds.Tables[0].Rows[loopI]["MITFlg"].ToString();
                        objOrderEntry.GoodTillDays = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["GoodTillDays"].ToString());
                        objOrderEntry.ParticipantType = Ds.Tables[0].Rows[loopI]["ParticipantType"].ToString();
                        objOrderEntry.ParticipantCode = Ds.Tables[0].Rows[loopI]["ParticipantCode"].ToString();
                        // SourceFlg, ProdID, OrdSessType, SecSeriesInd, HandleInst and InstrID use
                        // the same code-to-char conversion as UV but have no empty check, so a
                        // blank cell in any of them rejects the whole file.
                        objOrderEntry.SourceFlg = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SourceFlg"].ToString()));
                        objOrderEntry.BuyBackFlg = Ds.Tables[0].Rows[loopI]["BuyBackFlg"].ToString();
                        objOrderEntry.GiveUpFlg = Ds.Tables[0].Rows[loopI]["GiveUpFlg"].ToString();
                        objOrderEntry.D2C1Flg = Ds.Tables[0].Rows[loopI]["D2C1Flg"].ToString();
                        objOrderEntry.DQFlg = Ds.Tables[0].Rows[loopI]["DQFlg"].ToString();
                        objOrderEntry.MKTFlg = Ds.Tables[0].Rows[loopI]["MKTFlg"].ToString();
                        objOrderEntry.RetailFiFlg = Ds.Tables[0].Rows[loopI]["RetailFiFlg"].ToString();
                        // InternalRefID and BasketOrdNo are stored as double even though they hold
                        // whole-number identifiers in the file.
                        objOrderEntry.InternalRefID = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["InternalRefID"].ToString());
                        objOrderEntry.BasketOrdNo = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["BasketOrdNo"].ToString());
                        objOrderEntry.ProdID = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["ProdID"].ToString()));
                        objOrderEntry.OrdSessType = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["OrdSessType"].ToString()));
                        objOrderEntry.SecSeriesInd = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SecSeriesInd"].ToString()));
                        objOrderEntry.AuctionNo = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["AuctionNo"].ToString());
                        objOrderEntry.HandleInst = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["HandleInst"].ToString()));
                        objOrderEntry.MProtPctg = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["MProtPctg"].ToString());
                        objOrderEntry.CAClientType = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["CAClientType"].ToString());
                        objOrderEntry.SettType = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SettType"].ToString());
                        objOrderEntry.Instrument = Ds.Tables[0].Rows[loopI]["Instrument"].ToString();
                        objOrderEntry.InstrID = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["InstrID"].ToString()));
                        objOrderEntry.Symbol = Ds.Tables[0].Rows[loopI]["Symbol"].ToString();
                        // ExpDt, OptType and CBrokerCode are assigned only when non-empty, so a
                        // blank cell keeps the entry's default instead of overwriting it with an
                        // empty string.
                        if (Ds.Tables[0].Rows[loopI]["ExpDt"].ToString() != string.Empty)
                        {
                            objOrderEntry.ExpDt = Ds.Tables[0].Rows[loopI]["ExpDt"].ToString();
                        }
                        objOrderEntry.StrikePrice = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["StrikePrice"].ToString());
                        if (Ds.Tables[0].Rows[loopI]["OptType"].ToString() != string.Empty)
                        {
                            objOrderEntry.OptType = Ds.Tables[0].Rows[loopI]["OptType"].ToString();
                        }
                        // Convert.ToBoolean accepts "True" or "False" in any case. Values such as
                        // "1", "yes" or an empty cell throw FormatException.
                        objOrderEntry.IsMProtEnabled = Convert.ToBoolean(Ds.Tables[0].Rows[loopI]["IsMProtEnabled"].ToString());
                        objOrderEntry.Mprot = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["Mprot"].ToString());
                        objOrderEntry.OrdType = Ds.Tables[0].Rows[loopI]["OrdType"].ToString();
                        objOrderEntry.Product = Ds.Tables[0].Rows[loopI]["Product"].ToString();
                        objOrderEntry.OINo = Convert.ToInt64(Ds.Tables[0].Rows[loopI]["OINo"].ToString());

                        objOrderEntry.Remarks = Ds.Tables[0].Rows[loopI]["Remarks"].ToString();
                        objOrderEntry.Retain = Convert.ToBoolean(Ds.Tables[0].Rows[loopI]["Retain"].ToString());
                        objOrderEntry.BuyBackOrder = Convert.ToBoolean(Ds.Tables[0].Rows[loopI]["BuyBackOrder"].ToString());
                        objOrderEntry.Segment = Ds.Tables[0].Rows[loopI]["Segment"].ToString();
                        if (Ds.Tables[0].Rows[loopI]["CBrokerCode"].ToString() != string.Empty)
                        {
                            objOrderEntry.CBrokerCode = Ds.Tables[0].Rows[loopI]["CBrokerCode"].ToString();
                        }
                        objOrderEntry.MFQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["MFQty"].ToString());
                    }
                    else
                    {
                        // The non-bulk branch reads no Product or Segment column, so those
                        // properties keep their defaults for these entries.
                        objOrderEntry.Transcode = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["Transcode"].ToString());
                        objOrderEntry.SecurityID = Ds.Tables[0].Rows[loopI]["SecurityID"].ToString();
                        objOrderEntry.ClientID = Ds.Tables[0].Rows[loopI]["ClientID"].ToString();
                        objOrderEntry.ProCli = Ds.Tables[0].Rows[loopI]["ProCli"].ToString();
                        objOrderEntry.Settler = Ds.Tables[0].Rows[loopI]["Settler"].ToString();
                        objOrderEntry.OrderNo = Convert.ToInt64(Ds.Tables[0].Rows[loopI]["OrderNo"].ToString());
                        objOrderEntry.ExchOrderNo = Convert.ToInt64(Ds.Tables[0].Rows[loopI]["ExchOrderNo"].ToString());
                        objOrderEntry.SerialNo = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SerialNo"].ToString());
                        if (Ds.Tables[0].Rows[loopI]["UV"].ToString() != string.Empty)
                        {
                            objOrderEntry.UV = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["UV"].ToString()));
                        }
                        if (Ds.Tables[0].Rows[loopI]["OC"].ToString() != string.Empty)
                        {
                            objOrderEntry.OC = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["OC"].ToString()));
                        }
                        objOrderEntry.BookType = Ds.Tables[0].Rows[loopI]["BookType"].ToString();
                        objOrderEntry.MktType = Ds.Tables[0].Rows[loopI]["MktType"].ToString();
                        if (Ds.Tables[0].Rows[loopI]["BuySellIndicator"].ToString() != string.Empty)
                        {
                            objOrderEntry.BuySellIndicator = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["BuySellIndicator"].ToString()));
                        }
                        objOrderEntry.Exchange = Ds.Tables[0].Rows[loopI]["Exchange"].ToString();
                        objOrderEntry.DiscQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["DiscQty"].ToString());
                        objOrderEntry.DiscQtyRem = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["DiscQtyRem"].ToString());
                        objOrderEntry.TotQtyRem = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["TotQtyRem"].ToString());
                        objOrderEntry.OrdQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["OrdQty"].ToString());
                        objOrderEntry.TotQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["TotQty"].ToString());
                        objOrderEntry.QtyFillToday = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["QtyFillToday"].ToString());
                        objOrderEntry.MinFillQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["MinFillQty"].ToString());
                        objOrderEntry.OrdPrice = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["OrdPrice"].ToString());
                        objOrderEntry.TrgPrice = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["TrgPrice"].ToString());
                        objOrderEntry.AONFlg = Ds.Tables[0].Rows[loopI]["AONFlg"].ToString();
                        objOrderEntry.IOCFlg = Ds.Tables[0].Rows[loopI]["IOCFlg"].ToString();
                        objOrderEntry.GTCFlg = Ds.Tables[0].Rows[loopI]["GTCFlg"].ToString();
                        objOrderEntry.DayFlg = Ds.Tables[0].Rows[loopI]["DayFlg"].ToString();
                        objOrderEntry.StopLossFlg = Ds.Tables[0].Rows[loopI]["StopLossFlg"].ToString();
                        objOrderEntry.GoodTillDays = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["GoodTillDays"].ToString());
                        objOrderEntry.ParticipantType = Ds.Tables[0].Rows[loopI]["ParticipantType"].ToString();
                        objOrderEntry.ParticipantCode = Ds.Tables[0].Rows[loopI]["ParticipantCode"].ToString();
                        objOrderEntry.SourceFlg = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SourceFlg"].ToString()));
                        objOrderEntry.DQFlg = Ds.Tables[0].Rows[loopI]["DQFlg"].ToString();
                        objOrderEntry.InternalRefID = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["InternalRefID"].ToString());
                        objOrderEntry.BasketOrdNo = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["BasketOrdNo"].ToString());
                        objOrderEntry.ProdID = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["ProdID"].ToString()));
                        objOrderEntry.OrdSessType = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["OrdSessType"].ToString()));
                        objOrderEntry.SecSeriesInd = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SecSeriesInd"].ToString()));
                        objOrderEntry.AuctionNo = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["AuctionNo"].ToString());
                        objOrderEntry.HandleInst = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["HandleInst"].ToString()));
                        objOrderEntry.MProtPctg = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["MProtPctg"].ToString());
                        objOrderEntry.CAClientType = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["CAClientType"].ToString());
                        objOrderEntry.SettType = Convert.ToInt16(Ds.Tables[0].Rows[loopI]["SettType"].ToString());
                        objOrderEntry.Instrument = Ds.Tables[0].Rows[loopI]["Instrument"].ToString();
                        objOrderEntry.InstrID = Convert.ToChar(Convert.ToInt16(Ds.Tables[0].Rows[loopI]["InstrID"].ToString()));
                        objOrderEntry.Symbol = Ds.Tables[0].Rows[loopI]["Symbol"].ToString();
                        if (Ds.Tables[0].Rows[loopI]["ExpDt"].ToString() != string.Empty)
                        {
                            objOrderEntry.ExpDt = Ds.Tables[0].Rows[loopI]["ExpDt"].ToString();
                        }
                        objOrderEntry.StrikePrice = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["StrikePrice"].ToString());
                        if (Ds.Tables[0].Rows[loopI]["OptType"].ToString() != string.Empty)
                        {
                            objOrderEntry.OptType = Ds.Tables[0].Rows[loopI]["OptType"].ToString();
                        }
                        objOrderEntry.IsMProtEnabled = Convert.ToBoolean(Ds.Tables[0].Rows[loopI]["IsMProtEnabled"].ToString());
                        objOrderEntry.Mprot = Convert.ToDouble(Ds.Tables[0].Rows[loopI]["Mprot"].ToString());
                        objOrderEntry.OrdType = Ds.Tables[0].Rows[loopI]["OrdType"].ToString();
                        objOrderEntry.OINo = Convert.ToInt64(Ds.Tables[0].Rows[loopI]["OINo"].ToString());

                        // Remarks is copied as raw text, and an empty cell gives an empty string.
                        objOrderEntry.Remarks = Ds.Tables[0].Rows[loopI]["Remarks"].ToString();
                        objOrderEntry.Retain = Convert.ToBoolean(Ds.Tables[0].Rows[loopI]["Retain"].ToString());
                        objOrderEntry.BuyBackOrder = Convert.ToBoolean(Ds.Tables[0].Rows[loopI]["BuyBackOrder"].ToString());
                        if (Ds.Tables[0].Rows[loopI]["CBrokerCode"].ToString() != string.Empty)
                        {
                            objOrderEntry.CBrokerCode = Ds.Tables[0].Rows[loopI]["CBrokerCode"].ToString();
                        }
                        // OrderTime is kept as the raw cell text, with no parse or format check.
                        objOrderEntry.OrderTime = Ds.Tables[0].Rows[loopI]["OrderTime"].ToString();
                        objOrderEntry.MFQty = Convert.ToInt32(Ds.Tables[0].Rows[loopI]["MFQty"].ToString());
                    }
                    // Add appends at the end, which lets the catch remove exactly this call's
                    // entries by trimming from the tail.
                    muploadOrderList.Add(objOrderEntry);
                }
            }
            catch (Exception Ex)
            {
                // The log records a fixed tag and parameter names rather than the path or the
                // failing row, so the file and row have to be found by other means.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OE, "UPLOADORDERS", "UPLOADORDERS" + ":" + "lstrPath,flagOfBulk", Ex);
                // Removal runs from the end until the count matches startCount. Entries added
                // before this call are never removed.
                while (muploadOrderList.Count > startCount)
                {
                    muploadOrderList.RemoveAt(muploadOrderList.Count - 1);
                }
                // Overwrites any earlier text in lblErrMsg. The message is accurate because the
                // loop above has already undone this file's additions.
                lblErrMsg.Text = "Orders could not be read from the file. No orders were uploaded from it.";
            }
        }

        /// <summary>
        /// When lbUploadOrderInstructions is false, nothing changes. When it is true,
        /// btnUploadOrders, btnViewOffLog and btnClose are left in one row near the top, relabelled
        /// for OI use, and the form is sized around them.
        /// </summary>
        public void HideViewOrdersBtn()
        {
            if (clsBALCommon.gobjclsVariable.lbUploadOrderInstructions)
            {
                
                btnViewOrders.Visible = false;
                btnOfflineUpload.Visible = false;
                btnViewLog.Visible = false;
                grpFileUplaod.Visible = false;
                btnViewPortfolio.Visible = false;
                // All three remaining buttons get Top 5 so they share one row once the other
                // controls are hidden.
                btnViewOffLog.Top = 5;
                btnUploadOrders.Top = 5;
                btnClose.Top = 5;
                btnViewOffLog.Size = new System.Drawing.Size(103, 23);
                // Each button starts 5 px after the previous one ends. For example, if
                // btnUploadOrders sits at Left 10 with Width 75, btnViewOffLog lands at 90 with
                // Width 103, and btnClose lands at 198.
                btnViewOffLog.Left = btnUploadOrders.Left + btnUploadOrders.Width + 5;
                btnClose.Left = btnViewOffLog.Left + btnViewOffLog.Width + 5;
                // The height keeps room for lblErrMsg, which stays visible. For example, a 23 px
                // button and a 13 px label give 23 + 13 + 18 = 54.
                this.Height = (btnUploadOrders.Height + lblErrMsg.Height) + 18;
                // Three widths plus 30 px of margin. For example, 75 + 103 + 75 + 30 gives 283.
                // The upload button's own Left is not included.
                this.Width = (btnViewOffLog.Width+btnUploadOrders.Width+btnClose.Width) + 30;
                // The labels change after the widths have been read, so the layout above uses the
                // sizes the buttons had before the new text.
                btnUploadOrders.Text = "Upload OI";
                btnViewOffLog.Text = "View OI Logs";
            }
        }
    }
}

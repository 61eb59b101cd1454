/*
 * Fills the net-position grid and its summary boxes from a query object's `dtNetPos` table. The
 * void `PopulateNetPosition` ignores the request while `bwNetPosition` is busy. Otherwise it runs
 * the query on the calling thread through `ManualDoWork` when `gbRecoverQueries` is set, or hands
 * it to the background worker. The bool overloads run the part queries and results directly,
 * relabel columns in AFI mode, then call `PopulateSpread` and `PopulateFormulae` on the same
 * table. `PopulateSpread` rebuilds every grid row and then writes LTPs from
 * `dictM2MLtpValuesNetPos`; `PopulateGrossM2M` sums the grid's M2M column into `txtGrossM2M`.
 */
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Text;
    using System.Data;
    using System.Windows.Forms;
    using FarPoint.Win.Spread;
    using RaldeVia.MiraVex;

    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        public void PopulateNetPosition(ref RaldeVia.MiraVex.clsClientQueries objQuery)
        {
            try
            {
                // A call made while the worker is still running is dropped, not queued, so the
                // grid keeps its previous contents.
                if (!this.bwNetPosition.IsBusy)
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetTradeModflag(); //SetTradeModflag
                    // The query is kept in the field, and `ManualDoWork` receives the field by
                    // reference, not the caller's variable.
                    mobjQuery = objQuery;
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC, "frmNetPosition ", " In  PopulateNetPosition in Isbusy cheking clsVariables.gbRecoverQueries : "
                                                                                                        + clsVariables.gbRecoverQueries.ToString() + " " + System.DateTime.Now.ToString());
                    // With the recovery flag set, the work runs synchronously on this thread;
                    // otherwise the query is passed as the worker's argument and this method
                    // returns at once.
                    if (clsVariables.gbRecoverQueries)
                    {
                        this.ManualDoWork(ref this.mobjQuery);
                    }
                    else
                        this.bwNetPosition.RunWorkerAsync(mobjQuery);
                }
            }
            catch (Exception exc)
            {
                // Failures are only logged; the caller gets no signal.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC,
                                                                  "frmNetPosition", "PopulateNetPosition", exc);
            }
        }

        public bool PopulateNetPosition(ref RaldeVia.MiraVex.clsClientQueries objQuery, out string msg)
        {
            // `msg` stays empty unless the result table has no rows; the method returns false only
            // in that case and returns true after logging an exception.
            msg = string.Empty;
            try
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetTradeModflag(); //SetTradeModflag
                mobjQuery = objQuery;
                
                // `"ALL"` takes the same path as every other value except `"E"`. For example,
                // Segment `"D"` runs both part queries, while `"E"` runs only
                // `GetPartQueriesNetPosition`.
                if (mobjQuery.Segment == "ALL")
                {
                    mobjQuery.GetPartQueriesNetPosition();
                    mobjQuery.GetPartQueriesNetPositionDeriavative();
                }
                else if(mobjQuery.Segment!="E")
                {
                    mobjQuery.GetPartQueriesNetPosition();
                    mobjQuery.GetPartQueriesNetPositionDeriavative();
                }
                else
                {
                    mobjQuery.GetPartQueriesNetPosition();
                }           
                // These two calls run after the part queries and before `dtNetPos` is read below.
                mobjQuery.getOIRefId();                       
                mobjQuery.ShowResultsNetPosition();

                // In AFI mode, the labels of column 1 and the book-number column depend on
                // `ProCli`, and `"ALL"` hides the M2M column. Nothing resets these for other
                // `ProCli` values, so an earlier relabel or hidden column carries over to later
                // calls.
                if (clsVariables.gstrAFI == true)
                {
                    if (mobjQuery.ProCli == "CLI-PRO")
                    {
                        fpNetPosition_Sheet1.Columns[1].Label = "BookId";
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "Cli Id";
                    }
                    if (mobjQuery.ProCli == "CLI" || mobjQuery.ProCli == "FI")
                    {
                        fpNetPosition_Sheet1.Columns[1].Label = "Cli Id";
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "ExchClientId";
                    }
                    if (mobjQuery.ProCli == "ALL")
                    {
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = false;
                    }
                }     

                // The grid is rebuilt from the table before `PopulateFormulae` receives the same
                // table.
                PopulateSpread(mobjQuery.dtNetPos);
                PopulateFormulae(mobjQuery.dtNetPos);

                // With no rows, ten summary boxes are blanked; `txtGrossM2M` is not among them and
                // keeps its last text.
                if (mobjQuery.dtNetPos.Rows.Count == 0)
                {
                    msg = "No Data Found";
                    txtBuyValue.Text = string.Empty;
                    txtBuyQty.Text = string.Empty;
                    txtSellValue.Text = string.Empty;
                    txtSellQty.Text = string.Empty;
                    txtGrossValue.Text = string.Empty;
                    txtGrossQty.Text = string.Empty;
                    txtNetAvgRate.Text = string.Empty;
                    txtNetValue.Text = string.Empty;
                    txtNetQty.Text = string.Empty;
                    txtNetValueforSqrOff.Text = string.Empty;
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC,
                                                   "frmNetPosition", "PopulateNetPosition", exc);
            }
            return true;
        }

        //04-Apr-2012 Added for Spread functionality in Net Position
        public bool PopulateNetPositionSpread(ref RaldeVia.MiraVex.clsSpreadClientQuery mobjSpreadClientQuery, out string msg)
        {
            // Follows the same flow as the bool `PopulateNetPosition`, but for a spread client
            // query kept in `mobjQuerySpread`. There is no segment branch: only the derivative
            // part query runs before the OI reference and results.
            msg = string.Empty;
            try
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.SetTradeModflag(); //SetTradeModflag
                mobjQuerySpread = mobjSpreadClientQuery;
                mobjQuerySpread.GetPartQueriesNetPositionDeriavative();
                mobjQuerySpread.getOIRefId();
                mobjQuerySpread.ShowResultsNetPosition();
                // Uses the same AFI relabelling rules as the non-spread overload, read from the
                // spread query's `ProCli`.
                if (clsVariables.gstrAFI == true)
                {
                    if (mobjQuerySpread.ProCli == "CLI-PRO")
                    {
                        fpNetPosition_Sheet1.Columns[1].Label = "BookId";
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "Cli Id";
                    }
                    if (mobjQuerySpread.ProCli == "CLI" || mobjQuerySpread.ProCli == "FI")
                    {
                        fpNetPosition_Sheet1.Columns[1].Label = "Cli Id";
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "ExchClientId";
                    }
                    if (mobjQuerySpread.ProCli == "ALL")
                    {
                        fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = false;
                    }
                }

                PopulateSpread(mobjQuerySpread.dtNetPos);
                PopulateFormulae(mobjQuerySpread.dtNetPos);

                // An empty result blanks the same ten summary boxes and returns false with `"No
                // Data Found"`.
                if (mobjQuerySpread.dtNetPos.Rows.Count == 0)
                {
                    msg = "No Data Found";
                    txtBuyValue.Text = string.Empty;
                    txtBuyQty.Text = string.Empty;
                    txtSellValue.Text = string.Empty;
                    txtSellQty.Text = string.Empty;
                    txtGrossValue.Text = string.Empty;
                    txtGrossQty.Text = string.Empty;
                    txtNetAvgRate.Text = string.Empty;
                    txtNetValue.Text = string.Empty;
                    txtNetQty.Text = string.Empty;
                    txtNetValueforSqrOff.Text = string.Empty;
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC,
                                                   "frmNetPosition", "PopulateNetPositionSpread", exc);
            }
            // Reached only after an exception has been logged; the method still returns true.
            return true;
        }

        /// <summary>
        /// Totals the grid's M2M column across `NonEmptyRowCount` rows, reading cell text rather
        /// than the table. For example, cells `"1,250.50"` and `"-300"` become `1250.50` and `-300`
        /// once commas are stripped, and sum to 950.5.
        /// </summary>
        private void PopulateGrossM2M(System.Data.DataTable ldtobj)
        {
            double dGrossM2M = 0.0;
            StringBuilder logSb = new StringBuilder();
            try
            {
                int i;
                for (i = 0; i < fpNetPosition_Sheet1.NonEmptyRowCount; i++)
                {
                    dGrossM2M = dGrossM2M + clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text.Trim().Replace(",", string.Empty));
                    // The logged key uses exchange id, the segment looked up from the instrument
                    // name, and the security id, the same shape as the LTP key in
                    // `PopulateSpread`. A cell whose `Value` is null throws here, and the catch
                    // then leaves `txtGrossM2M` unchanged.
                    logSb.Append(Environment.NewLine + "M2M for keystring: " + fpNetPosition_Sheet1.Cells[i, 0].Value + clsBALCommon.gobjclsVariable.GetSegment[fpNetPosition_Sheet1.Cells[i, 4].Value.ToString()] + fpNetPosition_Sheet1.Cells[i, 3].Value + " is: " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text.Trim().Replace(",", string.Empty)).ToString());
                    logSb.Append(" Gross M2M: " + dGrossM2M.ToString());
                }

                // The sum is formatted with the user's net-position decimal setting before
                // display.
                txtGrossM2M.Text = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(dGrossM2M), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                logSb.Append(Environment.NewLine + "Set the value of the text box as " + txtGrossM2M.Text);
                // The per-row log is written once, after the loop finishes.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC, "frmNetPosition:PopulateGrossM2M", logSb.ToString());
            }

            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC,
                                                   "frmNetPosition", "PopulateGrossM2M", exc);
            }
        }

        private void PopulateSpread(System.Data.DataTable ldtobj)
        {
            StringBuilder log = new StringBuilder();
            try
            {
                int i = 0;

                // Clearing the row count drops every earlier row, so each call rebuilds the grid
                // from scratch.
                fpNetPosition_Sheet1.RowCount = 0;

                for (i = 0; i < ldtobj.Rows.Count; i++)
                {
                    // Only table rows with a non-zero buy or sell quantity get a grid row; rows
                    // where both are zero are skipped.
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(ldtobj.Rows[i]["buy_qty"].ToString()) != 0 ||
                        clsBALCommon.gobjclsFunction.ConvertToInt(ldtobj.Rows[i]["sell_qty"].ToString()) != 0)
                    {
                        // The post-increment returns the old count, which is the new row's index.
                        // For example, with `RowCount` at 3, `row` is 3 and the sheet now has 4
                        // rows.
                        int row = fpNetPosition_Sheet1.RowCount++;
                        fpNetPosition_Sheet1.Cells[row, 0].Value = ldtobj.Rows[i]["ord_exch_id"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 1].Value = ldtobj.Rows[i]["ord_client_id"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 2].Value = ldtobj.Rows[i]["ord_productid"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 3].Value = ldtobj.Rows[i]["ord_sem_smst_security_id"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 4].Value = ldtobj.Rows[i]["instrument_name"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 5].Value = ldtobj.Rows[i]["symbol"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 6].Value = ldtobj.Rows[i]["option_type"].ToString();
                        // A non-empty expiry has spaces turned into hyphens, and characters 4 and
                        // 5 lowercased. For example, `"DD ABC YYYY"` becomes `"DD-Abc-YYYY"`. A
                        // non-empty value shorter than six characters throws, and the catch ends
                        // the fill with the rows written so far.
                        if (ldtobj.Rows[i]["expiry_date"].ToString() != string.Empty)
                        {
                            char[] chrExpDate = ldtobj.Rows[i]["expiry_date"].ToString().Replace(' ', '-').ToCharArray();
                            chrExpDate[4] = Char.ToLower(chrExpDate[4]);
                            chrExpDate[5] = Char.ToLower(chrExpDate[5]);
                            fpNetPosition_Sheet1.Cells[row, 7].Value = clsBALCommon.gobjclsFunction.getString(chrExpDate);
                        }
                        else
                        {
                            fpNetPosition_Sheet1.Cells[row, 7].Value = ldtobj.Rows[i]["expiry_date"].ToString();
                        }
                        fpNetPosition_Sheet1.Cells[row, 8].Value = ldtobj.Rows[i]["strike_price"].ToString();
                        fpNetPosition_Sheet1.Cells[row, 9].Value = ldtobj.Rows[i]["buy_value"].ToString();
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_NET_BUY_QTY].Value = ldtobj.Rows[i]["buy_qty"].ToString();
                        // Sell quantity and value are shown as text with a leading minus, so a
                        // zero sell quantity displays as `"-0"`.
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_NET_SELL_QTY].Value = "-" + ldtobj.Rows[i]["sell_qty"].ToString();//Changed On 16-05-2017 for bug id 118660
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_NET_SELL_VALUE].Value = "-" + ldtobj.Rows[i]["sell_value"].ToString();
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_NET_BOOK_TYPE].Value = ldtobj.Rows[i]["ord_btm_book_type"].ToString();
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_NET_BOOK_NO].Value = ldtobj.Rows[i]["ord_acc_code"].ToString();
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE].Value = ldtobj.Rows[i]["ORD_CLIENT_SETTLEMENT_TYPE"].ToString();
                        fpNetPosition_Sheet1.Cells[row, frmNetPosition_mnCOL_NET_MUL_FACTOR].Value = ldtobj.Rows[i]["MULTIPLIER_FACTOR"].ToString();

                        // Only a flag of `"1"` after trimming shows the good-till date in column
                        // 27; any other value, including empty, shows `"NA"`.
                        if (ldtobj.Rows[i]["ORD_GTC_FLG"].ToString().Trim() != "1")
                        {
                            fpNetPosition_Sheet1.Cells[row, 27].Value = "NA";//Modified On 17-04-2017 FOR Bug Id 117999
                        }
                        else
                        {
                            fpNetPosition_Sheet1.Cells[row, 27].Value = ldtobj.Rows[i]["ORD_GOOD_TILL_DATE"].ToString();//Modified On 17-04-2017 FOR Bug Id 117999
                        }
                    }
                }
                GetPendingOrdersForNetPosition();//Added On 30-11-2017 For Bug Id 123832

                // `gridRow` is counted separately from the table index because zero-quantity rows
                // were never added. The skip test below matches the one above so the two stay in
                // step. For example, if table row 1 was skipped, table row 2 maps to grid row 1.
                int gridRow = 0;
                for (i = 0; i < ldtobj.Rows.Count; i++)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(ldtobj.Rows[i]["buy_qty"].ToString()) == 0 &&
                        clsBALCommon.gobjclsFunction.ConvertToInt(ldtobj.Rows[i]["sell_qty"].ToString()) == 0)
                        continue;
                    // The key is exchange id plus the segment for the instrument name plus the
                    // security id. A matching entry in `dictM2MLtpValuesNetPos` overwrites the LTP
                    // cell; with no match, the cell is left as it is.
                    string keystring = ldtobj.Rows[i]["ord_exch_id"].ToString() +
                         clsBALCommon.gobjclsVariable.GetSegment[ldtobj.Rows[i]["instrument_name"].ToString()] + ldtobj.Rows[i]["ord_sem_smst_security_id"].ToString();
                    double multifactor = clsBALCommon.gobjclsFunction.ConvertToDouble(fpNetPosition_Sheet1.Cells[gridRow, frmNetPosition_mnCOL_NET_MUL_FACTOR].Text);
                    if (dictM2MLtpValuesNetPos.ContainsKey(keystring))
                    {
                        fpNetPosition_Sheet1.Cells[gridRow, frmNetPosition_mnCOL_LTP].Text = dictM2MLtpValuesNetPos[keystring].ToString();
                    }
                    gridRow++;
                }
            }
            catch (Exception exc)
            {
                // Any exception stops the fill and is logged; rows already written stay in the
                // grid.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.BUSINESS_LOGIC,
                                                   "frmNetPosition", "PopulateSpread", exc);
            }
        }
    }
}

/*
 * Loads order-slice rows in a background worker, reshapes them into a grid table, and binds that
 * table to the sheet when the worker completes. DoWork receives order numbers, client ids and
 * security ids and reads the exchange combo through Invoke. It builds a SELECT on ORDER_SLICING
 * and copies each returned row into a new table, adding an unchecked selection flag, a formatted
 * strike price, a disclosed quantity and, for some VT rows, a shifted display time.
 * RunWorkerCompleted binds that table, hides derivative columns when neither derivative segment is
 * on, refreshes the quantity totals and re-enables the main panel. The form also maps Alt+N to the
 * cancel button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
    public partial class frmModCanSlicedOrder : Form
    {
        #region Events

        private void bwModCanSlices_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument must be a string array with at least three elements: order numbers,
            // client ids and security ids, in that order. Each is pasted verbatim inside an IN
            // (...) list, so it must already be comma separated and quoted as the column needs.
            string[] argument = (string[])e.Argument;
            string lstrOrderNo = argument[0];
            string lstrClientId = argument[1];
            string lstrsecurityId = argument[2];
            string lstrQry = string.Empty;

            try
            {
                lstrQry = "SELECT OS_SERIAL_NO,OS_INTERNALREFID, OS_CLIENT_ID, OS_EXCH_ID,OS_SEM_SMST_SECURITY_ID,OS_INSTRUMENT_NAME,OS_SYMBOL,OS_EXPIRY_DATE,OS_STRIKE_PRICE,OS_OPTION_TYPE,OS_BUY_SELL_IND,OS_QTY_ORIGINAL,OS_QTY_DISC,OS_ORDER_PRICE,OS_ORDER_LIMIT_PRICE,OS_ORDER_TIME,OS_SLICE_TYPE,OS_DIRECT_SEND,OS_COMB_EXPDATE,OS_TIME_INTERVAL,OS_VT_POPUP_APPEAR FROM ORDER_SLICING ";

                // DoWork runs off the UI thread, so the combo text is read through Invoke on the
                // thread that owns the control.
                string lstrExchangeText = (string)cboExchange.Invoke(new Func<string>(() => cboExchange.Text));
                if (lstrExchangeText == "ALL")
                {
                    // For ALL, LIKE '%' matches any exchange id, so the later clauses can always
                    // be appended with " and".
                    string lstrQryChr = "%";
                    lstrQry = lstrQry + "WHERE OS_EXCH_ID LIKE '" + lstrQryChr + "'";
                }
                else
                {
                    // Single quotes are doubled so the exchange text stays inside the SQL string
                    // literal.
                    string lstrExchange = lstrExchangeText.Replace("'", "''");
                    lstrQry = lstrQry + "WHERE OS_EXCH_ID = '" + lstrExchange + "'";
                }

                // An empty order list adds no order filter; the client and security filters below
                // likewise skip null or empty input.
                if (lstrOrderNo != string.Empty)
                {
                    lstrQry = lstrQry + " and OS_INTERNALREFID in (" + lstrOrderNo + ")";
                }

                if (!string.IsNullOrEmpty(lstrClientId))
                {
                    lstrQry = lstrQry + " and OS_CLIENT_ID in (" + lstrClientId + ")";
                }

                if (!string.IsNullOrEmpty(lstrsecurityId))
                {
                    lstrQry = lstrQry + " and OS_SEM_SMST_SECURITY_ID in (" + lstrsecurityId + ")";
                }

                // Bulk slices are left out, and rows come back oldest order time first; that order
                // is kept in the grid.
                lstrQry += " and OS_BULK_SLICE='N'";
                lstrQry += " order by os_order_time asc ";

                // A null or empty result sets e.Result to null, so the completion handler leaves
                // the sheet as it was.
                DataTable ldtModCanOrders = RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.GetSliceData(lstrQry);

                //create datasource
                int mliCounter2;
                // Grid source table: column positions matter because the completion handler hides
                // columns 8 and 9 by number.
                DataTable dtSliceData = new DataTable();


                // The check column starts false for every row and serves as the per-row selection
                // box.
                dtSliceData.Columns.Add("ORD_BULK_CHECK", typeof(bool));
                dtSliceData.Columns.Add("OS_SERIAL_NO");
                dtSliceData.Columns.Add("INTREF_ID"); 	//ID = OS_INTERNALREFID, Value = INTREF_ID
                dtSliceData.Columns.Add("CLIENT_ID"); 	//ID = OS_CLIENT_ID, Value = CLIENT_ID
                dtSliceData.Columns.Add("EXCH_ID"); 	//ID = OS_EXCH_ID, Value = EXCH_ID
                dtSliceData.Columns.Add("INSTRUMENT"); 	//ID = OS_INSTRUMENT_NAME,  Value = INSTRUMENT
                dtSliceData.Columns.Add("SEC_ID"); 		//ID = OS_SEM_SMST_SECURITY_ID, Value = SEC_ID
                dtSliceData.Columns.Add("SYMBOL"); 		//ID = OS_SYMBOL, Value = SYMBOL
                dtSliceData.Columns.Add("EXPDATE"); 	//ID = OS_COMB_EXPDATE, Value = EXPDATE
                dtSliceData.Columns.Add("STRIKEPRICE"); //ID = OS_STRIKE_PRICE, Value = STRIKEPRICE
                dtSliceData.Columns.Add("OPTTYPE");	//ID = OS_OPTION_TYPE, Value = OPTTYPE
                dtSliceData.Columns.Add("BUY_SELL"); 	//ID = OS_BUY_SELL_IND, Value = BUY_SELL
                dtSliceData.Columns.Add("QTY"); 	//ID = OS_QTY_ORIGINAL, Value = QTY
                dtSliceData.Columns.Add("DISC_QTY"); 	//ID = OS_QTY_DISC, Value = DISC_QTY
                dtSliceData.Columns.Add("PRICE");	//ID = OS_ORDER_PRICE, Value = PRICE
                dtSliceData.Columns.Add("LIMIT_PRICE");		//ID = OS_ORDER_LIMIT_PRICE, Value = LIMIT_PRICE
                dtSliceData.Columns.Add("TIME"); 	//ID = OS_ORDER_TIME, Value = TIME
                dtSliceData.Columns.Add("SLICETYPE"); 	//ID = OS_SLICE_TYPE, Value = SLICETYPE
                dtSliceData.Columns.Add("DIRECT"); 	//ID = OS_DIRECT_SEND, Value DIRECT

                if (ldtModCanOrders != null && ldtModCanOrders.Rows.Count > 0)
                {

                    for (mliCounter2 = 0; mliCounter2 < ldtModCanOrders.Rows.Count; mliCounter2++)
                    {
                        DataRow ldr = dtSliceData.NewRow();
                        ldr["ORD_BULK_CHECK"] = false;

                        // ID = OS_SERIAL_NO, Value = OS_SERIAL_NO
                        ldr["OS_SERIAL_NO"] = ldtModCanOrders.Rows[mliCounter2]["OS_SERIAL_NO"].ToString();

                        // ID = OS_INTERNALREFID, Value = INTREF_ID
                        ldr["INTREF_ID"] = ldtModCanOrders.Rows[mliCounter2]["OS_InternalRefId"].ToString();
                                  
                        // ID = OS_CLIENT_ID, Value = CLIENT_ID
                        ldr["CLIENT_ID"] = ldtModCanOrders.Rows[mliCounter2]["OS_CLIENT_ID"].ToString();

                        // ID = OS_EXCH_ID, Value = EXCH_ID
                        ldr["EXCH_ID"] = ldtModCanOrders.Rows[mliCounter2]["OS_EXCH_ID"].ToString();

                        // ID = OS_INSTRUMENT_NAME,  Value = INSTRUMENT
                        ldr["INSTRUMENT"] = ldtModCanOrders.Rows[mliCounter2]["OS_INSTRUMENT_NAME"].ToString();

                        // ID = OS_SEM_SMST_SECURITY_ID, Value = SEC_ID
                        ldr["SEC_ID"] = ldtModCanOrders.Rows[mliCounter2]["OS_SEM_SMST_SECURITY_ID"].ToString();

                        // ID = OS_SYMBOL, Value = SYMBOL
                        ldr["SYMBOL"] = ldtModCanOrders.Rows[mliCounter2]["OS_SYMBOL"].ToString();

                        // ID = OS_STRIKE_PRICE, Value = STRIKEPRICE
                        ldr["STRIKEPRICE"] = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Moneyformat(ldtModCanOrders.Rows[mliCounter2]["OS_STRIKE_PRICE"].ToString(), 2);

                        // ID = OS_OPTION_TYPE, Value = OPTTYPE
                        ldr["OPTTYPE"] = ldtModCanOrders.Rows[mliCounter2]["OS_OPTION_TYPE"].ToString() == null ? string.Empty : ldtModCanOrders.Rows[mliCounter2]["OS_OPTION_TYPE"].ToString();

                        // ID = OS_BUY_SELL_IND, Value = BUY_SELL
                        ldr["BUY_SELL"] = ldtModCanOrders.Rows[mliCounter2]["OS_BUY_SELL_IND"].ToString();

                        // ID = OS_COMB_EXPDATE, Value = EXPDATE
                        ldr["EXPDATE"] = ldtModCanOrders.Rows[mliCounter2]["OS_EXPIRY_DATE"].ToString();


                        // ID = OS_ORDER_LIMIT_PRICE, Value = LIMIT_PRICE
                        ldr["LIMIT_PRICE"] = ldtModCanOrders.Rows[mliCounter2]["OS_ORDER_LIMIT_PRICE"].ToString();


                        // ID = OS_QTY_ORIGINAL, Value = QTY
                        ldr["QTY"] = ldtModCanOrders.Rows[mliCounter2]["OS_QTY_ORIGINAL"].ToString();
                        // A DBNull or non-numeric quantity throws here; the catch logs it and the
                        // whole load yields no result.
                        double totalQuantity = Convert.ToDouble(ldtModCanOrders.Rows[mliCounter2]["OS_QTY_ORIGINAL"]);
                        // ID = OS_QTY_DISC, Value = DISC_QTY
                        if (ldtModCanOrders.Rows[mliCounter2]["OS_INSTRUMENT_NAME"].ToString() != "EQUITY")
                        {
                            // Instruments other than EQUITY show the full quantity as the
                            // disclosed quantity.
                            ldr["DISC_QTY"] = totalQuantity.ToString();
                        }
                        else
                        {
                            int liDisclosedQty = Convert.ToInt32(ldtModCanOrders.Rows[mliCounter2]["OS_QTY_DISC"]);
                            // EQUITY rows derive the disclosed quantity from the total, the stored
                            // disclosed value and the exchange id through CalcAbsoluteDisc.
                            ldr["DISC_QTY"] = Convert.ToString(CalcAbsoluteDisc(totalQuantity, liDisclosedQty, ldtModCanOrders.Rows[mliCounter2]["OS_EXCH_ID"].ToString()));
                        }

                        // ID = OS_ORDER_PRICE, Value = PRICE
                        ldr["PRICE"] = ldtModCanOrders.Rows[mliCounter2]["OS_ORDER_PRICE"].ToString();
                        // ID = OS_ORDER_TIME, Value = TIME

                        string lstrTimeInterval = ldtModCanOrders.Rows[mliCounter2]["OS_TIME_INTERVAL"].ToString();
                        DateTime ldtOrderTime = default(DateTime);
                        string strIntervalSeconds = string.Empty;

                        // The order time text is parsed with the current culture; a value it
                        // cannot read aborts the load.
                        ldtOrderTime = Convert.ToDateTime(ldtModCanOrders.Rows[mliCounter2]["OS_ORDER_TIME"].ToString());

                        // When Search_Decimal finds a point, the text is split at its result minus
                        // one: the part before is minutes, and the rest times 100 is seconds. If
                        // that result is a 1-based position, "2.30" gives "2" (120 s) plus ".30"
                        // times 100 (30 s), about 150 s after the order time.
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Search_Decimal(lstrTimeInterval) != -1)
                        {
                            string lstrIntervalSec = lstrTimeInterval.Substring(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Search_Decimal(lstrTimeInterval) - 1);
                            lstrIntervalSec = Convert.ToString(double.Parse(lstrIntervalSec) * 100);
                            double intervalSeconds = double.Parse(lstrTimeInterval.Substring(0, RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.Search_Decimal(lstrTimeInterval) - 1)) * 60.0 + double.Parse(lstrIntervalSec); ;
                            strIntervalSeconds = ldtOrderTime.AddSeconds(intervalSeconds).ToString("HH:mm:ss");
                        }
                        else
                        {
                            // With no point the interval is whole minutes, e.g. "5" adds five
                            // minutes. The HH:mm:ss format drops the date, so a time past midnight
                            // wraps.
                            strIntervalSeconds = ldtOrderTime.AddMinutes(double.Parse(lstrTimeInterval)).ToString("HH:mm:ss");
                        }

                        // The shifted time is computed for every row, so a bad interval on any row
                        // aborts the load. It is shown only for VT slices whose popup flag is N;
                        // other rows keep the stored order time text.
                        if (ldtModCanOrders.Rows[mliCounter2]["OS_SLICE_TYPE"].ToString() == "VT" && ldtModCanOrders.Rows[mliCounter2]["OS_VT_POPUP_APPEAR"].ToString() == "N")
                        {
                            ldr["TIME"] = strIntervalSeconds;
                        }
                        else
                        {
                            ldr["TIME"] = ldtModCanOrders.Rows[mliCounter2]["OS_ORDER_TIME"].ToString();
                        }

                        // ID = OS_SLICE_TYPE, Value = SLICETYPE
                        ldr["SLICETYPE"] = ldtModCanOrders.Rows[mliCounter2]["OS_SLICE_TYPE"].ToString();

                        // ID = OS_DIRECT_SEND, Value DIRECT
                        if (ldtModCanOrders.Rows[mliCounter2]["OS_DIRECT_SEND"].ToString() != null && ldtModCanOrders.Rows[mliCounter2]["OS_DIRECT_SEND"].ToString() == "true")
                        {
                            ldr["DIRECT"] = "Y";
                        }
                        else
                        {
                            ldr["DIRECT"] = "N";
                        }

                        // Inserting at an index equal to the current row count appends, so grid
                        // rows keep the query order.
                        dtSliceData.Rows.InsertAt(ldr, mliCounter2);
                    }
                    // The result is set only after every row converts, so a failure partway
                    // through yields no result rather than a partial table.
                    e.Result = dtSliceData;
                }
                else
                {
                    e.Result = null;
                }
            }
            catch (Exception ex)
            {
                // e.Result is still null here, so the completion handler only re-enables the
                // panel.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FOR_EXCEPTION, "frmModCanSliceOrder-NodeClick", "Exception", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.SELECT_QUERY);
            }
        }

        private void bwModCanSlices_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Null means the query returned no rows or DoWork failed.
                if (e.Result != null)
                {
                    DataTable ldtModCan = (DataTable)e.Result;

                    // Row count is sized to the table before binding.
                    fpsModCanSlice_Sheet1.RowCount = ldtModCan.Rows.Count;

                    // Clear the header "check all" option if it is on
                    if (Convert.ToBoolean(fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value))
                    {
                        fpsModCanSlice_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    }

                    // The saved layout under MODCANCELSLICEORDER is applied after binding so it
                    // acts on the bound columns.
                    fpsModCanSlice_Sheet1.DataSource = ldtModCan;
                    SettingsManager.LoadFarPointColumnSettting(fpsModCanSlice_Sheet1, "MODCANCELSLICEORDER");

                    // Strike price, option type and expiry date are not shown without a derivatives segment
                    if (!(clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                    {
                        // By position in the source table, column 8 is EXPDATE and 9 is
                        // STRIKEPRICE; option type is hidden through miOPTTYPE.
                        fpsModCanSlice_Sheet1.Columns[8].Visible = false;
                        fpsModCanSlice_Sheet1.Columns[miOPTTYPE].Visible = false;
                        fpsModCanSlice_Sheet1.Columns[9].Visible = false;
                    }
                    // Totals come from GetTotalQty and are refreshed only while the quantity boxes
                    // are shown.
                    if (txtQuantityAfter.Visible)
                    {
                        // The flag is consumed once: after a save the 'before' value stays, and
                        // the next reload updates both again.
                        txtQuantityAfter.Text = GetTotalQty();

                        // 'Before' quantity is kept when the reload follows a save
                        if (!isBtnMSaveClicked)
                        { txtQuantityBefore.Text = GetTotalQty(); }
                        else
                        { isBtnMSaveClicked = false; }
                    }
                }
                // Runs even when no rows came back, but an exception thrown earlier in this try
                // skips it.
                pnlMain.Enabled = true;
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FOR_EXCEPTION, "bwModCanSlices_RunWorkerCompleted", "Exception", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.SELECT_QUERY);
            }
        }
        #endregion Events

        /// <summary>
        /// Shortcut keys for the form: Alt+N cancels
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Alt+N clicks the cancel button; returning true stops further handling of the key.
            if (keyData == (Keys.N | Keys.Alt))
            {
                btnCancel1.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Disposes the form's designer components before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Exports the checked rows of the bulk order grid to a CSV file chosen by the user, then deletes
 * those rows from the offline order tables and reloads the grid. The flow is validate grid,
 * collect serial numbers, build one SQL select for the segment in cboSegment, optionally write and
 * upload a basket file, query, delete, export and refresh. The SQL string in strSq is built first
 * and is reused for both the shared-basket query and the final export query before it is
 * overwritten with delete statements. The fields share, clientportfolio, msfile, msFileName and
 * basketresponse carry state between this handler and the rest of the form.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.IO;
using System.IO.Compression;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {

        /// <summary>
        /// Runs the whole save sequence on the UI thread. It returns early with a warning if no
        /// grid row is visible or none is checked, and returns silently if the save dialog is
        /// cancelled. Any exception is logged and not shown to the user. Steps already done before
        /// the exception, such as deletions or a written upload file, are not undone here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            // Reused by three loops: first as "a visible row exists", then as "any row is
            // checked", then as the checked state of the current row.
            bool blnselectedrow = false;
            string mequ = string.Empty;//For EQUITY Segment
            string mder = string.Empty;//For non-EQUITY Segments
            // Holds the segment's select statement, and is later overwritten with each delete
            // statement in turn.
            string strSq = string.Empty;
            DataTable mdt;
            int FinalRowCount = 0;

            // Writer for the basket upload file, opened only when share is true.
            StreamWriter sw;
            // Running line number for the basket file; it is incremented before each write, so the
            // first order line is numbered 1.
            int j = 0;
            string values = string.Empty;

            // The variables from here to exchange hold one row's values while it is being
            // rewritten for the send exchange in the portfolio-view branch below.
            string mclitype = string.Empty;
            long mauctionno = 0;
            string mbsedelvflg = string.Empty;
            string mbsenoticeno = string.Empty;
            string mhand = string.Empty;
            int mmktproc = 0;
            string remarks = string.Empty;
            string msql2 = string.Empty;
            DataTable mdt1;
            string cons = string.Empty;
            string mrands = string.Empty;
            int imit = 0;
            int iday = 0;
            Boolean childform = false;
            string exchange = string.Empty;

            try
            {
                // Scans only the first NonEmptyRowCount rows and stops at the first visible one.
                // Hidden rows, such as those removed by a filter, do not count as added orders.
                for (int i = 0; i < fpsBulkOrder_Sheet1.NonEmptyRowCount; i++)
                {
                    if (fpsBulkOrder_Sheet1.Rows[i].Visible == true)
                    {
                        blnselectedrow = true;
                        break;
                    }
                    else
                    {
                        blnselectedrow = false;
                    }
                }
                // An empty or fully hidden grid ends the save here, before any dialog or database
                // work.
                if (!blnselectedrow)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please add first to save the order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Reset so the checked-row scan starts from false and does not keep the visibility
                // result.
                blnselectedrow = false;
                // Scans every row, including empty ones past NonEmptyRowCount, and stops at the
                // first whose Select cell parses as true.
                for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                {
                    if ((fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.Select].Value) == null)
                    {
                        blnselectedrow = false;
                    }
                    else
                    {

                        // bool.TryParse accepts "True" or "true" in any casing. Any other text
                        // leaves blnselectedrow false, so an unparsable cell counts as unchecked.
                        bool.TryParse(fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.Select].Value.ToString(), out blnselectedrow);
                    }
                    if (blnselectedrow)
                        break;
                }
                if (!blnselectedrow)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select first to save the order", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Builds the two comma-separated serial lists. For example, checked rows with SRNO
                // 12 (EQUITY), 15 (CURRENCY) and 17 (EQUITY) give mequ "12,17" and mder "15".
                // Every non-EQUITY segment goes into the same mder list.
                for (int i = 0; i < fpsBulkOrder_Sheet1.RowCount; i++)
                {
                    if ((fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.Select].Value) == null)
                    {
                        blnselectedrow = false;
                    }
                    else
                    {
                        // Unchecked rows are skipped by the continue below, so only checked rows
                        // add serials.
                        bool.TryParse(fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.Select].Value.ToString(), out blnselectedrow);
                        if (!blnselectedrow)
                            continue;
                        // Column 5 holds the segment text of the row. Only the exact value
                        // "EQUITY" goes to mequ; every other value goes to mder.
                        if ((fpsBulkOrder_Sheet1.Cells[i, 5].Value).ToString() == "EQUITY")
                        {
                            // The first serial is written without a leading comma and later ones
                            // are appended after one. Each serial is passed through ConvertToLong
                            // before being turned back into text.
                            if (mequ == string.Empty)
                                mequ = clsBALCommon.gobjclsFunction.ConvertToLong((fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.SRNO].Value).ToString()).ToString();
                            else
                                mequ = mequ + "," + clsBALCommon.gobjclsFunction.ConvertToLong((fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.SRNO].Value).ToString()).ToString();
                        }
                        else
                        {
                            if (mder == string.Empty)
                                mder = clsBALCommon.gobjclsFunction.ConvertToLong((fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.SRNO].Value).ToString()).ToString();
                            else
                                mder = mder + "," + clsBALCommon.gobjclsFunction.ConvertToLong((fpsBulkOrder_Sheet1.Cells[i, (int)clsVariables.EnumBulkOrderEntryColumns.SRNO].Value).ToString()).ToString();
                        }
                    }
                }

                // Portfolio naming and the share prompt happen only when the form's title is
                // exactly this text. In every other case share is not assigned here and keeps the
                // value it already had.
                if (this.Text == "Portfolio Bulk Order Entry")
                {
                    if (fpsBulkOrder_Sheet1.NonEmptyRowCount > 0)
                    {
                        // portfolioname becomes date stamp, time stamp, the global portfolio name
                        // and the non-empty row count, joined by underscores; for example a global
                        // name P1 with 8 rows ends in "_P1_8".
                        FinalRowCount = fpsBulkOrder_Sheet1.NonEmptyRowCount;
                        string d = DateTime.Now.ToString("ddmmyyy");
                        string t = DateTime.Now.ToString("hhmmss");

                        portfolioname = d + "_" + t + "_" + clsBALCommon.gobjclsVariable.portfolioname + "_" + FinalRowCount;
                    }
                    if (clsVariables.gstrAFI)
                    {
                        // Asks about sharing only when the non-empty row count differs from
                        // noofrecord or when portfoliochange is set. Otherwise share is forced to
                        // false, so an unchanged basket is not offered again.
                        if (fpsBulkOrder_Sheet1.NonEmptyRowCount != noofrecord || portfoliochange)
                        {
                            // Cleared before the prompt, so the next save does not ask again
                            // unless something sets portfoliochange again.
                            portfoliochange = false;
                            // The client for the basket name comes from the grid's active row, not
                            // from the checked rows.
                            clientportfolio = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, (int)clsVariables.EnumBulkOrderEntryColumns.ClientID].Text;
                            string d = DateTime.Now.ToString("ddmmyyy");
                            string t = DateTime.Now.ToString("hhmmss");
                            // A return value of 1 from the prompt counts as yes. Any other value
                            // turns sharing off.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(" Do you want to share this Basket" + d + t + "_" + clientportfolio, MessageBoxIcon.Question) == 1)
                                share = true;
                            else
                                share = false;
                        }
                        else
                            share = false;
                    }
                }
                // Only informs the user. Execution continues, and the ALL branch further down
                // still builds a union query.
                if (cboSegment.Text == "ALL")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("All segment - Upload orders not supported.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // The file name is only collected here; the CSV is written after the database
                // query and deletions. Cancelling returns before any of that work.
                SaveFileDialog sdg = new SaveFileDialog();
                string FileName = "";
                sdg.Filter = "csv(*.csv)|*.csv";
                sdg.FileName = "BulkOrders";
                DialogResult drg = sdg.ShowDialog();
                if (drg == DialogResult.OK)
                {
                    FileName = sdg.FileName;
                }
                else
                {
                    return;
                }

                // The equity select maps stored codes to numeric export codes. Book RL gives 1 and
                // SL gives 3. Buy B gives 1 and S gives 2. PRO gives 1 and CLI gives 2.
                if (cboSegment.Text == "EQUITY")
                {
                    StringBuilder strEqu = new StringBuilder();
                    strEqu.Append("select '1' as REF_NO, case ORDO_BTM_BOOK_TYPE when 'RL' then 1 when 'SL' then 3 end as BOOK_TYPE, case ORDO_BUY_SELL_IND when 'B' then 1 when 'S' then 2 end as Buy_sell,");
                    // The CASE is tested in order, so the first match wins. A row with both the
                    // IOC and DAY flags set gets 5. The rule giving '6' applies only to BSE
                    // exchange ids when no validity flag, day count or date is set. Anything else
                    // falls back to 1.
                    strEqu.Append("b.SYMBOL as SYMBOL1, 'EQ' as SERIES, case when ORDO_IOC_FLG == 1 then 5 when ORDO_DAY_FLG == 1 then 1 when ORDO_GTC_FLG == 1 then 4 when (ORDO_GTC_FLG != '1' and ORDO_DAY_FLG != '1' and ORDO_GOOD_TILL_DAYS = '0' and ORDO_IOC_FLG != '1' and (ORDO_GOOD_TILL_DATE is null or ORDO_GOOD_TILL_DATE = '' ) and ORDO_EXCH_ID like '%BSE%' ) then '6' else 1 end as Day_IOC,");
                    // Zero minimum-fill and disclosed quantities are exported as a single space
                    // rather than 0.
                    strEqu.Append("case when ORDO_GTC_FLG == 1 then ORDO_GOOD_TILL_DATE end as GTDT, ' ' as Special_terms, case when ORDO_MIN_FILL_QTY==0 then ' ' else ORDO_MIN_FILL_QTY end as Min_fill_qty, ORDO_ORDER_PRICE as Price,");
                    strEqu.Append("ORDO_TRIGGER_PRICE as Trigger_Price, ORDO_QTY_ORIGINAL as Qty, case when ORDO_QTY_DISC==0 then ' ' else ORDO_QTY_DISC end as Disc_qty, ' ' as Custodian,");
                    strEqu.Append("case ORDO_PRO_CLIENT when 'PRO' then 1 when 'CLI' then 2 end as Pro_cli, ORDO_ACC_CODE as Client, ORDO_REMARKS as Remarks, ORDO_PRODUCTID as Product,");
                    strEqu.Append("case when ORDO_BTM_BOOK_TYPE == 'SL' then ORDO_GOOD_TILL_DATE end as Emargin_date, ORDO_Settlement_Type, ORDO_EXCH_ID, 1 as Sec_id_type ");
                    strEqu.Append("FROM EQUITY_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b ");
                    // An empty serial list becomes "in (null)". In SQL, IN (NULL) matches no row,
                    // so the query returns nothing rather than every row.
                    if (mequ == string.Empty)
                        strEqu.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                    else
                        strEqu.Append(" where ORDO_SERIAL_NO in (" + mequ + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                    strSq = strEqu.ToString();
                }
                else if (cboSegment.Text == "DERIVATIVE")
                {
                    StringBuilder strDer = new StringBuilder();
                    // "SS" selects the two-leg layout joined to SPREAD_CMB_MASTER. Every other
                    // market type joins SECURITY_EXCH_MAP on security and exchange.
                    if (cboMktType.Text != "SS")
                    {
                        // Futures are recognised by FUT anywhere in the instrument name, and their
                        // strike is exported as -1.
                        strDer.Append("select '1' as REF_NO, ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER," +
                            "case ORDO_BTM_BOOK_TYPE when 'RL' then 1 when 'SL' then 3 end as BOOK_TYPE,'0' as MIT_Type, case ORDO_BUY_SELL_IND when 'B' then 1 when 'S' then 2 end as Buy_sell," +
                            "b.INSTRUMENT_NAME as INSTRUMENT_NAME,b.SYMBOL as SYMBOL1,b.EXPIRY_DATE as EXPIRY_DATE," +
                            "case when b.INSTRUMENT_NAME like '%FUT%' then '-1' else b.STRIKE_PRICE end as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE , ");
                        // Unlike the equity query, this validity CASE has no BSE rule that gives
                        // 6. An order with none of the flags set gets 1.
                        strDer.Append("case when ORDO_IOC_FLG == 1 then 5 when ORDO_DAY_FLG == 1 then 1 when ORDO_GTC_FLG == 1 then 4 else 1 end as Day_IOC, " +
                            "case when ORDO_GTC_FLG == 1 then ORDO_GOOD_TILL_DATE else  ' ' end as GTDT," +
                            " case when ORDO_MIN_FILL_FLG== 1 then 1 when ORDO_AON_FLG== 1 then 2 end as Special_terms,case when ORDO_MIN_FILL_QTY==0 then ' ' else ORDO_MIN_FILL_QTY end as Min_fill_qty, ORDO_ORDER_PRICE as Price,");
                        strDer.Append("ORDO_TRIGGER_PRICE as Trigger_Price, ORDO_QTY_ORIGINAL as Qty, case when ORDO_QTY_DISC==0 then ' ' else ORDO_QTY_DISC end as Disc_qty, 'INST' as Custodian,");
                        strDer.Append("case ORDO_PRO_CLIENT when 'PRO' then 1 when 'CLI' then 2 end as Pro_cli, ORDO_ACC_CODE as Client, ORDO_REMARKS as Remarks, ORDO_PRODUCTID as Product, ORDO_Settlement_Type, ' ' as Order_No, ' ' as Error, ' ' as Return_char");
                        strDer.Append(" FROM ORDERS_OFFLINE a, SECURITY_EXCH_MAP b");
                        if (mder == string.Empty)
                            strDer.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                        else
                            strDer.Append(" where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                        strSq = strDer.ToString();
                    }
                    else
                    {
                        // Same columns as the single-leg query except Product and Settlement_Type.
                        // The join matches leg 1 and leg 2 of the order to SCM_SECURITY_ID1 and
                        // SCM_SECURITY_ID2.
                        strDer.Append("select '1' as REF_NO, ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER," +
                            "case ORDO_BTM_BOOK_TYPE when 'RL' then 1 when 'SL' then 3 end as BOOK_TYPE,'0' as MIT_Type, case ORDO_BUY_SELL_IND when 'B' then 1 when 'S' then 2 end as Buy_sell," +
                            "b.INSTRUMENT_NAME as INSTRUMENT_NAME,b.SYMBOL as SYMBOL1,b.EXPIRY_DATE as EXPIRY_DATE," +
                            "case when b.INSTRUMENT_NAME like '%FUT%' then '-1' else b.STRIKE_PRICE end as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE , ");
                        strDer.Append("case when ORDO_IOC_FLG == 1 then 5 when ORDO_DAY_FLG == 1 then 1 when ORDO_GTC_FLG == 1 then 4 else 1 end as Day_IOC, " +
                            "case when ORDO_GTC_FLG == 1 then ORDO_GOOD_TILL_DATE else  ' ' end as GTDT," +
                            " case when ORDO_MIN_FILL_FLG== 1 then 1 when ORDO_AON_FLG== 1 then 2 end as Special_terms,case when ORDO_MIN_FILL_QTY==0 then ' ' else ORDO_MIN_FILL_QTY end as Min_fill_qty, ORDO_ORDER_PRICE as Price,");
                        strDer.Append("ORDO_TRIGGER_PRICE as Trigger_Price, ORDO_QTY_ORIGINAL as Qty, case when ORDO_QTY_DISC==0 then ' ' else ORDO_QTY_DISC end as Disc_qty, 'INST' as Custodian,");
                        // The Product and Settlement_Type columns are absent from this select, so
                        // the two-leg CSV has fewer columns than the single-leg one.
                        strDer.Append("case ORDO_PRO_CLIENT when 'PRO' then 1 when 'CLI' then 2 end as Pro_cli, ORDO_ACC_CODE as Client, ORDO_REMARKS as Remarks, ' ' as Order_No, ' ' as Error, ' ' as Return_char");
                        strDer.Append(" FROM ORDERS_OFFLINE a, SPREAD_CMB_MASTER b");
                        if (mder == string.Empty)
                            strDer.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2");
                        else
                            strDer.Append(" where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2");
                        strSq = strDer.ToString();
                    }

                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    // The currency queries repeat the derivative layouts but read
                    // CDX_ORDERS_OFFLINE. They filter with the shared mder list.
                    StringBuilder strCur = new StringBuilder();
                    if (cboMktType.Text != "SS")
                    {
                        strCur.Append("select '1' as REF_NO, ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER," +
                             "case ORDO_BTM_BOOK_TYPE when 'RL' then 1 when 'SL' then 3 end as BOOK_TYPE,'0' as MIT_Type, case ORDO_BUY_SELL_IND when 'B' then 1 when 'S' then 2 end as Buy_sell," +
                             "b.INSTRUMENT_NAME as INSTRUMENT_NAME,b.SYMBOL as SYMBOL1,b.EXPIRY_DATE as EXPIRY_DATE," +
                             "case when b.INSTRUMENT_NAME like '%FUT%' then '-1' else b.STRIKE_PRICE end as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE , ");
                        strCur.Append("case when ORDO_IOC_FLG == 1 then 5 when ORDO_DAY_FLG == 1 then 1 when ORDO_GTC_FLG == 1 then 4 else 1 end as Day_IOC, " +
                            "case when ORDO_GTC_FLG == 1 then ORDO_GOOD_TILL_DATE else  ' ' end as GTDT," +
                            " case when ORDO_MIN_FILL_FLG== 1 then 1 when ORDO_AON_FLG== 1 then 2 end as Special_terms,case when ORDO_MIN_FILL_QTY==0 then ' ' else ORDO_MIN_FILL_QTY end as Min_fill_qty, ORDO_ORDER_PRICE as Price,");
                        strCur.Append("ORDO_TRIGGER_PRICE as Trigger_Price, ORDO_QTY_ORIGINAL as Qty, case when ORDO_QTY_DISC==0 then ' ' else ORDO_QTY_DISC end as Disc_qty, 'INST' as Custodian,");
                        strCur.Append("case ORDO_PRO_CLIENT when 'PRO' then 1 when 'CLI' then 2 end as Pro_cli, ORDO_ACC_CODE as Client, ORDO_REMARKS as Remarks, ORDO_PRODUCTID as Product, ORDO_Settlement_Type, ' ' as Order_No, ' ' as Error, ' ' as Return_char");
                        strCur.Append(" FROM CDX_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b");
                        if (mder == string.Empty)
                            strCur.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                        else
                            strCur.Append(" where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                        strSq = strCur.ToString();
                    }
                    else
                    {
                        strCur.Append("select '1' as REF_NO, ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER," +
                             "case ORDO_BTM_BOOK_TYPE when 'RL' then 1 when 'SL' then 3 end as BOOK_TYPE,'0' as MIT_Type, case ORDO_BUY_SELL_IND when 'B' then 1 when 'S' then 2 end as Buy_sell," +
                             "b.INSTRUMENT_NAME as INSTRUMENT_NAME,b.SYMBOL as SYMBOL1,b.EXPIRY_DATE as EXPIRY_DATE," +
                             "case when b.INSTRUMENT_NAME like '%FUT%' then '-1' else b.STRIKE_PRICE end as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE , ");
                        strCur.Append("case when ORDO_IOC_FLG == 1 then 5 when ORDO_DAY_FLG == 1 then 1 when ORDO_GTC_FLG == 1 then 4 else 1 end as Day_IOC, " +
                            "case when ORDO_GTC_FLG == 1 then ORDO_GOOD_TILL_DATE else  ' ' end as GTDT," +
                            " case when ORDO_MIN_FILL_FLG== 1 then 1 when ORDO_AON_FLG== 1 then 2 end as Special_terms,case when ORDO_MIN_FILL_QTY==0 then ' ' else ORDO_MIN_FILL_QTY end as Min_fill_qty, ORDO_ORDER_PRICE as Price,");
                        strCur.Append("ORDO_TRIGGER_PRICE as Trigger_Price, ORDO_QTY_ORIGINAL as Qty, case when ORDO_QTY_DISC==0 then ' ' else ORDO_QTY_DISC end as Disc_qty, 'INST' as Custodian,");
                        strCur.Append("case ORDO_PRO_CLIENT when 'PRO' then 1 when 'CLI' then 2 end as Pro_cli, ORDO_ACC_CODE as Client, ORDO_REMARKS as Remarks, ' ' as Order_No, ' ' as Error, ' ' as Return_char");
                        strCur.Append(" FROM CDX_ORDERS_OFFLINE a, SPREAD_CMB_MASTER b");
                        if (mder == string.Empty)
                            strCur.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2");
                        else
                            strCur.Append(" where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2");
                        strSq = strCur.ToString();
                    }
                }
                else if (cboSegment.Text == "COMMODITY")
                {
                    // The commodity single-leg query returns quoted display headings such as
                    // 'Buy/Sell'. The CSV for this segment therefore has different column names
                    // from the other segments.
                    StringBuilder strCom = new StringBuilder();

                    if (cboMktType.Text != "SS")
                    {
                        // ROW_NUMBER over a constant gives a running 1, 2, 3 numbering in whatever
                        // order the rows come back.
                        strCom.Append("SELECT ROW_NUMBER() OVER( ORDER BY(SELECT NULL)) AS 'No',");
                        strCom.Append(" ORDO_OPEN_CLOSE AS 'Open/Close', ORDO_COVER_UNCOVER AS 'Cover/Uncover',");
                        // This mapping also covers ST as 2 and AL as 4, which the other segments
                        // leave as NULL.
                        strCom.Append("CASE a.ORDO_BTM_BOOK_TYPE WHEN 'RL' THEN '1' WHEN 'ST' THEN '2' WHEN 'SL' THEN '3' WHEN 'AL' THEN '4' END AS 'Book Type',");
                        strCom.Append(" ORDO_MIT_FLG AS 'MIT Type', CASE a.ORDO_BUY_SELL_IND WHEN 'B' THEN '1' WHEN 'S' THEN '2' END AS 'Buy/Sell', b.INSTRUMENT_NAME as 'Instrument', b.SYMBOL as 'Symbol',");
                        // Rebuilds an expiry date held as day, separator, month, separator, year.
                        // Day comes from characters 1 to 2, month from 4 to 5 and year from 7 to
                        // 10. The month number selects a three-letter name: with a negative length
                        // substr takes the three characters before position 1 + 3 * month. For
                        // month 03 that is positions 7 to 9, "Mar".
                        strCom.Append(" ( substr( b.EXPIRY_DATE , 1 , 2)" + "\t|| ' ' || substr('JanFebMarAprMayJunJulAugSepOctNovDec' , 1 + 3 * substr( b.EXPIRY_DATE , 4 , 2) , -3) || ' ' || substr( b.EXPIRY_DATE , 7 , 4) )" + "\tas 'Expiry Date' , ");
                        strCom.Append(" CASE WHEN substr(b.INSTRUMENT_NAME , 1, 3) = 'FUT' THEN '-1' ELSE b.STRIKE_PRICE END  as 'Strike Price', b.OPTION_TYPE as 'Option Type',");

                        // The instruction is 1, 2 or 5 only when exactly one of DAY, GTC or IOC is
                        // set, compared as the text '1' and '0'. Every other combination,
                        // including none set, becomes 6.
                        strCom.Append("CASE ");
                        strCom.Append(" WHEN ( a.ORDO_DAY_FLG = '1' AND a.ORDO_GTC_FLG = '0' AND a.ORDO_IOC_FLG = '0' ) THEN '1' ");
                        strCom.Append(" WHEN ( a.ORDO_DAY_FLG = '0' AND a.ORDO_GTC_FLG = '1' AND a.ORDO_IOC_FLG = '0' ) THEN '2' ");
                        strCom.Append(" WHEN ( a.ORDO_DAY_FLG = '0' AND a.ORDO_GTC_FLG = '0' AND a.ORDO_IOC_FLG = '1' ) THEN '5' ");
                        strCom.Append(" ELSE '6' END AS 'Instruction',");
                        // The good-till date is reformatted the same way as the expiry date.
                        // Special terms need exactly one of minimum fill or all-or-none; otherwise
                        // the value is an empty string.
                        strCom.Append(" ( substr( ORDO_GOOD_TILL_DATE , 1 , 2)" + "\t|| ' ' || substr('JanFebMarAprMayJunJulAugSepOctNovDec' , 1 + 3 * substr( ORDO_GOOD_TILL_DATE , 4 , 2) , -3) || ' ' || substr( ORDO_GOOD_TILL_DATE , 7 , 4) )" + " AS 'Good Till Date/Days', CASE WHEN ORDO_MIN_FILL_FLG = '1' AND ORDO_AON_FLG = '0' THEN '1' WHEN ORDO_MIN_FILL_FLG = '0' AND ORDO_AON_FLG = '1' THEN '2' ELSE '' END AS 'Special Terms',");
                        strCom.Append(" CASE ORDO_MIN_FILL_QTY WHEN '0' THEN '' ELSE ORDO_MIN_FILL_QTY END AS 'MF Qty', ORDO_ORDER_PRICE AS 'Price', ORDO_TRIGGER_PRICE AS 'Trigger Price', ORDO_QTY_ORIGINAL AS 'Qty',  CASE ORDO_QTY_DISC WHEN '0' THEN '' ELSE ORDO_QTY_DISC END  AS 'Disclosed Qty',");
                        // Pro/Cli also maps FI to 3. Unmatched values become an empty string
                        // rather than NULL.
                        strCom.Append(" ORDO_CUSTODIAN_CODE AS 'Custodian', CASE ORDO_PRO_CLIENT WHEN 'PRO' THEN '1' WHEN 'CLI' THEN '2' WHEN 'FI' THEN '3' ELSE '' END AS 'Pro/Cli', ORDO_CLIENT_ID AS 'Client Id',");
                        strCom.Append(" ORDO_REMARKS AS 'Remarks', ORDO_PRODUCTID AS 'Product', ORDO_SETTLEMENT_TYPE AS 'Settlement Type', ORDO_ORDER_NO AS 'Order No.', '' AS 'Error', '' AS 'Return Char'");
                        strCom.Append(" FROM CMD_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b");
                        if (mder == string.Empty)
                            strCom.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                        else
                            strCom.Append(" where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID");
                        strSq = strCom.ToString();



                    }
                    else
                    {
                        // The commodity two-leg query returns raw ORDO_ columns in the same order
                        // as the ALL-segment selects, with fixed values such as '---' and 0 for
                        // columns the spread join cannot supply.
                        strCom.Append("SELECT ORDO_SEM_SMST_SECURITY_ID,ORDO_SEM_SMST_SECURITY_ID_Leg2,b.SCM_INSTRUMENT_NAME1 as INSTRUMENT_NAME, b.SCM_SYMBOL1 as SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ");
                        strCom.Append(" b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE, ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ");
                        strCom.Append(" ORDO_CLIENT_ID,ORDO_BUY_SELL_IND,ORDO_QTY_ORIGINAL,ORDO_QTY_DISC,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE, ");
                        strCom.Append(" ORDO_DISC_QTY_FLG,ORDO_GTC_FLG,ORDO_DAY_FLG,ORDO_IOC_FLG,ORDO_MIN_FILL_FLG,ORDO_MKT_FLG,ORDO_STOP_LOSS_FLG,");
                        strCom.Append(" ORDO_AON_FLG,ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,ORDO_MIN_FILL_QTY,ORDO_PRO_CLIENT,ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER, ");
                        strCom.Append(" ORDO_REMARKS,' ' as ORDO_BUY_BACK_FLG,' ' as ORDO_CARRY_FORWARD_FLAG,ORDO_COUNTER_BROKER_CODE,ORDO_SETTLER,ORDO_PRODUCTID,ORDO_ORIGIN,'---' as ORDO_SERIES,ORDO_ACC_CODE,0 as ORDO_MKTPROT,'N' as ORDO_PORTFOLIO_FLG,0 as ORDO_LTP,0 as ORDO_MKT_CAP,0 as ORDO_TRANSACTION_VALUE,ORDO_SETTLEMENT_TYPE,' ' as ORDO_PORTFOLIO_FLG_REV,ORDO_ORDER_TYPE");
                        strCom.Append(" FROM CMD_ORDERS_OFFLINE a,SPREAD_CMB_MASTER b ");
                        if (mder == string.Empty)
                            strCom.Append(" where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2");
                        else
                            strCom.Append(" where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2");
                        strSq = strCom.ToString();
                    }

                }
                else if (cboSegment.Text == "ALL")
                {
                    // Each of the four selects lists the same columns in the same order, because
                    // UNION lines columns up by position. Equity fills the derivative-only columns
                    // with '---', 0 or a space.
                    string strEqu = "SELECT ORDO_SEM_SMST_SECURITY_ID,' ' as ORDO_SEM_SMST_SECURITY_ID_Leg2,b.INSTRUMENT_NAME as INSTRUMENT_NAME , b.SYMBOL as SYMBOL,'---' as EXPIRY_DATE, 0 as STRIKE_PRICE,'---' as OPTION_TYPE,ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_CLIENT_ID,ORDO_BUY_SELL_IND,ORDO_QTY_ORIGINAL,ORDO_QTY_DISC,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE,  ORDO_DISC_QTY_FLG,ORDO_GTC_FLG,ORDO_DAY_FLG,ORDO_IOC_FLG,ORDO_MIN_FILL_FLG,ORDO_MKT_FLG,ORDO_STOP_LOSS_FLG,ORDO_AON_FLG,ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,ORDO_MIN_FILL_QTY,ORDO_PRO_CLIENT,'---' as ORDO_OPEN_CLOSE,'---' as ORDO_COVER_UNCOVER,  ORDO_REMARKS, ORDO_BUY_BACK_FLG, ORDO_CARRY_FORWARD_FLAG,ORDO_COUNTER_BROKER_CODE,ORDO_SETTLER,ORDO_PRODUCTID,ORDO_ORIGIN, ORDO_SERIES,ORDO_ACC_CODE,ORDO_MKTPROT,ORDO_PORTFOLIO_FLG,ORDO_LTP,ORDO_MKT_CAP,ORDO_TRANSACTION_VALUE,ORDO_Settlement_Type,ORDO_PORTFOLIO_FLG_REV,'---' as ORDO_ORDER_TYPE FROM EQUITY_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b  ";
                    if (mequ == string.Empty)
                        strEqu = strEqu + " where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";
                    else
                        strEqu = strEqu + " where ORDO_SERIAL_NO in (" + mequ + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";

                    string strder = "SELECT ORDO_SEM_SMST_SECURITY_ID, ' ' as ORDO_SEM_SMST_SECURITY_ID_Leg2,b.INSTRUMENT_NAME as INSTRUMENT_NAME , b.SYMBOL as SYMBOL,b.EXPIRY_DATE as EXPIRY_DATE,b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID,  ORDO_CLIENT_ID,ORDO_BUY_SELL_IND,ORDO_QTY_ORIGINAL,ORDO_QTY_DISC,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE,  ORDO_DISC_QTY_FLG,ORDO_GTC_FLG,ORDO_DAY_FLG,ORDO_IOC_FLG,ORDO_MIN_FILL_FLG,ORDO_MKT_FLG,ORDO_STOP_LOSS_FLG, ORDO_AON_FLG,ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,ORDO_MIN_FILL_QTY,ORDO_PRO_CLIENT,ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,  ORDO_REMARKS,' ' as ORDO_BUY_BACK_FLG,' ' as ORDO_CARRY_FORWARD_FLAG,ORDO_COUNTER_BROKER_CODE,ORDO_SETTLER,ORDO_PRODUCTID,ORDO_ORIGIN,'---' as ORDO_SERIES,ORDO_ACC_CODE,0 as ORDO_MKTPROT,'N' as ORDO_PORTFOLIO_FLG,0 as ORDO_LTP,0 as ORDO_MKT_CAP,0 as ORDO_TRANSACTION_VALUE,ORDO_SETTLEMENT_TYPE,' ' as ORDO_PORTFOLIO_FLG_REV,ORDO_ORDER_TYPE FROM ORDERS_OFFLINE a, SECURITY_EXCH_MAP b  ";
                    if (mder == string.Empty)
                        strder = strder + " where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";
                    else
                        strder = strder + " where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";

                    string strcur = "SELECT ORDO_SEM_SMST_SECURITY_ID,' ' as ORDO_SEM_SMST_SECURITY_ID_Leg2,b.INSTRUMENT_NAME as INSTRUMENT_NAME , b.SYMBOL as SYMBOL,b.EXPIRY_DATE as EXPIRY_DATE,b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID,  ORDO_CLIENT_ID,ORDO_BUY_SELL_IND,ORDO_QTY_ORIGINAL,ORDO_QTY_DISC,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE,  ORDO_DISC_QTY_FLG,ORDO_GTC_FLG,ORDO_DAY_FLG,ORDO_IOC_FLG,ORDO_MIN_FILL_FLG,ORDO_MKT_FLG,ORDO_STOP_LOSS_FLG, ORDO_AON_FLG,ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,ORDO_MIN_FILL_QTY,ORDO_PRO_CLIENT,ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,  ORDO_REMARKS,' ' as ORDO_BUY_BACK_FLG,' ' as ORDO_CARRY_FORWARD_FLAG,ORDO_COUNTER_BROKER_CODE,ORDO_SETTLER,ORDO_PRODUCTID,ORDO_ORIGIN,'---' as ORDO_SERIES,ORDO_ACC_CODE,0 as ORDO_MKTPROT,'N' as ORDO_PORTFOLIO_FLG,0 as ORDO_LTP,0 as ORDO_MKT_CAP,0 as ORDO_TRANSACTION_VALUE,ORDO_SETTLEMENT_TYPE,' ' as ORDO_PORTFOLIO_FLG_REV,ORDO_ORDER_TYPE FROM CDX_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b  ";
                    if (mder == string.Empty)
                        strcur = strcur + " where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";
                    else
                        strcur = strcur + " where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";

                    string strcom = "SELECT ORDO_SEM_SMST_SECURITY_ID, ' ' as ORDO_SEM_SMST_SECURITY_ID_Leg2,b.INSTRUMENT_NAME as INSTRUMENT_NAME , b.SYMBOL as SYMBOL,b.EXPIRY_DATE as EXPIRY_DATE,b.STRIKE_PRICE as STRIKE_PRICE,b.OPTION_TYPE as OPTION_TYPE,ORDO_BTM_EMM_MKT_TYPE,ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID,  ORDO_CLIENT_ID,ORDO_BUY_SELL_IND,ORDO_QTY_ORIGINAL,ORDO_QTY_DISC,ORDO_ORDER_PRICE,ORDO_TRIGGER_PRICE,  ORDO_DISC_QTY_FLG,ORDO_GTC_FLG,ORDO_DAY_FLG,ORDO_IOC_FLG,ORDO_MIN_FILL_FLG,ORDO_MKT_FLG,ORDO_STOP_LOSS_FLG, ORDO_AON_FLG,ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,ORDO_MIN_FILL_QTY,ORDO_PRO_CLIENT,ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,  ORDO_REMARKS,' ' as ORDO_BUY_BACK_FLG,' ' as ORDO_CARRY_FORWARD_FLAG,ORDO_COUNTER_BROKER_CODE,ORDO_SETTLER,ORDO_PRODUCTID,ORDO_ORIGIN,'---' as ORDO_SERIES,ORDO_ACC_CODE,0 as ORDO_MKTPROT,'N' as ORDO_PORTFOLIO_FLG,0 as ORDO_LTP,0 as ORDO_MKT_CAP,0 as ORDO_TRANSACTION_VALUE,ORDO_SETTLEMENT_TYPE,' ' as ORDO_PORTFOLIO_FLG_REV,ORDO_ORDER_TYPE FROM CMD_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b  ";
                    if (mder == string.Empty)
                        strcom = strcom + " where ORDO_SERIAL_NO in (null) and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";
                    else
                        strcom = strcom + " where ORDO_SERIAL_NO in (" + mder + ") and a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID";

                    // UNION, not UNION ALL, so identical rows coming from different tables appear
                    // only once in the result.
                    strSq = strEqu + " UNION " + strder + " UNION " + strcur + " UNION " + strcom;
                }
                // The basket path runs before the export query and before the deletions, so the
                // file is built from rows that still exist in the offline tables.
                if (share)
                {
                    // For EQUITY the select list is swapped for a.* and only the text from " where
                    // " onward is kept. This gives every stored column, including ORDO_SERIAL_NO
                    // and ORDO_SETTLER, which the loop below reads. Other segments reuse the
                    // export query unchanged.
                    mdt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(cboSegment.Text == "EQUITY" ? "select a.* FROM EQUITY_ORDERS_OFFLINE a, SECURITY_EXCH_MAP b" + strSq.Substring(strSq.IndexOf(" where ")) : strSq);

                    // The file name is the login id followed by the first letter of each of four
                    // flags' ToString, which is T or F. For example, login U1 with flags true,
                    // false, true, true gives "U1TFTT.TXT".
                    msfile = clsBALCommon.gobjclsVariable.LoginID + clsVariables.gblnNSEDrv.ToString().Substring(0, 1) + clsVariables.gblnNSE.ToString().Substring(0, 1) + clsVariables.gblnBSEDrv.ToString().Substring(0, 1) + clsVariables.gblnBSE.ToString().Substring(0, 1) + ".TXT";
                    msFileName = clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\Upload\\" + msfile;

                    string d = DateTime.Now.ToString("ddmmyyy");
                    string t = DateTime.Now.ToString("hhmmss");

                    // File.CreateText replaces any existing file of the same name in the Upload
                    // folder.
                    sw = File.CreateText(msFileName);
                    // The file starts with a header line of the login id and 99, then a line with
                    // the time-stamped basket name and client. Order lines follow, and a final "*"
                    // line ends it.
                    values = values + clsBALCommon.gobjclsVariable.LoginID + "|99|";
                    sw.WriteLine(values);
                    values = string.Empty;
                    values = values + d + t + "_" + clientportfolio + "|";
                    sw.WriteLine(values);
                    values = string.Empty;
                    // One pipe-delimited line is written per row. It holds the line number, the
                    // security id, the fixed segment "EQUITY", the exchange picked in cboExchSend,
                    // blank fields, book RL and the letter E.
                    for (int i = 0; i < mdt.Rows.Count; i++)
                    {
                        j++;
                        values = j.ToString() + "|" + mdt.Rows[i]["ORDO_SEM_SMST_SECURITY_ID"] + "|"
                            + "" + "EQUITY" + "" + "|"
                            + cboExchSend.Text + "|"
                            + " " + "|"
                            + " " + "|"
                            + " " + "|"
                            + " " + "|"
                            + "RL" + "|"
                            + "E" + "|" + " " + "|" + " " + "|";
                        sw.WriteLine(values);
                        values = string.Empty;

                        // When portfolio orders are viewed, each offline order is rewritten for
                        // the exchange chosen in cboExchSend before the basket is sent.
                        if (clsBALCommon.gobjclsVariable.viewPortfolioOrders)
                        {
                            exchange = mdt.Rows[i]["ORDO_EXCH_ID"].ToString();
                            mbsedelvflg = mdt.Rows[i]["ORDO_BTM_BOOK_TYPE"].ToString();
                            imit = clsBALCommon.gobjclsFunction.ConvertToInt(mdt.Rows[i]["ORDO_IOC_FLG"].ToString());
                            iday = clsBALCommon.gobjclsFunction.ConvertToInt(mdt.Rows[i]["ORDO_DAY_FLG"].ToString());
                            mclitype = mdt.Rows[i]["ORDO_PRO_CLIENT"].ToString();
                            remarks = mdt.Rows[i]["ORDO_REMARKS"].ToString();

                            // The flag is cleared for each row, so every row reads its own settlor
                            // before the custodian lookup below.
                            childform = false;
                            if (!childform)
                            {
                                mrands = mdt.Rows[i]["ORDO_SETTLER"].ToString();
                            }
                            cons = mdt.Rows[i]["ORDO_CLIENT_ID"].ToString();
                            string price = mdt.Rows[i]["ORDO_ORDER_PRICE"].ToString();
                            string s = "EQUITY";

                            // The rewrite happens only when the row's own exchange differs from
                            // the send exchange. Rows already on that exchange are left as stored.
                            if (exchange != cboExchSend.Text)
                            {
                                exchange = cboExchSend.Text;
                                // For NSE and MCX an order with neither DAY nor IOC set is turned
                                // into a day order.
                                if (exchange == "NSE" && iday == 0 && imit == 0)
                                    iday = 1;
                                if (exchange == "MCX" && iday == 0 && imit == 0)
                                    iday = 1;
                                // Auction-book rows keep the auction number when moved away from
                                // BSE, or the BSE notice number and delivery flag when moved to
                                // BSE. These three values are read from row 0 of mdt whatever i
                                // is. Every other book type gets 0 for all three.
                                if (mbsedelvflg == "AU")
                                {
                                    if (exchange != "BSE")
                                    {
                                        mauctionno = clsBALCommon.gobjclsFunction.ConvertToLong(mdt.Rows[0]["ordo_auction_no"].ToString());
                                        mbsenoticeno = "0";
                                        mbsedelvflg = "0";
                                    }
                                    else
                                    {
                                        mauctionno = 0;
                                        mbsenoticeno = mdt.Rows[0]["ORDO_BSE_NOTICE_NUM"].ToString();
                                        mbsedelvflg = mdt.Rows[0]["ORDO_BSE_DELV_FLAG"].ToString();
                                    }
                                }
                                else
                                {
                                    mauctionno = 0;
                                    mbsenoticeno = "0";
                                    mbsedelvflg = "0";
                                }
                                // Only BSE gets a handling code: D when the delivery flag is "1",
                                // otherwise C. Non-auction rows were just given flag "0", so they
                                // always get C on BSE.
                                if (exchange == "BSE")
                                {
                                    if (mbsedelvflg == "1")
                                        mhand = "D";
                                    else
                                        mhand = "C";
                                }
                                else
                                {
                                    mhand = string.Empty;
                                }
                                // s is set to "EQUITY" just above, so this test depends only on
                                // the exchange being BSE and the price text being "0". The market
                                // protection is then scaled by 100; for example 2 becomes 200.
                                if (exchange == "BSE" && price.ToString() == "0" && s == "EQUITY")
                                {
                                    clsBALCommon.gobjclsFunction.ConvertToInt(mdt.Rows[0]["ORDO_MKTPROT"].ToString());
                                    mmktproc = clsBALCommon.gobjclsFunction.ConvertToInt(mdt.Rows[0]["ORDO_MKTPROT"].ToString());
                                    mmktproc = mmktproc * 100;
                                }
                                else
                                {
                                    mmktproc = 0;
                                }
                                // Remarks become ";" whenever they are empty or the exchange is
                                // BSE. Non-empty remarks survive only on NSE and MCX.
                                if (!(remarks != string.Empty && exchange != "BSE"))
                                {
                                    remarks = ";";
                                }
                                if (!childform)
                                {
                                    // Settlor choice: CLI and FI clients use their custodian id
                                    // from CLIENT_MASTER for the send exchange. Everyone else, or
                                    // a client with no row or an empty id, gets the settlor
                                    // configured for that exchange.
                                    if (exchange == "BSE")
                                    {
                                        if (mclitype == "CLI" || mclitype == "FI")
                                        {
                                            // Single quotes in the client id are doubled, so the
                                            // id stays one SQL string literal.
                                            msql2 = "select BSE_Eq_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='" + cons.ToString().Replace("'", "''") + "'";
                                            mdt1 = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msql2);
                                            if (mdt1 != null && mdt1.Rows.Count > 0)
                                                mrands = mdt1.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                                            else
                                                mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.BSEEQ].Settlor.ToString();
                                        }
                                        else
                                        {
                                            mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.BSEEQ].Settlor.ToString();
                                        }
                                        if (mrands == string.Empty)
                                        {
                                            mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.BSEEQ].Settlor.ToString();
                                        }
                                    }
                                    else if (exchange == "NSE")
                                    {
                                        if (mclitype == "CLI" || mclitype == "FI")
                                        {
                                            msql2 = "select NSE_Eq_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='" + cons.ToString().Replace("'", "''") + "'";
                                            mdt1 = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msql2);
                                            if (mdt1 != null && mdt1.Rows.Count > 0)
                                                mrands = mdt1.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                            else
                                                mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.NSEEQ].Settlor.ToString();
                                        }
                                        else
                                        {
                                            mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.NSEEQ].Settlor.ToString();
                                        }
                                        if (mrands == string.Empty)
                                        {
                                            mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.NSEEQ].Settlor.ToString();
                                        }
                                    }
                                    else if (exchange == "MCX")
                                    {
                                        if (mclitype == "CLI" || mclitype == "FI")
                                        {
                                            // MCX reads the NSE equity custodian column, and falls
                                            // back to the MCX settlor when it is missing or empty.
                                            msql2 = "select NSE_Eq_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='" + cons.ToString().Replace("'", "''") + "'";
                                            mdt1 = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(msql2);
                                            if (mdt1 != null && mdt1.Rows.Count > 0)
                                                mrands = mdt1.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                            else
                                                mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.MCX].Settlor.ToString();
                                        }
                                        else
                                        {
                                            mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.MCX].Settlor.ToString();
                                        }
                                        if (mrands == string.Empty)
                                        {
                                            mrands = clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchanges.MCX].Settlor.ToString();
                                        }
                                    }
                                    // Marks the custodian lookup as done for this row. The reset
                                    // at the top of the row clears it again for the next one.
                                    childform = true;
                                }
                                // The serial number read from the row selects which offline order
                                // the update call rewrites.
                                int srno = (clsBALCommon.gobjclsFunction.ConvertToInt(mdt.Rows[i]["ORDO_SERIAL_NO"].ToString()));
                                mobjorder.UpdateEquOrdOfflineBtnSend(exchange, mclitype, mauctionno, mbsenoticeno, mbsedelvflg, mhand, mmktproc, remarks, mrands, string.Empty, iday, srno, false);
                            }
                        }


                    }
                    // The "*" line ends the basket file. The writer is closed before the upload
                    // below reads the file.
                    sw.WriteLine("*");
                    sw.Close();
                }


                // Runs the export query again. This replaces the a.* result used for the basket
                // with the segment layout meant for the CSV.
                mdt = null;
                mdt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSq);
                // Rows are deleted only when the export query returned something. The deletion
                // comes after the result is held in mdt, so the export below still has the rows
                // after they leave the tables.
                if (mdt.Rows.Count > 0)
                {
                    if (cboSegment.Text == "EQUITY")
                    {
                        // The delete uses the same serial list and table as the select, so exactly
                        // the exported offline orders are removed. An empty list again becomes "in
                        // (null)" and deletes nothing.
                        strSq = "Delete from EQUITY_ORDERS_OFFLINE";
                        if (mequ == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mequ + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                    }
                    else if (cboSegment.Text == "DERIVATIVE")
                    {
                        strSq = "Delete from ORDERS_OFFLINE";
                        if (mder == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mder + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                    }
                    else if (cboSegment.Text == "CURRENCY")
                    {
                        strSq = "Delete from CDX_ORDERS_OFFLINE";
                        if (mder == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mder + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                    }
                    else if (cboSegment.Text == "COMMODITY")
                    {
                        strSq = "Delete from CMD_ORDERS_OFFLINE";
                        if (mder == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mder + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                    }
                    else if (cboSegment.Text == "ALL")
                    {

                        // For ALL, the equity table is cleared with mequ. The other three tables
                        // are each cleared with the same mder list, so a serial from one segment's
                        // table can also match a row with that number in another.
                        strSq = "Delete from EQUITY_ORDERS_OFFLINE";
                        if (mequ == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mequ + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                        strSq = "Delete from ORDERS_OFFLINE";
                        if (mder == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mder + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);

                        strSq = "Delete from CDX_ORDERS_OFFLINE";
                        if (mder == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mder + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                        strSq = "Delete from CMD_ORDERS_OFFLINE";
                        if (mder == string.Empty)
                            strSq = strSq + " where ORDO_SERIAL_NO in (null)";
                        else
                            strSq = strSq + " where ORDO_SERIAL_NO in (" + mder + ") ";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(strSq);
                    }

                }

                // Writes the held DataTable to the chosen file as CSV. This also runs when the
                // query returned no rows.
                RKLib.ExportData.Export objExport = new RKLib.ExportData.Export("Win");
                objExport.ExportDetails(mdt, RKLib.ExportData.Export.ExportFormat.CSV, FileName);
                mdt = null;
                // Reloads the grid from the offline tables with the current exchange, side and
                // market type filters, so the deleted rows disappear.
                Populate_Offline(cboExchange.Text, cboBuySell.Text, cboMktType.Text);
                //for client sorting s
                if (rdoClient.Checked)
                {
                    // The grid is re-sorted by client or by scrip according to the radio button,
                    // then recoloured.
                    SortSpreadByCol((int)clsVariables.EnumBulkOrderEntryColumns.ClientID);
                }
                else
                {
                    SortSpreadByCol((int)clsVariables.EnumBulkOrderEntryColumns.SCRIP);
                }
                //for client sorting e
                SetColor();
                // The upload happens only after the grid refresh. A failed transfer leaves the
                // rows already deleted and exported.
                if (share)
                {
                    bool Executed;
                    // The transfer method follows the FTP mode setting. Any mode other than Simple
                    // or SFTP counts as a failed transfer.
                    if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Simple)
                    {
                        Executed = FtpFileUpload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, msfile, msFileName);
                    }
                    else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                    {
                        Executed = clsBALCommon.gobjclsFunction.SFtpFileUpload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, msfile, msFileName);
                    }
                    else
                    {
                        Executed = false;
                    }

                    if (!Executed)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Problem with File Transfer...Try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The basket request refers to the uploaded file by its name only, not by its
                    // full path.
                    byte[] strInfoQuery = SetBasketOrderReqData(msfile);
                    clsMain.gobjFrmMdi.SendDataToOrs(strInfoQuery);
                    // The flag is cleared before waiting. The loop keeps pumping window messages
                    // and ends only when basketresponse reads true, which this method never sets
                    // itself after clearing it.
                    basketresponse = false;
                    do
                    {
                        Application.DoEvents();

                    } while (!basketresponse);
                }

            }
            catch (Exception ex)
            {
                // Errors from any step, including database, file and upload calls, are logged with
                // high criticality. The user gets no message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "Bulk ORder", "btnSave_Click", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UI);
            }
        }
    }
}

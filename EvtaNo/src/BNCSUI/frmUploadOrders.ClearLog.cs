/*
 * Clears the floppy order log tables for the trading segments that the global flags enable, behind
 * the form's Clear Floppy Logs button. It first totals the row counts of those tables in a single
 * query, and stops with a label message when the total is zero. Then it asks for confirmation once
 * per segment and deletes that segment's table rows on a yes. Any exception is logged and reported
 * in the same error label.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        private void btnClearLog_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt; string SQL = string.Empty;
                // Every enabled segment among equity, derivative and currency is counted, and
                // the counts are combined into one query.
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    SQL = "select count(*) from EQUITY_FLOPPY_ORDERS";
                }
                if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
                {
                    // The separator is added only when an earlier select exists, so one enabled
                    // segment yields a bare select and several yield "select ... union select
                    // ...".
                    SQL += (SQL.Length > 0 ? " union " : "") + "select count(*) from FLOPPY_ORDERS_LOG";
                }
                if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                {
                    SQL += (SQL.Length > 0 ? " union " : "") + "select count(*) from CDX_FLOPPY_ORDERS_LOG";
                }
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(SQL);
                // A null or empty result means no counts came back, and it is handled the same as
                // a zero total.
                if (dt == null || dt.Rows.Count < 1)
                {
                    lblErrMsg.Text = "No records to delete ";
                    return;
                }

                int RowCnt = dt.Rows.Count;
                int intRecordCount = 0;
                int indexNol = 0;
                // Sums the first column of every returned row; for example, rows 3 and 0 give 3.
                // Int32.Parse throws on a non-numeric value, which lands in the catch block.
                while (RowCnt > 0)
                {
                    intRecordCount = intRecordCount + Int32.Parse(dt.Rows[indexNol][0].ToString());
                    RowCnt--;
                    indexNol++;
                }
                if (intRecordCount == 0)
                {
                    lblErrMsg.Text = "No records to delete ";
                    return;
                }
                // Clears any earlier message before the prompts appear.
                lblErrMsg.Text = string.Empty;
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    // Each segment gets its own prompt, so declining one still lets later segments
                    // be cleared; only a return of 1 runs the delete. A segment whose table is
                    // empty is still prompted, because the check above looks only at the combined
                    // total.
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Are you sure you want to clear the Floppy Orders Log For Equity Yes/No?", MessageBoxIcon.Asterisk) == 1)
                    {
                        SQL = string.Empty;
                        SQL = "Delete from EQUITY_FLOPPY_ORDERS";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(SQL);
                    }
                }
                if (clsVariables.gblnBSEDrv  || clsVariables.gblnNSEDrv)
                {
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Are you sure you want to clear the Floppy Orders Log For Derivative Yes/No?", MessageBoxIcon.Asterisk) == 1)
                    {
                        SQL = string.Empty;
                        SQL = "Delete from FLOPPY_ORDERS_LOG";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(SQL);
                    }
                }
                if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                {
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Are you sure you want to clear the Floppy Orders Log For Currency Yes/No?", MessageBoxIcon.Asterisk) == 1)
                    {
                        SQL = string.Empty;
                        SQL = "Delete from CDX_FLOPPY_ORDERS_LOG";
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery(SQL);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any step end here, including a delete that fails after an earlier
                // one succeeded; this handler does not undo deletes that already ran.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorBRAVERELWorkstationLog, "UPLOADORDERS", "btnClearLog_Click", ex, "", clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Green, "", clsConstantsEnums.EnumRequestType.ExceptionLogs);
                lblErrMsg.Text = "Error occured";
            }
        }
    }
}

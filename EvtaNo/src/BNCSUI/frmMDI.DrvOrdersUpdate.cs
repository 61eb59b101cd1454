/*
 * Loads an order file into a database table named by the caller. The source file is copied beside
 * itself under the table name with a .txt extension, and that copy is read into a DataTable. For
 * one particular table, a LAST_UPDT_TIME column is then filled from ORD_ORDER_TIME. The rows go to
 * clsBALCommon.UploadMaster with a fixed column list. Each stage is logged with a timestamp, and
 * failures are logged rather than thrown, so callers cannot tell from the method whether the
 * upload happened.
 */
namespace EvtaNo.BNCSUI
{
    #region NameSpaces

    using RaldeVia.MiraVex;
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using static RaldeVia.MiraVex.clsConstantsEnums;

    #endregion NameSpaces

    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region | Methods |

        /// <summary>
        /// This function is used to update the orders data to the database in ODIN
        /// </summary>
        /// <param name="pstrFilename">filename of the gc file</param>
        /// <param name="pstrTableName">table name for the file should be passed</param>
        private void UpdateDrvOrders(string pstrFilename, string pstrTableName)
        {
            // Any exception from the copy, read, conversion or upload ends in the catch below and
            // is not rethrown.
            try
            {
                System.IO.FileInfo aFile = new System.IO.FileInfo(pstrFilename);
                // The copy keeps the source directory but takes the table name, so a file dir\a.gc
                // with table X becomes dir\X.txt.
                string strfilePath = aFile.DirectoryName + "\\" + pstrTableName + ".txt";
                if (System.IO.File.Exists(strfilePath))
                {
                    // File.Copy without an overwrite flag throws IOException when the target
                    // exists, so a stale copy from an earlier run is removed first.
                    System.IO.File.Delete(strfilePath);
                }
                System.IO.File.Copy(pstrFilename, strfilePath);

                // The timestamp format carries seven fractional-second digits, so the gaps between
                // these log entries show how long each stage took.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ProcessWatch, "SaveToDb", pstrTableName + "---Getting the data from txt file:"
                    + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, "Logging", EnumRequestType.CONSOLE);

                // The copy, not the original file, is what gets parsed into the DataTable.
                DataTable dataTable = clsBALCommon.GetFileData(strfilePath, false);

                // Only the table held in _ordersTradesD gets the extra column, and only when the
                // file yielded rows; other tables are uploaded as read.
                if (pstrTableName == _ordersTradesD && dataTable.Rows.Count > 0)
                {
                    // Columns.Add with only a name creates a string-typed column, so the Unix date
                    // values are stored as text.
                    dataTable.Columns.Add("LAST_UPDT_TIME");

                    for (int intRow = 0; intRow < dataTable.Rows.Count - 1; intRow++)
                    {
                        // ORD_ORDER_TIME is read as text and parsed by Convert.ToDateTime under
                        // the current culture; an unparsable value throws and abandons the whole
                        // upload through the catch.
                        dataTable.Rows[intRow]["LAST_UPDT_TIME"] = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(dataTable.Rows[intRow]["ORD_ORDER_TIME"].ToString()));
                    }
                }

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ProcessWatch, "SaveToDb", pstrTableName + "---Data received in datatable:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, "Logging", EnumRequestType.CONSOLE);

                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ProcessWatch, "SaveToDb", pstrTableName + "---Inserting into DB from datatable:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, "Logging", EnumRequestType.CONSOLE);

                // The same column list is sent for every table name, including LAST_UPDT_TIME,
                // which only the _ordersTradesD branch adds to the DataTable.
                clsBALCommon.UploadMaster(pstrTableName, dataTable, "ORD_ORDER_NO , ORD_SERIAL_NO , ORD_ORDER_TYPE , ORD_OPEN_CLOSE , ORD_COVER_UNCOVER , ORD_LEG_NO , ORD_SEM_SMST_SECURITY_ID , ORD_BTM_EMM_MKT_TYPE , ORD_BTM_BOOK_TYPE , ORD_EXCH_ID , ORD_EPM_EM_ENTITY_ID , ORD_EXCH_ORDER_NO , ORD_CLIENT_ID , ORD_BUY_SELL_IND , ORD_TRANS_CODE , ORD_STATUS , ORD_ENTRY_DATE , ORD_ORDER_TIME , ORD_QTY_ORIGINAL , ORD_QTY_REMAINING , ORD_QTY_DISC , ORD_QTY_DISC_REMAINING , ORD_QTY_FILLED_TODAY , ORD_ORDER_PRICE , ORD_TRIGGER_PRICE , ORD_SPREAD_PRICE_DIFF   , ORD_DISC_QTY_FLG , ORD_GTC_FLG , ORD_DAY_FLG , ORD_IOC_FLG , ORD_MIN_FILL_FLG , ORD_MKT_FLG , ORD_STOP_LOSS_FLG , ORD_MIT_FLG , ORD_AON_FLG , ORD_GOOD_TILL_DAYS , ORD_GOOD_TILL_DATE , ORD_ACC_CODE , ORD_UM_USER_ID , ORD_MIN_FILL_QTY , ORD_SETTLEMENT_DAYS , ORD_COMPETITOR_PERIOD , ORD_SOLICITOR_PERIOD , ORD_PRO_CLIENT , ORD_PARTICIPANT_TYPE , ORD_PARTICIPANT_CODE , ORD_COUNTER_BROKER_CODE , ORD_CUSTODIAN_CODE , ORD_SETTLER , ORD_REMARKS , ORD_ERROR_CODE , ORD_SOURCE_FLG , ORD_GIVE_UP_FLG , ORD_D2C1FLAG , ORD_RETAILFIFLAG , ORD_INTERNALREFID , ORD_PRODUCTID , ORD_ORIGIN , ORD_TRD_EXCH_TRADE_NO , ORD_TRD_SERIAL_NO , ORD_TRD_TRANS_CODE , ORD_TRD_STATUS , ORD_TRD_TRADE_QTY , ORD_TRD_TRADE_PRICE , ORD_TRD_TRADE_TIME , ORD_TRD_LAST_MODIFY_TIME , ORD_TRD_MODIFYING_CLIENT_ID , ORD_TRD_SEQ_NO , ORD_BOB_BASKET_ORD_NO , ORD_BOB_BASKET_TYPE , ORD_CLIENT_SETTLEMENT_TYPE , ORD_Reserved , LAST_UPDT_TIME , ORD_LEG2_PRICE, ORD_TRAIL_PRICE, ORD_TRAIL_AMOUNT, ORD_BOOK_PROFIT, ORD_AT_ORDER_TYPE, ORD_TRL_ORD_REFID, ORD_TRL_AT_MKT_FLAG");

                // Logged only when UploadMaster returns without throwing.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ProcessWatch, "SaveToDb", pstrTableName + "---Insertion Completed:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.BLACK, "Logging", EnumRequestType.CONSOLE);
            }

            catch (Exception objException)
            {
                // The exception is logged under the Exception category with this method's name,
                // and the method then returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "MDI", "UpdateDrvOrders", objException, string.Empty, EnumCriticality.CRITICAL, EnumRespOutputColor.RED, string.Empty, EnumRequestType.UnKnown);
            }
        }

        #endregion | Method |
    }
}

/*
 * Builds and returns an empty order table schema: each column is added with a fixed name and data
 * type, and is given a display caption. The columns are added in one fixed sequence, so that
 * sequence sets their positions in the table. Any exception while building is written to the
 * shared logger and is not rethrown. In that case the caller still gets the table, holding only
 * the columns added before the failure.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;

using DataTable = System.Data.DataTable;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Returns a table that has columns but no rows. Callers fill and read it by these column
        /// names, and the order of the Add calls below sets each column's index. Anyone reading
        /// columns by position depends on this sequence, so inserting or moving a column changes
        /// those indexes.
        /// </summary>
        public DataTable GetRemoteGTDTOrderTableStructure()
        {
            // Created before the try block so that the return statement always has an instance,
            // even when an Add call throws partway through.
            var orderTable = new DataTable();

            try
            {
                // Each column is added first and then looked up by name to set its caption. Adding
                // a name that is already present throws DuplicateNameException, which the catch
                // below absorbs. Every column added after that point would then be missing.
                // Captions only change the displayed header; without one, the header would show
                // the raw column name.
                orderTable.Columns.Add("ORD_EXCH_ID", typeof(string));
                orderTable.Columns["ORD_EXCH_ID"].Caption = "Exch";

                orderTable.Columns.Add("ORD_CLIENT_ID", typeof(string));
                orderTable.Columns["ORD_CLIENT_ID"].Caption = "Client ID";

                orderTable.Columns.Add("ORD_PRODUCTID", typeof(string));
                orderTable.Columns["ORD_PRODUCTID"].Caption = "Product";

                orderTable.Columns.Add("ORD_SEM_SMST_SECURITY_ID", typeof(string));
                orderTable.Columns["ORD_SEM_SMST_SECURITY_ID"].Caption = "Security";

                orderTable.Columns.Add("INSTRUMENT", typeof(string));
                orderTable.Columns["INSTRUMENT"].Caption = "Instrument";

                orderTable.Columns.Add("SYMBOL", typeof(string));
                orderTable.Columns["SYMBOL"].Caption = "Symbol";

                orderTable.Columns.Add("ORD_BTM_BOOK_TYPE", typeof(string));
                orderTable.Columns["ORD_BTM_BOOK_TYPE"].Caption = "Book Type";

                // Quantity and price columns are typed as double, so rows must supply numeric
                // values or DBNull. A value that cannot be converted to double is rejected when
                // the row is set.
                orderTable.Columns.Add("ORD_QTY_ORIGINAL", typeof(double));
                orderTable.Columns["ORD_QTY_ORIGINAL"].Caption = "Qty";

                orderTable.Columns.Add("ORD_QTY_REMAINING", typeof(double));
                orderTable.Columns["ORD_QTY_REMAINING"].Caption = "Rem Qty";

                orderTable.Columns.Add("ORD_ORDER_PRICE", typeof(double));
                orderTable.Columns["ORD_ORDER_PRICE"].Caption = "Price";

                orderTable.Columns.Add("ORD_TRIGGER_PRICE", typeof(double));
                orderTable.Columns["ORD_TRIGGER_PRICE"].Caption = "Trg Price";

                orderTable.Columns.Add("ORD_REMARKS", typeof(string));
                orderTable.Columns["ORD_REMARKS"].Caption = "Remarks";

                orderTable.Columns.Add("ORD_QTY_DISC_REMAINING", typeof(double));
                orderTable.Columns["ORD_QTY_DISC_REMAINING"].Caption = "Rem Disc Qty";


                // The order time is kept as a string, so sorting or filtering on this column
                // compares text, not time values.
                orderTable.Columns.Add("ORD_ORDER_TIME", typeof(string));
                orderTable.Columns["ORD_ORDER_TIME"].Caption = "Time";

                orderTable.Columns.Add("ORD_INTERNALREFID", typeof(string));
                orderTable.Columns["ORD_INTERNALREFID"].Caption = "OI No";

                orderTable.Columns.Add("ORD_ORDER_NO", typeof(string));
                orderTable.Columns["ORD_ORDER_NO"].Caption = "Order No";

                // This column and ORD_ORDER_NO both have the caption "Order No". A grid that shows
                // captions displays two identical headers, so code must tell them apart by
                // ColumnName.
                orderTable.Columns.Add("EXCH_ORD_ORDER_NO", typeof(string));
                orderTable.Columns["EXCH_ORD_ORDER_NO"].Caption = "Order No";

                orderTable.Columns.Add("ORD_STATUS", typeof(string));
                orderTable.Columns["ORD_STATUS"].Caption = "Status";

                // The only Int32 column; a serial number given as a string or double is converted
                // to Int32 when it is assigned to a row.
                orderTable.Columns.Add("ORD_SERIAL_NO", typeof(Int32));
                orderTable.Columns["ORD_SERIAL_NO"].Caption = "Sr No.";

                orderTable.Columns.Add("ORD_QTY_DISC", typeof(double));
                orderTable.Columns["ORD_QTY_DISC"].Caption = "Disc Qty";

                orderTable.Columns.Add("ORD_MKT_FLG", typeof(string));
                orderTable.Columns["ORD_MKT_FLG"].Caption = "Mkt Flg";

                orderTable.Columns.Add("ORD_ACC_CODE", typeof(string));
                orderTable.Columns["ORD_ACC_CODE"].Caption = "ExchCliId";

                orderTable.Columns.Add("ORD_CLIENT_SETTLEMENT_TYPE", typeof(string));
                orderTable.Columns["ORD_CLIENT_SETTLEMENT_TYPE"].Caption = "Sett Type";

                orderTable.Columns.Add("ORD_ORDERTYPE_COL", typeof(string));
                orderTable.Columns["ORD_ORDERTYPE_COL"].Caption = "OrderType";

                orderTable.Columns.Add("AON_MF_COl", typeof(string));
                orderTable.Columns["AON_MF_COl"].Caption = "AON_MF";

                orderTable.Columns.Add("MINFILL_FLG", typeof(string));
                orderTable.Columns["MINFILL_FLG"].Caption = "MINFILL_FLG";

                orderTable.Columns.Add("ORD_BUY_SELL_IND", typeof(string));
                orderTable.Columns["ORD_BUY_SELL_IND"].Caption = "Buy_Sell_Ind";

                // The flag columns from here on are plain strings. The table adds no constraint on
                // which values they may hold.
                orderTable.Columns.Add("ORD_GT_DAY_COL", typeof(string));
                orderTable.Columns["ORD_GT_DAY_COL"].Caption = "GT_DAY_COL";

                orderTable.Columns.Add("ORD_STOP_LOSS_FLG_COL", typeof(string));
                orderTable.Columns["ORD_STOP_LOSS_FLG_COL"].Caption = "ORD_STOP_LOSS_FLG_COL";

                orderTable.Columns.Add("ORD_DQ_FLG_COL", typeof(string));
                orderTable.Columns["ORD_DQ_FLG_COL"].Caption = "DQ_FLG_COL";

                orderTable.Columns.Add("ORD_PRO_CLIENT_COL", typeof(string));
                orderTable.Columns["ORD_PRO_CLIENT_COL"].Caption = "PRO_CLIENT";

                orderTable.Columns.Add("ORD_SETTLER_COL", typeof(string));
                orderTable.Columns["ORD_SETTLER_COL"].Caption = "ORD_SETTLER_COL";

                orderTable.Columns.Add("ORD_EPM_EM_ENTITY_ID_COL", typeof(string));
                orderTable.Columns["ORD_EPM_EM_ENTITY_ID_COL"].Caption = "ORD_EPM_EM_ENTITY_ID_COL";

                orderTable.Columns.Add("ORD_PARTICIPANT_TYPE_COL", typeof(string));
                orderTable.Columns["ORD_PARTICIPANT_TYPE_COL"].Caption = "ORD_PARTICIPANT_TYPE_COL";

                orderTable.Columns.Add("ORD_COUNTER_BROKER_CODE_COL", typeof(string));
                orderTable.Columns["ORD_COUNTER_BROKER_CODE_COL"].Caption = "ORD_COUNTER_BROKER_CODE_COL";

                orderTable.Columns.Add("ORD_MKT_TYPE_ORD_COL", typeof(string));
                orderTable.Columns["ORD_MKT_TYPE_ORD_COL"].Caption = "MKT_TYPE_ORD_COL";

                orderTable.Columns.Add("SOURCE_FLAG_COL", typeof(string));
                orderTable.Columns["SOURCE_FLAG_COL"].Caption = "SOURCE_FLAG_COL";

                orderTable.Columns.Add("ORD_GOOD_TILL_DATE", typeof(string));
                orderTable.Columns["ORD_GOOD_TILL_DATE"].Caption = "ORD_GOOD_TILL_DATE";

                // Previous and today's traded quantities are doubles, like the other quantity
                // columns.
                orderTable.Columns.Add("PREVIOUS_TRADED", typeof(double));
                orderTable.Columns["PREVIOUS_TRADED"].Caption = "Previous Traded Qty";

                orderTable.Columns.Add("TODAY_TRADED", typeof(double));
                orderTable.Columns["TODAY_TRADED"].Caption = "Today Traded Qty";

                orderTable.Columns.Add("ORD_PLACEMENT_DATE", typeof(string));
                orderTable.Columns["ORD_PLACEMENT_DATE"].Caption = "Order Placement Date";

                // Added without a type, so the column defaults to string, the same type the typed
                // columns above set explicitly.
                orderTable.Columns.Add("VALIDITY_DATE");
                orderTable.Columns["VALIDITY_DATE"].Caption = "Validity Date";

                orderTable.Columns.Add("OFFLINE_ONLINE", typeof(string));
                orderTable.Columns["OFFLINE_ONLINE"].Caption = "OfflineOnline";

                orderTable.Columns.Add("MODIFY_FLAG", typeof(string));
                orderTable.Columns["MODIFY_FLAG"].Caption = "Modify Allowed";

                orderTable.Columns.Add("CANCEL_FLAG", typeof(string));
                orderTable.Columns["CANCEL_FLAG"].Caption = "Cancel Allowed";

                // Also added without a type, so it defaults to string.
                orderTable.Columns.Add("ORD_REASON");
                orderTable.Columns["ORD_REASON"].Caption = "Reason For Blocking";

                // ORDER_STATUS is separate from ORD_STATUS above, and the two columns have
                // different captions.
                orderTable.Columns.Add("ORDER_STATUS");
                orderTable.Columns["ORDER_STATUS"].Caption = "Order Status";

                orderTable.Columns.Add("EMARGIN_DATE", typeof(string));
                orderTable.Columns["EMARGIN_DATE"].Caption = "Emargin Date";
            }
            catch (Exception ex)
            {
                // Logs the exception to file with HIGH criticality and then continues, so the
                // error does not reach the caller. The only sign of a failure is the log entry and
                // a table with fewer columns than expected.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enFILE, "GetRemoteOITableStructure"
                    , "", ex, "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.GREEN, "",
                    clsConstantsEnums.EnumRequestType.AdHocWS);
            }

            // Reached on both success and failure, so callers cannot assume every column above is
            // present unless the build completed.
            return orderTable;
        }
    }
}

/*
 * Turns server order-book records for good-till-date orders into a DataTable for display, and
 * handles three kinds of broadcast events from the broadcast socket layer.
 * PopulateTableForGTDOrders appends one row per record to a table the caller supplies, mapping
 * status codes, product IDs, flags and dates to display text, and hands the table back inside a
 * new DataSet. The broadcast handlers are called on a non-UI thread and re-post themselves to the
 * form's thread with BeginInvoke before touching any dialog. Two of them ask the user first, then
 * download a named file and pass it on to master-data updates.
 */
using System;
using System.Data;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using System.IO;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using System.Net.Sockets;
using System.Net;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using System.IO.Compression;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using static System.Net.WebRequestMethods;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region "variable declaration"

        #endregion

        #region "GTDT functions "

        /// <summary>
        /// Builds the GTD order table from server order-book records and returns it in a new
        /// DataSet under the name "GTDOrders". The list parameter hides the field of the same name,
        /// so every lookup below reads the argument, not the field. If any record throws, the
        /// exception is logged and the rows added before it are still returned under that name.
        /// </summary>
        public DataSet PopulateTableForGTDOrders(DataTable dtRemoteTbl, List<INT_GTDT_ORD_BOOK_RESP> mlstModCanRespData)
        {
            DataSet ds = new DataSet();

            string OrderTableName;

            // The same name is set in both the success path and the catch, so callers can look the
            // table up by "GTDOrders" either way.
            OrderTableName = "GTDOrders";

            try
            {

                // The loop counts from 1 and indexes with i - 1, so an empty list adds no rows and
                // still returns the renamed table. A null list throws at Count, which the catch
                // logs before returning the table as it was.
                for (int i = 1; i <= mlstModCanRespData.Count; i++)
                {
                    // NewRow gives the row the caller's table schema, so each column name written
                    // below must exist in dtRemoteTbl; a missing one makes the indexer throw and
                    // stops the load at this record.
                    DataRow dr = dtRemoteTbl.NewRow();

                    

                    dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ExcgId);
                    dr["ORD_CLIENT_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ClientId);
                    // ProductValuesRev is used as a lookup from the raw product ID string to the
                    // value stored for display; an ID that is not a key is stored unchanged.
                    if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProductID)))
                    {
                        dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProductID)];
                    }
                    else
                    {
                        dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProductID);
                    }
                    dr["ORD_SEM_SMST_SECURITY_ID"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.SecurityId);
                    // INSTRUMENT is fixed to "EQUITY" for every row, and SYMBOL gets the security
                    // ID rather than a separate symbol field.
                    dr["INSTRUMENT"] = "EQUITY";
                    dr["SYMBOL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.SecurityId);
                    // Quantities are written as their raw values, without going through getString
                    // or ConvertToDouble.
                    dr["ORD_QTY_ORIGINAL"] = mlstModCanRespData[i - 1].SubRespRecords.Qty;
                    dr["ORD_BTM_BOOK_TYPE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BookType);
                    dr["ORD_QTY_REMAINING"] = mlstModCanRespData[i - 1].SubRespRecords.QtyRemaining;
                    // When MKTFlag is "1" the order price is stored as 0 and the record's Price is
                    // ignored; any other flag value, including empty, uses Price.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MKTFlag) == "1")
                    {
                        dr["ORD_ORDER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble("0");
                    }
                    else
                    {
                        dr["ORD_ORDER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.Price.ToString());
                    }
                    dr["ORD_TRIGGER_PRICE"] = clsBALCommon.gobjclsFunction.ConvertToDouble(mlstModCanRespData[i - 1].SubRespRecords.TriggerPrice.ToString());
                    dr["ORD_REMARKS"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Remarks);
                    dr["ORD_QTY_DISC_REMAINING"] = mlstModCanRespData[i - 1].SubRespRecords.QtyDiscRem;
                    // The order time is kept as the string the server sent and is not parsed into
                    // a DateTime.
                    dr["ORD_ORDER_TIME"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OrdTrdDateTime);
                    // IntOrderNo is converted with ToString directly, while the exchange order
                    // number below goes through getString.
                    dr["ORD_ORDER_NO"] = mlstModCanRespData[i - 1].SubRespRecords.IntOrderNo.ToString();
                    dr["EXCH_ORD_ORDER_NO"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ExchOrdTrdNo);

                    // Each trimmed single-letter status code maps to one display label. A code not
                    // in this chain, such as an empty status, leaves ORD_STATUS unassigned, so the
                    // row keeps the column's default value.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "C")
                    {
                        dr["ORD_STATUS"] = "Pending";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "T")
                    {
                        dr["ORD_STATUS"] = "Traded";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "B")
                    {
                        dr["ORD_STATUS"] = "GTDt Blocked";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "R")
                    {
                        dr["ORD_STATUS"] = "Exch Rejected";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "D")
                    {
                        dr["ORD_STATUS"] = "Cancelled";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "S")
                    {
                        dr["ORD_STATUS"] = "Sent To Exchange";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.status).Trim() == "W")
                    {
                        dr["ORD_STATUS"] = "Expired";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i-1].SubRespRecords.status).Trim() == "Z")
                    {
                        dr["ORD_STATUS"] = "Frozen";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i-1].SubRespRecords.status).Trim() == "E")
                    {
                        dr["ORD_STATUS"] = "Transit";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i-1].SubRespRecords.status).Trim() == "M")
                    {
                        dr["ORD_STATUS"] = "Modified";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i-1].SubRespRecords.status).Trim() == "Q")
                    {
                        dr["ORD_STATUS"] = "Queued";
                    }

                    // Serial number and disclosed quantity are copied as raw values like the
                    // quantities above.
                    dr["ORD_SERIAL_NO"] = mlstModCanRespData[i - 1].SubRespRecords.SerialNo;
                    dr["ORD_QTY_DISC"] = mlstModCanRespData[i - 1].SubRespRecords.DiscQty;
                    // ORD_INTERNALREFID is always "0" for rows built here.
                    dr["ORD_INTERNALREFID"] = "0";
                    dr["ORD_ORDERTYPE_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OrderType);
                    dr["ORD_MKT_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MKTFlag);
                    dr["ORD_MKT_TYPE_ORD_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MktType);
                    dr["AON_MF_COl"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.AON_MF);
                    dr["MINFILL_FLG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.MINFillFlg);
                    dr["ORD_COUNTER_BROKER_CODE_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.CBrokerCode);
                    dr["ORD_SETTLER_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Settlor);
                    dr["ORD_ACC_CODE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Acccode);
                    dr["ORD_STOP_LOSS_FLG_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.StopLossFlag);
                    dr["ORD_PRO_CLIENT_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ProCLi);
                    dr["ORD_DQ_FLG_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.DQFlag);
                    dr["ORD_EPM_EM_ENTITY_ID_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.EntityId);
                    dr["ORD_PARTICIPANT_TYPE_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ParticipantType);
                    dr["SOURCE_FLAG_COL"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.SourceFlg);
                    // The settlement type goes through GetSettlementTypeString instead of
                    // getString, so its stored text comes from that helper's mapping.
                    dr["ORD_CLIENT_SETTLEMENT_TYPE"] = clsBALCommon.gobjclsFunction.GetSettlementTypeString(mlstModCanRespData[i - 1].SubRespRecords.ClientSettlemenType);
                    dr["ORD_BUY_SELL_IND"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.BuySellInd);

                    // Either sentinel, the literal "01 01 0001" or a trimmed "0", shows as "NA".
                    // The first comparison is made on the untrimmed string, so "01 01 0001" with
                    // surrounding spaces is not matched and is shown as it is.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.GTDayDate) == "01 01 0001" || clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.GTDayDate).Trim() == "0")
                    {
                        dr["ORD_GOOD_TILL_DATE"] = "NA";
                    }
                    else
                    {
                        dr["ORD_GOOD_TILL_DATE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.GTDayDate);
                    }
                    // Previous and today traded quantities are stored as raw numbers next to the
                    // original and remaining quantities.
                    dr["PREVIOUS_TRADED"] = mlstModCanRespData[i - 1].SubRespRecords.PreviousTradedQty;
                    dr["TODAY_TRADED"] = mlstModCanRespData[i - 1].SubRespRecords.TodayTradedQty;
                    dr["OFFLINE_ONLINE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OfflineOnline);
                    dr["MODIFY_FLAG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ModifyFlag);
                    dr["CANCEL_FLAG"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.CancelFlag);
                    dr["VALIDITY_DATE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.ValidityDate);
                    dr["ORD_PLACEMENT_DATE"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.OrderPlacementDate);
                    dr["ORD_REASON"] = clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i - 1].SubRespRecords.Reason);
                    // ORDER_STATUS is "ONLINE" for "1" and "OFFLINE" for "0"; any other
                    // OfflineOnline value leaves the column unassigned, while the raw flag is
                    // still kept in OFFLINE_ONLINE above.
                    if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i-1].SubRespRecords.OfflineOnline) == "1")
                    {
                        dr["ORDER_STATUS"] = "ONLINE";
                    }
                    else if (clsBALCommon.gobjclsFunction.getString(mlstModCanRespData[i-1].SubRespRecords.OfflineOnline) == "0")
                    {
                        dr["ORDER_STATUS"] = "OFFLINE";
                    }
                    // BobBasketOrdNo carries a yyyyMMdd date as a number; for example, 20240315
                    // splits into year "2024", month "03" and day "15", and displays as "15 Mar
                    // 2024". A value with fewer than eight digits makes Substring throw, and that
                    // ends the load through the catch below, which keeps the rows added so far.
                    if (mlstModCanRespData[i - 1].SubRespRecords.BobBasketOrdNo > 0)
                    {
                        string strDate = mlstModCanRespData[i - 1].SubRespRecords.BobBasketOrdNo.ToString();
                        string year = strDate.Substring(0, 4);
                        string month = strDate.Substring(4, 2);
                        string date = strDate.Substring(6, 2);
                        // The string is built as dd/MM/yyyy and parsed with that exact format,
                        // so the machine culture does not change how day and month are read.
                        DateTime result = DateTime.ParseExact(date + "/" + month + "/" + year, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        dr["EMARGIN_DATE"] = result.ToString("dd MMM yyyy");
                    }
                    else
                    {
                        dr["EMARGIN_DATE"] = "NA";
                    }

                    // Rows are added to whatever rows dtRemoteTbl already holds; the table is not
                    // cleared first, so calling this twice with the same table doubles the
                    // entries.
                    dtRemoteTbl.Rows.Add(dr);

                }

                // The caller's table is renamed in place, so the name change is also seen through
                // the reference passed in.
                dtRemoteTbl.TableName = OrderTableName;
                // DataSet.Tables.Add rejects a table that already belongs to another DataSet, so
                // dtRemoteTbl must not be in one when it is passed in.
                ds.Tables.Add(dtRemoteTbl);
            }
            catch (Exception ex)
            {
                // The failed record's row was created but never added, so the returned table holds
                // only the records before it.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_CATCH, "PopulateTableForOrders", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH);
                dtRemoteTbl.TableName = OrderTableName;
                ds.Tables.Add(dtRemoteTbl);
            }
            // The DataSet is new on every call, while the table inside it is the same object the
            // caller passed in.
            return ds;
        }

        #endregion

        /// <summary>
        /// Shows a broadcast OIV text message to the user if the user's pop-up setting allows it;
        /// otherwise the message is dropped without being stored.
        /// </summary>
        private void mobjBcastSocketLayer_BroadCastOIVMessage(string msg)
        {
            try
            {
                // The socket layer raises this event off the UI thread, and the message box must
                // be shown on the form's thread.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the same handler with the same message on the UI thread
                    // and returns at once, so the socket thread does not wait for the user to
                    // close the dialog.
                    this.BeginInvoke(new delegatemobjBcastSocketLayer_OnOIVMessageBcast(mobjBcastSocketLayer_BroadCastOIVMessage), new object[] { msg });
                }
                else
                {
                    // Only a setting value of exactly 1 shows the pop-up; any other value
                    // suppresses it.
                    if (clsBALCommon.gobjclsVariable.UserPopUpOIVMsg == 1)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception exp)
            {
                // Failures in either branch, including the BeginInvoke call, are logged here and
                // not rethrown to the socket layer.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_CATCH,
                              "mobjBcastSocketLayer_BroadCastOIVMessage", string.Empty, exp, string.Empty);
            }
        }

        /// <summary>
        /// Reacts to a portfolio broadcast by offering to download PortfolioMaster.txt and loading
        /// its contents into the PORTFOLIO_LDB master.
        /// </summary>
        private void mobjBcastSocketLayer_OnPortfolioFTPBcast(int transcode)
        {

          

            string strFileName = string.Empty;            

            // This check is outside the try, so an exception from BeginInvoke on this path is not
            // logged by the catch below.
            if (this.InvokeRequired)
            {
                // Re-posts the same handler and transcode to the UI thread, where InvokeRequired
                // is false and the else branch runs.
                this.BeginInvoke(new delegatemobjBcastSocketLayer_OnPortfolioFTPBcast(mobjBcastSocketLayer_OnPortfolioFTPBcast), new object[] { transcode });
            }
            else
            {
                try
                {

                    // Nothing is offered unless the NSE or the BSE flag is set; with both false
                    // the broadcast is ignored.
                    if (clsVariables.gblnNSE == true || clsVariables.gblnBSE == true)
                    {

                        // MessageBoxShowReturn returning 1 is taken as the user agreeing to the
                        // download; any other result skips it.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("A new basket has been created. Do you want to download it?", MessageBoxIcon.Warning) == 1)
                        {

                            // The name is passed by ref to DownloadFile, which can replace it, so
                            // GetFileData reads whatever path DownloadFile leaves in strFileName.
                            strFileName = "PortfolioMaster.txt";

                            // Download PortfolioMaster File & update the LDB

                            if (clsBALCommon.gobjclsLogin.DownloadFile(strFileName, "txt", ref strFileName))
                            {
                                // The empty DataTable created here is replaced at once by the
                                // table GetFileData returns.
                                System.Data.DataTable dtFileData = new System.Data.DataTable();
                                dtFileData = clsBALCommon.GetFileData(strFileName, false);
                                // The downloaded data is loaded into the PORTFOLIO_LDB master
                                // before the success message is shown, so the message appears only
                                // after UploadMaster returns without throwing.
                                clsBALCommon.UploadMaster("PORTFOLIO_LDB", dtFileData);

                                // Informing the user of the sucessful update.

                                clsBALCommon.gobjclsFunction.MessageBoxShow("Updation Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            }


                        }

                    }


                }
                catch (Exception exp)
                {
                    // A failure in the dialog, download, read or upload ends the handler here; the
                    // user gets no success message and only the log records it.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_CATCH, "frmMDI", "mobjBcastSocketLayer_OnPortfolioFTPBcast", exp);
                }

            }
        }

        /// <summary>
        /// Handles security-master change broadcasts: transcode 160 and 162 each ask the user, then
        /// download a change file and apply it to the symbol master.
        /// </summary>
        private void mobjBcastSocketLayer_OnSecChangeBcast(int transcode)
        {
            bool blnSmBseConfirmationIsInUse = false, blnPopUpIsInUse = false;
            string strFileName = string.Empty;            
            if (this.InvokeRequired)
            {
                // Reuses the portfolio delegate type because both handlers take a single int
                // transcode.
                this.BeginInvoke(new delegatemobjBcastSocketLayer_OnPortfolioFTPBcast(mobjBcastSocketLayer_OnSecChangeBcast), new object[] { transcode });
            }
            else
            {
                try
                {
                    // Only transcodes 160 and 162 do anything; any other value falls through the
                    // switch with no dialog and no log entry.
                    switch (transcode)
                    {
                        // 160 signals changed internal security IDs; the update uses
                        // ChangedSecurityMaster.txt and SecurityUpdate.
                        case 160:

                            // Change in Internal Security Ids
                            if (!blnPopUpIsInUse)
                            {
                                blnPopUpIsInUse = true;
                                if (System.Windows.Forms.MessageBox.Show("There has been a change in the Internal Security ID. Do you want to Update the changes now?",
                                  "Security Master Change", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {

                                    // Download ChangedSecurityMaster File & update the Symbol Master

                                    strFileName = "ChangedSecurityMaster.txt";
                                    // As in the portfolio handler, DownloadFile may rewrite
                                    // strFileName, and the rewritten value is what SecurityUpdate
                                    // receives.
                                    if (clsBALCommon.gobjclsLogin.DownloadFile(strFileName, "txt", ref strFileName))
                                    {
                                        // The success message follows SecurityUpdate, so it only
                                        // appears if that update returns without throwing.
                                        SecurityUpdate(strFileName);

                                        // Informing the user of the sucessful update.

                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Updation Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    }

                                }
                                blnPopUpIsInUse = false;
                            }
                            break;
                        // 162 signals a modified security master; the update applies
                        // SecurityMasterDelta.txt through UpdateSecurityMasterDelta instead of the
                        // ID change path.
                        case 162:

                            // Update in security master
                            if (!blnSmBseConfirmationIsInUse)
                            {
                                blnSmBseConfirmationIsInUse = true;

                                if (System.Windows.Forms.MessageBox.Show("Security master has been modified. Do you want to update now?",
                                  "Security Master update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {

                                    // Download SecurityMasterDelta File & update the Symbol Master

                                    strFileName = "SecurityMasterDelta.txt";
                                    // If DownloadFile returns false, neither the update nor the
                                    // success message runs and the user is given no message.
                                    if (clsBALCommon.gobjclsLogin.DownloadFile(strFileName, "txt", ref strFileName))
                                    {
                                        // An exception from this update is caught below, so the
                                        // success message is skipped and the failure is only
                                        // logged.
                                        UpdateSecurityMasterDelta(strFileName);

                                        // Informing the user of the sucessful update.

                                        clsBALCommon.gobjclsFunction.MessageBoxShow("Updation Successful", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    }

                                }
                                blnSmBseConfirmationIsInUse = false;
                            }
                            break;
                    }

                }
                catch (Exception exp)
                {
                    // Both transcode paths share this catch, so the log entry names the handler
                    // but not which transcode failed.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_CATCH, "frmMDI", "mobjBcastSocketLayer_OnSecChangeBcast", exp);
                }
            }
        }
    }
}

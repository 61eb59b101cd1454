/*
 * Applies an exchange acknowledgement or rejection for an order instruction to the blotter grid,
 * the ORDER_INSTRUCTION table and the audit trail. UpdateOIAckResponse maps the internal OI number
 * to a grid row tag and reads that row's displayed status and quantities. It then dispatches on
 * the displayed status (Transit, Assigned, AmendReq/ReassignReq, CancelReq) and on the message
 * transcode. Each branch rewrites grid cells, updates, deletes or clones database rows through the
 * order-blotter layer, audits, and refreshes status colour or queue counts. Warnings and reject
 * requests are raised after the switch.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EvtaNo;
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using System.Net.Sockets;
using System.IO.Compression;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using System.Drawing.Printing;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsBALCommon;
using RKLib.ExportData;
using FarPoint.Win.Spread.CellType;
using EvtaNo.BNCSUI;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true once the message has been matched to a grid row and database rows and has
        /// gone through the status switch. Returns false when the OI number has no grid tag, when
        /// GetOIRow yields null, or when a user whose type is not H receives a message for an
        /// Assigned, AmendReq, ReassignReq or CancelReq row. It also returns false when an
        /// exception is thrown before the switch finishes. An exception after the switch is logged,
        /// but true is still returned because flag is already set.
        /// </summary>
        public bool UpdateOIAckResponse(InteractiveStructure.FIX_OI_RESP_ACK_REJ fixOIRespAckRej)
        {
            bool flag = false;
            double oiNumber;
            DataTable oiRow;
            DataTable table;
            DataRow dataRow;
            clsConstantsEnums.EnumInternalTranscode enumInternalTranscode;
            int cTCode;
            double nseBaseVolume;
            double bseBaseVolume;
            double bseBaseATP;
            double nSEBASEATP;
            short serialNumber;
            string dateTimeVwapStart;
            string dateVwapStart;
            short vwapOrder;
            string securityId;
            string clOrdId;
            // omsId stays "0" unless the row came from source "3" and the user is not type H.
            // Several reject branches compare it with "0" to choose between deleting the database
            // row and marking it Rejected.
            string omsId = "0";
            string oiSource;
            double responsePrice;
            double nseOutQty;
            double previousQty;
            double bseOutQty;
            double initialOrderQty;
            double executedQty;
            double limitPrice;
            double orderQty;
            double nseVolume;
            double bseVolume;
            string newSecurityName;
            string securityName;
            string oiStatus;
            int spreadIndicator;
            double lotSize;
            double executedLots;
            string responseText;
            string clRefID;
            string query1;
            // The reject request and the warning text are only collected during the switch. They
            // are acted on after all grid, database and audit updates for this message have run,
            // so the RejectRequestraised handler and the modal message box come last.
            bool raiseRejectRequest = false;
            RejectReq rejectReq = new RejectReq();
            BlotterUpdatedDetails updatedDetails = new BlotterUpdatedDetails();
            AuditTrialDetail auditTrialDetail = new AuditTrialDetail();
            string rejectWarning = string.Empty;
            bool showRejectWarning = false;
            try
            {
                // tag2tagMap links the internal OI number to the row tag used by
                // fpMainSheet.Rows[...]. An OI with no entry has no grid row to update, so the
                // message is dropped and false is returned before anything is read or written.
                oiNumber = fixOIRespAckRej.InternalOINumber;
                if (tag2tagMap.ContainsKey(oiNumber))
                    clRefID = tag2tagMap[oiNumber];
                else
                    return false;
                // GetOIRow returns the database rows for the OI. A null result also ends
                // processing before any grid, database or audit write.
                oiRow = gobjclsorderBlotter.GetOIRow(oiNumber);
                if (oiRow == null)
                    return false;
                // The transcode is kept both as the enum used for every branch choice and as the
                // raw int passed to UpdateOIResponse and the audit record. A code with no matching
                // enum member still casts and then matches none of the branches below.
                enumInternalTranscode = (clsConstantsEnums.EnumInternalTranscode)fixOIRespAckRej.CTCode;
                cTCode = fixOIRespAckRej.CTCode;
                nseBaseVolume = fixOIRespAckRej.NSEBaseVol;
                nSEBASEATP = fixOIRespAckRej.NSEBaseATP;
                bseBaseVolume = fixOIRespAckRej.BSEBaseVol;
                bseBaseATP = fixOIRespAckRej.BSEBaseATP;
                serialNumber = fixOIRespAckRej.SerialNumber;
                auditTrialDetail.OINumber = oiNumber;
                auditTrialDetail.SerialNumber = serialNumber;
                // Text fields of the message pass through getString before use. oiSource starts at
                // "0" and is replaced from the database row once that row is known to exist.
                securityId = gobjclsFunction.getString(fixOIRespAckRej.SecurityId);
                clOrdId = gobjclsFunction.getString(fixOIRespAckRej.ClOrdId);
                oiSource = "0";
                responseText = gobjclsFunction.getString(fixOIRespAckRej.Text);
                responsePrice = fixOIRespAckRej.Price;
                spreadIndicator = fixOIRespAckRej.SpreadIndicator;
                // Every grid access finds the row by its tag clRefID and converts its model index
                // to the view row index before addressing a cell. This keeps the same logical row
                // addressed even if the sheet's view order differs from its model order.
                // securityName is the token column text, later compared with the message's
                // security id in the segment E branches.
                securityName = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[TokenId].Index].Text;
                // oiStatus is the status currently shown on the grid, not the database status. It
                // selects the case of the switch below and is overwritten later only inside
                // warning-building blocks.
                oiStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                // These snapshot quantities feed GetOIStatus in the Transit reject-amend path.
                // Double.Parse throws on empty or non-numeric cell text, which sends control to
                // the catch block with false returned.
                previousQty = Double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                executedQty = Double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                nseOutQty = Double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[NSEOutQty].Index].Text);
                bseOutQty = Double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[BSEOutQty].Index].Text);
                initialOrderQty = Double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderQuantity].Index].Text);
                auditTrialDetail.Transcode = cTCode;
                auditTrialDetail.ClordID = clOrdId;
                auditTrialDetail.ClientId = gobjclsFunction.getString(fixOIRespAckRej.AccountID);
                auditTrialDetail.Price = responsePrice;
                auditTrialDetail.Currency = gobjclsFunction.getString(fixOIRespAckRej.Currency);
                // The header timestamp is converted and formatted as two-digit day, abbreviated
                // month name, four-digit year and a 12-hour time with an AM/PM marker.
                auditTrialDetail.TranscationTime = gobjclsFunction.Convert_To_Date(fixOIRespAckRej.IntRespHeader.TimeStamp).ToString("dd MMM yyyy hh:mm:ss tt");
                auditTrialDetail.Transcat = gobjclsFunction.getString(fixOIRespAckRej.TimeInForce);
                // Dealer and sales trader ids for the audit entry come from the first database
                // row. DSalesTraderId and TriggerPrice are fixed at "0", and the message text is
                // stored as the dealing instruction.
                auditTrialDetail.DealerId = oiRow.Rows[0][DealerId].ToString();
                auditTrialDetail.SalesTraderId = oiRow.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                auditTrialDetail.DSalesTraderId = "0";
                auditTrialDetail.TriggerPrice = "0";
                auditTrialDetail.DealingInstrucion = responseText;
                // Status handling runs only when the database returned at least one row for the
                // OI.
                if (oiRow.Rows.Count > 0)
                {
                    // updatedDetails carries dealer, D2, OI id, serial, transcode and source to
                    // UpdateStatusQTrader and UpdateStatusQSalesTrader. The branches call those
                    // methods instead of writing the grid status directly whenever
                    // IsMulInstofOIPresent returns true.
                    updatedDetails.DealerId = int.Parse(oiRow.Rows[0][DealerId].ToString());
                    // An empty D2 column forces updatedDetails.D2 to 0. Otherwise it is left as
                    // constructed.
                    if (string.IsNullOrEmpty(oiRow.Rows[0][D2].ToString()))
                        updatedDetails.D2 = 0;
                    // short.Parse throws on an empty or non-numeric VWAP type, which also ends in
                    // the catch block with false.
                    vwapOrder = short.Parse(oiRow.Rows[0][VwapType].ToString());
                    oiSource = oiRow.Rows[0][Source].ToString();
                    // The single & evaluates both operands, giving the same result as && here.
                    // 'H'.ToString() is the string "H", so only a source "3" row handled by a
                    // non-H user takes the sales trader id as omsId.
                    if (oiSource == "3" & clsVariables.gstrUserType != 'H'.ToString())
                        omsId = oiRow.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                    dateTimeVwapStart = string.Empty;
                    dateVwapStart = string.Empty;
                    // VWAP types 1 and 2 stamp the current local time as the VWAP start, while
                    // types 3 and 4, and any other value, leave both strings empty. For example, a
                    // type 1 order accepted at 2:15:30 in the afternoon gets a date-time string
                    // ending in "02:15:30 PM". The accept branches later reformat it to just that
                    // time for the VwapStart column.
                    switch (vwapOrder)
                    {
                        case 1:
                            dateTimeVwapStart = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                            dateVwapStart = System.DateTime.Now.ToString("dd MMM yyyy");
                            break;
                        case 2:
                            dateTimeVwapStart = System.DateTime.Now.ToString("dd MMM yyyy hh:mm:ss tt");
                            dateVwapStart = System.DateTime.Now.ToString("dd MMM yyyy");
                            break;
                        case 3:
                            dateTimeVwapStart = string.Empty;
                            dateVwapStart = string.Empty;
                            break;
                        case 4:
                            dateTimeVwapStart = string.Empty;
                            dateVwapStart = string.Empty;
                            break;
                    }
                    // OI id, serial, transcode and source are filled only now, after oiSource has
                    // been read from the database row.
                    updatedDetails.OIB_ID = oiNumber;
                    updatedDetails.SerialNumber = serialNumber;
                    updatedDetails.CTcode = enumInternalTranscode;
                    updatedDetails.HandleInstruction = oiSource;
                    // The displayed status picks the case. A status matching none of these cases
                    // makes no grid or database change and falls through to flag = true.
                    switch (oiStatus)
                    {
                        // Transit uses several consecutive if blocks rather than one chain: accept
                        // or reject to market, then cancel or reject-cancel, then amend accepted,
                        // then amend or reassign rejections. Each block tests different transcode
                        // members, so one message enters at most one of them. The break after the
                        // amend-accepted block and the gate before the last block stop later
                        // blocks from running.
                        case "Transit":
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket_Quote)
                            {
                                // For a single instance the grid row is switched to Dealing and
                                // recoloured. Otherwise the trader queue update handles the row
                                // through updatedDetails.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Dealing";
                                    SetStatusColor(clRefID, "Dealing", string.Empty);
                                }
                                else
                                    UpdateStatusQTrader(updatedDetails, clRefID);
                                gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 1, auditTrialDetail);
                                // VwapStartDate always gets the date string, which is empty for
                                // VWAP types 3 and 4. VwapStart is written only when a start time
                                // was stamped, so the empty string is not handed to
                                // Convert.ToDateTime in this branch.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStartDate].Index].Text = dateVwapStart;
                                if (dateTimeVwapStart != string.Empty)
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStart].Index].Text = Convert.ToDateTime(dateTimeVwapStart).ToString("hh:mm:ss tt");
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Value = nseBaseVolume;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Value = bseBaseVolume;
                                // When SpreadIndicator is 1, the NSE entry is added with an ATP of
                                // 0.0 but still with the NSE base volume. The BSE entry always
                                // uses the BSE ATP and volume.
                                if (spreadIndicator != 1)
                                    AddtoVwapCollection(oiNumber, "NSE", nSEBASEATP, nseBaseVolume);
                                else
                                    AddtoVwapCollection(oiNumber, "NSE", 0.0, nseBaseVolume);
                                AddtoVwapCollection(oiNumber, "BSE", bseBaseATP, bseBaseVolume);
                                // The database row moves to Dealing with the VWAP start values,
                                // base volumes and ATPs, plus the order id, security id and price
                                // from the message.
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, dateVwapStart, dateTimeVwapStart, string.Empty, nseBaseVolume, nSEBASEATP, bseBaseVolume, bseBaseATP, clOrdId, securityId, responsePrice);
                            }
                            else if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket_Quote)
                            {
                                // A market rejection of a single-instance OI removes the grid row
                                // through the form's DeleteOIRow(oiNumber, clRefID). This is a
                                // different method from the blotter layer's DeleteOIRow(oiNumber,
                                // serialNumber) used on the database below.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                                    DeleteOIRow(oiNumber, clRefID);
                                else
                                    UpdateStatusQTrader(updatedDetails, clRefID);
                                // RejectResponseAccepted is shared state on gobjclsVariable. The
                                // Transit reject-amend path reads it and, when it is true, deletes
                                // the grid row and clears the flag again.
                                gobjclsVariable.RejectResponseAccepted = true;
                                // The reject request is built with isAccepted false and this OI's
                                // number and serial. It is raised through RejectRequestraised only
                                // after the switch.
                                rejectReq = new RejectReq()
                                {
                                    isAccepted = false,
                                    OINumber = oiNumber,
                                    SerialNumber = serialNumber
                                };
                                raiseRejectRequest = true;
                                gobjclsDbUpdate.TriggerForAuditTrial("Rejected", 1, auditTrialDetail);
                                // With a non-"0" omsId and OIRejectedMarket_Quote, the database
                                // row is deleted. With omsId "0" and OIRejectedMarket, it is also
                                // deleted. A non-"0" omsId with OIRejectedMarket, or "0" with the
                                // quote code, keeps the row and marks it Rejected with the
                                // response text.
                                if (omsId != "0" && enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket_Quote)
                                    gobjclsorderBlotter.DeleteOIRow(oiNumber, serialNumber);
                                else if (omsId == "0" && enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket)
                                    gobjclsorderBlotter.DeleteOIRow(oiNumber, serialNumber);
                                else
                                    gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Rejected", cTCode, responseText, clOrdId, responsePrice);
                            }
                            // This is a new if, not an else. The cancel block is still tested
                            // after the accept/reject block, and at most one of them matches
                            // because their transcodes differ.
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OICancelled || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OICancelled_Quote)
                            {
                                // For a single instance the row shows Cancelled and records the
                                // order id and the current time as VwapEnd. Outstanding is
                                // recomputed as order minus previous minus executed, e.g. 1000 -
                                // 200 - 300 = 500.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Cancelled";
                                    SetStatusColor(clRefID, "Cancelled", string.Empty);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OMSId].Index].Text = clOrdId;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapEnd].Index].Text = System.DateTime.Now.ToString("hh:mm:ss tt");
                                    orderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderQuantity].Index].Text);
                                    previousQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                                    executedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = orderQty - previousQty - executedQty;
                                }
                                else
                                    UpdateStatusQTrader(updatedDetails, clRefID);
                                // NSE and BSE volumes are read from the grid after any
                                // single-instance update. They are passed to UpdateOIResponse with
                                // the current time-of-day string as the cancel time.
                                nseVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[NSEVolume].Index].Text);
                                bseVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[BSEVolume].Index].Text);
                                // Sets the shared RejectResponseCancelled flag. Nothing in this
                                // method reads it back.
                                gobjclsVariable.RejectResponseCancelled = true;
                                rejectReq = new RejectReq()
                                {
                                    isAccepted = false,
                                    OINumber = oiNumber,
                                    SerialNumber = serialNumber
                                };
                                raiseRejectRequest = true;
                                gobjclsDbUpdate.TriggerForAuditTrial("Cancelled", 1, auditTrialDetail);
                                // dateTimeVwapStart is reused here to hold only a time, such as
                                // "02:15:30 PM", for the cancelled database update.
                                dateTimeVwapStart = System.DateTime.Now.ToString("hh:mm:ss tt");
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Cancelled", cTCode, responseText, dateTimeVwapStart, nseVolume, bseVolume);
                            }
                            else if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote)
                            {
                                // The single-instance path also requires the shared RejectResponse
                                // flag to be false. This method only ever sets that flag to false,
                                // so here it can be true only if it was already true on entry.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber) && !gobjclsVariable.RejectResponse)
                                {
                                    // The order id of the last Dealing row, when one exists,
                                    // replaces clOrdId before SetStatus recalculates the row's
                                    // status.
                                    table = gobjclsorderBlotter.GetLastDealingRow(oiNumber);
                                    if (table != null && table.Rows.Count > 0)
                                        clOrdId = (string)table.Rows[0][OMSId];
                                    SetStatus(oiNumber);
                                }
                                else
                                    UpdateStatusQTrader(updatedDetails, clRefID);
                                gobjclsDbUpdate.TriggerForAuditTrial("Rejected", 1, auditTrialDetail);
                                // A quote cancel rejection on a row with a non-"0" omsId deletes
                                // the database row. Every other combination updates it to
                                // Cancelled with the response text, an empty time and zero
                                // volumes.
                                if (omsId != "0" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote)
                                    gobjclsorderBlotter.DeleteOIRow(oiNumber, serialNumber);
                                else
                                    gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Cancelled", cTCode, responseText, string.Empty, 0.0, 0.0);
                                // This is the exact negation of the previous condition, so the
                                // follow-up check runs only when the database row was kept.
                                if (!(omsId != "0" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote))
                                {
                                    // The query checks whether the highest OIB_SL_NO for this OI
                                    // is still in AmendReq, ReassignReq or CancelReq.
                                    // Insert_Previous_DealingRow is called only when that latest
                                    // row is in none of these states. A null table also skips the
                                    // insert.
                                    query1 = "Select * from ORDER_INSTRUCTION where OIB_STATUS in ('AmendReq','ReassignReq','CancelReq') and OIB_INT_ORDINSTRUCT_ID= " + oiNumber.ToString() + " and OIB_SL_NO =(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString() + ")";
                                    table = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query1);
                                    if (table != null && table.Rows.Count == 0)
                                        gobjclsorderBlotter.Insert_Previous_DealingRow(oiNumber);
                                }
                            }
                            // For an amend accepted in Transit, the database row goes to Dealing
                            // first. The Dealing row for this serial is then read back so the grid
                            // shows the amended values.
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAmendAccepted || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAmendAccepted_Quote)
                            {
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, responseText);
                                gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 1, auditTrialDetail);
                                query1 = "SELECT OIB_CLORD_ID,OIB_INT_ORDINSTRUCT_ID,OIB_CLIENT_ID,OIB_SECURITY_ID,OIB_SYMBOL,OIB_SIDE, OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE,OIB_DEALING_INSTRUCTION,OIB_CARRY_FORWARD from ORDER_INSTRUCTION where OIB_STATUS='Dealing' and OIB_INT_ORDINSTRUCT_ID=" + oiNumber.ToString() + " and OIB_SL_NO = " + fixOIRespAckRej.SerialNumber.ToString();
                                table = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query1);
                                // A null query result leaves the switch at once, skipping the grid
                                // refresh, AlgoBoundOI and the status refresh. flag is still set
                                // to true.
                                if (table == null)
                                    break;
                                // The grid takes order id, quantity, limit price, dealing
                                // instruction and carry-forward from the database and clears
                                // VwapEnd. Outstanding and executed percentage are recomputed from
                                // the grid's executed and previous quantities.
                                if (table.Rows.Count > 0)
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OMSId].Index].Text = table.Rows[0][OMSId].ToString();
                                    orderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(table.Rows[0][OrderQuantity].ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderQuantity].Index].Value = orderQty;
                                    limitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(table.Rows[0][LimitPrice].ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[LimitPrice].Index].Value = limitPrice;
                                    executedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                                    previousQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = orderQty - executedQty - previousQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[DealingInstruction].Index].Text = table.Rows[0][DealingInstruction].ToString();
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapEnd].Index].Text = string.Empty;
                                    // Executed percentage counts previous and executed quantity
                                    // together. For example, order 1000, executed 300 and previous
                                    // 200 give (300 + 200) * 100 / 1000 = 50.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (executedQty + previousQty) * 100.0 / orderQty;
                                    // Lot figures divide by the security's lot size. With lot size
                                    // 50, order 1000, executed 300 and previous 200 give original
                                    // 20 lots, executed 6 lots and outstanding 10 lots. OrdLot
                                    // always receives the lot size itself.
                                    lotSize = gobjclsValidation.GetLotSize(securityId);
                                    executedLots = executedQty / lotSize;
                                    double originalLots = orderQty / lotSize;
                                    double outstandingLots = (orderQty - executedQty - previousQty) / lotSize;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrdLot].Index].Value = lotSize;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[CarryForward].Index].Text = table.Rows[0][CarryForward].ToString();
                                    // The three lot columns are written only for a lot size other
                                    // than 0 and 1. With either of those values they keep whatever
                                    // they showed before.
                                    if (lotSize != 0.0 && lotSize != 1.0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OutStandingLot].Index].Value = outstandingLots;
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedLot].Index].Value = executedLots;
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OriginalLot].Index].Value = originalLots;
                                    }
                                    // The numeric order type is shown as its name only when
                                    // OITypes contains it. Otherwise the column keeps its previous
                                    // text.
                                    if (clsConstantsEnums.OITypes.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToInt(table.Rows[0][OrderType].ToString())))
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderType].Index].Text = clsConstantsEnums.OITypes[clsBALCommon.gobjclsFunction.ConvertToInt(table.Rows[0][OrderType].ToString())];
                                    int algoBound;
                                    // AlgoBoundOI is called with true for this OI. Its out value
                                    // is not used further here.
                                    clsBALCommon.gobjclsAlgo.AlgoBoundOI(oiNumber, true, out algoBound);
                                }
                                // With a single instance SetStatus recomputes the row status;
                                // otherwise the trader queue is updated. Both paths break, so the
                                // amend-rejection block is never reached after an amend
                                // acceptance.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                                {
                                    SetStatus(oiNumber);
                                    break;
                                }
                                UpdateStatusQTrader(updatedDetails, clRefID);
                                break;
                            }
                            // This gate guards the last Transit block. Any transcode other than
                            // OIRejectedAmend, OIRejectedAmend_Quote and OIRejectedReassign_Quote
                            // leaves the case here, which is how accept, reject, cancel and
                            // reject-cancel messages finish.
                            if (enumInternalTranscode != clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend && enumInternalTranscode != clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote && enumInternalTranscode != clsConstantsEnums.EnumInternalTranscode.OIRejectedReassign_Quote)
                                break;
                            if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                            {
                                // When the shared RejectResponseAccepted flag is set, or
                                // CheckForRaceCondition returns true for the OI, the flag is
                                // cleared and the grid row is removed.
                                if (gobjclsVariable.RejectResponseAccepted || gobjclsorderBlotter.CheckForRaceCondition(oiNumber))
                                {
                                    gobjclsVariable.RejectResponseAccepted = false;
                                    DeleteOIRow(oiNumber, clRefID);
                                }
                                else if (gobjclsVariable.RejectResponseAccepted)
                                {
                                    gobjclsVariable.RejectResponseAccepted = false;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Cancelled";
                                    SetStatusColor(clRefID, "Cancelled", string.Empty);
                                }
                                else
                                {
                                    // Otherwise the status is recomputed from the snapshot taken
                                    // at the start. GetOIStatus gets Dealing with the order,
                                    // previous, NSE outstanding, BSE outstanding and executed
                                    // quantities. The result goes to the grid, the colour is set
                                    // as Dealing and D2 is blanked.
                                    oiStatus = gobjclsorderBlotter.GetOIStatus("Dealing", initialOrderQty, previousQty, nseOutQty, bseOutQty, executedQty, false);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = oiStatus;
                                    SetStatusColor(clRefID, "Dealing", string.Empty);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[D2].Index].Text = string.Empty;
                                }
                            }
                            else
                                UpdateStatusQTrader(updatedDetails, clRefID);
                            // The audit entry and database update below run for both single- and
                            // multi-instance rows.
                            gobjclsDbUpdate.TriggerForAuditTrial("Rejected", 1, auditTrialDetail);
                            // A quote amend rejection on a row with a non-"0" omsId deletes the
                            // database row. All other cases mark it Rejected with the response
                            // text and zero volumes.
                            if (omsId != "0" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote)
                                gobjclsorderBlotter.DeleteOIRow(oiNumber, serialNumber);
                            else
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Rejected", cTCode, responseText, string.Empty, 0.0, 0.0);
                            // This is the exact negation of the previous condition, so the
                            // pending-request check and possible Insert_Previous_DealingRow run
                            // only when the row was kept.
                            if (omsId == "0" || enumInternalTranscode != clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote)
                            {
                                query1 = "Select * from ORDER_INSTRUCTION where OIB_STATUS in ('AmendReq','ReassignReq','CancelReq') and OIB_INT_ORDINSTRUCT_ID= " + oiNumber.ToString() + " and OIB_SL_NO =(select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + oiNumber.ToString() + ")";
                                table = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query1);
                                if (table != null && table.Rows.Count == 0)
                                    gobjclsorderBlotter.Insert_Previous_DealingRow(oiNumber);
                            }
                            // The final status refresh repeats the RejectResponse guard used in
                            // the reject-cancel path. Either way the case ends here.
                            if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber) && !gobjclsVariable.RejectResponse)
                            {
                                SetStatus(oiNumber);
                                break;
                            }
                            UpdateStatusQTrader(updatedDetails, clRefID);
                            break;
                        case "Assigned":
                            // Assigned rows are handled only for user type H. Any other user gets
                            // an exception log entry and a false return before any audit or
                            // database work for this message.
                            if (clsVariables.gstrUserType != 'H'.ToString())
                            {
                                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "An OIAck has come but a problem has occurred...with tcode", "Dbupdate");
                                return false;
                            }
                            // For accepted to market from Assigned, the order is: audit, series
                            // check, database update to Dealing, then the grid status and VWAP
                            // columns.
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket_Quote)
                            {
                                gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 1, auditTrialDetail);
                                // Only for segment 'E' is the message's security id compared with
                                // the grid's token column. A difference calls
                                // UpdateBlotterAndOIForChangeSeries with the old and new names.
                                if (fixOIRespAckRej.IntRespHeader.Segment == 'E')
                                {
                                    newSecurityName = gobjclsFunction.getString(fixOIRespAckRej.SecurityId);
                                    if (newSecurityName != securityName)
                                        UpdateBlotterAndOIForChangeSeries(securityName, newSecurityName, oiNumber);
                                }
                                // Unlike the Transit accept path, this branch writes OMSId from
                                // the message. It also always passes the NSE ATP to the VWAP
                                // collection, even when SpreadIndicator is 1.
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, dateVwapStart, dateTimeVwapStart, string.Empty, nseBaseVolume, nSEBASEATP, bseBaseVolume, bseBaseATP, clOrdId, securityId, responsePrice);
                                // This branch uses the IsMulInstofOIPresent overload with a second
                                // argument of true. For multiple instances it updates the
                                // sales-trader queue rather than the trader queue.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber, true))
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Dealing";
                                    SetStatusColor(clRefID, "Dealing", string.Empty);
                                }
                                else
                                    UpdateStatusQSalesTrader(updatedDetails, clRefID);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OMSId].Index].Text = clOrdId;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStartDate].Index].Text = dateVwapStart;
                                if (dateTimeVwapStart != string.Empty)
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStart].Index].Text = Convert.ToDateTime(dateTimeVwapStart).ToString("hh:mm:ss tt");
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Value = nseBaseVolume;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Value = bseBaseVolume;
                                AddtoVwapCollection(oiNumber, "NSE", nSEBASEATP, nseBaseVolume);
                                AddtoVwapCollection(oiNumber, "BSE", bseBaseATP, bseBaseVolume);
                                break;
                            }
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket_Quote)
                            {
                                // For sources other than "3", the rejected instruction is cloned.
                                // The first row for this OI and serial is copied and given serial
                                // max + 1 (a maximum of 4 gives 5). D2 and dealer are reset to 0
                                // in both the new row and updatedDetails, and the grid dealer
                                // shows "0".
                                if (oiSource != "3")
                                {
                                    table = gobjclsorderBlotter.GetOIRow(oiNumber, serialNumber);
                                    if (table != null)
                                    {
                                        dataRow = table.NewRow();
                                        dataRow.ItemArray = table.Rows[0].ItemArray;
                                        int maxOiSerialNumber = gobjclsorderBlotter.GetMaxOISerialNumber(oiNumber);
                                        dataRow["OIB_SL_NO"] = maxOiSerialNumber + 1;
                                        dataRow[D2] = 0;
                                        dataRow[DealerId] = 0;
                                        updatedDetails.DealerId = updatedDetails.D2 = 0;
                                        gobjclsorderBlotter.InsertOI(dataRow);
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[DealerId].Index].Text = "0";
                                    }
                                }
                                else
                                {
                                    // Source "3" rows go through FixOI_REJ_Update instead, and the
                                    // grid dealer cell shows the logged-in user's id.
                                    gobjclsorderBlotter.FixOI_REJ_Update(oiNumber, serialNumber);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[DealerId].Index].Text = gobjclsVariable.LoginID;
                                }
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber, true))
                                {
                                    // A single instance goes back to Assigned on the grid;
                                    // multiple instances update the sales-trader queue.
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Assigned";
                                    SetStatusColor(clRefID, "Assigned", string.Empty);
                                }
                                else
                                    UpdateStatusQSalesTrader(updatedDetails, clRefID);
                                // Only the quote rejection builds a warning. The security text is
                                // the symbol for EQUITY rows. It is symbol, expiry, strike and
                                // option type when SpreadIndicator is 0, and the same with the
                                // combined expiry date otherwise.
                                if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedMarket_Quote)
                                {
                                    // The query result replaces oiRow. Nothing after the switch
                                    // reads oiRow again.
                                    query1 = "SELECT OIB_SYMBOL,OIB_STATUS,OIB_SECURITY_ID,OIB_EXPDATE,OIB_STRIKE_PRICE,OIB_OPTION_TYPE,OIB_INSTRUMENT,OIB_COMB_EXPDATE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + fixOIRespAckRej.InternalOINumber.ToString() + " and OIB_SL_NO=" + fixOIRespAckRej.SerialNumber.ToString();
                                    oiRow = clsBALCommon.gobjclsFunction.ExecuteReader(query1);
                                    if (oiRow != null && oiRow.Rows.Count > 0)
                                    {
                                        if (oiRow.Rows[0][Instrument].ToString() == "EQUITY")
                                            securityId = oiRow.Rows[0][SecurityName].ToString();
                                        else if (fixOIRespAckRej.SpreadIndicator == 0)
                                            securityId = oiRow.Rows[0][SecurityName].ToString() + " " + oiRow.Rows[0][ExpiryDate].ToString() + " " + oiRow.Rows[0][StrikePrice].ToString() + " " + oiRow.Rows[0][OptionType].ToString();
                                        else
                                            securityId = oiRow.Rows[0][SecurityName].ToString() + " " + oiRow.Rows[0][COMB_EXPDATE].ToString() + " " + oiRow.Rows[0][StrikePrice].ToString() + " " + oiRow.Rows[0][OptionType].ToString();
                                        oiStatus = oiRow.Rows[0]["OIB_STATUS"].ToString();
                                        // The warning reads "<status> for OMSId : <order id>
                                        // <security> has been rejected". The status is taken from
                                        // the database row just read, not from the grid.
                                        rejectWarning = oiStatus + " for OMSId : " + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId) + " " + securityId + " has been rejected";
                                        showRejectWarning = true;
                                    }
                                }
                                // The Rejected database update runs only for sources other than
                                // "3". For the quote code it receives securityId after it may have
                                // been replaced by the descriptive text built above.
                                if (oiSource != "3")
                                    gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Rejected", cTCode, dateVwapStart, dateTimeVwapStart, string.Empty, nseBaseVolume, nSEBASEATP, bseBaseVolume, bseBaseATP, clOrdId, securityId, responsePrice);
                                gobjclsDbUpdate.TriggerForAuditTrial("Rejected", 1, auditTrialDetail);
                                break;
                            }
                            // Any other transcode for an Assigned row leaves everything unchanged.
                            break;
                        case "AmendReq":
                        case "ReassignReq":
                            // AmendReq and ReassignReq rows share one body and the same user-type
                            // H gate as Assigned.
                            if (clsVariables.gstrUserType != 'H'.ToString())
                            {
                                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "An OIAck has come but a problem has occurred...with tcode", "Dbupdate");
                                return false;
                            }
                            // An amend accepted while an amend or reassign is pending gets the
                            // same grid refresh as the Transit amend path. The differences: the
                            // database update passes an empty time and zero volumes, AlgoBoundOI
                            // is not called, and a null query skips only the grid refresh instead
                            // of leaving the switch.
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAmendAccepted || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAmendAccepted_Quote)
                            {
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, responseText, string.Empty, 0.0, 0.0);
                                gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 1, auditTrialDetail);
                                query1 = "SELECT OIB_CLORD_ID,OIB_INT_ORDINSTRUCT_ID,OIB_CLIENT_ID,OIB_SECURITY_ID,OIB_SYMBOL,OIB_SIDE, OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE,OIB_DEALING_INSTRUCTION,OIB_CARRY_FORWARD from ORDER_INSTRUCTION where OIB_STATUS='Dealing' and OIB_INT_ORDINSTRUCT_ID=" + oiNumber.ToString() + " and OIB_SL_NO = " + fixOIRespAckRej.SerialNumber.ToString();
                                table = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query1);
                                if (table != null && table.Rows.Count > 0)
                                {
                                    orderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(table.Rows[0][OrderQuantity].ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderQuantity].Index].Value = orderQty;
                                    limitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(table.Rows[0][LimitPrice].ToString());
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[LimitPrice].Index].Value = limitPrice;
                                    executedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                                    previousQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = orderQty - executedQty - previousQty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[DealingInstruction].Index].Text = table.Rows[0][DealingInstruction].ToString();
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapEnd].Index].Text = string.Empty;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (executedQty + previousQty) * 100.0 / orderQty;
                                    lotSize = gobjclsValidation.GetLotSize(securityId);
                                    executedLots = executedQty / lotSize;
                                    double originalLots = orderQty / lotSize;
                                    double outstandingLots = (orderQty - executedQty - previousQty) / lotSize;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrdLot].Index].Value = lotSize;
                                    if (lotSize != 0.0 && lotSize != 1.0)
                                    {
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OutStandingLot].Index].Value = outstandingLots;
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedLot].Index].Value = executedLots;
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OriginalLot].Index].Value = originalLots;
                                    }
                                    if (clsConstantsEnums.OITypes.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToInt(table.Rows[0][OrderType].ToString())))
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderType].Index].Text = clsConstantsEnums.OITypes[clsBALCommon.gobjclsFunction.ConvertToInt(table.Rows[0][OrderType].ToString())];
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[CarryForward].Index].Text = table.Rows[0][CarryForward].ToString();
                                }
                                // The status refresh uses the overload with true and, for multiple
                                // instances, the sales-trader queue.
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber, true))
                                    SetStatus(oiNumber);
                                else
                                    UpdateStatusQSalesTrader(updatedDetails, clRefID);
                            }
                            else if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedReassign_Quote)
                            {
                                // Quote rejections of an amend or a reassign build the same
                                // warning text as the Assigned path.
                                if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedReassign_Quote)
                                {
                                    query1 = "SELECT OIB_SYMBOL,OIB_STATUS,OIB_SECURITY_ID,OIB_EXPDATE,OIB_STRIKE_PRICE,OIB_OPTION_TYPE,OIB_INSTRUMENT,OIB_COMB_EXPDATE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + fixOIRespAckRej.InternalOINumber.ToString() + " and OIB_SL_NO=" + fixOIRespAckRej.SerialNumber.ToString();
                                    oiRow = clsBALCommon.gobjclsFunction.ExecuteReader(query1);
                                    if (oiRow != null && oiRow.Rows.Count > 0)
                                    {
                                        if (oiRow.Rows[0][Instrument].ToString() == "EQUITY")
                                            securityId = oiRow.Rows[0][SecurityName].ToString();
                                        else if (fixOIRespAckRej.SpreadIndicator == 0)
                                            securityId = oiRow.Rows[0][SecurityName].ToString() + " " + oiRow.Rows[0][ExpiryDate].ToString() + " " + oiRow.Rows[0][StrikePrice].ToString() + " " + oiRow.Rows[0][OptionType].ToString();
                                        else
                                            securityId = oiRow.Rows[0][SecurityName].ToString() + " " + oiRow.Rows[0][COMB_EXPDATE].ToString() + " " + oiRow.Rows[0][StrikePrice].ToString() + " " + oiRow.Rows[0][OptionType].ToString();
                                        oiStatus = oiRow.Rows[0]["OIB_STATUS"].ToString();
                                        rejectWarning = oiStatus + " for OMSId : " + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId) + " " + securityId + " has been rejected";
                                        showRejectWarning = true;
                                    }
                                }
                                // Source "3" with OIRejectedAmend_Quote goes through
                                // FixOI_REJ_Update. Every other combination, including
                                // OIRejectedReassign_Quote from source "3", is marked Rejected
                                // through UpdateOIResponse.
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote))
                                    gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Rejected", cTCode, responseText, string.Empty, 0.0, 0.0);
                                else
                                    gobjclsorderBlotter.FixOI_REJ_Update(oiNumber, serialNumber);
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote))
                                {
                                    // This statement then rewrites the same row to Rejected with
                                    // the message's order id, account, currency, price, time in
                                    // force, text and transcode. Single quotes are doubled in the
                                    // text values, while in the dealing instruction they become
                                    // spaces after trimming. Where ?. yields null, concatenation
                                    // inserts an empty value.
                                    query1 = "Update ORDER_INSTRUCTION set OIB_STATUS='Rejected',OIB_CLORD_ID= '" + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId)?.Replace("'", "''") + "', OIB_CLIENT_ID= '" + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.AccountID)?.Replace("'", "''") + "',OIB_CURRENCY = '" + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Currency)?.Replace("'", "''") + "', OIB_PRICE = '" + fixOIRespAckRej.Price.ToString() + "', OIB_TIMEINFORCE = '" + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.TimeInForce)?.Replace("'", "''") + "',OIB_DEALING_INSTRUCTION= '" + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text).Trim().Replace("'", " ") + "', OIB_TRANSCODE= " + fixOIRespAckRej.CTCode.ToString() + " where OIB_INT_ORDINSTRUCT_ID= " + fixOIRespAckRej.InternalOINumber.ToString() + " and OIB_SL_NO= " + fixOIRespAckRej.SerialNumber.ToString();
                                    gobjclsFunction.ExecuteReader(query1);
                                }
                                else
                                {
                                    // In the source "3" quote amend case, the row only gets the
                                    // logged-in user's id as OIB_DEALER_ID.
                                    query1 = "Update ORDER_INSTRUCTION set OIB_DEALER_ID =" + gobjclsVariable.LoginID + " where OIB_INT_ORDINSTRUCT_ID= " + fixOIRespAckRej.InternalOINumber.ToString() + " and OIB_SL_NO= " + fixOIRespAckRej.SerialNumber.ToString();
                                    gobjclsFunction.ExecuteReader(query1);
                                }
                                gobjclsDbUpdate.TriggerForAuditTrial("Rejected", 1, auditTrialDetail);
                                // When IsOIPresent returns false for the OI, the last Dealing row
                                // is cloned with serial max + 1 and the grid's D2 cell is cleared.
                                // The source "3" quote amend case skips this.
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote) && !gobjclsorderBlotter.IsOIPresent(oiNumber))
                                {
                                    table = gobjclsorderBlotter.GetLastDealingRow(oiNumber);
                                    if (table != null && table.Rows.Count > 0)
                                    {
                                        dataRow = table.NewRow();
                                        dataRow.ItemArray = table.Rows[0].ItemArray;
                                        int maxOiSerialNumber = gobjclsorderBlotter.GetMaxOISerialNumber(oiNumber);
                                        dataRow["OIB_SL_NO"] = maxOiSerialNumber + 1;
                                        gobjclsorderBlotter.InsertOI(dataRow);
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[D2].Index].Text = string.Empty;
                                    }
                                }
                                bool isMultipleInstance;
                                // The multi-instance test uses the serial-number overload, except
                                // in the source "3" quote amend case, which uses the OI-only
                                // overload.
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedAmend_Quote))
                                    isMultipleInstance = gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber, serialNumber);
                                else
                                    isMultipleInstance = gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber);
                                if (!isMultipleInstance)
                                    SetStatus(oiNumber);
                                else
                                    UpdateStatusQSalesTrader(updatedDetails, clRefID);
                            }
                            else if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket_Quote)
                            {
                                // Accepted to market while an amend or reassign is pending follows
                                // the Transit accept flow. That includes the segment E series
                                // check and the zero NSE ATP for spread orders, with the trader
                                // queue used for multiple instances.
                                if (fixOIRespAckRej.IntRespHeader.Segment == 'E')
                                {
                                    newSecurityName = gobjclsFunction.getString(fixOIRespAckRej.SecurityId);
                                    if (newSecurityName != securityName)
                                        UpdateBlotterAndOIForChangeSeries(securityName, newSecurityName, oiNumber);
                                }
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, dateVwapStart, dateTimeVwapStart, string.Empty, nseBaseVolume, nSEBASEATP, bseBaseVolume, bseBaseATP, clOrdId, securityId, responsePrice);
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Dealing";
                                    SetStatusColor(clRefID, "Dealing", string.Empty);
                                }
                                else
                                    UpdateStatusQTrader(updatedDetails, clRefID);
                                gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 1, auditTrialDetail);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStartDate].Index].Text = dateVwapStart;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStart].Index].Text = System.Convert.ToDateTime(dateTimeVwapStart).ToString("hh:mm:ss tt");
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Value = nseBaseVolume;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Value = bseBaseVolume;
                                if (spreadIndicator != 1)
                                    AddtoVwapCollection(oiNumber, "NSE", nSEBASEATP, nseBaseVolume);
                                else
                                    AddtoVwapCollection(oiNumber, "NSE", 0.0, nseBaseVolume);
                                AddtoVwapCollection(oiNumber, "BSE", bseBaseATP, bseBaseVolume);
                            }
                            break;
                        case "CancelReq":
                            // CancelReq rows use the same user-type H gate as the other
                            // pending-request statuses.
                            if (clsVariables.gstrUserType != 'H'.ToString())
                            {
                                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "An OIAck has come but a problem has occurred...with tcode", "Dbupdate");
                                return false;
                            }
                            // For a cancel confirmed while a cancel is pending, a true result from
                            // IsMulInstofOIPresent(oiNumber, true) marks the grid row Cancelled.
                            // In that case outstanding is recomputed, the order id and end time
                            // are written, and a false result updates the sales-trader queue.
                            if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OICancelled || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OICancelled_Quote)
                            {
                                if (gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber, true))
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Cancelled";
                                    SetStatusColor(clRefID, "Cancelled", string.Empty);
                                    orderQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OrderQuantity].Index].Text);
                                    limitPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[LimitPrice].Index].Text);
                                    previousQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                                    executedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = (orderQty - previousQty - executedQty);
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[OMSId].Index].Text = clOrdId;
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapEnd].Index].Text = System.DateTime.Now.ToString("hh:mm:ss tt");
                                }
                                else
                                    UpdateStatusQSalesTrader(updatedDetails, clRefID);
                                // The database update passes Dealing as the status, with the
                                // response text, current time of day and zero volumes, while the
                                // audit entry is recorded as Cancelled.
                                dateTimeVwapStart = System.DateTime.Now.ToString("hh:mm:ss tt");
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, responseText, dateTimeVwapStart, 0.0, 0.0);
                                gobjclsDbUpdate.TriggerForAuditTrial("Cancelled", 1, auditTrialDetail);
                            }
                            else if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote)
                            {
                                // Only the quote cancel rejection builds the warning, with the
                                // same security text rules as the other reject paths.
                                if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote)
                                {
                                    query1 = "SELECT OIB_SYMBOL,OIB_STATUS,OIB_SECURITY_ID,OIB_EXPDATE,OIB_STRIKE_PRICE,OIB_OPTION_TYPE,OIB_INSTRUMENT,OIB_COMB_EXPDATE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID=" + fixOIRespAckRej.InternalOINumber.ToString() + " and OIB_SL_NO=" + fixOIRespAckRej.SerialNumber.ToString();
                                    oiRow = clsBALCommon.gobjclsFunction.ExecuteReader(query1);
                                    if (oiRow != null && oiRow.Rows.Count > 0)
                                    {
                                        if (oiRow.Rows[0][Instrument].ToString() == "EQUITY")
                                            securityId = oiRow.Rows[0][SecurityName].ToString();
                                        else if (fixOIRespAckRej.SpreadIndicator == 0)
                                            securityId = oiRow.Rows[0][SecurityName].ToString() + " " + oiRow.Rows[0][ExpiryDate].ToString() + " " + oiRow.Rows[0][StrikePrice].ToString() + " " + oiRow.Rows[0][OptionType].ToString();
                                        else
                                            securityId = oiRow.Rows[0][SecurityName].ToString() + " " + oiRow.Rows[0][COMB_EXPDATE].ToString() + " " + oiRow.Rows[0][StrikePrice].ToString() + " " + oiRow.Rows[0][OptionType].ToString();
                                        oiStatus = oiRow.Rows[0]["OIB_STATUS"].ToString();
                                        rejectWarning = oiStatus + " for OMSId : " + clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.ClOrdId) + " " + securityId + " has been rejected";
                                        showRejectWarning = true;
                                    }
                                }
                                // Source "3" with OIRejectedCancel_Quote goes through
                                // FixOI_REJ_Update. Otherwise the database row is marked Rejected
                                // with the response text.
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote))
                                    gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Rejected", cTCode, responseText, string.Empty, 0.0, 0.0);
                                else
                                    gobjclsorderBlotter.FixOI_REJ_Update(oiNumber, serialNumber);
                                gobjclsDbUpdate.TriggerForAuditTrial("Rejected", 1, auditTrialDetail);
                                // Outside that case, the last Dealing row is cloned with serial
                                // max + 1, e.g. a maximum of 7 gives 8. Unlike the amend-rejection
                                // path, there is no IsOIPresent check first.
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote))
                                {
                                    table = gobjclsorderBlotter.GetLastDealingRow(oiNumber);
                                    if (table != null)
                                    {
                                        dataRow = table.NewRow();
                                        dataRow.ItemArray = table.Rows[0].ItemArray;
                                        int maxOiSerialNumber = gobjclsorderBlotter.GetMaxOISerialNumber(oiNumber);
                                        dataRow["OIB_SL_NO"] = maxOiSerialNumber + 1;
                                        gobjclsorderBlotter.InsertOI(dataRow);
                                    }
                                }
                                bool isMultipleInstance;
                                if (!(oiSource == "3" & enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIRejectedCancel_Quote))
                                    isMultipleInstance = gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber, serialNumber);
                                else
                                    isMultipleInstance = gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber);
                                if (!isMultipleInstance)
                                    SetStatus(oiNumber);
                                else
                                    UpdateStatusQSalesTrader(updatedDetails, clRefID);
                            }
                            else if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket || enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket_Quote)
                            {
                                // Accepted to market while a cancel is pending is handled the same
                                // way as the matching AmendReq/ReassignReq branch.
                                if (fixOIRespAckRej.IntRespHeader.Segment == 'E')
                                {
                                    newSecurityName = gobjclsFunction.getString(fixOIRespAckRej.SecurityId);
                                    if (newSecurityName != securityName)
                                        UpdateBlotterAndOIForChangeSeries(securityName, newSecurityName, oiNumber);
                                }
                                gobjclsorderBlotter.UpdateOIResponse(oiNumber, serialNumber, "Dealing", cTCode, dateVwapStart, dateTimeVwapStart, string.Empty, nseBaseVolume, nSEBASEATP, bseBaseVolume, bseBaseATP, clOrdId, securityId, responsePrice);
                                if (!gobjclsorderBlotter.IsMulInstofOIPresent(oiNumber))
                                {
                                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Dealing";
                                    SetStatusColor(clRefID, "Dealing", string.Empty);
                                }
                                else
                                    UpdateStatusQTrader(updatedDetails, clRefID);
                                gobjclsDbUpdate.TriggerForAuditTrial("Dealing", 1, auditTrialDetail);
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStartDate].Index].Text = dateVwapStart;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[VwapStart].Index].Text = System.Convert.ToDateTime(dateTimeVwapStart).ToString("hh:mm:ss tt");
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Value = nseBaseVolume;
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Value = bseBaseVolume;
                                if (spreadIndicator != 1)
                                    AddtoVwapCollection(oiNumber, "NSE", nSEBASEATP, nseBaseVolume);
                                else
                                    AddtoVwapCollection(oiNumber, "NSE", 0.0, nseBaseVolume);
                                AddtoVwapCollection(oiNumber, "BSE", bseBaseATP, bseBaseVolume);
                            }
                            break;
                    }
                    // Reached after every case that ends with break, and for statuses with no
                    // case. The early returns in the user-type gates skip it.
                    flag = true;
                }
                // Only the non-quote OIAcceptedToMarket code refreshes the algo status, and only
                // when the row's fixAlgoOI cell has text. This runs for any displayed status, not
                // just inside the accept branches.
                if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.OIAcceptedToMarket && fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[clRefID].Index), fpMainSheet.Columns[fixAlgoOI].Index].Text.ToString() != string.Empty)
                    UpdateAlgoStatusOnBlotter(oiNumber, false, 0);
                // At most one warning is shown per message, after every grid and database update.
                // The local fields are then reset.
                if (showRejectWarning)
                {
                    gobjclsFunction.MessageBoxShow(rejectWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    showRejectWarning = false;
                    rejectWarning = string.Empty;
                }
                // RejectResponse is cleared whenever the try block finishes, so a true value can
                // only affect the message being processed.
                clsBALCommon.gobjclsVariable.RejectResponse = false;
                // The reject request, built only in the Transit market-reject or cancel blocks, is
                // raised last.
                if (raiseRejectRequest)
                    RejectRequestraised(rejectReq);
            }
            catch (Exception ex)
            {
                // Exceptions, including parse failures on grid text, are logged under the method
                // name. The current flag value is then returned.
                gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION_LOG, "updateOIAckResponse", "updateOIAckResponse", ex);
            }
            return flag;
        }
    }
}

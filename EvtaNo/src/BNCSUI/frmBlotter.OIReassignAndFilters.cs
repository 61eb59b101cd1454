/*
 * Handles the blotter grid's side of order-instruction (OI) events. It processes reassign
 * acknowledgements, re-derives a row's status after slicing, filters rows, refreshes after
 * downloads or order updates, reads sliced quantities, checks whether the active row belongs to
 * the logged-in dealer, and saves the grid's column layout. Most methods share tag2tagMap, which
 * maps an OI number to the string key of its row in fpMainSheet. They turn that key into a model
 * row and then into a view row with GetViewRowFromModelRow before reading or writing cells.
 * FilterOIBlotterRows rebuilds hiddenRowsList, and the reassign path writes the database, the grid
 * and an audit record in that order.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FIX_OI_RESP_ACK_REJ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_RESP_ACK_REJ;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter
    {
        #region "Reassign - Ack Processing"
        /// <summary>
        /// Takes a reassign ack, computes the status the row would move to from its grid
        /// quantities, then branches on the row's current grid status: "Transit" and "ReassignReq"
        /// update the database and grid, and any other status changes nothing there. After the
        /// switch it writes an audit record and refreshes the history table, unless a branch
        /// returned early. Exceptions are logged and swallowed, so database updates already made
        /// before a failure stay in place.
        /// </summary>
        public void OIREASSGNConfResp(FIX_OI_RESP_ACK_REJ fixOIRespObj)
        {
            FIX_OI_RESP_ACK_REJ fixOIRespAckRejObj = new FIX_OI_RESP_ACK_REJ();
            string qryUpdateOI = string.Empty;
            DataTable dtOIDetails;
            string vstrCtClOrdId = string.Empty;
            string vstrDealerId = string.Empty;
            string venumVWAPtype = string.Empty;
            string status = string.Empty;
            string Errormsg = string.Empty;
            long dealerID = 0;
            double buyqty;
            double execqty;
            double olddoneqty;
            string macthedOrderCount = string.Empty;
            string vstrSource = string.Empty;
            string vstrUpdatedStatus = string.Empty;
            string vstrViewrow = string.Empty;
            AuditTrialDetail objAuditTrialDetail = new AuditTrialDetail();

            try
            {
                // From here on every read uses the caller's object, and the instance created in
                // the declaration is discarded.
                fixOIRespAckRejObj = fixOIRespObj;

                // An OI with no grid row is ignored entirely: no database update, no audit entry
                // and no history refresh.
                if (!tag2tagMap.ContainsKey(fixOIRespAckRejObj.InternalOINumber))
                {
                    return;
                }

                vstrViewrow = tag2tagMap[fixOIRespAckRejObj.InternalOINumber];

                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[ExchangeId].Index].Text != string.Empty)
                {
                    string exchangeId = fpMainSheet.Cells[
                                    fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                    fpMainSheet.Columns[ExchangeId].Index].Value.ToString();
                }

                //Checking the reassigned quantity grater or lesser, while the quantity grater it should be in ReAssign Req because we need to confirm the source user assign or not
                //While the reassign quatity is lesser means these record should be in Assigned status.
                buyqty = double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[OrderQuantity].Index].Text);
                // double.Parse on cell text throws on an empty or non-numeric cell; the outer
                // catch then logs it, and nothing is written for this ack.
                execqty = double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                olddoneqty = double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                // The argument order is order quantity, previous quantity, NSE outstanding, BSE
                // outstanding, executed, and "not sliced". The result becomes the new grid status
                // in the ReassignReq branch and the audit record's status in every branch.
                vstrUpdatedStatus = clsBALCommon.gobjclsorderBlotter.GetOIStatus("Dealing", buyqty, olddoneqty,
                    double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[NSEOutQty].Index].Text),
                    double.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[BSEOutQty].Index].Text), execqty, false);

                // The branch is chosen from the grid's current Status cell, not from the database
                // row.
                switch (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[Status].Index].Value.ToString())
                {
                    case "Transit":
                        {
                            // Only the one leg matching both the OI number and the serial number
                            // is marked 'Reassgnsuc'. The current short time goes into OIB_VWAPST,
                            // and the same string is put into the grid's VwapStart cell so the two
                            // match.
                            qryUpdateOI = "Update ORDER_INSTRUCTION set OIB_STATUS='Reassgnsuc', OIB_TRANSCODE= " + fixOIRespAckRejObj.CTCode.ToString() + ",OIB_VWAPST = '" + System.DateTime.Now.ToShortTimeString() + "'  where OIB_INT_ORDINSTRUCT_ID= " + fixOIRespAckRejObj.InternalOINumber.ToString() + " and OIB_SL_NO= " + fixOIRespAckRejObj.SerialNumber.ToString();
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[VwapStart].Index].Value = System.DateTime.Now.ToShortTimeString();
                            // The instrument is captured before the row can be deleted below,
                            // because DeleteD1OrdersForD2Reassign needs it afterwards.
                            vstrCtClOrdId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[Instrument].Index].Value.ToString();
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qryUpdateOI);

                            // Counts the legs of this OI, across all serial numbers, that are
                            // still in a pending request or Assigned state; the count decides
                            // whether the whole OI has settled.
                            qryUpdateOI = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + fixOIRespAckRejObj.InternalOINumber.ToString();
                            dtOIDetails = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qryUpdateOI);
                            if (dtOIDetails != null && dtOIDetails.Rows.Count > 0)
                            {
                                // A count of "0" means nothing is pending. The row is shown as
                                // Dealing, and then its D1 grid row and D1 orders are removed.
                                if (dtOIDetails.Rows[0][0].ToString() == "0")
                                {
                                    fpMainSheet.Cells[
                                    fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                   fpMainSheet.Columns[Status].Index].Value =
                                   "Dealing";
                                    // The map is checked again before its key is re-read and
                                    // passed to DeleteOIRow together with the OI number.
                                    if (tag2tagMap.ContainsKey(fixOIRespAckRejObj.InternalOINumber))
                                    {
                                        vstrViewrow = tag2tagMap[fixOIRespAckRejObj.InternalOINumber];
                                        //To DELETE THE REASSIGN D1 LINE WHEN THE REASSIGN HAS BEEN DEALED BY THE RECEIVER
                                        DeleteOIRow(fixOIRespAckRejObj.InternalOINumber, vstrViewrow);
                                        clsBALCommon.gobjclsorderBlotter.DeleteD1OrdersForD2Reassign(fixOIRespAckRejObj.InternalOINumber.ToString(), vstrCtClOrdId);
                                    }
                                }
                                else
                                {
                                    // Some legs are still pending, so the row's status is handed
                                    // to UpdateStatusQTrader with the CT code, the OI number and
                                    // the row's Source text as the handle instruction.
                                    vstrViewrow = tag2tagMap[fixOIRespAckRejObj.InternalOINumber];
                                    BlotterUpdatedDetails objBlotterUpdatedDetails = new BlotterUpdatedDetails();
                                    objBlotterUpdatedDetails.CTcode = (clsConstantsEnums.EnumInternalTranscode)fixOIRespAckRejObj.CTCode;
                                    objBlotterUpdatedDetails.OIB_ID = fixOIRespAckRejObj.InternalOINumber;
                                    objBlotterUpdatedDetails.HandleInstruction = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[Source].Index].Text;
                                    UpdateStatusQTrader(objBlotterUpdatedDetails, vstrViewrow);
                                }
                            }
                            break;
                        }
                    case "ReassignReq":
                        {
                            // Only user type "H" may complete this path; any other type gets a
                            // message and returns, which also skips the audit record and the
                            // history refresh.
                            if (clsVariables.gstrUserType != "H")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("An Reassign acknowledge has come but a problem has occurred... for OI no:" + fixOIRespAckRejObj.InternalOINumber.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            //Same user to sales trader reassign must auto dealt as like we do for sales trader to sales trader
                            venumVWAPtype = fpMainSheet.Cells[
                                fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                fpMainSheet.Columns[VwapType].Index].Value.ToString();

                            // The D2 cell must hold a number; an empty cell makes long.Parse
                            // throw, and the ack is only logged.
                            dealerID = long.Parse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                fpMainSheet.Columns[D2].Index].Value.ToString());

                            vstrSource = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                fpMainSheet.Columns[Source].Index].Value.ToString();

                            // When the logged-in user is the D2 dealer and the source is not "3",
                            // the source becomes "9". Example: login "1045", D2 1045, source "1"
                            // gives "9", while source "3" stays "3". The inner user-type test
                            // always passes here, because other types already returned.
                            if (clsBALCommon.gobjclsVariable.LoginID == dealerID.ToString())
                            {
                                if (clsVariables.gstrUserType == "H" && vstrSource != "3")
                                {
                                    vstrSource = "9";    // reassign done type.
                                }
                            }

                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[Source].Index].Value = vstrSource;
                            // char.Parse needs exactly one character, so the source must be a
                            // single-character code to look up its display text in
                            // clsConstantsEnums.Source; otherwise a FormatException ends in the
                            // catch.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[SourceText].Index].Value =
                                clsConstantsEnums.Source[char.Parse(vstrSource)];

                            // The SQL moves this leg to Dealing and copies OIB_D2 into
                            // OIB_DEALER_ID itself, so the grid's dealer is not used for the
                            // database value.
                            qryUpdateOI = "Update ORDER_INSTRUCTION set OIB_STATUS='Dealing',OIB_DEALER_ID =OIB_D2, OIB_TRANSCODE= " + fixOIRespAckRejObj.CTCode.ToString() + ", OIB_SOURCE_FLAG='" + vstrSource + "' where OIB_INT_ORDINSTRUCT_ID= " + fixOIRespAckRejObj.InternalOINumber.ToString() + " and OIB_SL_NO= " + fixOIRespAckRejObj.SerialNumber.ToString();
                            clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qryUpdateOI);

                            // This is the same pending count as in the Transit branch, except that
                            // legs whose dealer id is 0 or -1 are not counted.
                            qryUpdateOI = "SELECT count(*) from ORDER_INSTRUCTION where (OIB_STATUS='AmendReq' or OIB_STATUS='ReassignReq' or OIB_STATUS='CancelReq' or OIB_STATUS='Assigned') and OIB_INT_ORDINSTRUCT_ID=" + fixOIRespAckRejObj.InternalOINumber.ToString() + " and OIB_DEALER_ID not in(0, -1) ";
                            dtOIDetails = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(qryUpdateOI);
                            if (dtOIDetails != null && dtOIDetails.Rows.Count > 0)
                            {
                                if (dtOIDetails.Rows[0][0].ToString() == "0")
                                {
                                    // With nothing pending, the OMS id cell takes the ack's
                                    // ClOrdId.
                                    fpMainSheet.Cells[
                                        fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                        fpMainSheet.Columns[OMSId].Index].Value =
                                        clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.ClOrdId);
                                    buyqty = double.Parse(fpMainSheet.Cells[
                                        fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                        fpMainSheet.Columns[OrderQuantity].Index].Value.ToString());
                                    // The D2 value is read back from the database after the
                                    // update. It is moved into the DealerId cell, the D2 cell is
                                    // cleared, and the status computed earlier is applied with its
                                    // colour.
                                    String GetReassignid = "SELECT OIB_D2 from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID= " + fixOIRespAckRejObj.InternalOINumber.ToString() + " and OIB_SL_NO= " + fixOIRespAckRejObj.SerialNumber.ToString();
                                    dtOIDetails = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(GetReassignid);
                                    if (dtOIDetails != null && dtOIDetails.Rows.Count > 0)
                                    {
                                        dealerID = long.Parse(dtOIDetails.Rows[0][D2].ToString());
                                        fpMainSheet.Cells[
                                            fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                            fpMainSheet.Columns[DealerId].Index].Value = dealerID;
                                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[D2].Index].Value = string.Empty;
                                        fpMainSheet.Cells[
                                            fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index),
                                           fpMainSheet.Columns[Status].Index].Value = vstrUpdatedStatus;
                                        SetStatusColor(vstrViewrow, vstrUpdatedStatus, string.Empty);
                                    }
                                }
                                else
                                {
                                    // Some legs are still pending, so the row is handed to
                                    // UpdateStatusQSalesTrader with the same details the Transit
                                    // branch builds.
                                    vstrViewrow = tag2tagMap[fixOIRespAckRejObj.InternalOINumber];
                                    BlotterUpdatedDetails objBlotterUpdatedDetails = new BlotterUpdatedDetails();
                                    objBlotterUpdatedDetails.CTcode = (clsConstantsEnums.EnumInternalTranscode)fixOIRespAckRejObj.CTCode;
                                    objBlotterUpdatedDetails.OIB_ID = fixOIRespAckRejObj.InternalOINumber;
                                    objBlotterUpdatedDetails.HandleInstruction = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[Source].Index].Text;
                                    UpdateStatusQSalesTrader(objBlotterUpdatedDetails, vstrViewrow);
                                }
                            }
                            break;
                        }
                    // Other statuses change neither the grid nor the database here, but still fall
                    // through to the audit record below.
                    default:

                        break;

                }

                // Reads the stored quantity, order type, dealer, sales-trader ids and series of
                // this single leg to fill the audit record. If no row is found, no audit entry is
                // written, but the history table is still refreshed.
                string strWhere = "select OIB_QUANTITY,oib_order_type,OIB_DEALER_ID,OIB_SALESTRADER_ID,OIB_DSALESTRADER_ID,OIB_SERIES_ID from  ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID= " + fixOIRespAckRejObj.InternalOINumber.ToString() + " and OIB_SL_NO = " + fixOIRespAckRejObj.SerialNumber.ToString();
                DataTable Dt = clsBALCommon.gobjclsFunction.ExecuteReader(strWhere);
                if (Dt != null && Dt.Rows.Count > 0)
                {
                    objAuditTrialDetail.ClientId = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.AccountID);
                    objAuditTrialDetail.ClordID = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.ClOrdId);
                    objAuditTrialDetail.Currency = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.Currency);
                    objAuditTrialDetail.DealerId = Dt.Rows[0][DealerId].ToString();
                    // An empty ack text is recorded as "---" so the dealing-instruction field is
                    // never blank.
                    objAuditTrialDetail.DealingInstrucion = (clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.Text) == string.Empty) ? "---" : clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.Text);

                    objAuditTrialDetail.DSalesTraderId = Dt.Rows[0]["OIB_DSALESTRADER_ID"].ToString();
                    objAuditTrialDetail.OINumber = fixOIRespAckRejObj.InternalOINumber;
                    objAuditTrialDetail.OrderType = Dt.Rows[0]["oib_order_type"].ToString();
                    objAuditTrialDetail.Price = fixOIRespAckRejObj.Price;
                    objAuditTrialDetail.Quantity = clsBALCommon.gobjclsFunction.ConvertToInt(Dt.Rows[0][OrderQuantity].ToString());
                    objAuditTrialDetail.SalesTraderId = Dt.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                    objAuditTrialDetail.SerialNumber = fixOIRespAckRejObj.SerialNumber;
                    objAuditTrialDetail.SeriesId = Dt.Rows[0]["OIB_SERIES_ID"].ToString();
                    objAuditTrialDetail.Status = vstrUpdatedStatus;
                    objAuditTrialDetail.Transcat = clsBALCommon.gobjclsFunction.getString(fixOIRespAckRejObj.TimeInForce);
                    DateTime getdate = clsBALCommon.gobjclsFunction.Convert_To_Date(fixOIRespAckRejObj.IntRespHeader.TimeStamp);
                    // Produces a two-digit day, an abbreviated month name, a four-digit year and a
                    // 12-hour time with an AM/PM designator.
                    objAuditTrialDetail.TranscationTime = getdate.ToString("dd MMM yyyy hh:mm:ss tt");
                    objAuditTrialDetail.Transcode = Convert.ToInt32(fixOIRespAckRejObj.CTCode);
                    // The trigger price is always recorded as "0" for this event.
                    objAuditTrialDetail.TriggerPrice = "0";
                    // The audit event is labelled "Reassgnsuc" whichever branch ran, and its
                    // status field carries the status computed earlier.
                    clsBALCommon.gobjclsDbUpdate.TriggerForAuditTrial("Reassgnsuc", 1, objAuditTrialDetail);
                }
                // The refresh runs through the MDI form's blotter instance rather than through
                // this.
                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
            }
            catch (Exception ex)
            {
                // Only failures are logged; the caller never sees an exception from this method.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Critical, "Blotter", "OIREASSGNConfResp  An OIAck has come but a problem has occurred...", ex);
            }
        }

        #endregion

        #region "Background Process - On Download"

        /// <summary>
        /// Recomputes an OI row's status from its blotter quantities and whether it has slices,
        /// then recolours it. OIs with no grid row are skipped. oiNumber must parse as a double,
        /// and there is no catch here, so a bad string throws to the caller.
        /// </summary>
        public void CheckAndChangeStatusForSlicing(string oiNumber)
        {
            bool isOISliced = false;
            string rowIndex = string.Empty;
            if (tag2tagMap.ContainsKey(double.Parse(oiNumber)))
            {
                rowIndex = tag2tagMap[double.Parse(oiNumber)];
                BlotterQuantity bloterQuantityObj = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(double.Parse(oiNumber));
                isOISliced = clsBALCommon.gobjclsorderBlotter.IsOISliced(double.Parse(oiNumber));

                // Unlike the reassign path, an empty first argument is passed, and the sliced flag
                // comes from IsOISliced. The result is written as cell text.
                fpMainSheet.Cells[
                                           fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowIndex].Index),
                                           fpMainSheet.Columns[Status].Index].Text =
                                           clsBALCommon.gobjclsorderBlotter.GetOIStatus(string.Empty,
                                                bloterQuantityObj.OriginalQuantity, bloterQuantityObj.PreviousQuantity,
                                                bloterQuantityObj.NseOutQuantity, bloterQuantityObj.BseOutQuantity,
                                                bloterQuantityObj.ExecutedQuantity, isOISliced);
                // The colour is chosen from the status text just written, so these two steps must
                // stay in this order; SetColorStyles then restyles the row by OI number.
                SetStatusColor(rowIndex, fpMainSheet.Cells[
                                fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[rowIndex].Index),
                               fpMainSheet.Columns[Status].Index].Text, string.Empty);

                SetColorStyles(double.Parse(oiNumber));
            }
        }

        #endregion

        #region "Filter Blotter"

        /// <summary>
        /// Filters rows by side, status, client and stock. An empty list means no restriction on
        /// that field, and a row matches only when every non-empty list contains its value. "Show"
        /// makes matches visible and hides the rest; "Hide" hides matches and shows the rest; any
        /// other mode changes no row. Example: side {"Buy"}, other lists empty, "Show": a Sell row
        /// is hidden and its key is added to hiddenRowsList.
        /// </summary>
        public void FilterOIBlotterRows(List<string> pListSide, List<string> pLisStatus, List<string> pListClient,
            List<string> pListStock, string pstrShowHide)
        {
            BlotterSnapShot objBlotterSnapShot = new BlotterSnapShot();
            // The list is reset on every call, so it holds only the keys hidden by this filter and
            // none from an earlier one.
            hiddenRowsList.Clear();
            hiddenRowsList = new List<double>();
            foreach (double key in tag2tagMap.Keys)
            {
                // Values are compared with the OI's snapshot fields, not with grid cell text, and
                // each comparison is exact and case-sensitive through List.Contains.
                objBlotterSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(key);
                bool blnSide = false;
                bool blnStatus = false;
                bool blnClient = false;
                bool blnStock = false;
                if (pListSide.Count != 0)
                {
                    int viewCol = fpMainSheet.Columns[Side].Index;
                    if (pListSide.Contains(objBlotterSnapShot.Side))
                    {
                        blnSide = true;
                    }
                    else
                    {
                        blnSide = false;
                    }
                }
                else
                {
                    blnSide = true;
                }

                if (pLisStatus.Count != 0)
                {
                    int viewCol = fpMainSheet.Columns[Status].Index;
                    if (pLisStatus.Contains(objBlotterSnapShot.Status))
                    {
                        blnStatus = true;
                    }
                    else
                    {
                        blnStatus = false;
                    }
                }
                else
                {
                    blnStatus = true;
                }

                if (pListClient.Count != 0)
                {
                    int viewCol = fpMainSheet.Columns[ClientID].Index;
                    if (pListClient.Contains(objBlotterSnapShot.OIB_CLIENT_ID))
                    {
                        blnClient = true;
                    }
                    else
                    {
                        blnClient = false;
                    }
                }
                else
                {
                    blnClient = true;
                }

                if (pListStock.Count != 0)
                {
                    int viewCol = fpMainSheet.Columns[SecurityName].Index;
                    if (pListStock.Contains(objBlotterSnapShot.SecurityName))
                    {
                        blnStock = true;
                    }
                    else
                    {
                        blnStock = false;
                    }
                }
                else
                {
                    blnStock = true;
                }

                // All four flags must be true for a row to count as a match.
                if (blnSide == true && blnStatus != false && blnClient != false && blnStock != false)
                {
                    if (pstrShowHide.Equals("Show"))
                    {
                        // The row key is turned into a model row and then into a view row, so the
                        // visibility change lands on the row the user sees.
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag2tagMap[key]].Index)].Visible = true;
                    }
                    else if (pstrShowHide.Equals("Hide"))
                    {
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag2tagMap[key]].Index)].Visible = false;

                        // The Contains check keeps each key in the list once.
                        if (!hiddenRowsList.Contains(key))
                        {
                            hiddenRowsList.Add(key);
                        }
                    }
                }
                else
                {
                    if (pstrShowHide.Equals("Show"))
                    {
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag2tagMap[key]].Index)].Visible = false;

                        if (!hiddenRowsList.Contains(key))
                        {
                            hiddenRowsList.Add(key);
                        }
                    }
                    else if (pstrShowHide.Equals("Hide"))
                    {
                        fpMainSheet.Rows[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag2tagMap[key]].Index)].Visible = true;
                    }
                }
            }
        }

        #endregion

        #region "Get OI to Row Index - Reclone After Algo"

        /// <summary>
        /// Returns the blotter's live dictionary rather than a copy, so any change a caller makes
        /// alters the OI-to-row mapping used everywhere here.
        /// </summary>
        public Dictionary<double, string> GetOIDictionary()
        {
            return tag2tagMap;
        }

        #endregion

        #region "On TCP Download"

        /// <summary>
        /// Without the delegation flag, it clears the collections, the grid and both algo-bound
        /// caches, then reloads asynchronously. With the flag, it keeps the grid and only refreshes
        /// OI data from orders and rebinds each algo-bound OI. It then clears the flag so the next
        /// call does a full reload. Exceptions are logged, and the message text is shared with the
        /// reassign handler.
        /// </summary>
        public void UpdateBlotterAfterTCPDownload()
        {
            try
            {
                if (!clsBALCommon.gobjclsVariable.avoidblotterupdateafterdelegation)
                {
                    ClearCollections();
                    ClearBlotter();
                    clsVariables.Coll_GetAlgoBoundType.Clear();
                    clsVariables.Coll_GetAlgoBoundStrategy.Clear();
                    UIThreadResp returnAnsyc = new UIThreadResp(UpdateOITable);
                    //calback
                    AsyncCallback cbReturnAnsyc = new AsyncCallback(UpdateBlotter);
                    // BeginInvoke on a delegate runs UpdateOITable on a thread-pool thread and
                    // calls UpdateBlotter when it finishes. This method returns at once, without
                    // waiting for either.
                    IAsyncResult returnstatus = returnAnsyc.BeginInvoke(cbReturnAnsyc, null);
                }
                else
                {
                    clsVariables.Coll_GetAlgoBoundType.Clear();
                    clsVariables.Coll_GetAlgoBoundStrategy.Clear();
                    clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_From_Orders();
                    clsBALCommon.gobjclsorderBlotter.Update_AlgoOI_From_Orders_OIWise(0);
                    Dictionary<double, List<string>> result = new Dictionary<double, List<string>>();
                    // Only the keys of the result, the OI numbers, are used below; the string
                    // lists are ignored.
                    result = clsBALCommon.gobjclsorderBlotter.GetAllOINumberBoundedToAlgo(0);
                    int boundstatus = 0;
                    double miID = 0;
                    if (result.Count > 0)
                    {
                        System.Collections.IDictionaryEnumerator enumerator = null;
                        enumerator = result.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            miID = (double)enumerator.Key;
                            // Each OI is passed to AlgoBoundOI with false, and both the returned
                            // value and the out status are left unused.
                            var AlgoValidation = clsBALCommon.gobjclsAlgo.AlgoBoundOI(miID, false, out boundstatus);
                        }
                    }
                    // This runs only if nothing above threw; after an exception the flag stays
                    // set, and the next call takes this lighter path again.
                    clsBALCommon.gobjclsVariable.avoidblotterupdateafterdelegation = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Critical, "UpdateBlotterAfterTCPDownload"
                    , "OIREASSGNConfResp  An OIAck has come but a problem has occurred...", ex);
            }
        }

        #endregion

        #region "On Update Order"

        /// <summary>
        /// When called from a worker thread, it re-runs itself on the UI thread through Invoke,
        /// which blocks until done, and then returns. On the UI thread it refreshes every mapped
        /// row in turn, and an exception stops the rest of the loop.
        /// </summary>
        public void UpdateBlotterAfterUpdateOrders()
        {
            if (InvokeRequired)
            {
                Invoke(new delegateToAvoidCrossThread(UpdateBlotterAfterUpdateOrders));
                return;
            }

            try
            {
                foreach (double key in tag2tagMap.Keys)
                {
                    UpdateBlotterDetail(key);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Critical,
                    "UpdateBlotterAfterUpdateOrders", "OIREASSGNConfResp  An OIAck has come but a problem has occurred...", ex);
            }
        }

        #endregion

        /// <summary>
        /// Returns the total original quantity of non-bulk slices for an OI. It returns 0 when the
        /// row is in a request, Assigned or Transit state, or when the row's OI text differs from
        /// oiNumber. It also returns 0 on any error, such as an unmapped OI raising
        /// KeyNotFoundException, because the catch keeps the initial value.
        /// </summary>
        public int GetSlicedQty(string oiNumber)
        {
            string vstrViewrow = string.Empty;
            string status;
            string qrystr;
            int retqty = 0;
            try
            {
                vstrViewrow = tag2tagMap[double.Parse(oiNumber)];
                status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[Status].Index].Text;
                // Ignoring Special Types
                if ((status != "ReassignReq") &&
                    (status != "AmendReq") &&
                    (status != "CancelReq") &&
                    (status != "Assigned") &&
                    (status != "Transit"))
                {
                    // The comparison is on exact text, so an OI number formatted differently from
                    // the cell, for example with a decimal part, yields 0.
                    if (oiNumber == fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[vstrViewrow].Index), fpMainSheet.Columns[OINumber].Index].Text)
                    {
                        qrystr = "SELECT sum(OS_QTY_ORIGINAL)" + "FROM ORDER_SLICING WHERE OS_InternalRefId = " + oiNumber + " and OS_Bulk_Slice='N'";
                        DataTable dtslicedQTY = clsBALCommon.gobjclsorderBlotter.GetSliceData(qrystr);
                        if (dtslicedQTY != null && dtslicedQTY.Rows.Count > 0)
                        {
                            // Only the first column of the first result row is read, which is the
                            // single SUM value.
                            retqty = clsBALCommon.gobjclsFunction.ConvertToInt(dtslicedQTY.Rows[0][0].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Critical,
                    "UpdateBlotterStatusAfterSlicing", "GetInstrument", ex);
            }
             return retqty;
        }

        #region "Get Login Status"

        /// <summary>
        /// Returns true only when the active row has a status, that status is not one of the six
        /// listed, and its DealerId equals the login id. The "H" block and the later check compare
        /// the same two values, so the result is the same for every user type. Example: "Dealing"
        /// with dealer 1045 and login "1045" gives true, while "Assigned" gives false. A login id
        /// that is not numeric throws and is caught, and the method returns false.
        /// </summary>
        public bool CheckSimultaneous()
        {
            string status = string.Empty;
            int dealerID;
            bool count = false;
            try
            {
                // ActiveRowIndex is used directly as the row for Cells, with no model-to-view
                // conversion, unlike the OI-keyed methods.
                if (fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Status].Index].Text != string.Empty)
                {
                    status = fpMainSheet.Cells[
                                            fpMainSheet.ActiveRowIndex,
                                           fpMainSheet.Columns[Status].Index].Text;

                    dealerID = clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(fpMainSheet.Cells[
                                            fpMainSheet.ActiveRowIndex,
                                            fpMainSheet.Columns[DealerId].Index].Value));

                    if (status == "Transit" ||
                        status == "Assigned" ||
                        status == "Reported" ||
                        status == "Cancelled" ||
                        status == "DoneForDay" ||
                        status == "SentFulToExch")
                    {
                        count = false;
                    }
                    else
                    {
                        if (clsVariables.gstrUserType == "H")
                        {
                            if (dealerID == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                            {
                                count = true;
                            }
                            else
                            {
                                count = false;
                            }
                        }

                        if (dealerID == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                        {
                            count = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Critical, "frmBlotter", "frmBlotter-CheckSimultaneous", ex);
            }
            return count;
        }

        #endregion

        #region "Save Blotter Settings"

        /// <summary>
        /// Stores the grid's column layout under "OrderBlotter" in two settings files, first the
        /// blotter file and then the application file. Each save follows a LoadSettings for the
        /// same path. Both saves sit in one try, so a failure in the first skips the second and is
        /// only logged.
        /// </summary>
        public void SaveBlotterColumns()
        {
            try
            {
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OrderBlotter");
                // The dirty flag is raised just before SaveSettings and lowered right after, so it
                // is false again once each save completes.
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();
                SettingsManager.IsDirty = false;

                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.SaveFarPointColumnSettting(fpMainSheet, "OrderBlotter");
                SettingsManager.IsDirty = true;
                SettingsManager.SaveSettings();
                SettingsManager.IsDirty = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Critical, "frmBlotter-SaveBlotterColumns", "frmBlotter-SaveBlotterColumns", ex);
            }
        }

        #endregion

    }
}

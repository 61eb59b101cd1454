/*
 * Reads and updates rows of the blotter grid for order instructions, using tag2tagMap to turn an
 * internal OI number into the row tag that finds its row in fpMainSheet. Each grid access resolves
 * the tag to a model row, converts that to a view row, and then reads or writes a named column.
 * Several methods also query or update the ORDER_INSTRUCTION and ALGO_OIB tables through
 * clsBALCommon.gobjclsFunction and copy the results into the grid, so a row is only reachable
 * while the map holds its OI number. Most methods catch and log their own exceptions rather than
 * letting them reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using TormeDex;
using System.IO.Compression;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        #region Blotter Data Updated [new pinning process ]
        /// <summary>
        /// Returns the OIB_STATUS text of the row mapped to oiNumber, or an empty string if the
        /// number is not in tag2tagMap, if the row's OI number cell is not numeric or is zero, or
        /// if the grid lookup throws.
        /// </summary>
        public string GetBlotterStatus(double oiNumber)

        {
            string status = string.Empty;
            // Checked before the indexer so an unknown OI number returns early instead of throwing
            // into the catch block.
            if (!tag2tagMap.ContainsKey(oiNumber)) { return string.Empty; }
            string tag = tag2tagMap[oiNumber];
            try
            {
                {
                    double checkvalue;
                    {
                        double result;
                        // The row's own OI number cell is parsed, not the key passed in; text such
                        // as "" or "abc" fails TryParse and falls through to checkvalue 0.
                        if (double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OINumber].Index].Text, out result))
                        {
                            checkvalue = result;
                        }
                        else
                        {
                            checkvalue = 0;
                        }
                    }
                    // A zero or unparseable OI number cell counts as an unfilled row, so its
                    // status is not read and the result stays empty.
                    if (checkvalue != 0)
                        status = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                }
            }
            catch (Exception ex)
            {
                // After logging, status holds whatever was assigned before the failure, which is
                // normally still empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "frmBlotter-GetBlotterStatus", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Internal);
            }
            return status;
        }

        /// <summary>
        /// Reverse lookup: given a row tag, reads and converts the OI number cell of that row;
        /// returns 0 when the tag is not one of the map's values. No exception handling here, so a
        /// failing grid lookup reaches the caller.
        /// </summary>
        public double GetOINumber(string tag)

        {
            double value = 0;
            if (tag2tagMap.ContainsValue(tag))
            {
                value = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OINumber].Index].Text);
            }
            return value;
        }

        /// <summary>
        /// Handles an OI response ack or reject: finds the matching row in Transit or E status,
        /// maps its transaction code to a request status, writes that status back to the table and
        /// the grid, and refreshes the grid's OMS id from the latest Dealing row.
        /// </summary>
        public void UpdateOIErrorAckResponse(InteractiveStructure.FIX_OI_RESP_ACK_REJ fixOIRespAckRej)
        {
            string sqlStr = string.Empty;
            DataTable dt;
            double oibId = 0;
            int slNo = 0;
            int transCode = 0;
            string status = string.Empty;
            string omsID = string.Empty;
            try
            {
                oibId = fixOIRespAckRej.InternalOINumber;
                slNo = fixOIRespAckRej.SerialNumber;
                // Matches on both the internal OI id and the serial number from the message, so
                // only that one version of the instruction is affected.
                sqlStr = "select OIB_TRANSCODE from ORDER_INSTRUCTION where (OIB_STATUS = 'Transit' or OIB_STATUS = 'E') and OIB_INT_ORDINSTRUCT_ID= " + oibId + " and OIB_SL_NO = " + slNo + " ";
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(sqlStr);
                // If no Transit or E row matches, nothing is written to the table or the grid, but
                // the ErrorId check below still runs.
                if (dt != null && dt.Rows.Count > 0)
                {
                    transCode = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0][Transcode].ToString());
                    // Only the four codes from -1000 to -1003 set a status; for example -1002
                    // gives "CancelReq", and any other code leaves status as an empty string,
                    // which is what the update below then writes.
                    switch (transCode)
                    {
                        case -1000:
                            status = "Assigned";
                            break;
                        case -1001:
                            status = "AmendReq";
                            break;
                        case -1002:
                            status = "CancelReq";
                            break;
                        case -1003:
                            status = "ReassignReq";
                            break;
                    }
                    sqlStr = string.Empty;
                    // The subquery picks the highest OIB_SL_NO among this instruction's Dealing
                    // rows, so at most the newest Dealing version supplies the OMS id.
                    sqlStr = "select  OIB_CLORD_ID,OIB_TRANSCODE from ORDER_INSTRUCTION OO where OIB_STATUS = 'Dealing' and OIB_INT_ORDINSTRUCT_ID= " + oibId + " and  OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and  OS.OIB_STATUS = 'Dealing')";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader(sqlStr);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        omsID = dt.Rows[0][OMSId].ToString();
                    }
                    sqlStr = string.Empty;
                    // The update is sent through ExecuteReader and its result is not read.
                    sqlStr = "update ORDER_INSTRUCTION set OIB_STATUS = '" + status + "' where OIB_INT_ORDINSTRUCT_ID= " + oibId + " and OIB_SL_NO = " + slNo + " ";
                    clsBALCommon.gobjclsFunction.ExecuteReader(sqlStr);

                    //update the blotter
                    if (tag2tagMap.ContainsKey(oibId))
                    {
                        string tag = tag2tagMap[oibId];
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                        // Recolours the row for the new status; it runs after the status cell is
                        // set.
                        SetStatusColor(tag, status, string.Empty);
                        // An empty omsID means no Dealing row was found, and the grid keeps its
                        // current OMS id instead of being blanked.
                        if (omsID != string.Empty)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OMSId].Index].Text = omsID;
                        }
                    }



                }
                // Checked outside the row lookup, so the message text is shown for this error id
                // even when no Transit or E row matched.
                if (fixOIRespAckRej.IntRespHeader.ErrorId == -7778)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.getString(fixOIRespAckRej.Text), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "UpdateOIErrorAckResponse", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        /// <summary>
        /// Returns the limit price text shown in the blotter for an OI number, with "0" when the
        /// number converts to zero, is not mapped, has an empty price cell, or the lookup fails.
        /// </summary>
        public string PickLimitPriceFromBlotter(string oiNumber)
        {
            string orderType = string.Empty; ;
            string side = string.Empty;
            string limitPrice = "0";
            string tagno = string.Empty;
            try
            {
                // A zero or non-numeric OI number cannot be a mapped row, so "0" is returned
                // without touching the grid.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumber) == 0)
                {
                    return limitPrice = "0";
                }
                limitPrice = "0";
                if (tag2tagMap.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumber)))
                {
                    tagno = tag2tagMap[clsBALCommon.gobjclsFunction.ConvertToDouble(oiNumber)];
                    orderType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tagno].Index), fpMainSheet.Columns[OrderType].Index].Text;
                    side = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tagno].Index), fpMainSheet.Columns[Side].Index].Text;
                    // An empty price cell is reported as "0" rather than as an empty string.
                    if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tagno].Index), fpMainSheet.Columns[LimitPrice].Index].Text != string.Empty)
                    {
                        limitPrice = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tagno].Index), fpMainSheet.Columns[LimitPrice].Index].Text;
                        //Stop loss order
                        if ((side == "BSP" || side == "SSP") && orderType == "CD" && clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tagno].Index), fpMainSheet.Columns[LimitPrice].Index].Text) == 0)
                        {
                            limitPrice = string.Empty;
                        }
                    }
                    else
                    {
                        limitPrice = "0";
                    }
                    // Returns here for every mapped row, so the check below only ever sees the
                    // unmapped path.
                    return limitPrice;
                }
                if (limitPrice == string.Empty || clsBALCommon.gobjclsFunction.ConvertToDouble(limitPrice) < 0)
                {
                    limitPrice = "0";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "PickLimitPriceFromBlotter", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Internal);
            }
            return limitPrice;
        }

        #endregion

        /// <summary>
        /// Clears the record of hidden rows and makes every grid row visible again.
        /// </summary>
        public void ShowAllRows()
        {
            try
            {
                // The old list is emptied before being replaced, so any other reference still
                // holding it also sees no hidden rows.
                hiddenRowsList.Clear();
                hiddenRowsList = new List<double>();
                // Walks model rows 0 to RowCount - 1 and only sets Visible where it is false.
                for (int i = 0; i <= fpMainSheet.RowCount - 1; i++)
                {
                    if (!fpMainSheet.Rows[i].Visible)
                    {
                        fpMainSheet.Rows[i].Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "ShowAllRows", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        /// <summary>
        /// Rewrites the average price cell of every mapped row from OIB_AVG_PRICE in the database,
        /// formatted with the user's net position decimal setting.
        /// </summary>
        public void SetPrecisionForAveragePriceInBlotter()
        {
            try
            {
                string tag;
                DataTable dt;
                string sSQL;
                // Only cells change inside the loop, so the map's key collection is not altered
                // while it is enumerated.
                foreach (double oiNumber in tag2tagMap.Keys)
                {
                    tag = tag2tagMap[oiNumber];
                    // The id in the query comes from the row's OI number cell after trimming, not
                    // from the map key; a row whose cell differs from its key is priced by the
                    // cell.
                    sSQL = "select OIB_AVG_PRICE as avgpr " + "from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OINumber].Index].Text.Trim()) + "";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReader(sSQL);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                        {
                            // Example: avgpr 123.4567 with UserDeimalPrcNetPosition 2 is passed to
                            // Moneyformat as "123.4567" together with 2.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["avgpr"].ToString()).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        else
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["avgpr"].ToString()).ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                    }
                    else
                    {
                        // With no database row the cell still gets a formatted zero, so stale
                        // prices are not left behind.
                        if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round(0.0, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        else
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(Math.Round(0.0, clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition)), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "SetPrecisionForAveragePrice", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Internal);
            }
        }

        /// <summary>
        /// Writes source, source text, dealing instruction and dealer id into the row mapped to
        /// internalRefID; unmapped ids are ignored.
        /// </summary>
        public void UpdateBlotterDetail(double internalRefID, int dealerId, string sourceFlg, string dealingInst)
        {
            try
            {
                // Locks on the form instance, so this update is serialised with any other code
                // that locks the same form.
                lock (this)
                {
                    if (tag2tagMap.ContainsKey(internalRefID))
                    {
                        string tag = tag2tagMap[internalRefID];
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[Source].Index].Text = sourceFlg;
                        // char.Parse needs sourceFlg to be exactly one character; otherwise it
                        // throws after the Source cell is already written, leaving that row with
                        // the new source flag but its old text, instruction and dealer id.
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[SourceText].Index].Text = clsConstantsEnums.Source[char.Parse(sourceFlg)];                        
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[DealingInstruction].Index].Text = dealingInst;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[DealerId].Index].Text = dealerId.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "frmBlotter-UpdateBlotterDetails", "frmBlotter-UpdateBlotterDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Internal);
            }
        }   

        /// <summary>
        /// Works out how much of an order instruction is still free to allocate, combining the
        /// blotter quantities with algo child totals and the latest ORDER_INSTRUCTION row; returns
        /// 0 if any step throws.
        /// </summary>
        public double GetOIAvailQuantity(double OIB_ID)
        {
            string strQueryString = string.Empty;
            DataTable resultTable;
            BlotterQuantity structBlotterQuantity;
            double llOrgOIQty = 0;
            double llOrgOIPrevQty = 0;
            double llOrgOIExecQty = 0;
            double llOrgOIOutQty= 0;
            double llAlgoQty = 0;
            double llAlgoOutQty = 0;
            double llAlgoExecQty = 0;
            double llAvailQty = 0;
            string sqlStr = string.Empty;
            DataTable dt;
            double currBseOutQty = 0;
            try
            {
                // For each algo child, only its highest AO_SERIAL_NUM row counts, and only in
                // statuses C, X or E; child number 9999 is excluded from the sums.
                strQueryString = "select "
                                + " sum( AO_TOTAL_QTY ) as llAlgoQty, "
                                + " sum( AO_TRADED_QTY ) as llAlgoExecQty, "
                                + " sum( AO_OUT_AT_EXCH ) as llAlgoOutQty "
                                + "from ALGO_OIB b where b.AO_OIB_NUM = " + OIB_ID + " and b.AO_SERIAL_NUM = (select max( AO_SERIAL_NUM ) from ALGO_OIB a " + "where a.AO_OIB_NUM = " + OIB_ID + " and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) "
                                + "and b.AO_STATUS in ('C','X','E') "
                                + "and b.AO_CHILD_OIB_NUM != 9999 "
                                + "order by 1";

                resultTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQueryString);

                // The blotter values seed all quantities; the executed and out quantities are
                // replaced below by the database row.
                structBlotterQuantity = GetBlotterQuantity(OIB_ID);
                llOrgOIQty = structBlotterQuantity.OriginalQuantity;
                llOrgOIPrevQty = structBlotterQuantity.PreviousQuantity;
                llOrgOIExecQty = structBlotterQuantity.ExecutedQuantity;
                llOrgOIOutQty = structBlotterQuantity.NseOutQuantity;
                // The out quantity is the sum of the NSE and BSE out quantities.
                llOrgOIOutQty += structBlotterQuantity.BseOutQuantity;

                // Rows[0] is read without a row count check; an empty table throws, the catch logs
                // it, and 0 is returned because llAvailQty is only assigned at the end.
                if (resultTable != null)
                {
                    llAlgoQty = resultTable.Rows[0]["llAlgoQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(resultTable.Rows[0]["llAlgoQty"].ToString());
                    llAlgoExecQty = resultTable.Rows[0]["llAlgoExecQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(resultTable.Rows[0]["llAlgoExecQty"].ToString());
                    llAlgoOutQty = resultTable.Rows[0]["llAlgoOutQty"] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(resultTable.Rows[0]["llAlgoOutQty"].ToString());
                }

                //check wether oi is modified or not

                if (IsDSAOIModification && structBlotterQuantity.status == "AmendReq")
                {
                    sqlStr = "select OIB_INT_ORDINSTRUCT_ID " +
                        ",OIB_QUANTITY " +
                        ",OIB_PREV_EXEC_QTY " +
                        ",OIB_NSE_OUT_QTY " +
                        " , OIB_BSE_OUT_QTY " +
                        " , OIB_TOT_EXEC_QTY " +
                        " , OIB_AVG_PRICE" +
                        " FROM ORDER_INSTRUCTION" +
                        " where OIB_INT_ORDINSTRUCT_ID = " + OIB_ID + " and (OIB_STATUS= 'AmendReq' ) " +
                        " order by oib_sl_no desc ";
                    dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlStr);
                    llOrgOIQty = dt.Rows[0][OrderQuantity] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][OrderQuantity].ToString());
                }
                else
                {
                    // Otherwise the row with the highest serial number for this instruction is
                    // used, whatever its status.
                    sqlStr = "select OIB_INT_ORDINSTRUCT_ID " +
                        ",OIB_QUANTITY " +
                        ",OIB_PREV_EXEC_QTY " +
                        ",OIB_NSE_OUT_QTY " +
                        " , OIB_BSE_OUT_QTY " +
                        " , OIB_TOT_EXEC_QTY " +
                        " , OIB_AVG_PRICE" +
                        " from ORDER_INSTRUCTION" +
                        " where OIB_INT_ORDINSTRUCT_ID = " + OIB_ID + " and " +
                        "OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OIB_ID + ")";
                    dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sqlStr);
                }

                if (dt != null)
                {
                    // Executed and out quantities always come from the selected row, overriding
                    // the values taken from the blotter.
                    llOrgOIExecQty = dt.Rows[0][ExecutedQty] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble((dt.Rows[0][ExecutedQty].ToString()));
                    double currlNseOutQty = dt.Rows[0][NSEOutQty] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][NSEOutQty].ToString());
                    currBseOutQty = dt.Rows[0][BSEOutQty] == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0][BSEOutQty].ToString());
                    llOrgOIOutQty = currlNseOutQty + currBseOutQty;
                }

                // Algo quantities are taken off twice: once as total allocation, and again as the
                // algo share inside executed plus out. Example: original 1000, previous 100, algo
                // 300, executed 200, out 150, algo executed 120, algo out 50 gives 1000 - 100 -
                // 300 - (350 - 170) = 420.
                llAvailQty = llOrgOIQty - llOrgOIPrevQty - llAlgoQty - ((llOrgOIExecQty + llOrgOIOutQty) - llAlgoExecQty - llAlgoOutQty);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ACTIVITY_LOG, "GetOIAvailQuantity", this.Name + "GetOIAvailQuantity", exc, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Internal);
            }
            return llAvailQty;
        }      


    }

}

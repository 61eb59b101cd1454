/*
 * Refreshes one OI's orders from the order server, swaps two blotter rows, and keeps the form's
 * OI-to-row-tag, OI-to-token and token-to-tag maps in step with the grid. UpdateOrdersTradesOIWise
 * deletes the OI's local order rows and sends download requests. It then polls until the MDI
 * form's four download status fields leave REQUESTED, and rebuilds pending orders, instructions
 * and the grid row for that OI. SwapOI needs two clicks: the first stores an OI number in
 * SwapOiNumber, and the second swaps the grid rows through a copied sheet model and calls
 * SwapCollections to exchange the tags. RepopulateCollections adds map entries, broadcast
 * subscriptions and per-OI collections for grid rows missing from tag2tagMap, using the running
 * counter as the tag. SwapCollections and RepopulateCollections hold the blotterThread monitor
 * while they change the maps.
 */
using TormeDex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;

namespace EvtaNo.BNCSUI
{
    // Trade Workstation- Blotter Module- frmBlotter (frmBlotter.cs)

    public partial class frmBlotter : Form
    {
        #region Methods
        //this method is called to find the NSE and BSE orders written for a particular OI number and to remove
        //the records from Orders,DrvOrders,Pending_Orders and Pending_DrvOrders
        //and then post ORD-OIWISE req to ORS so that Orders and trades are populated

        private void UpdateOrdersTradesOIWise(Object structOIT)
        {
            // The cast below runs before the try block, so if structOIT is not an OIWiseStruct the
            // exception leaves the method instead of reaching the log call in the catch.
            OIWiseStruct objUpdateRequest;
            objUpdateRequest = new OIWiseStruct();
            objUpdateRequest = (OIWiseStruct)structOIT;
            //This variable gets value true if Ftp update message is sent 
            bool[] blnIsFtpUpdated = new bool[4];
            byte[] sndBytes = null;
            int tCode = 0;
            // One request struct is reused for every pass of the request loop; each pass rewrites
            // its header, time, OrderNo and OINo fields before serializing.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ORDEROIWISE_REQ orderRequestStruct = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_ORDEROIWISE_REQ();
            string strQry = string.Empty;
            string strExch = string.Empty;
            // Fixed timestamp copied into LastUpdTime of each request; with year 1889 the loop
            // stores Century 18 and Year 89, and month 12, day 31 and zero time.
            DateTime dt = new DateTime(1889, 12, 31, 0, 0, 0);
            string strSeg = string.Empty;

            try
            {
                // The same status line is sent again with "is Completed." only if every step below
                // succeeds.
                string str = "Updating OI(" + objUpdateRequest.internalOINumber + ") Please Wait...";
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(str);

                // Deletes run only for segments that are both switched on in the global
                // clsVariables flags and flagged in the request.
                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    if (objUpdateRequest.nseDrv == true && clsVariables.gblnNSEDrv == true)
                    {
                        // Clearing the OI's rows from DRV_ORDERS and Pending_DRV_ORDERS leaves the
                        // local tables empty for this OI, so its derivatives rows come only from
                        // the download requested below.
                        strQry = "Delete from DRV_ORDERS where " +
                            " ORD_INTERNALREFID= " + objUpdateRequest.internalOINumber;
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry);

                        strQry = "Delete from Pending_DRV_ORDERS where " +
                            " ORD_INTERNALREFID= " + objUpdateRequest.internalOINumber;
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry);
                    }

                    // Runs the same two deletes on the same tables as the NSE branch; when both
                    // nseDrv and bseDrv are set, this second pair finds no rows left for the OI.
                    if (objUpdateRequest.bseDrv == true && clsVariables.gblnBSEDrv == true)
                    {
                        strQry = "Delete from DRV_ORDERS where " +
                            " ORD_INTERNALREFID= " + objUpdateRequest.internalOINumber;
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry);

                        strQry = "Delete from Pending_DRV_ORDERS where " +
                            " ORD_INTERNALREFID= " + objUpdateRequest.internalOINumber;
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry);
                    }
                }
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    // Once either equity exchange is enabled, the equity deletes run if either
                    // request flag is set, without matching the flag to its exchange.
                    if (objUpdateRequest.bseEqu == true || objUpdateRequest.nseEqu == true)
                    {
                        strQry = "Delete from ORDERS where " +
                        " ORD_INTERNALREFID= " + objUpdateRequest.internalOINumber;
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry);

                        strQry = "Delete from Pending_ORDERS where " +
                            " ORD_INTERNALREFID= " + objUpdateRequest.internalOINumber;
                        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry);
                    }
                }
                // set all ftp variables to true so that when ftp is done all latest orders are downloaded
                clsVariables.gbDrvOrdersBSE_UpdateFtp = true;
                // Each flag set true here is turned back to false by the loop only for the slot it
                // sends, so segments not requested keep their flag true.
                clsVariables.gbDrvOrdersNSE_UpdateFtp = true;
                clsVariables.gbEqOrdersBSE_UpdateFtp = true;
                clsVariables.gbEqOrdersNSE_UpdateFtp = true;

                blnIsFtpUpdated[0] = false;
                blnIsFtpUpdated[1] = false;
                blnIsFtpUpdated[2] = false;
                blnIsFtpUpdated[3] = false;

                // Equity from either exchange marks only the NSE equity status and slot 0, so a
                // bseEqu-only request still goes out as one request with exchange "NSE".
                if ((clsVariables.gblnBSE && objUpdateRequest.bseEqu) || (clsVariables.gblnNSE && objUpdateRequest.nseEqu))
                {
                    clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.REQUESTED;
                    blnIsFtpUpdated[0] = true;
                }

                if ((clsVariables.gblnBSEDrv && objUpdateRequest.bseDrv) || (clsVariables.gblnNSEDrv && objUpdateRequest.nseDrv))
                {
                    // A request with both nseDrv and bseDrv sets slot 2 twice and slot 3 once; the
                    // status field touched is the NSE derivatives one in both branches.
                    if (clsVariables.gblnNSEDrv && objUpdateRequest.nseDrv)
                    {
                        clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.REQUESTED;
                        blnIsFtpUpdated[2] = true;
                    }
                    if (clsVariables.gblnBSEDrv && objUpdateRequest.bseDrv)
                    {
                        // Slot 3 is set here, and the loop builds a BSE derivatives request for it
                        // and clears gbDrvOrdersBSE_UpdateFtp, but only slots 0 and 2 are
                        // transmitted.
                        clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.REQUESTED;
                        blnIsFtpUpdated[2] = true;
                        blnIsFtpUpdated[3] = true;
                    }
                }


                // Walks the slots in order; tCode is reset each pass so a skipped slot carries no
                // code from the previous one.
                for (int i = 0; i <= 3; i++)
                {
                    tCode = 0;
                    if (blnIsFtpUpdated[i] == true)
                    {
                        // Slots 0 and 1 share the same NSE equity exchange, segment and transcode.
                        if ((i == 0)  || (i == 1))
                        {
                            strExch = "NSE";
                            strSeg = "E";
                            // Clears the refresh flag for the segment being requested; e.g. slot 0
                            // alone leaves both derivatives flags true.
                            clsVariables.gbEqOrdersNSE_UpdateFtp = false;
                            tCode = Convert.ToInt16(EnumInternalTranscode.INT_DOWNLOAD_ORDERSNSE_OIWISE);
                        }
                        else if(i == 2)
                        {
                            strExch = "NSE";
                            strSeg = "D";
                            clsVariables.gbDrvOrdersNSE_UpdateFtp = false;
                            tCode = Convert.ToInt16(EnumInternalTranscode.INT_DOWNLOAD_ORDERSNSEDRV_OIWISE);
                        }
                        else if (i == 3)
                        {
                            strExch = "BSE";
                            strSeg = "D";
                            clsVariables.gbDrvOrdersBSE_UpdateFtp = false;
                            // Slot 3 reuses slot 2's transcode and differs only in exchange "BSE".
                            tCode = Convert.ToInt16(EnumInternalTranscode.INT_DOWNLOAD_ORDERSNSEDRV_OIWISE);
                        }

                        // The header carries the login's user id and type as held by gobjclsLogin;
                        // the sequence number is the same for every request.
                        orderRequestStruct.IntReqHeader.SeqNo = 1000;
                        orderRequestStruct.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        orderRequestStruct.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                        orderRequestStruct.IntReqHeader.InternalTransCode = Convert.ToInt16(tCode);
                        // MsgLength is the marshalled size of the whole request struct, so it is
                        // the same for every slot.
                        orderRequestStruct.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(orderRequestStruct));
                        // Fixed-width fields: "NSE" becomes "NSE   " (six chars), and the one-char
                        // segment stays "E" or "D".
                        orderRequestStruct.IntReqHeader.ExcgId = strExch.PadRight(6).ToCharArray();
                        orderRequestStruct.IntReqHeader.Segment = strSeg.PadRight(1).ToCharArray();
                        // Century and Year split the four-digit year string: "1889" gives
                        // Substring(0,2) "18" and Substring(2,2) "89", stored as char codes 18 and
                        // 89 rather than digit characters.
                        orderRequestStruct.LastUpdTime.Century = (char)Convert.ToInt16(dt.Year.ToString().Substring(0, 2));
                        orderRequestStruct.LastUpdTime.Day = (char)dt.Day;
                        orderRequestStruct.LastUpdTime.Hour = (char)dt.Hour;
                        orderRequestStruct.LastUpdTime.Minute = (char)dt.Minute;
                        orderRequestStruct.LastUpdTime.second = (char)dt.Second;
                        orderRequestStruct.LastUpdTime.month = (char)dt.Month;
                        orderRequestStruct.LastUpdTime.Year = (char)Convert.ToInt16(dt.Year.ToString().Substring(2, 2));

                        orderRequestStruct.LastUpdTime.Filler = Convert.ToChar('Z');
                        orderRequestStruct.OrderNo = 0;
                        //order No or Client OrdNo is not in use here

                        orderRequestStruct.OINo = objUpdateRequest.internalOINumber;

                        // Twiddle is applied to the struct before RawSerialize turns it into the
                        // bytes for the ORS socket; the next pass overwrites the fields again
                        // before its own Twiddle.
                        orderRequestStruct.Twiddle();
                        sndBytes = clsBALCommon.RawSerialize(orderRequestStruct);
                        // Only slots 0 and 2 reach SendDataToOrs; each send is echoed to the
                        // system message bar and the blotter log with its slot index.
                        if (i == 0 || i == 2)
                        {
                            clsMain.gobjFrmMdi.SendDataToOrs(sndBytes);
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("F12 Request sent to ORS : value of i " + i.ToString());
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Blotter, "updateOrdersTradesOIwise", "updateOrdersTradesOIwise F12 Request sent to ORS : value of i " + i.ToString());
                        }
                    }
                }

                //This will put a wait in the refresh loop till Ftp response comes 
                clsBALCommon.gobjclsVariable.avoidupdatefordelegation = true;

                // Busy-waits on the calling thread, sleeping 5 ms per check, until none of the
                // four MDI status fields is REQUESTED. There is no timeout, so the method depends
                // on other code moving the fields it set above off REQUESTED.
                while (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.REQUESTED ||
                       clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.REQUESTED ||
                       clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.REQUESTED ||
                       clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.REQUESTED)
                {
                    System.Threading.Thread.Sleep(5);
                }
                // Lets the refresh loop resume once all downloads have answered.
                clsBALCommon.gobjclsVariable.avoidupdatefordelegation = false;

                // Rebuilds pending equity orders for the OI from the freshly downloaded rows,
                // under the same enable-and-request test as the equity deletes.
                if (clsVariables.gblnBSE == true || clsVariables.gblnNSE == true)
                {
                    if (objUpdateRequest.nseEqu == true || objUpdateRequest.bseEqu == true)
                    {
                        clsBALCommon.gobjclsDownloads.UpdatePendingOrders(objUpdateRequest.internalOINumber, false);
                    }
                }

                // Same rebuild for derivatives, under the derivatives enable-and-request test.
                if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                {
                    if (objUpdateRequest.nseDrv == true || objUpdateRequest.bseDrv == true)
                    {
                        clsBALCommon.gobjclsDownloads.UpdatePendingDrvOrders(objUpdateRequest.internalOINumber, false);
                    }
                }

                // Runs after the downloads and pending rebuilds: order instructions and the algo
                // OI are updated from the orders, and then UpdateBlotterDetail refreshes the
                // blotter for this OI.
                clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_from_Orders_OIwise(objUpdateRequest.internalOINumber);

                //Update Algo OI 
                clsBALCommon.gobjclsorderBlotter.Update_AlgoOI_From_Orders_OIWise(objUpdateRequest.internalOINumber);

                UpdateBlotterDetail(objUpdateRequest.internalOINumber);
                str = "Updating OI(" + objUpdateRequest.internalOINumber + ") is Completed.";
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(str);
                // Cleared only on success; an exception earlier leaves it as it was.
                clsVariables.isSingleOIOrdersUpdate = false;
            }
            catch (Exception ex)
            {
                // Any failure after the status message skips the remaining steps and is logged at
                // INFO criticality.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Blotter, "Update Request", string.Empty, ex, string.Empty, EnumCriticality.INFO, EnumRespOutputColor.RED, string.Empty, EnumRequestType.MAIN);
            }
        }

        /// <summary>
        /// Passes both snapshots unchanged to the MDI form, which opens the multiple-order creation
        /// view.
        /// </summary>
        private void ShowGenerateMultipleOrder(BlotterSnapShot snapshot, BlotterQuantity quantitySnapshot)
        {
            //snapshot is the snapshot of the blotter that would be copied. 
            //quantitySnapshot is the total,processed and cancelled quantity that
            //should be copied
            clsMain.gobjFrmMdi.ShowMultiOrdCreate(snapshot, quantitySnapshot);
        }
        //Clears the Blotter
        private void ClearBlotter()
        {
            // Removes grid rows only; the lookup maps and counter are reset separately by
            // ClearCollections.
            fpMainSheet.Rows.Clear();
        }

        /// <summary>
        /// Resets counter together with the maps; resetting counter alone would let
        /// RepopulateCollections hand out tags from "0" that tag2tagMap still holds.
        /// </summary>
        private void ClearCollections()
        {
            tag2tagMap.Clear();
            tag2tokenMap.Clear();
            token2tagMap.Clear();
            counter = 0;
        }

        //swaps the rows on the blotter
        private void SwapOI()
        {
            string strClickedRow = string.Empty;
            int swapatrow = 0;
            int intTrgRow = 0;
            try
            {
                // Rejects an active row past the last filled row; a first pick already stored in
                // SwapOiNumber is kept.
                if (fpMainSheet.ActiveRowIndex >= fpMainSheet.NonEmptyRowCount)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please do not select blank row for swaping.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // First click: SwapOiNumber of 0 means no pick is pending, so the clicked row's OI
                // number is stored and the swap waits for the next click. An OI number that
                // converts to 0 cannot start a swap.
                if (SwapOiNumber == 0)
                {
                    SwapOiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                    return;
                }
                // If the stored OI has no tag, nothing happens and SwapOiNumber stays set. A
                // clicked OI missing from tag2tagMap throws on the lookup below, is logged by the
                // catch, and also leaves SwapOiNumber set.
                if (tag2tagMap.ContainsKey(SwapOiNumber))
                {
                    strClickedRow = tag2tagMap[SwapOiNumber];
                    double clickedOiNumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                    string swapRow = tag2tagMap[clickedOiNumber];
                    if (model == null)
                    {
                        // Copy of the grid made once per swap; it is sized to RowCount rows but
                        // only non-empty rows and columns are copied, so the rest stay null and
                        // are written back as empty text below.
                        model = new DefaultSheetDataModel(fpMainSheet.RowCount, fpMainSheet.NonEmptyColumnCount);
                        for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                        {
                            for (int j = 0; j < fpMainSheet.NonEmptyColumnCount; j++)
                            {
                                model.SetValue(i, j, fpMainSheet.Cells[i, j].Value);
                            }
                        }
                    }
                    //swap the corresponding collections in the multimap                    
                    SwapCollections(SwapOiNumber, clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text));

                    // if the blotter was sorted before swapping, the collection and the actual row contents
                    // are kept in step by the lines below. 
                    //swap serial number based on validation for algo/non-algo user
                    swapatrow = clsBALCommon.gobjclsFunction.ConvertToInt(swapRow);
                    // Both tags were read before SwapCollections exchanged them, so swapatrow is
                    // the clicked OI's old tag and intTrgRow the first-picked OI's old tag; these
                    // numeric tags are then used directly as row indexes.
                    intTrgRow = clsBALCommon.gobjclsFunction.ConvertToInt(strClickedRow);
                    if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                    {
                        // Back colours are taken before the values move, so SetAlgoAvgPriceColor
                        // can carry each row's AlgoAvgPrice colour across the swap.
                        Color fromColor = fpMainSheet.Cells[swapatrow, fpMainSheet.Columns[AlgoAvgPrice].Index].BackColor;
                        Color toColor = fpMainSheet.Cells[intTrgRow, fpMainSheet.Columns[AlgoAvgPrice].Index].BackColor;
                        SetAlgoAvgPriceColor(swapatrow.ToString(), fromColor, intTrgRow.ToString(), toColor);
                    }

                    // Exchanges one model row across all columns between the active row and the
                    // view row of the row named by the first-picked OI's tag; e.g. a pick in row 2
                    // then a click in row 5 swaps rows 5 and 2.
                    model.Swap(fpMainSheet.ActiveRowIndex, 0, fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strClickedRow].Index), 0, 1, fpMainSheet.Columns.Count);

                    for (int i = 0; i < model.RowCount; i++)
                    {
                        for (int j = 0; j < fpMainSheet.NonEmptyColumnCount; j++)
                        {
                            // Writes every model value back as text, so each cell in the copied
                            // area becomes text and null values become empty strings.
                            fpMainSheet.Cells[i, j].Text = model.GetValue(i, j) == null ? String.Empty : model.GetValue(i, j).ToString();
                        }
                    }
                    // below section of code will once again assign colors to  the two rows these were there earlier. 
                    // these lines handle the issue relating to the change of colors once the swapping is done. 

                    SetStatusColor(swapatrow.ToString(), fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(swapatrow), fpMainSheet.Columns[Status].Index].Text, string.Empty);
                    // Status colour and colour styles are recomputed for both rows from the text
                    // now in them, since rewriting the cells changed their colours.
                    SetColorStyles(clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(swapatrow), fpMainSheet.Columns[OINumber].Index].Text));
                    SetStatusColor(intTrgRow.ToString(), fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(intTrgRow), fpMainSheet.Columns[Status].Index].Text, string.Empty);
                    SetColorStyles(clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(intTrgRow), fpMainSheet.Columns[OINumber].Index].Text));

                    //release tale and the model and set to null things will work as usual                  
                    SwapOiNumber = 0;
                    // Dropping the model makes the next swap copy the grid again, and SwapOiNumber
                    // 0 makes the next click start a new pick.
                    model = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Blotter,"SwapOI", string.Empty, ex, string.Empty, EnumCriticality.BRIEF, EnumRespOutputColor.RED, string.Empty, EnumRequestType.MAIN);
            }
        }

        //swaps the  collections containing mapping between oi numbers, ttags and tokens
        private void SwapCollections(double SwapOiNumber, double clickedOiNumber)
        {
            string grRow = string.Empty;
            string clickedOi = string.Empty;
            string otherToken = string.Empty;
            string toToken = string.Empty;
            // Monitor.Enter sets lockTaken only once the lock is held, so the finally block
            // releases blotterThread only when this call acquired it.
            bool lockTaken = false;
            try
            {
                //lock the thread so that simultaneous access to blotter ie. swapping, edit, invoked by trader and dealer does not occur

                Monitor.Enter(blotterThread, ref lockTaken);
                //swap the mappings in the grouping-oi mapping, MAXIMATM AND QQQ
                grRow = tag2tagMap[SwapOiNumber];
                // Exchanges the two OIs' tags; e.g. 101→"3" and 205→"7" become 101→"7" and
                // 205→"3". A missing key throws here and the maps are left unchanged.
                clickedOi = tag2tagMap[clickedOiNumber];
                tag2tagMap[SwapOiNumber] = clickedOi;
                tag2tagMap[clickedOiNumber] = grRow;

                //swap the grouping names mapping the token2tag collection 
                //these grouping names are the mappings defined in ogrupingset
                foreach (string item in token2tagMap.Keys)
                {
                    // For each token list, removes whichever of the two tags it holds and adds the
                    // other in its place. A list holding only "3" ends with "7", and a list
                    // holding both ends with both. Only list contents change, so enumerating the
                    // keys is not disturbed.
                    otherToken = string.Empty;
                    toToken = string.Empty;
                    if (token2tagMap[item].Contains(grRow))
                    {
                        otherToken = item;
                        token2tagMap[item].Remove(grRow);
                    }
                    if (token2tagMap[item].Contains(clickedOi))
                    {
                        toToken = item;
                        token2tagMap[item].Remove(clickedOi);
                    }
                    if (otherToken != string.Empty)
                    {
                        token2tagMap[otherToken].Add(clickedOi);
                    }
                    if (toToken != string.Empty)
                    {
                        token2tagMap[toToken].Add(grRow);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Blotter,"SwapCollections", string.Empty, ex, string.Empty, EnumCriticality.BRIEF, EnumRespOutputColor.RED, string.Empty, EnumRequestType.MAIN);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(blotterThread);
                }
            }
        }

        private void PickfromQInitial()
        {
            int dealerId;
            // Scans every blotter row only to set indicators; no record is kept after the loop.
            foreach (DataRow dRow in clsBALCommon.gobjclsorderBlotter.PopulateOrderBlotter().Rows)
            {
                BlotterDetail blotterRecord;
                blotterRecord = new BlotterDetail();
                // Each row has its own try, so a row that fails to convert is logged and the scan
                // moves on to the next row.
                try
                {
                    if (dRow[Status] != null)
                    {
                        blotterRecord.Status = (string)dRow[Status];
                    }
                    else
                    {
                        blotterRecord.Status = string.Empty;
                    }
                    if (dRow[DealerId] != null)
                    {
                        // A DealerId that does not parse as an int is treated as 0.
                        if (int.TryParse(dRow[DealerId].ToString(), out dealerId))
                        {
                            blotterRecord.DealerId = dealerId;
                        }
                        else
                        {
                            blotterRecord.DealerId = 0;
                        }
                    }
                    if (dRow[Source] != null)
                    {
                        blotterRecord.Source = (string)dRow[Source];
                    }
                    else
                    {
                        blotterRecord.Source = string.Empty;
                    }
                    if (blotterRecord.Status == "Assigned")
                    {
                        // User type "H" checks only Source "3" and compares the raw DealerId with
                        // LoginID. Type "T" accepts Sources "3", "H" or "1" and uses the parsed
                        // DealerId. A LoginID that does not parse throws and is logged for that
                        // row.
                        if (gstrUserType == "H")
                        {
                            if (blotterRecord.Source == "3" && clsBALCommon.gobjclsFunction.ConvertToInt(dRow[DealerId].ToString()) == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                            {
                                clsMain.gobjFrmMdi.gobjfrmBcastStaus.EnableImage();
                                // lbOIflag is only ever set here, never cleared, so one matching
                                // row keeps it true for the rest of the scan.
                                if (clsBALCommon.gobjclsVariable.lbOIflag == false)
                                {
                                    clsBALCommon.gobjclsVariable.lbOIflag = true;
                                }
                            }
                        }
                        else if (gstrUserType == "T")
                        {
                            if (blotterRecord.Source == "3" || blotterRecord.Source == "H" || blotterRecord.Source == "1")
                            {
                                if (blotterRecord.DealerId == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    clsMain.gobjFrmMdi.gobjfrmBcastStaus.EnableImage();
                                    if (clsBALCommon.gobjclsVariable.lbOIflag == false)
                                    {
                                        clsBALCommon.gobjclsVariable.lbOIflag = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Blotter,"frmBlotter-pickfromQInitial", string.Empty, ex, string.Empty, EnumCriticality.BRIEF, EnumRespOutputColor.RED, string.Empty, EnumRequestType.MAIN);
                }
            }
        }

        private void RepopulateCollections()
        {
            bool lockTaken = false;
            try
            {
                //lock the thread so that simultaneous access to blotter ie. swapping, edit, invoked by trader and dealer does not occur 
                Monitor.Enter(blotterThread, ref lockTaken);

                double abc;
                string strGen;
                string strNSETok = string.Empty;
                string strBSETok = string.Empty;
                BlotterSnapShot blotterRecord = new BlotterSnapShot(); //set to default value(nothing)

                // Only grid rows whose OI number has no tag yet get new entries; rows already
                // mapped are skipped.
                for (int i = 0; i < fpMainSheet.NonEmptyRowCount; i++)
                {
                    if (!tag2tagMap.ContainsKey(clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[i, fpMainSheet.Columns[OINumber].Index].Text)))
                    {
                        // The tag is counter's value before the increment: counter 4 gives tag "4"
                        // and leaves counter at 5. The counter advances even if a later step
                        // throws.
                        string strMaxMasterGrp = (counter++).ToString();
                        strNSETok = string.Empty;
                        strBSETok = string.Empty;

                        // The snapshot is fetched by the tag as an integer, and its OIB_ID, not
                        // the OI number read from row i, becomes the key for every map below.
                        blotterRecord = GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToInt(strMaxMasterGrp));

                        abc = blotterRecord.OIB_ID;

                        // An existing entry is replaced, so the OI ends up with the newest tag.
                        if (!tag2tagMap.ContainsKey(abc))
                        {
                            tag2tagMap.Add(abc, strMaxMasterGrp);
                        }
                        else
                        {
                            this.tag2tagMap.Remove(abc);
                            this.tag2tagMap.Add(abc, strMaxMasterGrp);
                        }

                        //If anyone of the tokens NSE or BSE or Both...
                        string strNseKey = clsBALCommon.gobjclsValidation.GetExchSecurityId(blotterRecord.SecurityId, "NSE");
                        string strBseKey = clsBALCommon.gobjclsValidation.GetExchSecurityId(blotterRecord.SecurityId, "BSE");

                        // Token keys join the exchange security id and the exchange name, e.g. id
                        // "500" on NSE gives "500NSE"; each key lists every tag on that token, and
                        // an empty id adds nothing.
                        if (strNseKey != string.Empty)
                        {
                            strGen = strNseKey + "NSE";
                            strNSETok = strGen;
                            if (!token2tagMap.ContainsKey(strGen))
                            {
                                token2tagMap.Add(strGen, new List<string>());
                                token2tagMap[strGen].Add(strMaxMasterGrp);
                            }
                            else
                            {
                                // Appends the tag to the token's existing list, so several OIs on
                                // one security share one key.
                                List<string> strTempList = new List<string>();
                                strTempList = token2tagMap[strGen];
                                strTempList.Add(strMaxMasterGrp);
                                token2tagMap[strGen] = strTempList;
                            }
                        }
                        if (strBseKey != string.Empty)
                        {
                            strGen = strBseKey + "BSE";
                            strBSETok = strGen;
                            if (!token2tagMap.ContainsKey(strGen))
                            {
                                token2tagMap.Add(strGen, new List<string>());
                                token2tagMap[strGen].Add(strMaxMasterGrp);
                            }
                            else
                            {
                                List<string> strTempList = new List<string>();
                                strTempList = token2tagMap[strGen];
                                strTempList.Add(strMaxMasterGrp);
                                token2tagMap[strGen] = strTempList;
                            }
                        }

                        // Holds the zero to two token keys for the OI; it is filled only the first
                        // time the OI is seen, so a later row with the same OI leaves its token
                        // list unchanged.
                        if (!tag2tokenMap.ContainsKey(abc))
                        {
                            tag2tokenMap.Add(abc, new List<string>());
                            List<string> strTempList = new List<string>();
                            if (strNSETok != string.Empty)
                            {
                                strTempList.Add(strNSETok);
                            }
                            if (strBSETok != string.Empty)
                            {
                                strTempList.Add(strBSETok);
                            }
                            tag2tokenMap[abc] = strTempList;
                        }
                        //subscribe the token with MarketWatch
                        if (strNseKey != string.Empty)
                        {
                            // Subscribes each exchange whose security id is non-empty, so the
                            // blotter receives broadcast prices for that token.
                            clsMain.gobjFrmMdi.SubscribeBcast(EnumExchange.NSE.ToString(), strNseKey, blotterRecord.InstrumentType);
                        }
                        if(strBseKey != string.Empty)
                        {
                            clsMain.gobjFrmMdi.SubscribeBcast(EnumExchange.BSE.ToString(), strBseKey, blotterRecord.InstrumentType);
                        }

                        // Adds a per-OI entry with OInumber set and IsSliced false to the shared
                        // collection on clsOrderBlotter; an entry already there is kept as it is.
                        if (clsOrderBlotter.blotterCollection.ContainsKey(abc) == false)
                        {
                            clsOrderBlotter.blotterCollection.Add(abc, new BlotterCollections());
                            BlotterCollections blotterCollection;
                            blotterCollection = new BlotterCollections();
                            blotterCollection.OInumber = abc;
                            blotterCollection.IsSliced = false;
                            clsOrderBlotter.blotterCollection[abc] = blotterCollection;
                        }
                       
                        // Registers VWAP entries with zero values for both exchanges, whichever
                        // tokens the OI has.
                        AddtoVwapCollection(abc,"BSE",0,0);
                        AddtoVwapCollection(abc, "NSE", 0, 0);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the whole rebuild; rows handled before it keep their new
                // entries and the lock is still released in finally.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Blotter,"RepopulateCollections", "RepopulateCollections", ex, string.Empty, EnumCriticality.INFO, EnumRespOutputColor.RED, string.Empty, EnumRequestType.MAIN);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(blotterThread);
                }
            }
        }

        private void BulkGenerateMultipleOrders()
        {
            // On valid input, the snapshot of the current selection and the quantities for its
            // OIB_ID are handed to the MDI form's bulk order screen.
            if (ValidateDataBulkGenerateMultipleOrders())
            {
                BlotterSnapShot snapshot = GetBlotterSnapShot();
                BlotterQuantity quantitySnapshot = GetBlotterQuantity(snapshot.OIB_ID);
                clsMain.gobjFrmMdi.OpenBulkOrderCreate(snapshot, quantitySnapshot);
            }
            else
            {
                //if invalid, clear these collections since they would hold values from previous selections and a clear is required
                bulkSelectedOis.Clear();
                listOfOis.Clear();
            }
        }

        #endregion

    }
}

/*
 * Runs the blotter's context-menu actions on OIs: done-for-the-day, accepting requests,
 * cancelling, and generating multiple orders. Each click handler first checks
 * clsVariables.isBlotterMultiselected. If it is set, the handler works from bulkSelectedOis
 * through GetBlotterSnapShot; otherwise it reads the active row of fpMainSheet. Done-for-the-day
 * checks dealer, OI state, exchange book status, slicing, outstanding quantity and order statuses,
 * then fills a FIX_OI_DONE_FOR_THE_DAY_REQ, serializes it and hands the bytes to SendDataToOrs.
 * The flow depends on static flags that the OI query window sets (IsAlgoOIReqNotSent,
 * IsTransitFrozenOrders, IsOIQueryLoaded) and on the D2userId collection, which the accept handler
 * clears before and after use.
 */
#region NameSpaces

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion NameSpaces

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        #region Event Handlers

        /// <summary>
        /// Marks the selected OI, or each bulk-selected OI, as done for the day. Every check that
        /// fails ends with a message box and then either a continue, which skips that OI, or a
        /// return, which abandons the whole click. In the bulk branch, a return also drops every OI
        /// that has not yet been processed.
        /// </summary>
        private void mnuDFD_Click(object sender, System.EventArgs e)
        {
            int lngOutput;
            string strExchangeInstrument = string.Empty;
            string strOIStatus = string.Empty;
            string strInstrument = string.Empty;
            string strDealerId = string.Empty;
            double dblOrdInstId = 0;
            string strBookType = string.Empty;
            DataTable dtDataTable;
            string strSpread = string.Empty;
            string strSpreadSideIND = string.Empty;
            double NseOutQuantity, BseOutQuantity, totalOutQuantity;
            int intOITYPE;
            byte[] arrBytes;
            // One request struct is reused for every OI in the bulk loop. Each field sent is
            // assigned again before every serialization, so no value from an earlier OI reaches
            // the wire.
            var objstuDoneforDayReq = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_DONE_FOR_THE_DAY_REQ);

            bool blnNseBooking = false;
            bool blnBseBooking = false;
            bool blnNSEPostclose = false;
            bool blnBSEPostclose = false;
            // blnCheckOut starts true, which selects the stricter path (algo, slicing, frozen and
            // transit checks). It only becomes false when the book table shows the required status
            // for the OI's exchange. blnCheckPostCloseBook works the same way for post-close, and
            // only the single-OI branch uses it.
            bool blnCheckOut = true;
            bool blnCheckPostCloseBook = true;

            #region Bulk Done For the Day

            /* ALGO OI DFD FAILURE - HANDLING */
            if (clsVariables.isBlotterMultiselected)
            {
                // Only a Yes answer proceeds. Any result other than No also falls through, because
                // only No is tested.
                lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do You Want To Continue Done For The Day for the other selected OIs?", MessageBoxIcon.Question);
                if (lngOutput == (int)System.Windows.Forms.DialogResult.No)
                    return;
                //Get Selected OIS to a list
                var ois = new List<string>();
                // The first pass builds the list of OI ids to show in the query window. A snapshot
                // whose OIB_ID is 0 is skipped.
                for (var iIndex = 0; iIndex < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; iIndex++)
                {
                    var intoIId = (clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[iIndex].ToString()));
                    var snapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(intoIId);
                    dblOrdInstId = snapshot.OIB_ID;

                    char handleInst = GetHandleinstruction(dblOrdInstId);
                    if (dblOrdInstId == 0)
                        continue;

                    // Hierarchy ('H') users include an OI in two cases: when its Source maps to
                    // the same entry as source '9', or when its handle instruction is '3' and they
                    // are its dealer. Trader ('T') users include every non-zero OI. Other user
                    // types include nothing. char.Parse needs Source to be exactly one character.
                    if (clsVariables.gstrUserType == 'H'.ToString() && clsConstantsEnums.Source[char.Parse(snapshot.Source)] == clsConstantsEnums.Source['9'])
                    {
                        ois.Add(dblOrdInstId.ToString());
                    }
                    else if (clsVariables.gstrUserType == 'H'.ToString() && handleInst.ToString() == "3" && snapshot.DealerID.ToString() == clsBALCommon.gobjclsVariable.LoginID)
                    {
                        ois.Add(dblOrdInstId.ToString());
                    }
                    else if (clsVariables.gstrUserType == 'T'.ToString())
                    {
                        ois.Add(dblOrdInstId.ToString());
                    }
                }
                // Both algo flags are reset before the query window opens, so the values tested
                // afterwards reflect only this call.
                clsVariables.IsAlgoOIReqSent = false; clsVariables.IsAlgoOIReqNotSent = false;
                //Show the Query
                clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER_FORMULTIPLEOI(ois, true, true);
                // IsTransitFrozenOrders is cleared as it is read, so a later click does not see a
                // stale value.
                if (clsVariables.IsAlgoOIReqNotSent == true) { return; }
                if (clsVariables.IsTransitFrozenOrders == true) { clsVariables.IsTransitFrozenOrders = false; return; }
                // Pumps the message loop until the query window clears IsOIQueryLoaded. This keeps
                // the UI responsive while the second pass waits. If the flag is never cleared, the
                // handler stays in this loop.
                while (clsBALCommon.gobjclsVariable.IsOIQueryLoaded == true)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                // The second pass reads bulkSelectedOis on this form instance. The first pass went
                // through clsMain.gobjFrmMdi.gobjfrmBlotter, so both passes see the same list only
                // when that reference points to this form.
                for (var iIndex = 0; iIndex < bulkSelectedOis.Count; iIndex++)
                {
                    int intoIId = clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[iIndex].ToString());//iINTOID
                    var snapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(intoIId);
                    strOIStatus = snapshot.Status;
                    strInstrument = snapshot.InstrumentType;
                    strDealerId = snapshot.DealerID.ToString();
                    strExchangeInstrument = snapshot.Exchange;
                    // OIB_ID goes through its string form. A value that does not parse leaves
                    // dblOrdInstId at 0 rather than throwing.
                    if (double.TryParse(snapshot.OIB_ID.ToString(), out dblOrdInstId) == false) dblOrdInstId = 0;
                    strSpread = snapshot.MktType;
                    strSpreadSideIND = snapshot.Side;
                    //--To Check if the selected OI is being Executed by the Same User or not
                    //--Exec Summary will be sent only to the Executor
                    if (clsVariables.gstrUserType == 'H'.ToString() && strDealerId != clsBALCommon.gobjclsLogin.UserId)
                    {
                        // For 'H' users the dealer is compared against gobjclsLogin.UserId, while
                        // the first pass compared against gobjclsVariable.LoginID.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Done for Day can only be done by the executor for this OI "+dblOrdInstId.ToString(),
                                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    if (clsBALCommon.gobjclsorderBlotter.IsOIInDoneForDay(dblOrdInstId))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("This OI " + dblOrdInstId.ToString() + " is already Done for Day",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    // Only a return value of 0 is handled. Any other value falls out of the switch
                    // and processing continues. When the blotter row already says Dealing but the
                    // lookup returns 0, the message points to pending amend or cancel requests
                    // instead.
                    switch (clsBALCommon.gobjclsorderBlotter.OIInStatus(dblOrdInstId, "Dealing"))
                    {
                        case 0:
                            if (strOIStatus == "Dealing")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("The OI " + dblOrdInstId.ToString() + " has some Amends/Cancel Request. Pls acknowledge them first", MessageBoxButtons.OK,
                                 MessageBoxIcon.Warning);
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Only OIs in Dealing state can be done for the day", MessageBoxButtons.OK,
                                                 MessageBoxIcon.Warning);
                            }
                            continue;
                    }

                    // The book-type table name depends on the instrument. An empty instrument
                    // leaves strBookType at its previous value, which in the bulk loop may come
                    // from an earlier OI or a later assignment in this method.
                    if (strInstrument == "EQUITY")
                    {
                        strBookType = "EQUITY_BOOK_TYPE_MASTER";
                    }
                    else if (strInstrument != string.Empty)
                    {
                        strBookType = "DRV_BOOK_TYPE_MASTER";
                    }

                    // The booking flags and blnCheckOut are reset for each OI before the book status
                    // is read.
                    blnNseBooking = false; blnBseBooking = false; blnCheckOut = true;
                    //Check the book status of NSE and BSE
                    dtDataTable = clsBALCommon.gobjclsorderBlotter.GetBookTypeTable(strBookType);
                    if (dtDataTable != null)
                    {
                        for (int intLoop = 0; intLoop < dtDataTable.Rows.Count; intLoop++)
                        {
                            // The rows are scanned for NSE with BTM_STATUS 2 and BSE with
                            // BTM_STATUS 6. The non-short-circuit & evaluates both sides, so
                            // BTM_STATUS is converted on every row, whatever the exchange.
                            if ((Convert.ToString(dtDataTable.Rows[intLoop]["BTM_EMM_EXM_EXCH_ID"]) == "NSE") & (Convert.ToInt32(dtDataTable.Rows[intLoop]["BTM_STATUS"]) == 2))
                            {
                                blnNseBooking = true;
                            }
                            else if ((Convert.ToString(dtDataTable.Rows[intLoop]["BTM_EMM_EXM_EXCH_ID"]) == "BSE") & (Convert.ToInt32(dtDataTable.Rows[intLoop]["BTM_STATUS"]) == 6))
                            {
                                blnBseBooking = true;
                            }
                        }
                    }

                    // For exchange "ALL", both flags must be set. For example, NSE at 2 but BSE
                    // not at 6 leaves blnCheckOut true. An exchange value other than ALL, BSE or
                    // NSE always leaves it true.
                    if (strExchangeInstrument == "ALL")
                    {
                        if ((blnBseBooking == true) & (blnNseBooking == true))
                        {
                            blnCheckOut = false;
                        }
                    }
                    else if (strExchangeInstrument == "BSE")
                    {
                        if (blnBseBooking == true)
                        {
                            blnCheckOut = false;
                        }
                    }
                    else if (strExchangeInstrument == "NSE")
                    {
                        if (blnNseBooking == true)
                        {
                            blnCheckOut = false;
                        }
                    }

                    dtDataTable = null;
                    // Outstanding quantities come from the first row of the last dealing row
                    // table. A null table returns from the handler, and in bulk mode this stops
                    // all remaining OIs.
                    dtDataTable = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(dblOrdInstId);
                    if (dtDataTable != null)
                    {
                        NseOutQuantity = Convert.ToDouble(dtDataTable.Rows[0][NSEOutQty]);
                        BseOutQuantity = Convert.ToDouble(dtDataTable.Rows[0][BSEOutQty]);
                    }
                    else
                    {
                        return;
                    }

                    // The pending-orders check uses the sum of both exchanges' outstanding
                    // quantities. For example, NSE 100 and BSE 0 give 100, which is non-zero and
                    // triggers the prompt.
                    totalOutQuantity = NseOutQuantity + BseOutQuantity;

                    if (!blnCheckOut)
                    {
                        // On the lenient path a sliced OI is not sent. The query window for that
                        // single OI is shown instead, and the handler returns.
                        if (clsBALCommon.gobjclsorderBlotter.IsOISliced(dblOrdInstId))
                        {
                            SHOW_OIQRY_FROM_ORDERBLOTTER(dblOrdInstId, strInstrument, false, false, strSpread, strSpreadSideIND);
                            return;
                        }
                        else if (totalOutQuantity != 0)
                        {
                            lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are some pending orders, Do you still want to continue Done For The Day?", MessageBoxIcon.Question);
                            switch (lngOutput)
                            {
                                case (int)System.Windows.Forms.DialogResult.Yes:
                                    break;
                                case (int)System.Windows.Forms.DialogResult.No:
                                    return;
                            }
                        }
                    }
                    else
                    {
                        // An OI bound to an algo needs the user's confirmation and a successful
                        // OIAlgoCancelReq before the checks continue. A No answer or a failed
                        // cancel request returns from the handler.
                        if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(dblOrdInstId, true, out intOITYPE) != "NONALGO")
                        {
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI is currently Worked by Algo Engine " + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) ==
                               (int)System.Windows.Forms.DialogResult.No)
                            {
                                return;
                            }
                            else if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(dblOrdInstId.ToString()))
                            {
                                return;
                            }
                        }


                        // On the strict path in bulk mode, a sliced OI or one with outstanding
                        // quantity is skipped silently. The single-OI branch shows the query
                        // window instead.
                        if (clsBALCommon.gobjclsorderBlotter.IsOISliced(dblOrdInstId) || totalOutQuantity != 0)
                        {
                            //do not Proceed
                            continue;
                        }


                        // strBookType is reassigned here from the book-master table name to the
                        // order table name that IsOrderInStatusPresent searches.
                        if (strInstrument == "EQUITY")
                        {
                            strBookType = "ORDERS";
                        }
                        else if (strInstrument != string.Empty)
                        {
                            strBookType = "DRV_ORDERS";
                        }

                        var strStatus = "Z";
                        // Orders with status "Z" only raise a Yes/No prompt. Orders with status
                        // "E" below block the request outright.
                        if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(dblOrdInstId, strBookType, strStatus))
                        {
                            lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are some freezed orders, which exchange may approve / reject, Do you still want to continue Done For The Day?", MessageBoxIcon.Question);
                            switch (lngOutput)
                            {
                                case (int)System.Windows.Forms.DialogResult.Yes:
                                    break;
                                case (int)System.Windows.Forms.DialogResult.No:
                                    return;
                            }
                        }
                        strStatus = "E";
                        if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(dblOrdInstId, strBookType, strStatus))
                        {

                            clsBALCommon.gobjclsFunction.MessageBoxShow("There are orders in transit for this OI in your order book!", MessageBoxButtons.OK,
                               MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // ExcgId is always "NSE" padded to 12 characters, whatever the OI's exchange.
                    // The OI's exchange only affects which checks run above.
                    objstuDoneforDayReq.IntReqHeader.ExcgId = ("NSE").PadRight(12).ToCharArray();
                    objstuDoneforDayReq.IntReqHeader.InternalTransCode = -1012;
                    // MsgLength is the marshalled size of the whole struct, so it follows any
                    // change to the struct layout. It is cast to short.
                    objstuDoneforDayReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objstuDoneforDayReq);
                    if (strInstrument == "EQUITY")
                    {
                        objstuDoneforDayReq.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                    }
                    else
                    {
                        objstuDoneforDayReq.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                    }
                    objstuDoneforDayReq.IntReqHeader.SeqNo = 123;
                    // UserId is converted with Convert.ToInt32, which throws FormatException if it
                    // is not numeric. The click handler has no catch around this.
                    objstuDoneforDayReq.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    objstuDoneforDayReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray(); ;

                    objstuDoneforDayReq.OINumber = dblOrdInstId;
                    // Twiddle is called after every field is set and before RawSerialize. Field
                    // assignments made after this call would not go through it.
                    objstuDoneforDayReq.Twiddle();

                    arrBytes = clsBALCommon.RawSerialize(objstuDoneforDayReq);
                    clsMain.gobjFrmMdi.SendDataToOrs(arrBytes);
                }

                // The bulk branch always returns here, so the single-OI code below runs only when
                // multi-select is off.
                return;
            }
            #endregion Bulk Done For the Day

            #region Multi Done For the Day

            // The single-OI branch reads every value from the active row's cells by column name
            // instead of from a snapshot.
            strOIStatus = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Status].Index].Text;
            strInstrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
            strDealerId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text;
            strExchangeInstrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ExchangeId].Index].Text;
            // A non-numeric OINumber cell leaves dblOrdInstId at 0, and the checks below then run
            // against OI 0.
            if (double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out dblOrdInstId) == false) dblOrdInstId = 0;

            strSpread = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;
            // For spread type "SS" the side comes from the SideText column; every other spread
            // type uses the Side column.
            if (strSpread == "SS")
            {
                strSpreadSideIND = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SideText].Index].Text;
            }
            else
            {
                strSpreadSideIND = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Side].Index].Text;
            }


            //--Check if the selected OI is being Executed by the Same User or not
            //--ExecSummary will be sent only to the Executor
            if (clsVariables.gstrUserType == 'H'.ToString() && strDealerId != clsBALCommon.gobjclsLogin.UserId) //offline dealer
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Done for Day can only be done by the executor",
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            if (clsBALCommon.gobjclsorderBlotter.IsOIInDoneForDay(dblOrdInstId))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("This Order is already Done for Day",
                             MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            switch (clsBALCommon.gobjclsorderBlotter.OIInStatus(dblOrdInstId, "Dealing"))
            {
                case 0:
                    if (strOIStatus == "Dealing")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("The OI has some Amends/Cancel Request. Pls acknowledge them first", MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Only OIs in Dealing state can be done for the day", MessageBoxButtons.OK,
                                         MessageBoxIcon.Warning);
                    }
                    return;
            }

            // Unlike the bulk branch, this branch asks for confirmation only after the executor,
            // done-for-day and Dealing checks pass.
            lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to continue Done for the Day?", MessageBoxIcon.Question);
            switch (lngOutput)
            {
                case (int)System.Windows.Forms.DialogResult.Yes:
                    break;
                case (int)System.Windows.Forms.DialogResult.No:
                    return;
            }

            if (strInstrument == "EQUITY")
            {
                strBookType = "EQUITY_BOOK_TYPE_MASTER";
            }
            else if (strInstrument != string.Empty)
            {
                strBookType = "DRV_BOOK_TYPE_MASTER";
            }

            //Check for Post Close of NSE and BSE - Start ------------------------------------------------------------------------
            dtDataTable = clsBALCommon.gobjclsorderBlotter.GetBookTypeTable(strBookType);

            if (dtDataTable != null)
            {
                for (int intLoop = 0; intLoop < dtDataTable.Rows.Count; intLoop++)
                {
                    if ((Convert.ToString(dtDataTable.Rows[intLoop]["BTM_EMM_EXM_EXCH_ID"]) == "NSE") & (Convert.ToInt32(dtDataTable.Rows[intLoop]["BTM_STATUS"]) == 2))
                    {
                        blnNseBooking = true;
                    }
                    else if ((Convert.ToString(dtDataTable.Rows[intLoop]["BTM_EMM_EXM_EXCH_ID"]) == "BSE") & (Convert.ToInt32(dtDataTable.Rows[intLoop]["BTM_STATUS"]) == 6))
                    {
                        blnBseBooking = true;
                    }
                    // These checks are separate if statements, not part of the else-if chain, so
                    // one row can set both a booking flag and a post-close flag. NSE uses
                    // BTM_STATUS 4 and BSE uses 5.
                    if ((Convert.ToString(dtDataTable.Rows[intLoop]["BTM_EMM_EXM_EXCH_ID"]) == "NSE") & (Convert.ToInt32(dtDataTable.Rows[intLoop]["BTM_STATUS"]) == 4))
                    {
                        blnNSEPostclose = true;
                    }
                    else if ((Convert.ToString(dtDataTable.Rows[intLoop]["BTM_EMM_EXM_EXCH_ID"]) == "BSE") & (Convert.ToInt32(dtDataTable.Rows[intLoop]["BTM_STATUS"]) == 5))
                    {
                        blnBSEPostclose = true;
                    }

                }
            }

            if (strExchangeInstrument == "ALL")
            {
                if ((blnBseBooking == true) & (blnNseBooking == true))
                {
                    blnCheckOut = false;
                }
            }
            else if (strExchangeInstrument == "BSE")
            {
                if (blnBseBooking == true)
                {
                    blnCheckOut = false;
                }
            }
            else if (strExchangeInstrument == "NSE")
            {
                if (blnNseBooking == true)
                {
                    blnCheckOut = false;
                }
            }

            //---
            if (strExchangeInstrument == "ALL")
            {
                if ((blnNSEPostclose == true) & (blnBSEPostclose == true))
                {
                    blnCheckPostCloseBook = false;
                }
            }
            else if (strExchangeInstrument == "BSE")
            {
                if (blnBSEPostclose == true)
                {
                    blnCheckPostCloseBook = false;
                }
            }
            else if (strExchangeInstrument == "NSE")
            {
                if (blnNSEPostclose == true)
                {
                    blnCheckPostCloseBook = false;
                }
            }
            // Answering Yes here also sets blnCheckOut false, so a post-close OI takes the lenient
            // path below even when the booking statuses did not match.
            if (!blnCheckPostCloseBook)
            {
                lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Post close session is running.Do you still want to continue Done For The Day?", MessageBoxIcon.Question);
                switch (lngOutput)
                {
                    case (int)System.Windows.Forms.DialogResult.Yes:
                        blnCheckOut = false;
                        break;
                    case (int)System.Windows.Forms.DialogResult.No:
                        return;
                }
            }

            dtDataTable = null;
            dtDataTable = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(dblOrdInstId);
            if (dtDataTable != null)
            {
                NseOutQuantity = Convert.ToDouble(dtDataTable.Rows[0][NSEOutQty]);
                BseOutQuantity = Convert.ToDouble(dtDataTable.Rows[0][BSEOutQty]);
            }
            else
            {
                return;
            }

            totalOutQuantity = NseOutQuantity + BseOutQuantity;

            // On the lenient path only slicing blocks the request. Outstanding quantity just
            // raises a Yes/No prompt.
            if (!blnCheckOut)
            {
                if (clsBALCommon.gobjclsorderBlotter.IsOISliced(dblOrdInstId))
                {
                    SHOW_OIQRY_FROM_ORDERBLOTTER(dblOrdInstId, strInstrument, false, false, strSpread, strSpreadSideIND);
                    return;
                }
                else if (totalOutQuantity != 0)
                {
                    lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are some pending orders, Do you still want to continue Done For The Day?", MessageBoxIcon.Question);
                    switch (lngOutput)
                    {
                        case (int)System.Windows.Forms.DialogResult.Yes:
                            break;
                        case (int)System.Windows.Forms.DialogResult.No:
                            return;
                    }
                }

            }
            else
            {
                if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(dblOrdInstId, true, out intOITYPE) != "NONALGO")
                {
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI is currently Worked by Algo Engine " + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) ==
                       (int)System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    else if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(dblOrdInstId.ToString()))
                    {
                        return;
                    }
                }

                // On the strict path a sliced OI, or one with outstanding quantity, opens its
                // query window, and no request is sent.
                if (clsBALCommon.gobjclsorderBlotter.IsOISliced(dblOrdInstId) || totalOutQuantity != 0)
                {
                    //do not Proceed
                    SHOW_OIQRY_FROM_ORDERBLOTTER(dblOrdInstId, strInstrument, false, false, strSpread, strSpreadSideIND);
                    return;
                }


                if (strInstrument == "EQUITY")
                {
                    strBookType = "ORDERS";
                }
                else if (strInstrument != string.Empty)
                {
                    strBookType = "DRV_ORDERS";
                }

                var strStatus = "Z";
                if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(dblOrdInstId, strBookType, strStatus))
                {
                    lngOutput = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are some freezed orders, which exchange may approve / reject, Do you still want to continue Done For The Day?", MessageBoxIcon.Question);
                    switch (lngOutput)
                    {
                        case (int)System.Windows.Forms.DialogResult.Yes:
                            break;
                        case (int)System.Windows.Forms.DialogResult.No:
                            return;
                    }
                }
                strStatus = "E";
                if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(dblOrdInstId, strBookType, strStatus))
                {

                    clsBALCommon.gobjclsFunction.MessageBoxShow("There are orders in transit for this OI in your order book!", MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
                    return;
                }
            }

            // The request is built and sent exactly as in the bulk loop, using the single OI's
            // instrument for the segment.
            objstuDoneforDayReq.IntReqHeader.ExcgId = ("NSE").PadRight(12).ToCharArray();
            objstuDoneforDayReq.IntReqHeader.InternalTransCode = -1012;
            objstuDoneforDayReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objstuDoneforDayReq);
            if (strInstrument == "EQUITY")
            {
                objstuDoneforDayReq.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
            }
            else
            {
                objstuDoneforDayReq.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
            }
            objstuDoneforDayReq.IntReqHeader.SeqNo = 123;
            objstuDoneforDayReq.IntReqHeader.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
            objstuDoneforDayReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray(); ;
            
            objstuDoneforDayReq.OINumber = dblOrdInstId;
            objstuDoneforDayReq.Twiddle();

            arrBytes = clsBALCommon.RawSerialize(objstuDoneforDayReq);
            clsMain.gobjFrmMdi.SendDataToOrs(arrBytes);

            #endregion Multi Done For the Day

        }

        /// <summary>
        /// Runs EnableDisableMenus each time the context menu opens, so each item's state matches
        /// the current selection.
        /// </summary>
        private void mnuBlotter_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            EnableDisableMenus();
        }

        /// <summary>
        /// Accepts pending requests on the selected OI, or on each bulk-selected OI. After that,
        /// one SendReassignFileReq goes out for each key that D2userId holds. Exceptions are logged
        /// to file under the tag "AssignReassign" and are not rethrown.
        /// </summary>
        private void mnuAcceptRequest_Click(object sender, System.EventArgs e)
        {
            //Accept Request
            var ois = new List<string>();
            try
            {
                if (clsVariables.isBlotterMultiselected)
                {
                    // Both algo flags are reset before showModwarningBulkOI can set
                    // IsAlgoOIReqNotSent, so a value left from an earlier action cannot end this
                    // one early.
                    clsVariables.IsAlgoOIReqNotSent = false; clsVariables.IsAlgoOIReqSent = false;

                    //Get Selected OIS to a list
                    for (var iIndex = 0; iIndex < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; iIndex++)
                    {
                        var intoIId = (clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[iIndex].ToString()));
                        var snapshot = GetBlotterSnapShot(intoIId);
                        double dblOrdInstId = snapshot.OIB_ID;
                        string strOIStatus = snapshot.Status;
                        if (dblOrdInstId != 0)
                        {
                            // An "AmendReq" OI is queued for the query window only when
                            // showModwarningBulkOI returns true. If IsAlgoOIReqNotSent is set, the
                            // whole handler ends. "CancelReq" and "ReassignReq" OIs are always
                            // queued.
                            if (strOIStatus == "AmendReq")  //Amended
                            {
                                if (showModwarningBulkOI(dblOrdInstId))
                                { ois.Add(dblOrdInstId.ToString()); }
                                if (clsVariables.IsAlgoOIReqNotSent) { return; }
                            }
                            else if (strOIStatus == "CancelReq" || strOIStatus == "ReassignReq")
                            {
                                if (dblOrdInstId != 0) { ois.Add(dblOrdInstId.ToString()); }
                            }
                        }
                    }

                    // D2userId is cleared before any accept is sent, so only entries added during
                    // this click lead to reassign-file requests.
                    D2userId.Clear();
                    //Show the Query
                    SHOW_OIQRY_FROM_ORDERBLOTTER_FORMULTIPLEOI(ois, true, true);

                    if (clsVariables.IsTransitFrozenOrders == true) { clsVariables.IsTransitFrozenOrders = false; return; }

                    // This handler does not wait for the query window. If IsOIQueryLoaded is still
                    // true when the call returns, no accept is sent.
                    if (clsBALCommon.gobjclsVariable.IsOIQueryLoaded == true || clsVariables.IsAlgoOIReqNotSent == true)
                    {
                        return;
                    }
                    for (var iIndex = 0; iIndex < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; iIndex++)
                    {
                        var intoIId = (clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[iIndex].ToString()));
                        var snapshot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(intoIId);
                        double dblOrdInstId = snapshot.OIB_ID;
                        string strOIStatus = snapshot.Status;
                        int intDealerId = snapshot.DealerID;
                        // "Assigned" OIs are accepted here even though the first pass did not
                        // queue them for the query window.
                        if (strOIStatus == "Assigned" || strOIStatus == "ReassignReq" || strOIStatus == "CancelReq" || strOIStatus == "AmendReq")//Amended
                        {
                            // 'H' users skip an OI unless both hold: its Source maps to the same
                            // entry as source '3', and its dealer id equals LoginID. int.Parse
                            // throws if LoginID is not numeric, and the catch below logs that.
                            if (clsVariables.gstrUserType == 'H'.ToString() && (!(clsConstantsEnums.Source[char.Parse(snapshot.Source)] == clsConstantsEnums.Source['3']) || intDealerId != int.Parse(clsBALCommon.gobjclsVariable.LoginID)))
                            {
                                continue;
                            }
                            SendAcceptRejectRequest(true, string.Empty, intoIId);
                        }
                    }

                    // The keys are copied and sorted ascending, so reassign-file requests go out
                    // in user-id order. For example, keys {7, 3} send 3 first, then 7.
                    if (D2userId.Count > 0)
                    {
                        var listofkeys = new List<int>(D2userId.Keys);
                        listofkeys.Sort();
                        foreach (int i in listofkeys)
                        {
                            SendReassignFileReq(i);
                        }
                    }
                    D2userId.Clear();
                    return;
                }
                // The single-OI branch calls SendAcceptRejectRequest without an OI id. It then
                // sends the same sorted reassign-file requests and clears D2userId.
                D2userId.Clear();
                SendAcceptRejectRequest(true, string.Empty);
                if (D2userId.Count > 0)
                {
                    var listofkeys = new List<int>(D2userId.Keys);
                    listofkeys.Sort();
                    foreach (int i in listofkeys)
                    {
                        SendReassignFileReq(i);
                    }
                }
                D2userId.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                    clsConstantsEnums.EnumLogFOR.FILE,
                    "frmBlotter",
                    "AssignReassign",
                    ex,
                    string.Empty,
                    clsConstantsEnums.EnumCriticality.STANDBY,
                    clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty,
                    clsConstantsEnums.EnumRequestType.UI
                    );
            }

        }

        /// <summary>
        /// Cancels OIs. Nothing happens while gobjfrmNewOrderInstruction is open.
        /// </summary>
        private void mnuCancelOI_Click(object sender, System.EventArgs e)
        {
            if (clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction != null) { return; }
            // OIValues is set to Cancelled before either branch. BulkAssignForCancel or
            // ShowNewOIInstruction then runs with the value already in place.
            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.Cancelled;
            if (clsVariables.isBlotterMultiselected)
            {
                // OIBulkAction is set to the menu item's name through nameof, so renaming the menu
                // item changes the stored value.
                clsBALCommon.gobjclsVariable.OIBulkAction = nameof(mnuCancelOI);
                clsMain.gobjFrmMdi.BulkAssignForCancel();
            }
            else
            {
                clsMain.gobjFrmMdi.ShowNewOIInstruction();
            }

        }

        /// <summary>
        /// Opens the multiple-order form for the active row, or hands a multi-selection to
        /// BulkGenerateMultipleOrders.
        /// </summary>
        private void mnuGenMulOrders_Click(object sender, System.EventArgs e)
        {

            // The status is read from the active row before the multi-select check, so an
            // OIB_STATUS column must exist even in bulk mode.
            var stStatus = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
            if (clsVariables.isBlotterMultiselected)
            {
                BulkGenerateMultipleOrders();
                return;
            }
            //Check if opened already
            if (clsMain.gobjFrmMdi.gobjfmMultiOrdCreate != null)
            {
                if (clsMain.gobjFrmMdi.gobjfmMultiOrdCreate.Visible)
                {
                    // If the multiple-order form is already visible, CheckForOpen decides whether
                    // to continue. A false result stops here.
                    if (!clsMain.gobjFrmMdi.gobjfmMultiOrdCreate.CheckForOpen())
                        return;
                }
            }

            // Rows in these statuses, or with an empty status, are ignored without any message.
            if (stStatus == "Assigned" || stStatus == "Transit" || stStatus == "Reported" || stStatus == "Cancelled" || stStatus == "DoneForDay" || stStatus == string.Empty)
            {
                return;
            }
            var objblotterstruct = GetBlotterSnapShot();

            if (objblotterstruct.OIB_ID != 0)
            {
                var objblotterstructquantity = GetBlotterQuantity(objblotterstruct.OIB_ID);

                int intOITYPE;
                double dblValue2;

                // For a non-algo OI, the available quantity is the original quantity minus
                // previous, NSE outstanding, BSE outstanding and executed quantities. For example,
                // 1000 − 0 − 200 − 100 − 300 = 400. An algo-bound OI takes its figure from
                // GetOIAvailQuantity instead.
                if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(objblotterstruct.OIB_ID, false, out intOITYPE) == "NONALGO")
                {
                    dblValue2 = objblotterstructquantity.OriginalQuantity - objblotterstructquantity.PreviousQuantity
                           - objblotterstructquantity.NseOutQuantity - objblotterstructquantity.BseOutQuantity - objblotterstructquantity.ExecutedQuantity;
                }
                else
                {
                    dblValue2 = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(objblotterstruct.OIB_ID);
                }

                // The computed quantity goes to IsOIFullySlicedStatus, and a true result stops
                // with an information message.
                if (clsBALCommon.gobjclsorderBlotter.IsOIFullySlicedStatus(objblotterstruct.OIB_ID, dblValue2))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Outstanding Order Quantity is zero or OI is Sliced Completely", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // OutStandingQuantity is overwritten with the computed figure before the form
                // opens, so the form shows the availability worked out above.
                objblotterstructquantity.OutStandingQuantity = dblValue2;
                ShowGenerateMultipleOrder(objblotterstruct, objblotterstructquantity);
            }
        }
        #endregion Event Handlers
    }
}

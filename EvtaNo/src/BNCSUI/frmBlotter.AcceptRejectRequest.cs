/*
 * Lets a blotter user accept or reject a pending request on an order instruction (OI), and keeps
 * the blotter rows for OIs up to date. SendAcceptRejectRequest reads the active grid row and
 * requires exactly one pending request on that OI. It may open the decimal dialog or the algo
 * creator form. It then picks an internal transaction code from the accept flag, the status, the
 * source and the sales-trader id, fills a fixed-width structure and sends its bytes. Last, it
 * marks the row and the stored OI as "Transit". The other methods find rows through tag2tagMap by
 * OI number: DeleteOIRow also clears token links under _lock, and UpdateStatusQSalesTrader reloads
 * OI data to rewrite the status, dealer, OMS id and D2 cells.
 */
using System;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using System.Data;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using System.Runtime.InteropServices;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Threading;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// The function is used to send accept/reject request to OMS server.
        /// Data Flow: GUI>BAL>BCL>ORS Server
        /// </summary>
        /// <param name="isAccepted">True: When Accept is clicked or False: When Reject is clicked</param>
        /// <param name="reqStatus">The status of OI</param>
        public void SendAcceptRejectRequest(bool isAccepted, string reqStatus)
        {
            // The structure starts from its default, so any field that the branches below do not
            // assign keeps its default value in the packet that is sent.
            FIX_OI_REQ_ACK_REJ structFIX = default(FIX_OI_REQ_ACK_REJ);

            string strSecId, strOrderStatus;
            double dOINumber;
            string strInstrument;
            string strSource;
            DataTable dtORder;
            DataTable dtParent;
            bool IsNewField;
            bool Dec = false;
            int oiCount;
            string InternalSecId = string.Empty;
            int lastIndex;
            // While RejectResponse is set, no new packet is built at all; the user is only asked
            // to try again.
            if (clsBALCommon.gobjclsVariable.RejectResponse)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow(" Rejection in process.Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Exceptions anywhere in the body go to LogInformation and are not rethrown, so the
            // caller gets a normal return.
            try
            {
                //Modified code changes for F&O order entry process 2/23/2007
                if (fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text == "SS" ||
                    fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text == "1")
                {
                    // Spread rows (SPREAD_IND "SS" or "1") take their id from the security id
                    // column; all other rows use the token id column. InternalSecId keeps this
                    // first value so a later change of series can be detected.
                    strSecId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityId].Index].Text;
                    InternalSecId = strSecId;
                }
                else
                {
                    strSecId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[TokenId].Index].Text;
                    InternalSecId = strSecId;
                }
                // An OI number cell that does not parse becomes 0, and that 0 is then used for the
                // pending-request count and every lookup below.
                if (!double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out dOINumber))
                {
                    dOINumber = 0;
                }
                strInstrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
                strSource = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;

                //To pass required status to OMS if satus is given as a argument
                if (reqStatus == string.Empty)
                    strOrderStatus = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                else
                    strOrderStatus = reqStatus;

                // The exchange id feeds the illiquid-security check and sets the Exchange field of
                // the packet.
                string strExchnageId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ExchangeId].Index].Text;
                // The count must be exactly 1 to go on: more than one stops the request as a
                // competing request, and zero stops it as no pending request.
                oiCount = clsBALCommon.gobjclsorderBlotter.MulInstofOIPresent(dOINumber); //checks is earlier there is an request on the OI number
                string strSide = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SideText].Index].Text;
                string sSpreadIndicator = string.Empty;
                // A spread indicator of "1" is turned into "SS", so SHOW_OIQRY_FROM_ORDERBLOTTER
                // always gets the same form for spread rows.
                if (fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text != null)
                    sSpreadIndicator = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text;

                if (sSpreadIndicator == "1")
                    sSpreadIndicator = "SS";

                if (oiCount > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(" Another request came on  OI" + dOINumber, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (oiCount == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("  No pending request on  OI : " + dOINumber + ". Please update client order book ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Row 0 of this table is the source of the client id, series, side, currency,
                // price and sequence number used below.
                dtORder = clsBALCommon.gobjclsorderBlotter.GetOIRow(dOINumber);
                string secFnORole = string.Empty;
                // Only accepting an OI whose status is "Assigned" goes through the decimal dialog,
                // the illiquid check and the FIX algo branch.
                if (isAccepted && strOrderStatus == "Assigned")
                {
                    // Source "3" sets IsNewField and a client type of "FI" sets Dec; either one
                    // opens frmDecimal before anything is sent.
                    IsNewField = strSource == "3" ? true : false;

                    string limitPrice = string.Empty;
                    if (dtORder != null)
                        limitPrice = clsBALCommon.gobjclsValidation.GetClientType(dtORder.Rows[0][ClientID].ToString());
                    if (!string.IsNullOrEmpty(limitPrice) && limitPrice == "FI")
                        Dec = true;
                    if (IsNewField || Dec) // flag for principle and agency (DECISION field : "huge" table column.
                    {
                        // The cancel flag is cleared before the dialog is set up, so a value left
                        // over from an earlier dialog cannot abort this request. The check
                        // straight after FrmDecimalSetting only works if that call has finished
                        // with the user's choice.
                        clsMain.gobjFrmMdi.gobjfrmDecimal = new frmDecimal();
                        clsVariables.gbFrmDecimalCancel = false;
                        clsMain.gobjFrmMdi.gobjfrmDecimal.FrmDecimalSetting(strSecId, IsNewField, Dec, dtORder.Rows[0]["OIB_SERIES_ID"].ToString(), dtORder.Rows[0][Side].ToString(), limitPrice, dOINumber, strSecId, dtORder.Rows[0][ClientID].ToString(), strInstrument);
                        if (clsVariables.gbFrmDecimalCancel)
                        {
                            return;
                        }
                        // A non-blank BlotterDefaultSecurity replaces strSecId. For example, if
                        // the row's token is "1234" and the default is "5678", strSecId becomes
                        // "5678" while InternalSecId stays "1234".
                        if (clsBALCommon.gobjclsVariable.BlotterDefaultSecurity.Trim() != string.Empty)
                        {
                            strSecId = clsBALCommon.gobjclsVariable.BlotterDefaultSecurity;
                        }

                        // With UserIlliquidSecurity on, IliquidOIValidity returning false
                        // (OK/Cancel warning) abandons the request. The check uses the possibly
                        // replaced security id.
                        if (clsBALCommon.gobjclsVariable.UserIlliquidSecurity && !clsBALCommon.gobjclsFunction.IliquidOIValidity(strSecId, strExchnageId, strInstrument, (clsConstantsEnums.MesssageWarningType.OKCancel)))
                        {
                            return;
                        }
                        // When the dialog changed the security, the blotter row and the OI are
                        // moved to the new series before any packet is built.
                        if (InternalSecId != strSecId)
                        {
                            UpdateBlotterAndOIForChangeSeries(InternalSecId, strSecId, dOINumber);
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.UserIlliquidSecurity && !clsBALCommon.gobjclsFunction.IliquidOIValidity(strSecId, strExchnageId, strInstrument, (clsConstantsEnums.MesssageWarningType.OKCancel)))
                    {
                        // Without the dialog, the same illiquid check still applies, using the
                        // row's own security id.
                        return;
                    }
                    ///////////Adding code for Fix Algo Requirement/////////////////
                    if (fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[fixAlgoOI].Index].Text != string.Empty && !clsVariables.gbFrmDecimalCancel)
                    {
                        // The strategy names are filled only when the ALGO_OIB row is found;
                        // otherwise the method returns before using them.
                        string sQry = string.Empty; string strAlgoStrategyName = string.Empty; string hSIStrategyName = string.Empty;
                        // This selects the ALGO_OIB row with the highest AO_SERIAL_NUM for this OI
                        // among rows whose AO_CHILD_OIB_NUM is 9999.
                        sQry = " select * from ALGO_OIB where AO_OIB_NUM = " + dOINumber + " and AO_CHILD_OIB_NUM = 9999 and AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB where AO_OIB_NUM = " + dOINumber + " and AO_CHILD_OIB_NUM = 9999)";
                        DataTable dtFixAlgoOrders = clsBALCommon.gobjclsFunction.ExecuteReader(sQry);
                        if (dtFixAlgoOrders != null && dtFixAlgoOrders.Rows.Count > 0)
                        {
                            hSIStrategyName = dtFixAlgoOrders.Rows[0]["AO_PARAMETER1"].ToString();
                            // AO_STRATEGY_ID is converted to int and used as the key into
                            // Coll_GetAlgoStrategyName to get the strategy name shown to the user.
                            strAlgoStrategyName = clsVariables.Coll_GetAlgoStrategyName[Convert.ToInt32(dtFixAlgoOrders.Rows[0]["AO_STRATEGY_ID"])];
                        }
                        else
                        {
                            // If no algo row is found, the request stops before any packet is
                            // built.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Algo details are not found in DB, please contact system admin.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Yes clears IsLoadedForFixAlgo and opens the creator populated for
                        // editing. No sets it and also calls CreateButtonClickForDSA, so the algo
                        // is created with the stored parameters. In both cases the method returns
                        // at the end of this block without sending the accept packet itself.
                        if (MessageBox.Show("Do you want to change the " + strAlgoStrategyName + " algo parameters for OI: " + dOINumber + " ?", "Fix OI Acknowledgement: " + dOINumber, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            clsMain.gobjFrmMdi.IsLoadedForFixAlgo = false;
                            AlgoCreater(strAlgoStrategyName);
                            // On the Yes path the form is used only if it exists and is not
                            // disposed. The No path calls it without that check.
                            if (clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater != null && !clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.IsDisposed)
                                clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForDSA(strAlgoStrategyName, hSIStrategyName, true);
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.IsLoadedForFixAlgo = true;
                            AlgoCreater(strAlgoStrategyName);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForDSA(strAlgoStrategyName, hSIStrategyName, true);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.CreateButtonClickForDSA(true);
                        }
                        return;
                    }
                }

                // The highest serial number stored for the OI becomes the packet's SerialNumber.
                lastIndex = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(dOINumber);

                if (dtORder != null)// gives the order book row containing the OI
                {
                    // For user types other than "H", secFnORole is the row's OIB_SALESTRADER_ID;
                    // for "H" it is "0". An empty or "0" value selects the first code in several
                    // branches below.
                    secFnORole = clsVariables.gstrUserType != "H" ? dtORder.Rows[0]["OIB_SALESTRADER_ID"].ToString() ?? "0" : "0";
                    // Each char field is padded with spaces to its fixed width (68, 30, 4, 255, 1,
                    // 12). PadRight never shortens, so a longer value keeps its full length.
                    structFIX.ClOrdId = dtORder.Rows[0][OMSId].ToString().PadRight(68).ToCharArray();
                    string clientId = dtORder.Rows[0][ClientID].ToString();
                    structFIX.AccountID = clientId.PadRight(30).ToCharArray();
                    structFIX.Currency = dtORder.Rows[0]["OIB_CURRENCY"].ToString().PadRight(4).ToCharArray();
                    structFIX.Text = dtORder.Rows[0][DealingInstruction].ToString().PadRight(255).ToCharArray();
                    structFIX.TimeInForce = dtORder.Rows[0]["OIB_TIMEINFORCE"].ToString().PadRight(1).ToCharArray();
                    structFIX.Price = Convert.ToDouble(dtORder.Rows[0][LimitPrice]);
                    structFIX.SchTime = clsVariables.giFixExecutionInterval;
                    structFIX.SecurityId = strSecId.PadRight(12).ToCharArray();
                    // The packet's spread flag follows the order book row, not the grid cell: 1
                    // for "SS" or "1", otherwise 0.
                    if (dtORder.Rows[0][SPREAD_IND].ToString() == "SS" || dtORder.Rows[0][SPREAD_IND].ToString() == "1")
                        structFIX.SpreadIndicator = 1;
                    else
                        structFIX.SpreadIndicator = 0;
                    structFIX.SecurityId1 = dtORder.Rows[0][SECURITY_ID1].ToString().PadRight(12).ToCharArray();
                    // The OI's stored sequence number goes into the request header through
                    // ConvertToInt.
                    structFIX.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtORder.Rows[0]["OIB_SEQNO"].ToString());
                }
                else
                {
                    // A null order row ends the request with the same message as a zero pending
                    // count.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("  No pending request on  OI : " + dOINumber + ". Please update client order book ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }



                // The code depends on accept or reject, on status and on source group ("3"/"1" or
                // "9"/"4"). For example, accepting "ReassignReq" from source "1" with secFnORole
                // "0" gives -1153, but with secFnORole "25" it gives -1062. Any other source
                // leaves the code at its default.
                if (isAccepted)
                {
                    switch (strOrderStatus)
                    {
                        case "Assigned":
                            if (strSource == "3" || strSource == "1")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1150;
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1056;
                            }
                            break;
                        case "AmendReq":
                            if (strSource == "3" || strSource == "1")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1151;
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1058;
                            }
                            break;
                        case "ReassignReq":
                            if (strSource == "3" || strSource == "1")
                            {
                                if (secFnORole == string.Empty || secFnORole == "0")
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1153;
                                }
                                else
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1062;
                                }

                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1062;
                            }
                            break;
                        case "CancelReq":
                            if (strSource == "3" || strSource == "1")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1152;
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1060;
                            }
                            break;
                        default:
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                }
                else
                {
                    // For rejects from source "3"/"1", an empty or "0" secFnORole picks a separate
                    // code. Rejecting "AmendReq" and rejecting "ReassignReq" with such a role both
                    // give -1155.
                    switch (strOrderStatus)
                    {
                        case "Assigned":
                            if (strSource == "3" || strSource == "1")
                            {
                                if (secFnORole == string.Empty || secFnORole == "0")
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1154;
                                }
                                else
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1057;
                                }
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1057;
                            }
                            break;
                        case "AmendReq":
                            if (strSource == "3" || strSource == "1")
                            {
                                if (secFnORole == string.Empty || secFnORole == "0")
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1155;
                                }
                                else
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1059;
                                }
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1059;
                            }
                            break;
                        case "ReassignReq":
                            if (strSource == "3" || strSource == "1")
                            {
                                if (secFnORole == string.Empty || secFnORole == "0")
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1155;
                                }
                                else
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1063;
                                }
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1063;
                            }
                            break;
                        case "CancelReq":
                            if (strSource == "3" || strSource == "1")
                            {
                                if (secFnORole == string.Empty || secFnORole == "0")
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1156;
                                }
                                else
                                {
                                    structFIX.IntReqHeader.InternalTransCode = -1061;
                                }
                            }
                            else if (strSource == "9" || strSource == "4")
                            {
                                structFIX.IntReqHeader.InternalTransCode = -1061;
                            }
                            break;
                        default:
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                }

                // The header exchange is always "NSE" padded to 6. The body Exchange is set only
                // for "NSE", "BSE" or "ALL"; any other value leaves it at its default.
                structFIX.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                if (strExchnageId == "NSE" || strExchnageId == "BSE" || strExchnageId == "ALL")
                    structFIX.Exchange = strExchnageId.PadRight(6).ToCharArray();

                // Segment is "E" only for "EQUITY". Every other instrument, an empty one included,
                // gets "D".
                if (strInstrument == "EQUITY")
                    structFIX.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                else
                    structFIX.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                // Convert.ToInt32 throws if the login UserId is not numeric, and that exception is
                // logged by the outer catch.
                structFIX.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                structFIX.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                structFIX.InternalOINumber = dOINumber;
                // In an unchecked context the cast to short keeps the low 16 bits, so a serial of
                // 32768 would be sent as -32768.
                structFIX.SerialNumber = (short)lastIndex;
                // MsgLength is the marshalled size of the whole structure. It depends on the
                // structure layout, not on the text placed in the fields.
                structFIX.IntReqHeader.MsgLength = (short)Marshal.SizeOf(structFIX);

                // Both operands are plain bools, so the non-short-circuit & gives the same result
                // as &&. Accepting an amend goes on only if showModwarning returns true.
                if (strOrderStatus == "AmendReq" & isAccepted)
                {
                    if (showModwarning(structFIX.InternalOINumber) == false)
                    {
                        return;
                    }
                }

                // Accepting a cancel or reassign first checks for an algo. If AlgoBoundOI names
                // one (anything but "NONALGO"), the user must confirm and OIAlgoCancelReq must
                // succeed.
                if ((strOrderStatus == "CancelReq" || strOrderStatus == "ReassignReq") & isAccepted)
                {
                    int intCntOI = 0;
                    string strAlgoName = clsBALCommon.gobjclsAlgo.AlgoBoundOI(dOINumber, true, out intCntOI);
                    if ((strAlgoName != "NONALGO"))
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(string.Format("OI is currently Worked by Algo Engine {0}Do you want to continue?", Environment.NewLine), MessageBoxIcon.Question) == (int)DialogResult.Cancel)
                        {
                            return;
                        }
                        if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(dOINumber.ToString()))
                        {
                            return;
                        }
                    }
                    // Outstanding NSE and BSE quantities come from the last dealing row, and a
                    // DBNull value counts as 0.
                    dtParent = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(dOINumber);
                    bool isSliced = clsBALCommon.gobjclsorderBlotter.IsOISliced(dOINumber);
                    double NSEqty = 0;
                    double BSEqty = 0;
                    if (dtParent != null)
                    {
                        if (dtParent.Rows.Count > 0)
                        {
                            // The (double) cast unboxes, so a column holding any other numeric
                            // type throws. The outer catch logs that.
                            if (dtParent.Rows[0][NSEOutQty] != DBNull.Value)
                                NSEqty = (double)dtParent.Rows[0][NSEOutQty];
                            if (dtParent.Rows[0][BSEOutQty] != DBNull.Value)
                                BSEqty = (double)dtParent.Rows[0][BSEOutQty];
                        }
                        // Any outstanding quantity or slicing sends the user to the OI query
                        // screen instead of sending the packet. For example, NSE 100 and BSE 0
                        // gives 100, which is not zero, so the screen opens.
                        if (((NSEqty + BSEqty != 0) || isSliced) & isAccepted)
                        {
                            SHOW_OIQRY_FROM_ORDERBLOTTER(dOINumber, strInstrument, false, false, sSpreadIndicator, strSide);
                            return;
                        }
                        else
                        {
                            // The segment table is "ORDERS" for EQUITY and "DRV_ORDERS" for any
                            // other non-empty instrument. An empty instrument leaves the name
                            // empty for the status checks.
                            string strExchangeSegmentName = string.Empty;
                            if (strInstrument == "EQUITY")
                                strExchangeSegmentName = "ORDERS";
                            else if (strInstrument != string.Empty)
                                strExchangeSegmentName = "DRV_ORDERS";
                            string sTransStatus;
                            sTransStatus = "Z";
                            if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(dOINumber, strExchangeSegmentName, sTransStatus))
                            {
                                // The result of this prompt is not used; the request stops
                                // whatever the user picks.
                                clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are frozen orders for this OI in your order book", MessageBoxIcon.Question);
                                return;
                            }
                            sTransStatus = "E";
                            if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(dOINumber, strExchangeSegmentName, sTransStatus))
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("There are orders in transit for this OI in your order book!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    else if (isSliced && isAccepted)
                    {
                        // With no dealing row but a sliced OI, the query screen opens with an
                        // empty spread indicator and side.
                        SHOW_OIQRY_FROM_ORDERBLOTTER(dOINumber, strInstrument, false, false, string.Empty, string.Empty);
                        return;
                    }
                }

                // Only code -1062 records the OI under the user id from GetD2ID. A user id of 0 is
                // skipped. For example, id 42 with no entry gets a new list holding this OI, and a
                // later OI for 42 is appended to the same list.
                if (structFIX.IntReqHeader.InternalTransCode == -1062)
                {
                    int userid = 0;
                    userid = GetD2ID(dOINumber);
                    if (userid != 0)
                    {
                        if (!D2userId.ContainsKey(userid))
                        {
                            D2userId.Add(userid, new List<double>());
                            D2userId[userid].Add(dOINumber);
                        }
                        else
                        {
                            List<double> dlist = new List<double>();
                            // The list comes from the dictionary itself, so Add changes the stored
                            // list directly; the assignment after it stores the same list again.
                            dlist = D2userId[userid];
                            dlist.Add(dOINumber);
                            D2userId[userid] = dlist;
                        }
                    }
                }
                // Twiddle runs after every field, MsgLength included, has been assigned and before
                // RawSerialize, so the bytes sent reflect its result.
                structFIX.Twiddle();

                byte[] szBytes = clsBALCommon.RawSerialize(structFIX);
                // The row cell and the stored OI status become "Transit" only after the send call
                // returns. Every earlier return leaves the previous status in place.
                clsMain.gobjFrmMdi.SendDataToOrs(szBytes);
                fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Transit";
                clsBALCommon.gobjclsorderBlotter.UpdateOIStatus(dOINumber, "Transit");
                dtORder = null;
                dtParent = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE, "frmOrderBlotter-SendAcceptRejectRequest", string.Empty, ex);
            }
        }

        /// <summary>
        /// Rows are found by OI number through tag2tagMap; an OI with no entry is ignored. The cell
        /// shows the given status, while the stored OI status is set to "Transit".
        /// </summary>
        public void UpdateBlotterOIStatus(string status, double OINumber)
        {
            try
            {
                if (tag2tagMap.ContainsKey(OINumber))
                {
                    string tag = tag2tagMap[OINumber];
                    // The row tag gives a model row, which GetViewRowFromModelRow turns into the
                    // current view row so a sorted or filtered sheet still updates the right line.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                    clsBALCommon.gobjclsorderBlotter.UpdateOIStatus(OINumber, "Transit");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged under this method's name and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE, "frmOrderBlotter-UpdateBlotterOIStatus", "frmOrderBlotter-UpdateBlotterOIStatus", ex);
            }
        }

        /// <summary>
        /// The grid row is removed first and the map entries after it. A missing tag2tagMap key is
        /// ignored by Remove, and each token linked to the OI drops this tag from its token2tagMap
        /// list.
        /// </summary>
        private void DeleteOIRow(double internalOINumber, string tag)
        {
            try
            {
                // Removing the row and the map entries happens under _lock so the maps stay
                // matched with the sheet. The lock is released even if removal throws.
                System.Threading.Monitor.Enter(_lock);
                try
                {
                fpMainSheet.Rows.Remove(fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), 1);
                tag2tagMap.Remove(internalOINumber);

                if (tag2tokenMap.ContainsKey(internalOINumber))
                {
                    foreach (string tokenId in tag2tokenMap[internalOINumber])
                    {
                        if (token2tagMap.ContainsKey(tokenId))
                        {
                            token2tagMap[tokenId].Remove(tag);
                        }
                    }
                }
                }
                finally
                {
                    System.Threading.Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                // Failures, including a tag with no row, are logged under the
                // "frmBlotter-UpdateOIAcceptResponse" label, and the remaining map cleanup is
                // skipped.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE, "frmBlotter-UpdateOIAcceptResponse", this.Name + " DeleteOIRow", ex);
            }
        }

        /// <summary>
        /// Reloads one OI and rewrites its row. For HandleInstruction "3", the data is read with
        /// the true flag first and read again with false when that result is null or empty. Other
        /// instructions look it up by serial number.
        /// </summary>
        private void UpdateStatusQSalesTrader(BlotterUpdatedDetails blotterUpdatedDetail, string tag)
        {
            try
            {
                DataTable dt;
                if (blotterUpdatedDetail.HandleInstruction == "3")
                {
                    dt = clsBALCommon.gobjclsorderBlotter.GetFixOIData(blotterUpdatedDetail.OIB_ID, true);
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 0)
                        {
                            dt = clsBALCommon.gobjclsorderBlotter.GetFixOIData(blotterUpdatedDetail.OIB_ID, false);
                        }
                    }
                    else
                    {
                        dt = clsBALCommon.gobjclsorderBlotter.GetFixOIData(blotterUpdatedDetail.OIB_ID, false);
                    }
                }
                else dt = clsBALCommon.gobjclsorderBlotter.GetFixOIData(blotterUpdatedDetail.OIB_ID, blotterUpdatedDetail.SerialNumber);
                //If the retrieved datatableis not null and the number of rows is greater than 0, means the order is assigned to a dealer otherwise order is reassigned to Dealing
                if (dt != null)
                {
                    // One or more rows means the status, dealer and OMS id come from row 0. No
                    // rows, or a null table, shows "Dealing" instead.
                    if (dt.Rows.Count > 0)
                    {
                        if (blotterUpdatedDetail.HandleInstruction == "3")
                        {
                            string dealerId = string.Empty;
                            // The acting dealer is fetched and written only for handle instruction
                            // "3".
                            dealerId = clsBALCommon.gobjclsorderBlotter.GetActingDealerId(blotterUpdatedDetail.OIB_ID);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[DealerId].Index].Value = dealerId;
                        }
                        string orderStatus = dt.Rows[0]["OIB_STATUS"].ToString();
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = orderStatus;
                        // The color is set right after the status cell, so both always show the
                        // same status.
                        SetStatusColor(tag, orderStatus, string.Empty);
                        // The OMS id cell is refreshed only when the reloaded status is
                        // "Assigned".
                        if (orderStatus == "Assigned")
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[OMSId].Index].Value = dt.Rows[0][OMSId].ToString();
                        }
                        //Check whether the dealer Id and the reassigned Id are the same, if they are not executed the following code
                        if (dt.Rows[0][DealerId].ToString() != dt.Rows[0][D2].ToString())
                        {
                            //if the D2 field is empty/ or no dealers reject the order. then make that field empty in the worksheet
                            if (string.IsNullOrEmpty(dt.Rows[0][D2].ToString()))
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[D2].Index].Value = string.Empty;
                            else
                            {
                                // When DealerId and D2 are equal, this block is skipped and the D2
                                // cell keeps its earlier value.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[D2].Index].Value = dt.Rows[0][D2].ToString();
                            }
                        }
                    }
                    else
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = "Dealing";
                        SetStatusColor(tag, "Dealing", string.Empty);
                    }
                }
                else
                {
                    // A null table is handled like an empty one: the row shows "Dealing" with the
                    // matching color.
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = "Dealing";
                    SetStatusColor(tag, "Dealing", string.Empty);
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a tag with no matching row, are logged and the row is left
                // partly updated.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SERVICE, "FrmOrderBlotter-UpdateStatusQSalesTrader", string.Empty, ex);
            }
        }
    }
}

/*
 * Builds and sends an accept or reject response for the order instruction (OI) on a blotter row,
 * plus two helpers used around reassignment. SendAcceptRejectRequest reads the row's grid cells
 * and checks that exactly one pending request exists for the OI. It may divert to the decimal
 * form, the algo creator or the OI query window. Otherwise it picks an internal transaction code
 * from the request type, source and sales trader, then fills, serializes and sends the fixed-width
 * structure to ORS through the MDI form and marks the OI "Transit". GetD2ID reads the D2 column of
 * an OI's row and feeds the shared D2userId dictionary when a -1062 request is accepted.
 * SendReassignFileReq and ReAssignUpdateOrdersRequest send a bulk reassign completion for a D2
 * user and start the orders and trades refresh on its own thread.
 */
using System.Windows.Forms;
using System;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;



using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using Microsoft;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using FarPoint.Win;
using System.Runtime.InteropServices;
using System.Threading;
using System.Linq;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// A liRowNumber of zero or more names the row to use, and a negative value falls back to
        /// the active row; an empty reqStatus means the request type is read from the row's
        /// OIB_STATUS cell. Every refusal shows a message and returns, and any exception is only
        /// logged by the catch below, so a caller cannot tell a sent request from a refused one
        /// except by the row's status becoming "Transit".
        /// </summary>
        private void SendAcceptRejectRequest(bool isAccepted, string reqStatus, int liRowNumber)
        {

            string SecId, reqType;
            double OiNo;
            int iRowNum = 0, OiCount;
            string strInstrument, source;
            DataTable OIPsotrds;

            bool IsFisecurity = false;
            int intFixSubOI;

            // Compared with AO_CHILD_OIB_NUM in the ALGO_OIB lookup below to select the algo rows
            // of this OI.
            const string strAlgoFlag = "9999";
            int OiSerialno;
            string SalesTraderID;
            // Char-array fields of this structure are filled with PadRight(n).ToCharArray(), so
            // each string fills at least n characters; for example "ABC" becomes 12 characters for
            // SecurityId.
            InteractiveStructure.FIX_OI_REQ_ACK_REJ OIRequest = new InteractiveStructure.FIX_OI_REQ_ACK_REJ();


            bool IsAuctionOrder;
            string OldSecurityId;
            string strCmd = string.Empty;
            string strStatus;

            //---- Rejection case only reason varibale---------
            if (clsBALCommon.gobjclsVariable.RejectResponse)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow(" Rejection in process.Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {

                if (liRowNumber >= 0)
                {
                    // The row is looked up in Rows by this number's string form and then mapped
                    // from model to view position by GetViewRowFromModelRow, so the cells read
                    // match the row even when the grid's display order differs from its model
                    // order.
                    iRowNum = liRowNumber;
                }
                else
                {
                    iRowNum = (fpMainSheet.ActiveRowIndex);
                }

                // Spread rows ("SS" or "1" in SPREAD_IND) take their id from the SecurityId column
                // and all others from TokenId; OldSecurityId keeps the first value so a later
                // change of series can be detected.
                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text == "SS" || fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text == "1")
                {
                    SecId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[SecurityId].Index].Text;
                    OldSecurityId = SecId;
                }
                else
                {
                    SecId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[TokenId].Index].Text;
                    OldSecurityId = SecId;
                }

                // A blank or non-numeric OI number becomes 0, which then goes through the
                // pending-request count check below like any other number.
                if (!double.TryParse(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[OINumber].Index].Text, out OiNo))
                {
                    OiNo = 0;
                }

                strInstrument = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[Instrument].Index].Text;
                source = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[Source].Index].Text;
                if (reqStatus == string.Empty)
                {
                    reqType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                }
                else
                {
                    reqType = reqStatus;
                }
                string excode = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[ExchangeId].Index].Text;
                string sOITransType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[SideText].Index].Text;
                string strFixOISpreadInd = string.Empty;
                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text != null)
                {
                    strFixOISpreadInd = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;
                }
                // The spread indicator is normalized so "1" and "SS" both reach
                // SHOW_OIQRY_FROM_ORDERBLOTTER as "SS".
                if (strFixOISpreadInd == "1")
                {
                    strFixOISpreadInd = "SS";
                }
                // check for multiple requests for one OI
                OiCount = clsBALCommon.gobjclsorderBlotter.MulInstofOIPresent(OiNo);
                // Exactly one pending entry must exist: a count of 2 or more means another request
                // arrived on the OI, and 0 means the blotter data is stale; both return without
                // sending.
                if (OiCount > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(" Another request came on  OI" + OiNo.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (OiCount == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("  No pending request on  OI : " + OiNo.ToString() + ". Please update client order book ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // OIPsotrds holds the OI's data row; the code below reads Rows[0] directly, so a
                // non-null table is expected to contain at least one row.
                OIPsotrds = clsBALCommon.gobjclsorderBlotter.GetOIRow(OiNo);

                // Only accepting an Assigned EQUITY OI goes through the auction, FI client and
                // algo handling; every other case goes straight to building the request.
                if (strInstrument == "EQUITY" & isAccepted && reqType == "Assigned")
                {

                    //set these values on accept
                    if (source == "3")
                    {
                        IsAuctionOrder = true;
                    }
                    else
                    {
                        IsAuctionOrder = false;
                    }

                    string FINSECINC = string.Empty;

                    if (OIPsotrds != null)
                    {
                        // The client type is looked up from the OI's client id, and only the value
                        // "FI" marks the order as an FI security.
                        FINSECINC = clsBALCommon.gobjclsValidation.GetClientType(Convert.ToString(OIPsotrds.Rows[0][ClientID]));
                    }
                    if (!string.IsNullOrEmpty(FINSECINC))
                    {
                        if (FINSECINC == "FI")
                        {
                            IsFisecurity = true; 
                        }
                    }



                    // Source "3" (auction) or an FI client opens frmDecimal. gbFrmDecimalCancel is
                    // reset to false first so a cancel left from an earlier run cannot abort this
                    // one, and if the form sets it the method returns. A non-blank
                    // BlotterDefaultSecurity then replaces SecId.
                    if (IsAuctionOrder || IsFisecurity)
                    {

                        clsMain.gobjFrmMdi.gobjfrmDecimal = new frmDecimal();
                        clsVariables.gbFrmDecimalCancel = false;

                        clsMain.gobjFrmMdi.gobjfrmDecimal.FrmDecimalSetting(SecId, IsAuctionOrder, IsFisecurity, OIPsotrds.Rows[0]["OIB_SERIES_ID"].ToString(), OIPsotrds.Rows[0][Side].ToString(), FINSECINC, OiNo, SecId, OIPsotrds.Rows[0][ClientID].ToString(), strInstrument);
                        if (clsVariables.gbFrmDecimalCancel)
                        {

                            return;
                        }
                        if (clsBALCommon.gobjclsVariable.BlotterDefaultSecurity.Trim() != string.Empty)
                        {
                            SecId = clsBALCommon.gobjclsVariable.BlotterDefaultSecurity; ;
                        }
                        // When the user's illiquid-security setting is on, a failed
                        // IliquidOIValidity check for the final security stops the request.
                        if ((clsBALCommon.gobjclsVariable.UserIlliquidSecurity) && (!clsBALCommon.gobjclsFunction.IliquidOIValidity(SecId, excode, strInstrument, clsConstantsEnums.MesssageWarningType.WARNING)))
                        {
                            return;
                        }
                        // If the form changed the security, the blotter and OI are updated to the
                        // new series before the request is built with the new SecId.
                        if (OldSecurityId != SecId) // security id changed.
                        {
                            UpdateBlotterAndOIForChangeSeries(OldSecurityId, SecId, OiNo);
                        }

                    }
                    else if ((clsBALCommon.gobjclsVariable.UserIlliquidSecurity) && (!clsBALCommon.gobjclsFunction.IliquidOIValidity(SecId, excode, strInstrument, clsConstantsEnums.MesssageWarningType.WARNING)))
                    {
                        return;
                    }




                    // A non-empty fixAlgoOI cell hands the OI to the algo creator instead of
                    // sending an acknowledgement; this block always returns, whether or not the
                    // user agrees.
                    if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns[fixAlgoOI].Index].Text != string.Empty && !clsVariables.gbFrmDecimalCancel)
                    {
                        string Strsql;
                        DataTable dt;
                        string AlgoName = string.Empty;
                        string strParameter1 = string.Empty;

                        // The subquery picks the highest AO_SERIAL_NUM for this OI and child flag,
                        // so only the latest algo record is read.
                        Strsql = " select * from ALGO_OIB where AO_OIB_NUM = " + OiNo + " and AO_CHILD_OIB_NUM = " + strAlgoFlag + " and AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB where AO_OIB_NUM = " + OiNo + " and AO_CHILD_OIB_NUM = " + strAlgoFlag + ")";

                        dt = clsBALCommon.gobjclsFunction.ExecuteReader(Strsql);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            strParameter1 = dt.Rows[0]["AO_PARAMETER1"].ToString();
                            // The stored strategy id is turned into a strategy name through
                            // Coll_GetAlgoStrategyName, and AO_PARAMETER1 is kept to prefill the
                            // algo form.
                            AlgoName = clsVariables.Coll_GetAlgoStrategyName[Convert.ToInt32(dt.Rows[0]["AO_STRATEGY_ID"])];
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Algo details are not found in DB, please contact system admin.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // On Yes, IsLoadedForFixAlgo is set before AlgoCreater opens the form,
                        // which is then filled with the stored parameters and submitted; on No
                        // nothing is sent.
                        if (MessageBox.Show("Do you want to send Algo with Default Parameters for OI : " + OiNo.ToString() + " ?", "OI Acknowledgement", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            clsMain.gobjFrmMdi.IsLoadedForFixAlgo = true;
                            AlgoCreater(AlgoName, OiNo);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.PopulateDataForDSA(AlgoName, strParameter1, true);
                            clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.CreateButtonClickForDSA(true);
                        }
                        return;
                    }
                }

                //get the last serial no
                OiSerialno = clsBALCommon.gobjclsorderBlotter.GetMaxOISerialNumber(OiNo);

                if (OIPsotrds != null)
                {
                    //get the sales trader  id assigned to oi id
                    if (clsVariables.gstrUserType != 'H'.ToString())
                    {
                        if (OIPsotrds.Rows[0]["OIB_SALESTRADER_ID"].ToString() == null)
                        {
                            SalesTraderID = "0";
                        }
                        else
                        {
                            SalesTraderID = OIPsotrds.Rows[0]["OIB_SALESTRADER_ID"].ToString();
                        }
                    }
                    else
                    {
                        SalesTraderID = "0";
                    }

                    // Fixed widths used here: ClOrdId 68, AccountID 30, Currency 4, Text 255,
                    // TimeInForce 1 and SecurityId 12 characters.
                    OIRequest.ClOrdId = OIPsotrds.Rows[0][OMSId].ToString().PadRight(68).ToCharArray();
                    string ClientIDValue = OIPsotrds.Rows[0][ClientID].ToString();
                    OIRequest.AccountID = ClientIDValue.PadRight(30).ToCharArray();
                    OIRequest.Currency = OIPsotrds.Rows[0]["OIB_CURRENCY"].ToString().PadRight(4).ToCharArray();
                    OIRequest.Text = OIPsotrds.Rows[0][DealingInstruction].ToString().PadRight(255).ToCharArray();
                    OIRequest.TimeInForce = OIPsotrds.Rows[0]["OIB_TIMEINFORCE"].ToString().PadRight(1).ToCharArray();
                    // The cast unboxes the cell directly, so the LimitPrice column must hold a
                    // boxed double; any other type throws, and the exception is only logged by the
                    // catch.
                    OIRequest.Price = (double)OIPsotrds.Rows[0][LimitPrice];

                    OIRequest.SchTime = clsVariables.giFixExecutionInterval;
                    OIRequest.SecurityId = SecId.PadRight(12).ToCharArray();
                    // SpreadIndicator is taken from the OI data row, not from the grid cell, with
                    // "SS" or "1" giving 1 and anything else 0.
                    if (OIPsotrds.Rows[0][SPREAD_IND].ToString() == "SS" || OIPsotrds.Rows[0][SPREAD_IND].ToString() == "1")
                    {
                        OIRequest.SpreadIndicator = 1;
                    }
                    else
                    {
                        OIRequest.SpreadIndicator = 0;
                    }
                    OIRequest.SecurityId1 = OIPsotrds.Rows[0][SECURITY_ID1].ToString().PadRight(12).ToCharArray();
                }
                else
                {
                    // Without an OI data row there is nothing to fill the request from, so the
                    // same stale-data message is shown as for a zero count.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("  No pending request on  OI : " + OiNo.ToString() + ". Please update client order book ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // The transaction code depends on accept or reject, the request type, and whether
                // the source is "3"/"1" or "9"/"4". A source outside these four leaves
                // InternalTransCode at its default value. For example, accepting an AmendReq from
                // source "9" gives -1058, and accepting an Assigned OI from source "1" gives
                // -1150.
                if (isAccepted)
                {
                    switch (reqType)
                    {
                        case "Assigned":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1150;
                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1056;
                            }

                            break;
                        case "AmendReq":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1151;
                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1058;
                            }
                            break;
                        case "ReassignReq":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                // For sources "3" and "1", a missing sales trader ("" or "0")
                                // gives -1153; with a sales trader the code is -1062, the same as
                                // for sources "9" and "4", and -1062 is the value checked below to
                                // record the OI for its D2 user.
                                if (SalesTraderID == string.Empty || SalesTraderID == "0")
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1153;
                                }
                                else
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1062;
                                }

                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1062;
                            }
                            break;
                        case "CancelReq":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1152;
                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1060;
                            }
                            break;
                        default:
                            // An unknown request type only shows a message and returns, so
                            // nothing is sent.
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                    }
                }
                else
                {
                    // On reject, sources "3" and "1" also branch on the sales trader. For example,
                    // rejecting an Assigned OI from source "1" with SalesTraderID "0" gives -1154,
                    // while with "25" it gives -1057, the same as for sources "9" and "4".
                    switch (reqType)
                    {
                        case "Assigned":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                if (SalesTraderID == string.Empty || SalesTraderID == "0")
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1154;
                                }
                                else
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1057;
                                }

                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1057;
                            }
                            break;
                        case "AmendReq":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                if (SalesTraderID == string.Empty || SalesTraderID == "0")
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1155;
                                }
                                else
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1059;
                                }

                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1059;
                            }
                            break;
                        case "ReassignReq":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                if (SalesTraderID == string.Empty || SalesTraderID == "0")
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1155;
                                }
                                else
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1063;
                                }
                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1063;
                            }
                            break;
                        case "CancelReq":

                            //set the internal txncode
                            if (source == "3" || source == "1")
                            {
                                if (SalesTraderID == string.Empty || SalesTraderID == "0")
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1156;
                                }
                                else
                                {
                                    OIRequest.IntReqHeader.InternalTransCode = -1061;
                                }

                            }
                            else if (source == "9" || source == "4")
                            {
                                OIRequest.IntReqHeader.InternalTransCode = -1061;
                            }
                            break;
                        default:
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                    }
                }

                // The header's ExcgId is always "NSE", while the body's Exchange field is set only
                // for NSE, BSE or ALL and keeps its default for any other exchange code.
                OIRequest.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                if (excode == "NSE" || excode == "BSE" || excode == "ALL")
                {
                    OIRequest.Exchange = excode.PadRight(6).ToCharArray();
                }

                //set the segment
                if (strInstrument == "EQUITY")
                {
                    OIRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    OIRequest.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                // The login user id must be numeric, because Convert.ToInt32 throws on other text
                // and the exception ends the send through the catch.
                OIRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                OIRequest.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                OIRequest.InternalOINumber = OiNo;
                // The serial number is narrowed to Int16, so it must stay within 32767; in C#'s
                // default unchecked context a larger value wraps instead of failing.
                OIRequest.SerialNumber = (Int16)Convert.ToInt32(OiSerialno);


                // Marshal.SizeOf gives the unmanaged size of the structure's layout, which does
                // not depend on the field values, so it is the same wherever it is set before
                // serialization.
                OIRequest.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(OIRequest);

                // Accepting an amend from a single-row selection first shows the modification
                // warning, and a false result from showModwarning stops the send.
                if (reqType == "AmendReq" & isAccepted && !clsVariables.isBlotterMultiselected && !showModwarning(OIRequest.InternalOINumber))
                {
                    return;
                }


                // The checks inside this block run only when one blotter row is selected;
                // multi-row selection skips the algo, outstanding quantity, sliced and
                // order-status checks.
                if (!clsVariables.isBlotterMultiselected)
                {
                    if ((reqType == "CancelReq" || reqType == "ReassignReq") & isAccepted)
                    {
                        // A result other than "NONALGO" means the OI is bound to the algo engine.
                        // The user must confirm, since a return value of 2 aborts, and
                        // OIAlgoCancelReq must then succeed before the cancel or reassign can
                        // continue.
                        if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(OiNo, true, out intFixSubOI) != "NONALGO")
                        {

                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("OI is currently Worked by Algo Engine " + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) == 2)
                            {
                                return;
                            }

                            if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(OiNo.ToString()))
                            {
                                return;
                            }
                        }


                        // OIPsotrds is reused for the last dealing row, and from here on it is
                        // only read for the NSE and BSE outstanding quantities.
                        OIPsotrds = clsBALCommon.gobjclsorderBlotter.GetLastDealingRow(OiNo);
                        bool IsOISliced = clsBALCommon.gobjclsorderBlotter.IsOISliced(OiNo);



                        // DBNull quantities count as 0. For example, NSE 100 and BSE null sum to
                        // 100, which is non-zero, so the OI query window is shown and nothing is
                        // sent; the same happens when the OI is sliced.
                        double NSEOutQuantity = 0;
                        double BSEOutQuantity = 0;
                        if (OIPsotrds != null)
                        {
                            if (OIPsotrds.Rows.Count > 0)
                            {
                                if (OIPsotrds.Rows[0][NSEOutQty] != DBNull.Value)
                                {
                                    NSEOutQuantity = (double)OIPsotrds.Rows[0][NSEOutQty];
                                }
                                if (OIPsotrds.Rows[0][BSEOutQty] != DBNull.Value)
                                {
                                    BSEOutQuantity = (double)OIPsotrds.Rows[0][BSEOutQty];
                                }
                            }

                            if (((NSEOutQuantity + BSEOutQuantity != 0) | IsOISliced) & isAccepted)
                            {
                                SHOW_OIQRY_FROM_ORDERBLOTTER(OiNo, strInstrument, false, false, strFixOISpreadInd, sOITransType);
                                return;
                            }
                            else
                            {

                                // The table to check depends on the instrument: ORDERS for EQUITY,
                                // DRV_ORDERS for any other non-empty instrument, and strCmd stays
                                // empty when the instrument is blank.
                                if (strInstrument == "EQUITY")
                                {
                                    strCmd = "ORDERS";
                                }
                                else if (strInstrument != string.Empty)
                                {
                                    strCmd = "DRV_ORDERS";
                                }


                                // Orders in status "Z" block the send with the frozen-orders
                                // message; only if none exist are orders in status "E" checked,
                                // and those block it with the in-transit warning.
                                strStatus = "Z";
                                if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(OiNo, strCmd, strStatus))
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShowReturn("There are frozen orders for this OI in your order book", MessageBoxIcon.Question);
                                    return;
                                }
                                else
                                {
                                    strStatus = "E";
                                    if (clsBALCommon.gobjclsorderBlotter.IsOrderInStatusPresent(OiNo, strCmd, strStatus))
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are orders in transit for this OI in your order book!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // With no last dealing row there are no quantities to check, so only a
                            // sliced OI diverts to the query window.
                            if (IsOISliced & isAccepted)
                            {
                                SHOW_OIQRY_FROM_ORDERBLOTTER(OiNo, strInstrument, false, false, string.Empty, string.Empty);
                                return;
                            }
                        }
                    }
                }


                // An accepted -1062 request records the OI under its D2 user id in D2userId. A
                // GetD2ID result of 0 means no D2 user and nothing is added. For example, for user
                // 7 with no key yet, a list holding this OI is created; otherwise the OI is
                // appended to the existing list.
                if (OIRequest.IntReqHeader.InternalTransCode == -1062)
                {
                    if (isAccepted)
                    {
                        //add thr oi in d2 boucharge dictionary
                        int useid = 0;
                        useid = GetD2ID(OiNo);
                        if (useid != 0)
                        {
                            if (!D2userId.ContainsKey(useid))
                            {
                                D2userId.Add(useid, new List<double>());
                                D2userId[useid].Add(OiNo);
                            }
                            else
                            {
                                List<double> l1 = new List<double>();
                                l1 = D2userId[useid];
                                l1.Add(OiNo);
                                D2userId[useid] = l1;
                            }
                        }
                    }
                }

                // Twiddle runs on the complete structure, after MsgLength and all fields are set,
                // and just before RawSerialize converts it to the byte array sent to ORS.
                OIRequest.Twiddle();


                byte[] OIRequestByte = clsBALCommon.RawSerialize(OIRequest);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "frmBlotter-SendAcceptRejectRequest", "Request Sending to Ors with OI no- " + OiNo);
                clsMain.gobjFrmMdi.SendDataToOrs(OIRequestByte);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "frmBlotter-SendAcceptRejectRequest", "Request SenT To Ors with OI no- " + OiNo);
                // The grid cell and the stored OI status become "Transit" only after SendDataToOrs
                // returns; if building or sending throws, the catch logs it and the row keeps its
                // previous status.
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[iRowNum.ToString()].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = "Transit";
                clsBALCommon.gobjclsorderBlotter.UpdateOIStatus(OiNo, "Transit");
                OIPsotrds = null;

            }

            catch (Exception ErrorMessage)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "frmOrderBlotter-SendAcceptRejectRequest", string.Empty, ErrorMessage, string.Empty, clsConstantsEnums.EnumCriticality.LOG_LOW, clsConstantsEnums.EnumRespOutputColor.MAKE_RED, string.Empty);
            }
        }
        /// <summary>
        /// UpdateOrdersRequest runs on a new thread so the caller returns at once. This try only
        /// covers creating and starting the thread, so exceptions raised inside UpdateOrdersRequest
        /// are not caught here. A new Thread is a foreground thread by default and keeps the
        /// process alive until it ends.
        /// </summary>
        public void ReAssignUpdateOrdersRequest()
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "Blotter:ReAssignUpdateOrdersRequest", "Thread started for Orders and Trades FileRequest");

                Thread Trdthread = new Thread(new ThreadStart(UpdateOrdersRequest));
                Trdthread.Start();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "Blotter:ReAssignUpdateOrdersRequest", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOG_HIGH, clsConstantsEnums.EnumRespOutputColor.MAKE_RED, string.Empty);
            }
        }

        /// <summary>
        /// Sends the bulk reassign completion request for one D2 user with fixed header values.
        /// Unlike SendAcceptRejectRequest, the header user id comes from LoginID rather than the
        /// login's UserId. Failures are logged and not reported to the caller.
        /// </summary>
        public void SendReassignFileReq(int userid)
        {
            try
            {
                InteractiveStructure.INT_BULK_REASSGN_CMPLT_REQ OIRequest = new InteractiveStructure.INT_BULK_REASSGN_CMPLT_REQ();

                //Fill Header Details.
                OIRequest.IntReqHeader.SeqNo = 123;
                OIRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray(); ;
                OIRequest.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray(); ;
                // MsgLength is the unmanaged layout size, so setting it before D2UserId is filled
                // does not change its value.
                OIRequest.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(OIRequest);
                OIRequest.IntReqHeader.UserIdOrLogPktId =Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                OIRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The D2 user id passed in, for example a key taken from D2userId, is the only
                // body field set.
                OIRequest.D2UserId = userid;

                OIRequest.Twiddle();

                byte[] OIRequestByte = clsBALCommon.RawSerialize(OIRequest);

                clsMain.gobjFrmMdi.SendDataToOrs(OIRequestByte);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "Blotter:SendReassignFileReq", "Orders and Trades File Idicator send For user ID :" + userid.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "Blotter:SendReassignFileReq", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOG_HIGH, clsConstantsEnums.EnumRespOutputColor.MAKE_RED, string.Empty);
            }
        }

        /// <summary>
        /// Returns the D2 user id from the D2 column of the OI's blotter row. It returns 0 when the
        /// OI number is 0, when GetRowNo finds no row (empty string), or when anything fails,
        /// including a null cell value, in which case the exception is logged.
        /// SendAcceptRejectRequest treats 0 as "no D2 user".
        /// </summary>
        public int GetD2ID(double oino)
        {
            int ID = 0;
            string ss = string.Empty;
            try
            {
                if (oino != 0)
                {
                    ss = GetRowNo(oino);
                    if (ss != "")
                    {
                        // The row name from GetRowNo is mapped to its view row, as in
                        // SendAcceptRejectRequest, and the cell's Value is converted with
                        // ConvertToInt.
                        ID = clsBALCommon.gobjclsFunction.ConvertToInt((fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[ss].Index), fpMainSheet.Columns[D2].Index].Value).ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERTRADE, "GetD2ID", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.LOG_HIGH, clsConstantsEnums.EnumRespOutputColor.MAKE_RED, string.Empty);
            }
            return ID;

        }
    }
}

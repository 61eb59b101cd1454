/*
 * Turns a mutual-fund order reply or reject, which arrives as raw bytes in a SysMsgEntry, into a
 * ShowMessages row and a display message. OEMFReply takes one of four branches by internal
 * transcode: exchange error responses, XSIP rejects, the XSIP order-entry response, and every
 * other transcode handled as a normal reply. Each branch converts the bytes to a structure and
 * calls Twiddle on it. When the exchange transcode is 6002 or 6008, it reads the same bytes again
 * with a switch layout. It then fills the row, sets the shared SysMsgForeColor, drops other
 * clients' messages for operator users, calls a CreateMFDisplay method with a status prefix,
 * replaces the status with short row text, and passes the row to ProcessMessage.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class clsSystemMessages
    {
        /// <summary>
        /// OE MF Reply
        /// </summary>
        /// <param name="dataReceived"></param>
        public void OEMFReply(SysMsgEntry dataReceived)
        {
            // Every branch runs inside this try. Any exception from byte conversion, logging or
            // display goes to the catch at the end, and every step after the failing one is
            // skipped.
            try
            {
                // One row object is filled by whichever branch runs and is passed to
                // ProcessMessage at the end of that branch. A field the branch does not assign
                // keeps the value the new instance starts with, for example symbol and instrument
                // outside segment M.
                ShowMessages sysmsg = new ShowMessages();

                // The three exchange error transcodes share one reject layout. Each else-if below
                // is tested only when the tests before it fail, and the final else takes every
                // remaining transcode as an OE_MF_REPLY, so an unlisted transcode is still parsed
                // and passed on.
                if ((dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP) ||
                    (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP) ||
                    (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP))
                {

                    //LOG 6071: OE_MF_REJ
                    InteractiveStructure.OE_MF_REJ _oemfRej = new InteractiveStructure.OE_MF_REJ();
                    // The buffer is converted to the reject layout first because ExchTcode from
                    // this read decides whether the same buffer is read a second time as a switch
                    // reject.
                    _oemfRej = (InteractiveStructure.OE_MF_REJ)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfRej.GetType());
                    // Twiddle is called right after conversion and before any field is read. Every
                    // structure converted in this method gets the same call at the same point.
                    _oemfRej.Twiddle();

                    // Declared at this level so the display calls in the switch further down can
                    // use it. It is filled from the bytes only when ExchTcode is 6002 or 6008, and
                    // the switch repeats that same test before passing it on.
                    InteractiveStructure.OE_SWITCH_REJ _oemfswitchrej = new InteractiveStructure.OE_SWITCH_REJ();
                    if (_oemfRej.ExchTcode == 6002 || _oemfRej.ExchTcode == 6008)
                    {
                        // The second conversion reads pbyteReceived from the start again. _oemfRej
                        // keeps its values and is still used below for the ExchTcode tests and for
                        // the segment passed to ProcessMessage.
                        _oemfswitchrej = (InteractiveStructure.OE_SWITCH_REJ)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfswitchrej.GetType());
                        _oemfswitchrej.Twiddle();
                        // Only the switch paths log the whole converted structure to the MF log
                        // before the row is filled.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "clsSystemMessage : OE MF Reply", clsBALCommon.gobjclsFunction.StructureToString(_oemfswitchrej));
                        // On the switch path the client is assigned before the transcode. The
                        // operator filter below depends on this value and calls Trim on it.
                        sysmsg.client = clsBALCommon.gobjclsFunction.getString(_oemfswitchrej.ClientId);
                        sysmsg.transcode = (int)dataReceived.transcode;
                        // On the switch reject layout the indicator comes from BuyOrSell, while
                        // the non-switch path uses PurchRedeem. The colour test further down reads
                        // this value.
                        sysmsg.buySellIndicator = _oemfswitchrej.BuyOrSell.ToString();
                        // custId gets a single space rather than an empty string. secId,
                        // originalQty, price and tradedQty are blanked, so these rows carry no
                        // security id, price or traded figures.
                        sysmsg.custId = " ";
                        sysmsg.exch = clsBALCommon.gobjclsFunction.getString(_oemfswitchrej.IntRespHeader.ExcgId);

                        sysmsg.secId = string.Empty;
                        // Symbol and instrument are set only when the response header segment is
                        // M. On the switch layout the symbol is taken from FromSecurityId.
                        if (_oemfswitchrej.IntRespHeader.Segment.ToString() == "M")
                        {
                            sysmsg.symbol = clsBALCommon.gobjclsFunction.getString(_oemfswitchrej.FromSecurityId);
                            sysmsg.instrument = "MF";
                        }
                        // totalQty takes Qty or Amount by indicator: P shows Qty, S shows Amount,
                        // and any other value shows Qty when its text is non-empty, otherwise
                        // Amount. For example, indicator W with Qty text 250 gives totalQty 250.
                        if (_oemfswitchrej.BuyOrSell.ToString() == "P")
                        {
                            sysmsg.totalQty = _oemfswitchrej.Qty.ToString();
                        }
                        else if (_oemfswitchrej.BuyOrSell.ToString() == "S")
                        {
                            sysmsg.totalQty = _oemfswitchrej.Amount.ToString();
                        }
                        else if (_oemfswitchrej.Qty.ToString() != "")
                        {
                            sysmsg.totalQty = _oemfswitchrej.Qty.ToString();
                        }
                        else
                        {
                            sysmsg.totalQty = _oemfswitchrej.Amount.ToString();
                        }
                        sysmsg.originalQty = string.Empty;
                        sysmsg.price = string.Empty;
                        sysmsg.tradedQty = string.Empty;

                        //Assigning ForeColor of Switch
                        if (sysmsg.buySellIndicator == "W")
                        {
                            // On the switch reject path the colour is set only for indicator W.
                            // For any other indicator, the shared SysMsgForeColor keeps the value
                            // the previous message left.
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                    }
                    else
                    {

                        // Non-switch rejects fill the same fields from OE_MF_REJ, using
                        // PurchRedeem as the indicator and SecurityId as the symbol.
                        sysmsg.transcode = (int)dataReceived.transcode;
                        sysmsg.buySellIndicator = _oemfRej.PurchRedeem.ToString();
                        sysmsg.client = clsBALCommon.gobjclsFunction.getString(_oemfRej.ClientId);
                        sysmsg.custId = " ";
                        sysmsg.exch = clsBALCommon.gobjclsFunction.getString(_oemfRej.IntRespHeader.ExcgId);

                        sysmsg.secId = string.Empty;
                        if (_oemfRej.IntRespHeader.Segment.ToString() == "M")
                        {
                            sysmsg.symbol = clsBALCommon.gobjclsFunction.getString(_oemfRej.SecurityId);
                            sysmsg.instrument = "MF";
                        }
                        // Same Qty/Amount rule as the switch path. X is not listed here, so an X
                        // reject with non-empty Qty text shows Qty.
                        if (_oemfRej.PurchRedeem.ToString() == "P")
                        {
                            sysmsg.totalQty = _oemfRej.Qty.ToString();
                        }
                        else if (_oemfRej.PurchRedeem.ToString() == "S")
                        {
                            sysmsg.totalQty = _oemfRej.Amount.ToString();
                        }
                        else if (_oemfRej.Qty.ToString() != "")
                        {
                            sysmsg.totalQty = _oemfRej.Qty.ToString();
                        }
                        else
                        {
                            sysmsg.totalQty = _oemfRej.Amount.ToString();
                        }
                        sysmsg.originalQty = string.Empty;
                        sysmsg.price = string.Empty;
                        sysmsg.tradedQty = string.Empty;

                        //Assigning ForeColor of Redemption or Sell mf
                        if (sysmsg.buySellIndicator == "S")
                        {
                            // An S indicator gets UserBuyBackColor here. S matches none of the
                            // tests in the separate chain below, so this value stays.
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        //Assigning ForeColor of Switch
                        if (sysmsg.buySellIndicator == "W")
                        {
                            // This chain sets the colour by indicator and exchange. W, and R on
                            // NSE or BSE, take UserSellBackColor, and P on NSE or BSE takes
                            // UserBuyBackColor. A P or R with any other exch text leaves the
                            // previous colour in place.
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        //Assigning ForeColor of Normal purchase
                        else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "NSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        //Assigning ForeColor of Normal rejection
                        else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "NSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "BSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "BSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                    }

                    // Operator users see only their own client's messages. When the trimmed row
                    // client differs from gstrClientId, two log lines are written and the method
                    // returns before any display call or ProcessMessage. SysMsgForeColor has
                    // already been changed by then. Only the row side is trimmed.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && sysmsg.client.Trim() != clsVariables.gstrClientId)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "clsSystemMessage : Inside if  before create mfd rejection messgae", " ");
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "clsSystemMessage : Inside if  before create mfd rejection messgae", clsBALCommon.gobjclsLogin.UserType + " " + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() + " " + sysmsg.client.Trim() + clsVariables.gstrClientId);
                        return;
                    }

                    // Each case puts a prefix in status, passes it to a display method, then
                    // overwrites status with the short text used for the row. The display call
                    // must come before the overwrite, or it would receive the row text instead of
                    // the prefix.
                    switch (dataReceived.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                            sysmsg.status = "Exch Order Modification Rejected: ";
                            // This test on _oemfRej matches the one that filled _oemfswitchrej, so
                            // the switch structure is passed only when it was actually read from
                            // the bytes.
                            if (_oemfRej.ExchTcode == 6002 || _oemfRej.ExchTcode == 6008)
                            {
                                CreateMFDisplayExchRejectionMessage(_oemfswitchrej, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayExchRejectionMessage(_oemfRej, sysmsg.status);
                            }
                            // The row carries only this short text; the longer prefix was used
                            // just for the display message.
                            sysmsg.status = "REJECTED MODIFICATION";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_OC_ERROR_RESP:
                            sysmsg.status = "Exch Order Cancellation Rejected:";
                            if (_oemfRej.ExchTcode == 6002 || _oemfRej.ExchTcode == 6008)
                            {
                                CreateMFDisplayExchRejectionMessage(_oemfswitchrej, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayExchRejectionMessage(_oemfRej, sysmsg.status);
                            }
                            // Cancellation rejects use REJECTED CANCELLATION as the row text, and
                            // their display prefix has no trailing space.
                            sysmsg.status = "REJECTED CANCELLATION";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_OE_ERROR_RESP:
                            sysmsg.status = "Exch Order Rejected: ";
                            if (_oemfRej.ExchTcode == 6002 || _oemfRej.ExchTcode == 6008)
                            {
                                CreateMFDisplayExchRejectionMessage(_oemfswitchrej, sysmsg.status);
                            }
                            else if (_oemfRej.PurchRedeem.ToString() == "X")
                            {
                                // X goes to the XSIP rejection display only for a plain
                                // order-entry reject. Modification and cancellation rejects with X
                                // go to the general display.
                                CreateMFDisplayExchRejectionMessageXSIP(_oemfRej, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayExchRejectionMessage(_oemfRej, sysmsg.status);
                            }
                            sysmsg.status = "REJECTED";
                            break;

                    }
                    // The segment given to ProcessMessage always comes from the OE_MF_REJ read,
                    // even when the row was filled from the switch layout.
                    ProcessMessage(sysmsg, _oemfRej.IntRespHeader.Segment.ToString());
                }

                else if ((dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OE_REJ) ||
                    (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OC_REJ))
                {

                    // XSIP rejects use the same OE_MF_REJ layout as exchange errors, and in this
                    // branch the row is always filled from it.
                    InteractiveStructure.OE_MF_REJ _oemfxsipRej = new InteractiveStructure.OE_MF_REJ();
                    _oemfxsipRej = (InteractiveStructure.OE_MF_REJ)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfxsipRej.GetType());
                    _oemfxsipRej.Twiddle();

                    InteractiveStructure.OE_SWITCH_REJ _oemfswitchrej = new InteractiveStructure.OE_SWITCH_REJ();
                    if (_oemfxsipRej.ExchTcode == 6002 || _oemfxsipRej.ExchTcode == 6008)
                    {
                        _oemfswitchrej = (InteractiveStructure.OE_SWITCH_REJ)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfswitchrej.GetType());
                        _oemfswitchrej.Twiddle();
                    }

                    // The fields are filled in the same way as the non-switch reject path, except
                    // for the X handling below.
                    sysmsg.transcode = (int)dataReceived.transcode;
                    sysmsg.buySellIndicator = _oemfxsipRej.PurchRedeem.ToString();
                    sysmsg.client = clsBALCommon.gobjclsFunction.getString(_oemfxsipRej.ClientId);
                    sysmsg.custId = " ";
                    sysmsg.exch = clsBALCommon.gobjclsFunction.getString(_oemfxsipRej.IntRespHeader.ExcgId);

                    sysmsg.secId = string.Empty;
                    // Symbol and instrument are again set only for segment M, taken from
                    // SecurityId.
                    if (_oemfxsipRej.IntRespHeader.Segment.ToString() == "M")
                    {
                        sysmsg.symbol = clsBALCommon.gobjclsFunction.getString(_oemfxsipRej.SecurityId);
                        sysmsg.instrument = "MF";
                    }
                    // Unlike the exchange-error path, X is grouped with S here, so an XSIP reject
                    // shows Amount. For example, PurchRedeem X with Amount 5000 gives totalQty
                    // 5000.
                    if (_oemfxsipRej.PurchRedeem.ToString() == "P")
                    {
                        sysmsg.totalQty = _oemfxsipRej.Qty.ToString();
                    }
                    else if (_oemfxsipRej.PurchRedeem.ToString() == "S" || _oemfxsipRej.PurchRedeem.ToString() == "X")
                    {
                        sysmsg.totalQty = _oemfxsipRej.Amount.ToString();
                    }
                    else if (_oemfxsipRej.Qty.ToString() != "")
                    {
                        sysmsg.totalQty = _oemfxsipRej.Qty.ToString();
                    }
                    else
                    {
                        sysmsg.totalQty = _oemfxsipRej.Amount.ToString();
                    }
                    sysmsg.originalQty = string.Empty;
                    sysmsg.price = string.Empty;
                    sysmsg.tradedQty = string.Empty;

                    //Assigning ForeColor of Redemption or Sell mf
                    if (sysmsg.buySellIndicator == "S" || sysmsg.buySellIndicator == "X")
                    {
                        // S and X both get UserBuyBackColor, and neither matches the chain that
                        // follows, so the value holds.
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    //Assigning ForeColor of Switch
                    if (sysmsg.buySellIndicator == "W")
                    {
                        // The rest of the chain follows the exchange-error path: W and R take
                        // UserSellBackColor, P takes UserBuyBackColor, and P and R count only on
                        // NSE or BSE.
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }
                    //Assigning ForeColor of Normal purchase
                    else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "NSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    //Assigning ForeColor of Normal rejection
                    else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "NSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }
                    else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "BSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "BSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }

                    // This is the same operator filter as the exchange-error branch, but it
                    // returns without writing any log lines.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && sysmsg.client.Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }

                    switch (dataReceived.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_OM_ERROR_RESP:
                            sysmsg.status = "Exch Order Modification Rejected: ";
                            CreateMFDisplayExchRejectionMessage(_oemfxsipRej, sysmsg.status);
                            sysmsg.status = "REJECTED MODIFICATION";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OC_REJ:
                            // Cancellation rejects get a prefix with no trailing space, while the
                            // order-entry reject prefix below ends in a space. Both go to the XSIP
                            // rejection display.
                            sysmsg.status = "Exch Order Cancellation Rejected:";
                            CreateMFDisplayExchRejectionMessageXSIP(_oemfxsipRej, sysmsg.status);
                            sysmsg.status = "REJECTED CANCELLATION";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OE_REJ:
                            sysmsg.status = "Order Rejected: ";
                            // An XSIP order-entry reject uses the shorter prefix Order Rejected,
                            // without the Exch word used by exchange error responses.
                            CreateMFDisplayExchRejectionMessageXSIP(_oemfxsipRej, sysmsg.status);
                            sysmsg.status = "REJECTED";
                            break;
                    }
                    // The row goes to ProcessMessage with the segment read from the reject header.
                    ProcessMessage(sysmsg, _oemfxsipRej.IntRespHeader.Segment.ToString());
                }

                else if (dataReceived.transcode == clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OE_RESP)
                {
                    //LOG 6006: OE_MF_REPLY
                    InteractiveStructure.OE_MF_REPLY _oemfxsipReply = new InteractiveStructure.OE_MF_REPLY();
                    // The XSIP order-entry response is read as OE_MF_REPLY, and in this branch the
                    // row is always filled from this base structure.
                    _oemfxsipReply = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfxsipReply.GetType());
                    _oemfxsipReply.Twiddle();

                    InteractiveStructure.OE_SWITCH_RESP _oemfswitchreply = new InteractiveStructure.OE_SWITCH_RESP();
                    if (_oemfxsipReply.ExchTcode == 6002 || _oemfxsipReply.ExchTcode == 6008)
                    {
                        _oemfswitchreply = (InteractiveStructure.OE_SWITCH_RESP)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfswitchreply.GetType());
                        _oemfswitchreply.Twiddle();
                    }

                    // The row fields are filled here exactly as in the non-switch paths:
                    // PurchRedeem as the indicator, a single-space custId, and the exchange from
                    // the response header.
                    sysmsg.transcode = (int)dataReceived.transcode;
                    sysmsg.buySellIndicator = _oemfxsipReply.PurchRedeem.ToString();
                    sysmsg.client = clsBALCommon.gobjclsFunction.getString(_oemfxsipReply.ClientId);
                    sysmsg.custId = " ";
                    sysmsg.exch = clsBALCommon.gobjclsFunction.getString(_oemfxsipReply.IntRespHeader.ExcgId);

                    sysmsg.secId = string.Empty;
                    if (_oemfxsipReply.IntRespHeader.Segment.ToString() == "M")
                    {
                        sysmsg.symbol = clsBALCommon.gobjclsFunction.getString(_oemfxsipReply.SecurityId);
                        sysmsg.instrument = "MF";
                    }
                    // P shows Qty and S shows Amount. W has its own test: Qty when its text is
                    // non-empty, otherwise Amount. X is not listed, so an X response shows Qty
                    // when its text is non-empty.
                    if (_oemfxsipReply.PurchRedeem.ToString() == "P")
                    {
                        sysmsg.totalQty = _oemfxsipReply.Qty.ToString();
                    }
                    else if (_oemfxsipReply.PurchRedeem.ToString() == "S")
                    {
                        sysmsg.totalQty = _oemfxsipReply.Amount.ToString();
                    }
                    else if (_oemfxsipReply.PurchRedeem.ToString() == "W")
                    {
                        if (_oemfxsipReply.Qty.ToString() != "")
                        {
                            sysmsg.totalQty = _oemfxsipReply.Qty.ToString();
                        }
                        else
                        {
                            sysmsg.totalQty = _oemfxsipReply.Amount.ToString();
                        }
                    }
                    else if (_oemfxsipReply.Qty.ToString() != "")
                    {
                        sysmsg.totalQty = _oemfxsipReply.Qty.ToString();
                    }
                    else
                    {
                        sysmsg.totalQty = _oemfxsipReply.Amount.ToString();
                    }
                    // The three blanked fields match every other path, so no traded or price
                    // figures appear on these rows.
                    sysmsg.originalQty = string.Empty;
                    sysmsg.price = string.Empty;
                    sysmsg.tradedQty = string.Empty;

                    //Assigning ForeColor of Redemption or Sell mf
                    if (sysmsg.buySellIndicator == "S" || sysmsg.buySellIndicator == "X")
                    {
                        // Here the colour tests form one else-if chain, so only the first match
                        // applies. S or X takes UserBuyBackColor, W takes UserSellBackColor, and P
                        // or R count only on NSE or BSE.
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    //Assigning ForeColor of Switch
                    else if (sysmsg.buySellIndicator == "W")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }
                    //Assigning ForeColor of Normal purchase
                    else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "NSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    //Assigning ForeColor of Normal rejection
                    else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "NSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }
                    else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "BSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "BSE")
                    {
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                    }

                    // Same operator filter as before, again returning without a log line.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && sysmsg.client.Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }

                    switch (dataReceived.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP:
                            sysmsg.status = "Exchange Order Confirmation: ";
                            CreateMFDisplayExchMessageXSIP(_oemfxsipReply, sysmsg.status);
                            sysmsg.status = "CONFIRMED";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP:
                            sysmsg.status = "Exchange Order Cancellation Confirmation: ";
                            CreateMFDisplayExchMessageXSIP(_oemfxsipReply, sysmsg.status);
                            sysmsg.status = "CANCELLED";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OE_RESP:
                            // The order-entry response uses the XSIP internal display with the
                            // prefix ORDER SENT TO, then SENT TO EXCHANGE as the row text.
                            sysmsg.status = "ORDER SENT TO: ";
                            CreateMFDisplayInternalMessageXSIP(_oemfxsipReply, sysmsg.status);
                            sysmsg.status = "SENT TO EXCHANGE";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_OC_RESP:
                            sysmsg.status = "ORDER CANCELLATION SENT TO: ";
                            CreateMFDisplayInternalMessageXSIP(_oemfxsipReply, sysmsg.status);
                            sysmsg.status = "SENT TO EXCHANGE";
                            break;
                    }
                    // The segment passed on comes from the OE_MF_REPLY header.
                    ProcessMessage(sysmsg, _oemfxsipReply.IntRespHeader.Segment.ToString());
                }

                else
                {
                    //LOG 6006: OE_MF_REPLY
                    InteractiveStructure.OE_MF_REPLY _oemfReply = new InteractiveStructure.OE_MF_REPLY();
                    // Every transcode not matched above lands here and is read as an OE_MF_REPLY,
                    // including confirmations, sent-to-exchange replies and not-sent replies.
                    _oemfReply = (InteractiveStructure.OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfReply.GetType());
                    _oemfReply.Twiddle();

                    InteractiveStructure.OE_SWITCH_RESP _oemfswitchreply = new InteractiveStructure.OE_SWITCH_RESP();
                    if (_oemfReply.ExchTcode == 6002 || _oemfReply.ExchTcode == 6008)
                    {
                        // For a switch reply, the row is filled from OE_SWITCH_RESP, which is
                        // first logged to the MF log, and FromSecurityId is used as the symbol.
                        _oemfswitchreply = (InteractiveStructure.OE_SWITCH_RESP)clsBALCommon.ConvertByteTOStructure(dataReceived.pbyteReceived, _oemfswitchreply.GetType());
                        _oemfswitchreply.Twiddle();
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "clsSystemMessage : OE MF Reply", clsBALCommon.gobjclsFunction.StructureToString(_oemfswitchreply));
                        sysmsg.client = clsBALCommon.gobjclsFunction.getString(_oemfswitchreply.ClientId);
                        sysmsg.transcode = (int)dataReceived.transcode;
                        // This switch layout takes the indicator from PurchRedeem, while the
                        // switch reject layout uses BuyOrSell.
                        sysmsg.buySellIndicator = _oemfswitchreply.PurchRedeem.ToString();
                        sysmsg.custId = " ";
                        sysmsg.exch = clsBALCommon.gobjclsFunction.getString(_oemfswitchreply.IntRespHeader.ExcgId);

                        sysmsg.secId = string.Empty;
                        if (_oemfswitchreply.IntRespHeader.Segment.ToString() == "M")
                        {
                            sysmsg.symbol = clsBALCommon.gobjclsFunction.getString(_oemfswitchreply.FromSecurityId);
                            sysmsg.instrument = "MF";
                        }
                        // Same Qty/Amount rule as the switch reject path: P shows Qty, S shows
                        // Amount, and other values show Qty when its text is non-empty, otherwise
                        // Amount.
                        if (_oemfswitchreply.PurchRedeem.ToString() == "P")
                        {
                            sysmsg.totalQty = _oemfswitchreply.Qty.ToString();
                        }
                        else if (_oemfswitchreply.PurchRedeem.ToString() == "S")
                        {
                            sysmsg.totalQty = _oemfswitchreply.Amount.ToString();
                        }
                        else if (_oemfswitchreply.Qty.ToString() != "")
                        {
                            sysmsg.totalQty = _oemfswitchreply.Qty.ToString();
                        }
                        else
                        {
                            sysmsg.totalQty = _oemfswitchreply.Amount.ToString();
                        }
                        sysmsg.originalQty = string.Empty;
                        sysmsg.price = string.Empty;
                        // Switch replies always get UserBuyBackColor whatever the indicator, while
                        // switch rejects set UserSellBackColor and only for W.
                        sysmsg.tradedQty = string.Empty;

                        //Assigning ForeColor of Switch
                        clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                    }
                    else
                    {
                        // Non-switch replies fill the row from OE_MF_REPLY, with SecurityId as the
                        // symbol for segment M.
                        sysmsg.transcode = (int)dataReceived.transcode;
                        sysmsg.buySellIndicator = _oemfReply.PurchRedeem.ToString();
                        sysmsg.client = clsBALCommon.gobjclsFunction.getString(_oemfReply.ClientId);
                        sysmsg.custId = " ";
                        sysmsg.exch = clsBALCommon.gobjclsFunction.getString(_oemfReply.IntRespHeader.ExcgId);

                        sysmsg.secId = string.Empty;
                        if (_oemfReply.IntRespHeader.Segment.ToString() == "M")
                        {
                            sysmsg.symbol = clsBALCommon.gobjclsFunction.getString(_oemfReply.SecurityId);
                            sysmsg.instrument = "MF";
                        }
                        if (_oemfReply.PurchRedeem.ToString() == "P")
                        {
                            sysmsg.totalQty = _oemfReply.Qty.ToString();
                        }
                        else if (_oemfReply.PurchRedeem.ToString() == "S" || _oemfReply.PurchRedeem.ToString() == "X")
                        {
                            sysmsg.totalQty = _oemfReply.Amount.ToString();
                        }
                        else if (_oemfReply.PurchRedeem.ToString() == "W")
                        {
                            if (_oemfReply.Qty.ToString() != "")
                            {
                                sysmsg.totalQty = _oemfReply.Qty.ToString();
                            }
                            else
                            {
                                sysmsg.totalQty = _oemfReply.Amount.ToString();
                            }
                        }
                        else if (_oemfReply.Qty.ToString() != "")
                        {
                            sysmsg.totalQty = _oemfReply.Qty.ToString();
                        }
                        else
                        {
                            sysmsg.totalQty = _oemfReply.Amount.ToString();
                        }
                        sysmsg.originalQty = string.Empty;
                        sysmsg.price = string.Empty;
                        sysmsg.tradedQty = string.Empty;

                        //Assigning ForeColor of Redemption or Sell mf
                        if (sysmsg.buySellIndicator == "S" || sysmsg.buySellIndicator == "X")
                        {
                            // This is a single else-if chain, so one indicator sets at most one
                            // colour. A P or R outside NSE and BSE keeps the previous message's
                            // colour.
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        //Assigning ForeColor of Switch
                        else if (sysmsg.buySellIndicator == "W")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        //Assigning ForeColor of Normal purchase
                        else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "NSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        //Assigning ForeColor of Normal rejection
                        else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "NSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                        else if (sysmsg.buySellIndicator == "P" && sysmsg.exch == "BSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
                        }
                        else if (sysmsg.buySellIndicator == "R" && sysmsg.exch == "BSE")
                        {
                            clsBALCommon.gobjclsVariable.SysMsgForeColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
                        }
                    }

                    // This filter also requires gstrClientId to be non-empty, so an operator with
                    // no client id set sees every reply. In the other branches, an empty
                    // gstrClientId still drops every row whose trimmed client is non-empty.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !string.IsNullOrEmpty(clsVariables.gstrClientId) && sysmsg.client.Trim() != clsVariables.gstrClientId)
                    {
                        return;
                    }

                    // A transcode with no case here gets no display call and keeps the status the
                    // new ShowMessages had, but the row still reaches ProcessMessage.
                    switch (dataReceived.transcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OE_CONFIRMATION_RESP:
                            sysmsg.status = "Exchange Order Confirmation: ";

                            if (_oemfReply.ExchTcode == 6002 || _oemfReply.ExchTcode == 6008)
                            {
                                // Switch confirmations pass OE_SWITCH_RESP to the general exchange
                                // display. X is routed to the XSIP display only for order-entry
                                // and cancellation confirmations, not for modifications.
                                CreateMFDisplayExchMessage(_oemfswitchreply, sysmsg.status);
                            }
                            else if (_oemfReply.PurchRedeem.ToString() == "X")
                            {
                                CreateMFDisplayExchMessageXSIP(_oemfReply, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayExchMessage(_oemfReply, sysmsg.status);
                            }
                            sysmsg.status = "CONFIRMED";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OM_CONFIRMATION_RESP:
                            sysmsg.status = "Exchange Order Modification Confirmation: ";

                            if (_oemfReply.ExchTcode == 6002 || _oemfReply.ExchTcode == 6008)
                            {
                                CreateMFDisplayExchMessage(_oemfswitchreply, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayExchMessage(_oemfReply, sysmsg.status);
                            }
                            // Only a modification confirmation gets the combined row text MODIFIED
                            // & CONFIRMED.
                            sysmsg.status = "MODIFIED & CONFIRMED";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP:
                            sysmsg.status = "Exchange Order Cancellation Confirmation: ";

                            if (_oemfReply.ExchTcode == 6002 || _oemfReply.ExchTcode == 6008)
                            {
                                CreateMFDisplayExchMessage(_oemfswitchreply, sysmsg.status);
                            }
                            else if (_oemfReply.PurchRedeem.ToString() == "X")
                            {
                                CreateMFDisplayExchMessageXSIP(_oemfReply, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayExchMessage(_oemfReply, sysmsg.status);
                            }
                            sysmsg.status = "CANCELLED";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP:
                            sysmsg.status = "ORDER SENT TO: ";
                            if (_oemfReply.PurchRedeem.ToString() == "X")
                            {
                                // Sent-to-exchange replies use the XSIP internal display for X on
                                // entry and cancellation. Modification replies below always use
                                // the general one.
                                CreateMFDisplayInternalMessageXSIP(_oemfReply, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayInternalMessage(_oemfReply, sysmsg.status);
                            }
                            sysmsg.status = "SENT TO EXCHANGE";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP:
                            sysmsg.status = "ORDER MODIFICATION SENT TO: ";
                            CreateMFDisplayInternalMessage(_oemfReply, sysmsg.status);
                            // Entry, modification and cancellation replies all end with the same
                            // row text, SENT TO EXCHANGE, so the row alone does not show which
                            // action was sent.
                            sysmsg.status = "SENT TO EXCHANGE";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP:
                            sysmsg.status = "ORDER CANCELLATION SENT TO: ";
                            if (_oemfReply.PurchRedeem.ToString() == "X")
                            {
                                CreateMFDisplayInternalMessageXSIP(_oemfReply, sysmsg.status);
                            }
                            else
                            {
                                CreateMFDisplayInternalMessage(_oemfReply, sysmsg.status);
                            }
                            sysmsg.status = "SENT TO EXCHANGE";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_NOT_SEND:
                            sysmsg.status = "Order Not Sent To Exchange: ";
                            // Not-sent replies always use the general internal display, whatever
                            // the indicator, including X.
                            CreateMFDisplayInternalMessage(_oemfReply, sysmsg.status);
                            sysmsg.status = "NOT SENT TO EXCHANGE";
                            break;

                        // The cancel not-sent case shows "CANCELLED NOT SENT" and the modify
                        // not-sent case shows "MODIFIED NOT SENT". These row texts are what gets
                        // displayed, and the message text above uses its own wording.
                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_NOT_SEND:
                            sysmsg.status = "Order Cancellation Not Sent To Exchange: ";
                            CreateMFDisplayInternalMessage(_oemfReply, sysmsg.status);
                            sysmsg.status = "CANCELLED NOT SENT";
                            break;

                        case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_NOT_SEND:
                            sysmsg.status = "Order Modification Not Sent To Exchange: ";
                            CreateMFDisplayInternalMessage(_oemfReply, sysmsg.status);
                            sysmsg.status = "MODIFIED NOT SENT";
                            break;
                    }

                    // The segment passed to ProcessMessage comes from the OE_MF_REPLY header,
                    // including for switch replies.
                    ProcessMessage(sysmsg, _oemfReply.IntRespHeader.Segment.ToString());
                }
            }
            catch (Exception ex)
            {
                // Exceptions go to the TWS log as critical, in red, with request type EXCEPTION.
                // Nothing is rethrown, so the caller sees a normal return.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsSystemMessages", "OEMFReply", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}

/*
 * Opens the order instruction window as one shared, reused instance and fills it from the active
 * blotter, the current market watch row or a currency converter snapshot; it also builds and sends
 * market-by-price requests to the order server. ShowNewOIInstructionCurrConverter calls
 * ShowNewOIInstruction first, so the shared gobjfrmNewOrderInstruction exists before its snapshot
 * is passed in. SendMBPRequest fills a fixed-layout request structure, sets its length, runs
 * Twiddle and serializes it for SendDataToOrs. Exceptions in both methods are caught and logged as
 * critical to file.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region New Order Instruction
        /// <summary>
        /// Opens the order instruction window in the mode the caller set in
        /// clsBALCommon.gobjclsVariable.OIValues, or brings the open one forward. A new
        /// instruction started from a registered market watch is filled from its current row.
        /// </summary>
        public void ShowNewOIInstruction()
        {
            try
            {
                // A closed window is disposed but not null, so IsDisposed also leads to a new
                // instance.
                if (gobjfrmNewOrderInstruction == null || gobjfrmNewOrderInstruction.IsDisposed)
                {
                    gobjfrmNewOrderInstruction = new frmNewOrderInstruction(mobjSocketLayer);
                    // The blotter snapshot is set before Show, so it is already in place when the
                    // window is first shown.
                    if (this.ActiveMdiChild is frmBlotter)
                        gobjfrmNewOrderInstruction.SnapShot = ((frmBlotter)this.ActiveMdiChild).GetBlotterSnapShot();
                    gobjfrmNewOrderInstruction.Owner = this;
                    gobjfrmNewOrderInstruction.ShowInTaskbar = false;
                    gobjfrmNewOrderInstruction.Show();
                    // The market watch fill runs only when the window is newly created. An already
                    // open window is only activated and keeps its current content.
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.New && this.ActiveMdiChild != null &&
                        clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(this.ActiveMdiChild))
                    {
                        MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)this.ActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();
                        // A row with no security ID leaves the new window unfilled.
                        if (!string.IsNullOrEmpty(objMarketWatchSnapShot.SecurityID))
                        {
                            gobjfrmNewOrderInstruction.GetQuerySnapShot(objMarketWatchSnapShot);
                        }
                    }
                }
                else
                {
                    // Activate only brings the window forward; the mode and the snapshots are not
                    // applied again.
                    gobjfrmNewOrderInstruction.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " ShowNewOIInstruction", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Opens the order instruction window filled from the currency converter's snapshot.
        /// </summary>
        public void ShowNewOIInstructionCurrConverter(CurrConverterOISnapShot pobjCurrConOISnapShot)
        {
            // This relies on the call above to create or activate the shared window. The null
            // check covers a first creation that threw and was logged.
            ShowNewOIInstruction();
            if (gobjfrmNewOrderInstruction != null)
            {
                gobjfrmNewOrderInstruction.GetQuerySnapShotCurrConverter(pobjCurrConOISnapShot);
            }
        }
        #endregion

        #region Send MBP Request
        /// <summary>
        /// Asks the order server for the market by price of one normal market security; the reply
        /// reaches the open depth windows through the socket layer. pstrSecurityName is not part
        /// of the request.
        /// </summary>
        public void SendMBPRequest(string pstrExchId, string pstrSecurityName, string pstrSecurityId, string pstrInstrument)
        {
            try
            {
                INT_MBP_REQ lobjMBP = new INT_MBP_REQ();
                // Equity requests use segment "E" with the market-by-order code. Every other
                // instrument uses segment "D".
                if (pstrInstrument == "EQUITY")
                {
                    lobjMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKET_BY_ORDER);
                    lobjMBP.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    // Instruments that GetSegment maps to "F" or "C" take the currency code, and
                    // unmapped instruments take the derivative code. For example, an instrument
                    // mapped to "C" sends MARKET_BY_ORDER_CURRENCY.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(pstrInstrument) &&
                        (clsBALCommon.gobjclsVariable.GetSegment[pstrInstrument] == "F" || clsBALCommon.gobjclsVariable.GetSegment[pstrInstrument] == "C"))
                    {
                        lobjMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKET_BY_ORDER_CURRENCY);
                    }
                    else
                    {
                        lobjMBP.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKET_BY_ORDER_DERIVATIVE);
                    }
                    lobjMBP.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                // PadRight fills the ID with spaces up to 30 characters; a longer ID is not
                // shortened.
                lobjMBP.SecurityId = pstrSecurityId.PadRight(30).ToCharArray();
                lobjMBP.IntReqHeader.SeqNo = 1000;
                // The length is the marshalled size of the structure's layout, so it does not
                // change with the field contents.
                lobjMBP.IntReqHeader.MsgLength = (short)Marshal.SizeOf(lobjMBP);
                lobjMBP.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                // Convert.ToInt32 throws on a non-numeric LoginID; control then goes to the catch
                // and nothing is sent.
                lobjMBP.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                lobjMBP.IntReqHeader.ExcgId = pstrExchId.PadRight(6).ToCharArray();
                lobjMBP.MktType = "NL".PadRight(5).ToCharArray();
                // Twiddle runs after every field, including the length, has been set. The
                // structure is then serialized to raw bytes for the order server.
                lobjMBP.Twiddle();
                SendDataToOrs(clsBALCommon.RawSerialize(lobjMBP));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, string.Empty, this.Name + " SendMBPRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion
    }
}

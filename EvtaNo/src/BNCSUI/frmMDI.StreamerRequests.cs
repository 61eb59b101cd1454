/*
 * Turns pending instrument subscriptions into network packets when the broadcast mode is MBC or
 * MBP, first registering them with the streamer ("R") and then, in the second method,
 * unregistering them ("U"). Each market segment keeps a token array and a pending count in shared
 * clsVariables; a count of 1 takes a single-token path, a count above 1 a bulk path, and 0 sends
 * nothing. The register path also sends a market-watch start for the same instruments, either
 * directly or as a bulk packet to the Ors side. Both methods set every count they act on back to
 * 0, so the arrays and counts must be filled again before either method will send anything new.
 */
using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Walks eight segments in a fixed order: NSE E, NSE D, NSE F, BSE E, BSE D, NSE D spread,
        /// NSE F spread, NSE C. Each segment is handled on its own, so a request can contain any
        /// mix of them, and segments whose count is 0 are skipped.
        /// </summary>
        public void SendStreamerRequest()
        {
            // Reused for each packet built below, and sent right after it is built.
            byte[] bData = null;

            // If any segment throws, the remaining segments are not processed and their counts
            // keep their values, so a later call sends them again.
            try
            {
                // In any other broadcast mode the method does nothing and leaves every pending
                // count as it is.
                if ((MiraVex.clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MBC)
                    || (MiraVex.clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MBP))
                {
                    int streamerTokencount = MiraVex.clsVariables.Streamer_Token_RegUnReg_Coll.Count;
                    int streamerMBPcount = MiraVex.clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                    //streamer
                    if (MiraVex.clsVariables.liStreamerEqNSECnt == 1)
                    {
                        // Single-token path: only element 0 of the token array is read, so whoever
                        // fills the array must put the one pending token at index 0.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "E", clsVariables.StreamerEqNSETokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        // For equity, the market-watch start uses the symbol array, while the
                        // derivative and currency segments below pass the token array. The market
                        // type is taken from element 0 of the bulk token array and passed through
                        // getString.
                        Start_MktWatch_Tcp1(MiraVex.clsVariables.StreamerEqNSESymbolArr[0], "NSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerEqNSETokenArr[0].MktType), "EQUITY");

                        // Setting the count back to 0 marks the segment as consumed, so a second
                        // call without refilling sends nothing for it.
                        MiraVex.clsVariables.liStreamerEqNSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerEqNSECnt > 1)
                    {
                        // Bulk path: the count says how many leading entries of the array go into
                        // one packet. For example, a count of 3 sends entries 0 to 2, and any
                        // entries after that are not sent.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "E", clsVariables.StreamerEqNSETokenArr, "R", MiraVex.clsVariables.liStreamerEqNSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        // The 100 ms pause separates the streamer registration from the
                        // market-watch packet that follows it. It blocks the calling thread, which
                        // is the form's thread when called from UI code.
                        System.Threading.Thread.Sleep(100);
                        // The equity bulk market-watch packet is built from the bulk symbol array,
                        // with the same count used for registration, so both arrays need at least
                        // that many filled entries.
                        bData = mobjStreamerBCast.Streamer_Bulk_Start_MktWatch_Tcp("NSE", "E", MiraVex.clsVariables.BulkStreamerEqNSESymbolArr, MiraVex.clsVariables.liStreamerEqNSECnt);
                        // This packet goes to SendDataToOrs, not to the streamer like the
                        // registration above.
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        // Only this segment pauses again after the Ors send before moving on.
                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerEqNSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerDrvNSECnt == 1)
                    {
                        // Derivative segment "D": same single-token pattern as equity, but the
                        // market-watch start is given a token instead of a symbol and the
                        // instrument kind "FUTSTK".
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvNSETokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        Start_MktWatch_Tcp1(MiraVex.clsVariables.StreamerDrvNSETokenArr[0], "NSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerDrvNSETokenArr[0].MktType), "FUTSTK");
                        MiraVex.clsVariables.liStreamerDrvNSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerDrvNSECnt > 1)
                    {
                        // Bulk registration for NSE "D" uses the same count as the market-watch
                        // packet built after the pause.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvNSETokenArr, "R", MiraVex.clsVariables.liStreamerDrvNSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // Derivative and currency bulk market-watch packets are built by the Drv
                        // variant from the bulk token array, not from a symbol array.
                        bData = mobjStreamerBCast.Streamer_Bulk_Drv_Start_MktWatch_Tcp("NSE", "D", MiraVex.clsVariables.BulkStreamerDrvNSETokenArr, MiraVex.clsVariables.liStreamerDrvNSECnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerDrvNSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerCDXNSECnt == 1)
                    {
                        // Currency segment "F" on NSE: same shape as "D", with instrument kind
                        // "FUTCUR" for the single-token market-watch start.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXNSETokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        Start_MktWatch_Tcp1(MiraVex.clsVariables.StreamerCDXNSETokenArr[0], "NSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerCDXNSETokenArr[0].MktType), "FUTCUR");
                        MiraVex.clsVariables.liStreamerCDXNSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerCDXNSECnt > 1)
                    {
                        // With a count of 2 or more, the first count entries of the currency token
                        // array are registered in one packet.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXNSETokenArr, "R", MiraVex.clsVariables.liStreamerCDXNSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // Reuses the Drv bulk market-watch builder with segment "F".
                        bData = mobjStreamerBCast.Streamer_Bulk_Drv_Start_MktWatch_Tcp("NSE", "F", MiraVex.clsVariables.BulkStreamerCDXNSETokenArr, MiraVex.clsVariables.liStreamerCDXNSECnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerCDXNSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerEqBSECnt == 1)
                    {
                        // BSE equity mirrors the NSE equity branch, with "BSE" as the exchange on
                        // both the registration and the market-watch start.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", "E", clsVariables.StreamerEqBSETokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        // As on NSE, the single-token BSE equity market-watch start uses the
                        // symbol array, not the token array.
                        Start_MktWatch_Tcp1(MiraVex.clsVariables.StreamerEqBSESymbolArr[0], "BSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerEqBSETokenArr[0].MktType), "EQUITY");
                        MiraVex.clsVariables.liStreamerEqBSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerEqBSECnt > 1)
                    {
                        // Bulk BSE equity registration, sent to the streamer before the pause.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "E", clsVariables.StreamerEqBSETokenArr, "R", MiraVex.clsVariables.liStreamerEqBSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // The bulk BSE equity market-watch packet is built from the BSE bulk
                        // symbol array.
                        bData = mobjStreamerBCast.Streamer_Bulk_Start_MktWatch_Tcp("BSE", "E", MiraVex.clsVariables.BulkStreamerEqBSESymbolArr, MiraVex.clsVariables.liStreamerEqBSECnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerEqBSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerDrvBSECnt == 1)
                    {
                        // BSE derivatives follow the NSE "D" pattern, with "FUTSTK" as the
                        // instrument kind.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", "D", clsVariables.StreamerDrvBSETokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        Start_MktWatch_Tcp1(MiraVex.clsVariables.StreamerDrvBSETokenArr[0], "BSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerDrvBSETokenArr[0].MktType), "FUTSTK");
                        MiraVex.clsVariables.liStreamerDrvBSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerDrvBSECnt > 1)
                    {
                        // Bulk BSE derivative registration, limited to the first
                        // liStreamerDrvBSECnt tokens.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "D", clsVariables.StreamerDrvBSETokenArr, "R", MiraVex.clsVariables.liStreamerDrvBSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // Bulk market-watch for BSE derivatives, built from the bulk token array
                        // and sent to Ors.
                        bData = mobjStreamerBCast.Streamer_Bulk_Drv_Start_MktWatch_Tcp("BSE", "D", MiraVex.clsVariables.BulkStreamerDrvBSETokenArr, MiraVex.clsVariables.liStreamerDrvBSECnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerDrvBSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerDrvSPREADCnt == 1)
                    {
                        // Spread contracts use their own SPREAD request builders and arrays,
                        // separate from the outright NSE "D" tokens above. A contract that appears
                        // in both would be registered twice.
                        bData = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvSPREADTokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        // Single spread tokens start a market watch through
                        // Start_SpreadMktWatch_Tcp, not Start_MktWatch_Tcp1.
                        Start_SpreadMktWatch_Tcp(MiraVex.clsVariables.StreamerDrvSPREADTokenArr[0], "NSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerDrvSPREADTokenArr[0].MktType), "FUTSTK");
                        MiraVex.clsVariables.liStreamerDrvSPREADCnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerDrvSPREADCnt > 1)
                    {
                        // Bulk spread registration follows the same count rule as the outright
                        // segments.
                        bData = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvSPREADTokenArr, "R", MiraVex.clsVariables.liStreamerDrvSPREADCnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // The spread bulk market-watch packet is built from the spread bulk token
                        // array with the same count.
                        bData = mobjStreamerBCast.Streamer_Bulk_Start_SpreadMktWatch_Tcp("NSE", "D", clsVariables.BulkStreamerDrvSPREADTokenArr, clsVariables.liStreamerDrvSPREADCnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerDrvSPREADCnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerCDXSPREADCnt == 1)
                    {
                        // Currency spreads use segment "F" through the spread builders, with
                        // "FUTCUR" for the single market-watch start.
                        bData = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXSPREADTokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        Start_SpreadMktWatch_Tcp(MiraVex.clsVariables.StreamerCDXSPREADTokenArr[0], "NSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerCDXSPREADTokenArr[0].MktType), "FUTCUR");
                        MiraVex.clsVariables.liStreamerCDXSPREADCnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerCDXSPREADCnt > 1)
                    {
                        // Bulk currency spread registration goes to the streamer and is followed
                        // by the usual pause.
                        bData = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXSPREADTokenArr, "R", MiraVex.clsVariables.liStreamerCDXSPREADCnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // Bulk currency spread market-watch packet, sent to Ors.
                        bData = mobjStreamerBCast.Streamer_Bulk_Start_SpreadMktWatch_Tcp("NSE", "F", clsVariables.BulkStreamerCDXSPREADTokenArr, clsVariables.liStreamerCDXSPREADCnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerCDXSPREADCnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerCDXUNDCnt == 1)
                    {
                        // Segment "C" on NSE is registered with the plain request builder. Like
                        // equity, its market-watch start uses the symbol array, here with
                        // instrument kind "UNDCUR".
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "C", clsVariables.StreamerCDXUNDTokenArr[0], "R");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        Start_MktWatch_Tcp1(MiraVex.clsVariables.StreamerCDXUNDSymbolArr[0], "NSE", MiraVex.clsBALCommon.gobjclsFunction.getString(MiraVex.clsVariables.BulkStreamerCDXUNDTokenArr[0].MktType), "UNDCUR");

                        MiraVex.clsVariables.liStreamerCDXUNDCnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerCDXUNDCnt > 1)
                    {
                        // Bulk "C" registration covers the first liStreamerCDXUNDCnt tokens.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "C", clsVariables.StreamerCDXUNDTokenArr, "R", MiraVex.clsVariables.liStreamerCDXUNDCnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        // Like equity, the "C" bulk market-watch packet uses the general builder
                        // with the bulk symbol array.
                        bData = mobjStreamerBCast.Streamer_Bulk_Start_MktWatch_Tcp("NSE", "C", MiraVex.clsVariables.BulkStreamerCDXUNDSymbolArr, MiraVex.clsVariables.liStreamerCDXUNDCnt);
                        clsMain.gobjFrmMdi.SendDataToOrs(bData);
                        MiraVex.clsVariables.liStreamerCDXUNDCnt = 0;
                    }
                }

            }
            catch (Exception Ex)
            {
                // The failure is logged under LTP_FEED with an empty extra message and not
                // rethrown, so callers cannot tell that part of the request was not sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LTP_FEED, "frmMDI", "SendStreamerRequest", Ex, string.Empty);
            }

        }
        /// <summary>
        /// Reads the same counts and token arrays as SendStreamerRequest but builds "U" packets,
        /// and sends them to the streamer only: no market-watch packet and nothing to Ors. Running
        /// it right after SendStreamerRequest with no refill sends nothing, because that method has
        /// already set the counts to 0.
        /// </summary>
        public void SendStreamerUnRequest()
        {
            byte[] bData = null;
            // As in the register path, an exception stops the remaining segments and leaves their
            // counts unchanged.
            try
            {
                // Uses the same MBC/MBP check as the register path; in other modes the counts are
                // not touched.
                if ((MiraVex.clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MBC)
                    || (MiraVex.clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MBP))
                {
                    int streamerTokencount = MiraVex.clsVariables.Streamer_Token_RegUnReg_Coll.Count;
                    int streamerMBPcount = MiraVex.clsVariables.Streamer_MBP_RegUnReg_Coll.Count;

                    //streamer
                    if (MiraVex.clsVariables.liStreamerEqNSECnt == 1)
                    {
                        // Single NSE equity token: only element 0 is unregistered.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "E", clsVariables.StreamerEqNSETokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerEqNSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerEqNSECnt > 1)
                    {
                        // Bulk unregistration sends the first liStreamerEqNSECnt tokens in one
                        // packet.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "E", clsVariables.StreamerEqNSETokenArr, "U", MiraVex.clsVariables.liStreamerEqNSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        // The pause still follows each bulk unregistration even though no second
                        // packet is sent.
                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerEqNSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerDrvNSECnt == 1)
                    {
                        // Single NSE derivative token unregistered with "U".
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvNSETokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerDrvNSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerDrvNSECnt > 1)
                    {
                        // Bulk unregistration of NSE derivatives, using the same array as
                        // registration.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvNSETokenArr, "U", MiraVex.clsVariables.liStreamerDrvNSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerDrvNSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerCDXNSECnt == 1)
                    {
                        // Single NSE currency token unregistered.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXNSETokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerCDXNSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerCDXNSECnt > 1)
                    {
                        // Bulk unregistration of NSE currency tokens.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXNSETokenArr, "U", MiraVex.clsVariables.liStreamerCDXNSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerCDXNSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerEqBSECnt == 1)
                    {
                        // Single BSE equity token unregistered.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", "E", clsVariables.StreamerEqBSETokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        // In this method, this is the only single-token branch that also pauses
                        // for 100 ms.
                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerEqBSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerEqBSECnt > 1)
                    {
                        // Bulk unregistration of BSE equity tokens.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "E", clsVariables.StreamerEqBSETokenArr, "U", MiraVex.clsVariables.liStreamerEqBSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerEqBSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerDrvBSECnt == 1)
                    {
                        // Single BSE derivative token unregistered.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("BSE", "D", clsVariables.StreamerDrvBSETokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerDrvBSECnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerDrvBSECnt > 1)
                    {
                        // Bulk unregistration of BSE derivative tokens.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "D", clsVariables.StreamerDrvBSETokenArr, "U", MiraVex.clsVariables.liStreamerDrvBSECnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerDrvBSECnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerDrvSPREADCnt == 1)
                    {
                        // Spread tokens are unregistered through the SPREAD builder, matching how
                        // they were registered.
                        bData = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvSPREADTokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerDrvSPREADCnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerDrvSPREADCnt > 1)
                    {
                        // Bulk spread unregistration, using the same count rule as the register
                        // path.
                        bData = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvSPREADTokenArr, "U", MiraVex.clsVariables.liStreamerDrvSPREADCnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerDrvSPREADCnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerCDXSPREADCnt == 1)
                    {
                        // Single currency spread token unregistered with segment "F".
                        bData = mobjStreamerBCast.StreamerSPREADRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXSPREADTokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerCDXSPREADCnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerCDXSPREADCnt > 1)
                    {
                        // Bulk currency spread unregistration.
                        bData = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXSPREADTokenArr, "U", MiraVex.clsVariables.liStreamerCDXSPREADCnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerCDXSPREADCnt = 0;
                    }

                    if (MiraVex.clsVariables.liStreamerCDXUNDCnt == 1)
                    {
                        // Single NSE "C" token unregistered with the plain builder.
                        bData = mobjStreamerBCast.StreamerRegUnRegRequest("NSE", "C", clsVariables.StreamerCDXUNDTokenArr[0], "U");
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);
                        MiraVex.clsVariables.liStreamerCDXUNDCnt = 0;
                    }
                    else if (MiraVex.clsVariables.liStreamerCDXUNDCnt > 1)
                    {
                        // Bulk "C" unregistration, the last segment processed.
                        bData = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "C", clsVariables.StreamerCDXUNDTokenArr, "U", MiraVex.clsVariables.liStreamerCDXUNDCnt);
                        clsMain.gobjFrmMdi.SendDataToStreamer(bData);

                        System.Threading.Thread.Sleep(100);
                        MiraVex.clsVariables.liStreamerCDXUNDCnt = 0;
                    }
                }

            }
            catch (Exception Ex)
            {
                // Logged with this method's name so it can be told apart from failures in the
                // register path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LTP_FEED, "frmMDI", "SendStreamerUnRequest", Ex, string.Empty);
            }
        }
    }
}

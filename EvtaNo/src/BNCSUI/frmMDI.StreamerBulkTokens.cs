/*
 * Queues instruments for the streamer in ten-slot buckets and sends each bucket as one bulk
 * request once it is full. Each call first asks mobjStreamerBCast to add or remove the token in
 * its collection, and only the status it returns decides whether the instrument is queued, started
 * on its own, or left alone. The exchange, segment, market type and flag then choose one bucket of
 * static arrays in clsVariables. The subscribe and unsubscribe paths of a bucket write the same
 * arrays and advance the same ref counter. When a bucket fills, the register or unregister message
 * goes out first, then on subscribe the market-watch start, and only after both are the arrays
 * replaced.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI {
    public partial class frmMDI : System.Windows.Forms.Form {

        /// <summary>
        /// Queues one instrument for a bulk streamer subscribe or unsubscribe, keyed by exchange,
        /// segment and market type. Each bucket has its own token array, symbol array, bulk
        /// structure arrays and ref counter. When a counter reaches 10, one bulk request goes out,
        /// the bucket's arrays are replaced with fresh 10-slot arrays and the counter resets to 0.
        /// The counters are passed by ref so the caller's running totals stay in step with the
        /// shared clsVariables arrays. The method assumes each counter enters in the range 0..9. A
        /// value of 10 or more would index past the 10-slot arrays and end up in the catch block.
        /// </summary>
        public void MaxTokenArray_SendBulkReq(string lsExchange, string lsSegment, string lsMktType, string lsSecurityID, string lsStreamerTokenRegUnregFlag, ref int liStreamerEqNSECnt, ref int liStreamerDrvNSECnt, ref int liStreamerEqBSECnt, ref int liStreamerDrvBSECnt, string lsSymbol, string lsInst, ref int liStreamerDrvSPREADCnt, ref int liStreamerCDXNSECnt, ref int liStreamerCDXSPREADCnt, ref int liStreamerCDXUNDCnt) {
            var lsMessage = string.Empty;
            // lsStreamerMessageBytes receives the built register or unregister message and
            // lsStreamMarketData the market-watch start message; both stay null on calls that do
            // not fill a bucket.
            var lsStreamerMessageBytes = default(byte[]);
            var lsStreamMarketData = default(byte[]);
            // liStatus holds the collection's answer. On unsubscribe only 0 queues the token. On
            // subscribe 1 queues it and any value above 1 starts a single watch at once. Every
            // other status changes no bucket and sends nothing.
            var liStatus = 0;
            // A new clsStreamerBCast is assigned on every call, so mobjStreamerBCast never carries
            // per-call state from an earlier invocation into this one.
            mobjStreamerBCast = new clsStreamerBCast();
            // Every branch runs inside this try. A null exchange, segment or security id fails at
            // the Trim calls below, and an index of 10 or more fails at the first array write.
            // Both are only logged by the catch.
            try {
                // lsStreamerTokenKey is built from the trimmed exchange, segment and security id,
                // but nothing below reads it.
                string lsStreamerTokenKey = lsExchange.Trim() + lsSegment.Trim() + lsSecurityID.Trim();
                // Any exchange other than "NSE" falls to the branches below that build "BSE"
                // requests. Within those branches, any segment other than "E" is queued as "D".
                if (lsExchange == "NSE") {
                    // Within NSE, segment "E" uses the Eq NSE bucket in both directions. Every
                    // other segment goes to the later branches, where market type and segment
                    // choose among five buckets: CDXSPREAD, DrvSPREAD, CDXNSE, DrvNSE and CDXUND.
                    if (lsSegment == "E") {
                        // Only "U" means unsubscribe. Any other flag value, including null or an
                        // empty string, takes the subscribe path.
                        if (lsStreamerTokenRegUnregFlag == "U") {
                            // The token is queued for the bulk unsubscribe only when
                            // RemoveTokenFromStreamerColl returns 0. Any other result leaves the
                            // bucket untouched.
                            liStatus = mobjStreamerBCast.RemoveTokenFromStreamerColl(lsExchange, lsSegment, lsSecurityID);
                            if (liStatus == 0) {
                                // The write uses the counter before it is incremented, so the n-th
                                // queued token lands in slot n-1. With liStreamerEqNSECnt at 3,
                                // the token goes to slot 3 and the counter becomes 4.
                                clsVariables.StreamerEqNSETokenArr[liStreamerEqNSECnt] = lsSecurityID;
                                // The symbol is stored at the same index as the token, so slot n
                                // of each array describes the same instrument.
                                clsVariables.StreamerEqNSESymbolArr[liStreamerEqNSECnt] = lsSymbol;
                                // On unsubscribe only MktType is written into the bulk token slot;
                                // exchid and SecurityId are left unset. The "U" request is built
                                // from the plain token array, not from this structure.
                                clsVariables.BulkStreamerEqNSETokenArr[liStreamerEqNSECnt].MktType = lsMktType.ToCharArray();
                                // Because the counter is passed by ref, this increment is the
                                // value the caller holds when the method returns.
                                liStreamerEqNSECnt += 1;
                                // The check is for exactly 10, so a bulk request covers ten
                                // instruments. Fewer than ten stay queued until later calls fill
                                // the bucket.
                                if (liStreamerEqNSECnt == 10) {
                                    // The count argument is always 10 here, so the builder reads
                                    // all ten slots of StreamerEqNSETokenArr. Neither bulk
                                    // structure array is passed to it.
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "E", clsVariables.StreamerEqNSETokenArr, "U", liStreamerEqNSECnt);
                                    // The message is sent through the form held in
                                    // clsMain.gobjFrmMdi, not through mobjSelectiveBcast as in the
                                    // NSE "F", "D" and "C" subscribe buckets.
                                    clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                    // The 100 ms pause follows each send to the streamer before
                                    // the next step.
                                    System.Threading.Thread.Sleep(100);
                                    // Fresh arrays replace the filled ones instead of being
                                    // cleared in place. The counter reset must come with them, or
                                    // the next index would land past slot 9.
                                    clsVariables.StreamerEqNSETokenArr = new string[10];
                                    // The symbol array and both structure arrays are replaced too.
                                    // The next batch therefore starts with empty entries in every
                                    // array, even though the unsubscribe path filled only the
                                    // token, symbol and MktType slots.
                                    clsVariables.StreamerEqNSESymbolArr = new string[10];
                                    clsVariables.BulkStreamerEqNSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.BulkStreamerEqNSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    // The zero written here is what the caller's variable carries
                                    // into its next call.
                                    liStreamerEqNSECnt = 0;
                                }
                            }
                        } else {
                            // AddTokenToStreamerColl receives the caller's exchange and segment
                            // strings, the same keys the unsubscribe path passes to
                            // RemoveTokenFromStreamerColl.
                            liStatus = mobjStreamerBCast.AddTokenToStreamerColl(lsExchange, lsSegment, lsSecurityID);
                            // A status of 1 adds the token to the bulk batch. A status above 1
                            // starts that one instrument's watch right away. Any other status does
                            // nothing.
                            if (liStatus == 1) {
                                // All four arrays of the bucket receive this instrument at the
                                // same index. The register request reads the token array and the
                                // start request reads the symbol structures.
                                clsVariables.StreamerEqNSETokenArr[liStreamerEqNSECnt] = lsSecurityID;
                                clsVariables.StreamerEqNSESymbolArr[liStreamerEqNSECnt] = lsSymbol;
                                // The token structure fields take char arrays made from the
                                // strings with ToCharArray. The symbol structure fields below hold
                                // the strings themselves.
                                clsVariables.BulkStreamerEqNSETokenArr[liStreamerEqNSECnt].exchid = lsExchange.ToCharArray();
                                clsVariables.BulkStreamerEqNSETokenArr[liStreamerEqNSECnt].MktType = lsMktType.ToCharArray();
                                clsVariables.BulkStreamerEqNSETokenArr[liStreamerEqNSECnt].SecurityId = lsSecurityID.ToCharArray();
                                clsVariables.BulkStreamerEqNSESymbolArr[liStreamerEqNSECnt].Exch = lsExchange;
                                clsVariables.BulkStreamerEqNSESymbolArr[liStreamerEqNSECnt].MktType = lsMktType;
                                clsVariables.BulkStreamerEqNSESymbolArr[liStreamerEqNSECnt].Symbol = lsSymbol;
                                // The counter advances only after every array write for this slot
                                // has succeeded.
                                liStreamerEqNSECnt += 1;
                                // With ten queued, the subscribe request goes to the streamer
                                // first. After a 100 ms pause, the market-watch start for the same
                                // ten goes out through SendDataToOrs. The two sends use different
                                // paths.
                                if (liStreamerEqNSECnt == 10) {
                                    // The register request uses a literal "R", not the caller's
                                    // flag. Any flag other than "U" therefore goes out as "R" for
                                    // this bucket.
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", "E", clsVariables.StreamerEqNSETokenArr, "R", liStreamerEqNSECnt);
                                    clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                    // This pause sits between the register send and the building
                                    // of the start request.
                                    System.Threading.Thread.Sleep(100);
                                    // The equity market-watch start is built from the symbol
                                    // structures (Exch, MktType, Symbol), not from the token
                                    // structures.
                                    lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Start_MktWatch_Tcp("NSE", "E", clsVariables.BulkStreamerEqNSESymbolArr, liStreamerEqNSECnt);
                                    clsMain.gobjFrmMdi.SendDataToOrs(lsStreamMarketData);
                                    // This second pause runs before the arrays are replaced, so
                                    // the reset always follows both sends.
                                    System.Threading.Thread.Sleep(100);
                                    // The builders above were given the old array references, and
                                    // only after they return are the static fields pointed at new
                                    // arrays.
                                    clsVariables.StreamerEqNSETokenArr = new string[10];
                                    clsVariables.StreamerEqNSESymbolArr = new string[10];
                                    clsVariables.BulkStreamerEqNSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.BulkStreamerEqNSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerEqNSECnt = 0;
                                }
                            } else if (liStatus > 1) {
                                // The immediate path stores the symbol in the current slot without
                                // advancing the counter, so the next batched add overwrites it.
                                // The equity start receives the symbol, not the security id.
                                clsVariables.StreamerEqNSESymbolArr[liStreamerEqNSECnt] = lsSymbol;
                                Start_MktWatch_Tcp1(clsVariables.StreamerEqNSESymbolArr[liStreamerEqNSECnt], lsExchange, lsMktType, lsInst);
                            }
                        }
                    } else if (lsStreamerTokenRegUnregFlag == "U") {
                        // For NSE segments other than "E", an unsubscribe also asks the collection
                        // first and queues only on status 0.
                        liStatus = mobjStreamerBCast.RemoveTokenFromStreamerColl(lsExchange, lsSegment, lsSecurityID);
                        if (liStatus == 0) {
                            // The "SS" test comes before any segment test, so a spread of any
                            // segment lands in a spread bucket. Segment "F" goes to CDXSPREAD, and
                            // every other segment, including "C", goes to DrvSPREAD.
                            if (lsMktType == "SS") {
                                if (lsSegment == "F") {
                                    // A spread unsubscribe stores the token and only the MktType
                                    // of the structure. The spread buckets have no symbol arrays.
                                    clsVariables.StreamerCDXSPREADTokenArr[liStreamerCDXSPREADCnt] = lsSecurityID;
                                    clsVariables.BulkStreamerCDXSPREADTokenArr[liStreamerCDXSPREADCnt].MktType = lsMktType.ToCharArray();
                                    liStreamerCDXSPREADCnt += 1;
                                    // Like every bucket, the spread bucket sends at exactly ten
                                    // queued tokens and keeps fewer than that queued.
                                    if (liStreamerCDXSPREADCnt == 10) {
                                        // Spread unsubscribe uses
                                        // BulkStreamerSPREADRegUnRegRequest with a fixed segment:
                                        // "F" here, "D" in the other spread bucket.
                                        lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXSPREADTokenArr, "U", liStreamerCDXSPREADCnt);
                                        clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                        System.Threading.Thread.Sleep(100);
                                        // Only the two spread arrays are replaced, because these
                                        // buckets have no symbol arrays to clear.
                                        clsVariables.StreamerCDXSPREADTokenArr = new string[10];
                                        clsVariables.BulkStreamerCDXSPREADTokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                        liStreamerCDXSPREADCnt = 0;
                                    }
                                } else {
                                    clsVariables.StreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt] = lsSecurityID;
                                    clsVariables.BulkStreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt].MktType = lsMktType.ToCharArray();
                                    liStreamerDrvSPREADCnt += 1;
                                    if (liStreamerDrvSPREADCnt == 10) {
                                        // Segment "D" is fixed in this request even when the
                                        // queued spreads arrived with segment "C" or another
                                        // value.
                                        lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvSPREADTokenArr, "U", liStreamerDrvSPREADCnt);
                                        clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                        System.Threading.Thread.Sleep(100);
                                        clsVariables.StreamerDrvSPREADTokenArr = new string[10];
                                        clsVariables.BulkStreamerDrvSPREADTokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                        liStreamerDrvSPREADCnt = 0;
                                    }
                                }
                            } else if (lsSegment == "F") {
                                // The non-spread unsubscribe buckets store only the token, because
                                // the "U" request needs nothing else.
                                clsVariables.StreamerCDXNSETokenArr[liStreamerCDXNSECnt] = lsSecurityID;
                                // The counter advances right after the token write. No symbol or
                                // structure slot is touched on this path.
                                liStreamerCDXNSECnt += 1;
                                if (liStreamerCDXNSECnt == 10) {
                                    // lsSegment is always "F" inside this branch, so the request
                                    // carries the same segment a literal would.
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", lsSegment, clsVariables.StreamerCDXNSETokenArr, "U", liStreamerCDXNSECnt);
                                    clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                    System.Threading.Thread.Sleep(100);
                                    // All four arrays of the bucket are replaced, including the
                                    // symbol and structure arrays that the subscribe path fills.
                                    // Subscribe and unsubscribe share this bucket and its counter.
                                    clsVariables.StreamerCDXNSETokenArr = new string[10];
                                    clsVariables.BulkStreamerCDXNSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.StreamerCDXNSESymbolArr = new string[10];
                                    clsVariables.BulkStreamerCDXNSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerCDXNSECnt = 0;
                                }
                            } else if (lsSegment == "D") {
                                // The "D" unsubscribe keeps the same shape as "F": token only,
                                // counter advanced, request at ten.
                                clsVariables.StreamerDrvNSETokenArr[liStreamerDrvNSECnt] = lsSecurityID;
                                liStreamerDrvNSECnt += 1;
                                if (liStreamerDrvNSECnt == 10) {
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", lsSegment, clsVariables.StreamerDrvNSETokenArr, "U", liStreamerDrvNSECnt);
                                    clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                    System.Threading.Thread.Sleep(100);
                                    // As in the "F" bucket, the symbol and structure arrays are
                                    // replaced alongside the token array.
                                    clsVariables.StreamerDrvNSETokenArr = new string[10];
                                    clsVariables.BulkStreamerDrvNSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.StreamerDrvNSESymbolArr = new string[10];
                                    clsVariables.BulkStreamerDrvNSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerDrvNSECnt = 0;
                                }
                            } else if (lsSegment == "C") {
                                // A non-spread segment other than "F", "D" or "C" matches none of
                                // these branches. Its token is still removed from the collection,
                                // but it joins no bucket and no message is sent for it.
                                clsVariables.StreamerCDXUNDTokenArr[liStreamerCDXUNDCnt] = lsSecurityID;
                                liStreamerCDXUNDCnt += 1;
                                if (liStreamerCDXUNDCnt == 10) {
                                    // The "C" unsubscribe uses the same
                                    // BulkStreamerRegUnRegRequest as "F" and "D", not the spread
                                    // builder.
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", lsSegment, clsVariables.StreamerCDXUNDTokenArr, "U", liStreamerCDXUNDCnt);
                                    clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                    System.Threading.Thread.Sleep(100);
                                    clsVariables.StreamerCDXUNDTokenArr = new string[10];
                                    clsVariables.BulkStreamerCDXUNDTokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.StreamerCDXUNDSymbolArr = new string[10];
                                    clsVariables.BulkStreamerCDXUNDSymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerCDXUNDCnt = 0;
                                }
                            }
                        }
                    } else {
                        // Subscribe side of the NSE non-"E" branches. It follows the same order as
                        // the unsubscribe side: spreads first, then segments "F", "D" and "C".
                        liStatus = mobjStreamerBCast.AddTokenToStreamerColl(lsExchange, lsSegment, lsSecurityID);
                        // Status 1 queues the instrument. The "SS" test again comes first, so
                        // spreads never reach the "F", "D" or "C" buckets below.
                        if (liStatus == 1) {
                            if (lsMktType == "SS") {
                                if (lsSegment == "F") {
                                    // The spread subscribe fills exchid, MktType and SecurityId,
                                    // because the spread start request is built from these
                                    // structures.
                                    clsVariables.StreamerCDXSPREADTokenArr[liStreamerCDXSPREADCnt] = lsSecurityID;
                                    clsVariables.BulkStreamerCDXSPREADTokenArr[liStreamerCDXSPREADCnt].exchid = lsExchange.ToCharArray();
                                    clsVariables.BulkStreamerCDXSPREADTokenArr[liStreamerCDXSPREADCnt].MktType = lsMktType.ToCharArray();
                                    clsVariables.BulkStreamerCDXSPREADTokenArr[liStreamerCDXSPREADCnt].SecurityId = lsSecurityID.ToCharArray();
                                    // The subscribe and unsubscribe spread paths advance this same
                                    // counter.
                                    liStreamerCDXSPREADCnt += 1;
                                    if (liStreamerCDXSPREADCnt == 10) {
                                        lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "F", clsVariables.StreamerCDXSPREADTokenArr, "R", liStreamerCDXSPREADCnt);
                                        clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                        // The register request is sent before the start request is
                                        // built, with a 100 ms gap between them.
                                        System.Threading.Thread.Sleep(100);
                                        // The spread market-watch start is built from the bulk
                                        // token structures and uses the caller's exchange and
                                        // segment rather than the fixed segment used in the
                                        // request above.
                                        lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Start_SpreadMktWatch_Tcp(lsExchange, lsSegment, clsVariables.BulkStreamerCDXSPREADTokenArr, liStreamerCDXSPREADCnt);
                                        // Spread starts go through SendDataToOrs, like the equity
                                        // starts. The NSE "F", "D" and "C" buckets use
                                        // mobjSocketLayer.
                                        clsMain.gobjFrmMdi.SendDataToOrs(lsStreamMarketData);
                                        System.Threading.Thread.Sleep(100);
                                        // Replacing the token structures clears exchid, MktType
                                        // and SecurityId for all ten slots at once.
                                        clsVariables.StreamerCDXSPREADTokenArr = new string[10];
                                        clsVariables.BulkStreamerCDXSPREADTokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                        liStreamerCDXSPREADCnt = 0;
                                    }
                                } else {
                                    // This bucket takes "SS" subscribes whose segment is anything
                                    // but "F".
                                    clsVariables.StreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt] = lsSecurityID;
                                    clsVariables.BulkStreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt].exchid = lsExchange.ToCharArray();
                                    clsVariables.BulkStreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt].MktType = lsMktType.ToCharArray();
                                    clsVariables.BulkStreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt].SecurityId = lsSecurityID.ToCharArray();
                                    liStreamerDrvSPREADCnt += 1;
                                    if (liStreamerDrvSPREADCnt == 10) {
                                        // As in the unsubscribe path, the register request fixes
                                        // segment "D" whatever segment the queued spreads had.
                                        lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerSPREADRegUnRegRequest("NSE", "D", clsVariables.StreamerDrvSPREADTokenArr, "R", liStreamerDrvSPREADCnt);
                                        clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                        System.Threading.Thread.Sleep(100);
                                        // Here lsSegment may be "D", "C" or any value except "F",
                                        // so the start request can carry a segment that differs
                                        // from the "D" sent just before.
                                        lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Start_SpreadMktWatch_Tcp(lsExchange, lsSegment, clsVariables.BulkStreamerDrvSPREADTokenArr, liStreamerDrvSPREADCnt);
                                        clsMain.gobjFrmMdi.SendDataToOrs(lsStreamMarketData);
                                        System.Threading.Thread.Sleep(100);
                                        clsVariables.StreamerDrvSPREADTokenArr = new string[10];
                                        clsVariables.BulkStreamerDrvSPREADTokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                        liStreamerDrvSPREADCnt = 0;
                                    }
                                }
                            } else if (lsSegment == "F") {
                                // The "F" subscribe fills the bulk symbol structures but not
                                // StreamerCDXNSESymbolArr. Of these three NSE buckets, only "D"
                                // and "C" write their plain symbol arrays.
                                clsVariables.StreamerCDXNSETokenArr[liStreamerCDXNSECnt] = lsSecurityID;
                                clsVariables.BulkStreamerCDXNSESymbolArr[liStreamerCDXNSECnt].Exch = lsExchange;
                                clsVariables.BulkStreamerCDXNSESymbolArr[liStreamerCDXNSECnt].MktType = lsMktType;
                                clsVariables.BulkStreamerCDXNSESymbolArr[liStreamerCDXNSECnt].Symbol = lsSymbol;
                                // The token structures filled here are what
                                // Streamer_Bulk_Drv_Start_MktWatch_Tcp reads when the bucket is
                                // sent.
                                clsVariables.BulkStreamerCDXNSETokenArr[liStreamerCDXNSECnt].exchid = lsExchange.ToCharArray();
                                clsVariables.BulkStreamerCDXNSETokenArr[liStreamerCDXNSECnt].MktType = lsMktType.ToCharArray();
                                clsVariables.BulkStreamerCDXNSETokenArr[liStreamerCDXNSECnt].SecurityId = lsSecurityID.ToCharArray();
                                // This counter is shared with the "F" unsubscribe path, so queued
                                // subscribes and unsubscribes fill the same ten slots.
                                liStreamerCDXNSECnt += 1;
                                if (liStreamerCDXNSECnt == 10) {
                                    // These three NSE buckets pass the caller's flag through
                                    // instead of a literal "R". Here that is always a value other
                                    // than "U". They send over mobjSelectiveBcast only while
                                    // gbIsStreamerConnectionLost is false; otherwise they just log
                                    // a message. Either way, the market-watch start below still
                                    // goes out through mobjSocketLayer, and the bucket is still
                                    // reset.
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", lsSegment, clsVariables.StreamerCDXNSETokenArr, lsStreamerTokenRegUnregFlag, liStreamerCDXNSECnt);
                                    if (!clsConstantsEnums.gbIsStreamerConnectionLost) {
                                        mobjSelectiveBcast.SendData(lsStreamerMessageBytes);
                                    } else {
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DIAG_LOG, "isConnectionLost is False", "Socket Closed");
                                    }
                                    // The pause runs whether the register message was sent or only
                                    // logged.
                                    System.Threading.Thread.Sleep(100);
                                    // The "F" and "D" buckets build the start request from token
                                    // structures with Streamer_Bulk_Drv_Start_MktWatch_Tcp. The
                                    // "C" bucket uses the symbol structures with
                                    // Streamer_Bulk_Start_MktWatch_Tcp.
                                    lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Drv_Start_MktWatch_Tcp(lsExchange, lsSegment, clsVariables.BulkStreamerCDXNSETokenArr, liStreamerCDXNSECnt);
                                    mobjSocketLayer.SendData(lsStreamMarketData);
                                    System.Threading.Thread.Sleep(100);
                                    // The reset follows the start send even when the register
                                    // message was not sent because the connection flag was set.
                                    clsVariables.StreamerCDXNSETokenArr = new string[10];
                                    clsVariables.BulkStreamerCDXNSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.StreamerCDXNSESymbolArr = new string[10];
                                    clsVariables.BulkStreamerCDXNSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerCDXNSECnt = 0;
                                }
                            } else if (lsSegment == "D") {
                                // The "D" subscribe writes the same fields as "F" and also fills
                                // the plain symbol array.
                                clsVariables.StreamerDrvNSETokenArr[liStreamerDrvNSECnt] = lsSecurityID;
                                clsVariables.StreamerDrvNSESymbolArr[liStreamerDrvNSECnt] = lsSymbol;
                                clsVariables.BulkStreamerDrvNSESymbolArr[liStreamerDrvNSECnt].Exch = lsExchange;
                                clsVariables.BulkStreamerDrvNSESymbolArr[liStreamerDrvNSECnt].MktType = lsMktType;
                                clsVariables.BulkStreamerDrvNSESymbolArr[liStreamerDrvNSECnt].Symbol = lsSymbol;
                                clsVariables.BulkStreamerDrvNSETokenArr[liStreamerDrvNSECnt].exchid = lsExchange.ToCharArray();
                                clsVariables.BulkStreamerDrvNSETokenArr[liStreamerDrvNSECnt].MktType = lsMktType.ToCharArray();
                                clsVariables.BulkStreamerDrvNSETokenArr[liStreamerDrvNSECnt].SecurityId = lsSecurityID.ToCharArray();
                                liStreamerDrvNSECnt += 1;
                                if (liStreamerDrvNSECnt == 10) {
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", lsSegment, clsVariables.StreamerDrvNSETokenArr, lsStreamerTokenRegUnregFlag, liStreamerDrvNSECnt);
                                    if (!clsConstantsEnums.gbIsStreamerConnectionLost) {
                                        mobjSelectiveBcast.SendData(lsStreamerMessageBytes);
                                    } else {
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DIAG_LOG, "isConnectionLost is False", "Socket Closed");
                                    }
                                    System.Threading.Thread.Sleep(100);
                                    // The start request reads the token structures, so exchid,
                                    // MktType and SecurityId written above are the values it uses
                                    // for each queued slot.
                                    lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Drv_Start_MktWatch_Tcp(lsExchange, lsSegment, clsVariables.BulkStreamerDrvNSETokenArr, liStreamerDrvNSECnt);
                                    mobjSocketLayer.SendData(lsStreamMarketData);
                                    System.Threading.Thread.Sleep(100);
                                    // All four DrvNSE arrays are replaced together, and the
                                    // counter returns to 0 only after that.
                                    clsVariables.StreamerDrvNSETokenArr = new string[10];
                                    clsVariables.BulkStreamerDrvNSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.StreamerDrvNSESymbolArr = new string[10];
                                    clsVariables.BulkStreamerDrvNSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerDrvNSECnt = 0;
                                }
                            } else if (lsSegment == "C") {
                                // The "C" bucket fills token structures too, although its start
                                // request reads only the symbol structures.
                                clsVariables.StreamerCDXUNDTokenArr[liStreamerCDXUNDCnt] = lsSecurityID;
                                clsVariables.StreamerCDXUNDSymbolArr[liStreamerCDXUNDCnt] = lsSymbol;
                                clsVariables.BulkStreamerCDXUNDSymbolArr[liStreamerCDXUNDCnt].Exch = lsExchange;
                                clsVariables.BulkStreamerCDXUNDSymbolArr[liStreamerCDXUNDCnt].MktType = lsMktType;
                                clsVariables.BulkStreamerCDXUNDSymbolArr[liStreamerCDXUNDCnt].Symbol = lsSymbol;
                                clsVariables.BulkStreamerCDXUNDTokenArr[liStreamerCDXUNDCnt].exchid = lsExchange.ToCharArray();
                                clsVariables.BulkStreamerCDXUNDTokenArr[liStreamerCDXUNDCnt].MktType = lsMktType.ToCharArray();
                                clsVariables.BulkStreamerCDXUNDTokenArr[liStreamerCDXUNDCnt].SecurityId = lsSecurityID.ToCharArray();
                                liStreamerCDXUNDCnt += 1;
                                if (liStreamerCDXUNDCnt == 10) {
                                    lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("NSE", lsSegment, clsVariables.StreamerCDXUNDTokenArr, lsStreamerTokenRegUnregFlag, liStreamerCDXUNDCnt);
                                    if (!clsConstantsEnums.gbIsStreamerConnectionLost) {
                                        mobjSelectiveBcast.SendData(lsStreamerMessageBytes);
                                    } else {
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DIAG_LOG, "isConnectionLost is False", "Socket Closed");
                                    }
                                    System.Threading.Thread.Sleep(100);
                                    // The exchange here is the literal "NSE", which equals
                                    // lsExchange inside this branch. The "F" and "D" starts pass
                                    // lsExchange itself.
                                    lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Start_MktWatch_Tcp("NSE", lsSegment, clsVariables.BulkStreamerCDXUNDSymbolArr, liStreamerCDXUNDCnt);
                                    mobjSocketLayer.SendData(lsStreamMarketData);
                                    System.Threading.Thread.Sleep(100);
                                    // As in the other NSE buckets, the reset happens after the
                                    // start request has been handed to mobjSocketLayer.
                                    clsVariables.StreamerCDXUNDTokenArr = new string[10];
                                    clsVariables.BulkStreamerCDXUNDTokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                    clsVariables.StreamerCDXUNDSymbolArr = new string[10];
                                    clsVariables.BulkStreamerCDXUNDSymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                    liStreamerCDXUNDCnt = 0;
                                }
                            }
                        } else if (liStatus > 1) {
                            // An immediate spread start always writes into the Drv spread slot,
                            // even for segment "F". The slot's SecurityId is turned back into a
                            // string for Start_SpreadMktWatch_Tcp. The counter is not advanced, so
                            // the next batched spread add overwrites the slot.
                            if (lsMktType == "SS") {
                                clsVariables.BulkStreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt].SecurityId = lsSecurityID.ToCharArray();
                                Start_SpreadMktWatch_Tcp(clsBALCommon.gobjclsFunction.getString(clsVariables.BulkStreamerDrvSPREADTokenArr[liStreamerDrvSPREADCnt].SecurityId), lsExchange, lsMktType, lsInst);
                            } else if (lsSegment == "F") {
                                // For "F" and "D" the immediate start receives the security id.
                                // For "C" and the equity buckets it receives the symbol. In every
                                // case the counter is left unchanged.
                                clsVariables.StreamerCDXNSETokenArr[liStreamerCDXNSECnt] = lsSecurityID;
                                Start_MktWatch_Tcp1(clsVariables.StreamerCDXNSETokenArr[liStreamerCDXNSECnt], lsExchange, lsMktType, lsInst);
                            } else if (lsSegment == "D") {
                                clsVariables.StreamerDrvNSETokenArr[liStreamerDrvNSECnt] = lsSecurityID;
                                Start_MktWatch_Tcp1(clsVariables.StreamerDrvNSETokenArr[liStreamerDrvNSECnt], lsExchange, lsMktType, lsInst);
                            } else if (lsSegment == "C") {
                                // The symbol goes into the CDXUND symbol slot at the current
                                // index, which the next batched "C" add overwrites.
                                clsVariables.StreamerCDXUNDSymbolArr[liStreamerCDXUNDCnt] = lsSymbol;
                                Start_MktWatch_Tcp1(clsVariables.StreamerCDXUNDSymbolArr[liStreamerCDXUNDCnt], lsExchange, lsMktType, lsInst);
                            }
                        }
                    }
                } else if (lsSegment == "E") {
                    // Any exchange other than "NSE" with segment "E" uses the Eq BSE bucket, with
                    // the same subscribe and unsubscribe steps as the NSE equity branch.
                    if (lsStreamerTokenRegUnregFlag == "U") {
                        // The collection calls receive the caller's exchange string, while the
                        // requests sent from this bucket always name "BSE".
                        liStatus = mobjStreamerBCast.RemoveTokenFromStreamerColl(lsExchange, lsSegment, lsSecurityID);
                        if (liStatus == 0) {
                            // The unsubscribe stores token, symbol and MktType at the current
                            // index, as the NSE equity unsubscribe does.
                            clsVariables.StreamerEqBSETokenArr[liStreamerEqBSECnt] = lsSecurityID;
                            clsVariables.StreamerEqBSESymbolArr[liStreamerEqBSECnt] = lsSymbol;
                            clsVariables.BulkStreamerEqBSETokenArr[liStreamerEqBSECnt].MktType = lsMktType.ToCharArray();
                            liStreamerEqBSECnt += 1;
                            if (liStreamerEqBSECnt == 10) {
                                // The request is built from the plain token array with a literal
                                // "U" and a count of 10.
                                lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "E", clsVariables.StreamerEqBSETokenArr, "U", liStreamerEqBSECnt);
                                clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                System.Threading.Thread.Sleep(100);
                                // All four Eq BSE arrays are replaced so the next batch starts
                                // empty.
                                clsVariables.StreamerEqBSETokenArr = new string[10];
                                clsVariables.StreamerEqBSESymbolArr = new string[10];
                                clsVariables.BulkStreamerEqBSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                clsVariables.BulkStreamerEqBSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                liStreamerEqBSECnt = 0;
                            }
                        }
                    } else {
                        // Subscribe uses the same status rules: 1 queues, above 1 starts at once,
                        // anything else does nothing.
                        liStatus = mobjStreamerBCast.AddTokenToStreamerColl(lsExchange, lsSegment, lsSecurityID);
                        if (liStatus == 1) {
                            // Token, symbol and both structure arrays receive this instrument at
                            // one index, keeping the slots aligned.
                            clsVariables.StreamerEqBSETokenArr[liStreamerEqBSECnt] = lsSecurityID;
                            clsVariables.StreamerEqBSESymbolArr[liStreamerEqBSECnt] = lsSymbol;
                            clsVariables.BulkStreamerEqBSETokenArr[liStreamerEqBSECnt].exchid = lsExchange.ToCharArray();
                            clsVariables.BulkStreamerEqBSETokenArr[liStreamerEqBSECnt].MktType = lsMktType.ToCharArray();
                            clsVariables.BulkStreamerEqBSETokenArr[liStreamerEqBSECnt].SecurityId = lsSecurityID.ToCharArray();
                            clsVariables.BulkStreamerEqBSESymbolArr[liStreamerEqBSECnt].Exch = lsExchange;
                            clsVariables.BulkStreamerEqBSESymbolArr[liStreamerEqBSECnt].MktType = lsMktType;
                            clsVariables.BulkStreamerEqBSESymbolArr[liStreamerEqBSECnt].Symbol = lsSymbol;
                            liStreamerEqBSECnt += 1;
                            if (liStreamerEqBSECnt == 10) {
                                // As in the NSE equity bucket, the register request uses a literal
                                // "R" rather than the caller's flag.
                                lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "E", clsVariables.StreamerEqBSETokenArr, "R", liStreamerEqBSECnt);
                                clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                                System.Threading.Thread.Sleep(100);
                                // The start request is built from the symbol structures, as in the
                                // NSE equity bucket, and goes out through SendDataToOrs.
                                lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Start_MktWatch_Tcp("BSE", "E", clsVariables.BulkStreamerEqBSESymbolArr, liStreamerEqBSECnt);
                                clsMain.gobjFrmMdi.SendDataToOrs(lsStreamMarketData);
                                System.Threading.Thread.Sleep(100);
                                // The reset follows both sends and both pauses.
                                clsVariables.StreamerEqBSETokenArr = new string[10];
                                clsVariables.StreamerEqBSESymbolArr = new string[10];
                                clsVariables.BulkStreamerEqBSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                                clsVariables.BulkStreamerEqBSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                                liStreamerEqBSECnt = 0;
                            }
                        } else if (liStatus > 1) {
                            // The symbol is written to the current slot without advancing the
                            // counter, and the equity start receives the symbol.
                            clsVariables.StreamerEqBSESymbolArr[liStreamerEqBSECnt] = lsSymbol;
                            Start_MktWatch_Tcp1(clsVariables.StreamerEqBSESymbolArr[liStreamerEqBSECnt], lsExchange, lsMktType, lsInst);
                        }
                    }
                } else if (lsStreamerTokenRegUnregFlag == "U") {
                    // Every non-NSE exchange whose segment is not "E" lands here. Market type "SS"
                    // gets no separate spread handling, so all such instruments share the DrvBSE
                    // bucket.
                    liStatus = mobjStreamerBCast.RemoveTokenFromStreamerColl(lsExchange, lsSegment, lsSecurityID);
                    if (liStatus == 0) {
                        // Only the token is stored on unsubscribe, and the counter advances right
                        // after.
                        clsVariables.StreamerDrvBSETokenArr[liStreamerDrvBSECnt] = lsSecurityID;
                        liStreamerDrvBSECnt += 1;
                        if (liStreamerDrvBSECnt == 10) {
                            // Segment "D" is fixed in the request whatever segment the caller
                            // passed.
                            lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "D", clsVariables.StreamerDrvBSETokenArr, "U", liStreamerDrvBSECnt);
                            clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                            System.Threading.Thread.Sleep(100);
                            // The symbol and structure arrays are replaced along with the token
                            // array, since subscribe shares this bucket.
                            clsVariables.StreamerDrvBSETokenArr = new string[10];
                            clsVariables.BulkStreamerDrvBSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                            clsVariables.StreamerDrvBSESymbolArr = new string[10];
                            clsVariables.BulkStreamerDrvBSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                            liStreamerDrvBSECnt = 0;
                        }
                    }
                } else {
                    liStatus = mobjStreamerBCast.AddTokenToStreamerColl(lsExchange, lsSegment, lsSecurityID);
                    if (liStatus == 1) {
                        // Both plain arrays and both structure arrays are filled. When the batch
                        // is sent, only the token array and the token structures are read.
                        clsVariables.StreamerDrvBSETokenArr[liStreamerDrvBSECnt] = lsSecurityID;
                        clsVariables.StreamerDrvBSESymbolArr[liStreamerDrvBSECnt] = lsSymbol;
                        clsVariables.BulkStreamerDrvBSETokenArr[liStreamerDrvBSECnt].exchid = lsExchange.ToCharArray();
                        clsVariables.BulkStreamerDrvBSETokenArr[liStreamerDrvBSECnt].MktType = lsMktType.ToCharArray();
                        clsVariables.BulkStreamerDrvBSETokenArr[liStreamerDrvBSECnt].SecurityId = lsSecurityID.ToCharArray();
                        clsVariables.BulkStreamerDrvBSESymbolArr[liStreamerDrvBSECnt].Exch = lsExchange;
                        clsVariables.BulkStreamerDrvBSESymbolArr[liStreamerDrvBSECnt].MktType = lsMktType;
                        clsVariables.BulkStreamerDrvBSESymbolArr[liStreamerDrvBSECnt].Symbol = lsSymbol;
                        // This counter is shared with the DrvBSE unsubscribe path above.
                        liStreamerDrvBSECnt += 1;
                        if (liStreamerDrvBSECnt == 10) {
                            // The caller's flag is passed through, so any value other than "U"
                            // reaches the streamer unchanged.
                            lsStreamerMessageBytes = mobjStreamerBCast.BulkStreamerRegUnRegRequest("BSE", "D", clsVariables.StreamerDrvBSETokenArr, lsStreamerTokenRegUnregFlag, liStreamerDrvBSECnt);
                            clsMain.gobjFrmMdi.SendDataToStreamer(lsStreamerMessageBytes);
                            System.Threading.Thread.Sleep(100);
                            // The start request carries the caller's exchange and segment, not the
                            // "BSE" and "D" used in the register request.
                            lsStreamMarketData = mobjStreamerBCast.Streamer_Bulk_Drv_Start_MktWatch_Tcp(lsExchange, lsSegment, clsVariables.BulkStreamerDrvBSETokenArr, liStreamerDrvBSECnt);
                            // The BSE derivative start goes through SendDataToOrs, not through
                            // mobjSocketLayer as the NSE "F" and "D" starts do.
                            clsMain.gobjFrmMdi.SendDataToOrs(lsStreamMarketData);
                            System.Threading.Thread.Sleep(100);
                            // All four DrvBSE arrays are replaced before the counter returns to 0.
                            clsVariables.StreamerDrvBSETokenArr = new string[10];
                            clsVariables.BulkStreamerDrvBSETokenArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[10];
                            clsVariables.StreamerDrvBSESymbolArr = new string[10];
                            clsVariables.BulkStreamerDrvBSESymbolArr = new InteractiveStructure.STREAMER_BULK_MKT_WATCH[10];
                            liStreamerDrvBSECnt = 0;
                        }
                    } else if (liStatus > 1) {
                        // The token goes into the current slot without advancing the counter. A
                        // later batched add overwrites it.
                        clsVariables.StreamerDrvBSETokenArr[liStreamerDrvBSECnt] = lsSecurityID;
                        // The immediate start receives the security id taken from the current
                        // token slot.
                        Start_MktWatch_Tcp1(clsVariables.StreamerDrvBSETokenArr[liStreamerDrvBSECnt], lsExchange, lsMktType, lsInst);
                    }
                }
            }
            catch (Exception ex) {
                // Exceptions are written to the diagnostic log and not rethrown, so the caller
                // gets no signal. Each ref counter keeps whatever value it held when the exception
                // was thrown.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.DIAG_LOG, ex);
            }
        }
    }
}

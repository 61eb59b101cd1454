/*
 * Requests last traded prices for the rows of the open-positions grid. It reads a price locally
 * from an open market-watch window where it can, and otherwise asks the server. Each grid row
 * becomes a key made of exchange, segment code and security. Keys known to dictM2MValuesMktWatch
 * are checked against every market-watch window: matching prices go into dictLtpValuesOpenPos, and
 * mismatches are queued in NoDataToBeSent. Rows with unknown keys, then the queued keys, are
 * packed into four MULTI_SEC_LTP_REQ batches (BSE/E, NSE/E, NSE/D, NSE/F). A batch goes out
 * through SendDataToOrs whenever it fills, and once more at the end if it holds records.
 */
namespace EvtaNo.BNCSUI
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using RaldeVia.DrataVex.MarketWatch;
    using RaldeVia.MiraVex;
    using EvtaNo.BNCSUI;
    using RaldeVia.BRAVERELComponentLayer.InterLib;
    using RaldeVia.MiraVex;
    using RaldeVia.MiraVex;
    
    using System.Runtime.InteropServices;
    using RaldeVia.DrataVex.BcastLib;
    using FarPoint.Win.Spread;

	public partial class frmOpenPositions : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing. Input comes from fpOpenPosition_Sheet1 and
        /// shared dictionaries, and all results are side effects: entries in dictLtpValuesOpenPos,
        /// messages passed to SendDataToOrs, the two counters, and
        /// clsMain.gobjFrmMdi.gobjMarketWatch left on the last window visited. An exception inside
        /// the try stops work at that point: batches already flushed stay sent, partly filled ones
        /// are dropped, and the error is only logged.
        /// </summary>
        public void OpenPosition_Multi_LTP_Req()
        {
            // Starting value only; GetDetailsOfRow overwrites it for each market-watch window
            // examined in the loop.
            RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot m_MktPackage = new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot(); 

            string strKey = string.Empty;
            // Keys whose market-watch lookup did not match the grid row, mapped to that row's
            // trimmed security. The second phase reads exchange and segment back from the key's
            // first four characters, so it relies on keys being exchange (three characters)
            // followed by a one-character segment code.
            Dictionary<string, string> NoDataToBeSent = new Dictionary<string, string>();
            // Both counters restart at zero on every call, so counts from an earlier request do
            // not carry over into this one.
            noOfResSentInOpenPosition = 0;
            noOfResreceivedInOpenPosition = 0;

            // Copies every cell of the grid, up to RowCount and ColumnCount, into
            // OpenPositionSheet. The loop below reads the live cells rather than this copy.
            OpenPositionSheet = fpOpenPosition_Sheet1.GetArray(0, 0, fpOpenPosition_Sheet1.RowCount, fpOpenPosition_Sheet1.ColumnCount);

            // The instance made by new is only the argument for Marshal.SizeOf. GetStructure is
            // then given a zero-filled buffer of exactly that marshalled size.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ objBSEDatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            objBSEDatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objBSEDatEREQ)]);
            // Every batch in this method, whether first built or rebuilt after a send, carries
            // sequence number 1001.
            objBSEDatEREQ.IntReqHeader.SeqNo = 1001;
            // MsgLength is the full marshalled size, the whole SecRequestInfo array included,
            // narrowed to short. It stays the same however many records are filled in, because
            // NoOfRecords carries the count.
            objBSEDatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objBSEDatEREQ);
            // This code runs before the try block. If Convert.ToInt32 fails on LoginID, or any
            // other header setup throws, the exception reaches the caller instead of being logged.
            objBSEDatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objBSEDatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            // The exchange name is right-padded with spaces to 24 characters and the segment to
            // one, giving char arrays of those lengths for the header.
            objBSEDatEREQ.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
            objBSEDatEREQ.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
            objBSEDatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);

            // Same header as the BSE request except the exchange. The four requests differ only in
            // exchange and segment, and rows of any other exchange and segment combination are
            // never requested.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ objNSEDatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            objNSEDatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSEDatEREQ)]);
            objNSEDatEREQ.IntReqHeader.SeqNo = 1001;
            objNSEDatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSEDatEREQ);
            objNSEDatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objNSEDatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            objNSEDatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
            objNSEDatEREQ.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
            objNSEDatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);

            // NSE batch for segment code D, filled and flushed with the Ndi counter.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ objNSE_D_DatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            objNSE_D_DatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSE_D_DatEREQ)]);
            objNSE_D_DatEREQ.IntReqHeader.SeqNo = 1001;
            objNSE_D_DatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSE_D_DatEREQ);
            objNSE_D_DatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objNSE_D_DatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            objNSE_D_DatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
            objNSE_D_DatEREQ.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
            objNSE_D_DatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
            
            // NSE batch for segment code F, filled and flushed with the Nfi counter.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ objNSE_F_DatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            objNSE_F_DatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSE_F_DatEREQ)]);
            objNSE_F_DatEREQ.IntReqHeader.SeqNo = 1001;
            objNSE_F_DatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSE_F_DatEREQ);
            objNSE_F_DatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objNSE_F_DatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            objNSE_F_DatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
            objNSE_F_DatEREQ.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
            objNSE_F_DatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);


            try
            {
                // Si, Ni, Ndi and Nfi hold the number of records in the current BSE/E, NSE/E,
                // NSE/D and NSE/F batch, and each is also the index of the next free
                // SecRequestInfo slot. They are not reset between the row loop and the
                // NoDataToBeSent loop, so both phases fill the same batches.
                Int16 Si = 0, Ni = 0, Ndi = 0, Nfi = 0;
                // Visits rows 0 to NonEmptyRowCount − 1. Column 1 holds the exchange, column 2 the
                // security and column 4 the instrument type, as the comparisons below use them. A
                // null Value in any of these cells throws and ends the method through the catch.
                for (int k = 0; k < fpOpenPosition_Sheet1.NonEmptyRowCount; k++)
                {
                    // Builds the lookup key: for example, exchange "NSE", a segment code "E" from
                    // GetSegment and security "ABC" give "NSEEABC". Here the instrument type is
                    // passed to GetSegment without Trim, while the branches below trim it first.
                    strKey = fpOpenPosition_Sheet1.Cells[k, 1].Value.ToString().Trim() + 
                        clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[k, 4].Value.ToString()] + fpOpenPosition_Sheet1.Cells[k, 2].Value.ToString().Trim();

                    // A key already in dictM2MValuesMktWatch has a market-watch row, so its price
                    // is read locally. A key without one goes to the else branch and is requested
                    // from the server.
                    if (clsVariables.dictM2MValuesMktWatch.ContainsKey(strKey))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeScreenChannel
                           , "dictM2MValuesMktWatch-ContainsKey " + strKey
                           , string.Empty, null
                           , String.Empty
                           , clsConstantsEnums.EnumCriticality.INFO,
                           clsConstantsEnums.EnumRespOutputColor.DEFAULT
                           , string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL_OLD);

                          
                        // Each market-watch window is asked for the same stored row value. A match
                        // removes the key from NoDataToBeSent and a mismatch adds it, so the last
                        // window with a non-null InstrumentType decides whether the key ends up
                        // queued for a server request.
                        foreach (var item in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                        {
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(item.Key.ToString()))
                            {
                                // Side effect: the MDI-wide gobjMarketWatch reference is
                                // reassigned for each window and ends pointing at the last one
                                // enumerated.
                                clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[(item.Key).ToString()];
                              
                                    // Reads the row that dictM2MValuesMktWatch[strKey] names from
                                    // this window. The comparison further down checks whether that
                                    // row really belongs to the current grid row.
                                    m_MktPackage = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[strKey]);
                                    string strSecName = string.Empty;
                                    // A null InstrumentType skips the window completely: it
                                    // records neither a price nor a NoDataToBeSent entry.
                                    if (m_MktPackage.InstrumentType != null)
                                    {
                                        // For instrument type EQUITY the window's SecurityName is
                                        // compared with the grid's security column; for every
                                        // other type its SecurityID is used.
                                        if (m_MktPackage.InstrumentType.Trim() == "EQUITY")
                                        {
                                            strSecName = m_MktPackage.SecurityName;
                                        }
                                        else
                                        {
                                            strSecName = m_MktPackage.SecurityID;
                                        }
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeScreenChannel
                                                               , "before if clause-" + strSecName + "-" + (fpOpenPosition_Sheet1.Cells[k, 2]).ToString()
                                               + ", " + m_MktPackage.InstrumentType + "-" + (fpOpenPosition_Sheet1.Cells[k, 4]).ToString()
                                               + ", " + m_MktPackage.ExchID + "-" + (fpOpenPosition_Sheet1.Cells[k, 1]).ToString(), string.Empty, null
                                               , String.Empty
                                               , clsConstantsEnums.EnumCriticality.INFO,
                                               clsConstantsEnums.EnumRespOutputColor.DEFAULT
                                               , string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL_OLD);

                                        // A window matches only when security, instrument type and
                                        // exchange all equal the grid's columns 2, 4 and 1 after
                                        // Trim. A null SecurityName, SecurityID or ExchID throws
                                        // on Trim here.
                                        if (strSecName.Trim() == fpOpenPosition_Sheet1.Cells[k, 2].Value.ToString().Trim() && m_MktPackage.InstrumentType.Trim() == fpOpenPosition_Sheet1.Cells[k, 4].Value.ToString().Trim() && m_MktPackage.ExchID.Trim() == fpOpenPosition_Sheet1.Cells[k, 1].Value.ToString().Trim())
                                        {
                                            // On a match the LTP is stored under strKey: added if
                                            // the key is new, otherwise replaced by
                                            // remove-then-add, so the last matching window's price
                                            // is kept. Either way the key is taken out of
                                            // NoDataToBeSent.
                                            if (!dictLtpValuesOpenPos.ContainsKey(strKey))
                                            {
                                                dictLtpValuesOpenPos.Add(strKey, m_MktPackage.LTP);
                                                if (NoDataToBeSent.ContainsKey(strKey))
                                                {
                                                    NoDataToBeSent.Remove(strKey);
                                                }
                                            }
                                            else
                                            {
                                                dictLtpValuesOpenPos.Remove(strKey);
                                                dictLtpValuesOpenPos.Add(strKey, m_MktPackage.LTP);
                                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeScreenChannel
                                        , "dictLtpValuesOpenPos-ContainsKey-after remove/add " + strSecName + " " + strKey + " " + m_MktPackage.LTP.ToString()
                                          , string.Empty, null
                                          , String.Empty
                                          , clsConstantsEnums.EnumCriticality.INFO,
                                          clsConstantsEnums.EnumRespOutputColor.DEFAULT
                                          , string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL_OLD);

                                                if (NoDataToBeSent.ContainsKey(strKey))
                                                {
                                                    NoDataToBeSent.Remove(strKey);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeScreenChannel
                                       , "in else clause-" + strSecName + "-" + (fpOpenPosition_Sheet1.Cells[k, 2]).Value.ToString().Trim()
                                        + ", " + (fpOpenPosition_Sheet1.Cells[k, 4]).Value.ToString().Trim() + ", " + m_MktPackage.ExchID + "-" + (fpOpenPosition_Sheet1.Cells[k, 1]).Value.ToString().Trim()
                                        , string.Empty, null
                                        , String.Empty
                                        , clsConstantsEnums.EnumCriticality.INFO,
                                        clsConstantsEnums.EnumRespOutputColor.DEFAULT
                                        , string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL_OLD);

                                            // On a mismatch the key is queued with the grid's
                                            // trimmed security as its value. The guard stops a
                                            // second Add, which would throw, when several windows
                                            // mismatch.
                                            if (!NoDataToBeSent.ContainsKey(strKey))
                                            {
                                                NoDataToBeSent.Add(strKey, (fpOpenPosition_Sheet1.Cells[k, 2]).Value.ToString().Trim());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    else
                    {
                        // Only a log entry; the routing of the row into a request batch follows.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeScreenChannel
                                                   , "dictM2MValuesMktWatch-Not ContainsKey " + strKey
                                                   , string.Empty, null
                                                   , String.Empty
                                                   , clsConstantsEnums.EnumCriticality.INFO,
                                                   clsConstantsEnums.EnumRespOutputColor.DEFAULT
                                                   , string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL_OLD);

                        // Rows with no market-watch entry go straight into the batch for their
                        // exchange and segment code. BSE rows other than segment E, NSE rows
                        // outside E, D and F, and rows of any other exchange are skipped without a
                        // request.
                        if ((fpOpenPosition_Sheet1.Cells[k, 1].Value).ToString().Trim() == "BSE")
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[k, 4].Value.ToString().Trim()] == "E")
                            {
                                // The batch is flushed when it is already full and another record
                                // arrives, so it is never sent empty here. With
                                // dbRealisedPorLpercentage at 3 and seven BSE/E rows, sends happen
                                // on the 4th and 7th rows with 3 records each. The seventh record
                                // itself goes out in the final send after both loops.
                                if (Si == dbRealisedPorLpercentage)
                                {
                                    // NoOfRecords tells the receiver how many SecRequestInfo slots
                                    // are filled. Twiddle is applied just before RawSerialize
                                    // turns the request into the bytes passed to SendDataToOrs.
                                    objBSEDatEREQ.NoOfRecords = Si;
                                    objBSEDatEREQ.Twiddle();
                                    byte[] sBSEDatEREQ = clsBALCommon.RawSerialize(objBSEDatEREQ);
                                    clsMain.gobjFrmMdi.SendDataToOrs(sBSEDatEREQ);

                                    Si = 0;
                                    // After the send, the counter returns to 0 and a new request
                                    // with an identical header replaces the one just sent, so the
                                    // new batch reuses no record from the old one. Sends made
                                    // inside the loops are not counted in
                                    // noOfResSentInOpenPosition.
                                    objBSEDatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    objBSEDatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                        GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objBSEDatEREQ)]);
                                    objBSEDatEREQ.IntReqHeader.SeqNo = 1001;
                                    objBSEDatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objBSEDatEREQ);
                                    objBSEDatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    objBSEDatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    objBSEDatEREQ.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
                                    objBSEDatEREQ.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                    objBSEDatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                                }

                                // Each record's market type is "NL" padded to five characters. The
                                // security is the trimmed grid value padded with spaces to
                                // dbPendSellOrdQty characters; PadRight never shortens a longer
                                // value.
                                objBSEDatEREQ.SecRequestInfo[Si].MktType = ("NL").PadRight(5).ToCharArray();
                                objBSEDatEREQ.SecRequestInfo[Si].SecurityId = (fpOpenPosition_Sheet1.Cells[k, 2].Value).ToString().Trim().PadRight(dbPendSellOrdQty).ToCharArray();

                                // Si now equals the record count of the current batch and points
                                // at its next free slot.
                                Si++;
                            }
                        }
                        else if ((fpOpenPosition_Sheet1.Cells[k, 1].Value).ToString().Trim() == "NSE")
                        {
                            // NSE rows are split across three batches by the segment code of their
                            // instrument type. Each batch follows the same fill-and-flush rule as
                            // the BSE one, with its own counter.
                            if (clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[k, 4].Value.ToString().Trim()] == "E")
                            {
                                if (Ni == dbRealisedPorLpercentage)
                                {
                                    // Flushes the full NSE/E batch, the same way as the BSE
                                    // branch.
                                    objNSEDatEREQ.NoOfRecords = Ni;
                                    objNSEDatEREQ.Twiddle();
                                    byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSEDatEREQ);
                                    clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                                    Ni = 0;
                                    objNSEDatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    objNSEDatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                        GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSEDatEREQ)]);
                                    objNSEDatEREQ.IntReqHeader.SeqNo = 1001;
                                    objNSEDatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSEDatEREQ);
                                    objNSEDatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    objNSEDatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    objNSEDatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                    objNSEDatEREQ.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                    objNSEDatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                                }

                                objNSEDatEREQ.SecRequestInfo[Ni].MktType = ("NL").PadRight(5).ToCharArray();
                                objNSEDatEREQ.SecRequestInfo[Ni].SecurityId = (fpOpenPosition_Sheet1.Cells[k, 2].Value).ToString().Trim().PadRight(dbPendSellOrdQty).ToCharArray();

                                Ni++;
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[k, 4].Value.ToString().Trim()] == "D")
                            {
                                // Same flush rule for the NSE/D batch, driven by Ndi.
                                if (Ndi == dbRealisedPorLpercentage)
                                {
                                    objNSE_D_DatEREQ.NoOfRecords = Ndi;
                                    objNSE_D_DatEREQ.Twiddle();
                                    byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSE_D_DatEREQ);
                                    clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                                    Ndi = 0;
                                    objNSE_D_DatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    objNSE_D_DatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                        GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSE_D_DatEREQ)]);
                                    objNSE_D_DatEREQ.IntReqHeader.SeqNo = 1001;
                                    objNSE_D_DatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSE_D_DatEREQ);
                                    objNSE_D_DatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    objNSE_D_DatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    objNSE_D_DatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                    objNSE_D_DatEREQ.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                                    objNSE_D_DatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                                }

                                objNSE_D_DatEREQ.SecRequestInfo[Ndi].MktType = ("NL").PadRight(5).ToCharArray();
                                objNSE_D_DatEREQ.SecRequestInfo[Ndi].SecurityId = (fpOpenPosition_Sheet1.Cells[k, 2].Value).ToString().Trim().PadRight(dbPendSellOrdQty).ToCharArray();

                                Ndi++;
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[k, 4].Value.ToString().Trim()] == "F")
                            {
                                // Same flush rule for the NSE/F batch, driven by Nfi.
                                if (Nfi == dbRealisedPorLpercentage)
                                {
                                    objNSE_F_DatEREQ.NoOfRecords = Nfi;
                                    objNSE_F_DatEREQ.Twiddle();
                                    byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSE_F_DatEREQ);
                                    clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                                    Nfi = 0;
                                    objNSE_F_DatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    objNSE_F_DatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                        GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSE_F_DatEREQ)]);
                                    objNSE_F_DatEREQ.IntReqHeader.SeqNo = 1001;
                                    objNSE_F_DatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSE_F_DatEREQ);
                                    objNSE_F_DatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    objNSE_F_DatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    objNSE_F_DatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                    objNSE_F_DatEREQ.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                                    objNSE_F_DatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                                }

                                objNSE_F_DatEREQ.SecRequestInfo[Nfi].MktType = ("NL").PadRight(5).ToCharArray();
                                objNSE_F_DatEREQ.SecRequestInfo[Nfi].SecurityId = (fpOpenPosition_Sheet1.Cells[k, 2].Value).ToString().Trim().PadRight(dbPendSellOrdQty).ToCharArray();

                                Nfi++;
                            }
                        }
                    }
                }
                // Second phase: keys whose market-watch lookup did not match are requested from
                // the server and appended to the batches the row loop left partly filled.
                foreach (var pair in NoDataToBeSent)
                {
                    string strExch = string.Empty;
                    string strSegment = string.Empty;
                    // Slices exchange and segment from the key: for example, "NSEDXYZ" gives "NSE"
                    // and "D". Keys of three characters or fewer leave both empty and are skipped.
                    if (pair.Key.ToString().Length > 3)
                    {
                        strExch = pair.Key.Substring(0, 3).Trim();
                        strSegment = pair.Key.Substring(3, 1).Trim();
                    }
                    if (strExch == "BSE")
                    {
                        if (strSegment == "E")
                        {
                            // Flushes the BSE/E batch by the same rule as in the row loop; a batch
                            // filled partly by rows and partly by keys is sent as one message.
                            if (Si == dbRealisedPorLpercentage)
                            {
                                objBSEDatEREQ.NoOfRecords = Si;
                                objBSEDatEREQ.Twiddle();
                                byte[] sBSEDatEREQ = clsBALCommon.RawSerialize(objBSEDatEREQ);
                                clsMain.gobjFrmMdi.SendDataToOrs(sBSEDatEREQ);

                                Si = 0;
                                objBSEDatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                objBSEDatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                    GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objBSEDatEREQ)]);
                                objBSEDatEREQ.IntReqHeader.SeqNo = 1001;
                                objBSEDatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objBSEDatEREQ);
                                objBSEDatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                objBSEDatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                objBSEDatEREQ.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
                                objBSEDatEREQ.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                objBSEDatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                            }

                            objBSEDatEREQ.SecRequestInfo[Si].MktType = ("NL").PadRight(5).ToCharArray();
                            // pair.Value is the security already trimmed when it was queued, so it
                            // is only padded here.
                            objBSEDatEREQ.SecRequestInfo[Si].SecurityId = (pair.Value).ToString().PadRight(dbPendSellOrdQty).ToCharArray();

                            Si++;
                        }
                    }
                    else if (strExch == "NSE")
                    {
                        // NSE keys go to the E, D or F batch by their segment character; any other
                        // character is ignored.
                        if (strSegment == "E")
                        {
                            if (Ni == dbRealisedPorLpercentage)
                            {
                                objNSEDatEREQ.NoOfRecords = Ni;
                                objNSEDatEREQ.Twiddle();
                                byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSEDatEREQ);
                                clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                                Ni = 0;
                                objNSEDatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                objNSEDatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                    GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSEDatEREQ)]);
                                objNSEDatEREQ.IntReqHeader.SeqNo = 1001;
                                objNSEDatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSEDatEREQ);
                                objNSEDatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                objNSEDatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                objNSEDatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                objNSEDatEREQ.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                objNSEDatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                            }

                            objNSEDatEREQ.SecRequestInfo[Ni].MktType = ("NL").PadRight(5).ToCharArray();
                            objNSEDatEREQ.SecRequestInfo[Ni].SecurityId = (pair.Value).ToString().PadRight(dbPendSellOrdQty).ToCharArray();

                            Ni++;
                        }
                        else if (strSegment == "D")
                        {
                            // NSE/D keys continue filling the Ndi batch started by the row loop.
                            if (Ndi == dbRealisedPorLpercentage)
                            {
                                objNSE_D_DatEREQ.NoOfRecords = Ndi;
                                objNSE_D_DatEREQ.Twiddle();
                                byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSE_D_DatEREQ);
                                clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                                Ndi = 0;
                                objNSE_D_DatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                objNSE_D_DatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                    GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSE_D_DatEREQ)]);
                                objNSE_D_DatEREQ.IntReqHeader.SeqNo = 1001;
                                objNSE_D_DatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSE_D_DatEREQ);
                                objNSE_D_DatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                objNSE_D_DatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                objNSE_D_DatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                objNSE_D_DatEREQ.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                                objNSE_D_DatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                            }

                            objNSE_D_DatEREQ.SecRequestInfo[Ndi].MktType = ("NL").PadRight(5).ToCharArray();
                            objNSE_D_DatEREQ.SecRequestInfo[Ndi].SecurityId = (pair.Value).ToString().PadRight(dbPendSellOrdQty).ToCharArray();

                            Ndi++;
                        }
                        else if (strSegment == "F")
                        {
                            // NSE/F keys continue filling the Nfi batch started by the row loop.
                            if (Nfi == dbRealisedPorLpercentage)
                            {
                                objNSE_F_DatEREQ.NoOfRecords = Nfi;
                                objNSE_F_DatEREQ.Twiddle();
                                byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSE_F_DatEREQ);
                                clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                                Nfi = 0;
                                objNSE_F_DatEREQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                objNSE_F_DatEREQ = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.
                                    GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(objNSE_F_DatEREQ)]);
                                objNSE_F_DatEREQ.IntReqHeader.SeqNo = 1001;
                                objNSE_F_DatEREQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objNSE_F_DatEREQ);
                                objNSE_F_DatEREQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                objNSE_F_DatEREQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                objNSE_F_DatEREQ.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                objNSE_F_DatEREQ.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                                objNSE_F_DatEREQ.IntReqHeader.InternalTransCode = Convert.ToInt16((long)clsConstantsEnums.EnumRequestType.INTERNAL_MULTI_SEC_LTP_REQ);
                            }

                            objNSE_F_DatEREQ.SecRequestInfo[Nfi].MktType = ("NL").PadRight(5).ToCharArray();
                            objNSE_F_DatEREQ.SecRequestInfo[Nfi].SecurityId = (pair.Value).ToString().PadRight(dbPendSellOrdQty).ToCharArray();

                            Nfi++;
                        }
                    }
                }

                // Sends whatever remains in each batch and skips empty ones.
                // noOfResSentInOpenPosition rises once per batch sent here, so it ends between 0
                // and 4 however many batches were flushed earlier.
                if (Si > 0)
                {
                    objBSEDatEREQ.NoOfRecords = Si;
                    objBSEDatEREQ.Twiddle();
                    byte[] sBSEDatEREQ = clsBALCommon.RawSerialize(objBSEDatEREQ);
                    clsMain.gobjFrmMdi.SendDataToOrs(sBSEDatEREQ);

                    noOfResSentInOpenPosition++;
                }
                if (Ni > 0)
                {
                    objNSEDatEREQ.NoOfRecords = Ni;
                    objNSEDatEREQ.Twiddle();
                    byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSEDatEREQ);
                    clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                    noOfResSentInOpenPosition++;
                }
                if (Ndi > 0)
                {
                    objNSE_D_DatEREQ.NoOfRecords = Ndi;
                    objNSE_D_DatEREQ.Twiddle();
                    byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSE_D_DatEREQ);
                    clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                    noOfResSentInOpenPosition++;
                }
                if (Nfi > 0)
                {
                    objNSE_F_DatEREQ.NoOfRecords = Nfi;
                    objNSE_F_DatEREQ.Twiddle();
                    byte[] sNSEDatEREQ = clsBALCommon.RawSerialize(objNSE_F_DatEREQ);
                    clsMain.gobjFrmMdi.SendDataToOrs(sNSEDatEREQ);

                    noOfResSentInOpenPosition++;
                }
            }
            catch (Exception exc)
            {
                // Any exception from the two loops or the final sends is logged at INFO
                // criticality and then swallowed, so the caller is not told when requests were
                // only partly sent.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TradeScreenChannel 
                                                            , "frmOpenPositions-NetPosition_Multi_LTP_Req" 
                                                            , string.Empty, exc 
                                                            , String.Empty
                                                            , clsConstantsEnums.EnumCriticality.INFO,
                                                            clsConstantsEnums.EnumRespOutputColor.DEFAULT
                                                            , string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL_OLD);
            }

        }
    }
}

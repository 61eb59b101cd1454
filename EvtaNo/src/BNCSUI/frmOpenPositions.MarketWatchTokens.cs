/*
 * Keeps live prices flowing to the fpOpenPosition sheet: it subscribes security keys to the
 * broadcast feed, sends market watch requests through SendDataToOrs, takes in the responses and
 * works out last traded prices. A key is a three-character segment, a six-character security part
 * and then the instrument. SubscribeToBcastToken and UnsubifSubbed both split keys at those points
 * and share lstSentBcastSubToken, which blocks repeat subscriptions until UnsubifSubbed removes an
 * entry. SendSpaceRequest picks the single-security or the spread request; each builds a
 * fixed-layout structure, calls Twiddle, serializes it and sends it. The two response handlers run
 * on the UI thread, overwrite prices in dictLtpValuesOpenPos and call RefreshPLRealTime, while
 * GetOldLTP reads NSE and BSE prices from dictOLDM2MLtpValuesOpenPos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using RaldeVia.MiraVex;
using System.Text;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using EvtaNo.BNCSUI;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        /// <summary>
        /// Subscribes one key through the feed that RegistryBCastMode selects and records it in
        /// lstSentBcastSubToken, so a second call with the same key only logs and returns. The key
        /// is recorded after the mode-specific work, even when the limit check below blocks the
        /// streamer requests. It is not recorded when an exception is thrown, so that key can be
        /// tried again.
        /// </summary>
        public void SubscribeToBcastToken(string Key)
        {
            string strexit = string.Empty; byte[] StreamerBuffer = null; string Exch = string.Empty;
            // Characters 0 to 2 are the segment, 3 to 8 the security part and everything from 9 on
            // the instrument. These splits run before the try block, so a key shorter than nine
            // characters throws to the caller instead of being logged.
            string strsegment1 = Key.Substring(0, 3);
            string strSecurity1 = Key.Substring(3, 6);
            string strInst1 = Key.Substring(9);

            try
            {
                if (lstSentBcastSubToken.Contains(Key))
                {                    
                    //Key alreay exists , return
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "SubscribeToBcastToken - Token Keystring : " + Key + " is already requested for subscription, returning...");
                    return;
                }

                // ACE mode registers only through the broadcast socket layer, while STREAMER and
                // BOTH go through SubscribeBcastEvents and then the explicit streamer requests
                // below. Any other mode does neither but still records the key.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ACE)
                {
                    mobjBroadcastSocketLayer.AddTokenIdToBcast(strsegment1, strInst1, strSecurity1);
                }
                else if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH)
                {
                    // If the trimmed, upper-cased security part is not in GetSegment, TryGetValue
                    // sets strexit to null and SubscribeBcastEvents receives that null. The
                    // indexer below looks up the raw text, so it can throw even after this lookup
                    // succeeded; that exception is logged and the key stays unrecorded.
                    clsBALCommon.gobjclsVariable.GetSegment.TryGetValue(strSecurity1.ToUpper().Trim(), out strexit);
                    SubscribeBcastEvents(strsegment1, strexit, strInst1, strSecurity1);
                }

                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH)
                {
                    strexit = clsBALCommon.gobjclsVariable.GetSegment[strSecurity1];

                    string ModeInstCode = string.Empty;
                    ModeInstCode = strInst1;


                    // The limit is checked against BCastOpenPosSubList, which this method never
                    // changes, and the check uses <=. With a limit of 50, a list holding exactly
                    // 50 entries still gets the requests.
                    if (BCastOpenPosSubList.Count <= clsVariables.SecuritiesAllowedNETOPENpos)
                    {
                        // Each buffer is sent as soon as it is built, so the unregister request
                        // (U) for the token always goes out before the register request (R).
                        if (Exch == "SS")
                        {
                            StreamerBuffer = MobjStreamerBCastSocket.StreamerSPREADMBPRegUnRegRequest(strsegment1, strexit, ModeInstCode, "U");
                            clsMain.gobjFrmMdi.SendDataToStreamer(StreamerBuffer);
                        }
                        else
                        {
                            StreamerBuffer = MobjStreamerBCastSocket.StreamerRegUnRegRequest(strsegment1, strexit, ModeInstCode, "U");
                            clsMain.gobjFrmMdi.SendDataToStreamer(StreamerBuffer);
                        }

                        if (Exch == "SS")
                        {
                            StreamerBuffer = MobjStreamerBCastSocket.StreamerSPREADMBPRegUnRegRequest(strsegment1, strexit, ModeInstCode, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(StreamerBuffer);
                        }
                        else
                        {
                            StreamerBuffer = MobjStreamerBCastSocket.StreamerRegUnRegRequest(strsegment1, strexit, ModeInstCode, "R");
                            clsMain.gobjFrmMdi.SendDataToStreamer(StreamerBuffer);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "SubscribeToBcastToken - Unable to send subscription since max no of securities for NET/OPEN position reached! MaxNoofSec for NET/OPEN position is : " + clsVariables.SecuritiesAllowedNETOPENpos.ToString());
                    }
                }

                lstSentBcastSubToken.Add(Key);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "SubscribeToBcastToken", ex);
            }
        }

        /// <summary>
        /// Returns a price for sheet row count from dictOLDM2MLtpValuesOpenPos, looking it up once
        /// under an NSE prefix and once under a BSE prefix. Each key is the prefix, then the
        /// GetSegment value for the text in column 4, then filteredKeyString from index 4 on. It
        /// returns 0 when column 2 is empty, when neither key is stored, or when a lookup throws.
        /// </summary>
        private double GetOldLTP(int count, string filteredKeyString)
        {
            double Nselast = 0;
            double Bselast = 0;
            double LTP = 0;
            string IndexLTPString = string.Empty;
            string Nsekeyvalue = string.Empty;
            string Bsekeyvalue = string.Empty;
            string Desp = string.Empty;
            // This runs before the try block, so a filteredKeyString shorter than four characters
            // throws to the caller.
            string Mode_Inst_Code = filteredKeyString.Substring(4);
            StringBuilder sbLogLTP = new StringBuilder();
            try
            {
                if (String.IsNullOrEmpty(fpOpenPosition_Sheet1.Cells[count, 2].Text) == false)
                {
                    IndexLTPString = "NSE" + clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[count, 4].Text] + Mode_Inst_Code;
                    if (dictOLDM2MLtpValuesOpenPos.ContainsKey(IndexLTPString))
                    {
                        Nselast = clsBALCommon.gobjclsFunction.ConvertToDouble(dictOLDM2MLtpValuesOpenPos[IndexLTPString].ToString());
                        sbLogLTP.AppendLine(IndexLTPString + " NSELTP : " + Nselast.ToString());
                    }

                    IndexLTPString = "BSE" + clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[count, 4].Text] + Mode_Inst_Code;
                    if (dictOLDM2MLtpValuesOpenPos.ContainsKey(IndexLTPString))
                    {
                        Bselast = clsBALCommon.gobjclsFunction.ConvertToDouble(dictOLDM2MLtpValuesOpenPos[IndexLTPString].ToString());
                        sbLogLTP.AppendLine(IndexLTPString + " BSELTP : " + Bselast.ToString());
                    }

                    // When both prices are stored and non-zero, the smaller one is used: NSE 101.5
                    // and BSE 101.25 give 101.25. A missing price stays 0, which makes the minimum
                    // 0 and sends control into the fallback below.
                    LTP = Math.Min(Nselast, Bselast);

                    // Traced case by case with non-negative prices, the fallback returns the
                    // non-zero price whatever the sign of the net quantity. NSE 0 and BSE 101.5
                    // give 101.5 for a net quantity of 10 (NSE < BSE and NSE is 0) and also for -5
                    // (BSE > NSE and BSE is non-zero). When both prices are 0, neither comparison
                    // holds and 0 is returned.
                    if (LTP == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[count, dbNetQty].Text) >= 0)
                        {
                            if (Nselast < Bselast)
                            {
                                if (Nselast != 0)
                                {
                                    LTP = Nselast;
                                }
                                else
                                {
                                    LTP = Bselast;
                                }
                            }
                            else if (Bselast < Nselast)
                            {
                                if (Bselast != 0)
                                {
                                    LTP = Bselast;
                                }
                                else
                                {
                                    LTP = Nselast;
                                }
                            }
                        }
                        else
                        {
                            if (Nselast > Bselast)
                            {
                                if (Nselast != 0)
                                {
                                    LTP = Nselast;
                                }
                                else
                                {
                                    LTP = Bselast;
                                }
                            }
                            else if (Bselast > Nselast)
                            {
                                if (Bselast != 0)
                                {
                                    LTP = Bselast;
                                }
                                else
                                {
                                    LTP = Nselast;
                                }
                            }
                        }
                    }
                    // The collected prices are logged once per call, and only for rows whose
                    // column 2 is filled.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions GetNewLTP" + DateTime.Now.ToString(), sbLogLTP.ToString());
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions GetNewLTP", sbLogLTP.ToString(), ex);
            }

            return LTP;
        }

        /// <summary>
        /// Walks BCastOpenPosSubList, splitting each entry at the same 3- and 6-character
        /// boundaries as SubscribeToBcastToken, and unsubscribes its broadcast events with market
        /// type NL. It also removes the entry from lstSentBcastSubToken, so a later
        /// SubscribeToBcastToken call for that key is sent again instead of being rejected as a
        /// repeat.
        /// </summary>
        private void UnsubifSubbed()
        {
            // One try block surrounds the whole loop, so an exception on one entry, such as an
            // entry shorter than nine characters, leaves the remaining entries unprocessed.
            try
            {
                foreach (string arrNetOpenSecurity in BCastOpenPosSubList)
                {
                    string strSegment = arrNetOpenSecurity.Substring(0, 3);

                    string strsecurity = arrNetOpenSecurity.Substring(3, 6);

                    string strinst = arrNetOpenSecurity.Substring(9);

                    UnSubscribeBcastEvents(strSegment, strinst, strsecurity, "NL");
                    lstSentBcastSubToken.Remove(arrNetOpenSecurity);
                    // Arguments go in RemoveSpaceRequest's parameter order (exch, security,
                    // mktTyp, inst, secID), so the segment arrives as exch and the security part
                    // as inst.
                    RemoveSpaceRequest(strSegment, strinst, "NL", strsecurity, strinst);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions UnsubifSubbed", string.Empty, ex);
            }
        }
        /// <summary>
        /// Starts a market watch for one security. The instrument's GetSegment value picks the
        /// token: secID for segment D, otherwise the security name. Market type SS sends the spread
        /// request and any other type the single-security request. An instrument missing from
        /// GetSegment throws; the exception is logged and nothing is sent.
        /// </summary>
        private void SendSpaceRequest(string inst, string security, string mktTyp, string exch, string secID)
        {
            string strexit = string.Empty;
            string strtoken = security;
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions:SendSpaceRequest", $"Inst: {inst}, SecurityName: {security}, MktType: {mktTyp}, Exch: {exch}, SecID: {secID}");
                strexit = clsBALCommon.gobjclsVariable.GetSegment[inst];
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions:SendSpaceRequest", $"Segment: {strexit}");
                if ("D".Equals(strexit))
                {
                    strtoken = secID;
                }
                if (mktTyp != "SS")
                {
                    Start_MktWatch_Tcp(exch, strtoken, mktTyp, inst);
                }
                else
                {
                    Start_SpreadMktWatch_Tcp(exch, strtoken, mktTyp, inst);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "SendSpaceRequest", ex);
            }
        }


        /// <summary>
        /// Builds a single-security market watch request and passes it to SendDataToOrs. Any
        /// exception, such as a LoginID that Convert.ToInt32 cannot convert or an unknown
        /// instrument, is logged and nothing is sent.
        /// </summary>
        public void Start_MktWatch_Tcp(string exch, string security, string mktTyp, string inst)
        {
            try
            {
                var mvarMKT_WATCH_UPD_REQ = new InteractiveStructure.INT_MKT_WATCH_UPD_REQ();

                // SeqNo is a fixed 1000 on every request. Marshal.SizeOf depends only on the
                // structure's layout, so the length can be set before the other fields are filled.
                mvarMKT_WATCH_UPD_REQ.IntReqHeader.SeqNo = 1000;
                mvarMKT_WATCH_UPD_REQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(mvarMKT_WATCH_UPD_REQ);
                mvarMKT_WATCH_UPD_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mvarMKT_WATCH_UPD_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight only adds spaces up to the given width (24 here, then 4, 30 and 5
                // below); a longer value keeps its full length.
                mvarMKT_WATCH_UPD_REQ.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();

                // For EQUITY the segment is D only when a derivatives flag is set and gblnNSE is
                // false. For example, gblnNSEDrv true with gblnNSE false gives D, gblnNSE true
                // gives E, and every other combination gives E. PadRight(1) leaves the one-letter
                // segment unchanged.
                if (inst == "EQUITY")
                {
                    mvarMKT_WATCH_UPD_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKETWATCH_UPDATE_REQ);
                    if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                    {
                        if (clsVariables.gblnNSE == false)
                            mvarMKT_WATCH_UPD_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                        else
                            mvarMKT_WATCH_UPD_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else
                        mvarMKT_WATCH_UPD_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    // Segments C and F take MARKETWATCH_UPDATE_REQ_CURDRV, and any other known
                    // segment takes MARKETWATCH_UPDATE_REQ_FO. An instrument not in GetSegment
                    // leaves the code at the structure's default. The upper-cased lookup below
                    // then throws unless the upper-cased name is a key, which ends the method in
                    // the catch.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(inst))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "C" || clsBALCommon.gobjclsVariable.GetSegment[inst] == "F")
                        {
                            mvarMKT_WATCH_UPD_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKETWATCH_UPDATE_REQ_CURDRV);
                        }
                        else
                        {
                            mvarMKT_WATCH_UPD_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKETWATCH_UPDATE_REQ_FO);
                        }
                    }
                    mvarMKT_WATCH_UPD_REQ.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();
                }

                mvarMKT_WATCH_UPD_REQ.exchid = exch.PadRight(4).ToCharArray();
                mvarMKT_WATCH_UPD_REQ.SecurityId = security.PadRight(30).ToCharArray();
                mvarMKT_WATCH_UPD_REQ.MktType = mktTyp.PadRight(5).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize, so a field
                // assigned after this call would be serialized without that step.
                mvarMKT_WATCH_UPD_REQ.Twiddle();
                byte[] buffer = clsBALCommon.RawSerialize(mvarMKT_WATCH_UPD_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.OPERATOR, ex);
            }
        }
        /// <summary>
        /// Builds the spread market watch request. Unlike the single-security request, it always
        /// uses MARKETWATCH_SPREAD_REQ and takes the segment directly from GetSegment, with no
        /// EQUITY case.
        /// </summary>
        public void Start_SpreadMktWatch_Tcp(string exch, string security, string mktTyp, string inst)
        {
            try
            {
                var mvarMKT_WATCH_SPREAD_UPD_REQ = new InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ();
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.SeqNo = 1000;
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(mvarMKT_WATCH_SPREAD_UPD_REQ);
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.MARKETWATCH_SPREAD_REQ);
                mvarMKT_WATCH_SPREAD_UPD_REQ.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();

                mvarMKT_WATCH_SPREAD_UPD_REQ.exchid = exch.PadRight(4).ToCharArray();
                // The security must hold two legs joined by a hyphen: 1234-5678 gives SecurityId1
                // 1234 and SecurityId2 5678. Parts after a second hyphen are ignored. A value with
                // no hyphen throws on arrSecId[1]; the exception is logged and nothing is sent.
                string[] arrSecId = security.Split(Convert.ToChar("-"));

                mvarMKT_WATCH_SPREAD_UPD_REQ.SecurityId1 = arrSecId[0].PadRight(30)
                    .ToCharArray();
                mvarMKT_WATCH_SPREAD_UPD_REQ.SecurityId2 = arrSecId[1].PadRight(30)
                    .ToCharArray();
                mvarMKT_WATCH_SPREAD_UPD_REQ.Twiddle();
                byte[] buffer = clsBALCommon.RawSerialize(mvarMKT_WATCH_SPREAD_UPD_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.OPERATOR, ex);
            }
        }
        private void RemoveSpaceRequest(string exch, string security, string mktTyp, string inst, string secID)
        {
            try
            {
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BOTH)
                {
                    string strexit = clsBALCommon.gobjclsVariable.GetSegment[inst];
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "RemoveSpaceRequest", ex);
            }
        }

        /// <summary>
        /// Handles a market watch response. It re-enters itself on the UI thread through a blocking
        /// Invoke, then decodes the structure. For ErrorId 0 it replaces the price of a key already
        /// in dictLtpValuesOpenPos and refreshes P&amp;L for that security. Responses with any
        /// other ErrorId are dropped without logging.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received), new object[] { data });
                return;
            }

            try
            {
                var objMktWatchUpdResp = new InteractiveStructure.INT_MKT_WATCH_UPD_RESP();
                objMktWatchUpdResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.INT_MKT_WATCH_UPD_RESP>.GetStructure(data);
                objMktWatchUpdResp.twiddle();

                if (objMktWatchUpdResp.IntRespHeader.ErrorId == 0)
                {
                    string strexchId = objMktWatchUpdResp.exchid.Trim();
                    string strsegment = objMktWatchUpdResp.IntRespHeader.Segment.ToString().Trim();
                    string strInst = string.Empty;
                    string strsecurity = objMktWatchUpdResp.SecurityId.Trim();
                    // The price key is exchange, segment and security joined: NSE, E and 1234 give
                    // NSEE1234. Only keys already in dictLtpValuesOpenPos are updated; any other
                    // key is logged.
                    string strKey = strexchId + strsegment + strsecurity;

                    // Single quotes are doubled because DataTable.Select reads a quote inside a
                    // literal as the end of that literal. When no row matches, the instrument
                    // stays empty and strInstStatus reduces to exchange, segment and security.
                    DataRow[] arrsecRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = \'" + strsecurity.Replace("'", "''") + "\' AND SEM_EXM_EXCH_ID = \'" + strexchId.Replace("'", "''") + "\'");
                    if (arrsecRow.Length != 0)
                    {
                        strInst = arrsecRow[0]["INSTRUMENT_NAME"].ToString();
                    }
                    // RefreshPLRealTime gets the instrument name placed between segment and
                    // security: NSE, E, EQUITY and 1234 give NSEEEQUITY1234.
                    string strInstStatus = strexchId + strsegment + strInst + strsecurity;

                    if (dictLtpValuesOpenPos.ContainsKey(strKey))
                    {
                        // The old price is removed before the new one is added because
                        // Dictionary.Add throws on a duplicate key. For a segment other than E, D
                        // or F the price is stored unrounded.
                        dictLtpValuesOpenPos.Remove(strKey);
                        // A price of 101.2567 is stored as 101.26 for segment E or D and as
                        // 101.2567 for F.
                        if ("E".Equals(strsegment) || "D".Equals(strsegment))
                        {
                            dictLtpValuesOpenPos.Add(strKey, Math.Round(objMktWatchUpdResp.LastTrdPrice, 2));
                        }
                        else if ("F".Equals(strsegment))
                        {
                            dictLtpValuesOpenPos.Add(strKey, Math.Round(objMktWatchUpdResp.LastTrdPrice, 4));
                        }
                        else
                        {
                            dictLtpValuesOpenPos.Add(strKey, objMktWatchUpdResp.LastTrdPrice);
                        }

                        RefreshPLRealTime(strInstStatus);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions:mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", "Key string not found " + strKey);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", ex);
            }
        }
        /// <summary>
        /// Follows the same flow as the handler above but decodes INT_MKT_WATCH_UPD_RESP_NEW. The
        /// key format, rounding and refresh call match the handler above, so any change to them
        /// must be made in both handlers for both message types to update the same prices.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateOpenPositionResp(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW), new object[] { data });
                return;
            }

            try
            {
                var objMktWatchUpdResp = new InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW();
                objMktWatchUpdResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW>.GetStructure(data);
                objMktWatchUpdResp.twiddle();

                if (objMktWatchUpdResp.IntRespHeader.ErrorId == 0)
                {
                    string strexchId = objMktWatchUpdResp.exchid.Trim();
                    string strsegment = objMktWatchUpdResp.IntRespHeader.Segment.ToString().Trim();
                    string strInst = string.Empty;
                    string strsecurity = objMktWatchUpdResp.SecurityId.Trim();
                    string strKey = strexchId + strsegment + strsecurity;

                    DataRow[] arrsecRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = \'" + strsecurity.Replace("'", "''") + "\' AND SEM_EXM_EXCH_ID = \'" + strexchId.Replace("'", "''") + "\'");
                    if (arrsecRow.Length != 0)
                    {
                        strInst = arrsecRow[0]["INSTRUMENT_NAME"].ToString();
                    }
                    string strInstStatus = strexchId + strsegment + strInst + strsecurity;

                    if (dictLtpValuesOpenPos.ContainsKey(strKey))
                    {
                        dictLtpValuesOpenPos.Remove(strKey);
                        if ("E".Equals(strsegment) || "D".Equals(strsegment))
                        {
                            dictLtpValuesOpenPos.Add(strKey, Math.Round(objMktWatchUpdResp.LastTrdPrice, 2));
                        }
                        else if ("F".Equals(strsegment))
                        {
                            dictLtpValuesOpenPos.Add(strKey, Math.Round(objMktWatchUpdResp.LastTrdPrice, 4));
                        }
                        else
                        {
                            dictLtpValuesOpenPos.Add(strKey, objMktWatchUpdResp.LastTrdPrice);
                        }

                        RefreshPLRealTime(strInstStatus);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions:mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW", "Key string not found " + strKey);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW", ex);
            }
        }

        /// <summary>
        /// Moving the mouse over the error label clears its text.
        /// </summary>
        private void lblErrormsg_MouseMove(object sender, MouseEventArgs e)
        {

            lblErrormsg.Text = string.Empty;

        }

        /// <summary>
        /// Maps the segment choice to a code for PopulateInstrument: ALL stays ALL, EQU gives E,
        /// DRV gives D, CUR gives F and any other text gives an empty code. It also sets the first
        /// column to width 100 for ALL and EQU, or 1 for DRV and CUR. gblnUNDCdx is reset to false
        /// on every change.
        /// </summary>
        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                clsVariables.gblnUNDCdx = false;
                string exch = string.Empty;
                // This check stands apart from the if/else chain below; ALL matches none of that
                // chain's branches, so exch keeps the value ALL.
                if (cboSegment.Text == "ALL")
                {
                    exch = "ALL";
                    cboInst.Text = "ALL";
                    fpOpenPosition_Sheet1.Columns[0].Width = 100;
                }
                if (cboSegment.Text == "EQU")
                {
                    exch = "E";
                    fpOpenPosition_Sheet1.Columns[0].Width = 100;
                }
                else if (cboSegment.Text == "DRV")
                {
                    exch = "D";
                    fpOpenPosition_Sheet1.Columns[0].Width = 1;
                }
                else if (cboSegment.Text == "CUR")
                {
                    exch = "F";
                    fpOpenPosition_Sheet1.Columns[0].Width = 1;
                }

                object objcbo = cboInst;
                // cboInst is held in an object variable to match PopulateInstrument's ref
                // parameter, which also receives the exchange text from cboExchId and the code
                // chosen above.
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref objcbo, cboExchId.Text, exch, false);


                // The instrument text and column width are set again after PopulateInstrument, so
                // DRV, CUR and ALL end with ALL selected whatever that call did to the combo. For
                // EQU the combo is left as the call leaves it.
                if (cboSegment.Text == "DRV" || cboSegment.Text == "CUR")
                {
                    cboInst.Text = "ALL";
                    fpOpenPosition_Sheet1.Columns[0].Width = 1;
                }
                else if (cboSegment.Text == "ALL")
                {
                    cboInst.Text = "ALL";
                    fpOpenPosition_Sheet1.Columns[0].Width = 100;
                }
                lblErrormsg.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OPERATOR, "frmOpenPositions", "cboSegment_SelectedIndexChanged", ex);
            }

        }

        /// <summary>
        /// Releases the components container only when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Turns a net position table into last-traded-price lookups and fills the form's price cache
 * dictM2MLtpValuesNetPos. Each row is first looked up by an exchange, segment and security id key
 * in clsVariables.dictM2MValuesMktWatch. When the key is found, every open market watch form is
 * read at that entry; a matching watch supplies the price, and a mismatch parks the key in a local
 * map so it can be requested later. Rows with no market watch entry, and the parked keys
 * afterwards, are appended to one of four MULTI_SEC_LTP_REQ structures chosen by exchange and
 * segment. Each structure is sent through SendDataToOrs when its counter reaches
 * frmNetPosition_mnCOL_NET_GROSSVALUE, and once more at the end if it still holds entries. Every
 * send sets NoOfRecords, calls Twiddle, serializes and sends, in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using System.Data.SqlClient;
using FarPoint.Win.Spread;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RKLib.ExportData;
using System.Linq.Expressions;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : Form
    {
        /// <summary>
        /// Fetches last traded prices for the rows of dtNetposition. Prices found in an open market
        /// watch go into dictM2MLtpValuesNetPos. All other securities are queued into four
        /// MULTI_SEC_LTP_REQ batches: BSE equity, NSE segment E, NSE segment D and NSE segment F.
        /// Each batch is sent to the order routing server when it fills, and again at the end if it
        /// holds anything.
        /// </summary>
        public void NetPosition_Multi_LTP_Req(DataTable dtNetposition, Boolean blnD2C1)
        {
            // When the connection is lost nothing is sent, and the sent and received counters keep
            // their previous values because the reset below is never reached.
            if (clsVariables.isConnectionLost)
                return;
            // This instance is replaced by the result of GetDetailsOfRow for each market watch
            // checked below, and its own values are not read before that happens.
            MarketWatchSnapShot objMarketWtachM2Mltp = new MarketWatchSnapShot();
            // Holds keys whose market watch row did not match the net position row, mapped to the
            // security id to request. Keys are exchange, then segment, then security id, as built
            // for strkey.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // These counters are reset on every call, so they only describe the requests sent by
            // this call.
            noOfResSentInM2M = 0;
            // Nothing in this method changes noOfResreceivedInM2M after this reset, so it stays at
            // zero for the rest of this call.
            noOfResreceivedInM2M = 0;
            // Holds the name of the instrument column, which is chosen from blnD2C1 inside the try
            // block. Every GetSegment lookup and every instrument comparison below reads the
            // column named here.
            string strSecurity = string.Empty;
            // The four requests below are built the same way; only the exchange and segment
            // differ. Each one starts from a zeroed buffer of the structure's marshalled size.
            MULTI_SEC_LTP_REQ objMultiSecLtpReq;
           
            /*BSE Eq*/
            objMultiSecLtpReq = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
            // Every request header gets the same fixed SeqNo of 1001. This holds for the four
            // initial requests and for every request rebuilt after a full batch is sent.
            objMultiSecLtpReq.IntReqHeader.SeqNo = 1001;
            // MsgLength is the full marshalled size of the structure, not a size based on how many
            // entries are filled, so a one-entry batch and a full batch report the same length.
            // These header lines run before the try block, so an exception from Convert.ToInt16 or
            // Convert.ToInt32 here reaches the caller instead of the catch below.
            objMultiSecLtpReq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
            // LoginID must convert to a 32-bit integer. A non-numeric or empty value makes
            // Convert.ToInt32 throw before any row is looked at.
            objMultiSecLtpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            // The user type is turned into a string and then into a char array, so the array's
            // length follows the length of that string rather than a fixed width.
            objMultiSecLtpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            // PadRight adds spaces up to frmNetPosition_mnCOL_NET_BOOK_NO characters but never
            // shortens a string. If that value is three or less, "BSE" stays exactly three
            // characters.
            objMultiSecLtpReq.IntReqHeader.ExcgId = "BSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
            // PadRight(1) on a one-character string returns it unchanged, so Segment is the single
            // character "E". Only this segment letter tells the three NSE requests apart.
            objMultiSecLtpReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
            // InternalTransCode holds the same fixed value, -6798, on all four requests and on
            // every rebuilt request.
            objMultiSecLtpReq.IntReqHeader.InternalTransCode = -6798;
           
            /*NSE Eq*/
            MULTI_SEC_LTP_REQ objMultiSecLtpReq1;
            // The NSE equity request differs from the BSE one only in its ExcgId. Its entries are
            // counted and indexed by sctrBseEq.
            objMultiSecLtpReq1 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
            objMultiSecLtpReq1.IntReqHeader.SeqNo = 1001;
            objMultiSecLtpReq1.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
            objMultiSecLtpReq1.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objMultiSecLtpReq1.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            objMultiSecLtpReq1.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
            objMultiSecLtpReq1.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
            objMultiSecLtpReq1.IntReqHeader.InternalTransCode = -6798;

            /*NSE Future*/
            MULTI_SEC_LTP_REQ objMultiSecLtpReq2;
            // This header matches the NSE equity request except that its segment is "D". Its
            // entries are counted and indexed by sctrNseFut.
            objMultiSecLtpReq2 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
            objMultiSecLtpReq2.IntReqHeader.SeqNo = 1001;
            objMultiSecLtpReq2.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
            objMultiSecLtpReq2.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objMultiSecLtpReq2.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            objMultiSecLtpReq2.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
            objMultiSecLtpReq2.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
            objMultiSecLtpReq2.IntReqHeader.InternalTransCode = -6798;

            /*COM*/
            MULTI_SEC_LTP_REQ objMultiSecLtpReq3;
            // This header is the same NSE header again, with segment "F". Its entries are counted
            // and indexed by sctrCom.
            objMultiSecLtpReq3 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
            objMultiSecLtpReq3.IntReqHeader.SeqNo = 1001;
            objMultiSecLtpReq3.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
            objMultiSecLtpReq3.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objMultiSecLtpReq3.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            objMultiSecLtpReq3.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
            objMultiSecLtpReq3.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
            objMultiSecLtpReq3.IntReqHeader.InternalTransCode = -6798;
            // Only the row loop, the dic loop and the final sends are inside this try. The four
            // headers built above are not.
            try
            {
                // sctrNseEq counts entries in the BSE equity request objMultiSecLtpReq, and
                // sctrBseEq counts entries in the NSE equity request objMultiSecLtpReq1. Each
                // counter is also the next free index into its SecRequestInfo array.
                short sctrBseEq = 0;
                short sctrNseEq = 0;
                // sctrNseFut indexes the segment D request, objMultiSecLtpReq2.
                short sctrNseFut = 0;
                // sctrCom indexes the segment F request, objMultiSecLtpReq3.
                short sctrCom = 0;

                // The two sources of dtNetposition name the instrument column differently, so
                // blnD2C1 picks the column that is read for every row.
                if (blnD2C1)
                {
                    // With blnD2C1 true, the table must have an INSTRUMENT column. If it is
                    // missing, the DataRow indexer throws on the first row, and the catch below
                    // ends the call.
                    strSecurity = "INSTRUMENT";
                }
                else

                {
                    // With blnD2C1 false, the table must have an instrument_name column instead.
                    strSecurity = "instrument_name";
                }

                // Rows are handled in table order, and batches fill in that same order, so the
                // order decides which securities share each sent request. An empty table leaves
                // dic empty and all four counters at zero, so nothing is sent.
                foreach (DataRow drNetpostion in dtNetposition.Rows) // Loop over the rows.
                {                   
                    // The key joins exchange, segment and security id; for example "NSE" + "E" +
                    // "12345" gives "NSEE12345". The dic loop below splits keys back apart by
                    // these fixed positions.
                    string strkey = drNetpostion["ord_exch_id"].ToString().Trim() + clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] + drNetpostion["ord_sem_smst_security_id"].ToString().Trim();
                    // The value stored under this key is what each market watch's GetDetailsOfRow
                    // receives in the loop below.
                    if (clsVariables.dictM2MValuesMktWatch.ContainsKey(strkey))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "dictM2MValuesMktWatch-ContainsKey " + strkey, string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.RESPBLUE, string.Empty, clsConstantsEnums.EnumRequestType.OUTGOING);

                        // Every open market watch is checked at the same row index,
                        // dictM2MValuesMktWatch[strkey]. A watch that matches stores the price and
                        // removes the key from dic; a later watch that does not match adds it
                        // back. So the outcome depends on the order of gobjMarketWatchCollection.
                        foreach (KeyValuePair<string, Form> keyValue in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                        {
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(keyValue.Key.ToString()))
                            {
                                // The cast requires every form in gobjMarketWatchCollection to be
                                // a frmMarketWatch. The shared clsMain.gobjFrmMdi.gobjMarketWatch
                                // field is overwritten here, so after this loop it refers to the
                                // last watch checked, not the one it held before.
                                clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[keyValue.Key.ToString()];

                                // Each watch is read at the same stored value, so the row it
                                // returns may hold a different security. The comparison below
                                // decides whether the price is used.
                                objMarketWtachM2Mltp = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[strkey]);

                                string strName = string.Empty;
                                // For equity rows the watch's SecurityName is compared with the
                                // position's security id; for other instruments SecurityID is
                                // compared. Exchange and instrument type must also match before
                                // the price is used.
                                if (objMarketWtachM2Mltp.InstrumentType != null)
                                {
                                    // When InstrumentType is null, this watch is passed over: no
                                    // price is stored and the key is not added to dic. The check
                                    // is an exact, case-sensitive match after Trim, so any other
                                    // spelling of "EQUITY" takes the SecurityID path.
                                    if (objMarketWtachM2Mltp.InstrumentType.Trim() == "EQUITY")
                                    {
                                        // For equity rows, the row's security id is matched
                                        // against the watch's SecurityName.
                                        strName = objMarketWtachM2Mltp.SecurityName;
                                    }
                                    else
                                    {
                                        // For any other instrument type, the watch's SecurityID is
                                        // compared instead.
                                        strName = objMarketWtachM2Mltp.SecurityID;
                                    }

                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "before if clause-" + strName + "-" + drNetpostion["ord_sem_smst_security_id"].ToString() + ", " + objMarketWtachM2Mltp.InstrumentType + "-" + drNetpostion[strSecurity].ToString() + ", " + objMarketWtachM2Mltp.ExchID + "-" + drNetpostion["ord_exch_id"].ToString(), string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.RESPBLUE, string.Empty, clsConstantsEnums.EnumRequestType.OUTGOING);
                                    // All three fields must match after Trim. The watch's
                                    // instrument type is compared with the row's instrument column
                                    // value itself, not with its segment letter. A null
                                    // SecurityName, SecurityID or ExchID makes Trim throw, and the
                                    // catch ends the call.
                                    if (strName.Trim() == drNetpostion["ord_sem_smst_security_id"].ToString().Trim() && objMarketWtachM2Mltp.InstrumentType.Trim() == drNetpostion[strSecurity].ToString().Trim() && objMarketWtachM2Mltp.ExchID.Trim() == drNetpostion["ord_exch_id"].ToString().Trim())
                                    {
                                        // The first price for this key is added directly. A key
                                        // already present from an earlier watch or an earlier call
                                        // takes the replace branch below.
                                        if (!dictM2MLtpValuesNetPos.ContainsKey(strkey))
                                        {
                                            // The stored value is the LTP exactly as the watch
                                            // returned it for that row.
                                            dictM2MLtpValuesNetPos.Add(strkey, objMarketWtachM2Mltp.LTP);

                                            // A match clears any mismatch recorded earlier for
                                            // this key, so this security is not requested at the
                                            // end unless a later watch fails to match.
                                            if (dic.ContainsKey(strkey))
                                            {
                                                dic.Remove(strkey);
                                            }
                                        }

                                        else
                                        {
                                            // The entry is removed and added again so that the
                                            // latest market watch price replaces the old one.
                                            dictM2MLtpValuesNetPos.Remove(strkey);
                                            dictM2MLtpValuesNetPos.Add(strkey, objMarketWtachM2Mltp.LTP);

                                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "dictM2MLtpValuesNetPos-ContainsKey-after remove/add " + strName + " " + strkey + " " + objMarketWtachM2Mltp.LTP.ToString(), string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.RESPBLUE, string.Empty, clsConstantsEnums.EnumRequestType.OUTGOING);
                                            // The replace branch also clears the key from dic, so
                                            // a security priced by any watch is dropped from the
                                            // end-of-call requests unless a later watch adds it
                                            // back.
                                            if (dic.ContainsKey(strkey))
                                            {
                                                dic.Remove(strkey);
                                            }

                                        }

                                    }
                                    else
                                    {
                                        // A watch whose row does not match this security moves on
                                        // to the dic entry below.
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "in else clause-" + strName + "-" + drNetpostion["ord_sem_smst_security_id"].ToString() + ", " + objMarketWtachM2Mltp.InstrumentType + "-" + drNetpostion[strSecurity].ToString() + ", " + objMarketWtachM2Mltp.ExchID + "-" + drNetpostion["ord_exch_id"].ToString(), string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.RESPBLUE, string.Empty, clsConstantsEnums.EnumRequestType.OUTGOING);

                                        // ContainsKey stops Add from throwing when several
                                        // watches, or several rows with the same key, fail to
                                        // match. The first recorded security id is kept.
                                        if (!dic.ContainsKey(strkey))
                                        {
                                            // The trimmed security id is stored as the value, and
                                            // the dic loop sends this value without reading the
                                            // row again.
                                            dic.Add(strkey, drNetpostion["ord_sem_smst_security_id"].ToString().Trim());
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A security with no market watch entry is never added to dic. It goes
                        // straight into a batch in this branch.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "dictM2MValuesMktWatch-Not ContainsKey " + strkey, string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.RESPBLUE, string.Empty, clsConstantsEnums.EnumRequestType.OUTGOING);


                        // With interoperability on, the exchange on the position row is not used.
                        // The security is validated on both exchanges and requested from each one
                        // where it is valid, so a security valid on both is requested twice.
                        if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            // Both flags start false and are set only through ValidateEqSecurity's
                            // out parameters.
                            bool blnTokenValidNSE = false;
                            bool blnTokenValidBSE = false;

                            string strStringNSE = string.Empty;
                            string strStringBSE = string.Empty;

                            // The same security id is checked against "NSE" and then "BSE",
                            // passing zero and an empty string as the other arguments. Only the
                            // two validity flags decide the batches below.
                            clsBALCommon.gobjclsValidation.ValidateEqSecurity(drNetpostion["ord_sem_smst_security_id"].ToString().Trim(), "NSE", 0, string.Empty, out blnTokenValidNSE, out strStringNSE);
                            clsBALCommon.gobjclsValidation.ValidateEqSecurity(drNetpostion["ord_sem_smst_security_id"].ToString().Trim(), "BSE", 0, string.Empty, out blnTokenValidBSE, out strStringBSE);

                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmNetPosition : NetPosition_Multi_LTP_Req", "Security ID; " + drNetpostion["ord_sem_smst_security_id"].ToString().Trim() + " NSE Validity : " + blnTokenValidNSE.ToString());
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmNetPosition : NetPosition_Multi_LTP_Req", "Security ID; " + drNetpostion["ord_sem_smst_security_id"].ToString().Trim() + " BSE Validity : " + blnTokenValidBSE.ToString());

                            // Only equity goes into the BSE request. Segments D and F are
                            // requested only through the NSE check below.
                            if (blnTokenValidBSE && clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "E")
                            {
                                #region
                                // When the batch reaches frmNetPosition_mnCOL_NET_GROSSVALUE entries it is sent
                                // before this entry is added. The request is then rebuilt from a
                                // zeroed buffer, so nothing from the sent batch is carried over
                                // and the index restarts at 0.
                                if (sctrNseEq == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                {
                                    // NoOfRecords must be set before Twiddle and RawSerialize,
                                    // because only the serialized bytes are sent.
                                    objMultiSecLtpReq.NoOfRecords = sctrNseEq;
                                    // On every send path, Twiddle is called after NoOfRecords is
                                    // set and before RawSerialize. The same order is used for all
                                    // four requests.
                                    objMultiSecLtpReq.Twiddle();
                                    // Only the bytes from RawSerialize go to SendDataToOrs, so a
                                    // field changed after this line does not reach the sent
                                    // message.
                                    byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq);
                                    clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                    // Resetting the counter to 0 makes the next entry land at
                                    // index 0 of the rebuilt request.
                                    sctrNseEq = 0;

                                    // The rebuilt header repeats the initial BSE equity header
                                    // field for field. A header change must be made in every
                                    // rebuild block as well as at the top.
                                    objMultiSecLtpReq = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                    objMultiSecLtpReq.IntReqHeader.SeqNo = 1001;
                                    objMultiSecLtpReq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                    objMultiSecLtpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    objMultiSecLtpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    objMultiSecLtpReq.IntReqHeader.ExcgId = "BSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                    objMultiSecLtpReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                    objMultiSecLtpReq.IntReqHeader.InternalTransCode = -6798;
                                }

                                // MktType is "NL" padded with three spaces to five characters, the
                                // same on every entry in all four requests.
                                objMultiSecLtpReq.SecRequestInfo[sctrNseEq].MktType = "NL".PadRight(5).ToCharArray();
                                // Unlike the values stored in dic, the security id is not trimmed
                                // here. It is padded with spaces to
                                // frmNetPosition_mnCOL_NET_SELL_AVGPRICE characters, and a longer
                                // id is not cut.
                                objMultiSecLtpReq.SecRequestInfo[sctrNseEq].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                // The full check runs before each write, so a counter that reaches
                                // frmNetPosition_mnCOL_NET_GROSSVALUE is sent only when the next
                                // entry arrives or by the final send.
                                sctrNseEq++;
                                #endregion                            
                            }

                            // NSE validity alone decides the NSE requests. The row's segment then
                            // picks one of three batches, and any segment other than E, D or F is
                            // not requested.
                            if (blnTokenValidNSE)
                            {
                                #region
                                // Segment E goes to the NSE equity request, objMultiSecLtpReq1,
                                // indexed by sctrBseEq.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "E")
                                {
                                    // This full-batch send follows the same steps as the BSE one
                                    // above, applied to objMultiSecLtpReq1.
                                    if (sctrBseEq == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq1.NoOfRecords = sctrBseEq;
                                        objMultiSecLtpReq1.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq1);
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrBseEq = 0;

                                        // The NSE equity request is rebuilt from a zeroed buffer
                                        // with the same header it started with.
                                        objMultiSecLtpReq1 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq1.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq1.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq1.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq1.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq1.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq1.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq1.IntReqHeader.InternalTransCode = -6798;
                                    }

                                    // The entry is written at the current counter value, which the
                                    // check above keeps below frmNetPosition_mnCOL_NET_GROSSVALUE.
                                    objMultiSecLtpReq1.SecRequestInfo[sctrBseEq].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq1.SecRequestInfo[sctrBseEq].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrBseEq advances only for segment E rows that pass the NSE
                                    // check.
                                    sctrBseEq++;
                                    
                                }

                            #endregion
                                // Segment D goes to objMultiSecLtpReq2. It is reached only through
                                // the NSE check, whatever the BSE flag says.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "D")
                                {
                                    #region
                                    // A full segment D batch is sent, and the request is rebuilt
                                    // with segment "D" before this row's entry is written.
                                    if (sctrNseFut == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq2.NoOfRecords = sctrNseFut;
                                        objMultiSecLtpReq2.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq2);                                            
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrNseFut = 0;

                                        objMultiSecLtpReq2 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq2.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq2.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq2.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq2.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.InternalTransCode = -6798;
                                    }

                                    // The entry format matches the equity requests: "NL" market
                                    // type and a space-padded security id.
                                    objMultiSecLtpReq2.SecRequestInfo[sctrNseFut].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq2.SecRequestInfo[sctrNseFut].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                // sctrNseFut advances only for segment D entries.
                                sctrNseFut++;
                                
                                }


                                #endregion
                                // Segment F goes to objMultiSecLtpReq3. GetSegment is looked up
                                // again for each of these three checks rather than once per row.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "F")
                                {
                                    #region
                                    // A full segment F batch is sent, and the request is rebuilt
                                    // with segment "F" before this row's entry is written.
                                    if (sctrCom == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq3.NoOfRecords = sctrCom;
                                        objMultiSecLtpReq3.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq3);                                            
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrCom = 0;

                                        objMultiSecLtpReq3 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq3.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq3.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq3.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq3.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.InternalTransCode = -6798;
                                    }

                                    // The entry format is the same as in the other three requests.
                                    objMultiSecLtpReq3.SecRequestInfo[sctrCom].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq3.SecRequestInfo[sctrCom].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrCom advances only for segment F entries.
                                    sctrCom++;
                                }
                                #endregion                            
                            }
                        }

                        #region
                        else
                        {
                            // Without interoperability, the exchange on the position row decides
                            // the batch. BSE rows are requested only for segment E; rows from any
                            // other exchange are not requested.
                            if (drNetpostion["ord_exch_id"].ToString() == "BSE")
                            {
                                // This branch is reached only when ord_exch_id is exactly "BSE",
                                // compared without Trim, while strkey used the trimmed value. A
                                // value with surrounding spaces falls past both exchange checks.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "E")
                                {
                                    // Both branches of the Interoperability check use the same BSE
                                    // equity request and counter. The dic loop below also
                                    // continues from this counter.
                                    if (sctrNseEq == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq.NoOfRecords = sctrNseEq;
                                        objMultiSecLtpReq.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq);

                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrNseEq = 0;

                                        objMultiSecLtpReq = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq.IntReqHeader.ExcgId = "BSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq.IntReqHeader.InternalTransCode = -6798;
                                    }

                                    // Same entry layout as the interoperability branch: "NL"
                                    // market type and the untrimmed, padded security id.
                                    objMultiSecLtpReq.SecRequestInfo[sctrNseEq].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq.SecRequestInfo[sctrNseEq].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrNseEq advances for each BSE equity row requested in this
                                    // branch.
                                    sctrNseEq++;
                                }
                            }
                            else if (drNetpostion["ord_exch_id"].ToString() == "NSE")
                            {
                                // NSE rows split by segment exactly as in the interoperability
                                // branch, but here the security is not validated first.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "E")
                                {

                                    // Full-batch send and rebuild for the NSE equity request, as
                                    // in the interoperability branch.
                                    if (sctrBseEq == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq1.NoOfRecords = sctrBseEq;
                                        objMultiSecLtpReq1.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq1);
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrBseEq = 0;

                                        objMultiSecLtpReq1 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq1.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq1.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq1.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq1.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq1.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq1.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq1.IntReqHeader.InternalTransCode = -6798;

                                    }

                                    // The entry is written at sctrBseEq, which the check above
                                    // keeps below frmNetPosition_mnCOL_NET_GROSSVALUE.
                                    objMultiSecLtpReq1.SecRequestInfo[sctrBseEq].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq1.SecRequestInfo[sctrBseEq].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrBseEq advances for each NSE equity row requested here.
                                    sctrBseEq++;
                                }
                                #endregion
                                // Segment D rows on "NSE" go to objMultiSecLtpReq2.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "D")
                                {
                                    #region
                                    // Full-batch send and rebuild for segment D, matching the
                                    // other three requests.
                                    if (sctrNseFut == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq2.NoOfRecords = sctrNseFut;
                                        objMultiSecLtpReq2.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq2);
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrNseFut = 0;

                                        objMultiSecLtpReq2 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq2.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq2.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq2.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq2.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.InternalTransCode = -6798;

                                    }

                                    // This entry is filled the same way as the segment D entries
                                    // in the interoperability branch.
                                    objMultiSecLtpReq2.SecRequestInfo[sctrNseFut].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq2.SecRequestInfo[sctrNseFut].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrNseFut advances for each segment D row requested here.
                                    sctrNseFut++;
                                }
                                #endregion
                                // Segment F rows on "NSE" go to objMultiSecLtpReq3.
                                if (clsBALCommon.gobjclsVariable.GetSegment[drNetpostion[strSecurity].ToString()] == "F")
                                {
                                    #region
                                    // Full-batch send and rebuild for segment F, matching the
                                    // other three requests.
                                    if (sctrCom == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq3.NoOfRecords = sctrCom;
                                        objMultiSecLtpReq3.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq3);
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrCom = 0;

                                        objMultiSecLtpReq3 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq3.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq3.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq3.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq3.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.InternalTransCode = -6798;
                                    }

                                    // This entry is filled the same way as the segment F entries
                                    // in the interoperability branch.
                                    objMultiSecLtpReq3.SecRequestInfo[sctrCom].MktType = "NL".PadRight(5).ToCharArray();
                                    objMultiSecLtpReq3.SecRequestInfo[sctrCom].SecurityId = drNetpostion["ord_sem_smst_security_id"].ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrCom advances for each segment F row requested here.
                                    sctrCom++;
                                }
                            #endregion

                        }
                    }
                }



                }
                /// For Checking Clients added when market watch close.

                foreach (KeyValuePair<string, string> keyValue in dic)
                {
                    string strSegment = string.Empty;
                    string strExchange = string.Empty;
                    // Keys of three characters or fewer leave exchange and segment empty, so they
                    // match no branch and are not requested. For "NSED54321", the exchange is
                    // "NSE" and the segment is "D".
                    if (keyValue.Key.ToString().Length > 3)
                    {
                        // The first three characters are taken as the exchange. This lines up only
                        // when ord_exch_id was three characters long when the key was built; a
                        // longer id shifts the segment letter.
                        strExchange = keyValue.Key.Substring(0, 3).Trim();
                        // The fourth character is the segment letter that GetSegment produced for
                        // the row, when that value was one character.
                        strSegment = keyValue.Key.Substring(3, 1).Trim();
                    }
                    // Dic entries are sent by the exchange in their key. The Interoperability flag
                    // and the security validation used in the row loop are not consulted here.
                    if (strExchange == "BSE")
                    {
                        // A "BSE" key with any segment other than "E" is not requested.
                        if (strSegment == "E")
                        {
                            // The full-batch send also applies here, so a batch partly filled by
                            // the row loop may be sent from this loop.
                            if (sctrNseEq == frmNetPosition_mnCOL_NET_GROSSVALUE)
                            {
                                objMultiSecLtpReq.NoOfRecords = sctrNseEq;
                                objMultiSecLtpReq.Twiddle();
                                byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq);
                                clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                sctrNseEq = 0;

                                objMultiSecLtpReq = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                objMultiSecLtpReq.IntReqHeader.SeqNo = 1001;
                                objMultiSecLtpReq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                objMultiSecLtpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                objMultiSecLtpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                objMultiSecLtpReq.IntReqHeader.ExcgId = "BSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                objMultiSecLtpReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                objMultiSecLtpReq.IntReqHeader.InternalTransCode = -6798;
                            }

                            objMultiSecLtpReq.SecRequestInfo[sctrNseEq].MktType = "NL".PadRight(5).ToCharArray();
                            // Entries from dic are added to the same batches filled by the row
                            // loop, so their counters continue from where the loop stopped.
                            objMultiSecLtpReq.SecRequestInfo[sctrNseEq].SecurityId = keyValue.Value.ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                            // sctrNseEq advances for each BSE equity key taken from dic.
                            sctrNseEq++;
                        }
                    }
                    else
                    {
                        // Keys whose first three characters are neither "BSE" nor "NSE" fall
                        // through without a request.
                        if (strExchange == "NSE")
                        {
                            // An "NSE" key with segment "E" goes to the NSE equity request,
                            // indexed by sctrBseEq.
                            if (strSegment == "E")
                            {
                                // Full-batch send and rebuild for the NSE equity request before
                                // this key is added.
                                if (sctrBseEq == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                {
                                    objMultiSecLtpReq1.NoOfRecords = sctrBseEq;
                                    objMultiSecLtpReq1.Twiddle();
                                    byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq1);
                                    clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                    sctrBseEq = 0;

                                    objMultiSecLtpReq1 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                    objMultiSecLtpReq1.IntReqHeader.SeqNo = 1001;
                                    objMultiSecLtpReq1.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                    objMultiSecLtpReq1.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    objMultiSecLtpReq1.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    objMultiSecLtpReq1.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                    objMultiSecLtpReq1.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                    objMultiSecLtpReq1.IntReqHeader.InternalTransCode = -6798;
                                }

                                objMultiSecLtpReq1.SecRequestInfo[sctrBseEq].MktType = "NL".PadRight(5).ToCharArray();
                                // As with the BSE entries, the value stored in dic is already
                                // trimmed before it is padded.
                                objMultiSecLtpReq1.SecRequestInfo[sctrBseEq].SecurityId = keyValue.Value.ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                // sctrBseEq advances for each NSE equity key taken from dic.
                                sctrBseEq++;
                            }
                            else
                            {
                                // Segment "D" keys go to objMultiSecLtpReq2. An "NSE" key with a
                                // segment other than E, D or F is not requested.
                                if (strSegment == "D")
                                {
                                    // Full-batch send and rebuild for segment D before this key is
                                    // added.
                                    if (sctrNseFut == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq2.NoOfRecords = sctrNseFut;
                                        objMultiSecLtpReq2.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq2);
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrNseFut = 0;

                                        objMultiSecLtpReq2 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq2.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq2.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq2.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq2.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq2.IntReqHeader.InternalTransCode = -6798;

                                    }

                                    objMultiSecLtpReq2.SecRequestInfo[sctrNseFut].MktType = "NL".PadRight(5).ToCharArray();
                                    // The security id stored in dic is padded to
                                    // frmNetPosition_mnCOL_NET_SELL_AVGPRICE characters, just as
                                    // in the row loop.
                                    objMultiSecLtpReq2.SecRequestInfo[sctrNseFut].SecurityId = keyValue.Value.ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrNseFut advances for each segment D key taken from dic.
                                    sctrNseFut++;
                                }
                                else
                                    if (strSegment == "F")
                                {
                                    // Full-batch send and rebuild for segment F before this key is
                                    // added.
                                    if (sctrCom == frmNetPosition_mnCOL_NET_GROSSVALUE)
                                    {
                                        objMultiSecLtpReq3.NoOfRecords = sctrCom;
                                        objMultiSecLtpReq3.Twiddle();
                                        byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq3);
                                        clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                                        sctrCom = 0;

                                        objMultiSecLtpReq3 = StructureFactory<MULTI_SEC_LTP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ))]);
                                        objMultiSecLtpReq3.IntReqHeader.SeqNo = 1001;
                                        objMultiSecLtpReq3.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(typeof(MULTI_SEC_LTP_REQ)));
                                        objMultiSecLtpReq3.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        objMultiSecLtpReq3.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.ExcgId = "NSE".PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                                        objMultiSecLtpReq3.IntReqHeader.InternalTransCode = -6798;
                                    }

                                    objMultiSecLtpReq3.SecRequestInfo[sctrCom].MktType = "NL".PadRight(5).ToCharArray();
                                    // The entry is filled from the dic value, the same way as the
                                    // other dic entries.
                                    objMultiSecLtpReq3.SecRequestInfo[sctrCom].SecurityId = keyValue.Value.ToString().PadRight(frmNetPosition_mnCOL_NET_SELL_AVGPRICE).ToCharArray();
                                    // sctrCom advances for each segment F key taken from dic.
                                    sctrCom++;
                                }
                            }
                        }
                    }
                }

                // Each batch that still holds entries is sent once here. Only these final sends
                // add to noOfResSentInM2M; sends made earlier, when a batch filled, do not.
                if (sctrNseEq > 0)
                {
                    // NoOfRecords is set to the counter just before serializing, so the sent bytes
                    // record how many SecRequestInfo entries are filled. The entries after them
                    // stay zero from the buffer the request was built from.
                    objMultiSecLtpReq.NoOfRecords = sctrNseEq;
                    objMultiSecLtpReq.Twiddle();
                    byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq);
                    clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                    // Each of the four checks adds at most one, so noOfResSentInM2M ends this call
                    // between 0 and 4.
                    noOfResSentInM2M++;
                }
                // The NSE equity batch is sent here if it holds any entry, whether those came from
                // the row loop, the dic loop or both.
                if (sctrBseEq > 0)
                {
                    objMultiSecLtpReq1.NoOfRecords = sctrBseEq;
                    objMultiSecLtpReq1.Twiddle();
                    byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq1);
                    clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                    noOfResSentInM2M++;
                }
                // The segment D batch is sent here if it holds any entry.
                if (sctrNseFut > 0)
                {
                    objMultiSecLtpReq2.NoOfRecords = sctrNseFut;
                    objMultiSecLtpReq2.Twiddle();
                    byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq2);
                    clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                    noOfResSentInM2M++;
                }

                // The segment F batch is sent last, with the same steps and counter increment as
                // the other three.
                if (sctrCom > 0)
                {
                    objMultiSecLtpReq3.NoOfRecords = sctrCom;
                    objMultiSecLtpReq3.Twiddle();
                    byte[] tabByteMDBroadCast = clsBALCommon.RawSerialize(objMultiSecLtpReq3);
                    clsMain.gobjFrmMdi.SendDataToOrs(tabByteMDBroadCast);
                    // A send that throws here skips the increment and any later final sends,
                    // because control goes straight to the catch.
                    noOfResSentInM2M++;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged and ignored. Batches not yet sent at that point are
                // dropped, and prices already stored stay in dictM2MLtpValuesNetPos.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmNetPosition" + "-" + "NetPosition_Multi_LTP_Req", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.DEBUG, clsConstantsEnums.EnumRespOutputColor.RESPBLUE, string.Empty, clsConstantsEnums.EnumRequestType.OUTGOING);

            }
        }


    }
}

/*
 * Sends subscription requests for market-watch price updates and applies the price responses to
 * this form's net position and pending spread grids. Requests are filled into fixed-layout interop
 * structures, serialized to raw bytes and handed to the main MDI window's SendDataToOrs. Responses
 * can arrive off the UI thread, so each handler re-invokes itself on the form's thread before
 * touching any grid. The latest traded price of each instrument is kept both in this form's
 * dictM2MLtpValuesNetPos and in the main window's dictLtpValues, under a key made of exchange,
 * segment and security id. The export handler clones the grids and writes them to a spreadsheet
 * file on a background task.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : Form
    {
        /// <summary>
        /// Builds a single-instrument market-watch request. The transaction code and the
        /// one-character segment depend on inst: "EQUITY" gets the equity code, and any other
        /// instrument is mapped through GetSegment. Any failure, such as an instrument missing from
        /// GetSegment, is logged and nothing is sent.
        /// </summary>
        public void Start_MktWatch_Tcp(string exch, string security, string mktTyp, string inst)
            {
                try
                {
                    InteractiveStructure.INT_MKT_WATCH_UPD_REQ MktWatchreq_data = new InteractiveStructure.INT_MKT_WATCH_UPD_REQ();

                    // Every request from this form uses the fixed sequence number 1000.
                    MktWatchreq_data.IntReqHeader.SeqNo = 1000;
                    // The length is the marshalled size of the whole structure, so it stays the
                    // same whatever strings are filled in below.
                    MktWatchreq_data.IntReqHeader.MsgLength = (short)Marshal.SizeOf(MktWatchreq_data);
                    MktWatchreq_data.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    MktWatchreq_data.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    // The header exchange id is padded to the width held in
                    // frmNetPosition_mnCOL_NET_BOOK_NO, while the body exchid below is padded to
                    // 4.
                    MktWatchreq_data.IntReqHeader.ExcgId = exch.PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();

                    if (inst == "EQUITY")
                    {
                        MktWatchreq_data.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_EQ_MKT_WATCH);
                        // When NSE or BSE derivatives are enabled but NSE itself is not, the
                        // equity request is sent with segment "D". In every other case it is sent
                        // with "E". For example, gblnBSEDrv true and gblnNSE false gives "D".
                        if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                        {
                            if (!clsVariables.gblnNSE)
                                MktWatchreq_data.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                            else
                                MktWatchreq_data.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                        }
                        else
                            MktWatchreq_data.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else
                    {
                        // Segments "C" and "F" use the option-chain transaction code, and every
                        // other mapped segment uses the futures code.
                        if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(inst))
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[inst] == "C" || clsBALCommon.gobjclsVariable.GetSegment[inst] == "F")
                                MktWatchreq_data.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_OPT_CHAIN_MKT_WATCH);
                            else
                                MktWatchreq_data.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_FU_MKT_WATCH);
                        }

                        // The segment is looked up with the upper-cased instrument name, whereas
                        // the check above uses inst as given. A missing upper-case key throws, and
                        // the catch below swallows it.
                        MktWatchreq_data.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();
                    }
                    // The body fields are right-padded to fixed widths (exchange 4, security 30,
                    // market type 5) so that each char array fills its fixed slot in the
                    // marshalled layout.
                    MktWatchreq_data.exchid = exch.PadRight(4).ToCharArray();
                    MktWatchreq_data.SecurityId = security.PadRight(30).ToCharArray();
                    MktWatchreq_data.MktType = mktTyp.PadRight(5).ToCharArray();

                    // Twiddle runs only after every field is set and before serialization, so it
                    // works on the final values that go on the wire.
                    MktWatchreq_data.Twiddle();

                    byte[] snd_data;

                    snd_data = clsBALCommon.RawSerialize(MktWatchreq_data);

                    clsMain.gobjFrmMdi.SendDataToOrs(snd_data);
                }
                catch (Exception ex)
                {
                    // Errors are only logged. The caller is not told, and the request is not
                    // retried.
                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BACKUP, ex);
                }
            }

            /// <summary>
            /// Same request flow as Start_MktWatch_Tcp, but for a two-leg spread. It always uses
            /// the spread transaction code, and security must hold both leg ids joined by a hyphen.
            /// </summary>
            public void Start_SpreadMktWatch_Tcp(string exch, string security, string mktTyp, string inst)
            {
                try
                {
                    InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ MktWatchreq_data = new InteractiveStructure.INT_MKT_WATCH_SPREAD_UPD_REQ();

                    MktWatchreq_data.IntReqHeader.SeqNo = 1000;
                    MktWatchreq_data.IntReqHeader.MsgLength = (short)Marshal.SizeOf(MktWatchreq_data);
                    MktWatchreq_data.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    MktWatchreq_data.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    MktWatchreq_data.IntReqHeader.ExcgId = exch.PadRight(frmNetPosition_mnCOL_NET_BOOK_NO).ToCharArray();

                    MktWatchreq_data.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_SPD_MKT_WATCH);

                    // The segment comes straight from GetSegment with the upper-cased instrument,
                    // with no equity special case.
                    MktWatchreq_data.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[inst.ToUpper()].PadRight(1).ToCharArray();

                    MktWatchreq_data.exchid = exch.PadRight(4).ToCharArray();

                    // "A-B" yields leg one "A" and leg two "B". A string with no hyphen has no
                    // second item, so the indexing throws and the request is logged instead of
                    // sent. Pieces after a second hyphen are ignored.
                    string[] items = security.Split(Convert.ToChar("-"));
                    MktWatchreq_data.SecurityId1 = items[0].PadRight(30).ToCharArray();
                    MktWatchreq_data.SecurityId2 = items[1].PadRight(30).ToCharArray();

                    MktWatchreq_data.Twiddle();

                    byte[] snd_data;

                    snd_data = clsBALCommon.RawSerialize(MktWatchreq_data);

                    clsMain.gobjFrmMdi.SendDataToOrs(snd_data);
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BACKUP, ex);
                }
            }

        /// <summary>
        /// Acts only in STREAMER or SERVER broadcast mode. It maps the instrument to its segment
        /// and drops secID from the streamer's spacebar collection first, then from its streamer
        /// collection.
        /// </summary>
        private void RemoveSpaceRequest(string exch, string security, string mktTyp, string inst, string secID)
        {
            string instType = string.Empty;
            try
            {
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.STREAMER || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.SERVER)
                {
                    // An instrument missing from GetSegment throws here, before either removal
                    // runs. The exception is logged with high criticality.
                    instType = clsBALCommon.gobjclsVariable.GetSegment[inst];
                    mobjStreamerBCastSocket.RemoveTokenFromSpacebarColl(exch, instType, secID);
                    mobjStreamerBCastSocket.RemoveTokenFromStreamerColl(exch, instType, secID);
                }
            }
            catch (Exception exp)
            { 
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACKUP, "frmNetPositions", "RemoveSpaceRequest",exp,
                                                        "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED,
                                                        "", clsConstantsEnums.EnumRequestType.SERVICEREQUEST);
            
            }

        }

        /// <summary>
        /// Delegate used to re-dispatch a response buffer onto the form's UI thread.
        /// </summary>
        delegate void PopulateNetPositionResp(Byte[] data);

        /// <summary>
        /// Handles a market-watch price response. It stores the rounded last traded price in both
        /// price dictionaries, calls RefreshM2MRealTime for that key, and writes the price into the
        /// LTP cell of each matching buy and sell spread row.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received(Byte[] data)
        {
            // Invoke blocks the socket thread until the UI thread has run the same handler. The
            // return stops the body from running a second time on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateNetPositionResp(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received), new object[] { data });
                return;
            }
            try
            {

                InteractiveStructure.INT_MKT_WATCH_UPD_RESP MwUpd = new InteractiveStructure.INT_MKT_WATCH_UPD_RESP();
                MwUpd = StructureFactory<InteractiveStructure.INT_MKT_WATCH_UPD_RESP>.GetStructure(data);
                MwUpd.twiddle();

                // Responses with a non-zero ErrorId are dropped without any logging or grid
                // change.
                if (MwUpd.IntRespHeader.ErrorId == 0)
                {
                    string exch = MwUpd.exchid.Trim();
                    string seg = MwUpd.IntRespHeader.Segment.ToString().Trim();
                    string security = MwUpd.SecurityId.Trim();
                    // Exchange "AB", segment "E" and security "123" give the key "ABE123". The
                    // same concatenation must be used wherever these dictionaries are read.
                    string key = exch + seg + security;

                    string OrderExch;
                    string OrderSecurity;
                    // Single quotes are doubled so a quote inside an id cannot end the DataTable
                    // filter literal early.
                    System.Data.DataRow[] dataRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + security.Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + exch.Replace("'", "''") + "'");
                    string instrumentName = string.Empty;
                    //retrieve name from segment.
                    if (dataRow.Length > 0)
                    {
                        instrumentName = dataRow[0]["INSTRUMENT_NAME"].ToString();
                    }
                    // The old entry is removed before the add further down, because Dictionary.Add
                    // throws on an existing key. A key that was never stored is only logged, and
                    // the new price is still added.
                    if (dictM2MLtpValuesNetPos.ContainsKey(key))
                    {
                        dictM2MLtpValuesNetPos.Remove(key);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACKUP, "frmNetPositions:mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", "Key string not found " + key);
                    }
                    ////Do LTP + Main App dictionary.
                    if (clsMain.gobjFrmMdi.dictLtpValues.ContainsKey(key))
                    {
                        // The main window's entry is removed the same way, so both dictionaries
                        // can be re-added together.
                        clsMain.gobjFrmMdi.dictLtpValues.Remove(key);
                    }
                    // Segments "E" and "D" keep 2 decimals and "F" keeps 4. A price of 101.23456
                    // is stored as 101.23 or 101.2346. For any other segment both entries stay
                    // removed after the steps above.
                    if ("E".Equals(seg) || "D".Equals(seg))
                    {
                        dictM2MLtpValuesNetPos.Add(key, Math.Round(MwUpd.LastTrdPrice, 2));
                        clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(MwUpd.LastTrdPrice, 2).ToString());
                    }
                    else if ("F".Equals(seg))
                    {

                        dictM2MLtpValuesNetPos.Add(key, Math.Round(MwUpd.LastTrdPrice, 4));
                        clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(MwUpd.LastTrdPrice, 4).ToString());
                    }
                    // Called only after both dictionaries hold the new price, so the refresh sees
                    // the updated value for this key.
                    RefreshM2MRealTime(key);
                   
                    #region "Buy Spread"
                    // Each buy spread row's exchange and security id are read from the grid and
                    // matched against the response. A cell whose Value is null throws, which ends
                    // the loop and leaves later rows unchanged.
                    if (fpBuySpread_Sheet1.Rows.Count > 0)
                    {
                        for (int i = 0; i < fpBuySpread_Sheet1.Rows.Count; i++)
                        {
                            OrderExch = fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            OrderSecurity = fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();
                            
                            // When the master has a row, the id is replaced with the master's
                            // stored value. Otherwise the grid value is compared as it is.
                            dataRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + OrderSecurity.Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + OrderExch.Replace("'", "''") + "'");
                            if (dataRow.Length > 0)
                            {
                                OrderSecurity = dataRow[0]["SEM_SMST_SECURITY_ID"].ToString();
                            }
                            // Rows match on security id and exchange.
                            if (OrderSecurity == security && OrderExch.Trim() == exch)
                            {
                                // The text comes from the main window's dictionary, so it uses the
                                // same rounding as the stored price.
                                fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
                            }
                        }
                    }
                    #endregion
                    #region "Sell Spread"
                    // Each sell spread row is checked the same way as the buy rows, reading the
                    // same column names from the sell grid.
                    if (fpSellSpread_Sheet1.Rows.Count > 0)
                    {
                        for (int i = 0; i < fpSellSpread_Sheet1.Rows.Count; i++)
                        {
                            OrderExch = fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            OrderSecurity = fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();

                            
                            dataRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + OrderSecurity.Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + OrderExch.Replace("'", "''") + "'");
                            if (dataRow.Length > 0)
                            {
                                OrderSecurity = dataRow[0]["SEM_SMST_SECURITY_ID"].ToString();
                            }
                            // Same matching rule as the buy grid: security id and exchange, with
                            // the master lookup falling back to the grid value.
                            if (OrderSecurity == security && OrderExch.Trim() == exch)
                            {
                                // The LTP cell text is replaced with the main window's stored
                                // string for this key.
                                fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
                            }

                        }
                    }
                    #endregion        
       
                }
            }
            catch (Exception exp)
            {
                // Any exception from parsing, lookup or grid access lands here. This includes a
                // missing dictionary key when a row matches a segment other than E, D or F. Grid
                // rows processed before the exception keep their new value.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACKUP, "frmNetPositions", "mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received", exp,
                                                            "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED,
                                                            "", clsConstantsEnums.EnumRequestType.SERVICEREQUEST);
            }

        }

        /// <summary>
        /// New Version
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW(Byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateNetPositionResp(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW), new object[] { data });
                return;
            }
            try
            {

                // Runs the same steps as the handler above, but parses the response as
                // INT_MKT_WATCH_UPD_RESP_NEW. Keys, rounding and grid matching must stay the same
                // in both handlers, because they share the dictionaries.
                InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW MwUpd = new InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW();
                MwUpd = StructureFactory<InteractiveStructure.INT_MKT_WATCH_UPD_RESP_NEW>.GetStructure(data);
                MwUpd.twiddle();

                // A non-zero ErrorId skips all updates without logging.
                if (MwUpd.IntRespHeader.ErrorId == 0)
                {
                    string exch = MwUpd.exchid.Trim();
                    string seg = MwUpd.IntRespHeader.Segment.ToString().Trim();
                    string security = MwUpd.SecurityId.Trim();
                    // The key has the same exchange + segment + security form as in the other
                    // handler, so both handlers overwrite the same entries.
                    string key = exch + seg + security;

                    string OrderExch;
                    string OrderSecurity;
                    // The quote doubling serves the same purpose as in the other handler: it keeps
                    // ids containing a quote from breaking the filter.
                    System.Data.DataRow[] dataRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + security.Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + exch.Replace("'", "''") + "'");
                    string instrumentName = string.Empty;
                    //retrieve name from segment.
                    if (dataRow.Length > 0)
                    {
                        instrumentName = dataRow[0]["INSTRUMENT_NAME"].ToString();
                    }
                    // Remove-then-add keeps Dictionary.Add from throwing when a price for this key
                    // already exists.
                    if (dictM2MLtpValuesNetPos.ContainsKey(key))
                    {
                        dictM2MLtpValuesNetPos.Remove(key);
                    }
                    else
                    {
                        // The log text names this handler, so the two response paths can be told
                        // apart in the backup log.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACKUP, "frmNetPositions:mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW", "Key string not found " + key);
                    }
                    ////Do LTP + Main App dictionary.
                    if (clsMain.gobjFrmMdi.dictLtpValues.ContainsKey(key))
                    {
                        clsMain.gobjFrmMdi.dictLtpValues.Remove(key);
                    }
                    // E and D keep 2 decimals, F keeps 4, and any other segment is left with no
                    // entry in either dictionary.
                    if ("E".Equals(seg) || "D".Equals(seg))
                    {
                        dictM2MLtpValuesNetPos.Add(key, Math.Round(MwUpd.LastTrdPrice, 2));
                        clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(MwUpd.LastTrdPrice, 2).ToString());
                    }
                    else if ("F".Equals(seg))
                    {

                        dictM2MLtpValuesNetPos.Add(key, Math.Round(MwUpd.LastTrdPrice, 4));
                        clsMain.gobjFrmMdi.dictLtpValues.Add(key, Math.Round(MwUpd.LastTrdPrice, 4).ToString());
                    }
                    // The refresh runs only after both dictionaries are updated.
                    RefreshM2MRealTime(key);

                    #region "Buy Spread"
                    // Buy spread rows are matched on exchange and security id, as in the other
                    // handler.
                    if (fpBuySpread_Sheet1.Rows.Count > 0)
                    {
                        for (int i = 0; i < fpBuySpread_Sheet1.Rows.Count; i++)
                        {
                            OrderExch = fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            OrderSecurity = fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();

                            dataRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + OrderSecurity.Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + OrderExch.Replace("'", "''") + "'");
                            if (dataRow.Length > 0)
                            {
                                OrderSecurity = dataRow[0]["SEM_SMST_SECURITY_ID"].ToString();
                            }
                            // Same matching rule: security id and exchange, and the grid value
                            // is kept when the master has no row.
                            if (OrderSecurity == security && OrderExch.Trim() == exch)
                            {
                                fpBuySpread_Sheet1.Cells[i, fpBuySpread_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
                            }
                        }
                    }
                    #endregion
                    #region "Sell Spread"
                    // Sell spread rows use the same matching. A row matches only when the
                    // master-resolved id and the trimmed exchange equal the response values.
                    if (fpSellSpread_Sheet1.Rows.Count > 0)
                    {
                        for (int i = 0; i < fpSellSpread_Sheet1.Rows.Count; i++)
                        {
                            OrderExch = fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["ORD_EXCH_ID"].Index].Value.ToString();
                            OrderSecurity = fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["ORD_SEM_SMST_SECURITY_ID"].Index].Value.ToString();


                            dataRow = clsVariables.gdtSEMMaster.Select("SEM_SMST_SECURITY_ID = '" + OrderSecurity.Replace("'", "''") + "' AND SEM_EXM_EXCH_ID = '" + OrderExch.Replace("'", "''") + "'");
                            if (dataRow.Length > 0)
                            {
                                OrderSecurity = dataRow[0]["SEM_SMST_SECURITY_ID"].ToString();
                            }
                            // Only the exchange side is trimmed before comparing.
                            if (OrderSecurity == security && OrderExch.Trim() == exch)
                            {
                                // The cell shows the string stored in the main window's
                                // dictionary.
                                fpSellSpread_Sheet1.Cells[i, fpSellSpread_Sheet1.Columns["LTP"].Index].Text = clsMain.gobjFrmMdi.dictLtpValues[key].ToString();
                            }

                        }
                    }
                    #endregion        

                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACKUP, "frmNetPositions", "mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW", exp,
                                                            "", clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED,
                                                            "", clsConstantsEnums.EnumRequestType.SERVICEREQUEST);
            }

        }
        /// <summary>
        /// Exports the buy pending, sell pending and net position grids as sheets of one workbook
        /// file. It shows a save dialog first and writes the file on a background task.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
            {
                // Declared outside the try so the export task can capture it.
                FarPoint.Win.Spread.FpSpread DummySpread;
                try
                {
                    // The button stays disabled until the export task has finished, so a second
                    // click cannot start a parallel export.
                    btnExport.Enabled = false;
                    #region Setting OrderBook File Name
                    string mstrFileName = "";
                    SaveFileDialog objSaveDlg = new SaveFileDialog();
                    // The suggested name is the month abbreviation plus day under the current
                    // culture, for example "NetPositions_Mar05".
                    objSaveDlg.FileName = "NetPositions_" + DateTime.Now.ToString("MMMdd");
                    DialogResult objDlgRes = objSaveDlg.ShowDialog();
                    if (objDlgRes == DialogResult.OK)
                    {
                        mstrFileName = objSaveDlg.FileName;
                    }
                    else
                    {
                        // When the dialog is cancelled, the button is re-enabled here, because the
                        // continuation that normally does it is never scheduled.
                        btnExport.Enabled = true;
                        return;
                    }
                    // The export works on clones, so later grid updates on the UI thread do not
                    // change the sheets while the background task writes them.
                    SheetView BuyPending = fpBuySpread_Sheet1.Clone ();
                    SheetView SellPending = fpSellSpread_Sheet1.Clone();
                    SheetView NetPositions = fpNetPosition_Sheet1 .Clone ();

                    BuyPending.SheetName = "BuyPending";
                    SellPending.SheetName = "SellPending";
                    NetPositions.SheetName = "NetPositions";

                    
                    DummySpread = new FarPoint.Win.Spread.FpSpread();
                    // Grids with no rows are left out. If all three are empty, the exported spread
                    // has no sheets.
                    if (fpBuySpread_Sheet1.Rows.Count!=0)
                    {
                        DummySpread.Sheets.Add(BuyPending);

                    }
                    if (fpSellSpread_Sheet1.Rows.Count != 0)
                    {
                        DummySpread.Sheets.Add(SellPending);
                    }
                    
                    if (fpNetPosition_Sheet1.Rows.Count != 0)
                    {
                        DummySpread.Sheets.Add(NetPositions);
                    }

                    #endregion
                    // The file is written off the UI thread. The continuation runs on the UI
                    // synchronization context and re-enables the button whether the export
                    // succeeded or failed.
                    Task tskExportData = Task.Run(() =>
                    {
                        // ".xls" is appended to whatever name the dialog returned.
                        clsFunctions.ExportData(DummySpread, mstrFileName + ".xls");
                    }).ContinueWith(t => { btnExport.Enabled = true; }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                catch (Exception exp)
                {
                    // Only exceptions thrown before the task starts are caught here. Errors inside
                    // the export task do not reach this handler.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BACKUP,
                                                            "frmNetPositions", "btnExport_Click", exp,
                                                            "", clsConstantsEnums.EnumCriticality.HIGH,
                                                            clsConstantsEnums.EnumRespOutputColor.RED,
                                                            "", clsConstantsEnums.EnumRequestType.SERVICEREQUEST);
                }
            }
    }
}

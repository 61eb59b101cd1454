/*
 * Builds fixed-width binary requests for the order routing server, decides when the open-positions
 * grid should auto-refresh, and caches last traded prices from incoming replies. Both senders fill
 * an INT_OPEN_POSITION_REQ, call Twiddle, serialize it and pass the bytes to the MDI parent; the
 * previous-positions request takes its values from the active grid row, while the e-margin request
 * mixes row values with the filter controls. UpdateSelForm only raises isAutoRefreshOn when a
 * notification matches the form's filters, and tmrAutoRefresh_Tick consumes that flag, so several
 * notifications between ticks lead to a single btnView click. LTP replies are moved onto the UI
 * thread, filtered by sequence number, counted in noOfResreceivedInOpenPosition, and written into
 * dictLtpValuesOpenPos.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Padding = System.Windows.Forms.Padding;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Font = System.Drawing.Font;

namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        #region sendRequest
        /// <summary>
        ///    sen's the request to get previous position records
        /// </summary>
        private void SendRequestForPrevPositionsRecords()
        {
            string strSymbol = string.Empty;
            string strProduct = string.Empty;
            string strExpiryDate = string.Empty;
            double dblstrikePrice;
            string strOptionType = string.Empty;
            string strInstName = string.Empty;
            try
            {
                strExpiryDate = dtpExpiryDate.Value.ToString("dd MMM yyyy").ToUpper();


                // Symbol, expiry, strike, option type, instrument and product are all read from
                // whichever grid row is active, so the request describes that one row.
                strSymbol = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, (int)enumOpenPosition.Symbol].Text.Trim();
                strExpiryDate = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, (int)enumOpenPosition.ExpiryDate].Text.Trim();
                // The grid text is parsed with Convert.ToDateTime and reformatted as upper-case
                // "dd MMM yyyy", which is always 11 characters and matches the PadRight(11) of
                // ExpiryDate below; text that cannot be parsed throws, lands in the catch, and
                // nothing is sent.
                strExpiryDate = Convert.ToDateTime(strExpiryDate).ToString("dd MMM yyyy").ToUpper();
                dblstrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, (int)enumOpenPosition.StrikePrice].Text.Trim());
                strOptionType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, (int)enumOpenPosition.OptType].Text.Trim();
                strInstName = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, (int)enumOpenPosition.Instrument].Text.Trim();
                // A zero strike is not sent as zero: the request carries -0.01 together with
                // option type "XX", replacing whatever option type text the row held.
                if (dblstrikePrice == 0)
                {
                    dblstrikePrice = -0.01;
                    strOptionType = "XX";
                }

                strProduct = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, (int)enumOpenPosition.Product].Text.Trim();
                // Any product text other than empty or "ALL" is swapped for its value from
                // ProductValues through the out parameter; "ALL" is sent as "%", the same marker
                // used for the instrument further down.
                if ((strProduct != string.Empty) && (strProduct != null) && strProduct != "ALL")
                {
                    clsConstantsEnums.ProductValues.TryGetValue(strProduct, out strProduct);
                }
                if (strProduct == "ALL")
                    strProduct = "%";
                INT_OPEN_POSITION_REQ OpenPositions = new INT_OPEN_POSITION_REQ();


                byte[] dataToSend;


                // A byte array of the structure's marshalled size is handed to StructureFactory to
                // get the starting structure; the same variable is reused later for the serialized
                // bytes.
                dataToSend = new byte[Marshal.SizeOf(OpenPositions)];

                OpenPositions = StructureFactory<INT_OPEN_POSITION_REQ>.GetStructure(dataToSend);
                // Instruments known as futures or options get a segment, an exchange and
                // transaction code -5564, "EQUITY" gets segment "E" and code -6684, and any other
                // name leaves segment, exchange and code as the factory produced them.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(strInstName)
                    || clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(strInstName))
                {
                    // Segment "F" takes its exchange from the Cdx flags, every other segment is
                    // sent as "D" with the Drv flags; NSE is checked first, and if neither flag is
                    // set ExcgId stays unassigned.
                    if (clsBALCommon.gobjclsVariable.GetSegment[strInstName.ToUpper()] == "F")
                    {
                        OpenPositions.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                        if (clsVariables.gblnNSECdx)
                            OpenPositions.exchange = OpenPositions.IntReqHeader.ExcgId = ("NSE").PadRight(6).ToCharArray();
                        else if (clsVariables.gblnBSECdx)
                            OpenPositions.exchange = OpenPositions.IntReqHeader.ExcgId = ("BSE").PadRight(6).ToCharArray();
                    }
                    else
                    {
                        OpenPositions.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                        if (clsVariables.gblnNSEDrv)
                            OpenPositions.exchange = OpenPositions.IntReqHeader.ExcgId = ("NSE").PadRight(6).ToCharArray();
                        else if (clsVariables.gblnBSEDrv)
                            OpenPositions.exchange = OpenPositions.IntReqHeader.ExcgId = ("BSE").PadRight(6).ToCharArray();
                    }

                    OpenPositions.IntReqHeader.InternalTransCode = -5564;
                }
                else if (strInstName.Equals("EQUITY"))
                {
                    OpenPositions.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                    OpenPositions.IntReqHeader.InternalTransCode = -6684;
                }
                OpenPositions.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // MsgLength is the marshalled size of the whole structure, header included, cast
                // to short.
                OpenPositions.IntReqHeader.MsgLength = (short)Marshal.SizeOf(OpenPositions);
                OpenPositions.IntReqHeader.UserTypeOrLogInfoType
                    = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The instrument field follows the combo box rather than the row: "ALL" in the
                // combo sends "%" even though segment and code above were chosen from the row's
                // instrument.
                if (cboInst.Text == "ALL")
                {
                    OpenPositions.Instrument = "%".PadRight(6).ToCharArray();
                }
                else
                {
                    OpenPositions.Instrument = strInstName.PadRight(6).ToCharArray();
                }
                // Each text field is right-padded to its fixed width (symbol 12, expiry 11, option
                // type 2, client 12, product 1); PadRight never shortens, so longer text keeps its
                // full length.
                OpenPositions.Symbol = strSymbol.PadRight(12).ToCharArray();
                OpenPositions.ExpiryDate = strExpiryDate.PadRight(11).ToCharArray();
                OpenPositions.strikeprice = dblstrikePrice;
                OpenPositions.OptionType = strOptionType.PadRight(2).ToCharArray();
                OpenPositions.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                OpenPositions.ProductID = strProduct.PadRight(1).ToCharArray();
                // Trim and PadRight(1) leave "Prev" unchanged, so OrderType is given all four
                // characters.
                OpenPositions.OrderType = "Prev".Trim().PadRight(1).ToCharArray();
                OpenPositions.ClientSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType(string.Empty);
                // Twiddle runs after every field is set and just before RawSerialize, the same
                // order used in the e-margin request; on the receive side it runs right after the
                // bytes are turned into a structure.
                OpenPositions.Twiddle();
                dataToSend = clsBALCommon.RawSerialize(OpenPositions);
                // The list is replaced by an empty one before the request goes out, so entries
                // left from an earlier request are gone before any reply to this one can arrive.
                lstDrvCommPosition =
                    new List<INT_DRV_CUMM_POSITION_RESP>();
                clsMain.gobjFrmMdi.SendDataToOrs(dataToSend);
            }
            catch (Exception ex)
            {
                // Any exception before SendDataToOrs is logged and the request is simply not sent.
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR,
                    "frmOpenPositions", "SendRequestForPrevPositionsRecords", ex);
            }

        }
        #endregion
        #region OtherEvents
        /// <summary>
        ///     this is done to clear previous details of ORS details
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSecurityId_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the security box disables the details button, closes the
                // previous-details window held by the MDI parent and clears that reference so a
                // new one can be created.
                this.btnEmarginDetails.Enabled = false;
                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails = null;
                }
            }
            catch (Exception ex) { clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmOpenPositions", "txtSecurityId_Leave", ex); }
        }
        /// <summary>
        /// Runs on every change of the strike text, disabling the details button and closing and
        /// disposing the previous-details window if one is open.
        /// </summary>
        private void txtStrikePrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.btnEmarginDetails.Enabled = false;

                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                }
            }
            catch (Exception ex) { clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmOpenPositions", "txtStrikePrice_TextChanged", ex); }
        }
        /// <summary>
        ///     this is an event on button 'Open Position details clicked'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEmarginDetails_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnEmarginDetails.Enabled = false;

                INT_OPEN_POSITION_REQ EmarginDetails = new INT_OPEN_POSITION_REQ();

                byte[] dataToSend = null;

                // ExcgId is set only when the combo instrument maps to segment "E", choosing NSE
                // before BSE; the header segment and transaction code -6949 are set in every case.
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(cboInst.Text.Trim().ToUpper()))
                {
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "E")
                    {
                        if (clsVariables.gblnNSE)
                            EmarginDetails.IntReqHeader.ExcgId = ("NSE").PadRight(6).ToCharArray();
                        else if (clsVariables.gblnBSE)
                            EmarginDetails.IntReqHeader.ExcgId = ("BSE").PadRight(6).ToCharArray();
                    }
                }

                EmarginDetails.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                EmarginDetails.IntReqHeader.InternalTransCode = -6949;
                EmarginDetails.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                EmarginDetails.IntReqHeader.MsgLength = (short)Marshal.SizeOf(EmarginDetails);
                EmarginDetails.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Exchange and symbol use the active row's Value rather than its Text, so an empty
                // cell makes ToString throw and the request is logged instead of sent.
                EmarginDetails.exchange = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRow.Index, (int)enumOpenPosition.Exchange].Value.ToString().PadRight(6).ToCharArray(); ;
                EmarginDetails.Instrument = cboInst.Text.Trim().PadRight(6).ToCharArray();
                EmarginDetails.Symbol = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRow.Index, (int)enumOpenPosition.Symbol].Value.ToString().PadRight(12).ToCharArray();
                // Expiry is sent as eleven spaces.
                EmarginDetails.ExpiryDate = "".PadRight(11).ToCharArray();
                // When the strike text is not a number, TryParse writes 0 into strikeprice.
                double.TryParse(txtStrikePrice.Text.Trim(), out EmarginDetails.strikeprice);
                EmarginDetails.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                // ProductID is the enum member name, "E".
                EmarginDetails.ProductID = enumProduct.E.ToString().PadRight(1).ToCharArray();
                EmarginDetails.OrderType = cboCheck.Text.Trim().PadRight(1).ToCharArray();
                EmarginDetails.ClientSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType(string.Empty);
                EmarginDetails.Twiddle();
                dataToSend = clsBALCommon.RawSerialize(EmarginDetails);
                clsMain.gobjFrmMdi.SendDataToOrs(dataToSend);

            }
            catch (Exception ex) { clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmOpenPositions", "btnEmarginDetails_click", ex); }
        }
        public void EnableDisableTimer()
        {
            try
            {
                // Only the value 1 runs the timer; any other value stops it, and Start and Enabled
                // set the same state on a WinForms timer.
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    tmrAutoRefresh.Enabled = true;
                    tmrAutoRefresh.Start();
                }
                else
                {
                    tmrAutoRefresh.Enabled = false;
                    tmrAutoRefresh.Stop();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmPendingOrder",
                       "EnableDisableTimer", ex);
            }
        }
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens on a tick unless UpdateSelForm raised the flag; one simulated
                // View click then covers every matching notification since the last tick, and the
                // flag is cleared afterwards.
                if (isAutoRefreshOn)
                {
                    btnView.PerformClick();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                    isAutoRefreshOn = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmPendingOrder_tmrAutoRefresh_Tick", "", ex);
            }
        }
        #endregion
        #region Update
        public void UpdateSelForm(clsConstantsEnums.AutoRefreshParameters autoRefresh)
        {
            try
            {
                // Calls from other threads re-enter this method synchronously on the UI thread
                // through the UpdateSelOrders delegate and return, so the checks below only run on
                // the UI thread.
                if (InvokeRequired)
                {
                    this.Invoke((UpdateSelOrders)UpdateSelForm, autoRefresh);
                    return;
                }
                string strSecurityId = txtSecurityId.Text.Trim();
                string strInstrument = cboInst.Text.Trim();
                // For non-equity instruments, typed security text is replaced by the
                // SEM_SMST_SECURITY_ID of the first row GetSecurityID returns for exchange "NSE"
                // and the form's instrument, expiry, strike and option type; an empty result makes
                // drFo[0] throw, so the flag stays unset.
                if (!("EQUITY".Equals(strInstrument)))
                {
                    if (!String.IsNullOrEmpty(strSecurityId))
                    {
                        DataRow[] drFo = clsBALCommon.gobjclsFunction.GetSecurityID("NSE",strInstrument, strSecurityId
                        , (this.dtpExpiryDate).Text,
                    clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text), cboOptType.Text.Trim());


                        strSecurityId = Convert.ToString(drFo[0]["SEM_SMST_SECURITY_ID"]);


                    }
                }

                // Every test must pass: setting 1, product I, M or E, a matching client (an empty
                // or null notification client matches any form), a matching security (an empty
                // form id or null notification id matches any), and a matching exchange unless the
                // combo shows "ALL".
                if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1)
                {
                    if ("I".Equals(autoRefresh.ProductType) || "M".Equals(autoRefresh.ProductType) || "E".Equals(autoRefresh.ProductType))
                    {
                        if (txtClientId.Text.Equals(autoRefresh.Client) || string.Empty.Equals(autoRefresh.Client) || autoRefresh.Client == null)
                        {
                            if ((strSecurityId.Equals(autoRefresh.SecurityId)) || string.Empty.Equals(strSecurityId) || autoRefresh.SecurityId == null)
                            {
                                if (Convert.ToString(cboExchId.SelectedItem).Equals(autoRefresh.Exch) || Convert.ToString(cboExchId.SelectedItem).Equals("ALL"))
                                {
                                    // Equity notifications refresh only an EQUITY form; others
                                    // need the form instrument's segment to equal the
                                    // notification's and the instrument to be flagged true in the
                                    // futures or options collection.
                                    if (autoRefresh.Segment.Equals("E"))
                                    {
                                        if (("EQUITY").Equals(Convert.ToString(strInstrument)))
                                        {
                                            isAutoRefreshOn = true;

                                        }
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[strInstrument].Equals(autoRefresh.Segment))
                                    {
                                        if ((clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(strInstrument)
                                            && clsBALCommon.gobjclsVariable.coll_FUTURES[strInstrument])
                                            || (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(strInstrument)
                                           && clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrument]))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmpendingorders:UpdateForm",
                   "", ex);
            }
        }
        #endregion
        /// <summary>
        /// get ltp values for Cacl Open Position
        /// </summary>
        /// <param name="data"></param>
        void mobjMatrixSock_TC_INT_LTP_OpenPOSITION_RESP(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {

                    // A reply arriving after the form is disposed is dropped, since Invoke on a
                    // disposed control throws.
                    if (this != null && this.IsDisposed)
                    {

                        return;
                    }

                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_LTP_OpenPOSITION_RESP), new object[] {
                            data });



                    return;

                }

                MULTI_SEC_LTP_RESP ltpResp = new MULTI_SEC_LTP_RESP();
                ltpResp = StructureFactory<MULTI_SEC_LTP_RESP>
                                .GetStructure(data);
                ltpResp.Twiddle();
                // Only replies with sequence number 1001 are handled; any other LTP reply is
                // ignored before the counter is raised.
                if (ltpResp.IntRespHeader.SeqNo != 1001)
                    return;

                noOfResreceivedInOpenPosition++;


                CalculateOpenPosition(ltpResp);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmOpenPositions", "frmOrderEntry_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", ex);
            }
        }
        /// <summary>
        /// Stores each record's last traded price in dictLtpValuesOpenPos under exchange, segment
        /// and security id, replacing any earlier price for the same key.
        /// </summary>
        public void CalculateOpenPosition(MULTI_SEC_LTP_RESP ltpResp)
        {
            try
            {
                string[] securityID = new string[ltpResp.NoOfRecords];
                string[] marketType = new string[ltpResp.NoOfRecords];
                string excg_id = clsBALCommon.gobjclsFunction.getString(ltpResp.IntRespHeader.ExcgId);
                string segment = ltpResp.IntRespHeader.Segment.ToString();

                for (int rec = 0; rec < ltpResp.NoOfRecords; rec++)
                {
                    securityID[rec] = clsBALCommon.gobjclsFunction.getString(ltpResp.SecResponseInfo[rec].SecurityId);
                    marketType[rec] = clsBALCommon.gobjclsFunction.getString(ltpResp.SecResponseInfo[rec].MktType);
                    // Each part is trimmed before joining, e.g. exchange "NSE   ", segment "D" and
                    // security "500  " give the key "NSED500".
                    string key = excg_id.Trim() + segment.Trim() + securityID[rec].Trim();

                    // Remove then Add replaces an existing price, so a key repeated within one
                    // reply or across replies ends up holding the latest price received.
                    if (!dictLtpValuesOpenPos.ContainsKey(key))
                    {
                        dictLtpValuesOpenPos.Add(key, ltpResp.SecResponseInfo[rec].LastTradedPrice);
                    }
                    else
                    {
                        dictLtpValuesOpenPos.Remove(key);
                        dictLtpValuesOpenPos.Add(key, ltpResp.SecResponseInfo[rec].LastTradedPrice);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR)clsConstantsEnums.EnumRequestType.ERROR, "frmOpenPositions", "CalculateM2MnetPosition", ex);
            }
        }
    }
}

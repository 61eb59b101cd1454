/*
 * Backs the open-positions grid. The "square off at order" button checks the selected row and
 * works out an exchange before opening cover order entry, and a selection change in the grid turns
 * the convert, square-off and e-margin buttons on or off. Four broadcast handlers match incoming
 * tokens to SecList keys, store each last traded price in dictLtpValuesOpenPos and call
 * RefreshPLRealTime for the matched position. Tokens are subscribed or unsubscribed through the
 * streamer or the direct broadcast layer. All these methods share the grid's column layout (1
 * exchange, 2 security, 3 product, 4 instrument, dbNetQty net quantity), and each one logs its
 * exceptions instead of raising them.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Data.OleDb;
#endregion Using Directives

#pragma warning disable 612,618
namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Displays Present Open Positions of a trader
    /// </summary>
    public partial class frmOpenPositions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Checks the active grid row and passes an exchange to OpenCoverOrderEntry. Each failed
        /// check either shows a message box or writes to lblErrormsg, then returns early.
        /// </summary>
        private void btnSqrOffATOrder_Click(object sender, EventArgs e)
        {
            try
            {
                //Check for remote order entry
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    // For the speedex operator user type, a gstrBuySell value of "Y" blocks the
                    // square off with a warning box before any grid cell is read.
                    if (clsVariables.gstrBuySell == "Y")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Square Off", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Column 4 holds the instrument type. An empty cell marks a row with no position.
                string deriv = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                
                if (deriv == "" || deriv == null)
                {
                    lblErrormsg.Text = "Blank row selected";
                    return;
                }

                // Column 1 holds the exchange. The value "ALL" is replaced further down by an
                // exchange worked out from the security checks.
                string exch = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 1].Text.Trim();

                if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) <= 0
                   && Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) >= 0
                   && Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) == 0)
                {
                    lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                    return;
                }

                if ("ALL".Equals(exch))
                {
                    bool invldNSECM = false;
                    bool invldBSECM = false;
                    bool invldNSEDrv = false;
                    bool invldBSEDrv = false;
                    string reqBuffNSE = String.Empty;
                    // Equity rows are checked with the equity validator. Every other instrument
                    // type goes through the derivative validator.
                    if ("EQUITY".Equals(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Value.ToString()))
                    {
                        // The security id in column 2 is checked against NSE and then BSE. The
                        // same reqBuffNSE variable receives both outputs, so only the BSE call's
                        // buffer is kept.
                        clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), "NSE", 0, string.Empty, out invldNSECM, out reqBuffNSE);
                        clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), "BSE", 0, string.Empty, out invldBSECM, out reqBuffNSE);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString() + " NSE Validity : " + invldNSECM);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString() + " BSE Validity : " + invldBSECM);
                        // Both flags true gives the user's default exchange, NSE only gives "NSE",
                        // BSE only gives "BSE", and neither gives an empty string. For example,
                        // true/false becomes "NSE".
                        exch = invldNSECM && invldBSECM ? clsBALCommon.gobjclsVariable.UserExchange : invldNSECM ? "NSE" : invldBSECM ? "BSE" : string.Empty;
                    }
                    else
                    {
                        // Passes column 2 twice, then columns 4, 5 and 7, and column 6 as a
                        // double, with a blank cell turned into 0. If any of these cells has a
                        // null Value, ToString throws and the catch logs it.
                        clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), "NSE", fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Value.ToString(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Value.ToString(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Value.ToString(), String.IsNullOrEmpty(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString().Trim()) ? 0 : Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString()), out invldNSEDrv, out reqBuffNSE);
                        clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), "BSE", fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Value.ToString(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Value.ToString(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Value.ToString(), String.IsNullOrEmpty(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString().Trim()) ? 0 : Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString()), out invldBSEDrv, out reqBuffNSE);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString() + " NSEDrv Validity : " + invldNSEDrv);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString() + " BSEDrv Validity : " + invldBSEDrv);
                        // Maps the derivative flags to an exchange with the same rule as the
                        // equity branch.
                        exch = invldNSEDrv && invldBSEDrv ? clsBALCommon.gobjclsVariable.UserExchange : invldNSEDrv ? "NSE" : invldBSEDrv ? "BSE" : string.Empty;
                    }
                }

                // Reads column 4 again after the exchange has been resolved. A blank value stops
                // the order entry here as well.
                deriv = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();

                if (deriv == "" || deriv == null)
                {
                    lblErrormsg.Text = "Blank row selected";
                    return;
                }

                // The zero-quantity check is repeated, this time only for EQUITY rows.
                if ("EQUITY".Equals(deriv) && Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) <= 0
                    && Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) >= 0
                    && Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, dbNetQty].Text) == 0)
                {
                    lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                    return;
                }

                // exch here is the column 1 text, the exchange resolved above, or an empty string
                // when the security checks flagged neither exchange.
                OpenCoverOrderEntry(exch);
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error or a null cell, ends up only in the ORDER
                // log. The user sees no message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "btnSqrOffATOrder_Click", ex);
            }
        }

        /// <summary>
        /// The both argument picks the mode. With disableBoth, both convert buttons are set to
        /// enableDisable. With enableOne, instrument and product decide which single button is on
        /// and enableDisable is ignored. Any other value changes nothing.
        /// </summary>
        private void EnableDisableConvert(bool enableDisable, string both, string instrument, string product)
        {
            try
            {
                if (disableBoth.Equals(both))
                {
                    btnConvert.Enabled = enableDisable;
                    btnConvertPrevPositions.Enabled = enableDisable;
                }
                else if (enableOne.Equals(both))
                {
                    // The && binds tighter than ||, so a COVER product turns on btnConvert for any
                    // instrument. E-MARGIN does so only for EQUITY.
                    if ("EQUITY".Equals(instrument) && "E-MARGIN".Equals(product) || "COVER".Equals(product))
                    {
                        btnConvert.Enabled = true;
                        btnConvertPrevPositions.Enabled = false;
                    }
                    else if ((clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_FUTURES[instrument]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument]))
                    {
                        // A futures or options instrument counts only when its entry in
                        // coll_FUTURES or coll_OPTIONS exists and is true. For those, COVER goes
                        // to btnConvert and every other product goes to btnConvertPrevPositions.
                        if ("COVER".Equals(product))
                        {
                            btnConvert.Enabled = true;
                            btnConvertPrevPositions.Enabled = false;
                        }
                        else
                        {
                            btnConvert.Enabled = false;
                            btnConvertPrevPositions.Enabled = true;
                        }
                    }
                    else
                    {
                        // An instrument found in neither collection, or found only with a false
                        // entry, leaves both convert buttons off.
                        btnConvert.Enabled = false;
                        btnConvertPrevPositions.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "EnableDisableConvert", ex);
            }
        }

        /// <summary>
        /// Runs each time the grid selection moves. It resets the error label and sets the button
        /// states from the newly selected row's net quantity, product, instrument and date.
        /// </summary>
        private void fpOpenPosition_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            double netQuantity = 0;

            try
            {
                lblErrormsg.Text = string.Empty;

                // An empty net quantity cell leaves netQuantity at 0, and zero turns both convert
                // buttons off.
                if (Convert.ToString(fpOpenPosition_Sheet1.Cells[e.Range.Row, dbNetQty].Value) != "")
                {
                    netQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpOpenPosition_Sheet1.Cells[e.Range.Row, dbNetQty].Value));
                }

                // Disable convert boyh button if net quantity is zero
                if (netQuantity == 0)
                {
                    EnableDisableConvert(false, disableBoth, fpOpenPosition_Sheet1.Cells[e.Range.Row, 4].Text.Trim(), fpOpenPosition_Sheet1.Cells[e.Range.Row, 3].Text.Trim());
                }
                else
                {
                    // Any non-zero quantity, long or short, lets EnableDisableConvert pick one
                    // convert button from the instrument (column 4) and product (column 3).
                    EnableDisableConvert(true, enableOne, fpOpenPosition_Sheet1.Cells[e.Range.Row, 4].Text.Trim(), fpOpenPosition_Sheet1.Cells[e.Range.Row, 3].Text.Trim());
                }

                // Square off is enabled for every selected row. The row itself is checked only
                // when the button is clicked.
                btnSquareOff.Enabled = true;

                // Only the exact text "COVER" in column 3 turns off the square-off-at-order
                // button.
                if (fpOpenPosition_Sheet1.Cells[e.Range.Row, 3].Text != "COVER")
                {
                    btnSqrOffATOrder.Enabled = true;
                }
                else
                {
                    btnSqrOffATOrder.Enabled = false;
                }
                
                if (fpOpenPosition_Sheet1.Cells[e.Range.Row, 2].Value != null)
                {
                    // E-margin details turn on only for an E-MARGIN row whose column 0 date is
                    // earlier than the current CM date. A date that cannot be parsed throws, and
                    // the catch leaves the buttons as already set.
                    if (fpOpenPosition_Sheet1.Cells[e.Range.Row, 3].Value.ToString()== "E-MARGIN" && DateTime.Compare(Convert.ToDateTime(fpOpenPosition_Sheet1.Cells[e.Range.Row, 0].Value.ToString()), Convert.ToDateTime(clsBALCommon.gobjclsLogin.CurrentCmDate)) < 0)
                    {
                        btnEmarginDetails.Enabled = true;
                    }
                    else
                    {
                        btnEmarginDetails.Enabled = false;
                    }
                }
                else
                {
                    btnEmarginDetails.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "fpOpenPosition_SelectionChanged", ex);
            }
        }

        /// <summary>
        /// Each record in the MBP broadcast is matched to a master row through its token. When the
        /// built key is in SecList, its latest traded price is stored and the position's P&amp;L is
        /// refreshed.
        /// </summary>
        private void mobjBroadcastSocketLayer_OnMBPBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {
                string Key = null;

                // One slot is allocated per broadcast record. A slot is filled only when the
                // master lookup finds a row, and the array lives only for this call.
                string[] tokenidArr = new string[MBP.NoOfRecords];

                double dLTP;
                int nInstID;
                int nloop;
                // The try sits outside the loop, so an exception on one record skips every record
                // after it in the same broadcast.
                for (nloop = 0; nloop < MBP.NoOfRecords; nloop++)
                {
                    System.Data.DataRow[] arrRow = null;

                    dLTP = MBP.MboMbpData[nloop].LastTradedPrice;
                    nInstID = MBP.MboMbpData[nloop].Token_Id;
                    // DataTable.Select returns an empty array when nothing matches, so the Length
                    // test is the check that actually filters. Only the first matching row is
                    // used.
                    arrRow = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + nInstID + "'");
                    if (arrRow != null)
                    {
                        if (arrRow.Length != 0)
                        {
                            string Instrument = arrRow[0][1].ToString();
                            string strExchange = arrRow[0][6].ToString();
                            tokenidArr[nloop] = arrRow[0][0].ToString();
                            Key = string.Empty;
                            // The key joins the exchange (master column 6), the value GetSegment
                            // gives for the instrument, the instrument (column 1), and the master
                            // id (column 0). It has to match the way SecList was keyed.
                            Key = strExchange.Trim() + clsBALCommon.gobjclsVariable.GetSegment[Instrument.Trim()] + Instrument.Trim() + tokenidArr[nloop].Trim();

                            if (SecList.ContainsKey(Key))
                            {
                                // Keeps the first four characters and everything from index
                                // dbNetQty onward, dropping the characters between them. Substring
                                // throws if Key is shorter than dbNetQty.
                                string tempkey = Key.Substring(0, 4) + Key.Substring(dbNetQty);
                                if (!dictLtpValuesOpenPos.ContainsKey(tempkey))
                                {
                                    dictLtpValuesOpenPos.Add(tempkey, dLTP);
                                }
                                else
                                {
                                    // Removing the entry and adding it again replaces any stored
                                    // price with this broadcast's price, so the dictionary always
                                    // holds the latest price per shortened key.
                                    dictLtpValuesOpenPos.Remove(tempkey);
                                    dictLtpValuesOpenPos.Add(tempkey, dLTP);
                                }
                                if (dictLtpValuesOpenPos.Count > 0)
                                {
                                    // The full key, not the shortened one, is passed on to
                                    // RefreshPLRealTime.
                                    RefreshPLRealTime(Key);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "mobjBroadcastSocketLayer_OnMBPBcastArrival", ex);
            }
        }

        /// <summary>
        /// Works like the MBP handler, but the exchange comes from the broadcast header and the
        /// segment is always "F". Every call first logs an entry line at MEDIUM criticality.
        /// </summary>
        private void mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_BCAST MBP)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPosition", " -> mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival ", null, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.SEARCH);

                string Key = null;

                // Here the slots hold the raw token ids, not master ids, and each slot is filled
                // before the lookup.
                string[] tokenidArr = new string[MBP.NoOfRecords];

                double dLTP;
                int nInstID;
                int nloop;
                string ExchangeId;
                for (nloop = 0; nloop < MBP.NoOfRecords; nloop++)
                {
                    dLTP = MBP.MboMbpData[nloop].LastTradedPrice;
                    nInstID = MBP.MboMbpData[nloop].Token_Id;
                    // Every record in this broadcast takes the header's exchange id.
                    ExchangeId = MBP.bHeader.ExchID.Trim().ToString();
                    tokenidArr[nloop] = nInstID.ToString();
                    System.Data.DataRow[] arrRow = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + nInstID + "'");
                    // Tokens with no master row are skipped without touching the price dictionary.
                    if (arrRow.Length == 0)
                        continue;
                    Key = string.Empty;
                    // The key is the header exchange id, then "F", the instrument and the
                    // security master code looked up from the token, as these positions were
                    // keyed in SecList.
                    Key = ExchangeId.Trim() + "F" + arrRow[0]["INSTRUMENT_NAME"].ToString().Trim() + arrRow[0]["SEM_SMST_SECURITY_ID"].ToString().Trim();
                    if (SecList.ContainsKey(Key))
                    {
                        // Uses the same shortening rule as the other handlers, so prices from all
                        // broadcast types share one key scheme in dictLtpValuesOpenPos.
                        string tempkey = Key.Substring(0, 4) + Key.Substring(dbNetQty);
                        if (!dictLtpValuesOpenPos.ContainsKey(tempkey))
                        {
                            dictLtpValuesOpenPos.Add(tempkey, dLTP);
                        }
                        else
                        {
                            dictLtpValuesOpenPos.Remove(tempkey);
                            dictLtpValuesOpenPos.Add(tempkey, dLTP);
                        }
                        if (dictLtpValuesOpenPos.Count > 0)
                        {
                            RefreshPLRealTime(Key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival", ex);
            }
        }

        /// <summary>
        /// Runs the same lookup, key-building and price-update steps as the MBP handler on the BSE
        /// market watch detail structure. The key's exchange comes from the master row, not from
        /// the broadcast.
        /// </summary>
        private void mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_WATCH_DETAIL_BCAST_BSE MBP)
        {
            try
            {
                string Key = null;

                string[] tokenidArr = new string[MBP.NoOfRecords];

                double dLTP;
                int nInstID;
                int nloop;
                for (nloop = 0; nloop < MBP.NoOfRecords; nloop++)
                {
                    System.Data.DataRow[] arrRow = null;

                    dLTP = MBP.MboMbpData[nloop].LastTradedPrice;
                    nInstID = MBP.MboMbpData[nloop].Token_Id;
                    arrRow = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + nInstID + "'");
                    if (arrRow != null)
                    {
                        if (arrRow.Length != 0)
                        {
                            string Instrument = arrRow[0][1].ToString();
                            string strExchange = arrRow[0][6].ToString();
                            tokenidArr[nloop] = arrRow[0][0].ToString();
                            Key = string.Empty;
                            // The key has to match SecList's format exactly, or the price for this
                            // record is dropped.
                            Key = strExchange.Trim() + clsBALCommon.gobjclsVariable.GetSegment[Instrument.Trim()] + Instrument.Trim() + tokenidArr[nloop].Trim();

                            if (SecList.ContainsKey(Key))
                            {
                                string tempkey = Key.Substring(0, 4) + Key.Substring(dbNetQty);
                                if (!dictLtpValuesOpenPos.ContainsKey(tempkey))
                                {
                                    dictLtpValuesOpenPos.Add(tempkey, dLTP);
                                }
                                else
                                {
                                    dictLtpValuesOpenPos.Remove(tempkey);
                                    dictLtpValuesOpenPos.Add(tempkey, dLTP);
                                }
                                if (dictLtpValuesOpenPos.Count > 0)
                                {
                                    RefreshPLRealTime(Key);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival", ex);
            }
        }

        /// <summary>
        /// Runs the same steps as the MBP handler on the market broadcast structure, with the
        /// exchange and segment taken from the master row and GetSegment.
        /// </summary>
        private void mobjBroadcastSocketLayer_OnMKTBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MKT_BCAST MBP)
        {
            try
            {
                string Key = null;

                string[] tokenidArr = new string[MBP.NoOfRecords];

                double dLTP;
                int nInstID;
                int nloop;
                for (nloop = 0; nloop < MBP.NoOfRecords; nloop++)
                {
                    System.Data.DataRow[] arrRow = null;

                    dLTP = MBP.MboMbpData[nloop].LastTradedPrice;
                    nInstID = MBP.MboMbpData[nloop].Token_Id;
                    arrRow = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + nInstID + "'");
                    if (arrRow != null)
                    {
                        if (arrRow.Length != 0)
                        {
                            string Instrument = arrRow[0][1].ToString();
                            string strExchange = arrRow[0][6].ToString();
                            tokenidArr[nloop] = arrRow[0][0].ToString();
                            Key = string.Empty;
                            // Uses the same key layout as the other master-keyed handlers, so a
                            // position is found whichever broadcast type brings in its price.
                            Key = strExchange.Trim() + clsBALCommon.gobjclsVariable.GetSegment[Instrument.Trim()] + Instrument.Trim() + tokenidArr[nloop].Trim();
                            
                            if (SecList.ContainsKey(Key))
                            {
                                string tempkey = Key.Substring(0, 4) + Key.Substring(dbNetQty);
                                if (!dictLtpValuesOpenPos.ContainsKey(tempkey))
                                {
                                    dictLtpValuesOpenPos.Add(tempkey, dLTP);
                                }
                                else
                                {
                                    dictLtpValuesOpenPos.Remove(tempkey);
                                    dictLtpValuesOpenPos.Add(tempkey, dLTP);
                                }
                                if (dictLtpValuesOpenPos.Count > 0)
                                {
                                    RefreshPLRealTime(Key);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "mobjBroadcastSocketLayer_OnMKTBcastArrival", ex);
            }
        }

        /// <summary>
        /// An empty TokenID does nothing. Otherwise the token is removed from whichever feed the
        /// registry broadcast mode points to.
        /// </summary>
        private void UnSubscribeBcastEvents(string ExchID, string TokenID, string Inst, string MktType)
        {
            try
            {
                if (!string.IsNullOrEmpty(TokenID))
                {
                    // In NC_Bcast and Multicast modes, an unregister packet is built and sent to
                    // the streamer through the MDI form. MktType is used only on this path.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.NC_Bcast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Multicast)
                    {
                        byte[] SendData = null;
                        SendData = MobjStreamerBCastSocket.UnRegTokenIdFromStreamer(ExchID, TokenID, Inst, MktType);

                        clsMain.gobjFrmMdi.SendDataToStreamer(SendData);
                    }
                    else
                    {
                        // In every other mode, the token is removed from the direct broadcast
                        // socket layer.
                        mobjBroadcastSocketLayer.RemoveTokenIdFromBcast(ExchID, TokenID, Inst);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "UnSubscribeBcastEvents", ex, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.SEARCH);
            }
        }

        /// <summary>
        /// Registers a token only in the streamer modes. In any other mode, or with an empty
        /// TokenID, the method does nothing, and MktType is not passed on.
        /// </summary>
        private void SubscribeBcastEvents(string ExchID, string TokenID, string SecID, string MktType)
        {
            try
            {
                if (!string.IsNullOrEmpty(TokenID))
                {
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.NC_Bcast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Multicast)
                    {
                        byte[] SendData = null;
                        // The "R" argument selects a register request in the packet built for the
                        // streamer.
                        SendData = MobjStreamerBCastSocket.StreamerRegUnRegRequest(ExchID, TokenID, SecID, "R");

                        clsMain.gobjFrmMdi.SendDataToStreamer(SendData);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDER, "frmOpenPositions", "SubscribeBcastEvents", ex, "", clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.SEARCH);
            }
        }
    }
}

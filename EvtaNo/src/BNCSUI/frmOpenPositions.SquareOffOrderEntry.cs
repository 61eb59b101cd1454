/*
 * Picks a last traded price for an open-position grid row from NSE and BSE entries in
 * dictLtpValuesOpenPos, and turns the selected row into a square-off request. The Square Off click
 * reads the active row of fpOpenPosition_Sheet1: column 1 exchange, 2 security, 3 square-off
 * source, 4 instrument, 5 expiry, 6 strike, 7 option type and 10 net quantity. It rejects blank
 * rows and zero quantities, and when the exchange reads ALL it validates the security on both
 * exchanges to choose one. COVER rows go to a freshly built cover-positions window, and other rows
 * go through OpenOrderEntry, which opens the equity or derivative order-entry form on the MDI
 * parent with the side that closes the position and fills it from the row. Most exceptions are
 * caught and logged rather than shown; rejected rows get a message in lblErrormsg or a message
 * box.
 */
using System;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using System.Text;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;


namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns the price for grid row count and writes it to the LTP column when it is
        /// non-zero; 0 means no price was found. filteredKeyString loses its first four characters.
        /// The rest is joined to each exchange name and the segment code of the row's instrument
        /// (column 4) to form the two dictionary keys.
        /// </summary>
        private double SetLTP(int count, string filteredKeyString)
        {
            StringBuilder stbLtp = new StringBuilder();
            double dbNseBseLTp = 0;
            // This runs before the try block, so a key shorter than four characters throws to the
            // caller instead of being logged here.
            string strKeyString = filteredKeyString.Substring(4);
            try
            {
                // A row with no security id in column 2 is left untouched and returns 0.
                if ((!string.IsNullOrEmpty(fpOpenPosition_Sheet1.Cells[count, 2].Text)))
                {
                    double dbNSELTp = 0;
                    double dbBSELTp = 0;
                    string strNseKeyString = string.Empty;
                    string strBseKeyString = string.Empty;
                    string strFilteredKeyString = string.Empty;

                    string strKey = string.Empty;
                    // The key is the exchange name, then the segment code mapped from the
                    // instrument text, then the trimmed key string. A key that is not in the
                    // dictionary leaves that exchange's price at 0.
                    strKey = "NSE" + clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[count, 4].Text] + strKeyString;
                    if (dictLtpValuesOpenPos.ContainsKey(strKey))
                    {
                        dbNSELTp = clsBALCommon.gobjclsFunction.ConvertToDouble(dictLtpValuesOpenPos[strKey].ToString());
                        stbLtp.AppendLine(strKey+ " NSELTP : "+ dbNSELTp.ToString());
                        strNseKeyString = strKey;
                    }
                    // Same key shape for BSE. Both lookups are appended to stbLtp so the catch
                    // block can log what was read before a failure.
                    strKey = "BSE" + clsBALCommon.gobjclsVariable.GetSegment[fpOpenPosition_Sheet1.Cells[count, 4].Text] + strKeyString;
                    if (dictLtpValuesOpenPos.ContainsKey(strKey))
                    {
                        dbBSELTp = clsBALCommon.gobjclsFunction.ConvertToDouble(dictLtpValuesOpenPos[strKey].ToString());
                        stbLtp.AppendLine(strKey + " BSELTP : " + dbBSELTp.ToString());
                        strBseKeyString = strKey;
                    }
                    strFilteredKeyString = strNseKeyString + "|" + strBseKeyString;
                    // With both prices present the lower one wins: NSE 101.5 and BSE 101.2 give
                    // 101.2. If either is missing, its 0 makes the minimum 0, and the block below
                    // falls back to the other exchange.
                    dbNseBseLTp = Math.Min(dbNSELTp, dbBSELTp);
                    if (dbNseBseLTp == 0)
                    {
                        // The sign of net quantity, read from the column held in dbNetQty, selects
                        // which comparison is used, but in each branch a zero price is passed over
                        // in favour of the other one. Example: NSE 0, BSE 250, net 10 gives NSE <
                        // BSE, and since NSE is 0 the result is 250. When both prices are 0
                        // neither comparison holds and the result stays 0.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenPosition_Sheet1.Cells[count, dbNetQty].Text) >= 0)
                        {
                            if (dbNSELTp < dbBSELTp)
                            {
                                if (dbNSELTp != 0)
                                {
                                    dbNseBseLTp = dbNSELTp;
                                }
                                else
                                {
                                    dbNseBseLTp = dbBSELTp;
                                }
                            }
                            else if (dbBSELTp < dbNSELTp)
                            {
                                if (dbBSELTp != 0)
                                {
                                    dbNseBseLTp = dbBSELTp;
                                }
                                else
                                {
                                    dbNseBseLTp = dbNSELTp;
                                }
                            }
                        }
                        else
                        {
                            // Negative net quantity uses the same fallback written with
                            // greater-than comparisons: NSE 300 and BSE 0 give 300.
                            if (dbNSELTp > dbBSELTp)
                            {
                                if (dbNSELTp != 0)
                                {
                                    dbNseBseLTp = dbNSELTp;
                                }
                                else
                                {
                                    dbNseBseLTp = dbBSELTp;
                                }
                            }
                            else if (dbBSELTp > dbNSELTp)
                            {
                                if (dbBSELTp != 0)
                                {
                                    dbNseBseLTp = dbBSELTp;
                                }
                                else
                                {
                                    dbNseBseLTp = dbNSELTp;
                                }
                            }
                        }
                    }
                    // A zero result leaves whatever the LTP cell already holds.
                    if (dbNseBseLTp != 0)
                        fpOpenPosition_Sheet1.Cells[count, dbLTP].Value = dbNseBseLTp;

                }

            }
            catch (Exception ex)
            {
                // Logs the collected key and price lines with the exception. The method then
                // returns the price reached so far, which is 0 if the failure came before the
                // calculation.
                clsMain.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPositions_SetLTP", string.Empty, ex,
                 stbLtp.ToString(), RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL,
                   RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NORMAL, string.Empty,
                   RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.TRADE);
            }
            return dbNseBseLTp;
        }


        /// <summary>
        /// Puts keyboard focus on the open-position grid. Any exception is logged and swallowed.
        /// </summary>
        public void focusSpread()
        {
            try
            {
                fpOpenPosition.Focus();
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPositions_focusSpread", string.Empty, ex,
                 string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL,
                   RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NORMAL, string.Empty,
                   RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.TRADE);
            }
        }

        /// <summary>
        /// Square Off handler. It validates the active row, resolves an ALL exchange to a concrete
        /// one, then hands off either to the cover-positions window or to OpenOrderEntry.
        /// </summary>
        private void btnSquareOff_Click(Object sender, EventArgs e)
        {
            try
            {
                string strNseExchId = string.Empty;
                string strBseExchId = string.Empty;
                // Set on entry, before any check, so it stays true even when the handler returns
                // early on a rejected row.
                clsMain.gobjclsVariable.isSquareOff = true;

                // Both operands are evaluated because this is the non-short-circuit &. The block
                // applies only to operator-type users whose buy/sell flag is Y.
                if ((clsVariables.gstrUserType == clsMain.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString() & clsVariables.gstrBuySell == "Y"))
                {
                    clsMain.gobjclsFunction.MessageBoxShow("Client does not have privilege to perform Square Off", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Column 4 holds the instrument type, and an empty value marks a blank row.
                string strInstType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                if (strInstType == "" || strInstType == null)
                {
                    lblErrormsg.Text = "Blank row selected";
                    return;
                }
                string strExchID = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 1].Text.Trim();
                string strPosSquareOffFrom = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();

                if (!(Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) > 0) && !(Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) < 0))
                {
                    if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) == 0)
                    {
                        lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                        return;
                    }
                }

                // For a row whose exchange reads ALL, the security is validated on NSE and on BSE
                // to pick the exchange for the closing order.
                if (("ALL".Equals(strExchID)))
                {
                    bool isValidNSESecu = false;
                    bool isValidBSESecu = false;
                    bool isValidNSEDrvSecu = false;
                    bool isValidBSEDrvSecu = false;
                    string errorMessage = string.Empty;
                    if (("EQUITY".Equals(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Value.ToString())))
                    {
                        clsMain.gobjclsValidation.ValidateEqSecurity(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), "NSE", 0, string.Empty, out isValidNSESecu, out errorMessage);
                        clsMain.gobjclsValidation.ValidateEqSecurity(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), "BSE", 0, string.Empty, out isValidBSESecu, out errorMessage);
                        clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString()) + " NSE Validity : " + isValidNSESecu);
                        clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString()) + " BSE Validity : " + isValidBSESecu);
                        // Valid on both exchanges gives the user's configured exchange, valid on
                        // one gives that one, and valid on neither gives an empty string, which is
                        // then passed on as the exchange.
                        strExchID = (isValidNSESecu && isValidBSESecu) ? (clsMain.gobjclsVariable.UserExchange) : ((isValidNSESecu) ? ("NSE") : ((isValidBSESecu) ? ("BSE") : (string.Empty)));
                    }
                    else
                    {
                        // Derivative validation also passes the instrument (4), expiry (5), option
                        // type (7) and strike (6). A blank strike is sent as 0.
                        clsMain.gobjclsValidation.ValidateDrvSecurity((fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString()), "NSE"
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString())
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Value.ToString())
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Value.ToString())
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Value.ToString())
                                                                                                                                                 , ((string.IsNullOrEmpty((fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString()).Trim()) ? (0) : Convert.ToDouble((fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString())))), out isValidNSEDrvSecu, out errorMessage);
                        clsMain.gobjclsValidation.ValidateDrvSecurity((fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString()), "BSE"
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString())
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Value.ToString())
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Value.ToString())
                                                                                                                                                 , (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Value.ToString())
                                                                                                                                                 , ((string.IsNullOrEmpty((fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString()).Trim()) ? (0) : Convert.ToDouble((fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Value.ToString())))), out isValidBSEDrvSecu, out errorMessage);
                        clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString()) + " NSEDrv Validity : " + isValidNSEDrvSecu);
                        clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPosition : btnSquareOff_Click() ", "Security ID; " + (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString()) + " BSEDrv Validity : " + isValidBSEDrvSecu);
                        // Same choice rule as for equity, using the derivative validity flags.
                        strExchID = (isValidNSEDrvSecu && isValidBSEDrvSecu) ? (clsMain.gobjclsVariable.UserExchange) : ((isValidNSEDrvSecu) ? ("NSE") : ((isValidBSEDrvSecu) ? ("BSE") : (string.Empty)));
                    }

                }


                // After exchange resolution the instrument is checked again and, for equity, the
                // zero quantity too, with the same messages as before.
                strInstType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                if (strInstType == "" || strInstType == null)
                {
                    lblErrormsg.Text = "Blank row selected";
                    return;
                }

                if (strInstType == "EQUITY")
                {
                    if (!(Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) > 0) && !(Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) < 0))
                    {
                        if (Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) == 0)
                        {
                            lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                            return;
                        }
                    }
                }
                // COVER rows open the cover-positions window in mode 'M' with the client id and
                // security. Every other row goes to order entry with the resolved exchange.
                if ("COVER".Equals(strPosSquareOffFrom))
                {
                    OpenConsolidatedCoverOpenPositions(txtClientId.Text.Trim(), fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Value.ToString(), 'M');
                }
                else
                {
                    OpenOrderEntry(strExchID);
                }


            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPositions_btnSquareOff_Click", string.Empty, ex,
                                string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL,
                                  RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NORMAL, string.Empty,
                                  RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.TRADE);
            }
        }

        /// <summary>
        /// Opens and fills an order-entry form that reverses the active row's net quantity:
        /// positive gives a sell, negative a buy, and zero is rejected. Equity rows use the equity
        /// form with BUY/SELL, while futures and options rows use the derivative form with B/S. An
        /// instrument that is neither equity nor flagged true as futures or options opens nothing.
        /// </summary>
        public void OpenOrderEntry(string lsExchId)
        {
            try
            {

                string strOpenType = string.Empty;
                string strSecId = string.Empty;
                string strNetQty = string.Empty;
                string strSquareOffType = string.Empty;
                string strTokenNo = string.Empty;
                string strStrikePrice = string.Empty;
                string strOptionType = string.Empty;
                string strExpiry = string.Empty;

                string strInstType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                if (strInstType == "" || strInstType == null)
                {
                    lblErrormsg.Text = "Blank row selected";
                    return;
                }
                if (strInstType == "EQUITY")
                {
                    // For ALL, equity falls back to the user's configured exchange, whereas the
                    // derivative branches below fall back to NSE.
                    if ("ALL".Equals(lsExchId))
                    {
                        lsExchId = clsMain.gobjclsVariable.UserExchange;
                    }
                    // The closing side is the opposite of the position: net 100 gives SELL and net
                    // -100 gives BUY.
                    if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) > 0))
                    {
                        strOpenType = "Sell".ToUpper();
                    }
                    else if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) < 0))
                    {
                        strOpenType = "Buy".ToUpper();
                    }
                    else if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) == 0))
                    {
                        lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                        return;
                    }

                    strInstType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                    strSecId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                    strNetQty = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();
                    strSquareOffType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();

                    // A token number from column 0 is passed only for E-MARGIN rows; otherwise it
                    // stays empty.
                    if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim() == "E-MARGIN")
                    {
                        strTokenNo = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 0].Text.Trim();
                    }
                    // These buttons are disabled only after the zero-quantity check, so a rejected
                    // row leaves them enabled. This method never re-enables them.
                    btnSquareOff.Enabled = false;
                    btnConvertPrevPositions.Enabled = false;
                    btnSqrOffATOrder.Enabled = false;
                    if ((strOpenType == "Buy".ToUpper()))
                    {
                        // The form is loaded in the matching BUY or SELL mode with segment E and
                        // the current exchange and instrument combo texts.
                        clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if (strOpenType == "Sell".ToUpper())
                    {
                        clsMain.gobjFrmMdi.ShowOrderEntry("E", cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }

                    // Filled after ShowOrderEntry through the MDI parent's equity form field. Net
                    // quantity goes as signed text, such as -50, and expiry, option type and
                    // strike stay empty for equity.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.PopulateFromOpenPositions(strOpenType, lsExchId, strInstType, strSecId, strNetQty, strSquareOffType, strTokenNo, strExpiry, strOptionType, strStrikePrice, txtClientId.Text.Trim());
                }
                else
                {
                    // Futures check on the instrument text. Derivative rows marked ALL default to
                    // NSE.
                    if (clsMain.gobjclsVariable.coll_FUTURES[fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim()] == true)
                    {
                        if ("ALL".Equals(lsExchId))
                        {
                            lsExchId = "NSE";
                        }
                        // Same reversal rule as equity but with the one-letter side codes: net 25
                        // gives S and net -25 gives B.
                        if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) > 0))
                        {
                            strOpenType = "S";
                        }
                        else if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) < 0))
                        {
                            strOpenType = "B";
                        }
                        else if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) == 0))
                        {
                            lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                            return;
                        }

                        strInstType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                        strSecId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                        strNetQty = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();
                        strSquareOffType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();

                        // Expiry is taken only when column 5 is non-empty, and strike and option
                        // type stay empty for futures.
                        if (fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim() != string.Empty)
                        {
                            strExpiry = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim();
                        }

                        btnSquareOff.Enabled = false;
                        btnConvertPrevPositions.Enabled = false;
                        btnSqrOffATOrder.Enabled = false;
                        if ((strOpenType == "B"))
                        {
                            // The segment code comes from GetSegment keyed by the upper-cased
                            // instrument, unlike the fixed E used for equity.
                            clsMain.gobjFrmMdi.ShowOrderEntry(clsMain.gobjclsVariable.GetSegment[strInstType.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                        }
                        else if (strOpenType == "S")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(clsMain.gobjclsVariable.GetSegment[strInstType.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                        }

                        // Futures and options both fill the derivative form, with side codes B or
                        // S rather than BUY or SELL.
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateFromOpenPositions(strOpenType, lsExchId, strInstType, strSecId, strNetQty, strSquareOffType, strTokenNo, strExpiry, strOptionType, strStrikePrice, txtClientId.Text.Trim());
                    }
                    else if (clsMain.gobjclsVariable.coll_OPTIONS[fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.ToString().Trim()] == true)
                    {
                        // Options rows follow the same exchange default and side rules as futures.
                        if ("ALL".Equals(lsExchId))
                        {
                            lsExchId = "NSE";
                        }
                        if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) > 0))
                        {
                            strOpenType = "S";
                        }
                        else if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) < 0))
                        {
                            strOpenType = "B";
                        }
                        else if ((Convert.ToDouble(fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text) == 0))
                        {
                            lblErrormsg.Text = "Net quantity is zero. Cannot be squared off.";
                            return;
                        }

                        strInstType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
                        strSecId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
                        strNetQty = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 10].Text.Trim();
                        strSquareOffType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 3].Text.Trim();
                        // Options take expiry (5), option type (7) and strike (6) as shown text,
                        // without the empty check used for futures expiry.
                        strExpiry = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim();
                        strOptionType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Text.Trim();
                        strStrikePrice = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Text.Trim();
                        btnSquareOff.Enabled = false;
                        btnConvertPrevPositions.Enabled = false;
                        btnSqrOffATOrder.Enabled = false;
                        if ((strOpenType == "B"))
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(clsMain.gobjclsVariable.GetSegment[strInstType.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                        }
                        else if (strOpenType == "S")
                        {
                            clsMain.gobjFrmMdi.ShowOrderEntry(clsMain.gobjclsVariable.GetSegment[strInstType.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                        }

                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.PopulateFromOpenPositions(strOpenType, lsExchId, strInstType, strSecId, strNetQty, strSquareOffType, strTokenNo, strExpiry, strOptionType, strStrikePrice, txtClientId.Text.Trim());
                    }
                }


            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.DEBUG, "frmOpenPositions_OpenOrderEntry", string.Empty, ex,
                           string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL,
                             RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.NORMAL, string.Empty,
                             RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.TRADE);
            }
        }


        /// <summary>
        /// Replaces any open cover-positions window with a new one owned by this form and loads it
        /// with the active row's security. SecurityId and SecurityName both get the security id
        /// from column 2. ClientID and isModifyOrConvert go to the new form's constructor together
        /// with mobjSocketLayer. There is no try/catch, so exceptions reach the caller; from the
        /// Square Off click they are logged there.
        /// </summary>
        private void OpenConsolidatedCoverOpenPositions(string ClientID, string SecurityID, char isModifyOrConvert)
        {

            // An earlier instance is closed before the new one is created, so the MDI field only
            // ever points at the latest window.
            if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions != null)
            {
                clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Close();
            }
            SecurityData lstSecurityData = new SecurityData();
            lstSecurityData.Instrument = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 4].Text.Trim();
            lstSecurityData.SecurityId = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 2].Text.Trim();
            lstSecurityData.SecurityName = lstSecurityData.SecurityId;
            // Equity blanks expiry, strike and option type; futures keep expiry; options keep all
            // three. Futures and options are checked with ContainsKey first, so an unknown
            // instrument leaves those fields as SecurityData was constructed.
            if ("EQUITY".Equals(lstSecurityData.Instrument))
            {
                lstSecurityData.ExpiryDate = string.Empty;
                lstSecurityData.StrikePrice = string.Empty;
                lstSecurityData.OptionType = string.Empty;
            }
            else if (clsMain.gobjclsVariable.coll_FUTURES.ContainsKey(lstSecurityData.Instrument) && clsMain.gobjclsVariable.coll_FUTURES[lstSecurityData.Instrument])
            {

                lstSecurityData.ExpiryDate = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim();
                lstSecurityData.StrikePrice = string.Empty;
                lstSecurityData.OptionType = string.Empty;
            }
            else if (clsMain.gobjclsVariable.coll_OPTIONS.ContainsKey(lstSecurityData.Instrument) && clsMain.gobjclsVariable.coll_OPTIONS[lstSecurityData.Instrument])
            {
                lstSecurityData.ExpiryDate = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 5].Text.Trim();
                lstSecurityData.StrikePrice = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 6].Text.Trim();
                lstSecurityData.OptionType = fpOpenPosition_Sheet1.Cells[fpOpenPosition_Sheet1.ActiveRowIndex, 7].Text.Trim();
            }
            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions = null;
            // Built with the shared socket layer, the client id and the mode character, which is
            // 'M' from the Square Off click.
            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions = new frmCoverOpenPositions(mobjSocketLayer, (ClientID), isModifyOrConvert);
            // Owning the window keeps it in front of this form and closes it along with this form.
            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Owner = this;
            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Show();
            // Values are set after Show, so the form's Load event has already run when the
            // security arrives; focus is applied last.
            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.SetControlValues(lstSecurityData);
            clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Focus();
        }

    }
}

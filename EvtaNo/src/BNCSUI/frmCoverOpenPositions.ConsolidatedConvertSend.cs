/*
 * Builds cover-position conversion requests for checked grid rows on a background worker, and
 * fills the form's search controls from a selected security. For each row, the worker reads the
 * sheet's cells and takes side and mark-to-market data from lstModifytoMKT at the same row index.
 * It fills an INT_COVER_CONVERT_REQ partly from the conversion panel's text boxes, serializes it
 * and passes the bytes to the MDI form's send method. The form-level field lsCTDExch is
 * overwritten for each row sent. Other helpers look up a market type per segment, clear the grid,
 * and open the cover order entry window in modify mode from a grid row.
 */
#region Directory NameSpace
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {
        #region BGW Handlers

        /// <summary>
        /// Runs on the BackgroundWorker thread, and e.Argument must be a strctbwArguments holding
        /// the sheet and the row indexes to send. A row is sent only when its checkbox cell parses
        /// as true and validateCTDdetails accepts the row index. Each sent row produces exactly one
        /// message.
        /// </summary>
        private void bwSendConsolidatedConvert_DoWork(object sender, DoWorkEventArgs e)
        {
            // One try block wraps the whole loop, so an exception on any row stops the remaining
            // rows from being sent; it is only logged.
            try
            {
                // A different argument type makes this cast throw InvalidCastException, which the
                // catch below logs.
                strctbwArguments lstrctbwArguments = (strctbwArguments)e.Argument;
                foreach (int lndx in lstrctbwArguments.clistRowsToSend)
                {
                    bool chek1 = false;
                    // A null cell skips parsing, and any text other than a case-insensitive "true"
                    // leaves chek1 false, so the row is skipped.
                    if (lstrctbwArguments.fpSheet.Cells[lndx, dbChkBoxColumn].Value != null)
                        bool.TryParse(Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbChkBoxColumn].Value), out chek1);
                    if (chek1 == true)
                    {
                        if (validateCTDdetails(lndx))
                        {
                            string lcontractDetails = (Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbContractDetails].Value));
                            string lInstrument = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbInstrument].Value);
                            // Convert.ToInt32 turns a null cell value into 0, but non-numeric text
                            // throws FormatException and ends the loop.
                            int lTradedQty = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbTradedQty].Value);
                            int lATP = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbATP].Value);
                            int lOpenOrderQty = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbOpenOrderQty].Value);
                            // lstModifytoMKT is indexed by sheet row, so it must line up with the
                            // sheet rows. 'B' writes BUY to dbSide and the opposite, SELL, to
                            // dbSide1, and 'S' does the reverse. 'C' marks both cells Closed, and
                            // any other side character leaves both cells as they were.
                            if (lstModifytoMKT[lndx].Side == 'B')
                            {
                                lstrctbwArguments.fpSheet.Cells[lndx, dbSide].Value = "BUY";
                                lstrctbwArguments.fpSheet.Cells[lndx, dbSide1].Value = "SELL";
                            }
                            else if (lstModifytoMKT[lndx].Side == 'S')
                            {
                                lstrctbwArguments.fpSheet.Cells[lndx, dbSide].Value = "SELL";
                                lstrctbwArguments.fpSheet.Cells[lndx, dbSide1].Value = "BUY";
                            }
                            else if (lstModifytoMKT[lndx].Side == 'C')
                            {
                                lstrctbwArguments.fpSheet.Cells[lndx, dbSide].Value = "Closed";
                                lstrctbwArguments.fpSheet.Cells[lndx, dbSide1].Value = "Closed";
                            }
                            // The side cells are read back after the write above, so lSide and
                            // lSide1 hold the values just written.
                            string lSide = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbSide].Value);
                            string lSide1 = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbSide1].Value);
                            int lPrice = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbLimitPrice].Value);
                            int lTriggerPrice = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbTriggerPrice].Value);
                            int lHiddenPotentialLoss = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbCMP].Value);
                            int lSerialNo = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbOrdSerialNo].Value);
                            string lSettType = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbSETTLEMENT_TYPE].Value);
                            // This column is found by its name rather than by a stored index
                            // constant, like several reads below.
                            string lClientID = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["ORD_CLIENT_ID"].Index].Value);
                            // MTM is the absolute profit or loss of the traded quantity and stays
                            // 0 when TradedQty is 0. For a long position with TradedQty 10, CMP
                            // 105 and TradedATP 100, the result is |10 * 5| = 50. For a short
                            // position with TradedQty -10, TradedATP 100 and CMP 95, it is |-10 *
                            // 5| = 50. The int cast drops any fractional part of the product.
                            int lMTM = 0;
                            if (lstModifytoMKT[lndx].TradedQty > 0)
                            {
                                lMTM = (int)Math.Abs(lstModifytoMKT[lndx].TradedQty * (lstModifytoMKT[lndx].CMP - lstModifytoMKT[lndx].TradedATP));
                            }
                            else if (lstModifytoMKT[lndx].TradedQty < 0)
                            {
                                lMTM = (int)Math.Abs(lstModifytoMKT[lndx].TradedQty * (lstModifytoMKT[lndx].TradedATP - lstModifytoMKT[lndx].CMP));
                            }
                            int lStrikePrice = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbStrikePrice].Value);
                            int lLOrPProtection = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbPorLpercentage].Value);
                            string lBookType = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbBookType].Value);
                            Int64 lOI_ORDS_NO = Convert.ToInt64(lstrctbwArguments.fpSheet.Cells[lndx, dbOrderNumber].Value);
                            int lClosingMarginPer = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["ORD_OPEN_CLOSE"].Index].Value);
                            int lAvailMarginPer = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbStrikePrice].Value);
                            string lExpiryDate = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["EXPIRY_DATE"].Index].Value);
                            string lOptionType = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["OPTION_TYPE"].Index].Value);
                            string lDayORConvert = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["ORD_COVER_UNCOVER"].Index].Value);
                            string lProductId = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["ORD_PRODUCTID"].Index].Value);
                            string lSettlor = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["ORD_SETTLER_COL"].Index].Value);
                            string lIntProCli = Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, lstrctbwArguments.fpSheet.Columns["ORD_PRO_CLIENT_COL"].Index].Value);
                            int lPQty = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbBuyTradedQty].Value);
                            int lCQty = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbBuyTradedQty].Value);
                            int lLQty = Convert.ToInt32(lstrctbwArguments.fpSheet.Cells[lndx, dbSellTradedQty].Value);

                            // Uses the cell's displayed Text and stores it in the form-level field
                            // lsCTDExch, replacing the value from the previous row.
                            lsCTDExch = lstrctbwArguments.fpSheet.Cells[lndx, dbExchId].Text.ToString();

                            INT_COVER_CONVERT_REQ lstrINT_COVER_CONVERT = new INT_COVER_CONVERT_REQ();
                            byte[] lbyteData = null;
                            // PadRight(6) pads short exchange codes to six characters, but does
                            // not shorten longer ones.
                            lstrINT_COVER_CONVERT.IntReqHeader.ExcgId = lsCTDExch.PadRight(6).ToCharArray();
                            lstrINT_COVER_CONVERT.IntReqHeader.InternalTransCode = (short)FindTranscode();
                            // MsgLength is the marshalled byte size of the whole request
                            // structure, taken before its fields are filled.
                            lstrINT_COVER_CONVERT.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(lstrINT_COVER_CONVERT);
                            // The segment is "E" only for the exact instrument text EQUITY; every
                            // other instrument is sent as "D".
                            lstrINT_COVER_CONVERT.IntReqHeader.Segment = "EQUITY".Equals(lInstrument) ? "E".PadRight(1).ToCharArray() : "D".PadRight(1).ToCharArray();
                            // Every request carries this same constant sequence number.
                            lstrINT_COVER_CONVERT.IntReqHeader.SeqNo = 123;
                            lstrINT_COVER_CONVERT.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                            lstrINT_COVER_CONVERT.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                            // Entity and client ids are padded to 12 characters. The client id
                            // comes from the panel's txtCTDClientId, not from the row, so every
                            // row in one run sends the same client.
                            lstrINT_COVER_CONVERT.EntityId = Convert.ToString(clsBALCommon.gobjclsLogin.EntityId).PadRight(12).ToCharArray();
                            lstrINT_COVER_CONVERT.ClientId = txtCTDClientId.Text.Trim().PadRight(12).ToCharArray();

                            // Unlike SetControlValues, there is no ContainsKey guard here. Because
                            // of short-circuit evaluation, coll_OPTIONS is only read when the
                            // instrument is not a future.
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[lInstrument] || clsBALCommon.gobjclsVariable.coll_OPTIONS[lInstrument])
                            {
                                string lExchangeId = string.Empty;
                                // When the exchange combo shows ALL, a fixed default exchange code
                                // is used for the security lookup.
                                if ("ALL".Equals(cboExchId.Text.Trim()))
                                {
                                    lExchangeId = "NSE";
                                }
                                else
                                {
                                    lExchangeId = cboExchId.Text.Trim();
                                }

                                // The date is parsed and reformatted as dd/MM/yyyy. In a custom
                                // format, '/' prints the culture's date separator, so the Replace
                                // turns a result such as dd-MM-yyyy back into slash form. The
                                // strike price and option type come from the panel controls.
                                DataRow[] ldtrSecurityId = clsBALCommon.gobjclsFunction.GetSecurityID(lExchangeId, cboInst.Text.Trim(), txtCTDSecurityId.Text.Trim(), DateTime.Parse(txtCTDDate.Text.Trim()).ToString("dd/MM/yyyy").Replace('-', '/'), clsBALCommon.gobjclsFunction.ConvertToDouble(txtCTDStrikePrice.Text.Trim()), txtCTDOptType.Text.Trim());
                                if (ldtrSecurityId != null && ldtrSecurityId.Length > 0)
                                {
                                    // The security id is the first column of the first matching
                                    // row, trimmed and padded to 12 characters.
                                    lstrINT_COVER_CONVERT.SecurityId = ldtrSecurityId[0].ItemArray[0].ToString().Trim().PadRight(12).ToCharArray();
                                }
                                else
                                {
                                    // When no security matches, SecurityId keeps its default and
                                    // the request is still serialized and sent below.
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI_UC, "frmCoverOpenPositions:bwSendConsolidatedConvert_DoWork", "Not able to get security.");
                                }
                            }
                            else
                            {
                                // Equity and other instruments use the panel's security text
                                // directly.
                                lstrINT_COVER_CONVERT.SecurityId = txtCTDSecurityId.Text.Trim().PadRight(12).ToCharArray();
                            }

                            // ProductValues maps the To-product combo text to a one-character
                            // product code, and unknown text falls back to "V".
                            if (clsConstantsEnums.ProductValues.ContainsKey(cboToProductId.Text.Trim()))
                            {
                                lstrINT_COVER_CONVERT.ProductID = clsConstantsEnums.ProductValues[cboToProductId.Text.Trim()].PadRight(1).ToCharArray();
                            }
                            else
                            {
                                lstrINT_COVER_CONVERT.ProductID = "V".PadRight(1).ToCharArray();
                            }
                            // The settlement type cell becomes the account type, and a null cell
                            // gives 0.
                            if (lstrctbwArguments.fpSheet.Cells[lndx, dbSETTLEMENT_TYPE].Value != null)
                                lstrINT_COVER_CONVERT.AccType = clsBALCommon.gobjclsFunction.ConvertToShort(Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbSETTLEMENT_TYPE].Value));
                            else
                                lstrINT_COVER_CONVERT.AccType = 0;
                            if (!String.IsNullOrEmpty(txtCTDDate.Text.Trim()))
                            {
                                // The settlement date is sent as the digits of yyyyMMdd read as a
                                // number, so day 5 of month 3 ends in ...0305. An empty date text
                                // leaves the field at its default.
                                lstrINT_COVER_CONVERT.SettlementDate = Convert.ToDouble(Convert.ToDateTime(txtCTDDate.Text.Trim()).Date.ToString("yyyyMMdd"));
                            }
                            // The quantity comes from the panel, not the row. Empty or non-numeric
                            // text throws and stops the loop.
                            lstrINT_COVER_CONVERT.Qty = Convert.ToDouble(txtCTDQuantityToBeConverted.Text.Trim());
                            var lc = BuySellIndicator(Convert.ToDouble(txtNetQty.Text.Trim()));
                            // PadRight(1) guarantees at least one character, so indexing [0]
                            // cannot fail on an empty indicator string. Only the first character
                            // is kept.
                            lstrINT_COVER_CONVERT.BuySellInd = lc.PadRight(1).ToCharArray()[0];
                            // The cancel flag follows the checkbox, which SetControlValues ticks
                            // when it switches to conversion mode.
                            lstrINT_COVER_CONVERT.CancelInd = chkCancelCoverOrder.Checked ? 'Y' : 'N';
                            // A null basket order cell sends 0. Non-null text must parse as a
                            // number or the loop ends.
                            lstrINT_COVER_CONVERT.BasketOrderNo = lstrctbwArguments.fpSheet.Cells[lndx, dbBasketOrderNumber].Value!=null? Convert.ToDouble(Convert.ToString(lstrctbwArguments.fpSheet.Cells[lndx, dbBasketOrderNumber].Value)) : 0;
                            // Twiddle runs after every field is filled and just before
                            // RawSerialize converts the struct to bytes, so any field set after
                            // this line would not pass through it.
                            lstrINT_COVER_CONVERT.Twiddle();
                            lbyteData = clsBALCommon.RawSerialize(lstrINT_COVER_CONVERT);
                            // BeginInvoke queues the enable onto the UI thread without waiting, so
                            // it may take effect after the send below.
                            btnOK.BeginInvoke((MethodInvoker)delegate { btnOK.Enabled = true; });
                            clsMain.gobjFrmMdi.SendDataToOrs(lbyteData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged at medium priority, covering any failure from any row.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI_UC, "frmCoverOpenPositions_bwSendConsolidatedConvert_DoWork", "Exception", ex, string.Empty, clsConstantsEnums.EnumCriticality.MedPriority, clsConstantsEnums.EnumRespOutputColor.InformationColor, string.Empty, clsConstantsEnums.EnumRequestType.FLEXO_USER);
            }
        }

        #endregion

        /// <summary>
        /// Copies the security's instrument, name, expiry, strike and option type into the search
        /// controls. It then clicks the view button, choosing the path by the form's exact title
        /// text. The conversion title also switches the form into the consolidated convert layout;
        /// the modify title only runs the view.
        /// </summary>
        public void SetControlValues(SecurityData secData)
        {
            try
            {
                // ConsolidatedClientID fills the client box before anything else, so the view
                // triggered below uses it.
                txtClientId.Text = ConsolidatedClientID;
                string pInstrument = secData.Instrument;
                string pSecurityId = secData.SecurityName;
                string pExpiryDate = secData.ExpiryDate;
                string pStrikePrice = secData.StrikePrice;
                string pOptionType = secData.OptionType;


                cboInst.Text = pInstrument;
                if ("EQUITY".Equals(pInstrument))
                {
                    txtSecurityId.Text = pSecurityId;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(secData.Instrument) && clsBALCommon.gobjclsVariable.coll_FUTURES[secData.Instrument] == true)
                {
                    txtSecurityId.Text = pSecurityId;
                    dtpExpiryDate.CustomFormat = "dd MMM yyyy";
                    // The expiry text's dashes become spaces to match the custom format, so
                    // dd-MMM-yyyy text becomes dd MMM yyyy.
                    dtpExpiryDate.Text = pExpiryDate.Replace('-', ' ');
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(secData.Instrument) && clsBALCommon.gobjclsVariable.coll_OPTIONS[secData.Instrument] == true)
                {
                    txtSecurityId.Text = pSecurityId;
                    dtpExpiryDate.CustomFormat = "dd MMM yyyy";
                    dtpExpiryDate.Text = pExpiryDate.Replace('-', ' ');
                    // Only the first comma is removed, so a strike of 12,500 becomes 12500 before
                    // it is shown.
                    if (pStrikePrice.Contains(","))
                    {
                        pStrikePrice = pStrikePrice.Remove(pStrikePrice.IndexOf(','), 1);
                    }
                    txtStrikePrice.Text = pStrikePrice;
                    cboOptType.Text = pOptionType;
                }
                this.Focus();

                if (this.Text.Equals("Cover Position Conversion"))
                {
                    // PerformClick only raises Click when the button can be selected, which needs
                    // it both visible and enabled. The hidden button is therefore shown and
                    // enabled, clicked, then hidden and disabled again.
                    if (!btnView.Enabled && !btnView.Visible)
                    {
                        btnView.Visible = true;
                        btnView.Enabled = true;
                        btnView.PerformClick();
                        btnView.Visible = false;
                        btnView.Enabled = false;
                    }
                    else
                    {
                        btnView.PerformClick();
                        btnView.Visible = false;
                        btnView.Enabled = false;
                    }
                    // After the view, the conversion panel is opened. Quantity and net quantity
                    // are locked, cancel is ticked, OK is relabelled, the consolidated convert
                    // button is shown, and PopulateToProduct fills the target product list.
                    panelconverttodelivery.Visible = true;
                    panelconverttodelivery.Enabled = true;
                    txtCTDQuantityToBeConverted.Enabled = false;
                    chkCancelCoverOrder.Checked = true;
                    btnOK.Text = "View";
                    btnConsolidatedConvert.Visible = true;
                    btnConsolidatedConvert.Enabled = true;
                    txtNetQty.Enabled = false;
                    PopulateToProduct();
                }
                else if (this.Text.Equals("Modify Open Cover Orders"))
                {
                    // In modify mode, the button stays visible and enabled after the click, unlike
                    // the conversion path.
                    if (!btnView.Enabled && !btnView.Visible)
                    {
                        btnView.Visible = true;
                        btnView.Enabled = true;
                        btnView.PerformClick();
                    }
                    else
                    {
                        btnView.PerformClick();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI_UC, "frmCoverOpenPositions", "SetControlValues", ex, string.Empty, clsConstantsEnums.EnumCriticality.MedPriority, clsConstantsEnums.EnumRespOutputColor.InformationColor, string.Empty, clsConstantsEnums.EnumRequestType.FLEXO_USER);
            }
        }

        /// <summary>
        /// Chooses the equity, derivative or currency book-type master table by segment E, D or F.
        /// It returns the first column of the first matching row. When there are no rows or an
        /// exception occurs, it returns an empty string.
        /// </summary>
        private String GetMktType(String exchange, String booktype, string segment)
        {
            String lMktType = String.Empty;
            DataTable dthWlId;
            string lQuery = string.Empty;
            try
            {
                // Single quotes are doubled, and null becomes empty, so a value such as O'X stays
                // inside its SQL string literal.
                string lBookType = (booktype ?? string.Empty).Replace("'", "''");
                string lExchange = (exchange ?? string.Empty).Replace("'", "''");
                if (segment == "E")
                {
                    lQuery = " select BTM_EMM_MKT_TYPE from EQUITY_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + lBookType + "' And BTM_EMM_EXM_EXCH_ID ='" + lExchange + "'";
                }
                else if (segment == "D")
                {
                    lQuery = " select BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + lBookType + "' And BTM_EMM_EXM_EXCH_ID ='" + lExchange + "'";
                }
                else if (segment == "F")
                {
                    lQuery = " select BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + lBookType + "' And BTM_EMM_EXM_EXCH_ID ='" + lExchange + "'";
                }
                dthWlId = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lQuery);
                if (dthWlId.Rows.Count > 0)
                {
                    lMktType = dthWlId.Rows[0][0].ToString();
                }
                else
                {
                    lMktType = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI_UC, "frmCoverOpenPositions", "GetMktType", ex, string.Empty, clsConstantsEnums.EnumCriticality.MedPriority, clsConstantsEnums.EnumRespOutputColor.InformationColor, string.Empty, clsConstantsEnums.EnumRequestType.FLEXO_USER);
            }
            return lMktType;
        }

        /// <summary>
        /// Moving the mouse over the error label clears its message.
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        /// <summary>
        /// Removes every row from the open cover sheet. Any exception is logged instead of thrown.
        /// </summary>
        private void clearSpread()
        {
            try
            {
                fpOpenCover_Sheet1.Rows.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI_UC, "frmCoverOpenPositions", "clearSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.MedPriority, clsConstantsEnums.EnumRespOutputColor.InformationColor, string.Empty, clsConstantsEnums.EnumRequestType.FLEXO_USER);
            }
        }

        /// <summary>
        /// Builds an OrderSnapshot from grid row rowNo and the given security details, and opens
        /// the matching cover order entry window for the row's side. It then puts that window's
        /// order into Modify mode and passes it the snapshot.
        /// </summary>
        public void OpenCoverOrderEntry(string lsExchId, string orderType, string lsSecurityId, string lsExpDate, string lsStrikePrice, string lsOptionType, int rowNo)
        {
            string lsOldSide = string.Empty, lsQty, lsInst, lsTrailAtMktFlag, lsTrailAmt, lsTrailPrice, lsProfitBooking, lsClientID, lsTriggerPrice, lsLeg2Price, lsOrderNo, lsOrderID, lsProCli, ordType;
            string lslSerialNo = string.Empty;
            OrderSnapshot NewOrder = new OrderSnapshot();
            try
            {
                // ALL is replaced with the logged-in user's exchange before the snapshot's
                // exchange is set.
                if ("ALL".Equals(lsExchId))
                {
                    lsExchId = clsBALCommon.gobjclsVariable.UserExchange;
                }
                string ldExch = string.Empty;
                // With interoperability, the equity window gets the passed exchange; otherwise it
                // gets the combo text. The futures and options branches always use the combo text.
                if (clsBALCommon.gobjclsVariable.Interoperability)
                {
                    ldExch = lsExchId;
                }
                else
                {
                    ldExch = cboExchId.Text.Trim();
                }

                // dbSide1 holds the opposite of the position side, as set by the send worker, so
                // inverting it gives the position's own side. For example, SELL gives BUY. Any
                // other text leaves lsOldSide empty, so no window is opened below.
                if ("BUY".Equals(fpOpenCover_Sheet1.Cells[rowNo, dbSide1].Text.Trim()))
                {
                    lsOldSide = "SELL";
                }
                else if ("SELL".Equals(fpOpenCover_Sheet1.Cells[rowNo, dbSide1].Text.Trim()))
                {
                    lsOldSide = "BUY";
                }
                lsQty = fpOpenCover_Sheet1.Cells[rowNo, dbOpenOrderQty].Text.Trim();
                lsInst = fpOpenCover_Sheet1.Cells[rowNo, dbInstrument].Text.Trim();
                lsTrailAtMktFlag = fpOpenCover_Sheet1.Cells[rowNo, dbTrlAtMktFlag].Text.Trim();
                lsTrailAmt = fpOpenCover_Sheet1.Cells[rowNo, dbTrlAmount].Text.Trim();
                lsTrailPrice = fpOpenCover_Sheet1.Cells[rowNo, dbTrlAtPrice].Text.Trim();
                lsProfitBooking = fpOpenCover_Sheet1.Cells[rowNo, dbTrlProfitBookingPrice].Text.Trim();
                lsClientID = txtClientId.Text.Trim();
                lsTriggerPrice = fpOpenCover_Sheet1.Cells[rowNo, dbTriggerPrice].Text.Trim();
                lsLeg2Price = fpOpenCover_Sheet1.Cells[rowNo, dbTrlLeg2Price].Text.Trim();
                lsOrderNo = fpOpenCover_Sheet1.Cells[rowNo, dbOrderNumber].Text.Trim();
                lsOrderID = fpOpenCover_Sheet1.Cells[rowNo, dbBasketOrderNumber].Text.Trim();
                lslSerialNo = fpOpenCover_Sheet1.Cells[rowNo, dbOrdSerialNo].Text.Trim();

                // Normalizes the client type to FI, PRO or CLI. IC, NR, CC and any unknown code
                // are treated as CLI.
                lsProCli = clsBALCommon.gobjclsFunction.GetClientType(lsClientID);
                switch (lsProCli)
                {
                    case "FI":
                        lsProCli = "FI";
                        break;
                    case "CLI":
                    case "IC":
                    case "NR":
                    case "CC":
                        lsProCli = "CLI";
                        break;
                    case "PRO":
                        lsProCli = "PRO";
                        break;
                    default:
                        lsProCli = "CLI";
                        break;
                }

                NewOrder.allQuantity = string.Empty;
                // TryGetValue leaves ordType null when orderType is not a key of dictOrderType.
                clsConstantsEnums.dictOrderType.TryGetValue(orderType, out ordType);
                NewOrder.ATOrderType = clsBALCommon.gobjclsFunction.ConvertToShort(ordType);
                NewOrder.book = fpOpenCover_Sheet1.Cells[rowNo, dbBookType].Text.Trim();
                NewOrder.BookProfit = clsBALCommon.gobjclsFunction.ConvertToDouble(lsProfitBooking);
                NewOrder.buySell = lsOldSide;
                NewOrder.clientId = lsClientID;
                NewOrder.custId = string.Empty;
                NewOrder.DQQty = string.Empty;
                NewOrder.DQQtyRem = string.Empty;
                NewOrder.exch = lsExchId;
                NewOrder.expDt = lsExpDate;
                NewOrder.GdTDt = string.Empty;
                NewOrder.HandleInst = '0';
                NewOrder.instrument = lsInst;
                NewOrder.isblockDeal = false;
                NewOrder.Leg2Price = clsBALCommon.gobjclsFunction.ConvertToDouble(lsLeg2Price);
                NewOrder.mktType = string.Empty;
                NewOrder.mProt = string.Empty;
                NewOrder.oc = string.Empty;
                NewOrder.OINo = string.Empty;
                NewOrder.opt = lsOptionType;
                NewOrder.OrderNo = clsBALCommon.gobjclsFunction.ConvertToDouble(lsOrderNo);
                NewOrder.ordType = ordType;
                NewOrder.price = string.Empty;
                NewOrder.price1 = string.Empty;
                NewOrder.proCli = lsProCli;
                // The product is always COVER, and the order is flagged U.
                NewOrder.product = "COVER";
                NewOrder.productID = string.Empty;
                NewOrder.quantity = lsQty;
                NewOrder.remark = string.Empty;
                NewOrder.securityId = lsSecurityId;
                NewOrder.SerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lslSerialNo);
                NewOrder.session = string.Empty;
                NewOrder.settType = fpOpenCover_Sheet1.Cells[rowNo, dbSETTLEMENT_TYPE].Text.Trim();
                NewOrder.side = lsOldSide;
                NewOrder.SourceFlg = string.Empty;
                NewOrder.strPrice = lsStrikePrice;
                NewOrder.symbol = lsSecurityId;
                NewOrder.TrailAmt = clsBALCommon.gobjclsFunction.ConvertToDouble(lsTrailAmt);
                NewOrder.TrailingOrderRefID = clsBALCommon.gobjclsFunction.ConvertToDouble(fpOpenCover_Sheet1.Cells[rowNo, dbTrlOrderRefID].Text.Trim());
                NewOrder.TrailPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lsTrailPrice);
                NewOrder.trgPrice = lsTriggerPrice;
                // Convert.ToChar throws unless the cell text is exactly one character, so a blank
                // or longer trail flag aborts before any window is opened.
                NewOrder.TrlAtMktFlag = Convert.ToChar(lsTrailAtMktFlag);
                NewOrder.uv = "U";

                // A blank instrument only shows a message; the mode and populate calls below still
                // run.
                if (String.IsNullOrEmpty(lsInst))
                {
                    lblErrMsg.Text = "Blank row selected";
                }

                else if ("EQUITY".Equals(lsInst))
                {
                    if ("BUY".Equals(lsOldSide))
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry("E", ldExch, cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if ("SELL".Equals(lsOldSide))
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry("E", ldExch, cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInst] == true)
                {
                    if ("BUY".Equals(lsOldSide))
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsInst.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if ("SELL".Equals(lsOldSide))
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsInst.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInst] == true)
                {
                    if ("BUY".Equals(lsOldSide))
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsInst.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY);
                    }
                    else if ("SELL".Equals(lsOldSide))
                    {
                        clsMain.gobjFrmMdi.ShowCoverOrderEntry(clsBALCommon.gobjclsVariable.GetSegment[lsInst.ToUpper()], cboExchId.Text.Trim(), cboInst.Text.Trim(), frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL);
                    }
                }

                // Runs on every path. It sets the cover order window's order to Modify and then
                // populates it from the snapshot.
                clsMain.gobjFrmMdi.gobjfrmCoverOrders.mobjOrder.TrailingOrderMode = clsOrderEntry.EnumOrderMode.Modify;
                clsMain.gobjFrmMdi.gobjfrmCoverOrders.PopulateCoverOrderData(NewOrder);

            }
            catch (Exception ex)
            {
                // Failures here are logged at high priority, unlike the other handlers in this
                // part of the form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.OI_UC, "frmCoverOpenPositions", "OpenCoverOrderEntry", ex, string.Empty, clsConstantsEnums.EnumCriticality.HighPriority, clsConstantsEnums.EnumRespOutputColor.InformationColor, string.Empty, clsConstantsEnums.EnumRequestType.FLEXO_USER);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, but the base form is
            // always disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

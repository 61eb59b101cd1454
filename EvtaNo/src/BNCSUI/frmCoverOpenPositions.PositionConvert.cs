/*
 * Runs the conversion step of the open cover positions screen. It enlarges the form to show a
 * convert-to-delivery panel, fills that panel from the grid's active row, builds a fixed-layout
 * cover-convert request, sends it to the order server and handles the response. Auto refresh
 * happens in two steps: UpdateSelForm only sets isAutoRefreshOn when an incoming notice matches
 * the screen's filters, and the timer tick refreshes and clears the flag, so several notices
 * between ticks cause a single refresh. The Convert button either hands checked rows to a
 * modify-to-market worker or opens the panel. OK then does one of three things: triggers a hidden
 * View, starts a consolidated-convert worker, or sends one request per checked row that passes
 * validation. The response handler moves onto the UI thread, shows the outcome, records the new
 * product for the order and refreshes the grid.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Data;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {
        /// <summary>
        /// Switches between the two form heights: "DEC" restores form_load_height and disables the
        /// panel, "INC" applies increased_height and enables it, and any other string changes
        /// nothing. The height is set on the instance held in
        /// clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions, not through this.
        /// </summary>
        private void increased_decreased_Height(string lstr)
        {
            try
            {
                if (lstr == "DEC")
                {
                    clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Height = form_load_height;
                    panelconverttodelivery.Enabled = false;
                }
                else if (lstr == "INC")
                {
                    clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Height = increased_height;
                    panelconverttodelivery.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged under the ORS category and swallowed, so the caller carries on
                // with whatever height and panel state were reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS, "frmCoverOpenPositions", "increased_decreased_Height", ex);
            }
        }

        /// <summary>
        /// Keeps the auto refresh timer in step with the user setting: a value of 1 starts it and
        /// any other value stops it.
        /// </summary>
        public void EnableDisableTimer()
        {
            try
            {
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
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions", "EnableDisableTimer", ex);
            }

        }
        /// <summary>
        /// The tick does not refresh on every interval; it refreshes only if UpdateSelForm flagged
        /// a matching notice since the last tick.
        /// </summary>
        private void tmrAutoRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isAutoRefreshOn == true)
                {
                    refreshScreen();
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                    // The flag is cleared only after refreshScreen returns. If the refresh throws,
                    // this line is skipped, the flag stays true and the next tick tries again.
                    isAutoRefreshOn = false;
                }
            }
            catch (Exception gex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions_tmrAutoRefresh_Tick", "", gex);
            }
        }
        /// <summary>
        /// Decides whether a broadcast refresh notice concerns what this screen shows. Each test
        /// must pass before the next one runs: setting equal to 1 with product type "V", then
        /// client, then security, then exchange, then segment. The method never refreshes by
        /// itself; it only sets the flag that the timer consumes.
        /// </summary>
        public void UpdateSelForm(clsConstantsEnums.AutoRefreshParameters autoRefresh)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // Notices can arrive off the UI thread. Invoke blocks until the same method
                    // has run on the UI thread, so the controls are read only there.
                    this.Invoke(new UpdateSelOrders(this.UpdateSelForm), autoRefresh);
                }
                else
                {
                    string securityId = txtSecurityId.Text.Trim();
                    string instrument = cboInst.Text.Trim();
                    if (!"EQUITY".Equals(instrument))
                    {
                        // For non-equity instruments the security box holds a symbol, so it is
                        // resolved through an NSE lookup using expiry, strike and option type, and
                        // SEM_SMST_SECURITY_ID is taken from the first row. If the lookup returns
                        // no rows, the [0] index throws, the catch logs it and the notice is
                        // ignored.
                        securityId = Convert.ToString((clsBALCommon.gobjclsFunction.GetSecurityID("NSE", instrument, securityId, dtpExpiryDate.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text), cboOptType.Text.Trim()))[0]["SEM_SMST_SECURITY_ID"]);
                    }
                    if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1 && "V".Equals(autoRefresh.ProductType))
                    {
                        if (txtClientId.Text.Equals(autoRefresh.Client) || string.IsNullOrEmpty(autoRefresh.Client))
                        {
                            // A blank on either side counts as a match. For example, with the
                            // screen's security left empty, a notice for any security passes this
                            // test.
                            if (securityId.Equals(autoRefresh.SecurityId) || string.IsNullOrEmpty(autoRefresh.SecurityId) || string.IsNullOrEmpty(securityId))
                            {
                                if (Convert.ToString(cboExchId.SelectedItem).Equals(autoRefresh.Exch) || Convert.ToString(cboExchId.SelectedItem).Equals("ALL"))
                                {
                                    // Equity notices ("E") set the flag only when the screen shows
                                    // EQUITY. Other segments must equal the segment mapped for the
                                    // instrument, and the instrument must be marked true in the
                                    // futures or options collection.
                                    if (autoRefresh.Segment.Equals("E"))
                                    {
                                        if ("EQUITY".Equals(Convert.ToString(instrument)))
                                        {
                                            isAutoRefreshOn = true;
                                        }
                                    }
                                    else if (clsBALCommon.gobjclsVariable.GetSegment[instrument].Equals(autoRefresh.Segment))
                                    {
                                        if ((clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_FUTURES[instrument])
                                            || (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument]))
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
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions:UpdateSelForm", "", ex);

            }
        }

        /// <summary>
        /// Works in one of two modes chosen by the form caption. In both modes the grid must have
        /// at least one non-empty row; if it has none, the SELECTROW_ERRMSG resource text is shown.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                if (fpOpenCover_Sheet1.NonEmptyRowCount > 0)
                {
                    // The consolidated convert button stays available only under the "Cover
                    // Position Conversion" caption and is hidden and disabled under any other
                    // caption.
                    if (!this.Text.Equals("Cover Position Conversion"))
                    {
                        btnConsolidatedConvert.Visible = false;
                        btnConsolidatedConvert.Enabled = false;
                    }
                    if (this.Text.Equals("Modify Open Cover Orders"))
                    {
                        // The shared row list is cleared and refilled from the checkbox column
                        // over rows 0 to NonEmptyRowCount-1, so it holds only rows that are
                        // checked right now.
                        lstRowstoSend.Clear();
                        for (int iIndex = 0; iIndex < fpOpenCover_Sheet1.NonEmptyRowCount; iIndex++)
                        {
                            if (Convert.ToBoolean(fpOpenCover_Sheet1.Cells[iIndex, dbChkBoxColumn].Value))
                            {
                                lstRowstoSend.Add(iIndex);
                            }
                        }
                        if (lstRowstoSend.Count > 0)
                        {
                            // A return value of 2 is treated as the user declining; the choice is
                            // logged and nothing is sent.
                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("All selected orders will be modified to MKT. \n Do you want to continue?", MessageBoxIcon.Question) == 2)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions:btnConvert_Click", "No selected when sending Modified to MKT");
                                return;
                            }
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Select atleast one row to be modified to MKT. ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // The list object itself is passed to the worker, so it must not be
                        // changed until the worker finishes. Calling RunWorkerAsync while the
                        // worker is still busy throws, and the catch below logs that.
                        bwSendModifyToMKT.RunWorkerAsync(lstRowstoSend);
                    }
                    else
                    {
                        // The convert-to-delivery privilege flag is checked only for the speedex
                        // operator user type; a value of "N" blocks the conversion.
                        if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        {
                            if (clsVariables.gstrConvertToDelivery == "N")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Client does not have privilege to Convert to Delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // Splits into at most two parts, so anything after the first separator,
                        // including further separators, stays in the expiry part. Text with no
                        // separator gives a single part, which becomes the symbol.
                        string[] words = fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbContractDetails].Text.Split(separator, 2);
                        if (words.Length > 1)
                        {
                            tempSymbol = words[0];
                            // tempExpDt is taken from the expiry part when one exists, and is
                            // cleared when it doesn't.
                            tempExpDt = words[1];
                        }
                        else
                        {
                            tempSymbol = words[0];
                            tempExpDt = string.Empty;
                        }
                        lblErrMsg.Text = string.Empty;
                        // The form is enlarged and the panel enabled before the panel is made
                        // visible and filled.
                        increased_decreased_Height("INC");
                        panelconverttodelivery.Visible = true;
                        // The quantity box is locked, and its value comes from the active row's
                        // open order quantity, so by default the whole open quantity is converted.
                        txtCTDQuantityToBeConverted.Enabled = false;
                        EnableDisableForConvert(false);
                        txtCTDClientId.Text = txtClientId.Text;
                        txtCTDProductID.Text = cboOrderType.Text;
                        lsCTDExch = fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbExchId].Text.ToString();
                        txtCTDSecurityId.Text = tempSymbol.Trim();
                        txtCTDDate.Text = tempExpDt.Trim();
                        txtCTDQuantityToBeConverted.Text = fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRowIndex, dbOpenOrderQty].Text.Trim();
                        // Cancelling the cover order is the default; the check box value later
                        // becomes CancelInd.
                        chkCancelCoverOrder.Checked = true;
                        // The target product list is filled before the combo box gets focus, so
                        // the user picks from current choices.
                        PopulateToProduct();
                        cboToProductId.Focus();
                    }
                }
                else
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("SELECTROW_ERRMSG");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS, "frmCoverOpenPositions", "increased_decreased_Height", ex);
            }

        }

        /// <summary>
        /// Works in one of three modes, chosen by the OK caption and by isConsolidatedConvert.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // PerformClick raises Click only when the button is visible and enabled. So
                // btnView is shown, moved to y 280 and clicked, then put back at y 238 and hidden
                // again. isConsolidatedView is true only for the length of that click.
                if (btnOK.Text == "View" && !isConsolidatedConvert)
                {
                    isConsolidatedView = true;
                    btnView.Enabled = true;
                    btnView.Visible = true;
                    btnView.Location = new Point(btnView.Location.X, 280);
                    btnView.SendToBack();
                    btnView.PerformClick();
                    btnView.Location = new Point(btnView.Location.X, 238);
                    btnView.BringToFront();
                    btnView.Enabled = false;
                    btnView.Visible = false;
                    isConsolidatedView = false;
                    // Afterwards the select-all header checkbox is unchecked.
                    fpOpenCover_Sheet1.ColumnHeader.Cells[0, dbChkBoxColumn].Value = false;
                }
                else if (isConsolidatedConvert)
                {
                    // Only checked rows are collected. If none are checked, an error is shown and
                    // the worker is not started.
                    if (fpOpenCover_Sheet1.NonEmptyRowCount > 0)
                    {
                        lstRowstoSend.Clear();
                        for (int iIndex = 0; iIndex < fpOpenCover_Sheet1.NonEmptyRowCount; iIndex++)
                        {
                            if (Convert.ToBoolean(fpOpenCover_Sheet1.Cells[iIndex, dbChkBoxColumn].Value))
                            {
                                lstRowstoSend.Add(iIndex);
                            }
                        }
                        if (lstRowstoSend.Count <= 0)
                        {
                            lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("SELECTROW_ERRMSG");
                            return;
                        }
                    }
                    // The struct carries the row list and the sheet together, because
                    // RunWorkerAsync accepts a single argument.
                    strctbwArguments args;
                    args.clistRowsToSend = lstRowstoSend;
                    args.fpSheet = fpOpenCover_Sheet1;
                    bwSendConsolidatedConvert.RunWorkerAsync(args);
                }
                else
                {
                    bool chkboxVal = false;
                    for (int i = 0; i < fpOpenCover_Sheet1.NonEmptyRowCount; i++)
                    {
                        chkboxVal = false;
                        // Column 0 holds the row checkbox. A null or unparsable value leaves
                        // chkboxVal false, so that row is skipped.
                        if (fpOpenCover_Sheet1.Cells[i, 0].Value != null)
                        {
                            Boolean.TryParse(fpOpenCover_Sheet1.Cells[i, 0].Value.ToString(), out chkboxVal);
                        }
                        if (chkboxVal == true && validateCTDdetails(i))
                        {
                            string securityId = Convert.ToString(fpOpenCover_Sheet1.Cells[i, dbContractDetails].Value);
                            string instrument = Convert.ToString(fpOpenCover_Sheet1.Cells[i, dbInstrument].Value);
                            int netQty = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbTradedQty].Value);
                            int atp = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbATP].Value);
                            int openOrdQty = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbOpenOrderQty].Value);

                            // lstModifytoMKT is indexed by grid row, so it must line up with the
                            // sheet row for row. B writes BUY/SELL, S writes SELL/BUY and C writes
                            // Closed in both cells; any other side leaves the cells as they are.
                            if (lstModifytoMKT[i].Side == 'B')
                            {
                                fpOpenCover_Sheet1.Cells[i, dbSide].Value = "BUY";
                                fpOpenCover_Sheet1.Cells[i, dbSide1].Value = "SELL";
                            }
                            else if (lstModifytoMKT[i].Side == 'S')
                            {
                                fpOpenCover_Sheet1.Cells[i, dbSide].Value = "SELL";
                                fpOpenCover_Sheet1.Cells[i, dbSide1].Value = "BUY";
                            }
                            else if (lstModifytoMKT[i].Side == 'C')
                            {
                                fpOpenCover_Sheet1.Cells[i, dbSide].Value = "Closed";
                                fpOpenCover_Sheet1.Cells[i, dbSide1].Value = "Closed";
                            }
                            string side = Convert.ToString(fpOpenCover_Sheet1.Cells[i, dbSide].Value);
                            string side1 = Convert.ToString(fpOpenCover_Sheet1.Cells[i, dbSide1].Value);

                            double orderPrice = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbLimitPrice].Value);
                            double triggerp2 = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbTriggerPrice].Value);
                            double cmp = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbCMP].Value);
                            int iOrderSerialNo = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbOrdSerialNo].Value);
                            string strtPosition = Convert.ToString(fpOpenCover_Sheet1.Cells[i, dbSETTLEMENT_TYPE].Value);
                            string txtClientIdText = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_CLIENT_ID"].Index].Value);

                            // Starts from the order price and becomes the absolute mark-to-market
                            // value when a traded quantity exists. For a long position of 10 with
                            // CMP 105 and ATP 100 it is 10×5=50. For a short position of -10 with
                            // ATP 100 and CMP 95 it is |-10×5|=50. A traded quantity of zero keeps
                            // the order price.
                            double totmkt = orderPrice;

                            if (lstModifytoMKT[i].TradedQty > 0)
                            {
                                totmkt = Math.Abs((lstModifytoMKT[i].TradedQty) * (lstModifytoMKT[i].CMP - lstModifytoMKT[i].TradedATP));
                            }
                            else if (lstModifytoMKT[i].TradedQty < 0)
                            {
                                totmkt = Math.Abs((lstModifytoMKT[i].TradedQty) * (lstModifytoMKT[i].TradedATP - lstModifytoMKT[i].CMP));
                            }

                            double strikePrice = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbStrikePrice].Value);
                            double pOrLpercentage = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbPorLpercentage].Value);
                            string strtBookType = Convert.ToString(fpOpenCover_Sheet1.Cells[i, dbBookType].Value);
                            long ordOci = Convert.ToInt64(fpOpenCover_Sheet1.Cells[i, dbOrderNumber].Value);
                            double openClose = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_OPEN_CLOSE"].Index].Value);
                            double iStrikePrice = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbStrikePrice].Value);
                            string strExpDate = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["EXPIRY_DATE"].Index].Value);
                            string iOptionType = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["OPTION_TYPE"].Index].Value);
                            string coverUncover = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_COVER_UNCOVER"].Index].Value);
                            string productId = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_PRODUCTID"].Index].Value);
                            string settleID = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_SETTLER_COL"].Index].Value);
                            string proClient = Convert.ToString(fpOpenCover_Sheet1.Cells[i, fpOpenCover_Sheet1.Columns["ORD_PRO_CLIENT_COL"].Index].Value);
                            int buyTradedQty = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbBuyTradedQty].Value);
                            int buyQty = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbBuyTradedQty].Value);
                            int tradedQuantity = Convert.ToInt32(fpOpenCover_Sheet1.Cells[i, dbSellTradedQty].Value);
                            long basketOrderNumber = Convert.ToInt64(fpOpenCover_Sheet1.Cells[i, dbBasketOrderNumber].Value);

                            // Sending data to ORS for Convert to Deliver.
                            INT_COVER_CONVERT_REQ resCTDRow = new INT_COVER_CONVERT_REQ();
                            byte[] convertData = null;

                            // Header fields are fixed-width character arrays: the exchange is
                            // padded to 6, and the entity and client are padded to 12. MsgLength
                            // is the marshalled size of the whole request struct. The segment is
                            // "E" for EQUITY and "D" for everything else.
                            resCTDRow.IntReqHeader.ExcgId = lsCTDExch.PadRight(6).ToCharArray();
                            resCTDRow.IntReqHeader.InternalTransCode = Convert.ToInt16(FindTranscode());
                            resCTDRow.IntReqHeader.MsgLength = (short)Marshal.SizeOf(resCTDRow);
                            resCTDRow.IntReqHeader.Segment = "EQUITY".Equals(instrument) ? "E".PadRight(1).ToCharArray() : "D".PadRight(1).ToCharArray();
                            resCTDRow.IntReqHeader.SeqNo = 123;
                            resCTDRow.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                            resCTDRow.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                            resCTDRow.EntityId = Convert.ToString(clsBALCommon.gobjclsLogin.EntityId).PadRight(12).ToCharArray();
                            resCTDRow.ClientId = txtCTDClientId.Text.Trim().PadRight(12).ToCharArray();

                            // Futures and options need the exchange's numeric security ID rather
                            // than the symbol shown, so it is looked up again. "ALL" is narrowed
                            // to NSE, and the first column of the first result row is used.
                            if ((clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_FUTURES[instrument])
                                || (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(instrument) && clsBALCommon.gobjclsVariable.coll_OPTIONS[instrument]))
                            {
                                string exch = string.Empty;
                                if ("ALL".Equals(cboExchId.Text.Trim()))
                                {
                                    exch = "NSE";
                                }
                                else
                                {
                                    exch = cboExchId.Text.Trim();
                                }
                                // In a custom format string "/" becomes the culture's date
                                // separator, which is why any '-' is turned back into '/'.
                                // DateTime.Parse throws on an empty or unreadable date; the catch
                                // then logs it and nothing more is sent.
                                System.Data.DataRow[] dr = clsBALCommon.gobjclsFunction.GetSecurityID(exch, cboInst.Text.Trim(), securityId, (DateTime.Parse(txtCTDDate.Text.Trim())).ToString("dd/MM/yyyy").Replace('-', '/'), clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text.Trim()), cboOptType.Text.Trim());
                                resCTDRow.SecurityId = dr[0].ItemArray[0].ToString().Trim().PadRight(12).ToCharArray();
                            }
                            else
                            {
                                resCTDRow.SecurityId = txtCTDSecurityId.Text.Trim().PadRight(12).ToCharArray();
                            }

                            // The chosen target product name is mapped to its one-character code;
                            // a name that is not in the map falls back to "V".
                            if (clsConstantsEnums.ProductValues.ContainsKey(cboToProductId.Text.Trim()))
                            {
                                resCTDRow.ProductID = clsConstantsEnums.ProductValues[cboToProductId.Text.Trim()].PadRight(1).ToCharArray();
                            }
                            else
                            {
                                resCTDRow.ProductID = "V".PadRight(1).ToCharArray();
                            }

                            // The account type comes from the settlement type of the active row,
                            // and defaults to 0 when that cell is empty.
                            if (fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRow.Index, dbSETTLEMENT_TYPE].Value != null)
                            {
                                resCTDRow.AccType = clsBALCommon.gobjclsFunction.ConvertToShort(fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRow.Index, dbSETTLEMENT_TYPE].Value.ToString());
                            }
                            else
                            {
                                resCTDRow.AccType = 0;
                            }

                            if (!string.IsNullOrEmpty(txtCTDDate.Text.Trim()))
                            {
                                // The settlement date is sent as an eight-digit number in year,
                                // month, day order. When the date box is empty, the field keeps
                                // its default.
                                resCTDRow.SettlementDate = Convert.ToDouble(Convert.ToDateTime(txtCTDDate.Text.Trim()).Date.ToString("yyyyMMdd"));
                            }
                            resCTDRow.Qty = Convert.ToDouble(txtCTDQuantityToBeConverted.Text.Trim());

                            // The side comes from the net quantity box, not from the row. Only a
                            // positive value gives B; zero or negative gives S.
                            string strBuySellInd = BuySellIndicator(Convert.ToDouble(txtNetQty.Text.Trim()));
                            resCTDRow.BuySellInd = strBuySellInd.PadRight(1).ToCharArray()[0];

                            resCTDRow.CancelInd = chkCancelCoverOrder.Checked ? 'Y' : 'N';
                            resCTDRow.BasketOrderNo = fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRow.Index, dbBasketOrderNumber].Value != null ? Convert.ToDouble(fpOpenCover_Sheet1.Cells[fpOpenCover_Sheet1.ActiveRow.Index, dbBasketOrderNumber].Value.ToString()) : 0;

                            // Twiddle must run after every field is set and before RawSerialize,
                            // because the bytes are taken from the struct as it stands at that
                            // point.
                            resCTDRow.Twiddle();
                            convertData = clsBALCommon.RawSerialize(resCTDRow);
                            btnOK.Enabled = true;
                            clsMain.gobjFrmMdi.SendDataToOrs(convertData);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions_btnOK_Click", "", ex, "", clsConstantsEnums.EnumCriticality.high);
            }
        }
        /// <summary>
        /// Cancel reuses the close button's handler. A hidden or disabled button ignores
        /// PerformClick, so it is briefly made visible and enabled for the click and then hidden
        /// again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnClose.Visible == false)
                {
                    btnClose.Visible = true;
                    btnClose.Enabled = true;
                    btnClose.PerformClick();
                    btnClose.Visible = false;
                    btnClose.Enabled = false;
                }
                else
                {
                    btnClose.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions_btnCancel_Click", "", ex, "", clsConstantsEnums.EnumCriticality.high);
            }
        }
        /// <summary>
        /// Handles the server's reply to a convert request. The parameter name Convert hides
        /// System.Convert inside this method. BeginInvoke queues the call on the UI thread and
        /// returns at once, so the socket thread is not held up.
        /// </summary>
        private void mobjSocketLayer_TC_INT_COVER_POSITION_CONVERT_RESP(System.Byte[] Convert)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new ORSResp(this.mobjSocketLayer_TC_INT_COVER_POSITION_CONVERT_RESP), Convert);
                return;
            }
            try
            {
                INT_COVER_POSITION_CONVERT_RESP CTDResResp = new INT_COVER_POSITION_CONVERT_RESP();
                CTDResResp = StructureFactory<INT_COVER_POSITION_CONVERT_RESP>.GetStructure(Convert);
                // The bytes are mapped onto the response struct and then twiddled, mirroring the
                // request side, before any field is read.
                CTDResResp.Twiddle();
                btnOK.Enabled = true;
                // Any non-zero ErrorId shows the server's return string and stops; the grid is
                // left unchanged.
                if (CTDResResp.IntRespHeader.ErrorId != 0)
                {
                    lblErrMsg.Text = clsBALCommon.gobjclsFunction.getString(CTDResResp.sRetStr);
                    return;
                }
                else if (CTDResResp.IntRespHeader.ErrorId == 0)
                {
                    lblErrMsg.Text = "Conversion successful.";
                    // On success the order's stored product is updated by basket order number
                    // before the refresh, so the refreshed grid shows the converted product.
                    mobjOpenPositions.UpdateProductForOpenOrder(CTDResResp.ToProduct.ToString(), "ORD_BOB_BASKET_ORD_NO", CTDResResp.BasketOrderNo, CTDResResp.OrderNum2L);
                    refreshScreen();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCoverOpenPositions_mobjSocketLayer_TC_INT_EMARGIN_DELIVERY_CONVERT_RESP", "", ex, "", clsConstantsEnums.EnumCriticality.high);
            }
        }
        /// <summary>
        /// Only a strictly positive quantity returns "B"; zero and negative quantities both return
        /// "S".
        /// </summary>
        public string BuySellIndicator(double NetQty)
        {
            const String BUY = "B";
            const String SELL = "S";
            if (NetQty > 0)
            {
                return BUY;
            }
            else
            {
                return SELL;
            }
        }
        /// <summary>
        /// Checks the panel fields in a fixed order and stops at the first failure, setting
        /// lblErrMsg and returning false. There is no try block here, so a non-numeric quantity or
        /// net quantity throws out to the caller.
        /// </summary>
        private bool validateCTDdetails()
        {
            lblErrMsg.Text = string.Empty;
            bool result;
            if (txtCTDClientId.Text == "")
            {
                result = false;
                lblErrMsg.Text = "ClientID cannot be Blank";
                return result;
            }
            result = true;
            if (txtCTDSecurityId.Text == "")
            {
                result = false;
                lblErrMsg.Text = "Symbol cannot be Blank";
                return result;
            }
            result = true;
            if (txtCTDProductID.Text == "")
            {
                result = false;
                lblErrMsg.Text = "ProductID cannot be Blank";
                return result;
            }
            result = true;
            // A blank date is an error only when the instrument is marked as a future or option;
            // equity may be left undated.
            if (txtCTDDate.Text == "")
            {
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    result = false;
                    lblErrMsg.Text = "Date cannot be Blank";
                    return result;
                }
            }
            result = true;
            if (txtNetQty.Text == "")
            {
                result = false;
                lblErrMsg.Text = "NetQty cannot be Blank";
                return result;
            }
            result = true;
            if (txtCTDQuantityToBeConverted.Text == "")
            {
                result = false;
                lblErrMsg.Text = "Please enter Quantity to be converted";
                return result;
            }
            result = true;
            // Zero is rejected even though the box is not blank; for example, "0" or "0.0" fails
            // here and moves focus to the box.
            if (Convert.ToDouble(txtCTDQuantityToBeConverted.Text.Trim()) == 0)
            {
                result = false;
                lblErrMsg.Text = "Please enter valid Quantity to be converted";
                txtCTDQuantityToBeConverted.Focus();
                return result;
            }
            result = true;
            // The comparison uses the absolute net quantity, so short positions work. With a net
            // quantity of -50, 50 passes and 60 is rejected.
            if (Convert.ToDouble(txtCTDQuantityToBeConverted.Text.Trim()) > Math.Abs(Convert.ToDouble(txtNetQty.Text.Trim())))
            {
                result = false;
                lblErrMsg.Text = "Quantity to be converted cannot be greater than Net Quantity";
                txtCTDQuantityToBeConverted.Focus();
                return result;
            }
            result = true;
            return result;
        }
    }
}

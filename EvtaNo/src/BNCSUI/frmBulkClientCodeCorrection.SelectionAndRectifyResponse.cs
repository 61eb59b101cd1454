/*
 * Handles the user events of a bulk client code correction form and the socket responses that come
 * back for its correction requests. The grid's column 0 holds a check value per row, and header
 * cell [0,0] holds the select-all state. Select buttons, header clicks and cell clicks all read
 * and write these cells, and cell clicks also refresh or hide the total quantity and average price
 * labels. The exchange and instrument combos set the window title and choose which input fields
 * are enabled. Each response handler moves itself onto the UI thread with Invoke, converts the
 * bytes to a structure and calls Twiddle before reading any field. The handlers then set
 * clsVariables.BulkClientCodeResp; the timer, if it fires first, offers to unload the screen
 * instead.
 */
#region USING DIRECTIVES
using System;
using System.Windows.Forms;
using System.Data;

using RaldeVia.MiraVex;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection : Form
    {
        #region VARIABLES
        #endregion


        #region EVENTS

        #region DEFAULT_CONTROL_EVENTS

      


        /// <summary>
        /// Clears the text of every grid cell, from [0,0] to the last row and column, so rows from
        /// the previous search mode are not left behind. SecurityidClientIdClick then runs whatever
        /// the button's new Checked value is, because CheckedChanged is raised both when a radio
        /// button is checked and when it is unchecked.
        /// </summary>
        private void rdoSecIdClient_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                fpBuySellOrdDetails_Sheet1.Cells[0, 0, this.fpBuySellOrdDetails_Sheet1.Rows.Count - 1, this.fpBuySellOrdDetails_Sheet1.Columns.Count - 1].ResetText();
                SecurityidClientIdClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "rdoSecIdClient_CheckedChanged", ex);
            }
        }
        /// <summary>
        /// Clears the grid the same way as the security/client radio button. When OMS id mode is
        /// checked, the instrument OMS combo is locked to "DRV" for NSE or "EQU" for BSE. For any
        /// other exchange text the combo keeps its current value and stays enabled. OmsIdClick runs
        /// on both checking and unchecking.
        /// </summary>
        private void rdoOMSId_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                fpBuySellOrdDetails_Sheet1.Cells[0, 0, this.fpBuySellOrdDetails_Sheet1.Rows.Count - 1, this.fpBuySellOrdDetails_Sheet1.Columns.Count - 1].ResetText();
                if (rdoOMSId.Checked == true)
                {
                    if (cboExch.Text == "NSE")
                    {
                        cboInstOmsId.Enabled = false;
                        cboInstOmsId.Text = "DRV";
                    }
                    else if (cboExch.Text == "BSE")
                    {
                        cboInstOmsId.Enabled = false;
                        cboInstOmsId.Text = "EQU";
                    }
                }
                OmsIdClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "rdoOMSId_CheckedChanged", ex);
            }
        }
        /// <summary>
        /// Escape closes the form only while btnClose is enabled. While the button is disabled,
        /// Escape is ignored; the timer's Yes path enables the button again.
        /// </summary>
        private void frmBulkClientCodeCorr_Keydown(object sender, KeyEventArgs e)
        {
            if (btnClose.Enabled && e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// UnloadForm runs on every close, whether the form was closed by Escape, the Close button
        /// or any other route.
        /// </summary>
        private void frmBulkClientCodeCorr_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnloadForm();
        }
        /// <summary>
        /// Fires when no response has stopped the timer. The user is asked whether to unload the
        /// screen, and the dialog's result is compared with the YES enum converted to Int16. On
        /// Yes, both response flags are set as if a reply had arrived, Close is enabled again and
        /// the timer is stopped. On No, the timer keeps running, so the next tick asks again.
        /// </summary>
        private void tmrBulkClientCodeCorr_Tick(object sender, EventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "tmrBulkClientCodeCorr_Tick invoked ");
                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to unload Bulk Client Code Correction Screen", MessageBoxIcon.Question) == Convert.ToInt16(clsConstantsEnums.EnumMessageboxReply.YES))
                {
                    clsVariables.BulkClientCodeResp = true;
                    noResponseRecieved = true;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "tmrBulkClientCodeCorr_Tick clicked YES ");
                    this.btnClose.Enabled = true;
                    tmrBulkClientCodeCorr.Enabled = false;
                    tmrBulkClientCodeCorr.Stop();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "tmrBulkClientCodeCorr_Tick", ex);
            }
        }

        /// <summary>
        /// Opens the client lookup list for the new client id box.
        /// </summary>
        private void txtNewClientId_DoubleClick(object sender, EventArgs e)
        {
            ShowClientList();
        }
        /// <summary>
        /// Opens the security lookup list for the security id box.
        /// </summary>
        private void txtSecId_DoubleClick(object sender, EventArgs e)
        {
            ShowSecurityList();
        }
        /// <summary>
        /// Does nothing on an empty grid. The header check cell is set together with the rows so
        /// that the next header click in fpBuySellOrdDetails_CellClick, which reads that cell to
        /// pick a direction, clears everything rather than selecting again.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.fpBuySellOrdDetails_Sheet1.NonEmptyRowCount > 0)
                {
                    fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                    SelectAll(true);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "btnSelectAll_Click", ex);
            }
        }


        /// <summary>
        /// Toggles the check cell of the active row. The button caption, not the cell value,
        /// decides the direction: "Se&amp;lect" sets true and "DeSe&amp;lect" sets false, and the
        /// caption is then swapped. The &amp; marks the keyboard mnemonic letter.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // The active row is refused only when its index is greater than NonEmptyRowCount.
                // For example, with 5 filled rows, index 6 returns here while index 5 passes. On
                // an empty grid, the next check blocks any change.
                if (fpBuySellOrdDetails_Sheet1.ActiveRowIndex > fpBuySellOrdDetails_Sheet1.NonEmptyRowCount)
                { return; }
                if (this.fpBuySellOrdDetails_Sheet1.NonEmptyRowCount > 0)
                {
                    if (btnSelect.Text == "Se&lect")
                    {
                        fpBuySellOrdDetails_Sheet1.Cells[fpBuySellOrdDetails_Sheet1.ActiveRowIndex, 0].Value = true;
                        btnSelect.Text = "DeSe&lect";
                    }
                    else
                    {
                        fpBuySellOrdDetails_Sheet1.Cells[fpBuySellOrdDetails_Sheet1.ActiveRowIndex, 0].Value = false;
                        btnSelect.Text = "Se&lect";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "btnSelectAll_Click", ex);
            }
        }
        /// <summary>
        /// Mirror of select all: clears the header check cell and every row, and only when the grid
        /// has filled rows.
        /// </summary>
        private void btnDeselect_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.fpBuySellOrdDetails_Sheet1.NonEmptyRowCount > 0)
                {
                    fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    SelectAll(false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "btnDeselect_Click", ex);
            }
        }

        /// <summary>
        /// The sort column depends on the exchange: security id for BSE and symbol for NSE. For any
        /// other exchange text, the grid is left unsorted. The same SortRows arguments are used by
        /// the client id and order number sorts, so all three sort the same way.
        /// </summary>
        private void btnSecuritySort_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboExch.Text == "BSE")
                {
                   fpBuySellOrdDetails_Sheet1.SortRows((fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Index), true, false);
                }
                else if(cboExch.Text=="NSE")
                {
                    fpBuySellOrdDetails_Sheet1.SortRows((fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SYMBOL].Index), true, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_btnSecuritySort_Click", ex);
            }
        }
        /// <summary>
        /// Unlike the security sort, this handler and the order number sort have no try/catch, so
        /// an exception from the column lookup or the sort reaches the event dispatcher.
        /// </summary>
        private void btnClientIdSort_Click(object sender, EventArgs e)
        {
            fpBuySellOrdDetails_Sheet1.SortRows((fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_CLIENT_ID].Index), true, false);
        }
        /// <summary>
        /// Sorts the grid by the order number column, using the same arguments as the other sort
        /// buttons.
        /// </summary>
        private void btnOrdNoSort_Click(object sender, EventArgs e)
        {
            fpBuySellOrdDetails_Sheet1.SortRows((fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_ORD_NO].Index), true, false);
        }

        #endregion

      

        #region DEFAULT_EVENTS

        /// <summary>
        /// Opens the custodian lookup list for the new settler box.
        /// </summary>
        private void txtNewSettler_DoubleClick(object sender, EventArgs e)
        {
            ShowCustodianList();
        }

        /// <summary>
        /// Client details are refreshed on every text change, so each typed character triggers
        /// PopulateClientDetails.
        /// </summary>
        private void txtNewClientid_TextChanged(object sender, EventArgs e)
        {
            PopulateClientDetails();
        }

        /// <summary>
        /// PopulateOmsId runs first. The window title is then chosen from the combo text: "EQU"
        /// gives the BSE Equity title, and any other value, including empty, gives the NSE
        /// Derivative title. If OMS id mode is active, the combo is locked back to the value for
        /// the selected exchange, the same way as in rdoOMSId_CheckedChanged.
        /// </summary>
        private void cboInstOmsId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PopulateOmsId();
                if (cboInstOmsId.Text == "EQU")
                {
                    this.Text = "Bulk Client Code Correction for BSE Equity";
                }
                else
                {
                    this.Text = "Bulk Client Code Correction for NSE Derivative";
                }


                if (rdoOMSId.Checked == true)
                {
                    if (cboExch.Text == "NSE")
                    {
                        cboInstOmsId.Enabled = false;
                        cboInstOmsId.Text = "DRV";
                    }
                    else if (cboExch.Text == "BSE")
                    {
                        cboInstOmsId.Enabled = false;
                        cboInstOmsId.Text = "EQU";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "BulkCCC_cboInstOmsId_SelectedIndexChanged", ex);
            }
        }
        /// <summary>
        /// Clears the security id, strike price and client id list, then refills the client ids.
        /// The title is "BSE Equity" only for the "EQUITY" instrument. The input fields are chosen
        /// by checks in a fixed order. The futures collection is checked first and returns early,
        /// so an instrument it flags never reaches the equity or options checks. "EQUITY" and "ALL"
        /// still go through the futures lookup before their own check. An instrument matched by
        /// none of the three checks keeps its previous field states.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtSecId.Text = string.Empty;
                txtStrikePrice.Text = string.Empty;
                cboClientId.Items.Clear();
                PopulateClientId();
                if (cboInstrument.Text == "EQUITY")
                {
                    this.Text = "Bulk Client Code Correction for BSE Equity";
                }
                else
                {
                    this.Text = "Bulk Client Code Correction for NSE Derivative";
                }
                // Futures need an expiry date but no strike price or option type, so those fields
                // are disabled and their values cleared, while the expiry box is cleared and
                // enabled.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    lblExpdate.Enabled = true;
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    txtStrikePrice.Text = string.Empty;
                    lblOptionType.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOptType.Items.Clear();
                    txtExpDate.Text = string.Empty;
                    txtExpDate.Enabled = true;
                    return;
                }
                // Equity and the "ALL" filter use neither expiry, strike nor option type, so every
                // one of these fields is disabled and the option types and expiry text are
                // cleared.
                if (cboInstrument.Text == "EQUITY" || cboInstrument.Text == "ALL")
                {
                    lblExpdate.Enabled = false;
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOptType.Items.Clear();
                    txtExpDate.Text = string.Empty;
                    txtExpDate.Enabled = false;
                    return;
                }
                // Options use all three fields. PopulateOptionType fills the option type combo
                // before it is enabled. This branch does not clear the expiry text.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                {
                    lblExpdate.Enabled = true;
                    lblStrikePrice.Enabled = true;
                    txtStrikePrice.Enabled = true;
                    lblOptionType.Enabled = true;
                    PopulateOptionType();
                    cboOptType.Enabled = true;
                    txtStrikePrice.Enabled = true;
                    txtExpDate.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "BulkCCC_cboInstrument_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.GRAY, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }
        /// <summary>
        /// Works only when the grid has filled rows. A click on header column 0 reads the header
        /// check cell to choose a direction: if it is set, everything is cleared and the total
        /// labels are hidden; otherwise everything is checked and CalSumTradeQty recomputes the
        /// totals. A click on a body cell in column 0 flips that row and then recounts the checked
        /// rows.
        /// </summary>
        private void fpBuySellOrdDetails_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (fpBuySellOrdDetails_Sheet1.NonEmptyRowCount > 0)
                {
                    if (e.ColumnHeader == true)
                    {
                        if (e.Column == 0)
                        {
                            if (Convert.ToBoolean(fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value) == true)
                            {
                                fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                SelectAll(false);
                                lblTotalTrdQty.Text = String.Empty;
                                lblTotalTrdQty.Visible = false;
                                lblAvgPrice.Text = String.Empty;
                                lblAvgPrice.Visible = false;
                            }
                            else
                            {
                                fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                SelectAll(true);
                                CalSumTradeQty();
                            }
                        }
                    }
                    else if (e.Column == 0)
                    {
                        bool bool_IsChecked = false;
                        // Uses the same bound as btnSelect_Click: a row index up to and including
                        // NonEmptyRowCount passes.
                        if (e.Row > fpBuySellOrdDetails_Sheet1.NonEmptyRowCount)
                        { return; }
                        // The cell value is parsed from its text. "True" and "False" parse
                        // normally; any other text leaves the result false, so such a row becomes
                        // checked when clicked.
                        bool.TryParse(fpBuySellOrdDetails_Sheet1.Cells[e.Row, 0].Value.ToString(), out bool_IsChecked);
                        if (bool_IsChecked == true)
                        {
                            fpBuySellOrdDetails_Sheet1.Cells[e.Row, 0].Value = false;
                        }
                        else
                        {
                            fpBuySellOrdDetails_Sheet1.Cells[e.Row, 0].Value = true;
                        }

                        // Counts the checked rows among the first NonEmptyRowCount rows after the
                        // flip. For example, with 3 rows and only row 1 checked, clicking row 1
                        // unchecks it, the count becomes 0, and both labels are cleared and hidden
                        // instead of recomputed.
                        int i_Checkedrighcount = 0;
                        bool_IsChecked = false;
                        for (int cnt = 0; cnt < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount; cnt++)
                        {
                            bool.TryParse(fpBuySellOrdDetails_Sheet1.Cells[cnt, 0].Value.ToString(), out bool_IsChecked);
                            if (bool_IsChecked == true)
                            {
                                i_Checkedrighcount++;
                            }
                        }
                        if (i_Checkedrighcount > 0)
                        { CalSumTradeQty(); }
                        else
                        {
                            lblTotalTrdQty.Text = String.Empty;
                            lblTotalTrdQty.Visible = false;
                            lblAvgPrice.Text = String.Empty;
                            lblAvgPrice.Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "CalSumTradeQty", ex, String.Empty);
            }
        }
  
        #endregion
        #endregion

        #region FUNCTIONS
       


        /// <summary>
        /// This function will be called from Listner function to update the lblErrorMsg with the error text and will update
        /// Order no and serial no.
        /// </summary>
        /// <param name="pbyteReceived"></param>
        private void TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved(byte[] pbyteReceived)
        {
            // Order and trade serial numbers, order number and transcode are recomputed for each
            // row of the trade query result inside the loop below.
            int i_OrderSerNo = 0;
            int i_TrdSerNo = 0;
            int Transcode = 0;
            double dblOrdNo = 0;
            double dblTrdNo = 0;
            bool IsDone = true;
            string strSecId = string.Empty;
            string strBuySell = string.Empty;
            double dblTrdNo1 = 0;

            try
            {
                // Socket callbacks can arrive on another thread. Invoke runs this same method
                // synchronously on the UI thread with the same bytes, and the return stops the
                // rest from running a second time on the calling thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved), new object[] { pbyteReceived });
                    return;
                }

                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP objClientResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP();
                // Twiddle is called once, right after the byte-to-structure conversion and before
                // ReplyCode or the header is read, so every field below is read after that call.
                objClientResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, objClientResp.GetType());
                
                objClientResp.Twiddle();
                lblErrorMsg.Text = string.Empty;
                // Decremented once for every response, whether it succeeded or failed, before
                // ReplyCode is checked.
                TotalBulkRect--;
                // A non-zero ReplyCode only shows the reply text and sends it as a system message
                // with the stored exchange trade number. No database rows or grid cells are
                // changed on this path.
                if (objClientResp.ReplyCode != 0)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(objClientResp.ReplyText);
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(lblErrorMsg.Text + " for Trade no" + ExchTrdNo.ToString());
                }
                else
                {
                    IsDone = true; // Correct Return
                    string sSysMsg = string.Empty;
                    sSysMsg = "BSE Client Type Correction For Client " + OldClient + " ( " + SubClientType + ") And Exch Trade Number: " + ExchTrdNo.ToString() + " With  New Client Type: " + cboNewClientType.Text;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(sSysMsg);
                    dblTrdNo1 = ExchTrdNo;
                    string strExchange = clsBALCommon.gobjclsFunction.getString(objClientResp.IntRespHeader.ExcgId);
                    // Only the exchange id comes from the response. The trade number, buy/sell and
                    // security id used for the query are the form's stored values.
                    DataTable dt =clsBALCommon.gobjclsTrdModify.getClientRectifyRespQuery(dblTrdNo1, BuySell, strExchange, SecurityID);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The order and trade serial numbers, order number and transcode are
                            // read from this trade row.
                            i_OrderSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i]["ORD_SERIAL_NO"].ToString());
                            dblOrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[i][colTrdORD_ORD_NO].ToString());
                            i_TrdSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[i][colTrdORD_TRD_SERIAL_NO].ToString());
                            Transcode = Convert.ToInt32(clsConstantsEnums.EnumInternalTranscode.CLIENT_TYPE_RECTIFY_REQUEST);
                            // Both serials are raised by one for the new rows. The order serial is
                            // then replaced by the order table's own value plus one. For example,
                            // with ORD_SERIAL_NO 4 in the order table and trade serial 2,
                            // InsertIntoOrdersClientType gets order serial 5 and trade serial 3.
                            // For status "C", the second insert and GetUpdateSerialNo both get 6.
                            i_TrdSerNo = i_TrdSerNo + 1;
                            i_OrderSerNo = i_OrderSerNo + 1;
                            DataTable dtblOrd =clsBALCommon.gobjclsTrdModify.getOrdDet(dblOrdNo, strExchange, BuySell, SecurityID);
                            // Rows[0] needs the order query to return at least one row. If it
                            // returns none, the exception goes to the outer catch, and
                            // BulkClientCodeResp is not set for this response.
                            string ordStatus = dtblOrd.Rows[0]["ORD_STATUS"].ToString();
                            i_OrderSerNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtblOrd.Rows[0]["ORD_SERIAL_NO"].ToString());
                            dblOrdNo = clsBALCommon.gobjclsFunction.ConvertToInt(dtblOrd.Rows[0][colTrdORD_ORD_NO].ToString());
                            i_OrderSerNo = i_OrderSerNo + 1;
                            // The whole trade table dt is passed in, together with the serial
                            // numbers, the transcode and the new client type text.
                            clsBALCommon.gobjclsTrdModify.InsertIntoOrdersClientType(dt, i_OrderSerNo, Transcode, i_TrdSerNo, cboNewClientType.Text);
                            // Orders with status "C" get one more order row with the next serial,
                            // and the stored serial for that order number and security id is
                            // updated to match it.
                            if (ordStatus == "C")
                            {
                                i_OrderSerNo = i_OrderSerNo + 1;
                                clsBALCommon.gobjclsTrdModify.InsertOrdersPartialClientTypeBse(dtblOrd, i_OrderSerNo, Transcode, i_TrdSerNo, cboNewClientType.Text);
                                clsBALCommon.gobjclsTrdModify.GetUpdateSerialNo(i_OrderSerNo, clsBALCommon.gobjclsFunction.ConvertToDouble(dtblOrd.Rows[0][colTrdORD_ORD_NO].ToString()), dtblOrd.Rows[0][colTrdORD_SECURITY_ID].ToString());
                            }
                            // Set once for each trade row processed, so it stays unchanged when
                            // the query returns no rows.
                            clsVariables.gbEQModDone = true;
                        }
                    }
                        
                    // Only the grid row at TradeRowNo can change. Its trade number, read by column
                    // name, and its buy/sell and security id must all equal the stored ExchTrdNo,
                    // BuySell and SecurityID. When they match, the row's client type cell shows
                    // the new type and its check box is cleared.
                    if (IsDone)
                    {
                        
                        dblTrdNo1 = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns["ORD_TRD_EXCH_TRADE_NO"].Index].Value));
                        strBuySell = Convert.ToString(fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_BUYSELL].Index].Value);
                        strSecId = Convert.ToString(fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Index].Value);
                        for (int i = 0; i < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (i == TradeRowNo && ExchTrdNo == dblTrdNo1 && BuySell == strBuySell && strSecId == SecurityID)
                            {
                                fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_CA_CLIENT_TYPE].Index].Value = cboNewClientType.Text;
                                fpBuySellOrdDetails_Sheet1.Cells[i, 0].Value = false;
                            }
                        }
                    }
                }
                // Reached after either reply code outcome, but only if no exception occurred.
                // Unlike the other two handlers, this one does not stop the timer.
                clsVariables.BulkClientCodeResp = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "BulkCCC", "BulkCCC_TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.NON_CRITICAL, clsConstantsEnums.EnumRespOutputColor.GRAY, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }
        
        /// <summary>
        /// When ORS Sends Error Trade Response it is handled here.Intially Need to byte to structure conversion
        /// And Update the same error in lblErrorMsg.Text and Stop the timer tmrBulkClientCodeCorr
        /// </summary>
        /// <param name="pbyteReceived"></param>
        private void mobjSocket_TC_INT_EQU_ERROR_TRADE_RSP_Recieved(byte[] pbyteReceived)
        {
            // Moves the call onto the UI thread before the structure is built, the same way as the
            // other handlers.
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocket_TC_INT_EQU_ERROR_TRADE_RSP_Recieved), new object[] { pbyteReceived });
                return;
            }

            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND strErrorResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
            try
            {
                // The conversion and Twiddle come before any field is read. The response flag is
                // then set and the timer is stopped, so the unload prompt will not appear for this
                // request. The message is shown as received, and the buttons are reset.
                strErrorResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(pbyteReceived, strErrorResp.GetType());
                strErrorResp.Twiddle();
                clsVariables.BulkClientCodeResp = true;
                tmrBulkClientCodeCorr.Enabled = false;
                tmrBulkClientCodeCorr.Stop();
                lblErrorMsg.Text = strErrorResp.ErrorMessage;
                ResetButtons();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "BulkCCC", "BulkCCC_mobjSocket_TC_INT_EQU_TRD_MOD_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.NON_CRITICAL, clsConstantsEnums.EnumRespOutputColor.GRAY, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }

        /// <summary>
        /// When ORS Sends the Client Code Trade Modify Response it is handled here.Intially Need to byte to structure conversion
        /// And Send a system message when it is rejected and Stop the timer tmrBulkClientCodeCorr
        /// </summary>
        /// <param name="pbyteReceived"></param>
        private void mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved(byte[] pbyteReceived)
        {
            // The structure is created before the thread check. When Invoke is needed, it is
            // discarded, and the UI-thread call converts the bytes again.
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP pobjTrdModifyResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP();

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved), new object[] { pbyteReceived });
                    return;
                }

                pobjTrdModifyResp = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, pobjTrdModifyResp.GetType());
                pobjTrdModifyResp.Twiddle();
                // Every response that converts without error sets the flag, stops the timer and
                // resets the buttons, whatever its reply code.
                clsVariables.BulkClientCodeResp = true;
                tmrBulkClientCodeCorr.Enabled = false;
                tmrBulkClientCodeCorr.Stop();
                // Only a rejection sends a system message, built from the header's MsgCode. An
                // accepted reply sends no message.
                if (pobjTrdModifyResp.ReplyCode != 0)
                {
                    string SysMsg = pobjTrdModifyResp.IntRespHeader.MsgCode.ToString() + " Trade Modification Not Sent:BSE";
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(SysMsg);
                }
                ResetButtons();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "TrdModify", "mobjSocket_TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved", ex, "", clsConstantsEnums.EnumCriticality.NON_CRITICAL, clsConstantsEnums.EnumRespOutputColor.GRAY, "", clsConstantsEnums.EnumRequestType.SYSTEM);
            }
        }
        #endregion
    }
}

/*
 * Handles client-id entry, the demat balance grid's row ticks and column locks, random-token
 * replies, and the hand-off from a ticked holding to an order-entry screen. Shift+F7 or Down in
 * the client box opens a client list, SetClient copies the chosen id back, and Return or Leave
 * reloads details while lbClientModified is set. Grid key presses keep at most one tick in column
 * 0, unlock edit columns by the hold/release mode, and show or enable the buy/sell or
 * purchase/redeem buttons by the column 7 category. The buy and sell clicks then require exactly
 * one ticked row and map its ISIN to an exchange and security id. The handlers share the form
 * fields counter, blresult, gsflgHoldRelease, tokenRecieved and RandomTokenGen.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Linq;
using System.Security.Permissions;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance : Form
    {
        #region ***************************  Client Events  ********************************
        /// <summary>
        /// Runs only for the ClientList form: it copies the picked ClientId into txtClientId,
        /// closes the list, and clears the MDI reference so the next open builds a fresh list; any
        /// other form value does nothing.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.ClientList)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions here are logged at medium criticality and not rethrown, so the caller
                // carries on as if the call had finished.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance", "frmDematBalance_SetClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

       

       
        
        /// <summary>
        /// Shift+F7 and Down both open a client list, and the Down check ignores modifier keys, so
        /// Shift+Down opens it as well; Return reloads details only when the client id has been
        /// marked modified.
        /// </summary>
        private void txtClientId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
               
                if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                {
                    // When gblnDematFromMF is set, the list is opened through the MDI form's ad
                    // hoc path with the trimmed current text; otherwise the form's own
                    // ShowClientList is used.
                    if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                    {
                        clsMain.gobjFrmMdi.OpenClientListFromAddHoc(5, this.txtClientId.Text.Trim());
                    }
                    else
                    {
                        ShowClientList();
                    }
                }

                

                // Return and Leave use the same lbClientModified gate, so ShowDetails runs only
                // after the id has been marked changed.
                if (e.KeyCode == Keys.Return && lbClientModified)
                {
                    ShowDetails();
                }

                if (e.KeyCode == Keys.Down)
                {
                    if (clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                    {

                        clsMain.gobjFrmMdi.OpenClientListFromAddHoc(5, this.txtClientId.Text.Trim());
                    }
                    else
                    {
                        ShowClientList();
                    }
                }
               
              
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance", "frmDematBalance_txtClientId_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        private void txtClientId_Leave(object sender, System.EventArgs e)
        {
            try
            {
                if (lbClientModified)
                {
                    ShowDetails();
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance", "frmDematBalance_txtClientId_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }
        #endregion

       

        /// <summary>
        /// Cancelling this event stops the spread from opening any cell sub-editor, so cells are
        /// edited only in place.
        /// </summary>
        private void fpsDematBlnc_SubEditorOpening(object sender, FarPoint.Win.Spread.SubEditorOpeningEventArgs e)
        {
            e.Cancel = true;
        }
    
        #region ********************************* Methods *******************************
        /// <summary>
        /// Resizes the form to fit the panels: expanded is outer panel plus demat panel plus 50,
        /// collapsed is outer panel plus 45. With pnlOuter 100 and pnlDemat 300, expanded gives 450
        /// and collapsed gives 145.
        /// </summary>
        private void getHeight(Boolean expand)
        {
            try
            {
                if (expand)
                {
                    this.Height = this.pnlOuter.Height + this.pnlDemat.Height + 50;
                }
                else
                {
                    this.Height = this.pnlOuter.Height + 45;
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance_getHeight" , string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }
        /// <summary>
        /// Handles a random-token reply that may arrive on a non-UI thread; the reply counts only
        /// when its sequence number equals OrderSequenceNo and its client id matches the expected
        /// client.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string strErrorMessage = string.Empty;
            string ssetforuser = string.Empty;
            try
            {
                // BeginInvoke posts the same call to the UI thread and returns at once; the
                // re-entered call then takes the else branch, so controls are touched only on the
                // UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new PopulateDpHoldResponse(ITS_Token_Received), new object[] { data });
                    return;
                }
                else
                {
                    InteractiveStructure.RANDOM_TOKEN_GEN_RESP packtokenResp = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                    // The raw bytes are read into the response structure from offset 0, and
                    // Twiddle is applied before any header field is compared.
                    packtokenResp = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, packtokenResp.GetType());
                    packtokenResp.Twiddle();
                    // Replies with any other sequence number are ignored completely, leaving
                    // tokenRecieved, RandomTokenGen and the error label as they were.
                    if (packtokenResp.RespHeader.SeqNo == OrderSequenceNo)
                    {
                        if (packtokenResp.RespHeader.ErrorId == 0)
                        { 
                            // For the operator user type, the expected client is the global
                            // gstrClientId rather than the text box, since that user's client is
                            // held globally.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                ssetforuser = clsVariables.gstrClientId;
                            }
                            else
                            {
                                ssetforuser = this.txtClientId.Text.Trim();
                            }
                            // The client id arrives as a char array, so it is turned into a string
                            // and trimmed before the compare; a mismatch still sets tokenRecieved
                            // but leaves RandomTokenGen unchanged.
                            if (new string(packtokenResp.ClientId).Trim() == ssetforuser)
                            {
                                // Only the text is cleared here; Visible is not reset, so a label
                                // shown by an earlier failure stays visible but empty.
                                ErrorMsg.Text = "";
                                tokenRecieved = true;
                                RandomTokenGen = packtokenResp.Token;
                            }
                            else
                            {
                                ErrorMsg.Text = "Problem in token generation.Contact system admin.";
                                ErrorMsg.Visible= true;
                                tokenRecieved = true;
                            }
                        
                        }
                        else
                        {
                            // A non-zero ErrorId also sets tokenRecieved, so that flag means a
                            // matching reply arrived, not that a token was stored.
                            ErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                            ErrorMsg.Visible = true;
                            tokenRecieved = true;
                        }
                    }



                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance", "ITS_Token_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);

            }
        }
        /// <summary>
        /// Escape is caught here, before the focused control sees it, and turns into a click on
        /// cmdClose; returning true marks the key handled.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // PerformClick raises Click only on an enabled button, so cmdClose is enabled
                // first to make Escape close the form even while the button is disabled.
                cmdClose.Enabled = true;
                this.cmdClose.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// Each key press in the grid re-applies the single-tick rule, the column locks and the
        /// button states from the current ticks and active row.
        /// </summary>
        private void fpsDematBlnc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Ctrl+X is swallowed so the spread does not run a cut on its cells.
                if (e.Control && e.KeyCode == Keys.X)
                {
                    e.SuppressKeyPress = true;
                }

                String sCategory = string.Empty;
                int j = 0;
                // When the grid has more than one row and the active row is not ticked, every tick
                // is cleared along with its column 10 text. For example, with row 2 ticked and a
                // key pressed on row 4, row 2 is unticked and its column 10 emptied.
                if (fpsDematBlnc_Sheet1.NonEmptyRowCount > 1)
                {
                    if (Convert.ToBoolean(fpsDematBlnc_Sheet1.Cells[fpsDematBlnc_Sheet1.ActiveRowIndex, 0].Value) == false)
                    {
                        for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (Convert.ToBoolean(fpsDematBlnc_Sheet1.Cells[i, 0].Value) == true)
                            {
                                fpsDematBlnc_Sheet1.Cells[i, 0].Value = false;
                                fpsDematBlnc_Sheet1.Cells[i, 10].Text = "";
                            }
                        }
                    }
                }

                // The loop acts only on the active row index, so the unlock runs at most once, but
                // Locked is set on whole columns, not single cells, and nothing here locks them
                // again.
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if (i == fpsDematBlnc_Sheet1.ActiveRowIndex)
                    {
                        if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                        {
                            // In Hold mode, the pagination privilege decides which held-quantity
                            // column opens for editing, and column 9 opens either way; in Release
                            // mode only column 16 opens.
                            if (clsVariables.gblnPrivPagination == true)
                            {
                                fpsDematBlnc_Sheet1.Columns[dBQTYTOBE_HELD].Locked = false;
                                fpsDematBlnc_Sheet1.Columns[9].Locked = false;
                            }
                            else
                            {
                                fpsDematBlnc_Sheet1.Columns[NPQtyToBeHeld].Locked = false;
                                fpsDematBlnc_Sheet1.Columns[9].Locked = false;
                            }
                        }
                        else if (gsflgHoldRelease == HoldReleaseFlag.Release)
                        {
                            fpsDematBlnc_Sheet1.Columns[16].Locked = false;
                        }
                    }
                }

                // counter counts ticked rows, and j ends on the last ticked index; with rows 1 and
                // 3 ticked, counter is 2 and j is 3.
                counter = 0;
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if ((fpsDematBlnc_Sheet1.Cells[i, 0].Value) != null)
                    {
                        // A cell value whose text is not a boolean leaves blresult false, so that
                        // row is not counted.
                        bool.TryParse((fpsDematBlnc_Sheet1.Cells[i, 0].Value).ToString(), out blresult);
                        if (blresult)
                        {
                            counter++;
                            j = i;
                        }
                    }
                }

                // The category comes from column 7 of the last ticked row, or from the active row
                // when nothing is ticked; a null column 7 value throws and is logged, leaving the
                // buttons unchanged.
                if (counter > 0)
                {
                    sCategory = (fpsDematBlnc_Sheet1.Cells[j, 7].Value).ToString();
                }
                else
                {
                    sCategory = (fpsDematBlnc_Sheet1.Cells[fpsDematBlnc_Sheet1.ActiveRowIndex, 7].Value).ToString();
                }

                // MF shows purchase/redeem and hides buy/sell, enabling them only when
                // gblnDematFromMF is set; EQ shows buy/sell and hides purchase/redeem, enabling
                // buy/sell only when that flag is clear. Any other category leaves all four
                // buttons as they were.
                if (sCategory == "MF" && clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                {
                    cmdAddPurch.Enabled = true;
                    cmdRedeem.Enabled = true;

                    cmdAddPurch.Visible = true;
                    cmdRedeem.Visible = true;

                    btnBuy.Visible = false;
                    btnSell.Visible = false;

                    btnBuy.Enabled = false;
                    btnSell.Enabled = false;
                }
                else if (sCategory == "MF" && clsBALCommon.gobjclsVariable.gblnDematFromMF == false)
                {
                    cmdAddPurch.Visible = true;
                    cmdRedeem.Visible = true;

                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;

                    btnBuy.Visible = false;
                    btnSell.Visible = false;

                    btnBuy.Enabled = false;
                    btnSell.Enabled = false;
                }
                else if (sCategory == "EQ" && clsBALCommon.gobjclsVariable.gblnDematFromMF == true)
                {
                    cmdAddPurch.Visible = false;
                    cmdRedeem.Visible = false;

                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;

                    btnBuy.Visible = true;
                    btnSell.Visible = true;

                    btnBuy.Enabled = false;
                    btnSell.Enabled = false;
                }
                else if (sCategory == "EQ" && clsBALCommon.gobjclsVariable.gblnDematFromMF == false)
                {
                    cmdAddPurch.Visible = false;
                    cmdRedeem.Visible = false;

                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;

                    btnBuy.Visible = true;
                    btnSell.Visible = true;

                    btnBuy.Enabled = true;
                    btnSell.Enabled = true;
                }


                // This check runs after the category branches and overrides them: for buyback,
                // buy/sell are shown with only sell enabled, and purchase/redeem are hidden.
                if (clsVariables.gblnDematFromBuyBack == true)
                {
                    cmdAddPurch.Visible = false;
                    cmdRedeem.Visible = false;

                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;

                    btnBuy.Visible = true;
                    btnSell.Visible = true;

                    btnBuy.Enabled = false;
                    btnSell.Enabled = true;
                }

            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance", "fpsDematBlnc_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);

            }
        }

        /// <summary>
        /// A single-row selection is widened to a selection starting at column 0 of the active row,
        /// spanning NonEmptyColumnCount columns, with SelectionCount as the row count.
        /// </summary>
        private void fpsDematBlnc_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                // ActiveRowIndex is negative when the sheet has no active row, and that case is
                // skipped.
                if (fpsDematBlnc_Sheet1.ActiveRowIndex >= 0 && e.Range.RowCount == 1)
                {
                    fpsDematBlnc_Sheet1.AddSelection(fpsDematBlnc_Sheet1.ActiveRowIndex, 0, fpsDematBlnc_Sheet1.SelectionCount, fpsDematBlnc_Sheet1.NonEmptyColumnCount);
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance", "fpsDematBlnc_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Opens the buy order entry for the one ticked row, using that row's ISIN mapped to an
        /// exchange and security id, and its column 6 text as the price.
        /// </summary>
        private void btnBuy_Click(object sender, System.EventArgs e)
        {
            // The called-from-demat flag is set before any check, so it stays true even when the
            // handler returns at a selection message.
            clsVariables.gstrCalledFromDemat= true;
            String StrCategory = string.Empty;
            String StrISIN = string.Empty;
            String strExchange = string.Empty;
            String strOrderType = string.Empty;
            String StrExchangeId = string.Empty;
            string strSecurityId = string.Empty;
            String flrPrice = string.Empty;
            string stSecCode = string.Empty;
            DataTable dtTemp = new DataTable();
          
            try
            {
                // StrCategory holds the trimmed client id and is passed on as the eighth argument
                // of ShowOrderEntryFromDemat.
                StrCategory = txtClientId.Text.Trim();

                counter = 0;
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if ((fpsDematBlnc_Sheet1.Cells[i, 0].Value) != null)
                    {
                        bool.TryParse((fpsDematBlnc_Sheet1.Cells[i, 0].Value).ToString(), out blresult);
                        if (blresult)
                        {
                            counter++;
                        }
                    }
                }

                // Exactly one ticked row is required; zero or several ticks show a message and
                // stop before any lookup.
                if (counter < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (counter > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only one row.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Only Hold mode opens the order entry; in any other mode the click does
                    // nothing after the selection check.
                    if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                    {
                        // The order entry is opened after this loop with whatever ids were found,
                        // so an ISIN with no mapping row still opens the form, passing empty
                        // exchange and security ids.
                        for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                            {
                                // This check compares the value's text with "True" exactly, unlike
                                // the TryParse count above, so the ticked row is found by its
                                // boolean ToString form.
                                if ((fpsDematBlnc_Sheet1.Cells[i, 0].Value).ToString().Trim() == "True")
                                {
                                    StrISIN = (fpsDematBlnc_Sheet1.Cells[i, 2].Value).ToString();
                                    double qty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[i, 8].Text);
                                    flrPrice = fpsDematBlnc_Sheet1.Cells[i, 6].Text;
                                    
                                    // Single quotes in the ISIN are doubled so the value stays
                                    // inside the SQL string literal.
                                    string strQueryCommodity = "Select SEM_SMST_SECURITY_ID,SEM_EXM_EXCH_ID from SECURITY_EXCH_MAP where ISIN ='" + StrISIN.Trim().Replace("'", "''") + "'";
                                    dtTemp = clsBALCommon.gobjclsFunction.ExecuteReader(strQueryCommodity);

                                    if (dtTemp != null && dtTemp.Rows.Count > 0)
                                    {
                                        // With several mapping rows, the row whose exchange equals
                                        // the user's exchange is taken; if none matches, both ids
                                        // stay empty. A single row is taken whatever its exchange.
                                        if (dtTemp.Rows.Count > 1)
                                        {
                                            for (int j = 0; j < dtTemp.Rows.Count; j++)
                                            {
                                                if (dtTemp.Rows[j]["SEM_EXM_EXCH_ID"].ToString().Trim() == clsBALCommon.gobjclsVariable.UserExchange)
                                                {
                                                    StrExchangeId = dtTemp.Rows[j]["SEM_EXM_EXCH_ID"].ToString();
                                                    strSecurityId = dtTemp.Rows[j]["SEM_SMST_SECURITY_ID"].ToString();
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            StrExchangeId = dtTemp.Rows[0]["SEM_EXM_EXCH_ID"].ToString();
                                            strSecurityId = dtTemp.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                        // for calling the combined stock purchase sale order entry form.
                        clsMain.gobjFrmMdi.ShowOrderEntryFromDemat("E", StrExchangeId, "EQUITY", strSecurityId, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.BUY, flrPrice, StrCategory, this.CboDPSettlType.Text);
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance_btnBuy_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Opens a sell entry for the one ticked row: a normal equity sell order entry, or, in
        /// buyback mode, an offer order entry filled from the offer security master.
        /// </summary>
        private void btnSell_Click(object sender, System.EventArgs e)
        {
            // As in the buy handler, the flag is set before validation and stays set on the early
            // returns.
            clsVariables.gstrCalledFromDemat = true;
            String strCategory = string.Empty;
            double sQty = 0;
            String StrISIN = string.Empty;
            String strExchange = string.Empty;
            String strOrderType = string.Empty;
            String StrExchangeId = string.Empty;
            string strSecurityId = string.Empty;
            String flrPrice = string.Empty;
            string stSecCode = string.Empty;
            string sQuery = string.Empty;
            string strListNotListString = string.Empty;
            string sOfferType = string.Empty;
            DataTable dtTemp = new DataTable();
           
            try
            {
                strCategory = txtClientId.Text.Trim();

                counter = 0;
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if ((fpsDematBlnc_Sheet1.Cells[i, 0].Value) != null)
                    {
                        bool.TryParse((fpsDematBlnc_Sheet1.Cells[i, 0].Value).ToString(), out blresult);
                        if (blresult)
                        {
                            counter++;
                        }
                    }
                }

                // Same rule as buy: exactly one ticked row, otherwise a message and return.
                if (counter < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (counter > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only one row.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    // Outside Hold mode nothing is opened.
                    if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                    {
                        for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                            {
                                if ((fpsDematBlnc_Sheet1.Cells[i, 0].Value).ToString().Trim() == "True")
                                {
                                    StrISIN = (fpsDematBlnc_Sheet1.Cells[i, 2].Value).ToString().Trim();
                                    sQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[i, 8].Text.Trim());
                                    flrPrice = fpsDematBlnc_Sheet1.Cells[i, 6].Text.Trim();
                                    // The non-buyback path resolves the exchange and security the
                                    // same way as the buy handler, but opens the sell order entry
                                    // inside the loop for the ticked row.
                                    if (clsVariables.gblnDematFromBuyBack == false)
                                    {

                                        sQuery = "Select SEM_SMST_SECURITY_ID,SEM_EXM_EXCH_ID from SECURITY_EXCH_MAP where ISIN ='" + StrISIN.Trim().Replace("'", "''") + "'";
                                        dtTemp = clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);
                                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                                        {
                                            if (dtTemp.Rows.Count > 1)
                                            {
                                                for (int j = 0; j < dtTemp.Rows.Count; j++)
                                                {
                                                    if (dtTemp.Rows[j]["SEM_EXM_EXCH_ID"].ToString().Trim() == clsBALCommon.gobjclsVariable.UserExchange)
                                                    {
                                                        StrExchangeId = dtTemp.Rows[j]["SEM_EXM_EXCH_ID"].ToString();
                                                        strSecurityId = dtTemp.Rows[j]["SEM_SMST_SECURITY_ID"].ToString();
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                StrExchangeId = dtTemp.Rows[0]["SEM_EXM_EXCH_ID"].ToString();
                                                strSecurityId = dtTemp.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                                            }
                                        }
                                        clsMain.gobjFrmMdi.ShowOrderEntryFromDemat("E", StrExchangeId, "EQUITY", strSecurityId, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.SELL, flrPrice, strCategory, this.CboDPSettlType.Text);
                                    }
                                    else
                                    {

                                        // In buyback mode the offer master's first row supplies
                                        // the company name, passed where the security id goes, the
                                        // decoded offer type, and a floor price that replaces the
                                        // grid's column 6 price.
                                        sQuery = "Select OSM_COMPANY_NAME,OSM_OFB_TYPE,OSM_FLOOR_PRICE from OFB_SECURITY_MASTER where OSM_ISIN ='" + StrISIN.Trim().Replace("'", "''") + "'";
                                        dtTemp = clsBALCommon.gobjclsFunction.ExecuteReader(sQuery);
                                        if (dtTemp != null && dtTemp.Rows.Count > 0)
                                        {
                                            strListNotListString = clsBALCommon.gobjclsFunction.decodeOfferType(dtTemp.Rows[0]["OSM_OFB_TYPE"].ToString());
                                            strSecurityId = dtTemp.Rows[0]["OSM_COMPANY_NAME"].ToString();
                                            flrPrice = dtTemp.Rows[0]["OSM_FLOOR_PRICE"].ToString();

                                            // The grid's held quantity column 8 is passed as text,
                                            // together with the client id, DP name and settlement
                                            // type from the form.
                                            clsMain.gobjFrmMdi.CallOfferOrderEntryFromDemat(strSecurityId, strListNotListString, sQty.ToString(), flrPrice, txtClientId.Text.Trim(), CboDpName.Text.Trim(), CboDPSettlType.Text.Trim());
                                        }
                                        else
                                        {
                                            // An ISIN missing from the offer master shows a
                                            // message and returns without opening any entry form.
                                            clsBALCommon.gobjclsFunction.MessageBoxShow("No details found for Selected Offer.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmDematBalance_btnSell_Click", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Cancel is left false, so the spread's default advance handling is not blocked.
        /// </summary>
        private void fpsDematBlnc_Advance(object sender, AdvanceEventArgs e)
        {
            e.Cancel = false;
        }
    }
}

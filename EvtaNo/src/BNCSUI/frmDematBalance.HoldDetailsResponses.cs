/*
 * Looks up a client's depository and bank details for the demat balance form and handles the
 * server replies and grid actions that follow. ShowDetails checks the client id and maps the
 * active market flag to exchange and segment codes. It then fills the lists from local tables, or
 * sends a request when either table has no rows. A header reply sets the expected packet count in
 * NoOfPacs, and each detail reply is loaded only when that count is above zero. Both replies run
 * on the UI thread. CloseForm detaches the socket handlers, resets shared flags and releases the
 * form from the MDI parent.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread.CellType;
using System.Collections.Concurrent;
using System.Data;

namespace EvtaNo.BNCSUI
{
    public partial class frmDematBalance : System.Windows.Forms.Form
    {
        #region Response

        /// <summary>
        /// Starts a client lookup from the client id box. When both local tables have rows for the
        /// client it fills the combos at once; when either is empty it sends a request, and the two
        /// socket handlers below finish the work. It leaves NoOfPacs at zero, so a detail reply is
        /// ignored until a fresh header reply arrives.
        /// </summary>
        private void ShowDetails()
        {
            try
            {

                string tstrExchange = string.Empty;
                string tstrSegment = string.Empty;

                // For these two organisation values the password label and box are switched on
                // before the lookup.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                }

                // The client id controls stay disabled while a lookup is in progress. Each early
                // exit below re-enables them. On the server path they stay disabled until one of
                // the response handlers turns them back on.
                lblClientId.Enabled = false;
                txtClientId.Enabled = false;
               
                // An empty id sends nothing. It only gives the box back to the user.
                if (txtClientId.Text == "")
                {
                    txtClientId.Enabled = true;
                    return;
                }

                // The id is rejected only when both the local and the remote check fail. Passing
                // either check is enough to go on.
                if (!(clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text)) && !(clsBALCommon.gobjclsValidation.ValidateRemoteClient(txtClientId.Text)))
                {
                    ErrorMsg.Text = "Please enter a valid client id.";
                    lblClientId.Enabled = true;
                    txtClientId.Enabled = true;
                    txtClientId.Focus();
                    return;
                }

                // The flags are tested in a fixed order and the first one set wins. If two are
                // set, for example the first and third, the first pair of codes is used. If none
                // is set, both codes stay as empty strings and are still passed on.
                if (clsVariables.gblnNSE)
                {
                    tstrExchange = "NSE";
                    tstrSegment = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    tstrExchange = "NSE";
                    tstrSegment = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    tstrExchange = "BSE";
                    tstrSegment = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    tstrExchange = "BSE";
                    tstrSegment = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    tstrExchange = "NSE";
                    tstrSegment = "F";
                }
                else if (clsVariables.gblnNSEMF)
                {
                    tstrExchange = "NSE";
                    tstrSegment = "M";
                }
                else if (clsVariables.gblnBSEMF)
                {
                    tstrExchange = "BSE";
                    tstrSegment = "M";
                }

                // These fields on mObjDemat are what GetShowDetailsReq reads when the request is
                // built below, so they must be set before that call.
                mObjDemat.Exchange = tstrExchange;

                mObjDemat.Segment = tstrSegment;

                mObjDemat.ClientId = txtClientId.Text;

                DataTable ldtb = new DataTable();
                DataTable ldtb2 = new DataTable();

                // From the fund screen, only rows whose status is 0, 2 or 4 are read, and only the
                // codes are fetched. Otherwise every row for the client is read along with its
                // default-account column.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    // Single quotes in the trimmed id are doubled so the value stays inside the
                    // SQL string literal.
                    ldtb2 = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "' and EBD_RES_STATUS in ('0','2','4')");
                    ldtb = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "' and EDD_RES_STATUS in ('0','2','4')");
                }
                else
                {
                    ldtb2 = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EBD_BM_BANK_CODE, EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                    ldtb = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DISTINCT EDD_DP_CODE, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + txtClientId.Text.Trim().Replace("'", "''") + "'");
                }

                // Because && binds tighter than ||, this is true when either table is non-null and
                // empty. For example, two bank rows and zero DP rows still send the server
                // request. A null table does not count as empty here.
                if (ldtb2 != null && ldtb2.Rows.Count == 0 || (ldtb != null) && ldtb.Rows.Count == 0)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance:ShowDetails", "Sending ORS request for client id: " + clsVariables.gstrClientId);
                    // The reply comes back later on the socket thread, first as a header and then
                    // as detail packets, through the handlers below.
                    clsMain.gobjFrmMdi.SendDataToOrs(mObjDemat.GetShowDetailsReq());
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance:ShowDetails", "Getting data from DB for client id: " + clsVariables.gstrClientId);
                    // Both tables have rows, so the combos are filled locally and the DP name
                    // combo takes focus for the next step.
                    PopulateClientBankDPDetails();
                    lblClientId.Enabled = true;
                    txtClientId.Enabled = true;
                    lblDpName.Enabled = true;
                    cmdHold.Enabled = true;
                    cmdClose.Enabled = true;
                    CboDpName.Enabled = true;
                    CboDpName.Focus();
                }
                // Clearing NoOfPacs means a stale detail packet cannot be loaded until a new
                // header reply sets the count again.
                NoOfPacs = 0;
                lbClientModified = false;
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the controls keep whatever enabled state they had
                // when the exception occurred.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance_ShowDetailsTWS", string.Empty, ex);
            }
        }

        /// <summary>
        /// Handles one detail packet of the server reply. It rebuilds the DP code, account and
        /// status arrays from the packet's records, queues the packet for the entity DP update, and
        /// loads the details only once a header has set NoOfPacs above zero.
        /// </summary>
        private void mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received(byte[] demat)
        {
            if (InvokeRequired)
            {
                // Replies arrive on the socket thread. BeginInvoke queues this same method with
                // the same bytes on the UI thread and returns at once, and the re-entered call
                // then passes this check.
                BeginInvoke(new PopulateDpHoldResponse(mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received), demat);
                return;
            }
            try
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                }

                INT_DP_ACC_DETAILS_RESP pstrData = new INT_DP_ACC_DETAILS_RESP();
                // The bytes are mapped onto the response structure, and Twiddle is applied before
                // any field is read.
                pstrData = StructureFactory<INT_DP_ACC_DETAILS_RESP>.GetStructure(demat);
                pstrData.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance:mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received", clsBALCommon.gobjclsFunction.StructureToString(pstrData));
                // A reply whose header TimeStamp is 1 is dropped without touching the form.
                if (pstrData.IntRespHeader.TimeStamp == 1)
                {
                    return;
                }
                // A non-zero error id is shown and the client id is handed back, so the user can
                // try again.
                if (pstrData.IntRespHeader.ErrorId != 0)
                {
                    ErrorMsg.Text = "The Error Id is" + pstrData.IntRespHeader.ErrorId.ToString();
                    lblClientId.Enabled = true;
                    txtClientId.Enabled = true;
                    return;
                }

                // counter starts at 1 so that each Resize makes room for index i before it is
                // written. With 3 records the arrays become lengths 1, 2 and 3 as indexes 0, 1 and
                // 2 are filled. Resize also shrinks a longer array, so the arrays end up holding
                // only this packet's records.
                counter = 1;
                if (pstrData.NoOfRecs > 0)
                {
                    for (int i = 0; i < pstrData.NoOfRecs; i++)
                    {
                        Array.Resize(ref DpAcc, counter);
                        Array.Resize(ref DPCode, counter);
                        Array.Resize(ref DPSettlementType, counter);
                        DPCode[i] = clsBALCommon.gobjclsFunction.getString(pstrData.AccDetail[i].DPCode);
                        DpAcc[i] = clsBALCommon.gobjclsFunction.getString(pstrData.AccDetail[i].AccountNo);
                        DPSettlementType[i] = clsBALCommon.gobjclsFunction.getString(pstrData.AccDetail[i].ResStatus);
                        counter++;
                    }

                    // Each packet is added to the pending list. Packets with MsgType 'D' keep
                    // building up, and the first packet of any other type sends the whole list to
                    // TcpUpdateEntityDPDetails and then empties it.
                    mlstArrOWSCliDPdl.Add(pstrData);
                    if (pstrData.MsgType != 'D')
                    {
                        TcpUpdateEntityDPDetails(ref mlstArrOWSCliDPdl);
                        mlstArrOWSCliDPdl.Clear();
                    }

                    // NoOfPacs comes from the header handler and is reset to zero by ShowDetails.
                    // If this packet arrives before its header, the error branch runs instead of
                    // loading. A packet with no records changes nothing.
                    if (NoOfPacs > 0)
                    {
                        LoadDpDetailsTWS();

                    }
                    else
                    {
                        // The message shows the current packet count, which is zero here.
                        ErrorMsg.Text = "There is some Error in the packet" + NoOfPacs.ToString();
                        lblClientId.Enabled = true;
                        txtClientId.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance_mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received", string.Empty, ex);
                lblClientId.Enabled = true;
                txtClientId.Enabled = true;
            }
        }
        
        /// <summary>
        /// Handles the header of the server reply. It records how many detail packets to expect in
        /// NoOfPacs, which the detail handler checks before it loads anything.
        /// </summary>
        private void mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received(byte[] DematHdr)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new PopulateDpHoldResponse(mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received), DematHdr);
                return;
            }
            try
            {
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                }

                INT_MDI_ESMM_RESP_HDR pstrData = new INT_MDI_ESMM_RESP_HDR();

                pstrData = StructureFactory<INT_MDI_ESMM_RESP_HDR>.GetStructure(DematHdr);

                pstrData.Twiddle();

                // A header whose SeqNo is 1 is dropped, so NoOfPacs keeps its previous value.
                if (pstrData.IntRespHeader.SeqNo == 1)
                {
                    return;
                }

                if (pstrData.IntRespHeader.ErrorId != 0)
                {
                    ErrorMsg.Text = "The Error Id is" + pstrData.IntRespHeader.ErrorId.ToString();
                    lblClientId.Enabled = true;
                    txtClientId.Enabled = true;
                    return;
                }
                // The count stays in NoOfPacs, and any earlier error text is cleared now that a
                // valid header has come in.
                NoOfPacs = pstrData.NoOfPackets;
                ErrorMsg.Text = "";

                // Zero packets means the client has no DP details. The user gets a message and the
                // client id box back, and any detail packets that follow will not be loaded.
                if (NoOfPacs == 0)
                {
                    lblClientId.Enabled = true;
                    txtClientId.Enabled = true;
                    ErrorMsg.Text = "No DP details present for the client.";
                    txtClientId.Focus();
                }
                // counter is reset so the detail handler and the grid handlers start from zero.
                counter = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance_mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_HDR_Received", string.Empty, ex);
            }
        }
        #endregion

        #region Spread Events

        /// <summary>
        /// Runs on every grid click. It unlocks the editable quantity columns, picks the product
        /// type from the checked or clicked row, and shows and enables the order buttons for that
        /// type. A click on the column 0 header toggles select-all.
        /// </summary>
        private void fpsDematBlnc_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                ErrorMsg.Text = "";
                string tstrProdType = string.Empty;
                int tnRowIndex = 0;

                // Rows are scanned, but only the clicked row acts, and when it does it unlocks
                // whole columns for every row. A click outside the non-empty rows, such as on a
                // header, unlocks nothing. Nothing in this handler locks them again.
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if (i == e.Row)
                    {
                        if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                        {
                            // With the pagination privilege the quantity column index is
                            // dBQTYTOBE_HELD, otherwise NPQtyToBeHeld. Column 9 is unlocked in
                            // both cases.
                            if (clsVariables.gblnPrivPagination)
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
                            // In Release mode only column 16 becomes editable.
                            fpsDematBlnc_Sheet1.Columns[16].Locked = false;
                        }
                    }
                }

                counter = 0;
                // Counts the rows whose column 0 parses as true and remembers the last one. A
                // value that does not parse counts as unchecked.
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                    {
                        bool.TryParse(fpsDematBlnc_Sheet1.Cells[i, 0].Value.ToString(), out blresult);
                        if (blresult)
                        {
                            counter = counter + 1;
                            tnRowIndex = i;
                        }
                    }
                }

                // When rows are checked, the product type comes from the last checked row, not the
                // clicked one. For example, with rows 2 and 5 checked and a click on row 0, column
                // 7 of row 5 is used. A null column 7 throws, the catch logs it, and the rest of
                // the handler is skipped.
                if (counter > 0)
                {
                    tstrProdType = fpsDematBlnc_Sheet1.Cells[tnRowIndex, 7].Value.ToString();
                }
                else
                {
                    tstrProdType = fpsDematBlnc_Sheet1.Cells[e.Row, 7].Value.ToString();
                }

                // Only the values "MF" and "EQ" change the buttons, each split by whether the form
                // was opened from the fund screen. Any other product type leaves the buttons as
                // they were.
                if (tstrProdType == "MF" && clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    cmdAddPurch.Enabled = true;
                    cmdRedeem.Enabled = true;
                    cmdAddPurch.Visible = true;
                    cmdRedeem.Visible = true;
                    btnSwitch.Enabled = true;
                    btnBuy.Visible = false;
                    btnSell.Visible = false;
                    btnBuy.Enabled = false;
                    btnSell.Enabled = false;
                    btnHoldLimit.Enabled = false;
                }
                else if (tstrProdType == "MF" && !(clsBALCommon.gobjclsVariable.gblnDematFromMF))
                {
                    cmdAddPurch.Visible = true;
                    cmdRedeem.Visible = true;
                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;
                    btnSwitch.Enabled = true;
                    btnBuy.Visible = false;
                    btnSell.Visible = false;
                    btnBuy.Enabled = false;
                    btnSell.Enabled = false;
                    btnHoldLimit.Enabled = false;
                }
                else if (tstrProdType == "EQ" && clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    cmdAddPurch.Visible = false;
                    cmdRedeem.Visible = false;
                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;
                    btnSwitch.Enabled = false;
                    btnBuy.Visible = true;
                    btnSell.Visible = true;
                    btnBuy.Enabled = false;
                    btnSell.Enabled = false;
                    btnHoldLimit.Enabled = true;
                }
                else if (tstrProdType == "EQ" && !(clsBALCommon.gobjclsVariable.gblnDematFromMF))
                {
                    cmdAddPurch.Visible = false;
                    cmdRedeem.Visible = false;
                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;
                    btnSwitch.Enabled = false;
                    btnBuy.Visible = true;
                    btnSell.Visible = true;
                    btnBuy.Enabled = true;
                    btnSell.Enabled = true;
                    btnHoldLimit.Enabled = true;
                }
                // The buy-back flag is checked last, so it overrides the product-type choice for
                // the controls it sets, with sell enabled and buy disabled. The hold-limit button
                // keeps the value set above.
                if (clsVariables.gblnDematFromBuyBack)
                {
                    cmdAddPurch.Visible = false;
                    cmdRedeem.Visible = false;
                    cmdAddPurch.Enabled = false;
                    cmdRedeem.Enabled = false;
                    btnSwitch.Enabled = false;
                    btnBuy.Visible = true;
                    btnSell.Visible = true;
                    btnBuy.Enabled = false;
                    btnSell.Enabled = true;
                }

                // This toggle runs after the button logic, so the buttons reflect the selection
                // from before the toggle.
                if (e.ColumnHeader && e.Column == 0)
                {
                    if (Convert.ToBoolean(fpsDematBlnc_Sheet1.ColumnHeader.Cells[0, 0].Value))
                    {
                        fpsDematBlnc_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                        // Only rows with a value in column 1 are ticked or unticked, so rows
                        // without one keep their checkbox state.
                        for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[i, 1].Value != null)
                            {
                                fpsDematBlnc_Sheet1.Cells[i, 0].Value = false;
                            }
                        }
                    }
                    else
                    {
                        fpsDematBlnc_Sheet1.ColumnHeader.Cells[0, 0].Value = true;

                        for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (fpsDematBlnc_Sheet1.Cells[i, 1].Value != null)
                            {
                                fpsDematBlnc_Sheet1.Cells[i, 0].Value = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance_mobjSocketLayer_fpsDematBlnc_CellClick", string.Empty, ex);
            }
        }

        #endregion

        #region Command Button Events     

        /// <summary>
        /// Opens order entry for the one checked row, using order type "P", its symbol and its
        /// quantity. Nothing happens in Release mode.
        /// </summary>
        private void cmdAddPurch_Click(System.Object sender, System.EventArgs e)
        {
            string strBeAcc = string.Empty;
            double dbQtyToBeHeld = 0;
            string strSymbol = string.Empty;
            string gstrOrderType = string.Empty;
            string strDpId = string.Empty;
            string strClientID = string.Empty;
            string strDPSettType = string.Empty;

            try
            {
                strClientID = txtClientId.Text.Trim();
                gstrOrderType = "P";

                counter = 0;
                // Exactly one checked row is required. Zero or two or more checked rows show a
                // message and stop.
                for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                {
                    if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                    {
                        bool.TryParse(fpsDematBlnc_Sheet1.Cells[i, 0].Value.ToString(), out blresult);
                        if (blresult)
                        {
                            counter = counter + 1;
                        }
                    }
                }
                if (counter < 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select a row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (counter > 1)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only one row.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (gsflgHoldRelease == HoldReleaseFlag.Hold)
                {
                    for (int i = 0; i < fpsDematBlnc_Sheet1.NonEmptyRowCount; i++)
                    {
                        if (fpsDematBlnc_Sheet1.Cells[i, 0].Value != null)
                        {
                            // The check matches the text "True", which is what a boolean true
                            // converts to as a string.
                            if (fpsDematBlnc_Sheet1.Cells[i, 0].Value.ToString().Trim() == "True")
                            {
                                strSymbol = fpsDematBlnc_Sheet1.Cells[i, 2].Value.ToString();
                                // Symbol comes from column 2 and quantity from the display text of
                                // column 8, which ConvertToDouble parses.
                                dbQtyToBeHeld = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsDematBlnc_Sheet1.Cells[i, 8].Text);
                            }
                        }
                    }
                    // The client id and the settlement type chosen in its combo are passed along
                    // with the row's symbol and quantity.
                    clsMain.gobjFrmMdi.OpenOrderEntryFromDemat(strSymbol, dbQtyToBeHeld, gstrOrderType, txtClientId.Text.Trim(), CboDPSettlType.Text);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance_cmdAddPurch_Click", string.Empty, ex);
            }
        }
        
        /// <summary>
        /// Asks ShowPage for the page before mnPageNo, and any exception it raises is logged here.
        /// </summary>
        private void cmdPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                ShowPage(mnPageNo - 1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance_cmdPrevious_Click", string.Empty, ex);
            }
        }
        
        /// <summary>
        /// Closes the NRI max hold limit form if it is open, then closes this form through
        /// CloseForm.
        /// </summary>
        private void cmdClose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Close is called only on a live instance. A form that is already disposed is
                // skipped.
                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Close();
                }
                // Once that form is no longer visible, the MDI parent's reference to it is cleared
                // so it is not reused.
                if (clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit != null && !(clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit.Visible))
                {
                    clsMain.gobjFrmMdi.gobjfrmNriMaxHldLimit = null;
                }
                CloseForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, string.Empty, this.Name + " btnClose_Click", ex);
            }
        }

        /// <summary>
        /// Tears down the form: it resets shared flags, detaches socket handlers, re-enables
        /// buttons for any later reuse, hands the form back to the MDI parent and closes it. Focus
        /// returns to a fund screen when the form was opened from one.
        /// </summary>
        public void CloseForm()
        {
            try
            {
                // These global flags shape how the next demat balance form behaves, so they are
                // cleared here.
                clsVariables.gblnDematFromBuyBack = false;
                clsVariables.gstrCalledFromDemat = false;
                // Handlers are detached before the form closes, so socket replies that arrive
                // later do not reach this form.
                UnSubscribeEvents();
                this.Visible = false;

                cmdClose.Enabled = true;
                cmdSubmit.Enabled = true;
                cmdRelease.Enabled = true;
                cmdRedeem.Enabled = true;
                cmdNext.Enabled = true;
                cmdPrevious.Enabled = true;

                // ResetText runs only when the grid has an active cell.
                if (fpsDematBlnc_Sheet1.ActiveCell != null)
                {
                    fpsDematBlnc_Sheet1.ActiveCell.ResetText();
                }

                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // The MDI parent's release and its own reference are handled before the reference
                // is set to null.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmDematBalance.Close();
                clsMain.gobjFrmMdi.gobjfrmDematBalance = null;

                // The fund-screen flag is read before it is cleared below. Clearing it first would
                // skip the focus step.
                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    Form tobjTempMFForm = null;

                    tobjTempMFForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                    if (tobjTempMFForm != null)
                    {
                        tobjTempMFForm.Focus();
                    }
                }

                if (clsBALCommon.gobjclsVariable.gblnDematFromMF)
                {
                    clsBALCommon.gobjclsVariable.gblnDematFromMF = false;
                }

                CboDpName.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, "frmDematBalance", "frmDematBalance_txtClientId_MouseDoubleClick", ex);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Removes the three socket handlers added by SubscribeEvents. A new delegate of the same
        /// method on this instance matches the one added, so removal works.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                mobjSocketLayer.TC_INT_DP_HOLD_DETAILS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received);
                mobjSocketLayer.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_NRI_MAX_HOLD_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_NRI_MAX_HOLD_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, string.Empty, " UnSubscribeEvents", ex);
            }
        }

        /// <summary>
        /// Attaches the client id key filter and the three socket reply handlers. It must be paired
        /// with UnSubscribeEvents, because each extra subscription makes every reply run its
        /// handler one more time.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                //TCP Response Events
                txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressClientId);
                // The header, detail and NRI max hold replies all use the same byte-array delegate
                // type, which the handlers above match.
                mobjSocketLayer.TC_INT_DP_HOLD_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_DP_HOLD_DETAILS_RESP_Received);
                mobjSocketLayer.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received);
                mobjSocketLayer.TC_INT_NRI_MAX_HOLD_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_NRI_MAX_HOLD_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DEBUG, string.Empty, " SubscribeEvents", ex);
            }
        }
        #endregion
    }
}

/*
 * Builds a basket of orders in a grid, then saves it by writing a pipe-separated file, uploading
 * it over SFTP or FTP and sending a fixed-layout basket request. The validators check the entry
 * fields before ShowDataInGrid writes a row. mintGridRowCounter, mdblPercentage and tokenId2rowMap
 * follow the grid through add, modify, delete, reset and load. A save or delete records its action
 * in mstrAction and its sequence number in mintReqSeqNo. The reply handler acts only on the
 * matching reply and updates the local basket tables from the lines sent; tmrCreateBasket drops a
 * request that gets no reply.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Adding, changing and removing basket orders, and saving, listing, reopening and deleting
    /// baskets. Basket order grid columns: 0 exchange, 1 instrument, 2 symbol, 3 expiry,
    /// 4 strike, 5 option type, 6 quantity (quantity basket), 7 percentage (value basket),
    /// 8 side (multileg), 9 price or price type, 10 token (hidden). A basket is saved by
    /// uploading its file and sending the basket request; the reply stores it locally.
    /// </summary>
    public partial class frmCreateBasket : System.Windows.Forms.Form
    {
        // Sequence number of the basket request waiting for its reply.
        int mintReqSeqNo;
        // The master and order lines of the basket file last sent.
        string[] mastrBasketLines = new string[0];

        #region Validators
        private bool ValidateSymbol()
        {
            // Cleared first so that a failed check leaves no token from an earlier symbol;
            // ValidateSecurity fills it through the ref argument on success.
            mstrTokenId = string.Empty;
            if (txtSymbol.Text.Trim() == string.Empty)
            {
                lblErrorMsg.Text = "Enter the symbol";
                txtSymbol.Focus();
                return false;
            }
            // The contract is checked from all entry fields together: symbol, instrument, expiry,
            // option type, strike and exchange.
            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text.Trim(), cboInst.Text, dtpExpDate.Text, cboOptType.Text, txtStrikePrice.Text, cboExch.Text, ref mstrTokenId))
            {
                lblErrorMsg.Text = "Invalid contract descriptor";
                txtSymbol.Focus();
                return false;
            }
            return true;
        }

        private bool ValidateClientID()
        {
            // Only a client-specific basket names a client.
            if (!ckbClientSpecific.Checked)
                return true;
            if (txtClientId.Text.Trim() == string.Empty)
            {
                lblErrorMsg.Text = "Enter the client id";
                txtClientId.Focus();
                return false;
            }
            if (!clsBALCommon.gobjclsFunction.ValidateClient(txtClientId.Text.Trim()))
            {
                lblErrorMsg.Text = "Invalid client id";
                txtClientId.Focus();
                return false;
            }
            return true;
        }

        private bool ValidateQuantity()
        {
            // Converted before the empty check, but the result is used only once the text is known
            // to be non-empty.
            double ldQty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text);
            // Empty text and a value of zero or less both fail, with different messages; the field
            // is cleared so the user starts again.
            if (txtQuantity.Text.Trim() == string.Empty || ldQty <= 0)
            {
                lblErrorMsg.Text = txtQuantity.Text.Trim() == string.Empty ? "Enter the quantity" : "Enter valid quantity";
                txtQuantity.Text = string.Empty;
                txtQuantity.Focus();
                return false;
            }
            // A value basket's figure is a percentage, so it is capped at 100 and skips the lot
            // check below.
            if (rdoValue.Checked)
            {
                if (ldQty > 100)
                {
                    lblErrorMsg.Text = "Percentage cannot be greater than 100";
                    txtQuantity.Focus();
                    return false;
                }
                return true;
            }
            // A quantity basket holds whole market lots, as the upload requires.
            long llLot = clsBALCommon.gobjclsFunction.GetMktLot(mstrTokenId, cboExch.Text, cboInst.Text);
            // A lot of zero or less skips the check. With a lot of 50, 150 passes, while 120 fails
            // because 120 % 50 leaves 20.
            if (llLot > 0 && ldQty % llLot != 0)
            {
                lblErrorMsg.Text = "Quantity should be in multiples of market lot " + llLot;
                txtQuantity.Focus();
                return false;
            }
            return true;
        }

        private bool ValidateExpDate()
        {
            // Only non-equity instruments carry an expiry, so an empty expiry is rejected just for
            // them.
            if (cboInst.Text != "EQUITY" && dtpExpDate.Text.Trim() == string.Empty)
            {
                lblErrorMsg.Text = "Expiry Date not Valid";
                dtpExpDate.Focus();
                return false;
            }
            return true;
        }

        private bool ValidateUserPrice()
        {
            // A price is needed only when the price type is "User Spec"; other price types go into
            // the grid as their own text.
            if (cboPriceType.Text != "User Spec")
                return true;
            if (txtUserPrice.Text.Trim() == string.Empty || clsBALCommon.gobjclsFunction.ConvertToDouble(txtUserPrice.Text) <= 0)
            {
                lblErrorMsg.Text = txtUserPrice.Text.Trim() == string.Empty ? "Enter the user price" : "Enter valid user price";
                txtUserPrice.Text = string.Empty;
                txtUserPrice.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// A value basket may not pass 100% in total.
        /// </summary>
        private bool CheckForPercentage()
        {
            // The new figure is rounded to two places as ShowDataInGrid adds it. With 60 already
            // used, entering 45 gives 105 and is rejected with "Remaining: 40".
            if (rdoValue.Checked && mdblPercentage + Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text), 2) > 100)
            {
                lblErrorMsg.Text = "Total percentage of the basket cannot be more than 100. Remaining: " + (100 - mdblPercentage);
                txtQuantity.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region Basket order grid
        /// <summary>
        /// Writes the entry fields into grid row piRow, the same cells the upload fills. A new row
        /// is added past the ten the grid starts with, but not when a row is being modified.
        /// </summary>
        private void ShowDataInGrid(int piRow)
        {
            // Rows 0 to 9 always exist (ClearBasketOrderGrid keeps ten). In modify mode (flag 2)
            // the row already exists, so nothing is inserted.
            if (piRow > 9 && mintFlgAddModify == 1)
                fpBasketOrder_Sheet1.Rows.Add(piRow, 1);
            fpBasketOrder_Sheet1.Cells[piRow, 0].Value = cboExch.Text;
            fpBasketOrder_Sheet1.Cells[piRow, 1].Value = cboInst.Text;
            fpBasketOrder_Sheet1.Cells[piRow, 2].Value = txtSymbol.Text.Trim().ToUpper();
            // Expiry, strike and option type are blanked first so that a modified row keeps no
            // values from a derivative it replaced.
            fpBasketOrder_Sheet1.Cells[piRow, 3].Value = string.Empty;
            fpBasketOrder_Sheet1.Cells[piRow, 4].Value = string.Empty;
            fpBasketOrder_Sheet1.Cells[piRow, 5].Value = string.Empty;
            if (cboInst.Text != "EQUITY")
            {
                DateTime dteExpDate;
                // The result of TryParse is not checked. A failed parse leaves DateTime.MinValue,
                // which is written as 1-01-0001.
                DateTime.TryParse(dtpExpDate.Text, out dteExpDate);
                // The day is not padded while the month is: day 5 of month 3 gives "5-03-"
                // followed by the four-digit year.
                fpBasketOrder_Sheet1.Cells[piRow, 3].Value = dteExpDate.Day + "-" + dteExpDate.Month.ToString("00") + "-" + dteExpDate.Year.ToString("0000");
                // coll_OPTIONS is indexed by instrument name; strike and option type are written
                // only where it yields true.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    fpBasketOrder_Sheet1.Cells[piRow, 4].Value = txtStrikePrice.Text;
                    fpBasketOrder_Sheet1.Cells[piRow, 5].Value = cboOptType.Text.ToUpper();
                }
            }
            if (rdoQuantity.Checked)
            {
                // The basket type decides the column: quantity in column 6, percentage in column
                // 7. The other column stays empty for that row.
                fpBasketOrder_Sheet1.Cells[piRow, 6].Value = txtQuantity.Text;
            }
            else
            {
                fpBasketOrder_Sheet1.Cells[piRow, 7].Value = txtQuantity.Text;
                // The running total grows by the rounded percentage, matching the rounding in
                // CheckForPercentage and the subtraction in modify and delete.
                mdblPercentage += Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text), 2);
                lblRemainingPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblRemainingPercentage") + (100 - mdblPercentage);
            }
            // The side is written only for a multileg basket, as "B" or "S"; otherwise it is
            // empty, and the file line later gets a single space.
            fpBasketOrder_Sheet1.Cells[piRow, 8].Value = !ckbMultileg.Checked ? string.Empty : (cboBuySell.Text == "BUY" ? "B" : "S");
            fpBasketOrder_Sheet1.Cells[piRow, 9].Value = cboPriceType.Text == "User Spec" ? txtUserPrice.Text : cboPriceType.Text;
            // Equity rows keep the upper-cased symbol as their token instead of a security id. The
            // hidden column 10 is what RebuildTokenMap and the file read back.
            fpBasketOrder_Sheet1.Cells[piRow, 10].Value = cboInst.Text != "EQUITY" ? mstrTokenId : txtSymbol.Text.Trim().ToUpper();
            fpBasketOrder_Sheet1.Columns[10].Visible = false;
            // Keyed by mstrTokenId as set by ValidateSymbol, so the map entry for an equity row
            // can differ from the text in column 10.
            tokenId2rowMap[mstrTokenId] = piRow;
        }

        /// <summary>
        /// After an order has been added: the next row, cleared entry fields, and Save, Modify and
        /// Delete open. The basket type is fixed once it holds an order.
        /// </summary>
        private void SettingsAfterAdd()
        {
            // The counter is both the index of the next free row and the number of orders held.
            // Save, delete and the file all depend on it.
            mintGridRowCounter++;
            txtSymbol.Text = string.Empty;
            txtQuantity.Text = string.Empty;
            txtStrikePrice.Text = string.Empty;
            txtUserPrice.Text = string.Empty;
            dtpExpDate.Text = string.Empty;
            // Both type buttons are locked because rows already hold data in the quantity or
            // percentage column of the current type.
            rdoQuantity.Enabled = false;
            rdoValue.Enabled = false;
            btnSave.Enabled = true;
            SaveButtonEnabled = true;
            btnModify.Enabled = true;
            btnDelete.Enabled = true;
            txtSymbol.Focus();
        }

        private void ClearBasketOrderGrid()
        {
            // Rows.Clear drops all rows, so the count is set back to the ten empty rows the form
            // starts with.
            fpBasketOrder_Sheet1.Rows.Clear();
            fpBasketOrder_Sheet1.Rows.Count = 10;
            mintGridRowCounter = 0;
        }

        /// <summary>
        /// The token map follows the rows after one is removed.
        /// </summary>
        private void RebuildTokenMap()
        {
            // Rebuilt from scratch because removing a row shifts every later row up by one. If two
            // rows share a token, the later row's index wins.
            tokenId2rowMap.Clear();
            for (int i = 0; i < mintGridRowCounter; i++)
                tokenId2rowMap[fpBasketOrder_Sheet1.Cells[i, 10].Text] = i;
        }

        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F7 or the Down arrow in the symbol box opens the security list.
            if ((e.Shift && e.KeyCode == Keys.F7) || e.KeyCode == Keys.Down)
                ShowSecurityList();
        }

        /// <summary>
        /// Replaces the selected order with the entry fields; on a failed check the order is kept
        /// as it was.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                int liRow = fpBasketOrder_Sheet1.ActiveRowIndex;
                // Only rows below mintGridRowCounter hold orders; the empty padding rows cannot be
                // modified.
                if (liRow < 0 || liRow >= mintGridRowCounter)
                {
                    lblErrorMsg.Text = "Select an order to modify";
                    return;
                }
                string lstrOldToken = fpBasketOrder_Sheet1.Cells[liRow, 10].Text;
                // Read before the checks so the row's old share can be taken out and, on failure,
                // restored unchanged.
                double ldOldPct = Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketOrder_Sheet1.Cells[liRow, 7].Text), 2);
                // The old token is removed for the duration of the checks and put back if they
                // fail, so the map is left as before.
                tokenId2rowMap.Remove(lstrOldToken);
                // The old percentage leaves the running total before the checks, so the
                // replacement is measured against the rest of the basket. For example, 100 used
                // with 40 in this row leaves 60, so up to 40 may be entered.
                if (rdoValue.Checked)
                    mdblPercentage -= ldOldPct;
                // Flag 2 tells ShowDataInGrid not to insert a row; it is set back to 1 below on
                // both paths.
                mintFlgAddModify = 2;
                if (ValidateForAdd())
                {
                    ShowDataInGrid(liRow);
                    txtSymbol.Text = string.Empty;
                    txtQuantity.Text = string.Empty;
                    btnSave.Enabled = true;
                    SaveButtonEnabled = true;
                }
                else
                {
                    tokenId2rowMap[lstrOldToken] = liRow;
                    if (rdoValue.Checked)
                        mdblPercentage += ldOldPct;
                }
                mintFlgAddModify = 1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "btnModify_Click", ex);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int liRow = fpBasketOrder_Sheet1.ActiveRowIndex;
                if (liRow < 0 || liRow >= mintGridRowCounter)
                {
                    lblErrorMsg.Text = "Select an order to delete";
                    return;
                }
                // The running total and the remaining-percentage label drop by this row's rounded
                // share before the row is removed.
                if (rdoValue.Checked)
                {
                    mdblPercentage -= Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketOrder_Sheet1.Cells[liRow, 7].Text), 2);
                    lblRemainingPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblRemainingPercentage") + (100 - mdblPercentage);
                }
                fpBasketOrder_Sheet1.Rows.Remove(liRow, 1);
                // After a removal the grid is padded back to at least ten rows so that rows 0 to 9
                // always exist for ShowDataInGrid.
                if (fpBasketOrder_Sheet1.Rows.Count < 10)
                    fpBasketOrder_Sheet1.Rows.Count = 10;
                mintGridRowCounter--;
                RebuildTokenMap();
                btnSave.Enabled = SaveButtonEnabled = true;
                if (mintGridRowCounter == 0)
                {
                    btnModify.Enabled = btnDelete.Enabled = false;
                    // With the basket empty again, its type may be changed, and there is nothing
                    // left to modify or delete.
                    rdoQuantity.Enabled = rdoValue.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "btnDelete_Click", ex);
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            lblErrorMsg.Text = string.Empty;
            InitialSettings();
            ClearBasketOrderGrid();
            tokenId2rowMap.Clear();
            // mstrBsktId 0 marks the form as holding a new basket, so the next save sends action
            // "P".
            mdblPercentage = 0;
            mstrBsktId = 0;
        }
        #endregion

        #region Save and delete a basket
        /// <summary>
        /// Saves the basket: a new one ('P') or the reopened one ('M'). A value basket must be
        /// 100% in total.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                if (txtBasketName.Text.Trim() == string.Empty)
                {
                    lblErrorMsg.Text = "Enter basket name";
                    txtBasketName.Focus();
                    return;
                }
                if (mintGridRowCounter == 0)
                {
                    lblErrorMsg.Text = "Add at least one order to the basket";
                    return;
                }
                // Rounded to two places so that shares such as 33.33 + 33.33 + 33.34 count as
                // exactly 100.
                if (rdoValue.Checked && Math.Round(mdblPercentage, 2) != 100)
                {
                    lblErrorMsg.Text = "Total percentage of a value basket must be 100";
                    return;
                }
                // ValidateClientID is the only entry-field check repeated here, because the client
                // id belongs to the basket, not to an order.
                if (!ValidateClientID())
                    return;
                SendBasketRequest(mstrBsktId == 0 ? "P" : "M", true);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "btnSave_Click", ex);
            }
        }

        /// <summary>
        /// Writes and uploads the basket file (when pblnWithFile), then sends the basket request
        /// with action pstrAction and waits for the reply under tmrCreateBasket.
        /// </summary>
        private void SendBasketRequest(string pstrAction, bool pblnWithFile)
        {
            // Set before any upload. The reply handler and the timer act only while it is
            // non-empty, and a failed upload clears it again.
            mstrAction = pstrAction;
            mstrPriceType = cboPriceType.Text;
            mstrBktType = rdoQuantity.Checked ? "Q" : "V";
            mstrMultiLeg = ckbMultileg.Checked ? "Y" : "N";
            mstrClientSpec = ckbClientSpecific.Checked ? "Y" : "N";
            // Public unless the private option is chosen.
            mstrPublicBkt = rdoPrivate.Checked ? "N" : "Y";
            mstrForUser = "P";
            mstrBktStatus = "A";
            mstrUpdatedBy = clsBALCommon.gobjclsVariable.LoginID;
            mstrUpdateDate = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss");
            // Created-by and created-date are set only for a new basket. A modify resends the
            // values LoadBasket read from the stored master.
            if (pstrAction == "P")
            {
                mstrCreatedBy = mstrUpdatedBy;
                mstrCreateDate = mstrUpdateDate;
            }
            // A delete sends no file, so the request carries this empty name padded to 41 spaces.
            lstrFileName = string.Empty;
            if (pblnWithFile)
            {
                // Line 0: the basket (name|description|type|public|action|multileg|for user|
                // client specific|client|price type|created by|created|updated by|updated|
                // status|origin); then one line per order (serial|token|instrument|exchange|
                // symbol|expiry|strike|option|book|segment|qty or %|side|price).
                mastrBasketLines = new string[mintGridRowCounter + 1];
                mastrBasketLines[0] = txtBasketName.Text.Trim() + "|" + txtDescription.Text.Trim() + "|" + mstrBktType + "|" + mstrPublicBkt + "|" + pstrAction + "|" + mstrMultiLeg + "|" + mstrForUser + "|" + mstrClientSpec + "|" + txtClientId.Text.Trim() + "|" + mstrPriceType + "|" + mstrCreatedBy + "|" + mstrCreateDate + "|" + mstrUpdatedBy + "|" + mstrUpdateDate + "|" + mstrBktStatus + "|TWS";
                for (int i = 0; i < mintGridRowCounter; i++)
                {
                    string lstrSide = fpBasketOrder_Sheet1.Cells[i, 8].Text;
                    // Serial numbers start at 1. The segment is "E" for EQUITY rows and "D"
                    // otherwise. Column 6 or 7 is read by basket type, and an empty side becomes
                    // one space so the field is not empty.
                    mastrBasketLines[i + 1] = (i + 1) + "|" + fpBasketOrder_Sheet1.Cells[i, 10].Text + "|" + fpBasketOrder_Sheet1.Cells[i, 1].Text + "|" + fpBasketOrder_Sheet1.Cells[i, 0].Text + "|" + fpBasketOrder_Sheet1.Cells[i, 2].Text + "|" + fpBasketOrder_Sheet1.Cells[i, 3].Text + "|" + fpBasketOrder_Sheet1.Cells[i, 4].Text + "|" + fpBasketOrder_Sheet1.Cells[i, 5].Text + "|RL|" + (fpBasketOrder_Sheet1.Cells[i, 1].Text == "EQUITY" ? "E" : "D") + "|" + fpBasketOrder_Sheet1.Cells[i, rdoQuantity.Checked ? 6 : 7].Text + "|" + (lstrSide == string.Empty ? " " : lstrSide) + "|" + fpBasketOrder_Sheet1.Cells[i, 9].Text;
                }
                // One file name per login, written under the default directory's TWS\Upload
                // folder, then sent to the FTP directory under the same name.
                lstrFileName = clsBALCommon.gobjclsVariable.LoginID + "_BSKT.TXT";
                lstrLocalFilePath = clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\Upload\\" + lstrFileName;
                File.WriteAllLines(lstrLocalFilePath, mastrBasketLines);
                bool lblnSent = false;
                // The registry FTP mode selects SFTP or plain FTP through WebClient. Any other
                // mode leaves lblnSent false, so no request is sent.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    lblnSent = clsBALCommon.gobjclsFunction.SFtpFileUpload(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword, lstrLocalFilePath, clsBALCommon.gobjclsLogin.FTPDirectory + "/" + lstrFileName);
                }
                else if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.Simple)
                {
                    using (WebClient lobjFtp = new WebClient())
                    {
                        lobjFtp.Credentials = new NetworkCredential(clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword);
                        // UploadFile throws on failure; the exception ends the method and reaches
                        // the caller's catch, so no request is sent.
                        lobjFtp.UploadFile("ftp://" + clsBALCommon.gobjclsLogin.FTPServer + "/" + clsBALCommon.gobjclsLogin.FTPDirectory + "/" + lstrFileName, lstrLocalFilePath);
                        lblnSent = true;
                    }
                }
                if (!lblnSent)
                {
                    // Clearing the action makes the reply handler and timer ignore this attempt.
                    // Save stays enabled, since it is disabled only once a request goes out.
                    mstrAction = string.Empty;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Problem with File Transfer...Try again", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            InteractiveStructure.BASKET_ORDER_CREATION_REQ objReq = new InteractiveStructure.BASKET_ORDER_CREATION_REQ();
            // The sequence number matches the reply to this request. For a new basket it is also
            // sent as the basket id, since no id exists yet.
            mintReqSeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
            objReq.BasketId = pstrAction == "P" ? mintReqSeqNo : mstrBsktId;
            objReq.BasketFileName = lstrFileName.PadRight(41).ToCharArray();
            objReq.Action = Convert.ToChar(pstrAction);
            objReq.intReqHeader.SeqNo = mintReqSeqNo;
            // The length is the marshalled size of the whole request structure, taken before
            // serialising.
            objReq.intReqHeader.MsgLength = (short)Marshal.SizeOf(objReq);
            objReq.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.BASKET_ORDER_CREATION_REQ);
            // The fixed-width char fields are padded to their widths: 6 for the exchange, 1 for
            // user type and segment.
            objReq.intReqHeader.ExcgId = cboExch.Text.PadRight(6).ToCharArray();
            objReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
            objReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
            // The header segment comes from the equity option on the form, not from the
            // instruments of the rows.
            objReq.intReqHeader.Segment = (rdoEquity.Checked ? "E" : "D").PadRight(1).ToCharArray();
            // Twiddle is applied once every field is set, right before the structure is serialised
            // and sent.
            objReq.Twiddle();
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(objReq));
            // Save stays disabled until the reply or the timer opens it again, so only one request
            // is outstanding at a time.
            btnSave.Enabled = false;
            lblErrorMsg.Text = "Basket request sent, waiting for response";
            tmrCreateBasket.Enabled = true;
        }

        /// <summary>
        /// The reply to this form's basket request: on success the basket is stored in (or
        /// removed from) the local basket tables and the form starts afresh.
        /// </summary>
        private void mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved(byte[] pbyteReceived)
        {
            try
            {
                // The reply arrives off the UI thread, so the handler re-enters itself on the
                // form's thread before touching controls.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved), pbyteReceived);
                    return;
                }
                InteractiveStructure.BASKET_ORDER_CREATION_RESP resp = new InteractiveStructure.BASKET_ORDER_CREATION_RESP();
                resp = (InteractiveStructure.BASKET_ORDER_CREATION_RESP)clsBALCommon.ConvertByteTOStructure(pbyteReceived, resp.GetType());
                resp.Twiddle();
                // Replies are ignored when no request is pending (after a timeout or failed
                // upload) or when the sequence number belongs to another request.
                if (mstrAction == string.Empty || resp.IntRespHeader.SeqNo != mintReqSeqNo)
                    return;
                tmrCreateBasket.Enabled = false;
                if (resp.IntRespHeader.ErrorId != 0)
                {
                    // An error id of -1 means a database error; any other non-zero id is a plain
                    // rejection. Save returns to the state recorded in SaveButtonEnabled.
                    lblErrorMsg.Text = resp.IntRespHeader.ErrorId == -1 ? "Database error has been encountered :contact N/W" : "Basket request rejected";
                    btnSave.Enabled = SaveButtonEnabled;
                }
                else
                {
                    // For "M" and "D" the old local copy of mstrBsktId is removed first. For "P"
                    // there is none yet.
                    if (mstrAction != "P")
                    {
                        clsBALCommon.gobjclsBasketOrder.DeleteBasketFromBasketDetails(mstrBsktId);
                        clsBALCommon.gobjclsBasketOrder.DeleteBasketFromBasketMaster(mstrBsktId);
                    }
                    // For "P" and "M" the lines sent are stored under the id the reply returns, so
                    // the local tables match what was uploaded.
                    if (mstrAction != "D")
                    {
                        clsBALCommon.gobjclsBasketOrder.InsertIntoBasketMaster(resp.BasketId, mastrBasketLines[0]);
                        for (int i = 1; i < mastrBasketLines.Length; i++)
                            clsBALCommon.gobjclsBasketOrder.InsertIntoBasketDetails(resp.BasketId, mastrBasketLines[i]);
                    }
                    clsBALCommon.gobjclsFunction.MessageBoxShow(mstrAction == "D" ? "Basket deleted successfully" : "Basket saved successfully", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The form starts afresh, and an open basket list is reloaded so that it shows
                    // the change.
                    btnReset_Click(this, EventArgs.Empty);
                    if (pnlBasketList.Visible)
                        btnBasketList_Click(this, EventArgs.Empty);
                }
                // The pending action is cleared and the local upload file removed on both success
                // and rejection.
                mstrAction = string.Empty;
                if (File.Exists(lstrLocalFilePath))
                    File.Delete(lstrLocalFilePath);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved", ex);
            }
        }

        /// <summary>
        /// No reply in time: the request is dropped and Save opens again.
        /// </summary>
        private void tmrCreateBasket_Tick(object sender, EventArgs e)
        {
            // The timer fires once per request; if the reply already cleared mstrAction, nothing
            // else happens.
            tmrCreateBasket.Enabled = false;
            if (mstrAction != string.Empty)
            {
                // Clearing the action makes a late reply fail the check in the reply handler, so
                // it is ignored.
                mstrAction = string.Empty;
                lblErrorMsg.Text = "No response for the basket request. Please try again.";
                btnSave.Enabled = SaveButtonEnabled;
            }
        }
        #endregion

        #region Basket list
        private void btnBasketList_Click(object sender, EventArgs e)
        {
            try
            {
                // A null table leaves the list empty; otherwise the first four columns of each row
                // are copied as text.
                DataTable dt = clsBALCommon.gobjclsBasketOrder.PopulateBasketList();
                fpBasketList_Sheet1.RowCount = 0;
                fpBasketList_Sheet1.ColumnCount = 4;
                if (dt != null)
                {
                    fpBasketList_Sheet1.RowCount = dt.Rows.Count;
                    for (int i = 0; i < dt.Rows.Count; i++)
                        for (int c = 0; c < 4; c++)
                            fpBasketList_Sheet1.Cells[i, c].Value = dt.Rows[i][c].ToString();
                }
                // Column 0 keeps the basket id.
                fpBasketList_Sheet1.Columns[0].Visible = false;
                // The list buttons are usable only when at least one basket is listed; selection
                // changes refresh this.
                btnListModify.Enabled = btnDeleteList.Enabled = btnCopyAs.Enabled = fpBasketList_Sheet1.RowCount > 0;
                lblErrorMsg.Text = fpBasketList_Sheet1.RowCount > 0 ? string.Empty : "No baskets found";
                pnlBasketList.Visible = true;
                pnlBasketList.BringToFront();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORDERENTRY, "frmCreateBasket", "btnBasketList_Click", ex);
            }
        }

        private void fpBasketList_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            int liRow = fpBasketList_Sheet1.ActiveRowIndex;
            btnListModify.Enabled = btnDeleteList.Enabled = btnCopyAs.Enabled = liRow >= 0 && liRow < fpBasketList_Sheet1.RowCount;
        }

        private double SelectedListBasketId()
        {
            int liRow = fpBasketList_Sheet1.ActiveRowIndex;
            // 0 means no basket is selected; the three list buttons do nothing on 0.
            if (liRow < 0 || liRow >= fpBasketList_Sheet1.RowCount)
                return 0;
            return clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketList_Sheet1.Cells[liRow, 0].Text);
        }

        /// <summary>
        /// Opens a stored basket in the form; as a copy it gets no id and no name, so saving makes
        /// a new basket.
        /// </summary>
        private void LoadBasket(double pdBasketId, bool pblnCopy)
        {
            // The master row is read by appending the id to the mstrBasketMaster query text.
            DataTable dtMaster = clsBALCommon.gobjclsBasketOrder.GetDataFromQuery(clsBasketOrder.mstrBasketMaster + pdBasketId.ToString());
            if (dtMaster == null || dtMaster.Rows.Count == 0)
            {
                lblErrorMsg.Text = "Basket not found";
                return;
            }
            // Reset clears the grid, token map, percentage and id before loading, so nothing from
            // the previous basket remains.
            btnReset_Click(this, EventArgs.Empty);
            DataRow dr = dtMaster.Rows[0];
            txtBasketId.Text = pblnCopy ? string.Empty : pdBasketId.ToString();
            txtBasketName.Text = pblnCopy ? string.Empty : dr["BM_BASKET_NAME"].ToString();
            // The name is locked when changing a stored basket and editable for a copy, which must
            // be named anew.
            txtBasketName.Enabled = pblnCopy;
            txtDescription.Text = dr["BM_BASKET_DESC"].ToString();
            rdoValue.Checked = dr["BM_BASKET_TYPE"].ToString() == "V";
            rdoQuantity.Checked = !rdoValue.Checked;
            ckbMultileg.Checked = dr["BM_MULTILEG"].ToString() == "Y";
            ckbClientSpecific.Checked = dr["BM_CLIENT_SPEC"].ToString() == "Y";
            txtClientId.Text = dr["BM_CLIENT_ID"].ToString();
            cboPriceType.Text = dr["BM_PRICE_TYPE"].ToString();
            // Kept so that an "M" save resends the original creator and creation date in the
            // master line.
            mstrCreatedBy = dr["BM_CREATED_BY"].ToString();
            mstrCreateDate = dr["BM_CREATED_DATE"].ToString();
            DataTable dtDetails = clsBALCommon.gobjclsBasketOrder.GetBasketDetails(pdBasketId);
            for (int i = 0; dtDetails != null && i < dtDetails.Rows.Count; i++)
            {
                DataRow drd = dtDetails.Rows[i];
                // As in ShowDataInGrid, rows beyond the first ten are inserted before they are
                // filled.
                if (i > 9)
                    fpBasketOrder_Sheet1.Rows.Add(i, 1);
                fpBasketOrder_Sheet1.Cells[i, 0].Value = drd["BD_EXCH_ID"].ToString();
                fpBasketOrder_Sheet1.Cells[i, 1].Value = drd["BD_INSTRUMENT"].ToString();
                fpBasketOrder_Sheet1.Cells[i, 2].Value = drd["BD_SYMBOL"].ToString();
                fpBasketOrder_Sheet1.Cells[i, 3].Value = drd["BD_EXPIRY_DATE"].ToString();
                // A strike is shown only for non-equity option instruments; other rows get an
                // empty strike cell.
                fpBasketOrder_Sheet1.Cells[i, 4].Value = drd["BD_INSTRUMENT"].ToString() != "EQUITY" && clsBALCommon.gobjclsVariable.coll_OPTIONS[drd["BD_INSTRUMENT"].ToString()] ? drd["BD_STRIKE_PRICE"].ToString() : string.Empty;
                fpBasketOrder_Sheet1.Cells[i, 5].Value = drd["BD_OPTION_TYPE"].ToString();
                // The type radio set above decides whether the stored figure goes to the quantity
                // or the percentage column.
                fpBasketOrder_Sheet1.Cells[i, rdoQuantity.Checked ? 6 : 7].Value = drd["BD_QTY_PCT"].ToString();
                fpBasketOrder_Sheet1.Cells[i, 8].Value = drd["BD_BUY_SELL"].ToString().Trim();
                fpBasketOrder_Sheet1.Cells[i, 9].Value = cboPriceType.Text == "User Spec" ? drd["BD_PRICE"].ToString() : cboPriceType.Text;
                fpBasketOrder_Sheet1.Cells[i, 10].Value = drd["BD_SECURITY_ID"].ToString();
                if (rdoValue.Checked)
                    mdblPercentage += Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(drd["BD_QTY_PCT"].ToString()), 2);
                mintGridRowCounter++;
            }
            fpBasketOrder_Sheet1.Columns[10].Visible = false;
            RebuildTokenMap();
            if (rdoValue.Checked)
                lblRemainingPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblRemainingPercentage") + (100 - mdblPercentage);
            // Set after the reset, which zeroes it. A copy keeps 0, so its save sends "P" and
            // creates a new basket.
            mstrBsktId = pblnCopy ? 0 : pdBasketId;
            // The basket type is locked once rows are loaded; an empty stored basket may still
            // change type.
            rdoQuantity.Enabled = rdoValue.Enabled = mintGridRowCounter == 0;
            btnSave.Enabled = SaveButtonEnabled = true;
            btnModify.Enabled = btnDelete.Enabled = mintGridRowCounter > 0;
            pnlBasketList.Visible = false;
        }

        private void btnListModify_Click(object sender, EventArgs e)
        {
            double ldId = SelectedListBasketId();
            if (ldId != 0)
                LoadBasket(ldId, false);
        }

        private void btnCopyAs_Click(object sender, EventArgs e)
        {
            double ldId = SelectedListBasketId();
            if (ldId != 0)
                LoadBasket(ldId, true);
        }

        private void btnDeleteList_Click(object sender, EventArgs e)
        {
            double ldId = SelectedListBasketId();
            if (ldId == 0)
                return;
            // A return value of 2 from the confirmation leaves the basket in place.
            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to delete the selected basket?", MessageBoxIcon.Question) == 2)
                return;
            // The selected id becomes the form's basket id, so the request carries it and a
            // successful reply removes its local rows.
            mstrBsktId = ldId;
            // A delete sends no file; the reply handler skips storing lines for action "D".
            SendBasketRequest("D", false);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            pnlBasketList.Visible = false;
        }
        #endregion

        private void lblErrorMsg_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving the mouse over the message clears it.
            lblErrorMsg.Text = string.Empty;
        }

        /// <summary>
        /// Escape closes the basket list when it is open, else the form (FormClosed tidies up).
        /// </summary>
        private void frmCreateBasket_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
                return;
            // With the list open, Escape only hides the list and the form stays open.
            if (pnlBasketList.Visible)
                pnlBasketList.Visible = false;
            else
                this.Close();
        }
    }
}

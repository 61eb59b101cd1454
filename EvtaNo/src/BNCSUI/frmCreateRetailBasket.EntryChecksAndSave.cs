/*
 * Checks the retail basket entry fields, turns each accepted security into a row of the client
 * order grid, and resets the form or copies a CSV template. Each Validate method writes its own
 * message to lblErrorMsg, usually moves focus to the field at fault, and returns a bool;
 * exceptions are logged and, for the bool checks, reported as false. ValidateSymbol fills
 * mstrTokenId, which ValidateDuplicateEntry then looks up in tokenId2rowMap, so the symbol check
 * has to run before the duplicate check. ShowDataInGrid and SettingsAfterAdd share
 * mintGridRowCounter: the first inserts a row and refuses once the counter reaches 15, and the
 * second clears the entry fields and advances the counter. ClearBasketOrderGrid sets the counter
 * back to zero.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.IO;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Sets both out parameters and returns true no matter what is entered, so a caller can
        /// read an empty message and EnumOrderValidation.None without any other checks.
        /// </summary>
        public bool ProCliValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            return true; //Retail not need
        }

        /// <summary>
        /// Returns true only when a client ID is entered and one privilege set, either all the Fi
        /// flags or all the Cli flags, covers the chosen segment. Equity needs NseEq and BseEq; any
        /// other choice also needs NseDrv. For example, with rdoEquity unchecked, FiNseDrv false
        /// and all three Cli flags true, the Cli group passes and the result is true. An empty
        /// client ID gives false.
        /// </summary>
        private bool ValidateClientTypePrivilege()
        {
            bool rtnValue = false;
            try
            {
                if (txtClientId.Text != string.Empty)
                {

                    // Any radio other than equity, derivative or currency alike, falls to the
                    // stricter three-flag test in the else-if below.
                    if (rdoEquity.Checked)
                    {
                        if ((FiNseEq && FiBseEq) || (CliNseEq && CliBseEq))
                        {
                            rtnValue = true;
                        }
                        else
                        {
                            rtnValue = false;
                        }
                    }
                    else if ((FiNseEq && FiBseEq && FiNseDrv) || (CliNseEq && CliBseEq && CliNseDrv))
                    {
                        rtnValue = true;
                    }
                    else
                    {
                        rtnValue = false;
                    }


                }
            }
            catch (Exception ex)
            {
                // An exception leaves rtnValue at false, so a failed check is treated as a lack of
                // privilege.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateClientTypePrivilege", ex);
            }
            return rtnValue;
        }

        /// <summary>
        /// Looks up the token found by ValidateSymbol. If it is already in tokenId2rowMap, this
        /// sets the message, clears the security, quantity and expiry fields, and returns focus to
        /// the security ID.
        /// </summary>
        private bool ValidateDuplicateEntry()
        {
            bool rtnValue = false;
            try
            {
                if (tokenId2rowMap.ContainsKey(mstrTokenId))
                {
                    lblErrorMsg.Text = "Security is already added";
                    txtSecId.Text = "";
                    txtQuantity.Text = "";
                    txtExpDt1.Text = "";
                    txtSecId.Focus();
                    rtnValue = false;
                }
                else
                {
                    rtnValue = true;
                }

                // When the counter is zero this returns true even after the duplicate branch above
                // has run; the message and the cleared fields from that branch stay as they are.
                if (mintGridRowCounter == 0)
                {
                    rtnValue = true; 
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateDuplicateEntry", ex);
                return rtnValue;
            }

            return rtnValue;
        }

        private bool ValidateSymbol()
        {
            try
            {
                // Cleared first so that a failed check leaves no token from the previous security
                // in mstrTokenId.
                mstrTokenId = string.Empty;
                if (txtSecId.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Enter Security ID";
                    txtSecId.Focus();
                    return false;
                }
                // All the contract fields go to ValidateSecurity, which writes the resolved token
                // into mstrTokenId by ref; a false result gives one general message whichever
                // field caused it.
                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInst.Text, txtExpDt1.Text, cboOptType.Text, txtStrikePrice.Text, cboExch.Text, ref mstrTokenId))
                {
                    lblErrorMsg.Text = "Invalid contract descriptor";
                    txtSecId.Focus();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateSymbol", ex);
                return false;
            }
        }

        /// <summary>
        /// Does no check; it returns true for any client ID.
        /// </summary>
        private bool ValidateClientID()
        {
            return true;
        }

        private bool ValidateQuantity()
        {
            try
            {
                if (txtQuantity.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Enter the quantity";
                    txtQuantity.Text = string.Empty;
                    txtQuantity.Focus();
                    return false;
                }
                if (Convert.ToDouble(txtQuantity.Text) <= 0)
                {
                    lblErrorMsg.Text = "Enter valid quantity";
                    txtQuantity.Text = string.Empty;
                    txtQuantity.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateQuantity", ex);
                return false;
            }

        }

        private bool ValidateExpDate()
        {
            try
            {
                // Expiry is needed only when the instrument text is not exactly "EQUITY", and only
                // emptiness is checked here; the format is not parsed.
                if (cboInst.Text != "EQUITY")
                {
                    if (txtExpDt1.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "Expiry Date not Valid";
                        txtExpDt1.Focus();
                        return false;
                    }
                    return true;
                }
                else
                    return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateExpDate", ex);
                return false;
            }
        }

        private bool ValidateUserPrice()
        {
            try
            {
                // An empty price stays in the field, but a price of zero or less clears it. Text
                // that does not parse as a number throws and reaches the catch, which returns
                // false with no message.
                if (txtPrice.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Enter the user price";
                    txtPrice.Focus();
                    return false;
                }
                if (Convert.ToDouble(txtPrice.Text) <= 0)
                {
                    lblErrorMsg.Text = "Enter valid user price";
                    txtPrice.Text = "";
                    txtPrice.Focus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateUserPrice", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes one grid row from the current entry controls. The row is inserted at index
        /// mintGridRowCounter, but every cell below is written at pobjRowNum. The method does not
        /// change the counter; SettingsAfterAdd advances it.
        /// </summary>
        private void ShowDataInGrid(int pobjRowNum)
        {
            try
            {
                // With the counter at 15 or more nothing is added and only the limit message is
                // shown; rows at indexes 0 through 14 are allowed.
                if (mintGridRowCounter >= 15)
                {
                    lblErrorMsg.Text = "Maximum " + 15.ToString() + " securities allowed per basket.";
                    return;
                }

                fpBasketClientOrder_Sheet1.Rows.Add(mintGridRowCounter, 1);
                // A new row starts with retry count 0 and not selected; the select flag is set to
                // true at the end in create or modify mode.
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_RETRY].Value = 0;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_SEL].Value = false;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_EXCH].Value = cboExch.Text;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_INST].Value = cboInst.Text;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_SYMBOL].Value = Symbol;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TOKENID].Value = SecurityID;

                // Derivative is tested before currency, and equity is the default label when
                // neither radio is checked.
                if (rdoDerivative.Checked)
                {

                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_unkown].Value = "DERIVATIVE";
                }
                else if (rdoCurrency.Checked)
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_unkown].Value = "CURRENCY";
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_unkown].Value = "EQUITY";
                }



                // For non-equity instruments the expiry is parsed. If TryParse fails, dtDate keeps
                // its default DateTime value and that value is still written. The text is
                // formatted as day, three-letter month and four-digit year, then upper-cased.
                if (cboInst.Text != "EQUITY")
                {
                    DateTime dtDate = new DateTime();
                    DateTime.TryParse(txtExpDt1.Text, out dtDate);
                    // Symbol and SecurityID are written again here with the same values set just
                    // above, in both branches.
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_SYMBOL].Value = Symbol;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TOKENID].Value = SecurityID;
                    string dt = dtDate.ToString("dd-MMM-yyyy");
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_EXPDT].Value = dt.ToUpper();

                    // Set Strike Price 
                    if (txtStrikePrice.Text != string.Empty)
                    {
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_STRIKEPRICE].Value = txtStrikePrice.Text;
                    }
                    else
                    {
                        // An empty strike price is stored as 0 and an empty option type as "XX",
                        // so derivative rows never hold blanks in these columns.
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_STRIKEPRICE].Value = 0;
                    }

                    // Set Option Type 
                    if (cboOptType.Text != string.Empty)
                    {
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_OPTTYPE].Value = cboOptType.Text;
                    }
                    else
                    {
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_OPTTYPE].Value = "XX";
                    }
                }
                else
                {
                    // Equity rows get an empty expiry and option type and a strike of 0, whatever
                    // the hidden derivative fields hold.
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_SYMBOL].Value = Symbol;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TOKENID].Value = SecurityID;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_EXPDT].Value = string.Empty;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_STRIKEPRICE].Value = 0;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_OPTTYPE].Value = string.Empty;
                }
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_QUANTITY].Value = txtQuantity.Text;
                // set price type and price 
                if (txtPrice.Text == "MKT")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRICE].Value = 0;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRICETYPE].Value = "MKT";
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRICE].Value = txtPrice.Text;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRICETYPE].Value = "LMT";
                }
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_ORDPROCTYPE].Value = cboType.Text;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BUYSELL].Value = cboBuySell.Text;

                // discq qty
                if (txtDiscQty.Text != string.Empty)
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_DISCQTY].Value = txtDiscQty.Text;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_DISCQTY].Value = 0;
                }
                // trigger price
                if (txtTriggerPrice.Text != string.Empty)
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TRIGGERPRICE].Value = txtTriggerPrice.Text;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TRIGGERPRICE].Value = 0;
                }

                // Every row added here is marked "Y" for cover order, whatever is entered.
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_COVERORDER].Value = "Y";
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRODUCT].Value = cboProduct.Text;
                // The e-margin date is kept only for the product "E-MARGIN" and is blank
                // otherwise.
                if (cboProduct.Text == "E-MARGIN")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_EMARGINDATE].Value = dtEmargineDate.Text;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_EMARGINDATE].Value = string.Empty;
                }
                //set order type and value
                if (cboMktType.Text == "SS")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BRACKETORDER].Value = "Y";
                    DateTime dtDate = new DateTime();
                    DateTime.TryParse(txtExpDt2.Text, out dtDate);
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BOSYMBOLNAME].Value = SecurityID;
                    string dt = dtDate.ToString("dd-MMM-yyyy");
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BOEXPIRYDATE].Value = dt.ToUpper();
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BRACKETORDER].Value = "N";
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BOSYMBOLNAME].Value = string.Empty;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_BOEXPIRYDATE].Value = string.Empty;
                }

                // set numeric type for grid
                FarPoint.Win.Spread.CellType.NumberCellType numcellPr;
                // The price cell type has 2 decimal places and the trigger cell type 4, both
                // capped at 99999999999.0.
                numcellPr = new FarPoint.Win.Spread.CellType.NumberCellType();
                numcellPr.DecimalPlaces = 2;
                numcellPr.MaximumValue = 99999999999.0;

                FarPoint.Win.Spread.CellType.NumberCellType numcellTrgPr;
                numcellTrgPr = new FarPoint.Win.Spread.CellType.NumberCellType();
                numcellTrgPr.DecimalPlaces = 4;
                numcellTrgPr.MaximumValue = 99999999999.0;


                // The segment is looked up by the instrument text; segment "F" gives both price
                // columns 4 decimals, and any other segment gives 2.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text].ToString() == "F")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRICE].CellType = numcellTrgPr;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TRIGGERPRICE].CellType = numcellTrgPr;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_PRICE].CellType = numcellPr;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_TRIGGERPRICE].CellType = numcellPr;
                }

                //set the column visible True/False
                if (cboSettlementType.Visible)
                {
                    if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                    {
                        fpBasketClientOrder_Sheet1.Columns[(int)BasketOrderGrid.COL_EMARGINDATE].Visible = false;
                    }
                }
                else if ((!cboSettlementType.Visible))
                {
                    if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                    {
                        fpBasketClientOrder_Sheet1.Columns[(int)BasketOrderGrid.COL_EMARGINDATE].Visible = true;
                    }
                }
                //Enable Disable buttons on click of modify
                if (rdBasketModify.Checked || rdBasketCreate.Checked)
                {
                    
                    fpBasketClientOrder_CellClick(this, new FarPoint.Win.Spread.CellClickEventArgs(new FarPoint.Win.Spread.SpreadView(fpBasketClientOrder), pobjRowNum, 0, 0, 0, System.Windows.Forms.MouseButtons.Left, false, false));
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, (int)BasketOrderGrid.COL_SEL].Value = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ShowDataInGrid", ex);
            }

        }
        /// <summary>
        /// Clears the entry fields for the next security, enables saving, and re-runs the
        /// instrument selection handler. cboOptType loses its data source here, so its list comes
        /// back only if that handler or some other code binds it again.
        /// </summary>
        private void SettingsAfterAdd()
        {
            try
            {
                txtSecId.Text = string.Empty;
                txtQuantity.Text = string.Empty;
                txtExpDt1.Text = string.Empty;
                txtPrice.Text = string.Empty;
                cboOptType.DataSource = null;
                txtDiscQty.Text = string.Empty;
                txtTriggerPrice.Text = string.Empty;
                txtStrikePrice.Text = string.Empty;
                txtSecId.Focus();
                EnableDisableSave();
                // The exchange text is stored before the handler call so the handler can read the
                // current exchange.
                ExchAfterSelectedIndexChange = cboExch.Text;
                cboInst_SelectedIndexChanged(this, new EventArgs());
                // The counter is raised only while it is 14 or less, so it stops at 15. For
                // example, 14 becomes 15 and the message clears; on the next call it stays at 15
                // and the limit message appears.
                if (mintGridRowCounter <= 14)
                {
                    mintGridRowCounter++;
                    lblErrorMsg.Text = "";
                }
                else
                {
                    lblErrorMsg.Text = "Maximum " + 15.ToString() + " securities allowed per basket.";
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "SettingsAfterAdd", ex);
            }
        }

        /// <summary>
        /// Enables the save radio button and sets SaveButtonEnabled, always, without looking at the
        /// grid contents.
        /// </summary>
        private void EnableDisableSave()
        {
            try
            {
                rdBasketSave.Enabled = true;

                SaveButtonEnabled = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "EnableDisableSave", ex);
            }
        }

        /// <summary>
        /// Clears the message and basket ID list, reapplies the initial settings, and empties the
        /// grid. tokenId2rowMap is cleared as well, so securities added before the reset are no
        /// longer reported as duplicates.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                cboBasketId.Items.Clear();
                InitialSettings();
                ClearBasketOrderGrid();
                tokenId2rowMap.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "btnReset_Click", ex);
            }

        }

        /// <summary>
        /// Both sheets are emptied and then resized to blank rows, 15 for placement and 20 for
        /// client orders. The counter goes back to 0 so the next insert lands at the top row.
        /// </summary>
        private void ClearBasketOrderGrid()
        {
            try
            {
                fpBasketClientOrder_Sheet1.Rows.Clear();
                fpBasketPlacement_Sheet1.Rows.Clear();
                fpBasketPlacement_Sheet1.Rows.Count = 15;
                fpBasketClientOrder_Sheet1.Rows.Count = 20;
                mintGridRowCounter = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ClearBasketOrderGrid", ex);
            }

        }

        /// <summary>
        /// Does not write basket data. It copies the CSV template from the application's startup
        /// folder to a path the user picks, overwriting any existing file there. The dialog
        /// suggests the form's title as the file name, and Cancel returns with nothing copied.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Form frmActiveMDI = clsMain.gobjFrmMdi.ActiveMdiChild;
                string strFileName = "ClientOrderBasketTemplate.csv";
                string strFilePath = Application.StartupPath + "\\" + strFileName;
                string strPath = string.Empty;
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Title = "Download Template";
                saveDialog.DefaultExt = "csv";
                saveDialog.RestoreDirectory = true;
                saveDialog.Filter = "csv(*.csv)|*.csv";
                saveDialog.FileName = this.Text;
                if (saveDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                strPath = saveDialog.FileName;

                // File.Copy throws FileNotFoundException when the template is missing from the
                // startup folder, and UnauthorizedAccessException when the destination cannot be
                // written. Each of these is shown to the user and logged below; any other
                // exception is only logged.
                System.IO.File.Copy(strFilePath, strPath, true);
                clsBALCommon.gobjclsFunction.MessageBoxShow("File Downloaded to path : ." + strPath, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.APPLICATION, "frmClientRetailBasket", "File Downloaded to path : ." + strPath, null);
            }
            catch (UnauthorizedAccessException exUnZip)
            {
                lblErrorMsg.Text = "The user does not have the required permission.";
                clsBALCommon.gobjclsFunction.MessageBoxShow("The user does not have the required permission.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "btnSave_Click", exUnZip);
            }
            catch (FileNotFoundException exNotFound)
            {
                lblErrorMsg.Text = "File Not Found.";
                clsBALCommon.gobjclsFunction.MessageBoxShow("File Not Found.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "btnSave_Click", exNotFound);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "btnSave_Click", ex);
            }
        }

        /// <summary>
        /// Clears the old message, requires a basket name, and then validates every order in the
        /// client sheet. The outcome is read from modifyValidate after ValidateAllOrders returns.
        /// </summary>
        private bool ValidateForSave()
        {
            bool rtnValue = false;

            try
            {
                lblErrorMsg.Text = string.Empty;
                if (!ValidateForEmptyBasketName())
                {
                    return rtnValue;
                }
                ValidateAllOrders(fpBasketClientOrder_Sheet1); //Validate orders after bracket properties modified.
                if (!modifyValidate)
                {
                    // The general message is written only when the order checks left lblErrorMsg
                    // blank, so a more specific message from them is kept.
                    if (string.IsNullOrEmpty(lblErrorMsg.Text.Trim()))
                    {
                        lblErrorMsg.Text = "There is some error when verifying the orders. Please verify orders selected for modification.";
                    }
                    return rtnValue;
                }                    
                
                
                rtnValue = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateForSave", ex);
            }
            return rtnValue;
        }

        /// <summary>
        /// Only an exactly empty name fails; a name of spaces passes.
        /// </summary>
        private bool ValidateForEmptyBasketName()
        {
            try
            {
                if (txtBasketName.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Enter basket name";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmCreateRetailBasket", "ValidateForEmptyBasketName", ex);
                return false;
            }
        }

    }
}

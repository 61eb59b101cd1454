/*
 * Imports a basket definition and its orders from a CSV file into the basket form's order grid,
 * and handles several smaller events of the same form. The upload button picks a file.
 * UploadBasketOrder checks the basket header row and copies it into the form's controls. It then
 * validates each order row and writes accepted ones into fpBasketOrder_Sheet1, recording each
 * token in tokenId2rowMap so that a repeated token in the file is rejected. Other handlers copy a
 * grid row back into the entry combos, route Enter to the Add button, and save grid column
 * settings before the form disposes itself on close.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.IO;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateBasket : Form
    {
        /// <summary>
        /// Lets the user pick a CSV file and runs the upload on it. The string UploadBasketOrder
        /// returns is shown in lblErrorMsg, so a successful upload, which returns an empty string,
        /// also clears any earlier error text. Exceptions are logged, not shown.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                string lstrPath = string.Empty;
                OpenFileDialog fod = new OpenFileDialog();
                fod.Filter = "csv(*.csv)|*.csv";
                if (fod.ShowDialog() == DialogResult.OK)
                {
                    // Guards against a dialog that returns OK with no file name; UploadBasketOrder
                    // shows the same message for an empty path.
                    if (fod.FileName != "")
                    {
                        lstrPath = fod.FileName;
                        lblErrorMsg.Text = UploadBasketOrder(lstrPath);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("File does not exist", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "btnUpload_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Reads the file in a fixed layout: the first file line is skipped, the second is the
        /// basket header, the third is skipped, and every later line is an order. Returns error
        /// text for a rejected header or a breached value cap, and an empty string otherwise. The
        /// empty string is also returned when an exception is caught and logged, for example for a
        /// missing file, or a file too short, where ReadLine returns null and Split throws.
        /// Failures on single order rows are reported through message boxes, not the return value.
        /// </summary>
        string UploadBasketOrder(string lstrPath)
        {
            string lstrResult = string.Empty;
            try
            {
                if (lstrPath != string.Empty)
                {
                    // FileMode.Open throws if the file is gone, and the throw lands in the catch
                    // below; the using block also closes the stream on every early return.
                    using (StreamReader objFile = new StreamReader(new FileStream(lstrPath, FileMode.Open)))
                    {
                    // Counts only orders actually written to the grid; the end of the method
                    // compares it with the last sequence number read.
                    int ilngBasketOrderCounter = 0;

                    // Collects the sequence number of every rejected row (missing fields, unknown
                    // security, repeated token, lot mismatch), each followed by ", ", for the
                    // final message.
                    string strDuplicateSeqNo = string.Empty;
                    // ValidateSecurity fills this through its ref parameter, and it becomes the
                    // key in tokenId2rowMap.
                    string lstrFileSelectedToken = string.Empty;
                    string[] astrRow;
                    string[] astrBasket;
                    string lstrFileBasketName = string.Empty;
                    string lstrFileBasketDescription = string.Empty;
                    string lstrFileBasketSharingType = string.Empty;
                    string lstrFileClientSpecific = string.Empty;
                    string lstrFileBasketClientId = string.Empty;
                    string lstrFileType = string.Empty;
                    string lstrFilePriceType = string.Empty;
                    string lstrFileSeqNo = string.Empty;
                    string lstrFileExch = string.Empty;
                    string lstrFileScripName = string.Empty;
                    string lstrFileInst = string.Empty;
                    string lstrFileSymbol = string.Empty;
                    string lstrFileExpDate = string.Empty;
                    string lstrFileStrikePrice = string.Empty;
                    string lstrFileOptionType = string.Empty;
                    string lstrFileMult = string.Empty;
                    string lstrFileActMultOrUsrPrice = string.Empty;

                    //1)Initialize setting here. Not on form Load
                    InitialSettings();
                    //2)Clear grid for any already entered order
                    ClearBasketOrderGrid();
                    // Reset together with the grid and the token map so that a second upload
                    // starts from an empty basket; mdblPercentage holds the running total of
                    // value-basket percentages.
                    mdblPercentage = 0;
                    tokenId2rowMap.Clear();

                    //3)Validate the First File Row
                    objFile.ReadLine();
                    // The header must split into exactly ten comma-separated fields. A comma
                    // inside a value changes the count and fails this check.
                    astrBasket = objFile.ReadLine().Split(System.Convert.ToChar(","));
                    if (astrBasket.Length != 10)
                    {
                        lstrResult = "Invalid File";
                        return lstrResult;
                    }
                    // Header fields: 0 name, 1 description, 2 sharing type, 3 client-specific
                    // flag, 4 client ID, 5 basket type, 6 price type; fields 7 to 9 are not read.
                    lstrFileBasketName = astrBasket[0].Trim();
                    lstrFileBasketDescription = astrBasket[1].Trim();
                    lstrFileBasketSharingType = astrBasket[2].Trim();
                    lstrFileClientSpecific = astrBasket[3].Trim();
                    lstrFileBasketClientId = astrBasket[4].Trim();
                    lstrFileType = astrBasket[5].Trim();
                    lstrFilePriceType = astrBasket[6].Trim();

                    if (lstrFileBasketName == string.Empty)
                    {
                        lstrResult = "Basket Name not provided in File, Please Check File";
                        return lstrResult;
                    }
                    // Only PRIVATE sharing is accepted, in any letter case.
                    if (lstrFileBasketSharingType.ToUpper() != "PRIVATE")
                    {
                        lstrResult = "Basket Sharing Type not provided in File, Please Check File";
                        return lstrResult;
                    }
                    // The client-specific flag must be T or F in any letter case.
                    if (lstrFileClientSpecific.ToUpper() != "T" && lstrFileClientSpecific.ToUpper() != "F")
                    {
                        lstrResult = "Basket Sharing Type not provided in File, Please Check File";
                        return lstrResult;
                    }
                    else if (lstrFileClientSpecific.ToUpper() == "T")
                    {
                        // With T the client ID must be present and must pass ValidateClient before
                        // anything is written to the form.
                        if (lstrFileBasketClientId == string.Empty)
                        {
                            lstrResult = "Client ID not provided in File, Please Check File";
                            return lstrResult;
                        }
                        if (!clsBALCommon.gobjclsFunction.ValidateClient(lstrFileBasketClientId))
                        {
                            lstrResult = "Invalid Client ID provided in File, Please Check File";
                            return lstrResult;
                        }
                    }
                    else
                    {
                        // With F any client ID in the file is dropped, so txtClientId is set to
                        // empty below.
                        lstrFileBasketClientId = string.Empty;
                    }

                    // The basket type must be Q or V; Q later selects rdoQuantity and V selects
                    // rdoValue.
                    if (lstrFileType.ToUpper() != "Q" && lstrFileType.ToUpper() != "V")
                    {
                        lstrResult = "Basket Type not provided in File, Please Check File";
                        return lstrResult;
                    }
                    // Q allows price types M, O and U, and V allows M and L, so a V basket can
                    // never use User Spec pricing.
                    if (lstrFileType.ToUpper() == "Q")
                    {
                        if (lstrFilePriceType.ToUpper() != "M" && lstrFilePriceType.ToUpper() != "O" &&
                            lstrFilePriceType.ToUpper() != "U")
                        {
                            lstrResult = "Basket Price Type not proper in File, Please Check File";
                            return lstrResult;
                        }
                    }
                    else if (lstrFileType.ToUpper() == "V")
                    {
                        if (lstrFilePriceType.ToUpper() != "M" && lstrFilePriceType.ToUpper() != "L")
                        {
                            lstrResult = "Basket Price Type not proper in File, Please Check File";
                            return lstrResult;
                        }
                    }

                    //4)Set Form to former values
                    txtBasketName.Text = lstrFileBasketName;
                    txtDescription.Text = lstrFileBasketDescription;
                    // Sets the form from the validated header; ckbClientSpecific is only set to
                    // checked here, never cleared.
                    rdoPrivate.Checked = true;
                    if (lstrFileClientSpecific.ToUpper() == "T")
                    {
                        ckbClientSpecific.Checked = true;
                    }
                    txtClientId.Text = lstrFileBasketClientId;
                    if (lstrFileType.ToUpper() == "Q")
                    {
                        rdoQuantity.Checked = true;
                    }
                    if (lstrFileType.ToUpper() == "V")
                    {
                        rdoValue.Checked = true;
                    }
                    // Maps the validated code to the combo text. Later rows read
                    // cboPriceType.Text, not the file code, to decide column 9.
                    switch (lstrFilePriceType.ToUpper())
                    {
                        case "M": //MKT
                            cboPriceType.Text = "MKT";
                            break;
                        case "O": //Order Spec
                            cboPriceType.Text = "Order Spec";
                            break;
                        case "U": //User Spec
                            cboPriceType.Text = "User Spec";
                            break;
                        case "L": //LTP
                            cboPriceType.Text = "LTP";
                            break;
                    }

                    //5)Validate the basket scripts
                    objFile.ReadLine();
                    // Runs until end of stream, after skipping the file line between the header
                    // and the first order.
                    while (!objFile.EndOfStream)
                    {
                        astrRow = objFile.ReadLine().Split(System.Convert.ToChar(","));
                        // Rows that do not split into exactly ten fields are passed over without
                        // notice. Their sequence number is neither counted nor listed, and
                        // lstrFileSeqNo keeps the previous row's value.
                        if (astrRow.Length == 10)
                        {
                            // Order fields: 0 sequence number, 1 exchange, 2 scrip name, 3
                            // instrument, 4 symbol, 5 expiry, 6 strike, 7 option type, 8 quantity
                            // or percentage depending on basket type, 9 the value used for User
                            // Spec pricing.
                            lstrFileSeqNo = astrRow[0].Trim();
                            lstrFileExch = astrRow[1].Trim();
                            lstrFileScripName = astrRow[2].Trim();
                            lstrFileInst = astrRow[3].Trim();
                            lstrFileSymbol = astrRow[4].Trim();
                            lstrFileExpDate = astrRow[5].Trim();
                            lstrFileStrikePrice = astrRow[6].Trim();
                            lstrFileOptionType = astrRow[7].Trim();
                            lstrFileMult = astrRow[8].Trim();
                            lstrFileActMultOrUsrPrice = astrRow[9].Trim();

                            // Expiry, strike, option type and the last field may be blank at this
                            // point; ValidateSecurity decides whether they matter.
                            if (lstrFileExch == string.Empty || lstrFileScripName == string.Empty ||
                                lstrFileInst == string.Empty || lstrFileSymbol == string.Empty ||
                                lstrFileMult == string.Empty)
                            {
                                strDuplicateSeqNo = strDuplicateSeqNo + lstrFileSeqNo + ", ";
                                continue;
                            }

                            // ValidateSecurity decides whether the row names a known security and
                            // returns its token through lstrFileSelectedToken; a false result
                            // rejects the row in the else branch below.
                            if (clsBALCommon.gobjclsFunction.ValidateSecurity(lstrFileExch, lstrFileInst,
                                lstrFileExpDate, lstrFileOptionType, lstrFileStrikePrice, lstrFileScripName,
                                ref lstrFileSelectedToken))
                            {
                                // A token already placed by an earlier row of this file rejects
                                // the row, so each security appears once in the grid.
                                if (tokenId2rowMap.ContainsKey(lstrFileSelectedToken))
                                {
                                    strDuplicateSeqNo = strDuplicateSeqNo + lstrFileSeqNo + ", ";
                                    continue;
                                }

/***************ADD ORDER TO GRID****************/
                                if (mintGridRowCounter > 9)
                                {
                                    // Indexes 0 to 9 are written without inserting a row; from
                                    // index 10 a new row is inserted at mintGridRowCounter before
                                    // its cells are filled. This method never advances
                                    // mintGridRowCounter itself.
                                    fpBasketOrder_Sheet1.Rows.Add(mintGridRowCounter, 1);
                                }
                                // Columns 0 to 2 take the scrip name, instrument and symbol,
                                // upper-cased; SpreadBasketOrderSelectionChanged later copies
                                // column 0 into cboExch.
                                fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 0].Value = lstrFileScripName.ToUpper();
                                fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 1].Value = lstrFileInst.ToUpper();
                                fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 2].Value = lstrFileSymbol.ToUpper();

                                // Any instrument other than EQUITY gets an expiry. When the expiry
                                // does not parse, TryParse leaves the DateTime default, and that
                                // default is still formatted.
                                if (lstrFileInst.ToUpper() != "EQUITY")
                                {
                                    DateTime dteExpDate;
                                    DateTime.TryParse(lstrFileExpDate, out dteExpDate);
                                    // The day is not zero-padded but the month and year are: day 5
                                    // and month 3 give "5-03-" followed by the four-digit year.
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 3].Value = dteExpDate.Day + "-" +
                                                                                              dteExpDate.Month.ToString("00") +
                                                                                              "-" +
                                                                                              dteExpDate.Year.ToString(
                                                                                                  "0000");
                                    // Looks up coll_OPTIONS by the upper-cased instrument. A true
                                    // entry fills strike and option type; otherwise those two
                                    // cells are blanked.
                                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lstrFileInst.ToUpper().Trim()])
                                    {
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 4].Value = lstrFileStrikePrice;
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 5].Value =
                                            lstrFileOptionType.ToUpper();
                                    }
                                    else
                                    {
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 4].Value = string.Empty;
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 5].Value = string.Empty;
                                    }
                                }
                                else
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 3].Value = string.Empty;
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 4].Value = string.Empty;
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 5].Value = string.Empty;
                                }

                                if (rdoQuantity.Checked)
                                {
                                    // In a quantity basket the quantity must be a whole multiple
                                    // of the market lot from GetMktLot. With a lot of 50, 150
                                    // leaves 0 and is accepted, while 120 leaves 20 and is
                                    // rejected. The rejected row's cells are cleared and
                                    // mintGridRowCounter is unchanged, so the next row is written
                                    // at the same index.
                                    if ((clsBALCommon.gobjclsFunction.ConvertToDouble(lstrFileMult) %
                                         clsBALCommon.gobjclsFunction.GetMktLot(lstrFileSelectedToken,
                                             lstrFileScripName, lstrFileInst)) != 0)
                                    {
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 0, mintGridRowCounter,
                                            fpBasketOrder_Sheet1.ColumnCount - 1].ResetText();
                                        strDuplicateSeqNo = strDuplicateSeqNo + lstrFileSeqNo + ", ";
                                        continue;
                                    }
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 6].Value = lstrFileMult;
                                }
                                else
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 7].Value = lstrFileMult;
                                    // In a value basket each row's percentage is rounded to two
                                    // decimals and added to the running total. Rows of 40, 35 and
                                    // 30 reach 75 and then 105, so the third row is undone, and no
                                    // later rows are read. A total of exactly 100 is allowed.
                                    mdblPercentage += Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(lstrFileMult), 2);
                                    if (mdblPercentage > 100)
                                    {
                                        mdblPercentage -= Math.Round(clsBALCommon.gobjclsFunction.ConvertToDouble(lstrFileMult), 2);
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 0, mintGridRowCounter,
                                            fpBasketOrder_Sheet1.ColumnCount - 1].ResetText();
                                        // The breach text replaces the list of earlier rejected
                                        // sequence numbers rather than appending to it. Orders
                                        // already placed stay in the grid.
                                        strDuplicateSeqNo = "100% breached for the Value Basket after Order Sl. No. " +
                                                            lstrFileSeqNo + Environment.NewLine +
                                                            "Please readjust the quantity and try to upload.";
                                        clsBALCommon.gobjclsFunction.MessageBoxShow(ilngBasketOrderCounter + " Basket Orders Uploaded" +
                                            Environment.NewLine + Environment.NewLine + strDuplicateSeqNo,
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        lstrResult = "All orders were not uploaded. Please recheck the file";
                                        return lstrResult;
                                    }
                                    // Shows the remaining share as 100 minus the total, for
                                    // example 25 after rows of 40 and 35.
                                    lblRemainingPercentage.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateBasket_lblRemainingPercentage") +
                                                                  (100 - mdblPercentage);
                                }
                                // Column 9 holds the row's last file field only when the price
                                // type is User Spec; otherwise it repeats the price type text,
                                // such as MKT or LTP.
                                if (cboPriceType.Text == "User Spec")
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 9].Value = lstrFileActMultOrUsrPrice;
                                }
                                else
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 9].Value = cboPriceType.Text;
                                }
                                // Column 8 is empty when ckbMultileg is off; otherwise it is B or
                                // S from the form's current cboBuySell, the same for every
                                // uploaded row.
                                if (!ckbMultileg.Checked)
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 8].Value = string.Empty;
                                }
                                else
                                {
                                    if (cboBuySell.Text == "BUY")
                                    {
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 8].Value = "B";
                                    }
                                    else
                                    {
                                        fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 8].Value = "S";
                                    }
                                }

                                // Hidden column 10 holds the token for derivatives and the
                                // upper-cased symbol for EQUITY, decided from the upper-cased text
                                // already in column 1.
                                if (fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 1].Text != "EQUITY")
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 10].Value = lstrFileSelectedToken;
                                }
                                else
                                {
                                    fpBasketOrder_Sheet1.Cells[mintGridRowCounter, 10].Value = lstrFileSymbol.ToUpper();
                                }
                                fpBasketOrder_Sheet1.Columns[10].Visible = false;
                                // Records the token against its grid row; the ContainsKey check
                                // above keeps each key from being added twice.
                                tokenId2rowMap.Add(lstrFileSelectedToken, mintGridRowCounter);
/***************ADD ORDER TO GRID ENDS ****************/
                            }
                            else
                            {
                                strDuplicateSeqNo = strDuplicateSeqNo + lstrFileSeqNo + ", ";
                                continue;
                            }

                            // Only rows that reached the grid run SettingsAfterAdd and increment
                            // the uploaded count.
                            SettingsAfterAdd();
                            ilngBasketOrderCounter++;
                        }
                    }
                    // Closes the stream before the summary messages are shown, ahead of the using
                    // block's own disposal.
                    objFile.Close();
                    objFile.Dispose();

                    // The upload counts as complete when the last order row's sequence number
                    // equals the number of orders placed, so sequence numbers are expected to run
                    // from 1 to N. If rows 1 to 5 are read and row 3 is rejected, 4 is compared
                    // with 5, and the second message lists "3, ".
                    if (clsBALCommon.gobjclsFunction.ConvertToInt(lstrFileSeqNo) == ilngBasketOrderCounter)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(ilngBasketOrderCounter + " Basket Orders Uploaded", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(ilngBasketOrderCounter + " Basket Orders Uploaded" +
                            Environment.NewLine + Environment.NewLine +
                            "Please check the Order Sl No. " + strDuplicateSeqNo + Environment.NewLine +
                            "in the File as it could not be uploaded.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    }
                }
                else
                {
                    // An empty path gets the same message as the empty-name case in
                    // btnUpload_Click.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("File does not exist", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }

                return lstrResult;
            }
            catch (Exception ex)
            {
                // The error is logged with UNDEFINED criticality, and lstrResult is returned
                // unchanged, which is empty on every path that can throw.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "UploadBasketOrder", ex, "",
                    clsConstantsEnums.EnumCriticality.UNDEFINED, clsConstantsEnums.EnumRespOutputColor.BLACK, "",
                    clsConstantsEnums.EnumRequestType.GENERAL);
                return lstrResult;
            }
        }

        /// <summary>
        /// Pressing Enter in the quantity box submits the entry through btnAdd's click handler, the
        /// same path as clicking Add.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.btnAdd.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "txtQty_KeyDown", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        private void fpBasketOrder_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                SpreadBasketOrderSelectionChanged();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "fpBasketOrder_SelectionChanged", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Copies the active row's column 0 into cboExch and column 1 into cboInst, and sets the
        /// equity and derivative radios from whether column 1 reads EQUITY. Empty cells leave those
        /// controls untouched. The client-specific, client ID and pro/client controls are disabled
        /// on every call, even for an empty row.
        /// </summary>
        void SpreadBasketOrderSelectionChanged()
        {
            try
            {
                int intRow = fpBasketOrder_Sheet1.ActiveRowIndex;
                if (fpBasketOrder_Sheet1.Cells[intRow, 0].Text != string.Empty)
                {
                    cboExch.Text = fpBasketOrder_Sheet1.Cells[intRow, 0].Text;
                }
                if (fpBasketOrder_Sheet1.Cells[intRow, 1].Text != string.Empty)
                {
                    cboInst.Text = fpBasketOrder_Sheet1.Cells[intRow, 1].Text;
                 
                    if (fpBasketOrder_Sheet1.Cells[intRow, 1].Text != "EQUITY")
                    {
                        rdoEquity.Checked = false;
                        rdoDerivative.Checked = true;
                    }
                    else
                    {
                        rdoEquity.Checked = true;
                        rdoDerivative.Checked = false;
                    }
                }
                ckbClientSpecific.Enabled = false;
                txtClientId.Enabled = false;
                cboProCli.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "SpreadBasketOrderSelectionChanged", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Entering the grid runs the same sync as a selection change;
        /// SpreadBasketOrderSelectionChanged catches and logs its own errors.
        /// </summary>
        private void fpBasketOrder_Enter(object sender, EventArgs e)
        {
            SpreadBasketOrderSelectionChanged();
        }

        /// <summary>
        /// Same Enter-to-Add behaviour as txtQty_KeyDown, for the user price box.
        /// </summary>
        private void txtUserPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    this.btnAdd.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "txtUserPrice_KeyDown", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Shift+F7 or the Down arrow opens the client list; one key press can match at most one of
        /// the two checks.
        /// </summary>
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    ShowClientList();
                }
                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "frmCreateBasket_txtClientId_KeyDown", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// On close, events are unsubscribed and the form is released from the MDI parent. Both
        /// grids' column layouts are then saved under "BasketOrders" and "BasketList" before
        /// SaveSettings runs, and the MDI reference is cleared before Dispose. An exception at any
        /// step skips the remaining steps and is only logged.
        /// </summary>
        private void frmCreateBasket_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                SettingsManager.SaveFarPointColumnSettting(fpBasketOrder_Sheet1, "BasketOrders");
                SettingsManager.SaveFarPointColumnSettting(fpBasketList_Sheet1, "BasketList");
                SettingsManager.SaveSettings();
                clsMain.gobjFrmMdi.gobjfrmCreateBasket = null;
                this.Dispose();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "frmCreateBasket_FormClosed", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        private void cboProCli_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // While client-specific is checked and its box is disabled, any change of
                // cboProCli is reverted to proCliAtSelectedIndexChange, which keeps the pro/client
                // choice fixed. An empty stored value lets the change stand.
                if (ckbClientSpecific.Checked && !ckbClientSpecific.Enabled && proCliAtSelectedIndexChange != string.Empty)
                  { cboProCli.Text = proCliAtSelectedIndexChange; }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATIONLOG,
                    "frmCreateBasket", "cboProCli_SelectedIndexChanged", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.BNEW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERAL);
            }
        }

        /// <summary>
        /// Registers this form as the active form in gobjclsVariable each time it is activated.
        /// </summary>
        private void frmCreateBasket_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Applies day-month-year display through SetDateTimePickerFocus whenever the expiry picker
        /// gets focus.
        /// </summary>
        private void dtpExpDate_Enter(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpExpDate,
                clsConstantsEnums.DateTimePickerFormat.DAY_MONTH_YEAR);
        }

        /// <summary>
        /// When called with disposing true, disposes the designer's components container, then lets
        /// Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

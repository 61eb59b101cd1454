/*
 * Handles the retail client order basket screen's keyboard close, a timer that prompts the dealer
 * once it fires, CSV basket upload, and syncing the order fields with the selected grid row.
 * btnUpload_Click picks a file and hands its path to UploadBasketOrder. That method first rejects
 * the whole file if any serial number cell is blank or zero-led, or if the basket would exceed 15
 * rows. It then parses each data row into a Basket_Upload_Data and runs a fixed chain of checks,
 * with checkBookType and ValidateForAddUpload among them, before passing rows to the grid. Grid
 * selection and focus copy the active row into objTempDataRow and into the exchange, instrument
 * and segment controls. The form also shares state with its other parts through
 * mintGridRowCounter, isResFromITS and tmrCreateBasket.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using RKLib.ExportData;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Linq;



using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : System.Windows.Forms.Form
    {
         /// <summary>
         /// The Escape and Alt+F4 paths run the same teardown. Events are unsubscribed before
         /// Dispose, and the MDI reference is set to null so the parent creates a new form next
         /// time.
         /// </summary>
         private void frmCreateRetailBasket_KeyDown(object sender, KeyEventArgs e)
        {
            // Any exception in the teardown is logged and swallowed, so a failure partway leaves
            // the remaining steps of that close path unrun.
            try
            {
                // Escape is not suppressed, unlike Alt+F4 below, and runs the same sequence of
                // steps in the same order.
                if (e.KeyCode == Keys.Escape)
                {
                    UnSubscribeEvents();
                    clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                    // The MDI parent is told to release this form after events are unsubscribed
                    // but before the grid settings are read and saved.
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                    // Both sheets store their column layout under the same key,
                    // "ClientOrderBasket". SaveSettings on the following line then persists
                    // whatever the two calls stored.
                    SettingsManager.SaveFarPointColumnSettting(fpBasketClientOrder_Sheet1, "ClientOrderBasket");
                    SettingsManager.SaveFarPointColumnSettting(fpBasketPlacement_Sheet1, "ClientOrderBasket");
                    SettingsManager.SaveSettings();
                    clsMain.gobjFrmMdi.gobjfrmCreateRetailBasket = null;
                    // Dispose is the final step, so every earlier step, including the two
                    // column-setting saves, runs against a form whose grids still exist.
                    Dispose();
                }
                // This is a separate if, not an else. A single key press has one KeyCode, so at
                // most one of the two blocks runs.
                if (e.Alt == true && e.KeyCode == Keys.F4)
                {
                    // Suppressing the key press stops the default Alt+F4 close, so the teardown
                    // below is the only close path.
                    e.SuppressKeyPress = true;
                    UnSubscribeEvents();
                    clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                    clsMain.gobjFrmMdi.ReleaseMyForm(this);
                    SettingsManager.SaveFarPointColumnSettting(fpBasketClientOrder_Sheet1, "ClientOrderBasket");
                    SettingsManager.SaveFarPointColumnSettting(fpBasketPlacement_Sheet1, "ClientOrderBasket");
                    SettingsManager.SaveSettings();
                    clsMain.gobjFrmMdi.gobjfrmCreateRetailBasket = null;
                    Dispose();
                }
            }
            catch (Exception ex)
            {                 
                 // The exception is only logged under the surveillance log category and is not
                 // rethrown to the caller.
                 clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "frmCreateRetailBasket_KeyDown", ex);                    
            }
        }

         /// <summary>
         /// This handler has no body, so key presses in the symbol box get no handling here.
         /// </summary>
         private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// The timer is stopped first so that a tick cannot fire again while the modal message box
        /// is open.
        /// </summary>
        private void tmrCreateBasket_Tick(object sender, System.EventArgs e)
        {
            try
            {
                tmrCreateBasket.Enabled = false;
                // The name shown in the no-response prompt is fixed to "Bank/DP" and is not taken
                // from the selected exchange.
                string strExchangeName = "";
                strExchangeName = "Bank/DP";


                // When isResFromITS is set, the dealer chooses whether to submit anyway. The flag
                // is then reset, so the prompt appears once per time it is set.
                if (isResFromITS == true)
                {
                    // Yes enables Submit so the dealer can send without a response, and No enables
                    // Close instead. In both cases the timer stays stopped.
                    if (MessageBox.Show("There is no response from " + strExchangeName + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        btnSubmit.Enabled = true;
                        tmrCreateBasket.Enabled = false;
                    }
                    else
                    {
                        btnClose.Enabled = true;
                        tmrCreateBasket.Enabled = false;
                    }
                    isResFromITS = false;
                    // Returning here means the unload prompt further down is not shown on the same
                    // tick as the no-response prompt.
                    return;
                }

                // Close stays disabled until the dealer confirms unloading the screen.
                if (!btnClose.Enabled)
                {
                    // Only a return value of 1 from the helper counts as confirmation. Because the
                    // timer was stopped at the top of the tick and nothing here restarts it, a
                    // declined prompt leaves Close disabled and this timer asks no more.
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Client Order Basket Screen? ", MessageBoxIcon.Asterisk) == 1)
                    {
                        btnClose.Enabled = true;
                        tmrCreateBasket.Enabled = false;
                    }
                }
                else
                {
                    // Close is already enabled, so there is nothing to ask, and the timer just
                    // stays off.
                    tmrCreateBasket.Enabled = false;
                }
            }
             catch (System.Exception exp)
            {          
                // Errors in the tick are logged and swallowed. The timer is not re-enabled on this
                // path either.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "tmrCreateBasket_Tick", exp);     
             }
        }

        private void btnUpload_Click(object sender, System.EventArgs e)
        {
            try
            {
                string scanFilePath = "";
                OpenFileDialog scanFileDialog = new OpenFileDialog();
                // The filter shows only .csv files, but the content is still parsed as plain
                // comma-separated text with no quoting.
                scanFileDialog.Filter = "csv(*.csv)|*.csv";
                // Cancelling the dialog does nothing, and the error label keeps its previous text.
                if(scanFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (scanFileDialog.FileName != "")
                    {
                        scanFilePath = scanFileDialog.FileName;                
                        // UploadBasketOrder also sets lblErrorMsg itself on its early returns.
                        // Assigning the returned text here writes that same text again, or an
                        // empty string after a completed upload.
                        lblErrorMsg.Text = UploadBasketOrder(scanFilePath);
                    }
                    else
                    {
                        // This branch covers an OK result with an empty file name. The label is
                        // left unchanged here.
                        clsBALCommon.gobjclsFunction.MessageBoxShow("File does not exist", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;     
                    }
                }
            }
            catch (System.Exception exp)
            {           
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "btnUpload_Click", exp);           
            }
        }

        /// <summary>
        /// Returns true only if bkType matches a book type listed in the segment's book master for
        /// the exchange. A few book types are always excluded.
        /// </summary>
        private bool checkBookType(string cbExch, string instrument, string bkType)
        {
            // The result defaults to false, so an empty master, no matching row or an exception in
            // the lookup all make the book type invalid.
            bool bkTypeValid = false;
            try
            {
                DataView dvbookType;
                DataTable dtbookType = new DataTable();
                string cbExch1 = string.Empty;
                // The instrument name must be exactly "EQUITY", upper case, to use the equity book
                // master. UploadBasketOrder passes it upper-cased.
                if (instrument == "EQUITY")
                {
                    // SOR has no book types of its own. It is looked up under NSE, and SL is also
                    // excluded for it.
                    if (cbExch == "SOR")
                    {
                        cbExch1 = "SOR";
                        cbExch = "NSE";
                    }
                        if (cbExch1 == "SOR")
                        {
                            // The filter is a DataView RowFilter expression built by
                            // concatenation, with the exchange inside single quotes. CurrentRows
                            // keeps rows not marked deleted and shows them as they currently are.
                            dvbookType = new DataView(clsVariables.gdtEqBookTypeMstr, "BTM_EMM_EXM_EXCH_ID = '" + cbExch + "' AND BTM_BOOK_TYPE <> 'AU' AND BTM_BOOK_TYPE <> 'SP' AND BTM_BOOK_TYPE <> 'CB' AND BTM_BOOK_TYPE <> 'CA' AND BTM_BOOK_TYPE <> 'SL'", "", DataViewRowState.CurrentRows);
                        }
                        else
                        {
                            dvbookType = new DataView(clsVariables.gdtEqBookTypeMstr, "BTM_EMM_EXM_EXCH_ID = '" + cbExch + "' AND BTM_BOOK_TYPE <> 'AU' AND BTM_BOOK_TYPE <> 'SP' AND BTM_BOOK_TYPE <> 'CB' AND BTM_BOOK_TYPE <> 'CA'", "", DataViewRowState.CurrentRows);
                        }
                }
                else if (clsBALCommon.gobjclsVariable.GetSegment[instrument] == "D")
                {
                    dvbookType = new DataView(clsVariables.gdtDrvBookTypeMstr, "BTM_EMM_EXM_EXCH_ID = '" + cbExch + "' AND BTM_BOOK_TYPE not in( 'AU','SP','OL','CA','CB' )", "", DataViewRowState.CurrentRows);
                }
                else
                {
                    dvbookType = new DataView(clsVariables.gdtCdxBookTypeMstr, "BTM_EMM_EXM_EXCH_ID = '" + cbExch + "' AND BTM_BOOK_TYPE not in( 'AU','SP','OL','CA','CB' )", "", DataViewRowState.CurrentRows);
                }

                // ToTable copies the filtered rows into a new table, so the loop below reads a
                // snapshot of the master.
                dtbookType = dvbookType.ToTable();

                // The loop does not stop at the first hit. Any matching row sets the flag, and an
                // empty table leaves it false. For example, with NSE master rows RL and SL, bkType
                // "RL" returns true and "ST" returns false.
                for (int i = 0; i < dtbookType.Rows.Count; i++)
                {
                    // Master values are upper-cased and trimmed before the compare, but bkType is
                    // compared as passed in, so callers must pass it upper-cased.
                    if (bkType == dtbookType.Rows[i]["BTM_BOOK_TYPE"].ToString().ToUpper().Trim())
                    {
                        bkTypeValid = true;
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are logged, and the method still returns whatever the flag held, false
                // unless a match was already found.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "checkBookType", exp);
            }
            return bkTypeValid;
        }

        /// <summary>
        /// Reads a CSV basket file and validates each data row. Accepted rows are added to the
        /// grid, and rejected rows are reported to the dealer in one message box. Returns the text
        /// for the error label.
        /// </summary>
        private string UploadBasketOrder(string lstrPath)
        {
            // Per-row reasons are collected here, one line each, and shown together in the final
            // message box.
            string lstrErrorMsg = string.Empty;
            string result = string.Empty;
            string lstrValidateResult = string.Empty;
            // This flag goes false on the first data row that starts with a comma or "0", and that
            // rejects the whole file.
            bool lblnFileFlag = true;
            
            StreamReader logScannerFile;
            try
            {

                // An empty path skips all reading and goes to the "File does not exist" branch at
                // the end.
                if (lstrPath != "")
                {
                    if (File.Exists(lstrPath) == false)
                    {
                        // The label and the return value get the same text, so the caller's
                        // assignment repeats it.
                        lblErrorMsg.Text =result = "File does not exist";
                        return result;
                    }

                    ////open file  
                    logScannerFile = new StreamReader(new FileStream(lstrPath, FileMode.Open, FileAccess.Read, FileShare.None));

                    //1.file data count    
                    int intClientCount = 0;
                    // This counts every data row that gets past the split, accepted or rejected,
                    // for the final comparison.
                    int intNonEmptyRowCount = 0;
                    // There is one counter per serial number from 0 to 15, indexed directly by the
                    // serial number. Serial numbers are expected to stay within 1..15, which
                    // matches the 15-row basket limit.
                    int[] iSrNoCount = new int[15 + 1];
                    string invalidSerialNos = string.Empty;

                    //2.file data text    
                    string allFileTextContent = logScannerFile.ReadToEnd();
                    string strLineInformation = logScannerFile.ReadLine();
                    //3.read the file text split to string array    

                    // to check if file format is proper
                    string[] lstrEachString, strArrayAllLogValue;
                    // Splitting is on '\n' only. With Windows line endings each element keeps a
                    // trailing '\r', which the per-row Trim removes before the fields are split.
                    // The first-character check below looks at the untrimmed line.
                    strArrayAllLogValue = allFileTextContent.Split('\n');
                    int intLastLine = strArrayAllLogValue[strArrayAllLogValue.Length - 1].Trim() == string.Empty ? strArrayAllLogValue.Length - 1 : strArrayAllLogValue.Length;
                    // Row 0 is the header and is never validated. The last element is skipped
                    // only when it is empty, as happens when a file ending in a newline splits
                    // into an empty final element. For
                    // example, "hdr\nr1\nr2\n" splits into 4 elements, so only indices 1 and 2 are
                    // checked.
                    for (int ictr = 1; ictr < intLastLine; ictr++)
                    {
                        // A row that starts with a comma has a blank serial number, and one that
                        // starts with "0" has a zero-led serial. Either one rejects the whole file
                        // before any row is added to the grid.
                        if (strArrayAllLogValue[ictr].Substring(0, 1) == "," || strArrayAllLogValue[ictr].Substring(0, 1) == "0")
                        {
                            lblnFileFlag = false;
                            break;
                        }
                    }

                    // The file-level rejection happens before the row cap and before any row is
                    // parsed, so the grid is left untouched.
                    if (!lblnFileFlag)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Data in File. Serial Number Cannot Be Blank.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        lblErrorMsg.Text = result =  "Invalid Data in File. Serial Number Cannot Be Blank.";
                        // The reader is closed on every early return inside the try, so the
                        // exclusive lock on the file is released.
                        logScannerFile.Close();
                        logScannerFile.Dispose();
                        return result;
                    }

                    //4. To count grid rows That is securities in grid incuding file data
                    if (fpBasketClientOrder_Sheet1.NonEmptyRowCount + intLastLine - 1 > 15)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Maximum " + 15.ToString() + " securities allowed per basket.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        lblErrorMsg.Text = result =  "Maximum " + 15.ToString() + " securities allowed per basket.";
                        logScannerFile.Close();
                        logScannerFile.Dispose();
                        return result;
                    }

                    // Every counter is set to zero before counting starts, so the duplicate check
                    // sees only this file's serial numbers.
                    for (int i = 0; i < iSrNoCount.Length; i++)
                    {
                        iSrNoCount[i] = 0; 
                    }
                    for (int ictr = 1; ictr < intLastLine; ictr++)
                    {
                        // Trim removes the '\r' left by the line split and any surrounding spaces,
                        // so the last field does not carry them into the compares.
                        strArrayAllLogValue[ictr] = strArrayAllLogValue[ictr].Trim();
                        // Fields are split on every comma with no quoting. Indexes 0 to 18 are
                        // read below, so a row needs at least 19 fields. A shorter row throws, the
                        // general handler ends the upload, and rows already added stay in the
                        // grid.
                        lstrEachString = strArrayAllLogValue[ictr].Split(',');
                        Basket_Upload_Data objBasketOrderUpload = new Basket_Upload_Data();

                        objBasketOrderUpload.serialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lstrEachString[0]);

                        // The count is taken before any validation. If the same serial number
                        // appears twice, the first row may still be accepted and only the later
                        // repeats are reported as duplicates.
                        if (objBasketOrderUpload.serialNo >= 0 && objBasketOrderUpload.serialNo < iSrNoCount.Length)
                        {
                            iSrNoCount[objBasketOrderUpload.serialNo]++;
                        }

                        intNonEmptyRowCount++;
                        // Text fields are upper-cased as they are read. Every later compare uses
                        // upper-case literals, and checkBookType receives the book type already
                        // upper-cased, as it requires.
                        objBasketOrderUpload.securityId = lstrEachString[1].ToUpper();
                        objBasketOrderUpload.exchange = lstrEachString[2].ToUpper();
                        objBasketOrderUpload.instrument = lstrEachString[3].ToUpper();
                        objBasketOrderUpload.productId = lstrEachString[4].ToUpper();
                        objBasketOrderUpload.symbol = lstrEachString[5].ToUpper();
                        objBasketOrderUpload.expiryDate = lstrEachString[6].ToUpper();
                        objBasketOrderUpload.strikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrEachString[7]);
                        objBasketOrderUpload.optionType = lstrEachString[8].ToUpper();
                        objBasketOrderUpload.priceType = lstrEachString[9].ToUpper();
                        objBasketOrderUpload.triggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrEachString[10]);

                        // The disclosed quantity is parsed here but is not among the required
                        // fields checked below.
                        objBasketOrderUpload.discQuantity = clsBALCommon.gobjclsFunction.ConvertToInt(lstrEachString[11]);

                        // The e-margin date is only checked for the E-MARGIN product further down.
                        objBasketOrderUpload.eMarginDate = lstrEachString[12].ToUpper();

                        objBasketOrderUpload.orderType = lstrEachString[13].ToUpper();
                        objBasketOrderUpload.quantity = clsBALCommon.gobjclsFunction.ConvertToInt(lstrEachString[14]);
                        objBasketOrderUpload.price = clsBALCommon.gobjclsFunction.ConvertToDouble(lstrEachString[15]);

                        objBasketOrderUpload.buySell = lstrEachString[16].ToUpper();
                        // The file column order is 16 = side, 17 = market type, 18 = book type.
                        // Book type and market type are read out of order on purpose to match the
                        // file layout.
                        objBasketOrderUpload.bookType = lstrEachString[18].ToUpper();
                        objBasketOrderUpload.mktType = lstrEachString[17].ToUpper();


                        objBasketOrderUpload.symbol1 = "".ToUpper();
                        objBasketOrderUpload.expiryDate1 = "".ToUpper();

                        // The segment code drives the expiry requirement below. "E" means equity,
                        // and any other code needs an expiry date.
                        string instrumentType = clsBALCommon.gobjclsVariable.GetSegment[objBasketOrderUpload.instrument];

                        // Serial number checks come first. A row with an invalid or repeated
                        // serial number gets no further checks, so it gets only one error line.
                        if (objBasketOrderUpload.serialNo.ToString() == string.Empty || objBasketOrderUpload.serialNo.ToString() == "0" || objBasketOrderUpload.serialNo < 0 || objBasketOrderUpload.serialNo >= iSrNoCount.Length)
                        {
                            lstrErrorMsg = lstrErrorMsg + " Invalid Serial Number At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", "; 
                        }
                        else if (iSrNoCount[objBasketOrderUpload.serialNo] > 1)
                        {
                            lstrErrorMsg = lstrErrorMsg + " Duplicate Serial Number At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                        }
                        else if (objBasketOrderUpload.securityId == string.Empty || objBasketOrderUpload.exchange == string.Empty || objBasketOrderUpload.instrument == string.Empty ||
                            objBasketOrderUpload.productId == string.Empty || objBasketOrderUpload.symbol == string.Empty ||
                            objBasketOrderUpload.priceType == string.Empty || objBasketOrderUpload.orderType == string.Empty ||
                            objBasketOrderUpload.quantity.ToString() == string.Empty || objBasketOrderUpload.price.ToString() == string.Empty ||
                            objBasketOrderUpload.buySell == string.Empty || objBasketOrderUpload.bookType == string.Empty ||
                            objBasketOrderUpload.mktType == string.Empty)
                        {
                            // Unlike the other branches, no reason text is added here, so the
                            // dealer sees the serial number alone on its line.
                            lstrErrorMsg = lstrErrorMsg + objBasketOrderUpload.serialNo.ToString() + "\n ";
                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                        }
                        else
                        {
                            // Any segment other than equity needs an expiry date. The continue
                            // skips all remaining checks for the row.
                            if (instrumentType != "E")
                            {
                                if (objBasketOrderUpload.expiryDate == string.Empty)
                                {
                                    lstrErrorMsg = lstrErrorMsg + " Invalid Expiry Date At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                    invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    continue;
                                }
                                // For spread market type SS on a non-equity row, both the second
                                // symbol and the second expiry must be non-empty, or the row is
                                // rejected with the Expiry Date2 message.
                                if (objBasketOrderUpload.mktType.ToUpper() == "SS")
                                {
                                    if (objBasketOrderUpload.symbol1 == string.Empty || objBasketOrderUpload.expiryDate1 == string.Empty)
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Expiry Date2 At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        continue;
                                    }
                                }
                            }									
							
							// Product restrictions are checked before the market, order-type,
							// exchange and book checks, so a product error hides any later error
							// in the same row.
							if (objBasketOrderUpload.productId == "PLEDGE-SELL")
                            {
						        lstrErrorMsg = lstrErrorMsg + " Invalid Product Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + ". PLEDGE-SELL Orders cannot be uploaded.\n ";
                                invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";								
                            }
                            else if (objBasketOrderUpload.buySell.ToUpper() == "SELL" && objBasketOrderUpload.productId == "E-MARGIN")
                            {                                
						        lstrErrorMsg = lstrErrorMsg + " Invalid Product Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + ". E-MARGIN Product cannot be uploaded for SELL orders.\n ";
                                invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";								
                            }
                            else if (objBasketOrderUpload.productId == "E-MARGIN" && objBasketOrderUpload.eMarginDate.Trim() == "")
                            {
						        lstrErrorMsg = lstrErrorMsg + " Invalid E-Margin Date At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";								
                            } 
						    else 
							{
                                    #region
                                    // Market-type rules for order type: NL on NSE allows DAY or
                                    // IOC, NL on BSE allows DAY, SES or IOC, and SS allows only
                                    // DAY. The continue moves on to the next row.
                                    if (objBasketOrderUpload.mktType == "NL" && objBasketOrderUpload.exchange == "NSE" &&
                                       (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC"))
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Order Type for NSE At Sr No. : " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        continue;
                                    }
                                    else if (objBasketOrderUpload.mktType == "NL" && objBasketOrderUpload.exchange == "BSE" &&
                                        (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"&&
                                        objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC"))
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Order Type for BSE At Sr No. : " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        continue;
                                    }
                                    else if (objBasketOrderUpload.mktType == "SS" && (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY"))
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At Sr No. : " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        continue;
                                    }
                                    #endregion
                                    // Product, exchange, side, price type, market type and book
                                    // type are checked in this order. Only the first failing check
                                    // is reported for a row.
                                    if (clsConstantsEnums.ProductValues.ContainsKey(objBasketOrderUpload.productId.ToUpper().Trim()) == false)
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Product At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    }
                                    else if (objBasketOrderUpload.exchange.ToUpper().Trim() != "BSE" && objBasketOrderUpload.exchange.ToUpper().Trim() != "NSE" && objBasketOrderUpload.exchange.ToUpper().Trim() != "SOR")
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Exchange At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    }
                                    else if (objBasketOrderUpload.buySell.ToUpper().Trim() != "BUY" && objBasketOrderUpload.buySell.ToUpper().Trim() != "SELL")
                                    {
                                        // Side must be BUY or SELL. The E-MARGIN check above has
                                        // already compared against "SELL".
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Side(BUY/SELL) At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    }
                                    else if (objBasketOrderUpload.priceType.ToUpper().Trim() != "MKT" && objBasketOrderUpload.priceType.ToUpper().Trim() != "LMT" && objBasketOrderUpload.priceType.ToUpper().Trim() != "MLT")
                                    {
                                        // The accepted price types are MKT, LMT and MLT.
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Price Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    }
                                    else if (objBasketOrderUpload.mktType.ToUpper().Trim() != "NL" && objBasketOrderUpload.mktType.ToUpper().Trim() != "SS")
                                    {
                                        // Only NL and SS pass. Rows with another market type
                                        // skipped the market-type order rules above and are
                                        // rejected here.
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Mkt Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    }
                                    else if (checkBookType(objBasketOrderUpload.exchange, objBasketOrderUpload.instrument, objBasketOrderUpload.bookType) == false)
                                    {
                                        lstrErrorMsg = lstrErrorMsg + " Invalid Book Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                        invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                    }
                                    else
                                    {
                                        #region
                                        string lstrMarketType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(objBasketOrderUpload.bookType.ToString().Trim().ToUpper());

                                    

                                        // Order-type rules that depend on the book type. Branches
                                        // are tried in order and the first match rejects the row.
                                        // NSE allows DAY or IOC, or only DAY for SL. BSE ST allows
                                        // only IOC, BSE OL allows only DAY, other BSE books allow
                                        // DAY, IOC or SES, and BSE SL allows DAY or SES. SOR
                                        // allows IOC or SES, or only SES for SL.
                                        if (objBasketOrderUpload.exchange == "NSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() != "SL" &&
                                            (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC"
                                            ))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }
                                        else if (objBasketOrderUpload.exchange == "NSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "SL" && objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY")
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else if (objBasketOrderUpload.exchange == "BSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "RL" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() != "SL"
                                           && (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC" && objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else if (objBasketOrderUpload.exchange == "BSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "RL" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "SL"
                                            && (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else if (objBasketOrderUpload.exchange == "BSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "ST" && objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC")
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else if (objBasketOrderUpload.exchange == "BSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "OL" && objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY")
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else if (objBasketOrderUpload.exchange == "BSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() != "SL"
                                            && (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC" && objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else if (objBasketOrderUpload.exchange == "BSE" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "SL" && (objBasketOrderUpload.orderType.ToUpper().Trim() != "DAY" && objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }
                                        else if (objBasketOrderUpload.exchange == "SOR" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() != "SL"
                                            && (objBasketOrderUpload.orderType.ToUpper().Trim() != "IOC" && objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }
                                        else if (objBasketOrderUpload.exchange == "SOR" && objBasketOrderUpload.bookType.ToString().Trim().ToUpper() == "SL" && (objBasketOrderUpload.orderType.ToUpper().Trim() != "SES"))
                                        {
                                            lstrErrorMsg = lstrErrorMsg + " Invalid Order Type At : Sr No. " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                            invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                        }

                                        else
                                        {
                                            // Only rows that pass every check above reach the
                                            // shared add-validation. A non-empty result is treated
                                            // as the rejection reason for the row.
                                            lstrValidateResult = ValidateForAddUpload(objBasketOrderUpload);

                                            if(lstrValidateResult == string.Empty)
                                            {
                                                // The row goes into the grid at the current grid row
                                                // counter, and the post-add settings are applied for
                                                // the row's exchange, before the next row is read.
                                                ShowDataInGridUpload(mintGridRowCounter, objBasketOrderUpload);
                                                SettingsAfterAddUpload(objBasketOrderUpload.exchange);
                                                // Only rows added to the grid are counted, so this
                                                // count shows how many rows were uploaded.
                                                intClientCount++;
                                            } 
                                            else
                                            {
                                                // The reason returned by ValidateForAddUpload is
                                                // shown first, followed by the serial number, the
                                                // reverse of the other messages.
                                                lstrErrorMsg = lstrErrorMsg + lstrValidateResult + " : Sr. No. : " + objBasketOrderUpload.serialNo.ToString() + "\n ";
                                                invalidSerialNos = invalidSerialNos + objBasketOrderUpload.serialNo.ToString() + ", ";
                                            }
                                        }
                                        #endregion
                                    }
                            }
                        }
                    }

                    // The reader is closed before the summary message box opens, so the file is
                    // released while the dealer reads the result.
                    logScannerFile.Close();
                    logScannerFile.Dispose();

                    // Every data row is counted, including rejected ones. Equal counts mean every
                    // row in the file was accepted.
                    if (intNonEmptyRowCount == intClientCount)
                    {
                        // The success message is shown only when every data row was added. An
                        // empty data section gives 0 and 0, which also takes this branch.
                        clsBALCommon.gobjclsFunction.MessageBoxShow(intClientCount.ToString() +
                                                                     " Basket Orders Uploaded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // invalidSerialNos ends with ", ", which runs straight into the word "in"
                        // of the message.
                        clsBALCommon.gobjclsFunction.MessageBoxShow(intClientCount.ToString() + " Basket Orders Uploaded" + Environment.NewLine +  Environment.NewLine +
                            "Please check Serial Number : " + invalidSerialNos + "in the File as it could not be uploaded." + Environment.NewLine + lstrErrorMsg,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }


                }
                else
                {
                    // An empty path shows the message but returns the still-empty result. The
                    // caller then writes that empty text to the label and clears any earlier
                    // error.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("File does not exist", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return result;     
                }

                // result stays empty when the upload runs. The caller assigns it to lblErrorMsg,
                // which clears any earlier error text.
                return result;
            }
            catch (IOException ioex)
            {
                // This handler covers the exclusive-open failure and any other I/O error while
                // reading. The label and the return value carry the same text.
                lblErrorMsg.Text = result = "File in use by another process.";
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "UploadBasketOrder",  ioex, "", clsConstantsEnums.EnumCriticality.EXCLAMATION, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.OI);
                return result;
            }
            catch (System.Exception exp)
            {
                // Any other exception, such as a short row, ends the upload with the exception's
                // message as the label text. Rows already added stay in the grid, and the reader
                // is not closed on this path.
                lblErrorMsg.Text = result = exp.Message;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "UploadBasketOrder",  exp, "", clsConstantsEnums.EnumCriticality.EXCLAMATION, clsConstantsEnums.EnumRespOutputColor.B, "", clsConstantsEnums.EnumRequestType.OI);
                return result;
            }
        }

        private void txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Return key is handled. Every other key passes through to the text box
                // unchanged.
                if (e.KeyCode == Keys.Return)
                {
                    // Pressing Enter in quantity acts like the Add button.
                    btnAdd.PerformClick();
                }
            }
            catch (System.Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "txtQuantity_KeyDown", exp);
            }
        }

        #region Events

        /// <summary>
        /// The handler only delegates to the shared refresh and logs anything it throws.
        /// </summary>
        private void fpBasketOrder_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                SpreadBasketOrderSelectionChanged();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "fpBasketOrder_SelectionChanged", ex);
            }
        }

        /// <summary>
        /// Copies the active grid row into objTempDataRow, the form-wide holder for the selected
        /// row's price, trigger price, quantity and disclosed quantity. It also points the
        /// exchange, instrument and segment controls at that row.
        /// </summary>
        private void SpreadBasketOrderSelectionChanged()
        {
            try
            {
                // Grid columns: 4 = exchange, 5 = instrument, 10 = quantity, 11 = price, 12 =
                // disclosed quantity, 13 = trigger price.
                int RowIndex = fpBasketClientOrder_Sheet1.ActiveRowIndex;

                // With an empty grid nothing is copied, so objTempDataRow and the controls keep
                // their previous values.
                if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                {
                    // Cells are read through Value.ToString(). A null cell throws into the handler
                    // below, and any fields already assigned keep their new values.
                    objTempDataRow.price = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[RowIndex, 11].Value.ToString());
                    objTempDataRow.triggerPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBasketClientOrder_Sheet1.Cells[RowIndex, 13].Value.ToString());
                    objTempDataRow.quantity = clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketClientOrder_Sheet1.Cells[RowIndex, 10].Value.ToString());
                    objTempDataRow.discQuantity = clsBALCommon.gobjclsFunction.ConvertToInt(fpBasketClientOrder_Sheet1.Cells[RowIndex, 12].Value.ToString());

                    // A blank exchange cell leaves the exchange box as it was, rather than
                    // clearing it.
                    if (fpBasketClientOrder_Sheet1.Cells[RowIndex, 4].Text != "")
                    {
                        cboExch.Text = fpBasketClientOrder_Sheet1.Cells[RowIndex, 4].Text;
                    }
                    if (fpBasketClientOrder_Sheet1.Cells[RowIndex, 5].Text != "")
                    {
                        cboInst.Text = fpBasketClientOrder_Sheet1.Cells[RowIndex, 5].Text;

                        // The instrument text just set is mapped to a segment code, which decides
                        // the segment radio button below.
                        string strSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                        // Segment codes: "F" selects Currency, "D" selects Derivative, "E" selects
                        // Equity. Any other code leaves the radio buttons unchanged.
                        if (strSegment == "F")
                        {
                            rdoEquity.Checked = false;
                            rdoDerivative.Checked = false;
                            rdoCurrency.Checked = true;
                        }
                        if (strSegment == "D")
                        {
                            rdoEquity.Checked = false;
                            rdoDerivative.Checked = true;
                            rdoCurrency.Checked = false;
                        }
                        if (strSegment == "E")
                        {
                            rdoEquity.Checked = true;
                            rdoDerivative.Checked = false;
                            rdoCurrency.Checked = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.SURVEILLANCE, "frmCreateRetailBasket", "SpreadBasketOrderSelectionChanged", ex);
            }
        }

        /// <summary>
        /// Entering the grid refreshes the order fields from the active row, the same as a
        /// selection change.
        /// </summary>
        private void fpBasketOrder_Enter(object sender, System.EventArgs e)
        {
            // There is no try block here, but the called method catches and logs its own
            // exceptions.
            SpreadBasketOrderSelectionChanged();
        }
        #endregion
    }
}

/*
 * Shows a client's previous derivative positions in a spreadsheet grid and sends requests to
 * convert the selected positions between products (intraday and margin). The socket constructor,
 * InitializeResources and the Load handler set up the grid and subscribe to two socket events;
 * PopulateToSpread fills the grid by fixed column index, and the other methods read it back by
 * column key, so both sides must agree on the layout. The Convert button calls MarktoDelivery,
 * which checks the selection and shows the target-product list and the quantity boxes; OK then
 * calls SendMultipleProductConversion, which validates each selected row and hands it to
 * SendReqForConvCummPositions. Replies arrive on a socket thread and are marshalled to the UI
 * thread, which reports success or re-enables the buttons after an error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Form that holds the grid, the conversion controls and the socket subscriptions; most work is
    /// done through shared global objects reached via clsBALCommon, clsVariables and clsMain.
    /// </summary>
    public class frmConvertPrevPositions : Form
    {

        /// <summary>
        /// Socket layer whose response events this form subscribes to in Load and unsubscribes from
        /// in FormClosed; it stays null when the parameterless constructor is used.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Nine fixed labels filled by InitialiseSubCliTypeArray; the product lists built in
        /// MarktoDelivery come from the global ClientTypeName collection, not from this array.
        /// </summary>
        private String[] SubCliType = new String[9];
        /// <summary>
        /// Snapshot of the row currently being sent; SendMultipleProductConversion overwrites it
        /// for each selected row.
        /// </summary>
        private RaldeVia.MiraVex.PreviousTradesSnapShot prevTrdSnapShotobj;
        /// <summary>
        /// PopulateToSpread takes a parameter with this same name, which hides this field inside
        /// that method.
        /// </summary>
        List<INT_DRV_CUMM_POSITION_RESP> lstDrvCommPosition = new List<INT_DRV_CUMM_POSITION_RESP>();
        /// <summary>
        /// Backing fields for the Ms* properties; each starts as an empty string.
        /// </summary>
        private string msExchange = string.Empty;
        private string msSymbol = string.Empty;
        private string msExpDate = string.Empty;
        private string msInst = string.Empty;
        private string msStrikePr = string.Empty;
        private string msOpt = string.Empty;
        private string msProd = string.Empty;
        private string msClientId = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private FarPoint.Win.Spread.SheetView fpSpread_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpread;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblToProduct;
        private System.Windows.Forms.ComboBox cboToProduct;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtNetQty;
        private System.Windows.Forms.Label lblNetQty;

        /// <summary>
        /// Matches the byte[] signature of both socket handlers, so each handler can re-post itself
        /// through BeginInvoke.
        /// </summary>
        private delegate void DelegateForCrossThrading(byte[] data);

        #region Column Constants 

        /// <summary>
        /// Column keys looked up with sheet.Columns[key]; each key must match the column that
        /// PopulateToSpread fills by index, or the lookups read the wrong cell.
        /// </summary>
        private const string colTrdORD_EXCH_ID = "ORD_EXCH_ID";
        private const string colTrdORD_CLIENT_ID = "ORD_CLIENT_ID";
        private const string colTrdORD_PROD_ID = "ORD_PRODUCTID";
        private const string colTrdORD_SECURITY_ID = "ORD_SEM_SMST_SECURITY_ID";
        private const string colTrdORD_INSTR = "INSTRUMENT";
        private const string colTrdORD_SYMBOL = "SYMBOL";
        private const string colTrdORD_OPTTYPE = "OPTION_TYPE";
        private const string colTrdORD_EXP_DATE = "EXPIRY_DATE";
        private const string colTrdORD_STRIKEPRICE = "STRIKE_PRICE";
        private const string colTrdORD_ORD_CLIENT_SETT_TYPE = "ORD_CLIENT_SETTLEMENT_TYPE";

        private const string POS_CUM_BUY_QTY = "POS_CUM_BUY_QTY";
        private const string POS_CUM_SELL_QTY = "POS_CUM_SELL_QTY";

        /// <summary>
        /// Keys for the average-price and amount columns; PopulateToSpread changes their cell type
        /// on rows whose segment is F.
        /// </summary>
        private const string AvgTradePrice = "dbAvgTradePrice";
        private const string NetQty = "dbNetQty";
        private const string POS_CUM_BUY_AMT = "POS_CUM_BUY_AMT";
        private const string POS_CUM_SELL_AMT = "POS_CUM_SELL_AMT";

        /// <summary>
        /// Fixed column positions; PopulateToSpread writes cells by these numbers, for example net
        /// quantity into column 13 and average trade price into column 14.
        /// </summary>
        private const int ORD_EXCH_ID = 0;
        private const int ORD_CLIENT_ID = 1;
        private const int ORD_PRODUCTID = 2;
        private const int INSTRUMENT = 3;
        private const int SYMBOL = 4;
        private const int OPTION_TYPE = 5;
        private const int EXPIRY_DATE = 6;
        private const int STRIKE_PRICE = 7;
        private const int ORD_CLIENT_SETTLEMENT_TYPE = 8;
        private const int dbPOS_CUM_BUY_QTY = 9;
        private const int dbPOS_CUM_SELL_QTY = 10;
        private const int dbPOS_CUM_BUY_AMT = 11;
        private const int dbPOS_CUM_SELL_AMT = 12;
        private const int dbNetQty = 13;
        private const int dbAvgTradePrice = 14;
        #endregion 

        public frmConvertPrevPositions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Adds an extended window style to the form's creation parameters before the window handle
        /// is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED flag, which paints the form and its
                // child controls double-buffered together and cuts flicker when the grid is
                // refreshed.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        /// <summary>
        /// Working constructor: it stores the socket before building the controls, then applies
        /// saved form and grid settings; any exception is logged, and the form is still returned.
        /// </summary>
        public frmConvertPrevPositions(clsSocketLayer pobjSocket)
        {
            try
            {
                mobjSocket = pobjSocket;

                InitializeComponent();

                // Must come after InitializeComponent because it configures fpSpread_Sheet1, which
                // only exists once the designer code has run.
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions", "frmConvertPrevPositions()", ex, String.Empty);
            }
        }

        /// <summary>
        /// Applies the shared window settings for a browser-type form, loads the saved column
        /// layout under the key "ConvertPrevPositions" (saveSpreadSettings writes to the same key),
        /// and then replaces the header grid lines with a lowered style and turns visual styles
        /// off.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form form = this;
                // GetFormSettings takes the form by ref, so it goes through a local variable
                // because `this` cannot be passed by ref.
                clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.Browser);

                SettingsManager.LoadFarPointColumnSettting(fpSpread_Sheet1, "ConvertPrevPositions");

                FarPoint.Win.Spread.GridLine msheetgridiline = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered);
                this.fpSpread_Sheet1.ColumnHeader.VerticalGridLine = msheetgridiline;
                fpSpread_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions-InitializeResources", String.Empty, ex, String.Empty);
            }
        }

        /// <summary>
        /// Fills all nine slots of SubCliType; MarktoDelivery calls it again each time before
        /// rebuilding the product list, which rewrites the same values.
        /// </summary>
        private void InitialiseSubCliTypeArray()
        {
            SubCliType[0] = "BANK";
            SubCliType[1] = "DFI";
            SubCliType[2] = "FII";
            SubCliType[3] = "MF";
            SubCliType[4] = "INS";
            SubCliType[5] = "CLIENT";
            SubCliType[6] = "NRI";
            SubCliType[7] = "OWN";
            SubCliType[8] = "NPS";
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal, for
        /// example O'K becomes O''K; null becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads the instrument, symbol, strike, option type and expiry from one grid row and looks
        /// up the matching security id in security_exch_map. It returns an empty string if a cell
        /// is null, the query finds nothing, or anything throws (the exception is logged).
        /// </summary>
        public string GetSecurityIdForConvCummPositions(int row)
        {
            string securityId = string.Empty;
            string Instrument = string.Empty;
            string ExpiryDate = string.Empty;
            string sqlQuery = string.Empty;
            string sboltk_dtl_plot_pict = string.Empty;

            try
            {
                // Value.ToString() throws on an empty cell; the catch then returns the empty
                // securityId.
                Instrument = fpSpread_Sheet1.Cells[row, fpSpread_Sheet1.Columns[colTrdORD_INSTR].Index].Value.ToString();
                sboltk_dtl_plot_pict = fpSpread_Sheet1.Cells[row, fpSpread_Sheet1.Columns[colTrdORD_SYMBOL].Index].Value.ToString();
                string strikeprice = fpSpread_Sheet1.Cells[row, fpSpread_Sheet1.Columns[colTrdORD_STRIKEPRICE].Index].Value.ToString();
                string optiontype = fpSpread_Sheet1.Cells[row, fpSpread_Sheet1.Columns[colTrdORD_OPTTYPE].Index].Value.ToString();
                DateTime Expiry_date;
                // If parsing fails, Expiry_date stays at default(DateTime) and the query looks for
                // that date, which normally matches nothing.
                DateTime.TryParse(fpSpread_Sheet1.Cells[row, fpSpread_Sheet1.Columns[colTrdORD_EXP_DATE].Index].Value.ToString(), out Expiry_date);
                // Builds the dd/MM/yyyy form the query compares against: day 5 and month 3 give
                // "05/03/" followed by the four-digit year.
                ExpiryDate = Expiry_date.Day.ToString("00") + "/"
                                              + Expiry_date.Month.ToString("00") + "/"
                                              + Expiry_date.Year;
                // Option instruments also need strike price and option type to pick one contract;
                // the indexer throws if the trimmed instrument is not a key, which lands in the
                // catch.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()] == true)
                {
                    // Every value is passed through EscapeSqlValue so that a quote inside a cell
                    // cannot end the string literal early.
                    sqlQuery = @" select SEM_SMST_SECURITY_ID " +
                               " from security_exch_map where INSTRUMENT_NAME='" + EscapeSqlValue(Instrument.Trim()) + "' and SYMBOL =" +
                               "'" + EscapeSqlValue(sboltk_dtl_plot_pict.Trim()) + "' and EXPIRY_DATE = '" + EscapeSqlValue(ExpiryDate.Trim()) + "' and STRIKE_PRICE=" +
                               "'" + EscapeSqlValue(strikeprice) + "' and OPTION_TYPE='" + EscapeSqlValue(optiontype) + "'";
                }
                else
                {
                    // Non-option instruments are matched only on instrument, symbol and expiry.
                    sqlQuery = @" select SEM_SMST_SECURITY_ID " +
                              " from security_exch_map where INSTRUMENT_NAME='" + EscapeSqlValue(Instrument.Trim()) + "' and SYMBOL =" +
                              "'" + EscapeSqlValue(sboltk_dtl_plot_pict.Trim()) + "' and EXPIRY_DATE = '" + EscapeSqlValue(ExpiryDate.Trim()) + "'";
                }
                DataTable dtSecID = new DataTable();
                dtSecID = clsBALCommon.gobjclsFunction.ExecuteReader(sqlQuery);
                if (dtSecID != null && dtSecID.Rows.Count > 0)
                {
                    // If several contracts match, the first returned row wins.
                    securityId = dtSecID.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmPreviousTrades",
                   "GetSecurityIdForMultipleProdConversion", ex, string.Empty);
            }
            return securityId;
        }
        /// <summary>
        /// Sets grid behaviour, positions the window, subscribes to socket replies and hides the
        /// conversion controls until Convert is pressed.
        /// </summary>
        private void frmConvertPrevPositions_Load(object sender, System.EventArgs e)
        {
            try
            {
                fpSpread.AllowColumnMove = false;
                fpSpread_Sheet1.DataAutoSizeColumns = false;
                fpSpread_Sheet1.DataAutoCellTypes = false;

                // SetFormPosition runs first, but StartPosition is then set to CenterScreen.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.MDI);
                this.StartPosition = FormStartPosition.CenterScreen;
                // Subscribing here and unsubscribing in FormClosed keeps the handler pair balanced
                // for each open and close of this form.
                SubscribeEvents();
                // Restricts the quantity box to numeric key presses through the shared handler.
                this.txtQty.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
                lblToProduct.Visible = false;
                cboToProduct.Visible = false;
                lblQty.Visible = false;
                txtQty.Visible = false;
                txtQty.Text = "";
                lblNetQty.Visible = false;
                txtNetQty.Visible = false;
                txtNetQty.Text = "";
                // OK stays disabled until MarktoDelivery accepts a selection.
                btnOK.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions-frmConvertPrevPositions_Load", String.Empty, ex, String.Empty);
            }
        }

        /// <summary>
        /// Saves the current column layout under the same key InitializeResources loads, then
        /// persists all settings.
        /// </summary>
        private void saveSpreadSettings()
        {
            try
            {
                SettingsManager.SaveFarPointColumnSettting(fpSpread_Sheet1, "ConvertPrevPositions");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions", "saveSpreadSettings", ex, String.Empty);
            }
        }

        /// <summary>
        /// Detaches the socket handlers so that replies no longer reach a closed form, then
        /// releases it from the MDI parent.
        /// </summary>
        private void frmConvertPrevPositions_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnsubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Clears the global reference, which the error handler checks for null before
                // calling EnableControls.
                clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions", "frmConvertPrevPositions_FormClosed", ex, String.Empty);
            }
        }


        private void cboToProduct_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Records this form as the application's active form each time it gains focus.
        /// </summary>
        private void frmConvertPrevPositions_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }



        /// <summary>
        /// Copies one grid row into a new PreviousTradesSnapShot, choosing the side and quantity
        /// from the sign of the net quantity. On any exception it logs and returns the partly
        /// filled object.
        /// </summary>
        private PreviousTradesSnapShot setPrevTrdSnapshotValuesForConvCummPositions(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            PreviousTradesSnapShot PrevTrdSnapShot = new PreviousTradesSnapShot();
            try
            {
                PrevTrdSnapShot.ClientId = sheet.Cells[row, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text;
                PrevTrdSnapShot.Exch = sheet.Cells[row, sheet.Columns[colTrdORD_EXCH_ID].Index].Text;
                PrevTrdSnapShot.Symbol = sheet.Cells[row, sheet.Columns[colTrdORD_SYMBOL].Index].Text;
                // Instrument, expiry, strike and option type are copied only for non-EQUITY rows
                // and keep their defaults otherwise.
                if (sheet.Cells[row, sheet.Columns[colTrdORD_INSTR].Index].Text.ToString() != "EQUITY")
                {
                    PrevTrdSnapShot.Instr = sheet.Cells[row, sheet.Columns[colTrdORD_INSTR].Index].Text;
                    PrevTrdSnapShot.ExpDate = sheet.Cells[row, sheet.Columns[colTrdORD_EXP_DATE].Index].Text;
                    PrevTrdSnapShot.StrikePrice = sheet.Cells[row, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text;
                    PrevTrdSnapShot.OptType = sheet.Cells[row, sheet.Columns[colTrdORD_OPTTYPE].Index].Text;
                }
                // Derives the pro/client type from the client id text.
                PrevTrdSnapShot.ProCli = clsBALCommon.gobjclsValidation.GetClientType(sheet.Cells[row, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text);
                // Column 13 is net quantity: a positive value (for example +50) sends the
                // cumulative buy quantity with side B, a negative one (for example −50) sends the
                // cumulative sell quantity with side S, and 0 leaves Quantity and BuySellInd
                // unset.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(sheet.Cells[row, dbNetQty].Value)) > 0)
                {
                    PrevTrdSnapShot.Quantity = Convert.ToString(sheet.Cells[row, dbPOS_CUM_BUY_QTY].Value);
                    PrevTrdSnapShot.BuySellInd = "B";
                }
                else if (clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(sheet.Cells[row, dbNetQty].Value)) < 0)
                {
                    PrevTrdSnapShot.Quantity = Convert.ToString(sheet.Cells[row, dbPOS_CUM_SELL_QTY].Value);
                    PrevTrdSnapShot.BuySellInd = "S";
                }
                PrevTrdSnapShot.TrdProductId = sheet.Cells[row, sheet.Columns[colTrdORD_PROD_ID].Index].Text;
                // Average trade price text goes into Price; SendReqForConvCummPositions later
                // converts it to a double for the request.
                PrevTrdSnapShot.Price = sheet.Cells[row, sheet.Columns[AvgTradePrice].Index].Text;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT,
              "frmConvertPrevPositions-setPrevTrdSnapshotValuesForConvCummPositions", string.Empty, ex, string.Empty);
            }
            return PrevTrdSnapShot;
        }
        /// <summary>
        /// Turns OK and Convert on or off together; it is called with false after a request is sent
        /// and with true when an error reply arrives.
        /// </summary>
        public void EnableControls(bool lEnableBoolean)
        {
            try
            {
                btnOK.Enabled = lEnableBoolean;
                btnConvert.Enabled = lEnableBoolean;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions_EnableControls", "frmConvertPrevPositions_EnableControls", ex, "");
            }

        }

        /// <summary>
        /// Sends the conversion for every selected row; MarktoDelivery must have been run first
        /// (via Convert) for the quantity boxes to be filled.
        /// </summary>
        private void btnOK_Click_1(object sender, EventArgs e)
        {
            try
            {
                SendMultipleProductConversion(fpSpread_Sheet1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "btnConvert_Click",
                    "btnConvert_Click", ex, string.Empty);
            }
        }

        /// <summary>
        /// Validates and sends each selected row in turn. The first loop counts the selected rows
        /// (column 1 of the row, which a full-row selection covers); the second loop checks each
        /// selected row and sends it straight away, so rows sent before a failing row are not
        /// undone when a later row stops the loop with an error message.
        /// </summary>
        private void SendMultipleProductConversion(FarPoint.Win.Spread.SheetView sheet)
        {
            string exchId, instruments, clientId;
            string procliType = string.Empty;
            string securityId = "";
            long MktLot;
            int selectedcount = 0;
            try
            {
                // With no active row, nothing is checked or sent.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Select a Record to Modify ";
                    return;
                }
                clsVariables.ModCan = 3;
                for (int row1 = 0; row1 < sheet.Rows.Count; row1++)
                {
                    if (sheet.IsSelected(row1, 1))
                    {
                        selectedcount++;
                    }
                }
                //------Checking Condition 
                for (int i = 0; i < sheet.NonEmptyRowCount; i++)
                {
                    // Rows are scanned only up to NonEmptyRowCount, while the count above covered
                    // every row.
                    if (sheet.IsSelected(i, 1))
                    {
                        instruments = sheet.Cells[i, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString().Trim();
                        exchId = sheet.Cells[i, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                        clientId = sheet.Cells[i, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                        // Only non-EQUITY rows go through the product, client and quantity checks;
                        // EQUITY rows go straight to sending.
                        if (sheet.Cells[i, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString() != "EQUITY")
                        {

                            // Only rows whose product is INTRADAY or MARGIN can be converted; any
                            // other product ends the whole loop.
                            if (sheet.Cells[i, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "INTRADAY" &&
                                sheet.Cells[i, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString() != "MARGIN")
                            {
                                lblErrMsg.Visible = true;
                                lblErrMsg.Text = "Only Intra-Day/Margin trade can be converted for Derivatives";
                                return;
                            }
                            // Client_Validation can also fill procliType by ref; a false result
                            // stops the loop.
                            if (!clsBALCommon.gobjclsValidation.Client_Validation(clientId, string.Empty, ref procliType))
                            {
                                lblErrMsg.Visible = true;
                                lblErrMsg.Text = "Delivery Not Allowed For This Client";
                                return;
                            }

                            // The typed quantity is checked only when exactly one row is selected;
                            // with several rows each row sends its own full buy or sell quantity.
                            if (selectedcount == 1)
                            {
                                if (txtQty.Text == "")
                                {
                                    lblErrMsg.Text = "Please enter Quantity to be converted";
                                    return;
                                }
                                if (Convert.ToDouble(txtQty.Text.Trim()) == 0)
                                {
                                    lblErrMsg.Text = "Please enter valid Quantity to be converted";
                                    txtQty.Focus();
                                    return;

                                }
                                // Quantity may equal NetQty but not exceed it, for example 100
                                // against 100 passes and 120 against 100 fails.
                                if (Convert.ToDouble(txtQty.Text.Trim()) > Convert.ToDouble(txtNetQty.Text.Trim()))
                                {
                                    lblErrMsg.Text = "Quantity to be converted cannot be greater than Net Quantity";
                                    txtQty.Focus();
                                    return;
                                }

                                securityId = "";
                                MktLot = 0;
                                // An empty id means the instrument, symbol and expiry matched no
                                // contract, so the row cannot be sent.
                                securityId = GetSecurityIdForConvCummPositions(i);
                                if (securityId == "")
                                {
                                    lblErrMsg.Text = "Invalid Security id";
                                    return;
                                }
                                // The segment for the instrument is looked up once for the lot
                                // call and again for the check below.
                                MktLot = clsBALCommon.gobjclsFunction.GetMktLot(securityId, exchId,
                                    clsBALCommon.gobjclsVariable.GetSegment[instruments.Trim()]);

                                // In segment D the quantity must be a whole number of lots: with
                                // MktLot 50, 150 % 50 = 0 passes and 120 % 50 = 20 is rejected,
                                // and the box is cleared.
                                if (clsBALCommon.gobjclsVariable.GetSegment[instruments.Trim()] == "D"
                                    && clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) % MktLot != 0)
                                {
                                    lblErrMsg.Text = "Order Qty: " + txtQty.Text + " is not regular lot(RL), RL is " + MktLot + ".";
                                    txtQty.Text = "";
                                    txtQty.Focus();
                                    return;

                                }
                            }
                        }

                        // The new object is replaced at once by the one the helper builds.
                        prevTrdSnapShotobj = new PreviousTradesSnapShot();
                        prevTrdSnapShotobj = setPrevTrdSnapshotValuesForConvCummPositions(sheet, i);
                        if (selectedcount == 1)
                        {
                            // For a single selected row, the typed quantity replaces the buy or
                            // sell quantity the helper chose.
                            prevTrdSnapShotobj.Quantity = txtQty.Text;
                        }
                        // The request's security id field is filled from Symbol, so Symbol is
                        // overwritten with the looked-up id; for EQUITY rows this is the first
                        // time that lookup runs.
                        prevTrdSnapShotobj.Symbol = GetSecurityIdForConvCummPositions(i);
                        SendReqForConvCummPositions(prevTrdSnapShotobj);
                    }

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT,
                "frmConvertPrevPositions-SendMultipleProductConversion", "SendMultipleProductConversion", ex, string.Empty);
            }
        }

        #region Receive Events


        /// <summary>
        /// Attaches the conversion-reply handler and the error handler to the socket; mobjSocket
        /// must be non-null, or the exception is only logged.
        /// </summary>
        public void SubscribeEvents()
        {
            try
            {

                // The conversion reply is delivered through the socket's intraday/margin response
                // event.
                mobjSocket.TC_INT_DRV_INTRADAY_MARGIN_RESP += mobjSocketLayer_TC_INT_CONVERT_DRV_PREV_POSITIONS_RESP;
                mobjSocket.TC_INT_ERROR_RSP_Received += mobjSocketLayer_TC_INT_ERROR_RSP_Received;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions-SubscribeEvents", "", ex, string.Empty);
            }
        }

        /// <summary>
        /// Removes the same two handlers added in SubscribeEvents; removing a handler that is not
        /// attached has no effect.
        /// </summary>
        public void UnsubscribeEvents()
        {

            try
            {
                mobjSocket.TC_INT_DRV_INTRADAY_MARGIN_RESP -= mobjSocketLayer_TC_INT_CONVERT_DRV_PREV_POSITIONS_RESP;
                mobjSocket.TC_INT_ERROR_RSP_Received -= mobjSocketLayer_TC_INT_ERROR_RSP_Received;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions-UnsubscribeEvents", "", ex, string.Empty);

            }

        }
        /// <summary>
        /// Decodes a conversion reply and reports the result as a system message. If the call comes
        /// from a socket thread it re-posts itself to the UI thread and returns at once.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CONVERT_DRV_PREV_POSITIONS_RESP(byte[] Convert)
        {
            // BeginInvoke queues the call without blocking the socket thread; the second pass runs
            // with InvokeRequired false.
            if (this.InvokeRequired)
            {
                BeginInvoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_CONVERT_DRV_PREV_POSITIONS_RESP), new object[] { Convert });
                return;
            }
            try
            {
                INT_EMARGIN_DELIVERY_CONVERT_RESP objOrderBookEQMarginConvertResp;
                // Maps the raw bytes onto the reply structure; Twiddle must run before any field
                // is read.
                objOrderBookEQMarginConvertResp = StructureFactory<INT_EMARGIN_DELIVERY_CONVERT_RESP>.GetStructure(Convert);
                objOrderBookEQMarginConvertResp.Twiddle();

                // A non-zero ErrorId shows the server's return string as the message; the branch
                // below runs only when ErrorId is 0.
                if (objOrderBookEQMarginConvertResp.IntRespHeader.ErrorId != 0)
                {
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(clsBALCommon.gobjclsFunction.getString(objOrderBookEQMarginConvertResp.sRetStr));
                }
                if (objOrderBookEQMarginConvertResp.IntRespHeader.ErrorId == 0)
                {
                    // Segment D is reported as DRV, any other segment as CDX.
                    if (objOrderBookEQMarginConvertResp.IntRespHeader.Segment.ToString() == "D")
                    {
                        if (clsBALCommon.gobjclsFunction.getString(objOrderBookEQMarginConvertResp.sRetStr).Substring(0, 1) == "M")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DRV POSITION MARKED FOR INTRA-DAY FROM MARGIN");
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(objOrderBookEQMarginConvertResp.sRetStr).Substring(0, 1) == "I")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DRV POSITION MARKED FOR MARGIN FROM INTRA-DAY");
                        }
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsFunction.getString(objOrderBookEQMarginConvertResp.sRetStr).Substring(0, 1) == "M")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("CDX POSITION MARKED FOR INTRA-DAY FROM MARGIN");
                        }
                        else if (clsBALCommon.gobjclsFunction.getString(objOrderBookEQMarginConvertResp.sRetStr).Substring(0, 1) == "I")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("CDX POSITION MARKED FOR MARGIN FROM INTRA-DAY");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions_mobjSocketLayer_TC_INT_CONVERT_DRV_PREV_POSITIONS_RESP", string.Empty, ex, string.Empty);
            }
        }

        /// <summary>
        /// Handles an error reply for any request: it sets the shared error flag and re-enables
        /// this form's buttons through the global form reference, after moving to the UI thread the
        /// same way as the conversion handler.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ERROR_RSP_Received), new object[] { data });
                return;
            }
            try
            {
                clsVariables.gbErrorReceived = true;
                // The reference is null once this form has closed, so the call is skipped then.
                if (clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions", "mobjSocketLayer_TC_INT_ERROR_RSP_Received", ex, "");

            }
        }

        #endregion


        /// <summary>
        /// Builds a conversion request from a snapshot, serializes it and sends it through the MDI
        /// parent, then disables OK and Convert until a reply re-enables them. Any exception, such
        /// as a null field or a quantity that is not a number, is logged and nothing is sent.
        /// </summary>
        public void SendReqForConvCummPositions(PreviousTradesSnapShot PreviousTradesSnapShot)
        {
            try
            {
                INT_EMARGIN_DELIVERY_CONVERT_REQ objOrderEMarginConvertRequest = new INT_EMARGIN_DELIVERY_CONVERT_REQ();
                byte[] bytestruct = null;

                // Text fields are space-padded to fixed widths: "NSE" becomes "NSE" plus three
                // spaces for the 6-character exchange field. PadRight never shortens longer text.
                objOrderEMarginConvertRequest.IntReqHeader.ExcgId = PreviousTradesSnapShot.Exch.PadRight(6).ToCharArray();
                objOrderEMarginConvertRequest.IntReqHeader.InternalTransCode = -5567;
                // Length is the marshalled size of the whole request structure, cast to short.
                objOrderEMarginConvertRequest.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objOrderEMarginConvertRequest);
                // The segment flag is D when the instrument's segment is D, and F for every other
                // segment.
                if (clsBALCommon.gobjclsVariable.GetSegment[PreviousTradesSnapShot.Instr.Trim()] == "D")
                {
                    objOrderEMarginConvertRequest.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else
                {
                    objOrderEMarginConvertRequest.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                }
                objOrderEMarginConvertRequest.IntReqHeader.SeqNo = 123;
                // Convert.ToInt32 throws if the login user id is not numeric, which means no
                // request is sent.
                objOrderEMarginConvertRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objOrderEMarginConvertRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Entity, client and security ids are each padded to 12 characters, for example
                // client "AB" followed by ten spaces.
                objOrderEMarginConvertRequest.EntityId = Convert.ToString(clsBALCommon.gobjclsLogin.EntityId).PadRight(12).ToCharArray();
                objOrderEMarginConvertRequest.ClientId = PreviousTradesSnapShot.ClientId.Trim().PadRight(12).ToCharArray();
                objOrderEMarginConvertRequest.SecurityId = PreviousTradesSnapShot.Symbol.Trim().PadRight(12).ToCharArray();
                objOrderEMarginConvertRequest.ProductID = PreviousTradesSnapShot.TrdProductId.Substring(0, 1).Trim().PadRight(1).ToCharArray();
                objOrderEMarginConvertRequest.AccType = 0;
                // Quantity must be an integer string; "150" is accepted, and "150.5" or an unset
                // quantity throws.
                objOrderEMarginConvertRequest.Qty = Convert.ToInt32(PreviousTradesSnapShot.Quantity);
                // The average trade price held in Price is converted to a double and written into
                // the SettlementDate field.
                objOrderEMarginConvertRequest.SettlementDate = clsBALCommon.gobjclsFunction.ConvertToDouble(PreviousTradesSnapShot.Price);
                objOrderEMarginConvertRequest.BuySellInd = PreviousTradesSnapShot.BuySellInd.PadRight(1).ToCharArray();

                // Twiddle runs just before RawSerialize, so the bytes sent are those of the
                // twiddled structure.
                objOrderEMarginConvertRequest.Twiddle();
                bytestruct = clsBALCommon.RawSerialize(objOrderEMarginConvertRequest);
                // OK is disabled before sending, so a second click cannot send the same row again
                // while the call is in progress.
                btnOK.Enabled = false;
                clsMain.gobjFrmMdi.SendDataToOrs(bytestruct);
                btnCancel.Enabled = true;
                // Goes through the global reference to this form; after sending, both OK and
                // Convert are disabled.
                clsMain.gobjFrmMdi.gobjfrmConvertPrevPositions.EnableControls(false);
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions", "SendReqForConvCummPositions", ex, "");
            }
        }

        /// <summary>
        /// Saves the grid layout before closing; closing then runs FormClosed, which unsubscribes
        /// from the socket.
        /// </summary>
        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            try
            {
                saveSpreadSettings();
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT,
                  "frmConvertPrevPositions-btnCancel_Click", string.Empty, ex, string.Empty);
            }
        }

        /// <summary>
        /// Prepares a conversion for the selected row. It allows only one selected row with a
        /// non-zero net quantity, fills NetQty from the row's buy or sell total, shows the quantity
        /// and target-product controls, and builds the target-product list from the current
        /// product, the instrument and the client's product privileges. With nothing selected it
        /// hides the controls and disables OK.
        /// </summary>
        public void MarktoDelivery(FarPoint.Win.Spread.SheetView sheet)
        {

            string productId = string.Empty;
            string instruments = string.Empty;
            string clientID = string.Empty;
            string ConversionProductCode = string.Empty;
            string clientCodeID = string.Empty;
            string multiprod_convpreviousTrade = string.Empty;
            string netqty = string.Empty;

            try
            {
                // With no active row the method stops before changing any control.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Select a Record to Modify ";
                    return;
                }
                clsVariables.ModCan = 3;
                int selectedCount = 0;
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    // A selected row counts only if its exchange cell is non-empty; an empty
                    // exchange Value throws on ToString, which is logged.
                    if (sheet.IsSelected(i, 1) && sheet.Cells[i, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString() != String.Empty)
                    {
                        // Reset for every row, so ConversionProductCode always holds the current
                        // row's product when it is compared below.
                        ConversionProductCode = string.Empty;
                        productId = sheet.Cells[i, sheet.Columns[colTrdORD_PROD_ID].Index].Value.ToString();
                        instruments = sheet.Cells[i, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                        clientID = sheet.Cells[i, sheet.Columns[colTrdORD_CLIENT_ID].Index].Value.ToString();
                        netqty = sheet.Cells[i, sheet.Columns[dbNetQty].Index].Value.ToString();
                        selectedCount++;

                        // A second selected row stops the method with a message box and leaves the
                        // controls as they were.
                        if (selectedCount > 1)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please select only single row for conversion.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (ConversionProductCode == string.Empty)
                        {
                            ConversionProductCode = productId;
                        }
                        else if (ConversionProductCode != productId)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Multiple Product Conversion is allowed for same Product only", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        if (clientCodeID == string.Empty)
                        {
                            clientCodeID = clientID;
                        }
                        else if (clientCodeID != clientID)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Multiple Product Conversion is allowed for same Client only", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        // A zero net quantity cannot be converted; the conversion controls stay
                        // hidden.
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(netqty) == 0)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Net Quantity is 0. Cannot be converted...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        multiprod_convpreviousTrade = string.Empty;
                        // The net quantity's sign picks which cumulative column goes into NetQty:
                        // 30 gives the buy total and −30 gives the sell total.
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(netqty) > 0)
                        {
                            multiprod_convpreviousTrade = sheet.Cells[i, sheet.Columns[dbPOS_CUM_BUY_QTY].Index].Value.ToString();
                        }
                        else if (clsBALCommon.gobjclsFunction.ConvertToInt(netqty) < 0)
                        {
                            multiprod_convpreviousTrade = sheet.Cells[i, sheet.Columns[dbPOS_CUM_SELL_QTY].Index].Value.ToString();
                        }
                    }
                }

                // The else branch at the end handles a selection with no counted rows.
                if (selectedCount > 0)
                {
                    // Because a second row returns early, this branch always sees exactly one row
                    // and the else branch is not reached.
                    if (selectedCount == 1)
                    {
                        lblQty.Visible = true;
                        txtQty.Visible = true;
                        txtQty.Text = "";
                        lblNetQty.Visible = true;
                        txtNetQty.Visible = true;
                        txtNetQty.Text = multiprod_convpreviousTrade;
                    }
                    else
                    {
                        lblQty.Visible = false;
                        txtQty.Visible = false;
                        txtQty.Text = "";
                        lblNetQty.Visible = false;
                        txtNetQty.Visible = false;
                        txtNetQty.Text = "";
                    }

                    lblToProduct.Visible = true;
                    cboToProduct.Visible = true;
                    btnOK.Enabled = true;
                    // Column 3 is the instrument; currency options and futures are entered in
                    // lots, so the label reads Lots, and Qty in every other case.
                    if (
                        fpSpread_Sheet1.Cells[fpSpread_Sheet1.ActiveRowIndex, 3].Text.Trim() == "OPTCUR" ||
                        fpSpread_Sheet1.Cells[fpSpread_Sheet1.ActiveRowIndex, 3].Text.Trim() == "FUTCUR")
                    {
                        lblQty.Text = "Lots";
                    }
                    else
                    {
                        lblQty.Text = "Qty";

                    }

                    // Only the last row's product and instrument decide the list; the client id
                    // passed to InitializeProductPriv is also the last row's.
                    if (ConversionProductCode != string.Empty)
                    {
                        cboToProduct.Items.Clear();
                        ProductPrivilage p = clsBALCommon.gobjclsFunction.InitializeProductPriv(clientID.ToString());

                        // MARGIN EQUITY gets no target product; the else-if chain below handles
                        // every other combination.
                        if (!(ConversionProductCode == "MARGIN" && instruments == "EQUITY"))
                        {

                            // Non-equity MARGIN can only move to INTRADAY, and only if the client
                            // has the intraday privilege.
                            if (ConversionProductCode == "MARGIN" && instruments != "EQUITY")
                            {
                                if (p.intdayPriv)
                                {
                                    cboToProduct.Items.Add("INTRADAY");
                                }

                            }
                            else if (ConversionProductCode == "E-MARGIN" && instruments == "EQUITY")
                            {
                            }
                            else if (ConversionProductCode == "INTRADAY")
                            {
                                // INTRADAY non-equity can only move to MARGIN with the margin
                                // privilege; INTRADAY EQUITY gets an empty list.
                                if (instruments != "EQUITY")
                                {
                                    if (p.marginPriv)
                                    {
                                        cboToProduct.Items.Add("MARGIN");
                                    }
                                }
                            }
                            else if (ConversionProductCode == "CASH" && instruments == "EQUITY" && !clsVariables.gbOrgAxis)
                            {
                            }
                            else
                            {
                                // Every other product lists all ClientTypeName entries from index
                                // 1 onward except the current product; entry 0 is never offered.
                                InitialiseSubCliTypeArray();
                                if (ConversionProductCode != string.Empty)
                                {
                                    cboToProduct.Items.Clear();
                                    for (int count = 1; count < clsBALCommon.gobjclsVariable.ClientTypeName.Count; count++)
                                    {
                                        if (clsBALCommon.gobjclsVariable.ClientTypeName[count] != ConversionProductCode)
                                        {
                                            cboToProduct.Items.Add(clsBALCommon.gobjclsVariable.ClientTypeName[count]);
                                        }
                                    }
                                }
                            }
                        }
                        // Preselects the first target so the combo is never blank when it has
                        // entries.
                        if (cboToProduct.Items.Count > 0)
                        {
                            cboToProduct.SelectedIndex = 0;
                        }

                    }
                    else
                    {
                        // Reached only when ConversionProductCode is empty, so the inner check
                        // fails and the list is left as it was.
                        InitialiseSubCliTypeArray();
                        if (ConversionProductCode != string.Empty)
                        {
                            cboToProduct.Items.Clear();
                            for (int count = 1; count < clsBALCommon.gobjclsVariable.ClientTypeName.Count; count++)
                            {
                                if (clsBALCommon.gobjclsVariable.ClientTypeName[count] != ConversionProductCode)
                                {
                                    cboToProduct.Items.Add(clsBALCommon.gobjclsVariable.ClientTypeName[count]);
                                }
                            }
                        }
                    }

                }
                else
                {
                    // No counted row: hide and clear every conversion control and empty the target
                    // list.
                    lblToProduct.Visible = false;
                    cboToProduct.Visible = false;
                    lblQty.Visible = false;
                    txtQty.Visible = false;
                    txtQty.Text = "";
                    lblNetQty.Visible = false;
                    txtNetQty.Visible = false;
                    txtNetQty.Text = "";
                    btnOK.Enabled = false;
                    cboToProduct.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions",
                    "MarktoDelivery", ex, String.Empty);
            }

        }
        /// <summary>
        /// Rebuilds the grid from the cumulative-position replies, one row per reply using only the
        /// first record in SubOPRespRecs. It then sets CDX number formats, puts the client id in
        /// the title and selects row 0. An empty or null list just leaves the grid cleared.
        /// </summary>
        public void PopulateToSpread(List<INT_DRV_CUMM_POSITION_RESP> lstDrvCommPosition)
        {
            string clientCode = string.Empty;
            try
            {
                // Clearing first means rows from an earlier call never remain under the new data.
                fpSpread_Sheet1.Rows.Clear();

                if (lstDrvCommPosition != null && lstDrvCommPosition.Count > 0)
                {
                    // Hides column 8 (settlement type) and column 1 (client id); column 1 is still
                    // read for selection and client checks.
                    fpSpread_Sheet1.Columns[fpSpread_Sheet1.Columns[8].Index].Visible = false;
                    fpSpread_Sheet1.Columns[fpSpread_Sheet1.Columns[1].Index].Visible = false;
                    for (int i = 0; i < lstDrvCommPosition.Count; i++)
                    {
                        // Grows the sheet to the reply count on the first pass; the check repeats
                        // on every pass but only changes the row count once.
                        if (lstDrvCommPosition.Count > fpSpread_Sheet1.RowCount)
                        {
                            fpSpread_Sheet1.RowCount = lstDrvCommPosition.Count;
                        }
                        fpSpread_Sheet1.Cells[i, 0].Value = clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].Exchange);
                        fpSpread_Sheet1.Cells[i, 1].Value = clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].ClientId);
                        clientCode = clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].ClientId);
                        fpSpread_Sheet1.Cells[i, 4].Value = clsBALCommon.gobjclsFunction.GetSecuritySymbol(clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].SecurityId));
                        fpSpread_Sheet1.Cells[i, 3].Value = clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].Instrument);
                        // If the expiry text cannot be parsed, expDate keeps default(DateTime) and
                        // that value is shown.
                        DateTime.TryParse(clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].ExpDate).ToString(), out var expDate);
                        // Expiry is stored as day, short month name and year in upper case;
                        // GetSecurityIdForConvCummPositions parses this text back.
                        fpSpread_Sheet1.Cells[i, 6].Value = expDate.ToString("dd MMM yyyy").ToUpper();
                        // Futures have no strike or option type, so those cells are left blank;
                        // other instruments show the strike as text and the option type.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].Instrument)])
                        {
                            fpSpread_Sheet1.Cells[i, 7].Value = String.Empty;
                            fpSpread_Sheet1.Cells[i, 5].Value = String.Empty;
                        }
                        else
                        {
                            fpSpread_Sheet1.Cells[i, 7].Text = lstDrvCommPosition[i].SubOPRespRecs[0].StrikePrice.ToString();
                            fpSpread_Sheet1.Cells[i, 5].Value = clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].OptionType);
                        }
                        // Indices 9–14 match the dbPOS_* and dbNetQty/dbAvgTradePrice constants,
                        // which the other methods read back by key.
                        fpSpread_Sheet1.Cells[i, 9].Value = lstDrvCommPosition[i].SubOPRespRecs[0].CummBuyQuantity;
                        fpSpread_Sheet1.Cells[i, 10].Value = lstDrvCommPosition[i].SubOPRespRecs[0].CummSellQuantity;
                        fpSpread_Sheet1.Cells[i, 13].Value = lstDrvCommPosition[i].SubOPRespRecs[0].NetQuantity;
                        fpSpread_Sheet1.Cells[i, 11].Value = lstDrvCommPosition[i].SubOPRespRecs[0].CummBuyAmt;
                        fpSpread_Sheet1.Cells[i, 12].Value = lstDrvCommPosition[i].SubOPRespRecs[0].CummSellAmt;
                        fpSpread_Sheet1.Cells[i, 14].Value = lstDrvCommPosition[i].SubOPRespRecs[0].AvgTradePrice;
                        string ProductID = clsBALCommon.gobjclsFunction.getString(lstDrvCommPosition[i].SubOPRespRecs[0].ProductID);
                        // Maps the wire product code back to its display name; an unknown code
                        // leaves the cell null.
                        clsConstantsEnums.ProductValuesRev.TryGetValue(ProductID, out var ConvertProductCode);
                        fpSpread_Sheet1.Cells[i, 2].Value = ConvertProductCode;
                    }

                    // Rows whose instrument's segment is F get the shared CDX number cell type on
                    // the buy amount, sell amount and average price columns.
                    for (int i = 0; i < fpSpread_Sheet1.NonEmptyRowCount; i++)
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[fpSpread_Sheet1.Cells[i, fpSpread_Sheet1.Columns[colTrdORD_INSTR].Index].Text.Trim()] == "F")
                        {
                            fpSpread_Sheet1.Cells[i, fpSpread_Sheet1.Columns[POS_CUM_BUY_AMT].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpSpread_Sheet1.Cells[i, fpSpread_Sheet1.Columns[POS_CUM_SELL_AMT].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                            fpSpread_Sheet1.Cells[i, fpSpread_Sheet1.Columns[AvgTradePrice].Index].CellType = clsBALCommon.doubleCellTypeForCdx;
                        }
                    }
                    // The title uses the client id of the last reply, upper-cased and trimmed.
                    this.Text = "Convert Previous Positions for Client Id: " + clientCode.ToUpper().Trim();
                    this.fpSpread.Focus();
                    // Selects the whole first row so that IsSelected(0, 1) is true before the user
                    // picks another row.
                    fpSpread_Sheet1.AddSelection(0, 0, 1, fpSpread_Sheet1.Columns.Count);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions_PopulateToSpread", String.Empty, ex, string.Empty);
            }
        }
        
        /// <summary>
        /// Runs MarktoDelivery and then makes OK the Enter-key button in place of Convert, which
        /// the designer set.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            try
            {
                MarktoDelivery(fpSpread_Sheet1);
                AcceptButton = btnOK;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions_btnConvert_Click", string.Empty, ex, string.Empty);
            }
        }

        /// <summary>
        /// Any selection change hides the conversion controls and disables OK, so Convert must be
        /// pressed again for the new selection before OK can send.
        /// </summary>
        private void fpSpread_SelectionChanged(object sender, FarPoint.Win.Spread.SelectionChangedEventArgs e)
        {
            try
            {
                lblToProduct.Visible = false;
                cboToProduct.Visible = false;
                lblQty.Visible = false;
                txtQty.Visible = false;
                txtQty.Text = "";
                lblNetQty.Visible = false;
                txtNetQty.Visible = false;
                txtNetQty.Text = "";
                btnOK.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions_fpSpread_SelectionChanged", string.Empty, ex, string.Empty);
            }
        }

        /// <summary>
        /// Hovering over the form clears the last validation message.
        /// </summary>
        private void frmConvertPrevPositions_MouseHover(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmConvertPrevPositions_frmConvertPrevPositions_MouseHover", String.Empty, ex, string.Empty);
            }
        }

        private void cboToProduct_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        #region Properties

        /// <summary>
        /// Plain accessors over the ms* fields with no checks; each returns an empty string until
        /// set.
        /// </summary>
        public string MsExchange
        {
            get { return msExchange; }
            set { msExchange = value; }
        }
        public string MsSymbol
        {
            get { return msSymbol; }
            set { msSymbol = value; }
        }
        public string MsExpDate
        {
            get { return msExpDate; }
            set { msExpDate = value; }
        }
        public string MsInst
        {
            get { return msInst; }
            set { msInst = value; }
        }
        public string MsStrikePr
        {
            get { return msStrikePr; }
            set { msStrikePr = value; }
        }
        public string MsOpt
        {
            get { return msOpt; }
            set { msOpt = value; }
        }
        public string MsProd
        {
            get { return msProd; }
            set { msProd = value; }
        }
        public string MsClientId
        {
            get { return msClientId; }
            set { msClientId = value; }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container's components when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: grid on top, with Convert, the target-product combo, NetQty
        /// (disabled, so display only) and Qty below it, and OK and Cancel under those. The
        /// designer makes Convert the accept button and Cancel the cancel button, and wires the
        /// grid's SelectionChanged and the form's Load, Activated, FormClosed and MouseHover events
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.FlatScrollBarRenderer flatScrollBarRenderer1 = new FarPoint.Win.Spread.FlatScrollBarRenderer();
            this.fpSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpread = new FarPoint.Win.Spread.FpSpread();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblToProduct = new System.Windows.Forms.Label();
            this.cboToProduct = new System.Windows.Forms.ComboBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtNetQty = new System.Windows.Forms.TextBox();
            this.lblNetQty = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSpread_Sheet1
            // 
            this.fpSpread_Sheet1.Reset();
            this.fpSpread_Sheet1.SheetName = "Sheet1";
            this.fpSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpSpread_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSpread_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSpread_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpSpread_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSpread_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpSpread_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ColumnHeader.Rows.Get(0).Height = 22F;
            this.fpSpread_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpSpread_Sheet1.DefaultStyle.Locked = false;
            this.fpSpread_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpread_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpSpread_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSpread_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpSpread_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSpread_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpread_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSpread_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpSpread_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSpread_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSpread_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpSpread_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSpread
            // 
            this.fpSpread.AccessibleDescription = "fpSpread, Sheet1, Row 0, Column 0, ";
            this.fpSpread.BackColor = System.Drawing.Color.AliceBlue;
            this.fpSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSpread.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread.Location = new System.Drawing.Point(0, 0);
            this.fpSpread.Name = "fpSpread";
            this.fpSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread_Sheet1});
            this.fpSpread.Size = new System.Drawing.Size(847, 137);
            this.fpSpread.TabIndex = 1;
            this.fpSpread.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardPageButton,BackwardLineButton,ThumbTrack,ForwardLineButton,ForwardPageButton");
            this.fpSpread.VerticalScrollBar.Name = "";
            flatScrollBarRenderer1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            flatScrollBarRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            flatScrollBarRenderer1.BorderActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            flatScrollBarRenderer1.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.fpSpread.VerticalScrollBar.Renderer = flatScrollBarRenderer1;
            this.fpSpread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpread_SelectionChanged);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(5, 170);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 52;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(769, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 22);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(700, 165);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 22);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // lblToProduct
            // 
            this.lblToProduct.AutoSize = true;
            this.lblToProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToProduct.Location = new System.Drawing.Point(363, 144);
            this.lblToProduct.Name = "lblToProduct";
            this.lblToProduct.Size = new System.Drawing.Size(142, 13);
            this.lblToProduct.TabIndex = 56;
            this.lblToProduct.Text = "Convert the Product to:";
            // 
            // cboToProduct
            // 
            this.cboToProduct.FormattingEnabled = true;
            this.cboToProduct.Location = new System.Drawing.Point(509, 140);
            this.cboToProduct.Name = "cboToProduct";
            this.cboToProduct.Size = new System.Drawing.Size(105, 21);
            this.cboToProduct.TabIndex = 3;
            this.cboToProduct.SelectedIndexChanged += new System.EventHandler(this.cboToProduct_SelectedIndexChanged_1);
            // 
            // btnConvert
            // 
            this.btnConvert.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvert.Location = new System.Drawing.Point(287, 139);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(72, 22);
            this.btnConvert.TabIndex = 2;
            this.btnConvert.Text = "Co&nvert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(769, 140);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(66, 21);
            this.txtQty.TabIndex = 5;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(738, 144);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(27, 13);
            this.lblQty.TabIndex = 58;
            this.lblQty.Text = "Qty";
            // 
            // txtNetQty
            // 
            this.txtNetQty.Enabled = false;
            this.txtNetQty.Location = new System.Drawing.Point(668, 140);
            this.txtNetQty.Name = "txtNetQty";
            this.txtNetQty.Size = new System.Drawing.Size(66, 21);
            this.txtNetQty.TabIndex = 4;
            // 
            // lblNetQty
            // 
            this.lblNetQty.AutoSize = true;
            this.lblNetQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetQty.Location = new System.Drawing.Point(618, 144);
            this.lblNetQty.Name = "lblNetQty";
            this.lblNetQty.Size = new System.Drawing.Size(46, 13);
            this.lblNetQty.TabIndex = 181;
            this.lblNetQty.Text = "NetQty";
            // 
            // frmConvertPrevPositions
            // 
            this.AcceptButton = this.btnConvert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(847, 188);
            this.ControlBox = false;
            this.Controls.Add(this.txtNetQty);
            this.Controls.Add(this.lblNetQty);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblToProduct);
            this.Controls.Add(this.cboToProduct);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.fpSpread);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertPrevPositions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Convert Previous Positions";
            this.Activated += new System.EventHandler(this.frmConvertPrevPositions_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmConvertPrevPositions_FormClosed);
            this.Load += new System.EventHandler(this.frmConvertPrevPositions_Load);
            this.MouseHover += new System.EventHandler(this.frmConvertPrevPositions_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

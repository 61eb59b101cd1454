/*
 * Shows a client's stock details for one security and lets the user jump from a result row into
 * buy or sell order entry. On load the form fills the exchange combo from the exchange master
 * table filtered by the global exchange flags, sets default segment and instrument, and may
 * prefill exchange and security from the market watch. Refresh validates the client and security,
 * builds a fixed-width request struct and sends it through the MDI form. The answer arrives later
 * on the socket layer event, is moved onto the UI thread, parsed and written row by row into the
 * spread. The response handler is hooked in Load and removed in both CloseForm and FormClosed, and
 * the security and client pickers are MDI-owned forms that call back into this one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TCP_OWS_STOCKDETAILS_RES = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TCP_OWS_STOCKDETAILS_RES;
using INT_MARGIN_POSITION_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MARGIN_POSITION_REQ;
 

namespace EvtaNo.BNCSUI
{
    public partial class frmStockDetails : Form
    {

        #region Private Variables

        /// <summary>
        /// Source of the stock detail response event; assigned only by the one-argument
        /// constructor, and SubscribeEvents and UnSubscribeEvents use it without a null check, so a
        /// form that must receive responses has to be built with a socket layer.
        /// </summary>
        private clsSocketLayer mobjSocketLayer = null;

        /// <summary>
        /// Scratch state used only by the Load handler: the exchange master query, its result table
        /// and the exchange id of the row being examined.
        /// </summary>
        string lsQuery = string.Empty;
        DataTable dtTble = new DataTable();
        private string exchId = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Designer-friendly constructor; it leaves the socket layer null.
        /// </summary>
        public frmStockDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the socket layer before InitializeComponent; the response event is not hooked
        /// here but in the Load handler through SubscribeEvents.
        /// </summary>
        public frmStockDetails(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            InitializeComponent();
        }

        #endregion

        #region Create Params

        /// <summary>
        /// Adds one extended window style bit to the parameters used when the window handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged code permission first; under code access security a caller
                // without it gets a SecurityException instead of the changed parameters.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The bit is ORed in, so every extended style the base form already requested is
                // kept.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        #endregion

        #region Form Load

        /// <summary>
        /// Builds the initial state in a fixed order: window settings and event hooks, spread
        /// layout, exchange list, client id box, segment and instrument defaults, then any security
        /// carried over from the market watch. Any exception is logged and ends the handler,
        /// leaving the form only partly set up.
        /// </summary>
        private void frmStockDetails_Load(object sender, EventArgs e)
        {
            try
            {
                Form objForm = this;
                // GetFormSettings takes the form by ref as a Form, hence the local copy.
                clsUICommon.GetFormSettings(ref objForm, clsConstantsEnums.EnumFormWindowType.ModalWithParent);
                // Hooks the socket response before any request can be sent from Refresh.
                SubscribeEvents();

                // Column defaults are applied before the saved column settings, so whatever
                // LoadFarPointColumnSettting restores replaces them.
                InitialiseSpread();
                SettingsManager.LoadFarPointColumnSettting(this.fpStockDetails_Sheet1, "STOCKDETAILS");
                // Multi-select mode lasts only until the first successful response;
                // Populate_Spread switches the sheet to single-row selection.
                fpStockDetails_Sheet1.OperationMode = OperationMode.MultiSelect;
                fpStockDetails.AllowColumnMove = false;

                // Expiry, strike and option type fields start hidden; cboSegment_click hides them
                // again for equity and only cboInstrument_click can show them.
                CboOptType.Visible = false;
                txtStrkPrice.Visible = false;
                dtExpry.Visible = false;
                lblExprDate.Visible = false;
                lblOptType.Visible = false;
                lblStrkPrice.Visible = false;

                // The title names the global client id when one is set; txtClientId_Leave later
                // rewrites it from the text box.
                if (clsVariables.gstrClientId != null)
                {
                    Text = "Stock Details for Client : " + clsVariables.gstrClientId;
                }

                else
                {
                    Text = "Stock Details";
                }

                cboSegment.Items.Clear();
                cboExchange.Items.Clear();
                // Distinct exchange ids from the exchange master; the list is then filtered by the
                // login's exchange flags.
                lsQuery = "Select distinct exm_exch_id from exch_master";
                dtTble = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);

                // A null table skips the filtering and the rest of Load still runs; an empty table
                // ends Load with a message.
                if (dtTble != null)
                {
                    if (dtTble.Rows.Count != 0)
                    {
                        for (int i = 0; i < dtTble.Rows.Count; i++)
                        {
                             exchId = dtTble.Rows[i]["exm_exch_id"].ToString();
                             // The ALL row is never offered, and only NSE or BSE rows can be
                             // added; any other exchange id is dropped. For example rows ALL, NSE
                             // and BSE with only gblnBSEDrv set give a single BSE item.
                             if (exchId != "ALL")
                             {
                                 // Each id is trimmed for the comparison, but the untrimmed value
                                 // is what gets added to the combo.
                                 if (exchId.Trim() == "NSE")
                                 {
                                     if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                                     {
                                         cboExchange.Items.Add(exchId);
                                     }
                                 }
                                 else if (exchId.Trim() == "BSE")
                                 {
                                     if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv)
                                     {
                                         cboExchange.Items.Add(exchId);
                                     }
                                 }
                             }
                        }
                    }
                    else
                    {
                        // Returning here skips the client id setup, the segment and instrument
                        // defaults and the market watch prefill.
                        lblErrMsg.Text = "No Exchange is Available";
                        return;
                    }
                }

                // Preselects the user's exchange by text; if it is not one of the added items the
                // combo just shows that text.
                cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;

                // For the operator user type the client is fixed to the global client id and the
                // box is locked; every other user type types or picks a client.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    txtClientId.Enabled = false;
                    if (clsVariables.gstrClientId != null)
                    {
                        txtClientId.Text = clsVariables.gstrClientId.Trim();
                    }
                    
                }
                else
                {
                    txtClientId.Enabled = true;
                    txtClientId.Focus();
                }

                
                // The action button reads Show until a successful response renames it back to
                // Refresh.
                btnRefresh.Text = "Show";

                // The segment list must be filled before cboSegment_click, which reads
                // cboSegment.Text to decide the instrument list.
                cboExchange_click();
                // cboSegment_click clears the security id, so it has to run before the market
                // watch values are copied in below.
                cboSegment_click();


                string strExchName = string.Empty;
                string strToken = string.Empty;

                // Both values come back empty when there is nothing to carry over; only a pair of
                // non-empty values is used.
                clsMain.gobjFrmMdi.GetmarketWatchDetailsForStock(out strExchName, out strToken);

                if (strExchName != string.Empty && strToken != string.Empty)
                {
                    // The exchange is set first because a selection change on cboExchange clears
                    // the security id through cboExchange_SelectedIndexChanged.
                    cboExchange.Text = strExchName;
                    txtSecurityId.Text = strToken;
                }

                // Messages shown from here on are red rather than the designer colour.
                lblErrMsg.ForeColor = Color.Red;
            }
            catch (Exception objException)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, ("frmStockDetails_Load"), string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }

        #endregion

        #region Recieved Event

        /// <summary>
        /// Socket layer callback for a stock detail response; it can arrive on a thread other than
        /// the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_STOCK_DETAIL_RESP_Received(byte[] StckDetl)
        {
            // Off the UI thread the same method is queued onto it with BeginInvoke and this call
            // returns at once, so all control access below happens on the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new PopulateStockDetailsResponse(this.mobjSocketLayer_TC_INT_STOCK_DETAIL_RESP_Received), new object[] {
                            StckDetl});
                return;
            }

            TCP_OWS_STOCKDETAILS_RES stckDetailResp = new TCP_OWS_STOCKDETAILS_RES();

            try
            {
                // The raw bytes are turned into the response struct and Twiddle is applied before
                // any field is read.
                stckDetailResp = StructureFactory<TCP_OWS_STOCKDETAILS_RES>.GetStructure(StckDetl);
                stckDetailResp.Twiddle();

                // ErrorId 1 and 2 give the same database message, 5 means no data, 0 is success
                // and any other value is shown as a number; every path except a filled success
                // re-enables Buy, Sell and Refresh.
                if (stckDetailResp.IntRespHeader.ErrorId == 1)
                {
                    lblErrMsg.Text = "Some Problem with Oracle Database. Contact Administrator.";
                    btnBuy.Enabled = true;
                    btnSell.Enabled = true;
                    btnRefresh.Enabled = true;
                }
                else if (stckDetailResp.IntRespHeader.ErrorId == 2)
                {
                    lblErrMsg.Text = "Some Problem with Oracle Database. Contact Administrator.";
                    btnBuy.Enabled = true;
                    btnSell.Enabled = true;
                    btnRefresh.Enabled = true;
                }
                else if (stckDetailResp.IntRespHeader.ErrorId == 5)
                {
                    lblErrMsg.Text = "No Data Found.";
                    btnBuy.Enabled = true;
                    btnSell.Enabled = true;
                    btnRefresh.Enabled = true;
                }
                else if (stckDetailResp.IntRespHeader.ErrorId == 0)
                {
                    // Success restores the Refresh caption even if the packet count then turns out
                    // to be zero.
                    btnRefresh.Text = "&Refresh";
                    
                    // No_of_Packets is the number of rows to draw; a zero or negative count is
                    // reported as wrong data and the spread is left as it was.
                    if (stckDetailResp.No_of_Packets > 0)
                    {
                        Populate_Spread(stckDetailResp);
                    }
                    else
                    {
                        lblErrMsg.Text = "Wrong Data found.";
                        btnBuy.Enabled = true;
                        btnSell.Enabled = true;
                        btnRefresh.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // Unknown codes are shown as the raw number, for example a code of 7 gives
                    // "Error Id is :7".
                    lblErrMsg.Text = "Error Id is :" + stckDetailResp.IntRespHeader.ErrorId.ToString();
                    btnBuy.Enabled = true;
                    btnSell.Enabled = true;
                    btnRefresh.Enabled = true;
                }
                
            }
            catch (Exception objException)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, ("frmStockDetails_Resp"), string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }

        #endregion

        #region Populate Spread

        /// <summary>
        /// Rebuilds the spread from a successful response: one row per packet, cells read from
        /// Data_StockDetails by the same index, then widths and locking. If a packet's security id
        /// differs from txtSecurityId it stops with a message, leaving the rows already written in
        /// place.
        /// </summary>
        private void Populate_Spread(TCP_OWS_STOCKDETAILS_RES stckDetailResp)
        {
            // Decimal places passed to Moneyformat for every numeric column.
            int decplace = 2;
            try
            {
                // Clearing and reinitialising leaves one blank row; RowCount is then set to the
                // packet count, so 3 packets give rows 0 to 2.
                fpStockDetails_Sheet1.Rows.Clear();
                InitialiseSpread();
                fpStockDetails_Sheet1.RowCount = stckDetailResp.No_of_Packets;
                // From here the sheet selects whole single rows, which is what Buy and Sell read
                // through ActiveRowIndex.
                fpStockDetails_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpStockDetails_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpStockDetails_Sheet1.OperationMode = OperationMode.RowMode;    

                // NonEmptyColumnCount can be below the full column count at this point; the second
                // loop after filling locks every column.
                for (int colCount = 0; colCount < fpStockDetails_Sheet1.NonEmptyColumnCount; colCount++)
                {
                    fpStockDetails_Sheet1.Columns[colCount].Locked = true;
                }


                for (int spModel = 0; spModel < stckDetailResp.No_of_Packets; spModel++)
                {
                    // Each packet must carry the requested security id, compared after getString
                    // against the trimmed text box value.
                    if (clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].SecurityId) != txtSecurityId.Text.Trim())
                    {
                        lblErrMsg.Text = "Invalid security id received. Contact Administrator.";
                        btnBuy.Enabled = true;
                        btnSell.Enabled = true;
                        btnRefresh.Enabled = true;
                        return;
                    }

                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_EXCHANGE].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].ExcgId);
                    // The instrument cell comes from the combo, not from the response.
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_INSTRUMENT].Text = cboInstrument.Text.ToString().Trim();

                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_SECURITYID].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].SecurityId);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_SECURITYNAME].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].SecurityName);
                    // Numeric fields go through Moneyformat with two decimals; flag and text
                    // fields go through getString, some of them upper-cased.
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_MARGIN].Text = clsBALCommon.gobjclsFunction.Moneyformat(stckDetailResp.Data_StockDetails[spModel].Margin.ToString(), decplace);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_INTERSETTLEMENT].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].InterSettlement);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_SHORTSELL].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].ShortSell).ToUpper();
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_NRI].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].NRI).ToUpper();
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_MLB].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].MLB).ToUpper();
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_INTRADAY].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].Intraday).ToUpper();
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_INTRADAYPER].Text = clsBALCommon.gobjclsFunction.Moneyformat(stckDetailResp.Data_StockDetails[spModel].IntradayPer.ToString(), decplace);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_MARGINALLOWED].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].MarginAllowed);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_COLLATERALFLAG].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].CollateralFlag);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_COLLATERALPCT].Text = clsBALCommon.gobjclsFunction.Moneyformat(stckDetailResp.Data_StockDetails[spModel].CollateralPct.ToString(), decplace);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_STATUS].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].status).ToUpper();
                    // The MARGINPLUS column holds the cover order flag and MARGINPLUSPER the cover
                    // order margin percentage, while T2 and T2PER hold the EMargin fields.
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_MARGINPLUS].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].CoverOrderFlag);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_SPOT].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].SpotPrivilege);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_MARGINPLUSPER].Text = clsBALCommon.gobjclsFunction.Moneyformat(stckDetailResp.Data_StockDetails[spModel].CoverOrderMarginPer.ToString(), decplace);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_T2].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].EMarginAllowed);
                    fpStockDetails_Sheet1.Cells[spModel, COL_SPR_T2PER].Text = clsBALCommon.gobjclsFunction.Moneyformat(stckDetailResp.Data_StockDetails[spModel].EMarginPer.ToString(), decplace);

                    // The SOR column is filled only for two organisation values, matching the
                    // header visibility set in InitialiseSpread.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        fpStockDetails_Sheet1.Cells[spModel, COL_SPR_SOR_ALLOWED].Text = clsBALCommon.gobjclsFunction.getString(stckDetailResp.Data_StockDetails[spModel].SORAllowed);
                    }
                    
                }
 
                // Widths are applied again after filling; SECURITYNAME is set twice and ends at
                // 103.
                fpStockDetails_Sheet1.Columns[COL_SPR_SECURITYID].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_SECURITYNAME].Width = 100;
                fpStockDetails_Sheet1.Columns[COL_SPR_MARGIN].Width = 60;
                fpStockDetails_Sheet1.Columns[COL_SPR_MARGINALLOWED].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_SECURITYNAME].Width = 103;
                fpStockDetails_Sheet1.Columns[COL_SPR_SPOT].Width = 60;
                fpStockDetails_Sheet1.Columns[COL_SPR_INTRADAY].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_INTRADAYPER].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_MARGINPLUS].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_NRI].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_COLLATERALPCT].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_INTERSETTLEMENT].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_T2].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_T2PER].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_SHORTSELL].Width = 80;
                fpStockDetails_Sheet1.Columns[COL_SPR_STATUS].Width = 50;

                // Locks every column, so all cells are read-only however many columns were empty
                // during the first pass.
                for (int colCount = 0; colCount < fpStockDetails_Sheet1.Columns.Count; colCount++)
                {
                    fpStockDetails_Sheet1.Columns[colCount].Locked = true;
                }

                // Leaves one blank row after the data: 3 filled rows give a RowCount of 4.
                fpStockDetails_Sheet1.RowCount = fpStockDetails_Sheet1.NonEmptyRowCount + 1;
            }
            catch (Exception objException)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, ("frmStockDetails_PopulateSpread"), string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        
        #endregion

        #region Button Events

        /// <summary>
        /// Validates the inputs and sends a stock detail request; the result does not come back
        /// here but through mobjSocketLayer_TC_INT_STOCK_DETAIL_RESP_Received. Each failed check
        /// shows a message or moves focus and returns without sending.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            bool blnBalck;
            string strError = string.Empty;

            try
            {
                // Clears any previous message so only this attempt's outcome shows.
                lblErrMsg.Text = "";

                if (txtSecurityId.Text == "")
                {
                    lblErrMsg.Text = "Security ID cannot be blank";
                    txtSecurityId.Focus();
                    return;
                }

                // User type T only needs a non-empty client id; all other types must pass
                // ValidateClient.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    if (txtClientId.Text == "")
                    {
                        lblErrMsg.Text = " ClientId can not be blank";
                        txtClientId.Focus();
                        return;
                    }
                }
                else
                {
                    if (!clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text))
                    {
                        // The box is re-enabled so even an operator whose box was locked in Load
                        // can correct the client.
                        txtClientId.Enabled = true;
                        lblErrMsg.Text = "Please enter a valid client id";
                        return;
                    }
                }


                if ((cboExchange.Text == "ALL"))
                {

                    foreach (var exchng in cboExchange.Items)
                    {
                        if (cboExchange.Text != "ALL")
                        {
                            clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text.Trim(), cboExchange.Text, txtSecurityId.Text, cboInstrument.Text,
                                            dtExpry.ToString(), CboOptType.Text.Trim(), clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrkPrice.Text),
                                            0, out blnBalck, out strError);
                            if (blnBalck == false)
                            {
                                lblErrMsg.Text = lblErrMsg.Text + "Security not available on " + cboExchange.Text;
                                cboExchange.Text = "ALL";
                                txtSecurityId.Focus();
                                return;
                            }
                        }
                    }
                    cboExchange.Text = "ALL";
                }
                else
                {

                    // A single exchange is checked with ValidateSecurity; on failure focus goes
                    // back to the security id and nothing is sent.
                    clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text.Trim(), cboExchange.Text, txtSecurityId.Text, cboInstrument.Text,
                                          dtExpry.ToString(), CboOptType.Text.Trim(), clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrkPrice.Text),
                                          0, out blnBalck, out strError);
                    
                    if (blnBalck == false)
                    {
                        txtSecurityId.Focus();
                        return;
                    }
                }


                // Builds the request struct; character fields are padded with spaces to fixed
                // widths before being copied into char arrays.
                INT_MARGIN_POSITION_REQ stckDetailsReq = new INT_MARGIN_POSITION_REQ();

                // The header exchange and segment are fixed at NSE and E whatever the combos hold;
                // the exchange the user chose travels in ExchangeId.
                stckDetailsReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                stckDetailsReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OWS_STOCK_DETAILS);
                // MsgLength is the marshalled size of the whole struct in bytes, stored as a
                // short.
                stckDetailsReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stckDetailsReq);
                stckDetailsReq.IntReqHeader.Segment = "E".ToString().PadRight(1).ToCharArray();
                stckDetailsReq.IntReqHeader.SeqNo = 124;
                stckDetailsReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                stckDetailsReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The exchange id is padded to 6 characters, so BSE is sent followed by three
                // spaces.
                stckDetailsReq.ExchangeId = cboExchange.Text.ToString().PadRight(6).ToCharArray();
                // Security and client ids are padded to 12 characters, the value of
                // COL_SPR_INTRADAYPER, so changing that column index also changes the padding
                // width.
                stckDetailsReq.SecurityId = txtSecurityId.Text.ToString().PadRight(COL_SPR_INTRADAYPER).ToCharArray();
                // Operators send the global client id, every other user type the trimmed text box
                // value.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    stckDetailsReq.clientid = clsVariables.gstrClientId.ToString().PadRight(COL_SPR_INTRADAYPER).ToCharArray();
                }
                else
                {
                    stckDetailsReq.clientid = txtClientId.Text.Trim().PadRight(COL_SPR_INTRADAYPER).ToCharArray();
                }
                // Twiddle is applied to the filled struct just before it is serialised and handed
                // to the MDI form for sending.
                stckDetailsReq.Twiddle();

                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(stckDetailsReq));
                
            }
            catch (Exception objException)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, ("btnRefresh_Click"), string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }

        /// <summary>
        /// Opens order entry on the buy side for the selected spread row. LoadOrderEntry decides
        /// first whether order entry may open at all; a false result ends the click.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            string segName = string.Empty;

            try
            {

                if (clsBALCommon.gobjclsFunction.LoadOrderEntry(clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease) == false)
                {
                    return;
                }

                // Only the EQUITY segment maps to E; anything else, including an empty combo, maps
                // to D.
                if (cboSegment.Text.Trim() == "EQUITY")
                {
                    segName = "E";
                }
                else
                {
                    segName = "D";
                }
                clsMain.gobjFrmMdi.ShowOrderEntry(segName, cboExchange.Text, this.cboInstrument.Text, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Buy);

                // The security id comes from the active row of the spread, so a row should be
                // populated; the client and exchange come from the form's inputs.
                clsMain.gobjFrmMdi.gobjfrmOrderEntry.LoadStockDetails(txtClientId.Text.Trim(), fpStockDetails_Sheet1.Cells[fpStockDetails_Sheet1.ActiveRowIndex, COL_SPR_SECURITYID].Text.Trim(), cboExchange.Text.Trim());

                    

            }
            catch (Exception objException)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, ("frmStockDetails_ btnBuy_Click"), string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Same steps as btnBuy_Click but opens order entry on the sell side.
        /// </summary>
        private void btnSell_Click(object sender, EventArgs e)
        {
            string segName = string.Empty;

            try
            {

                if (clsBALCommon.gobjclsFunction.LoadOrderEntry(clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease) == false)
                {
                    return;
                }

                if (cboSegment.Text.Trim() == "EQUITY")
                {
                    segName = "E";
                }
                else
                {
                    segName = "D";
                }
                clsMain.gobjFrmMdi.ShowOrderEntry(segName, cboExchange.Text, this.cboInstrument.Text, frmMDI.EnumLoadUnload.Load, clsConstantsEnums.EnumOrderSide.Sell);

                clsMain.gobjFrmMdi.gobjfrmOrderEntry.LoadStockDetails(txtClientId.Text.Trim(), fpStockDetails_Sheet1.Cells[fpStockDetails_Sheet1.ActiveRowIndex, COL_SPR_SECURITYID].Text.Trim(), cboExchange.Text.Trim());
            }
            catch (Exception objException)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, ("frmStockDetails_ btnSell_Click"), string.Empty, objException, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Exit is also the form's CancelButton, so Escape reaches CloseForm as well.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                CloseForm();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + " btnClose_Click", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);

            }
        }

        #endregion

        #region Close

        /// <summary>
        /// Unhooks events, hides the form, re-enables the buttons, hands the form back to the MDI
        /// form, closes the instance the MDI form holds and then clears that reference.
        /// </summary>
        public void CloseForm()
        {
            try
            {
                // Unsubscribing first stops socket responses from reaching a form that is being
                // closed.
                UnSubscribeEvents();
                this.Visible = false;
                btnExit.Enabled = true;
                btnSell.Enabled = true;
                btnRefresh.Enabled = true;
                btnBuy.Enabled = true;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Closing raises FormClosed, which repeats the same cleanup; removing a handler
                // that is no longer attached has no effect in C#.
                clsMain.gobjFrmMdi.gobjfrmStockDetails.Close();
                // Clearing the reference lets the MDI form create a fresh instance next time.
                clsMain.gobjFrmMdi.gobjfrmStockDetails = null;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + " CloseForm", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #endregion

        #region Combo Events

        /// <summary>
        /// Rebuilds the segment list from the global exchange flags and clears the spread. EQUITY
        /// is added when gblnNSE is set, or when gblnNSEDrv is unset and either gblnBSE is set or
        /// gblnBSEDrv is unset; otherwise the list stays empty. For example gblnNSE false with
        /// gblnNSEDrv true leaves no segment.
        /// </summary>
        private void cboExchange_click()
        {
            try
            {

                cboSegment.Items.Clear();

                if (clsVariables.gblnNSE == true)
                {
                    cboSegment.Items.Add("EQUITY");
                }
                else if (clsVariables.gblnNSEDrv == false)
                {
                    if (clsVariables.gblnBSE == true)
                    {
                        cboSegment.Items.Add("EQUITY");
                    }
                    else if (clsVariables.gblnBSEDrv == false)
                    {
                        cboSegment.Items.Add("EQUITY");
                    }
                }

                // The first item is selected only when one exists, so an empty list leaves the
                // segment blank.
                if (cboSegment.Items.Count > 0)
                {
                    cboSegment.SelectedItem = cboSegment.Items[0];
                }
                fpStockDetails_Sheet1.Rows.Clear();

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + "cboExchange_click()", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);
            }

        }


        /// <summary>
        /// Clears the security id, and for EQUITY resets the instrument list to the single EQUITY
        /// item and hides the expiry, strike and option fields; other segments only lose the
        /// security id.
        /// </summary>
        private void cboSegment_click()
        {
            try
            {
                txtSecurityId.Text = "";
                if (cboSegment.Text == "EQUITY")
                {
                    cboInstrument.Items.Clear();
                    CboOptType.Visible = false;
                    txtStrkPrice.Visible = false;
                    lblOptType.Visible = false;
                    lblStrkPrice.Visible = false;
                    dtExpry.Visible = false;
                    lblExprDate.Visible = false;
                    cboInstrument.Items.Add("EQUITY");
                    cboInstrument.SelectedItem = cboInstrument.Items[0];
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + "cboSegment_click", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Shows expiry for a futures instrument, or strike and option type for an options one,
        /// using the shared lookup collections keyed by the instrument text.
        /// </summary>
        private void cboInstrument_click()
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] == true)
                {
                    lblExprDate.Visible = true;
                    dtExpry.Visible = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] == true)
                {

                    txtStrkPrice.Visible = true;
                    lblStrkPrice.Visible = true;
                    CboOptType.Visible = true;
                    lblOptType.Visible = true;


                    // Option types are CE and PE when CheckRequiredInstrument matches the CES
                    // group, otherwise CA and PA.
                    if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(cboInstrument.Text, clsConstantsEnums.Instruments.CES) == true)
                    {
                        CboOptType.Items.Add("CE");
                        CboOptType.Items.Add("PE");
                    }
                    else
                    {
                        CboOptType.Items.Add("CA");
                        CboOptType.Items.Add("PA");
                    }

                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + "cboInstrument_click", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #endregion

        #region SecurityId

        /// <summary>
        /// A double-click in the security box opens the security picker.
        /// </summary>
        private void txtSecurityId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                ShowSecurityList();
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + "txtSecurityId_MouseDoubleClick", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Shows the shared security picker owned by the MDI form, creating it on first use, and
        /// passes it the current exchange, symbol and instrument type. The picker reports back
        /// through SetSecurityDataSent, which is hooked on each call and unhooked once a value
        /// arrives.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {

                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    // The picker is tagged with the order entry form value; SetSecurityDataSent
                    // acts only when it receives that same value.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    // Instrument type defaults to EQUITY and is replaced by the combo text for any
                    // other instrument.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // A reused picker is shown again and then asked to reload for the new
                    // criteria; a newly created one is only shown.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "frmStockDetails_ShowSecurityList", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }


        /// <summary>
        /// Copies the picked symbol and, when non-empty, the picked exchange into the form, then
        /// hides the picker and unhooks this handler.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.frmOrderEntry)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;

                        if (clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange != null && clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange != string.Empty)
                        {
                            cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        }

                        // The picker is hidden, not closed, so the MDI form keeps the instance for
                        // the next ShowSecurityList.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "frmStockDetails_SetSecurityDataSent", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// F7 in the security box opens the same picker as a double-click.
        /// </summary>
        private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F7)
                {
                    ShowSecurityList();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "txtSecurityId_KeyDown", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        #endregion

        #region Client

        /// <summary>
        /// Shows the shared client picker, creating it on first use and otherwise reactivating it,
        /// with the current client id as its starting value; SetClient receives the result.
        /// </summary>
        private void ShowClientList()
        {
            try
            {

                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmOrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "frmStockDetails_ShowClientList", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// Copies the picked client id into the box, then closes the picker and clears the MDI
        /// reference, so the next ShowClientList creates a new one.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.frmOrderEntry)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        // Assigning Text raises TextChanged when the value differs, which clears
                        // the spread because the shown rows belong to the previous client.
                        txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                    }

                    // Focus returns to this form after the picker closes.
                    this.Focus();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "SetClient", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            ShowClientList();
        }

        /// <summary>
        /// The title follows whatever is in the client box when focus leaves it, even an empty
        /// value.
        /// </summary>
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            this.Text = "Stock Details for Client : "+txtClientId.Text;
        }

        #endregion

        #region Misc

        #region Column Variables

        /// <summary>
        /// Spread column indexes 0 to 20, used for header visibility, widths and cell writes;
        /// SOR_ALLOWED, index 20, is filled only for two organisation values.
        /// </summary>
        private const int COL_SPR_EXCHANGE = 0;
        private const int COL_SPR_INSTRUMENT = 1;
        private const int COL_SPR_SECURITYID = 2;
        private const int COL_SPR_SECURITYNAME = 3;
        private const int COL_SPR_MARGINALLOWED = 4;
        private const int COL_SPR_MARGIN = 5;
        private const int COL_SPR_MARGINPLUS = 6;
        private const int COL_SPR_MARGINPLUSPER = 7;
        private const int COL_SPR_T2 = 8;
        private const int COL_SPR_T2PER = 9;
        private const int COL_SPR_SPOT = 10;
        private const int COL_SPR_INTRADAY = 11;
        /// <summary>
        /// Besides its column role, this value, 12, is the padding width of the ids in
        /// btnRefresh_Click.
        /// </summary>
        private const int COL_SPR_INTRADAYPER = 12;
        private const int COL_SPR_COLLATERALFLAG = 13;
        private const int COL_SPR_COLLATERALPCT = 14;
        private const int COL_SPR_INTERSETTLEMENT = 15;
        private const int COL_SPR_SHORTSELL = 16;
        private const int COL_SPR_MLB = 17;
        private const int COL_SPR_NRI = 18;
        private const int COL_SPR_STATUS = 19;
        private const int COL_SPR_SOR_ALLOWED = 20;

        #endregion

        /// <summary>
        /// Makes the column headers visible, applies default widths and leaves one blank row after
        /// any data. SOR_ALLOWED is shown only for two organisation values; for others it keeps
        /// whatever visibility the sheet already has.
        /// </summary>
        public void InitialiseSpread()
        {

            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_EXCHANGE].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_INSTRUMENT].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_SECURITYID].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_SECURITYNAME].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_MARGINALLOWED].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_MARGIN].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_MARGINPLUS].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_MARGINPLUSPER].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_T2].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_T2PER].Visible = true;

            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_SPOT].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_INTRADAY].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_INTRADAYPER].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_COLLATERALFLAG].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_COLLATERALPCT].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_INTERSETTLEMENT].Visible = true;

            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_MLB].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_NRI].Visible = true;
            fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_STATUS].Visible = true;
            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
            {
                fpStockDetails_Sheet1.ColumnHeader.Columns[COL_SPR_SOR_ALLOWED].Visible = true;
            }
            fpStockDetails_Sheet1.Columns[COL_SPR_SECURITYID].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_SECURITYNAME].Width = 103;
            fpStockDetails_Sheet1.Columns[COL_SPR_MARGIN].Width = 60;
            fpStockDetails_Sheet1.Columns[COL_SPR_MARGINALLOWED].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_SPOT].Width = 60;
            fpStockDetails_Sheet1.Columns[COL_SPR_INTRADAY].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_INTRADAYPER].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_MARGINPLUS].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_NRI].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_COLLATERALPCT].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_INTERSETTLEMENT].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_T2].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_T2PER].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_SHORTSELL].Width = 80;
            fpStockDetails_Sheet1.Columns[COL_SPR_STATUS].Width = 50;
            // With no data NonEmptyRowCount is 0, so the sheet ends with one empty row.
            fpStockDetails_Sheet1.RowCount = fpStockDetails_Sheet1.NonEmptyRowCount + 1;

        }

        /// <summary>
        /// Keyboard shortcuts on the spread: F1 or the keypad plus key acts as Buy, F2 or the
        /// keypad minus key as Sell. KeyData includes modifiers, so Shift+F1 and similar
        /// combinations do nothing.
        /// </summary>
        private void fpStockDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.F1 || e.KeyData == Keys.Add)
                {
                    // PerformClick runs the same handler as a mouse click, including the
                    // LoadOrderEntry check.
                    btnBuy.PerformClick();
                }
                else if (e.KeyData == Keys.F2 || e.KeyData == Keys.Subtract)
                {
                    btnSell.PerformClick();
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "fpStockDetails_KeyDown", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
        #endregion

        #region Event Integration

        /// <summary>
        /// Called from Load; hooks the socket response and the key filters on the two id boxes,
        /// each of which UnSubscribeEvents removes again.
        /// </summary>
        private void SubscribeEvents()
        {
            mobjSocketLayer.TC_INT_STOCK_DETAIL_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_STOCK_DETAIL_RESP_Received);
            txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
            txtSecurityId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
        }

        /// <summary>
        /// Removal uses new delegates built from the same targets, which C# treats as equal, so the
        /// handlers added in SubscribeEvents are the ones removed.
        /// </summary>
        private void UnSubscribeEvents()
        {
            mobjSocketLayer.TC_INT_STOCK_DETAIL_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_STOCK_DETAIL_RESP_Received);
            txtClientId.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
            txtSecurityId.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
        }
        #endregion

        /// <summary>
        /// A new exchange invalidates both the entered security and any rows shown.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtSecurityId.Text = string.Empty;
            fpStockDetails_Sheet1.Rows.Clear();
        }

        /// <summary>
        /// Any edit to the client id clears the spread, so shown rows never belong to a different
        /// client than the one in the box.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            fpStockDetails_Sheet1.Rows.Clear();
        }

        /// <summary>
        /// Shift+F7 in the client box opens the client picker; plain F7 does not.
        /// </summary>
        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F7 && e.Shift)
                {
                    ShowClientList();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "frmStockDetails", "txtClientId_KeyUp", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        private void txtSecurityId_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void fpStockDetails_Advance(object sender, AdvanceEventArgs e)
        {

        }

        /// <summary>
        /// Runs the same cleanup as CloseForm without calling Close again, covering closes that do
        /// not go through the Exit button.
        /// </summary>
        private void frmStockDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnSubscribeEvents();
                this.Visible = false;
                btnExit.Enabled = true;
                btnSell.Enabled = true;
                btnRefresh.Enabled = true;
                btnBuy.Enabled = true;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);               
                // Clearing the MDI reference lets the next request open a new instance.
                clsMain.gobjFrmMdi.gobjfrmStockDetails = null;
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOGGING, "", Name + " CloseForm", exc, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.BLACK, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }

        /// <summary>
        /// The signature matches the response handler so BeginInvoke can re-enter it on the UI
        /// thread.
        /// </summary>
        private delegate void PopulateStockDetailsResponse(byte[] pDemat);


    }
}

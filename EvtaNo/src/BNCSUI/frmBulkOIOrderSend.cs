/*
 * Turns a set of order instructions chosen on the blotter into market orders on one exchange and
 * sends them in one pass. FillOIBulkOrdersData filters the blotter's selected ids into the shared
 * BulkOISendlistOfOis and records each rejected id with a reason in lErrMsg. Preview then sizes
 * each row with CalculatePercQty and writes the grid with PopulateSpread. Send walks the ticked
 * rows, recomputes the open quantity, calls the MDI form's send routine and pumps messages until a
 * socket handler flags the reply. Those handlers drop answered entries from the shared list, and
 * closing the form clears the list and detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using MiraVex = RaldeVia.MiraVex;
using BRAVERELComponentLayer = RaldeVia.BRAVERELComponentLayer;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Holds the form's state between the fill, preview and send steps. The list of candidate
    /// orders lives on the blotter form, so the blotter and this form share its contents, and the
    /// grid row index always equals the list index.
    /// </summary>
    public class frmBulkOIOrderSend : Form
    {
        #region Column Definition
        /// <summary>
        /// Column indexes into fpBulkOIOrderSend_Sheet1. Column 0, not listed here, holds the
        /// per-row selection checkbox that SelectAll, the click and key handlers and btnSend_Click
        /// read, and its header cell acts as select-all. PopulateSpread writes these columns and
        /// btnSend_Click reads them back, so changing an index changes both what is shown and what
        /// is sent.
        /// </summary>
        private const int colBuySell = 1; //colSide
        private const int colIntRefId = 2; //colIntRefNum
        private const int colInstrument = 3; //colInstrType
        private const int colSymbol = 4; //colScripName
        private const int colExpDate = 5; //colExpiry
        private const int colStrikePrice = 6; //colStrikePr
        private const int colOptType = 7; //colOptionType
        private const int colOrderQty = 8; //colQty
        private const int colPrice = 9; //colPrice
        private const int colMktType = 10; //colMktType
        private const int colBookType = 11; //colBookType    
        private const int colSettler = 12; //colCustodian
        private const int colProduct = 13;
        private const int colMktProt = 14; //colMktProt
        private const int colRemarks = 15; //colRemarks
        private const int colExch = 16; //colExchId
        private const int colSecurityId = 17; //colSecId
        private const int colLimitPrice = 18;
        private const int colProClient = 19;
        private const int colClientId = 20;
        private const int colClientName = 21;
        private const int colDiscQty = 22;
        /// <summary>
        /// PopulateSpread stores the row's index in the shared list in this column.
        /// </summary>
        private const int colSerialNoCol = 23; //Internal Column - DONT REMOVE
        /// <summary>
        /// Carries the OI source number as text; btnSend_Click passes it on to the send routine
        /// unchanged.
        /// </summary>
        private const int colSourceFlag = 24;
        #endregion

        #region Properties
        /// <summary>
        /// Text of the exclusions gathered by FillOIBulkOrdersData, one id and reason after
        /// another; the load handler shows the OI Log button when it is not empty.
        /// </summary>
        public string LblErrMsgBulkOIOrdSend
        {
            get { return lErrMsg; }
            set { lErrMsg = value; }
        }
        /// <summary>
        /// Collects per-OI messages from CalculatePercQty by appending; nothing in this form resets
        /// it, so text from earlier previews stays in it.
        /// </summary>
        public string LPerErrMsg
        {
            get { return lPerErrMsg; }
            set { lPerErrMsg = value; }
        }
        /// <summary>
        /// Collects send refusals and error replies. btnPreview_Click and btnSend_Click reset it,
        /// and the quantity check in btnSend_Click and the error-reply handler append to it.
        /// </summary>
        public string LResErrMsg
        {
            get { return lResErrMsg; }
            set { lResErrMsg = value; }
        }
        /// <summary>
        /// Read by WinForms each time the window handle is created. The getter first demands
        /// unmanaged-code permission, which throws if the caller lacks it, then ORs one
        /// extended-style bit into the parameters the base form supplies.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.
                    SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000;
                return param;
            }
        }
        #endregion

        #region Variable Declaration
        /// <summary>
        /// Socket layer passed to the constructor. When it is null, SubscribeEvents and
        /// UnsubscribeEvents do nothing and no send replies reach this form.
        /// </summary>
        EvtaNo.BNCSUI.clsSocketLayer mobjSocket;
        /// <summary>
        /// One checkbox cell type instance shared by the header cell of column 0;
        /// fpBulkOIOrderSend_CellClick compares the header's cell type to this instance by
        /// reference before toggling all rows.
        /// </summary>
        FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
        /// <summary>
        /// Exchange passed to FillOIBulkOrdersData; PopulateSpread and btnSend_Click branch on it
        /// being NSE or BSE.
        /// </summary>
        string Exchange = string.Empty;
        /// <summary>
        /// Full form height saved before SetSpreadVisiblefalse shrinks the form; btnPreview_Click
        /// restores it when the grid is shown.
        /// </summary>
        int OriginalFormHieght;
        /// <summary>
        /// Working quantity of CalculatePercQty for the current row before it is written to the
        /// order-quantity column.
        /// </summary>
        double FinalQtyToDisplayInSpread;
        string lPerErrMsg = string.Empty;
        string lResErrMsg = string.Empty;
        string lErrMsg = string.Empty;
        #endregion

        #region Form Events
        /// <summary>
        /// Stores the socket before InitializeComponent, then applies saved window settings and the
        /// column layout saved under the key BulkOIOrderSend, the same key SaveSpreadSettings
        /// writes on close. Any exception is only logged, so the form is still constructed.
        /// </summary>
        public frmBulkOIOrderSend(EvtaNo.BNCSUI.clsSocketLayer pobjSocket)
        {
            try
            {
                mobjSocket = pobjSocket;
                InitializeComponent();
                // GetFormSettings takes a Form by ref, so the form is copied into a local of type
                // Form first.
                Form mobjfrmBulkOIOrderSend = this;
                EvtaNo.BNCSUI.clsUICommon.GetFormSettings(ref mobjfrmBulkOIOrderSend, MiraVex.clsConstantsEnums.EnumFormWindowType.DefaultWindow);
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(fpBulkOIOrderSend_Sheet1, "BulkOIOrderSend");
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBulkOIOrderSend_Load", "frmBulkOIOrderSend()", x);
            }
        }

        /// <summary>
        /// to load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBulkOIOrderSend_Load(object sender, EventArgs e)
        {
            // Runs once when the form first loads. The socket handlers are attached here, so they
            // are live only after load. lErrMsg is checked last, so exclusions recorded by
            // FillOIBulkOrdersData before load surface as the OI Log button and a label message.
            try
            {
                fpBulkOIOrderSend.AllowColumnMove = false;
                // The header of column 0 becomes a checkbox so fpBulkOIOrderSend_CellClick can use
                // it to tick or untick every row.
                fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                // Checking Full raises rdoFull_CheckedChanged, which puts 100 in the percentage
                // box and disables it.
                rdoFull.Checked = true;
                if (fpBulkOIOrderSend_Sheet1.NonEmptyRowCount != 0)
                {
                    fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                }
                // Filters typed input in the percentage box through a shared key-press handler.
                txtQtyPerc.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                SetFormPosition();
                SubscribeEvents();
                SetSpreadVisiblefalse();
                if (lErrMsg != string.Empty)
                {
                    btnOILog.Visible = true;
                    lblErrormsg.Text = "OI's Excluded For Bulk Orders. Please View The Log";
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBulkOIOrderSend_Load", "frmBulkOIOrderSend_Load", x);
            }
        }

        /// <summary>
        /// To call the event hanlders that track various TCP Events
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // Attaches the three reply handlers once per load; UnsubscribeEvents removes the
                // same three on close, so the two lists must stay in step.
                if (mobjSocket != null)
                {
                    mobjSocket.TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved);
                    mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved);
                    mobjSocket.TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved);
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "SubscribeEvents", "frmBulkOIOrderSend_SubscribeEvents", x);
            }
        }

        /// <summary>
        /// Sets the form to be displayed in the desired X,Y co-ordinates
        /// </summary>
        private void SetFormPosition()
        {
            // Places the form at the TOP position defined by the settings manager.
            SettingsManager.SetFormPosition(this, MiraVex.clsConstantsEnums.EnumFormPosition.TOP);
        }

        /// <summary>
        /// To make spread invisible
        /// </summary>
        private void SetSpreadVisiblefalse()
        {
            try
            {
                // Hides the grid and its two buttons so only the quantity and button row show
                // until Preview is pressed.
                grpSpread.Visible = false;
                btnSend.Visible = false;
                btnClose.Visible = false;
                // Must be captured before the height changes below. Example: a 240 pixel form with
                // a 126 pixel grid group and a 23 pixel Send button shrinks to 91.
                OriginalFormHieght = this.Height;
                this.Height = this.Height - grpSpread.Height - btnSend.Height;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "SetSpreadVisiblefalse", string.Empty, ex);
            }
        }
        #endregion

        #region Fill and Populate Spread
        /// <summary>
        /// Fill Data
        /// </summary>
        /// <param name="lExchParameter"></param>
        public void FillOIBulkOrdersData(string lExchParameter)
        {
            // For each id in bulkSelectedOis it reads the blotter snapshot and quantities and
            // applies the checks in order: status, exchange, trader control for sources 3 and 4,
            // market type SS, stop order types, the limit-price warning and a CLIENT_MASTER row. A
            // failing OI adds its id and a reason to lErrMsg and is skipped. A passing OI with
            // open quantity above zero becomes a BlotterDetailForBulkSlicing in the shared list.
            // Any exception ends the whole fill and is only logged.
            try
            {
                int intLegOINo = 0;
                string lOrderType = string.Empty;
                double lIntOIId = 0;
                string lStatus = string.Empty;
                int lIntDealerId = 0;
                string lExchID = string.Empty;
                double lIntTotalNSEEligibleQty = 0;
                double lIntTotalBSEEligibleQty = 0;
                // Source number of the current OI; it is checked against 3 and 4 and later stored
                // as text on the entry.
                int shtSrcFlag;
                // Makes the limit-price confirmation appear at most once per fill even when
                // several LIMIT OIs are selected.
                bool lLimitWarningShown = false;
                BlotterSnapShot objBlotterSnapShot;
                BlotterQuantity objBlotterQuantity;

                Exchange = lExchParameter;
                // The shared list is emptied and lErrMsg reset on each call, so a second fill
                // keeps no entries or messages from the first.
                clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Clear();
                lErrMsg = string.Empty;
                int lOISendPlaceOI = 0;
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count > 0)
                {
                    for (lOISendPlaceOI = 0; lOISendPlaceOI < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; lOISendPlaceOI++)
                    {
                        // Selected ids are held as objects and converted through their text to
                        // int.
                        intLegOINo = clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[lOISendPlaceOI].ToString());
                        objBlotterSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(intLegOINo);
                        objBlotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(objBlotterSnapShot.OIB_ID);
                        double lIntQty = 0;
                        string lSecId = string.Empty;
                        string lSecName = string.Empty;
                        string lInstrument = string.Empty;
                        string eExpDate = string.Empty;
                        string lOptType = string.Empty;
                        double semOpenCarryForwardFuture = 0;
                        string lBuySell = string.Empty;
                        string lMktType = string.Empty;
                        string lCustomer = string.Empty;
                        string lCustType = string.Empty;
                        string lNSECust = string.Empty;
                        string lBSECust = string.Empty;
                        string lNSEDrvCust = string.Empty;
                        string lBSEDrvCust = string.Empty;
                        string lProduct = string.Empty;
                        string lActorID = string.Empty;
                        string lClientID = string.Empty;
                        double lintDiscQty = 0;
                        DataTable lobjADOCommand;
                        double lintPriceDouble = 0;
                        string lStrActorID = string.Empty;

                        lIntOIId = objBlotterSnapShot.OIB_ID;
                        lStatus = objBlotterSnapShot.Status;

                        // Statuses in this list, and an empty status, exclude the OI;
                        // CalculatePercQty repeats the same list.
                        if (lStatus == "Assigned" || lStatus == "Transit" || lStatus == "Reported" || lStatus == "Cancelled" || lStatus == "DoneForDay" || lStatus == string.Empty || lStatus == "CancelReq" || lStatus == "AmendReq" || lStatus == "SentFulToExch")
                        {
                            lErrMsg = lErrMsg + " " + lIntOIId.ToString() + " Invalid OI Status";
                        }
                        else
                        {
                            lIntDealerId = objBlotterSnapShot.DealerID;
                            lExchID = objBlotterSnapShot.Exchange;
                            // An OI whose exchange is ALL matches any requested exchange;
                            // otherwise its exchange must equal lExchParameter. Example:
                            // requesting NSE accepts NSE and ALL OIs and rejects a BSE one.
                            if (lExchParameter != lExchID && lExchID != "ALL")
                            {
                                lErrMsg = lErrMsg + " " + lIntOIId.ToString() + " On Different Exchange";
                            }
                            else
                            {
                                shtSrcFlag = clsBALCommon.gobjclsFunction.ConvertToInt(objBlotterSnapShot.Source);

                                // Only sources 3 and 4 are limited to the dealer who is logged in;
                                // other sources skip this check, and a mismatch moves straight to
                                // the next selected id.
                                if (shtSrcFlag == clsBALCommon.gobjclsFunction.ConvertToInt("3")
                                   || shtSrcFlag == clsBALCommon.gobjclsFunction.ConvertToInt("4"))
                                {
                                    if (lIntDealerId != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                                    {
                                        lErrMsg = lErrMsg + " " + lIntOIId.ToString() + " Trader Control";
                                        continue;
                                    }
                                }

                                lMktType = objBlotterSnapShot.MktType;
                                // Market type SS is excluded with a message about market orders;
                                // every row this form sends shows MKT as its price.
                                if (lMktType == "SS")
                                {
                                    lErrMsg = lErrMsg + " " + lIntOIId.ToString() + " MKT Orders are not allowed on Spread OI's";
                                    continue;
                                }
                                lOrderType = objBlotterSnapShot.OrderType;
                                if (lOrderType == "STOP" || lOrderType == "STOPLMT")
                                {
                                    lErrMsg = lErrMsg + " " + lIntOIId.ToString() + "  Bulk Orders Not Allowed for STOP/STOPLMT OI";
                                    continue;
                                }
                                else
                                {
                                    // BulkLimitWarning is reset for each OI that gets this far and
                                    // is left true only when the fill stops on a LIMIT OI below.
                                    clsVariables.BulkLimitWarning = false;
                                    if (lOrderType == "LIMIT" && !lLimitWarningShown)
                                    {
                                        // Two user settings decide a LIMIT OI: warning on with
                                        // restriction off asks for confirmation, warning on with
                                        // restriction on blocks the whole bulk. Either stop clears
                                        // bulkSelectedOis and returns, leaving OIs already added
                                        // in the shared list and skipping the summary below. With
                                        // the warning off a LIMIT OI goes through unasked.
                                        if (clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn == Convert.ToInt32(true)
                                                    && clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == Convert.ToInt32(false))
                                        {
                                            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("You are trying to place orders at Market Price, but Price specified in OI's are Limit Price. " +
                                                Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question) != Convert.ToInt16(clsConstantsEnums.EnumMessageboxReply.Yes))
                                            {
                                                clsVariables.BulkLimitWarning = true;

                                                clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Clear();

                                                return;
                                            }
                                            // Set only after a Yes, so later LIMIT OIs in the same
                                            // fill are not asked again.
                                            lLimitWarningShown = true;
                                        }
                                        else if (clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn == Convert.ToInt32(true)
                                            && clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == Convert.ToInt32(true))
                                        {
                                            clsBALCommon.gobjclsFunction.MessageBoxShow("You are trying to overwrite the Limit OI by placing Market order. You cannot proceed further", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            clsVariables.BulkLimitWarning = true;
                                            clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Clear();
                                            return;
                                        }
                                    }
                                }

                                lintPriceDouble = objBlotterSnapShot.Price;
                                lSecId = objBlotterSnapShot.SecurityId;
                                lSecName = objBlotterSnapShot.SecurityName;
                                lInstrument = objBlotterSnapShot.InstrumentType;
                                // Only non-equity OIs get expiry, strike and option type; for
                                // EQUITY they keep their empty or zero defaults.
                                if (lInstrument != "EQUITY")
                                {
                                    eExpDate = objBlotterSnapShot.ExpiryDate;
                                    // TryParse leaves parsedDate at DateTime.MinValue when the
                                    // text does not parse. The result has an unpadded day, a
                                    // two-digit month and a four-digit year, so day 5 of month 3
                                    // gives 5/03 followed by the year; this text is also matched
                                    // against EXPIRY_DATE below.
                                    DateTime.TryParse(eExpDate, out DateTime parsedDate);
                                    eExpDate = parsedDate.Day.ToString() + "/" + parsedDate.Month.ToString("00") + "/" + parsedDate.Year.ToString("0000");
                                    semOpenCarryForwardFuture = objBlotterSnapShot.StrikePrice;
                                    lOptType = objBlotterSnapShot.OptionType;
                                }
                                lClientID = objBlotterSnapShot.OIB_CLIENT_ID;
                                // Two lookups on the client id: GetD2C1Flag gives the value stored
                                // as D2C1Flag, and the first out value of GetRetailFIFlg is stored
                                // as retailFIFlag.
                                lActorID = clsBALCommon.gobjclsFunction.GetD2C1Flag(lClientID);
                                lCustomer = string.Empty;
                                clsBALCommon.gobjclsFunction.GetRetailFIFlg(lClientID, out lStrActorID, out lCustomer);
                                lProduct = objBlotterSnapShot.Product;
                                lBuySell = objBlotterSnapShot.Side;

                                // The client id goes through EscapeSqlValue so an apostrophe in it
                                // is doubled rather than ending the quoted literal. The query
                                // reads the custodian ids, the client type and the
                                // disclosed-quantity percentage that btnSend_Click later applies.
                                string sqlStrParm = "select BSE_Eq_Custodian_Id, BSE_Drv_Custodian_Id, NSE_Eq_Custodian_Id, NSE_drv_Custodian_Id, CM_CLIENT_TYPE,iDiscQty from CLIENT_MASTER where CM_ENTITY_ID = '" +
                                     EscapeSqlValue(lClientID) + "'";
                                lobjADOCommand = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStrParm);

                                // With no CLIENT_MASTER row the OI is logged and skipped.
                                if (lobjADOCommand.Rows.Count > 0)
                                {
                                    // Only the first row is used if several rows match.
                                    lintDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(lobjADOCommand.Rows[0]["iDiscQty"].ToString());
                                }
                                else
                                {
                                    lErrMsg = lErrMsg + " " + lIntOIId.ToString() + " Client Not Found";
                                    continue;
                                }

                                // For EQUITY an empty BSE equity custodian falls back to the
                                // Settlor of ExchUserDetail entry 4; for other instruments an
                                // empty BSE derivative custodian falls back to entry 5. Only the
                                // field for the instrument's segment is filled; the other stays
                                // empty.
                                if (lInstrument == "EQUITY")
                                {
                                    if (lobjADOCommand.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                    {
                                        lBSECust = clsVariables.ExchUserDetail[4].Settlor.ToString();
                                    }
                                    else
                                    {
                                        lBSECust = lobjADOCommand.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                                    }
                                }
                                else
                                {
                                    if (lobjADOCommand.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == null || lobjADOCommand.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                    {
                                        lBSEDrvCust = clsVariables.ExchUserDetail[5].Settlor.ToString();
                                    }
                                    else
                                    {
                                        lBSEDrvCust = lobjADOCommand.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                                    }
                                }

                                // An empty CM_CLIENT_TYPE leaves lCustType empty; FI stays FI and
                                // any other value becomes CLI.
                                if (lobjADOCommand.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                                {
                                    if (lobjADOCommand.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        lCustType = "FI";
                                    }
                                    else
                                    {
                                        lCustType = "CLI";
                                    }
                                }

                                // NSE custodian: for EQUITY an empty value becomes INST for FI
                                // clients and otherwise the Settlor of ExchUserDetail entry 1. For
                                // other instruments an empty value becomes that Settlor only for
                                // non-FI clients, so an FI derivative client keeps an empty NSE
                                // custodian.
                                if (lInstrument == "EQUITY")
                                {
                                    if (lobjADOCommand.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                    {
                                        if (lobjADOCommand.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                        {
                                            lNSECust = "INST";
                                        }
                                        else
                                        {
                                            lNSECust = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                        }

                                    }
                                    else
                                    {
                                        lNSECust = lobjADOCommand.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                    }
                                }
                                else if (lobjADOCommand.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == null || lobjADOCommand.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (lobjADOCommand.Rows[0]["CM_CLIENT_TYPE"].ToString() != "FI")
                                    {
                                        lNSEDrvCust = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                    }

                                }
                                else
                                {
                                    lNSEDrvCust = lobjADOCommand.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }

                                // Open quantity: for OIs not bound to an algo, total minus
                                // previous, executed, and NSE plus BSE outstanding. Example: 1000
                                // total, 200 previous, 300 executed, 100 and 150 outstanding
                                // leaves 250. For algo-bound OIs the order blotter supplies the
                                // available quantity. CalculatePercQty and btnSend_Click repeat
                                // this calculation.
                                lIntQty = objBlotterSnapShot.Quantity;

                                if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(lIntOIId, false, out int lIntAlgoId) == "NONALGO")
                                {
                                    if (objBlotterQuantity.PreviousQuantity != 0)
                                    {
                                        lIntQty = lIntQty - objBlotterQuantity.PreviousQuantity;
                                    }
                                    if (objBlotterQuantity.ExecutedQuantity != 0)
                                    {
                                        lIntQty = lIntQty - objBlotterQuantity.ExecutedQuantity;
                                    }
                                    double intLegTot = objBlotterQuantity.NseOutQuantity + objBlotterQuantity.BseOutQuantity;
                                    if (intLegTot != 0)
                                    {
                                        lIntQty = lIntQty - intLegTot;
                                    }
                                }
                                else
                                {
                                    lIntQty = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(lIntOIId);
                                }
                                // NSE and BSE base volumes from the quantity record are copied
                                // onto the entry unchanged.
                                lIntTotalNSEEligibleQty = objBlotterQuantity.NSEBaseVolume;
                                lIntTotalBSEEligibleQty = objBlotterQuantity.BSEBaseVolume;

                                BlotterDetailForBulkSlicing objInput = new BlotterDetailForBulkSlicing();

                                // OIs with no open quantity are logged as Not Sufficient Qty; a
                                // positive quantity with id 0 is dropped without a message.
                                if (lIntQty > 0)
                                {
                                    if (lIntOIId != 0)
                                    {
                                        objInput.OIB_ID = lIntOIId;
                                        objInput.Quantity = lIntQty;
                                        // Stored as text; PopulateSpread shows it in the
                                        // limit-price column while the price column shows MKT.
                                        objInput.LimitPrice = lintPriceDouble.ToString();
                                        objInput.ClientId = lClientID;
                                        objInput.SecurityID = lSecId;
                                        objInput.Instrument = lInstrument;
                                        objInput.SecurityName = lSecName;
                                        objInput.StrikePrice = semOpenCarryForwardFuture;
                                        objInput.ExpDate = eExpDate;
                                        objInput.OptionType = lOptType;
                                        objInput.D2C1Flag = lActorID;
                                        objInput.retailFIFlag = lStrActorID;
                                        objInput.Product = lProduct;
                                        // Any side text starting with B becomes 'B'; everything
                                        // else, including an empty side, becomes 'S'.
                                        if (lBuySell.StartsWith("B"))
                                        {
                                            objInput.Side = 'B';
                                        }
                                        else
                                        {
                                            objInput.Side = 'S';
                                        }
                                        objInput.MktType = lMktType;
                                        objInput.ClientType = lCustType;
                                        objInput.ClientName = lCustType;
                                        objInput.NSECust = lNSECust;
                                        objInput.NSEDrvCust = lNSEDrvCust;
                                        objInput.BSECust = lBSECust;
                                        objInput.BSEDrvCust = lBSEDrvCust;
                                        objInput.Source = shtSrcFlag.ToString();
                                        objInput.NSEBaseVolume = lIntTotalNSEEligibleQty;
                                        objInput.BSEBaseVolume = lIntTotalBSEEligibleQty;
                                        objInput.discQty = lintDiscQty;
                                        objInput.OrderType = lOrderType;

                                        // Equity uses lot size 1 and no freeze quantity. Other
                                        // instruments look up the lot and NSE freeze quantity by
                                        // instrument, symbol, formatted expiry and the OI's
                                        // exchange; with no matching row, LotSize and FreezeQty
                                        // are not set here.
                                        if (lInstrument == "EQUITY")
                                        {
                                            objInput.LotSize = 1;
                                            objInput.FreezeQty = 0;
                                        }
                                        else
                                        {
                                            // Each value is quote-doubled the same way as in the
                                            // client query, and the expiry must match the text
                                            // built above for the row to be found.
                                            string sqlStrParm1 = "Select NSE_FREEZE_QUANTITY,MKT_LOT from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSqlValue(lInstrument) + "' and SYMBOL= '" + EscapeSqlValue(lSecName) + "' and EXPIRY_DATE = '" + EscapeSqlValue(eExpDate) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlValue(lExchID) + "'";
                                            DataTable lobjADOCommand1;
                                            lobjADOCommand1 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStrParm1);
                                            if (lobjADOCommand1.Rows.Count > 0)
                                            {
                                                objInput.LotSize = clsBALCommon.gobjclsFunction.ConvertToInt(lobjADOCommand1.Rows[0]["MKT_LOT"].ToString());
                                                objInput.FreezeQty = clsBALCommon.gobjclsFunction.ConvertToDouble(lobjADOCommand1.Rows[0]["NSE_FREEZE_QUANTITY"].ToString());
                                            }
                                        }

                                        // Only entries added here are ever sent; CalculatePercQty,
                                        // PopulateSpread and btnSend_Click all walk this list by
                                        // index.
                                        clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Add(objInput);
                                    }
                                }
                                else
                                {
                                    lErrMsg = lErrMsg + " " + lIntOIId.ToString() + " Not Sufficient Qty ";
                                }
                            }
                        }
                    }
                    // The list size picks the follow-up: one entry with id 0 opens the message
                    // form only if something was excluded, prefixed with No OI to generate Bulk
                    // Orders; one real entry opens it prefixed with One OI to generate Order; any
                    // other count closes an open message form.
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count == 1 && clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[0].OIB_ID == 0)
                    {
                        if (lErrMsg != string.Empty)
                        {
                            lErrMsg = "No OI to generate Bulk Orders " + Environment.NewLine + lErrMsg;
                            clsMain.gobjFrmMdi.OpenBulkOIOrdMsgForm();
                        }
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count == 1 && clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[0].OIB_ID != 0)
                    {
                        lErrMsg = "One OI to generate Order " + Environment.NewLine + lErrMsg;
                        clsMain.gobjFrmMdi.OpenBulkOIOrdMsgForm();
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrdMsgForm != null && !clsMain.gobjFrmMdi.gobjfrmBulkOIOrdMsgForm.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBulkOIOrdMsgForm.Close();
                    }
                }
            }
            catch (Exception f)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "FillOIBulkOrdersData", "FillOIBulkOrdersData", f);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSqlValue(string value)
        {
            // Null becomes an empty string, so the literal becomes two quotes with nothing
            // between. Example: ab'c becomes ab''c.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Method to calculate Perc Qty
        /// </summary>
        private void CalculatePercQty()
        {
            // Runs on Preview and after a send. For each list entry it re-reads the blotter,
            // recomputes the open quantity as FillOIBulkOrdersData does, and writes the order
            // quantity into the grid row with the same index. Full uses the whole open quantity;
            // Perc takes that share, capped at the open quantity, and for non-equity rounds it to
            // whole lots with one lot as the minimum. Rows with nothing open add to lPerErrMsg and
            // leave their cell unwritten.
            BlotterSnapShot objBlotterSnapShot;
            BlotterQuantity objBlotterQuantity;
            int iRow = 0;
            double lIntOIId = 0;
            string lStatus = string.Empty;
            string strInstrType = string.Empty;
            double lIntQty = 0;
            double quantityPerc = 0;
            double lintLotSize = 0;
            int tempAlgoId;
            try
            {
                for (iRow = 0; iRow < clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count; ++iRow)
                {
                    objBlotterSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[iRow].OIB_ID);
                    objBlotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(objBlotterSnapShot.OIB_ID);
                    lIntOIId = objBlotterSnapShot.OIB_ID;
                    // Entries with id 0 are passed over, so their grid row stays blank.
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count != 0
                        && clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[iRow].OIB_ID != 0)
                    {
                        lStatus = objBlotterSnapShot.Status;

                        // Excluded statuses leave the row's quantity cell unwritten, with no
                        // message.
                        if (lStatus == "Assigned" || lStatus == "Transit" || lStatus == "Reported" || lStatus == "Cancelled" || lStatus == "DoneForDay" || lStatus == "" || lStatus == "CancelReq" || lStatus == "AmendReq" || lStatus == "SentFulToExch")
                        {
                        }
                        else
                        {
                            lIntQty = objBlotterSnapShot.Quantity;
                            if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(lIntOIId, false, out tempAlgoId) == "NONALGO")
                            {
                                if (objBlotterQuantity.PreviousQuantity != 0)
                                {
                                    lIntQty = lIntQty - objBlotterQuantity.PreviousQuantity;
                                }
                                if (objBlotterQuantity.ExecutedQuantity != 0)
                                {
                                    lIntQty = lIntQty - objBlotterQuantity.ExecutedQuantity;
                                }
                                double intLegTot = objBlotterQuantity.NseOutQuantity + objBlotterQuantity.BseOutQuantity;
                                if (intLegTot != 0)
                                {
                                    lIntQty = lIntQty - intLegTot;
                                }
                            }
                            else
                            {
                                lIntQty = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(lIntOIId);
                            }

                            if (lIntQty <= 0)
                            {
                                lPerErrMsg = lPerErrMsg + lIntOIId.ToString() + " Outstanding order quantity is zero OR OI is sliced completely";
                            }
                            else
                            {
                                strInstrType = objBlotterSnapShot.InstrumentType;
                                if (lIntQty > 0)
                                {
                                    if (rdoFull.Checked)
                                    {
                                        FinalQtyToDisplayInSpread = lIntQty;
                                    }
                                    else if (rdoPerc.Checked)
                                    {
                                        // Share of the open quantity; example 250 open at 40
                                        // percent gives 100. Results above the open quantity are
                                        // capped to it.
                                        quantityPerc = lIntQty * (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQtyPerc.Text) / 100);
                                        if (quantityPerc > lIntQty)
                                        {
                                            quantityPerc = lIntQty;
                                        }
                                        if (strInstrType == "EQUITY")
                                        {
                                            FinalQtyToDisplayInSpread = quantityPerc;
                                            // For EQUITY the check is on the Quantity stored in
                                            // the shared list, not on the computed share, so a
                                            // zero stored quantity skips the row with a message.
                                            if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[iRow].Quantity == 0)
                                            {
                                                lPerErrMsg = lPerErrMsg + lIntOIId.ToString() + " Quantity % not Sufficient";
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            // Non-equity shares round to whole lots with
                                            // Convert.ToInt64, which rounds halves to even.
                                            // Example with lot 50: a share of 125 is 2.5 lots,
                                            // rounded to 2, giving 100; a share of 175 is 3.5
                                            // lots, rounded to 4, giving 200. A share below one
                                            // lot becomes exactly one lot.
                                            lintLotSize = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[iRow].LotSize;
                                            if (quantityPerc < lintLotSize)
                                            {
                                                FinalQtyToDisplayInSpread = lintLotSize;
                                            }
                                            else
                                            {
                                                quantityPerc = Convert.ToInt64(quantityPerc / lintLotSize) * lintLotSize;
                                                FinalQtyToDisplayInSpread = quantityPerc;
                                            }
                                        }
                                    }
                                }
                                // Whatever the mode, the quantity is floored to a whole number and
                                // never shown below 1; example 99.6 becomes 99 and 0.4 becomes 1.
                                if (FinalQtyToDisplayInSpread < 1)
                                {
                                    FinalQtyToDisplayInSpread = 1;
                                }
                                else
                                {
                                    FinalQtyToDisplayInSpread = Math.Floor(FinalQtyToDisplayInSpread);
                                }
                                // The grid row is the list index, so grid rows and list entries
                                // stay aligned for PopulateSpread and btnSend_Click.
                                fpBulkOIOrderSend_Sheet1.Cells[iRow, colOrderQty].Text = Convert.ToString(FinalQtyToDisplayInSpread);
                            }
                        }

                    }
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "CalculatePercQty", "frmBulkOIOrderSend_CalculatePercQty", x);
            }
        }

        /// <summary>
        /// Method to Populate Spread
        /// </summary>
        private void PopulateSpread()
        {
            // Writes each list entry whose id and stored Quantity are non-zero into the grid row
            // with the same index, so skipped entries leave blank rows. The order-quantity column
            // is left as CalculatePercQty wrote it. Afterwards it sets the row count to the list
            // size, ticks every selection box, and sets the status label and the OI Log button.
            string lsSettlor = string.Empty;
            try
            {
                for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count; i++)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].OIB_ID != 0 && clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].Quantity != 0)
                    {
                        fpBulkOIOrderSend_Sheet1.Cells[i, colSecurityId].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].SecurityID;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colBuySell].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].Side.ToString();
                        fpBulkOIOrderSend_Sheet1.Cells[i, colIntRefId].Text = Convert.ToString(clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].OIB_ID);
                        fpBulkOIOrderSend_Sheet1.Cells[i, colInstrument].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].Instrument;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colSymbol].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].SecurityName;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colExpDate].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].ExpDate;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colStrikePrice].Text = Convert.ToString(clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].StrikePrice);
                        fpBulkOIOrderSend_Sheet1.Cells[i, colOptType].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].OptionType;
                        // Price always shows MKT and book type RL; btnSend_Click reads the book
                        // type back from this column.
                        fpBulkOIOrderSend_Sheet1.Cells[i, colPrice].Text = "MKT";
                        fpBulkOIOrderSend_Sheet1.Cells[i, colMktType].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].MktType;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colBookType].Text = "RL";
                        fpBulkOIOrderSend_Sheet1.Cells[i, colLimitPrice].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].LimitPrice;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colProClient].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].ClientType;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colClientId].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].ClientId;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colClientName].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].ClientName;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colDiscQty].Text = Convert.ToString(clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].discQty);
                        // The settlor column takes the NSE or BSE custodian for the form's
                        // exchange, split by equity versus other instruments; column 3 is
                        // colInstrument.
                        if (Exchange == "NSE")
                        {
                            if (fpBulkOIOrderSend_Sheet1.Cells[i, 3].Text == "EQUITY")
                            {
                                lsSettlor = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].NSECust;
                            }
                            else
                            {
                                lsSettlor = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].NSEDrvCust;
                            }
                        }
                        else if (Exchange == "BSE")
                        {

                            if (fpBulkOIOrderSend_Sheet1.Cells[i, 3].Text == "EQUITY")
                            {
                                lsSettlor = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].BSECust;
                            }
                            else
                            {
                                lsSettlor = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].BSEDrvCust;
                            }
                        }

                        fpBulkOIOrderSend_Sheet1.Cells[i, colSettler].Text = lsSettlor;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colSerialNoCol].Text = i.ToString();
                        fpBulkOIOrderSend_Sheet1.Cells[i, colOptType].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].OrderType;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colProduct].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].Product;
                        fpBulkOIOrderSend_Sheet1.Cells[i, colSourceFlag].Text = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].Source;
                        // Market protection shows the user's BSE protection value only for equity
                        // rows when the exchange is not NSE; every other row shows --.
                        // btnSend_Click parses this column only for BSE equity rows.
                        if (Exchange != "NSE")
                        {
                            if (fpBulkOIOrderSend_Sheet1.Cells[i, colInstrument].Text == "EQUITY")
                            {
                                fpBulkOIOrderSend_Sheet1.Cells[i, colMktProt].Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserBSEProt);
                            }
                            else
                            {
                                fpBulkOIOrderSend_Sheet1.Cells[i, colMktProt].Text = "--";
                            }
                        }
                        else
                        {
                            fpBulkOIOrderSend_Sheet1.Cells[i, colMktProt].Text = "--";
                        }
                    }
                }
                // Row count follows the list size even when some entries were skipped above.
                fpBulkOIOrderSend_Sheet1.RowCount = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count;
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count > 0)
                {
                    fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                    for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count; i++)
                    {
                        fpBulkOIOrderSend_Sheet1.Cells[i, 0].Value = true;
                    }
                }
                else
                {
                    fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count; i++)
                    {
                        fpBulkOIOrderSend_Sheet1.Cells[i, 0].Value = false;
                    }
                }
                if (fpBulkOIOrderSend_Sheet1.NonEmptyRowCount != 0)
                {
                    SelectAll(true);
                    lblErrormsg.Text = "Total Records: " + fpBulkOIOrderSend_Sheet1.NonEmptyRowCount.ToString();
                }
                else
                {
                    SelectAll(false);
                    lblErrormsg.Text = "No Records to view";
                }
                // A percentage message replaces the record count in the label so the user is
                // pointed to the OI log.
                if (lPerErrMsg != string.Empty)
                {
                    lblErrormsg.Text = "Quantity % not Sufficient. Please View OI Log";
                }
                if (lPerErrMsg != string.Empty || lblErrormsg.Text != string.Empty)
                {
                    btnOILog.Visible = true;
                }
                else
                {
                    btnOILog.Visible = false;
                }
                // The title changes from Bulk OI Order Send once a preview has been built.
                this.Text = "Sending Bulk Orders";
            }
            catch (Exception f)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "PopulateSpread", "frmBulkOIOrderSend_PopulateSpread", f);
            }
        }
        #endregion

        #region SELECT ALL, UNLOAD, SETTINGS
        /// <summary>
        /// Method to Select_All
        /// </summary>
        /// <param name="checkUnCheck"></param>
        private void SelectAll(bool checkUnCheck)
        {
            // Sets column 0 for the first NonEmptyRowCount rows only; rows beyond that count keep
            // their value.
            try
            {
                if (checkUnCheck)
                {
                    for (int iRow = 0; iRow < fpBulkOIOrderSend_Sheet1.NonEmptyRowCount; iRow++)
                    {
                        fpBulkOIOrderSend_Sheet1.Cells[iRow, 0].Value = true;
                    }
                }
                else
                {
                    for (int iRow = 0; iRow < fpBulkOIOrderSend_Sheet1.NonEmptyRowCount; iRow++)
                    {
                        fpBulkOIOrderSend_Sheet1.Cells[iRow, 0].Value = false;
                    }
                }
            }
            catch (Exception f)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "SelectAll", "frmBulkOIOrderSend_SelectAll", f);
            }
        }

        /// <summary>
        /// Save Settings
        /// </summary>
        private void SaveSpreadSettings()
        {
            try
            {
                // Saves the column layout under the same BulkOIOrderSend key the constructor
                // loads, then writes the settings out.
                SettingsManager.SaveFarPointColumnSettting(fpBulkOIOrderSend_Sheet1, "BulkOIOrderSend");
                SettingsManager.SaveSettings();

            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, this.Name, "frmBulkOIOrderSend_SaveSpreadSettings", x);
            }
        }

        /// <summary>
        /// To close form
        /// </summary>
        private void UnloadForm()
        {
            // Runs from FormClosed. Clears the shared list so the blotter holds no stale entries,
            // resets BtnOILogClicked, saves the column layout, detaches the socket handlers so a
            // closed form gets no more replies, and hands the form back to the MDI form. An
            // exception in any step skips the steps after it and is only logged.
            try
            {
                clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Clear();
                clsVariables.BtnOILogClicked = false;
                SaveSpreadSettings();
                UnsubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBulkOIOrderSend-UnloadForm", "frmBulkOIOrderSend-UnloadForm", ex);
            }
        }

        /// <summary>
        /// To remove TCPEvents
        /// </summary>
        private void UnsubscribeEvents()
        {
            // Builds delegates for the same three methods as SubscribeEvents; delegates with the
            // same target and method are equal, so -= removes the ones added there.
            try
            {
                if (mobjSocket != null)
                {
                    mobjSocket.TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved);
                    mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved);
                    mobjSocket.TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved -= new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved);
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "UnsubscribeEvents", "frmBulkOIOrderSend_UnsubscribeEvents", x);
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Shows the grid and restores the saved height before validating, so the grid is visible
        /// even when validation fails. Perc mode needs a value above 0 and at most 100; on failure
        /// the label says why and nothing is recalculated. Otherwise the sheet text is reset and
        /// rebuilt by CalculatePercQty and then PopulateSpread, in that order, because
        /// PopulateSpread keeps the quantity cells CalculatePercQty wrote.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            try
            {
                grpSpread.Visible = true;
                btnSend.Visible = true;
                btnClose.Visible = true;
                lResErrMsg = string.Empty;
                this.Height = OriginalFormHieght;
                if (rdoPerc.Checked)
                {
                    if (txtQtyPerc.Text == string.Empty)
                    {
                        lblErrormsg.Text = "Quantity Percentage(%) can not be blank";
                        txtQtyPerc.Focus();
                        return;
                    }
                    else if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtQtyPerc.Text) <= 0 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtQtyPerc.Text) > 100)
                    {
                        lblErrormsg.Text = "Quantity Percentage(%) should be Valid ";
                        txtQtyPerc.Focus();
                        return;
                    }
                }
                // Clears text in every cell so quantities from an earlier preview do not stay in
                // rows now skipped.
                fpBulkOIOrderSend_Sheet1.Cells[0, 0, fpBulkOIOrderSend_Sheet1.RowCount - 1, fpBulkOIOrderSend_Sheet1.ColumnCount - 1].ResetText();
                CalculatePercQty();
                PopulateSpread();
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "btnPreview_Click", "frmBulkOIOrderSend_btnPreview_Click", x);
            }
        }

        /// <summary>
        /// To clear Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears the label and grid text and unticks the rows. In Perc mode the percentage box
            // is emptied; otherwise it goes back to 100.
            try
            {

                lblErrormsg.Text = string.Empty;
                if (rdoPerc.Checked)
                {
                    txtQtyPerc.Text = string.Empty;
                }
                else
                {
                    txtQtyPerc.Text = "100";
                }
                fpBulkOIOrderSend_Sheet1.Cells[0, 0, fpBulkOIOrderSend_Sheet1.RowCount - 1, fpBulkOIOrderSend_Sheet1.ColumnCount - 1].ResetText();
                SelectAll(false);
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "btnClear_Click", "frmBulkOIOrderSend_btnClear_Click", x);
            }
        }

        /// <summary>
        /// Closing raises FormClosed, which calls UnloadForm.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets BtnOILogClicked before opening the message form; the form opens only if the label
        /// or one of lPerErrMsg and lResErrMsg has text.
        /// </summary>
        private void btnOILog_Click(object sender, EventArgs e)
        {
            try
            {
                clsVariables.BtnOILogClicked = true;
                if (lblErrormsg.Text != string.Empty || lPerErrMsg != string.Empty || lResErrMsg != string.Empty)
                {
                    clsMain.gobjFrmMdi.OpenBulkOIOrdMsgForm();
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "btnOILog_Click", "frmBulkOIOrderSend_btnOILog_Click", x);
            }
        }


        /// <summary>
        /// To Send Data From UI to Back-end
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_Click(object sender, EventArgs e)
        {
            #region Variable Declaration
            // Sends the ticked rows one at a time. The first loop only confirms that at least one
            // of the first NonEmptyRowCount rows is ticked. For each ticked row it builds the
            // order fields from the grid, recomputes the open quantity from the blotter, and sends
            // only if that quantity covers the grid quantity; otherwise the Remarks cell and
            // lResErrMsg record the refusal. After each send it waits for a reply before the next
            // row, then rebuilds the grid from the list as it now stands.
            int iRow;
            int lIntAlgoId;
            int PartFillFlag = 0;
            int sPro = 0;
            int lblIntMktType = 0;
            int intBookType = 0;
            int shoCloseOut = 0;
            int intSLBook = 0;
            int intFoundLesser;
            double DblMktProt = 0;
            double intRefNum = 0;
            double lintQty = 0;
            double lintMktProReal = 0;
            double lintMktProtLimit = 0;
            double lintPrice = 0;
            double lintDiscQty;
            long lintOrderQty = 0;
            long lngSettor = 0;
            long PartFillOpt = 0;
            long lintSeqNo = 0;
            long lintDisclosedQty = 0;
            string lstrClientID = string.Empty;
            string txtInstrument = string.Empty;
            string cmbProduct = string.Empty;
            string sec_Id = string.Empty;
            string lblMktType = string.Empty;
            string lblbooktype = string.Empty;
            string lbltelldate = string.Empty;
            string txtClient = string.Empty;
            string txtAccount = string.Empty;
            string clbclienttype = string.Empty;
            string lstPhyMktClosed = string.Empty;
            string lstPhyMktStatus = string.Empty;
            string txtltp = string.Empty;
            string lstrValidity = string.Empty;
            string cbBuySell = string.Empty;
            string strMktProtLimit = string.Empty;
            string lstrSettlor = string.Empty;
            string lstrAction = string.Empty;
            string OISource = string.Empty;
            string cmbPartFill = string.Empty;
            clsConstantsEnums.EnumInternalTranscode lintOIOptType;
            #endregion
            try
            {
                // Reset on each send so the log holds only this pass's refusals and errors.
                lResErrMsg = string.Empty;
                if (fpBulkOIOrderSend_Sheet1.NonEmptyRowCount != 0)
                {
                    bool lSelectRow = false;
                    for (int index = 0; index < fpBulkOIOrderSend_Sheet1.NonEmptyRowCount; index++)
                    {
                        // TryParse leaves the flag false when the cell text is not a boolean.
                        bool.TryParse(fpBulkOIOrderSend_Sheet1.Cells[index, 0].Value.ToString(), out lSelectRow);
                        if (lSelectRow == true)
                        {
                            break;
                        }
                    }
                    if (!lSelectRow)
                    {
                        lblErrormsg.Text = "Select orders to send";
                        return;
                    }
                }
                else
                {
                    return;
                }

                // Controls are disabled while sending; each reply handler calls
                // EnableDisableControls(true), which enables them again, including grpQty and
                // grpSpread.
                btnSend.Enabled = false;
                btnClose.Enabled = false;
                grpSendBulkOrders.Enabled = false;
                fpBulkOIOrderSend.Enabled = false;

                // The loop bound is fixed before sending; reply handlers may remove list entries
                // while the loop pumps messages, while the grid rows keep their positions.
                int lCounter = clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count;
                for (iRow = 0; iRow < lCounter; iRow++)
                {
                    bool flag;
                    bool.TryParse(fpBulkOIOrderSend_Sheet1.Cells[iRow, 0].Value.ToString(), out flag);
                    if (flag)
                    {
                        // lstrClientID holds the logged-in user id; the OI's client comes from the
                        // grid into txtClient.
                        lstrClientID = clsBALCommon.gobjclsLogin.UserId.ToString();
                        txtInstrument = fpBulkOIOrderSend_Sheet1.Cells[iRow, colInstrument].Value.ToString();
                        // Product and segment are looked up by the grid's product and instrument
                        // text.
                        cmbProduct = clsConstantsEnums.ProductValues[fpBulkOIOrderSend_Sheet1.Cells[iRow, colProduct].Value.ToString()];
                        string Xsegment = clsBALCommon.gobjclsVariable.GetSegment[txtInstrument.ToString()];
                        // Transcode: EQUITY uses the equity entry request, segment G uses the
                        // currency request, anything else the derivative request.
                        if (txtInstrument == "EQUITY")
                        {
                            lintOIOptType = clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_REQ;
                        }
                        else if (Xsegment == "G")
                        {
                            lintOIOptType = clsConstantsEnums.EnumInternalTranscode.TC_INT_CUR_ORDER_ENTRY_REQ;
                        }
                        else
                        {
                            lintOIOptType = clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY_REQ;
                        }
                        sec_Id = fpBulkOIOrderSend_Sheet1.Cells[iRow, colSecurityId].Value.ToString();
                        lblMktType = fpBulkOIOrderSend_Sheet1.Cells[iRow, colMktType].Value.ToString();
                        lblbooktype = fpBulkOIOrderSend_Sheet1.Cells[iRow, colBookType].Value.ToString();
                        // lbltelldate holds the shared entity id.
                        lbltelldate = clsVariables.gstrEntityID;
                        txtClient = fpBulkOIOrderSend_Sheet1.Cells[iRow, colClientId].Value.ToString();
                        txtAccount = clsBALCommon.gobjclsValidation.GetAccCode(txtClient);
                        clbclienttype = fpBulkOIOrderSend_Sheet1.Cells[iRow, colProClient].Value.ToString();
                        // On NSE an FI client type is sent as CLI.
                        if (Exchange == "NSE" && clbclienttype == "FI")
                        {
                            clbclienttype = "CLI";
                        }
                        // The OI id is read back from the grid and used both to fetch the blotter
                        // record and as the reference passed with the order.
                        intRefNum = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBulkOIOrderSend_Sheet1.Cells[iRow, colIntRefId].Value.ToString());
                        lngSettor = 0;

                        // Market-closed and status values are set to 0 unless the book is AU on
                        // BSE; in that case they keep what they held, starting from empty.
                        if (lblbooktype != "AU" || Exchange != "BSE")
                        {
                            lstPhyMktClosed = "0";
                            lstPhyMktStatus = "0";
                        }

                        txtltp = string.Empty;
                        // Every bulk order goes out with validity Day and an empty last traded
                        // price.
                        lstrValidity = "Day";
                        cbBuySell = fpBulkOIOrderSend_Sheet1.Cells[iRow, colBuySell].Value.ToString();

                        // Quantity is checked and orders sent only while bulkSelectedOis still has
                        // entries; if it has been cleared, no ticked row is sent.
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count > 0)
                        {
                            BlotterSnapShot lobjSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(intRefNum);
                            BlotterQuantity lobjBlotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(lobjSnapShot.OIB_ID);
                            lobjBlotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(lobjSnapShot.OIB_ID);
                            lintQty = lobjSnapShot.Quantity;
                            if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(intRefNum, false, out lIntAlgoId) == "NONALGO")
                            {
                                if (lobjBlotterQuantity.PreviousQuantity != 0)
                                {
                                    lintQty = lintQty - lobjBlotterQuantity.PreviousQuantity;
                                }
                                if (lobjBlotterQuantity.ExecutedQuantity != 0)
                                {
                                    lintQty = lintQty - lobjBlotterQuantity.ExecutedQuantity;
                                }
                                double lintBroadcastedQty = lobjBlotterQuantity.NseOutQuantity + lobjBlotterQuantity.BseOutQuantity;
                                if (lintBroadcastedQty != 0)
                                {
                                    lintQty = lintQty - lintBroadcastedQty;
                                }
                            }
                            else
                            {
                                lintQty = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(intRefNum);
                            }

                            // Example: 250 open against 300 in the grid is refused; 250 open
                            // against 200 is sent.
                            lintOrderQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpBulkOIOrderSend_Sheet1.Cells[iRow, colOrderQty].Value.ToString());

                            if (lintQty <= 0 || lintQty < lintOrderQty)
                            {
                                fpBulkOIOrderSend_Sheet1.Cells[iRow, colRemarks].Text = "Outstanding order quantity  not Sufficient";
                                lResErrMsg = lResErrMsg + intRefNum.ToString() + "Outstanding order quantity  not Sufficient";
                            }
                            else
                            {
                                // For EQUITY, when the user's own disclosed setting is 0 and the
                                // client has a percentage, disclosed quantity is that percentage
                                // of the order quantity, truncated, and a result under 1 becomes
                                // 0. Example: 10 percent of 250 gives 25; 0.3 percent of 250 gives
                                // 0.75, so 0. On BSE a zero disclosed quantity then becomes the
                                // full order quantity.
                                lintDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBulkOIOrderSend_Sheet1.Cells[iRow, colDiscQty].Value.ToString());

                                if (txtInstrument == "EQUITY")
                                {
                                    if (clsBALCommon.gobjclsVariable.UserDiscQty == 0)
                                    {
                                        if (lintDiscQty != 0)
                                        {
                                            if (lintDiscQty / 100 * lintOrderQty < 1)
                                            {
                                                lintDisclosedQty = 0;
                                            }
                                            else
                                            {
                                                lintDisclosedQty = (long)(lintDiscQty / 100 * lintOrderQty);
                                            }
                                            if (lintDisclosedQty != 0)
                                            {
                                                lintDisclosedQty = -1 * (int)(-1L * lintDisclosedQty);
                                            }
                                        }

                                        if (Exchange == "BSE" && lintDisclosedQty == 0)
                                        {
                                            lintDisclosedQty = lintOrderQty;
                                        }
                                    }
                                    else if (Exchange == "BSE" && lintDisclosedQty == 0)
                                    {
                                        lintDisclosedQty = lintOrderQty;
                                    }
                                }

                                // These order fields are set to the same values for every row.
                                PartFillOpt = 0;
                                PartFillFlag = 1;
                                lintMktProReal = 0;
                                lintMktProtLimit = 0;
                                strMktProtLimit = string.Empty;
                                sPro = 0;
                                lblIntMktType = 0;
                                intBookType = 0;
                                // shoCloseOut is 0 for BSE and 1 for NSE; any other exchange keeps
                                // the previous value, starting from 0.
                                if (Exchange == "BSE")
                                {
                                    shoCloseOut = 0;
                                }
                                else if (Exchange == "NSE")
                                {
                                    shoCloseOut = 1;
                                }
                                // intSLBook is 1 only for book type SL; PopulateSpread always
                                // writes RL, so rows it built give 0.
                                if (lblbooktype == "SL")
                                {
                                    intSLBook = 1;
                                }
                                else
                                {
                                    intSLBook = 0;
                                }
                                // A null settlor cell becomes an empty string instead of throwing
                                // on ToString.
                                if (fpBulkOIOrderSend_Sheet1.Cells[iRow, colSettler].Value != null)
                                {
                                    lstrSettlor = fpBulkOIOrderSend_Sheet1.Cells[iRow, colSettler].Value.ToString();
                                }
                                else
                                {
                                    lstrSettlor = string.Empty;
                                }
                                lintSeqNo = 0;
                                lstrAction = "A";
                                OISource = fpBulkOIOrderSend_Sheet1.Cells[iRow, colSourceFlag].Value.ToString();
                                intFoundLesser = 0;
                                // For BSE equity the market protection comes from the grid; a
                                // value that differs from the user's BSE protection is multiplied
                                // by 100, and an equal one is passed unchanged. Example: with user
                                // value 5 a grid value of 2 becomes 200. Other rows send 0.
                                if (Exchange == "BSE" && PartFillFlag == 1 && txtInstrument == "EQUITY")
                                {
                                    DblMktProt = Convert.ToDouble(fpBulkOIOrderSend_Sheet1.Cells[iRow, colMktProt].Value.ToString());
                                    if (DblMktProt != clsBALCommon.gobjclsVariable.UserBSEProt)
                                    {
                                        DblMktProt = DblMktProt * 100;
                                    }
                                    else
                                    {
                                        DblMktProt = clsBALCommon.gobjclsVariable.UserBSEProt;
                                    }
                                }
                                else
                                {
                                    DblMktProt = 0;
                                }
                                cmbPartFill = "N";

                                // A new sequence number is stored in the shared
                                // BulkOIOederSendSeqNo before sending; the reply handlers match a
                                // reply to this order by comparing its header SeqNo with it.
                                clsVariables.BulkOIOederSendSeqNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                                // Non-equity rows go through SendOrderDerivative and equity rows
                                // through SendOrderEquity; both get price 0 from lintPrice, which
                                // nothing in this method changes.
                                if (txtInstrument != "EQUITY")
                                {
                                    clsMain.gobjFrmMdi.SendOrderDerivative(lintPrice, 1, Exchange, lstrClientID, sec_Id, lblMktType, lblbooktype, lbltelldate, txtClient, clbclienttype, lngSettor, txtltp, lstrValidity, cbBuySell, lintDisclosedQty, lintOrderQty, PartFillOpt, PartFillFlag, lintMktProReal, lintMktProtLimit, strMktProtLimit, sPro, lblIntMktType, intBookType, shoCloseOut, intSLBook, ";", lstrSettlor, lintOIOptType, lintSeqNo, lstrAction, cmbProduct, cmbPartFill, intRefNum, clsVariables.BulkOIOederSendSeqNo, 2000, 0d, "", txtAccount, OISource, intFoundLesser, "", "");
                                }
                                else
                                {
                                    clsMain.gobjFrmMdi.SendOrderEquity(lintPrice, 1, Exchange, lstrClientID, sec_Id, lblMktType, lblbooktype, lbltelldate, txtClient, clbclienttype, lngSettor, txtltp, lstrValidity, cbBuySell, lintDisclosedQty, lintOrderQty, PartFillOpt, PartFillFlag, lintMktProReal, lintMktProtLimit, strMktProtLimit, sPro, lblIntMktType, intBookType, shoCloseOut, intSLBook, ";", lstrSettlor, lintOIOptType, lintSeqNo, lstrAction, lstPhyMktClosed, lstPhyMktStatus, cmbProduct, cmbPartFill, "", "", "", "", intRefNum, "", clsVariables.BulkOIOederSendSeqNo, 2000, 0d, "", txtAccount, OISource, DblMktProt, intFoundLesser);
                                }

                                // The flag is cleared after sending, then Application.DoEvents
                                // pumps messages so the socket handlers, marshalled onto the UI
                                // thread with Invoke, can run; the loop ends only when a handler
                                // sees the matching sequence number and sets the flag.
                                clsVariables.BulkOIOrderSendResp = false;

                                do
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                } while (clsVariables.BulkOIOrderSendResp == false);
                            }
                        }
                    }
                }
                // After all rows, the grid is cleared and rebuilt from the shared list, from which
                // the reply handlers removed answered OIs.
                fpBulkOIOrderSend_Sheet1.Cells[0, 0, fpBulkOIOrderSend_Sheet1.RowCount - 1, fpBulkOIOrderSend_Sheet1.ColumnCount - 1].ResetText();
                CalculatePercQty();
                PopulateSpread();
                if (fpBulkOIOrderSend_Sheet1.NonEmptyRowCount == 0)
                {
                    SelectAll(false);
                }
                else
                {
                    // If any row was refused or rejected, the OI Log button is shown so the
                    // reasons in lResErrMsg can be opened.
                    lblErrormsg.Text = "Total Records : " + fpBulkOIOrderSend_Sheet1.NonEmptyRowCount.ToString();
                    if (lResErrMsg != string.Empty)
                    {
                        btnOILog.Visible = true;
                    }
                }
            }

            catch (Exception f)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "btnSend_Click", "frmBulkOIOrderSend_btnSend_Click", f);
            }
        }

        /// <summary>
        /// To Enable/Disable Controls
        /// </summary>
        /// <param name="enableDisable"></param>        
        private void EnableDisableControls(bool enableDisable)
        {
            // Enables or disables the quantity group, the button group, the grid group, the grid
            // and the Send and Close buttons together.
            try
            {
                grpQty.Enabled = enableDisable;
                grpSendBulkOrders.Enabled = enableDisable;
                btnSend.Enabled = enableDisable;
                btnClose.Enabled = enableDisable;
                grpSpread.Enabled = enableDisable;
                fpBulkOIOrderSend.Enabled = enableDisable;
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "EnableDisableControls", "frmBulkOIOrderSend_EnableDisableControls", x);
            }
        }

        /// <summary>
        /// To Close the Window 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is also the form's CancelButton, so Escape reaches this handler as well.
            Close();
        }

        /// <summary>
        ///  To display the Total Number of Records in label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpBulkOIOrderSend_MouseMove(object sender, MouseEventArgs e)
        {
            // Refreshes the record count whenever the pointer moves over the grid, replacing any
            // error text in the label.
            try
            {
                if (fpBulkOIOrderSend_Sheet1.NonEmptyRowCount != 0)
                {
                    lblErrormsg.Text = "Total Records : " + fpBulkOIOrderSend_Sheet1.NonEmptyRowCount.ToString();
                }
                else
                {
                    lblErrormsg.Text = "No Records to view";
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "fpBulkOIOrderSend_MouseMove", "fpBulkOIOrderSend_MouseMove", x);
            }
        }

        /// <summary>
        /// Moving over the label clears it, so a message stays only until the pointer reaches it.
        /// </summary>
        private void lblErrormsg_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrormsg.Text = string.Empty;
        }

        /// <summary>
        /// to select only particular row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBulkOIOrderSend_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Space reaches this handler while the grid has focus. It toggles
            // column 0 of the active row unless that cell is locked; unticking clears the header
            // box, and ticking sets the header box again once every non-empty row is ticked.
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    int flagCount = 0;
                    if (!fpBulkOIOrderSend_Sheet1.Cells[fpBulkOIOrderSend_Sheet1.ActiveRowIndex, 0].Locked)
                    {
                        if (Convert.ToBoolean(fpBulkOIOrderSend_Sheet1.Cells[fpBulkOIOrderSend_Sheet1.ActiveRowIndex, 0].Value))
                        {
                            fpBulkOIOrderSend_Sheet1.Cells[fpBulkOIOrderSend_Sheet1.ActiveRowIndex, 0].Value = false;
                            if (Convert.ToBoolean(fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value))
                            {
                                fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                            }
                        }
                        else
                        {
                            fpBulkOIOrderSend_Sheet1.Cells[fpBulkOIOrderSend_Sheet1.ActiveRowIndex, 0].Value = true;
                            for (int lCounter = 0; lCounter < fpBulkOIOrderSend_Sheet1.NonEmptyRowCount; lCounter++)
                            {
                                if (Convert.ToBoolean(fpBulkOIOrderSend_Sheet1.Cells[lCounter, 0].Value))
                                {
                                    flagCount = flagCount + 1;
                                }
                            }
                            if (flagCount == fpBulkOIOrderSend_Sheet1.NonEmptyRowCount)
                            {
                                fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                            }

                        }
                    }
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBulkOIOrderSend_KeyDown", "frmBulkOIOrderSend_KeyDown", x);
            }
        }

        /// <summary>
        /// Event Handler CellClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpBulkOIOrderSend_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // A click on the column 0 header flips the header box and applies it to every row up
            // to RowCount; a click on a data cell in column 0 toggles only that row's box by
            // parsing its current value.
            try
            {
                bool dataInserted = false;
                if (e.ColumnHeader)
                {
                    if (e.Column == 0)
                    {
                        // Reference comparison with lchkType, which the load handler and
                        // PopulateSpread assign to the header cell.
                        if (fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].CellType == lchkType)
                        {
                            if (Convert.ToBoolean(fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value) == true)
                            {
                                fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                                for (int row = 0; row < fpBulkOIOrderSend_Sheet1.RowCount; row++)
                                {
                                    fpBulkOIOrderSend_Sheet1.Cells[row, 0].Value = false;
                                }
                            }
                            else
                            {
                                fpBulkOIOrderSend_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                                for (int row = 0; row < fpBulkOIOrderSend_Sheet1.RowCount; row++)
                                {
                                    fpBulkOIOrderSend_Sheet1.Cells[row, 0].Value = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    for (int row = 0; row < fpBulkOIOrderSend_Sheet1.RowCount; row++)
                    {
                        // The loop visits every row, but only the clicked row in column 0 matches.
                        if (e.Column == 0 && row == e.Row && fpBulkOIOrderSend_Sheet1.Cells[row, 0].Value.ToString() != null)
                        {
                            bool.TryParse(fpBulkOIOrderSend_Sheet1.Cells[row, 0].Value.ToString(), out dataInserted);
                            if (dataInserted == true)
                            {
                                fpBulkOIOrderSend_Sheet1.Cells[row, 0].Value = false;
                            }
                            else if (dataInserted == false)
                            {
                                fpBulkOIOrderSend_Sheet1.Cells[row, 0].Value = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "fpBulkOIOrderSend_CellClick", "fpBulkOIOrderSend_CellClick", ex, "", MiraVex.clsConstantsEnums.EnumCriticality.Low, MiraVex.clsConstantsEnums.EnumRespOutputColor.Red, "", MiraVex.clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        private void frmBulkOIOrderSend_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// to handle action on radio button full
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoFull_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever rdoFull's checked state changes, whether it becomes checked or
            // unchecked; it fixes the percentage at 100 and locks the box.
            try
            {
                txtQtyPerc.Text = "100";
                txtQtyPerc.Enabled = false;
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "rdoFull_CheckedChanged", "rdoFull_CheckedChanged", x);
            }
        }

        /// <summary>
        /// To handle action on radio button percentage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdoPerc_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever rdoPerc's checked state changes; it empties the box, enables it and
            // moves focus there for typing.
            try
            {
                txtQtyPerc.Text = string.Empty;
                txtQtyPerc.Enabled = true;
                txtQtyPerc.Focus();
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "rdoFull_CheckedChanged", "rdoFull_CheckedChanged", x);
            }
        }
        #endregion

        #region BO SOCKET EVENTS
        /// <summary>
        /// To receive error response for socket
        /// </summary>
        /// <param name="pbyteReceived"></param>
        private delegate void ORSResp(byte[] pRelayDataReceived);
        /// <summary>
        /// Error replies can arrive off the UI thread, so the handler re-invokes itself on the UI
        /// thread and returns. The bytes are converted to the error structure and passed through
        /// Twiddle before reading. Only a reply with the pending bulk sequence number releases the
        /// wait in btnSend_Click and appends its reason to lResErrMsg; controls are enabled again
        /// either way.
        /// </summary>
        private void mobjSocket_TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved(byte[] pbyteReceived)
        {
            try
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND intErrorResponse = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved), new object[] { pbyteReceived });
                    return;
                }
                intErrorResponse = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, intErrorResponse.GetType());
                intErrorResponse.Twiddle();
                if (intErrorResponse.IntRespHeader.SeqNo == clsVariables.BulkOIOederSendSeqNo)
                {
                    string strMsg = "ORDER NOT SENT : Reason: " + intErrorResponse.ErrorMessage;
                    clsVariables.BulkOIOrderSendResp = true;
                    // Zeroing the stored number means a later reply with the same number no longer
                    // matches.
                    clsVariables.BulkOIOederSendSeqNo = 0;
                    lResErrMsg = lResErrMsg + Environment.NewLine + strMsg;
                    tmrBulkOISendOrder.Enabled = false;
                }
                EnableDisableControls(true);
            }
            catch (Exception c)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "mobjSocket_TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved", "mobjSocket_TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved", c);
            }

        }

        /// <summary>
        /// For orders created in Equity Segment
        /// </summary>
        /// <param name="pbyteReceived"></param>
        private void mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved(byte[] pbyteReceived)
        {
            // Same pattern for equity order replies. A matching sequence number releases the wait
            // in btnSend_Click; whatever the number, the entry whose id equals the reply's
            // InternalRefID is removed from the shared list, so the next rebuild drops that OI.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved), new object[] { pbyteReceived });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE orderResponse = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE();
                // StructureFactory builds the reply structure from the raw bytes, replacing the
                // instance created on the line above.
                orderResponse = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE>.GetStructure(pbyteReceived);
                orderResponse.Twiddle();
                if (orderResponse.IntRespHeader.SeqNo == clsVariables.BulkOIOederSendSeqNo)
                {
                    clsVariables.BulkOIOrderSendResp = true;
                    tmrBulkOISendOrder.Enabled = false;
                }
                EnableDisableControls(true);
                PopulateSpreadAfterBulkSendResp(orderResponse);
            }
            catch (Exception c)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved", "mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved", c);
            }
        }

        /// <summary>
        /// populates spread after order is sent successfuly
        /// </summary>
        /// <param name="orderResponse"></param>
        private void PopulateSpreadAfterBulkSendResp(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE orderResponse)
        {
            // Changes only the shared list, not the grid: it removes entries whose OIB_ID equals
            // the reply's InternalRefID, and btnSend_Click rebuilds the grid afterwards.
            try
            {
                for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count; i++)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i].OIB_ID == orderResponse.InternalRefID)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Remove(clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis[i]);
                    }
                }
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "PopulateSpreadAfterBulkSendResp", "frmBulkOIOrderSend_PopulateSpreadAfterBulkSendResp", x);
            }
        }


        /// <summary>
        /// For orders created in Dervi Segment
        /// </summary>
        /// <param name="pbyteReceived"></param>
        private void mobjSocket_TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved(byte[] pbyteReceived)
        {
            // Counterpart of the equity handler for derivative replies, with the same sequence
            // check, control re-enabling and list removal.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved), new object[] { pbyteReceived });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE orderResponse = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE();
                orderResponse = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.OE_RESPONSE>.GetStructure(pbyteReceived);
                orderResponse.Twiddle();
                if (orderResponse.IntRespHeader.SeqNo == clsVariables.BulkOIOederSendSeqNo)
                {
                    clsVariables.BulkOIOrderSendResp = true;
                    tmrBulkOISendOrder.Enabled = false;
                }
                EnableDisableControls(true);
                PopulateSpreadAfterBulkSendResp(orderResponse);
            }
            catch (Exception c)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "mobjSocket_TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved", "mobjSocket_TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved", c);
            }
        }
        #endregion

        /// <summary>
        /// Registers this form as the application's active form each time it gains focus.
        /// </summary>
        private void frmBulkOIOrderSend_Activated(object sender, EventArgs e)
        {

            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// All cleanup goes through UnloadForm after the window has closed.
        /// </summary>
        private void frmBulkOIOrderSend_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception x)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLogging, "frmBulkOIOrderSend_FormClosed", string.Empty, x);
            }
        }

        #region Designer
        /// <summary>
        /// Container for components such as tmrBulkOISendOrder; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpQty;
        private System.Windows.Forms.RadioButton rdoFull;
        private System.Windows.Forms.RadioButton rdoPerc;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQtyPerc;
        private System.Windows.Forms.GroupBox grpSendBulkOrders;
        private System.Windows.Forms.Button btnOILog;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
        private FarPoint.Win.Spread.FpSpread fpBulkOIOrderSend;
        /// <summary>
        /// The sheet that the column constants index into.
        /// </summary>
        private FarPoint.Win.Spread.SheetView fpBulkOIOrderSend_Sheet1;
        private System.Windows.Forms.Label lblErrormsg;
        private System.Windows.Forms.Timer tmrBulkOISendOrder;
        private System.Windows.Forms.GroupBox grpSpread;

        /// <summary>
        /// Disposes the designer components when disposing is true, then the base form.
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
        /// Builds the layout and wires the radio changes, the four top buttons, Send and Close, the
        /// grid's click and mouse move, the label's mouse move, and the form's Load, Activated,
        /// FormClosed, FormClosing and KeyDown events. KeyPreview lets KeyDown see keys first, and
        /// the client area starts at 757 by 199 before SetSpreadVisiblefalse shrinks it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpQty = new System.Windows.Forms.GroupBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQtyPerc = new System.Windows.Forms.TextBox();
            this.rdoFull = new System.Windows.Forms.RadioButton();
            this.rdoPerc = new System.Windows.Forms.RadioButton();
            this.grpSendBulkOrders = new System.Windows.Forms.GroupBox();
            this.btnOILog = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.fpBulkOIOrderSend = new FarPoint.Win.Spread.FpSpread();
            this.fpBulkOIOrderSend_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrormsg = new System.Windows.Forms.Label();
            this.tmrBulkOISendOrder = new System.Windows.Forms.Timer(this.components);
            this.grpSpread = new System.Windows.Forms.GroupBox();
            this.grpQty.SuspendLayout();
            this.grpSendBulkOrders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBulkOIOrderSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBulkOIOrderSend_Sheet1)).BeginInit();
            this.grpSpread.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpQty
            // 
            this.grpQty.Controls.Add(this.lblQty);
            this.grpQty.Controls.Add(this.txtQtyPerc);
            this.grpQty.Controls.Add(this.rdoFull);
            this.grpQty.Controls.Add(this.rdoPerc);
            this.grpQty.Location = new System.Drawing.Point(7, 7);
            this.grpQty.Name = "grpQty";
            this.grpQty.Size = new System.Drawing.Size(294, 35);
            this.grpQty.TabIndex = 0;
            this.grpQty.TabStop = false;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.Location = new System.Drawing.Point(144, 14);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(77, 13);
            this.lblQty.TabIndex = 3;
            this.lblQty.Text = "Quantity(%)";
            // 
            // txtQtyPerc
            // 
            this.txtQtyPerc.Location = new System.Drawing.Point(227, 10);
            this.txtQtyPerc.Name = "txtQtyPerc";
            this.txtQtyPerc.Size = new System.Drawing.Size(62, 21);
            this.txtQtyPerc.TabIndex = 2;
            // 
            // rdoFull
            // 
            this.rdoFull.AutoSize = true;
            this.rdoFull.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoFull.Location = new System.Drawing.Point(8, 12);
            this.rdoFull.Name = "rdoFull";
            this.rdoFull.Size = new System.Drawing.Size(44, 17);
            this.rdoFull.TabIndex = 0;
            this.rdoFull.TabStop = true;
            this.rdoFull.Text = "Full";
            this.rdoFull.UseVisualStyleBackColor = true;
            this.rdoFull.CheckedChanged += new System.EventHandler(this.rdoFull_CheckedChanged);
            // 
            // rdoPerc
            // 
            this.rdoPerc.AutoSize = true;
            this.rdoPerc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoPerc.Location = new System.Drawing.Point(66, 12);
            this.rdoPerc.Name = "rdoPerc";
            this.rdoPerc.Size = new System.Drawing.Size(72, 17);
            this.rdoPerc.TabIndex = 1;
            this.rdoPerc.TabStop = true;
            this.rdoPerc.Text = "Perc(%)";
            this.rdoPerc.UseVisualStyleBackColor = true;
            this.rdoPerc.CheckedChanged += new System.EventHandler(this.rdoPerc_CheckedChanged);
            // 
            // grpSendBulkOrders
            // 
            this.grpSendBulkOrders.Controls.Add(this.btnOILog);
            this.grpSendBulkOrders.Controls.Add(this.btnCancel);
            this.grpSendBulkOrders.Controls.Add(this.btnClear);
            this.grpSendBulkOrders.Controls.Add(this.btnPreview);
            this.grpSendBulkOrders.Controls.Add(this.grpQty);
            this.grpSendBulkOrders.Location = new System.Drawing.Point(3, -4);
            this.grpSendBulkOrders.Name = "grpSendBulkOrders";
            this.grpSendBulkOrders.Size = new System.Drawing.Size(752, 49);
            this.grpSendBulkOrders.TabIndex = 1;
            this.grpSendBulkOrders.TabStop = false;
            // 
            // btnOILog
            // 
            this.btnOILog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOILog.Location = new System.Drawing.Point(674, 15);
            this.btnOILog.Name = "btnOILog";
            this.btnOILog.Size = new System.Drawing.Size(70, 23);
            this.btnOILog.TabIndex = 4;
            this.btnOILog.Text = "&OI Log";
            this.btnOILog.UseVisualStyleBackColor = true;
            this.btnOILog.Click += new System.EventHandler(this.btnOILog_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(470, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(394, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPreview.Location = new System.Drawing.Point(318, 15);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(70, 23);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSend
            // 
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Location = new System.Drawing.Point(609, 174);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(70, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(685, 174);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fpBulkOIOrderSend
            // 
            this.fpBulkOIOrderSend.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpBulkOIOrderSend.BackColor = System.Drawing.SystemColors.Control;
            this.fpBulkOIOrderSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBulkOIOrderSend.Location = new System.Drawing.Point(4, 11);
            this.fpBulkOIOrderSend.Name = "fpBulkOIOrderSend";
            this.fpBulkOIOrderSend.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBulkOIOrderSend_Sheet1});
            this.fpBulkOIOrderSend.Size = new System.Drawing.Size(742, 109);
            this.fpBulkOIOrderSend.TabIndex = 0;
            this.fpBulkOIOrderSend.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBulkOIOrderSend_CellClick);
            this.fpBulkOIOrderSend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpBulkOIOrderSend_MouseMove);
            // 
            // fpBulkOIOrderSend_Sheet1
            // 
            this.fpBulkOIOrderSend_Sheet1.Reset();
            this.fpBulkOIOrderSend_Sheet1.SheetName = "Sheet1";
            this.fpBulkOIOrderSend_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBulkOIOrderSend_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpBulkOIOrderSend_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBulkOIOrderSend_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBulkOIOrderSend_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpBulkOIOrderSend_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBulkOIOrderSend_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpBulkOIOrderSend_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBulkOIOrderSend_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpBulkOIOrderSend_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBulkOIOrderSend_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBulkOIOrderSend_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBulkOIOrderSend_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpBulkOIOrderSend_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBulkOIOrderSend_Sheet1.Rows.Default.Height = 18F;
            this.fpBulkOIOrderSend_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBulkOIOrderSend_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpBulkOIOrderSend_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrormsg
            // 
            this.lblErrormsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrormsg.Location = new System.Drawing.Point(7, 174);
            this.lblErrormsg.Name = "lblErrormsg";
            this.lblErrormsg.Size = new System.Drawing.Size(596, 23);
            this.lblErrormsg.TabIndex = 3;
            this.lblErrormsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrormsg_MouseMove);
            // 
            // grpSpread
            // 
            this.grpSpread.Controls.Add(this.fpBulkOIOrderSend);
            this.grpSpread.Location = new System.Drawing.Point(3, 42);
            this.grpSpread.Name = "grpSpread";
            this.grpSpread.Size = new System.Drawing.Size(752, 126);
            this.grpSpread.TabIndex = 2;
            this.grpSpread.TabStop = false;
            // 
            // frmBulkOIOrderSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(757, 199);
            this.Controls.Add(this.lblErrormsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.grpSendBulkOrders);
            this.Controls.Add(this.grpSpread);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBulkOIOrderSend";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bulk OI Order Send";
            this.Load += new System.EventHandler(this.frmBulkOIOrderSend_Load);
            this.Activated += new System.EventHandler(this.frmBulkOIOrderSend_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBulkOIOrderSend_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBulkOIOrderSend_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBulkOIOrderSend_KeyDown);
            this.grpQty.ResumeLayout(false);
            this.grpQty.PerformLayout();
            this.grpSendBulkOrders.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpBulkOIOrderSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBulkOIOrderSend_Sheet1)).EndInit();
            this.grpSpread.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

/*
 * Sends an order from the order-entry form and gates it behind an optional price-warning check.
 * ShowOrderPriceWarning builds a one-record last-traded-price request, clears
 * clsVariables.PriceWarningResp and sends the request through the MDI form. WaitingForResp spins
 * until that flag is true again and then waits on _go. It then either puts the cursor back on the
 * price box, when clsVariables.gbOrderDontSend is set, or starts tmrResp and calls SendOrderToORS
 * on the UI thread. OpenPriceWarning compares the order price with a last traded price and shows
 * frmPriceWarning or clears gbOrderDontSend, and InsertPortfolioOrderIntoDB writes portfolio
 * records and hands a structAdd snapshot to a worker thread.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        #region "Declaration"

        /// <summary>
        /// Cleared by SetFocusOnPrice each time an order is held back and the cursor returns to the
        /// price box.
        /// </summary>
        private bool _CheckOrder = false;
        /// <summary>
        /// Reused on every portfolio insert: InsertPortfolioOrderIntoDB fills it and passes it as
        /// the start argument of the add-security thread.
        /// </summary>
        private clsVariables.StrutForAddBulk structAdd = new clsVariables.StrutForAddBulk();
        /// <summary>
        /// The transaction code that both send paths in SendOrderToORS pass to SendOrder.
        /// </summary>
        private clsConstantsEnums.EnumInternalTranscode transcode;
        private ComboBox cboBuySell;
        public TextBox txtSecId;
        private ComboBox cboProduct;
        private ComboBox cboExchange;
        private TextBox txtClientId;
        private ComboBox cboBook;
        private ComboBox cboProCli;
        private TextBox txtMProt;
        public TextBox txtPrice;
        private ComboBox cboInstrument;
        private TextBox txtQty;
        private TextBox txtTrgrPrice;
        private TextBox txtDQQty;
        private TextBox txtOINo;
        private CheckBox chkRetain;
        private TextBox txtRemark;
        private Button btnKYM;
        private Button btnBuy;
        private Button btnCancel;
        private ComboBox cboOrdType;
        private TextBox txtCustID;
        private Label lblErrMsg;
        private TextBox txtMFQty;
        /// <summary>
        /// Started on the UI thread by WaitingForResp immediately before SendOrderToORS runs.
        /// </summary>
        private System.Windows.Forms.Timer tmrResp;
     
        private ComboBox cboBankName;
        private ComboBox cboBankDetails;
        private Button btnHold;
     
        private Label lblBankName;
        private Label lblBankxDetals;
        private DateTimePicker dateTimePickerGTD;
        #endregion

        #region Constants

        #endregion

        #region Delegetes

        #endregion

        #region Events

        #endregion

        #region Functions

        private void SetFocusOnPrice()
        {
            // WaitingForResp calls this from a non-UI thread, so it re-invokes itself through the
            // MainUI delegate. The return keeps the body from also running on the calling thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MainUI(SetFocusOnPrice));
                return;
            }
            _CheckOrder = false;
            lblErrMsg.Text = "";
            // The whole price is selected so the user can type a new one straight over the
            // rejected value.
            txtPrice.SelectAll();
            txtPrice.Focus();
        }

        /// <summary>
        /// Spins until clsVariables.PriceWarningResp becomes true. ShowOrderPriceWarning sets it to
        /// false just before the price request goes out, so the spin blocks until that request
        /// has been answered.
        /// </summary>
        private void WaitingForResp()
        {
            //For response waiting
            while (!clsVariables.PriceWarningResp)
            {
            }

            // A second gate after the flag spin: the order decision below is read only once this
            // wait returns.
            _go.WaitOne();
            // When the price-warning step leaves gbOrderDontSend set, the order is dropped and the
            // price box gets focus again. OpenPriceWarning clears this flag when the price is
            // inside the warning band.
            if (clsVariables.gbOrderDontSend)
            {
                SetFocusOnPrice();
                return;
            }

            // Invoke runs synchronously on the UI thread because SendOrderToORS touches form
            // controls. The timer starts before the send.
            this.Invoke((MethodInvoker)delegate
            {
                tmrResp.Start();
                SendOrderToORS();
            });
        }

        private void SendOrderToORS()
        {
            // The confirmation applies only when the floor-order warning is on and the order's
            // internal reference converts to 0. For example, "0" prompts and "1234" goes straight
            // to the plain send below.
            if (clsBALCommon.gobjclsVariable.UserfloorOrderWarning == true)

            {

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrder.InternalRefID.ToString()) == 0)
                {

                    // lstrLiquidation is raised only for the duration of this message box and
                    // lowered as soon as it returns.
                    clsBALCommon.gobjclsVariable.lstrLiquidation = true;
                    int lintflrordwarndresp = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Order will sent as a floor order." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Asterisk);
                    clsBALCommon.gobjclsVariable.lstrLiquidation = false;
                    // Only a return of 1 sends; any other answer just logs that the floor order
                    // was not sent.
                    if (lintflrordwarndresp == 1)
                    {
                        EnableDisable(false);
                        SendOrder(transcode);
                        lblErrMsg.Text = _resp;
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Response, "Order entry Eq : SendOrderToORS() ", "floor Order sent. Flag : " + clsBALCommon.gobjclsVariable.UserfloorOrderWarning.ToString());

                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Response, "Order entry Eq : SendOrderToORS() ", "floor Order not sent. Flag : " + clsBALCommon.gobjclsVariable.UserfloorOrderWarning.ToString());
                    }

                    // Leaving here stops the prompt path from falling through to the unconditional
                    // send below, so an order is never sent twice.
                    return;
                }
            }
            // Controls are disabled before SendOrder so the order can't be resubmitted while it is
            // in flight. The label then shows whatever text _resp holds after SendOrder returns.
            EnableDisable(false);
            SendOrder(transcode);
            lblErrMsg.Text = _resp;

        }

        /// <summary>
        /// Locks or unlocks the entry controls, but several controls are forced rather than
        /// following value. For the Speedex operator type, pro/client and client id are always
        /// disabled. Customer id and remark are never touched for user type 'W', and the disclosed
        /// quantity stays disabled for IOC orders even when enabling.
        /// </summary>
        private void EnableDisable(bool value)
        {
            try
            {
                
                dateTimePickerGTD.Enabled = value;
                cboBuySell.Enabled = value;
                cboExchange.Enabled = value;
                cboBook.Enabled = value;
                cboInstrument.Enabled = value;
                txtSecId.Enabled = value;
                chkRetain.Enabled = value;
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboProCli.Enabled = false;
                    txtClientId.Enabled = false;
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                    }
                    // CASH, PLEDGE-SELL and ENCASH leave the hold button and bank controls in
                    // whatever state they already have. Every other product shows or hides them
                    // along with value.
                    if (cboProduct.Text == "CASH" || cboProduct.Text == "PLEDGE-SELL" || cboProduct.Text == "ENCASH")
                    {
                    }
                    else
                    {
                        btnHold.Visible = value;
                        lblBankName.Enabled = value;
                        lblBankName.Visible = value;
                        cboBankName.Enabled = value;
                        cboBankName.Visible = value;
                        lblBankxDetals.Enabled = value;
                        lblBankxDetals.Visible = value;
                        cboBankDetails.Enabled = value;
                        cboBankDetails.Visible = value;
                    }
                }
                else
                {
                    cboProCli.Enabled = value;
                    txtClientId.Enabled = value;
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = value;
                    }
                }
                cboProduct.Enabled = value;
                txtOINo.Enabled = value;
                btnBuy.Enabled = value;
                btnKYM.Enabled = value;
                btnCancel.Enabled = value;
                txtQty.Enabled = value;
                txtPrice.Enabled = value;

                // With order type "IOC", EnableDisable(true) still leaves the disclosed-quantity
                // box disabled, while any other type follows value.
                if (!"IOC".Equals(cboOrdType.Text.Trim()))
                {
                    txtDQQty.Enabled = value;
                }
                else
                {
                    txtDQQty.Enabled = false;
                }
                

                txtMFQty.Enabled = value;
                cboOrdType.Enabled = value;
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtRemark.Enabled = value;
                }
                txtTrgrPrice.Enabled = value;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the current order as a portfolio ('P') row and, in the add/modify-portfolio case,
        /// a second reverse row. It then starts Thread_AddSecurity on the bulk order form with the
        /// serial and form values. Any exception is logged and swallowed, and lbnretvalue is
        /// returned.
        /// </summary>
        private bool InsertPortfolioOrderIntoDB()
        {
            Int32 lnrecsinsert = 0;
            Int32 lnserialno = 1;
            bool lbnretvalue = false;
            string lstroppositebuysell = string.Empty;
            string lstrostrprocli = string.Empty;
            try
            {
                // Duplicate guard: an uppercased security id already flagged 'P' stops the insert
                // and re-enables Cancel. Quotes are doubled so the id stays inside the SQL
                // literal.
                string lstrsql = "select ORDO_MKT_CAP from equity_orders_offline where ORDO_PORTFOLIO_FLG = 'P' and ORDO_SEM_SMST_SECURITY_ID = '" + txtSecId.Text.ToUpper().Replace("'", "''") + "'";

                if (clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrsql).Rows.Count != 0)
                {

                    clsBALCommon.gobjclsFunction.MessageBoxShow("Security already present in the portfolio.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnCancel.Enabled = true;
                    lbnretvalue = false;
                    return lbnretvalue;
                }


                // The next serial is max+1, or 1 for an empty table. For example, a max of 41
                // gives 42 for the first row.
                lstrsql = "select * from equity_ORDERS_OFFLINE";
                if (clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrsql).Rows.Count != 0)
                {

                    lstrsql = "select max(ORDO_SERIAL_NO) as lnserialno1 from equity_ORDERS_OFFLINE";
                    lnserialno = Convert.ToInt32(clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrsql).Rows[0]["lnserialno1"].ToString());
                    lnserialno = lnserialno + 1;
                }
                else
                {
                    lnserialno = 1;
                }

                // The opposite side is used only for the reverse row: "B" gives "S", and any other
                // indicator gives "B".
                if (mobjOrder.BuySellIndicator.ToString() == "B")
                {
                    lstroppositebuysell = "S";
                }
                else
                {
                    lstroppositebuysell = "B";
                }
                lstrostrprocli = cboProCli.Text;
                // Convert.ToInt16 throws OverflowException above 32767. The catch then logs it,
                // and no row is inserted.
                mobjOrder.SerialNo = Convert.ToInt16(lnserialno);


                mobjOrder.MktType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(mobjOrder.MktType);
                mobjOrder.OrdStatus = 'O';
                mobjOrder.OrderEntryDate = DateTime.Today.ToString();
                // A 12-hour clock with AM/PM, for example "02:05:09 PM".
                mobjOrder.OrderTime = DateTime.Now.ToString("hh:mm:ss tt");
                // Original, remaining and filled-today quantities all start at the total quantity,
                // while the remaining disclosed quantity starts at 0.
                mobjOrder.QtyOriginalInDoubleUploadOrders = Convert.ToDouble(mobjOrder.TotQty);
                mobjOrder.QtyRemInDoubleUploadOrd = Convert.ToDouble(mobjOrder.TotQty);
                mobjOrder.DiscQtyInDoubleUploadOrd = Convert.ToDouble(mobjOrder.DiscQty);
                mobjOrder.DiscQtyRem = 0;
                mobjOrder.QtyFillTodayUploadOrd = Convert.ToDouble(mobjOrder.TotQty);
                mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mobjOrder.SettlemnetDays = 7;
                mobjOrder.CompetitorPeriod = 0;
                mobjOrder.BseNoticeNum = string.Empty;
                mobjOrder.BseDelvFlag = string.Empty;
                mobjOrder.ExchClientID = string.Empty;
                mobjOrder.SolicitorPeriod = 0;
                mobjOrder.ProCli = lstrostrprocli;
                mobjOrder.ParticipantCode = "898";
                mobjOrder.CustID = "1442";
                mobjOrder.Origin = "N";
                mobjOrder.PortFolioFlag = 'P';
                mobjOrder.PortFolioFlagRev = 'N';
                mobjOrder.MktCAP = 0;
                mobjOrder.TransactionValue = 0;
                mobjOrder.Ltp = 0;


                // The first row carries PortFolioFlagRev 'N'.
                mobjOrder.InsertIntoEquityUploadOrders();

                // A second row is written only when the bulk form came from portfolio entry and
                // addmodifyportfolio is set. It repeats the fields with the opposite side and
                // PortFolioFlagRev 'R' at serial+1.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry && clsBALCommon.gobjclsVariable.addmodifyportfolio)
                {
                    //we need to put opposite buy sell in 2 record
                    lnserialno = lnserialno + 1;
                    mobjOrder.SerialNo = Convert.ToInt16(lnserialno);
                    mobjOrder.MktType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(mobjOrder.MktType);
                    mobjOrder.BuySellIndicator = Convert.ToChar(lstroppositebuysell);
                    mobjOrder.OrdStatus = 'O';
                    mobjOrder.OrderEntryDate = DateTime.Today.ToString();
                    mobjOrder.OrderTime = DateTime.Now.ToString("hh:mm:ss tt");
                    mobjOrder.QtyOriginalInDoubleUploadOrders = Convert.ToDouble(mobjOrder.TotQty);
                    mobjOrder.QtyRemInDoubleUploadOrd = Convert.ToDouble(mobjOrder.TotQty);
                    mobjOrder.DiscQtyInDoubleUploadOrd = Convert.ToDouble(mobjOrder.DiscQty);
                    mobjOrder.DiscQtyRem = 0;
                    mobjOrder.QtyFillTodayUploadOrd = Convert.ToDouble(mobjOrder.TotQty);
                    mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    mobjOrder.SettlemnetDays = 7;
                    mobjOrder.CompetitorPeriod = 0;
                    mobjOrder.BseNoticeNum = string.Empty;
                    mobjOrder.BseDelvFlag = string.Empty;
                    mobjOrder.ExchClientID = string.Empty;
                    mobjOrder.SolicitorPeriod = 0;
                    mobjOrder.ProCli = lstrostrprocli;
                    mobjOrder.ParticipantCode = "898";
                    mobjOrder.CustID = "1442";
                    mobjOrder.Origin = "N";
                    mobjOrder.PortFolioFlag = 'P';
                    mobjOrder.PortFolioFlagRev = 'R';
                    mobjOrder.MktCAP = 0;
                    mobjOrder.TransactionValue = 0;
                    mobjOrder.Ltp = 0;


                    mobjOrder.InsertIntoEquityUploadOrders();

                    // Stepping back makes structAdd carry the first row's serial. For example,
                    // rows 42 and 43 are written, and 42 is passed on.
                    lnserialno = lnserialno - 1;
                }

                //To pass values to Thread
                structAdd.serialNo = Int16.Parse(lnserialno.ToString());
                structAdd.secId = txtSecId.Text;
                structAdd.mktFlag = mobjOrder.MKTFlg;
                structAdd.Exchange = cboExchange.Text;
                structAdd.mProt = txtMProt.Text;
                structAdd.buySell = cboBuySell.Text;
                // At this point errCode is still 0 and successFlag is still false, because nothing
                // above changes either local.
                structAdd.errCode = lnrecsinsert;
                structAdd.successFlag = lbnretvalue;
                // The thread receives structAdd as its object argument and runs Thread_AddSecurity
                // on the bulk order form instance held by the MDI form.
                Thread thrAddSecurity = new Thread(clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Thread_AddSecurity);
                thrAddSecurity.Start(structAdd);
            }
            catch (Exception ex)
            {
                // Failures in the queries, conversions or inserts are logged here and not
                // rethrown, so the caller only sees the returned flag.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "OrderrEntry", "PortfolioTobulkInsert", ex, "", EnumCriticality.Fatal, EnumRespOutputColor.LtCorel,"",EnumRequestType.SIAMS);
            }

            return lbnretvalue;
        }

        /// <summary>
        /// Builds and sends a single-security last-traded-price request. The market type is looked
        /// up from the exchange and book type, and the response flag is cleared right before the
        /// send. On a missing book type it sets the error label and returns before the flag is
        /// cleared or anything is sent.
        /// </summary>
        private void ShowOrderPriceWarning(string exchange, string securityID, string bookType)
        {
            try
            {
                string accQuery;
                DataTable accResult;

                var mssecrequest = new InteractiveStructure.MULTI_SEC_LTP_REQ();
                // The structure is produced from a zero-filled buffer of its own marshalled size,
                // so every field starts at zero before the header is filled.
                mssecrequest = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(mssecrequest)]);
                mssecrequest.IntReqHeader.SeqNo = 1000;
                // The message length is the marshalled structure size narrowed to Int16.
                mssecrequest.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(mssecrequest);
                mssecrequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                mssecrequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Text fields are padded to fixed widths: exchange to 24, security id to 12 and
                // market type to 5. For example, security "ABC" becomes "ABC" plus 9 spaces.
                mssecrequest.IntReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                mssecrequest.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                mssecrequest.IntReqHeader.InternalTransCode = -6798;

                accQuery = " select btm_emm_mkt_type ";
                accQuery = accQuery + " from equity_book_type_master ";
                accQuery = accQuery + " where btm_emm_exm_exch_id = '" + exchange.Trim().Replace("'", "''") + "' ";
                accQuery = accQuery + " and btm_book_type = '" + bookType.Trim().Replace("'", "''") + "' ";
                accResult = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(accQuery);

                // Without a matching book-type row there is no market type to put in the request.
                if (accResult.Rows.Count == 0)
                {
                    lblErrMsg.Text = "Book type not found";
                    return;
                }
                string mktType = accResult.Rows[0][0].ToString();
                // Only slot 0 of SecRequestInfo is filled, matching NoOfRecords = 1.
                mssecrequest.NoOfRecords = 1;
                mssecrequest.SecRequestInfo[0].SecurityId = securityID.PadRight(12).ToCharArray();
                mssecrequest.SecRequestInfo[0].MktType = mktType.PadRight(5).ToCharArray();
                // Twiddle runs after the last field is set and before RawSerialize turns the
                // structure into the bytes that are sent.
                mssecrequest.Twiddle();
                byte[] multiSecRequest = clsBALCommon.RawSerialize(mssecrequest);
                // The flag is cleared just before sending. WaitingForResp then waits until the
                // response sets it true again.
                clsVariables.PriceWarningResp = false;
                clsMain.gobjFrmMdi.SendDataToOrs(multiSecRequest);
            }
            catch (Exception e)
            {
                // Exceptions are logged at Normal criticality and swallowed, and the response flag
                // keeps whatever value it had when the failure happened.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Debug, "frmOrderEntry-ShowOrderPriceWarning", "Exception", e, "", EnumCriticality.Normal, EnumRespOutputColor.LtCorel,"",EnumRequestType.SIAMS);
            }
        }

        private void OpenPriceWarningForOI(EnumForms anyForm ,bool isOIWarning, string msg)
        {

            // Opens the warning dialog modally, with this form as owner, only when no live
            // instance exists. If a dialog is already open, the call does nothing.
            if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.OIMessage = msg;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = true;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
            }
        }
        /// <summary>
        /// Use Price Warning flag for OrderEntryWindow
        /// </summary>
        /// <param name="userWarnVal"> User Value of Orderpricewarning </param>
        private void OpenPriceWarning(EnumForms anyForm, string orderPrc, string secid, string exch, double userWarnVal, InteractiveStructure.MULTI_SEC_LTP_RESP ltpResp = default(InteractiveStructure.MULTI_SEC_LTP_RESP),Double SecLtp=0)
        {
            // A non-zero SecLtp takes the security and book from this form's controls and uses
            // SecLtp as the price. Otherwise the id, market type and price come from record 0 of
            // ltpResp.
            string securityId;
            string mktType;
            if(SecLtp!=0)
            {
                securityId = txtSecId.Text;
                mktType = cboBook.Text;
            }
            else
            {
                securityId = new string(ltpResp.SecResponseInfo[0].SecurityId);
                mktType = new string(ltpResp.SecResponseInfo[0].MktType);
            }

            // A mismatched security id makes the call a no-op, so a price for another security
            // never drives this form's dialog.
            if (secid == securityId.Trim() )
            {
                if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.Exch = exch;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = false;
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.orderPrice = orderPrc;
                    if (SecLtp == 0)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice = ltpResp.SecResponseInfo[0].LastTradedPrice;
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice = SecLtp;
                    }
                    //Ref:Bug_21762:OrderPrice_Warning-Do not show the price warning window when order price within the warning percentage
                    double PriceDifference;
                    double ordPr;
                    // Unparseable price text leaves ordPr at 0.
                    double.TryParse(orderPrc, out ordPr);
                    if (userWarnVal != 0)
                    {
                        // The percentage distance of the order price from the last traded price.
                        // For example, an order at 102 against 100 gives 2. A zero last traded
                        // price gives a non-finite result here rather than an exception.
                        PriceDifference = (ordPr - clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice) / (clsMain.gobjFrmMdi.gobjfrmPriceWarning.LastTradedPrice) * 100;

                        // With a 5% setting, a Buy at 102 (2 < 5) or a Sell at 98 (-2 > -5) skips
                        // the dialog. A Buy at 106 or a Sell at 94 shows it. A zero setting always
                        // shows the dialog.
                        if ((cboBuySell.Text == "Buy" && PriceDifference < Math.Abs(userWarnVal)) || (cboBuySell.Text == "Sell" && (PriceDifference > -Math.Abs(userWarnVal))))
                        {
                            // The dialog created above is closed, disposed and the slot nulled so
                            // the next call builds a fresh one. gbOrderDontSend is cleared so
                            // WaitingForResp goes on to send.
                            clsMain.gobjFrmMdi.gobjfrmPriceWarning.Close();
                            clsMain.gobjFrmMdi.gobjfrmPriceWarning.Dispose();
                            clsMain.gobjFrmMdi.gobjfrmPriceWarning = null;
                            clsVariables.gbOrderDontSend = false;
                            return;
                        }
                    }
                    // Security and market type are set only on the path that actually shows the
                    // dialog.
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.Security = securityId.Trim();
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.MktTyp = mktType.Trim();
                    clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);

                }
            }
        }
        #endregion
    }
}

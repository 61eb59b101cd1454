/*
 * A borderless dialog that records a manual fill against one order instruction taken from a
 * blotter snapshot. The user enters a cumulative NSE and/or BSE quantity and average price, and
 * the form sends only the part not already executed to the order server. Load looks up the market
 * lot and locks the other exchange's fields. The Fills click validates input, reads the latest
 * order_instruction row, and uses QuantityVerification to turn the entered totals into an
 * incremental quantity and price from trades already executed. It then checks limits and price
 * warnings, and sends a request only if _sendFill became true during OpenFillDetails; socket
 * callbacks, subscribed in Load and removed in FormClosed, close the form on a matching response
 * or re-enable Close on an error.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System;
using System.Data;
using System.Windows.Forms;
using INT_ERRORRESPONCESEND = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND;
using INT_MANUAL_FILL_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_MANUAL_FILL_REQ;
using MS_TRADE_CONF_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MS_TRADE_CONF_RESP;

namespace EvtaNo.BNCSUI
{
    public partial class frmManualFills : Form
    {
        /// <summary>
        /// The OI number copied from the snapshot's OIB_ID. It is shown in the read-only
        /// txtOINumber and stored on the ManualFills object passed to OpenFillDetails.
        /// </summary>
        double _oinumber;
        /// <summary>
        /// Client ID from the snapshot. It is shown in the disabled txtClientID and padded into the
        /// request's ClientId field.
        /// </summary>
        string _clientid;
        /// <summary>
        /// Used by both socket handlers to re-invoke themselves on the UI thread when a callback
        /// arrives on another thread.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] bytes);
        /// <summary>
        /// Source of the manual-fill response and error events. They are subscribed in Load and
        /// must be unsubscribed in FormClosed, or the layer keeps a reference to this closed form
        /// and calls into it.
        /// </summary>
        clsSocketLayer _socketLayer;
        /// <summary>
        /// Blotter row the form was opened for. Its instrument type, expiry, security, strike,
        /// option type and exchange drive the lot lookup and decide which exchange's fields are
        /// locked.
        /// </summary>
        BlotterSnapShot blotter;
        /// <summary>
        /// Lot size used for multiple-of-lot checks and arrow-key stepping. It is 1 for EQUITY and
        /// read from the master table otherwise, and stays 0 if the lookup finds no row, which
        /// turns the arrow-key stepping off.
        /// </summary>
        int _marketLot;
        /// <summary>
        /// Output slots filled by SetPosition's call to SetFormPosition and then applied to Top and
        /// Left.
        /// </summary>
        int _top;
        int _left;
        /// <summary>
        /// Gate for actually sending the request. It is cleared at the start of every Fills click,
        /// so the request goes out only if it is set true again through SendFill before the check
        /// after OpenFillDetails.
        /// </summary>
        bool _sendFill;
        /// <summary>
        /// Sequence number of the last request sent. The manual-fill response handler closes the
        /// form only when a response carries this same number.
        /// </summary>
        int _seqNo;

        public double Oinumber { get { return _oinumber; } set { _oinumber = value; } }

        public string Clientid { get { return _clientid; } set { _clientid = value; } }
        /// <summary>
        /// Public setter that lets code outside this form set the send gate read by btnFills_Click.
        /// </summary>
        public bool SendFill { get { return _sendFill; } set { _sendFill = value; } }

        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the window style is changed; if the
                // caller lacks it, a security exception is thrown from the getter.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED makes Windows paint the form and all its child controls
                // double-buffered, bottom to top, which cuts flicker when the fields repaint.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Sets up the form for one snapshot and one socket layer. The order matters:
        /// InitializeComponent must run before sizes are known for SetPosition, and the snapshot
        /// values set here are only shown later in Load.
        /// </summary>
        public frmManualFills(clsSocketLayer mobjSocket, BlotterSnapShot snapShot)
        {
            InitializeComponent();
            Form form = this;
            // Applies common fixed-window settings through a ref to this form.
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.Fixed);
            // Places the form in the middle of the MDI parent using its own and the parent's size.
            // Load later calls SettingsManager.SetFormPosition with TopLeft as well.
            SetPosition();
            blotter = snapShot;
            _socketLayer = mobjSocket;
            Oinumber = snapShot.OIB_ID;
            _clientid = snapShot.OIB_CLIENT_ID;
        }

        /// <summary>
        /// Prepares the form once it is shown. It attaches input filters, subscribes to socket
        /// events, fills the read-only fields, finds the market lot and locks the fields of the
        /// exchange the snapshot is not on.
        /// </summary>
        private void frmManualFills_Load(object sender, EventArgs e)
        {
            string sql = string.Empty;

            try
            {
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopLeft);

                // Each price box gets two KeyPress filters (4-digit decimal and maximum price
                // length), and each quantity box gets numeric-only and maximum quantity length.
                // All of them run on every key press in the order added.
                txtNSEPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit;
                txtNSEPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength;
                txtBSEPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal4Digit;
                txtBSEPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength;
                txtBSEQuantity.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
                txtBSEQuantity.KeyPress += clsBALCommon.gobjclsFunction.KeyPressQuantityMaxLength;
                txtNSEQuantity.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
                txtNSEQuantity.KeyPress += clsBALCommon.gobjclsFunction.KeyPressQuantityMaxLength;
                // Subscribed here rather than in the constructor; FormClosed removes exactly these
                // two handlers.
                _socketLayer.TC_INT_MANUAL_FILL_RESP += _socketLayer_TC_INT_MANUAL_FILL_RESP;
                _socketLayer.TC_INT_ERROR_RSP_Received += _socketLayer_TC_INT_ERROR_RSP_Received;
                this.txtOINumber.Text = Oinumber.ToString();
                this.txtClientID.Text = Clientid;
                // Equity instruments always use a lot of 1, so any whole quantity passes the
                // multiple-of-lot checks.
                if (blotter.InstrumentType == "EQUITY")
                {
                    _marketLot = 1;
                }
                else
                {
                    DateTime cDate;
                    // A parsable expiry means a dated contract, looked up by symbol, instrument
                    // and expiry. Otherwise the lookup falls back to the security ID alone.
                    if (DateTime.TryParse(blotter.ExpiryDate, out cDate))
                    {
                        // Single quotes in the snapshot values are doubled, and a null value
                        // becomes an empty string. The expiry is written as two-digit day,
                        // two-digit month and unpadded year separated by slashes, so a contract
                        // expiring on day 5 of month 3 gives '05/03/' followed by the year.
                        sql = "select MKT_LOT from security_exch_map where symbol = '" + (blotter.SecurityName ?? string.Empty).Replace("'", "''") +
                                      "' and instrument_name ='" + (blotter.InstrumentType ?? string.Empty).Replace("'", "''") + "' and expiry_date = '" + Convert.ToDateTime(blotter.ExpiryDate).Day.ToString("00") + "/" + Convert.ToDateTime(blotter.ExpiryDate).Month.ToString("00")
                                          + "/" + Convert.ToDateTime(blotter.ExpiryDate).Year.ToString() + "'";
                        // The coll_OPTIONS lookup, keyed by the trimmed instrument type, returns
                        // true for option instruments. Only then are strike price and option type
                        // added, so two options with the same expiry but different strikes do not
                        // share a row.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[blotter.InstrumentType.Trim()])
                        {
                            sql = sql + " and strike_price = " + blotter.StrikePrice + " and Option_type  ='" + (blotter.OptionType ?? string.Empty).Replace("'", "''") + "'";
                        }
                        DataTable dsExec = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sql);
                        if (dsExec != null && dsExec.Rows.Count > 0)
                        {
                            // Only the first matching row is used. If several rows match, the
                            // others are ignored.
                            _marketLot = clsBALCommon.gobjclsFunction.ConvertToInt(dsExec.Rows[0]["MKT_LOT"].ToString());
                        }
                        else
                        {
                            // Without a lot size no fill can be checked, so Fills is disabled and
                            // the message stays until the mouse moves over the form.
                            lblErrMsg.Text = "Error in selecting market lot";
                            btnFills.Enabled = false;
                        }
                    }
                    else
                    {
                        // Lookup by security ID when the snapshot's expiry cannot be parsed.
                        sql = " select MKT_LOT from SECURITY_EXCH_MAP where  SEM_SMST_SECURITY_ID = '" + (blotter.SecurityId ?? string.Empty).Replace("'", "''") + "'";
                        DataTable dsExec = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sql);
                        if (dsExec != null && dsExec.Rows.Count > 0)
                        {
                            _marketLot = clsBALCommon.gobjclsFunction.ConvertToInt(dsExec.Rows[0]["MKT_LOT"].ToString());
                        }
                        else
                        {
                            lblErrMsg.Text = "Error in selecting market lot";
                            btnFills.Enabled = false;
                        }
                    }
                }
                txtNSEQuantity.Focus();
                // The exchange the snapshot is not on gets "0" in both boxes and is disabled. The
                // Fills checks that test Enabled then skip that side, and the zero values leave
                // its quantities out of the request.
                if (blotter.Exchange == "NSE")
                {
                    txtBSEPrice.Text = "0";
                    txtBSEPrice.Enabled = false;
                    txtBSEQuantity.Text = "0";
                    txtBSEQuantity.Enabled = false; ;
                    txtNSEQuantity.Focus();
                }
                else if (blotter.Exchange == "BSE")
                {
                    txtNSEPrice.Text = "0";
                    txtNSEPrice.Enabled = false;
                    txtNSEQuantity.Text = "0";
                    txtNSEQuantity.Enabled = false;
                    txtBSEQuantity.Focus();
                }
            }
            catch (Exception ex)
            {

                // Any failure is only logged. The form stays open with whatever was set before the
                // exception, for example a market lot still at 0.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "frmManualFills_Load", string.Empty, ex);

            }

        }


        /// <summary>
        /// Shows the shared price-warning dialog modally with the given message, but only when no
        /// live instance exists. If one is already open, nothing is shown and the caller reads
        /// clsVariables.gbOrderDontSend as it currently stands.
        /// </summary>
        private void OpenPriceWarningForOI(clsConstantsEnums.EnumForms anyForm, bool isOIWarning, string msg)
        {
            if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.OIMessage = msg;
                // The warning is always flagged as an OI warning here; the form type comes from
                // anyForm.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = true;
                // ShowDialog blocks until the user closes the warning, so the caller's check of
                // gbOrderDontSend right after sees the user's answer.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
            }
        }

        /// <summary>
        /// Validates the entered NSE/BSE totals, converts them to incremental fills against trades
        /// already executed, and checks them against the OI quantity and limit price. It then opens
        /// the fill details view and, if allowed, builds, serialises and sends a manual-fill
        /// request. Every failed check writes lblErrMsg and returns without sending.
        /// </summary>
        private void btnFills_Click(object sender, EventArgs e)
        {
            string Sql;
            DataTable dtOiData;
            double oiQuantity = 0;

            double nsePrevQuantity = 0;
            double bsePrevQuantity = 0;
            double manualFills_Prevquantity = 0;
            string exchangeID = string.Empty;
            string instrument = string.Empty;
            string secId = string.Empty;
            int nseQuantityIncremental = 0;
            int bseQuantityIncremental = 0;
            double nsePriceIncremental = 0;
            double bsePriceIncremental = 0;
            int nseQuantitySent;
            int bseQuantitySent;
            double nsePriceSend;
            double bsePriceSend;
            int nsequantitput = 0;
            int bsequantitput = 0;
            double bsepriceput = 0;
            double nsepriceput = 0;
            INT_MANUAL_FILL_REQ pobjstruct = new INT_MANUAL_FILL_REQ();

            try
            {
                // Cleared on every click so that a permission granted for an earlier attempt
                // cannot carry over to this one.
                _sendFill = false;
                // Both quantities zero, or both empty, since ConvertToDouble is applied to the raw
                // text, means nothing to fill.
                if ((clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQuantity.Text) + clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQuantity.Text)) == 0)
                {
                    lblErrMsg.Text = "Enter the Quantity";
                    return;
                }
                // NSE checks run only while the NSE boxes are enabled. Load disables them for a
                // BSE snapshot, and a successful send disables all boxes.
                if (txtNSEQuantity.Enabled)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQuantity.Text) > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEPrice.Text) == 0)
                        {
                            lblErrMsg.Text = "Enter the Price";
                            txtNSEPrice.Focus();
                            return;
                        }
                        // The entered total must be a whole number of lots. With a lot of 50, 120
                        // leaves 20 and is rejected, while 150 passes.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQuantity.Text) % _marketLot != 0)
                        {
                            lblErrMsg.Text = "Quantity Not a multiple of lot size";
                            txtNSEQuantity.Focus();
                            return;
                        }
                    }
                    // A price without a quantity is also refused, so neither field on an enabled
                    // side can be filled alone.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEPrice.Text) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEQuantity.Text) == 0)
                    {
                        lblErrMsg.Text = "Enter the Quantity";
                        txtNSEQuantity.Focus();
                        return;
                    }

                }
                if (txtBSEQuantity.Enabled)
                {
                    // Unlike the NSE block, the lot check below is not nested under a positive
                    // quantity. A BSE quantity of 0 still passes, because 0 % lot is 0.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQuantity.Text) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEPrice.Text) == 0)
                    {
                        lblErrMsg.Text = "Enter the Price";
                        txtBSEPrice.Focus();
                        return;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQuantity.Text) % _marketLot != 0)
                    {
                        lblErrMsg.Text = "Quantity Not a multiple of lot size";
                        txtBSEQuantity.Focus();
                        return;
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEPrice.Text) > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEQuantity.Text) == 0)
                    {
                        lblErrMsg.Text = "Enter the Quantity";
                        txtBSEQuantity.Focus();
                        return;
                    }
                }
                // Picks the row with the highest OIB_SL_NO for this OI number, so only the latest
                // version of the instruction is used for quantity, price and side.
                Sql = "Select OIB_PRICE,OIB_SIDE, OO.OIB_QUANTITY,OO.OIB_PREV_EXEC_QTY,OO.OIB_NSE_OUT_QTY,OO.OIB_BSE_OUT_QTY,OO.OIB_TOT_EXEC_QTY,OO.OIB_SECURITY_ID,OO.OIB_INSTRUMENT,OO.OIB_EXCHANGE_ID from order_instruction OO where OO.OIB_INT_ORDINSTRUCT_ID=" + txtOINumber.Text.Trim() + " and OO.OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID )";

                dtOiData = clsBALCommon.gobjclsFunction.ExecuteReader(Sql);

                // If no row is found, the OI quantity stays 0 and exchange, security and
                // instrument stay empty. The total-quantity check further down then rejects any
                // positive fill.
                if (dtOiData != null && dtOiData.Rows.Count > 0)
                {
                    oiQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOiData.Rows[0]["OIB_QUANTITY"].ToString());
                    nsePrevQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOiData.Rows[0]["OIB_NSE_OUT_QTY"].ToString());
                    bsePrevQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOiData.Rows[0]["OIB_BSE_OUT_QTY"].ToString());
                    manualFills_Prevquantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOiData.Rows[0]["OIB_PREV_EXEC_QTY"].ToString());
                    exchangeID = dtOiData.Rows[0]["OIB_EXCHANGE_ID"].ToString();
                    secId = dtOiData.Rows[0]["OIB_SECURITY_ID"].ToString();
                    instrument = dtOiData.Rows[0]["OIB_INSTRUMENT"].ToString();
                }


                // The entered values are the cumulative totals the user wants recorded, not the
                // amounts to add. QuantityVerification converts them into increments.
                nseQuantitySent = clsBALCommon.gobjclsFunction.ConvertToInt(txtNSEQuantity.Text);
                bseQuantitySent = clsBALCommon.gobjclsFunction.ConvertToInt(txtBSEQuantity.Text);
                nsePriceSend = clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEPrice.Text);
                bsePriceSend = clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEPrice.Text);
                // Fills the four incremental values and the four previously executed values
                // through ref parameters. On false it has already written its own message, so this
                // method just returns.
                if (!QuantityVerification(
                        ref nseQuantityIncremental,
                        ref bseQuantityIncremental,
                        ref nsePriceIncremental,
                        ref bsePriceIncremental,
                        nsePriceSend,
                        bsePriceSend,
                        nseQuantitySent,
                        bseQuantitySent,
                        instrument,
                        clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINumber.Text),
                        ref nsequantitput,
                        ref bsequantitput,
                        ref nsepriceput,
                        ref bsepriceput)
                        )
                {
                    return;
                }
                // The NSE increment must be positive, carry a positive price and stay lot-aligned.
                // A negative incremental price happens when the entered total cost is lower than
                // the cost already executed.
                if (nseQuantitySent > 0)
                {
                    if (nseQuantityIncremental <= 0)
                    {
                        lblErrMsg.Text = "Error in calculation of NSE Quantity";
                        return;
                    }
                    if (nsePriceIncremental <= 0)
                    {
                        lblErrMsg.Text = " Error in calculation of NSE Price";
                        return;
                    }
                    // Both the total and the previous quantity can be lot-aligned while their
                    // difference still is not when the executed trades were not. For example, lot
                    // 50, total 150 and executed 30 gives 120, which is rejected.
                    if (nseQuantityIncremental % _marketLot != 0)
                    {
                        lblErrMsg.Text = "Error in calculation of NSE Lot Size";
                        txtNSEQuantity.Focus();
                        return;
                    }
                }
                // Same increment checks as for NSE, applied to the BSE side.
                if (bseQuantitySent > 0)
                {
                    if (bseQuantityIncremental <= 0)
                    {
                        lblErrMsg.Text = "Error in calculation of BSE Quantity";
                        return;
                    }
                    if (bsePriceIncremental <= 0)
                    {
                        lblErrMsg.Text = " Error in calculation of BSE Price";
                        return;
                    }
                    if (bseQuantityIncremental % _marketLot != 0)
                    {
                        lblErrMsg.Text = "Error in calculation of BSE Lot Size";
                        txtBSEQuantity.Focus();
                        return;
                    }
                }
                // Everything already accounted for plus the new increments may not exceed the OI
                // quantity. With OI 1000, NSE outstanding 200, BSE outstanding 0, previous exec
                // 100, NSE executed 300 and a new NSE increment of 500, the sum is 1100 and the
                // fill is refused.
                if ((int)nsePrevQuantity + (int)bsePrevQuantity + (int)manualFills_Prevquantity + nsequantitput + bsequantitput + nseQuantityIncremental + bseQuantityIncremental > oiQuantity)
                {
                    lblErrMsg.Text = "Total Fills cannot be more than origingal Quantity";
                    txtNSEQuantity.Focus();
                    return;
                }
                // The price-warning check applies only when the user's UserLimitOIPrcWarn setting
                // is 1 and the instruction has a positive limit price.
                if (clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn == 1)
                {
                    double oiPrice;
                    // TryParse leaves oiPrice at 0 on a bad value, which skips every price check
                    // below.
                    double.TryParse(dtOiData.Rows[0]["OIB_PRICE"].ToString(), out oiPrice);
                    if (oiPrice > 0)
                    {
                        // Side "1" checks that each enabled price does not exceed the limit; side
                        // "2" checks that it is not below the limit. Any other side value skips
                        // the price checks.
                        if (dtOiData.Rows[0]["OIB_SIDE"].ToString() == "1")
                        {
                            if (txtNSEPrice.Enabled)
                            {
                                double syblisDatePrice = 0;
                                double.TryParse(txtNSEPrice.Text, out syblisDatePrice);
                                if (syblisDatePrice > oiPrice)
                                {
                                    // UserRestrictNBOLimitOI decides between asking (0) and
                                    // refusing outright (any other value).
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string oimsg = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.ManualFill, true, oimsg);
                                        // Set by the modal warning dialog. When true, the user
                                        // chose not to go ahead, so no fill is opened or sent.
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                        return;
                                    }
                                }
                            }
                            if (txtBSEPrice.Enabled)
                            {
                                double syblisDatePrice = 0;
                                double.TryParse(txtBSEPrice.Text, out syblisDatePrice);
                                if (syblisDatePrice > oiPrice)
                                {
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string oimsg = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.ManualFill, true, oimsg);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                        return;
                                    }
                                }
                            }
                        }
                        else if (dtOiData.Rows[0]["OIB_SIDE"].ToString() == "2")
                        {
                            // For the sell side, an enabled quantity box with a zero price is
                            // skipped. This keeps an unused side's "0" price from counting as
                            // below the limit.
                            if (txtNSEQuantity.Enabled && clsBALCommon.gobjclsFunction.ConvertToDouble(txtNSEPrice.Text) > 0)
                            {
                                double syblisDatePrice = 0;
                                double.TryParse(txtNSEPrice.Text, out syblisDatePrice);
                                if (syblisDatePrice < oiPrice)
                                {
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string oimsg = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.ManualFill, true, oimsg);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                        return;
                                    }
                                }
                            }
                            if (txtBSEQuantity.Enabled && clsBALCommon.gobjclsFunction.ConvertToDouble(txtBSEPrice.Text) > 0)
                            {
                                double syblisDatePrice = 0;
                                double.TryParse(txtBSEPrice.Text, out syblisDatePrice);
                                if (syblisDatePrice < oiPrice)
                                {
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string oimsg = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.ManualFill, true, oimsg);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + dtOiData.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                        return;
                                    }

                                }
                            }
                        }
                    }
                }
                // Carries both the entered totals and the previously executed quantities and
                // average prices, so the fill details view can show what was done before and what
                // is being recorded.
                ManualFills manualFill = new ManualFills();
                manualFill.BsePrice = bsePriceSend;
                manualFill.BsePricePrevious = bsepriceput;
                manualFill.BseQuantity = bseQuantitySent;
                manualFill.BseQuantityPrevious = bsequantitput;
                manualFill.Exchange = exchangeID;
                manualFill.NsePrice = nsePriceSend;
                manualFill.NsePricePrevious = nsepriceput;
                manualFill.NseQuantity = nseQuantitySent;
                manualFill.NseQuantityPrevious = nsequantitput;
                manualFill.OIB_ID = Oinumber;
                manualFill.Instrument = instrument;

                // The only step between clearing _sendFill and checking it. The request is sent
                // only if _sendFill is true once this returns.
                clsMain.gobjFrmMdi.OpenFillDetails(manualFill);

                if (!_sendFill)
                {
                    return;
                }

                // The header exchange is NSE unless only a BSE quantity was entered. A fill on
                // both exchanges is still headed NSE, while the body's exchid below says "ALL".
                pobjstruct.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                if (nseQuantitySent > 0 && bseQuantitySent > 0)
                {
                    pobjstruct.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else if (nseQuantitySent > 0)
                {
                    pobjstruct.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else if (bseQuantitySent > 0)
                {
                    pobjstruct.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                }
                // The message length is the marshalled size of the whole request structure, header
                // included.
                pobjstruct.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(pobjstruct);
                // A fresh sequence number is kept in _seqNo. The response handler closes the form
                // only for a response carrying the same number.
                _seqNo = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.GetOrderSequenceNumber().ToString());
                pobjstruct.IntReqHeader.SeqNo = _seqNo;
                pobjstruct.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MANUAL_FILL_REQ);
                pobjstruct.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                pobjstruct.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                // The segment is "E" for the EQUITY instrument read from order_instruction and "D"
                // for everything else.
                if (instrument == "EQUITY")
                {
                    pobjstruct.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    pobjstruct.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }

                // Only the increments go out, not the totals the user typed. Prices are rounded
                // through Moneyformat to four decimals and parsed back to double.
                pobjstruct.NSE_QTY = nseQuantityIncremental;
                pobjstruct.NSE_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsFunction.Moneyformat(nsePriceIncremental.ToString(), 4));
                pobjstruct.BSE_QTY = bseQuantityIncremental;
                pobjstruct.BSE_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsFunction.Moneyformat(bsePriceIncremental.ToString(), 4));
                // Text fields are padded with spaces to their fixed widths of 12 characters; the
                // exchange IDs use 6.
                pobjstruct.Security_Id = secId.PadRight(12).ToCharArray();
                pobjstruct.Entity_Id = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                pobjstruct.OI_Reference_Id = clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINumber.Text);
                // Uses the settlor of the first entry in ExchUserDetail.
                pobjstruct.Settler = clsVariables.ExchUserDetail[0].Settlor.ToString().PadRight(12).ToCharArray();
                pobjstruct.ClientId = txtClientID.Text.PadRight(12).ToCharArray();
                // "ALL" when both quantities are positive. If neither is, exchid keeps whatever
                // the new structure held.
                if (nseQuantitySent > 0 && bseQuantitySent > 0)
                {
                    pobjstruct.exchid = "ALL".PadRight(6).ToCharArray();
                }
                else if (nseQuantitySent > 0)
                {
                    pobjstruct.exchid = "NSE".PadRight(6).ToCharArray();
                }
                else if (bseQuantitySent > 0)
                {
                    pobjstruct.exchid = "BSE".PadRight(6).ToCharArray();
                }
                // Twiddle is applied to the filled structure just before RawSerialize, so any
                // field changed after this line would not get the same treatment.
                pobjstruct.Twiddle();
                byte[] msgData = clsBALCommon.RawSerialize(pobjstruct);

                // Sends the bytes through the MDI form rather than directly on _socketLayer.
                clsMain.gobjFrmMdi.SendDataToOrs(msgData);
                // Everything is locked so the same fill cannot be sent twice. The manual-fill
                // response closes the form, an error response re-enables Close, and the timer asks
                // the user after its 15-second interval.
                btnFills.Enabled = false;
                btnClose.Enabled = false;
                tmrFill.Enabled = true;
                txtNSEQuantity.Enabled = false;
                txtNSEPrice.Enabled = false;
                txtBSEQuantity.Enabled = false;
                txtBSEPrice.Enabled = false;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "frmManualFills_btnFills_Click", string.Empty, ex);
            }
        }

        /// <summary>
        /// Closes whatever form the MDI's gobjfrmManualFills holds and clears that reference. If it
        /// is already null, nothing happens. This is also the form's CancelButton, and the
        /// manual-fill response handler calls it directly.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (clsMain.gobjFrmMdi.gobjfrmManualFills != null)
            {
                clsMain.gobjFrmMdi.gobjfrmManualFills.Close();
                clsMain.gobjFrmMdi.gobjfrmManualFills = null;
            }
        }

        /// <summary>
        /// Arrow keys step the NSE quantity. With UserDrvOILot equal to 1 they step by 1; otherwise
        /// they snap to lot multiples. Nothing happens while _marketLot is 0.
        /// </summary>
        private void txtNSEQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (_marketLot != 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    int qty = 0;
                    int.TryParse(this.txtNSEQuantity.Text, out qty);
                    int setqty;
                    if (txtNSEQuantity.Text != "")
                    {
                        // In unit mode, Down does nothing at 0, so the quantity never goes
                        // negative.
                        if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
                        {
                            if (qty != 0)
                            {
                                qty = qty - 1;
                                txtNSEQuantity.Text = qty.ToString();
                            }
                        }
                        else
                        {
                            if (qty != 0)
                            {
                                // With a lot of 50: 150 goes to 100, and 50 stays 50 because the
                                // result would not be above 0. A value that is not a multiple,
                                // such as 120, drops to the lot below, here 100.
                                if (qty % _marketLot == 0)
                                {
                                    if ((qty - _marketLot) > 0)
                                    {
                                        setqty = qty - _marketLot;
                                        txtNSEQuantity.Text = setqty.ToString();
                                    }
                                }
                                else
                                {
                                    // Integer division gives whole lots. 30 with a lot of 50 gives
                                    // 0 lots, so Down raises it to one lot (50) instead of
                                    // dropping to 0.
                                    int Round = qty / _marketLot;
                                    if (Round == 0)
                                    {
                                        txtNSEQuantity.Text = _marketLot.ToString();
                                    }
                                    else
                                    {
                                        setqty = Round * _marketLot;
                                        txtNSEQuantity.Text = setqty.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (txtNSEQuantity.Text != "")
                    {
                        // Up snaps to the next multiple: with a lot of 50, 100 goes to 150 and 120
                        // goes to 150, while anything under one lot goes to 50. An empty box is
                        // left alone, and so is 0 in lot mode.
                        int atmc = int.Parse(txtNSEQuantity.Text);
                        int setqty;
                        if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
                        {

                            atmc = atmc + 1;
                            txtNSEQuantity.Text = atmc.ToString();
                        }
                        else
                        {
                            if (atmc != 0)
                            {
                                if (atmc % _marketLot == 0)
                                {
                                    setqty = atmc + _marketLot;
                                    txtNSEQuantity.Text = setqty.ToString();
                                }
                                else
                                {
                                    int Round = atmc / _marketLot;
                                    if (Round == 0)
                                    {
                                        txtNSEQuantity.Text = _marketLot.ToString();
                                    }
                                    else
                                    {
                                        setqty = (Round + 1) * _marketLot;
                                        txtNSEQuantity.Text = setqty.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same Up/Down stepping as the NSE quantity box, applied to the BSE quantity box.
        /// </summary>
        private void txtBSEQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            if (_marketLot != 0)
            {
                if (e.KeyCode == Keys.Down)
                {
                    int qty = 0;
                    int.TryParse(this.txtBSEQuantity.Text, out qty);
                    int setqty;
                    if (txtBSEQuantity.Text != "")
                    {
                        if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
                        {
                            if (qty != 0)
                            {
                                qty = qty - 1;
                                txtBSEQuantity.Text = qty.ToString();
                            }
                        }
                        else
                        {
                            if (qty != 0)
                            {
                                if (qty % _marketLot == 0)
                                {
                                    if ((qty - _marketLot) > 0)
                                    {
                                        setqty = qty - _marketLot;
                                        txtBSEQuantity.Text = setqty.ToString();
                                    }
                                }
                                else
                                {
                                    int Round = qty / _marketLot;
                                    if (Round == 0)
                                    {
                                        txtBSEQuantity.Text = _marketLot.ToString();
                                    }
                                    else
                                    {
                                        setqty = Round * _marketLot;
                                        txtBSEQuantity.Text = setqty.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    if (txtBSEQuantity.Text != "")
                    {
                        int atmc = int.Parse(txtBSEQuantity.Text);
                        int setqty;
                        if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
                        {

                            atmc = atmc + 1;
                            txtBSEQuantity.Text = atmc.ToString();
                        }
                        else
                        {
                            if (atmc != 0)
                            {
                                if (atmc % _marketLot == 0)
                                {
                                    setqty = atmc + _marketLot;
                                    txtBSEQuantity.Text = setqty.ToString();
                                }
                                else
                                {
                                    int Round = atmc / _marketLot;
                                    if (Round == 0)
                                    {
                                        txtBSEQuantity.Text = _marketLot.ToString();
                                    }
                                    else
                                    {
                                        setqty = (Round + 1) * _marketLot;
                                        txtBSEQuantity.Text = setqty.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any mouse movement over the form clears the error message, so messages only stay until
        /// the pointer moves.
        /// </summary>
        private void frmManualFills_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        /// <summary>
        /// On release of L, M or T, zeros are appended to the NSE quantity: five, six or three of
        /// them, so "3" becomes "300000", "3000000" or "3000". This applies only when the text
        /// parses to a non-zero int.
        /// </summary>
        private void txtNSEQuantity_KeyUp(object sender, KeyEventArgs e)
        {

            if (txtNSEQuantity.Text != "0")
            {
                int txt;
                int.TryParse(txtNSEQuantity.Text, out txt);
                if (txt != 0)
                {
                    switch (e.KeyValue)
                    {
                        case (char)Keys.L:
                            txtNSEQuantity.Text = txtNSEQuantity.Text + "00000";
                            break;
                        case (char)Keys.M:
                            txtNSEQuantity.Text = txtNSEQuantity.Text + "000000";
                            break;
                        case (char)Keys.T:
                            txtNSEQuantity.Text = txtNSEQuantity.Text + "000";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Same letter-key zero expansion as the NSE quantity box, applied to the BSE quantity box.
        /// </summary>
        private void txtBSEQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (txtBSEQuantity.Text != "0")
            {
                int txt;
                int.TryParse(txtBSEQuantity.Text, out txt);
                if (txt != 0)
                {
                    switch (e.KeyValue)
                    {
                        case (char)Keys.L:
                            txtBSEQuantity.Text = txtBSEQuantity.Text + "00000";
                            break;
                        case (char)Keys.M:
                            txtBSEQuantity.Text = txtBSEQuantity.Text + "000000";
                            break;
                        case (char)Keys.T:
                            txtBSEQuantity.Text = txtBSEQuantity.Text + "000";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when no response has unlocked the form within the timer interval set on tmrFill.
        /// The timer is stopped first so it cannot fire again while the question is open.
        /// </summary>
        private void tmrFill_Tick(object sender, EventArgs e)
        {
            tmrFill.Enabled = false;
            int iMsg = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Manual Fill Screen? ", MessageBoxIcon.Exclamation);
            switch (iMsg)
            {
                // A return of 1 re-enables Close and leaves the timer stopped.
                case 1:
                    btnClose.Enabled = true;
                    tmrFill.Enabled = false;
                    break;
                // A return of 2 restarts the timer, so the question comes back after another
                // interval. Any other return leaves the timer stopped and Close disabled.
                case 2:
                    tmrFill.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Sums the trades already executed for this OI number, per exchange, into previous
        /// quantities and average prices. It then derives the increment that brings each side from
        /// that executed total up to the entered total. It returns false, with lblErrMsg set, when
        /// an entered total does not exceed what was already executed or when an exception occurs.
        /// </summary>
        private bool QuantityVerification(
            ref int nseQuantityIncremental,
            ref int bseQuantityIncremental,
            ref double nsePriceIncremental,
            ref double bsePriceIncremental,
            double nseSentPrice,
            double bseSentPrice,
            int nseSentQuantity,
            int bseSentQuantity,
            string instrument,
            double oiNumber,
            ref int nseQuantityPrevious,
            ref int bseQuantityPrevious,
            ref double nsePricePrevious,
            ref double bsePricePrevious)
        {
            // Stays false unless every step below completes, so an early return or an exception
            // reports failure.
            bool done = false;
            string sql =string.Empty;

            string tablename;
            double tradeno;
            double nsecost = 0;
            double bsecost = 0;
            int nsequant = 0;
            int bsequant = 0;
            try
            {

                // Total cost implied by the entered quantity and average price for each exchange;
                // the cost already executed is subtracted from it later.
                double nseCost = (nseSentQuantity * nseSentPrice);
                double bseCost = (bseSentQuantity * bseSentPrice);
                // Equity trades are read from ORDERS. Every other instrument uses DRV_ORDERS,
                // whose trade price, quantity and status columns have different names.
                if (instrument == "EQUITY")
                {
                    tablename = "ORDERS";
                    sql = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                    sql = sql + " from " + tablename + " where ORD_INTERNALREFID=" + oiNumber.ToString();
                    // Only trades with status C or E count, and each query is limited to one
                    // exchange.
                    sql += " and ORD_TRADE_STATUS in ('C','E') and ORD_EXCH_ID ='NSE'";
                    sql += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                    // Within one trade number, serial numbers are in descending order, so the
                    // first row for each trade is the one with the highest serial. The loop below
                    // keeps only that row.
                    sql += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    DataTable dtdistinctorders = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    nsecost = 0;
                    nsequant = 0;
                    // -1 works as a "no trade seen yet" marker so that the first row is always
                    // counted.
                    tradeno = -1;
                    string exchid = "";
                    foreach (DataRow dr in dtdistinctorders.Rows)
                    {
                        double tradeno1;
                        tradeno1 = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                        string exchid1;
                        exchid1 = dr["ORD_EXCH_ID"].ToString();
                        // A row is counted only when its trade number differs from the last
                        // counted row's. Repeated serial rows of one trade add its quantity once.
                        // The exchange comparison only matters for the first row, because the
                        // query holds one exchange.
                        if (tradeno != tradeno1 || (tradeno == tradeno1 && exchid != exchid1))
                        {
                            nsecost = nsecost + (clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRADE_QTY"].ToString()));
                            nsequant = nsequant + (clsBALCommon.gobjclsFunction.ConvertToInt(dr["ORD_TRADE_QTY"].ToString()));
                            tradeno = tradeno1;
                            exchid = exchid1;
                        }
                    }


                    sql = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID  ";
                    sql = sql + " from " + tablename + " where ORD_INTERNALREFID=" + oiNumber.ToString();
                    sql += " and ORD_TRADE_STATUS in ('C','E') and ORD_EXCH_ID ='BSE'";
                    sql += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRADE_PRICE,ORD_TRADE_QTY,ORD_EXCH_ID";
                    sql += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    DataTable dtdistinctorders1 = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    bsecost = 0;
                    bsequant = 0;
                    tradeno = -1;
                    exchid = "";
                    foreach (DataRow dr in dtdistinctorders1.Rows)
                    {
                        double tradeno1;
                        tradeno1 = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                        string exchid1;
                        exchid1 = dr["ORD_EXCH_ID"].ToString();
                        if (tradeno != tradeno1 || (tradeno == tradeno1 && exchid != exchid1))
                        {
                            bsecost = bsecost + (clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRADE_QTY"].ToString()));
                            bsequant = bsequant + (clsBALCommon.gobjclsFunction.ConvertToInt(dr["ORD_TRADE_QTY"].ToString()));
                            tradeno = tradeno1;
                            exchid = exchid1;

                        }
                    }
                }
                else
                {
                    // For derivatives only NSE trades are read, so bsecost and bsequant stay 0 and
                    // the BSE previous values come out as zero.
                    tablename = "DRV_ORDERS";
                    sql = "Select ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID,ORD_BOB_BASKET_ORD_NO  ";
                    sql = sql + " from " + tablename + " where ORD_INTERNALREFID=" + oiNumber.ToString();
                    sql += " and ORD_TRD_STATUS in ('C','E') and ORD_EXCH_ID ='NSE'";
                    sql += " group by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO,ORD_TRD_TRADE_PRICE,ORD_TRD_TRADE_QTY,ORD_EXCH_ID,ORD_BOB_BASKET_ORD_NO";
                    sql += " order by ORD_TRD_EXCH_TRADE_NO,ORD_TRD_SERIAL_NO desc";
                    DataTable dtdistinctorders2 = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                    nsecost = 0;
                    nsequant = 0;
                    tradeno = -1;
                    string exchid = "";
                    foreach (DataRow dr in dtdistinctorders2.Rows)
                    {
                        double tradeno1;
                        tradeno1 = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRD_EXCH_TRADE_NO"].ToString());
                        string exchid1;
                        exchid1 = dr["ORD_EXCH_ID"].ToString();
                        if (tradeno != tradeno1 || (tradeno == tradeno1 && exchid != exchid1))
                        {
                            nsecost = nsecost + (clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRD_TRADE_PRICE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(dr["ORD_TRD_TRADE_QTY"].ToString()));
                            nsequant = nsequant + (clsBALCommon.gobjclsFunction.ConvertToInt(dr["ORD_TRD_TRADE_QTY"].ToString()));
                            tradeno = tradeno1;
                            exchid = exchid1;
                        }
                    }
                }
                // The previous quantity and average price go back to the caller for ManualFills
                // and for the total-quantity check. With no executed trades, the previous price is
                // left as passed in.
                nseQuantityPrevious = nsequant;
                if (nseQuantityPrevious != 0)
                {
                    // The average executed price is total cost over total quantity, rounded to
                    // four decimals. For example, trades of 100 at 50 and 100 at 54 give 10400
                    // over 200, which is 52.
                    nsePricePrevious = nsecost / nseQuantityPrevious;
                    nsePricePrevious = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsFunction.Moneyformat(nsePricePrevious.ToString(), 4));
                }
                bseQuantityPrevious = bsequant;
                if (bseQuantityPrevious != 0)
                {
                    bsePricePrevious = bsecost / bseQuantityPrevious;
                    bsePricePrevious = clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsFunction.Moneyformat(bsePricePrevious.ToString(), 4));
                }
                if (nseSentQuantity > 0)
                {
                    // The increment is the entered total minus what was already executed. Entering
                    // 300 after 100 executed gives 200.
                    nseQuantityIncremental = nseSentQuantity - nsequant;
                    if (nseQuantityIncremental > 0)
                    {
                        // The increment's price makes the overall average equal the entered price.
                        // With 100 executed at 50 (cost 5000) and an entry of 300 at 52 (cost
                        // 15600), the increment is 200 at (15600 - 5000) / 200, which is 53.
                        nsePriceIncremental = ((nseCost) - nsecost) / nseQuantityIncremental;
                    }
                    else
                    {
                        // An entry equal to the executed quantity gives a zero increment, and a
                        // smaller entry gives a negative one. Both are refused with separate
                        // messages, and the NSE quantity box gets focus.
                        if (nseQuantityIncremental == 0)
                        {
                            lblErrMsg.Text = "Nse Quantity can not be same as previous Executed Nse Quantity";
                            txtNSEQuantity.Focus();
                            done = false;
                            return done;
                        }
                        else
                        {
                            lblErrMsg.Text = "Nse Quantity should be greater than previous Executed Nse Quantity";
                            txtNSEQuantity.Focus();
                            done = false;
                            return done;
                        }

                    }
                }
                // Same increment derivation for BSE. For derivatives bsequant is 0, so the whole
                // entered BSE quantity counts as the increment.
                if (bseSentQuantity > 0)
                {
                    bseQuantityIncremental = bseSentQuantity - bsequant;
                    if (bseQuantityIncremental > 0)
                    {
                        bsePriceIncremental = ((bseCost) - bsecost) / bseQuantityIncremental;
                    }
                    else
                    {
                        if (bseQuantityIncremental == 0)
                        {
                            lblErrMsg.Text = "Bse Quantity can not be same as previous Executed Bse Quantity";
                            txtBSEQuantity.Focus();
                            done = false;
                            return done;
                        }
                        else
                        {
                            lblErrMsg.Text = "Bse Quantity should be greater than previous Executed Bse Quantity";
                            txtBSEQuantity.Focus();
                            done = false;
                            return done;
                        }

                    }
                }
                done = true;

            }
            catch (Exception ex)
            {
                // Any failure, such as a query returning null, shows a generic message and logs
                // the details. The increments may be left partly filled, but the false result
                // stops the caller.
                lblErrMsg.Text = "Error has occured";
                done = false;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "frmManualFills_QuantityVerification", string.Empty, ex);
            }
            return done;
        }

        /// <summary>
        /// Asks the shared helper for a middle position based on this form's size and the MDI
        /// form's size, then applies it.
        /// </summary>
        private void SetPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(Height, Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Mid, out _top, out _left);
            Left = _left;
            Top = _top;
        }

        /// <summary>
        /// Handles an error response from the socket layer. It stops the timer, logs the decoded
        /// structure, passes the error text to the system messages, and re-enables Close so the
        /// user can leave the locked form.
        /// </summary>
        void _socketLayer_TC_INT_ERROR_RSP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the socket thread until the UI thread has run this same method
                // with the same data.
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ERROR_RSP_Received), new object[] { data });
            }
            else
            {
                INT_ERRORRESPONCESEND lobjintresp = new INT_ERRORRESPONCESEND();
                lobjintresp = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                // Twiddle is applied to the decoded structure before its fields are read.
                lobjintresp.Twiddle();
                tmrFill.Enabled = false;
                // The request type logged with the error is TC_INT_ORD_MOD_REQ.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(lobjintresp), clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.TC_INT_ORD_MOD_REQ);
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage(lobjintresp.ErrorMessage);
                btnClose.Enabled = true;
            }
        }

        /// <summary>
        /// Handles a manual-fill response and closes the form through btnClose_Click when the
        /// response's sequence number matches the last request sent. Responses for other requests
        /// are ignored.
        /// </summary>
        void _socketLayer_TC_INT_MANUAL_FILL_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_MANUAL_FILL_RESP), new object[] { data });
            }
            else
            {
                MS_TRADE_CONF_RESP MSResponse = new MS_TRADE_CONF_RESP();
                try
                {
                    // The bytes are converted to MS_TRADE_CONF_RESP and twiddled before the header
                    // is read. A conversion failure is logged and the form stays open.
                    MSResponse = (MS_TRADE_CONF_RESP)clsBALCommon.ConvertByteTOStructure(data, MSResponse.GetType());
                    MSResponse.twiddle();
                    // Before any request is sent, _seqNo is 0, so only a response with sequence 0
                    // would match.
                    if (MSResponse.IntRespHeader.SeqNo == _seqNo)
                    {
                        object senderDummy = new object();
                        btnClose_Click(senderDummy, new EventArgs());
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "_socketLayer_TC_INT_MANUAL_FILL_RESP", string.Empty, ex);
                }
            }
        }

        private void frmManualFills_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Removes both socket subscriptions made in Load, brings this window's handle to the
        /// foreground, and tells the MDI form to release it. Errors here are logged and do not stop
        /// the close.
        /// </summary>
        private void frmManualFills_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                _socketLayer.TC_INT_MANUAL_FILL_RESP -= _socketLayer_TC_INT_MANUAL_FILL_RESP;
                _socketLayer.TC_INT_ERROR_RSP_Received -= _socketLayer_TC_INT_ERROR_RSP_Received;
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "CLosed " + Name, "", ex);
            }
        }

        /// <summary>
        /// Lets the MDI form put focus on the NSE quantity box, even when that box was disabled for
        /// a BSE snapshot.
        /// </summary>
        public void setFocus()
        {
            txtNSEQuantity.Focus();
        }

    }
}

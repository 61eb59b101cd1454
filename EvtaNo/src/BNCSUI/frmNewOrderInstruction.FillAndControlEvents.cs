/*
 * Builds an order-instruction record from this form's controls and handles the form's control
 * events. The record's values depend on the global action mode in
 * clsBALCommon.gobjclsVariable.OIValues. FillData creates a fresh clsOrderInstruction in
 * _orderInstruction and reads the latest stored row for the entered OI number. It also calls
 * GetTrancode, which refreshes the shared snapShot from the active blotter and maps the mode to a
 * transaction code. The retain helpers copy remembered client and dealer choices from clsVariables
 * into the controls, and SaveRetainDealer writes the dealer choice back. The event handlers
 * repopulate dependent combos and validate typed prices.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Form to create new order instruction
    /// </summary>
    public partial class frmNewOrderInstruction : Form
    {

        #region Form Methods
        /// <summary>
        /// Copies every control value into a new _orderInstruction. The current OIValues mode
        /// decides dealer, sales trader, times and handle instruction, and the latest stored row of
        /// the same OI number supplies values carried over from earlier saves.
        /// </summary>
        private void FillData()
        {
            // A new instance on each call, so no field from a previous fill survives into this
            // one.
            _orderInstruction = new clsOrderInstruction();
            double price;
            double internalOINumber;
            string strOrgClOrdId = string.Empty;
            string strClOrdId = string.Empty;
            short serialNumber;
            string prevDealerID = string.Empty;
            string prevClOrdID = string.Empty;


            // Any instrument text other than "EQUITY", including an empty selection, gives segment
            // "D".
            if (cboInstrument.Text.ToString() == "EQUITY")
            {
                _orderInstruction.Segment = "E";
            }
            else
            {
                _orderInstruction.Segment = "D";
            }

            // "ALL" is not stored as the exchange; it falls back to "NSE". OiExchange below still
            // receives the raw text, "ALL" included.
            if ((cboExchange.Text.ToString() != "ALL"))
            {
                _orderInstruction.Exchange = cboExchange.Text.ToString();
            }
            else
            {
                _orderInstruction.Exchange = "NSE";
            }


            // GetTrancode also refreshes snapShot from the active blotter as a side effect, before
            // any snapshot-dependent code runs.
            _orderInstruction.Transcode = GetTrancode();
            // The indexer throws if the product text is not a key of ProductValues, so a product
            // must be chosen first. txtClientId_TextChanged clears this list when the client is
            // invalid.
            _orderInstruction.Product = clsConstantsEnums.ProductValues[cboProduct.Text.ToString()];

            // Requires a selected VWAP type; a null SelectedValue cannot be converted to a string.
            _orderInstruction.VwapType = cboVwapType.SelectedValue.ToString();

            if (chkCarryForward.Checked == true)
            {
                _orderInstruction.CarryForward = "Y";
            }
            else
            {
                _orderInstruction.CarryForward = "N";
            }

            // For user type "H" the login ID becomes the sales trader, so it must parse as an
            // integer. Park and Pass overwrite this value further down.
            if (clsVariables.gstrUserType == 'H'.ToString())
            {
                _orderInstruction.SalesTrader = int.Parse(clsBALCommon.gobjclsVariable.LoginID);
            }
            // Base value from the checkbox. ReAssign sets it again from the same checkbox, and
            // ReRoute forces "Y" later.
            if (chkAutoForward.Checked == true)
            {
                _orderInstruction.AutoForwardFlag = "Y";
            }
            else
            {
                _orderInstruction.AutoForwardFlag = "N";
            }

            _orderInstruction.OiExchange = cboExchange.Text.ToString();

            _orderInstruction.TargetCompId = string.Empty;
            _orderInstruction.OnBehalf = string.Empty;
            _orderInstruction.MatrixTrader = string.Empty;
            _orderInstruction.FixDealer = string.Empty;

            // A blank OI number becomes 0, which the lookup query below then searches for.
            if (txtOINumber.Text != string.Empty)
            {
                internalOINumber = double.Parse(txtOINumber.Text.ToString());
            }
            else
            {
                internalOINumber = 0.00;
            }

            // Stays 0 unless the mode is Park and a stored row exists.
            _orderInstruction.OrderReceiptTime = 0;

            // Selects the row with the highest serial number for this OI. For input "1234" both
            // placeholders become 1234. The result is reused below for the receipt time,
            // transaction time, sales trader and source flag.
            string selStr = "Select * from ORDER_INSTRUCTION OO where OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + " AND OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = " + internalOINumber.ToString() + " ) ";
            DataTable dt_Tranacttime = clsBALCommon.gobjclsFunction.ExecuteReader(selStr);
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesPark && dt_Tranacttime != null && dt_Tranacttime.Rows.Count > 0)
            {
                _orderInstruction.OrderReceiptTime = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(dt_Tranacttime.Rows[0]["OIB_ORDER_RECEIPT_TIME"].ToString()));
            }
            // Fills serial number, ClOrdID, original ClOrdID and the two previous-dealer values
            // through out parameters. ReAssign may replace them with the "Assigned" row.
            clsBALCommon.gobjclsorderBlotter.GetOIData(internalOINumber, out serialNumber, out strClOrdId, out strOrgClOrdId, out prevDealerID, out prevClOrdID);

            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReAssign)
            {
                // If no "Assigned" row is found, the values from GetOIData above are kept.
                DataTable dt = clsBALCommon.gobjclsorderBlotter.GetOIRow(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINumber.Text), "Assigned");
                if (dt != null && dt.Rows.Count > 0)
                {
                    serialNumber = Convert.ToInt16(dt.Rows[0]["OIB_SL_NO"]);
                    strClOrdId = Convert.ToString(dt.Rows[0]["OIB_CLORD_ID"]);
                    strOrgClOrdId = Convert.ToString(dt.Rows[0]["OIB_ORIGCLORD_ID"]);
                    prevDealerID = Convert.ToString(dt.Rows[0]["OIB_D2"]);
                    prevClOrdID = Convert.ToString(dt.Rows[0]["OIB_DEALER_ID"]);
                }

                if (chkAutoForward.Checked == true)
                {
                    _orderInstruction.AutoForwardFlag = "Y";
                }
                else
                {
                    _orderInstruction.AutoForwardFlag = "N";
                }
            }

            // Chooses DealerId and DelegatedSalesTrader by mode: Delegate uses the dealer field
            // and prevClOrdID, ReRoute and EntryCustFile use the dealer field, Park uses the
            // login, Pass uses prevClOrdID, and every other mode uses the dealer field or grab.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesDelegate)
            {
                // An empty dealer field gives 0; other text must parse as an integer.
                _orderInstruction.DelegatedSalesTrader = int.Parse(txtDealer.Text == string.Empty ? "0" : txtDealer.Text);
                _orderInstruction.DealerId = clsBALCommon.gobjclsValidation.GetOmsEntityId(prevClOrdID);
            }
            else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReRoute || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesEntryCustFile)
            {
                _orderInstruction.DelegatedSalesTrader = 0;
                _orderInstruction.DealerId = clsBALCommon.gobjclsValidation.GetOmsEntityId(txtDealer.Text);
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReRoute)
                {
                    _orderInstruction.AutoForwardFlag = "Y";
                }
            }
            else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesPark)
            {
                _orderInstruction.DelegatedSalesTrader = 0;
                _orderInstruction.DealerId = clsBALCommon.gobjclsValidation.GetOmsEntityId(clsBALCommon.gobjclsVariable.LoginID);
            }
            else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesPass)
            {
                _orderInstruction.DelegatedSalesTrader = 0;
                _orderInstruction.DealerId = clsBALCommon.gobjclsValidation.GetOmsEntityId(prevClOrdID);
                // The sales trader stays as stored on the latest row of this OI, but only if such
                // a row was found.
                if ((dt_Tranacttime != null) && dt_Tranacttime.Rows.Count > 0)
                {
                    _orderInstruction.SalesTrader = clsBALCommon.gobjclsFunction.ConvertToInt(dt_Tranacttime.Rows[0]["OIB_SALESTRADER_ID"].ToString());
                }
            }
            else
            {
                _orderInstruction.DelegatedSalesTrader = 0;
                // With GrabOI set, the fixed DealerId "-2" is used instead of the typed dealer.
                if (GrabOI == true)
                {
                    _orderInstruction.DealerId = "-2";
                }
                else
                {
                    _orderInstruction.DealerId = clsBALCommon.gobjclsValidation.GetOmsEntityId(txtDealer.Text.ToString());
                }
            }

            _orderInstruction.ClOrdId = strClOrdId;
            _orderInstruction.OrgClOrdId = strOrgClOrdId;
            _orderInstruction.InternalOINumber = internalOINumber;
            _orderInstruction.SerialNumber = serialNumber;
            _orderInstruction.AccountId = txtClientId.Text.ToString();
            // Derivatives send the token chosen from the security list, while equity sends the
            // typed security text.
            if (cboInstrument.Text.ToString() != "EQUITY")
            {
                _orderInstruction.SecurityId = _tokenid;
            }
            else
            {
                _orderInstruction.SecurityId = txtSecurity.Text;
            }
            // Keeps only the first character of the side, e.g. "BUY" gives "B". Empty side text
            // would throw.
            _orderInstruction.Side = cboSide.Text.Substring(0, 1);

            // Entry, EntryCustFile and ReAssign always send 0. Other modes take the stored
            // transact time of the latest row when one exists.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesEntry || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesEntryCustFile || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReAssign)
            {
                _orderInstruction.TranscationTime = 0;
            }
            else
            {
                _orderInstruction.TranscationTime = 0;
                System.DateTime transactionTime = new System.DateTime();
                if (dt_Tranacttime != null && dt_Tranacttime.Rows.Count > 0)
                {
                    // If parsing fails, transactionTime keeps DateTime.MinValue and is still
                    // converted.
                    System.DateTime.TryParse(dt_Tranacttime.Rows[0]["OIB_INT_TRANSACTTIME"].ToString(), out transactionTime);
                    _orderInstruction.TranscationTime = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.GetUnixDate(transactionTime).ToString());
                }
            }
            // Stamps the current local time as a Unix value on every fill.
            _orderInstruction.GOrsTranscationTime = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.GetUnixDate(System.DateTime.Now).ToString());
            // Quantity must be a whole number; empty or non-numeric text throws.
            _orderInstruction.OrderQuantity = int.Parse(txtQuantity.Text.ToString());


            // With lot entry on, a derivative quantity is a number of lots (the label reads
            // "Lot"). It is multiplied by the market lot, e.g. 5 lots × MKT_LOT 50 = 250.
            if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
            {
                if (cboInstrument.Text != "EQUITY")
                {
                    string selectDerQuery;
                    // Single quotes in the token are doubled so it fits inside the SQL string
                    // literal.
                    selectDerQuery = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + (_tokenid ?? string.Empty).Replace("'", "''") + "'";
                    DataTable dtDerMktLot = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(selectDerQuery);
                    if (dtDerMktLot != null && dtDerMktLot.Rows.Count > 0)
                    {
                        _orderInstruction.OrderQuantity = _orderInstruction.OrderQuantity * clsBALCommon.gobjclsFunction.ConvertToInt(dtDerMktLot.Rows[0]["MKT_LOT"].ToString());
                    }
                    else
                    {
                        // Without a market lot the method stops here. Order type, price, handle
                        // instruction and the later fields keep the defaults of the new object.
                        return;
                    }
                }
            }
            _orderInstruction.OrderType = cboOIType.SelectedValue.ToString();
            if (txtPrice.Text != string.Empty)
            {
                // An unparsable price leaves price at 0 because TryParse writes 0 on failure.
                double.TryParse(txtPrice.Text.ToString(), out price);
                _orderInstruction.Price = price;
            }
            else
            {
                _orderInstruction.Price = 0;
            }

            _orderInstruction.TimeInForce = "D";
            if (txtDealingInstruction.Text != string.Empty)
            {
                _orderInstruction.DealingInstruction = txtDealingInstruction.Text.ToString();
            }
            else
            {
                _orderInstruction.DealingInstruction = string.Empty;
            }
            // Handle instruction precedence: a stored row's source flag wins, even when empty.
            // With no row, "9" is used when the dealer is the logged-in user, else "4". ReAssign
            // and Park then override with fixed values.
            if (dt_Tranacttime != null && dt_Tranacttime.Rows.Count > 0)
            {
                if (dt_Tranacttime.Rows[0]["OIB_SOURCE_FLAG"].ToString() != string.Empty)
                {
                    _handleInstruction = dt_Tranacttime.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                }
                else
                {
                    _handleInstruction = string.Empty;
                }
            }
            else if (txtDealer.Text.Trim().ToString() == clsBALCommon.gobjclsVariable.LoginID)
            {
                _handleInstruction = "9";
            }
            else
            {
                _handleInstruction = "4";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReAssign)
            {
                _handleInstruction = "3";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesPark)
            {
                _handleInstruction = "4";
                // Park and Pass take the sales trader from the dealer field, which must hold an
                // integer.
                _orderInstruction.SalesTrader = int.Parse(txtDealer.Text);
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesPass)
            {
                _orderInstruction.SalesTrader = int.Parse(txtDealer.Text);
            }

            _orderInstruction.HandleInstruction = _handleInstruction;


            _orderInstruction.ExecutionInstruction = string.Empty;

            _orderInstruction.Source = "4";
            _orderInstruction.Currency = "INR";
            _orderInstruction.ReAssignDealerId = prevDealerID;

            _orderInstruction.DisClosedQuantity = 0;
            _orderInstruction.SeriesId = string.Empty;
            _orderInstruction.Settlor = string.Empty;
            _orderInstruction.Symbol = string.Empty;
            if (txtTriggerPrice.Text != string.Empty)
            {
                // Reuses price; a blank or unparsable trigger price gives 0.
                double.TryParse(txtTriggerPrice.Text.ToString(), out price);
                _orderInstruction.TriggerPrice = price;
            }
            else
            {
                _orderInstruction.TriggerPrice = 0;
            }
            // Second token, used alongside the spread indicator below.
            _orderInstruction.SecurityId1 = _tokenid2;

            // Market type "SS" marks a spread order; Price_KeyPress also allows a minus sign only
            // for this type.
            if (cboMktType.Text.ToString() == "SS")
            {
                _orderInstruction.SpreadIndicator = 1;
            }
            else
            {
                _orderInstruction.SpreadIndicator = 0;
            }



            // Only ReRoute and ReAssign are logged, with the mode, OI number and final handle
            // instruction.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReRoute || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReAssign)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGGING, "FillData-FrmNewOrderInstruction", " OIValues : " + clsBALCommon.gobjclsVariable.OIValues.ToString() + " for OI Num " + _orderInstruction.InternalOINumber.ToString() + " handle instr : " + _orderInstruction.HandleInstruction);
            }
        }

        /// <summary>
        /// Returns the fixed transaction code for the current OIValues mode, and 0 for modes
        /// without a case. When the active MDI child is a blotter it first refreshes snapShot,
        /// which the ReRoute case reads. An active MDI child is required.
        /// </summary>
        private short GetTrancode()
        {
            Form frmAsOnDateBlotter;
            short trancode = 0;
            frmAsOnDateBlotter = clsMain.gobjFrmMdi.ActiveMdiChild;
            // snapShot is refreshed only from a blotter; with any other active form the ReRoute
            // case reads the snapshot from an earlier call.
            if ((frmAsOnDateBlotter.GetType() == typeof(frmBlotter)))
            {
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.cofOIValuesReRoute)
                {
                    // ReRoute takes the snapshot of the specific OI number typed in the form, not
                    // the blotter's current selection.
                    snapShot = ((frmBlotter)frmAsOnDateBlotter).GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINumber.Text));
                }
                else { 
                snapShot = ((frmBlotter)frmAsOnDateBlotter).GetBlotterSnapShot();
                }
            }

            switch (clsBALCommon.gobjclsVariable.OIValues)
            {
                case clsConstantsEnums.EnumOIValues.cofOIValuesEntry:
                case clsConstantsEnums.EnumOIValues.New:
                    trancode = -1050;
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesReceipt:
                    trancode = -1051;
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesReceived:
                    trancode = -1052;
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesReRoute:
                    // && binds tighter than ||. The result is -1066 when Source is "9", or when
                    // Source is "3" and the snapshot dealer equals the login ID; otherwise -1053.
                    if (snapShot.Source == "9" || snapShot.Source == "3" && snapShot.DealerID == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                    {
                        trancode = -1066;
                    }
                    else
                    {
                        trancode = -1053;
                    }
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesDelegate:
                    trancode = -1054;
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesPass:
                    trancode = -1055;
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesPark:
                    trancode = -1074;
                    break;
                case clsConstantsEnums.EnumOIValues.cofOIValuesReAssign:
                case clsConstantsEnums.EnumOIValues.cofOIValuesEntryCustFile:
                    trancode = -1064;
                    break;
            }

            return trancode;
        }

        /// <summary>
        /// Restores the remembered client type and client for the current instrument, but only when
        /// the snapshot has no client ID. Equity and derivatives keep separate remembered values.
        /// </summary>
        public void checkForRetainClient()
        {
            if (string.IsNullOrEmpty(SnapShot.OIB_CLIENT_ID))
            {
                if (cboInstrument.Text == "EQUITY")
                {
                    if (clsVariables.gsRetainNewOIEquityClientType != "")
                    {
                        cboProCli.Text = clsVariables.gsRetainNewOIEquityClientType;
                        if (clsVariables.gsRetainNewOIEquityClient != "")
                        {
                            chkRetainClient.Checked = true;
                            // The remembered client is applied only for a new OI (empty or "0"
                            // number). For an existing OI the retain box is cleared and the client
                            // field is left unchanged.
                            if (txtOINumber.Text == "" || txtOINumber.Text == "0")
                            {
                                txtClientId.Text = clsVariables.gsRetainNewOIEquityClient;
                            }
                            else
                            {
                                chkRetainClient.Checked = false;
                            }
                        }
                    }
                    else
                    {
                        // With nothing remembered for equity, the user's default client type is
                        // used if the combo lists it, otherwise the first entry. The user's
                        // default client ID, or an empty field, follows.
                        if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty)
                        {
                            if (cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli) == true)
                            {
                                cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                            }
                        }
                        else if (cboProCli.Items.Count != 0)
                        {
                            cboProCli.SelectedIndex = 0;
                        }
                        if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty)
                        {
                            txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                        }
                        else
                        {
                            txtClientId.Text = string.Empty;
                        }
                    }
                }
                else if (cboInstrument.Text != "EQUITY" && cboInstrument.Text != "")
                {
                    if (clsVariables.gsRetainNewOIDrvClientType != "")
                    {
                        cboProCli.Text = clsVariables.gsRetainNewOIDrvClientType;
                        if (clsVariables.gsRetainNewOIDrvClient != "")
                        {
                            chkRetainClient.Checked = true;
                            if (txtOINumber.Text == "" || txtOINumber.Text == "0")
                            {
                                txtClientId.Text = clsVariables.gsRetainNewOIDrvClient;
                            }
                            else
                            {
                                chkRetainClient.Checked = false;
                            }
                        }
                    }
                    else
                    {
                        // Derivatives have no user default, so the first client type is selected
                        // and the client field is cleared.
                        if (cboProCli.Items.Count != 0)
                        {
                            cboProCli.SelectedIndex = 0;
                        }
                        txtClientId.Text = string.Empty;
                    }
                }
            }
        }


        /// <summary>
        /// Pre-fills the remembered dealer for user type "H", except in Pass, Delegate and ReRoute,
        /// where the dealer comes from the instruction itself.
        /// </summary>
        public void checkForRetainDealer()
        {
            if (clsVariables.gstrUserType == 'H'.ToString() && (clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.cofOIValuesPass && clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.cofOIValuesDelegate && clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.cofOIValuesReRoute))
            {
                if (clsVariables.gsRetainNewOIDealer != string.Empty)
                {
                    chkRetainDealer.Checked = true;
                    txtDealer.Text = clsVariables.gsRetainNewOIDealer;
                }
            }
        }
        /// <summary>
        /// Stores or clears the remembered dealer for user type "H". Pass and Delegate are
        /// excluded, but ReRoute is not, unlike checkForRetainDealer. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void SaveRetainDealer()
        {
            try
            {
                if (clsVariables.gstrUserType == 'H'.ToString())
                {
                    if (clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.cofOIValuesPass && clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.cofOIValuesDelegate)
                    {
                        if (chkRetainDealer.Checked == true)
                        {
                            // A ticked box with an empty dealer keeps the previously remembered
                            // dealer instead of clearing it.
                            if (txtDealer.Text != string.Empty)
                            {
                                clsVariables.gsRetainNewOIDealer = txtDealer.Text;
                            }
                        }
                        else
                        {
                            clsVariables.gsRetainNewOIDealer = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FailedTransaction,
                   "frmNewOrderInstruction_SaveRetainDealer",
                   "frmNewOrderInstruction_SaveRetainDealer",
                   ex,
                   string.Empty,
                   clsConstantsEnums.EnumCriticality.General,
                   clsConstantsEnums.EnumRespOutputColor.ErrorMgs,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.NewOI);
            }
        }
        #endregion

        #region UI methods

        /// <summary>
        /// A new instrument invalidates the expiry, strike and option type, so they are reset
        /// before the fields are enabled or disabled for it. The client restore runs last so it
        /// sees the new instrument.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            dtpExpiryDate.Text = string.Empty;
            txtStrikePrice.Text = string.Empty;
            cboOptType.Items.Clear();
            EnableDisableFields();
            if (cboInstrument.Text == "EQUITY" || cboInstrument.Text == string.Empty)
            {
                lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.GetType().Name + "_lblQuantity");
            }
            else
            {
                // Matches FillData: with lot entry on, derivative quantities are typed as lots.
                if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1)
                {
                    lblQuantity.Text = "Lot";
                }
                else
                {
                    lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.GetType().Name + "_lblQuantity");
                }

                // Only derivatives clear the security, since they are identified by a token chosen
                // from the list.
                txtSecurity.Text = string.Empty;

            }
            checkForRetainClient();
        }


        private void btnOk_Click(object sender, System.EventArgs e)
        {
            Submit();
        }


        private void cboInstrument_SelectedValueChanged(object sender, System.EventArgs e)
        {
            EnableDisablePanel();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            UnloadForm();
        }

        private void cboExchange_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is null while the combo is being bound, so instruments are repopulated
            // only once an exchange is set.
            if (cboExchange.SelectedValue != null)
            {
                PopulateInstrument();

                if (clsBALCommon.gobjclsVariable.UserInstrument != string.Empty)
                {
                    cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                    // Matches the user's default instrument by display text. If none matches, the
                    // current selection is kept through the null-coalescing fallback.
                    cboInstrument.SelectedItem = cboInstrument.Items.Cast<object>().FirstOrDefault(i => cboInstrument.GetItemText(i) == clsBALCommon.gobjclsVariable.UserInstrument) ?? cboInstrument.SelectedItem;
                }
            }
        }

        private void cboMktType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Exchange, side, VWAP and OI type lists all depend on the market type, so all of them
            // are rebuilt.
            PopulateExchange((cboMktType.Text.ToString()));
            PopulateSide();
            PopulateVwap();
            PopulateOIType();
        }


        private void txtSecurity_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }

        private void txtClientId_TextChanged(object sender, System.EventArgs e)
        {
            // The product list is filled only for a valid client. Clearing it otherwise means
            // FillData cannot look up a product until a valid client is entered.
            if (clsBALCommon.gobjclsValidation.ValidateClient(txtClientId.Text.ToString()))
            {
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, default, cboInstrument.Text.ToString(), "", cboExchange.Text.Trim(), string.Empty);
            }
            else
            {
                cboProduct.Items.Clear();
            }
        }

        private void txtClientId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowClientList();
        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            // The Down arrow opens the client list and skips the shift check.
            if (e.KeyCode == Keys.Down)
            {
                ShowClientList();
                return;
            }

            // Shift combined with F7, detected either from the event key code or from the key
            // state query, also opens the client list.
            if (e.Shift || e.KeyCode == Keys.ShiftKey)
            {
                if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(118) == -128)
                {
                    ShowClientList();
                }
            }
        }

        private void txtDealer_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            clsMain.gobjFrmMdi.OpenDealer(txtDealer.Text);
        }


        /// <summary>
        /// Filters keys typed into the price fields. Digits, a single period and backspace are
        /// accepted everywhere. Spread ("SS") orders also accept a minus sign while none is
        /// present. Rejected keys beep and are marked handled.
        /// </summary>
        private void Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cboMktType.Text == "SS")
            {
                if (e.KeyChar == '-')
                {
                    // A second minus is rejected. A first minus falls through unhandled and is
                    // accepted at any position.
                    if (txtPrice.Text.Contains("-"))
                    {
                        Microsoft.VisualBasic.Interaction.Beep();
                        e.Handled = true;
                        return;
                    }
                }
                else if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) >= 48 && Microsoft.VisualBasic.Strings.Asc(e.KeyChar) <= 57 || (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 46 || Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 8))
                {
                    // With a period already present, another period is rejected, e.g. "12.5" plus
                    // '.' stays "12.5", while backspace is always allowed.
                    if (txtPrice.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                        {
                            e.Handled = true;
                        }

                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                            return;
                        }
                    }
                }
                else
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                // Outside spreads, anything except a digit, period or backspace beeps and is
                // rejected, so a minus sign is refused here.
                if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) < 48 || Microsoft.VisualBasic.Strings.Asc(e.KeyChar) > 57)
                {
                    if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) != 46 && Microsoft.VisualBasic.Strings.Asc(e.KeyChar) != 8)
                    {
                        Microsoft.VisualBasic.Interaction.Beep();
                        e.Handled = true;
                    }
                }

                // Same single-period rule as the spread branch; backspace is re-allowed
                // explicitly.
                if (txtPrice.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }

                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                }
            }
        }


        private void cboOIType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The order type decides which price inputs apply.
            EnableDisablePriceFields();
        }


        private void frmNewOrderInstruction_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Moving the mouse clears any error message, but the waiting message stays visible.
            if (lblErrMessage.Text != _waiting)
            {
                lblErrMessage.Text = string.Empty;
            }
        }
        #endregion
    }
}

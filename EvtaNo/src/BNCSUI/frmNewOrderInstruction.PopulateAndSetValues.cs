/*
 * Fills the new order instruction form's controls and picks its defaults. List loaders for order
 * type, side, pro/client, VWAP type and option type read the current market type, exchange and
 * instrument text, so those combos need to be set first; "SS" changes what several loaders offer.
 * SetValues, GetQuerySnapShot and GetQuerySnapShotCurrConverter copy a blotter, market-watch or
 * currency-converter snapshot into the controls. The mode in clsBALCommon.gobjclsVariable.OIValues
 * decides which fields are locked, the send button's caption and which control gets focus. The two
 * header handlers turn dealer-list response bytes into a dealer count or a "No records found"
 * message.
 */
using TormeDex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : Form
    {
        #region Correction / Modification / Delegation / Redelegation / Deal Settlement / Reverse Trade

        /// <summary>
        /// Populate Order Instruction Type
        /// </summary>
        private void PopulateOIType()
        {
            // Market type "SS" passes true to the order-type loader and any other text passes
            // false, so cboMktType must hold its final value before this runs.
            if (cboMktType.Text == "SS")
            {
                clsBALCommon.gobjclsorderBlotter.PopulateOIType(ref cboOIType, true);
            }
            else
            {
                clsBALCommon.gobjclsorderBlotter.PopulateOIType(ref cboOIType, false);
            }
            // A non-empty user default order type replaces the loader's selection only in New
            // mode; other modes keep the loader's choice, and SetData may overwrite it later from
            // the snapshot.
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.New && clsBALCommon.gobjclsVariable.UserOIType != string.Empty)
            {
                cboOIType.Text = clsBALCommon.gobjclsVariable.UserOIType;
            }
        }

        /// <summary>
        /// Populate Side
        /// </summary>
        private void PopulateSide()
        {

            // PopulateSide takes a ref object, so the combo is passed through an object local;
            // changes made to the referenced object reach cboSide, but a reassigned reference
            // would change only the local.
            object lobjObject = cboSide;

            // "SS" uses the one-argument overload, and every other market type passes false.
            if (cboMktType.Text == "SS")
            {
                clsBALCommon.gobjclsFunction.PopulateSide(ref lobjObject);
            }
            else
            {
                clsBALCommon.gobjclsFunction.PopulateSide(ref lobjObject, false);
            }
        }

        /// <summary>
        /// Populate the PCAM type depending upon the instrument type and exchange
        /// </summary>
        private void PopulateProCli()
        {
            String strExchanges = string.Empty;
            // Nothing runs until an exchange is selected, so with no selection the pro/client list
            // and client id are left as they are.
            if (cboExchange.SelectedValue != null)
            {
                // "ALL" is swapped for the user's exchange setting, so the list is built for those
                // exchanges rather than for the literal text "ALL".
                if (cboExchange.Text == "ALL")
                {
                    strExchanges = clsBALCommon.gobjclsVariable.UserExchange;
                }
                else
                {
                    strExchanges = cboExchange.Text;
                }

                // The list depends on both the current instrument text and the resolved exchange
                // string, so it reflects whatever those combos hold at call time.
                clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), strExchanges);

                // The user's pro/client default is applied only when it is non-empty and present
                // in the list just built.
                if ((clsBALCommon.gobjclsVariable.UserProCli != string.Empty) && cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
                {
                    cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                }

                // When none of the three retain values (client type, client, FI client) is stored,
                // the user defaults are applied again; this time the pro/client default is
                // assigned without checking the list, and the default client id is filled too.
                if ((clsVariables.gsRetainNewOICliType == string.Empty) && (clsVariables.gsRetainNewOICLient == string.Empty) && (clsVariables.gsRetainNewOIFICLient == string.Empty))
                {
                    if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty)
                    {
                        cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                    }

                    if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty)
                    {
                        txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                    }
                }
            }
        }

        /// <summary>
        /// Populate the Vwap Type.
        /// </summary>
        private void PopulateVwap()
        {
            // After loading, market type "SS" forces the second entry and locks the combo, which
            // needs at least two entries in the list.
            clsBALCommon.gobjclsorderBlotter.PopulateVwapType(ref cboVwapType);
            if (cboMktType.Text == "SS")
            {
                cboVwapType.SelectedIndex = 1;
                cboVwapType.Enabled = false;
            }

            else
            {
                // Any other market type re-enables the combo, so switching away from "SS" makes
                // VWAP type editable again.
                cboVwapType.Enabled = true;
            }
        }

        /// <summary>
        /// To populate the Option type Combination if inst is options
        /// </summary>
        private void InitializeOptionType()
        {
            // Any exception is logged under InteractiveAssign and swallowed, leaving the option
            // controls as far as they got.
            try
            {
                string strPollQuery;
                string sInstr = string.Empty;
                string sExch = string.Empty;
                // "ALL" becomes "*" for the LIKE match on instrument id; the exchange text is used
                // unchanged.
                sInstr = cboInstrument.Text;
                if (sInstr == "ALL")
                    sInstr = "*";
                sExch = cboExchange.Text;


                // Both values go through EscapeSqlLiteral, and only rows with option type allowed
                // = 'Y' come back, so a non-empty result means the instrument/exchange pair takes
                // option types.
                strPollQuery = "select INS_STRIKE_PRICE_ALLOWED,INS_OPTION_TYPE_ALLOWED from INSTRUMENT_MASTER " +
                            "  where INS_INSTRUMENT_ID like '" + EscapeSqlLiteral(sInstr) + "'  and INS_EXCH_ID like '" + EscapeSqlLiteral(sExch) + "' and ins_option_type_allowed = 'Y' ";
                DataTable ldtblReader = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strPollQuery);

                if (ldtblReader != null && ldtblReader.Rows.Count > 0)
                {
                    // The second query tests the combo text rather than sInstr: a named instrument
                    // matches exactly, and "ALL" matches instrument names like 'OPT*'.
                    if (cboInstrument.Text != "ALL")
                        strPollQuery = "select distinct OPTION_TYPE from SECURITY_EXCH_MAP " +
                            " where INSTRUMENT_NAME =  '" + EscapeSqlLiteral(cboInstrument.Text) + "'";
                    else
                        strPollQuery = "select distinct OPTION_TYPE from SECURITY_EXCH_MAP " +
                           " where INSTRUMENT_NAME  like ('OPT*')";

                    DataTable ldtblOption = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strPollQuery);
                    if (ldtblOption != null && ldtblOption.Rows.Count > 0)
                    {
                        // The first type added to an empty list becomes the selected text, e.g.
                        // rows "CE" then "PE" select "CE".
                        foreach (DataRow drw in ldtblOption.Rows)
                        {
                            cboOptType.Items.Add(drw["OPTION_TYPE"].ToString());
                            if (cboOptType.Items.Count == 1)
                            {
                                cboOptType.Text = drw["OPTION_TYPE"].ToString();
                            }
                        }
                    }
                    // The user's default option type overrides that first choice only when the
                    // list contains it.
                    if (cboOptType.Items.Contains(clsBALCommon.gobjclsVariable.UserOptionType))
                        cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                }
                else
                {
                    // Option types not allowed: strike price is cleared, and strike price and
                    // option type are disabled; the allowed branch does not re-enable them.
                    txtStrikePrice.Text = string.Empty;
                    txtStrikePrice.Enabled = false;
                    cboOptType.Enabled = false;
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InteractiveAssign, this.Name + "InitializeOptionType: InitializeOptionType", "InitializeOptionType : InitializeOptionType", objException);
            }
        }

        /// <summary>
        /// To set the value to the controls when OI values Modify/delegate/Redelegate
        /// </summary>
        private void SetValues()
        {
            // User type "T" gets its own login as dealer with the dealer box locked and the
            // retain-dealer box hidden; "H" shows the retain-dealer box and applies it; any other
            // type leaves these controls untouched.
            if (clsVariables.gstrUserType == 'T'.ToString())
            {
                txtDealer.Text = clsBALCommon.gobjclsVariable.LoginID;
                txtDealer.Enabled = false;
                chkRetainDealer.Visible = false;
                chkRetainDealer.Enabled = false;
            }
            else if (clsVariables.gstrUserType == 'H'.ToString())
            {
                chkRetainDealer.Enabled = true;
                chkRetainDealer.Visible = true;
                checkForRetainDealer();
            }
            try
            {
                // The timestamp text is cleared before SetData so the snapshot path can set its
                // value. SetSendText runs after SetData, so an exception in SetData is logged and
                // the button caption is not updated.
                dtpTimeStamp.Text = string.Empty;
                SetData();
                SetSendText();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.InteractiveAssign, ex);
            }
        }

        /// <summary>
        /// Set the dealer id in the dealer text box
        /// </summary>
        public void SetDealerId(string dealerId)
        {
            // dealerId must not be null; surrounding spaces are removed before display.
            txtDealer.Text = dealerId.Trim();
        }

        /// <summary>
        /// To set the data when the Navigation is from the blotter control. Query Snap Shot.
        /// </summary>
        private void SetData()
        {
            // A non-zero OIB_ID means a blotter instruction is loaded and its fields are copied;
            // zero falls through to the user defaults in the else branch.
            DataTable ldtData = new DataTable();
            string msOIId = string.Empty;

            if (SnapShot.OIB_ID != 0)
            {
                // Market type, exchange and instrument are set first, then the retain-client check
                // runs before the security and other fields are filled.
                cboMktType.Text = SnapShot.MktType;
                cboExchange.Text = SnapShot.Exchange;
                cboInstrument.Text = SnapShot.InstrumentType;
                checkForRetainClient();
                txtSecurity.Text = SnapShot.SecurityName;

                this.combExpDt = snapShot.ExpiryDate;

                // For a non-equity spread, both expiries come from the spread lookup: column 0
                // fills the first expiry, and column 1 is formatted as dd-MMM-yyyy and added as
                // the second-expiry choice.
                if (SnapShot.InstrumentType != "EQUITY" && SnapShot.MktType == "SS")
                {
                    ldtData = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(SnapShot.SecurityName, SnapShot.InstrumentType, SnapShot.ExpiryDate, true);

                    if (ldtData.Rows.Count > 0)
                    {
                        dtpExpiryDate.Text = ldtData.Rows[0][0].ToString();
                        cboExpiryDate2.Items.Add(Convert.ToDateTime(ldtData.Rows[0][1].ToString()).ToString("dd-MMM-yyyy"));
                        // Index 0 is valid only because an entry was just added; with no rows
                        // returned, the second expiry is left as it was.
                        cboExpiryDate2.SelectedIndex = 0;
                    }
                    txtStrikePrice.Text = SnapShot.StrikePrice.ToString();
                    cboOptType.Text = SnapShot.OptionType;
                }
                else if (SnapShot.InstrumentType != "EQUITY")
                {
                    // For a plain non-equity instrument, the snapshot's expiry string is used
                    // directly and no second expiry is set.
                    dtpExpiryDate.Text = SnapShot.ExpiryDate;
                    txtStrikePrice.Text = SnapShot.StrikePrice.ToString();
                    cboOptType.Text = SnapShot.OptionType;
                }
                cboSide.Text = SnapShot.Side;
                // When UserDrvOILot is 1, derivative quantities are shown in lots; equity and the
                // other setting keep the raw quantity.
                if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1 && SnapShot.InstrumentType != "EQUITY")// Derivative OI Lotsize
                {
                    string strQuery = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + EscapeSqlLiteral(SnapShot.SecurityId) + "'";
                    DataTable ldtbl = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery);
                    // Only when the entered quantity is an exact multiple of the market lot is the
                    // quantity rewritten as a lot count, e.g. snapshot quantity 150 with MKT_LOT
                    // 50 shows 3. A non-multiple leaves the snapshot quantity, and a MKT_LOT of zero
                    // would make the modulo test undefined.
                    txtQuantity.Text = SnapShot.Quantity.ToString();
                    if (ldtbl != null && ldtbl.Rows.Count > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text) % clsBALCommon.gobjclsFunction.ConvertToInt(ldtbl.Rows[0]["MKT_LOT"].ToString()) == 0)
                    {
                        txtQuantity.Text = Convert.ToString(SnapShot.Quantity / clsBALCommon.gobjclsFunction.ConvertToInt(ldtbl.Rows[0]["MKT_LOT"].ToString()));
                    }
                }
                else
                {
                    txtQuantity.Text = SnapShot.Quantity.ToString();
                }
                // Price is copied only for order types other than _market and _stop, so those two
                // leave the price box untouched.
                cboOIType.Text = SnapShot.OIType;
                if (cboOIType.Text != _market && cboOIType.Text != _stop)
                {
                    txtPrice.Text = SnapShot.Price.ToString();
                }
                // The dealer comes from the blotter, but in New mode a "T" user's own login
                // replaces it.
                txtDealer.Text = clsMain.gobjFrmMdi.gobjfrmBlotter.GetDealer(SnapShot.OIB_ID);
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.New)
                {
                    if (clsVariables.gstrUserType == 'T'.ToString())
                    {
                        txtDealer.Text = clsBALCommon.gobjclsVariable.LoginID;
                    }
                }
                // In Settlement mode the snapshot's dealer id is also kept in mlDealerId as a
                // string.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Settlement)
                {
                    this.mlDealerId = SnapShot.DealerID.ToString();
                }
                txtDealingInstruction.Text = SnapShot.OIB_DEALING_INSTRUCTION;
                // Client type "NC" is shown as "CLI"; every other type is shown as returned.
                string lsAccType = clsBALCommon.gobjclsValidation.GetClientType(SnapShot.OIB_CLIENT_ID);
                if (lsAccType == "NC")
                    lsAccType = "CLI";
                cboProCli.Text = lsAccType;
                txtClientId.Text = SnapShot.OIB_CLIENT_ID;
                dtpTimeStamp.Value = Convert.ToDateTime(SnapShot.OrderReceiptTime); // as the Text setter parses it on Windows (Mono reads only the picker's time pattern)
                // The blotter shows the product's short text (clsConstantsEnums.Product, "MAR" for several codes); the list
                // holds the names of the codes, so the instruction's stored code names it.
                DataTable ldtOI = clsBALCommon.gobjclsorderBlotter.GetOIRow(SnapShot.OIB_ID);
                string lsProduct;
                // When the instruction row is missing or its stored code has no entry in
                // ProductValuesRev, the snapshot's product text is used as is.
                cboProduct.Text = ldtOI != null && ldtOI.Rows.Count > 0 && clsConstantsEnums.ProductValuesRev.TryGetValue(ldtOI.Rows[0]["OIB_PRODUCT"].ToString(), out lsProduct) ? lsProduct : SnapShot.OIB_PRODUCT;
                cboVwapType.Text = SnapShot.VwapType;
                // Only "Y" ticks carry forward; any other value, empty included, clears it.
                if (SnapShot.CarryForward == "Y")
                {
                    chkCarryForward.Checked = true;
                }
                else
                {
                    chkCarryForward.Checked = false;
                }
                // Outside New mode the OI number is shown and DisableControls is called; in New
                // mode the copied values are left without an OI number.
                if (clsBALCommon.gobjclsVariable.OIValues != clsConstantsEnums.EnumOIValues.New)
                {
                    txtOINumber.Text = SnapShot.OIB_ID.ToString();
                    DisableControls();
                }
                // Trigger price is copied only for stop and stop-limit types.
                if (SnapShot.OIType == _stop || SnapShot.OIType == _stopLimit)
                {
                    txtTriggerPrice.Text = SnapShot.TriggerPrice.ToString();
                }
            }
            else
            {
                // With no snapshot, defaults apply: VWAP type when non-empty, and pro/client when
                // present in the list.
                if (clsBALCommon.gobjclsVariable.UserVWAPType != string.Empty)
                {
                    cboVwapType.Text = clsBALCommon.gobjclsVariable.UserVWAPType;
                }
                if ((clsBALCommon.gobjclsVariable.UserProCli != string.Empty) && (cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli)))
                {
                    cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                }
                // The default client id is filled only when the pro/client combo now equals the
                // user default, so a default missing from the list also skips the client id.
                if ((clsBALCommon.gobjclsVariable.UserClientId != string.Empty) && (cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli))
                {
                    txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                }
            }
        }

        /// <summary>
        /// Quering the Order Snap shot while double clicking the market watch which opens Neworder instruction.
        /// </summary>
        /// <param name="lobjMarketSnapShot"></param>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {

            DataTable ldtbl = new DataTable();
            // A spread looks up its expiry pair before any control is set; the exchange is set
            // before the market type here.
            if (lobjMarketSnapShot.MktType == "SS")
            {
                ldtbl = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(lobjMarketSnapShot.SecurityName, lobjMarketSnapShot.InstrumentType, lobjMarketSnapShot.ExpiryDate, true);
                cboExchange.Text = lobjMarketSnapShot.ExchID;
                cboMktType.Text = lobjMarketSnapShot.MktType;
                cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                checkForRetainClient();
                txtSecurity.Text = lobjMarketSnapShot.SecurityName;
                if (ldtbl != null && ldtbl.Rows.Count > 0)
                {
                    dtpExpiryDate.Text = ldtbl.Rows[0][0].ToString();
                    cboExpiryDate2.Items.Add(Convert.ToDateTime(ldtbl.Rows[0][1].ToString()).ToString("dd-MMM-yyyy"));
                    cboExpiryDate2.SelectedIndex = 0;
                }
                // MinMktLotPopulation runs after the security is set, and the minLot it leaves
                // behind becomes the quantity.
                MinMktLotPopulation();
                if (this.minLot.ToString() != string.Empty)
                {
                    txtQuantity.Text = this.minLot.ToString();
                }
            }
            else if (lobjMarketSnapShot.InstrumentType != "EQUITY" && lobjMarketSnapShot.InstrumentType != string.Empty)
            {
                cboExchange.Text = lobjMarketSnapShot.ExchID;
                cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                checkForRetainClient();
                txtSecurity.Text = lobjMarketSnapShot.SecurityName;
                dtpExpiryDate.Text = lobjMarketSnapShot.ExpiryDate;
                MinMktLotPopulation();
                if (this.minLot.ToString() != string.Empty)
                {
                    txtQuantity.Text = this.minLot.ToString();
                }

                // coll_OPTIONS is indexed by the trimmed instrument; when it yields true, strike
                // price and option type are copied too.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lobjMarketSnapShot.InstrumentType.Trim()])
                {
                    txtStrikePrice.Text = lobjMarketSnapShot.StrikePrice;
                    cboOptType.Text = lobjMarketSnapShot.OptionType;
                }
            }
            else if (lobjMarketSnapShot.ExchID != string.Empty)
            {
                cboExchange.Text = lobjMarketSnapShot.ExchID;
                cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
                checkForRetainClient();
                txtSecurity.Text = lobjMarketSnapShot.SecurityName;
                // With UserEquityLot set, quantity is the MKT_LOT of the earliest-expiring FUTSTK
                // row whose asset token equals the security name; with no such row, or without the
                // setting, quantity is "1".
                if (clsBALCommon.gobjclsVariable.UserEquityLot)
                {
                    string strQuery5 = "select MKT_LOT,expiry_date from security_exch_map where SEM_ASSET_TOKEN = '" + EscapeSqlLiteral(lobjMarketSnapShot.SecurityName) + "' and instrument_name ='FUTSTK' order by expiry_date asc";
                    DataTable ldtbl5 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strQuery5);
                    if (ldtbl5 != null && ldtbl5.Rows.Count > 0)
                    {
                        if (ldtbl5.Rows[0]["MKT_LOT"].ToString() != null)
                        {
                            txtQuantity.Text = ldtbl5.Rows[0]["MKT_LOT"].ToString();
                        }
                    }
                    else
                    {
                        txtQuantity.Text = "1";
                    }
                }
                else
                {
                    txtQuantity.Text = "1";
                }
                // The security name is assigned again after PopulateExchange, so it holds the
                // snapshot's name after that call.
                PopulateExchange();
                txtSecurity.Text = lobjMarketSnapShot.SecurityName;
            }
            // This check reads the market-watch argument, so the derivative lot override
            // depends on the instrument that was double-clicked. It runs after every branch
            // above and replaces any minimum lot with a single lot.
            if (clsBALCommon.gobjclsVariable.UserDrvOILot == 1 && lobjMarketSnapShot.InstrumentType != "EQUITY")// Derivative OI Lotsize
            {
                txtQuantity.Text = "1";
            }
        }

        /// <summary>
        /// Populating the order instruction from the currency converter snap shot.
        /// </summary>
        /// <param name="lobjCurrConOISnapShot"></param>
        public void GetQuerySnapShotCurrConverter(CurrConverterOISnapShot lobjCurrConOISnapShot)
        {
            // Market type and exchange are set first because the side mapping below reads
            // cboMktType.Text.
            cboMktType.Text = lobjCurrConOISnapShot.MkType;
            cboExchange.Text = lobjCurrConOISnapShot.ExchId;

            // "NL" maps B/S to _buy/_sell and "SS" maps them to "BSP"/"SSP"; any other market type
            // or side code leaves the side unchanged.
            if (cboMktType.Text == "NL")
            {
                if (lobjCurrConOISnapShot.BuySell == "B")
                {
                    cboSide.Text = _buy;
                }
                else if (lobjCurrConOISnapShot.BuySell == "S")
                {
                    cboSide.Text = _sell;
                }
            }
            else if (cboMktType.Text == "SS")
            {
                if (lobjCurrConOISnapShot.BuySell == "B")
                {
                    cboSide.Text = "BSP";
                }
                else if (lobjCurrConOISnapShot.BuySell == "S")
                {
                    cboSide.Text = "SSP";
                }
            }
            cboInstrument.Text = lobjCurrConOISnapShot.Instrument;
            checkForRetainClient();
            txtSecurity.Text = lobjCurrConOISnapShot.SecId;
            dtpExpiryDate.Text = lobjCurrConOISnapShot.OIExpDate1;
            // The second expiry depends on the snapshot's market type rather than the combo text;
            // it is appended and index 0 is selected.
            if (lobjCurrConOISnapShot.MkType == "SS")
            {
                cboExpiryDate2.Items.Add(lobjCurrConOISnapShot.OIExpDate2);
                cboExpiryDate2.SelectedIndex = 0;
            }
            // Quantity, option type and strike price are copied as text with no lot conversion,
            // and focus then goes to the side combo.
            txtQuantity.Text = lobjCurrConOISnapShot.Quatity;
            cboOptType.Text = lobjCurrConOISnapShot.OptType;
            txtStrikePrice.Text = lobjCurrConOISnapShot.StrikePrice;
            cboSide.Focus();
        }
        #endregion
        #region General fuctions
        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // A null value becomes an empty string, and each single quote is doubled, e.g. A'B
            // becomes A''B; no other character changes.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// To set the send buttons text
        /// </summary>
        private void SetSendText()
        {
            // "&Assign" is the default, and each matching mode replaces it; New, Settlement and
            // ReverseTrade keep "&Assign". The '&' marks the access key letter.
            btnOk.Text = "&Assign";
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Correction)
            {
                btnOk.Text = "&Modify";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Cancel)
            {
                btnOk.Text = "&Cancel OI";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Delegation)
            {
                btnOk.Text = "&Delegate";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Redelegation)
            {
                btnOk.Text = "&Redelegate";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.NewAssign)
            {
                btnOk.Text = "&AssignOI";
            }
            if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ForwardOI)
            {
                btnOk.Text = "&Forward";
            }
        }

        /// <summary>
        /// To Set the focus
        /// </summary>
        public void SetFocus()
        {
            try
            {
                // An empty security sends focus to the exchange whatever the mode. Otherwise the
                // mode picks the control: side for New; dealer for ReverseTrade, Settlement,
                // Delegation, Redelegation and NewAssign; quantity for Correction; the send button
                // for Cancel. ForwardOI moves no focus.
                if (txtSecurity.Text == string.Empty)
                {
                    cboExchange.Focus();
                }
                else
                {
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.New)
                    {
                        cboSide.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.ReverseTrade)
                    {
                        txtDealer.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Settlement)
                    {
                        txtDealer.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Delegation)
                    {
                        txtDealer.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Redelegation)
                    {
                        txtDealer.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Correction)
                    {
                        txtQuantity.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Cancel)
                    {
                        btnOk.Focus();
                    }
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.NewAssign)
                    {
                        txtDealer.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InteractiveAssign, "frmNewOrderInstruction-SetFocus", string.Empty, ex);
            }
        }
        /// <summary>
        /// The response bytes are converted to a header structure, and Twiddle is called before
        /// NoOfPackets is read. A non-zero count is stored and arrDealerSegStatus is rebuilt with
        /// that many fresh SEGMENT_STATUS entries, e.g. 3 packets give three entries.
        /// </summary>
        private void ActiveDealerListHdr(byte[] pbyteReceived)
        {
            INT_MDI_ESMM_RESP_HDR lofsMsgHdr = new INT_MDI_ESMM_RESP_HDR();
            try
            {
                lofsMsgHdr = (INT_MDI_ESMM_RESP_HDR)clsBALCommon.ConvertByteTOStructure(pbyteReceived, lofsMsgHdr.GetType());
                lofsMsgHdr.Twiddle();
                if (lofsMsgHdr.NoOfPackets != 0)
                {
                    liNumOfDealerId = lofsMsgHdr.NoOfPackets;
                    arrDealerSegStatus.Clear();
                    for (int liCnt = 0; liCnt < liNumOfDealerId; liCnt++)
                    {
                        arrDealerSegStatus.Add(new SEGMENT_STATUS());
                    }
                }
                else
                {
                    // An empty list disables the rule-engine button in Delegation and Redelegation
                    // and enables it otherwise, re-enables the active-dealer button, and adds "No
                    // records found" on a new line after any existing message.
                    liNumOfDealerId = 0;
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Delegation || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Redelegation)
                    {
                        btnRuleEngine.Enabled = false;
                    }
                    else
                    {
                        btnRuleEngine.Enabled = true;
                    }
                    btnActiveDealer.Enabled = true;
                    if (lblErrMessage.Text == string.Empty)
                    {
                        lblErrMessage.Text = "No records found";
                    }
                    else
                    {
                        lblErrMessage.Text = lblErrMessage.Text + "\r\n" + "No records found";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InteractiveAssign, "frmBulkAssign", "ActiveDealerListHdr", ex);
            }
        }
        /// <summary>
        /// Converts and reads the header in the same way as ActiveDealerListHdr, and handles a zero
        /// count the same way; any exception is logged under "frmNewOI".
        /// </summary>
        private void ReDealerListHdr(byte[] pbyteReceived)
        {
            INT_MDI_ESMM_RESP_HDR lofsMsgHdr = new INT_MDI_ESMM_RESP_HDR();
            try
            {
                lofsMsgHdr = (INT_MDI_ESMM_RESP_HDR)clsBALCommon.ConvertByteTOStructure(pbyteReceived, lofsMsgHdr.GetType());
                lofsMsgHdr.Twiddle();
                // Unlike ActiveDealerListHdr, this records the count, clears arrDealerId and adds no
                // SEGMENT_STATUS entries.
                if (lofsMsgHdr.NoOfPackets != 0)
                {
                    liNumOfDealerId = lofsMsgHdr.NoOfPackets;
                    arrDealerId.Clear();
                }
                else
                {
                    liNumOfDealerId = 0;
                    if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Delegation || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Redelegation)
                    {
                        btnRuleEngine.Enabled = false;
                    }
                    else
                    {
                        btnRuleEngine.Enabled = true;
                    }
                    btnActiveDealer.Enabled = true;
                    if (lblErrMessage.Text == string.Empty)
                    {
                        lblErrMessage.Text = "No records found";
                    }
                    else
                    {
                        lblErrMessage.Text = lblErrMessage.Text + "\r\n" + "No records found";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InteractiveAssign, "frmNewOI", "ReDealerListHdr", ex);
            }
        }
        #endregion
    }
}

/*
 * Checks a filled-in order against quantity, price, client, custodian, validity, stop-loss,
 * special-term and session rules before it is sent, and picks the builder for the outgoing request
 * bytes. OrderEntryRulesValidation is the entry point. It applies session and product rules, looks
 * up the security to set SecurityID and MktLot, then calls InitialValidation, which runs its own
 * field checks and chains the smaller Validation methods in a fixed order, stopping at the first
 * failure. Each check returns false with a message and an EnumOrderValidation value naming the
 * offending field, and the entry point passes these to the InvalidOrderEntry callback. The checks
 * share the order's properties and the ClientDtls row, which ProCliValidation loads and
 * LocalRemoteClientValidation later reads, so their call order matters.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {
        #region Initial logic for validating data from Order Entry Form

        /// <summary>
        /// Runs the field checks in a fixed order and returns false at the first failure, with msg
        /// and invalidAtt set by that check or by the sub-validation it called. Each sub-validation
        /// assigns both outputs on entry, so a later call overwrites what an earlier passing call
        /// left. It expects SecurityID and MktLot to be set already, as OrderEntryRulesValidation
        /// does before calling it.
        /// </summary>
        public bool InitialValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            // Outputs are reset so that a pass hitting no check still returns an empty message and
            // None.
            msg = "";
            string strExchMessage = string.Empty;
            invalidAtt = EnumOrderValidation.None;
            try
            {
                // When portfolio orders are being viewed, every quantity and price check below is
                // skipped. The client, pro/cli, custodian, validity and book checks still run.
                if (clsBALCommon.gobjclsVariable.viewPortfolioOrders == false)
                {
                    if (OrdQty.ToString() == "")
                    {
                        msg = " Quantity can not be blank";
                        invalidAtt = EnumOrderValidation.OrdQty;
                        return false;
                    }

                    if (OrdQty == 0)
                    {
                        msg = " Quantity can not be blank";
                        invalidAtt = EnumOrderValidation.OrdQty;
                        return false;
                    }

                    // ValidateQty writes its own message into msg, so only the attribute is set
                    // here.
                    if (clsBALCommon.gobjclsValidation.ValidateQty(OrdQty, out msg) == false)
                    {
                        invalidAtt = EnumOrderValidation.OrdQty;
                        return false;
                    }

                    // Derivative quantities must be whole multiples of the market lot. For MktLot
                    // 50, a quantity of 120 leaves 120 % 50 = 20 and is rejected, while 150
                    // passes. This branch raises InvalidOrderEntry itself rather than setting
                    // invalidAtt, which stays None.
                    if (Segment == "D" && ((OrdQty % MktLot) != 0))
                    {
                        msg = "Order qty: " + OrdQty.ToString() + " is not Regular Lot(RL), RL is " + MktLot.ToString();
                        InvalidOrderEntry(msg, EnumOrderValidation.OrdQty);

                        return false;
                    }

                    // A blank price type is reported against the price field.
                    if (PriceType == "")
                    {
                        msg = " Price can not be blank";
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }

                    // Market and market-limit price types are refused on the NT book, so an NT
                    // order needs some other price type.
                    if (PriceType == "MKT" || PriceType == "MLT")
                    {
                        if (BookType == "NT")
                        {
                            msg = " Enter a valid Price";
                            invalidAtt = EnumOrderValidation.OrdPrice;
                            return false;
                        }
                    }

                    // Any price type other than MKT or MLT needs a non-zero OrdPrice. Market
                    // orders may carry a zero price.
                    if (!(PriceType == "MKT") && !(PriceType == "MLT"))
                    {
                        if (OrdPrice.ToString() == "0")
                        {
                            msg = " Price can not be 0";
                            invalidAtt = EnumOrderValidation.OrdPrice;
                            return false;
                        }
                    }

                    // ValidatePrice supplies its own message through msg.
                    if (clsBALCommon.gobjclsValidation.ValidatePrice(OrdPrice, out msg) == false)
                    {
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }

                    // On BSE every price type except MKT, including MLT, must lie between 0.01 and
                    // 9999999.99 inclusive. A price of 0.005 or 10000000 fails.
                    if (Exchange == "BSE" && PriceType != "MKT")
                    {
                        if (OrdPrice < 0.01 || OrdPrice > 9999999.99)
                        {
                            msg = "Price should be between " + (0.01).ToString() + " and " + (9999999.99).ToString();
                            invalidAtt = EnumOrderValidation.OrdPrice;
                            return false;
                        }

                    }

                    if (Exchange == "BSE" && PriceType != "MLT")
                        {
                            if (MProtPctg.ToString() == "")
                            {
                                msg = "Market Protection Field Should not be Left Blank";
                                invalidAtt = EnumOrderValidation.MProt;
                                return false;
                            }
                        }

                }

                // These hold a non-blocking notice from the client check. It is returned only if
                // the order passes everything after it (see the end of this method).
                string errMessageSetting = string.Empty;
                EnumOrderValidation errInvalidAttribute = EnumOrderValidation.None;

                // Client_Validation returns validity and may fill strExchMessage. The branches
                // below separate three cases: a valid client with a notice, which is kept for
                // later under RemoteClient; an invalid client with the exchange's message; and an
                // invalid client with no message, which gets a generic one. A valid client with no
                // message continues without a notice.
                bool IsValidClient = clsBALCommon.gobjclsValidation.Client_Validation(ClientID, ProCli, ref strExchMessage);

                if (IsValidClient && strExchMessage != string.Empty)
                {
                    errMessageSetting = strExchMessage;
                    errInvalidAttribute =  EnumOrderValidation.RemoteClient;
                }
                else if (!IsValidClient && strExchMessage != string.Empty)
                {
                    msg = strExchMessage;
                    invalidAtt =  EnumOrderValidation.ClientID;
                    return false;
                }
                else if (!IsValidClient && strExchMessage == string.Empty)
                {
                    msg = "Please enter a valid client id.";
                    invalidAtt =  EnumOrderValidation.ClientID;
                    return false;
                }

                //client_ind Validation 
                if (!ProCliValidation(out msg, out invalidAtt))
                {

                    return false;
                }

                if (!ProCliBookValidation(out msg, out invalidAtt))
                {
                    return false;
                }

                // LocalRemoteClientValidation reads ClientDtls, which ProCliValidation has just
                // loaded for CLI, FI and NCIT-FI orders, so it must stay after that call.
                if (!LocalRemoteClientValidation(out msg, out invalidAtt))
                {
                    return false;
                }

                // Custodian ID checks run only when the user type differs from
                // OPERATOR_SPEEDEX_USER and neither gbModCanBuy nor gbModCanSELL is set. In every
                // other case they are skipped.
                if ((clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && !clsVariables.gbModCanBuy && !clsVariables.gbModCanSELL))
                {
                    if (!ProCliCustIDValidation(out msg, out invalidAtt))
                    {
                        return false;
                    }
                }

                ///Special terms validation
                if (!SpecialTermsValidation(out msg, out invalidAtt))
                {

                    return false;

                }



                ///StopLoss Validation
                if (!StopLossValidation(out msg, out invalidAtt))
                {

                    return false;

                }

                // An NT book order needs a counter broker code. Because this sits after the
                // stop-loss check, a stop-loss failure is reported first.
                if ((BookType == "NT" && CBrokerCode == ""))
                {
                    msg = "Counter Broker is not set";
                    invalidAtt = EnumOrderValidation.CBrokerCode;
                    return false;
                }
                ///GoodTill Validation
                if (!GoodTillValidation(out msg, out invalidAtt))
                {

                    return false;

                }

                //DisclosedQty Validation
                if (!DiscQtyValidation(out msg, out invalidAtt))
                {

                    return false;
                }

                // An AU order type must carry an auction number.
                if ((OrdType == "AU"))
                {
                    if ((AuctionNo.ToString() == ""))
                    {
                        msg = "Auction NO is Blank";
                        invalidAtt = EnumOrderValidation.AuctionNo;
                        return false;
                    }
                }

                // On NSE modifications the new BookType must stay in the same group as
                // SprdBookType. RL, ST and SL may switch among themselves, while AU, NT, SP and OL
                // cannot change. For example, SprdBookType "ST" with BookType "RL" passes, and
                // SprdBookType "AU" with BookType "RL" fails.
                if (orderMode == EnumOrderMode.Modify && Exchange == "NSE")
                {
                    switch (SprdBookType)
                    {
                        case "RL":
                        case "ST":
                        case "SL":
                            if (BookType != "RL" && BookType != "ST" && BookType != "SL")
                            {
                                msg = "RL, ST and SL Book type can be modified between themselves Only. ";
                                invalidAtt = EnumOrderValidation.SprdBookType;
                                return false;
                            }
                            break;
                        case "AU":
                        case "NT":
                        case "SP":
                        case "OL":
                            if (BookType != SprdBookType)
                            {
                                msg = "This BookType cannot be modified.";
                                invalidAtt = EnumOrderValidation.SprdBookType;
                                return false;
                            }
                            break;
                        default:
                            msg = "RL, ST and SL Book type can be modified between themselves Only. ";
                            invalidAtt = EnumOrderValidation.SprdBookType;
                            return true;
                    }
                }

                // If nothing after the client check left a message or attribute, the deferred
                // remote-client notice becomes the output. A passing order can therefore return
                // true with a non-empty msg and RemoteClient, which the caller then forwards
                // through InvalidOrderEntry.
                if (msg == string.Empty && invalidAtt==EnumOrderValidation.None)
                {
                    msg = errMessageSetting;
                    invalidAtt = errInvalidAttribute;
                }
            }
            catch (System.Exception ex)
            {
                throw ex;

            }
            return true;
        }
        #endregion
        #region DiscQty Validation



        /// <summary>
        /// Checks the disclosed quantity: it may not exceed TotQty, TotQty must pass ValidateQty,
        /// and in segment "D" it must be a multiple of MktLot. Returns true when every applicable
        /// rule passes.
        /// </summary>
        public bool DiscQtyValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {
                if ((DiscQty.ToString() != ""))
                {
                    // With TotQty 100, a DiscQty of 150 fails and a DiscQty of 100 passes, because
                    // equality is allowed.
                    if (DiscQty > TotQty)
                    {
                        msg = "Disclosed Qty can not be higher than Order Qty";
                        invalidAtt = EnumOrderValidation.DiscQty;
                        return false;
                    }

                    if ((clsBALCommon.gobjclsValidation.ValidateQty(TotQty, out msg) == false))
                    {
                        invalidAtt = EnumOrderValidation.DiscQty;
                        return false;
                    }

                    if (Segment == "D")
                    {
                        // With MktLot 25, a disclosed quantity of 60 leaves 10 and is rejected
                        // through InvalidOrderEntry directly, with invalidAtt left at None.
                        if ((DiscQty % MktLot) != 0)
                        {
                            msg = "DiscQty qty: " + DiscQty + " is not Regular Lot(RL), RL is " + MktLot.ToString();
                            InvalidOrderEntry(msg, EnumOrderValidation.DiscQty);

                            return false;
                        }
                        else { return true; }
                    }
                    else { return true; }
                }
                else { return true; }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }



        #endregion
        #region GoodTill Validation

        /// <summary>
        /// Validity checks depend on OrdType. "GTD" needs a non-zero GoodTillDays. "GTDt" needs a
        /// date inside the allowed window and excludes the MKT price type and the SL book. Any
        /// other order type passes untouched.
        /// </summary>
        public bool GoodTillValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {

                if (OrdType == "GTD")
                {
                    if (GoodTillDays.ToString() == "")
                    {
                        msg = "Good till days not set";
                        invalidAtt = EnumOrderValidation.GoodTillDays;
                        return false;
                    }

                    if (GoodTillDays == 0)
                    {
                        msg = "Good till days cannot be zero";
                        invalidAtt = EnumOrderValidation.GoodTillDays;
                        return false;
                    }
                    return true;
                }
                else if (OrdType == "GTDt")
                {
                    if (GoodTillDt.ToString() == "")
                    {
                        msg = "Good till date not Set";
                        invalidAtt = EnumOrderValidation.GoodTillDt;
                        return false;
                    }

                    DateTime dtGoodTillDt;
                    // If GoodTillDt does not parse, both date-range checks are skipped and only
                    // the price-type and book checks below apply.
                    if (DateTime.TryParse(GoodTillDt, out dtGoodTillDt))
                    {
                        // Dates before today fail. Today itself passes because CompareTo returns
                        // 0.
                        if (dtGoodTillDt.CompareTo(DateTime.Today) < 0)
                        {
                            msg = "Good till date is invalid";
                            invalidAtt = EnumOrderValidation.GoodTillDt;
                            return false;
                        }

                        // The latest allowed date is today plus giGTDDays. With giGTDDays 30, a
                        // date 30 days ahead passes and one 31 days ahead fails.
                        if (dtGoodTillDt.CompareTo(DateTime.Now.Date.AddDays(clsVariables.giGTDDays)) > 0)
                        {
                            msg = "Date can't be greater than GTDt valid date";
                            invalidAtt = EnumOrderValidation.GoodTillDt;
                            return false;
                        }
                    }

                    // These two rules apply even when the date string did not parse.
                    if (PriceType == "MKT")
                    {
                        msg = "Market Orders will not be allowed with 'GTDt' Validity";
                        invalidAtt = EnumOrderValidation.GoodTillDt;
                        return false;
                    }
                    if (BookType == "SL")
                    {
                        msg = "SL Orders will not be allowed with 'GTDt' Validity";
                        invalidAtt = EnumOrderValidation.GoodTillDt;
                        return false;
                    }

                    return true;

                }
                else { return true; }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region StopLoss Validation

        /// <summary>
        /// Applies only to the SL book; every other book passes. The trigger price must be present,
        /// non-zero unless the BSE stop-loss modification flag is set, inside the BSE range on BSE,
        /// on the correct side of the order price for priced orders, and acceptable to
        /// ValidatePrice.
        /// </summary>
        public bool StopLossValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            try
            {
                if (BookType == "SL")
                {
                    {
                        if ((TrgPrice.ToString() == ""))
                        {
                            msg = "Trigger Price can not be blank";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }

                        // The unbraced if covers just the zero test below. When
                        // BSEStopLossOrderModify is true, a zero trigger is let through here.
                        if (clsBALCommon.gobjclsVariable.BSEStopLossOrderModify==false)
                        if ((TrgPrice == 0))
                        {
                            msg = "Trigger Price can not be blank or 0";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                    }

                    if (Exchange == "BSE")
                    {
                        // This uses the same inclusive 0.01 to 9999999.99 range as BSE order
                        // prices, so on BSE a zero trigger that skipped the test above is still
                        // rejected here.
                        if (TrgPrice < 0.01 || TrgPrice > 9999999.99)
                        {
                            msg = "Trigger Price should be between " + (0.01).ToString() + " and " + (9999999.99).ToString();
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }

                    }

                    if (PriceType != "MKT")
                    {
                        // A buy trigger may not exceed the order price and a sell trigger may not
                        // be below it. With OrdPrice 100, a buy trigger of 101 fails and 99
                        // passes, while a sell trigger of 99 fails and 101 passes. MKT orders skip
                        // this comparison.
                        if (BuySellIndicator == 'B' && TrgPrice > OrdPrice)
                        {
                            msg = " Trigger Price cannot be higher than Order Price";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                        else if (BuySellIndicator == 'S' && TrgPrice < OrdPrice)
                        {
                                msg = " Trigger Price cannot be lower than Order Price";
                                invalidAtt = EnumOrderValidation.Trgprice;
                                return false;
                        }

                        // The trigger price also goes through ValidatePrice, whose message is
                        // returned.
                        if ((clsBALCommon.gobjclsValidation.ValidatePrice(TrgPrice, out msg) == false))
                        {
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                    }
                    return true;

                }
                else { return true; }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Special terms Validation

        /// <summary>
        /// Only ST book orders are checked. On BSE the price type must be MKT, and a special term
        /// must be chosen. For the "MF" and "FOK" terms the minimum-fill quantity is checked
        /// against the order, the disclosed quantity and the lot size. Other terms pass once
        /// selected.
        /// </summary>
        public bool SpecialTermsValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {
                if (BookType == "ST")
                {
                    if (Exchange == "BSE")
                    {
                        if (PriceType != "MKT")
                        {
                            msg = "Only Market Price allowed for Fill/Kill Orders in BSE";
                            invalidAtt = EnumOrderValidation.OrdPrice;
                            return false;
                        }
                    }
                    if (Terms=="")
                    {
                        msg = "No Special term selected";
                        invalidAtt = EnumOrderValidation.BookType;
                        return false;
                    }
                    // The minimum-fill checks run in order: non-zero, at most OrdQty, at most
                    // DiscQty when present, then lot multiple. For example, OrdQty 200, DiscQty
                    // 100 and MFQty 150 passes the order comparison but fails the disclosed one.
                    if (Terms == "MF" || Terms == "FOK")
                    {
                        if (((MFQty.ToString() == "")))
                        {
                            msg = "Min Fill Quantity is blank";
                            invalidAtt = EnumOrderValidation.MFQty;
                            return false;
                        }
                        if ((MFQty == 0))
                        {
                            msg = "Min Fill Quantity cannot be zero";
                            invalidAtt = EnumOrderValidation.MFQty;
                            return false;
                        }
                        if (((clsBALCommon.gobjclsValidation.ValidateQty(OrdQty, out msg) == false)))
                        {
                            invalidAtt = EnumOrderValidation.MFQty;
                            return false;
                        }
                        if ((MFQty > OrdQty))
                        {
                            msg = "Min Fill Qty can not be higher than Order Qty";
                            invalidAtt = EnumOrderValidation.MFQty;
                            return false;
                        }
                        if ((DiscQty.ToString() != ""))
                        {
                            if ((MFQty > DiscQty))
                            {
                                msg = "Min Fill Qty can not be higher than Disclosed Qty";
                                invalidAtt = EnumOrderValidation.MFQty;
                                return false;
                            }
                        }

                        if (Segment == "D")
                        {
                            // MktLot 50 and MFQty 75 leaves 25 and fails. The failure is reported
                            // through InvalidOrderEntry directly.
                            if ((MFQty % MktLot) != 0)
                            {
                                msg = "MinFill qty: " + MFQty + " is not Regular Lot(RL), RL is " + MktLot.ToString();
                                InvalidOrderEntry(msg, EnumOrderValidation.DiscQty);
                                return false;
                            }
                            else { return true; }
                        }
                        else { return true; }
                    }
                    else { return true; }
                }
                else { return true; }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region Validating ProCli

        /// <summary>
        /// Checks the order against its ProCli category and loads ClientDtls for client-type
        /// orders. PRO, OWN and unlisted categories pass with no check. ClientDtls is refreshed
        /// here only for FI, NCIT-FI and CLI, so for other categories it keeps whatever an earlier
        /// call stored.
        /// </summary>
        public bool ProCliValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            switch (ProCli)
            {
                case "FI":
                case "NCIT-FI":
                    // FI and NCIT-FI orders are barred from the AU and SP books. Otherwise the
                    // client row is loaded for the later exchange client ID check.
                    if (BookType == "AU" || BookType == "SP")
                    {
                        msg = ProCli + " orders not allowed on " + BookType + " market";
                        invalidAtt = EnumOrderValidation.BookType;
                        return false;
                    }
                    else
                    {
                        ClientDtls = clsBALCommon.gobjclsValidation.GetClientDtls(ClientID);
                        return true;
                    }
                case "CLI":
                    if (ClientID == "")
                    {
                        msg = "ClientId can not be blank";
                        invalidAtt = EnumOrderValidation.ClientID;
                        return false;
                    }
                    // A client ID of "FI" that ValidateClient accepts is refused as a mixed
                    // category. Any other ID loads its details and then goes through the buy-back
                    // book check.
                    if (ClientID == "FI" && clsBALCommon.gobjclsValidation.ValidateClient(ClientID) == true)
                    {
                        msg = "Invalid Combination of PRO/CLI and ClientId";
                        invalidAtt = EnumOrderValidation.ClientID;
                        return false;
                    }
                    else
                    {
                        ClientDtls = clsBALCommon.gobjclsValidation.GetClientDtls(ClientID);
                        if (!BuyBackCheck(out msg, out invalidAtt))
                        {
                            return false;
                        }
                    }
                    break;

                // For CLI-PRO, ClientID holds the book id, so only its presence is checked.
                case "CLI-PRO":
                    if (ClientID == "")
                    {
                        msg = "Enter valid book id";
                        invalidAtt = EnumOrderValidation.BookID;
                        return false;
                    }
                    return true;

                case "PRO":
                    return true;


                case "OWN":
                    return true;

                // On NSE a WHS order is limited to books outside AU, SP, SL, ST, NT and OL and to
                // the DAY order type. On other exchanges WHS passes.
                case "WHS":
                    if (Exchange == "NSE")
                    {
                        if (BookType == "AU" || BookType == "SP" || BookType == "SL" || BookType == "ST" || BookType == "NT" || BookType == "OL")
                        {
                            msg = ProCli + " orders not allowed on " + BookType + " market";
                            invalidAtt = EnumOrderValidation.BookType;
                            return false;
                        }

                        if (OrdType != "DAY")
                        {
                            msg = "WHS orders not allowed on " + OrdType + " market";
                            invalidAtt = EnumOrderValidation.BookType;
                            return false;
                        }

                        return true;
                    }
                    return true;
                default:
                    return true;
            }
            return true;
        }

        #endregion

        #region BuyBackCheck

        /// <summary>
        /// When BuyBackFlg is "Y" or "B", only books outside AU, SP, SL, ST, NT and OL are allowed,
        /// so an RL buy-back passes and an SL one fails. Any other flag value passes.
        /// </summary>
        public bool BuyBackCheck(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            if (BuyBackFlg == "Y" || BuyBackFlg == "B")
            {
                if (BookType == "AU" || BookType == "SP" || BookType == "SL" || BookType == "ST" || BookType == "NT" || BookType == "OL")
                {
                    msg = "BuyBack orders not allowed on " + BookType;
                    invalidAtt = EnumOrderValidation.BookType;
                    return false;
                }
                else { return true; }
            }
            else { return true; }


        }
        #endregion

        #region ProCliCustIDValidation
        /// <summary>
        /// Checks the custodian ID by exchange. BSE follows one set of rules and NSE, MCX and NCDEX
        /// another, while any other exchange passes. ValidateCustID does the lookup and supplies
        /// the message when it fails.
        /// </summary>
        public bool ProCliCustIDValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            {
                if (Exchange == "BSE")
                {
                    // On BSE a CustID equal to the BSE settlor passes outright. Otherwise W users
                    // pass, FI with no CustID passes, and any other non-OWN order with a CustID is
                    // checked through ValidateCustID.
                    if (CustID != clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchange.BSE].Settlor.ToString())
                    {
                        //Do not check for W Users
                        if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                            return true;

                        if (ProCli == "FI" && CustID == "")
                        {
                            return true;
                        }
                        if (ProCli != "OWN" && CustID != "")
                        {
                            if ((clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg) == false))
                            {
                                invalidAtt = EnumOrderValidation.CustID;
                                return false;
                            }
                            return true;
                        }
                        else { return true; }
                    }
                    else { return true; }
                }
                else if (Exchange == "NSE" || Exchange == "MCX" || Exchange == "NCDEX")
                {
                    // ProCli values not named in this switch, such as PRO or OWN, fall out of it
                    // and reach the final return true.
                    switch (ProCli)
                    {
                        case "FI":
                        case "WHS":
                            // FI and WHS need a CustID. "INST" is refused in segment "D" but
                            // elsewhere is accepted without lookup, and W users skip the lookup
                            // for any ID.
                            if (CustID == "")
                            {
                                msg = "Enter Valid Cust ID";
                                invalidAtt = EnumOrderValidation.CustID;
                                return false;
                            }
                            else if (Segment == "D" && CustID == "INST")
                            {
                                msg = "Enter Valid Cust ID";
                                invalidAtt = EnumOrderValidation.CustID;
                                return false;
                            }
                            else
                            {
                                if (CustID != "INST" && !'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                                {
                                    if (clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg) == false)
                                    {
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }
                                }
                                return true;
                            }
                        case "CLI":
                            // For CLI orders in segments "D" and "G", a blank CustID is refused
                            // for clients typed "NR". T users read the type from the client row
                            // fetched here, which replaces ClientDtls, and O users read it from
                            // gstrOWSClientType. Other user types skip this rule.
                            if (Segment == "D")
                            {
                                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                                {
                                    string strClientType = string.Empty;
                                    ClientDtls = clsBALCommon.gobjclsValidation.GetClientDtls(ClientID);
                                    if (ClientDtls != null)
                                        strClientType = (string)ClientDtls["CM_CLIENT_TYPE"];

                                    if (strClientType == "NR" && CustID == string.Empty)
                                    {
                                        msg = "Custodian ID cannot be blank for NRI clients";
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }
                                }

                                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                                {
                                    if (clsVariables.gstrOWSClientType == "NR" && CustID == string.Empty)
                                    {
                                        msg = "Custodian ID cannot be blank for NRI clients";
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }
                                }
                            }
                            else if (Segment == "G")
                            {
                                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                                {
                                    string strClientType = string.Empty;
                                    ClientDtls = clsBALCommon.gobjclsValidation.GetClientDtls(ClientID);
                                    if (ClientDtls != null)
                                        strClientType = (string)ClientDtls["CM_CLIENT_TYPE"];

                                    if (strClientType == "NR" && CustID == string.Empty)
                                    {
                                        msg = "Custodian ID cannot be blank for NRI clients";
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }
                                }


                                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                                {
                                    if (clsVariables.gstrOWSClientType == "NR" && CustID == string.Empty)
                                    {
                                        msg = "Custodian ID cannot be blank for NRI clients";
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }
                                }
                            }

                            // A non-blank CustID is handled this way: "INST" is refused on the
                            // MARGIN product, the NSE_EQ settlor value passes in every segment,
                            // and other non-INST values go to ValidateCustID. "INST" on any other
                            // product passes. A blank CustID breaks out of the switch and ends in
                            // true.
                            if (CustID != string.Empty)
                            {
                                if (CustID == "INST" && Product == "MARGIN")
                                {
                                    msg = "Enter Valid Cust ID";
                                    invalidAtt = EnumOrderValidation.CustID;
                                    return false;
                                }

                                if (Segment == "E")
                                {
                                    if (CustID == clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchange.NSE_EQ].Settlor.ToString())
                                    {
                                        return true;
                                    }
                                }
                                else if (Segment != "E")
                                {
                                    if (CustID == clsVariables.ExchUserDetail[(int)clsConstantsEnums.EnumExchange.NSE_EQ].Settlor.ToString())
                                    {
                                        return true;
                                    }
                                }

                                if (CustID != "INST")
                                {
                                    if (clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg) == false)
                                    {
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }

                                }
                                return true;

                            }
                            break;
                        // NCIT-FI needs a CustID. "NCIT" passes without lookup, and W users skip
                        // the lookup for other IDs.
                        case "NCIT-FI":
                            if (CustID == "")
                            {
                                msg = "Enter Valid Cust ID";
                                invalidAtt = EnumOrderValidation.CustID;
                                return false;
                            }
                            else if (CustID != "NCIT")
                            {
                                if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                                {
                                    if (clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg) == false)
                                    {
                                        invalidAtt = EnumOrderValidation.CustID;
                                        return false;
                                    }
                                }
                            }

                            return true;
                    }
                }
                else { return true; }
            }

            return true;
        }


        #endregion

        #region LocalRemoteClientValidation
        /// <summary>
        /// When local client status is on, CLI, FI and CLI-PRO orders must carry an ExchClientID
        /// matching em_exch_client_id in ClientDtls after both are trimmed, so " AB12" matches
        /// "AB12 ". A missing ClientDtls row is reported as an invalid client ID. For CLI-PRO,
        /// ProCliValidation does not reload ClientDtls, so the row compared is whichever was stored
        /// last. Other categories pass, and so does every order when local status is off.
        /// </summary>
        public bool LocalRemoteClientValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            {
                if ((clsBALCommon.gobjclsVariable.LocalClientStatus))
                {
                    switch (ProCli)
                    {
                        case "CLI":
                        case "FI":
                        case "CLI-PRO":
                            if ((ExchClientID == ""))
                            {
                                msg = "Enter valid Exch Client ID";
                                invalidAtt = EnumOrderValidation.ExchClientID;
                                return false;
                            }
                            else
                            {
                                if (ClientDtls != null)
                                {
                                    if (ClientDtls["em_exch_client_id"].ToString().Trim() != ExchClientID.Trim())
                                    {
                                        msg = "Invalid Exch Client ID";
                                        invalidAtt = EnumOrderValidation.ExchClientID;
                                        return false;
                                    }
                                    else
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    msg = "Enter valid Client ID";
                                    invalidAtt = EnumOrderValidation.ClientID;
                                    return false;
                                }
                            }
                        case "PRO":
                        case "NCIT-FI":
                        case "OWN":
                        case "WHS":
                            return true;
                        default:
                        return true;
                    }
                }
                else return true;
            }
        }
        #endregion

        #region Pro/cli book validation
        public bool ProCliBookValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;
            
                return true;
        }




        #endregion

        #region Check BuyBack orders constraints

        /// <summary>
        /// Entry point that validates an order before it is sent, reports any failure through the
        /// InvalidOrderEntry callback, and returns true when the order may proceed. It changes
        /// state: it sets SecDtls, SecurityID and MktLot, and for non-bulk NSE and MCX orders it
        /// rewrites ProCli from FI or NCIT-FI to CLI.
        /// </summary>
        public bool OrderEntryRulesValidation()
        {
            EnumOrderValidation invalidAttribute = EnumOrderValidation.None;
            string strMessage = "";
            try
            {

                // With no handler attached, nothing could be reported, so the order is refused
                // without a message.
                if (this.InvalidOrderEntry == null)
                {
                    return false;
                }

                

                // Session price rules apply only to single orders outside portfolio view.
                if (!IsBulkOrderEntry && !clsBALCommon.gobjclsVariable.viewPortfolioOrders)
                {
                    if (Instrument == "EQUITY")
                    {
                        // For the two organisation codes checked here, an Exchange of "ALL" is
                        // accepted only in the Open session.
                        if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                        {
                            if (Session != "Open" && Exchange == "ALL")
                            {
                                InvalidOrderEntry("SOR Orders are Allowed only in Open Session", EnumOrderValidation.InvalidSession);
                                return false;
                            }
                        }

                        // Equity MKT orders outside Open are allowed only in PreOpen and
                        // PostClose, so an equity MKT order in any other non-Open session fails.
                        // Non-equity MKT orders need the Open session.
                        if (Session != "Open" && PriceType == "MKT")
                        {
                            if (Session != "PostClose" && Session != "PreOpen")
                            {
                                InvalidOrderEntry("Only Limit Orders are Allowed in " + Session + " Session", EnumOrderValidation.InvalidSession);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (Session != "Open" && PriceType == "MKT")
                        {
                            InvalidOrderEntry("Only Limit Orders are Allowed in " + Session + " Session", EnumOrderValidation.InvalidSession);
                            return false;
                        }
                    }
                }


                // Session book rules apply to every single order, including in portfolio view.
                // PreOpen takes only RL. PostClose refuses SL, RL market orders on BSE, RL limit
                // orders on NSE, and IOC on MKT or LMT. For example, a PostClose RL LMT order
                // passes these checks on BSE and fails on NSE.
                if (IsBulkOrderEntry == false)
                {
                    if (Session == "PreOpen" && BookType != "RL")
                    {
                        InvalidOrderEntry("Only Normal Orders Allowed in " + Session + " Session", EnumOrderValidation.InvalidSession);
                        return false;
                    }

                    if (Session == "PostClose" && BookType == "SL")
                    {
                        InvalidOrderEntry("SL Orders Not Allowed in " + Session + " Session", EnumOrderValidation.InvalidSession);
                        return false;
                    }
                    if (Session == "PostClose" && BookType == "RL")
                    {
                        if (PriceType == "MKT" && Exchange == "BSE")
                        {
                            InvalidOrderEntry("Normal MKT Orders Not Allowed in " + Session + " Session In BSE", EnumOrderValidation.InvalidSession);
                            return false;
                        }
                        else if (PriceType == "LMT" && Exchange == "NSE")
                        {
                            InvalidOrderEntry("Limit Orders Not Allowed in " + Session + " Session In NSE", EnumOrderValidation.InvalidSession);
                            return false;
                        }
                    }
                    if (Session == "PostClose")
                    {
                        if (PriceType == "MKT" || PriceType == "LMT")
                        {
                            if (IOCFlg == "1")
                            {
                                InvalidOrderEntry("IOC Orders Not Allowed in " + Session + " Session ", EnumOrderValidation.InvalidSession);
                                return false;
                            }
                        }
                    }
                }

                // A blank Product means the client has no product privilege. Separately, the ML
                // product is refused for bulk entry.
                if (Product == "")
                {
                    InvalidOrderEntry("Please choose client with a product privilege", EnumOrderValidation.Product);
                    return false;

                }

                if ((Product == "ML") && IsBulkOrderEntry == true)
                {
                    InvalidOrderEntry("Product ID is not valid", EnumOrderValidation.Product);

                    return (false);
                }




                // New orders and modifications share the security lookup and InitialValidation.
                // Only new orders reject a disclosed quantity in PreOpen and forward a passing
                // InitialValidation result to the callback.
                if (orderMode != EnumOrderMode.Modify)
                {

                    if (Session == "PreOpen" && DisclosedQty != "")
                    {
                        InvalidOrderEntry("Disclosed Qty not Allowed in '" + Session + "' Session", EnumOrderValidation.DiscQty);
                        return false;
                    }
                   
                     bool boolSecurity;
                    // ValidateSecurity returns the security row and sets boolSecurity. On failure
                    // its message is reported with the attribute still at None.
                    SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(ClientID, Exchange, Symbol, Instrument, ExpDt, OptType, StrikePrice, OINo, out boolSecurity, out strMessage);
                    if (boolSecurity == false)
                    {
                        InvalidOrderEntry(strMessage, invalidAttribute);
                        return false;
                    }

                    // Segment "E" uses Symbol as the security id, while other segments take the id
                    // and the lot size from the security row. These must be set before
                    // InitialValidation because its lot checks read MktLot. If MKT_LOT does not
                    // parse as an integer, MktLot becomes 0.
                    if (Segment == "E")
                    {
                        SecurityID = Symbol;
                    }
                    else
                    {
                        SecurityID = SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                        int iLot = 0;
                        Int32.TryParse(SecDtls["MKT_LOT"].ToString(), out iLot);
                        MktLot = iLot;
                    }



                   
                    bool isValidate = InitialValidation(out strMessage, out invalidAttribute);

                    if (isValidate == false)
                    {
                        InvalidOrderEntry(strMessage, invalidAttribute); 
                        return false;
                    }
                    // On success the callback still fires, carrying either an empty message with
                    // None or the deferred remote-client notice from InitialValidation.
                    if (isValidate == true)
                    {
                        InvalidOrderEntry(strMessage, invalidAttribute);
                    }
                }
                else
                {
                    bool boolSecurity;

                    SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(ClientID, Exchange, Symbol, Instrument, ExpDt, OptType, StrikePrice, OINo, out boolSecurity, out strMessage);
                    if (boolSecurity == false)
                    {
                        InvalidOrderEntry(strMessage, invalidAttribute);
                        return false;
                    }


                    if (Segment == "E")
                    {
                        SecurityID = Symbol;
                    }
                    else
                    {
                        SecurityID = SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                        int iLot = 0;
                        Int32.TryParse(SecDtls["MKT_LOT"].ToString(), out iLot);
                        MktLot = iLot;

                    }

                    // Modifications report only failures. A passing result, including any
                    // remote-client notice, is not forwarded.
                    bool isValidate = InitialValidation(out strMessage, out invalidAttribute);

                    if (isValidate == false)
                    {
                        InvalidOrderEntry(strMessage, invalidAttribute);
                        return false;
                    }

                }


                // Bulk entries return here with ProCli unchanged.
                if ((IsBulkOrderEntry == true))
                {
                    return (true);
                }
                else
                {
                    // The rewrite to CLI happens only after all checks have passed with the
                    // original category, so a later call on the same instance validates the order
                    // as CLI.
                    if (Exchange == "NSE")
                    {
                        if ((ProCli == "FI" || ProCli == "NCIT-FI"))
                        {
                            ProCli = "CLI";
                        }
                    }
                    if (Exchange == "MCX")
                    {
                        if ((ProCli == "FI" || ProCli == "NCIT-FI"))
                        {
                            ProCli = "CLI";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and treated as a failed validation without calling
                // InvalidOrderEntry.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return (false);
            }
            return (true);

        }

        #endregion

        

        #region Building the order string

        //To set the request data for live order .

        public byte[] SetOrderReqData(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            byte[] byteDataMsg = null;
            try
            {

                // An oldORS value of 1 selects the old request layout, and any other value uses
                // the new one.
                if (clsVariables.oldORS == 1)
                {
                    byteDataMsg = SetOrderReqDataOld(intTranscode);

                }
                else
                {
                    byteDataMsg = SetOrderReqDataNew(intTranscode);
                }

                return byteDataMsg;

            }
            catch (Exception ex)
            {
                // Builder exceptions are logged and byteDataMsg is returned. It is still null,
                // because the assignment never completed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "SetOrderReqData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "Logging", clsConstantsEnums.EnumRequestType.EXCEPTION);
                return byteDataMsg;
            }
        }


        #endregion
    }
}

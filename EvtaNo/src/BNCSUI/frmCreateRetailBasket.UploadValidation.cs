/*
 * Validates uploaded basket order rows and adds them to the retail basket grid.
 * ValidateForAddUpload checks the product, resolves the security through ValidateSecurity, and
 * stores Symbol, SecurityID and MktLot on the form. It then calls InitialValidationUpload, which
 * checks price type, quantity, price, client, stop-loss trigger and disclosed quantity, and sets
 * PriceType, OrdPrice and MKTFlg as it goes. ShowDataInGridUpload reads the stored Symbol and
 * SecurityID, so ValidateForAddUpload must run first for the same row. SettingsAfterAddUpload then
 * clears the entry controls and advances mintGridRowCounter, which caps the basket at 15 rows.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Media;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        #region Methods

        #region Validations

        #region Validation for Client

        /// <summary>
        /// Clears msg, sets invalidAtt to None and returns true, so callers never get a client-id
        /// failure from this method.
        /// </summary>
        public bool ProCliCustIDValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            return true;
        }

        #endregion

        #region Validation for Product Book Entry

        /// <summary>
        /// Clears msg, sets invalidAtt to None and returns true, so callers never get a book-entry
        /// failure from this method.
        /// </summary>
        public bool ProCliBookValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            return true;
        }

        #endregion

        #region Validation for Local/Remote

        /// <summary>
        /// Clears msg, sets invalidAtt to None and returns true, so callers never get a
        /// local/remote failure from this method.
        /// </summary>
        public bool LocalRemoteClientValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            return true;
        }

        #endregion

        #region Validation for From Upload

        /// <summary>
        /// Checks one uploaded order row and returns false at the first failing rule, with msg and,
        /// for most rules, invalidAtt describing it. Besides checking, it overwrites the form's
        /// PriceType, OrdPrice and MKTFlg. It reads MktLot and txtClientId, so MktLot must already
        /// hold the lot size of this row's security, as ValidateForAddUpload arranges.
        /// </summary>
        public bool InitialValidationUpload(string price_, string priceType_, string quantity_, string segment_,
            string exch_, string triggerPrice_, string buySell_, string discQty_, string bbookType, string marketType, out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            // Filled by Client_Validation through ref; its content together with the returned bool
            // decides the client outcome.
            string errClientID = string.Empty;

            // Holds a non-blocking client warning, which is handed back only after every other
            // check has passed.
            string openRowResult = string.Empty;
            invalidAtt = EnumOrderValidation.None;

            try
            {
                // MKT and MLT are kept as given, with the order price forced to 0. Every other
                // value, blank included, is treated as LMT, with the price parsed from price_.
                if (priceType_ == "MLT" || priceType_ == "MKT")
                {

                    if (priceType_ == "MKT")
                    {
                        PriceType = "MKT";
                    }
                    else if (priceType_ == "MLT")
                    {
                        PriceType = "MLT";
                    }

                    OrdPrice = 0;
                    // MKTFlg is "1" only for MKT; MLT gets "0".
                    if (priceType_ == "MKT")
                    {
                        MKTFlg = "1";
                    }
                    else
                    {
                        MKTFlg = "0";
                    }
                }
                else
                {
                    PriceType = "LMT";
                    OrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(price_);
                }


                #region Quantity Validation

                // Blank and zero quantity get separate messages, and blank is tested first.
                if (quantity_ == "")
                {
                    msg = " Quantity can not be blank";
                    invalidAtt = EnumOrderValidation.OrdQty;
                    return false;
                }

                if (clsBALCommon.gobjclsFunction.ConvertToDouble(quantity_) == 0)
                {
                    msg = " Quantity can not be zero";
                    invalidAtt = EnumOrderValidation.OrdQty;
                    return false;
                }

                // ValidateQty writes its own failure text into msg.
                if (!clsBALCommon.gobjclsValidation.ValidateQty(clsBALCommon.gobjclsFunction.ConvertToDouble(quantity_), out msg))
                {
                    invalidAtt = EnumOrderValidation.OrdQty;
                    return false;
                }

                // Outside segment E, the quantity must be a whole multiple of MktLot. With MktLot
                // 50, a quantity of 100 passes and 75 fails, since 75 % 50 is 25.
                if (segment_ != "E")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(quantity_) % this.MktLot != 0)
                    {
                        msg = "Order qty: " + quantity_ + " is not Regular Lot(RL), RL is " + this.MktLot;
                        return false;
                    }
                }
                #endregion


                #region Price Validation

                // This blank or zero check runs only when priceType_ is literally LMT. Other
                // non-market values that were mapped to LMT reach the zero test below through
                // OrdPrice.
                if (priceType_.Trim() == "LMT")
                {
                    if (price_.Trim() == "" || clsBALCommon.gobjclsFunction.ConvertToDouble(price_.Trim()) == 0)
                    {
                        msg = " Price can not be blank";
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }

                // Book type NT needs a real price, so MKT and MLT rows, which carry price 0, are
                // rejected for it.
                if (PriceType == "MKT" || PriceType == "MLT")
                {
                    if (bbookType == "NT")
                    {
                        msg = " Enter a valid Price";
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }

                // OrdPrice is compared through ToString, so only an exact zero matches. A value
                // such as 0.001 gives "0.001" and is left to ValidatePrice.
                if (PriceType != "MKT" && PriceType != "MLT")
                {
                    if (OrdPrice.ToString() == "0")
                    {
                        msg = " Price can not be 0";
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }

                // ValidatePrice runs for every price type, including the 0 set for MKT and MLT; it
                // writes its own failure text into msg.
                if (!clsBALCommon.gobjclsValidation.ValidatePrice(OrdPrice, out msg))
                {
                    invalidAtt = EnumOrderValidation.OrdPrice;
                    return false;
                }

                // BSE limit prices must lie in 0.01 to 9999999.99. MKT and MLT rows carry price 0
                // and are exempt.
                if (exch_ == "BSE" && PriceType != "MKT" && PriceType != "MLT")
                {
                    if (OrdPrice < .01 || OrdPrice > 9999999.99)
                    {
                        msg = "Price should be between " + 0.01 + " and " + 9999999.99;
                        invalidAtt = EnumOrderValidation.OrdPrice;
                        return false;
                    }
                }

                #endregion

                bool clientValid = false;

                openRowResult = string.Empty;
                EnumOrderValidation openRowAtt = EnumOrderValidation.None;


                // The bool and errClientID form four cases. Valid with text is a warning kept for
                // later. Invalid with text fails with that text. Invalid without text fails with a
                // generic message. Valid without text passes silently.
                clientValid = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref errClientID);

                if (clientValid == true && errClientID != string.Empty)
                {
                    openRowResult = errClientID; 
                    // The deferred warning is tagged RemoteClient so the caller can tell it from a
                    // hard client error.
                    openRowAtt = EnumOrderValidation.RemoteClient;
                }
                else if (clientValid == false && errClientID != string.Empty)
                {
                    msg = errClientID;
                    invalidAtt = EnumOrderValidation.ClientID;
                    return false;
                }
                else if (clientValid == false && errClientID == string.Empty)
                {
                    msg = "Please enter a valid client id.";
                    invalidAtt = EnumOrderValidation.ClientID;
                    return false;
                }

                string CLIENT_TYPE =string.Empty;
                // The client type is looked up from the trimmed client id in txtClientId.
                CLIENT_TYPE = clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId.Text.Trim());
                // Segment F rows are refused when either the looked-up client type or the global
                // gstrOWSClientType is NR.
                if (segment_ == "F")
                {

                    if (CLIENT_TYPE == "NR" || clsVariables.gstrOWSClientType == "NR")
                    {
                        msg = "NRI Clients are not allowed to place Cdx Orders.";
                        return false;
                    }
                }

                // Trigger checks run only for market type SS; StopLossValidationUpload itself then
                // acts only on book type SL.
                if (marketType == "SS")
                {
                    if (!StopLossValidationUpload(bbookType, triggerPrice_, price_, exch_, buySell_, out msg, out invalidAtt))
                    {
                        return false;
                    }
                }


                // Disclosed quantity is checked for every row; a blank value passes.
                if (!DiscQtyValidationUpload(discQty_, quantity_, segment_, out msg, out invalidAtt))
                {
                    return false;
                }



                // The stored client warning is copied out only if the earlier checks left msg
                // empty and invalidAtt None. The method can therefore return true with a non-empty
                // msg and RemoteClient. The single & evaluates both bool operands and gives the
                // same result as &&.
                if (msg == String.Empty & invalidAtt == EnumOrderValidation.None)
                {
                    msg = openRowResult;
                    invalidAtt = openRowAtt;
                }


                return true;
            }
            catch (Exception ex)
            {
                // Rethrown to the caller; ValidateForAddUpload catches it and returns the
                // exception message as the row's error.
                throw ex;
            }
        }

        #endregion



        /// <summary>
        /// Upload form of the disclosed-quantity check, taking the row's strings instead of text
        /// boxes. A blank discQty_ passes at once. Otherwise the disclosed quantity must not exceed
        /// the order quantity, must pass ValidateQty, and outside segment E must be a multiple of
        /// MktLot.
        /// </summary>
        public bool DiscQtyValidationUpload(string discQty_, string quantity_, string segment_, out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {
                if (discQty_ != "")
                {
                    // Compared as numbers: disclosed 200 against order 100 fails, while 100
                    // against 100 passes.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(discQty_) > clsBALCommon.gobjclsFunction.ConvertToDouble(quantity_))
                    {
                        msg = "Disclosed Qty can not be higher than Order Qty";
                        invalidAtt = EnumOrderValidation.DiscQty;
                        return false;
                    }

                    // ValidateQty supplies its own failure text through msg.
                    if (!clsBALCommon.gobjclsValidation.ValidateQty(clsBALCommon.gobjclsFunction.ConvertToDouble(discQty_), out msg))
                    {
                        invalidAtt = EnumOrderValidation.DiscQty;
                        return false;
                    }

                    if (segment_ != "E")
                    {
                        // With MktLot 25, a disclosed quantity of 50 passes and 30 fails, since 30
                        // % 25 is 5.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(discQty_) % this.MktLot != 0)
                        {
                            msg = "DiscQty qty: " + discQty_ + " is not Regular Lot(RL), RL is " + this.MktLot;
                            // This failure is also raised through InvalidOrderEntry with the
                            // DiscQty attribute, in addition to the returned msg.
                            InvalidOrderEntry(msg, EnumOrderValidation.DiscQty);
                            return false;
                        }

                        return true;
                    }
                    return true;

                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the same rules as DiscQtyValidationUpload, read from txtDiscQty and txtQuantity.
        /// Here the lot-multiple rule is chosen by the derivative or currency radio button instead
        /// of a segment code.
        /// </summary>
        public bool DiscQtyValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {
                if (txtDiscQty.Text.Trim() != "")
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDiscQty.Text.Trim()) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtQuantity.Text.Trim()))
                    {
                        msg = "Disclosed Qty can not be higher than Order Qty";
                        invalidAtt = EnumOrderValidation.DiscQty;
                        return false;
                    }

                    if (!clsBALCommon.gobjclsValidation.ValidateQty(clsBALCommon.gobjclsFunction.ConvertToDouble(txtDiscQty.Text.Trim()), out msg))
                    {
                        invalidAtt = EnumOrderValidation.DiscQty;
                        return false;
                    }

                    if (rdoDerivative.Checked || rdoCurrency.Checked)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDiscQty.Text.Trim()) % this.MktLot != 0)
                        {
                            msg = "DiscQty qty: " + txtDiscQty.Text.Trim() + " is not Regular Lot(RL), RL is " + this.MktLot;
                            InvalidOrderEntry(msg, EnumOrderValidation.DiscQty);
                            return false;

                        }

                        return true;
                    }
                    return true;

                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Checks the trigger price of an uploaded stop-loss row; any book type other than SL
        /// passes untouched. buySell_ is compared with BUY and SELL in upper case, so any other
        /// spelling skips the direction checks.
        /// </summary>
        public bool StopLossValidationUpload(string bbookType_, string triggerPrice_, string price_, string exch_, string buySell_, out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {
                if (bbookType_ == "SL")
                {
                    if (triggerPrice_ == "")
                    {
                        msg = "Trigger Price can not be blank";
                        invalidAtt = EnumOrderValidation.Trgprice;
                        return false;
                    }

                    // Blank is tested before zero, so the two cases get different messages.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(triggerPrice_) == 0)
                    {
                        msg = "Trigger Price can not be blank or 0";
                        invalidAtt = EnumOrderValidation.Trgprice;
                        return false;
                    }


                    if (exch_ == "BSE")
                    {
                        // BSE triggers use the same 0.01 to 9999999.99 range as BSE order prices.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(triggerPrice_) < .01 || clsBALCommon.gobjclsFunction.ConvertToDouble(triggerPrice_) > 9999999.99)
                        {
                            msg = "Trigger Price should be between " + 0.01 + " and " + 9999999.99;
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                    }

                    // The direction and ValidatePrice checks run only when an order price is
                    // given. With price 0, any non-zero trigger that clears the range check
                    // passes.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(price_) != 0)
                    {
                        // For BUY the trigger may not exceed the price: with price 100, trigger
                        // 101 fails and 99 passes. For SELL it may not be below: with price 100,
                        // trigger 99 fails.
                        if (buySell_ == "Buy".ToUpper() && clsBALCommon.gobjclsFunction.ConvertToDouble(triggerPrice_) > clsBALCommon.gobjclsFunction.ConvertToDouble(price_))
                        {
                            msg = " Trigger Price cannot be higher than Order Price";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                        if (buySell_ == "Sell".ToUpper() && clsBALCommon.gobjclsFunction.ConvertToDouble(triggerPrice_) < clsBALCommon.gobjclsFunction.ConvertToDouble(price_))
                        {
                            msg = " Trigger Price cannot be lower than Order Price";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }

                        // The trigger itself must also satisfy ValidatePrice, which writes its own
                        // failure text.
                        if (!clsBALCommon.gobjclsValidation.ValidatePrice(clsBALCommon.gobjclsFunction.ConvertToDouble(triggerPrice_), out msg))
                        {
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                    }
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Applies the rules of StopLossValidationUpload to cboBookType, txtTriggerPrice, cboExch,
        /// txtPrice and cboBuySell. cboExch.Text is compared untrimmed, and the non-zero price test
        /// uses untrimmed txtPrice.Text.
        /// </summary>
        public bool StopLossValidation(out string msg, out EnumOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumOrderValidation.None;

            try
            {
                if (this.cboBookType.Text.Trim() == "SL")
                {
                    if (this.txtTriggerPrice.Text.Trim() == "")
                    {
                        msg = "Trigger Price can not be blank";
                        invalidAtt = EnumOrderValidation.Trgprice;
                        return false;
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text.Trim()) == 0)
                    {
                        msg = "Trigger Price can not be blank or 0";
                        invalidAtt = EnumOrderValidation.Trgprice;
                        return false;
                    }


                    if (cboExch.Text == "BSE")
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text.Trim()) < .01 || clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text.Trim()) > 9999999.99)
                        {
                            msg = "Trigger Price should be between " + 0.01 + " and " + 9999999.99;
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text) != 0)
                    {
                        if (cboBuySell.Text.Trim() == "Buy".ToUpper() && clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text.Trim()) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text.Trim()))
                        {
                            msg = " Trigger Price cannot be higher than Order Price";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                        if (cboBuySell.Text.Trim() == "Sell".ToUpper() && clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text.Trim()) < clsBALCommon.gobjclsFunction.ConvertToDouble(txtPrice.Text.Trim()))
                        {
                            msg = " Trigger Price cannot be lower than Order Price";
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }

                        if (!clsBALCommon.gobjclsValidation.ValidatePrice(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTriggerPrice.Text.Trim()), out msg))
                        {
                            invalidAtt = EnumOrderValidation.Trgprice;
                            return false;
                        }
                    }
                    return true;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

       

        #region From Upload Common Methods
       

        /// <summary>
        /// Validates one uploaded row and returns its error text, or an empty string when the row
        /// passed. Any exception, including ones rethrown by InitialValidationUpload, is logged and
        /// its message returned as the error, so the caller gets a string in every case.
        /// </summary>
        private string ValidateForAddUpload(Basket_Upload_Data objUploadBasketData)
        {

            EnumOrderValidation invalidAtt = EnumOrderValidation.None;

            bool clientValid = false;
            string openRowResult = string.Empty;
            string msg = string.Empty;

            try
            {
                // The error label is cleared for each row so an earlier row's message doesn't
                // linger.
                lblErrorMsg.Text = string.Empty;
                // A blank product is reported through InvalidOrderEntry with the Product attribute
                // as well as through the returned text.
                if (objUploadBasketData.productId == "")
                {
                    msg = "Product Cannot be Blank.";
                    InvalidOrderEntry("Product Cannot be Blank.", EnumOrderValidation.Product);
                    return msg;
                }


                // Removing and then adding keeps mobjOrder_InvalidOrderEntry subscribed exactly
                // once, however many rows are validated. Removing a handler that isn't attached
                // does nothing.
                InvalidOrderEntry -= new InvalidEntry(mobjOrder_InvalidOrderEntry);
                InvalidOrderEntry += new InvalidEntry(mobjOrder_InvalidOrderEntry);


                // Looks up the security for the client and the row's exchange, symbol, instrument,
                // expiry, option type and strike. The details come back in SecDtls, and failure is
                // reported through clientValid and openRowResult.
                SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text.Trim(), objUploadBasketData.exchange, objUploadBasketData.symbol, objUploadBasketData.instrument, objUploadBasketData.expiryDate,
                            objUploadBasketData.optionType, objUploadBasketData.strikePrice, 0, out clientValid, out openRowResult);


                // A failed lookup is logged as CRITICAL and its text becomes the row's error.
                if (clientValid == false)
                {
                    msg = openRowResult;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.import, "frmCreateRetailBasket", "ValidateForAdd : clsBALCommon.gobjclsValidation.ValidateSecurity", null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, openRowResult, clsConstantsEnums.EnumRequestType.DBBased);
                    return msg;
                }


                // GetSegment maps the row's instrument to a segment code, which decides which
                // SecDtls columns are read and which quantity rules apply later.
                string segment = clsBALCommon.gobjclsVariable.GetSegment[objUploadBasketData.instrument];

                // Equity rows take Symbol from SEM_SMST_SECURITY_ID and leave MktLot as it was,
                // which InitialValidationUpload doesn't use for segment E. Other segments take
                // SYMBOL and set MktLot from MKT_LOT, which stays 0 when it doesn't parse.
                if (segment == "E")
                {
                    this.Symbol = SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                    this.SecurityID = SecDtls["SEM_EXCH_SECURITY_ID"].ToString();
                }
                else
                {
                    this.Symbol = SecDtls["SYMBOL"].ToString();
                    this.SecurityID = SecDtls["SEM_EXCH_SECURITY_ID"].ToString();
                    int mktLot = 0;
                    int.TryParse(SecDtls["MKT_LOT"].ToString(), out mktLot);
                    this.MktLot = mktLot;
                }

                // Row values are passed as strings via ToString. On failure, the validation text
                // written into openRowResult becomes the returned error.
                if (!InitialValidationUpload(objUploadBasketData.price.ToString(), objUploadBasketData.priceType.ToString(),
                    objUploadBasketData.quantity.ToString(), segment, objUploadBasketData.exchange, objUploadBasketData.triggerPrice.ToString(),
                    objUploadBasketData.buySell, objUploadBasketData.discQuantity.ToString(), objUploadBasketData.bookType, objUploadBasketData.mktType, out openRowResult, out invalidAtt))
                {
                    msg = openRowResult;
                    return msg;
                }

                // Reaching here means the row passed; msg is still empty, so any client warning
                // InitialValidationUpload put in openRowResult isn't returned.
                return msg;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.import, "frmCreateRetailBasket", "ValidateForAdd", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.DBBased);
                return ex.Message;
            }
        }



        /// <summary>
        /// Writes one validated row into the basket spread. It doesn't change mintGridRowCounter,
        /// which SettingsAfterAddUpload advances. Exceptions are logged and not rethrown.
        /// </summary>
        private void ShowDataInGridUpload(int pobjRowNum, Basket_Upload_Data objBasketUploadData)
        {
            try
            {
                // At 15 rows nothing is added and the limit message is shown instead.
                if (this.mintGridRowCounter >= 15)
                {
                    lblErrorMsg.Text = "Maximum " + 15 + " securities allowed per basket.";
                    return;
                }
                // One row is inserted at index mintGridRowCounter, while the cells below are
                // written at pobjRowNum.
                fpBasketClientOrder_Sheet1.Rows.Add(mintGridRowCounter, 1);
                // Column layout: 0 selection checkbox, 1 set to 0, 2 buy/sell, 3 segment label, 4
                // exchange, 5 instrument, 6 symbol, 22 security id.
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 1].Value = 0;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 0].Value = false;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 4].Value = objBasketUploadData.exchange;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 5].Value = objBasketUploadData.instrument;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 6].Value = this.Symbol;
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 22].Value = this.SecurityID;

                string Segment = clsBALCommon.gobjclsVariable.GetSegment[objBasketUploadData.instrument];
                // D becomes DERIVATIVE, F becomes CURRENCY, and any other code becomes EQUITY.
                if (Segment == "D")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 3].Value = "DERIVATIVE";                    
                }
                else if (Segment == "F")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 3].Value = "CURRENCY";
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 3].Value = "EQUITY";
                }


                // The instrument is compared in upper case, so "equity" in any case counts as
                // equity. Other instruments fill expiry (7), strike (8) and option type (9).
                if (objBasketUploadData.instrument.ToUpper() != "EQUITY")
                {

                    DateTime exDate = new DateTime();

                    DateTime.TryParse(objBasketUploadData.expiryDate, out exDate);
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 6].Value = this.Symbol;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 22].Value = this.SecurityID;
                    string dt = exDate.ToString("dd-MMM-yyyy");

                    // Column 7 gets the uploaded expiry text in upper case, not the parsed date.
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 7].Value = objBasketUploadData.expiryDate.ToUpper();

                    if (objBasketUploadData.strikePrice.ToString() != string.Empty)
                    {
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 8].Value = objBasketUploadData.strikePrice;
                    }
                    else
                    {
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 8].Value = 0;
                    }
                    if (objBasketUploadData.optionType != string.Empty)
                    {
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 9].Value = objBasketUploadData.optionType;
                    }
                    else
                    {
                        // A blank option type is shown as XX.
                        fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 9].Value = "XX";
                    }
                }
                else
                {
                    // Equity rows blank the expiry and option type and set the strike to 0.
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 6].Value = this.Symbol;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 22].Value = this.SecurityID;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 7].Value = string.Empty;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 8].Value = 0;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 9].Value = string.Empty;
                }

                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 10].Value = objBasketUploadData.quantity;

                // Only MKT gets price 0 and the MKT label in column 21. Every other type, MLT
                // included, keeps its uploaded price and is labelled LMT.
                if (objBasketUploadData.priceType.ToUpper() == "MKT")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 11].Value = 0;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 21].Value = "MKT";
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 11].Value = objBasketUploadData.price;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 21].Value = "LMT";
                }

                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 14].Value = objBasketUploadData.orderType;

                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 2].Value = objBasketUploadData.buySell;

                // A blank disclosed quantity (12) or trigger price (13) is stored as 0.
                if (objBasketUploadData.discQuantity.ToString() != string.Empty)
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 12].Value = objBasketUploadData.discQuantity;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 12].Value = 0;
                }

                if (objBasketUploadData.triggerPrice.ToString() != string.Empty)
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 13].Value = objBasketUploadData.triggerPrice;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 13].Value = 0;
                }

                // Column 19 is always Y for uploaded rows. Column 15 holds the product id, and
                // column 16 holds the e-margin date only for E-MARGIN.
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 19].Value = "Y";
                fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 15].Value = objBasketUploadData.productId;
                if (objBasketUploadData.productId == "E-MARGIN")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 16].Value = objBasketUploadData.eMarginDate;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 16].Value = string.Empty;
                }


                // SS rows set column 20 to Y, column 17 to SecurityID, and column 18 to
                // expiryDate1 as dd-MMM-yyyy in upper case. If expiryDate1 doesn't parse, exDate1
                // stays DateTime.MinValue and the cell shows 01-JAN-0001.
                if (objBasketUploadData.mktType == "SS")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 20].Value = "Y";

                    DateTime exDate1 = new DateTime();

                    DateTime.TryParse(objBasketUploadData.expiryDate1, out exDate1);
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 17].Value = this.SecurityID;


                    string dt = exDate1.ToString("dd-MMM-yyyy");

                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 18].Value = dt.ToUpper();
                }
                else
                {
                    // Non-SS rows are flagged N, with columns 17 and 18 blank.
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 20].Value = "N";

                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 17].Value = string.Empty;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 18].Value = string.Empty;

                }


                // Price and trigger cells get a numeric cell type: 4 decimal places for currency
                // segment F and 2 otherwise.
                FarPoint.Win.Spread.CellType.NumberCellType _objNumberCellType = new FarPoint.Win.Spread.CellType.NumberCellType();
                _objNumberCellType.DecimalPlaces = 2;
                _objNumberCellType.MaximumValue = 99999999999.9999999999;

                FarPoint.Win.Spread.CellType.NumberCellType _curNumberCellType = new FarPoint.Win.Spread.CellType.NumberCellType();

                _curNumberCellType.DecimalPlaces = 4;
                _curNumberCellType.MaximumValue = 99999999999.9999999999;

                if (Segment == "F")
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 11].CellType = _curNumberCellType;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 13].CellType = _curNumberCellType;
                }
                else
                {
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 11].CellType = _objNumberCellType;
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 13].CellType = _objNumberCellType;

                }

                // Column 16 is hidden while the settlement combo is visible and the grid has rows,
                // and shown when the combo is hidden.
                int total = fpBasketClientOrder_Sheet1.NonEmptyRowCount;
                if (cboSettlementType.Visible == true)
                {
                    if (total > 0)
                        fpBasketClientOrder_Sheet1.Columns[16].Visible = false;
                }
                else
                {
                    if ((cboSettlementType.Visible == false) && (total > 0))
                        fpBasketClientOrder_Sheet1.Columns[16].Visible = true;
                }
                // In create or modify mode, the new row is selected by calling the cell-click
                // handler as a left click on column 0, then ticking its checkbox.
                if (rdBasketModify.Checked || rdBasketCreate.Checked)
                {
                    this.fpBasketClientOrder_CellClick(this, new FarPoint.Win.Spread.CellClickEventArgs(new FarPoint.Win.Spread.SpreadView(this.fpBasketClientOrder), pobjRowNum, 0, 0, 0, MouseButtons.Left, false, false));
                    fpBasketClientOrder_Sheet1.Cells[pobjRowNum, 0].Value = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.import, "frmCreateRetailBasket", "ShowDataInGridUpload", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.DBBased);
            }

        }




        /// <summary>
        /// Resets the single-order entry controls after an uploaded row is added, and advances the
        /// row counter.
        /// </summary>
        private void SettingsAfterAddUpload(string exch)
        {
            try
            {
                txtSecId.Text = string.Empty;
                txtQuantity.Text = string.Empty;
                txtExpDt1.Text = string.Empty;
                txtPrice.Text = string.Empty;
                cboOptType.DataSource = null;
                txtDiscQty.Text = string.Empty;
                txtTriggerPrice.Text = string.Empty;
                txtStrikePrice.Text = string.Empty;
                txtSecId.Focus();
                this.EnableDisableSave();

                // Stored before cboInst_SelectedIndexChanged runs, so the value is already in
                // place during that handler.
                ExchAfterSelectedIndexChange = exch;

                this.cboInst_SelectedIndexChanged(this, new EventArgs());


                // The counter stops at 15: at 14 it becomes 15 and the label clears; at 15 it
                // stays and the limit message shows. This matches the 15-row check in
                // ShowDataInGridUpload.
                if (mintGridRowCounter <= 14)
                {
                    mintGridRowCounter = mintGridRowCounter + 1;
                    lblErrorMsg.Text = "";
                }
                else
                {
                    lblErrorMsg.Text = "Maximum " + 15 + " securities allowed per basket.";
                }

                // In create mode, once the grid has rows, the header checkbox of column 0 is set
                // to true.
                if (rdBasketCreate.Checked)
                {
                    int result = fpBasketClientOrder_Sheet1.NonEmptyRowCount;
                    if (result > 0)
                    {
                        fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the upload loop carries on.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.import, "frmCreateRetailBasket", "SettingsAfterAddUpload", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.DBBased);
            }
        }

        #endregion

        #endregion
    }
}

/*
 * Checks the order-entry controls in a fixed order and copies their values into the shared
 * mobjOrder, returning true only when every check passes and every conversion succeeds. The checks
 * run first: blank or zero fields, then, when a linked order number is entered, the quantity
 * ceilings read from the blotter, then price, client and product. For non-equity instruments the
 * client type is read from the client master tables so that NR clients can be stopped in segment
 * "F". After that, exchange-specific branches set the client, settlor, price and remark fields.
 * Common branches then set book, order type, session, product and market type, and a sequence
 * number is drawn last. Besides mobjOrder, the method writes lblErrMsg, clsVariables.SeqNoForDrv
 * and the txtExchCliId, txtMProt and txtRemark boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Validates the entry controls and copies them into mobjOrder; returns false with a
        /// message in lblErrMsg at the first failed check, and also false (after logging) on any
        /// exception, e.g. a non-numeric quantity or price.
        /// </summary>
        private bool SetOrderValues(clsConstantsEnums.EnumInternalTranscode intTranscode, long orderNO, Int16 slNo)
        {
            // temp is filled by reference through GetOIAvailQuantity and is read only inside the
            // linked-order block, so its starting value of 0 matters only if that call leaves it
            // unchanged.
            double temp;
            string MktType;
            double sum;
            // DiscQty is parsed once from txtDQQty and then reused, both in the BSE case and in
            // the common disclosed-quantity step after the exchange switch.
            double Protect, DiscQty;
            string product;
            // Every early exit assigns retVal before returning; the only place it becomes true is
            // the last statement of the try block.
            bool retVal;
            temp = 0;

            try
            {
                // The first four checks form one else-if chain, so only the first failing one
                // reports; each puts its text in lblErrMsg and moves focus to the offending box.
                if (txtSecId.Text.Length == 0)
                {
                    lblErrMsg.Text = " Security can not be blank";
                    txtSecId.Focus();
                    retVal = false;
                    return retVal;
                }
                else if (txtQty.Text.Length == 0)
                {
                    lblErrMsg.Text = " Quantity can not be blank";
                    txtQty.Focus();
                    retVal = false;
                    return retVal;
                }
                else if (txtQty.Text == "0")
                {
                    // This compares the text itself, so only the exact text "0" is caught here; a
                    // value such as "00" passes on to the later checks.
                    lblErrMsg.Text = " Quantity can not be 0";
                    // SelectAll before Focus leaves the rejected value highlighted, so the user
                    // can overtype it at once.
                    txtQty.SelectAll();
                    txtQty.Focus();
                    retVal = false;
                    return retVal;
                }
                else if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text == string.Empty)
                {
                    lblErrMsg.Text = "Trigger price cannot be blank";
                    txtTrgrPrice.Focus();
                    retVal = false;
                    return retVal;
                }
                else if (txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "0")
                {
                    lblErrMsg.Text = "Trigger price cannot be 0";
                    txtTrgrPrice.SelectAll();
                    txtTrgrPrice.Focus();
                    retVal = false;
                    return retVal;
                }

                // The linked-order quantity checks run only when txtOINo holds a non-zero number;
                // "0" or blank skips them all.
                if (txtOINo.Text != string.Empty && txtOINo.Text != "0" && RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0)
                {
                    // The global gbModCanBuy and gbModCanSELL flags choose the cancel/modify path
                    // both here and again in the ceiling check below; if either is true, the
                    // modify formula is used.
                    if (RaldeVia.MiraVex.clsVariables.gbModCanBuy == true ||
                        RaldeVia.MiraVex.clsVariables.gbModCanSELL == true)
                    {
                        // In cancel/modify mode the available quantity is only read into temp; a
                        // zero or negative result does not block the entry here, the ceiling check
                        // further down uses it instead.
                        clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text), ref temp);                        
                    }
                    else if (RaldeVia.MiraVex.clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text), ref temp) <= 0)
                    {
                        // For a new order the return value of GetOIAvailQuantity decides: zero or
                        // less stops the entry. The same call has already filled temp, which the
                        // ceiling check below uses.
                        lblErrMsg.Text = "Qty exceeding Outstanding Qty";
                        txtQty.SelectAll();
                        txtQty.Focus();
                        retVal = false;
                        return retVal;
                    }
                   
                    // The quantities for the linked order are taken from the blotter form held by
                    // the main MDI form, keyed by the number in txtOINo; the figures from this
                    // object drive both ceiling formulas.
                    BlotterQuantity objBlotterQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text));
                    double Org_Qty = objBlotterQty.OriginalQuantity;
                    // Outstanding quantity is summed across both exchanges, so an order split over
                    // NSE and BSE is counted once in total.
                    double OStanding_Qty = objBlotterQty.NseOutQuantity + objBlotterQty.BseOutQuantity;
                    // Executed quantity counts both ExecutedQuantity and PreviousQuantity, so
                    // fills recorded under either figure reduce the room left for this entry.
                    double Exec_Qty = objBlotterQty.ExecutedQuantity + objBlotterQty.PreviousQuantity;
                    if (RaldeVia.MiraVex.clsVariables.gbModCanBuy == true ||
                        RaldeVia.MiraVex.clsVariables.gbModCanSELL == true)
                    {
                        // Cancel/modify path: the order's own filled quantity msfilledQty is
                        // removed from the outstanding figure, so a change may reuse what the
                        // order already holds. Example: original 100, executed 20, outstanding 50,
                        // msfilledQty 50, temp 10 gives a ceiling of 100-20-0-10 = 70.
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) > (Org_Qty - Exec_Qty - (OStanding_Qty - msfilledQty) - temp))
                        {
                            lblErrMsg.Text = "Qty exceeding Outstanding Qty";
                            txtQty.SelectAll();
                            txtQty.Focus();
                            retVal = false;
                            return retVal;
                        }
                    }
                    else
                    {
                        // New order against a linked order: everything already used plus this
                        // quantity must fit the original. Example: original 100, executed 20,
                        // outstanding 50, temp 10 leaves at most 20 for this entry.
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) + Exec_Qty + OStanding_Qty + temp > Org_Qty)
                        {
                            lblErrMsg.Text = "Qty exceeding Outstanding Qty";
                            txtQty.SelectAll();
                            txtQty.Focus();
                            retVal = false;
                            return retVal;
                        }
                    }
                }

                
                    // The price is checked only for being blank, after the linked-quantity checks.
                    // Text such as "MKT" or "MLT" passes here, and any other non-numeric text
                    // fails later when it is converted.
                    if (txtPrice.Text.Length == 0)
                    {
                        lblErrMsg.Text = " Price can not be blank";
                        txtPrice.Focus();
                        retVal = false;
                        return retVal;
                    }
                    // Only a blank client ID is rejected here; the client-type lookup, the retail
                    // flag lookup and the exchange cases all use this text afterwards.
                    if (txtClientId.Text.Length == 0)
                    {
                        lblErrMsg.Text = " Client can not be blank";
                        txtClientId.Focus();
                        retVal = false;
                        return retVal;
                    }
                    // A blank product is rejected here; a product text that is not blank but
                    // unknown is caught only when ProdID is built near the end.
                    if (cboProduct.Text.Length == 0)
                    {
                        lblErrMsg.Text = " Product can not be blank";
                        cboProduct.Focus();
                        retVal = false;
                        return retVal;
                    }

                    // A fixed placeholder; the real sequence number is assigned near the end from
                    // GetOrderSequenceNumber and overwrites it.
                    if (IsBulkOrderEntry == false)
                    {
                        mobjOrder.SeqNumber = 123;

                    }
                    // The settlement type text is trimmed and mapped through GetSettlementType,
                    // then narrowed to short; an empty combo gives 0.
                    if (!string.IsNullOrEmpty(cboSettType.Text))
                        mobjOrder.SettType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                    else
                        mobjOrder.SettType = 0;
                    // Transcode is the caller's internal transcode enum stored as its integer
                    // value.
                    mobjOrder.Transcode = (int)intTranscode;
                    mobjOrder.Exchange = cboExchange.Text;
                    mobjOrder.InternalRefID = 0;
                    if (txtOINo.Text.Trim() != string.Empty)
                    {
                        mobjOrder.InternalRefID = Convert.ToDouble(txtOINo.Text);
                    }
                    // Equity orders take segment "E" and the security ID straight from txtSecId.
                    // Every other instrument goes through the derivative branch, which sets
                    // symbol, expiry and strike fields instead.
                    if (cboInstrument.Text == "EQUITY")
                    {
                        mobjOrder.Segment = "E";
                        mobjOrder.SecurityID = txtSecId.Text.Trim();
                        mobjOrder.GiveUpFlg = "0";

                    }
                    else
                    {
                        // ClientType is used only by the NR check below; it stays empty when no
                        // row is found.
                        string ClientType = string.Empty;
                        string strQuery1 = string.Empty;
                        // The client type is looked up only for users other than the Speedex
                        // operator type; for that type ClientType stays empty and only
                        // gstrOWSClientType can trigger the NR block.
                        if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // With gstrAFI set, only CLIENT_MASTER is searched. Otherwise
                            // REMOTE_CLIENT_MASTER is tried when CLIENT_MASTER returns no row.
                            if (clsVariables.gstrAFI == true)
                            {
                                // Single quotes in the client ID are doubled so that the value
                                // stays inside the quoted literal of the query text.
                                strQuery1 = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                                DataTable objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                if (objDataTable.Rows.Count > 0 && objDataTable != null)
                                {
                                    // If several rows match, the last row's client type wins.
                                    foreach (DataRow row in objDataTable.Rows)
                                    {
                                        ClientType = row["CM_CLIENT_TYPE"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                strQuery1 = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                                DataTable objDataTable = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                if (objDataTable.Rows.Count > 0 && objDataTable != null)
                                {
                                    foreach (DataRow row in objDataTable.Rows)
                                    {
                                        ClientType = row["CM_CLIENT_TYPE"].ToString();
                                    }
                                }
                                else
                                {
                                    // The fallback query differs from the first one only in the
                                    // table name, and it runs only when CLIENT_MASTER returned no
                                    // rows.
                                    strQuery1 = "select CM_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                                    DataTable objDataTable1 = clsBALCommon.gobjclsFunction.ExecuteReader(strQuery1);
                                    if (objDataTable1.Rows.Count > 0 && objDataTable1 != null)
                                    {
                                        foreach (DataRow row in objDataTable1.Rows)
                                        {
                                            ClientType = row["CM_CLIENT_TYPE"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                        // Non-resident clients are blocked only in segment "F"; either the
                        // looked-up client type or the global OWS client type being "NR" is
                        // enough.
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                        {
                            if (ClientType == "NR" || RaldeVia.MiraVex.clsVariables.gstrOWSClientType == "NR")
                            {
                                lblErrMsg.Text = "NRI Clients are not allowed to place Cdx Orders.";
                                cboInstrument.Focus();
                                retVal = false;
                                return retVal;
                            }
                        }
                        // The segment is looked up with the upper-cased instrument text;
                        // GetMktType and GetBestPrice later receive this segment through
                        // mobjOrder.Segment.
                        mobjOrder.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()];
                        mobjOrder.Symbol = txtSecId.Text.Trim();
                        mobjOrder.ExpDt = txtExpDt.Text;
                        // A false entry in coll_FUTURES sends the instrument down the option path.
                        // TryParse leaves the strike at 0 for unparsable text, so a bad strike
                        // does not throw; for example, "abc" becomes 0.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text.Trim()] == false)
                        {
                            double strikePrice = 0;
                            double.TryParse(txtStkPrc.Text, out strikePrice);
                            mobjOrder.StrikePrice = strikePrice;
                            mobjOrder.OptType = cboOptType.Text;
                        }
                        else
                        {
                            mobjOrder.StrikePrice = 0;
                            mobjOrder.OptType = string.Empty;
                        }
                        // Derivative orders carry GiveUpFlg "P", while equity orders carry "0".
                        mobjOrder.GiveUpFlg = "P";
                        // In bulk entry the security ID comes from ValidateSecurity; when picked
                        // is false the method returns false without setting lblErrMsg.
                        if (IsBulkOrderEntry == true)
                        {
                            string strVldMsg = string.Empty;
                            bool picked;
                            // ValidateSecurity reads fields already copied into mobjOrder, so
                            // Exchange, Symbol, ExpDt, OptType and StrikePrice must be set before
                            // this call. InternalRefID is cast to long, which drops any fraction;
                            // strVldMsg is not read afterwards.
                            mobjOrder.SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, mobjOrder.Exchange, mobjOrder.Symbol, cboInstrument.Text, mobjOrder.ExpDt, mobjOrder.OptType, mobjOrder.StrikePrice, (long)mobjOrder.InternalRefID, out picked, out strVldMsg);
                            if (picked == false)
                            {
                                retVal = picked;
                                return retVal;
                            }
                            else
                            {
                                // The security ID is taken from the SEM_SMST_SECURITY_ID column of
                                // the details returned by ValidateSecurity, so for bulk derivative
                                // entries it replaces the typed symbol as the ID.
                                mobjOrder.SecurityID = mobjOrder.SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                            }
                        }
                    }

                    mobjOrder.Instrument = cboInstrument.Text;
                    mobjOrder.EntityID = clsVariables.gstrEntityID;
                    // ClientID is set to the trimmed client here, but the exchange cases may set
                    // it to "0" and the PRO/OWN switch later replaces it again.
                    mobjOrder.ClientID = txtClientId.Text.Trim();

                    // To get values for RetailFiFlg
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)    //check the user type
                    {
                        // Speedex operators use the single-argument GetRetailFIFlg. The account
                        // code comes from the exchange client box, or becomes "Dealer" when that
                        // box is blank, in which case ExchClientID is not assigned here.
                        mobjOrder.RetailFiFlg = clsBALCommon.gobjclsFunction.GetRetailFIFlg(mobjOrder.ClientID); /* returns the retailflag */
                        if (txtExchCliId.Text != string.Empty)
                        {
                            mobjOrder.AccCode = txtExchCliId.Text;
                            mobjOrder.ExchClientID = txtExchCliId.Text;
                        }
                        else
                            mobjOrder.AccCode = "Dealer";


                    }
                    else
                    {
                        string RetailFiFlg = string.Empty;
                        string vstrCPCode = string.Empty;
                        // For other users the out overload returns both the retail flag and the CP
                        // code in one call.
                        clsBALCommon.gobjclsFunction.GetRetailFIFlg(mobjOrder.ClientID, out RetailFiFlg, out vstrCPCode); /* returns the retailflag */
                        mobjOrder.RetailFiFlg = RetailFiFlg;
                        // For non-Speedex users the exchange client ID box is overwritten with the
                        // CP code from GetRetailFIFlg, so later exchange cases that copy
                        // txtExchCliId get this value.
                        txtExchCliId.Text = vstrCPCode;
                        mobjOrder.AccCode = vstrCPCode;
                        mobjOrder.ExchClientID = txtExchCliId.Text;
                    }

                    // Participant type, participant code and CBrokerCode are fixed values; only
                    // the AU book case touches ParticipantType again, and it sets the same "S".
                    mobjOrder.ParticipantType = "S";
                    mobjOrder.ParticipantCode = "0";
                    mobjOrder.CBrokerCode = string.Empty;
                    // OrderNo and SerialNo come from the caller unchanged.
                    mobjOrder.OrderNo = orderNO;
                    mobjOrder.SerialNo = slNo;

                    if (cboOC.Text != string.Empty && cboOC.Text != null)
                    {
                        // char.Parse needs text of exactly one character; longer text throws and
                        // ends the method with false. An empty combo defaults to 'O'.
                        mobjOrder.OC = char.Parse(cboOC.Text);
                    }
                    else
                        mobjOrder.OC = 'O';

                    if (cboUV.Text != string.Empty && cboUV.Text != null)
                    {
                        // The same single-character rule applies to cboUV; an empty combo defaults
                        // to 'U'.
                        mobjOrder.UV = char.Parse(cboUV.Text);
                    }
                    else
                        mobjOrder.UV = 'U';
                        
                    // Settler is cleared here so that each exchange case starts from an empty
                    // settlor and can fill in its fallback.
                    mobjOrder.MITFlg = "0";
                    mobjOrder.Settler = "";

                    // CustID is copied untrimmed, while the settlor checks in the exchange cases
                    // compare the trimmed text.
                    mobjOrder.CustID = txtCustID.Text;
                    // MKTFlg starts at "0"; only a "MKT" price in one of the exchange cases sets
                    // it to "1".
                    mobjOrder.MKTFlg = "0";

                    // Only the first character of the buy/sell text is sent, e.g. "BUY" becomes
                    // 'B'.
                    mobjOrder.BuySellIndicator = Convert.ToChar(cboBuySell.Text.Substring(0, 1));

                    // Protect and sum are used only by the BSE MLT price calculation.
                    Protect = 0;
                    sum = 0;

                    if (txtDQQty.Text.Trim() == string.Empty)
                    {
                        DiscQty = 0;
                    }
                    else
                    {
                        DiscQty = Convert.ToDouble(txtDQQty.Text);
                    }

                    // Only NSE, BSE, MCX and NCDEX are handled; for any other exchange text the
                    // default case sets no ProCli, settlor, price or remark.
                    switch (cboExchange.Text)
                    {
                        // NSE takes the settlor from the customer ID when one is given. The client
                        // switch below can still set it to NCIT before the fallback applies.
                        case "NSE":
                            mobjOrder.ProCli = cboProCli.Text;
                            if (txtCustID.Text.Trim() != string.Empty)
                            {
                                mobjOrder.Settler = txtCustID.Text;
                            }
                            else
                            {
                                mobjOrder.Settler = string.Empty;
                            }
                            // For CLI, FI and CLI-PRO the account code comes from txtExchCliId,
                            // which for non-Speedex users now holds the CP code written above.
                            switch (cboProCli.Text)
                            {
                                case "CLI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "FI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "CLI-PRO":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "NCIT":
                                    // Setting the settlor to "NCIT" here makes it non-empty, so
                                    // the ExchUserDetail fallback below is skipped for this
                                    // choice.
                                    mobjOrder.Settler = "NCIT";
                                    break;
                                case "WHS":
                                    mobjOrder.ProCli = "WHS";
                                    break;
                                case "OWN":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    // OWN and PRO send client "0" out of this case, but the later
                                    // ProCli switch replaces it with the fixed client ID.
                                    mobjOrder.ClientID = "0";
                                    break;

                                case "PRO":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = "0";
                                    break;
                                // Any other ProCli code is passed through as typed, and the client
                                // ID stays the trimmed client from the form.
                                default:
                                    mobjOrder.ProCli = cboProCli.Text;
                                    break;
                            }

                            // An NSE order with no customer ID or NCIT choice takes the settlor
                            // from ExchUserDetail[0]; BSE uses index 4, MCX 12 and NCDEX 13.
                            if (mobjOrder.Settler == string.Empty)
                            {
                                mobjOrder.Settler = clsVariables.ExchUserDetail[0].Settlor.ToString();
                            }


                            // AuctionNo ends as 0 whichever book is chosen.
                            if (cboBook.Text == "AU")
                            {
                                mobjOrder.AuctionNo = 0;
                            }
                            else
                            {
                                mobjOrder.AuctionNo = 0;
                            }

                            // Market (MKT) and market-limit (MLT) orders carry a zero price; only
                            // MKT sets MKTFlg to "1".
                            if (txtPrice.Text == "MLT" | txtPrice.Text == "MKT")
                            {
                                // PriceType records which of the two market kinds was chosen,
                                // while OrdPrice is set to 0 for both.
                                if (txtPrice.Text == "MKT")
                                {
                                    mobjOrder.PriceType = "MKT";
                                }
                                else if (txtPrice.Text == "MLT")
                                {
                                    mobjOrder.PriceType = "MLT";
                                }
                                mobjOrder.OrdPrice = 0;
                                if (txtPrice.Text == "MKT")
                                    mobjOrder.MKTFlg = "1";
                                else
                                    mobjOrder.MKTFlg = "0";


                            }
                            else
                            {
                                // For a limit order, PriceType holds the price text itself, for
                                // example "101.5", next to the parsed OrdPrice.
                                mobjOrder.PriceType = txtPrice.Text;
                                // Any other text must parse as a number, otherwise the exception
                                // ends the method with false.
                                mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
                            }
                            // The remark is trimmed in the box itself, so the trimmed text is what
                            // the user sees afterwards.
                            txtRemark.Text = txtRemark.Text.Trim();
                            if (txtRemark.Text.Length == 0 || txtRemark.Text == string.Empty)
                            {
                                mobjOrder.Remarks = ";";
                            }
                            else
                            {
                                mobjOrder.Remarks = txtRemark.Text;
                            }

                            break;
                        // BSE sets ProCli from the combo before its client switch, and that switch
                        // has no WHS or default case, so other codes keep this value and leave
                        // ClientID unchanged.
                        case "BSE":
                            mobjOrder.ProCli = cboProCli.Text;
                            switch (cboProCli.Text)
                            {
                                case "CLI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "FI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "CLI-PRO":
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    break;
                                case "NCIT":
                                    mobjOrder.Settler = "NCIT";
                                    break;
                                case "OWN":
                                    // For BSE OWN/PRO the client entered is kept as the account
                                    // code before ClientID is reset to "0".
                                    mobjOrder.AccCode = mobjOrder.ClientID;
                                    mobjOrder.ClientID = "0";
                                    break;
                                case "PRO":
                                    mobjOrder.AccCode = mobjOrder.ClientID;
                                    mobjOrder.ClientID = "0";
                                    break;
                            }
                            // BSE picks its settlor after the client switch: the customer ID when
                            // one is given, otherwise the settlor at index 4.
                            if (txtCustID.Text.Trim() != string.Empty)
                            {
                                mobjOrder.Settler = txtCustID.Text;
                            }
                            else
                            {
                                mobjOrder.Settler = clsVariables.ExchUserDetail[4].Settlor.ToString();
                            }
                            // sum is reset so that the market-protection result depends only on
                            // the best price fetched below.
                            sum = 0;
                            mobjOrder.MKTFlg = "0";
                            // BSE has no MLT price type: the best price is fetched and moved by
                            // the market-protection percentage. Example: best price 200,
                            // protection 5 on a BUY gives 200 + 200*5/100 = 210 before rounding by
                            // GetRoundedvalForMprot; on a SELL it gives 190.
                            if (txtPrice.Text == "MLT")
                            {
                                // The best price is looked up by exchange, security text, buy/sell
                                // text and the market type derived from exchange, book and the
                                // segment already on mobjOrder.
                                mobjOrder.OrdPrice = GetBestPrice(cboExchange.Text, txtSecId.Text, cboBuySell.Text, GetMktType(cboExchange.Text, cboBook.Text, mobjOrder.Segment));
                                // A zero best price aborts the whole method through the catch
                                // block, which logs it and returns false.
                                if (mobjOrder.OrdPrice == 0)
                                {
                                    // The message box is shown before the throw, because the catch
                                    // block only logs and does not write lblErrMsg.
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Market price not available",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    throw new Exception("Mkt Price not available");
                                }
                                // Price with market protection
                                if (txtMProt.Text == string.Empty)
                                {
                                    // Writing "0" back into the box keeps Convert.ToInt16 below
                                    // from failing on an empty protection field.
                                    txtMProt.Text = "0";
                                }
                                if (cboBuySell.Text == "BUY")
                                {
                                    // Convert.ToInt16 accepts only whole numbers, so a protection
                                    // such as "2.5" throws and the method returns false.
                                    sum = mobjOrder.OrdPrice + (((mobjOrder.OrdPrice) * (Convert.ToInt16(txtMProt.Text))) / 100);
                                }
                                else if (cboBuySell.Text == "SELL")
                                {
                                    sum = mobjOrder.OrdPrice - ((mobjOrder.OrdPrice) * (Convert.ToInt16(txtMProt.Text)) / 100);
                                }
                                // The protected price is passed to GetRoundedvalForMprot with the
                                // side's first letter and the security, and the rounded result
                                // becomes the order price.
                                Protect = GetRoundedvalForMprot(sum, Convert.ToChar(cboBuySell.Text.Substring(0, 1)), txtSecId.Text);
                                mobjOrder.OrdPrice = Protect;
                            }
                            else if (txtPrice.Text == "MKT")
                            {
                                // A BSE market order carries price 0 and MKTFlg "1", and its
                                // protection percentage travels separately in MProtPctg.
                                mobjOrder.OrdPrice = 0;
                                mobjOrder.MKTFlg = "1";
                                if (txtMProt.Text.Trim() == string.Empty)
                                {
                                    // -1 marks that no protection percentage was entered for a BSE
                                    // market order.
                                    mobjOrder.MProtPctg = -1; // For BSE Orders
                                }
                                else
                                {
                                    mobjOrder.MProtPctg = Convert.ToInt16(txtMProt.Text);
                                }
                            }
                            else
                            {
                                // A BSE limit price must parse as a number; unlike the other
                                // exchanges, this case does not assign PriceType.
                                mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
                            }
                            if (DiscQty == 0)
                            {
                                mobjOrder.DiscQty = 0;
                            }
                            else
                            {
                                mobjOrder.DiscQty = (int)DiscQty;
                            }
                            // BSE remarks always start with ";", even when a remark is given; the
                            // other exchanges send ";" only when the remark is empty.
                            mobjOrder.Remarks = ";" + txtRemark.Text;
                            break;
                        // MCX follows the same steps as NSE, except that its fallback settlor
                        // comes from ExchUserDetail index 12.
                        case "MCX":
                            mobjOrder.ProCli = cboProCli.Text;
                            if (txtCustID.Text.Trim() != string.Empty)
                            {
                                mobjOrder.Settler = txtCustID.Text;
                            }
                            else
                            {
                                mobjOrder.Settler = string.Empty;
                            }
                            switch (cboProCli.Text)
                            {
                                case "CLI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "FI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "CLI-PRO":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "NCIT":
                                    mobjOrder.Settler = "NCIT";
                                    break;
                                case "WHS":
                                    mobjOrder.ProCli = "WHS";
                                    break;
                                case "OWN":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = "0";
                                    break;

                                case "PRO":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = "0";
                                    break;
                                default:
                                    mobjOrder.ProCli = cboProCli.Text;
                                    break;

                            }

                            if (mobjOrder.Settler == string.Empty)
                            {
                                mobjOrder.Settler = clsVariables.ExchUserDetail[12].Settlor.ToString();
                            }


                            if (cboBook.Text == "AU")
                            {
                                mobjOrder.AuctionNo = 0;
                            }
                            else
                            {
                                mobjOrder.AuctionNo = 0;
                            }

                            if (txtPrice.Text == "MLT" | txtPrice.Text == "MKT")
                            {
                                if (txtPrice.Text == "MKT")
                                {
                                    mobjOrder.PriceType = "MKT";
                                }
                                else if (txtPrice.Text == "MLT")
                                {
                                    mobjOrder.PriceType = "MLT";
                                }
                                mobjOrder.OrdPrice = 0;
                                if (txtPrice.Text == "MKT")
                                    mobjOrder.MKTFlg = "1";
                                else
                                    mobjOrder.MKTFlg = "0";


                            }
                            else
                            {
                                mobjOrder.PriceType = txtPrice.Text;
                                mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
                            }
                            txtRemark.Text = txtRemark.Text.Trim();
                            if (txtRemark.Text.Length == 0 || txtRemark.Text == string.Empty)
                            {
                                mobjOrder.Remarks = ";";
                            }
                            else
                            {
                                mobjOrder.Remarks = txtRemark.Text;
                            }

                            break;
                        // NCDEX also follows the NSE steps, with its fallback settlor taken from
                        // ExchUserDetail index 13.
                        case "NCDEX":
                            mobjOrder.ProCli = cboProCli.Text;
                            if (txtCustID.Text.Trim() != string.Empty)
                            {
                                mobjOrder.Settler = txtCustID.Text;
                            }
                            else
                            {
                                mobjOrder.Settler = string.Empty;
                            }
                            switch (cboProCli.Text)
                            {
                                case "CLI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "FI":
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "CLI-PRO":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = txtClientId.Text.Trim();
                                    mobjOrder.AccCode = txtExchCliId.Text;
                                    break;
                                case "NCIT":
                                    mobjOrder.Settler = "NCIT";
                                    break;
                                case "WHS":
                                    mobjOrder.ProCli = "WHS";
                                    break;
                                case "OWN":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = "0";
                                    break;

                                case "PRO":
                                    mobjOrder.ProCli = cboProCli.Text;
                                    mobjOrder.ClientID = "0";
                                    break;
                                default:
                                    mobjOrder.ProCli = cboProCli.Text;
                                    break;
                            }
                            if (mobjOrder.Settler == string.Empty)
                            {
                                mobjOrder.Settler = clsVariables.ExchUserDetail[13].Settlor.ToString();
                            }


                            if (cboBook.Text == "AU")
                            {
                                mobjOrder.AuctionNo = 0;
                            }
                            else
                            {
                                mobjOrder.AuctionNo = 0;
                            }

                            if (txtPrice.Text == "MLT" | txtPrice.Text == "MKT")
                            {
                                if (txtPrice.Text == "MKT")
                                {
                                    mobjOrder.PriceType = "MKT";
                                }
                                else if (txtPrice.Text == "MLT")
                                {
                                    mobjOrder.PriceType = "MLT";
                                }
                                mobjOrder.OrdPrice = 0;

                                if (txtPrice.Text == "MKT")
                                    mobjOrder.MKTFlg = "1";
                                else
                                    mobjOrder.MKTFlg = "0";

                            }
                            else
                            {
                                mobjOrder.PriceType = txtPrice.Text;
                                mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
                            }
                            txtRemark.Text = txtRemark.Text.Trim();
                            if (txtRemark.Text.Length == 0 || txtRemark.Text == string.Empty)
                            {
                                mobjOrder.Remarks = ";";
                            }
                            else
                            {
                                mobjOrder.Remarks = txtRemark.Text;
                            }

                            break;
                        default:
                            break;
                    }
                    // The disclosed quantity is set here for every exchange and overrides what the
                    // BSE case set; the PreOpen session below can change it again.
                    mobjOrder.DisclosedQty = string.Empty;
                    // DisclosedQty keeps the raw text of the box, while DiscQty below holds the
                    // parsed and truncated number.
                    mobjOrder.DisclosedQty = txtDQQty.Text;
                    if (DiscQty == 0)
                    {
                        mobjOrder.DiscQty = 0;
                    }
                    else
                    {
                        mobjOrder.DiscQty = (int)DiscQty;
                    }

                    // MktType is first given the book text and is then replaced by the GetMktType
                    // result near the end.
                    mobjOrder.OrdType = cboOrdType.Text;
                    mobjOrder.MktType = cboBook.Text;
                    mobjOrder.BookType = cboBook.Text;
                    // Convert.ToInt32 rejects a fractional quantity such as "10.5", which ends the
                    // method with false.
                    mobjOrder.TotQty = Convert.ToInt32(txtQty.Text);

                    // Only the SL book carries a trigger price and StopLossFlg "1";
                    // ConvertToDouble is used for the trigger, as it was for the linked order
                    // number.
                    switch (cboBook.Text)
                    {
                        case "SL":
                            mobjOrder.TrgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrgrPrice.Text);
                            mobjOrder.StopLossFlg = "1";
                            break;
                        case "AU":
                            mobjOrder.TrgPrice = 0;
                            mobjOrder.StopLossFlg = "0";
                            mobjOrder.ParticipantType = "S";
                            break;
                        default:
                            mobjOrder.TrgPrice = 0;
                            mobjOrder.StopLossFlg = "0";
                            break;
                    }
                    // IOC, GTC and DAY each set exactly one of the three flags to "1". GTD sets
                    // all three to "0", and an order type outside these four leaves the flags as
                    // they were.
                    switch (cboOrdType.Text)
                    {
                        case "IOC":
                            mobjOrder.GoodTillDays = 0;
                            mobjOrder.DayFlg = "0";
                            mobjOrder.GTCFlg = "0";
                            mobjOrder.IOCFlg = "1";
                            break;
                        case "GTC":
                            mobjOrder.IOCFlg = "0";
                            mobjOrder.GoodTillDays = 0;
                            mobjOrder.DayFlg = "0";
                            mobjOrder.GTCFlg = "1";
                            break;
                        case "DAY":
                            mobjOrder.GTCFlg = "0";
                            mobjOrder.IOCFlg = "0";
                            mobjOrder.GoodTillDays = 0;
                            mobjOrder.DayFlg = "1";
                            break;
                        case "GTD":
                            mobjOrder.GTCFlg = "0";
                            mobjOrder.IOCFlg = "0";
                            mobjOrder.DayFlg = "0";
                            mobjOrder.GoodTillDays = 0;
                            break;
                    }
                    // PRO and OWN orders leave with a fixed client ID, overriding the "0" set in
                    // the exchange cases; D2C1Flg and CAClientType below are looked up with this
                    // value.
                    switch (cboProCli.Text)
                    {
                        // The fixed client ID here comes after the exchange cases, so it is the
                        // value sent for PRO and OWN on every exchange.
                        case "PRO":
                            mobjOrder.ClientID = "DEF_CLIENT_ID";
                            break;
                        case "OWN":
                            mobjOrder.ClientID = "DEF_CLIENT_ID";
                            break;
                    }
                    // MFFlg, MinFillQty, CBrokerCode, AONFlg and GoodTillDt are fixed for every
                    // entry made through this method.
                    mobjOrder.MFFlg = "0";                    
                    mobjOrder.MinFillQty = 0;
                    mobjOrder.CBrokerCode = string.Empty;
                    mobjOrder.AONFlg = "0";
                    mobjOrder.GoodTillDt = string.Empty;
                    // Buy-back orders replace the account code; in PreOpen the flag becomes "B" or
                    // "P" further down.
                    if (chkBuyBack.Checked == true)
                    {
                        // The buy-back account code replaces any account code set by the exchange
                        // cases or the retail-flag lookup.
                        mobjOrder.AccCode = "BUYBACKORD";
                        mobjOrder.BuyBackFlg = "Y";
                    }
                    else
                    {
                        mobjOrder.BuyBackFlg = "N";
                    }
                    mobjOrder.TotQty = Convert.ToInt32(txtQty.Text);
                    // A new entry has nothing filled yet, so the remaining quantity starts equal
                    // to the total.
                    mobjOrder.TotQtyRem = Convert.ToInt32(txtQty.Text);

                    // AONFlg is set to "0" just above, so this block does not run as the code
                    // stands.
                    if (mobjOrder.AONFlg == "1")
                    {
                        mobjOrder.MinFillQty = mobjOrder.TotQty;
                        mobjOrder.DiscQty = 0;
                        mobjOrder.DiscQtyRem = 0;
                    }
                    // The login user type is recorded as the source of the order.
                    mobjOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                    mobjOrder.D2C1Flg = clsBALCommon.gobjclsFunction.GetD2C1Flag(mobjOrder.ClientID);
                    mobjOrder.HandleInst = '0';
                    // HandleInst is passed on only when it is set and a linked order number is
                    // entered; otherwise it is '0'.
                    if (HandleInst == '0')
                    {
                        mobjOrder.HandleInst = '0';
                    }
                    else if (txtOINo.Text.Trim().Length == 0)
                    {
                        mobjOrder.HandleInst = '0';
                    }
                    else
                    {
                        mobjOrder.HandleInst = HandleInst;
                    }
                    // SecSeriesInd is always 'N' here.
                    mobjOrder.SecSeriesInd = 'N';
                    // This initial session type is overwritten by the session switch below for
                    // every named session except PreOpenEnd.
                    if (lblSession.Text == "Close")
                        mobjOrder.OrdSessType = 'O';
                    else
                        mobjOrder.OrdSessType = 'N';
                    // The CA client type is looked up with the final client ID and narrowed to
                    // short.
                    mobjOrder.CAClientType = (short)clsBALCommon.gobjclsValidation.GetCAClientType(mobjOrder.ClientID);
                    // Session stores the label text as it is, whether or not it matches one of the
                    // cases below.
                    mobjOrder.Session = lblSession.Text;
                    switch (lblSession.Text)
                    {
                        // PreOpen turns the buy-back flag into "B" or "P", replacing the "Y" or
                        // "N" set above.
                        case "PreOpen":
                            mobjOrder.OrdSessType = 'O';
                            if (chkBuyBack.Checked == true)
                            {
                                mobjOrder.BuyBackFlg = "B";
                            }
                            else
                            {
                                mobjOrder.BuyBackFlg = "P";
                            }
                            if (mobjOrder.Exchange == "BSE")
                            {
                                // In the BSE pre-open session the whole quantity is disclosed;
                                // other exchanges send no disclosed quantity.
                                mobjOrder.DiscQty = Convert.ToInt32(txtQty.Text);
                            }
                            else
                                mobjOrder.DiscQty = 0;
                            break;
                        case "Open":
                            mobjOrder.OrdSessType = 'N';
                            break;
                        case "PostClose":
                            mobjOrder.OrdSessType = 'P';
                            break;
                        case "Close":
                            mobjOrder.OrdSessType = 'O';
                            break;
                        // PreOpenEnd keeps the session type chosen before the switch; since its
                        // label is not "Close", that value is 'N'.
                        case "PreOpenEnd":
                            break;
                        // Any unnamed session text is sent as normal session 'N'.
                        default:
                            mobjOrder.OrdSessType = 'N';
                            break;
                    }
                    mobjOrder.Product = cboProduct.Text;
                    // If the product name is unknown, product stays null and Convert.ToChar
                    // throws, so the method returns false.
                    clsConstantsEnums.ProductValues.TryGetValue(cboProduct.Text, out product);
                    // Convert.ToChar of a string needs exactly one character, so the product code
                    // must be a single character for the method to succeed.
                    mobjOrder.ProdID = Convert.ToChar(product);
                    // Remaining disclosed quantity and DQFlg follow the final DiscQty, after the
                    // session override.
                    mobjOrder.DiscQtyRem = mobjOrder.DiscQty;
                    // DQFlg is "1" whenever a non-zero disclosed quantity remains after the
                    // PreOpen override; for example, a BSE pre-open order of 50 gives DiscQty 50
                    // and DQFlg "1".
                    if (mobjOrder.DiscQty != 0)
                    {
                        mobjOrder.DQFlg = "1";
                    }
                    else
                    {
                        mobjOrder.DQFlg = "0";
                    }

                    // The market type is resolved from exchange, book and segment; an empty result
                    // stops the order with a message to contact the admin.
                    MktType = GetMktType(cboExchange.Text, cboBook.Text, mobjOrder.Segment);
                    if (MktType == string.Empty)
                    {
                        lblErrMsg.Text = "No record for selected exchange, Contact System Admin";
                        retVal = false;
                        return retVal;
                    }
                    mobjOrder.MktType = MktType;

                    // OrdQty repeats the total quantity parsed from txtQty.
                    mobjOrder.OrdQty = mobjOrder.TotQty;
                    // A fresh sequence number is taken only after every check has passed, so
                    // rejected entries do not use one.
                    clsVariables.SeqNoForDrv = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    // The same number is stored globally in SeqNoForDrv and on the order, so code
                    // reading the global sees the value of the latest successful entry.
                    mobjOrder.SeqNumber = clsVariables.SeqNoForDrv;
                    // The order time uses the 12-hour clock with an AM/PM marker and no date, for
                    // example "02:05:09 PM".
                    mobjOrder.OrderTime = DateTime.Now.ToString("hh:mm:ss tt");

                    //added for trail at market new order entry 
                    mobjOrder.TrlAtMktFlag = 'N';

                    // Reaching this line means every check passed and every conversion succeeded.
                    retVal = true;
            }
            catch (Exception ex)
            {
                // The log entry names the form and method and carries the exception at high
                // criticality; the user gets no lblErrMsg text from this path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog,
                                "frmOrderEntryDrv-SetOrderValues", "Exception", ex, "",
                                    clsConstantsEnums.EnumCriticality.High,
                                clsConstantsEnums.EnumRespOutputColor.Regular,
                                     string.Empty, clsConstantsEnums.EnumRequestType.Exception);
                retVal = false;
            }
            // The single exit returns either the true set at the end of the try block or the false
            // set in the catch.
            return retVal;
        }
    }
}

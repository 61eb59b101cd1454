/*
 * Event handlers for the derivatives order-entry form. They filter price keystrokes with
 * per-segment decimal limits and turn a slash key into a market order. They step quantity by lot
 * and price by tick on arrow keys, and react to buy/sell, order-type and settlement-type changes
 * by refreshing prices, products and bank lists. The handlers share the form's controls, the
 * minLot field and the gsRetain* fields that carry a client over to the next order, plus global
 * state in clsBALCommon and clsVariables. checkForRetainClient and
 * checkForRetainClient_ProCliChanged read what ChkRetain_CheckedChanged stored earlier.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using Microsoft.VisualBasic;
namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Serializes the Order data and sends it to the server
        /// </summary>
        /// <param name="intTranscode"></param>
        private void SendOrder(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            string strReasonType = mobjOrder.HandleInst.ToString();
            // The order object serializes itself for the given transcode, and the resulting bytes
            // are handed to SendDataToOrs on the MDI parent form for transmission.
            byte[] arrData = mobjOrder.SetOrderReqData(intTranscode);
            clsMain.gobjFrmMdi.SendDataToOrs(arrData);
        }
        private void Price_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only digits, the decimal point and backspace enter this branch. Any other key goes
            // to the else branch, where '/' or '\' switches the price to a market order and
            // everything else beeps and is discarded.
            if ((Strings.Asc(e.KeyChar) >= Strings.Asc("0") && Strings.Asc(e.KeyChar) <= Strings.Asc("9")) | (Strings.Asc(e.KeyChar) == Strings.Asc(".") | Strings.Asc(e.KeyChar) == Strings.Asc("\b")))
            {
                // The decimal-place and integer-length limits apply only once a point is already
                // present. Before that, any digit or a first point is accepted because Handled
                // stays false.
                if (txtPrice.Text.Contains("."))
                {
                    // A second decimal point is always rejected.
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    // Segment "F", looked up by the instrument text, allows four decimal places.
                    // Every other segment allows two, handled in the else branch.
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                    {
                        // Once the fraction already has four digits, a key is blocked unless some
                        // text is selected and the key is not a point. For example, with
                        // "12.3456", the caret at the end and no selection, typing '7' sets
                        // Handled to true.
                        if ((Convert.ToInt64(txtPrice.Text.Split(Convert.ToChar("."))[1].Length) >= 4) && (txtPrice.SelectedText.Length != txtPrice.Text.Length))
                        {
                            if (txtPrice.SelectionLength > 0 && e.KeyChar != '.')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }//end of if
                        // This check runs after the fraction check and overwrites Handled. A digit
                        // typed with the caret in the integer part is accepted while that part has
                        // fewer than 12 characters or a selection will be replaced. For example,
                        // with "123.4567" and the caret at position 1, typing '9' is first blocked
                        // by the fraction rule, then allowed here because 1 <= 3 and 3 < 12.
                        if ((txtPrice.SelectionStart <= Convert.ToInt64(txtPrice.Text.Split(Convert.ToChar("."))[0].Length)) && (e.KeyChar != '.'))
                        {
                            if (Convert.ToInt64(txtPrice.Text.Split(Convert.ToChar("."))[0].Length) < 12 | txtPrice.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }//end of if
                    }// end of if seg='F'
                    else
                    {
                        // Same fraction rule as the "F" branch, but with a limit of two decimal
                        // places. For example, "45.50" blocks a further digit typed at the end.
                        if ((Convert.ToInt64(txtPrice.Text.Split(Convert.ToChar("."))[1].Length) >= 2) && (txtPrice.SelectedText.Length != txtPrice.Text.Length))
                        {
                            if (txtPrice.SelectionLength > 0 && e.KeyChar != '.')
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }//end of if
                        // Integer-part rule identical to the "F" branch, again allowing up to 12
                        // digits before the point.
                        if ((txtPrice.SelectionStart <= Convert.ToInt64(txtPrice.Text.Split(Convert.ToChar("."))[0].Length)) && (e.KeyChar != '.'))
                        {
                            if (Convert.ToInt64(txtPrice.Text.Split(Convert.ToChar("."))[0].Length) < 12 | txtPrice.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }//end of if seg='F'

                    // Backspace is re-allowed last, so no decimal rule above can block it.
                    if (e.KeyChar == Strings.ChrW(8))
                    {
                        e.Handled = false;
                    }
                }//end of if
                // While the price reads "MKT", typing is blocked. Only backspace, or selecting the
                // whole text so it is replaced, lets the user edit it back to a numeric price.
                if (txtPrice.Text.Contains("MKT"))
                {
                    e.Handled = true;
                    if (e.KeyChar == Strings.ChrW(8) || (txtPrice.SelectedText.Length == txtPrice.Text.Length))
                    {
                        e.Handled = false;
                        return;
                    }
                }//end of if
            }
            else
            {
                // A slash or backslash converts the price to "MKT". In the AU book the key is
                // simply swallowed, and in the OL book an error is shown; in both cases the price
                // is left as it was.
                if ((e.KeyChar == '/' | e.KeyChar == '\\'))
                {
                    if (cboBook.Text == "AU")
                    {
                        e.Handled = true;  return;
                    }
                    else if (cboBook.Text == "OL")
                    {
                        lblErrMsg.Text = "Market order not available for odd lot.";
                        e.Handled = true; return;
                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt.Enabled = true;
                    }
                    else if (cboExchange.Text == "BSE")
                    {
                        lblMProt.Enabled = true;
                        chkMProt.Enabled = false;
                        txtMProt.Enabled = true;
                        txtMProt.Text = "10";
                    }
                    txtPrice.Text = "MKT";

                    // A COVER product at a market price forces the RL book. txtPrice_KeyDown
                    // applies the same rule after arrow keys.
                    if (cboProduct.Text == "COVER" && (txtPrice.Text == "MKT"))
                        cboBook.Text = "RL";
                    e.Handled = true;
                    return;
                }//end of if
                // Any other non-numeric key beeps and is discarded.
                Interaction.Beep();
                e.Handled = true;
            }//end of if
        }//End of Price_KeyPress
        private void cboBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing side clears the error, disables Hold and makes the Buy button the default.
            // It also recolours the form and relabels the button unless it currently says
            // "Modify". The price is then refreshed from the market watch using the opposite side:
            // choosing BUY passes Sell, so txtPrice receives the row's SellPrice, and SELL
            // receives BuyPrice. isFormLoaded keeps this from running while the form is still
            // loading.
            string strSettType=string.Empty, strClientType=string.Empty;

            lblErrMsg.Text = "";
            if (btnHold.Enabled == true)
            {
                btnHold.Enabled = false;
                AcceptButton = btnBuy;
            }
            if (cboBuySell.Text.ToUpper() == "BUY")
            {
                BackColor = clsVariables.buyColor;
                if (btnBuy.Text != "Modify")
                    btnBuy.Text = "&BUY";
                if (isFormLoaded)
                {
                    GetSetMasterData(clsConstantsEnums.EnumOrderSide.Sell);
                }
            }
            else
            {
                BackColor = clsVariables.sellColor;
                if (btnBuy.Text != "Modify")
                    btnBuy.Text = "&SELL";
                if (isFormLoaded)
                {
                    GetSetMasterData(clsConstantsEnums.EnumOrderSide.Buy);
                }
            }
            // When gstrAFI is false, the product list is rebuilt for the client type. The Speedex
            // operator takes the stored OWS client type instead of looking the client up. NR
            // clients get a privilege set built from "D", the exchange and the side, and the
            // settlement type is shown. Other clients get an empty privilege set, and the
            // settlement controls are hidden.
            if (!clsVariables.gstrAFI)
            {
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    strClientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                }

                if (strClientType == "NR")
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage productprivilage = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D",cboExchange.Text.Trim(),cboBuySell.Text.Trim());
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, productprivilage, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), strClientType);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), string.Empty);
                }
                if (strClientType == "NR")
                {
                    ShowSettlementType();
                }
                else
                {
                    this.cboSettType.Visible = false;
                    this.lblSettType.Visible = false;
                }
            }
        }//  End of cboBuySell_SelectedIndexChanged
        /// <summary>
        /// Updates Order Window with the price of the current market watch row
        /// </summary>
        /// <param name="enumOrderSide"></param>
        private void GetSetMasterData(clsConstantsEnums.EnumOrderSide enumOrderSide)
        {
            // Acts only when the active MDI child is a market-watch window registered in
            // gobjMarketWatchCollection. If there is no active child, GetType throws and the
            // exception is logged. If the current row's security name matches txtSecId, a futures
            // or options row copies its BuyPrice or SellPrice into the price box. A different
            // security instead clears quantity and price.
            Form objActiveform = clsMain.gobjFrmMdi.ActiveMdiChild;
            RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot objMarketWatchSnapShot = default(RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot);
            try
            {
                if (objActiveform.GetType() == typeof(BNCSUI.frmMarketWatch))
                {
                    // Focus is moved to the market-watch window before its current row is read.
                    objActiveform.Focus();
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveform))
                    {

                        objMarketWatchSnapShot = ((BNCSUI.frmMarketWatch)objActiveform).mwControl1.GetDetailsOfCurrentRow();
                        if (objMarketWatchSnapShot.SecurityName == txtSecId.Text)
                        {
                            if ((objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null && (clsBALCommon.gobjclsVariable.coll_FUTURES[objMarketWatchSnapShot.InstrumentType.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[objMarketWatchSnapShot.InstrumentType.Trim()])))
                            {
                                // Rows with market type "SS" never set the price, because the side
                                // branches are only reached through the else-if chain. For the
                                // Speedex operator the method returns early here.
                                if (objMarketWatchSnapShot.MktType == "SS")
                                {
                                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    {
                                        return;
                                    }
                                }
                                else if (enumOrderSide == clsConstantsEnums.EnumOrderSide.Buy)
                                {
                                    txtPrice.Text = objMarketWatchSnapShot.BuyPrice.ToString();
                                }
                                else if (enumOrderSide == clsConstantsEnums.EnumOrderSide.Sell)
                                {
                                    txtPrice.Text = objMarketWatchSnapShot.SellPrice.ToString();
                                }
                            }
                                
                        }
                        else
                        {
                            txtQty.Text = string.Empty;
                            txtPrice.Text = string.Empty;
                        }
                    }//end of if
                }//end of if
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InfoToFile, "GetSetMasterData:", "", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.TradeBook);
            }
        }
        private void cboOrdType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing the order type clears the error, disables Hold and restores Buy as the
                // default button.
                lblErrMsg.Text = "";
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    AcceptButton = btnBuy;
                }
                // IOC orders clear and disable the DQ quantity box. DAY or SES orders in the RL
                // book clear and enable it. Any other combination leaves the box as it was.
                if (cboOrdType.Text == "IOC")
                {
                    txtDQQty.Text = string.Empty;
                    txtDQQty.Enabled = false;
                    lblDQQuantity.Enabled = false;
                }
                else if (cboOrdType.Text == "DAY" && cboBook.Text == "RL")
                {
                    txtDQQty.Text = string.Empty;
                    txtDQQty.Enabled = true;
                    lblDQQuantity.Enabled = true;
                }
                else if (cboOrdType.Text == "SES" && cboBook.Text == "RL")
                {
                    txtDQQty.Text = string.Empty;
                    txtDQQty.Enabled = true;
                    lblDQQuantity.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InfoToFile, "cboOrdType_SelectedIndexChanged", "Exception:", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.TradeBook);
            }
        }//End of cboOrdType_SelectedIndexChanged
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the bank list for NRI clients whenever the settlement type changes. The
            // bank combo and details are emptied first, so a failed lookup leaves them blank.
            lblErrMsg.Text = "";
            try
            {
                string selectBankcode = string.Empty;
                string strBankCode = string.Empty;
                DataTable dtbl = new DataTable();
                cboBankName.Items.Clear();
                cboBankDetails.DataSource = null;

                // Client type is looked up to check for NRI clients
                dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + (this.txtClientId.Text.Replace("'", "''")) + "'");
                if (dtbl == null || dtbl.Rows.Count == 0)
                    dtbl = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + (this.txtClientId.Text.Replace("'", "''")) + "'");
                // Work continues only when the first row's type is "NRI", compared
                // case-insensitively, and the settlement combo is enabled.
                if (dtbl != null && dtbl.Rows.Count > 0 && "NRI".Equals(dtbl.Rows[0][0].ToString().ToUpper()) && this.cboSettType.Enabled == true)
                {
                    if (this.cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                    {
                        // For a buy, the distinct bank codes whose residency status matches the
                        // selected settlement type are fetched.
                        string query = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()).ToString().Replace("'", "''") + "'";
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            foreach (DataRow drBank in dtbl.Rows)
                            {
                                strBankCode = string.Empty;
                                strBankCode = drBank["EBD_BM_BANK_CODE"].ToString().Trim();
                                // For the AXIS organisation, only banks whose
                                // Bank_Hold_Release_Auth_Req flag is "N" are listed. Other
                                // organisations list every bank code returned, using the name
                                // stored in Bank_Name_Colcn.
                                if (clsVariables.gstrOrganisation == "AXIS")
                                {
                                    if (clsVariables.Bank_Hold_Release_Auth_Req[strBankCode] == "N")
                                    {
                                        this.cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[drBank["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                    }
                                }
                                else
                                {
                                    this.cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[drBank["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                }
                            }//end of foreach
                        }
                        // The combo is editable only when there is a real choice. With one bank it
                        // is preselected and disabled; with two or more it is enabled with the
                        // first one selected.
                        if (cboBankName.Items.Count > 1)
                        {
                            this.cboBankName.Enabled = true;
                        }
                        else
                        {
                            this.cboBankName.Enabled = false;
                        }
                        if (this.cboBankName.Items.Count > 0)
                        {
                            this.cboBankName.SelectedIndex = 0;
                        }
                    }//end of if buy
                    else
                        if (this.cboBuySell.Text.ToUpper() == "Sell".ToUpper())
                    {
                        // For a sell, the distinct DP codes for the selected settlement type are
                        // fetched instead of bank codes.
                        string query = "select distinct EDD_DP_CODE from entity_dp_details where EDD_RES_STATUS = '" + clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()).ToString().Replace("'", "''") + "'";
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            foreach (DataRow drDp in dtbl.Rows)
                            {
                                clsVariables.DP_Name_Colcn.ContainsKey(drDp["EDD_DP_CODE"].ToString().Trim());
                            }
                        }//end of foreach
                    }//end of if
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InfoToFile, "frmOrderEntryDrv", "cboSettType_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
            }//end of trycatch
            return;
        }//End of cboSettType_SelectedIndexChanged
        public void UpdateMarketStatus(string segment)
        {
            // The book code is converted to a market description, and the status for this
            // exchange, the given segment and that description is shown in lblSession.
            string strDesc = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
            this.lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, segment, strDesc);
        }
        public void SetSecurity(string security)
        {
            // Sets only the text. Setting it raises txtSecId_TextChanged, which refreshes the lot
            // and resets Hold.
            txtSecId.Text = security;
        }
        private void chkMProt_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the protection box on NSE or BSE enables the value box with "10". Unticking
            // clears and disables it on any exchange. Ticking on another exchange changes nothing.
            if (chkMProt.Checked == true)
            {
                if (cboExchange.Text == "NSE")
                {
                    txtMProt.Enabled = true;
                    txtMProt.Text = "10";
                }
                else if (cboExchange.Text == "BSE")
                {
                    txtMProt.Enabled = true;
                    txtMProt.Text = "10";
                }
            }
            else
            {
                txtMProt.Text = string.Empty;
                txtMProt.Enabled = false;
            }
        }
        public void SetDrvcontrol(clsVariables.StrutForBulkAddOrdentry lobjstruct, clsConstantsEnums.BulkOrderOperationType operation)
        {
            try
            {
                // An add operation starts from cleared controls, while other operations overwrite
                // the existing values field by field.
                if (operation == clsConstantsEnums.BulkOrderOperationType.AddOperation)
                {
                    ClearControls();
                }
                this.cboProCli.Text = lobjstruct.procli;
                // A pro/cli code starting with C or F is refined by client type: FI becomes "FI",
                // NC becomes "CLI", and anything else keeps the supplied text. An empty procli
                // makes Substring throw, and the exception is logged by the catch block.
                if (lobjstruct.procli.Substring(0, 1) == "C" || lobjstruct.procli.Substring(0, 1) == "F")
                {
                    string strClientType = clsBALCommon.gobjclsValidation.GetClientType(lobjstruct.clientid);
                    if (strClientType == "FI")
                    {
                        this.cboProCli.Text = "FI";
                    }
                    else if (strClientType == "NC")
                    {
                        this.cboProCli.Text = "CLI";
                    }
                }
                else if (lobjstruct.procli.Substring(0, 1) != "W")
                {
                    this.cboProCli.Text = "PRO";
                    lobjstruct.clientid = clsBALCommon.gobjclsValidation.GetAccCode(lobjstruct.clientid);
                }
                this.txtClientId.Text = lobjstruct.clientid;
                this.txtCustID.Text = lobjstruct.settler;
                cboBuySell.Enabled = true;
                cboBook.Enabled = true;
                // The Speedex operator cannot change the two fields cboOC and cboUV; other users
                // can.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    cboOC.Enabled = false;
                    cboUV.Enabled = false;
                }
                else
                {
                    cboOC.Enabled = true;
                    cboUV.Enabled = true;
                }
                cboInstrument.Enabled = true;
                txtSecId.Enabled = true;
                txtExpDt.Enabled = true;
                // Futures instruments have no strike price or option type, so those fields are
                // disabled. All other instruments enable them.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[lobjstruct.instrument.Trim()] == true)
                {
                    this.txtStkPrc.Enabled = false;
                    this.cboOptType.Enabled = false;
                }
                else
                {
                    this.txtStkPrc.Enabled = true;
                    this.cboOptType.Enabled = true;
                }
                txtQty.Enabled = true;
                txtPrice.Enabled = true;
                cboOrdType.Enabled = true;
                cboProCli.Enabled = true;
                txtClientId.Enabled = true;
                txtExchCliId.Enabled = false;
                this.cboProduct.Enabled = true;
                // Users of type 'W' cannot edit the custodian id or the remark.
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtCustID.Enabled = true;
                }
                txtOINo.Enabled = true;
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                {
                    txtRemark.Enabled = true;
                }
                this.cboBook.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InfoToFile, "frmOrderEntry: SetPFcontrol", "Exception", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
            }
        }
        private void checkForRetainClient()
        {
            // Does nothing while either modify/cancel flag is set, and only runs for a new order
            // with a pro/cli value chosen.
            if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                return;

            if (btnBuy.Text != "Modify" && this.cboProCli.Text != string.Empty)
            {
                // With no retained client of either kind and an OI number that is empty or "0",
                // the user's default pro/cli is applied if the list contains it. The default
                // client id is applied only when the pro/cli then matches the user's default.
                if (gsRetainCLient == string.Empty && gsRetainFICLient == string.Empty)
                {
                    if (this.txtOINo.Text == "0" || this.txtOINo.Text == string.Empty)
                    {
                        if ((clsBALCommon.gobjclsVariable.UserProCli != string.Empty) && cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
                        {
                            this.cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                        }
                        if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty && cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli)
                        {
                            this.txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                        }
                        return;
                    }
                }
                // A retained CLI client takes precedence over a retained FI client. Either one is
                // applied only when the OI number is empty or "0", and that path returns
                // immediately after applying it.
                if (gsRetainCLient != string.Empty)
                {
                    this.chkRetain.Checked = true;
                    if (this.txtOINo.Text == string.Empty || this.txtOINo.Text == "0")
                    {
                        this.txtClientId.Text = gsRetainCLient;
                        this.txtCustID.Text = gsRetainCust;
                        this.cboProCli.Text = "CLI";
                        return;
                    }
                    // With a non-zero OI number the retained client is not applied, and the retain
                    // box is unticked again.
                    this.chkRetain.Checked = false;
                }
                else if (gsRetainFICLient != string.Empty)
                {
                    this.chkRetain.Checked = true;
                    if (this.txtOINo.Text == string.Empty || this.txtOINo.Text == "0")
                    {
                        this.txtClientId.Text = gsRetainFICLient;
                        this.txtCustID.Text = gsRetainFICust;
                        this.cboProCli.Text = "FI";
                        return;
                    }
                    this.chkRetain.Checked = false;
                }
            }
        }
        private void checkForRetainClient_ProCliChanged()
        {
            // Runs when pro/cli changes, skipped under the modify/cancel flags. Only the CLI and
            // FI cases act; any other value such as PRO leaves the fields untouched.
            if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                return;

            if (this.cboProCli.Text != string.Empty)
            {
                switch (this.cboProCli.Text)
                {
                    case "CLI":
                        // For CLI the user's default client id is applied first. A retained CLI
                        // client, if present and the OI number is empty or "0", then overwrites
                        // it.
                        if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty && cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli)
                        {
                            this.txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                        }
                        if (gsRetainCLient != string.Empty)
                        {
                            this.chkRetain.Checked = true;
                            if (this.txtOINo.Text == string.Empty || this.txtOINo.Text == "0")
                            {
                                this.txtClientId.Text = gsRetainCLient;
                                this.txtCustID.Text = gsRetainCust;
                                this.cboProCli.Text = "CLI";
                                return;
                            }
                            this.chkRetain.Checked = false;
                        }
                        else
                        {
                            this.chkRetain.Checked = false;
                        }
                        break;
                    case "FI":
                        // FI has no user default, so only the retained FI client and custodian are
                        // restored, under the same OI-number condition.
                        if (gsRetainFICLient != string.Empty)
                        {
                            this.chkRetain.Checked = true;
                            if (this.txtOINo.Text == string.Empty || this.txtOINo.Text == "0")
                            {
                                this.txtClientId.Text = gsRetainFICLient;
                                this.txtCustID.Text = gsRetainFICust;
                                this.cboProCli.Text = "FI";
                                return;
                            }
                            this.chkRetain.Checked = false;
                        }
                        else
                        {
                            this.chkRetain.Checked = false;
                        }
                        break;
                }//end of select
            }
        }
        private void ChkRetain_CheckedChanged(object sender, EventArgs e)
        {
            if (clsVariables.gbModCanBuy || clsVariables.gbModCanSELL)
                return;

            // Ticking stores the current client id in the slot for the selected type, but only
            // when the OI number is empty or "0" and the id is not empty. gsRetainCliType records
            // the type either way.
            if (this.chkRetain.Checked == true)
            {
                if (this.txtOINo.Text == string.Empty || this.txtOINo.Text == "0")
                {
                    gsRetainCliType = cboProCli.Text;
                    switch (cboProCli.Text)
                    {
                        case "CLI":
                            if (txtClientId.Text != string.Empty)
                            {
                                gsRetainCLient = txtClientId.Text;
                            }
                            break;
                        case "FI":
                            if (this.txtClientId.Text != string.Empty)
                            {
                                gsRetainFICLient = txtClientId.Text;
                            }
                            break;
                    }
                }
            }
            else
            {
                // Unticking clears only the slot for the currently selected type. For example,
                // unticking while PRO is selected leaves both stored clients in place.
                switch (cboProCli.Text)
                {
                    case "CLI":
                        gsRetainCLient = string.Empty;
                        break;
                    case "FI":
                        gsRetainFICLient = string.Empty;
                        break;
                }
            }
        }

        private void txtSecId_TextChanged(object sender, EventArgs e)
        {
            // Changing the security recalculates the lot through MinMktLotPopulation, clears the
            // error and resets Hold to the Buy default.
            MinMktLotPopulation();
            lblErrMsg.Text = "";
            if (btnHold.Enabled == true)
            {
                btnHold.Enabled = false;
                AcceptButton = btnBuy;
            }
        }
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Arrow keys keep the quantity on multiples of minLot, and nothing happens while
                // minLot is 0. A quantity of 0 is never stepped in either direction.
                if (this.minLot != 0)
                {
                    int intQty;
                    if (e.KeyCode == Keys.Down)
                    {
                        int i = 0;
                        // Down uses TryParse, so non-numeric text parses to 0 and is left
                        // unchanged.
                        int.TryParse(this.txtQty.Text, out i);
                        if (this.txtQty.Text != "" && i != 0)
                        {
                            // Down on an exact multiple subtracts one lot but never goes to zero
                            // or below. With a lot of 50, 100 becomes 50 and 50 stays 50. A
                            // non-multiple rounds down instead, so 120 becomes 100, and 30 rises
                            // to 50 because it is below one lot.
                            if (i % this.minLot == 0)
                            {
                                if ((i - this.minLot) > 0)
                                {
                                    intQty = i - this.minLot;
                                    this.txtQty.Text = intQty.ToString();
                                }
                            }
                            else
                            {
                                int intDiv = i / this.minLot;
                                if (intDiv == 0)
                                {
                                    this.txtQty.Text = this.minLot.ToString();
                                }
                                else
                                {
                                    intQty = intDiv * this.minLot;
                                    this.txtQty.Text = intQty.ToString();
                                }
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Up & this.txtQty.Text != string.Empty)
                    {
                        // Up uses int.Parse, so non-numeric text throws and is logged by the catch
                        // block.
                        int i = int.Parse(this.txtQty.Text);
                        int intDiv;
                        if (i != 0)
                        {
                            // Up on a multiple adds one lot, so 100 becomes 150. A non-multiple
                            // rounds up, so 120 becomes 150 and 30 becomes 50.
                            if (i % this.minLot == 0)
                            {
                                intQty = i + this.minLot;
                                this.txtQty.Text = intQty.ToString();
                            }
                            else
                            {
                                intDiv = i / this.minLot;
                                if (intDiv == 0)
                                {
                                    this.txtQty.Text = this.minLot.ToString();
                                }
                                else
                                {
                                    intQty = (intDiv + 1) * this.minLot;
                                    this.txtQty.Text = intQty.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InfoToFile, "frmOrderEntryDrv", "frmOrderEntryDrv_txtQty_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
            }//end of TryCatch
        }//End of txtQty_KeyDown
        private void txtPrice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Arrow keys move the price by one tick. Segment "F" uses TickSizeCDX and four
                // decimals; other segments use TickSizeDerivative and two decimals.
                if (e.KeyCode == Keys.Up | e.KeyCode == Keys.Down)
                {
                    double dblPrice;
                    if (e.KeyCode == Keys.Down)
                    {
                        // Down ignores empty, "MKT" and "0" prices and never steps below zero.
                        // With a tick of 0.05, "100.00" becomes "99.95", while "0.03" is left as
                        // it is.
                        if (this.txtPrice.Text != string.Empty && this.txtPrice.Text != "MKT" && this.txtPrice.Text != "0")
                        {
                            double i = 0;

                            double.TryParse(this.txtPrice.Text, out i);
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                            {
                                if (i - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                                {
                                    dblPrice = i - clsBALCommon.gobjclsVariable.TickSizeCDX;
                                    this.txtPrice.Text = dblPrice.ToString("f4");
                                }
                            }
                            else
                            {
                                if (i - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                                {
                                    dblPrice = i - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                                    this.txtPrice.Text = dblPrice.ToString("f2");
                                }
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Up & this.txtPrice.Text != "MKT")
                    {
                        // Up is not applied to "MKT". Empty or non-numeric text parses to 0, so
                        // the price starts at one tick.
                        double i = 0;
                        double.TryParse(this.txtPrice.Text, out i);
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] == "F")
                        {
                            dblPrice = i + clsBALCommon.gobjclsVariable.TickSizeCDX;
                            this.txtPrice.Text = dblPrice.ToString("f4");
                        }
                        else
                        {
                            dblPrice = i + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                            this.txtPrice.Text = dblPrice.ToString("f2");
                        }
                    }
                }
                // Runs after any key, so a COVER order at a market price keeps the RL book.
                if (cboProduct.Text == "COVER" && (txtPrice.Text == "MKT"))
                    cboBook.Text = "RL";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.InfoToFile, "frmOrderEntryDrv", "frmOrderEntryDrv_txtPrice_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.OrderBook);
            }
        }
        private void txtSecId_KeyDown_1(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F7 in the security box opens the security list.
            if (e.KeyCode == Keys.F7)
            {
                ShowSecurityList();
            }
        }
        private void txtCustID_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the custodian box opens the custodian list.
            ShowCustodianList();
        }
    }
}

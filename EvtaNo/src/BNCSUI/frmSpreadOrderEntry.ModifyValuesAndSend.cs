/*
 * Holds the custodian picker, security pick-up, order-type defaults, market price difference
 * lookup, sending and modify-order building for a two-leg spread order form. The custodian and
 * security list windows live on the shared MDI object and are reused between calls. A picked
 * security fills the form fields and then resets the quantity from the minimum market lot.
 * SetSpreadModifyValues copies the saved rows of both legs, plus a few form fields, into
 * mobjSpreadOrder. SendOrderToORS reads that object's InternalRefID to decide whether to ask for
 * confirmation before it calls SendOrder with transcode and shows _resp.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : Form
    {
        #region Cust Other Function
        /// <summary>
        /// Keeps one custodian list window on the MDI object. The first call creates it, sets its
        /// exchange, instrument and participant filters, wires SetCustId and shows it owned by this
        /// form. Later calls only refresh the filters and activate the existing window.
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.PartcipantId = txtCustID.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.frmSpreadOrderEntryNew;
                    // The SetCustId handler is attached only when the window is created; the reuse
                    // branch below does not attach it again, so there is no second handler.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(this.SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    // Setting Owner and passing this to Show keeps the list above this form
                    // without making it modal.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    // The filters are refreshed so a reused window reflects the exchange,
                    // instrument and customer id currently on this form.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.PartcipantId = txtCustID.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged to NLOG and swallowed, so the form stays usable if the list
                // cannot be shown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.NLOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_ShowCustodianList", ex);
            }
        }
        #endregion

        #region Security Function

        /// <summary>
        /// This function is used to send the selected security values
        /// </summary>
        /// <param name="penumForm">Form by which the security is called</param>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            // The security list window is shared, so data is taken only when the event names this
            // form; other forms' selections are ignored.
            if (penumForm == clsConstantsEnums.EnumForms.frmSpreadOrderEntryNew)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    // Only the first leg's symbol is filled, but both expiry boxes are filled
                    // below.
                    txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    // EQUITY has no expiry, strike or option type, so those fields are filled only
                    // for other instruments.
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        // The expiry text is reparsed and rendered as day, short month name and
                        // four-digit year; text that cannot be parsed throws here with no local
                        // catch.
                        txtExpDt.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString()).ToString("dd MMM yyyy");
                        txtExpDt1.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry2.ToString()).ToString("dd MMM yyyy");
                        txtStkPrc.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    // Removing a delegate built on the same target and method detaches the earlier
                    // subscription, so one pick fills the form once until the handler is attached
                    // again.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(this.SetSecurityDataSent);
                    // The window is hidden, not closed, so the MDI reference stays valid for
                    // reuse.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    // Runs after the fields are filled because the lot lookup reads the new
                    // security id and expiry.
                    MinMktLotPopulation();
                }
            }
        }
        #endregion Security Function

        #region Other Function

        /// <summary>
        /// Sets the two legs' buy/sell sides for NSE spread types: BSP sells leg 1 and buys leg 2,
        /// SSP buys leg 1 and sells leg 2. Other exchanges and order types change nothing, and
        /// nothing here re-enables a control disabled earlier.
        /// </summary>
        private void EnableByOrderType()
        {
            if (cboExchange.Text == "NSE")
            {
                switch (cboOrdType.Text)
                {
                    case "BSP":

                        // Price and quantity are locked for both types. Only SSP also locks the
                        // buy/sell, cover/uncover, open/close and second instrument controls.
                        cboBuySell.Text = "SELL";
                        cboBuySell1.Text = "BUY";
                        txtPrice.Enabled = false;
                        txtQty.Enabled = false;
                        break;
                    case "SSP":

                        cboBuySell.Text = "BUY";
                        cboBuySell1.Text = "SELL";
                        txtPrice.Enabled = false;
                        txtQty.Enabled = false;
                        cboBuySell.Enabled = false;
                        cboBuySell1.Enabled = false;
                        cboUV.Enabled = false;
                        cboUV1.Enabled = false;
                        cboOC.Enabled = false;
                        cboOC1.Enabled = false;
                        cboInstrument1.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// This function is used to Populate the Minimum Market Lot in the spread order screen.
        /// For futures the Minimum Market Lot is looked up for the selected security;
        /// when no lot is known the quantity defaults to 1.
        /// </summary>
        private void MinMktLotPopulation()
        {
            // The futures lookup is keyed by the instrument text. The lot is looked up only when
            // both the security id and the first expiry are present, otherwise it is 0.
            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
            {
                if (txtSecId.Text == string.Empty || txtExpDt.Text == string.Empty)
                {
                    minLot = 0;
                }
                else
                {
                    minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecId.Text, cboInstrument.Text, txtExpDt.Text);
                }
            }

            // For non-futures minLot is not recalculated, so it keeps its previous value. A lot of
            // 0 becomes quantity 1; a lot of 50 becomes quantity 50.
            if (minLot == 0)
                txtQty1.Text = "1";
            else
                txtQty1.Text = minLot.ToString();
        }

        /// <summary>
        /// This function is used to populate the ComboBox Order Term
        /// </summary>
        private void PopulateOrdTerms()
        {
            try
            {
                // The list is cleared first so repeated calls do not add duplicate terms.
                cboOrdTerm.Items.Clear();
                cboOrdTerm.Items.Add("DAY");

                // The count is always 1 after the add, so DAY is always selected.
                if (cboOrdTerm.Items.Count > 0)
                { cboOrdTerm.SelectedIndex = 0; }
            }
            catch
            {
                // The bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// This Function to get Mkt Price Diff.
        /// </summary>
        /// <param name="buysellInd">buysellInd.</param>
        /// <returns>double.</returns>
        private double GetMktPriceDiff(string buysellInd)
        {
            // Returns 0 without a lookup when leg 1's security or expiry is empty, or when either
            // leg fails validation. A validation failure also writes the leg number and message to
            // lblErrMsg.
            double priceDiff = 0;
            double tempQty = 0;
            try
            {
                string secId;
                string secId1;
                string secData;
                bool issecValid = false;
                string errMsg = string.Empty;
                double stPrice = 0.0;

                // For security number 1.
                if (txtSecId.Text != string.Empty && txtExpDt.Text != string.Empty)
                {
                    // A blank or non-numeric strike leaves stPrice at 0, because TryParse sets its
                    // out value to 0 on failure.
                    double.TryParse(txtStkPrc.Text, out stPrice);
                    // The returned row's SEM_SMST_SECURITY_ID is read only when issecValid is
                    // true, so an invalid leg never touches the row.
                    DataRow drSecurity = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", cboExchange.Text, txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOptType.Text, stPrice, out issecValid, out errMsg);
                    if (issecValid)
                    { secId = drSecurity["SEM_SMST_SECURITY_ID"].ToString(); }
                    else
                    {
                        lblErrMsg.Text = "Security 1: " + errMsg;
                        return priceDiff;
                    }

                    // For security number 2.
                    double.TryParse(txtStkPrc1.Text, out stPrice);
                    // Leg 2 is validated even if its own boxes are empty; only leg 1's fields
                    // guard this block.
                    DataRow drSecurity1 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", cboExchange.Text, txtSecId1.Text, cboInstrument1.Text, txtExpDt1.Text, cboOptType1.Text, stPrice, out issecValid, out errMsg);
                    if (issecValid)
                    { secId1 = drSecurity1["SEM_SMST_SECURITY_ID"].ToString(); }
                    else
                    {
                        lblErrMsg.Text = "Security 2: " + errMsg;
                        return priceDiff;
                    }

                    // Combination of security 1 and security 2 separated by dash.
                    secData = secId + "-" + secId1;

                    // The price and quantity differences are fetched with the same exchange, "SS"
                    // code, side and leg key.
                    priceDiff = clsMain.gobjFrmMdi.ShowMktPriceDiff(cboExchange.Text, "SS", buysellInd, secData);
                    tempQty = clsMain.gobjFrmMdi.ShowMktQtyDiff(cboExchange.Text, "SS", buysellInd, secData);
                    // A zero quantity difference leaves txtQty1 unchanged, so the minimum lot
                    // value already there stays.
                    if (tempQty != 0)
                    {
                        txtQty1.Text = tempQty.ToString();
                    }
                }

                return priceDiff;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Send Order

        /// <summary>
        /// Disables the form, sends with the form's transcode and shows _resp in the error label.
        /// With the floor-order warning on and no internal reference, the user must confirm first.
        /// </summary>
        private void SendOrderToORS()
        {
            try
            {

                #region UserfloorOrderWarning
                if (clsBALCommon.gobjclsVariable.UserfloorOrderWarning)
                {
                    // ConvertToDouble on InternalRefID treats an empty OI number as 0, which marks
                    // a floor order.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(mobjSpreadOrder.InternalRefID.ToString()) == 0)
                    {
                        // lstrLiquidation is true only while the confirmation box is open and is
                        // reset before the answer is checked.
                        clsBALCommon.gobjclsVariable.lstrLiquidation = true;
                        int val = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Order will sent as a floor order." + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Asterisk);
                        clsBALCommon.gobjclsVariable.lstrLiquidation = false;
                        // A return value of 1 continues with the send; any other value only logs
                        // that the order was not sent.
                        if (val == 1)
                        {
                            EnableDisable(false);
                            SendOrder(transcode);
                            this.lblErrMsg.Text = _resp;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORSLOG, "Drv Spr Order entry : SendOrderToORS() ", "floor Order sent. Flag : " + clsBALCommon.gobjclsVariable.UserfloorOrderWarning);
                        }
                        else
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORSLOG, "Drv Spr Order entry : SendOrderToORS() ", "floor Order not sent. Flag : " + clsBALCommon.gobjclsVariable.UserfloorOrderWarning);
                        // Returning here keeps the floor-order path from falling through to the
                        // second send below.
                        return;
                    }
                }
                #endregion

                // The form is disabled before sending; SendOrder is expected to set _resp, which
                // is then shown.
                EnableDisable(false);
                SendOrder(transcode);
                this.lblErrMsg.Text = _resp;
            }
            catch (Exception ex)
            {
                // Send failures are logged and not shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.NLOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_SendOrderToORS", ex);
            }
        }

        #endregion

        #region Modify Order

        /// <summary>
        /// Function to Set Order Modify Values
        /// </summary>
        private bool SetSpreadModifyValues(clsConstantsEnums.EnumInternalTranscode transcode, long orderNO, short serialNo1, short serialNo2)
        {
            // Returns false when a non-resident client tries a segment F order or when any step
            // throws. Otherwise it returns true after filling mobjSpreadOrder from the two saved
            // leg rows and the form's quantity, price, session, product and reference fields.
            string Segment = string.Empty;
            string buySellInd, coverUncover, openClose;
            DataRow drSecurity1, drSecurity2;
            bool issecValid = false;
            string errMsg = string.Empty;
            try
            {
                DataRow drOrdDtls;
                DataRow drOrdDtls1;
                string qry = string.Empty;
                string strCltype = string.Empty;

                double stPrice = 0.0;

                // OPERATOR_SPEEDEX_USER users skip the client type lookup, so strCltype stays
                // empty and only gstrOWSClientType can reject them below.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrAFI)
                    {
                        // Single quotes in the client id are doubled so the id stays inside the
                        // SQL string literal.
                        qry = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                        DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(qry);
                        if (dt.Rows.Count > 0 && dt != null)
                        {
                            // If several rows match, the last row's client type is kept.
                            foreach (DataRow dr in dt.Rows)
                            {
                                strCltype = dr["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                    }
                    else
                    {
                        qry = "select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                        DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(qry);
                        if (dt.Rows.Count > 0 && dt != null)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                strCltype = dr["CM_CLIENT_TYPE"].ToString();
                            }
                        }
                        else
                        {
                            // Without the AFI flag, a client missing from CLIENT_MASTER is looked
                            // up again in REMOTE_CLIENT_MASTER with the same id.
                            qry = "select CM_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID ='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                            DataTable dtr = clsBALCommon.gobjclsFunction.ExecuteReader(qry);
                            if (dtr.Rows.Count > 0 && dtr != null)
                            {
                                foreach (DataRow dr in dtr.Rows)
                                {
                                    strCltype = dr["CM_CLIENT_TYPE"].ToString();
                                }
                            }
                        }
                    }
                }

                if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                {
                    // Either the looked-up type or the shared OWS client type being NR blocks the
                    // order, and focus moves to the instrument box.
                    if (strCltype == "NR" || clsVariables.gstrOWSClientType == "NR")
                    {
                        lblErrMsg.Text = "NRI Clients are not allowed to place Cdx Orders.";
                        cboInstrument.Focus();
                        return false;
                    }
                }
                Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()];
                // The rows are fetched by segment, order number and the first serial number. Row 0
                // is leg 1 and row 1 is leg 2; fewer than two rows throws, which the catch turns
                // into false.
                DataTable dtOrderDetails = mobjSpreadClientQuery.GetOrdDtls(Segment, orderNO, serialNo1);

                // For first spread order id details
                drOrdDtls = dtOrderDetails.Rows[0];
                // For second spread order id details.
                drOrdDtls1 = dtOrderDetails.Rows[1];

                // The exchange and most flags come from leg 1's saved row, not from the form's
                // combo boxes.
                mobjSpreadOrder.Exchange = drOrdDtls["ORD_EXCH_ID"].ToString();
                if (drOrdDtls["ORD_ACC_CODE"] != null)
                {
                    mobjSpreadOrder.AccCode = drOrdDtls["ORD_ACC_CODE"].ToString();
                }
                mobjSpreadOrder.Transcode = (short)transcode;
                mobjSpreadOrder.OrderNo = orderNO;
                // Both serial numbers are sent one higher than passed in, so serials 3 and 7 go
                // out as 4 and 8.
                mobjSpreadOrder.SerialNo = (short)(serialNo1 + 1);
                mobjSpreadOrder.SerialNo2 = (short)(serialNo2 + 1);
                mobjSpreadOrder.DayFlg = drOrdDtls["ORD_DAY_FLG"].ToString();
                mobjSpreadOrder.GTCFlg = drOrdDtls["ORD_GTC_FLG"].ToString();
                mobjSpreadOrder.IOCFlg = drOrdDtls["ORD_IOC_FLG"].ToString();
                mobjSpreadOrder.DiscQty = int.Parse(drOrdDtls["ORD_QTY_DISC"].ToString());
                mobjSpreadOrder.DiscQtyRem = int.Parse(drOrdDtls["ORD_QTY_DISC_REMAINING"].ToString());


                // The market flag is read per leg; char.Parse throws unless the stored text is
                // exactly one character.
                mobjSpreadOrder.MKTFlg1 = char.Parse(drOrdDtls["ORD_MKT_FLG"].ToString());
                mobjSpreadOrder.MKTFlg2 = char.Parse(drOrdDtls1["ORD_MKT_FLG"].ToString());
                // Total and remaining quantity both come from txtQty1. Non-integer text throws and
                // the method returns false.
                mobjSpreadOrder.TotQty = int.Parse(txtQty1.Text);
                mobjSpreadOrder.TotQtyRem = int.Parse(txtQty1.Text);
                mobjSpreadOrder.BookType = drOrdDtls["ORD_BTM_BOOK_TYPE"].ToString();
                mobjSpreadOrder.TrgPrice = double.Parse(drOrdDtls["ORD_TRIGGER_PRICE"].ToString());
                mobjSpreadOrder.GiveUpFlg = drOrdDtls["ORD_GIVE_UP_FLG"].ToString();
                mobjSpreadOrder.MinFillQty = int.Parse(drOrdDtls["ORD_MIN_FILL_QTY"].ToString());
                mobjSpreadOrder.MFFlg = drOrdDtls["ORD_MIN_FILL_FLG"].ToString();
                mobjSpreadOrder.MktType = drOrdDtls["ORD_BTM_EMM_MKT_TYPE"].ToString();
                mobjSpreadOrder.QtyFillToday = int.Parse(drOrdDtls["ORD_QTY_FILLED_TODAY"].ToString());
                mobjSpreadOrder.StopLossFlg = drOrdDtls["ORD_STOP_LOSS_FLG"].ToString();

                // The price difference comes from txtPrice1 and must parse as a double.
                mobjSpreadOrder.CommPriceDiff = double.Parse(txtPrice1.Text);

                mobjSpreadOrder.GoodTillDt = "";
                if (chkAON.Checked)
                {
                    mobjSpreadOrder.AONFlg = "1";
                }
                else
                {
                    mobjSpreadOrder.AONFlg = "0";
                }
                //Fill Session

                switch (lblSession.Text)
                {
                    // Open maps to N and PostClose to P. Any other session text, including blank,
                    // maps to '0'.
                    case "Open":
                        mobjSpreadOrder.OrdSessType = 'N';
                        break;
                    case "PostClose":
                        mobjSpreadOrder.OrdSessType = 'P';
                        break;
                    default:
                        mobjSpreadOrder.OrdSessType = '0';
                        break;
                }

                mobjSpreadOrder.Product = cboProduct.Text;
                mobjSpreadOrder.SecurityID = drOrdDtls["ORD_SEM_SMST_SECURITY_ID"].ToString();
                mobjSpreadOrder.SecurityID2 = drOrdDtls1["ORD_SEM_SMST_SECURITY_ID"].ToString();

                // Buy Sell indicator values come from the saved order details.
                buySellInd = drOrdDtls["ORD_BUY_SELL_IND"].ToString();
                // Only the first character of each stored side, cover/uncover and open/close value
                // is sent; an empty stored value throws here.
                mobjSpreadOrder.BuySellIndicator1 = buySellInd.ToCharArray()[0];

                buySellInd = drOrdDtls1["ORD_BUY_SELL_IND"].ToString();
                mobjSpreadOrder.BuySellIndicator2 = buySellInd.ToCharArray()[0];

                coverUncover = drOrdDtls["ORD_COVER_UNCOVER"].ToString();
                mobjSpreadOrder.UV1 = coverUncover.ToCharArray()[0];

                coverUncover = drOrdDtls1["ORD_COVER_UNCOVER"].ToString();
                mobjSpreadOrder.UV2 = coverUncover.ToCharArray()[0];

                openClose = drOrdDtls["ORD_OPEN_CLOSE"].ToString();
                mobjSpreadOrder.OC1 = openClose.ToCharArray()[0];

                openClose = drOrdDtls1["ORD_OPEN_CLOSE"].ToString();
                mobjSpreadOrder.OC2 = openClose.ToCharArray()[0];

                mobjSpreadOrder.CBrokerCode = "0";
                mobjSpreadOrder.DQFlg = drOrdDtls["ORD_DISC_QTY_FLG"].ToString();
                mobjSpreadOrder.EntityID = drOrdDtls["ORD_EPM_EM_ENTITY_ID"].ToString();
                mobjSpreadOrder.GoodTillDays = short.Parse(drOrdDtls["ORD_GOOD_TILL_DAYS"].ToString());

                mobjSpreadOrder.ParticipantCode = "0";

                if (drOrdDtls["ORD_PARTICIPANT_TYPE"].ToString() != null)
                {
                    mobjSpreadOrder.Remarks = drOrdDtls["ORD_REMARKS"].ToString();
                    mobjSpreadOrder.ParticipantType = drOrdDtls["ORD_PARTICIPANT_TYPE"].ToString();
                }
                else
                {
                    mobjSpreadOrder.Remarks = ";";
                }

                mobjSpreadOrder.Settler = drOrdDtls["ORD_SETTLER"].ToString();

                // Order types other than BSP and SSP leave CommOrdType as it was.
                if (cboOrdType.Text == "BSP")
                {
                    mobjSpreadOrder.CommOrdType = (short)clsConstantsEnums.EnumOrderType.BSP;
                }
                else if (cboOrdType.Text == "SSP")
                {
                    mobjSpreadOrder.CommOrdType = (short)clsConstantsEnums.EnumOrderType.SSP;
                }
                // Only client and "FI" orders keep the saved client id; every other pro/client
                // value is sent under "Dealer", which also drives the D2C1 flag below.
                if (cboProCli.Text == "CLI" || cboProCli.Text == "FI")
                {
                    mobjSpreadOrder.ClientID = drOrdDtls["ORD_CLIENT_ID"].ToString();
                }
                else
                {
                    mobjSpreadOrder.ClientID = "Dealer".ToString();
                }

                // The D2C1 flag is derived from the client id chosen just above, so a Dealer id is
                // passed for non-client orders.
                mobjSpreadOrder.D2C1Flg = clsBALCommon.gobjclsFunction.GetD2C1Flag(mobjSpreadOrder.ClientID);
                mobjSpreadOrder.SourceFlg = clsBALCommon.gobjclsLogin.UserType;
                mobjSpreadOrder.ProdID = char.Parse(drOrdDtls["ORD_PRODUCTID"].ToString());
                mobjSpreadOrder.ProCli = drOrdDtls["ORD_PRO_CLIENT"].ToString();

                mobjSpreadOrder.HandleInst = '0';

                // The custodian id is taken from the saved settler column, the same value as
                // Settler.
                mobjSpreadOrder.CustID = drOrdDtls["ORD_SETTLER"].ToString();
                mobjSpreadOrder.Segment = Segment;

                // This is the value SendOrderToORS tests. An empty OI number gives 0, which
                // triggers the floor-order prompt when that warning is on.
                if (txtOINo.Text.Trim() != string.Empty)
                {
                    mobjSpreadOrder.InternalRefID = Convert.ToDouble(txtOINo.Text);
                }
                else
                {
                    mobjSpreadOrder.InternalRefID = 0;
                }

                // Both token lookups run with a strike price of 0.
                stPrice = 0;
                // Used to get the Token Number for the security 1 for sending to ORS.
                drSecurity1 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", cboExchange.Text, txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOptType.Text, stPrice, out issecValid, out errMsg);
                // If validation fails, TokenID1 keeps its earlier value and no error is shown; the
                // same holds for TokenID2.
                if (issecValid)
                    mobjSpreadOrder.TokenID1 = drSecurity1;

                // Used to get the Token Number for the security 2 for sending to ORS.
                drSecurity2 = clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", cboExchange.Text, txtSecId1.Text, cboInstrument1.Text, txtExpDt1.Text, cboOptType1.Text, stPrice, out issecValid, out errMsg);
                if (issecValid)
                    mobjSpreadOrder.TokenID2 = drSecurity2;

                //Get Order Seqno
                clsVariables.SeqNoForSpreadOrder = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                mobjSpreadOrder.SeqNumber = clsVariables.SeqNoForSpreadOrder;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.NLOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_SetSpreadModifyValues", ex);
                // Any parse, lookup or missing-row error is logged and reported as false, so the
                // caller gets no exception.
                return false;
            }
            // Reached only when no exception was raised, so true means the non-resident check
            // did not reject the order and the fields above were filled.
            return true;
        }

        #endregion
    }
}

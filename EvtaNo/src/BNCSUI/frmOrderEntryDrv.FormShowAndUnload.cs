/*
 * Handles keyboard shortcuts, opening, closing and exchange changes for the derivatives
 * order-entry form. On a new order, F1, F2, plus and minus set the side and fill price and
 * quantity from market-by-price data through GetMktPrice. Pressing Ctrl sends the order through
 * SendOrderToORS once the confirmation message is shown. For instruments that need a price
 * warning, Ctrl sends only while PriceWarningResp is true, and ShowOrderPriceWarning clears that
 * flag when it sends its last-traded-price request. F6 opens market-by-price and passes blotter
 * data for an existing order. unloadForm saves or clears retained client values, re-enables
 * buttons on other open windows and hands the form back to the MDI. The exchange handler rebuilds
 * instruments, book and products in a fixed order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : Form
    {
        /// <summary>
        /// Builds one last-traded-price request with a single record and hands it to the MDI. The
        /// security id comes from the form's exchange, instrument, security and expiry fields. The
        /// market type is read from drv_book_type_master for the given exchange and book type.
        /// Exceptions are logged to file and not rethrown, so a failure leaves PriceWarningResp at
        /// whatever value it had before.
        /// </summary>
        private void ShowOrderPriceWarning(string exchange, string securityID, string bookType)
        {
            try
            {
                string sqlStmt;
                DataTable dsMktType;
                InteractiveStructure.MULTI_SEC_LTP_REQ stMulLtp;
                byte[] iPacket;
                #region StructureInitialisation
                // A default instance is created only so Marshal.SizeOf can measure it. The next
                // line obtains the working instance from a zeroed byte array of exactly that
                // marshalled size.
                stMulLtp = new InteractiveStructure.MULTI_SEC_LTP_REQ();
                stMulLtp = StructureFactory<InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new Byte[System.Runtime.InteropServices.Marshal.SizeOf(stMulLtp)]);
                stMulLtp.IntReqHeader.SeqNo = 1000;
                // The length is the marshalled size of the whole struct. It is set before
                // NoOfRecords and does not depend on how many records are filled.
                stMulLtp.IntReqHeader.MsgLength = (short)(System.Runtime.InteropServices.Marshal.SizeOf(stMulLtp));
                stMulLtp.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                stMulLtp.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The exchange id field is padded to 24 characters. PadRight never shortens a
                // string, so a longer value produces a longer array.
                stMulLtp.IntReqHeader.ExcgId = exchange.PadRight(24).ToCharArray();
                // The segment is looked up by the instrument combo text, and "D" is used when the
                // instrument has no entry. PadRight(1) leaves a non-empty value as it is and turns
                // an empty value into a single space.
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(cboInstrument.Text))
                {
                    stMulLtp.IntReqHeader.Segment = (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text]).PadRight(1).ToCharArray();
                }
                else
                {
                    stMulLtp.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                #endregion
                stMulLtp.IntReqHeader.InternalTransCode = -6798;
                sqlStmt = " select btm_emm_mkt_type ";
                sqlStmt += " from drv_book_type_master ";
                // Both values are trimmed and their single quotes doubled before being placed in
                // the query. For example, "NSE " becomes 'NSE'.
                sqlStmt = sqlStmt + " where btm_emm_exm_exch_id = '" + exchange.Trim().Replace("'", "''") + "' ";
                sqlStmt = sqlStmt + " and btm_book_type = '" + bookType.Trim().Replace("'", "''") + "' ";
                dsMktType = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlStmt);
                // Without a book-type row there is no market type to send, so the method stops
                // before anything is serialized or sent.
                if (dsMktType.Rows.Count == 0)
                {
                    lblErrMsg.Text = "Book type not found";
                    return;
                }

                // GetSecurityID returns rows, and only the first row's sem_smst_security_id is
                // used. When it returns null or no rows, the id is empty and the request still
                // goes out with a 12-space security id.
                var row = clsBALCommon.gobjclsFunction.GetSecurityID(cboExchange.Text, cboInstrument.Text, txtSecId.Text, txtExpDt.Text, 0, string.Empty);
                var securityId = row != null && row.Length > 0 ? row[0]["sem_smst_security_id"].ToString() : string.Empty;
                var securityId1 = securityId;
                // Column 0 of the first row is the btm_emm_mkt_type selected by the query above.
                var marketType = dsMktType.Rows[0][0].ToString();
                var marketType1 = marketType;
                stMulLtp.NoOfRecords = 1;
                stMulLtp.SecRequestInfo[0].SecurityId = securityId1.PadRight(12).ToCharArray();
                stMulLtp.SecRequestInfo[0].MktType = marketType1.PadRight(5).ToCharArray();
                // Twiddle runs on the struct before RawSerialize, so the serialized bytes carry
                // whatever Twiddle changes. Keep this order.
                stMulLtp.Twiddle();
                iPacket = clsBALCommon.RawSerialize(stMulLtp);
                // The flag is cleared just before the request is handed to SendDataToOrs.
                // While it stays false, the Ctrl send path in KeyDown will not send for
                // instruments that need a price warning.
                clsVariables.PriceWarningResp = false;
                clsMain.gobjFrmMdi.SendDataToOrs(iPacket);

            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmOrderEntry-ShowOrderPriceWarning", "Exception", e, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RESP_COL_BLACK, "", clsConstantsEnums.EnumRequestType.WEB_REQ_TYPE_DDE_REALTIME);
            }


        }

        /// <summary>
        /// Fills the price box, and the quantity box when a quantity is found, for the given side
        /// letter. Data is looked up only when security, exchange, expiry and instrument are all
        /// non-empty. Futures use strike 0 and an empty option type. Options take the strike from
        /// txtStkPrc and the option type from cboOptType. Any other instrument keeps those
        /// defaults. Example: F1 with an empty security box writes "0" to the price box and leaves
        /// the quantity box unchanged.
        /// </summary>
        private void GetMktPrice(string buysellInd)
        {
            double mktPrice = 0; double dMktQty = 0;
            try
            {
                string securityId = string.Empty; bool flag = false; string validateMessage = string.Empty; double strikePrice = 0; string normalPut = string.Empty;

                #region "Get Market by Price details"
                if (txtSecId.Text != string.Empty && cboExchange.Text != string.Empty && txtExpDt.Text != string.Empty && cboInstrument.Text != string.Empty)
                {
                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                    {
                        strikePrice = 0;
                        normalPut = string.Empty;
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
                    {
                        strikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text);
                        normalPut = cboOptType.Text;
                    }
                    // The out flag decides whether the returned row is read. When validation
                    // fails, securityId stays empty and no market data is requested.
                    DataRow row = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExchange.Text, txtSecId.Text, cboInstrument.Text, txtExpDt.Text, normalPut, strikePrice, 0, out flag, out validateMessage);
                    if (flag)
                    {
                        securityId = row["SEM_SMST_SECURITY_ID"].ToString();
                    }

                    if (securityId != string.Empty)
                    {
                        // Price and quantity are both requested for the "NL" book on the side
                        // passed in by the key handler.
                        mktPrice = clsMain.gobjFrmMdi.ShowMktPriceDiff(cboExchange.Text, "NL", buysellInd, securityId);
                        dMktQty = clsMain.gobjFrmMdi.ShowMktQtyDiff(cboExchange.Text, "NL", buysellInd, securityId);
                    }
                }
                #endregion
                txtPrice.Text = mktPrice.ToString();
                // A zero quantity leaves the quantity box as the user typed it, while the price
                // box is overwritten even with 0.
                if (dMktQty != 0)
                    txtQty.Text = dMktQty.ToString();
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmOrderEntry", "frmOrderEntry_GetMktPrice", e, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RESP_COL_BLACK, "", clsConstantsEnums.EnumRequestType.WEB_REQ_TYPE_DDE_REALTIME);
            }
        }


        #region "Form Event"

        /// <summary>
        /// Holds four independent checks: side shortcuts, the Ctrl send, F6 and Alt+F4. The side
        /// shortcuts compare KeyData, which includes modifiers, so Shift+F1 does not match Keys.F1.
        /// The F6 and Alt+F4 checks use KeyCode, which ignores modifiers.
        /// </summary>
        private void frmOrderEntryDrv_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The side shortcuts apply only to a new order, meaning the order number box is
                // empty or converts to 0.
                if ((string.IsNullOrEmpty(txtOINo.Text) || clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) == 0))
                {
                    // A shortcut acts only when gbModCanBuy and gbModCanSELL are both false. In
                    // square-off mode the handler returns at once, so the side and price already
                    // on the form are kept.
                    if (e.KeyData == Keys.F2 && clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                    {
                        if (isSqureOff == true)
                        {
                            return;
                        }
                        // The combo side is set first, and then the price is fetched for the
                        // matching letter, "S" here.
                        cboBuySell.Text = "SELL";
                        //NSE_SURVEILLANCE_M_R 
                        GetMktPrice("S");
                    }
                    else if (e.KeyData == Keys.F1 && clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                    {
                        if (isSqureOff == true)
                        {
                            return;
                        }
                        //NSE_SURVEILLANCE_M_R 
                        cboBuySell.Text = "BUY";
                        GetMktPrice("B");

                    }

                    else if (e.KeyData == Keys.Add && clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                    {

                        if (isSqureOff == true)
                        {
                            return;
                        }
                        cboBuySell.Text = "BUY";
                        GetMktPrice("B");
                    }
                    else if (e.KeyData == Keys.Subtract && clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false)
                    {
                        if (isSqureOff == true)
                        {
                            return;
                        }
                        //NSE_SURVEILLANCE_M_R 
                        cboBuySell.Text = "SELL";
                        GetMktPrice("S");
                    }

                }


                //Shortcut key to trigger send mechanism
                if (btnCancel.Enabled && e.KeyCode == Keys.ControlKey)
                {
                    // Item1 of the returned tuple marks an instrument and exchange pair that needs
                    // a price warning. For such a pair, a false PriceWarningResp makes Ctrl do
                    // nothing at all, not even show the prompt.
                    if (clsFunctions.GetPriceWarnDetails(cboInstrument.Text, cboExchange.Text).Item1 == true)
                    {
                        if (clsVariables.PriceWarningResp == true)
                        {
                            if (_CheckOrder == true && lblErrMsg.Text == _confirmOrder) //NSE_SURVEILLANCE_M_R
                            {
                                // The response timer is started before SendOrderToORS is called.
                                tmrResp.Start(); SendOrderToORS();
                            }
                            else
                            {
                                lblErrMsg.Text = " Press enter to send order";
                            }

                        }
                    }
                    else
                    {
                        if (_CheckOrder == true && lblErrMsg.Text == _confirmOrder) //NSE_SURVEILLANCE_M_R
                        {
                            tmrResp.Start(); SendOrderToORS();
                        }
                        else
                        {
                            lblErrMsg.Text = " Press enter to send order";
                        }

                    }
                }
                // F6 validates the security and fills securityID by ref, then opens the
                // market-by-price query for the "NL" book. Nothing opens when validation fails.
                if (e.KeyCode == Keys.F6)
                {
                    BlotterSnapShot blotterSnapShot;
                    string securityID = string.Empty;

                    if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecId.Text, cboInstrument.Text, txtExpDt.Text, cboOptType.Text, txtStkPrc.Text, cboExchange.Text, ref securityID))
                    {
                        clsMain.gobjFrmMdi.OpenMBPFrmQuery(cboExchange.Text, cboInstrument.Text, txtSecId.Text, txtExpDt.Text, cboOptType.Text, txtStkPrc.Text, securityID, "NL");

                        // For an existing order, the F6 origin flags are set and a blotter
                        // snapshot is taken by order number. Its quantities are then fetched by
                        // the snapshot's OIB_ID.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0)
                        {
                            clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = true;
                            clsBALCommon.gobjclsVariable.F6InvokedFromScreen = clsConstantsEnums.EnumForms.ORDER_ENTRY;
                            blotterSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text));
                            BlotterQuantity oBlotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(blotterSnapShot.OIB_ID);

                            // Equity snapshots on exchange "ALL" go to gobjfrmMktByPrice when
                            // UserSimultaneousMBP is 1. All others go to gobjfrmMBP. If the chosen
                            // window is null, the snapshot is dropped without a message.
                            if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && blotterSnapShot.InstrumentType == "EQUITY" && blotterSnapShot.Exchange == "ALL")
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
                                {
                                    // Snapshot and quantity are assigned before
                                    // PopulateDataFrmBotter so that the populate call reads them.
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BlotterSnapShot = blotterSnapShot;
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BlotterQty = oBlotterQuantity;
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BringToFront();
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.PopulateDataFrmBotter();
                                }
                            }
                            else
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BlotterSnapShot = blotterSnapShot;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BlotterQty = oBlotterQuantity;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.ShowInTaskbar = false;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BringToFront();
                                    clsMain.gobjFrmMdi.gobjfrmMBP.PopulateDataFrmBotter();
                                }
                            }
                        }
                    }
                }

                // Alt+F4 suppresses the key press and runs unloadForm, giving the same cleanup as
                // the Cancel button.
                if (e.Alt && e.KeyCode == Keys.F4)
                {
                    e.SuppressKeyPress = true;
                    unloadForm();
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmOrderEntry_KeyDown", "Exception", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RESP_COL_BLACK, "", clsConstantsEnums.EnumRequestType.WEB_REQ_TYPE_DDE_REALTIME);                
            }

        }

        #endregion

        #region "Methods and Util"

        /// <summary>
        /// BuySellIndBUY and Buy both map to "BUY", and BuySellIndSELL and Sell both map to "SELL".
        /// Any other value leaves the side combo unchanged. ClearControls does not touch the side
        /// text, so the side chosen here survives the reset.
        /// </summary>
        public void ShowForm(clsConstantsEnums.EnumOrderSide buysell)
        {
            try
            {
                if (buysell == clsConstantsEnums.EnumOrderSide.BuySellIndBUY || buysell == clsConstantsEnums.EnumOrderSide.Buy)
                {
                    cboBuySell.Text = "BUY";
                }
                else if (buysell == clsConstantsEnums.EnumOrderSide.BuySellIndSELL || buysell == clsConstantsEnums.EnumOrderSide.Sell)
                {
                    cboBuySell.Text = "SELL";
                }

                BringToFront();
                GetEmptyForm();
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmOrderEntryDrv", "frmOrderEntryDrv_ShowForm", e, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RESP_COL_BLACK, "", clsConstantsEnums.EnumRequestType.WEB_REQ_TYPE_DDE_REALTIME);
            }
        }

        private void GetEmptyForm()
        {
            ClearControls();
        }

        /// <summary>
        /// Re-enables the entry controls and blanks the text boxes. The expiry and strike price
        /// text and all combo selections are left as they are. cboOC and cboUV stay disabled for
        /// OPERATOR_SPEEDEX_USER logins.
        /// </summary>
        private void ClearControls()
        {
            cboBuySell.Enabled = true;
            cboBook.Enabled = true;
            cboExchange.Enabled = true;
            cboInstrument.Enabled = true;
            txtSecId.Enabled = true;
            chkMProt.Enabled = true;
            txtMProt.Enabled = true;
            cboProCli.Enabled = true;
            txtClientId.Enabled = true;
            cboProduct.Enabled = true;
            txtOINo.Enabled = true;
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
            txtExpDt.Enabled = true;
            txtStkPrc.Enabled = true;
            cboOrdType.Enabled = true;
            txtSecId.Text = "";
            txtQty.Text = "";
            txtPrice.Text = "";
            txtDQQty.Text = "";
            txtOINo.Text = "";
            txtRemark.Text = "";
            txtClientId.Text = "";
            txtCustID.Text = "";
            txtExchCliId.Text = "";
        }
        #endregion

        #region "Event Handler"
        /// <summary>
        /// Cancel, like Alt+F4, closes through unloadForm.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            unloadForm();
        }
        #endregion

        #region "Methods and Util"
        /// <summary>
        /// Tears the form down in a fixed order. It detaches the key handlers, updates retained
        /// client values, unsubscribes events and re-enables buttons on the other windows. It then
        /// resets the bulk and square-off flags, tells the MDI the form is unloading and releases
        /// it. Exceptions are logged and stop the remaining steps.
        /// </summary>
        public void unloadForm()
        {
            try
            {
                // Both decimal key-press handlers are removed from the trigger price box. Removing
                // a handler that was never attached has no effect in .NET.
                txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtTrgrPrice.KeyPress -= new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimalDigitForCdx);
                // Retained values change only for a new order that is not in Modify mode. The test
                // is textual, so "0" counts as new, while text such as "0.0" does not, unlike the
                // numeric test in KeyDown.
                if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                {
                    if (btnBuy.Text != "Modify")
                    {
                        // When Retain is checked, CLI and FI each store client and customer ids in
                        // their own fields, together with the client type. When it is unchecked,
                        // only the matching pair is cleared and gsRetainCliType keeps its value.
                        // Other client types change nothing.
                        if (chkRetain.Checked == true)
                        {
                            if (cboProCli.Text == "CLI")
                            {
                                gsRetainCLient = txtClientId.Text;
                                gsRetainCust = txtCustID.Text;
                                gsRetainCliType = cboProCli.Text;
                            }
                            else if (cboProCli.Text == "FI")
                            {
                                gsRetainFICLient = txtClientId.Text;
                                gsRetainFICust = txtCustID.Text;
                                gsRetainCliType = cboProCli.Text;
                            }

                        }
                        else
                        {
                            if (cboProCli.Text == "CLI")
                            {

                                gsRetainCLient = string.Empty;
                                gsRetainCust = string.Empty;

                            }
                            else if (cboProCli.Text == "FI")
                            {

                                gsRetainFICLient = string.Empty;
                                gsRetainFICust = string.Empty;

                            }
                        }
                    }
                }

                UnSubscribeEvents();
                // Each other window is updated only when it exists and is visible. Its order
                // buttons are set to this form's Enabled value.
                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder.Visible == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(this.Enabled);
                    }
                }
                if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPendingTrades.Visible == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableOrdCanBtn = this.Enabled;
                        clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableOrdModBtn = this.Enabled;
                    }
                }
                if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.Visible == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableOrdModBtn = this.Enabled;
                        clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableOrdViewBtn = this.Enabled;
                        clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableCloseBtn = this.Enabled;
                    }
                }
                if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmNetPosition.Visible == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmNetPosition.DisableEnableButtons(this.Enabled);
                    }
                }

                // Bulk-entry and square-off state is cleared here so the next opening of the form
                // starts in plain mode. The bulk form's add and modify flags are reset as well.
                IsBulkOrderEntry = false;
                isSqureOff = false;
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
                    clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = false;
                }
                chkRetain.Visible = true;
                // The MDI is told to unload the "D" order entry before the form is released from
                // it.
                clsMain.gobjFrmMdi.ShowOrderEntry("D", "", string.Empty, frmMDI.EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.BuySellIndBUY);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                // isSquareOff is a separate member from the isSqureOff cleared above, and both are
                // reset.
                isSquareOff = false;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmOrderEntryDrv-btnCancel", "Exception", e, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RESP_COL_BLACK, "", clsConstantsEnums.EnumRequestType.WEB_REQ_TYPE_DDE_REALTIME);
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the form for a newly chosen exchange. In order, it resets hold state, fills and
        /// defaults the instrument, then the book, then client retention and the retail controls.
        /// It then builds the product list and settlement type, and handles MCX and NCDEX last. An
        /// invalid product during square-off returns early and skips every later step.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                lblErrMsg.Text = "";

                // Leaving hold mode disables Hold, hides the password fields for the two listed
                // organisations, and makes Buy the form's Enter button again.
                if (btnHold.Enabled == true)
                {
                    btnHold.Enabled = false;
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, true);
                    }
                    this.AcceptButton = btnBuy;
                }
                // The combo is boxed as an object so it can be passed by ref to the shared
                // PopulateInstrumentType helper.
                object refInstrument = cboInstrument;
                // PopulateInstrumentType is called twice, both with populateInstrument false, so the
                // list's first row (EQUITY) does not switch to the equity form; the flag is set again
                // below, once the instrument is defaulted. Each call happens only when an exchange is selected.
                populateInstrument = false;
                if (cboExchange.SelectedItem != null)
                    PopulateInstrumentType();
                if (cboExchange.SelectedItem != null)
                    PopulateInstrumentType();

                // For bulk entry the instrument list is rebuilt with options first, then futures.
                // The "F" argument is used when neither NSE nor BSE derivatives is set, or when
                // neither MCX nor NCDEX commodity is set, and "D" otherwise. The default
                // instrument is OPTSTK when the user instrument is EQUITY, and the user instrument
                // otherwise.
                if (this.IsBulkOrderEntry)
                {
                    cboInstrument.DataSource = null;
                    cboInstrument.Items.Clear();
                    if (clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == false)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref refInstrument, "OPT", "F");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref refInstrument, "FUT", "F");
                    }
                    else if (clsVariables.gblnMCXCmd == false && clsVariables.gblnNCDEXCmd == false)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref refInstrument, "OPT", "F");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref refInstrument, "FUT", "F");
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref refInstrument, "OPT", "D");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref refInstrument, "FUT", "D");
                    }
                    if (clsBALCommon.gobjclsVariable.UserInstrument == "EQUITY")
                    {
                        cboInstrument.Text = "OPTSTK";
                    }
                    else
                    {
                        cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                    }
                }
                else
                    if (clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == false)
                {
                    cboInstrument.Text = "FUTCUR";                    
                }
                else if (clsVariables.gblnNSECdx == false)
                {
                    cboInstrument.Text = "FUTIDX";                  
                }

                populateInstrument = true;
                //NSE_SURVEILLANCE_M_R 
                object refBook = cboBook;
                // The book list depends on exchange and instrument, so it is filled only after the
                // instrument default is in place, and then set to "RL". The disclosed quantity
                // field is hidden, and "ALL" is removed from the pro/client list.
                clsBALCommon.gobjclsFunction.PopulateBook(ref refBook, false, cboExchange.Text, cboInstrument.Text);
                cboBook.Text = "RL";
                txtDQQty.Visible = false;
                lblDQQuantity.Visible = false;
                if (cboProCli.Items.Contains("ALL"))
                    cboProCli.Items.Remove("ALL");
                if (txtOINo.Text != "0" || txtOINo.Text != string.Empty)
                {
                    chkRetain.Enabled = true;
                    chkRetain.Visible = true;
                }
                else
                {
                    chkRetain.Enabled = false;
                    chkRetain.Visible = false;
                }
                checkForRetainClient();
                // When a bulk order form exists, its Segment overrides the instrument: DERIVATIVE
                // gives FUTIDX, COMMODITY gives FUTCOM, and anything else gives FUTCUR. This runs
                // after the book was populated for the earlier instrument.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Segment == "DERIVATIVE")
                    {
                        cboInstrument.Text = "FUTIDX";
                    }
                    else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Segment == "COMMODITY")
                    {
                        cboInstrument.Text = "FUTCOM";
                    }
                    else
                    {
                        //NSE_SURVEILLANCE_M_R 
                        cboInstrument.Text = "FUTCUR";
                    }
                }
                EnableDisableControlsForRetail();
                // The product list is rebuilt only when gstrAFI is false. The client type comes
                // from the OWS setting for OPERATOR_SPEEDEX_USER logins, and from the client id
                // otherwise.
                if (clsVariables.gstrAFI == false)
                {
                    string clientType = string.Empty;
                    cboProduct.DataSource = null;
                    // OPERATOR_SPEEDEX_USER is used to check whether the selected order is MWT OWS order.OWS order should be placed only with OWS client type.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clientType = clsVariables.gstrOWSClientType;
                    }
                    else
                    {
                        clientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    }

                    // The product source is cleared unless Interoperability is on and the order is
                    // being modified. In that case the existing products are kept and no new list
                    // is built.
                    if (clsBALCommon.gobjclsVariable.Interoperability == false || mobjOrder.orderMode != RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.Modify)
                    {
                        cboProduct.DataSource = null;
                    }



                    if (clsBALCommon.gobjclsVariable.Interoperability == false || mobjOrder.orderMode != RaldeVia.MiraVex.clsOrderEntry.EnumOrderMode.Modify)
                    {

                        // NR clients get an NRI product privilege built with "E" for this exchange
                        // and side. Other clients use an empty privilege struct, and their list is
                        // filled only for BSE, NSE or SOR.
                        if (clientType == "NR")
                        {
                            InteractiveStructure.ProductPrivilage stProdPriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                            clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, stProdPriv, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), clientType);
                            cboProduct_SelectedIndexChanged(sender, e);
                        }
                        else
                        {
                            InteractiveStructure.ProductPrivilage stProdPriv = new InteractiveStructure.ProductPrivilage();
                            // When a net or open positions window exists and square-off is active,
                            // the current product is checked rather than repopulated. An invalid
                            // product sets the error message and returns.
                            if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null || clsMain.gobjFrmMdi.gobjfrmOpenPositions != null)
                            {
                                if (clsBALCommon.gobjclsVariable.isSquareOff)
                                {
                                    if (ExchangeProductPrivilage(cboExchange.Text, cboInstrument.Text, cboProduct.Text) == false)
                                    {
                                        this.lblErrMsg.Text = "Product " + cboProduct.Text + " is not valid for exchange " + cboExchange.Text;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (cboExchange.Text == "BSE" || cboExchange.Text == "NSE" || cboExchange.Text == "SOR")
                                    {
                                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, stProdPriv, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), string.Empty);
                                        cboProduct_SelectedIndexChanged(sender, e);
                                    }
                                }
                            }
                            else
                            {
                                if (cboExchange.Text == "BSE" || cboExchange.Text == "NSE" || cboExchange.Text == "SOR")
                                {
                                    clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, stProdPriv, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), string.Empty);
                                    cboProduct_SelectedIndexChanged(sender, e);
                                }
                            }


                        }
                    }

                    // The product handler runs once more after every branch above, so it also runs
                    // when no list was built.
                    cboProduct_SelectedIndexChanged(sender, e);
                    // Settlement type is shown only for NR clients and hidden for every other
                    // client type.
                    if (clientType == "NR")
                    {
                        ShowSettlementType();
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
                // For MCX and NCDEX the instrument list is filled again, now with
                // populateInstrument true. The bulk segment default is then applied once more on
                // top of it.
                if (cboExchange.Text == "MCX" || cboExchange.Text == "NCDEX")
                {
                    PopulateInstrumentType();
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Segment == "DERIVATIVE")
                        {
                            cboInstrument.Text = "FUTIDX";
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Segment == "COMMODITY")
                        {
                            cboInstrument.Text = "FUTCOM";
                        }
                        else
                        {
                            cboInstrument.Text = "FUTCUR";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmOrderEntryDrv-cboExchangeSelectedIndexChanged", "Exception", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RESP_COL_BLACK, "", clsConstantsEnums.EnumRequestType.WEB_REQ_TYPE_DDE_REALTIME);
            }
        }

    }
}

/*
 * Fills and adjusts the order-entry form's fields, sends the built order, and handles one exchange
 * response, all through shared state on clsMain.gobjFrmMdi and clsBALCommon.gobjclsVariable.
 * SendOrder turns mobjOrder into request bytes and passes them to the MDI form, and SecuritySearch
 * shows prefix matches from SECURITY_EXCH_MAP in the shared frmList dialog. GetSetMasterData
 * copies price and quantity from the active market-watch row, while the two checkForRetainClient
 * methods restore a retained or default client into txtClientId and cboProCli. PopulateDQqty
 * derives a disclosed quantity from a CLIENT_MASTER percentage, and CheckMProt turns the
 * market-protection controls on or off. The response handler moves itself onto the UI thread, then
 * stops tmrResp and unloads the form when the sequence number matches.
 */
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data;

namespace EvtaNo.BNCSUI
{
    #region Class Definitions

    public partial class frmOrderEntry : System.Windows.Forms.Form
    {

        #region "Methods"

        /// <summary>
        /// Builds the request bytes from mobjOrder's current state for the given transcode and
        /// hands them to the MDI form's SendDataToOrs. Any exception, including one from
        /// serialization, is logged and not rethrown, so callers get no signal that the send
        /// failed.
        /// </summary>
        void SendOrder(clsConstantsEnums.EnumInternalTranscode intTranscode)
        {
            try
            {
                string strLogString;
                strLogString = this.mobjOrder.HandleInst.ToString();

                byte[] bytOrderData = this.mobjOrder.SetOrderReqData(intTranscode);
                clsMain.gobjFrmMdi.SendDataToOrs(bytOrderData);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, "frmOrderEntry-SendOrder", "SendOrder()", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.INFORMATION, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.MSGBOX_LOG, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.CALLFORAPPLICATIONLOG);
            }
        }

        void SecuritySearch()
        {
            string sqlstring;
            string strType = string.Empty;
            string strExch = string.Empty;

            try
            {
                // A new frmList is created on every search and replaces the shared gobjfrmList
                // reference, so any other code that reads that field sees this instance from here
                // on.
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = this.txtSecId.Left;

                strType = cboInstrument.Text.Trim();
                strExch = cboExchange.Text.Trim();


                // EQUITY looks up SEM_SMST_SECURITY_ID and every other instrument looks up SYMBOL.
                // Both filter by instrument and exchange. This test uses the untrimmed combo text,
                // while the query parameter strType is trimmed.
                if (cboInstrument.Text.ToString() == "EQUITY")
                {
                    // Each single quote is doubled so typed text stays inside the SQL literal. The
                    // trailing % makes this a prefix match, so typing "AB" returns every id that
                    // starts with AB.
                    sqlstring = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + txtSecId.Text.Replace("'", "''") + "%' and INSTRUMENT_NAME='" + strType.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + strExch.Replace("'", "''") + "' ";
                }
                else
                {
                    sqlstring = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + txtSecId.Text.Replace("'", "''") + "%' and INSTRUMENT_NAME='" + strType.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + strExch.Replace("'", "''") + "' ";
                }



                // When dt is null the list is not cleared, and it keeps whatever the newly built
                // frmList already holds.
                System.Data.DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlstring);
                if (dt != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();
                    if (dt.Rows.Count > 0)
                    {
                        for (int intCounter = 0; intCounter < dt.Rows.Count; intCounter++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(dt.Rows[intCounter][0]);
                        }
                    }

                }
                // Places the list just below this form, lined up with txtSecId and as wide as it.
                // For example, Top 100 and Height 300 put the list at Top 402.
                clsMain.gobjFrmMdi.gobjfrmList.Top = this.Top + this.Height + 2;
                clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + this.txtSecId.Left;
                clsMain.gobjFrmMdi.gobjfrmList.Width = this.txtSecId.Width;
                // The dialog opens only when there is at least one match, with the first item
                // preselected. With no matches the method returns without any visible feedback.
                // ShowDialog blocks until the list closes, and EnumForm tells the list which form
                // it is serving.
                if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                    clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.Order_Entry;
                    clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, ex);
            }
        }

        /// <summary>
        /// Copies price and quantity for the given side from the current row of the active
        /// market-watch window, but only when that row's SecurityName equals txtSecId's text.
        /// </summary>
        private void GetSetMasterData(RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide enumOrderSide)
        {
            // This line is outside the try block, but frmOrders is first used inside it. If there
            // is no active MDI child, GetType throws and the exception is logged rather than
            // propagated.
            Form frmOrders = clsMain.gobjFrmMdi.ActiveMdiChild;
            RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot objTemp = new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot();
            try
            {
                if (frmOrders.GetType() == typeof(frmMarketWatch))
                {
                    frmOrders.Focus();

                    // The window must also be registered as a value in gobjMarketWatchCollection.
                    // Any other active child leaves the fields untouched.
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(frmOrders) == true)
                    {
                        objTemp = ((frmMarketWatch)frmOrders).mwControl1.GetDetailsOfCurrentRow();
                        // When the row shows a different security, the else branch clears both
                        // txtQty and txtPrice rather than leaving values from another security.
                        if (objTemp.SecurityName == this.txtSecId.Text)
                        {
                            if (objTemp.SecurityID != "" && objTemp.SecurityID != null)
                            {
                                // Rows whose trimmed InstrumentType is flagged in coll_FUTURES or
                                // coll_OPTIONS return without filling anything.
                                if (clsBALCommon.gobjclsVariable.coll_FUTURES[objTemp.InstrumentType.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[objTemp.InstrumentType.Trim()])
                                {
                                    return;
                                }
                                else
                                {
                                    // For market type "SS" nothing is filled for any user.
                                    // OPERATOR_SPEEDEX_USER returns early, and for other users
                                    // this branch has no assignments either.
                                    if (objTemp.MktType == "SS")
                                    {
                                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                        {
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // Each side takes its own price but the opposite side's
                                        // quantity: BUY takes BuyPrice and SellQuantity, and SELL
                                        // takes SellPrice and BuyQuantity. Quantity is written
                                        // only when UserOrdQty is 0, and falls back to "1" when
                                        // the opposite quantity is 0. For example, BUY with
                                        // BuyPrice 250.5, SellQuantity 0 and UserOrdQty 0 gives
                                        // price "250.5" and quantity "1". Any other side value
                                        // changes nothing.
                                        switch (enumOrderSide)
                                        {
                                            case RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide.BUY:
                                                txtPrice.Text = objTemp.BuyPrice.ToString();
                                                if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                                                {
                                                    if (objTemp.SellQuantity != 0)
                                                    {
                                                        txtQty.Text = objTemp.SellQuantity.ToString();
                                                    }
                                                    else
                                                    {
                                                        txtQty.Text = "1";
                                                    }

                                                }

                                                break;
                                            case RaldeVia.MiraVex.clsConstantsEnums.EnumOrderSide.SELL:
                                                txtPrice.Text = objTemp.SellPrice.ToString();
                                                if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                                                {
                                                    if (objTemp.BuyQuantity != 0)
                                                    {
                                                        txtQty.Text = objTemp.BuyQuantity.ToString();
                                                    }
                                                    else
                                                    {
                                                        txtQty.Text = "1";
                                                    }

                                                }

                                                break;
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            txtQty.Text = string.Empty;
                            txtPrice.Text = string.Empty;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, "GetSetMasterData:", "", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.INFORMATION, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.MSGBOX_LOG, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.CALLFORRESPONSELOG);
            }
        }

        /// <summary>
        /// Picks the client to show, with this priority: no retained client means the user
        /// defaults, then gsRetainCLient as "CLI", then gsRetainFICLient as "FI". When a
        /// pending-order form exists, it runs only if neither gbModCanBuy nor gbModCanSELL is set.
        /// Otherwise it runs only while btnBuy is not labelled "Modify". Both paths require
        /// cboProCli to be non-empty.
        /// </summary>
        private void checkForRetainClient()
        {

            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
            {
                if (clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false && cboProCli.Text != "")
                {
                    if (gsRetainCLient == "" && gsRetainFICLient == "")
                    {
                        // Defaults apply only when txtOINo is empty or "0". UserProCli is applied
                        // only if cboProCli already lists it. UserClientId is applied only when
                        // the combo then reads UserProCli, so the default client id is never
                        // paired with a different type.
                        if (txtOINo.Text == "0" || txtOINo.Text == "")
                        {
                            if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty)
                            {
                                if (cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
                                    cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                            }

                            if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty && cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli)
                            {
                                txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                            }
                        }
                    }
                    else if (gsRetainCLient != "")
                    {
                        // chkRetain is set first and then cleared when txtOINo holds any other
                        // value. For example, txtOINo "5" leaves chkRetain unchecked and the
                        // client fields unchanged.
                        chkRetain.Checked = true;
                        if (txtOINo.Text == "" || txtOINo.Text == "0")
                        {
                            txtClientId.Text = gsRetainCLient;
                            cboProCli.Text = "CLI";
                        }
                        else
                        {
                            chkRetain.Checked = false;
                        }
                    }
                    else if (gsRetainFICLient != "")
                    {
                        chkRetain.Checked = true;
                        if (txtOINo.Text == "" || txtOINo.Text == "0")
                        {
                            txtClientId.Text = gsRetainFICLient;
                            cboProCli.Text = "FI";
                        }
                        else
                        {
                            chkRetain.Checked = false;

                        }
                    }
                }
            }
            else if (btnBuy.Text != "Modify" && cboProCli.Text != "")
            {
                if (gsRetainCLient == "" && gsRetainFICLient == "")
                {
                    if (txtOINo.Text == "0" || txtOINo.Text == "")
                    {
                        if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty)
                        {
                            if (cboProCli.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
                                cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
                        }

                        if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty && cboProCli.Text == clsBALCommon.gobjclsVariable.UserProCli)
                        {
                            txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                        }
                    }
                }
                else if (gsRetainCLient != "")
                {
                    chkRetain.Checked = true;
                    if (txtOINo.Text == "" || txtOINo.Text == "0")
                    {
                        txtClientId.Text = gsRetainCLient;
                        cboProCli.Text = "CLI";
                    }
                    else
                    {
                        chkRetain.Checked = false;
                    }
                }
                else if (gsRetainFICLient != "")
                {
                    chkRetain.Checked = true;
                    if (txtOINo.Text == "" || txtOINo.Text == "0")
                    {
                        txtClientId.Text = gsRetainFICLient;
                        cboProCli.Text = "FI";
                    }
                    else
                    {
                        chkRetain.Checked = false;

                    }
                }
            }
        }


        /// <summary>
        /// Unlike checkForRetainClient, this follows the type the user chose. "CLI" uses
        /// gsRetainCLient and "FI" uses gsRetainFICLient, and any other type leaves everything
        /// unchanged. An empty retained value for the chosen type unchecks chkRetain, and a
        /// non-empty txtOINo also unchecks it without changing the client id.
        /// </summary>
        private void checkForRetainClient_ProCliChanged()
        {

            string strCms = "";

            if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
            {
                // Same gate as checkForRetainClient's pending-order path: neither modify flag is
                // set and a type is chosen.
                if (clsVariables.gbModCanBuy == false && clsVariables.gbModCanSELL == false && cboProCli.Text != "")
                {
                    strCms = cboProCli.Text;
                    switch (strCms)
                    {
                        case "CLI":
                            {
                                if (gsRetainCLient != "")
                                {
                                    chkRetain.Checked = true;
                                    if (txtOINo.Text == "" || txtOINo.Text == "0")
                                    {
                                        txtClientId.Text = gsRetainCLient;
                                        cboProCli.Text = "CLI";
                                    }
                                    else
                                    {
                                        chkRetain.Checked = false;
                                    }
                                }
                                else
                                {
                                    chkRetain.Checked = false;
                                }
                                break;
                            }
                        case "FI":
                            {
                                if (gsRetainFICLient != "")
                                {
                                    chkRetain.Checked = true;
                                    if (txtOINo.Text == "" || txtOINo.Text == "0")
                                    {
                                        txtClientId.Text = gsRetainFICLient;
                                        cboProCli.Text = "FI";
                                    }
                                    else
                                    {
                                        chkRetain.Checked = false;
                                    }
                                }
                                else
                                {
                                    chkRetain.Checked = false;
                                }
                                break;
                            }
                    }
                }
            }
            else if (cboProCli.Text != "")
            {
                strCms = cboProCli.Text;
                switch (strCms)
                {
                    case "CLI":
                        {
                            if (gsRetainCLient != "")
                            {
                                chkRetain.Checked = true;
                                if (txtOINo.Text == "" || txtOINo.Text == "0")
                                {
                                    txtClientId.Text = gsRetainCLient;
                                    cboProCli.Text = "CLI";
                                }
                                else
                                {
                                    chkRetain.Checked = false;
                                }
                            }
                            else
                            {
                                chkRetain.Checked = false;
                            }
                            break;
                        }
                    case "FI":
                        {
                            if (gsRetainFICLient != "")
                            {
                                chkRetain.Checked = true;
                                if (txtOINo.Text == "" || txtOINo.Text == "0")
                                {
                                    txtClientId.Text = gsRetainFICLient;
                                    cboProCli.Text = "FI";
                                }
                                else
                                {
                                    chkRetain.Checked = false;
                                }
                            }
                            else
                            {
                                chkRetain.Checked = false;
                            }
                            break;
                        }
                }
            }
        }
        /*
         * Function used to calculate Discloseqty
        */
        #region PopulateDQqty
        private void PopulateDQqty()
        {
            System.Data.DataTable dt;
            string sqlStr;
            double DQQuantity = 0;
            string strDisqQty = null;
            try
            {
                // Nothing happens for SL or OL books or during the PreOpen session, and txtDQQty
                // keeps its value in those cases. NSE IOC orders clear the field and stop.
                if (cboBook.Text != "SL" && cboBook.Text != "OL")
                {
                    if (lblSession.Text != "PreOpen")
                    {

                        if (cboExchange.Text == "NSE" && cboOrdType.Text == "IOC")
                        {
                            txtDQQty.Text = "";
                            return;
                        }
                        else
                        {
                            // A UserDiscQty of 0 means the percentage comes from the client's
                            // CLIENT_MASTER row, for EQUITY only and only once a quantity is
                            // entered. A non-zero UserDiscQty clears the field unless the order
                            // mode is AON or this is a bulk entry.
                            if (clsBALCommon.gobjclsVariable.UserDiscQty == 0)
                            {
                                if (txtQty.Text != System.String.Empty && cboInstrument.Text == "EQUITY")
                                {
                                    // The client id is quote-doubled before it goes into the
                                    // literal. No row, or an iDiscQty of "0" or empty, leaves
                                    // txtDQQty unchanged.
                                    sqlStr = "select iDiscQty,em_exch_client_id from CLIENT_MASTER where CM_ENTITY_ID='" + txtClientId.Text.Replace("'", "''") + "'";
                                    dt = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sqlStr);
                                    if (dt != null)
                                    {
                                        if (dt.Rows.Count > 0)
                                        {
                                            if (dt.Rows[0]["iDiscQty"].ToString() != "0" && dt.Rows[0]["iDiscQty"].ToString() != System.String.Empty && txtQty.Text != System.String.Empty)
                                            {
                                                // The disclosed quantity is iDiscQty / 100 times the
                                                // order quantity, and results below 1 become empty.
                                                // For example, 10 percent of 125 is 12.5, which
                                                // Math.Ceiling below rounds up to 13. 10 percent of
                                                // 5 is 0.5, which clears the field.
                                                strDisqQty = ((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text)) < 1 ? "" : System.Convert.ToString((clsBALCommon.gobjclsFunction.ConvertToDouble(dt.Rows[0]["iDiscQty"].ToString()) / 100) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text));
                                                if (strDisqQty != System.String.Empty)
                                                {
                                                    DQQuantity = 1 * Math.Ceiling(clsBALCommon.gobjclsFunction.ConvertToDouble(strDisqQty));
                                                    txtDQQty.Text = DQQuantity.ToString();
                                                }
                                                else
                                                {
                                                    txtDQQty.Text = "";
                                                }
                                            }

                                        }
                                    }

                                }

                            }
                            else
                            {
                                if (this.mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.AON && isBulkOrderEntry == false)
                                {
                                    txtDQQty.Text = "";
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, "frmOrderEntry", "frmOrderEntry_PopulateDQqty", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.INFORMATION, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.MSGBOX_LOG, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.CALLFORRESPONSELOG);
            }
        }
        #endregion


        #region "Validation functions"
        /*
   * Function used to check whether the MarketProtection has to be displayed or not
  */
        #region "CheckMProt"
        private void CheckMProt()
        {
            // Enabling depends on the exchange only when the price text is exactly "MKT". For NSE,
            // chkMProt and lblMProt are enabled and txtMProt is emptied, but txtMProt's Enabled
            // state is left as it was.
            if (cboExchange.Text == "NSE" && txtPrice.Text == "MKT")
            {
                chkMProt.Enabled = true;
                lblMProt.Enabled = true;
                txtMProt.Text = System.String.Empty;
            }
            else
            {
                // For BSE all three controls are enabled and txtMProt is filled from UserBSEProt.
                // "10" is used only when UserBSEProt's string form is empty.
                if (cboExchange.Text == "BSE" && txtPrice.Text == "MKT")
                {
                    txtMProt.Enabled = true;
                    chkMProt.Enabled = true;
                    lblMProt.Enabled = true;
                    if (clsBALCommon.gobjclsVariable.UserBSEProt.ToString() != string.Empty)
                    {
                        this.txtMProt.Text = clsBALCommon.gobjclsVariable.UserBSEProt.ToString();
                    }
                    else
                    {
                        txtMProt.Text = "10";
                    }
                }
                else
                {
                    // For every other exchange or price, all three controls are disabled but
                    // txtMProt keeps its text.
                    txtMProt.Enabled = false;
                    chkMProt.Enabled = false;
                    lblMProt.Enabled = false;
                }
            }
        }
        #endregion
        #endregion

        #region "Public Functions"
        /// <summary>
        /// Sets only the text box. Any TextChanged handlers on txtSecId run as a normal side effect
        /// of the assignment.
        /// </summary>
        public void SetSecurity(string security)
        {
            this.txtSecId.Text = security;
        }

        private void mobjMatrixSock_TC_EQU_REG_IND_MSG_RESP(byte[] data)
        {
            try
            {

                // The response can arrive off the UI thread, so the call is re-sent through Invoke
                // with the ORSResp delegate and this pass returns. The body then runs once, on the
                // UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_EQU_REG_IND_MSG_RESP), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.EQU_REG_IND_MSG_RESP objEQU_OPT_MSG_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.EQU_REG_IND_MSG_RESP();
                // Both values of oldORS build the structure from the bytes and call Twiddle the
                // same way. A header SeqNo equal to SeqNoForEq stops tmrResp, clears the error
                // label and unloads the form.
                if (RaldeVia.MiraVex.clsVariables.oldORS == 1)
                {
                    objEQU_OPT_MSG_RESP = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.EQU_REG_IND_MSG_RESP>.GetStructure(data);
                    objEQU_OPT_MSG_RESP.Twiddle();
                    if (RaldeVia.MiraVex.clsVariables.SeqNoForEq == objEQU_OPT_MSG_RESP.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }
                else
                {
                    objEQU_OPT_MSG_RESP = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.EQU_REG_IND_MSG_RESP>.GetStructure(data);
                    objEQU_OPT_MSG_RESP.Twiddle();
                    if (RaldeVia.MiraVex.clsVariables.SeqNoForEq == objEQU_OPT_MSG_RESP.IntRespHeader.SeqNo)
                    {
                        tmrResp.Stop();
                        lblErrMsg.Text = "";
                        unloadForm();
                    }
                }

                // The response is logged whether or not the sequence matched. A returnvalue of 0
                // is recorded as "Failed" and any other value as "Success", together with the
                // structure's string form.
                string str = "Success";
                if (objEQU_OPT_MSG_RESP.returnvalue == 0)
                {
                    str = "Failed";
                }
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, "frmPriceWarning", "mobjMatrixSock_TC_EQU_REG_IND_MSG_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objEQU_OPT_MSG_RESP) + " ORS Response : " + str + " ", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.RUNTIMEERRORS, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.POPUP_LOG, "Check the Parameters", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.CALLFORORSRESPONSELOG);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ELPC_EXCEPTION_LOG, "frmPriceWarning", "frmOrderEntry_mobjMatrixSock_TC_EQU_REG_IND_MSG_RESP", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.INFORMATION, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.MSGBOX_LOG, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.CALLFORAPPLICATIONLOG);
            }
        }
        #endregion

        #endregion

    }

    #endregion

}

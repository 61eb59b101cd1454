/*
 * Builds and sends a client order query from the filter controls of the client-query form, and
 * adapts those controls when the client type changes. SendD2C1Request copies the filters into a
 * new clsClientQueries object held in mobjQry and resolves a security row when exchange,
 * instrument and symbol are all given. It then runs a chain of client-type, OMS and client-id
 * checks, each of which sets lblError and returns false when it fails. Only after those checks
 * does it build two query snapshots, pass them to the MDI form for sending, and load the remote
 * client data, writing several shared flags on clsVariables along the way.
 * cboClientType_SelectedIndexChanged clears the typed filters, enables or disables controls for
 * Remote or Local, resizes the form and repopulates the exchange list.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// frmClientQuery
    /// </summary>
    public partial class frmClientQuery : Form
    {
        #region Send Request

        /// <summary>
        /// Validates the screen's filters, sends the order and client-detail queries, and sets the
        /// window title for the chosen order status. Returns false on a validation failure or an
        /// exception, with its message shown in lblError.
        /// </summary>
        public bool SendD2C1Request()
        {
            try
            {
                // Cleared at the start of every request; it is a shared static flag, so the value
                // from the earlier run would otherwise remain.
                clsVariables.gbChkForNoRecords = false;
                // A new query object is built on each call from the current query kind, so no
                // filter from an earlier request survives in mobjQry.
                mobjQry = new clsClientQueries(clsBALCommon.gobjclsVariable.Queries);
                mobjQry.Exchange = cboExch.Text;
                mobjQry.Instrument = cboInstrument.Text;
                mobjQry.BookType = cboBook.Text;
                mobjQry.Symbol = txtSymbol.Text;
                // The segment combo text becomes a one-letter code. Any other text, including an
                // empty box, becomes "ALL". The switch further down maps the codes back to labels.
                if (cboSegment.Text == "EQU")
                {
                    mobjQry.Segment = "E";
                }
                else if (cboSegment.Text == "CUR")
                {
                    mobjQry.Segment = "F";
                }
                else if (cboSegment.Text == "CMD")
                {
                    mobjQry.Segment = "G";
                }
                else if (cboSegment.Text == "DRV")
                {
                    mobjQry.Segment = "D";
                }
                else
                {
                    mobjQry.Segment = "ALL";
                }
                // Strike price starts at 0 and is replaced only when the security lookup below
                // runs.
                mobjQry.StrikePrice = 0;
                mobjQry.ExpDt = txtExpDt.Text;
                mobjQry.OptType = cboOpt.Text;
                mobjQry.OrderStatusNetPos = cboOrderStatus.Text;
                mobjQry.AlgoNonalgo = cboAlgo.Text;
                // Stays true unless a security lookup or the OMS check below clears it.
                bool blnValid = true;


                string strError = string.Empty;
                DataRow drSecurity;
                long lngTemp = 0;
                // TryParse leaves lngTemp at 0 when the internal reference box is empty or not a
                // whole number, so "12a" gives 0.
                long.TryParse(txtIntRefId.Text, out lngTemp);
                mobjQry.InternalRefID = lngTemp;
                double dblStrikePrice = 0;
                string strSegment = string.Empty;
                double dblOMSID = 0;
                string strID = string.Empty;
                long.TryParse(txtIntRefId.Text, out lngTemp);
                // Cleared on every call; only the bulk modification path with an Off-Market status
                // sets it to true further down.
                clsVariables.gbOfflineOnlineFlg = false;

                // The security lookup runs only when a specific exchange and instrument are chosen
                // and a symbol is typed. Otherwise the typed symbol, expiry and option type stay
                // unresolved and this method does not set SecurityID.
                if (cboExch.Text != "ALL" && cboInstrument.Text != "ALL" && txtSymbol.Text.Length != 0)
                {
                    if (cboExch.Text == "NSE" || cboExch.Text == "MCX" || cboExch.Text == "NCDEX")
                    {
                        // An empty strike box sends 0. Text that does not parse also ends as 0,
                        // because TryParse leaves dblStrikePrice at its initial 0.
                        if (txtStrPrice.Text.Length == 0)
                            mobjQry.StrikePrice = 0;
                        else
                        {
                            if (txtStrPrice.Text.Length != 0)
                                double.TryParse(txtStrPrice.Text, out dblStrikePrice);
                            mobjQry.StrikePrice = dblStrikePrice;
                        }
                        // ValidateSecurity returns the matching row and reports success through
                        // blnValid and strError. On failure the error is shown and false is
                        // returned before any query is built.
                        drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(mobjQry.ClientID, mobjQry.Exchange, mobjQry.Symbol, mobjQry.Instrument, mobjQry.ExpDt, mobjQry.OptType, mobjQry.StrikePrice, lngTemp, out blnValid, out strError);
                        if (!blnValid)
                        {
                            lblError.Text = strError;
                            return blnValid;
                        }
                        else
                        {
                            // The looked-up row overwrites the typed symbol, expiry, strike and
                            // option type on mobjQry only. The snapshots built near the end read
                            // the screen controls directly, not these resolved values.
                            mobjQry.SecurityID = drSecurity["SEM_SMST_SECURITY_ID"].ToString();
                            mobjQry.Symbol = drSecurity["SYMBOL"].ToString();
                            mobjQry.ExpDt = drSecurity["EXPIRY_DATE"].ToString().Trim();
                            mobjQry.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(drSecurity["STRIKE_PRICE"].ToString());
                            mobjQry.OptType = drSecurity["OPTION_TYPE"].ToString().Trim();
                        }
                    }
                    else
                    {
                        // For any other exchange the lookup tries "BSE" first and falls back to
                        // "NSE". Only the NSE error is shown if both fail; an empty or unparsable
                        // strike price is sent as 0.
                        double.TryParse(txtStrPrice.Text, out dblStrikePrice);
                        mobjQry.StrikePrice = dblStrikePrice;
                        drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(mobjQry.ClientID, "BSE", mobjQry.Symbol, mobjQry.Instrument, mobjQry.ExpDt, mobjQry.OptType, mobjQry.StrikePrice, lngTemp, out blnValid, out strError);
                        if (!blnValid)
                        {
                            drSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(mobjQry.ClientID, "NSE", mobjQry.Symbol, mobjQry.Instrument, mobjQry.ExpDt, mobjQry.OptType, mobjQry.StrikePrice, lngTemp, out blnValid, out strError);
                            if (!blnValid)
                            {
                                lblError.Text = strError;
                                return blnValid;
                            }
                        }
                        // Reached when either the BSE or the NSE lookup succeeded; drSecurity then
                        // holds the row from whichever one passed.
                        mobjQry.SecurityID = drSecurity["SEM_SMST_SECURITY_ID"].ToString();
                        mobjQry.Symbol = drSecurity["SYMBOL"].ToString();
                        mobjQry.ExpDt = drSecurity["EXPIRY_DATE"].ToString().Trim();
                        mobjQry.StrikePrice = clsBALCommon.gobjclsFunction.ConvertToDouble(drSecurity["STRIKE_PRICE"].ToString());
                        mobjQry.OptType = drSecurity["OPTION_TYPE"].ToString().Trim();
                    }

                }
                // Turns the segment code back into the combo label that
                // Initialize_Remote_ClientData receives. Every code assigned above has a case, so
                // strSegment is filled on each path.
                switch (mobjQry.Segment)
                {
                    case "E":
                        strSegment = "EQU";
                        break;
                    case "D":
                        strSegment = "DRV";
                        break;
                    case "F":
                        strSegment = "CUR";
                        break;
                    case "G":
                        strSegment = "CMD";
                        break;
                    case "ALL":
                        strSegment = "ALL";
                        break;
                }

                #region PatchFor24211_25086_24382_23915

                // A Remote client with an id sets gbClientNew. A Remote client without an id stops
                // here, and btnOk is re-enabled so the user can try again.
                if (txtClientId.Text != "" && cboClientType.Text == "Remote")
                {
                    clsVariables.gbClientNew = true;
                }
                else if (txtClientId.Text == "" && cboClientType.Text == "Remote")
                {
                    strError = "Please enter Remote Client Id ";
                    lblError.Text = strError;
                    btnOk.Enabled = true;
                    clsVariables.gbClientNew = false;
                    // gbClientNew was just set to false, so the caller receives false.
                    return clsVariables.gbClientNew;
                }

                // This exact NORBENO / NetPosition / "Cumm" / Local combination is repeated in
                // several checks below. It lets a Local client run a cumulative net-position
                // query, so every copy must be kept the same.
                if (clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition && cboOrderStatus.Text == "Cumm" && cboClientType.Text == "Local" && txtClientId.Text == "")
                {
                    // Runs before the general empty-id check below, so this case gets its own
                    // message instead of the generic one.
                    strError = "Please enter Client Id ";
                    lblError.Text = strError;
                    clsVariables.gbClientNew = false;
                    return clsVariables.gbClientNew;

                }
                #endregion
                // The OMS id is checked only when the AFI flag is on and the OMS combo is "OMS" or
                // "ALL". On every other path dblOMSID is 0, and that is the value the snapshots
                // receive.
                if (clsVariables.gstrAFI && (cboOms.Text == "OMS" || cboOms.Text == "ALL"))
                {
                    if (txtIntRefId.Text == "")
                    {
                        dblOMSID = 0;
                    }
                    else
                    {
                        // The internal reference box also serves as the OMS id. Text that fails to
                        // parse gives 0, which is then passed to ValidateOMS.
                        double.TryParse(txtIntRefId.Text.Trim(), out dblOMSID);
                        blnValid = clsBALCommon.gobjclsFunction.ValidateOMS(dblOMSID);
                        if (!blnValid)
                        {
                            strError = "OMS ID not found in the database";
                            lblError.Text = strError;
                            return blnValid;
                        }
                    }
                }
                else
                    dblOMSID = 0;

                // Recomputed on each call. It is true only when a client id is given and GetD2C1
                // returns "Y" for that id and the PRO/CLI choice.
                clsVariables.gbRemoteFlag = false;
                if (txtClientId.Text.Trim() != string.Empty && clsBALCommon.gobjclsFunction.GetD2C1(txtClientId.Text, cboProCli.Text).Equals("Y"))
                {
                    clsVariables.gbRemoteFlag = true;
                }
                // Any remaining empty client id is rejected, so every path past this point has a
                // non-empty txtClientId.
                if (txtClientId.Text == string.Empty)
                {
                    lblError.Text = "Please enter Valid Client Id";
                    return false;
                }

                #region PatchFor24211_25086_24382_23915_Chk

                // Local, non-'T' users leave here with true before any client check runs and
                // before the query is sent, so only Remote clients, the NORBENO cumulative
                // net-position case and 'T' users reach the sending code below.
                if (!(cboClientType.Text.Equals("Remote")) && !(clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition && cboOrderStatus.Text == "Cumm" && cboClientType.Text == "Local") && !(clsVariables.gstrUserType == 'T'.ToString()))
                {
                    return true;
                }

                #region PatchFor24211_25086_24382_23915_Chk_1

                // For net-position queries, an open pending-order window is closed, its reference
                // cleared and its loaded flag reset before the net-position flags are set.
                if (clsBALCommon.gobjclsVariable.Queries.Equals(clsConstantsEnums.EnumQueries.NetPosition))
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
                        clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
                        clsVariables.isPendingOrdersLoaded = false;
                    }
                    clsVariables.gbNetPosition = true;
                    clsVariables.gbRealTimeUpdate_NetpositionLTP = true;
                }


                // Client validation runs unless gstrUserType equals the text of
                // OPERATOR_SPEEDEX_USER. That user type skips straight to sending.
                if (clsVariables.gstrUserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    blnValid = false;
                    bool whetherClientValid = false;
                    string clientResult = string.Empty;
                    string strResult = string.Empty;
                    if (txtClientId.Text != string.Empty)
                    {
                        // Client_Validation returns whether the client is valid and fills
                        // clientResult with a message. The branches below combine the two results:
                        // valid with a message shows it and continues, valid with no message
                        // passes silently, and invalid with or without a message is an error.
                        whetherClientValid = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref clientResult);
                        //PatchFor24211_25086_24382_23915_Chk_9
                        if (whetherClientValid && clsBALCommon.gobjclsVariable.LocalClientStatus && cboStatus.Text != "Off-Market")
                        {
                            // A client flagged as local is refused unless the status is Off-Market
                            // or the NORBENO cumulative net-position case applies, where a local
                            // client is expected.
                            if (!(clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition && cboOrderStatus.Text == "Cumm" && cboClientType.Text == "Local"))
                            {
                                lblError.Text = txtClientId.Text + " Client is a Local Client. Enter Remote ClientId.";
                                btnOk.Enabled = true;
                                return false;
                            }
                        }

                        //PatchFor24211_25086_24382_23915_Chk_10
                        if (whetherClientValid && !clsBALCommon.gobjclsVariable.LocalClientStatus && clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition && cboOrderStatus.Text == "Cumm" && cboClientType.Text == "Local")
                        {
                            // This is the reverse case. In the NORBENO cumulative net-position
                            // query, a valid client that is not flagged local is refused.
                            lblError.Text = txtClientId.Text + " Client is a Remote Client. Enter Local ClientId.";
                            btnOk.Enabled = true;
                            return false;
                        }

                        if (whetherClientValid && clientResult != string.Empty)
                        {
                            // The validation message is shown as information and processing
                            // continues; it does not stop the request.
                            clsBALCommon.gobjclsFunction.MessageBoxShow(clientResult, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            if (clsBALCommon.gobjclsVariable.Queries.Equals(clsConstantsEnums.EnumQueries.BulkModificationCancellation))
                            {
                                // Compares against "Off-Market", as the other checks do.
                                if (cboStatus.Text.Equals("Off-Market"))
                                    clsVariables.gbOfflineOnlineFlg = true;
                            }
                            // gsD2C1ClientType is a shared value read here. An "NR" client
                            // combined with the COLLATERAL product is refused.
                            if (clsVariables.gsD2C1ClientType.Equals("NR") && cboProductId.Text.Equals("COLLATERAL"))
                            {
                                btnOk.Enabled = true;
                                strError = "NRI client is not allowed Collateral Sell.Please choose a different Product.";
                                lblError.Text = strError;
                                return false;
                            }
                        }

                        else if (!whetherClientValid && clientResult != string.Empty)
                        {
                            //PatchFor24211_25086_24382_23915_Chk_11
                            if (clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition && cboOrderStatus.Text == "Cumm" && cboClientType.Text == "Local")
                            {

                                lblError.Text = "Invalid Client Id or Id of some other Branch";
                                btnOk.Enabled = true;
                                return false;
                            }
                            else
                            {
                                // The invalid-client branches differ only in wording: "Client Id"
                                // for the NORBENO cumulative local case and "Remote Client Id" for
                                // every other case.
                                lblError.Text = "Invalid Remote Client Id or Id of some other Branch";
                                btnOk.Enabled = true;
                                return false;
                            }
                        }
                        else if (!whetherClientValid && clientResult == string.Empty)
                        {
                            //PatchFor24211_25086_24382_23915_Chk_12
                            if (clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.NetPosition && cboOrderStatus.Text == "Cumm" && cboClientType.Text == "Local")
                            {

                                lblError.Text = "Invalid Client Id or Id of some other Branch";
                                btnOk.Enabled = true;
                                return false;
                            }
                            else
                            {
                                // Same outcome as the branch above. An invalid client always ends
                                // here with btnOk re-enabled and false returned.
                                lblError.Text = "Invalid Remote Client Id or Id of some other Branch";
                                btnOk.Enabled = true;
                                return false;
                            }
                        }
                    }


                }

                #endregion
                #endregion

                // When the combo is visible, or oldORS is 1, the filter is looked up in
                // dictOrderTypeFilter by the combo text. A missing key leaves 0, because
                // TryGetValue sets the out value to its default. Otherwise the filter is 2; for
                // example, a hidden combo with oldORS 0 gives 2.
                int orderFilter = 0;
                if (cboOrderType.Visible)
                {
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderFilter);
                }
                else if (!cboOrderType.Visible && clsVariables.oldORS == 1)
                {
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderFilter);
                }
                else
                {
                    orderFilter = 2;
                }
                // The global filter is set before the queries are sent.
                clsVariables.orderTypeFilter = orderFilter;
                // Each snapshot is stored in a form field and then sent: the order query first,
                // then the client-details query. Both are built from the raw screen text and the
                // validated OMS id.
                QuerySnapshot = clsMain.gobjFrmMdi.SetQueryOrdersValues(cboExch.Text, cboSegment.Text, cboInstrument.Text, cboBook.Text, txtSymbol.Text, txtExpDt.Text, cboOpt.Text, cboClientType.Text, txtBookId.Text, cboProductId.Text, dblOMSID, cboOrderStatus.Text, txtIntRefId.Text, txtStrPrice.Text, txtClientId.Text, orderFilter);
                clsMain.gobjFrmMdi.SendQueryOrders(QuerySnapshot);

                detailsQuerySnap = clsMain.gobjFrmMdi.SetClientQueryOrdersValues(cboExch.Text, cboSegment.Text, cboInstrument.Text, cboBook.Text, txtSymbol.Text, txtExpDt.Text, cboOpt.Text, cboClientType.Text, txtBookId.Text, cboProductId.Text, dblOMSID, cboOrderStatus.Text, txtIntRefId.Text, txtStrPrice.Text, txtClientId.Text, orderFilter);
                clsMain.gobjFrmMdi.SendClientQueryOrders(detailsQuerySnap);

                // Receives trimmed values and strSegment, the label rebuilt from the segment code.
                // The instrument text is passed untrimmed.
                Initialize_Remote_ClientData(cboExch.Text.Trim(), cboBook.Text.Trim(), txtClientId.Text.Trim(), strSegment.Trim(), cboProductId.Text.Trim(), cboOms.Text.Trim(), dblOMSID, cboOrderStatus.Text.Trim(), cboStatus.Text.Trim(), cboInstrument.Text);

                #region BulkModify
                // Bulk modification requests stop once the queries are sent, so the window title
                // and OrderStatus below are left unchanged for them.
                if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModificationCancellation)
                {
                    return true;
                }
                #endregion

                // The window title and mobjQry.OrderStatus follow the status combo. Text with no
                // case, such as "Cumm", leaves both unchanged.
                switch (cboOrderStatus.Text)
                {
                    // Within Pending, the title depends on the query kind. Any kind not listed
                    // gets the plain pending-order title.
                    case "Pending":
                        if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PreviousTradeSelection)
                        {
                            this.Text = "Previous Trades Selection";
                        }
                        else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.ActivityLog)
                        {
                            this.Text = "ActivityLog Details";
                        }
                        else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.PendingTrade)
                        {
                            this.Text = "PendingTrades Selection Details";
                        }
                        else if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.BulkModificationCancellation)
                        {
                            this.Text = "Bulk Modification and Cancellation";
                        }
                        else
                        {
                            this.Text = "Pending Order Selection";
                        }
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.Pending;
                        break;

                    case "Transit":
                        this.Text = "Transit Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.Transit;
                        break;
                    case "Modified":
                        this.Text = "Modified Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.Modified;
                        break;
                    case "Cancelled":
                        this.Text = "Cancelled Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.Cancelled;
                        break;

                    // The combo labels and enum names differ here: "Frozen" maps to Freezed and
                    // "Expired" to ExpiryPending.
                    case "Frozen":
                        this.Text = "Frozen Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.Freezed;
                        break;
                    case "Expired":
                        this.Text = "Expired Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.ExpiryPending;
                        break;
                    case "Returned":
                        this.Text = "Returned Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.Returned;
                        break;
                    case "ALL":
                        this.Text = "ALL Outstanding Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.ALLOutstandingOrder;
                        break;
                    case "GTDt Blocked":
                        this.Text = "GTDt Blocked Order Selection";
                        mobjQry.OrderStatus = clsConstantsEnums.EnumQueries.GTDtBlocked;
                        break;
                }
                // Repeats the order-type filter rule from above, this time into
                // mobjQry.orderTypeFilter. For the same combo text and oldORS it gives the same
                // value as orderFilter.
                if (cboOrderType.Visible)
                {
                    int orderTypeFilterInt;
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderTypeFilterInt);
                    mobjQry.orderTypeFilter = orderTypeFilterInt;
                }
                else if (!cboOrderType.Visible && clsVariables.oldORS == 1)
                {
                    int orderTypeFilterInt;//----- fix for defect --- 24969
                    clsConstantsEnums.dictOrderTypeFilter.TryGetValue(cboOrderType.Text, out orderTypeFilterInt);
                    mobjQry.orderTypeFilter = orderTypeFilterInt;
                }
                else
                {
                    mobjQry.orderTypeFilter = 2;
                }
                // The global filter is written again from mobjQry, after both queries have been
                // sent.
                clsVariables.orderTypeFilter = mobjQry.orderTypeFilter;
                return true;
            }
            catch (Exception exp)
            {
                // Any exception is logged, a generic message is shown and btnOk is re-enabled.
                // Control then falls through to the final return false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmClientQuery", "frmClientQuery_ShowClientList", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
                lblError.Text = "Some error has occurred. Please contact system administrator";
                btnOk.Enabled = true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Resets the form for the new client type. Remote locks most filters and forces CLI; Local
        /// unlocks them, with segment and instrument depending on the Off-Market status. The
        /// exchange list is rebuilt afterwards.
        /// </summary>
        private void cboClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The client id is kept only when the logged-in user type equals
                // OPERATOR_SPEEDEX_USER; otherwise it is cleared along with the other filters.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = string.Empty;
                }
                txtExpDt.Text = string.Empty;
                txtStrPrice.Text = string.Empty;
                txtSymbol.Text = string.Empty;
                if (cboClientType.Text == "Remote")
                {
                    txtSymbol.Enabled = false;
                    lblSymbol.Enabled = false;
                    cboOms.Enabled = false;
                    lblOMS.Enabled = false;
                    txtIntRefId.Enabled = false;
                    lblIntRefId.Enabled = false;
                    // Remote queries always go out as CLI, and the combo is locked so the user
                    // cannot change it.
                    cboProCli.Text = "CLI";
                    cboProCli.Enabled = false;
                    lblProCli.Enabled = false;
                    lblFrom.Enabled = false;
                    dtpFrom.Enabled = false;
                    dtpToTime.Enabled = false;
                    lblToTime.Enabled = false;
                    cboInstrument.Enabled = false;
                    cboSegment.Enabled = true;
                    // The width is set through the MDI form's _objfrmClientQuery reference, so
                    // that instance is the one resized.
                    clsMain.gobjFrmMdi._objfrmClientQuery.Width = formWidthOWS;
                    // Only set here for the UI state. SendD2C1Request recomputes gbRemoteFlag from
                    // GetD2C1 on every request.
                    clsVariables.gbRemoteFlag = true;
                    txtClientId.Focus();
                }
                else
                {
                    txtSymbol.Enabled = true;
                    lblSymbol.Enabled = true;
                    cboOms.Enabled = true;
                    lblOMS.Enabled = true;
                    txtIntRefId.Enabled = true;
                    lblIntRefId.Enabled = true;
                    cboProCli.Enabled = true;
                    lblProCli.Enabled = true;
                    lblFrom.Enabled = true;
                    dtpFrom.Enabled = true;
                    dtpToTime.Enabled = true;
                    lblToTime.Enabled = true;
                    // For Local with an Off-Market status, segment and instrument stay disabled
                    // and the form uses the same width as Remote. Other statuses enable both and
                    // use formWidthTWS.
                    if (cboStatus.Text == "Off-Market")
                    {
                        cboSegment.Enabled = false;
                        cboInstrument.Enabled = false;
                        clsMain.gobjFrmMdi._objfrmClientQuery.Width = formWidthOWS;
                    }
                    else
                    {
                        cboSegment.Enabled = true;
                        cboInstrument.Enabled = true;
                        clsMain.gobjFrmMdi._objfrmClientQuery.Width = formWidthTWS;
                    }
                    clsVariables.gbRemoteFlag = false;
                }
                // Runs after the controls are set, so the exchange list is rebuilt for the new
                // client type on every change.
                PopulateExchange();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT, "frmClientQuery", "cboClientType_SelectedIndexChanged", exp, string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.GREEN, string.Empty, clsConstantsEnums.EnumRequestType.OTHERS);
            }
        }
    }
}

/*
 * Opens shared picker windows for clients, securities, custodians and series, and reads each
 * choice back into the order-entry fields. It also fills market price and quantity, looks up a
 * market type, shows order validation failures on the matching control, and checks an OMS id
 * against the order on screen. Each picker is kept in a field of the main MDI form, created when
 * that field is null and reused otherwise. The picker raises an event carrying the form that
 * asked, and the handler here copies the chosen value into a text box; client and custodian
 * pickers are then closed and their field set to null, while the security picker is only hidden.
 * ValidateOINumber reads the newest 'Dealing' row of order_instruction and compares it with the
 * form field by field, stopping with a message in lblErrMsg at the first mismatch or when a price
 * warning sets clsVariables.gbOrderDontSend.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        #region ClientList
        /// <summary>
        /// METHOD TO OPEN THE CLASS FORM - CLIENT LIST
        /// </summary>

        private void ShowClientList()
        {
            try
            {
                // The picker is held on the MDI form, so one instance serves every caller; the
                // field is null before the first use and again after SetClient has closed it.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    // Owning the picker by the MDI form keeps it above the main window while it is
                    // open.
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    // The picker hands enumForm back to SetClient, which acts only when it is
                    // FrmOrderEntryClass, so a choice made for another form is ignored here.
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    // The handler is attached before Show, so a choice made as soon as the picker
                    // appears still reaches SetClient.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    // The trimmed client id and pro/cli text are passed in as the picker's
                    // starting values.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = cboProCli.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    // SET SOME PROPERTIES BEFORE OPENING form
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    // A picker that is already open is updated with the current client id, pro/cli
                    // value and requesting form, then brought to the front instead of being
                    // rebuilt.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = cboProCli.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);

                    // SHOW THE FORM
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failure to open the picker leaves the
                // order form unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "frmOrderEntry", "frmOrderEntry_ShowClientList", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// METHOD TO READ THE CLIENT LIST FORM INPUT
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The picker field is checked because it becomes null once a choice has been
                // handled.
                if (penumForm == clsConstantsEnums.EnumForms.FrmOrderEntryClass && (clsMain.gobjFrmMdi.gobjfrmClientList != null))
                {
                    // The id is written first, so PopulateClientDetails works from the newly
                    // chosen client.
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    PopulateClientDetails();
                    // Closing the picker and setting the field to null makes the next
                    // ShowClientList build a fresh one.
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "frmOrderEntry", "frmOrderEntry_SetClient", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region SecurityList
        /// <summary>
        /// METHOD TO OPEN THE CLASS FORM - SECURITY LIST
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // The security picker is shared through the MDI form in the same way as the client
                // picker.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    // For the two organisations in this check, the 'SOR' exchange is searched as
                    // 'NSE', and isExchSOR records the swap so SetSecurityDataSent can put 'SOR'
                    // back in cboExchange. For any other organisation isExchSOR is not set here.
                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        if (cboExchange.Text == "SOR")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "NSE";
                            isExchSOR = true;
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                            isExchSOR = false;
                        }
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    }

                    // The picker starts its search from the current security id text.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                    // The default "EQUITY" is replaced whenever the combo text differs from it, so
                    // the value passed on is always the instrument combo text.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    if (cboInstrument.Text.ToString() != "EQUITY")
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // SET SOME PROPERTIES BEFORE OPENING form
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    // SetSecurityDataSent removes this handler after every choice, so it is
                    // attached again each time a hidden picker is reused.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);

                    if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {
                        if (cboExchange.Text == "SOR")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "NSE";
                            isExchSOR = true;
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                            isExchSOR = false;
                        }
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                    if (cboInstrument.Text.ToString() != "EQUITY")
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    // A reused picker was only hidden after its last choice, so it is shown again,
                    // and LoadForm is called once its new exchange, symbol and instrument are set.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // SHOW THE FORM
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();

                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, as with the other pickers.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "frmOrderEntry", "frmOrderEntry_ShowSecurityList", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// METHOD TO READ THE SECURITY LIST FORM INPUT
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // Only a choice returned for this form, while the picker still exists, is taken.
                if (penumForm == clsConstantsEnums.EnumForms.FrmOrderEntryClass && (clsMain.gobjFrmMdi.gobjfrmSecurityList != null))
                {
                    txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    // The exchange combo is changed only when the picker reports a non-empty
                    // exchange; otherwise the current exchange stays.
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange != null &&
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange != string.Empty)
                    {
                        if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            // Example: the user picked 'SOR', the picker searched 'NSE', and the
                            // combo is set back to 'SOR' rather than to the exchange the picker
                            // returns.
                            if (isExchSOR)
                            {
                                cboExchange.Text = "SOR";
                            }
                            else
                                cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        }
                        else
                        {
                            cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        }
                    }
                    // The picker is hidden, not closed, so its field stays set and
                    // ShowSecurityList takes the reuse branch next time.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    // Removing with a new delegate to the same method matches the one added
                    // earlier, since delegate equality compares target and method.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "frmOrderEntry", "frmOrderEntry_SetSecurityDataSent", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion

        #region CustodianList
        /// <summary>
        /// SET CUST ID
        /// </summary>

        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The custodian picker field becomes null after each handled choice, so it is
                // checked before use.
                if (penumForm == clsConstantsEnums.EnumForms.FrmOrderEntryClass && (clsMain.gobjFrmMdi.gobjfrmCustodianList != null))
                {
                    // The chosen custodian is trimmed before being shown.
                    txtCustID.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian.Trim();

                    // Closing the picker and setting the field to null makes the next
                    // ShowCustodianList create a new one.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "frmOrderEntry", "frmOrderEntry_SetCustId", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// METHOD TO OPEN THE CLASS FORM - CUSTODIAN LIST
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    // A new custodian picker is given the current exchange and instrument to list
                    // custodians for.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    // This picker is owned by the order form itself, not by the MDI form as the
                    // client and security pickers are.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    // A reused picker gets the current exchange and instrument and is routed back
                    // to this form with its handler attached once; its owner stays as first set.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    // Removing a handler that is not attached does nothing, so this pair leaves
                    // exactly one subscription whether or not one already exists.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "frmOrderEntry", "frmOrderEntry_ShowCustodianList", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty,
                    clsConstantsEnums.EnumRequestType.None);
            }
        }
        
            #endregion



        /// <summary>
        /// Fills the price box, and the quantity box when there is a value, with figures the MDI
        /// form returns for the side in buysellInd, for the security in txtSecId on the exchange in
        /// cboExchange.
        /// </summary>
        private void GetMktPrice(string buysellInd)
        {
            // Both values start at zero, so if the lookup is skipped the price box is set to "0".
            double mktPriceDiffLtp = 0.0;
            double mktPriceDiffQty = 0.0;
            try
            {
                string securityID = "";
                bool variable = false;
                string error = string.Empty;
                // The lookup runs only when both the security text and the exchange text are
                // non-empty.
                if ((txtSecId.Text != "") && (cboExchange.Text != ""))
                {
                    // The security is always checked as "EQUITY"; the returned row is read only
                    // when the out flag says the check passed.
                    System.Data.DataRow row = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExchange.Text, txtSecId.Text, "EQUITY", string.Empty, string.Empty, 0D, 0L, out variable, out error);
                    if (variable)
                    {
                        securityID = row["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    // An empty id, from a failed check or an empty column, skips both market
                    // calls.
                    if (securityID != "")
                    {
                        // Both calls pass the "NL" market with the side and the exchange security
                        // id from the row.
                        mktPriceDiffLtp = clsMain.gobjFrmMdi.ShowMktPriceDiff(cboExchange.Text, "NL", buysellInd, securityID);
                        mktPriceDiffQty = clsMain.gobjFrmMdi.ShowMktQtyDiff(cboExchange.Text, "NL", buysellInd, securityID);
                    }
                }
                // The price is always overwritten, even with zero.
                txtPrice.Text = mktPriceDiffLtp.ToString();
                // A zero quantity leaves the quantity the user typed in place.
                if (mktPriceDiffQty != 0)
                {
                    txtQty.Text = mktPriceDiffQty.ToString();
                }
            }
            catch
            {
                // Unlike the picker methods, errors here go back to the caller, with their
                // original stack trace kept by the bare throw.
                throw;
            }

         }

        private double GetBestPrice(string exch, string secID, string buysell, string mkt)
        {
            return 0D;
        }

        private double GetRoundedvalForMprot(double mprotLTP, char buysell, string secid)
        {
            return 0D;
        }

        /// <summary>
        /// Returns the market type stored for a book type and exchange in the master table, or an
        /// empty string when no row matches.
        /// </summary>
        public string GetMktType(string exchange, string booktype)
        {
            // 'SOR' is looked up as 'NSE' for the same two organisations that the security picker
            // maps.
            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
            {
                if (exchange == "SOR")
                {
                    exchange = "NSE";
                }
            }
            string mktType;
            DataTable dt;
            // Null arguments are treated as empty, and single quotes are doubled so each value
            // stays within its SQL string literal.
            string strselect = " select BTM_EMM_MKT_TYPE from equity_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + (booktype ?? string.Empty).Replace("'", "''") + "' And BTM_EMM_EXM_EXCH_ID ='" + (exchange ?? string.Empty).Replace("'", "''") + "'";
            dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strselect);
            // When several rows match, only the first row's first column is used.
            if (dt.Rows.Count > 0)
            {
                mktType = dt.Rows[0][0].ToString();
            }
            else
            {
                mktType = "";
            }
            return mktType;
        }

        #region OIHandling

        /// <summary>
        /// Handles an order validation failure by moving focus to the control named by invalidBy
        /// and showing msg in lblErrMsg.
        /// </summary>
        private void mobjOrder_InvalidOrderEntry(string msg, clsOrderEntry.EnumOrderValidation invalidBy)
        {
            switch (invalidBy)
            {
                case clsOrderEntry.EnumOrderValidation.Mprot:
                    // Some cases only focus their control; in others the text is selected first,
                    // so typing replaces the bad value.
                    txtMProt.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.Trgr:
                    txtTrgrPrice.SelectAll();
                    txtTrgrPrice.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.SecId:
                    txtSecId.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.ClientId:
                    txtClientId.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.CustID:
                    txtCustID.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.DiscQty:
                    txtDQQty.SelectAll();
                    txtDQQty.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.ExchCliId:
                    txtExchCliId.SelectAll();
                    txtExchCliId.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.OINo:
                    txtOINo.SelectAll();
                    txtOINo.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.Price:
                    txtPrice.SelectAll();
                    txtPrice.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.Qty:
                    txtQty.SelectAll();
                    txtQty.Focus();
                    lblErrMsg.Text = msg;
                    break;
                case clsOrderEntry.EnumOrderValidation.BestLimit:
                    // A best-limit failure focuses the product combo, the control that decides the
                    // order kind.
                    cboProduct.Focus();
                    lblErrMsg.Text = msg;
                    break;
                // A software block does not use lblErrMsg. It first tries to find the exchange
                // client code for the client and then shows msg in a message box.
                case clsOrderEntry.EnumOrderValidation.SoftwareBlock:
                    string strCMCode = clsBALCommon.gobjclsFunction.GetExhRemoteClientId(txtClientId.Text);
                    // When no code is known locally, SendClientValidateRequest is asked, with msg,
                    // for one; an empty result leaves txtExchCliId unchanged.
                    if (strCMCode == string.Empty)
                    {
                        strCMCode = SendClientValidateRequest(msg);
                    }
                    if (strCMCode != string.Empty)
                    {
                        txtExchCliId.Text = strCMCode;
                    }
                    clsBALCommon.gobjclsFunction.MessageBoxShow(msg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                // Any other reason only shows the message, without moving focus.
                default:
                    lblErrMsg.Text = msg;
                    break;
            }
        }
        /// <summary>
        /// VALIDATE THE VALITIES OF THE OINUMBER ENTERTED
        /// </summary>
        /// <param name="oiNumber">THE OI NUMBER ENTERED IN THE TEXTBOX</param>
        /// <returns>RETURN THE SATUS OF THE VALIDITITION TO DO THE FURTHER OPERATIONS</returns>
        private bool ValidateOINumber(string oiNumber)
        {
            string strError = string.Empty;
            string strSQL;
            DataTable dtOINumber;
            string strBookType = string.Empty;
            string strBTExchange = string.Empty;
            string strFormConfirm;
            // The result stays false until every check has passed, so each early return and the
            // catch both report failure.
            bool result = false;
            try
            {
                string strOrdType = clsConstantsEnums.ProductValues[cboProduct.Text];

                long lngOINumber;
                // An empty id or one that is not a whole number, such as "12a", fails before any
                // query runs.
                if (oiNumber == "" || !long.TryParse(oiNumber, out lngOINumber))
                {
                    lblErrMsg.Text = "Please enter valid OMS id";
                    return result;
                }

                // Because lngOINumber is a parsed long, only its digits are placed into the query
                // text.
                strSQL = " select oib_int_ordinstruct_id, oib_client_id, oib_security_id, ";
                strSQL += " oib_side, oib_price,oib_exchange_id ";
                strSQL += ",OIB_QUANTITY,OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY,OIB_SOURCE_FLAG,OIB_DEALER_ID,OIB_ORDER_TYPE ";
                strSQL += " from    order_instruction OO";
                // The subquery picks the highest OIB_SL_NO among this id's 'Dealing' rows, so only
                // the newest dealing revision is compared.
                strSQL = strSQL + " where OO.oib_int_ordinstruct_id =" + lngOINumber + " and OIB_STATUS='Dealing' and OIB_SL_NO="
                    + "(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' and OS.oib_int_ordinstruct_id =" + lngOINumber + ")";
                dtOINumber = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                // No 'Dealing' row means the id is unknown or no longer being dealt.
                if (dtOINumber.Rows.Count == 0)
                {
                    lblErrMsg.Text = "OMS id not found in the database";
                    return result;
                }
                // An instruction whose exchange is "ALL" accepts any exchange; otherwise both
                // sides are upper-cased before comparing.
                if (dtOINumber.Rows[0]["oib_exchange_id"].ToString().ToUpper() != "ALL")
                {
                    if (dtOINumber.Rows[0]["oib_exchange_id"].ToString().ToUpper() != cboExchange.Text.ToUpper())
                    {
                        lblErrMsg.Text = "Exchange ID that you have entered is different from that of the OMS ID";
                        return result;
                    }
                }
                // Only the stored security id is upper-cased, so txtSecId must match that
                // upper-case form exactly.
                if (dtOINumber.Rows[0]["OIB_SECURITY_ID"].ToString().ToUpper() != txtSecId.Text)
                {
                    lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                    return result;
                }
                // Side "1" is compared with a buy and "2" with a sell, using the first letter of
                // cboBuySell. An empty combo makes Substring throw, which the catch logs, and the
                // method returns false.
                if ((dtOINumber.Rows[0]["OIB_SIDE"].ToString() == "1") && ((cboBuySell.Text.Substring(0, 1) == "S")))
                {
                    lblErrMsg.Text = "OMS id is for buying above security";
                    return result;
                }
                if ((dtOINumber.Rows[0]["OIB_SIDE"].ToString() == "2") && ((cboBuySell.Text.Substring(0, 1) == "B")))
                {
                    lblErrMsg.Text = "OMS id is for selling above security";
                    return result;
                }
                // The client id must match exactly, with no trimming or case change.
                if (dtOINumber.Rows[0]["OIB_CLIENT_ID"].ToString() != txtClientId.Text)
                {
                    lblErrMsg.Text = "Client id that you have entered is different from that of the OMS id";
                    return result;
                }
                // Order types 1, 2, 5, 7, 9, 10 and B map to book "RL", and 3 and 4 map to "SL".
                // Any other type leaves the book empty, which passes only when cboBook is empty
                // too.
                if ((dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "1")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "5")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "2")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "9")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "7")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "10")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "B"))
                {
                    strBookType = "RL";

                }
                else if ((dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "3")
                    || (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "4"))
                {
                    strBookType = "SL";
                }
                if (strBookType != cboBook.Text)
                {
                    lblErrMsg.Text = "Book Type that you have entered is different from that of the OMS ID";
                    return result;
                }
                // The limit-price check runs only when this user setting is 1 and the stored price
                // parses to more than zero; a price that fails to parse reads as 0 and skips it.
                if (clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn == 1)
                {
                    double Val;
                    double.TryParse(dtOINumber.Rows[0]["OIB_PRICE"].ToString(), out Val);
                    if (Val > 0)
                    {
                        // A numeric price is compared with the instruction price. "MKT" and "MLT"
                        // go to the market branch below.
                        if ((txtPrice.Text.ToString() != "MKT") && (txtPrice.Text.ToString() != "MLT"))
                        {
                            if (dtOINumber.Rows[0]["OIB_SIDE"].ToString() == "1")
                            {
                                double priceVal;
                                // Price text that does not parse reads as 0, which never exceeds a
                                // positive limit on the buy side.
                                double.TryParse(txtPrice.Text, out priceVal);
                               
                                    // Example: instruction price 100 and entered 101 on a buy is
                                    // above the limit and raises the warning.
                                    if (priceVal > Val)
                                    {
                                        // When the restriction setting is 0 the user may confirm
                                        // and go on; any other value blocks the order with the
                                        // message.
                                        if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                        {
                                            strFormConfirm = ("You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + dtOINumber.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?");
                                            OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrderEntryClass, true, strFormConfirm);
                                            // The answer from the warning is read back from
                                            // clsVariables.gbOrderDontSend; true ends validation
                                            // with false.
                                            if (clsVariables.gbOrderDontSend)
                                                return result;
                                        }
                                        else
                                        {
                                            lblErrMsg.Text = ("You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + dtOINumber.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.");
                                            return result;
                                        }
                                    }


                            }
                            else if (dtOINumber.Rows[0]["OIB_SIDE"].ToString() == "2")
                            {
                                double priceVal;
                                double.TryParse(txtPrice.Text, out priceVal);
                                // Example: instruction price 100 and entered 99.5 on a sell is
                                // below the limit and raises the warning. A price that does not
                                // parse reads as 0 and also triggers it.
                                if (priceVal < Val)
                                {
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        strFormConfirm = ("You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + dtOINumber.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?");
                                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrderEntryClass, true, strFormConfirm);
                                        if (clsVariables.gbOrderDontSend)
                                            return result;
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = ("You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + dtOINumber.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.");
                                        return result;
                                    }
                                }
                            }
                        }
                        else if ((txtPrice.Text.ToString() == "MKT") || (txtPrice.Text.ToString() == "MLT"))
                        {
                            if (dtOINumber.Rows[0]["OIB_SIDE"].ToString() == "1")
                            {
                                // Any side other than "1" is worded as a sell.
                                strBTExchange = "Buy";
                            }
                            else { strBTExchange = "Sell"; }
                            if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                            {
                                strFormConfirm = ("You are trying to " + strBTExchange + " Security " + txtSecId.Text + " at MKT Price." + Environment.NewLine + "But the Price Specified in the Order Instruction" + Environment.NewLine + "is Limit Price: " + dtOINumber.Rows[0]["OIB_PRICE"].ToString() + "." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?");
                                OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrderEntryClass, true, strFormConfirm);
                                if (clsVariables.gbOrderDontSend)
                                    return result;
                            }
                            else
                            {
                                lblErrMsg.Text = ("You are trying to " + strBTExchange + " Security " + txtSecId.Text + " at MKT Price. " + Environment.NewLine + "But the Price Specified in the Order Instruction" + Environment.NewLine + "is Limit Price: " + dtOINumber.Rows[0]["OIB_PRICE"].ToString() + ".");
                                return result;
                            }
                        }
                    }
                }
                // This check is separate from the limit check above, so one order can raise both
                // warnings in turn.
                if (clsBALCommon.gobjclsVariable.UserMktOIPrcWarn == 1)
                {
                    // Order type "1" is the case the message describes as a MKT instruction. Only
                    // "MKT" avoids the warning, so an "MLT" price still raises it.
                    if (dtOINumber.Rows[0]["OIB_ORDER_TYPE"].ToString() == "1" && txtPrice.Text != "MKT")
                    {
                        if (dtOINumber.Rows[0]["OIB_SIDE"].ToString() == "1")
                        {
                            strBTExchange = "Buy";
                        }
                        else { strBTExchange = "Sell"; }
                        strFormConfirm = ("You are trying to " + strBTExchange + " Security " + txtSecId.Text + " at a Price: " + txtPrice.Text + Environment.NewLine + "But the Price Specified in the Order Instruction is MKT." + Environment.NewLine + "Do You Want to Continue?");
                        OpenPriceWarningForOI(clsConstantsEnums.EnumForms.FrmOrderEntryClass, true, strFormConfirm);
                        if (clsVariables.gbOrderDontSend)
                            return result;
                    }
                }
                // Reached only when every check passed or every warning was accepted.
                result = true;

            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing column or a bad lookup, is logged
                // and the method returns false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                    "ValidateSimultaneousOINumber",
                    string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.General,
                   clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
            return result;
        }
        #endregion

        #region SelectSeries
        private void OpenFrmSelectSeries(clsConstantsEnums.EnumForms anyform,DataTable dtSeries, string exch)
        {
            try
            {
                // The test looks at the picker's IsDisposed. While a live picker
                // exists, nothing is done, and the new series table and exchange are not passed to
                // it.
                if ((clsMain.gobjFrmMdi.gobjfrmSelectSeries == null) || clsMain.gobjFrmMdi.gobjfrmSelectSeries.IsDisposed)
                {
                    // A new series picker is built only when none exists or the previous one has
                    // been disposed.
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries = new frmSelectSeries();
                    // Owned by the MDI form and kept out of the taskbar, so it behaves as a child
                    // window of the main form.
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.Owner = clsMain.gobjFrmMdi ;
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.enumForm = clsConstantsEnums.EnumForms.FrmOrderEntryClass;
                    // The series table and exchange are set before Show, so the picker has its
                    // data when it first appears.
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.DtSeries = dtSeries;
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.Exch = exch;
                    // The handler is attached only when the picker is created, so a live picker
                    // has a single subscription from here.
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.SeriesSecurity += new frmSelectSeries.SetSeriesSecurity(gobjfrmSelectSeries_SeriesSecurity);
                    clsMain.gobjFrmMdi.gobjfrmSelectSeries.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORK_ERRLOG,
                "OpenFrmSelectSeries", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.General,
                clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Copies the chosen series security into txtSecId and focuses it. The picker is neither
        /// closed nor cleared here, so it stays live until it is disposed elsewhere.
        /// </summary>
        private void gobjfrmSelectSeries_SeriesSecurity(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.FrmOrderEntryClass && (clsMain.gobjFrmMdi.gobjfrmSelectSeries != null))
            {
                txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSelectSeries.SecurityId;
                txtSecId.Focus();
            }
        }
        #endregion
    }
}

/*
 * Lookup and housekeeping helpers for the cover order form. They fill the quantity box from a
 * market quantity or a market lot. They open the client list and security pick list held by the
 * MDI parent, and take the chosen client, custodian or security back through callbacks. Pickers
 * live in fields on clsMain.gobjFrmMdi, so each callback reads their values, then closes or hides
 * them and usually nulls the field so the next open builds a fresh one. unloadForm writes the
 * retain state that CheckForRetainClient reads on the next open, then detaches handlers and
 * releases the form. Every method catches its own exceptions and logs them to the client log
 * rather than raising them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsBALCommon;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RKLib.ExportData;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOrders : Form
    {

        #region GetMktPrice	



        /// <summary>
        /// Resolves the exchange security id for the typed symbol on the chosen exchange. It then
        /// asks the MDI parent to show the market price difference and uses the number from
        /// ShowMktQtyDiff for the same side as the new quantity. buysellInd is passed unchanged to
        /// both MDI calls.
        /// </summary>
        private void GetMktPrice(string buysellInd)
        {
            // Stays 0 unless a security resolves and ShowMktQtyDiff returns a nonzero value; while
            // it is 0 the quantity box is left as it was.
            double Price = 0;
            try
            {
                string strSecCode = "";
                bool blnResult = false;
                string strErrMsg = string.Empty;

                // Both symbol and exchange are needed to validate; if either is empty nothing is
                // looked up and the quantity is not touched.
                if (txtSecurityId.Text != "" && cboExchId.Text != "")
                {
                    DataRow drValidateSecurity = null;

                    // Validation is done as an equity instrument, and the returned row is read
                    // only when blnResult reports success.
                    drValidateSecurity = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExchId.Text, txtSecurityId.Text,
                                                                                                     "EQUITY", string.Empty, string.Empty, 0,0,out blnResult,
                                                                                                     out strErrMsg);
                    if (blnResult)
                    {
                        strSecCode = drValidateSecurity["SEM_EXCH_SECURITY_ID"].ToString();
                    }

                    // An empty code means validation did not succeed, so neither MDI call is made.
                    if (strSecCode != "")
                    {
                        // Called for its display only; its result is not kept, and only the
                        // quantity call below feeds the text box.
                        clsMain.gobjFrmMdi.ShowMktPriceDiff(cboExchId.Text, "NL", buysellInd, strSecCode);
                        Price = clsMain.gobjFrmMdi.ShowMktQtyDiff(cboExchId.Text, "NL", buysellInd, strSecCode);
                    }
                }
                // Example: a returned 25 writes "25" into txtQty, while a returned 0 leaves the
                // typed quantity in place.
                if (Price != 0)
                {
                    txtQty.Text = Price.ToString();
                }

            }
            catch (Exception ex)
            {
                // Errors, such as a missing column or a failing MDI call, are logged and the
                // quantity is left unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "GetMktPrice", ex, "",
                           clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED,
                          "", clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion GetMktPrice

        #region frmCoverOrders_ShowClientList	
        /// <summary>
        /// Opens the MDI-owned client list, or reuses it if one is already open, passing the
        /// current client id and pro/client value so the list can start from them. The choice comes
        /// back through SetClientSent to SetClient, which closes the list and clears the MDI field.
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    // enumForm is set to COVERORDERS because SetClient ignores callbacks carrying
                    // any other form value, so this tag routes the choice back to this form.
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.COVERORDERS;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = cboProClient.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    // The existing list may have been opened from another form, so its inputs and
                    // form tag are refreshed before it is brought to the front.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.ProCliValue = cboProClient.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.COVERORDERS;

                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "frmCoverOrders_ShowClientList", ex, string.Empty,
                      clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED,
                      string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion frmCoverOrders_ShowClientList

        #region Quantity Population

        /// <summary>
        /// Sets the form's minLot field and writes a starting quantity: the market lot when one is
        /// found, otherwise 1. Equity reads the lot from the master table rows for the same asset
        /// token; other instruments ask getMinMktLot with the expiry date.
        /// </summary>
        private void MinMktLotPopulation()
        {
            try
            {
                if (cboInstrument.Text == "EQUITY")
                {
                    // An expiry date is required even for equity, although the equity query does
                    // not use it; without symbol or expiry the quantity falls back to 1.
                    if ((txtSecurityId.Text == string.Empty) || (txtExpDate.Text == string.Empty))
                    {
                        minLot = 0;
                    }
                    else
                    {
                        // Rows are ordered by expiry ascending, so row 0 is the nearest expiry and
                        // its MKT_LOT is used. Single quotes in the symbol are doubled before it
                        // is put into the SQL text.
                        string strCmplDet = "select MKT_LOT,expiry_date from security_exch_map where SEM_ASSET_TOKEN = '" + txtSecurityId.Text.Replace("'", "''") + "' and " +
                                         "instrument_name ='FUTSTK' order by expiry_date asc";
                        System.Data.DataTable dsDetail = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strCmplDet);

                        if (dsDetail != null && dsDetail.Rows.Count > 0)
                        {
                            if (dsDetail.Rows[0]["MKT_LOT"].ToString() != null)
                            {
                                // Example: MKT_LOT "75" gives minLot 75, and txtQty then shows
                                // "75".
                                minLot = clsBALCommon.gobjclsFunction.ConvertToInt(dsDetail.Rows[0]["MKT_LOT"].ToString());
                            }
                            else
                            {
                                minLot = 0;
                            }
                        }
                        else
                        {
                            minLot = 0;
                        }
                    }

                    // A zero lot, from missing inputs or no rows, still leaves a usable quantity
                    // of 1.
                    if (minLot == 0)
                    {
                        txtQty.Text = "1";
                    }
                    else
                    {
                        txtQty.Text = minLot.ToString();
                    }
                }
                else
                {
                    if ((txtSecurityId.Text == string.Empty) || (txtExpDate.Text == string.Empty))
                    {
                        minLot = 0;
                    }
                    else
                    {
                        // Convert.ToDateTime parses with the current culture; expiry text it
                        // cannot parse throws, is logged by the catch, and leaves txtQty
                        // unchanged.
                        var dateValue = Convert.ToDateTime(txtExpDate.Text).Date;
                        // Builds a dd/MM/yyyy string with two-digit day and month: day 5 and month
                        // 3 become "05/03/" followed by the four-digit year.
                        string requireDate = dateValue.Day.ToString("00") + "/" + dateValue.Month.ToString("00") + "/" + dateValue.Year;
                        minLot = clsBALCommon.gobjclsFunction.getMinMktLot(txtSecurityId.Text, cboInstrument.Text, requireDate);
                    }

                    if (minLot == 0)
                    {
                        txtQty.Text = "1";
                    }
                    else
                    {
                        txtQty.Text = minLot.ToString();
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "MinMktLotPopulation", ex, string.Empty,
                      clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED,
                      string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion Quantity Population

        #region frmCoverOrders_SecuritySearch	
        /// <summary>
        /// Fills the MDI-owned pick list with distinct security ids that start with the typed text
        /// for the chosen instrument and exchange. It places the list just under this form and
        /// shows it modally. Only equity is searched; any other instrument returns before a query
        /// runs.
        /// </summary>
        private void SecuritySearch()
        {
            string strQuery;
            string strInstr = string.Empty;
            string strExch = string.Empty;
            try
            {
                // A new list form is created and stored on the MDI parent on every call, even when
                // the search then returns early.
                clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSecurityId.Left;
                strInstr = cboInstrument.Text.Trim();
                strExch = cboExchId.Text.Trim();

                if (cboInstrument.Text.ToString() == "EQUITY")
                {
                    // The typed text is the prefix of a LIKE pattern, so "AB" matches every id
                    // starting with AB; quotes in all three values are doubled first.
                    strQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID " +
                    " like '" + txtSecurityId.Text.Replace("'", "''") + "%' and INSTRUMENT_NAME='" + strInstr.Replace("'", "''") + "' and SEM_EXM_EXCH_ID = '" + strExch.Replace("'", "''") + "' ";
                }

                else
                {
                    return;
                }

                DataTable dsCmp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                // A null table leaves the new list empty; otherwise the items are replaced by the
                // first column of each returned row.
                if (dsCmp != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();
                    if (dsCmp.Rows.Count > 0)
                    {
                        for (int i = 0; i < dsCmp.Rows.Count; i++)
                        {
                            clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(dsCmp.Rows[i][0]);
                        }
                    }
                }

                // Puts the list 2 pixels below the bottom edge of this form, lined up with the
                // security id box and as wide as it.
                clsMain.gobjFrmMdi.gobjfrmList.Top = this.Top + this.Height + 2;
                clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + txtSecurityId.Left;
                clsMain.gobjFrmMdi.gobjfrmList.Width = txtSecurityId.Width;
                // The dialog is shown only when there is at least one match, with the first match
                // preselected; with no match nothing is shown. ShowDialog blocks until the list
                // closes.
                if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                {
                    clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                    clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.COVERORDERS;
                    clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "SecuritySearch", ex, "", clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion frmCoverOrders_SecuritySearch




        #region frmCoverOrders_SetCustId
        /// <summary>
        /// Callback for the custodian list. It copies the chosen custodian into txtCustId, closes
        /// the list and clears the MDI field so the next open starts fresh. Callbacks tagged for
        /// another form, or arriving after the list is gone, do nothing.
        /// </summary>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.COVERORDERS)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                    {
                        txtCustId.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                        clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                        clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG,
                        "frmCoverOrders", "SetCustId", ex, string.Empty, clsConstantsEnums.EnumCriticality.L,
                        clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion frmCoverOrders_SetCustId


        #region frmCoverOrders_SetClient
        /// <summary>
        /// Callback for the client list. It copies the chosen client id, loads that client's
        /// details, closes the list, clears the MDI field and returns focus to the client id box.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.COVERORDERS)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        this.txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        // Details are loaded while the chosen id is already in txtClientId and
                        // before the list is closed and nulled.
                        PopulateClientDetails();
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                        this.txtClientId.Focus();
                    }
                }
                if (penumForm == clsConstantsEnums.EnumForms.COVERORDERS)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                    {
                        this.txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                        PopulateClientDetails();
                        clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientList = null;
                        this.txtClientId.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "SetClient", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED,
                        string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion frmCoverOrders_SetClient

        #region frmCoverOrders_SetSecurityData
        /// <summary>
        /// Callback for the security list. It copies the symbol and, when present, the exchange;
        /// for non-equity instruments it also copies expiry, strike and option type. The list is
        /// hidden rather than closed, this handler is detached, and the quantity is reset from the
        /// lot of the new security.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.COVERORDERS)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        this.txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        // A null or empty exchange from the list keeps the exchange already chosen
                        // on this form.
                        if (clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange != null && clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange != string.Empty)
                        {
                            this.cboExchId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        }
                        if (cboInstrument.Text.ToString() != "EQUITY")
                        {
                            // Expiry is reformatted to dd-MMM-yyyy, the text that
                            // MinMktLotPopulation later parses back with Convert.ToDateTime.
                            txtExpDate.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry).ToString("dd-MMM-yyyy");
                            txtStkPrc.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice.ToString();
                            // The option type combo is filled first, so the value copied next goes
                            // into a populated list.
                            this.PopulateOptioType();
                            cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType.ToString();
                        }

                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                        // Detached because the list is only hidden, not released; whoever opens it
                        // again must attach the handler again, or later picks will not reach this
                        // form.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        // Runs last so the lookup uses the symbol, instrument and expiry just
                        // copied in.
                        MinMktLotPopulation();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "SetSecurityDataSent", ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }

        }
        #endregion frmCoverOrders_SetSecurityData

        #region Retain Client
        /// <summary>
        /// Restores the client when the form opens. With no retained client it applies the user's
        /// default pro/client value and client id. Otherwise it restores the retained CLI or FI
        /// client, ticks Retain and sets the type. Nothing is restored when the pro/client box is
        /// empty.
        /// </summary>
        public void CheckForRetainClient()
        {
            try
            {
                if (cboProClient.Text != "")
                {
                    // Both retained values are empty when Retain was off, or was cleared, at the
                    // last unloadForm.
                    if (clsBALCommon.gobjclsVariable.gsCovRetainCLient == "" && clsBALCommon.gobjclsVariable.gsCovRetainFICLient == "")
                    {
                        // The default type is applied only if it is one of this combo's items, and
                        // the default client id only if the combo then shows that type.
                        if (clsBALCommon.gobjclsVariable.UserProCli != string.Empty && cboProClient.Items.Contains(clsBALCommon.gobjclsVariable.UserProCli))
                        {
                            cboProClient.Text = clsBALCommon.gobjclsVariable.UserProCli;
                        }
                        if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty && cboProClient.Text == clsBALCommon.gobjclsVariable.UserProCli)
                        {
                            txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                        }
                    }
                    else
                    {
                        // A retained CLI client takes precedence over a retained FI client when
                        // both are set.
                        if (clsBALCommon.gobjclsVariable.gsCovRetainCLient != "")
                        {
                            chkRetain.Checked = true;
                            txtClientId.Text = clsBALCommon.gobjclsVariable.gsCovRetainCLient;
                            cboProClient.Text = "CLI";
                        }
                        else if (clsBALCommon.gobjclsVariable.gsCovRetainFICLient != "")
                        {
                            chkRetain.Checked = true;
                            txtClientId.Text = clsBALCommon.gobjclsVariable.gsCovRetainFICLient;
                            cboProClient.Text = "FI";
                        }

                    }
                }
                // Runs the client id change handler by hand so its work happens even when the text
                // above was not changed, including when the pro/client box is empty.
                txtClientId_TextChanged(this, new EventArgs());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "CheckForRetainClient", ex, string.Empty,
               clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED,
               string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion


        /// <summary>
        /// Tears the form down. It saves or clears the retained client by pro/client type and
        /// detaches the socket, order and progress handlers listed below. It then resets shared
        /// flags, closes forms invoked from this one, and releases and closes the form held by the
        /// MDI parent.
        /// </summary>
        public void unloadForm()
        {
            try
            {
                // With Retain ticked, the client id and type are saved under CLI or FI for
                // CheckForRetainClient to restore; any other type saves nothing.
                if (chkRetain.Checked == true)
                {
                    if (cboProClient.Text == "CLI")
                    {
                        clsBALCommon.gobjclsVariable.gsCovRetainCLient = txtClientId.Text;
                        clsBALCommon.gobjclsVariable.gsCovRetainCliType = cboProClient.Text;
                    }
                    if (cboProClient.Text == "FI")
                    {
                        clsBALCommon.gobjclsVariable.gsCovRetainFICLient = txtClientId.Text;
                        clsBALCommon.gobjclsVariable.gsCovRetainCliType = cboProClient.Text;
                    }
                }

                else
                {
                    // With Retain off, only the slot for the current type is cleared, along with
                    // its custodian value; the other type's retained client stays.
                    switch (cboProClient.Text)
                    {
                        case "CLI":
                            clsBALCommon.gobjclsVariable.gsCovRetainCLient = "";
                            clsBALCommon.gobjclsVariable.gsCovRetainCust = "";
                            break;
                        case "FI":
                            clsBALCommon.gobjclsVariable.gsCovRetainFICLient = "";
                            clsBALCommon.gobjclsVariable.gsCovRetainFICust = "";
                            break;
                    }
                }
                // Removing the handlers stops socket responses from reaching a closed form and
                // keeps the socket layer's event lists from holding the form alive.
                mobjSocketLayer.TC_INT_MARGIN_RESP_Recieved -= mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved;
                mobjSocketLayer.AT_MARGINPLUS_ORDER_ENTRY_RESP_Received -= mobjSocketLayer_AT_MARGINPLUS_ORDER_ENTRY_RESP_Received;
                mobjSocketLayer.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received -= mobjSocketLayer_TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received;
                mobjSocketLayer.TC_INT_CURR_NSE_OE_RESP_Recieved -= mobjMatrixSock_TC_INT_CURR_NSE_OE_RESP_Recieved;
                mobjSocketLayer.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received -= mobjSocketLayer_TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received;
                mobjOrder.InvalidCovOrderEntry -= mobjOrder_InvalidCovOrderEntry;
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null) // the security list exists once a window has opened it
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= SetSecurityDataSent;
                mobjSocketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved;
                mobjSocketLayer.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved;
                mobjSocketLayer.TC_INT_LTP_NETPOSITION_RESP -= mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP_Received;
                mobjSocketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved;
                mobjSocketLayer.TC_INT_DRV_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved;
                mobjSocketLayer.TC_INT_TRAILING_ORDER_DTLS_RESP -= mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved;
                mobjSocketLayer.TC_INT_CMD_ORDER_ENTRY_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_ENTRY_RSP_Recieved;
                mobjSocketLayer.TC_INT_CMD_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_DRV_ORDER_MODIFY_RSP_Recieved;
                mobjSocketLayer.TC_INT_CDX_ORDER_MODIFY_RSP_Recieved -= mobjMatrixSock_TC_INT_CDX_ORDER_MODIFY_RSP_Recieved;
                // These static flags outlive the form, so they are reset here before it goes away.
                clsVariables.gbModCanBuy = false;
                clsVariables.gbModCanSELL = false;
                // The pending order window is given this form's Enabled state so its buttons
                // follow it.
                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.DisableEnableButtons(this.Enabled);
                }
                apiRespProgress.ProgressChanged -= ApiRespProgress_ProgressChanged;
                isSqureOff = false;
                clsVariables.CovTcpMarginRequest = false;

                // Inner try so that a failure while closing invoked forms is logged but does not
                // stop the form being released below.
                try
                {
                    clsMain.gobjFrmMdi.CloseInvokedForms(this.Name);
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders-frmCoverOrders_unloadForm", "Exception",
                            ex, "", clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.None);
                }


                // Releases the MDI parent's hold on the form, closes it and nulls the field so the
                // next open creates a new instance.
                if (clsMain.gobjFrmMdi.gobjfrmCoverOrders != null)
                {
                    clsMain.gobjFrmMdi.ReleaseMyForm(clsMain.gobjFrmMdi.gobjfrmCoverOrders);
                    clsMain.gobjFrmMdi.gobjfrmCoverOrders.Close();
                    clsMain.gobjFrmMdi.gobjfrmCoverOrders = null;
                }
                clsVariables.gblnCoverCdxDisable = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_LOG, "frmCoverOrders", "frmCoverOrders_unloadForm", ex, string.Empty,
                          clsConstantsEnums.EnumCriticality.L, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }
    }
}

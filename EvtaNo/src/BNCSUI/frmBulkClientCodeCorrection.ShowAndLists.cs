/*
 * Drives the filter panel and result grid of a form that looks up trades for bulk correction by
 * client code or client type, on the NSE or BSE exchange. The two radio modes, OMS id and
 * security/client, swap which filter group is visible and enabled. The Populate methods fill the
 * combo boxes from the business layer or from master-table queries. ShowClick validates the
 * current filters, turns "ALL" selections into empty filters, sends the query to an equity or
 * derivative trade lookup and binds the result to the spread sheet. UnloadForm undoes the socket
 * subscriptions and saves the grid layout that ShowClick loads, both under the
 * "BulkClientCodeCorr" key.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection : Form
    {
        #region "CLIENT CODE CORRECTION F4"

        /// <summary>
        /// Refills the client id combo from the "CLI" lookup for the current exchange, mode and
        /// instrument. "ALL" goes first and the PRO and OWN ids are left out. After the loop,
        /// SelectedIndex 0 puts the selection back on "ALL" whatever Text was set to inside it. An
        /// empty or null result leaves the combo cleared with no "ALL" entry. Any exception is
        /// logged and not rethrown.
        /// </summary>
        private void PopulateClientId()
        {
            DataTable dtClientId;
            try
            {
                dtClientId = clsBALCommon.gobjclsBulkClientCodeCorr.ResOMSId("CLI", cboExch.Text, rdoOMSId.Checked, cboInstOmsId.Text, cboInstrument.Text);
                cboClientId.Items.Clear();
                if (dtClientId != null && dtClientId.Rows.Count > 0)
                {
                    cboClientId.Items.Add("ALL");
                    for (int i = 0; i < dtClientId.Rows.Count; i++)
                    {
                        // Only ids other than PRO and OWN are added, so these two can never be
                        // chosen as a filter here.
                        if ((dtClientId.Rows[i][colTrdORD_CLIENT_ID].ToString() != "PRO") && (dtClientId.Rows[i][colTrdORD_CLIENT_ID].ToString() != "OWN"))
                        {
                            cboClientId.Items.Add(dtClientId.Rows[i][colTrdORD_CLIENT_ID].ToString());
                            if (cboClientId.Text == string.Empty)
                            {
                                cboClientId.Text = dtClientId.Rows[i][colTrdORD_CLIENT_ID].ToString();
                            }
                        }
                    }
                    cboClientId.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_PopulateClientId", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }

        }

        /// <summary>
        /// Switches the form into OMS id mode: the security/client group is hidden and its controls
        /// disabled, and the OMS group is shown. It does nothing unless rdoOMSId is checked.
        /// </summary>
        private void OmsIdClick()
        {
            try
            {
                if (rdoOMSId.Checked)
                {
                    grpSecCli.Enabled = false;
                    grpSecCli.Visible = false;
                    grpOMS.Enabled = true;
                    grpOMS.Visible = true;
                    lblSecurity.Enabled = false;
                    lblInst.Enabled = false;
                    lblSymbol.Enabled = false;
                    lblExpdate.Enabled = false;
                    lblStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    lblClientId.Enabled = false;
                    cboSecurityId.Enabled = false;
                    cboInstrument.Enabled = false;
                    cboOptType.Enabled = false;
                    cboClientId.Enabled = false;
                    lblOmsId.Enabled = true;
                    cboOmsId.Enabled = true;  
                    // On BSE the correction-type controls are re-applied, and client code
                    // correction becomes the default when neither correction radio is checked.
                    if (cboExch.Text == "BSE")
                    {
                        if (rdoClientCodeCorrection.Checked)
                        {
                            rdoClientCodeClick();
                        }
                        else if (rdoClientTypeCorrection.Checked)
                        {
                            rdoClientTypeClick();
                        }
                        else
                        {
                            rdoClientCodeCorrection.Checked = true;
                            rdoClientCodeClick();
                        }                        
                    }
                    // The OMS id list is loaded before the instrument combo is forced below, so
                    // the lookup sees whatever cboInstOmsId held when this method was called.
                    PopulateOmsId();         
                    if (rdoOMSId.Checked)
                    {
                        // In OMS mode the instrument type is fixed to DRV for NSE and EQU for BSE,
                        // and the combo is locked. ShowClick reads this value to choose the
                        // derivative or the equity query.
                        if (cboExch.Text == "NSE")
                        {                            
                            cboInstOmsId.Enabled = false;
                            cboInstOmsId.Text = "DRV";
                        }
                        else if (cboExch.Text == "BSE")
                        {
                            cboInstOmsId.Enabled = false;
                            cboInstOmsId.Text = "EQU";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_OmsIdClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }
        /// <summary>
        /// Mirror of OmsIdClick for security/client mode: it shows and enables the security and
        /// client filters and disables the OMS id ones. It does not change cboOptType and does not
        /// reload any list.
        /// </summary>
        private void SecurityidClientIdClick()
        {
            try
            {
                if (rdoSecIdClient.Checked)
                {
                    grpSecCli.Enabled = true;
                    grpSecCli.Visible = true;
                    grpOMS.Enabled = false;
                    grpOMS.Visible = false;
                    lblSecurity.Enabled = true;
                    lblInst.Enabled = true;
                    lblSymbol.Enabled = true;
                    lblExpdate.Enabled = true;
                    lblStrikePrice.Enabled = true;
                    lblOptionType.Enabled = true;
                    lblClientId.Enabled = true;

                    cboSecurityId.Enabled = true;
                    cboInstrument.Enabled = true;
                    cboClientId.Enabled = true;
                    lblOmsId.Enabled = false;
                    cboOmsId.Enabled = false;
                    if (cboExch.Text == "BSE")
                    {
                        if (rdoClientCodeCorrection.Checked)
                        {
                            rdoClientCodeClick();
                        }
                        else if (rdoClientTypeCorrection.Checked)
                        {
                            rdoClientTypeClick();
                        }
                        else
                        {
                            rdoClientCodeCorrection.Checked = true;
                            rdoClientCodeClick();
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_SecurityidClientIdClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }

        /// <summary>
        /// Runs a search. It clears the previous results, checks the filters for the chosen
        /// exchange, fetches matching trades, binds them to the grid and colours each row by side.
        /// A failed check writes lblErrorMsg and returns before any query is made. An exception is
        /// logged and leaves whatever the grid holds at that point.
        /// </summary>
        private void ShowClick()
        {
            string strClientID = string.Empty;
            string strSecurityID = string.Empty;
            string strInstr = string.Empty;
            string strExpDate = string.Empty;
            string strStrikePrice = string.Empty;
            string strOptType = string.Empty;
            string strErrMsg;
            bool  blnValidate;
            DataTable dtInfo=null;
            try
            {
                // Resets the header cell, hides the totals labels and clears the text of every
                // cell first, so a search that stops early leaves no stale figures from the
                // previous one.
                fpBuySellOrdDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                lblTotalTrdQty.Text = string.Empty;
                lblTotalTrdQty.Visible = false;
                lblAvgPrice.Text = string.Empty;
                lblAvgPrice.Visible = false;
                fpBuySellOrdDetails_Sheet1.Cells[0, 0, fpBuySellOrdDetails_Sheet1.Rows.Count - 1, fpBuySellOrdDetails_Sheet1.Columns.Count - 1].ResetText();

                // In OMS mode the client filter is always sent empty. Otherwise the combo text is
                // used, and "ALL" is turned into empty further down.
                if (rdoOMSId.Checked)
                    strClientID = string.Empty;
                else
                    strClientID = cboClientId.Text;

                if (cboExch.Text == "NSE")
                {
                    if (rdoSecIdClient.Checked)
                    {
                        strSecurityID = txtSecId.Text;
                        strInstr = cboInstrument.Text;
                        // An expiry still at the default placeholder means no expiry filter. A
                        // parseable date is rewritten in the text box as two-digit day, two-digit
                        // month and four-digit year joined by slashes. strExpDate is then cut from
                        // characters 0-1, 3-4 and 6-9 of that text, which gives the same
                        // dd/MM/yyyy shape. Text that cannot be parsed stops the search.
                        if (txtExpDate.Text == defaultExpdt)
                        {
                            strExpDate = string.Empty;
                        }
                        else if (DateTime.TryParse(txtExpDate.Text, out _))
                        {
                            strExpDate = Convert.ToDateTime(txtExpDate.Text).ToString("dd MM yyyy");
                            txtExpDate.Text = string.Concat(Convert.ToDateTime(strExpDate).Day.ToString("00"), "/", Convert.ToDateTime(strExpDate).Month.ToString("00"), "/", Convert.ToDateTime(strExpDate).Year.ToString());
                            strExpDate = txtExpDate.Text.Substring(0, 2) + "/" + txtExpDate.Text.Substring(3, 2) + "/" + txtExpDate.Text.Substring(6, 4);
                        }
                        else
                        {
                            lblErrorMsg.Text = "Not a Valid Date";
                            return;
                        }
                        strStrikePrice = txtStrikePrice.Text;
                        strOptType = cboOptType.Text;

                        // Shows the derivative detail columns before validation. When the security
                        // validates, they are hidden again so only the security id column stays
                        // visible.
                        fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SYMBOL].Visible = false;
                        fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_INSTR].Visible = true;
                        fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = true;
                        fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = true;
                        fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = true;
                        fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Visible = true;
                        clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExch.Text, txtSecId.Text, cboInstrument.Text, txtExpDate.Text, cboOptType.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text), 0, out blnValidate, out strErrMsg);
                        if (blnValidate==true)
                        {
                            fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SYMBOL].Visible = false;
                            fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_INSTR].Visible = false;
                            fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = false;
                            fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = false;
                            fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = false;
                            fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Visible = true;
                        }

                        // On NSE the client check runs only in security/client mode, after the
                        // column settings above have already been applied.
                        if (cboClientId.Text == string.Empty)
                        {
                            lblErrorMsg.Text = "Select a client ID";
                            return;
                        }
                    }                    
                }
                else if (cboExch.Text == "BSE") 
                {
                    // The BSE checks run in this order: no securities and no clients at all, then
                    // a missing security in security/client mode, then a missing client id, then a
                    // missing OMS id in OMS mode. The first check that fails sets the message and
                    // returns.
                    if(cboSecurityId.Items.Count==0 && cboClientId.Items.Count==0)
                    {
                        lblErrorMsg.Text = "Currently there are no trades";
                        return;
                    }

                    if (rdoSecIdClient.Checked && cboSecurityId.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "Select a security";
                        return;
                    }
                    strSecurityID = cboSecurityId.Text;
                    if (cboClientId.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "Select a client ID";
                        return;
                    }
                    if (rdoOMSId.Checked && cboOmsId.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "Select an OMSId ";
                        return;
                    }
                }

                // "ALL" in the client or security filter is sent to the lookup as an empty string.
                if (strClientID == "ALL")
                    strClientID = string.Empty;
                if (strSecurityID == "ALL")
                    strSecurityID = string.Empty;
                string OmsId;
                OmsId = string.Empty;

                // OMS combo items built by PopulateOmsId look like "1045(X7)". Only the part
                // before '(' is sent, so that item gives "1045". "ALL", an empty value or an item
                // with no bracket, such as "0", is passed unchanged.
                if (cboOmsId.Text != "ALL" && cboOmsId.Text != string.Empty && cboOmsId.Text.IndexOf('(') >= 0)
                    OmsId = cboOmsId.Text.Substring(0, cboOmsId.Text.IndexOf('('));
                else
                    OmsId = cboOmsId.Text;

                // BSE always uses the equity lookup. NSE uses the equity lookup only when the
                // instrument is EQU in OMS mode or EQUITY in security/client mode. Otherwise it
                // calls GetBulkTradesDrv with instrument, expiry, strike and option type, and in
                // OMS mode those four are still empty. For any other exchange dtInfo stays null
                // and the search ends with "No trades found".
                if (cboExch.Text == "BSE")
                {
                    dtInfo = clsBALCommon.gobjclsBulkClientCodeCorr.GetBulkTrades("BSE", strClientID, strSecurityID, OmsId, rdoOMSId.Checked);
                }
                else if (cboExch.Text == "NSE")
                {
                    if (rdoOMSId.Checked)
                    {
                        if (cboInstOmsId.Text == "EQU")
                        {
                            dtInfo = clsBALCommon.gobjclsBulkClientCodeCorr.GetBulkTrades(cboExch.Text, strClientID, strSecurityID, OmsId, rdoOMSId.Checked);
                        }
                        else
                        {
                            dtInfo = clsBALCommon.gobjclsBulkClientCodeCorr.GetBulkTradesDrv(cboExch.Text, strClientID, strSecurityID, OmsId, rdoOMSId.Checked, strInstr, strExpDate, strStrikePrice, strOptType);
                        }
                    }
                    else
                    {
                        if (cboInstrument.Text == "EQUITY")
                        {
                            dtInfo = clsBALCommon.gobjclsBulkClientCodeCorr.GetBulkTrades(cboExch.Text, strClientID, strSecurityID, OmsId, rdoOMSId.Checked);
                        }
                        else
                        {
                            dtInfo = clsBALCommon.gobjclsBulkClientCodeCorr.GetBulkTradesDrv(cboExch.Text, strClientID, strSecurityID, OmsId, rdoOMSId.Checked, strInstr, strExpDate, strStrikePrice, strOptType);
                        }
                    }
                }

                if (dtInfo == null || dtInfo.Rows.Count == 0)
                {
                    lblErrorMsg.Text = " No trades found ";                    
                    return;
                }
                
                DataView dv = null;               

                dv = dtInfo.DefaultView;
                // The grid is bound to the table's DefaultView, so row i of the sheet is taken to
                // match row i of dv in the colouring loop below.
                fpBuySellOrdDetails_Sheet1.DataSource = dv;
              

                // The saved column layout is loaded first, so the visibility settings that follow
                // always override it.
                SettingsManager.LoadFarPointColumnSettting(fpBuySellOrdDetails_Sheet1, "BulkClientCodeCorr");
                // The client type column is hidden for NSE, and the cover/uncover and open/close
                // columns are hidden for every exchange.
                if (cboExch.Text == "NSE")
                {
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_CA_CLIENT_TYPE].Visible = false;
                }
                fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_TRD_COVERUNCOVER].Visible = false;
                fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_TRD_OPENCLOSE].Visible = false;
                
                // For BSE only the security id column is shown among the instrument detail
                // columns.
                if (cboExch.Text == "BSE")
                {                    
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Visible = true;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SYMBOL].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_INSTR].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_EXP_DATE].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_STRIKEPRICE].Visible = false;
                    fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_OPTTYPE].Visible = false;
                }

                // Sell rows ("S") are drawn in red and buy rows ("B") in blue. Any other side
                // value keeps the default colour. Reading Value.ToString() requires the side cell
                // to be non-null in every bound row.
                for (int i = 0; i < dv.Count; i++)
                {
                    if (fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_BUYSELL].Index].Value.ToString() == "S")
                    {
                        fpBuySellOrdDetails_Sheet1.Rows[i].ForeColor = Color.Red;
                    }
                    else if (fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_BUYSELL].Index].Value.ToString() == "B")
                    {
                        fpBuySellOrdDetails_Sheet1.Rows[i].ForeColor = Color.Blue;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_ShowClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }        

        /// <summary>
        /// Fills the instrument-type combo used in OMS mode. Exchanges other than NSE get only EQU.
        /// NSE gets EQU and/or DRV according to the global segment flags, in that order. If neither
        /// NSE flag is set, the list stays empty, SelectedIndex 0 throws, and the exception is
        /// logged.
        /// </summary>
        private void PopulateInstOmsId()
        {
            try
            {
                cboInstOmsId.Items.Clear();
                if (cboExch.Text != "NSE")
                {
                    cboInstOmsId.Items.Add("EQU");
                    cboInstOmsId.SelectedIndex = 0;
                }
                else
                {
                    if (clsVariables.gblnNSE == true)
                        cboInstOmsId.Items.Add("EQU");
                    if (clsVariables.gblnNSEDrv == true)
                        cboInstOmsId.Items.Add("DRV");
                    cboInstOmsId.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_InitializeInstOmsId", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }
        /// <summary>
        /// Sets up client type correction: the new client type input is enabled, and the new client
        /// id and settler inputs are disabled. The title is changed only for BSE.
        /// rdoClientCodeClick applies the opposite settings, so at any time only one set of these
        /// inputs is enabled.
        /// </summary>
        private void rdoClientTypeClick()
        {
            try
            {
                
                if (cboExch.Text == "BSE")
                {
                    this.Text = "Bulk Client Code Correction for BSE Equity";
                }
                lblNewClientType.Enabled = true;
                cboNewClientType.Enabled = true;
                txtNewClientid.Enabled = false;
                lblNewClientId.Enabled = false;
                txtNewSettler.Enabled = false;
                lblNewSettler.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "rdoClientTypeClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }
        /// <summary>
        /// Sets up client code correction: the new client id and settler inputs are enabled and the
        /// client type input is disabled. This is the reverse of rdoClientTypeClick.
        /// </summary>
        private void rdoClientCodeClick()
        {
            try
            {
                
                if (cboExch.Text == "BSE")
                {
                    this.Text = "Bulk Client Code Correction for BSE Equity";
                }

                lblNewClientType.Enabled = false;
                cboNewClientType.Enabled = false;
                txtNewClientid.Enabled = true;
                lblNewClientId.Enabled = true;
                txtNewSettler.Enabled = true;
                lblNewSettler.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "rdoClientCodeClick", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }
     
        /// <summary>
        /// Refills the OMS id combo. It returns at once, leaving the current items untouched,
        /// unless the clsVariables.gstrAFI flag is set.
        /// </summary>
        private void PopulateOmsId()
        {
            try
            {
                if (!(clsVariables.gstrAFI))
                    return;

                DataTable dtClientId;
                // The same ResOMSId lookup as PopulateClientId, with the internal reference column
                // name in place of "CLI" as the first argument.
                dtClientId = clsBALCommon.gobjclsBulkClientCodeCorr.ResOMSId(colTrdORD_INT_REF_ID, cboExch.Text, rdoOMSId.Checked, cboInstOmsId.Text, cboInstrument.Text);
                cboOmsId.Items.Clear();
                if (dtClientId != null && dtClientId.Rows.Count > 0)
                {
                    cboOmsId.Items.Add("ALL");
                    for (int i = 0; i < dtClientId.Rows.Count; i++)
                    {
                        // A non-zero id gets the ClordId from the blotter snapshot added in
                        // brackets, for example "1045(X7)", and ShowClick removes that suffix
                        // again. An id of "0" is added bare, without a blotter lookup.
                        if (dtClientId.Rows[i][colTrdORD_INT_REF_ID].ToString() != "0")
                        {
                            BlotterSnapShot objSnap = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(Convert.ToDouble(dtClientId.Rows[i][colTrdORD_INT_REF_ID]));
                            cboOmsId.Items.Add(dtClientId.Rows[i][colTrdORD_INT_REF_ID].ToString() + "(" + objSnap.ClordId + ")");
                        }
                        else
                        {
                            cboOmsId.Items.Add(dtClientId.Rows[i][colTrdORD_INT_REF_ID].ToString());
                        }
                    }
                    if (cboOmsId.Items.Count > 0)
                    {
                        cboOmsId.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_cboExch_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }

        }

        /// <summary>
        /// For NSE only, lists the distinct non-EQUITY instruments from the instrument master and
        /// adds "ALL" at the end. It then selects the user's saved instrument. Other exchanges
        /// return without changing the combo.
        /// </summary>
        private void PopulateInstr()
        {
            DataTable dtInfo = null;
            string strSQLQuery;

            try
            {
                if (cboExch.Text != "NSE")
                {
                    return;
                }
                cboInstrument.Items.Clear();
                cboInstrument.Enabled = true;
                lblInst.Enabled = true;
                // Single quotes in the exchange text are doubled so the value stays inside the
                // quoted SQL literal.
                strSQLQuery = "select distinct INS_INSTRUMENT_ID from INSTRUMENT_MASTER where INS_EXCH_ID = '" + cboExch.Text.Replace("'", "''") + "' and ins_instrument_id != 'EQUITY'";
                dtInfo = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLQuery);
                if (dtInfo != null && dtInfo.Rows.Count > 0)
                {
                    for (int i = 0; i < dtInfo.Rows.Count; i++)
                    {
                        cboInstrument.Items.Add(dtInfo.Rows[i]["ins_instrument_id"].ToString());
                    }
                    cboInstrument.Items.Add("ALL");
                }
                // If the user's instrument is not EQUITY, the matching item is selected, and with
                // no match the selection is left unchanged. If it is EQUITY, index 4 is selected
                // on the first pass. With an empty list the loop does not run.
                for (int i = 0; i < cboInstrument.Items.Count; i++)
                {
                    if (clsBALCommon.gobjclsVariable.UserInstrument != "EQUITY")
                    {
                        if (cboInstrument.Items[i].ToString() == clsBALCommon.gobjclsVariable.UserInstrument)
                        {
                            cboInstrument.SelectedIndex = i;
                            break;
                        }
                    }
                    else
                    {
                        cboInstrument.SelectedIndex = 4;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "PopulateInstr", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }

        /// <summary>
        /// Rebuilds the option type combo for the selected instrument. "ALL" disables the combo and
        /// leaves it empty. Otherwise option types are loaded only when the instrument master marks
        /// the instrument as allowing option types for NSE.
        /// </summary>
        private void PopulateOptionType()
        {
            DataTable dtInfo = null;
            DataTable dtInfo1 = null;
            string strSQLQuery;
            try
            {
                cboOptType.Items.Clear();
                if (cboInstrument.Text == "ALL")
                {
                    cboOptType.Enabled = false;
                    return;
                }
                strSQLQuery = string.Empty;
                strSQLQuery = "select INS_STRIKE_PRICE_ALLOWED," +
                                    "INS_OPTION_TYPE_ALLOWED " +
                                    "from INSTRUMENT_MASTER   " +
                                    "where INS_INSTRUMENT_ID like '" + cboInstrument.Text.Replace("'", "''") + "'  and INS_EXCH_ID like 'NSE' " +
                                    "and ins_option_type_allowed = 'Y' ";

                // The first query only gates the second. When it returns no rows, dtInfo1 stays
                // null and the combo stays empty.
                dtInfo = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLQuery);

                if (dtInfo.Rows.Count > 0)
                {
                    strSQLQuery = string.Empty;
                    strSQLQuery = "select distinct OPTION_TYPE from SECURITY_EXCH_MAP  where INSTRUMENT_NAME ='" + cboInstrument.Text.Replace("'", "''") + "'";
                    dtInfo1 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLQuery);
                }

                if (dtInfo1 != null && dtInfo1.Rows.Count > 0)
                {
                    for (int i = 0; i < dtInfo1.Rows.Count; i++)
                    {
                        // Each value is read by the column name held in colTrdORD_OPTTYPE, so that
                        // constant has to name the OPTION_TYPE column the query returns.
                        cboOptType.Items.Add(dtInfo1.Rows[i][colTrdORD_OPTTYPE].ToString());
                    }
                }
                // The user's saved option type is preferred. If none is saved, the first listed
                // type is selected.
                if (cboOptType.Items.Count > 0)
                {
                    if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
                    {
                        cboOptType.SelectedIndex = 0;
                    }
                    else
                    {
                        cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "PopulateOptionType", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }

        /// <summary>
        /// Tears the form down. It stops the refresh timer, detaches the socket response handlers,
        /// saves the grid column layout and settings, and releases the form from the MDI parent,
        /// clearing the parent's reference to it.
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                tmrBulkClientCodeCorr.Enabled = false;
                tmrBulkClientCodeCorr.Stop();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection - close_form for bulk CCC", "close_form for bulk CCC");
                // Detaches every handler this form attached, so later socket responses no longer
                // call into the closed form. Both the equity error-trade event and the trade-error
                // event share one handler.
                if (mobjSocket != null)
                {
                    mobjSocket.TC_INT_DRV_TRADE_MODIFY_RSP_Recieved -= mobjSocket_TC_INT_DRV_TRADE_MODIFY_RSP_Recieved;
                    mobjSocket.TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved -= TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved;
                    mobjSocket.TC_INT_EQU_ERROR_TRADE_RSP_Recieved -= mobjSocket_TC_INT_EQU_ERROR_TRADE_RSP_Recieved;
                    mobjSocket.TC_INT_TRADE_ERROR_Recieved -= mobjSocket_TC_INT_EQU_ERROR_TRADE_RSP_Recieved;
                    mobjSocket.TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved -= mobjSocket_TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved;
                }                
                // Saved under the same "BulkClientCodeCorr" key that ShowClick loads, so column
                // widths and order carry over to the next search.
                SettingsManager.SaveFarPointColumnSettting(fpBuySellOrdDetails_Sheet1, "BulkClientCodeCorr");
                SettingsManager.SaveSettings();
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmBulkClientCodeCorr = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CRITICALERROR,"frmBulkClientCodeCorrection", "BulkCCC_UnloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }

        #endregion "CLIENT CODE CORRECTION F4"
    }
}

/*
 * Supports a bulk client-code correction form: it totals and averages the checked trades in the
 * trade grid, checks or unchecks every row, opens shared custodian, security and client pick-lists
 * and takes their selections back into the form's text boxes, and applies rectification responses
 * to the grid row being corrected. The pick-lists live as fields on the shared MDI object, so one
 * instance serves many forms. Each list is stamped with this form's enum value, and each callback
 * ignores any other value. After a rectification response, the grid row at TradeRowNo is updated
 * only if it still matches the expected trade, and the form's controls are re-enabled either way.
 */
#region NameSpace Declaration

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection : System.Windows.Forms.Form
    {
        #region Other Methods
        /// <summary>
        /// This procedure calculates the total trade qty for the 
        /// check trades
        /// </summary>
        private void CalSumTradeQty()
        {
            // Any exception in the loop or the formatting is logged, and the labels keep whatever
            // they showed before.
            try
            {
                // Running totals across checked rows: total quantity, and the sum of price times
                // quantity used for the weighted average.
                double lTrdQty = 0.0, lTotalQty = 0.0, lTrdPrice = 0.0, lNetAmt = 0;
                int lTrdAvgPrice = 0;

                bool blnStatus = false;
                // Only the first NonEmptyRowCount rows are scanned, and column 0 holds each row's
                // check state.
                for (int i = 0; i < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount; i++)
                {
                    // A value that does not parse as a boolean leaves blnStatus false, so that row
                    // counts as unchecked.
                    bool.TryParse(fpBuySellOrdDetails_Sheet1.Cells[i, 0].Value.ToString(), out blnStatus);

                    if (blnStatus == true)
                    {
                        // The BSE and NSE branches do the same thing. A checked row is counted
                        // only when the exchange box reads exactly one of these two, so with any
                        // other exchange both totals stay zero.
                        if (cboExch.Text == "BSE")
                        {
                            lTrdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrd_Qty].Index].Value.ToString());
                            lTotalQty = lTotalQty + lTrdQty;
                            lTrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrd_Price].Index].Value.ToString());
                            // Example: rows of 100 at 10 and 50 at 13 give lTotalQty 150 and
                            // lNetAmt 1000 + 650 = 1650.
                            lNetAmt = lNetAmt + (lTrdPrice * lTrdQty);        
                        }
                        else if (cboExch.Text == "NSE")
                        {
                            lTrdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrd_Qty].Index].Value.ToString());
                            lTotalQty = lTotalQty + lTrdQty;
                            lTrdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuySellOrdDetails_Sheet1.Cells[i, fpBuySellOrdDetails_Sheet1.Columns[colTrd_Price].Index].Value.ToString());
                            lNetAmt = lNetAmt + (lTrdPrice * lTrdQty);        
                        }
                    }
                }
                // lTrdAvgPrice is not a price. It is the second argument passed to Moneyformat
                // below: 2 for BSE, and the user's UserDeimalPrcNetPosition setting for every
                // other exchange.
                if (cboExch.Text == "BSE")
                {
                    lTrdAvgPrice = 2;
                }
                else
                {
                    lTrdAvgPrice = clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition;
                }
                // With no checked quantity, the labels are neither updated nor hidden, and
                // dividing by zero is avoided.
                if (lTotalQty > 0)
                {

                    lblTotalTrdQty.Text = "Total Traded Qty :  " + lTotalQty.ToString();
                    lblTotalTrdQty.Visible = true;

                    double lAvgPrc = 0;
                    // This is a quantity-weighted average. Continuing the example, 1650 / 150 =
                    // 11.
                    lAvgPrc = (lNetAmt) / lTotalQty;
                    lblAvgPrice.Visible = true;
                    lblAvgPrice.Text = " Average Price    : " + clsBALCommon.gobjclsFunction.Moneyformat(lAvgPrc.ToString(), lTrdAvgPrice);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "BulkCCC_CalSumTradeQty", ex);
            }
        }
        /// <summary>
        /// This procedure checks or unchecks all records
        /// </summary>
        /// <param name="checkUnCheck"></param>
        private void SelectAll(bool checkUnCheck)
        {
            try
            {
                // Both branches write the same value to column 0 of every non-empty row. The grid
                // keeps the values; nothing is recalculated here.
                if (checkUnCheck == true)
                {
                    for (int i = 0; i < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount; i++)
                    {
                        fpBuySellOrdDetails_Sheet1.Cells[i, 0].Value = true;
                    }
                }
                else
                {
                    for (int i = 0; i < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount; i++)
                    {
                        fpBuySellOrdDetails_Sheet1.Cells[i, 0].Value = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "BulkCCC_SelectAll", ex);
            }
        }


        /// <summary>
        /// This procedure launches form to select Settlor
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                // A reused instance receives the new exchange and instrument, is routed back to
                // this form with its handler attached once, and is brought forward.
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    // On first use, the list gets this form as its owner and is shown as an owned
                    // window of it.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExch.Text.ToString().Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.frmBulkCCCorrection;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExch.Text.ToString().Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.frmBulkCCCorrection;
                    // Removing the handler before adding it again keeps SetCustId attached once. A
                    // removal with no matching delegate does nothing.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_ShowCustodianList", ex);
            }
        }

        /// <summary>
        /// This procedure sets the value after selecting custodian 
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            // The shared custodian list can serve other forms, so a callback stamped with any
            // other form's enum value is ignored.
            if (penumForm == clsConstantsEnums.EnumForms.frmBulkCCCorrection)
            {
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                {
                    // The selected custodian overwrites any value PopulateClientDetails may have
                    // filled in from the client.
                    txtNewSettler.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian; ;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    // The list is closed and its shared field set to null, so the next
                    // ShowCustodianList builds a fresh instance and attaches the handler again.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
            }
        }


        /// <summary>
        /// This procedure launches the security list
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // Unlike the custodian list, the security list is owned by the MDI form, not by
                // this form.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmBulkCCCorrection;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.Trim();
                    // For EQUITY, InstType is not set. A reused list keeps whatever instrument
                    // type it was last given.
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmBulkCCCorrection;
                    // This adds the handler with no prior removal. It relies on
                    // SetSecurityDataSent detaching the handler each time a selection comes back.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.Trim();
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // A reused list is shown again and then reloaded, so it reflects the new
                    // exchange, symbol and instrument filters.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_ShowSecurityList", ex);
            }
        }

        /// <summary>
        /// This procedure sets the selected security details
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            // Selections made for other forms are ignored.
            if (penumForm == clsConstantsEnums.EnumForms.frmBulkCCCorrection)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    // The exchange combo takes the list's exchange, so picking a security can
                    // change the exchange on this form.
                    cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    // A strike price of "0" is shown as an empty box rather than a zero.
                    if(clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "0")
                      txtStrikePrice.Text = string.Empty;
                        else
                        txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                    txtExpDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry;
                    // The handler is detached and the list is hidden, not closed. The shared
                    // instance survives for reuse, and the next ShowSecurityList attaches exactly
                    // one handler.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
                // These two controls are disabled after any callback for this form, even when the
                // shared list has already gone.
                txtStrikePrice.Enabled = false;
                cboOptType.Enabled = false;
            }
        }


        /// <summary>
        /// This method shows the Client list
        /// </summary>
        private void ShowClientList()
        {
            try
            {
                // The client id typed so far is passed to the list, both when it is first built
                // and when it is reused.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmBulkCCCorrection;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtNewClientid.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtNewClientid.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmBulkCCCorrection;
                    // The handler is added again here without a removal. SetClient closes the list
                    // and clears the field, which drops the instance along with its handlers.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_ShowClientList", ex);
            }
        }
        /// <summary>
        /// This procedure sets the client selected from list and
        /// populates its details
        /// </summary>
        /// <param name="penumForm"></param>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            // The callback acts only when it is stamped for this form and the shared list still
            // exists.
            if (penumForm == clsConstantsEnums.EnumForms.frmBulkCCCorrection && clsMain.gobjFrmMdi.gobjfrmClientList != null)
            {
                // The id must be written before PopulateClientDetails runs, because that method
                // reads it from txtNewClientid.
                txtNewClientid.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                PopulateClientDetails();
                // Closing the list and setting the shared field to null forces the next
                // ShowClientList to build a new list.
                clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
            }
        }

        /// <summary>
        /// When the window closes, UnloadForm runs, and any exception it throws is logged instead
        /// of propagated.
        /// </summary>
        private void frmBulkClientCodeCorrection_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Bull, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        ///  This procedure populates client details
        /// </summary>
        private void PopulateClientDetails()
        {
            try
            {
                String sErrMsg = string.Empty;
                bool bValues = false;
                // Client_Validation checks the new client id and may write a message into sErrMsg.
                // That message is not shown here.
                bValues = clsBALCommon.gobjclsValidation.Client_Validation(txtNewClientid.Text.Trim(), String.Empty, ref sErrMsg);
                if (bValues == true)
                {
                    // Once the client passes validation, its product privileges are initialised
                    // before the custodian lookup for the current exchange and instrument.
                    clsBALCommon.gobjclsFunction.InitializeProductPriv(txtNewClientid.Text.ToString());
                    string sCustId = clsBALCommon.gobjclsFunction.GetCustodianId(cboExch.Text, cboInstrument.Text, txtNewClientid.Text.Trim());
                    // An empty lookup result leaves the current settlor text in place rather than
                    // clearing it.
                    if (sCustId != String.Empty)
                    {
                        txtNewSettler.Text = sCustId;
                    }
                }
                else
                {
                    // For a client that fails validation, the settlor box is cleared so it cannot
                    // keep a custodian from a previous client.
                    txtNewSettler.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "frmBulkClientCodeCorrection_PopulateClientDetails", ex, "", clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Bull, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }

        /// <summary>
        /// Re-enables the whole form, its group boxes, buttons and sort panel, and stops
        /// tmrBulkClientCodeCorr. Both Refresh_Spread overloads call it after handling a response.
        /// </summary>
        private void ResetButtons()
        {
            try
            {
                this.Enabled = true;
                grpClientRectification.Enabled = true;
                grpFrame.Enabled = true;
                grpOMSId.Enabled = true;
                grpSecCli.Enabled = true;
                grpOMS.Enabled = true;
                grpOrderDetails.Enabled = true;
                btnClose.Enabled = true;
                btnRectify.Enabled = true;
                btnRefresh.Enabled = true;
                btnShow.Enabled = true;
                pnlSortButtons.Enabled = true;
                tmrBulkClientCodeCorr.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "ResetButtons", ex, "", clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Bull, "", clsConstantsEnums.EnumRequestType.Response);
            }
        }
        #endregion

        #region Other Events
        /// <summary>
        /// Records this form as the globally active form each time it gains focus, for shared code
        /// that reads clsBALCommon.gobjclsVariable.ActiveForm.
        /// </summary>
        private void frmBulkClientCodeCorrection_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #endregion

        #region Interactive methods
        /// <summary>
        /// Handles a client-code rectification response. A non-zero ReplyCode shows the reply text
        /// as an error and leaves the grid unchanged. On success, the row at TradeRowNo is updated
        /// only if its trade number, buy/sell flag and security id still equal the form's
        /// ExchTrdNo, BuySell and SecurityID fields.
        /// </summary>
        public void Refresh_Spread(InteractiveStructure.INT_CLIENT_CODE_RECTIFY_RESP lStructCleintCodeRectify)
        {
            string sTrdSecurityId = string.Empty;
            string BuySell = string.Empty;
            try
            {
                if (lStructCleintCodeRectify.ReplyCode != 0)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(lStructCleintCodeRectify.ReplyText);
                }
                else
                {
                    double TrdNo = 0.0;
                    // The exchange trade number is compared as a double, so its text must convert
                    // to the same number as ExchTrdNo.
                    TrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns["ORD_TRD_EXCH_TRADE_NO"].Index].Value.ToString());

                    BuySell = fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_BUYSELL].Index].Value.ToString();
                    sTrdSecurityId = fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Index].Value.ToString();

                    // The local BuySell shadows the field of the same name, so the field must be
                    // read as this.BuySell.
                    if (TrdNo == ExchTrdNo && BuySell == this.BuySell && sTrdSecurityId == this.SecurityID)
                    {
                        // The new client id is written first, so it still shows even when the name
                        // lookup below returns nothing.
                        fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_CLIENT_ID].Index].Text = txtNewClientid.Text.Trim();
                        DataTable dtbl;
                        // Single quotes in the id are doubled so they stay inside the SQL string
                        // literal.
                        String strSQL = "Select CM_NAME from CLIENT_MASTER where cm_entity_id = '" + txtNewClientid.Text.Trim().Replace("'", "''") + "'";
                        dtbl = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
                        // The client name cell is changed only when the lookup returns at least
                        // one row, and the first row's CM_NAME is used.
                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_CLIENT_NAME].Index].Text = dtbl.Rows[0]["CM_NAME"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "Refresh_Spread", ex, "", clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Bull, "", clsConstantsEnums.EnumRequestType.Response);
            }
            // This sits outside the try block, so the controls are re-enabled and the timer
            // stopped after success, after an error reply, and after an exception.
            ResetButtons();
        }

        /// <summary>
        /// Handles a client-type rectification response. It follows the same reply-code and
        /// row-matching steps as the client-code overload, but writes the chosen client type from
        /// cboNewClientType into the grid's client-type column.
        /// </summary>
        private void Refresh_Spread(InteractiveStructure.INT_CA_CLASS_RECTIFY_RESP lStructClientTypeRectify)
        {
            string sTrdSecurityId = string.Empty;

            string BuySell = string.Empty;
            try
            {
                if (lStructClientTypeRectify.ReplyCode != 0)
                {
                    lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(lStructClientTypeRectify.ReplyText);
                }
                else
                {
                    double TrdNo = 0.0;

                    TrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns["ORD_TRD_EXCH_TRADE_NO"].Index].Value.ToString());
                    BuySell = fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_BUYSELL].Index].Value.ToString();
                    sTrdSecurityId = fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_SECURITY_ID].Index].Value.ToString();

                    if (TrdNo == ExchTrdNo && BuySell == this.BuySell && sTrdSecurityId == this.SecurityID)
                    {
                        fpBuySellOrdDetails_Sheet1.Cells[TradeRowNo, fpBuySellOrdDetails_Sheet1.Columns[colTrdORD_CA_CLIENT_TYPE].Index].Text = cboNewClientType.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmMining, "frmBulkClientCodeCorrection", "Refresh_Spread", ex, "", clsConstantsEnums.EnumCriticality.General, clsConstantsEnums.EnumRespOutputColor.Bull, "", clsConstantsEnums.EnumRequestType.Response);
            }
            // As in the other overload, this runs whether the response succeeded, failed or threw.
            ResetButtons();
        }

        /// <summary>
        /// Refresh reloads the grid by running the same routine as the Show button.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowClick();
        }

        /// <summary>
        /// Disposes the designer's components container only during an explicit dispose, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

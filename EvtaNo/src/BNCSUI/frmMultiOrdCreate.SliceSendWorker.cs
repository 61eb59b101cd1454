/*
 * Sends a batch of orders, one per filled row of the form's main spread sheet, on a background
 * worker, and restores the form once the worker ends. For each row, DoWork reads the price and
 * quantity cells and picks a settlor from the client master table. It then checks the quantity
 * against what is still outstanding, resolves the security id or ids, and hands the order to the
 * MDI form's derivative, spread or equity send method. Between rows it shares state through the
 * fields _msExch, _mdPrice, _mdQty, _mdDiscQty and _msSettler, the _snapshot object and the global
 * MultiOrdCreateSeqNum. RunWorkerCompleted runs after DoWork returns or cancels: it re-enables the
 * controls, clears the rows, refreshes the outstanding quantity from the blotter, and may close
 * the form.
 */
using System;
using System.Diagnostics;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Windows.Forms;
using MarketWatch = RaldeVia.DrataVex.MarketWatch;
using System.ComponentModel;
using Microsoft.VisualBasic;
using System.Threading;
using FarPoint.Win.Spread;
using System.Data;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        #region For Spread

        /// <summary>
        /// On entering the from-time picker, the shared helper sets its focus behaviour in the Time
        /// display format, so the user edits a time rather than a date.
        /// </summary>
        private void dtpPTFromTime_Enter(object sender, System.EventArgs e)
        {
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpPTFromTime, clsConstantsEnums.DateTimePickerFormat.Time);
        }

        #endregion For Spread

        #region Form

        /// <summary>
        /// Alt+F4 is caught here: the key press is marked suppressed and the form's own unload
        /// routine UnLoadMultiOrdCreate is called. Every other key passes through untouched.
        /// </summary>
        private void frmMultiOrdCreate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Alt && e.KeyCode == Keys.F4)
                {
                    e.SuppressKeyPress = true;
                    UnLoadMultiOrdCreate();
                }                
            }
            catch (Exception Ex)
            {
                // Any exception from the unload is logged at Debug criticality and swallowed, so
                // it never leaves the key handler.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, string.Empty, " frmMultiOrdCreate: frmMultiOrdCreate_KeyDown", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion Form

        #region BackGround Worker For Multi Orders

        /// <summary>
        /// Runs on the worker thread and loops over the sheet rows, sending one order per row. The
        /// locals are declared outside the loop, so a value that a later row does not reassign
        /// carries over from the previous row. Examples are the client type when CM_CLIENT_TYPE is
        /// blank, and the secondary security id outside the spread path. A cancel with e.Cancel
        /// stops the remaining rows, but orders already sent for earlier rows stay sent.
        /// </summary>
        private void bwSlicesSend_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
            DataTable mTblCustomerInfo;
            string lsBSECustodianID = string.Empty, lsNSECustodianID = string.Empty, lsSettlor = string.Empty, lsAccount = string.Empty, lsClientType = string.Empty, lsClientType1 = string.Empty, lsSecurityId = string.Empty;
            int liMarketOrder = 0;
            string lsMktStatus = string.Empty;
            int liRegulatoryIndicater = 0;
            double ldMktProt = 0;
            string lsInstrumentOne = string.Empty, lsInstrumentTwo = string.Empty, lsExpiryOne = string.Empty;
            double ldStrkPrc = 0;
            string lsOptType = string.Empty;
            clsConstantsEnums.EnumInternalTranscode eTranscodeVal;
            string lsProduct = string.Empty, lsOrdType;
            string lsMktToLmt = string.Empty;
            string lsProductType = string.Empty;
            string lsExecTraderID = string.Empty;
            string lsClient = string.Empty;
            string lsSecondarySecurityID = string.Empty;
            string lsSymbol = string.Empty;
            string lsBuySell = string.Empty;
            // Filled from the login here and read again from the login before each send, so the
            // user id sent is always the current login's.
            string lsFrndsUserID = clsBALCommon.gobjclsLogin.UserId;
            int liStopPriceType = 0;
            double ldPercent = 0;
            DataTable mTblExpiryDate;
            string lsExpiry1 = string.Empty, lsExpiry2 = string.Empty;
           
            try
            {
                // Rows are read from index 0 up to NonEmptyRowCount. Each iteration overwrites the
                // exchange, price and quantity fields that the send calls read.
                for (int i = 0; i < fpsMainSheet.NonEmptyRowCount; i++)
                {
                    _msExch = fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_EXCHANGE].Index].Text.ToString();
                    // A price cell of exactly "MKT" makes a market order, with price 0 and flag 1.
                    // Any other text is parsed as a limit price with flag 0. For example, "101.5"
                    // gives _mdPrice 101.5 and liMarketOrder 0.
                    if (fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_PRICE].Index].Text.ToString() == "MKT")
                    {
                        _mdPrice = 0;
                        liMarketOrder = 1;
                    }
                    else
                    {
                        _mdPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_PRICE].Index].Text.ToString());
                        liMarketOrder = 0;
                    }
                    _mdQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[i, fpsMainSheet.Columns[col_QUANTITY].Index].Text.ToString());
                    lsInstrumentOne = txtInstrument.Text;
                    _mdDiscQty = 0;
                    // Only EQUITY orders get a disclosed quantity, computed by CalcDiscQty from
                    // the row quantity. Derivative rows always start with a disclosed quantity of
                    // 0.
                    if (lsInstrumentOne != "EQUITY")
                    {
                        _mdDiscQty = 0;
                    }
                    else
                    {
                        _mdDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(CalcDiscQty(_mdQty));
                    }
                    // BSE rows carry regulatory indicator 0. Market protection is set only for
                    // equity market orders, and it is read from the protection box on the active
                    // tab.
                    if (_msExch == "BSE")
                    {
                        liRegulatoryIndicater = 0;
                        if (_mdDiscQty == _mdQty) _mdDiscQty = _mdQty;
                        if (txtInstrument.Text == "EQUITY" && liMarketOrder == 1)
                        {
                            // Tab 0 reads txtPMKTProt and tab 1 reads txtPQMKTProt. On any other
                            // tab, ldMktProt keeps whatever the previous row left in it.
                            if (tbMultiOrd.SelectedIndex == 0)
                            {
                                if (txtPMKTProt.Text != "")
                                {
                                    // The whole number typed in is scaled by 100, so "5" becomes
                                    // 500. A blank box sends -1 instead.
                                    ldMktProt = clsBALCommon.gobjclsFunction.ConvertToInt(txtPMKTProt.Text) * 100;
                                }
                                else
                                {
                                    ldMktProt = -1;
                                }
                            }
                            else if (tbMultiOrd.SelectedIndex == 1)
                            {
                                if (txtPQMKTProt.Text != "")
                                {
                                    ldMktProt = clsBALCommon.gobjclsFunction.ConvertToInt(txtPQMKTProt.Text) * 100;
                                }
                                else
                                {
                                    ldMktProt = -1;
                                }
                            }
                        }
                        else
                        {
                            ldMktProt = 0;
                        }
                    }
                    else
                    {
                        // Rows for any exchange other than BSE carry regulatory indicator 1 and no
                        // market protection. A disclosed quantity equal to the full quantity is
                        // reset to 0, so quantity 100 with disclosed 100 is sent with disclosed 0.
                        liRegulatoryIndicater = 1;
                        if (_mdDiscQty == _mdQty) _mdDiscQty = 0;
                        ldMktProt = 0;
                    }
                    //Get CustodianID and Settlor
                    mTblCustomerInfo = clsBALCommon.gobjclsorderBlotter.GetCustList(txtClientId.Text);
                    // The client master is queried again for every row, using the same client id.
                    // If the result is null or has no rows, the whole batch is cancelled with a
                    // message, and rows after this one are not sent.
                    if (mTblCustomerInfo == null || mTblCustomerInfo.Rows.Count == 0)
                    {
                        mTblCustomerInfo = null;
                        clsBALCommon.gobjclsFunction.MessageBoxShow("There is data problem in client master. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Cancel = true;
                        return;
                    }
                    
                    // Both branches apply the same rules. Each computes both a BSE and an NSE
                    // custodian whatever the row's exchange; the row's exchange decides later
                    // which one is used.
                    if (cboExchange.Text == "ALL")
                    {
                        if (txtInstrument.Text == "EQUITY")
                        {
                            // The BSE custodian comes from the client's equity or derivative
                            // column, chosen by the instrument. If that column is blank, the
                            // Settlor of the logged-in exchange user for BSE_CM or BSE_FO is used
                            // instead.
                            if (mTblCustomerInfo.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                lsBSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.BSE_CM].Settlor.ToString();
                            }
                            else
                            {
                                lsBSECustodianID = mTblCustomerInfo.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (mTblCustomerInfo.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                lsBSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.BSE_FO].Settlor.ToString();
                            }
                            else
                            {
                                lsBSECustodianID = mTblCustomerInfo.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }
                        }
                        // The client type is set only when CM_CLIENT_TYPE has a value: "FI" stays
                        // "FI", and every other value becomes "CLI". When the column is blank, the
                        // previous row's type, or the initial empty string, is kept.
                        if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                lsClientType = "FI";
                            }
                            else
                            {
                                lsClientType = "CLI";
                            }
                        }
                        // A custodian id typed into txtCustId overrides every NSE rule below.
                        // Otherwise, for equity, an FI client gets "INST". This holds when the
                        // equity column is blank, and also when it is filled but UserDefaultCustId
                        // is false. Any other client gets the column value, or the NSE_CM settlor
                        // if the column is blank.
                        if (txtCustId.Text == string.Empty)
                        {
                            if (txtInstrument.Text == "EQUITY")
                            {
                                if (mTblCustomerInfo.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        lsNSECustodianID = "INST";
                                    }
                                    else
                                    {
                                        lsNSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.NSE_CM].Settlor.ToString();
                                    }
                                }
                                else
                                {
                                    if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI" && clsBALCommon.gobjclsVariable.UserDefaultCustId == false)
                                    {
                                        lsNSECustodianID = "INST";
                                    }
                                    else
                                    {
                                        lsNSECustodianID = mTblCustomerInfo.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                // For derivatives, a blank NSE derivative custodian is allowed
                                // only for non-FI clients, who fall back to the NSE_FO settlor.
                                // For an FI client with no custodian, the batch is cancelled.
                                if (mTblCustomerInfo.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        // The message names the client id, and returning here
                                        // stops all remaining rows, not just this one.
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtClientId.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        e.Cancel = true;
                                        return;
                                    }
                                    lsNSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.NSE_FO].Settlor.ToString();
                                }
                                else
                                {
                                    lsNSECustodianID = mTblCustomerInfo.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }
                            }
                        }
                        else
                        {
                            lsNSECustodianID = txtCustId.Text;
                        }
                    }
                    else
                    {
                        // Mirrors the ALL branch exactly: same column lookups, same fallbacks to
                        // the exchange user's Settlor, and the same FI cancel for NSE derivatives.
                        if (txtInstrument.Text == "EQUITY")
                        {
                            if (mTblCustomerInfo.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                lsBSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.BSE_CM].Settlor.ToString();
                            }
                            else
                            {
                                lsBSECustodianID = mTblCustomerInfo.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (mTblCustomerInfo.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                lsBSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.BSE_FO].Settlor.ToString();
                            }
                            else
                            {
                                lsBSECustodianID = mTblCustomerInfo.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }
                        }
                        if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                lsClientType = "FI";
                            }
                            else
                            {
                                lsClientType = "CLI";
                            }
                        }
                        if (txtCustId.Text == string.Empty)
                        {
                            if (txtInstrument.Text == "EQUITY")
                            {
                                if (mTblCustomerInfo.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        lsNSECustodianID = "INST";
                                    }
                                    else
                                    {
                                        lsNSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.NSE_CM].Settlor.ToString();
                                    }
                                }
                                else
                                {
                                    if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI" && clsBALCommon.gobjclsVariable.UserDefaultCustId == false)
                                    {
                                        lsNSECustodianID = "INST";
                                    }
                                    else
                                    {
                                        lsNSECustodianID = mTblCustomerInfo.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                if (mTblCustomerInfo.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (mTblCustomerInfo.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtClientId.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        e.Cancel = true;
                                        return;
                                    }
                                    lsNSECustodianID = clsVariables.ExchUserDetail[(int)enumExchange.NSE_FO].Settlor.ToString();
                                }
                                else
                                {
                                    lsNSECustodianID = mTblCustomerInfo.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }
                            }
                        }
                        else
                        {
                            lsNSECustodianID = txtCustId.Text;
                        }
                    }
                    // The row's exchange picks which custodian becomes the settlor. BSE uses the
                    // BSE custodian and the client type from the master table. NSE, and any other
                    // exchange text, uses the NSE custodian with client type "CLI".
                    lsClient = "CLI";
                    if (_msExch == "BSE")
                    {
                        lsSettlor = lsBSECustodianID;
                        lsClientType1 = lsClientType;
                    }
                    else if (_msExch == "NSE")
                    {
                        lsSettlor = lsNSECustodianID;
                        lsClientType1 = lsClient;
                    }
                    else
                    {
                        lsSettlor = lsNSECustodianID;
                        lsClientType1 = lsClient;
                    }
                    // A non-empty txtCustId becomes the settlor for every exchange, including BSE,
                    // overriding the custodian chosen just above.
                    if (txtCustId.Text != "")
                    {
                        _msSettler = txtCustId.Text;
                    }
                    else
                    {
                        _msSettler = lsSettlor;
                    }
                    // The snapshot's OIB_ID is held in ldPercent. It is passed to Check_OutQty,
                    // cast to long for each ValidateSecurity call, and passed to the send methods
                    // in their percent argument.
                    ldPercent = _snapshot.OIB_ID;
                    // When Check_OutQty rejects the row quantity, the user is told and this row is
                    // skipped, but the loop carries on with the next row. Nothing is cancelled,
                    // and the pause between rows is skipped.
                    if(Check_OutQty(ldPercent,clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString())) == false)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Order quantity more than outstading quantity ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        #region SecurityValidation
                        // The security id starts as the raw text of txtSecurity. It is replaced by
                        // a looked-up id only on the single-leg derivative path or the spread path
                        // below, so equity orders send the text as typed.
                        lsSecurityId = txtSecurity.Text;
                        lsSymbol = txtSecurity.Text;

                        lsExpiryOne = txtExpiry.Text;
                        if (txtStrikePrice.Text == "")
                        {
                            ldStrkPrc = 0;
                        }
                        else
                        {
                            ldStrkPrc = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text);
                        }
                        lsOptType = txtOptionType.Text;
                        string lsErrMsg = string.Empty;
                        bool lsRequestSent = false;
                        DataRow mdrSecurityId;
                        // A snapshot market type of "SS" selects the two-leg spread lookup. Any
                        // other type looks up a single derivative security from the expiry, option
                        // type and strike typed on the form.
                        if (_snapshot.MktType != "SS")
                        {
                            if (lsInstrumentOne != "EQUITY")
                            {
                                 mdrSecurityId = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, _msExch,
                                lsSymbol, txtInstrument.Text, lsExpiryOne, lsOptType, ldStrkPrc,
                                (long)ldPercent, out lsRequestSent, out lsErrMsg);
                                // If ValidateSecurity reports no request sent, the batch is
                                // cancelled before any id is read from the returned row.
                                if (lsRequestSent == false)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is a problem in the database. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    e.Cancel = true;
                                    return;
                                }
                                lsSecurityId = mdrSecurityId["SEM_SMST_SECURITY_ID"].ToString();
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrumentOne.Trim()] && lsSymbol != "" && lsExpiryOne != "")
                        {
                            // This path runs only when coll_FUTURES marks the trimmed instrument
                            // as true and both symbol and expiry are filled. Otherwise the ids
                            // stay as the text and the previous secondary id. Both leg expiries
                            // are reset first so that values from an earlier row cannot leak in.
                            lsExpiry1 = string.Empty;
                            lsExpiry2 = string.Empty;
                            // Each expiry date for the symbol and instrument is formatted and
                            // upper-cased, then searched for two three-character pieces of
                            // txtExpiry. Characters 1 to 3 identify the first leg and characters 5
                            // to 7 the second, because Mid counts from 1.
                            mTblExpiryDate = clsBALCommon.gobjclsValidation.GetSpreadExpiryDate(lsSymbol, lsInstrumentOne);
                            if (mTblExpiryDate != null && mTblExpiryDate.Rows.Count > 0)
                            {
                                for (int liExpiryRow = 0; liExpiryRow < mTblExpiryDate.Rows.Count; liExpiryRow++)
                                {
                                    // InStr returns 0 when the piece is absent, so a date that
                                    // matches neither piece is skipped.
                                    if ((Strings.InStr(Convert.ToDateTime(mTblExpiryDate.Rows[liExpiryRow][0]).ToString("DD MMM YYYY").ToUpper(),
                                        Strings.Mid(txtExpiry.Text, 1, 3), CompareMethod.Text) == 0) && 
                                        (Strings.InStr(Convert.ToDateTime(mTblExpiryDate.Rows[liExpiryRow][0]).ToString("DD MMM YYYY").ToUpper(),
                                        Strings.Mid(txtExpiry.Text, 5, 3), CompareMethod.Text) == 0))
                                    {
                                        continue;
                                    }
                                    // A date matching the first piece fills lsExpiry1; otherwise a
                                    // match on the second piece fills lsExpiry2. A later matching
                                    // row overwrites an earlier one, so the last match in table
                                    // order wins.
                                    if (Strings.InStr(Convert.ToDateTime(mTblExpiryDate.Rows[liExpiryRow][0]).ToString("DD MMM YYYY").ToUpper(),
                                        Strings.Mid(txtExpiry.Text, 1, 3), CompareMethod.Text) != 0)
                                    {
                                        lsExpiry1 = mTblExpiryDate.Rows[liExpiryRow][0].ToString();
                                    }
                                    else if (Strings.InStr(Convert.ToDateTime(mTblExpiryDate.Rows[liExpiryRow][0]).ToString("DD MMM YYYY").ToUpper(),
                                        Strings.Mid(txtExpiry.Text, 5, 3), CompareMethod.Text) != 0)
                                    {
                                        lsExpiry2 = mTblExpiryDate.Rows[liExpiryRow][0].ToString();
                                    }
                                }
                            }
                            // The first-leg security is looked up with lsExpiry1 and gives
                            // lsSecurityId. The second lookup, with lsExpiry2, gives
                            // lsSecondarySecurityID, and either failure cancels the batch.
                            mdrSecurityId = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, _msExch,
                                lsSymbol, txtInstrument.Text, lsExpiry1, lsOptType, ldStrkPrc,
                                (long)ldPercent, out lsRequestSent, out lsErrMsg);
                            if (lsRequestSent == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("There is a problem in the database. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                return;
                            }
                            lsSecurityId = mdrSecurityId["SEM_SMST_SECURITY_ID"].ToString();
                            DataRow mdrSecurityId1 = clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, _msExch,
                                lsSymbol, txtInstrument.Text, lsExpiry2, lsOptType, ldStrkPrc,
                                (long)ldPercent, out lsRequestSent, out lsErrMsg);
                            if (lsRequestSent == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("There is a problem in the database. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                e.Cancel = true;
                                return;
                            }
                            lsSecondarySecurityID = mdrSecurityId1["SEM_SMST_SECURITY_ID"].ToString();

                        }

                        #endregion SecurityValidation
                        // GetSegment maps the instrument text to a segment code. EQUITY always
                        // uses the plain new-order transcode, segment "G" uses the single future
                        // transcode, and any other segment uses the single option transcode.
                        string lsMktSeg = clsBALCommon.gobjclsVariable.GetSegment[txtInstrument.Text.ToString()];
                        if (txtInstrument.Text == "EQUITY")
                        {
                            eTranscodeVal = clsConstantsEnums.EnumInternalTranscode.NewOrder;
                        }
                        else if (lsMktSeg == "G")
                        {
                            eTranscodeVal = clsConstantsEnums.EnumInternalTranscode.NewOrderFuture_Single;
                        }
                        else
                        {
                            eTranscodeVal = clsConstantsEnums.EnumInternalTranscode.NewOrderOption_Single;
                        }
                        lsOrdType = "NL";
                        lsProduct = "RL";
                        lsExecTraderID = clsBALCommon.gobjclsLogin.EntityId;
                        lsClient = txtClientId.Text;
                        lsMktToLmt = "";
                        // The spread codes BSP and SSP are passed whole, because the spread branch
                        // below tests for them. Any other text is reduced to its first character,
                        // so "BUY" becomes "B". An empty box makes Substring throw, and the catch
                        // then stops the batch.
                        if (txtBuySell.Text != "BSP" && txtBuySell.Text != "SSP")
                        {
                            lsBuySell = txtBuySell.Text.Substring(0,1);
                        }
                        else
                        {
                            lsBuySell = txtBuySell.Text;
                        }
                        lsFrndsUserID = clsBALCommon.gobjclsLogin.UserId;
                        liStopPriceType = 0;
                        // A product id found in ProductValues is mapped through it. Any other
                        // product id is sent as its first character, and an empty product id
                        // throws into the catch.
                        if (clsConstantsEnums.ProductValues.ContainsKey(txtProductID.Text))
                        {
                            lsProductType = clsConstantsEnums.ProductValues[txtProductID.Text];
                        }
                        else
                        {
                            lsProductType = txtProductID.Text.Substring(0,1);
                        }
                        lsMktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(_msExch, clsBALCommon.gobjclsVariable.GetSegment[lsInstrumentOne], lsOrdType);
                        lsMktStatus = "N";
                        // The account code is looked up from the client id. Each row then draws a
                        // fresh order sequence number into the global MultiOrdCreateSeqNum, which
                        // the send call below reads.
                        lsAccount = clsBALCommon.gobjclsValidation.GetAccCode(lsClient);
                        clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                        //Order Source for multi orders
                        lsInstrumentTwo = _snapshot.Source;
                        // EQUITY goes through SendOrderEquity, the only call that carries
                        // ldMktProt. Non-spread derivatives go through SendOrderDerivative. Spread
                        // snapshots go through SendSpreadOrderFromBulk, and only for BSP or SSP;
                        // any other buy/sell code sends nothing for that row.
                        if (lsInstrumentOne != "EQUITY")
                        {
                            if (_snapshot.MktType != "SS")
                            {
                                clsMain.gobjFrmMdi.SendOrderDerivative(0, 1, _msExch, lsFrndsUserID, lsSecurityId, lsOrdType,
                                lsProduct, lsExecTraderID, lsClient, lsClientType1, 0, lsMktToLmt, string.Empty, lsBuySell, clsBALCommon.gobjclsFunction.ConvertToLong(_mdDiscQty.ToString()),
                                clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString()), 0, liMarketOrder, _mdPrice, 0, string.Empty,
                                0, 0, 0, liRegulatoryIndicater, 0, ";", _msSettler, eTranscodeVal, 0, "S", lsProductType, lsMktStatus, ldPercent,
                                clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum, 2000, 0, string.Empty, lsAccount, lsInstrumentTwo, liStopPriceType, string.Empty, string.Empty);
                            }
                            else
                            {
                                // The two spread calls differ only in the code "21" or "22" and in
                                // the side of each leg. BSP sends the legs as "S","B" and SSP as
                                // "B","S". The row quantity is passed once for each leg.
                                if (lsBuySell == "BSP")
                                {
                                    clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(0, 1, _msExch, (int)clsConstantsEnums.EnumInternalTranscode.SpreadOrderSingle,
                                        lsFrndsUserID, (double)clsConstantsEnums.EnumInternalTranscode.SpreadOrderSingle_Multi,
                                        clsBALCommon.gobjclsLogin.UserType.ToString(), lsExecTraderID, lsClient, lsClientType1, string.Empty, "21", _mdPrice,
                                        string.Empty, 0, ";", lsAccount, _msSettler, "S", string.Empty, clsBALCommon.gobjclsLogin.UserType.ToString(),
                                        lsSecurityId, lsSecondarySecurityID, lsOrdType, lsProduct, "S", "B",
                                        0, clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString()), clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString()), 0,
                                        0, liMarketOrder.ToString(), liMarketOrder.ToString(), 0, 0, 0, "0", "0", "0",
                                        liRegulatoryIndicater.ToString(), "0", "O", "O", "U", "U", "0",
                                        "P", lsProductType, lsMktStatus, ldPercent, lsInstrumentTwo,
                                        clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum);
                                }
                                else if (lsBuySell == "SSP")
                                {
                                    clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(0, 1, _msExch, (int)clsConstantsEnums.EnumInternalTranscode.SpreadOrderSingle,
                                        lsFrndsUserID, (double)clsConstantsEnums.EnumInternalTranscode.SpreadOrderSingle_Multi,
                                        clsBALCommon.gobjclsLogin.UserType.ToString(), lsExecTraderID, lsClient, lsClientType1, string.Empty, "22", _mdPrice,
                                        string.Empty, 0, ";", lsAccount, _msSettler, "S", string.Empty, clsBALCommon.gobjclsLogin.UserType.ToString(),
                                        lsSecurityId, lsSecondarySecurityID, lsOrdType, lsProduct, "B", "S",
                                        0, clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString()), clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString()), 0,
                                        0, liMarketOrder.ToString(), liMarketOrder.ToString(), 0, 0, 0, "0", "0", "0",
                                        liRegulatoryIndicater.ToString(), "0", "O", "O", "U", "U", "0",
                                        "P", lsProductType, lsMktStatus, ldPercent, lsInstrumentTwo,
                                        clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum);
                                }
                            }
                        }
                        else
                        {
                            clsMain.gobjFrmMdi.SendOrderEquity(0, 1, _msExch, lsFrndsUserID, lsSecurityId, lsOrdType,
                                lsProduct, lsExecTraderID, lsClient, lsClientType1, 0, lsMktToLmt, string.Empty, lsBuySell, clsBALCommon.gobjclsFunction.ConvertToLong(_mdDiscQty.ToString()),
                                clsBALCommon.gobjclsFunction.ConvertToLong(_mdQty.ToString()), 0, liMarketOrder, _mdPrice, 0, string.Empty,
                                0, 0, 0, liRegulatoryIndicater, 0, ";", _msSettler, eTranscodeVal, 0, "S", "0", "0",
                                lsProductType, lsMktStatus, string.Empty, string.Empty, string.Empty, string.Empty, ldPercent, string.Empty,
                                clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum, 2000, 0, string.Empty, lsAccount, lsInstrumentTwo, ldMktProt, liStopPriceType);
                        }
                        // A 15 ms pause after each sent row spaces out the submissions. It blocks
                        // only the worker thread, not the form.
                        System.Threading.Thread.Sleep(15);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception stops the remaining rows. The user is told and the worker
                // completes as cancelled, so the window stays open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, string.Empty, "tmrMultiOrd_Tick", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.None);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Sending orders stopped: " + Ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }
        
        /// <summary>
        /// Runs when DoWork ends, whether it finished or was cancelled. Both outcomes unlock the
        /// controls and clear the sheet rows. Only the cancelled path moves focus to the custodian
        /// box. Only the normal path re-enables the exchange combo for EQUITY, refreshes the
        /// outstanding quantity and may close the form.
        /// </summary>
        private void bwSlicesSend_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                long liOutQty = 0;
                // The component panel is re-enabled first, for both outcomes, before the cancelled
                // or completed handling below.
                pnlFrmComponent.Enabled = true;
                if (e.Cancelled == true)
                {
                    gbPrice.Enabled = true;
                    gbQty.Enabled = true;
                    btnClose.Enabled = true;
                    btnClear.Enabled = true;
                    btnGenerate.Enabled = true;
                    tbMultiOrd.Enabled = true;
                    txtCustId.Focus();
                    ClearRows();
                }
                else
                {
                    ClearRows();
                    if (txtInstrument.Text == "EQUITY")
                    {
                        cboExchange.Enabled = true;
                    }
                    gbPrice.Enabled = true;
                    gbQty.Enabled = true;
                    tbMultiOrd.Enabled = true;
                    btnClear.Enabled = true;
                    btnClose.Enabled = true;
                    btnGenerate.Enabled = true;
                    // The outstanding quantity is re-read from the blotter for the snapshot's
                    // OIB_ID, so later batches check against the reduced amount. For example, 250
                    // left shows "250" and sets Quantity to 250, while zero or a negative value
                    // shows "0" and sets Quantity to 0.
                    liOutQty = clsBALCommon.gobjclsFunction.ConvertToLong(clsMain.gobjFrmMdi.gobjfrmBlotter.OI_OutstandingQty(_snapshot.OIB_ID).ToString());
                    if (liOutQty > 0)
                    {
                        txtOutQuantity.Text = liOutQty.ToString();
                        _snapshot.Quantity = clsBALCommon.gobjclsFunction.ConvertToDouble(liOutQty.ToString());
                    }
                    else
                    {
                        txtOutQuantity.Text = "0";
                        _snapshot.Quantity = 0;
                    }
                    // On tab 0 or 1 the form closes itself through the close-button handler after
                    // a completed batch. Any other tab leaves it open.
                    if (tbMultiOrd.SelectedIndex == 0 || tbMultiOrd.SelectedIndex == 1)
                    {
                        btnClose_Click(this, new EventArgs());
                    }
                }
            }
            catch (Exception Ex)
            {
                // Errors here are logged with Success criticality and not rethrown, so a failure
                // part-way can leave some controls still disabled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GUI, "frmMultiOrderCreate", "bwSlicesSend_RunWorkerCompleted", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Success, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.None);
            }
        }
        #endregion BackGround Worker For Multi Orders
    }
}

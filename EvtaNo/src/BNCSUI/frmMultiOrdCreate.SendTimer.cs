/*
 * Sends the multi-order grid to the exchange one row per timer tick, and restores the form once
 * every row has been sent. Each tick reads price, quantity and exchange from the grid row at
 * _mlNextRow. It resolves custodian and client codes from the client master, checks the quantity
 * against the snapshot's outstanding quantity and validates the security or spread legs. It then
 * hands the order to SendOrderEquity, SendOrderDerivative or SendSpreadOrderFromBulk on the main
 * MDI form. The fields _mlNextRow, _msExch, _mdPrice, _mdQty, _mdDiscQty, _msSettler and _snapshot
 * carry state between ticks, and the row pointer is the only thing that moves the handler forward.
 */
#region "NameSpaces"
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using static RaldeVia.MiraVex.clsBALCommon;
using static RaldeVia.MiraVex.clsVariables;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        #region tmrMultiOrd_Tick

        /// <summary>
        /// Handles one tick, which either sends the order for the current grid row and advances
        /// _mlNextRow, or finishes the run once that pointer reaches the non-empty row count.
        /// Failure paths disable tmrMultiOrd and re-enable the edit controls before returning. An
        /// exception is only logged, and because the row pointer has not moved, the same row is
        /// tried again on the next tick while the timer stays enabled.
        /// </summary>
        private void tmrMultiOrd_Tick(object sender, EventArgs e)
        {
            DataTable dtParticipant;
            string sCustID = string.Empty;
            string sClientSettler = string.Empty;
            string loForCode = string.Empty;
            string sProClient = string.Empty;
            string sClientInfo = string.Empty;
            string sMarketType = string.Empty;
            int loTotRow = 0;
            int laBuyOrSell;
            string sSymbol = string.Empty;
            string sOptSymbol = string.Empty;
            // Not changed anywhere in this handler, so every order is sent with a GTC value of 0
            // and a stop price of 0.
            int lnGTCYN = 0;
            double lnStopPrice = 0;
            double lnOrderValue = 0; //variable to store order value - 26-FEB-2020 - CHG0035242
            string loSecRefCode = string.Empty;
            string loExpiryDate = string.Empty;
            double lnStrkPrice = 0;
            string loOptionType = string.Empty;
            string lsSegment;
            EnumInternalTranscode liInternalTransCode;
            string lsProduct = string.Empty;
            string lsMktStatus;
            string lsAccTag;
            string lsMktType;
            string lsClrMemCode;
            string lsExChgUsrTag;
            string lsBrCode;
            string lsBuyOrSell;
            string lsEntityId;
            double lnOIBId;
            DataRow drSecurity;
            DataRow drOptSecurity;
            string lsSource = string.Empty;
            int lnVloFlag;
            try
            {
                // The row count is read again on every tick, so rows added or cleared between
                // ticks change when the run ends.
                loTotRow = fpsMainSheet.NonEmptyRowCount;
                if (_mlNextRow < loTotRow)
                {
                    // The exchange comes from each row rather than from the form, so one run can
                    // mix BSE and NSE rows.
                    _msExch = fpsMainSheet.Cells[_mlNextRow, fpsMainSheet.Columns[col_EXCHANGE].Index].Text;  //CHG0035242, Multiorder Exchange Code
                    // A price cell reading "MKT" makes a market order with price 0 and laBuyOrSell
                    // set to 1. Any other text is converted to a limit price and sets laBuyOrSell
                    // to 0, which later decides whether the BSE market-protection value applies.
                    if (fpsMainSheet.Cells[_mlNextRow, fpsMainSheet.Columns[col_PRICE].Index].Text == "MKT")
                    {
                        _mdPrice = 0;
                        laBuyOrSell = 1;
                    }
                    else
                    {
                        _mdPrice = gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[_mlNextRow, fpsMainSheet.Columns[col_PRICE].Index].Text);
                        laBuyOrSell = 0;
                    }
                    // Quantity is stored as a double here and converted with
                    // ConvertToLong(ToString()) at each send call.
                    _mdQty = gobjclsFunction.ConvertToDouble(fpsMainSheet.Cells[_mlNextRow, fpsMainSheet.Columns[col_QUANTITY].Index].Text);
                    string strInstrument = txtInstrument.Text;
                    // Disclosed quantity is computed only for EQUITY, through CalcDiscQty. Every
                    // other instrument sends 0.
                    _mdDiscQty = 0;
                    if (strInstrument != "EQUITY")
                    {
                        _mdDiscQty = 0;
                    }
                    else
                    {
                        _mdDiscQty = gobjclsFunction.ConvertToDouble(CalcDiscQty(_mdQty));
                    }

                    int laDiscloseFlag;
                    // BSE rows use disclose flag 0 and keep the disclosed quantity as computed.
                    // Market equity orders on BSE also carry a protection value in lnOrderValue,
                    // which is passed only to SendOrderEquity.
                    if (_msExch == "BSE")
                    {
                        laDiscloseFlag = 0;
                        if (_mdDiscQty == _mdQty) { _mdDiscQty = _mdQty; }
                        if (txtInstrument.Text == "EQUITY" && laBuyOrSell == 1)
                        {
                            // Tab 0 reads the protection from txtPMKTProt and tab 1 from
                            // txtPQMKTProt. For example, "5" becomes 5 * 100 = 500, and an empty
                            // box sends -1. On any other tab the value stays at its initial 0.
                            if (tbMultiOrd.SelectedIndex == 0) //put %
                            {
                                if (txtPMKTProt.Text != "") //Added For CHG0041731
                                    lnOrderValue = gobjclsFunction.ConvertToInt(txtPMKTProt.Text) * 100; //Added For CHG0041731
                                else
                                    lnOrderValue = -1;
                            }
                            else if (tbMultiOrd.SelectedIndex == 1) //put quantity
                            {
                                if (txtPQMKTProt.Text != "") //Added For CHG0041731
                                    lnOrderValue = gobjclsFunction.ConvertToInt(txtPQMKTProt.Text) * 100; //Added For CHG0041731
                                else
                                    lnOrderValue = -1;
                            }
                        }
                        else
                        {
                            // BSE limit orders and BSE non-equity orders carry no protection
                            // value.
                            lnOrderValue = 0;
                        }
                    }
                    else
                    {
                        // Non-BSE rows use disclose flag 1. A disclosed quantity equal to the full
                        // quantity is sent as 0, so qty 100 with CalcDiscQty giving 100 goes out
                        // with disclosed 0.
                        laDiscloseFlag = 1;
                        if (_mdDiscQty == _mdQty) { _mdDiscQty = 0; }
                        lnOrderValue = 0;
                    }

                    // The client master is fetched again on every tick, and only its first row is
                    // read below.
                    dtParticipant = gobjclsorderBlotter.GetCustList(txtClientId.Text);

                    // A missing or empty client record stops the whole run, clears the grid and
                    // hands the controls back to the user.
                    if (dtParticipant == null || dtParticipant.Rows.Count == 0)
                    {
                        tmrMultiOrd.Enabled = false;
                        gobjclsFunction.MessageBoxShow("There is data problem in client master. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Information); //CHG0035242
                        dtParticipant = null;
                        ClearRows();
                        gbPrice.Enabled = true;
                        gbQty.Enabled = true;
                        btnClose.Enabled = true;
                        btnClear.Enabled = true;
                        btnGenerate.Enabled = true;
                        tmrMultiOrd.Enabled = false;
                        return;
                    }

                    //validation for blank BSE cust id for All exchanges
                    if (cboExchange.Text == "ALL")
                    {
                        // sCustID is the BSE custodian. The client's equity or derivative BSE
                        // custodian column is used when filled, otherwise the Settlor of
                        // ExchUserDetail entry 4 for equity or entry 5 for derivatives.
                        if (txtInstrument.Text == "EQUITY")
                        {
                            if (dtParticipant.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                sCustID = ExchUserDetail[4].Settlor.ToString();
                            }
                            else
                            {
                                sCustID = dtParticipant.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (dtParticipant.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                sCustID = ExchUserDetail[5].Settlor.ToString();
                            }
                            else
                            {
                                sCustID = dtParticipant.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }
                        }
                        // sProClient becomes "FI" for client type FI and "CLI" for any other
                        // non-empty type. An empty client type leaves it empty, which only
                        // survives to the send call on BSE rows.
                        if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                sProClient = "FI";
                            }
                            else
                            {
                                sProClient = "CLI";
                            }
                        }

                        // sClientSettler is the NSE custodian, and a value typed in txtCustId
                        // overrides every lookup.
                        if (txtCustId.Text == string.Empty)
                        {
                            if (txtInstrument.Text == "EQUITY")
                            {
                                // With no NSE equity custodian on file, FI clients get "INST" and
                                // others get the Settlor of ExchUserDetail entry 0. With a
                                // custodian on file, FI clients still get "INST" unless
                                // gobjclsVariable.UserDefaultCustId is set.
                                if (dtParticipant.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        sClientSettler = "INST";
                                    }
                                    else
                                    {
                                        sClientSettler = ExchUserDetail[0].Settlor.ToString();
                                    }
                                }
                                else if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI" && !gobjclsVariable.UserDefaultCustId)
                                {
                                    sClientSettler = "INST";
                                }
                                else
                                {
                                    sClientSettler = dtParticipant.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                }
                            }
                            else
                            {
                                // For derivatives without an NSE custodian, an FI client cannot
                                // fall back to a default, so the run is stopped and the grid
                                // cleared. Other clients fall back to the Settlor of
                                // ExchUserDetail entry 1.
                                if (dtParticipant.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        tmrMultiOrd.Enabled = false;
                                        gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtClientId.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        gbPrice.Enabled = true;
                                        gbQty.Enabled = true;
                                        btnClose.Enabled = true;
                                        btnClear.Enabled = true;
                                        btnGenerate.Enabled = true;
                                        tbMultiOrd.Enabled = true;
                                        txtCustId.Focus();
                                        ClearRows();
                                        return;
                                    }

                                    sClientSettler = ExchUserDetail[1].Settlor.ToString();

                                }
                                else
                                {
                                    // This derivative branch reads the NSE derivative custodian
                                    // column, the same one the emptiness check just above
                                    // tested.
                                    sClientSettler = dtParticipant.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }
                            }
                        }
                        else
                        {
                            // The typed custodian is used as given, with no check against the
                            // client master.
                            sClientSettler = txtCustId.Text;
                        }
                    }
                    else
                    {
                        // When a single exchange is selected, the same custodian and client-type
                        // rules as the ALL branch above are applied.
                        if (txtInstrument.Text == "EQUITY")
                        {
                            if (dtParticipant.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                sCustID = ExchUserDetail[4].Settlor.ToString();
                            }
                            else
                            {
                                sCustID = dtParticipant.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (dtParticipant.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                sCustID = ExchUserDetail[5].Settlor.ToString();
                            }
                            else
                            {
                                sCustID = dtParticipant.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }
                        }
                        if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                        {
                            if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                            {
                                sProClient = "FI";
                            }
                            else
                            {
                                sProClient = "CLI";
                            }
                        }

                        if (txtCustId.Text == string.Empty)
                        {
                            if (txtInstrument.Text == "EQUITY")
                            {
                                if (dtParticipant.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        sClientSettler = "INST";
                                    }
                                    else
                                    {
                                        sClientSettler = ExchUserDetail[0].Settlor.ToString();
                                    }
                                }
                                else if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI" && !gobjclsVariable.UserDefaultCustId)
                                {
                                    sClientSettler = "INST";
                                }
                                else
                                {
                                    sClientSettler = dtParticipant.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                }
                            }
                            else
                            {
                                if (dtParticipant.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                                {
                                    if (dtParticipant.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                    {
                                        tmrMultiOrd.Enabled = false;
                                        gobjclsFunction.MessageBoxShow("NSE DRV custodian not found for client ID " + txtClientId.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        gbPrice.Enabled = true;
                                        gbQty.Enabled = true;
                                        btnClose.Enabled = true;
                                        btnClear.Enabled = true;
                                        btnGenerate.Enabled = true;
                                        tbMultiOrd.Enabled = true;
                                        txtCustId.Focus();
                                        ClearRows();
                                        return;
                                    }
                                    sClientSettler = ExchUserDetail[1].Settlor.ToString();
                                }
                                else
                                {
                                    sClientSettler = dtParticipant.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                }
                            }
                        }
                        else
                        {
                            sClientSettler = txtCustId.Text;
                        }
                    }
                    // Only BSE rows keep the client type from the master. NSE and every other
                    // exchange send "CLI".
                    sClientInfo = "CLI";
                    // loForCode picks the custodian for the row's exchange: sCustID for BSE, and
                    // sClientSettler for NSE and anything else.
                    switch (_msExch)
                    {
                        case "BSE":
                            loForCode = sCustID;
                            break;
                        case "NSE":

                            loForCode = string.Empty;
                            loForCode = sClientSettler;
                            sProClient = sClientInfo;
                            break;
                        default:
                            loForCode = sClientSettler;
                            sProClient = sClientInfo;
                            break;
                    }
                    // The settler sent with the order is the typed custodian when present,
                    // otherwise the exchange-specific code chosen just above.
                    if (txtCustId.Text != "")
                    {
                        _msSettler = txtCustId.Text;
                    }
                    else
                    {
                        _msSettler = loForCode;
                    }
                    // CHeck For Outstanding Qty
                    // Begin Check Outstanding Qty
                    lnOIBId = _snapshot.OIB_ID;
                    // Each row is checked against the outstanding quantity of the snapshot's
                    // OIB_ID before anything is sent.
                    if (!Check_OutQty(lnOIBId, gobjclsFunction.ConvertToLong(_mdQty.ToString())))
                    {
                        // The row is skipped by advancing the pointer but the timer is left
                        // running, so the next tick moves on to the following row after the
                        // message is dismissed.
                        _mlNextRow += 1;
                        gobjclsFunction.MessageBoxShow("Order quantity more than outstading quantity ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The typed security is the symbol used unless a validation below replaces it
                    // with SEM_SMST_SECURITY_ID. Non-spread equity orders always keep the typed
                    // value.
                    sSymbol = txtSecurity.Text;
                    loSecRefCode = txtSecurity.Text;
                    loExpiryDate = txtExpiry.Text;
                    // An empty strike box is treated as strike 0 rather than passed to the
                    // converter.
                    if (txtStrikePrice.Text == "")
                    {
                        lnStrkPrice = 0;
                    }
                    else
                    {
                        lnStrkPrice = gobjclsFunction.ConvertToDouble(txtStrikePrice.Text);
                    }

                    loOptionType = txtOptionType.Text;
                    string dlngRefNo = string.Empty;
                    bool blRetVal = false;
                    // Non-spread orders validate a single security, and only for non-equity
                    // instruments. Market type "SS" instead resolves two legs by expiry.
                    if (_snapshot.MktType != "SS")
                    {
                        if (strInstrument != "EQUITY")
                        {
                            // ValidateSecurity returns the security row and reports success
                            // through blRetVal. A failure stops the run in the same way as the
                            // client-master check.
                            drSecurity = gobjclsValidation.ValidateSecurity(txtClientId.Text, _msExch, loSecRefCode, txtInstrument.Text, loExpiryDate, loOptionType, lnStrkPrice, (long)lnOIBId, out blRetVal, out dlngRefNo);
                            if (!blRetVal)
                            {
                                tmrMultiOrd.Enabled = false;
                                gobjclsFunction.MessageBoxShow("There is a problem in the database. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gbPrice.Enabled = true;
                                gbQty.Enabled = true;
                                btnClose.Enabled = true;
                                btnClear.Enabled = true;
                                btnGenerate.Enabled = true;
                                tbMultiOrd.Enabled = true;
                                txtCustId.Focus();
                                ClearRows();
                                return;
                            }
                            sSymbol = drSecurity["SEM_SMST_SECURITY_ID"].ToString();

                        }
                    }
                    else
                    {
                        // Both leg expiries start empty. If the instrument is not in coll_FUTURES,
                        // or the security or expiry box is blank, no leg is resolved and sSymbol
                        // stays the typed text while sOptSymbol stays empty.
                        string sBuyExpiry = string.Empty;
                        string sSellExpiry = string.Empty;
                        if (gobjclsVariable.coll_FUTURES[strInstrument.Trim()] && loSecRefCode != "" && loExpiryDate != "")
                        {

                            DataTable dtSpreadExpiry;
                            // Fetches the candidate expiry dates for the security, and only the
                            // first column of each row is used.
                            dtSpreadExpiry = gobjclsValidation.GetSpreadExpiryDate(loSecRefCode, strInstrument);
                            if (dtSpreadExpiry != null && dtSpreadExpiry.Rows.Count > 0)
                            {

                                // Each candidate date is formatted, upper-cased and searched
                                // case-insensitively for two three-character pieces of txtExpiry.
                                // Characters 1–3 select the buy leg and characters 5–7 the sell
                                // leg, so "JAN-FEB" looks for "JAN" and "FEB".
                                for (int i = 0; i <= dtSpreadExpiry.Rows.Count - 1; i++)
                                {

                                    if (Strings.InStr(System.Convert.ToDateTime(dtSpreadExpiry.Rows[i][0]).ToString("DD MMM YYYY").ToUpper(), Strings.Mid(txtExpiry.Text, 1, 3), CompareMethod.Text) != 0 || Strings.InStr(System.Convert.ToDateTime(dtSpreadExpiry.Rows[i][0]).ToString("DD MMM YYYY").ToUpper(), Strings.Mid(txtExpiry.Text, 5, 3), CompareMethod.Text) != 0)
                                    {
                                        // A date matching the first piece always becomes the buy
                                        // expiry, even if it also matches the second. When several
                                        // dates match, the last one in the table wins.
                                        if (Strings.InStr(System.Convert.ToDateTime(dtSpreadExpiry.Rows[i][0]).ToString("DD MMM YYYY").ToUpper(), Strings.Mid(txtExpiry.Text, 1, 3), CompareMethod.Text) != 0)

                                        { sBuyExpiry = dtSpreadExpiry.Rows[i][0].ToString(); }
                                        else if (Strings.InStr(System.Convert.ToDateTime(dtSpreadExpiry.Rows[i][0]).ToString("DD MMM YYYY").ToUpper(), Strings.Mid(txtExpiry.Text, 5, 3), CompareMethod.Text) != 0)
                                        { sSellExpiry = dtSpreadExpiry.Rows[i][0].ToString(); }
                                    }
                                }
                            }
                            // The buy-leg expiry gives sSymbol, and the sell-leg expiry resolved
                            // next gives sOptSymbol. Either failure stops the run.
                            drSecurity = gobjclsValidation.ValidateSecurity(txtClientId.Text, _msExch, loSecRefCode, txtInstrument.Text, sBuyExpiry, loOptionType, lnStrkPrice, (long)lnOIBId, out blRetVal, out dlngRefNo);
                            if (!blRetVal)
                            {
                                tmrMultiOrd.Enabled = false;
                                gobjclsFunction.MessageBoxShow("There is a problem in the database. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gbPrice.Enabled = true;
                                gbQty.Enabled = true;
                                btnClose.Enabled = true;
                                btnClear.Enabled = true;
                                btnGenerate.Enabled = true;
                                tbMultiOrd.Enabled = true;
                                txtCustId.Focus();
                                ClearRows();
                                return;
                            }
                            sSymbol = drSecurity["SEM_SMST_SECURITY_ID"].ToString();
                            drOptSecurity = gobjclsValidation.ValidateSecurity(txtClientId.Text, _msExch, loSecRefCode, txtInstrument.Text, sSellExpiry, loOptionType, lnStrkPrice, (long)lnOIBId, out blRetVal, out dlngRefNo);
                            if (!blRetVal)
                            {
                                tmrMultiOrd.Enabled = false;
                                gobjclsFunction.MessageBoxShow("There is a problem in the database. Please refresh", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gbPrice.Enabled = true;
                                gbQty.Enabled = true;
                                btnClose.Enabled = true;
                                btnClear.Enabled = true;
                                btnGenerate.Enabled = true;
                                tbMultiOrd.Enabled = true;
                                txtCustId.Focus();
                                ClearRows();
                                return;
                            }
                            sOptSymbol = drOptSecurity["SEM_SMST_SECURITY_ID"].ToString();
                        }
                    }
                    // The segment lookup assumes the instrument text is a key of GetSegment.
                    lsSegment = gobjclsVariable.GetSegment[txtInstrument.Text.ToString()];
                    // The transaction code is the equity entry code for EQUITY, the F&O code for
                    // segment "G", and the SLB code for every other segment.
                    if (txtInstrument.Text == "EQUITY")
                    {
                        liInternalTransCode = EnumInternalTranscode.EQ_ONLINE_ORDER_ENTRY_REQ;
                    }
                    else if (lsSegment == "G")
                    {
                        liInternalTransCode = EnumInternalTranscode.FO_PRO_ORDER_ENTRY_REQ;
                    }
                    else
                    {
                        liInternalTransCode = EnumInternalTranscode.SLB_ORDER_ENTRY_REQ;
                    }
                    // Account tag "NL" and market type "RL" are fixed for every order this handler
                    // sends. The same account tag is also passed to GetMktStatus.
                    lsAccTag = "NL";
                    lsMktType = "RL";
                    lsClrMemCode = gobjclsLogin.EntityId;
                    lsExChgUsrTag = txtClientId.Text;
                    lsBrCode = "";
                    // Plain buy/sell text is cut to its first character, so "BUY" becomes "B". The
                    // spread sides "BSP" and "SSP" are kept whole because the spread branch below
                    // compares against them.
                    if (txtBuySell.Text != "BSP" && txtBuySell.Text != "SSP")
                    {
                        lsBuyOrSell = txtBuySell.Text.Substring(0, 1);
                    }
                    else
                    {
                        lsBuyOrSell = txtBuySell.Text;
                    }
                    lsEntityId = gobjclsLogin.UserId;
                    lnVloFlag = 0;
                    
                    // Product text found in ProductValues is mapped. Anything else is cut to its
                    // first character, so an unmapped "Intraday" sends "I".
                    if (ProductValues.ContainsKey(txtProductID.Text))
                    {
                        lsProduct = ProductValues[txtProductID.Text];
                    }
                    else
                    {
                        lsProduct = txtProductID.Text.Substring(0, 1);
                    }
                    lsMktStatus = gobjclsFunction.GetMktStatus(_msExch, gobjclsVariable.GetSegment[strInstrument], lsAccTag);
                    lsMktStatus = "N";
                    // The account code is looked up from the client ID and is passed to every send
                    // path as the market type argument.
                    sMarketType = gobjclsValidation.GetAccCode(lsExChgUsrTag);
                    // A new sequence number is taken for each row and stored globally, and the
                    // same value is passed to whichever send method runs.
                    gobjclsVariable.MultiOrdCreateSeqNum = gobjclsFunction.GetOrderSequenceNumber();
                    lsSource = _snapshot.Source;
                    // Equity always goes through SendOrderEquity. Non-equity orders go through
                    // SendOrderDerivative, or through SendSpreadOrderFromBulk when the snapshot
                    // market type is "SS".
                    if (strInstrument != "EQUITY")
                    {
                        if (_snapshot.MktType != "SS")
                        {
                            // The disclosed quantity and disclose flag worked out above are passed
                            // through here, while the BSE protection value is not.
                            clsMain.gobjFrmMdi.SendOrderDerivative(0, 1, _msExch, lsEntityId, sSymbol, lsAccTag, lsMktType, lsClrMemCode, lsExChgUsrTag, sProClient, 0, lsBrCode, string.Empty, lsBuyOrSell, gobjclsFunction.ConvertToLong(_mdDiscQty.ToString()), gobjclsFunction.ConvertToLong(_mdQty.ToString()), lnGTCYN, laBuyOrSell, _mdPrice, lnStopPrice, string.Empty, 0, 0, 0, laDiscloseFlag, 0, ";", _msSettler, liInternalTransCode, lnVloFlag, "S", lsProduct, lsMktStatus, lnOIBId, gobjclsVariable.MultiOrdCreateSeqNum, 2000, 0, string.Empty, sMarketType, lsSource, lnVloFlag, string.Empty, string.Empty);
                        }
                        else
                        {
                            // BSP and SSP differ in the leg sides passed ("S","B" versus "B","S")
                            // and in the code string. A spread row whose side is neither sends
                            // nothing, but the row pointer still advances.
                            if (lsBuyOrSell == "BSP")
                            {
                                clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(0, 1, _msExch, 2100, lsEntityId, -4407, gobjclsLogin.UserType.ToString(), lsClrMemCode, "" + lsExChgUsrTag, sProClient, "", "21", _mdPrice, string.Empty, 0, ";", sMarketType, _msSettler, "S", string.Empty, gobjclsLogin.UserType.ToString(), sSymbol, sOptSymbol, lsAccTag, lsMktType, "S", "B", 0, gobjclsFunction.ConvertToLong(_mdQty.ToString()), gobjclsFunction.ConvertToLong(_mdQty.ToString()), 0, 0, laBuyOrSell.ToString(), laBuyOrSell.ToString(), 0, 0, 0, "0", "0", "0", laDiscloseFlag.ToString(), "0", "O", "O", "U", "U", "0", "P", lsProduct, lsMktStatus, lnOIBId, lsSource, gobjclsVariable.MultiOrdCreateSeqNum);
                            }
                            else if ((lsBuyOrSell) == "SSP")
                            {
                                clsMain.gobjFrmMdi.SendSpreadOrderFromBulk(0, 1, _msExch, 2100, lsEntityId, -4407, gobjclsLogin.UserType.ToString(), lsClrMemCode, "" + lsExChgUsrTag, sProClient, "", "22", _mdPrice, string.Empty, 0, ";", sMarketType, _msSettler, "S", string.Empty, gobjclsLogin.UserType.ToString(), sSymbol, sOptSymbol, lsAccTag, lsMktType, "B", "S", 0, gobjclsFunction.ConvertToLong(_mdQty.ToString()), gobjclsFunction.ConvertToLong(_mdQty.ToString()), 0, 0, laBuyOrSell.ToString(), laBuyOrSell.ToString(), 0, 0, 0, "0", "0", "0", laDiscloseFlag.ToString(), "0", "O", "O", "U", "U", "0", "P", lsProduct, lsMktStatus, lnOIBId, lsSource, gobjclsVariable.MultiOrdCreateSeqNum);

                            }
                        }
                    }
                    else
                    {
                        // This is the only send path that carries lnOrderValue, the BSE
                        // market-protection value computed above.
                        clsMain.gobjFrmMdi.SendOrderEquity(0, 1, _msExch, lsEntityId, sSymbol, lsAccTag, lsMktType, lsClrMemCode, lsExChgUsrTag, sProClient, 0, lsBrCode, string.Empty, lsBuyOrSell, gobjclsFunction.ConvertToLong(_mdDiscQty.ToString()), gobjclsFunction.ConvertToLong(_mdQty.ToString()), lnGTCYN, laBuyOrSell, _mdPrice, lnStopPrice, string.Empty, 0, 0, 0, laDiscloseFlag, 0, ";", _msSettler, liInternalTransCode, lnVloFlag, "S", "0", "0", lsProduct, lsMktStatus, string.Empty, string.Empty, string.Empty, string.Empty, lnOIBId, string.Empty, gobjclsVariable.MultiOrdCreateSeqNum, 2000, 0, string.Empty, sMarketType, lsSource, lnOrderValue, lnVloFlag); //ADDED FOR CHG0035242 - 26-FEB-2020
                    }

                    // timerFormUnload is switched off after every sent row and again at the end of
                    // the run.
                    timerFormUnload.Enabled = false;
                    // Advancing only after a send lets the next tick pick up the following row.
                    _mlNextRow += 1;
                }
                else
                {
                    // Reached once every row has been processed. It clears the grid, re-enables
                    // editing and stops both timers before the outstanding quantity is refreshed.
                    ClearRows();
                    if (txtInstrument.Text == "EQUITY") { cboExchange.Enabled = true; }
                    gbPrice.Enabled = true;
                    gbQty.Enabled = true;
                    tbMultiOrd.Enabled = true;
                    btnClear.Enabled = true;
                    btnClose.Enabled = true;
                    btnGenerate.Enabled = true;
                    tmrMultiOrd.Enabled = false;
                    timerFormUnload.Enabled = false;
                    // The blotter's current outstanding quantity for the snapshot's OIB_ID
                    // replaces the snapshot quantity. Zero or a negative value is shown and stored
                    // as 0.
                    long lnOutstndQty = gobjclsFunction.ConvertToLong(clsMain.gobjFrmMdi.gobjfrmBlotter.OI_OutstandingQty(_snapshot.OIB_ID).ToString());
                    if (lnOutstndQty > 0)
                    {
                        txtOutQuantity.Text = lnOutstndQty.ToString();
                        _snapshot.Quantity = gobjclsFunction.ConvertToDouble(lnOutstndQty.ToString());
                    }
                    else
                    {
                        txtOutQuantity.Text = "0";
                        _snapshot.Quantity = 0;
                    }
                    // On tabs 0 and 1 the form is closed through btnClose_Click once the run ends,
                    // while other tabs stay open.
                    if (tbMultiOrd.SelectedIndex == 0 || tbMultiOrd.SelectedIndex == 1)
                        btnClose_Click(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged under the handler's name with normal criticality, and
                // nothing else is reset.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.CLIENT, string.Empty, "tmrMultiOrd_Tick", ex, string.Empty, EnumCriticality.NORMAL, EnumRespOutputColor.BLACK, DateTime.Now.ToString(), EnumRequestType.BLANK);

            }

        }

        #endregion

    }
}

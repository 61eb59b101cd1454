/*
 * Supports the derivatives order-entry form in three ways: it opens the security and custodian
 * picker windows, it looks up master data, and it warns when an order may hit a quantity or price
 * freeze. The pickers are single instances held on the MDI parent and reused between calls. Each
 * picker reports a selection through a callback that copies values back into this form's fields.
 * FreezeValidation resolves the exchange security id, lets Pricevalidation check the price band,
 * then works out a freeze quantity and may open a modal warning. Both validation methods read and
 * write the static flag clsVariables.gbQtyPriceFreezeValidtnDrv, and FreezeValidation returns it
 * as its result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryDrv : System.Windows.Forms.Form
    {
        #region "Form Events"

        /// <summary>
        /// For Showing Security List Form
        /// </summary>
        private void ShowSecurityList()
        {
            // The picker is shared through the MDI parent, so the first call builds and wires it,
            // and later calls only refresh its filters.
            try
            {

                // When no picker exists yet, a new one is owned by the MDI parent, so it stays
                // above that window and not just above this form.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.OrderEntry;
                    // The callback runs SetSecurityDataSent when the user confirms a row, and that
                    // method unsubscribes again after it copies the values back.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();

                    // Strike, expiry and option type only mean something for derivatives, so for
                    // an EQUITY instrument the picker keeps whatever it already held.
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // The picker may last have served another form, so enumForm is set back to
                    // OrderEntry; otherwise SetSecurityDataSent would ignore the result.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.OrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();

                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // Show alone does not reload an existing instance, so LoadForm reruns its
                    // search with the new filters, and Activate brings it to the front.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Activate();
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception,
                "frmOrderEntryDrv", "frmOrderEntryDrv_ShowSecurityList", objException,
                string.Empty, clsConstantsEnums.EnumCriticality.NotSetForDevelopersDefault,
                clsConstantsEnums.EnumRespOutputColor.Failure, string.Empty,
                clsConstantsEnums.EnumRequestType.Exception);

            }
        }
        /// <summary>
        /// Every subscriber to the shared picker's event receives the raised form value, so this
        /// handler acts only when that value is OrderEntry.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.OrderEntry)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        if (cboInstrument.Text.ToString() != "EQUITY")
                        {
                            // Expiry, strike and option type are copied back only for non-EQUITY
                            // instruments, mirroring how ShowSecurityList sent them.
                            txtExpDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                            txtStkPrc.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                            // PopulateOptioType runs before the returned option type is assigned
                            // to cboOptType.
                            PopulateOptioType();
                            cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                        }
                        // The picker is hidden rather than closed, so the MDI parent's reference
                        // stays valid for the next ShowSecurityList call.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        // Once exchange and symbol have changed, MinMktLotPopulation runs so that
                        // lot-dependent fields follow the new security.
                        MinMktLotPopulation();
                    }
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception,
                "frmOrderEntryDrv", "SetSecurityDataSent", objException,
                string.Empty, clsConstantsEnums.EnumCriticality.NotSetForDevelopersDefault,
                clsConstantsEnums.EnumRespOutputColor.Failure, string.Empty,
                clsConstantsEnums.EnumRequestType.Exception);

            }
        }

        /// <summary>
        /// Unlike the security picker, the custodian picker is closed and its global reference set
        /// to null, so the next ShowCustodianList builds a fresh instance.
        /// </summary>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.OrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                {
                    txtCustID.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
            }
        }

        //For Homing Screen
        private void ShowCustodianList()
        {
            try
            {
                // The reuse branch updates its filters, routes it back to this form with its
                // handler attached once and activates it.
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    // Exchange is trimmed before it goes to the picker, while instrument and
                    // participant id are passed through unchanged.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.PartcipantId = txtCustID.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.OrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    // Show(this) makes the picker an owned window of this order form, so it stays
                    // in front of the form while the user makes a choice.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);

                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInstrument.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.PartcipantId = txtCustID.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.OrderEntry;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception,
                "frmOrderEntryDrv", "frmOrderEntryDrv_ShowCustodianList", objException,
                string.Empty, clsConstantsEnums.EnumCriticality.NotSetForDevelopersDefault,
                clsConstantsEnums.EnumRespOutputColor.Failure, string.Empty,
                clsConstantsEnums.EnumRequestType.Exception);

            }
        }

        private double GetBestPrice(string exch, string secID, string buysell, string mkt)
        {
            return 0.0;
        }

        private double GetRoundedvalForMprot(double mprotLTP, char buysell, string secid)
        {
            return 0.0;



        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null passes through as null. Any other value has every single quote doubled, so AB'C
            // becomes AB''C and stays inside the quoted SQL literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Finds the market type for a book type on an exchange by choosing the master table from
        /// the segment code: D, F or G.
        /// </summary>
        private string GetMktType(string exchange, string booktype, string segment)
        {
            string mktType;
            DataTable dt;
            string sql = string.Empty;
            // D reads the derivatives book table, F the CDX book table, and G the commodity book
            // table. Any other segment code leaves sql as an empty string.
            if (segment == "D")
            {
                sql = " select BTM_EMM_MKT_TYPE from DRV_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + EscapeSql(booktype) + "' And BTM_EMM_EXM_EXCH_ID ='" + EscapeSql(exchange) + "'";
            }
            else if (segment == "F")
            {
                sql = " select BTM_EMM_MKT_TYPE from CDX_BOOK_TYPE_MASTER where BTM_BOOK_TYPE = '" + EscapeSql(booktype) + "' And BTM_EMM_EXM_EXCH_ID ='" + EscapeSql(exchange) + "'";
            }
            if (segment == "G")
            {
                sql = " select BTM_EMM_MKT_TYPE from CMD_MCX_BOOK_MASTER where BTM_BOOK_TYPE = '" + EscapeSql(booktype) + "' And BTM_EMM_EXM_EXCH_ID ='" + EscapeSql(exchange) + "'";
            }


            dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sql);

            // Only the first column of the first row is used. When no row matches, the method
            // returns an empty string instead of throwing.
            if (dt.Rows.Count > 0)
            {
                mktType = dt.Rows[0][0].ToString();
            }
            else
            {
                mktType = string.Empty;
            }
            return mktType;

        }

        /// <summary>
        /// Returns true when the order may go ahead without a price-freeze block, and false when a
        /// price outside the band has cleared the flag. A quantity freeze only opens a warning
        /// dialog and does not change the return value by itself.
        /// </summary>
        private bool FreezeValidation(string securityID, string Inst, long qty, string price, string ExchId, double strikeprice, string Expdate, string OptType)
        {

            try
            {
                // Both flags are reset at the start, so a result left over from an earlier order
                // cannot carry into this one.
                clsVariables.gbQtyFreezeValidatn = false;
                string tmpSecurityId = string.Empty;
                string tmpSecId = string.Empty;
                string lExchgId = string.Empty;
                string tmpExpDt = string.Empty;
                string tmpOptType = string.Empty;
                double tmpOption = 0;
                double dbltmpValue = 0;
                double licfreezeper = 0;
                double ldblValue = 0;
                clsVariables.gbQtyPriceFreezeValidtnDrv = false;

                tmpSecurityId = securityID;
                tmpOptType = OptType;
                DateTime dtExpDate;
                // If parsing fails, dtExpDate is DateTime.MinValue, so tmpExpDt is never empty.
                // The expiry is formatted as zero-padded dd/MM/yyyy to match the format stored in
                // EXPIRY_DATE.
                DateTime.TryParse(Expdate, out dtExpDate);
                tmpExpDt = dtExpDate.Day.ToString("00") + "/" + dtExpDate.Month.ToString("00") + "/" + dtExpDate.Year.ToString("0000");
                tmpOption = strikeprice;
                lExchgId = ExchId;

                string str = string.Empty;
                DataTable dt;

                // Options need symbol, expiry, strike and option type to name a single contract,
                // and a zero strike sends the order to the futures or fall-through branch instead.
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Inst.Trim()] == true && tmpSecurityId != string.Empty && tmpExpDt != string.Empty && tmpOptType != string.Empty && tmpOption != 0)
                {
                    // The strike is added through the double's default ToString, with no quotes,
                    // so it is compared as a number.
                    str = "Select sem_smst_security_id from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(Inst) + "'  and SYMBOL= '" + EscapeSql(tmpSecurityId) + "' and  EXPIRY_DATE = '" + tmpExpDt + "' and STRIKE_PRICE = " + tmpOption + " and OPTION_TYPE ='" + EscapeSql(tmpOptType) + "' and SEM_EXM_EXCH_ID = '" + EscapeSql(lExchgId) + "'";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(str);
                    if (dt.Rows.Count > 0)
                    {
                        tmpSecId = dt.Rows[0]["sem_smst_security_id"].ToString();
                    }
                    else
                    {
                        // When no contract is found, the method treats the order as passing and
                        // returns true. This skips the price and quantity checks.
                        clsVariables.gbQtyPriceFreezeValidtnDrv = true;
                        return true;
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[Inst.Trim()] == true && tmpSecurityId != string.Empty && tmpExpDt != string.Empty)
                {
                    str = "Select sem_smst_security_id  from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(Inst) + "' and SYMBOL= '" + EscapeSql(tmpSecurityId) + "' and EXPIRY_DATE = '" + tmpExpDt + "' and SEM_EXM_EXCH_ID = '" + EscapeSql(lExchgId) + "'";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(str);
                    if (dt.Rows.Count > 0)
                    {
                        tmpSecId = dt.Rows[0]["sem_smst_security_id"].ToString();
                    }
                    else
                    {
                        clsVariables.gbQtyPriceFreezeValidtnDrv = true;
                        return true;
                    }
                }
                else
                {
                    // Instruments that are neither options nor futures skip every freeze check and
                    // pass.
                    clsVariables.gbQtyPriceFreezeValidtnDrv = true;
                    return true;
                }

                // A market order has no limit price, so dbltmpValue stays 0 and the price-band
                // check below does not run.
                if (price != "MKT")
                {
                    dbltmpValue = Convert.ToDouble(price);
                }
                if (price != "MKT")
                {
                    string sess = "select sem_price_range,sem_mw_tm_drv_limit from security_exch_map where sem_smst_security_id = '" + EscapeSql(tmpSecId) + "' and sem_exm_exch_id = '" + EscapeSql(lExchgId) + "'";
                    DataTable lobj2 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sess);
                    if (lobj2.Rows.Count > 0)
                    {
                        double drvlimtval;
                        // The derived-limit column is read here, but only to decide whether
                        // Pricevalidation is called. The band itself comes from sem_price_range
                        // inside that method.
                        bool result = double.TryParse(lobj2.Rows[0]["sem_mw_tm_drv_limit"].ToString(), out drvlimtval);
                        if (lobj2.Rows[0]["sem_mw_tm_drv_limit"].ToString() != null || result != false)
                        {
                            Pricevalidation(lobj2, dbltmpValue);
                        }
                    }
                }

                if (Inst != "EQUITY")
                {
                    if (tmpSecurityId != string.Empty)
                    {
                        string strFrzPer = "Select NSE_FREEZE_QUANTITY from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSql(Inst) + "' and SYMBOL= '" + EscapeSql(tmpSecurityId) + "' and EXPIRY_DATE = '" + tmpExpDt + "' and SEM_EXM_EXCH_ID = '" + EscapeSql(lExchgId) + "'";

                        // A freeze quantity stored in the master table takes priority, and the
                        // formulas below apply only when no row is found.
                        DataTable ldtobj1 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strFrzPer);
                        if (ldtobj1.Rows.Count > 0)
                        {
                            licfreezeper = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtobj1.Rows[0]["NSE_FREEZE_QUANTITY"].ToString());
                        }
                        else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(Inst.Trim(), clsConstantsEnums.Instruments.OPTSTK))
                        {
                            // For stock options the freeze is 0.5% of the order value, capped at
                            // 25000000 divided by the price. For example, qty 100 at price 50
                            // gives value 5000, and 0.005 × 5000 = 25, which is below the cap of
                            // 500000, so the freeze quantity is 25.
                            ldblValue = qty * dbltmpValue;
                            if (0.005 * ldblValue < Math.Round((25000000 / dbltmpValue)))
                            {
                                licfreezeper = 0.005 * ldblValue;
                            }
                            else
                            {
                                // The cap applies for large orders. For example, qty 1000000 at
                                // price 100 gives 0.005 × 100000000 = 500000, and the cap is
                                // 25000000 / 100 = 250000, so the freeze quantity is 250000.
                                licfreezeper = Math.Round((25000000 / dbltmpValue));
                            }
                        }
                        else if (clsBALCommon.gobjclsFunction.CheckRequiredInstrument(Inst.Trim(), clsConstantsEnums.Instruments.OPTIDX))
                        {
                            // For index options the value uses premium plus strike. For example,
                            // qty 50, price 100 and strike 18000 give 50 × 18100 = 905000, so
                            // 0.005 × 905000 = 4525, which is below the cap of 250000; qty 50 is
                            // under 4525, so no warning follows.
                            ldblValue = qty * (dbltmpValue + strikeprice);
                            // For a market order dbltmpValue is 0, so the division gives positive
                            // infinity and 0.005 × value is 0, which sets the freeze quantity to
                            // 0.
                            if (0.005 * ldblValue < Math.Round((25000000 / dbltmpValue)))
                            {
                                licfreezeper = 0.005 * ldblValue;
                            }
                            else
                            {
                                licfreezeper = Math.Round((25000000 / dbltmpValue));
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_INDEXES[Inst.Trim()] == true)
                        {
                            // Index instruments without a master row use a fixed freeze quantity
                            // of 20000.
                            licfreezeper = 20000;
                        }
                    }
                }

                // If the freeze quantity is still 0, any positive quantity raises the warning.
                if (qty > licfreezeper)
                {
                    string strOIMsg = string.Empty;
                    strOIMsg = " Qty Freeze may occur. Freeze Qty is " + licfreezeper.ToString() + ". " + Environment.NewLine + " Do you want to continue?";
                    // The warning opens with ShowDialog, so this call blocks until the user closes
                    // it, and the flag is read only after that.
                    OpenPriceWarningForOI(clsConstantsEnums.EnumForms.OrderEntry, true, strOIMsg);
                }
                return clsVariables.gbQtyPriceFreezeValidtnDrv;
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception,
                  "frmOrderEntryDrv-FreezeValidation", "Exception", ex,
                  string.Empty, clsConstantsEnums.EnumCriticality.NotSetForDevelopersDefault,
                  clsConstantsEnums.EnumRespOutputColor.Failure, string.Empty,
                  clsConstantsEnums.EnumRequestType.Exception);
                // If an exception occurs, the flag is returned as it stood at that moment, which
                // is false unless an earlier branch had set it.
                return clsVariables.gbQtyPriceFreezeValidtnDrv;

            }



        }

        /// <summary>
        /// Checks lPrice against the band stored in sem_price_range as "low-high". This method sets
        /// gbQtyPriceFreezeValidtnDrv, which FreezeValidation later returns.
        /// </summary>
        private void Pricevalidation(DataTable ldtobj, double lPrice)
        {
            try
            {
                double lrangedownlimit = 0;
                double lrangeuplimit = 0;
                string lrangeval = string.Empty;

                lrangeval = ldtobj.Rows[0]["sem_price_range"].ToString();
                // A range that starts with "-" has no usable lower bound, so the order passes the
                // price check with the flag set to true.
                if (ldtobj.Rows[0]["sem_price_range"].ToString().StartsWith("-") || ldtobj.Rows[0]["sem_price_range"].ToString() == null)
                {
                    clsVariables.gbQtyPriceFreezeValidtnDrv = true;
                    return;
                }


                // For example, "95.5-110.25" splits into a lower limit of 95.5 and an upper limit
                // of 110.25. A value with no "-" leaves both limits at 0.
                if (lrangeval.Contains("-"))
                {
                    string[] x;
                    x = lrangeval.Split(Convert.ToChar("-"));
                    // A band with more than one "-" uses only its first two parts, and text that
                    // is not numeric throws into the catch below.
                    lrangedownlimit = Convert.ToDouble(x[0]);
                    lrangeuplimit = Convert.ToDouble(x[1]);
                }
                double mr3;
                if (!Double.TryParse((Convert.ToString(lrangedownlimit)), out mr3))
                {
                    return;
                }
                double mf3;
                if (!Double.TryParse((Convert.ToString(lrangeuplimit)), out mf3))
                {
                    return;
                }

                // An upper limit of 0 means no band was found, so the method returns and the flag
                // stays false.
                if (lrangeuplimit == 0)
                {
                    return;
                }
                // The bounds are inclusive. With the band above, a price of 110.25 passes and a
                // price of 110.30 is flagged.
                if (lPrice < lrangedownlimit || lPrice > lrangeuplimit)
                {
                    // The price-freeze message goes to its own label, separate from lblErrMsg, and
                    // focus moves to the price box so the user can correct it.
                    lblPriceFreezeErrMsg.Text = "Price freeze may occur.";

                    txtPrice.Focus();
                    clsVariables.gbQtyPriceFreezeValidtnDrv = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception,
                 "frmOrderEntry-Pricevalidation", "Exception", ex,
                 string.Empty, clsConstantsEnums.EnumCriticality.NotSetForDevelopersDefault,
                 clsConstantsEnums.EnumRespOutputColor.Failure, string.Empty,
                 clsConstantsEnums.EnumRequestType.Exception);
            }
        }

        #endregion

        #region Event Handlers For Transactions

        /// <summary>
        /// Maps each kind of order-validation failure to the field that should take focus, and
        /// shows the message in lblErrMsg. The exchange-client-id case is the one exception.
        /// </summary>
        private void mobjOrder_InvalidOrderEntry(string msg, clsOrderEntry.EnumOrderValidation invalidBy)
        {
            switch (invalidBy)
            {
                case clsOrderEntry.EnumOrderValidation.Marketpro:
                    txtMProt.Focus();
                    lblErrMsg.Text = msg;
                    break;

                case clsOrderEntry.EnumOrderValidation.Trigrprice:
                    txtTrgrPrice.SelectAll();
                    txtTrgrPrice.Focus();
                    lblErrMsg.Text = msg;
                    break;

                case clsOrderEntry.EnumOrderValidation.Security:
                    txtSecId.Focus();
                    lblErrMsg.Text = msg;
                    break;

                case clsOrderEntry.EnumOrderValidation.ClientId:
                    txtClientId.Focus();
                    lblErrMsg.Text = msg;
                    break;

                case clsOrderEntry.EnumOrderValidation.CustId:
                    txtCustID.Focus();
                    lblErrMsg.Text = msg;
                    break;

                case clsOrderEntry.EnumOrderValidation.DisclosedQty:
                    txtDQQty.SelectAll();
                    txtDQQty.Focus();
                    lblErrMsg.Text = msg;
                    break;

                // Expiry gets only the message, without a focus change.
                case clsOrderEntry.EnumOrderValidation.Expiry:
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

                case clsOrderEntry.EnumOrderValidation.Quantity:
                    txtQty.SelectAll();
                    txtQty.Focus();
                    lblErrMsg.Text = msg;
                    break;

                case clsOrderEntry.EnumOrderValidation.Product:
                    cboProduct.Focus();
                    lblErrMsg.Text = msg;
                    break;

                // The exchange client id is looked up for the entered client id first, and a
                // validate request is sent only when that lookup returns an empty string.
                case clsOrderEntry.EnumOrderValidation.ExhClientId:
                    {
                        string clientid = clsBALCommon.gobjclsFunction.GetExhRemoteClientId(txtClientId.Text);
                        if (clientid == string.Empty)
                        {
                            clientid = SendClientValidateRequest(msg);
                        }
                        // The exchange-client-id box is filled only when some id was found, and
                        // the message is then shown in a message box rather than the label.
                        if (clientid != string.Empty)
                        {
                            txtExchCliId.Text = clientid;
                        }
                        clsBALCommon.gobjclsFunction.MessageBoxShow(msg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                    }
                default:
                    lblErrMsg.Text = msg;
                    break;
            }
        }

        #endregion

        #region "OI Amount Validation"

        //For Homing OI Screen
        private void OpenPriceWarningForOI(clsConstantsEnums.EnumForms anyForm, bool isOIWarning, string msg)
        {

            // The warning dialog is created only when none exists or the old one was disposed. If
            // a warning is already open, this call shows nothing new.
            if (clsMain.gobjFrmMdi.gobjfrmPriceWarning == null || clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmPriceWarning = new frmPriceWarning();
                // The dialog is owned by this form and kept off the taskbar, so it behaves as a
                // modal child of the order entry window.
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.TopLevel = true;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.enumForm = anyForm;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.OIMessage = msg;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.IsOIWarning = true;
                clsMain.gobjFrmMdi.gobjfrmPriceWarning.ShowDialog(this);
            }
        }

        #endregion
    }
}

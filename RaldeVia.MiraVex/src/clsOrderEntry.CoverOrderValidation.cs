/*
 * Builds SQL text for listing off-line orders and runs the entry rules for a cover order before it
 * is accepted. The three Populate methods each return a SELECT over an off-line orders table
 * joined to a security or spread master. They escape the exchange, side and client id values with
 * SqlEscape, and for UserType 'O' they limit rows to the global client id. On an exception they
 * log it and return an empty string. CoverOrderEntryRulesValidation is the validation entry point:
 * it checks session, book, price type and product rules on the instance's fields, resolves the
 * security, then calls InitialCovValidation, which runs quantity, price and client checks followed
 * by the ProCli, local/remote, customer id, stop-loss, good-till and disclosed-quantity helpers in
 * a fixed order. Failures reach the UI through the InvalidCovOrderEntry delegate as a message plus
 * an EnumCovOrderValidation value.
 */
using System;
using System.Text;



namespace RaldeVia.MiraVex
{
    public partial class clsOrderEntry
    {
        #region Methods
        /// <summary>
        /// Doubles single quotes so that a value can be placed inside a SQL string literal
        /// </summary>
        private static string SqlEscape(string value)
        {
            // A null input comes back as null. Otherwise every single quote is doubled, so O'Neil
            // becomes O''Neil and the value cannot end the surrounding literal early. A null
            // argument concatenated into the query text becomes an empty literal.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Create the query for OffLine and Driver Orders
        /// </summary>
        public string PopulateOffLineCmd(string exchang, string buysell, string tableName,bool isBulkSqrOff)
        {
            // Stays empty if building fails, so callers get an empty string instead of an
            // exception and have to treat it as no query.
            string lstrSql = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");
                sb.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,");
                sb.Append("b.INSTRUMENT_NAME , b.SYMBOL , b.EXPIRY_DATE, ");
                sb.Append(" b.STRIKE_PRICE,b.OPTION_TYPE,");
                // A zero trigger price is shown as '---'. The whole CASE is cast to string, so the
                // column is text whether or not a trigger price is set.
                sb.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end) as string) as TRIGGER_PRICE,");
                // Orders stored under the client id Dealer are displayed as PRO; any other client
                // id passes through unchanged.
                sb.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when '" + "Dealer" + "' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");
                // AON flag, minimum fill quantity and good-till days use the same pattern: zero
                // becomes the '---' placeholder.
                sb.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");
                sb.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");
                sb.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");
                sb.Append(" ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");
                // One-letter product codes become display names, for example 'V' becomes COVER,
                // and unknown codes pass through. ORDO_ORIGIN P, O and N become session labels,
                // and any other origin yields NULL because that CASE has no ELSE. DRV_FLAG is the
                // constant 'Y' on every row.
                sb.Append(" '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,ORDO_Settlement_Type,'Y' as DRV_FLAG ");
                sb.Append(" FROM ");
                // tableName is inserted verbatim as an identifier, without quoting or escaping, so
                // it has to be a bare table name.
                sb.Append(tableName);
                sb.Append(" a ,SECURITY_EXCH_MAP b ");
                // Each order is joined to its security on both the security id and the exchange.
                // The exchange is compared with LIKE, so a value containing % matches several
                // exchanges, while a plain value behaves as an exact match.
                sb.Append(" WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and ORDO_EXCH_ID like '" + SqlEscape(exchang) + "' and a.ORDO_EXCH_ID = b.SEM_EXM_EXCH_ID ");
                
                // When the login's UserType is 'O', rows are limited to the client held in
                // clsVariables.gstrClientId; any other user type sees every client.
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    sb.Append(" and a.ORDO_CLIENT_ID = '" + SqlEscape(clsVariables.gstrClientId) + "'");
                }
                
                // For a bulk square-off, neither the buy/sell filter nor the BSP/SSP exclusion is
                // applied, so both sides and all order types are returned.
                if (!isBulkSqrOff)
                {
                    sb.Append(" and ORDO_BUY_SELL_IND like '" + SqlEscape(buysell) + "' and ORDO_ORDER_TYPE <> '" + "BSP" + "'   and ORDO_ORDER_TYPE <> '" + "SSP" + "' ");
                }

                lstrSql = sb.ToString();
            }
            catch (Exception ex)
            {
                // After logging, the method falls through and returns lstrSql, which is still
                // empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineDrv", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return lstrSql;
        }
        /// <summary>
        /// Create the query for OffLine and Driver Spread Orders
        /// </summary>
        public string PopulateOffLineDrvSpread(string exchang, string buysell)
        {
            string lstrSql = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");
                sb.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,");
                // Instrument, symbol, strike and option come from leg 1 of the spread combination,
                // and the expiry from the combined expiry. They are aliased to the names the
                // single-order query uses so the result columns line up.
                sb.Append("b.SCM_INSTRUMENT_NAME1 as INSTRUMENT_NAME, b.SCM_SYMBOL1 as SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ");
                sb.Append(" b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE ,");
                sb.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end) as string) as TRIGGER_PRICE,");
                sb.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when '" + "Dealer" + "' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");
                sb.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");
                sb.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");
                sb.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");
                sb.Append(" ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");
                // Unlike PopulateOffLineCmd, this adds the constant columns ORDO_SERIES '---' and
                // ORDO_MKTPROT 0.
                sb.Append(" '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT,'Y' as DRV_FLAG ");
                // The source table is fixed to ORDERS_OFFLINE here, unlike PopulateOffLineCmd,
                // which takes the table as a parameter.
                sb.Append(" FROM  ORDERS_OFFLINE a ,SPREAD_CMB_MASTER b ");
                // A spread order matches only when both of its leg security ids equal the same
                // combination row. The buy/sell filter is always applied, since there is no bulk
                // square-off switch.
                sb.Append(" WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2 and ORDO_EXCH_ID like '" + SqlEscape(exchang) + "' and ORDO_BUY_SELL_IND like '" + SqlEscape(buysell) + "'");
                
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    sb.Append(" and a.ORDO_CLIENT_ID = '" + SqlEscape(clsVariables.gstrClientId) + "'");
                }

                lstrSql = sb.ToString();
            }
            catch (Exception ex)
            {
                // As in the other builders, an exception is logged and the empty string is
                // returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineDrvSpread", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return lstrSql;
        }
        /// <summary>
        /// Create the query for CMD OffLine Spread Orders
        /// </summary>
        public string PopulateOffLineCmdSpread(string exchang, string buysell)
        {
            string lstrSql = string.Empty;
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("SELECT ORDO_EXCH_ID,ORDO_BUY_SELL_IND,");
                sb.Append(" ORDO_OPEN_CLOSE,ORDO_COVER_UNCOVER,");
                sb.Append("b.SCM_INSTRUMENT_NAME1 as INSTRUMENT_NAME, b.SCM_SYMBOL1 as SYMBOL,b.SCM_COMB_EXP as EXPIRY_DATE, ");
                sb.Append(" b.SCM_STRIKE_PRICE1 as STRIKE_PRICE,b.SCM_OPTION_TYPE1 as OPTION_TYPE ,");
                sb.Append("ORDO_QTY_ORIGINAL,ORDO_ORDER_PRICE,cast((CASE ORDO_TRIGGER_PRICE when 0 then '---' else ORDO_TRIGGER_PRICE end) as string) as TRIGGER_PRICE,");
                sb.Append("ORDO_PRO_CLIENT,CASE ORDO_CLIENT_ID when '" + "Dealer" + "' then 'PRO' else ORDO_CLIENT_ID end as CLIENT_ID ,ORDO_BTM_EMM_MKT_TYPE,");
                sb.Append("ORDO_BTM_BOOK_TYPE,CASE ORDO_AON_FLG when 0 then '---' else ORDO_AON_FLG end as AON_FLG,");
                sb.Append("CASE ORDO_MIN_FILL_QTY when 0 then '---' else ORDO_MIN_FILL_QTY end as MIN_FILL_QTY ,ORDO_COUNTER_BROKER_CODE,");
                sb.Append("ORDO_ORDER_TIME,ORDO_GOOD_TILL_DATE,CASE ORDO_GOOD_TILL_DAYS when 0 then '---' else ORDO_GOOD_TILL_DAYS end as GOOD_TILL_DAYS,");
                sb.Append(" ORDO_QTY_DISC as QTY_DISC ,ORDO_SETTLER,ORDO_REMARKS,ORDO_SERIAL_NO,");
                sb.Append(" '---' as ORDO_AUCTION_NO,ORDO_LEG_NO,ORDO_ORDER_TYPE,ORDO_ERR_MSG, CASE ORDO_PRODUCTID when 'C' then 'Cash' when  'M' then 'Margin' when 'P' then 'PMS' when 'S' then 'C-SELL' when 'I' then 'INTRADAY' when 'T' then 'ENCASH' when 'E' then 'E-MARGIN' when 'V' then 'COVER' else ORDO_PRODUCTID end as ORDO_PRODUCTID ,CASE ORDO_ORIGIN when 'P' then 'Post Close' when 'O'then 'Off Market' when 'N' then 'On Line' end as SESSION_TYPE,'---' as ORDO_SERIES,ORDO_Settlement_Type,0 as ORDO_MKTPROT,'Y' as DRV_FLAG ");
                // Same shape as PopulateOffLineDrvSpread; the only difference is that it reads
                // CMD_ORDERS_OFFLINE.
                sb.Append(" FROM  CMD_ORDERS_OFFLINE a ,SPREAD_CMB_MASTER b ");
                sb.Append(" WHERE a.ORDO_SEM_SMST_SECURITY_ID = b.SCM_SECURITY_ID1 and a.ORDO_SEM_SMST_SECURITY_ID_Leg2 = b.SCM_SECURITY_ID2 and ORDO_EXCH_ID like '" + SqlEscape(exchang) + "' and ORDO_BUY_SELL_IND like '" + SqlEscape(buysell) + "'");
                
                if (clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    sb.Append(" and a.ORDO_CLIENT_ID = '" + SqlEscape(clsVariables.gstrClientId) + "'");
                }

                lstrSql = sb.ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsOrders", "clsOrders_PopulateOffLineDrvSpread", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return lstrSql;
        }
        /// <summary>
        /// Returns true when the cover order held on this instance passes every entry rule. The
        /// checks run in this order: session, then non-bulk book and price rules, then product,
        /// then (for non-Modify orders) security lookup and InitialCovValidation. The first failure
        /// raises InvalidCovOrderEntry and ends the method with false. Bulk orders stop after the
        /// security step. Any exception is logged and gives false.
        /// </summary>
        public bool CoverOrderEntryRulesValidation(int lintOrderType)
        {
            // Stays None for failures before InitialCovValidation, such as a failed security
            // lookup, so those reports carry no field attribute.
            EnumCovOrderValidation invalidAtt = EnumCovOrderValidation.None;
            string msg;
            try
            {
                //if the InvalidCovOrderEntry delegate is null we cannot communicate any error to the UI.
                if (InvalidCovOrderEntry == null)
                {
                    return false;
                }

                //Validation of session 				
                if (lintOrderType == 0 || ATOrderType == 3)
                {
                    // An order reaches this branch when lintOrderType is 0 or ATOrderType is 3.
                    // Here only the Open session is accepted, whatever the instrument or user
                    // type.
                    if ((Session != "Open"))
                    {
                        InvalidCovOrderEntry("Cover Orders Allowed Only In Continuous Session", EnumCovOrderValidation.InvalidSession);
                        return false;
                    }
                }
                else
                {
                    // All other order types follow separate rules for EQUITY and non-equity
                    // instruments.
                    if (Instrument == "EQUITY")
                    {
                        // Exchange ALL outside Open is rejected first, so, for example, PreOpen
                        // with ALL fails even for the OPERATOR_SPEEDEX_USER type.
                        if ((Session != "Open") && Exchange == "ALL")
                        {
                            InvalidCovOrderEntry("SOR Orders are Allowed only in Open Session", EnumCovOrderValidation.InvalidSession);
                            return false;
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            // User types other than OPERATOR_SPEEDEX_USER cannot order in Close.
                            // They also cannot order in PreOpenEnd when gsPreOpenStatus is N or Y;
                            // any other status lets PreOpenEnd through.
                            if (Session == "Close")
                            {
                                InvalidCovOrderEntry("Orders Not Allowed In " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                                return false;
                            }
                            else if (Session == "PreOpenEnd")
                            {
                                if ((clsBALCommon.gobjclsVariable.gsPreOpenStatus == "N") || (clsBALCommon.gobjclsVariable.gsPreOpenStatus == "Y"))
                                {
                                    InvalidCovOrderEntry("Orders Not Allowed In " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                                    return false;
                                }
                            }
                        }

                        // A market-priced leg 2 is allowed only in Open, PostClose and PreOpen;
                        // for example, Leg2PriceType MKT in PreOpenEnd fails. This applies to
                        // every user type.
                        if (Session != "Open" && Leg2PriceType == "MKT" && Session != "PostClose" && Session != "PreOpen")
                        {
                            InvalidCovOrderEntry("Only Limit Orders are Allowed in " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                            return false;
                        }
                    }
                    else
                    {
                        // For non-equity instruments, a market leg 2 is accepted only in Open,
                        // with no PostClose or PreOpen exception. Only when this passes does the
                        // user-type check below block PreOpenEnd and Close.
                        if ((Session != "Open") && Leg2PriceType == "MKT")
                        {
                            InvalidCovOrderEntry("Only Limit Orders are Allowed in " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                            return false;
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            if ((Session == "PreOpenEnd") | (Session == "Close"))
                            {
                                InvalidCovOrderEntry("Order not allowed in " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                                return false;
                            }
                        }

                    }

                }
                //Validation for non-bulk order entry
                if (!IsBulkOrderEntry)
                {
                    // In PreOpen only the RL book is accepted, so SL and every other book type
                    // fail there.
                    if (Session == "PreOpen" && BookType != "RL")
                    {
                        InvalidCovOrderEntry("Only Normal Orders Allowed in " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                        return false;
                    }
                    else if (Session == "PostClose" && BookType == "SL")
                    {
                        InvalidCovOrderEntry("SL Orders Not Allowed in " + Session + " Session", EnumCovOrderValidation.InvalidSession);
                        return false;
                    }
                    else if (Session == "PostClose" && BookType == "RL")
                    {
                        // PostClose RL orders depend on the exchange: MKT fails on BSE and LMT
                        // fails on NSE, and every other combination passes.
                        if (PriceType == "MKT" && Exchange == "BSE")
                        {
                            InvalidCovOrderEntry("Normal MKT Orders Not Allowed in " + Session + " Session In BSE", EnumCovOrderValidation.InvalidSession);
                            return false;
                        }
                        else if (PriceType == "LMT" && Exchange == "NSE")
                        {
                            InvalidCovOrderEntry("Limit Orders Not Allowed in " + Session + " Session In NSE", EnumCovOrderValidation.InvalidSession);
                            return false;
                        }
                    }

                    // In PostClose, IOCFlg "1" is rejected for the MKT and LMT price types; other
                    // price types are not checked.
                    if (Session == "PostClose")
                    {
                        if (PriceType == "MKT" || PriceType == "LMT")
                        {
                            if (IOCFlg == "1")
                            {
                                InvalidCovOrderEntry("IOC Orders Not Allowed in " + Session + " Session ", EnumCovOrderValidation.InvalidSession);
                                return false;
                            }
                        }
                    }
                }

                //To check if the Product of the Client is Blank
                if (Product == "")
                {
                    InvalidCovOrderEntry("Please choose client with a product privilege", EnumCovOrderValidation.Product);
                    return false;
                }
                //Invalid if the Product is Margin and the OrderType is Bulk
                if (Product == "ML" && IsBulkOrderEntry)
                {
                    InvalidCovOrderEntry("Product ID is not valid", EnumCovOrderValidation.Product);
                    return false;
                }
                //if the Security is not in Modify order mode call the function that
                //Validates the Security and the  Validates the remainng fields of
                //the Order.
                if (orderMode != EnumOrderMode.Modify)
                {
                    // Applies only to new orders: any non-empty DisclosedQty text in PreOpen
                    // fails.
                    if (Session == "PreOpen" && DisclosedQty != "")
                    {
                        InvalidCovOrderEntry("Disclosed Qty not Allowed in '" + Session + "' Session", EnumCovOrderValidation.DiscQty);
                        return false;
                    }

                    bool blnResult;
                    // Looks up the security from the entered fields. SecDtls receives the row, and
                    // msg receives the reason when the lookup fails. invalidAtt is still None
                    // here.
                    SecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(ClientID, Exchange, Symbol, Instrument, ExpDt, OptType, StrikePrice, OINo, out blnResult, out msg);

                    if (!blnResult)
                    {
                        InvalidCovOrderEntry(msg, invalidAtt);
                        return false;
                    }

                    // Segment E uses the symbol itself as SecurityID and leaves MktLot as it was.
                    // Other segments take both values from the looked-up row.
                    if (Segment == "E")
                        SecurityID = this.Symbol;
                    else
                    {
                        SecurityID = SecDtls["SEM_SMST_SECURITY_ID"].ToString();
                        int lintMktLot = 0;
                        // TryParse gives 0 for a missing or non-numeric MKT_LOT, so MktLot then
                        // becomes 0.
                        int.TryParse(SecDtls["MKT_LOT"].ToString(), out lintMktLot);
                        this.MktLot = lintMktLot;
                    }

                    // Runs quantity, price and client checks, and returns msg and invalidAtt for
                    // the report.
                    if (!InitialCovValidation(lintOrderType, out msg, out invalidAtt))
                    {
                        InvalidCovOrderEntry(msg, invalidAtt);
                        return false;
                    }
                }

                //If the order is a bulk order return true from here as there is no need to really
                //validate the remaining fields
                if (IsBulkOrderEntry)
                    return true;

                // Reached only by valid non-bulk orders. On NSE, FI and NCIT-FI are rewritten to
                // CLI on the instance after validation has used the original value, so later steps
                // see CLI.
                if (Exchange == "NSE")
                    if (ProCli == "FI" || ProCli == "NCIT-FI")
                        ProCli = "CLI";

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, including those rethrown by InitialCovValidation, are logged and
                // turned into false without calling InvalidCovOrderEntry.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                return false;
            }
        }

        /// <summary>
        /// Checks the order fields and the client, and returns false with msg and invalidAtt set at
        /// the first failure; the caller passes them to the UI. When viewPortfolioOrders is true,
        /// the quantity and price checks are skipped, but the client checks still run.
        /// LocalRemoteClientValidation reads ClientDtls, which ProCliValidation loads just before
        /// it, so the helper order matters.
        /// </summary>
        public bool InitialCovValidation(int lintOrdType, out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;

            try
            {
                if (clsBALCommon.gobjclsVariable.viewPortfolioOrders == false)
                {
                    if (OrdQty.ToString() == "")
                    {
                        msg = " Quantity can not be blank";
                        invalidAtt = EnumCovOrderValidation.OrdQty;
                        return false;
                    }
                    // A zero quantity gets the same blank message as an empty one.
                    if (OrdQty == 0)
                    {
                        msg = " Quantity can not be blank";
                        invalidAtt = EnumCovOrderValidation.OrdQty;
                        return false;
                    }
                    // On failure, ValidateQty fills msg itself.
                    if (!clsBALCommon.gobjclsValidation.ValidateQty(OrdQty, out msg))
                    {
                        invalidAtt = EnumCovOrderValidation.OrdQty;
                        return false;
                    }
                    if (Segment == "D")
                    {
                        // In segment D the quantity must be a whole multiple of MktLot. For
                        // example, with MktLot 50, 100 passes and 120 fails with remainder 20.
                        // This check also raises InvalidCovOrderEntry itself.
                        if (OrdQty % MktLot != 0)
                        {
                            msg = "Order qty: " + OrdQty.ToString() + " is not Regular Lot(RL), RL is " + MktLot.ToString();
                            InvalidCovOrderEntry(msg, EnumCovOrderValidation.OrdQty);
                            return false;
                        }
                    }
                    // Only lintOrdType 0 gets leg price checks. Both price types must be present,
                    // leg 1 must be MKT, and leg 2 must be neither MKT nor MLT and must have a
                    // non-zero price.
                    if (lintOrdType == 0)
                    {
                        if (Leg1PriceType == "")
                        {
                            msg = " Price can not be blank";
                            invalidAtt = EnumCovOrderValidation.Leg1OrdPrice;
                            return false;
                        }
                        if (Leg2PriceType == "")
                        {
                            msg = " Price can not be blank";
                            invalidAtt = EnumCovOrderValidation.Leg2OrdPrice;
                            return false;
                        }
                        if (Leg2PriceType == "MKT" || Leg2PriceType == "MLT")
                        {
                            msg = " Enter a valid Price";
                            invalidAtt = EnumCovOrderValidation.Leg2OrdPrice;
                            return false;
                        }
                        // Compares the text form of the price, so a value that prints as 0 fails
                        // here.
                        if (Leg2OrdPrice.ToString() == "0")
                        {
                            msg = " Price can not be 0";
                            invalidAtt = EnumCovOrderValidation.Leg2OrdPrice;
                            return false;
                        }
                        if (Leg1PriceType != "MKT")
                        {
                            msg = " Enter MKT Price for Leg1Price";
                            invalidAtt = EnumCovOrderValidation.Leg1OrdPrice;
                            return false;
                        }
                        // ValidatePrice supplies its own msg for each leg.
                        if (!clsBALCommon.gobjclsValidation.ValidatePrice(Leg1OrdPrice, out msg))
                        {
                            invalidAtt = EnumCovOrderValidation.Leg1OrdPrice;
                            return false;
                        }
                        if (!clsBALCommon.gobjclsValidation.ValidatePrice(Leg2OrdPrice, out msg))
                        {
                            invalidAtt = EnumCovOrderValidation.Leg2OrdPrice;
                            return false;
                        }

                        if ((Exchange == "BSE") && Leg2PriceType != "MKT")
                        {
                            // The BSE bounds are inclusive: 0.01 and 9999999.99 pass, while 0.009
                            // or 10000000 fail.
                            if (Leg2OrdPrice < 0.01 || Leg2OrdPrice > 9999999.99)
                            {
                                msg = "Price should be between " + 0.01.ToString() + " and " + 9999999.99.ToString();
                                invalidAtt = EnumCovOrderValidation.Leg2OrdPrice;
                                return false;
                            }
                        }

                    }
                }


                // The client id must fit the ProCli. FI and every value other than CLI use
                // ValidateClient with both values; CLI uses Client_Validation.
                if (ProCli.ToUpper() == "FI")
                {
                    if (!clsBALCommon.gobjclsValidation.ValidateClient(ClientID, ProCli))
                    {
                        msg = "Invalid Combination of PRO/CLI and ClientId";
                        invalidAtt = EnumCovOrderValidation.ClientID;
                        return false;
                    }
                }
                else if (ProCli.ToUpper() == "CLI")
                {
                    string strmessg = "";
                    // With gstrAFI set, CLI only needs Client_Validation to succeed, and its
                    // message is ignored.
                    if (clsVariables.gstrAFI)
                    {
                        if (!clsBALCommon.gobjclsValidation.Client_Validation(ClientID, ProCli, ref strmessg))
                        {
                            msg = "Invalid Combination of PRO/CLI and ClientId";
                            invalidAtt = EnumCovOrderValidation.ClientID;
                            return false;
                        }
                    }
                    else
                    {
                        bool blnResult = clsBALCommon.gobjclsValidation.Client_Validation(ClientID, ProCli, ref strmessg);
                        // When validation passes but still returns a message, the message is shown
                        // in a box and the method returns true at once with RemoteClient. For that
                        // order, ProCliValidation and every later check in this method are
                        // skipped.
                        if (blnResult && strmessg != string.Empty)
                        {
                            msg = strmessg;
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strmessg, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            invalidAtt = EnumCovOrderValidation.RemoteClient;

                            return true;
                        }
                        else if (!blnResult && strmessg != string.Empty)
                        {
                            msg = strmessg;
                            invalidAtt = EnumCovOrderValidation.ClientID;
                            return false;
                        }
                        else if (!blnResult && strmessg == string.Empty)
                        {
                            msg = "Please enter a valid client id.";
                            invalidAtt = EnumCovOrderValidation.ClientID;
                            return false;
                        }
                    }
                }
                else
                {
                    if (!clsBALCommon.gobjclsValidation.ValidateClient(ClientID, ProCli))
                    {
                        msg = "Invalid Combination of PRO/CLI and ClientId";
                        invalidAtt = EnumCovOrderValidation.ClientID;
                        return false;
                    }
                }

                // Each helper stops the method at its first failure. ProCliBookValidation returns
                // true unconditionally.
                if (!ProCliValidation(out msg, out invalidAtt)) return false;

                if (!ProCliBookValidation(out msg, out invalidAtt)) return false;
                
                if (!LocalRemoteClientValidation(out msg, out invalidAtt)) return false;

                if (!ProCliCustIDValidation(out msg, out invalidAtt)) return false;

                if (lintOrdType == 0)
                {
                    // Stop-loss rules apply only to lintOrdType 0, the same type that got the leg
                    // price checks.
                    if (!StopLossValidation(out msg, out invalidAtt)) return false;
                }


                // An NT book needs a counter broker code.
                if (BookType == "NT" && CBrokerCode == "")
                {
                    msg = "Counter Broker is not set";
                    invalidAtt = EnumCovOrderValidation.CBrokerCode;
                    return false;
                }

                if (!GoodTillValidation(out msg, out invalidAtt)) return false;

                if (!DiscQtyValidation(out msg, out invalidAtt)) return false;
                

                // For order type AU, AuctionNo is tested through its text form.
                if (OrdType == "AU")
                {
                    if (AuctionNo.ToString() == "")
                    {
                        msg = "Auction NO is Blank";
                        invalidAtt = EnumCovOrderValidation.AuctionNo;
                        return false;
                    }
                    
                }
                return true;
            }
            catch (Exception ex)
            {
                // Rethrows so that CoverOrderEntryRulesValidation's catch logs the exception and
                // returns false.
                throw ex;
            }
        }

        /// <summary>
        /// Applies rules that depend on ProCli. PRO, OWN and any unlisted value pass unchecked. The
        /// CLI branch loads ClientDtls, which LocalRemoteClientValidation reads next, and runs
        /// BuyBackCheck.
        /// </summary>
        public bool ProCliValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;

            switch (ProCli)
            {
                case "FI":

                case "NCIT-FI":

                    // FI and NCIT-FI share this branch, where the AU and SP books are rejected.
                    if (BookType == "AU" || BookType == "SP")
                    {
                        msg = ProCli + " orders not allowed on " + BookType + " market";
                        invalidAtt = EnumCovOrderValidation.BookType;
                        return false;
                    }
                    break;

                case "CLI":

                    if (ClientID == "")
                    {
                        msg = "ClientId can not be blank";
                        invalidAtt = EnumCovOrderValidation.ClientID;
                        return false;
                    }
                    // A client id spelled FI is rejected when the one-argument ValidateClient
                    // returns true for it.
                    if (ClientID == "FI")
                    {
                        if (clsBALCommon.gobjclsValidation.ValidateClient(ClientID))
                        {
                            msg = "Invalid Combination of PRO/CLI and ClientId";
                            invalidAtt = EnumCovOrderValidation.ClientID;
                            return false;
                        }
                    }

                    //To get the ClientDtls
                    ClientDtls = clsBALCommon.gobjclsValidation.GetClientDtls(ClientID);

                    // BuyBackCheck fills msg and invalidAtt when it fails.
                    if (!BuyBackCheck(out msg, out invalidAtt)) return false;
                    
                    break;

                case "CLI-PRO":
                    // For CLI-PRO, an empty ClientID is reported against BookID.
                    if (ClientID == "")
                    {
                        msg = "Enter valid book id";
                        invalidAtt = EnumCovOrderValidation.BookID;
                        return false;
                    }
                    break;

                case "PRO":

                case "OWN":

                    break;

                case "WHS":

                    // WHS rules apply only on NSE. The listed books fail, and the order type must
                    // be DAY; for example, WHS with book RL and type IOC fails with "WHS orders
                    // not allowed on IOC market".
                    if (Exchange == "NSE")
                    {
                        switch (BookType)
                        {
                            case "AU":

                            case "SP":

                            case "SL":

                            case "ST":

                            case "NT":

                            case "OL":

                                msg = ProCli + " orders not allowed on " + BookType + " market";
                                invalidAtt = EnumCovOrderValidation.BookType;
                                return false;
                        }

                        if (OrdType != "DAY")
                        {
                            msg = "WHS orders not allowed on " + OrdType + " market";
                            invalidAtt = EnumCovOrderValidation.BookType;
                            return false;
                        }
                    }

                    break;
            }

            return true;

        }

        /// <summary>
        /// Sets both outputs to their defaults and always returns true, so it never stops
        /// InitialCovValidation.
        /// </summary>
        public bool ProCliBookValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;
            return true;
        }

        /// <summary>
        /// Applies only when LocalClientStatus is set, and only to CLI, FI and CLI-PRO. The
        /// exchange client id must be entered and, after trimming, must equal em_exch_client_id in
        /// ClientDtls. A null ClientDtls fails as an invalid client id; ProCliValidation loads
        /// ClientDtls only for CLI.
        /// </summary>
        public bool LocalRemoteClientValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;

            if (clsBALCommon.gobjclsVariable.LocalClientStatus)
            {
                switch (ProCli)
                {
                    case "CLI":

                    case "FI":

                    case "CLI-PRO":

                        if (ExchClientID == "")
                        {
                            msg = "Enter valid Exch Client ID";
                            invalidAtt = EnumCovOrderValidation.ExchClientID;
                            return false;
                        }
                        if (ClientDtls != null)
                        {
                            if (ClientDtls["em_exch_client_id"].ToString().Trim() != ExchClientID.Trim())
                            {
                                msg = "Invalid Exch Client ID";
                                invalidAtt = EnumCovOrderValidation.ExchClientID;
                                return false;
                            }
                        }
                        else
                        {
                            msg = "Enter valid Client ID";
                            invalidAtt = EnumCovOrderValidation.ClientID;
                            return false;
                        }
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Validates CustID by exchange, and exchanges other than BSE and NSE pass unchecked.
        /// Settlor ids from clsVariables.ExchUserDetail, INST and NCIT skip ValidateCustID in the
        /// cases below. Otherwise ValidateCustID decides and fills msg.
        /// </summary>
        public bool ProCliCustIDValidation(out string msg, out EnumCovOrderValidation invalidAtt)
        {
            msg = "";
            invalidAtt = EnumCovOrderValidation.None;

            if (Exchange == "BSE")
            {
                //If the user has entered the Pool Account number then no need for the rest of the
                //off-line scrutiny. Return True from here.
                if (CustID != clsVariables.ExchUserDetail[4].Settlor.ToString())
                {
                    // On BSE, an FI order may leave CustID empty. OWN orders and an empty CustID
                    // also pass without a lookup.
                    if (ProCli == "FI" && CustID == "") return true;

                    if ((ProCli != "OWN") && (CustID != ""))
                    {
                        if (!clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg))
                        {
                            invalidAtt = EnumCovOrderValidation.CustID;
                            return false;
                        }

                        return true;
                    }
                    else return true;
                }
                else return true;

            }
            else if (Exchange == "NSE")
            {
                switch (ProCli)
                {
                    case "CLI":

                        // For NSE CLI, an empty CustID passes, and INST fails only when Product is
                        // MARGIN.
                        if (CustID == string.Empty) return true;

                        if (CustID == "INST" && Product == "MARGIN")
                        {
                            msg = "Enter Valid Cust ID";
                            invalidAtt = EnumCovOrderValidation.CustID;
                            return false;
                        }

                        // Segment E compares against ExchUserDetail[0] and every other segment
                        // against [1]; a match passes without ValidateCustID.
                        if (Segment == "E")
                        {
                            if (CustID == clsVariables.ExchUserDetail[0].Settlor.ToString()) return true;
                        }
                        else if (Segment != "E")
                        {
                            if (CustID == clsVariables.ExchUserDetail[1].Settlor.ToString()) return true;
                        }

                        // INST passes here without a lookup.
                        if (CustID != "INST")
                        {
                            if (!clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg))
                            {
                                invalidAtt = EnumCovOrderValidation.CustID;
                                return false;
                            }
                            else return true;
                        }
                        else return true;

                    // FI and WHS require a CustID, and INST is refused in segment D.
                    case "FI":

                    case "WHS":

                        if (CustID == "")
                        {
                            msg = "Enter Valid Cust ID";
                            invalidAtt = EnumCovOrderValidation.CustID;
                            return false;
                        }

                        if (Segment == "D" && CustID == "INST")
                        {
                            msg = "Enter Valid Cust ID";
                            invalidAtt = EnumCovOrderValidation.CustID;
                            return false;
                        }

                        if (CustID != "INST")
                        {
                            if (!clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg))
                            {
                                invalidAtt = EnumCovOrderValidation.CustID;
                                return false;
                            }
                            else return true;
                        }
                        else return true;

                    // NCIT-FI requires a CustID, and NCIT passes without a lookup.
                    case "NCIT-FI":

                        if (CustID == "")
                        {
                            msg = "Enter Valid Cust ID";
                            invalidAtt = EnumCovOrderValidation.CustID;
                            return false;
                        }

                        if (CustID != "NCIT")
                        {
                            if (!clsBALCommon.gobjclsValidation.ValidateCustID(Instrument, ClientID, CustID, Exchange, out msg))
                            {
                                invalidAtt = EnumCovOrderValidation.CustID;
                                return false;
                            }
                            else return true;

                        }
                        else return true;


                }
            }

            // Reached for exchanges other than BSE and NSE, and for NSE ProCli values without a
            // case, such as PRO or OWN.
            return true;
        }
        #endregion
    }
}

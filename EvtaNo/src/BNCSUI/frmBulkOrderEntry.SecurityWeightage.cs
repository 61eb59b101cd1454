/*
 * Manages the offline order records behind the bulk order grid and keeps portfolio quantities in
 * proportion to market capitalisation. Deleting a row removes its database record, and on the
 * portfolio screen also the record at the next serial number, before the grid row is dropped.
 * Adding a portfolio security, or changing the security of a row, sends a security request to ORS.
 * The code then blocks on a wait handle until it is signalled and reads the shared _LTP,
 * _IssueSize and isResponseReceived fields. From these it recomputes each matched portfolio row's
 * quantity as its share of the total market cap applied to the stored transaction value. Both
 * records of each pair are written to equity_orders_offline and to the grid, and the shared reply
 * fields are cleared after a successful run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// delete row from database and spread
        /// </summary>
        /// <param name="rowNumber"></param>
        private void DeleteRows(int rowNumber)
        {
            // Holds the whole "delete from X " prefix rather than just a table name; the WHERE
            // clause is appended later, so the trailing space matters.
            string tableName = string.Empty;
            string lsbuysell = string.Empty;
            int srNo = 0;
            int leg2SrNo = 0;
            string sql = string.Empty;
            try
            {

                // The column 5 value is only used as the key into GetSegment when the segment
                // filter is ALL. A null cell throws here, and the catch below logs it without
                // touching the grid.
                lsbuysell = fpsBulkOrder_Sheet1.Cells[rowNumber, 5].Value.ToString();
                // The serial number links the grid row to its database record.
                srNo = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[rowNumber, frmBulkOrderEntry_SRNO].Value.ToString());

                // The segment combo picks the offline table directly; ALL defers to the row's own
                // segment code.
                if (cboSegment.Text == "EQUITY")
                {
                    tableName = "delete from EQUITY_ORDERS_OFFLINE " ;
                }
                else if (cboSegment.Text == "DERIVATIVE")
                {
                    tableName = "delete from ORDERS_OFFLINE ";
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    tableName = "delete from CDX_ORDERS_OFFLINE ";
                }
                else if (cboSegment.Text == "COMMODITY")
                {
                    tableName = "delete from CMD_ORDERS_OFFLINE ";
                }
                else if (cboSegment.Text == "ALL")
                {
                    // Under ALL, code E maps to the equity table, F to CDX_ORDERS_OFFLINE and G to
                    // CMD_ORDERS_OFFLINE. Any other code falls back to ORDERS_OFFLINE.
                    if (clsBALCommon.gobjclsVariable.GetSegment[lsbuysell] == "E")
                        tableName = "delete from EQUITY_ORDERS_OFFLINE ";
                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsbuysell] == "F")
                        tableName = "delete from CDX_ORDERS_OFFLINE ";
                    else if (clsBALCommon.gobjclsVariable.GetSegment[lsbuysell] == "G")
                        tableName = "delete from CMD_ORDERS_OFFLINE ";
                    else
                        tableName = "delete from ORDERS_OFFLINE ";
                }

                // Example: serial 14 on EQUITY gives "delete from EQUITY_ORDERS_OFFLINE where
                // ORDO_SERIAL_NO =14".
                sql = tableName + "where ORDO_SERIAL_NO =" + srNo;
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);

                // The portfolio screen keeps a second record at srNo + 1, so deleting the row with
                // serial 14 also deletes serial 15.
                if (this.Text == "Portfolio Bulk Order Entry")
                {
                    leg2SrNo = srNo + 1;

                    sql = tableName +  " where ORDO_SERIAL_NO =" + leg2SrNo;
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);
                }

                // Reached only when neither query throws; otherwise the exception is logged and
                // the grid row stays visible.
                fpsBulkOrder_Sheet1.Rows.Remove(rowNumber, 1);
                // Kept in step with the removed grid row.
                lintRowCounter--;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Company, "Bulk ORder", "DeleteRowFromSpreadAndDatabase", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.ErrorOutputColor, "", clsConstantsEnums.EnumRequestType.GeneralRequest);
            }
        }

        /// <summary>
        /// Activate events
        /// </summary>
        /// <param name="lsexchange"></param>
        /// <param name="optEquity"></param>
        public void Activate(string lsexchange, bool optEquity)
        {

            // The segment is forced to EQUITY only when asked; otherwise the current selection
            // stays, while the exchange text is always overwritten.
            if (optEquity)
            {
                cboSegment.SelectedItem = "EQUITY";
            }

            cboExchange.Text = lsexchange;

            // Focus goes to the bulk order form instance held by the MDI parent, not through this
            // reference.
            clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Focus();
        }

        /// <summary>
        /// recalculate for add
        /// </summary>
        /// <param name="serialNo"></param>
        /// <param name="secId"></param>
        /// <param name="exch"></param>
        /// <param name="mProt"></param>
        /// <param name="buySell"></param>
        /// <param name="lintErrorCode"></param>
        /// <param name="lbsuccessflg"></param>



        private void RecalculateWeightageForAddSecurity(Int16 serialNo, string secId, string MKTFlag, string exch, string mProt, string buySell, ref int lintErrorCode, ref bool lbsuccessflg)
        {
            // Adds one security to the portfolio and rescales the matched portfolio rows.
            // lbsuccessflg is set false on each rejection and true on success. If an exception is
            // caught and logged, it keeps the caller's value.
            InteractiveStructure.PORTFOLIO_SECURITY_REQ portfolioSecurityReq = new InteractiveStructure.PORTFOLIO_SECURITY_REQ();
            byte[] bArray;
            string strsql = string.Empty;
            DataTable ldtOrderDetails;
            double securitysum = 0;
            int srno = 0;
            double lTransactionValue = 0;

            try
            {

                // Header fields are fixed-width char arrays: the exchange is padded to 24, the
                // segment to at least 1, and the security id is trimmed, upper-cased and padded to
                // 12.
                portfolioSecurityReq.IntReqHeader.ExcgId = exch.PadRight(24).ToCharArray();
                // Marshal.SizeOf depends only on the struct layout, so the length is the same
                // whatever the field values.
                portfolioSecurityReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(portfolioSecurityReq));
                portfolioSecurityReq.IntReqHeader.SeqNo = 1000;
                portfolioSecurityReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OLD_PORTFOLIO_SEC_REQUEST);
                portfolioSecurityReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                portfolioSecurityReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                portfolioSecurityReq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.LoginSegment.PadRight(1).ToCharArray();
                portfolioSecurityReq.SecurityId = secId.Trim().ToUpper().PadRight(12).ToCharArray();
                // Called after every field is filled and before RawSerialize turns the struct into
                // the byte array sent to ORS.
                portfolioSecurityReq.Twiddle();

                bArray = clsBALCommon.RawSerialize(portfolioSecurityReq);
                // The timer is started before sending, so it is already running while this thread
                // waits.
                tmr_portfolio_LTP.Enabled = true;
                tmr_portfolio_LTP.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(bArray);
                // Blocks this thread until _goAdd is signalled. The reply data is then read from
                // the shared fields _LTP, _IssueSize and isResponseReceived.
                _goAdd.WaitOne();
                // Without a received reply, the user is told ORS did not respond and the method
                // returns before any database change.
                if (isResponseReceived == false)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, "No Response from ORS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    lbsuccessflg = false;
                    return;
                }


                // A zero LTP rejects the security; LTP is the divisor in its quantity below.
                if (Convert.ToString(_LTP) == string.Empty || _LTP == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, "LTP for this security is not available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    lbsuccessflg = false;
                    return;
                }



                if (Convert.ToString(_IssueSize) == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Issue size for this security is not available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    lbsuccessflg = false;
                    return;
                }

                // A zero issue size would give a zero market cap and no weight, so the security is
                // rejected with its id in the message.
                if (_IssueSize == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Issued size of  " + secId + "  is 0 please verify", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    lbsuccessflg = false;
                    return;

                }

                // Example: issue size 1,000 at LTP 50 gives a market cap of 50,000.
                double ldblMarketCap_curSecurity = _IssueSize * _LTP;  // Market cap of current order

                securitysum = 0;


                // Get the Orders along with previous transaction value
                strsql = "select ORDO_MKT_CAP,ORDO_SERIAL_NO,ORDO_TRANSACTION_VALUE,ORDO_LTP from equity_orders_offline where   ORDO_PORTFOLIO_FLG = 'P' ";
                // The transaction value is taken from the first returned row only. With no
                // portfolio rows it stays 0, so every quantity computed below is 0.
                ldtOrderDetails = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strsql);

                if (ldtOrderDetails.Rows.Count != 0)
                {
                    lTransactionValue = Double.Parse(Convert.ToString(Convert.IsDBNull(ldtOrderDetails.Rows[0]["ORDO_TRANSACTION_VALUE"]) ? 0 : ldtOrderDetails.Rows[0]["ORDO_TRANSACTION_VALUE"]));
                }

                // Adds up market caps only for database rows whose serial also appears in the
                // grid. A blank ORDO_MKT_CAP counts as 0.
                foreach (DataRow ldrOrderDetails in ldtOrderDetails.Rows)
                {
                    double lMarketCap = 0;
                    for (int intCount = 0; intCount < fpsBulkOrder_Sheet1.RowCount; intCount++)
                    {
                        if (fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString() == ldrOrderDetails["ORDO_SERIAL_NO"].ToString())
                        {
                            if (ldrOrderDetails["ORDO_MKT_CAP"].ToString() == null || ldrOrderDetails["ORDO_MKT_CAP"].ToString() == string.Empty)
                                lMarketCap = 0;
                            else
                                lMarketCap = Double.Parse(Convert.ToString(ldrOrderDetails["ORDO_MKT_CAP"]));

                            securitysum = securitysum + lMarketCap;
                        }
                    }
                }
                // The new security's cap joins the total, so every existing share shrinks.
                securitysum += ldblMarketCap_curSecurity;


                // Calculation of the Qty
                double lQty;
                // Rescales existing rows as qty = round(cap / total × transactionValue × 100000 /
                // LTP). Example: an existing cap of 60,000 at LTP 10, plus a new cap of 40,000,
                // with transaction value 2, gives a total of 100,000 and qty = 0.6 × 200,000 / 10
                // = 12,000.
                if (ldtOrderDetails.Rows.Count != 0)
                {
                    foreach (DataRow ldrOrderDetails in ldtOrderDetails.Rows)
                    {
                        // Update only the already added securities

                        for (int intCount = 0; intCount < fpsBulkOrder_Sheet1.RowCount; intCount++)
                        {
                            if(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString() != null)
                            {
                                if(Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString()) % 2 == 0 )
                                {
                                    srno = Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString());
                                }
                                else
                                {
                                    srno = Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString());
                                }
                            }
                            // srno carries the serial read from the grid row. On a match, both
                            // records srno and srno + 1 and the grid's quantity cell get the new
                            // quantity, and the grid scan stops for this database row.
                            if(srno == Convert.ToInt32(ldrOrderDetails["ORDO_SERIAL_NO"].ToString()))
                            {
                                    // Empty ORDO_MKT_CAP or ORDO_LTP values are not defaulted
                                    // here; Double.Parse throws, and the outer catch logs it.
                                    lQty = Math.Round(((Double.Parse(ldrOrderDetails["ORDO_MKT_CAP"].ToString()) / securitysum) * (lTransactionValue * 100000)) / Double.Parse(ldrOrderDetails["ORDO_LTP"].ToString()), 0);
                                    strsql = "update equity_orders_offline set ORDO_QTY_ORIGINAL = " + lQty + " , ORDO_QTY_REMAINING = " + lQty;
                                    // Original, remaining and filled-today quantities are all set
                                    // to the same value on both records.
                                    strsql = strsql + " , ORDO_QTY_FILLED_TODAY = " + lQty + " where ORDO_SERIAL_NO IN (" + srno + "," + (srno + 1) + ")";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strsql);
                                    fpsBulkOrder_Sheet1.Cells[intCount,frmBulkOrderEntry_OrderQty].Value = lQty;
                                break;
                            }
                        }
                    }
                }

                double priceToTaken;
                // Market flag "1" stores an order price of 0; any other flag stores the fetched
                // LTP.
                if (MKTFlag == "1")
                    priceToTaken = 0;
                else
                    priceToTaken = _LTP;

                // The same formula for the new security uses the fresh cap and LTP. Continuing the
                // example at LTP 20: 0.4 × 200,000 / 20 = 4,000.
                lQty = Math.Round(((ldblMarketCap_curSecurity / securitysum) * (lTransactionValue * 100000)) / _LTP, 0);

                // Stores the quantity with the cap, LTP and transaction value, and sets
                // ORDO_PORTFOLIO_FLG to 'P' so later recalculations select this row.
                strsql = "update equity_orders_offline set ORDO_QTY_ORIGINAL = " + lQty + " , ORDO_QTY_REMAINING = " + lQty;
                strsql = strsql + " , ORDO_QTY_FILLED_TODAY = " + lQty + " ,ORDO_ORDER_PRICE = " + priceToTaken +
                    ", ORDO_PORTFOLIO_FLG = 'P' , ORDO_MKT_CAP = " + ldblMarketCap_curSecurity + " , ORDO_LTP = " + _LTP +

                    " ,ORDO_TRANSACTION_VALUE = " + lTransactionValue +  " where ORDO_SERIAL_NO = " + serialNo;

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strsql);
                // The record at serialNo + 1 gets identical values only when viewPortfolioOrders
                // is set.
                if (clsBALCommon.gobjclsVariable.viewPortfolioOrders)
                {
                    strsql = "update equity_orders_offline set ORDO_QTY_ORIGINAL = " + lQty + " , ORDO_QTY_REMAINING = " + lQty;
                    strsql = strsql + " , ORDO_QTY_FILLED_TODAY = " + lQty + " ,ORDO_ORDER_PRICE = " + priceToTaken +
                        ", ORDO_PORTFOLIO_FLG = 'P' , ORDO_MKT_CAP = " + ldblMarketCap_curSecurity + " , ORDO_LTP = " + _LTP +

                        " ,ORDO_TRANSACTION_VALUE = " + lTransactionValue + " where ORDO_SERIAL_NO = " + (serialNo + 1);

                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strsql);
                }
                lbsuccessflg = true;

                // Reply fields are cleared only on the success path, so the next request does not
                // reuse this LTP or issue size.
                _LTP = 0;
               
                _IssueSize = 0;
                _addPressedOnThread = false;
                portfoliochange = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Company, "BulkOrder", "RecalculateWeightageWhileAddingInProtfoilio", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.ErrorOutputColor, "", clsConstantsEnums.EnumRequestType.GeneralRequest);
            }
        }

        /// <summary>
        ///  recalculate for modify
        /// </summary>
        /// <param name="mobjOrder"></param>
        /// <returns></returns>
        private bool RecalculateWeightageForModifySecurity(clsOrderEntry mobjOrder)
        {
            // Returns false if the new security is already in the portfolio, if ORS does not
            // reply, or if the LTP or issue size is zero. Otherwise it returns true after
            // rewriting quantities or price and applying the order's own update.
            DataTable ldtViewPortfolio;
            string sql = string.Empty;
            bool resultFlag = false;

            InteractiveStructure.PORTFOLIO_SECURITY_REQ portfolioSecurityReq = new InteractiveStructure.PORTFOLIO_SECURITY_REQ();

            byte[] bArray;
            DataTable ldtOrderDetails;
            double securitysum = 0;
            int srno = 0;
            double lTransactionValue = 0;

            try
            {

                short social_Number = 0;
                string socereqsecuritycode = string.Empty;

                // The active grid row supplies the serial and the security id stored before this
                // modify.
                social_Number = clsBALCommon.gobjclsFunction.ConvertToShort(fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_SRNO].Value.ToString());
                socereqsecuritycode = fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_SecurityID].Value.ToString();

                

                // A changed security triggers full reweighting; an unchanged one only refreshes
                // the order price in the else branch.
                if(mobjOrder.SecurityID != socereqsecuritycode)
                {
                    // Stops the modify if the new security is already a portfolio row, so one
                    // security cannot appear twice through a modify. Quotes are doubled to keep
                    // the literal intact.
                    sql = "select * from EQUITY_ORDERS_OFFLINE where ORDO_PORTFOLIO_FLG = 'P' and ORDO_SEM_SMST_SECURITY_ID = '" + (mobjOrder.SecurityID ?? string.Empty).Replace("'", "''") + "'" ;
                    ldtViewPortfolio = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);
                    if(ldtViewPortfolio.Rows.Count !=0)
                    {
                        return resultFlag;
                    }

                    portfolioSecurityReq.IntReqHeader.ExcgId = mobjOrder.Exchange.PadRight(24).ToCharArray();
                    portfolioSecurityReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(portfolioSecurityReq));
                    portfolioSecurityReq.IntReqHeader.SeqNo = 1000;
                    portfolioSecurityReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OLD_PORTFOLIO_SEC_REQUEST);
                    portfolioSecurityReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                    portfolioSecurityReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    portfolioSecurityReq.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.LoginSegment.PadRight(1).ToCharArray();
                    portfolioSecurityReq.SecurityId = mobjOrder.SecurityID.Trim().ToUpper().PadRight(12).ToCharArray();
                    portfolioSecurityReq.Twiddle();

                    bArray = clsBALCommon.RawSerialize(portfolioSecurityReq);
                    tmr_portfolio_LTP.Enabled = true;
                    // Unlike the add path, the timer interval is set to 50 before starting.
                    tmr_portfolio_LTP.Interval = 50;
                    tmr_portfolio_LTP.Start();
                    clsMain.gobjFrmMdi.SendDataToOrs(bArray);
                    // Waits on _goModify, the modify counterpart of _goAdd; the same shared reply
                    // fields are read afterwards.
                    _goModify.WaitOne();
                    if (isResponseReceived == false)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "No Response from ORS", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        resultFlag = false;
                        return resultFlag;
                    }

                    if (Convert.ToString(_LTP) == string.Empty || _LTP == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "LTP for this security is not available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        resultFlag = false;
                        return resultFlag;
                    }

                    if (Convert.ToString(_IssueSize) == string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Issue size for this security is not available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        resultFlag = false;
                        return resultFlag;
                    }

                    if (_IssueSize == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(this, "Issued size of  " + mobjOrder.SecurityID + "  is 0 please verify", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        resultFlag = false;
                        return resultFlag;

                    }

                    // The fetched LTP goes into the price cell of IndexOfRowToBeModified, a
                    // separate field from the ActiveRowIndex read above.
                    fpsBulkOrder_Sheet1.Cells[IndexOfRowToBeModified, frmBulkOrderEntry_Price].Value = _LTP;

                    double lMarketCap_curSecurity = _IssueSize * _LTP;  // Market cap of current order             

                    securitysum = 0;


                    // Get the Orders along with previous transaction value
                    sql = "select ORDO_MKT_CAP,ORDO_SERIAL_NO,ORDO_TRANSACTION_VALUE,ORDO_LTP from equity_orders_offline where ORDO_PORTFOLIO_FLG = 'P'  and ORDO_SERIAL_NO <> " + social_Number;
                    // The row being modified is excluded by serial, so its old cap drops out and
                    // the new cap is added below. Example: other caps of 30,000 and 20,000 plus a
                    // new cap of 50,000 give a total of 100,000.
                    ldtOrderDetails = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);

                    if (ldtOrderDetails.Rows.Count != 0)
                    {
                        lTransactionValue = Double.Parse(Convert.ToString(Convert.IsDBNull(ldtOrderDetails.Rows[0]["ORDO_TRANSACTION_VALUE"]) ? 0 : ldtOrderDetails.Rows[0]["ORDO_TRANSACTION_VALUE"]));
                    }

                    // Get Increasing MarketCap Securityweise

                    foreach (DataRow ldrOrderDetails in ldtOrderDetails.Rows)
                    {
                        double lMarketCap = 0;
                        // The break counts each database row at most once, even if its serial
                        // appears in more than one grid row.
                        for (int intCount = 0; intCount < fpsBulkOrder_Sheet1.RowCount; intCount++)
                        {
                            if (fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString() == ldrOrderDetails["ORDO_SERIAL_NO"].ToString())
                            {
                                if (ldrOrderDetails["ORDO_MKT_CAP"].ToString() == null || ldrOrderDetails["ORDO_MKT_CAP"].ToString() == string.Empty)
                                    lMarketCap = 0;
                                else
                                    lMarketCap = Double.Parse(Convert.ToString(ldrOrderDetails["ORDO_MKT_CAP"]));
                                securitysum = securitysum + lMarketCap;
                                break;
                            }
                        }
                    }
                    securitysum = securitysum + lMarketCap_curSecurity;


                    // Calculation of the Qty
                    double lQty;
                    // Same rescaling as the add path for the remaining rows. The modified row is
                    // not in ldtOrderDetails, so this loop does not write its quantity.
                    if (ldtOrderDetails.Rows.Count != 0)
                    {
                        foreach (DataRow ldrOrderDetails in ldtOrderDetails.Rows)
                        {
                            // Update only the already added securities

                            for (int intCount = 0; intCount < fpsBulkOrder_Sheet1.RowCount; intCount++)
                            {
                                if (fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString() != null)
                                {
                                    if (Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString()) % 2 == 0)
                                    {
                                        srno = Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString());
                                    }
                                    else
                                    {
                                        srno = Convert.ToInt32(fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_SRNO].Value.ToString());
                                    }
                                }
                                if (srno == Convert.ToInt32(ldrOrderDetails["ORDO_SERIAL_NO"].ToString()))
                                {
                                    lQty = Math.Round(((Double.Parse(ldrOrderDetails["ORDO_MKT_CAP"].ToString()) / securitysum) * (lTransactionValue * 100000)) / Double.Parse(ldrOrderDetails["ORDO_LTP"].ToString()), 0);
                                    sql = "update equity_orders_offline set ORDO_QTY_ORIGINAL = " + lQty + " , ORDO_QTY_REMAINING = " + lQty;
                                    sql = sql + " , ORDO_QTY_FILLED_TODAY = " + lQty + " where ORDO_SERIAL_NO IN (" + srno + "," + (srno + 1) + ")";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);
                                    fpsBulkOrder_Sheet1.Cells[intCount, frmBulkOrderEntry_OrderQty].Value = lQty;
                                    break;
                                }
                            }
                        }
                    }

                    resultFlag = true;

                    _LTP = 0;
                   
                    _IssueSize = 0;
                    _modifyPressedOnThread = false;
                }
                else
                {
                    // Same security: only ORDO_ORDER_PRICE changes, to 0 for a market order or to
                    // the LTP already stored for this serial. If no record is found, the price
                    // stays 0.
                    double lLTP_Value = 0;

                    sql = "select ORDO_LTP from EQUITY_ORDERS_OFFLINE where ORDO_SERIAL_NO = " + social_Number;
                    ldtViewPortfolio = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);

                    if (ldtViewPortfolio != null && ldtViewPortfolio.Rows.Count > 0)
                    {
                        if (mobjOrder.MKTFlg == "1")
                        {
                            lLTP_Value = 0;
                        }
                        else
                        {
                            lLTP_Value = clsBALCommon.gobjclsFunction.ConvertToDouble(ldtViewPortfolio.Rows[0]["ORDO_LTP"].ToString());
                        }
                    }



                    sql = "update equity_orders_offline set ORDO_ORDER_PRICE = " + lLTP_Value + " where ORDO_SERIAL_NO = " + social_Number;
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(sql);



                    resultFlag = true;

                    _LTP = 0;
                    
                    _IssueSize = 0;
                    _modifyPressedOnThread = false;
                }
                string stringcollection = string.Empty;

                // The order's own update statement is built and run for both branches; the early
                // returns above skip this step and the portfoliochange flag.
                stringcollection = mobjOrder.UpdateEquOfflineOrdRecalulateWeightageForModSec(false);
                UpdateBulkOrder(stringcollection);
                // For portfolio entry in add/modify mode and not reversing, the update built with
                // true is applied to the paired record at serial + 1.
                if (IsFromPortfolioOrderEntry && clsBALCommon.gobjclsVariable.addmodifyportfolio && !clsBALCommon.gobjclsVariable.reverseportfolio)
                {
                    int intColIndex = 0;
                    // Read from the active row's serial column, so the paired record is that
                    // serial + 1.
                    intColIndex = clsBALCommon.gobjclsFunction.ConvertToInt(fpsBulkOrder_Sheet1.Cells[fpsBulkOrder_Sheet1.ActiveRowIndex, frmBulkOrderEntry_SRNO].Value.ToString());
                    stringcollection = string.Empty;
                    stringcollection = mobjOrder.UpdateEquOfflineOrdRecalulateWeightageForModSec(true);
                    stringcollection = stringcollection + " where ORDO_SERIAL_NO = " + (intColIndex + 1);
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(stringcollection);
                }
                portfoliochange = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Company, "BulkOrder", "RecalculateWeightageForModifySecurity", ex, "", clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.ErrorOutputColor, "", clsConstantsEnums.EnumRequestType.GeneralRequest);
            }
            // After a caught exception, the value held at that moment is returned.
            return resultFlag;
        }

        /// <summary>
        /// copying selected fields from bulk to order entry
        /// </summary>
        /// <param name="buySell"></param>
        /// <param name="exchange"></param>
        /// <param name="clientID"></param>
        /// <param name="custId"></param>
        public void SetFieldsOnOEFromBulk(ref string buySell, ref string exchange, ref string clientID, ref string custId)
        {
            // Buy/sell and exchange always come from this form. Client and participant ids come
            // from the portfolio order entry form when the MDI parent holds one; otherwise they
            // are set to empty strings.
            buySell = this.cboBuySell.Text;
            exchange = this.cboExchange.Text;
            if (clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry != null)
            {
                clientID = clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry.ClientId;
                custId = clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry.ParticipantId;
            }
            else
            {
                clientID = "";
                custId = "";
            }
        }
    }
}

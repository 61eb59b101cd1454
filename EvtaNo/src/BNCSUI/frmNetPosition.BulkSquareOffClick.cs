/*
 * Turns the rows of the net position sheet into a batch of offline closing orders and hands that
 * batch to bulk order entry. Each row's exchange comes from column 0, or, with interoperability
 * on, from whether its security validates on NSE and BSE. That exchange is stored in the form
 * field lsExchange and worked out again in both the pending-order pass and the insert pass. Rows
 * are written into BSO_EQUITY_ORDERS_OFFLINE, BSO_CDX_ORDERS_OFFLINE or BSO_ORDERS_OFFLINE
 * according to their segment, all at price 0 with the market flag set. The shared flags
 * gbBulkSqrOff and bulkOrderEntryFromNetPositn are set before OpenBulkOrderEntry is called, and
 * this form is closed last.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.Linq.Expressions;
namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : Form
    {
        /// <summary>
        /// Closes every open net position on the sheet in one pass. Three row passes: the first
        /// refuses while matching pending orders exist, the second checks that any row has a
        /// non-zero net quantity, and the third writes one offline closing order per non-zero row.
        /// Bulk order entry is then opened and this form closed.
        /// </summary>
        private void btnBulkSquareOff_Click(object sender, EventArgs e)
        {
            #region Variable_Declaration
            // Every query, delete and insert below reuses this one string. Each statement assigns
            // it fresh just before it runs, so its value at any point is only the command most
            // recently built.
            string lsSQL = string.Empty;
            string pLsSecurityId = string.Empty;
            // Holds the row's signed net quantity as read from the grid. The second pass only
            // tests it for zero. The third pass turns its sign into lsBuySell and its absolute
            // value into ldbOrderQty.
            long iBuyQty = 0;
            string lsClientId = string.Empty;
            string lsPartyType = string.Empty;
            string lsCPCode1 = string.Empty;
            string lsCPCode = string.Empty;
            // Takes the raw book type column of the row. It is written unchanged into
            // ORDO_BTM_BOOK_TYPE and, after ConvertBookStrToMktStr, into ORDO_BTM_EMM_MKT_TYPE.
            string lsOriginalBookType = string.Empty;
            string lsClientTypeOfClient = string.Empty;
            string lsBuySell = string.Empty;
            string lsMktStatus = string.Empty;
            string lsMemberId = string.Empty;
            string lsSettlor = string.Empty;
            // Disclosed quantity, minimum fill quantity and trigger price are never assigned again
            // in this method, so every inserted order carries 0 for them. ldbOrderQty is the only
            // quantity set per row.
            double ldbDiscQty = 0;
            double ldbOrderQty = 0;
            double ldbMinFillQty = 0;
            double ldbTriggerPrice = 0;
            // Auction number and order price are set to 0 again in the equity branch and keep
            // their initial 0 elsewhere, so every inserted order, in any of the three tables, is
            // written with price 0.
            double ldbAuctionNo = 0;
            double ldbOrderPrice = 0;
            int lnDiscQtyFlag = 0;
            // These order attributes start with the same values they are reset to before each
            // non-equity insert. Every currency, segment "G" and derivative row therefore sends
            // "O", "U", 0, "1L", "1" and "P" unchanged.
            string lsMsgTypeCDX = "O";
            string lsLimitMarketFlag = "U";
            int lnMITFlag = 0;
            string lsOrdTypeCDX = "1L";
            string lsLegNumber = "1";
            string lsProcessStatus = "P";
            // Assigned in each insert branch before use. The enum is written with ToString, so
            // ORDO_TRANS_CODE receives the member's name rather than its number.
            clsConstantsEnums.EnumInternalTranscode lnTranscode = default(clsConstantsEnums.EnumInternalTranscode);
            // Only DAYFLAG is 1. With AON, IOC, GTC and stop loss at 0 and lnMktFlag at 1, every
            // row is written as a plain day market order.
            int lnAONFlag = 0;
            int lnIOCFlag = 0;
            int lnGTCFlag = 0;
            int DAYFLAG = 1;
            int lnStopLossFlag = 0;
            // Starts at 0 and is shared by all three inserts. Because the tables were just
            // emptied, the first order written into any table in a run takes whatever value the
            // counter holds. For example, if the first non-zero row is equity, it gets serial 0,
            // and the next equity row gets max 0 plus 1, which is 1.
            int lnExcnSrlNum = 0;
            // lnCntr and lnOrdNumCntr are never incremented here. Every inserted row therefore
            // carries "0" in ORDO_EXCH_ORDER_NO and ORDO_ORDER_NO, and rows within a table differ
            // only by ORDO_SERIAL_NO.
            int lnCntr = 0;
            int lnOrdNumCntr = 0;
            // Written into ORDO_REMARKS of every inserted row, in all three tables.
            string lsRemarks = "BSquareOff";
            double ldbGoodTillDays = 0;
            // Captured once at click time from the logged-in user. It goes into ORDO_UM_USER_ID of
            // every insert.
            string lsUserId = clsBALCommon.gobjclsVariable.LoginID;
            int lnMktFlag = 1;
            double ldbMinFillFlag = 0;
            // Notice number and delivery flag appear only in the equity insert, and they are
            // always written as "0".
            int lnNoticeNum = 0;
            int lnDelvFlag = 0;
            string lsBookType = string.Empty;
            // lsExtClientId and lsBuyBackFlag are written only by the equity insert. lsSourceFlag
            // "T" is written by all three inserts.
            string lsExtClientId = "";
            string lsSourceFlag = "T";
            string lsBuyBackFlag = "N";
            // Recomputed for each equity row just before its insert, as "C" for BSE and empty
            // otherwise. The other two inserts do not use it.
            string lsCarryForward = "";
            // First holds the product column text, then is replaced by the one-letter product id
            // written into ORDO_PRODUCTID.
            string lsBookType1 = string.Empty;
            string lsTime = string.Empty;
            string lsSetlementType = string.Empty;
            // Participant type for the insert. The equity branch sets "S" and the other three
            // branches set "A".
            string cpType = string.Empty;
            double ldbMKT = 0;
            // pDtBlock is reused for the pending-order reads, both client lookups and the
            // offline-table row checks. dtsChkCnt holds only the max serial result. Each
            // assignment replaces the earlier table reference.
            System.Data.DataTable pDtBlock = new System.Data.DataTable();
            System.Data.DataTable dtsChkCnt = new System.Data.DataTable();
            // These three are filled and compared only in the first pass. The third pass reads the
            // same grid cells into lsInstrument and lsClientId instead.
            string lsProduct = string.Empty;
            string lsInstrumentName = string.Empty;
            string lsRowClientId = string.Empty;

            #endregion
            // The whole click runs inside one try. A null cell Value, a failed conversion, an
            // indexer miss or a database error jumps straight to the catch from wherever it
            // occurs.
            try
            {
                // With interoperability on, the exchange is not read from the grid. It is chosen
                // per row from whether the security validates on NSE, BSE or both.
                if (clsBALCommon.gobjclsVariable.Interoperability)
                {
                    // Raised before either pass calls ValidateEqSecurity or ValidateDrvSecurity.
                    // No path through this method lowers it again.
                    clsBALCommon.gobjclsVariable.isSquareOff = true;
                    clsClientQueries pClientQueries = new clsClientQueries();
                }
                // First pass. A single matching pending order on any row aborts the whole square
                // off before any offline table is touched, so nothing is half written.
                for (int icntr = 0; icntr < (fpNetPosition_Sheet1.NonEmptyRowCount); icntr++)
                {
                    string lsProductId;
                    if (clsBALCommon.gobjclsVariable.Interoperability)
                    {
                        // Declared inside the row, so no validity result carries over from the
                        // previous grid row into this row's exchange choice.
                        bool EQBSENoncheckForSquareOff = false;
                        bool EQNSENoncheckForSquareOff = false;
                        bool checkForSquareOffDrvNSE = false;
                        bool checkForSquareOffDrvBSE = false;
                        string outMessage = string.Empty;
                        // Column 4 holds the instrument name. Only "EQUITY" goes through equity
                        // validation; every other instrument goes through derivative validation.
                        if (fpNetPosition_Sheet1.Cells[icntr, 4].Value.ToString().Equals("EQUITY"))
                        {
                            // Both calls use the security id from column 3 and run independently,
                            // so the security can come back valid on one exchange, on both or on
                            // neither.
                            clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(),
                                                                            "NSE", 0, string.Empty, out EQNSENoncheckForSquareOff, out outMessage);
                            clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(),
                                                                            "BSE", 0, string.Empty, out EQBSENoncheckForSquareOff, out outMessage);
                            // These debug lines record the raw NSE and BSE results before they are
                            // reduced to one exchange. They are the only trace of why a row
                            // resolved as it did.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : btnBulkSquareOff_Click() ",
                                                                       "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " NSE Validity : " + EQNSENoncheckForSquareOff.ToString());
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : btnBulkSquareOff_Click() ",
                                                                      "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " BSE Validity : " + EQBSENoncheckForSquareOff.ToString());
                            // If both exchanges accept the security, the user's default exchange
                            // is used; if only one accepts, that one is used. If neither accepts,
                            // the exchange is empty, so no pending order can match on ORD_EXCH_ID.
                            lsExchange = (EQNSENoncheckForSquareOff && EQBSENoncheckForSquareOff) ? clsBALCommon.gobjclsVariable.UserExchange : EQNSENoncheckForSquareOff ? "NSE" : EQBSENoncheckForSquareOff ? "BSE" : string.Empty;
                        }
                        else
                        {
                            clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(), "NSE", fpNetPosition_Sheet1.Cells[icntr, 5].Value.ToString(),
                                                   fpNetPosition_Sheet1.Cells[icntr, 4].Value.ToString(), fpNetPosition_Sheet1.Cells[icntr, 7].Value.ToString(),
                                                   fpNetPosition_Sheet1.Cells[icntr, 6].Value.ToString(), string.IsNullOrEmpty(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString().Trim()) ? 0 :
                                                   Convert.ToDouble(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString()), out checkForSquareOffDrvNSE, out outMessage);
                            clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(), "BSE", fpNetPosition_Sheet1.Cells[icntr, 5].Value.ToString(),
                                                   fpNetPosition_Sheet1.Cells[icntr, 4].Value.ToString(), fpNetPosition_Sheet1.Cells[icntr, 7].Value.ToString(),
                                                   fpNetPosition_Sheet1.Cells[icntr, 6].Value.ToString(), string.IsNullOrEmpty(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString().Trim())
                                                   ? 0 : Convert.ToDouble(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString()), out checkForSquareOffDrvBSE, out outMessage);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : checkingForSquareOff() ",
                                                                       "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " NSEDrv Validity : " + checkForSquareOffDrvNSE.ToString());
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : checkingForSquareOff() ",
                                                                      "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " BSEDrv Validity : " + checkForSquareOffDrvBSE.ToString());
                            // Same reduction as the equity branch. For example, NSE valid and BSE
                            // invalid gives "NSE", both valid gives the user's default exchange,
                            // and neither gives an empty string.
                            lsExchange = checkForSquareOffDrvNSE && checkForSquareOffDrvBSE ? clsBALCommon.gobjclsVariable.UserExchange : checkForSquareOffDrvNSE ? "NSE" : checkForSquareOffDrvBSE ? "BSE" : string.Empty;
                        }
                    }
                    else
                    {
                        // Without interoperability the exchange is whatever text column 0 holds,
                        // taken as is.
                        lsExchange = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[0].Index].Value.ToString();
                    }
                    // Security, product, instrument and client are read by column position.
                    // Together with lsExchange they form the key that a pending order must match
                    // to block the run.
                    pLsSecurityId = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[3].Index].Value.ToString();
                    lsProduct = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[2].Index].Value.ToString();
                    lsInstrumentName = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[4].Index].Value.ToString();
                    lsRowClientId = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[1].Index].Value.ToString();
                    // If the product name is not in ProductValues, lsProductId stays null. It then
                    // equals no ORD_PRODUCTID string, so the pending check for that row finds
                    // nothing.
                    clsConstantsEnums.ProductValues.TryGetValue(lsProduct, out lsProductId);

                    // The segment code picks the pending table: "E" equity, "D" derivatives, "F"
                    // currency. Any other segment gets no pending check. The indexer throws if the
                    // instrument name is not a key, and the catch below only logs.
                    if ((clsBALCommon.gobjclsVariable.GetSegment[lsInstrumentName.ToString()]) == "E")
                    {
                        // The whole table is read and filtered here in memory. A row blocks the
                        // square off only if status is "C" and security, exchange, product and
                        // client all equal this grid row.
                        lsSQL = "Select * from PENDING_ORDERS";
                        // The full pending table is read again for every grid row that falls in
                        // this segment. A sheet of 20 equity rows therefore reads it 20 times.
                        pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                        if (pDtBlock != null)
                        {
                            // A null result or an empty table lets this row pass, and the loop
                            // moves on to the next grid row.
                            if (pDtBlock.Rows.Count != 0)
                            {
                                for (int blIter = 0; blIter < pDtBlock.Rows.Count; blIter++)
                                {
                                    // Each comparison is exact string equality after ToString, so
                                    // case and padding count, and a null database value prints as
                                    // an empty string. Only status "C" blocks. Pending rows in any
                                    // other status are ignored.
                                    if (((pDtBlock.Rows[blIter]["ORD_STATUS"].ToString() == "C") && (pDtBlock.Rows[blIter]["ORD_SEM_SMST_SECURITY_ID"].ToString() == pLsSecurityId)
                                        && (pDtBlock.Rows[blIter]["ORD_EXCH_ID"].ToString() == lsExchange) && (lsProductId == pDtBlock.Rows[blIter]["ORD_PRODUCTID"].ToString()) && (lsRowClientId == pDtBlock.Rows[blIter]["ORD_CLIENT_ID"].ToString())))
                                    {
                                        // The return happens before any DELETE, so the offline
                                        // tables keep whatever batch they held.
                                        // btnBulkSquareOff.Enabled is left as it is here, unlike
                                        // in the two returns further down.
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else if ((clsBALCommon.gobjclsVariable.GetSegment[lsInstrumentName.ToString()]) == "D")
                    {
                        lsSQL = "Select * from PENDING_DRV_ORDERS";
                        // Same match rule against the derivative pending table. Status, security,
                        // exchange, product id and client must all be equal for the row to block.
                        pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                        if (pDtBlock != null)
                        {
                            if (pDtBlock.Rows.Count != 0)
                            {
                                for (int blIter = 0; blIter < pDtBlock.Rows.Count; blIter++)
                                {
                                    if (((pDtBlock.Rows[blIter]["ORD_STATUS"].ToString() == "C") && (pDtBlock.Rows[blIter]["ORD_SEM_SMST_SECURITY_ID"].ToString() == pLsSecurityId)
                                        && (pDtBlock.Rows[blIter]["ORD_EXCH_ID"].ToString() == lsExchange) && (lsProductId == pDtBlock.Rows[blIter]["ORD_PRODUCTID"].ToString()) && (lsRowClientId == pDtBlock.Rows[blIter]["ORD_CLIENT_ID"].ToString())))
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else if ((clsBALCommon.gobjclsVariable.GetSegment[lsInstrumentName.ToString()]) == "F")
                    {
                        lsSQL = "Select * from PENDING_CDX_ORDERS";
                        // Same match rule against the currency pending table. Any segment code
                        // other than "E", "D" or "F" skips the pending check entirely.
                        pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                        if (pDtBlock != null)
                        {
                            if (pDtBlock.Rows.Count != 0)
                            {
                                for (int blIter = 0; blIter < pDtBlock.Rows.Count; blIter++)
                                {
                                    if (((pDtBlock.Rows[blIter]["ORD_STATUS"].ToString() == "C") && (pDtBlock.Rows[blIter]["ORD_SEM_SMST_SECURITY_ID"].ToString() == pLsSecurityId)
                                        && (pDtBlock.Rows[blIter]["ORD_EXCH_ID"].ToString() == lsExchange) && (lsProductId == pDtBlock.Rows[blIter]["ORD_PRODUCTID"].ToString()) && (lsRowClientId == pDtBlock.Rows[blIter]["ORD_CLIENT_ID"].ToString())))
                                    {
                                        clsBALCommon.gobjclsFunction.MessageBoxShow("There are some Pending orders for this security.Please Cancel these Orders before Square Off", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // Second pass. It stops at the first row with a non-zero net quantity, which
                // leaves gbBulkSqrOff true. If every row is zero or blank, the flag ends up false.
                // An empty grid never enters the loop, so the flag keeps whatever value it had
                // before.
                for (int icntr = 0; icntr < (fpNetPosition_Sheet1.NonEmptyRowCount); icntr++)
                {
                    // A blank net quantity cell counts as 0. The sign carries direction: negative
                    // is a net short, positive is a net long.
                    iBuyQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Index].Value.ToString() == "" ? "0" : fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Index].Value.ToString());
                    // For example, quantities 0, 0, -100 set the flag false twice, then true at
                    // the third row, which ends the loop.
                    if (iBuyQty == 0)
                    {
                        clsBALCommon.gobjclsVariable.gbBulkSqrOff = false;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.gbBulkSqrOff = true;
                        break;
                    }
                    // This only runs for rows already found to have zero quantity. lsClientId
                    // therefore keeps the client of the last zero row before the break; the third
                    // pass reads each row's own client id for its lookup.
                    lsClientId = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[1].Index].Value.ToString();
                    // Quotes in the client id are doubled before it is concatenated. A client id
                    // such as AB'1 is sent as AB''1.
                    lsSQL = "Select CM_CLIENT_TYPE from client_master where CM_ENTITY_ID = '" + lsClientId.Replace("'", "''") + "'";
                    // This lookup goes through CommonDatabaseQueryMasters and reads client_master
                    // only. The third pass uses ExecuteReader and adds REMOTE_CLIENT_MASTER.
                    pDtBlock = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);
                    if (pDtBlock != null)
                    {
                        if (pDtBlock.Rows.Count != 0)
                        {
                            // This party type is seen by the third pass only if that pass's first
                            // lookup returns a table with no rows. Otherwise the third pass
                            // overwrites it.
                            lsPartyType = pDtBlock.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        }
                    }
                }

                // Nothing to close. The button is re-enabled and the user is told so, and no
                // offline table is cleared.
                if (!clsBALCommon.gobjclsVariable.gbBulkSqrOff)
                {
                    this.btnBulkSquareOff.Enabled = true;
                    lblErrorMsg.Text = "No order to Square Off";
                    return;
                }

                // Refuses while a bulk order entry form is already loaded. That form is opened
                // below to pick up the offline tables, so clearing and refilling them under an
                // open one is avoided.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    // Only the MDI reference is tested. Because this return comes before the
                    // DELETE statements, an earlier batch in the offline tables is left untouched.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please unload Bulk Order Entry form, to proceed with Bulk Square Off", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnBulkSquareOff.Enabled = true;
                    return;
                }

                // All three offline tables are emptied before refilling. This keeps each run
                // holding only this run's orders, and lets each serial number restart from 1.
                lsSQL = "DELETE FROM BSO_EQUITY_ORDERS_OFFLINE";
                // All three tables are emptied whatever segments the grid holds, so an equity-only
                // run also clears the derivative and currency offline tables.
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);
                lsSQL = "DELETE FROM BSO_ORDERS_OFFLINE";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);
                lsSQL = "DELETE FROM BSO_CDX_ORDERS_OFFLINE";
                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);

                // Third pass. One closing order is inserted per row whose net quantity is
                // non-zero.
                for (int icntr = 0; icntr < (fpNetPosition_Sheet1.NonEmptyRowCount); icntr++)
                {
                    // lsInstrument is a form field, so this per-row value is also visible to the
                    // rest of the partial class after the click.
                    lsInstrument = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[4].Index].Value.ToString();
                    // The grid client id is used for the lookups below. It is replaced by the
                    // exchange client id inside the result loop.
                    lsClientId = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[1].Index].Value.ToString();

                    // The client is looked up in both the local and the remote client master. When
                    // both return a row, the last row read wins for party type, exchange client id
                    // and custodian.
                    lsSQL = "Select CM_CLIENT_TYPE, EM_EXCH_CLIENT_ID,NSE_Drv_Custodian_Id from client_master where CM_ENTITY_ID='" + lsClientId.Replace("'", "''") + "'";
                    lsSQL += " UNION ALL ";
                    lsSQL += "Select CM_CLIENT_TYPE, EM_EXCH_CLIENT_ID,NSE_Drv_Custodian_Id from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + lsClientId.Replace("'", "''") + "'";
                    // If this returns a table with no rows, lsPartyType and lsCPCode1 keep the
                    // previous row's values, or the second pass's value for the first row, and
                    // lsClientId stays the grid id.
                    pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                    if (pDtBlock != null)
                    {
                        if (pDtBlock.Rows.Count != 0)
                        {
                            for (int blIter = 0; blIter < pDtBlock.Rows.Count; blIter++)
                            {
                                lsPartyType = pDtBlock.Rows[blIter]["CM_CLIENT_TYPE"].ToString();
                                // From here on lsClientId holds the exchange client id. The next
                                // row's lookup reads its grid id afresh at the top of the loop.
                                // The grid id is read back into lsClientId only
                                // once the row has a quantity and is not skipped.
                                lsClientId = pDtBlock.Rows[blIter]["EM_EXCH_CLIENT_ID"].ToString();
                                // The custodian id is kept for later. It becomes the settlor for
                                // NRI non-equity orders on NSE and MCX, and it decides the second
                                // NRI skip just below.
                                lsCPCode1 = pDtBlock.Rows[blIter]["NSE_Drv_Custodian_Id"].ToString();
                            }
                        }

                        // For NRI clients these branches set the error label and skip the row,
                        // so no order is written for it.
                        if ((lsPartyType == "NR") && (lsInstrument == "EQUITY"))
                        {
                            // Each skipped row overwrites this label, so after the loop it shows
                            // only the last skip reason. The remaining rows are still written.
                            lblErrorMsg.Text = "Bulk Square off not allowed for NRI Client in EQ Segment / Collateral Sell Orders";
                            continue;
                        }
                        else if ((lsPartyType == "NR" && lsInstrument != "EQUITY") && (lsCPCode1.Trim() == ""))
                        {
                            // A non-equity NRI row passes only when its custodian column is not
                            // blank after trimming.
                            lblErrorMsg.Text = "Bulk Square off not allowed for NRI Client As No Custodian Mapped";
                            continue;
                        }
                    }
                    else
                    {
                        // A null result only logs "Client Not Found". The row still goes on to the
                        // quantity check with lsClientId as the grid id and the party type and
                        // custodian left from before.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, string.Empty, " frmNetPosition : BulkOrderSquareOff -- Client Not Found", null, string.Empty, clsConstantsEnums.EnumCriticality.Regular,
                            clsConstantsEnums.EnumRespOutputColor.Black, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Input);
                    }

                    // Quantity is re-read per row. Zero rows produce no order. For example, -250
                    // becomes a buy of 250, and 250 becomes a sell of 250.
                    iBuyQty = clsBALCommon.gobjclsFunction.ConvertToLong(fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Index].Value.ToString() == "" ? "0" : fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Index].Value.ToString());
                    // Rows skipped above for NRI reasons never reach this read. Zero-quantity rows
                    // pass through without any further work.
                    if (iBuyQty != 0)
                    {
                        // The exchange is worked out again, by the same rule as in the first pass,
                        // for the order being written.
                        if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            // Declared per row so that the exchange for this insert depends only
                            // on this row's validation results.
                            bool EQBSENoncheckForSquareOff = false;
                            bool EQNSENoncheckForSquareOff = false;
                            bool checkForSquareOffDrvNSE = false;
                            bool checkForSquareOffDrvBSE = false;
                            string outMessage = string.Empty;
                            if (fpNetPosition_Sheet1.Cells[icntr, 4].Value.ToString().Equals("EQUITY"))
                            {
                                // Repeats the first pass's NSE and BSE equity checks. Its log
                                // lines carry the "netQty not 0" tag, so the insert-time results
                                // can be told apart from the first pass's in the log.
                                clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(),
                                                                                "NSE", 0, string.Empty, out EQNSENoncheckForSquareOff, out outMessage);
                                clsBALCommon.gobjclsValidation.ValidateEqSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(),
                                                                                "BSE", 0, string.Empty, out EQBSENoncheckForSquareOff, out outMessage);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : btnBulkSquareOff_Click() : netQty not 0 ",
                                                                           "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " NSEEq Validity : " + EQNSENoncheckForSquareOff.ToString());
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : btnBulkSquareOff_Click() : netQty not 0", 
                                                                          "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " BSEEq Validity : " + EQBSENoncheckForSquareOff.ToString());
                                lsExchange = (EQNSENoncheckForSquareOff && EQBSENoncheckForSquareOff) ? clsBALCommon.gobjclsVariable.UserExchange : EQNSENoncheckForSquareOff ? "NSE" : EQBSENoncheckForSquareOff ? "BSE" : string.Empty;
                            }
                            else
                            {
                                // Repeats the derivative checks with the same column arguments. A
                                // blank column 8 again becomes 0.
                                clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(), "NSE", fpNetPosition_Sheet1.Cells[icntr, 5].Value.ToString(),
                                                       fpNetPosition_Sheet1.Cells[icntr, 4].Value.ToString(), fpNetPosition_Sheet1.Cells[icntr, 7].Value.ToString(),
                                                       fpNetPosition_Sheet1.Cells[icntr, 6].Value.ToString(), string.IsNullOrEmpty(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString().Trim()) ? 0 :
                                                       Convert.ToDouble(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString()), out checkForSquareOffDrvNSE, out outMessage);
                                clsBALCommon.gobjclsValidation.ValidateDrvSecurity(fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString(), "BSE", fpNetPosition_Sheet1.Cells[icntr, 5].Value.ToString(),
                                                       fpNetPosition_Sheet1.Cells[icntr, 4].Value.ToString(), fpNetPosition_Sheet1.Cells[icntr, 7].Value.ToString(),
                                                       fpNetPosition_Sheet1.Cells[icntr, 6].Value.ToString(), string.IsNullOrEmpty(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString().Trim())
                                                       ? 0 : Convert.ToDouble(fpNetPosition_Sheet1.Cells[icntr, 8].Value.ToString()), out checkForSquareOffDrvBSE, out outMessage);
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : btnBulkSquareOff_Click() : netQty not 0 ",
                                                                           "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " NSEDrv Validity : " + checkForSquareOffDrvNSE.ToString());
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "frmNetPosition : btnBulkSquareOff_Click() : netQty not 0", 
                                                                          "Security ID; " + fpNetPosition_Sheet1.Cells[icntr, 3].Value.ToString() + " BSEDrv Validity : " + checkForSquareOffDrvBSE.ToString());
                                // The resolved exchange drives market status, settlor choice,
                                // market protection and ORDO_EXCH_ID for this row's insert.
                                lsExchange = checkForSquareOffDrvNSE && checkForSquareOffDrvBSE ? clsBALCommon.gobjclsVariable.UserExchange : checkForSquareOffDrvNSE ? "NSE" : checkForSquareOffDrvBSE ? "BSE" : string.Empty;
                            }
                        }
                        else
                        {
                            // Same column 0 read as in the first pass when interoperability is
                            // off.
                            lsExchange = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[0].Index].Value.ToString();
                        }
                        // For this organisation, E-MARGIN rows are skipped with no order written.
                        if ((clsVariables.gstrOrganisation == "NORBENO") && (fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[2].Index].Text.Trim() == "E-MARGIN")) { }
                        else
                        {
                            // The identifying cells are read again for the insert.
                            // lsOriginalBookType comes from the column
                            // frmNetPosition_mnCOL_NET_BOOK_TYPE refers to.
                            lsInstrument = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[4].Index].Value.ToString();
                            pLsSecurityId = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[3].Index].Value.ToString();
                            lsOriginalBookType = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_TYPE].Index].Value.ToString();
                            // Cleared for each row, so a settlement type set for an earlier row
                            // never reaches this insert. Equity then sets "0", and NRI non-equity
                            // rows set "NRO NON-PIS".
                            lsSetlementType = string.Empty;
                            lsClientId = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[1].Index].Value.ToString();
                            // The account code is taken from the grid client id, not from the
                            // exchange client id read earlier.
                            lsCPCode = clsBALCommon.gobjclsValidation.GetAccCode(lsClientId);
                            // Only party type "FI" is sent as "FI"; every other party type,
                            // including NRI, goes as "CLI".
                            if (lsPartyType == "FI")
                            {
                                // lsPartyType here is whatever the lookup above left, so a row
                                // whose client was not found uses the previous row's party type.
                                lsClientTypeOfClient = "FI";
                            }
                            else
                            {
                                lsClientTypeOfClient = "CLI";
                            }


                            // A zero quantity never reaches this point, so exactly one branch runs
                            // and lsBuySell is always set fresh for the row.
                            if (iBuyQty < 0)
                            {
                                lsBuySell = "B";
                            }
                            else if (iBuyQty > 0)
                            {
                                lsBuySell = "S";
                            }

                            // The order quantity is always positive. The side, buy or sell, is
                            // carried only by lsBuySell.
                            ldbOrderQty = Math.Abs(iBuyQty);

                            // Maps the product column to the one-letter product id stored in
                            // ORDO_PRODUCTID. PLEDGE-SELL, ENCASH and COVER set the error
                            // label and skip the row, so no order is inserted for it.
                            lsBookType1 = fpNetPosition_Sheet1.Cells[icntr, fpNetPosition_Sheet1.Columns[2].Index].Value.ToString();
                            // For example, "INTRADAY" becomes "I" and "ML" becomes "L". The
                            // comparisons are exact, so "margin" in lower case falls through to
                            // "C".
                            if (lsBookType1 == "MARGIN")
                            {
                                lsBookType1 = "M";
                            }
                            else if (lsBookType1 == "INTRADAY")
                            {
                                lsBookType1 = "I";
                            }
                            else if (lsBookType1 == "ML")
                            {
                                lsBookType1 = "L";
                            }
                            else if (lsBookType1 == "E-MARGIN")
                            {
                                lsBookType1 = "E";
                            }
                            else if (lsBookType1 == "PLEDGE-SELL" || lsBookType1 == "ENCASH" || lsBookType1 == "COVER")
                            {
                                // This message and skip apply to the three listed products
                                // whatever the client's party type.
                                lblErrorMsg.Text = "Bulk Square off not allowed for NRI Client in EQ Segment/Collateral Sell/" + lsBookType1;
                                continue;
                            }
                            else
                            {
                                // Any other product text, including an empty cell, is sent as "C".
                                lsBookType1 = "C";
                            }
                            // These collection indexers must hold the trimmed instrument name. The
                            // third branch can never be reached, because any future already
                            // matches the second branch. If no branch matches, lsMktStatus keeps
                            // its value from an earlier row.
                            if (clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()])
                            {
                                // The segment letter passed to GetMktStatus comes from which
                                // collection holds the instrument, not from GetSegment.
                                // lsMarketType is a form field read as it stands.
                                lsMktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(lsExchange, "E", lsMarketType);
                            }
                            else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[lsInstrument.Trim()])
                            {
                                // Futures and options both query status with segment "D", whatever
                                // their GetSegment code is.
                                lsMktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(lsExchange, "D", lsMarketType);
                            }
                            else if (clsBALCommon.gobjclsVariable.coll_FUTURES[lsInstrument.Trim()] && !clsBALCommon.gobjclsVariable.coll_INDEXES[lsInstrument.Trim()])
                            {
                                lsMktStatus = clsBALCommon.gobjclsFunction.GetMktStatus(lsExchange, "F", lsMarketType);
                            }

                            else if (lsInstrument == "")
                            {
                                // The label is set and the button re-enabled, but the row is not
                                // skipped. It goes on with whatever lsMktStatus already held.
                                lblErrorMsg.Text = "Error in getting MKT Status, Please run GET MKT STATUS";
                                this.btnBulkSquareOff.Enabled = true;
                            }
                            // Market status becomes the origin flag: POSTCLOSE is "P", OPEN is
                            // "N", and anything else, including an empty status, is "O".
                            if (lsMktStatus.ToUpper() == "POSTCLOSE".ToUpper())
                            {
                                lsTime = "P";
                            }
                            else if (lsMktStatus.ToUpper() == "OPEN".ToUpper())
                            {
                                lsTime = "N";
                            }
                            else
                            {
                                lsTime = "O";
                            }
                            // Every order in the batch uses the same member entity id.
                            lsMemberId = clsVariables.gstrEntityID;

                            // Market protection is set only for BSE equity. If the user's BSE
                            // value prints as empty, 10 is used; every other exchange and segment
                            // sends 0.
                            if (lsExchange == "BSE" && lsInstrument.Trim() == "EQUITY")
                            {
                                if (clsBALCommon.gobjclsVariable.UserBSEProt.ToString() != string.Empty)
                                {
                                    // Example: a BSE equity row with UserBSEProt 5 sends "5" in
                                    // ORDO_MKTPROT, while an NSE equity row sends "0".
                                    ldbMKT = clsBALCommon.gobjclsVariable.UserBSEProt;
                                }
                                else
                                {
                                    ldbMKT = 10;
                                }
                            }
                            else
                            {
                                ldbMKT = 0;
                            }
                            // Equity orders carry price 0 and market flag 1, so they go as market
                            // orders. The settlor comes from slot 0 of ExchUserDetail for NSE and
                            // slot 4 for every other exchange.
                            if (clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()])
                            {
                                // Equity orders carry settlement type "0" and auction number 0, in
                                // addition to the price of 0 noted above.
                                lsSetlementType = "0";
                                ldbAuctionNo = 0;
                                ldbOrderPrice = 0;
                                lnTranscode = clsConstantsEnums.EnumInternalTranscode.EquityNormalOrderEntry;
                                // Equity rows are the only ones sent with participant type "S".
                                cpType = "S";


                                if (lsExchange == "NSE")
                                {
                                    // Any exchange other than "NSE", including an empty one, falls
                                    // through to slot 4.
                                    lsSettlor = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                }
                                else
                                {
                                    lsSettlor = clsVariables.ExchUserDetail[4].Settlor.ToString();
                                }

                                // The serial number is the current max plus one. It is only reset
                                // when the table has rows; on an empty table lnExcnSrlNum keeps
                                // its previous value, which starts at 0. The counter is shared
                                // across all three tables, so after a currency or commodity
                                // insert, an equity insert into an empty table reuses that number.
                                lsSQL = "select * from BSO_EQUITY_ORDERS_OFFLINE";
                                // The row check decides whether the max query runs at all. An
                                // empty table skips it and keeps the counter.
                                pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                if (pDtBlock != null)
                                {
                                    if (pDtBlock.Rows.Count != 0)
                                    {
                                        lsSQL = "select max(ORDO_SERIAL_NO) as lnserialno1 from BSO_EQUITY_ORDERS_OFFLINE";
                                        dtsChkCnt = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                        if (dtsChkCnt != null)
                                        {
                                            if (dtsChkCnt.Rows.Count != 0)
                                            {
                                                // For example, if the table holds serials 0, 1 and
                                                // 2, the max is 2 and this row gets 3.
                                                lnExcnSrlNum = clsBALCommon.gobjclsFunction.ConvertToInt(dtsChkCnt.Rows[0]["lnserialno1"].ToString());
                                                lnExcnSrlNum++;
                                            }
                                            else
                                            {
                                                lnExcnSrlNum = 1;
                                            }
                                        }
                                    }
                                }
                                // The carry-forward flag "C" is sent only for BSE equity orders.
                                if (lsExchange == "BSE")
                                {
                                    // Only the equity insert has a carry-forward column.
                                    lsCarryForward = "C";
                                }
                                else
                                {
                                    lsCarryForward = "";
                                }
                                // The market type is derived from the original book type column,
                                // not from the product column used for lsBookType1.
                                lsBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(lsOriginalBookType);
                                // Values are matched to columns by position. ORDO_GOOD_TILL_DATE
                                // is NULL, ORDO_ORIGIN gets lsTime, ORDO_SERIES is empty and
                                // ORDO_MKTPROT gets ldbMKT. Adding a column needs a value at the
                                // same position.
                                lsSQL = "";
                                // Values are concatenated into the statement with single quotes
                                // doubled. lsUserId is inserted without quotes here, unlike in the
                                // other two inserts, so it must be numeric text. ORDO_ENTRY_DATE
                                // holds only the day of the month.
                                lsSQL = "Insert into BSO_EQUITY_ORDERS_OFFLINE(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_SEM_SMST_SECURITY_ID, ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID, ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL, ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_DISC_QTY_FLG, ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS, ORDO_GOOD_TILL_DATE, ORDO_AUCTION_NO, ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD, ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ORDO_SETTLER, ORDO_REMARKS,ORDO_BSE_NOTICE_NUM,ORDO_BSE_DELV_FLAG,ORDO_EXT_CLIENT_ID, ORDO_SOURCE_FLG, ORDO_BUY_BACK_FLG, ORDO_CARRY_FORWARD_FLAG, ORDO_PRODUCTID, ORDO_ORIGIN, ORDO_SERIES,ORDO_Settlement_Type, ORDO_MKTPROT) values('"
                                    + lnOrdNumCntr.ToString() + "','" + lnExcnSrlNum.ToString() + "','" + pLsSecurityId.Replace("'", "''") + "','" + lsBookType.Replace("'", "''") + "','" + lsOriginalBookType.Replace("'", "''") + "','" + lsExchange.Replace("'", "''") + "','" + lsMemberId.Replace("'", "''") + "','" + lnCntr.ToString() + "','"
                                    + lsClientId.Replace("'", "''") + "','" + lsBuySell + "','" + lnTranscode.ToString() + "','O','" + DateTime.Now.Day.ToString() + "','" + DateTime.Now.ToString("HH:mm:ss") + "','" + ldbOrderQty.ToString() + "','" + ldbOrderQty.ToString() + "','" + ldbDiscQty.ToString()
                                    + "',0,'" + ldbOrderQty.ToString() + "','" + ldbOrderPrice.ToString() + "','" + ldbTriggerPrice.ToString() + "','" + lnDiscQtyFlag.ToString() + "','" + lnGTCFlag.ToString() + "','" + DAYFLAG.ToString() + "','" + lnIOCFlag.ToString()
                                    + "','" + ldbMinFillFlag.ToString() + "','" + lnMktFlag.ToString() + "','" + lnStopLossFlag.ToString() + "','" + lnAONFlag.ToString() + "','" + ldbGoodTillDays.ToString() + "',NULL," + ldbAuctionNo.ToString() + ",'" + lsCPCode.Replace("'", "''") + "'," + lsUserId + "," + ldbMinFillQty.ToString() + ",7,0,0,'" + lsClientTypeOfClient
                                    + "','" + cpType + "',898,'','1442','" + lsSettlor.Replace("'", "''") + "','" + lsRemarks + "','" + lnNoticeNum.ToString() + "','" + lnDelvFlag.ToString() + "','" + lsExtClientId + "','" + lsSourceFlag + "','" + lsBuyBackFlag + "','" + lsCarryForward + "','" + lsBookType1.Replace("'", "''") + "','" + lsTime + "','', '" + lsSetlementType + "','" + ldbMKT.ToString() + "')";
                                // If this insert throws, the catch ends the click, and rows
                                // already inserted for earlier grid rows stay in the table.
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);
                            }
                            else if ((clsBALCommon.gobjclsVariable.GetSegment[lsInstrument.Trim()]) == "F")
                            {
                                // Rows with GetSegment "F" are written to BSO_CDX_ORDERS_OFFLINE.
                                lsBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(lsOriginalBookType);
                                // lsSetlementType is cleared for each row, so "NRO NON-PIS" is
                                // set only for NRI rows.
                                if ((lsPartyType == "NR") && (!clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()]))
                                {
                                    lsSetlementType = "NRO NON-PIS";
                                }
                                // The settlor comes from slot 3 for NSE and slot 7 for BSE. On any
                                // other exchange the previous row's settlor is kept.
                                if (lsExchange == "NSE")
                                {
                                    // NRI non-equity rows on NSE send their custodian id as
                                    // settlor instead of the slot 3 settlor.
                                    if ((lsPartyType == "NR") && (!clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()]))
                                    {
                                        lsSettlor = lsCPCode1;
                                    }
                                    else
                                    {
                                        lsSettlor = clsVariables.ExchUserDetail[3].Settlor.ToString();
                                    }
                                }
                                else if (lsExchange == "BSE")
                                {
                                    // BSE currency rows always use slot 7. NRI status does not
                                    // change it.
                                    lsSettlor = clsVariables.ExchUserDetail[7].Settlor.ToString();
                                }

                                // Currency rows use the CDX transcode and participant type "A".
                                lnTranscode = clsConstantsEnums.EnumInternalTranscode.NormalOrderEntryCDX;
                                cpType = "A";


                                lsSQL = "";
                                lsSQL = "select * from BSO_CDX_ORDERS_OFFLINE";
                                // The same max-plus-one rule as the equity table, applied to the
                                // currency table.
                                pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                if (pDtBlock != null)
                                {
                                    if (pDtBlock.Rows.Count != 0)
                                    {
                                        lsSQL = "select max(ORDO_SERIAL_NO) as lnserialno1 from BSO_CDX_ORDERS_OFFLINE";
                                        dtsChkCnt = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                        if (dtsChkCnt != null)
                                        {
                                            if (dtsChkCnt.Rows.Count != 0)
                                            {
                                                // For example, a max of 1 in the currency table
                                                // gives this row serial 2.
                                                lnExcnSrlNum = clsBALCommon.gobjclsFunction.ConvertToInt(dtsChkCnt.Rows[0]["lnserialno1"].ToString());
                                                lnExcnSrlNum++;
                                            }
                                            else
                                            {
                                                lnExcnSrlNum = 1;
                                            }
                                        }
                                    }
                                }
                                // These fixed order attributes are reset before each currency,
                                // commodity or derivative insert.
                                lsMsgTypeCDX = "O";
                                lsLimitMarketFlag = "U";
                                lnMITFlag = 0;
                                lsOrdTypeCDX = "1L";
                                lsLegNumber = "1";
                                lsProcessStatus = "P";

                                lsSQL = "";
                                // By position, ORDO_ORDER_TYPE gets lsOrdTypeCDX, ORDO_OPEN_CLOSE
                                // gets lsMsgTypeCDX, ORDO_COVER_UNCOVER gets lsLimitMarketFlag and
                                // ORDO_GIVE_UP_FLG gets lsProcessStatus. ORDO_SPREAD_PRICE_DIFF is
                                // 0 and lsUserId is quoted here.
                                lsSQL = "Insert into BSO_CDX_ORDERS_OFFLINE(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_ORDER_TYPE,ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER, ORDO_LEG_NO,ORDO_SEM_SMST_SECURITY_ID, ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID, ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL, ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_SPREAD_PRICE_DIFF, ORDO_DISC_QTY_FLG, ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_MIT_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,  ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ORDO_SETTLER, ORDO_REMARKS, ORDO_SOURCE_FLG, ORDO_GIVE_UP_FLG, ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_Settlement_Type ) values('" +
                                lnOrdNumCntr.ToString() + "','" + lnExcnSrlNum.ToString() + "','" + lsOrdTypeCDX + "','" + lsMsgTypeCDX + "','" + lsLimitMarketFlag + "','" + lsLegNumber + "','" + pLsSecurityId.Replace("'", "''") + "','" + lsBookType.Replace("'", "''") + "','" + lsOriginalBookType.Replace("'", "''") + "','" + lsExchange.Replace("'", "''") + "','" + lsMemberId.Replace("'", "''") + "','" + lnCntr.ToString() + "','" + lsClientId.Replace("'", "''") + "','" + lsBuySell + "','" +
                                 lnTranscode.ToString() + "','O','" + DateTime.Now.Day.ToString() + "','" + DateTime.Now.ToString("HH:mm:ss") + "','" + ldbOrderQty.ToString() + "','" + ldbOrderQty.ToString() + "','" + ldbDiscQty.ToString() + "',0,'" +
                                  ldbOrderQty.ToString() + "','" + ldbOrderPrice.ToString() + "','" + ldbTriggerPrice.ToString() + "',0,'" + lnDiscQtyFlag.ToString() + "','" + lnGTCFlag.ToString() + "','" + DAYFLAG.ToString() + "','" + lnIOCFlag.ToString() + "','" +
                                  ldbMinFillFlag.ToString() + "','" + lnMktFlag.ToString() + "','" + lnStopLossFlag.ToString() + "','" + lnMITFlag.ToString() + "','" + lnAONFlag.ToString() + "','" + ldbGoodTillDays.ToString() + "',NULL,'" + lsCPCode.Replace("'", "''") + "','" + lsUserId.Replace("'", "''") + "','" + ldbMinFillQty.ToString() + "',7,0,0,'" + lsClientTypeOfClient +
                                  "','" + cpType + "',898,'','1442','" + lsSettlor.Replace("'", "''") + "','" + lsRemarks + "','" + lsSourceFlag + "', '" + lsProcessStatus + "','" + lsBookType1.Replace("'", "''") + "','" + lsTime + "','" + lsSetlementType + "')";
                                // Runs once per currency row. The row becomes one more candidate
                                // for the next currency row's max serial.
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);
                            }
                            else if ((clsBALCommon.gobjclsVariable.GetSegment[lsInstrument.Trim()]) == "G")
                            {
                                // Rows with GetSegment "G" are written to BSO_ORDERS_OFFLINE, the
                                // same table as the final branch.
                                lsBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(lsOriginalBookType);
                                if ((lsPartyType == "NR") && (!clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()]))
                                {
                                    lsSetlementType = "NRO NON-PIS";
                                }
                                // For NRI non-equity rows on MCX the custodian id is the settlor.
                                // Any exchange other than "MCX" or "NCDEX" keeps the previous
                                // row's settlor.
                                if (lsExchange == "MCX")
                                {
                                    if ((lsPartyType == "NR")  && (!clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()]))
                                    {
                                        lsSettlor = lsCPCode1;
                                    }
                                    else
                                    {
                                        // ExchUserDetail is indexed here by two grid column
                                        // constants. The slot used is whatever number those
                                        // constants hold.
                                        lsSettlor = clsVariables.ExchUserDetail[frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Settlor.ToString();
                                    }
                                }
                                else if (lsExchange == "NCDEX")
                                {
                                    // As in the MCX branch, the slot is whatever number this grid
                                    // column constant holds.
                                    lsSettlor = clsVariables.ExchUserDetail[frmNetPosition_mnCOL_NET_SELL_QTY].Settlor.ToString();
                                }

                                // Segment "G" rows use the COM transcode and participant type "A".
                                lnTranscode = clsConstantsEnums.EnumInternalTranscode.NormalOrderEntryCOM;
                                cpType = "A";

                                lsSQL = "";
                                lsSQL = "select * from BSO_ORDERS_OFFLINE";
                                // Segment "G" rows and final-branch rows both count rows in
                                // BSO_ORDERS_OFFLINE, so their serial numbers follow a single
                                // sequence in that table.
                                pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                if (pDtBlock != null)
                                {
                                    if (pDtBlock.Rows.Count != 0)
                                    {
                                        lsSQL = "select max(ORDO_SERIAL_NO) as lnserialno1 from BSO_ORDERS_OFFLINE";
                                        dtsChkCnt = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                        if (dtsChkCnt != null)
                                        {
                                            if (dtsChkCnt.Rows.Count != 0)
                                            {
                                                // For example, a "G" row written with serial 4 makes
                                                // the next "G" or derivative row 5.
                                                lnExcnSrlNum = clsBALCommon.gobjclsFunction.ConvertToInt(dtsChkCnt.Rows[0]["lnserialno1"].ToString());
                                                lnExcnSrlNum++;
                                            }
                                            else
                                            {
                                                lnExcnSrlNum = 1;
                                            }
                                        }
                                    }
                                }
                                lsMsgTypeCDX = "O";
                                lsLimitMarketFlag = "U";
                                lnMITFlag = 0;
                                lsOrdTypeCDX = "1L";
                                lsLegNumber = "1";
                                lsProcessStatus = "P";

                                lsSQL = "";
                                // Same column layout and positional values as the currency insert,
                                // written into BSO_ORDERS_OFFLINE.
                                lsSQL = "Insert into BSO_ORDERS_OFFLINE(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_ORDER_TYPE,ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER, ORDO_LEG_NO,ORDO_SEM_SMST_SECURITY_ID, ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID, ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL, ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_SPREAD_PRICE_DIFF, ORDO_DISC_QTY_FLG, ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_MIT_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,  ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ORDO_SETTLER, ORDO_REMARKS, ORDO_SOURCE_FLG, ORDO_GIVE_UP_FLG, ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_Settlement_Type ) values('" +
                                lnOrdNumCntr.ToString() + "','" + lnExcnSrlNum.ToString() + "','" + lsOrdTypeCDX + "','" + lsMsgTypeCDX + "','" + lsLimitMarketFlag + "','" + lsLegNumber + "','" + pLsSecurityId.Replace("'", "''") + "','" + lsBookType.Replace("'", "''") + "','" + lsOriginalBookType.Replace("'", "''") + "','" + lsExchange.Replace("'", "''") + "','" + lsMemberId.Replace("'", "''") + "','" + lnCntr.ToString() + "','" + lsClientId.Replace("'", "''") + "','" + lsBuySell + "','" +
                                 lnTranscode.ToString() + "','O','" + DateTime.Now.Day.ToString() + "','" + DateTime.Now.ToString("HH:mm:ss") + "','" + ldbOrderQty.ToString() + "','" + ldbOrderQty.ToString() + "','" + ldbDiscQty.ToString() + "',0,'" +
                                  ldbOrderQty.ToString() + "','" + ldbOrderPrice.ToString() + "','" + ldbTriggerPrice.ToString() + "',0,'" + lnDiscQtyFlag.ToString() + "','" + lnGTCFlag.ToString() + "','" + DAYFLAG.ToString() + "','" + lnIOCFlag.ToString() + "','" +
                                  ldbMinFillFlag.ToString() + "','" + lnMktFlag.ToString() + "','" + lnStopLossFlag.ToString() + "','" + lnMITFlag.ToString() + "','" + lnAONFlag.ToString() + "','" + ldbGoodTillDays.ToString() + "',NULL,'" + lsCPCode.Replace("'", "''") + "','" + lsUserId.Replace("'", "''") + "','" + ldbMinFillQty.ToString() + "',7,0,0,'" + lsClientTypeOfClient +
                                  "','" + cpType + "',898,'','1442','" + lsSettlor.Replace("'", "''") + "','" + lsRemarks + "','" + lsSourceFlag + "', '" + lsProcessStatus + "','" + lsBookType1.Replace("'", "''") + "','" + lsTime + "','" + lsSetlementType + "')";
                                // Runs once per segment "G" row.
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);
                            }
                            else
                            {
                                // Reached by every instrument not held in coll_EQUITIES whose
                                // segment is neither "F" nor "G", such as derivatives.
                                lsBookType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(lsOriginalBookType);
                                if ((lsPartyType == "NR") && (!clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()]))
                                {
                                    lsSetlementType = "NRO NON-PIS";
                                }
                                if (lsExchange == "NSE")
                                {
                                    if ((lsPartyType == "NR") && (!clsBALCommon.gobjclsVariable.coll_EQUITIES[lsInstrument.Trim()]))
                                    {
                                        lsSettlor = lsCPCode1;
                                    }
                                    else
                                    {
                                        // NRI non-equity rows on NSE use the custodian id. Other
                                        // clients on NSE use slot 1.
                                        lsSettlor = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                    }
                                }
                                else if (lsExchange == "BSE")
                                {
                                    // BSE rows in this branch always use slot 5. Any other
                                    // exchange keeps the previous row's settlor.
                                    lsSettlor = clsVariables.ExchUserDetail[5].Settlor.ToString();
                                }
                                // Rows in this branch use the FO transcode.
                                lnTranscode = clsConstantsEnums.EnumInternalTranscode.NormalOrderEntryFO;
                                cpType = "A";

                                lsSQL = "";
                                lsSQL = "select * from BSO_ORDERS_OFFLINE";
                                // Serial numbers continue after any segment "G" rows already in
                                // this table.
                                pDtBlock = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                if (pDtBlock != null)
                                {
                                    if (pDtBlock.Rows.Count != 0)
                                    {
                                        lsSQL = "select max(ORDO_SERIAL_NO) as lnserialno1 from BSO_ORDERS_OFFLINE";
                                        dtsChkCnt = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                                        if (dtsChkCnt != null)
                                        {
                                            if (dtsChkCnt.Rows.Count != 0)
                                            {
                                                lnExcnSrlNum = clsBALCommon.gobjclsFunction.ConvertToInt(dtsChkCnt.Rows[0]["lnserialno1"].ToString());
                                                lnExcnSrlNum++;
                                            }
                                            else
                                            {
                                                lnExcnSrlNum = 1;
                                            }
                                        }
                                    }
                                }
                                lsMsgTypeCDX = "O";
                                lsLimitMarketFlag = "U";
                                lnMITFlag = 0;
                                lsOrdTypeCDX = "1L";
                                lsLegNumber = "1";
                                lsProcessStatus = "P";

                                lsSQL = "";
                                // Same positional layout as the other two non-equity inserts.
                                lsSQL = "Insert into BSO_ORDERS_OFFLINE(ORDO_ORDER_NO , ORDO_SERIAL_NO, ORDO_ORDER_TYPE,ORDO_OPEN_CLOSE, ORDO_COVER_UNCOVER, ORDO_LEG_NO,ORDO_SEM_SMST_SECURITY_ID, ORDO_BTM_EMM_MKT_TYPE, ORDO_BTM_BOOK_TYPE, ORDO_EXCH_ID, ORDO_EPM_EM_ENTITY_ID, ORDO_EXCH_ORDER_NO, ORDO_CLIENT_ID, ORDO_BUY_SELL_IND, ORDO_TRANS_CODE, ORDO_STATUS, ORDO_ENTRY_DATE, ORDO_ORDER_TIME, ORDO_QTY_ORIGINAL, ORDO_QTY_REMAINING, ORDO_QTY_DISC, ORDO_QTY_DISC_REMAINING, ORDO_QTY_FILLED_TODAY, ORDO_ORDER_PRICE, ORDO_TRIGGER_PRICE, ORDO_SPREAD_PRICE_DIFF, ORDO_DISC_QTY_FLG, ORDO_GTC_FLG, ORDO_DAY_FLG, ORDO_IOC_FLG, ORDO_MIN_FILL_FLG, ORDO_MKT_FLG, ORDO_STOP_LOSS_FLG, ORDO_MIT_FLG, ORDO_AON_FLG, ORDO_GOOD_TILL_DAYS,ORDO_GOOD_TILL_DATE,  ORDO_ACC_CODE, ORDO_UM_USER_ID, ORDO_MIN_FILL_QTY, ORDO_SETTLEMENT_DAYS, ORDO_COMPETITOR_PERIOD,ORDO_SOLICITOR_PERIOD, ORDO_PRO_CLIENT, ORDO_PARTICIPANT_TYPE, ORDO_PARTICIPANT_CODE, ORDO_COUNTER_BROKER_CODE, ORDO_CUSTODIAN_CODE, ORDO_SETTLER, ORDO_REMARKS, ORDO_SOURCE_FLG, ORDO_GIVE_UP_FLG, ORDO_PRODUCTID, ORDO_ORIGIN,ORDO_Settlement_Type ) values('" +
                                lnOrdNumCntr.ToString() + "','" + lnExcnSrlNum.ToString() + "','" + lsOrdTypeCDX + "','" + lsMsgTypeCDX + "','" + lsLimitMarketFlag + "','" + lsLegNumber + "','" + pLsSecurityId.Replace("'", "''") + "','" + lsBookType.Replace("'", "''") + "','" + lsOriginalBookType.Replace("'", "''") + "','" + lsExchange.Replace("'", "''") + "','" + lsMemberId.Replace("'", "''") + "','" + lnCntr.ToString() + "','" + lsClientId.Replace("'", "''") + "','" + lsBuySell + "','" +
                                 lnTranscode.ToString() + "','O','" + DateTime.Now.Day.ToString() + "','" + DateTime.Now.ToString("HH:mm:ss") + "','" + ldbOrderQty.ToString() + "','" + ldbOrderQty.ToString() + "','" + ldbDiscQty.ToString() + "',0,'" +
                                  ldbOrderQty.ToString() + "','" + ldbOrderPrice.ToString() + "','" + ldbTriggerPrice.ToString() + "',0,'" + lnDiscQtyFlag.ToString() + "','" + lnGTCFlag.ToString() + "','" + DAYFLAG.ToString() + "','" + lnIOCFlag.ToString() + "','" +
                                  ldbMinFillFlag.ToString() + "','" + lnMktFlag.ToString() + "','" + lnStopLossFlag.ToString() + "','" + lnMITFlag.ToString() + "','" + lnAONFlag.ToString() + "','" + ldbGoodTillDays.ToString() + "',NULL,'" + lsCPCode.Replace("'", "''") + "','" + lsUserId.Replace("'", "''") + "','" + ldbMinFillQty.ToString() + "',7,0,0,'" + lsClientTypeOfClient +
                                  "','" + cpType + "',898,'','1442','" + lsSettlor.Replace("'", "''") + "','" + lsRemarks + "','" + lsSourceFlag + "', '" + lsProcessStatus + "','" + lsBookType1.Replace("'", "''") + "','" + lsTime + "','" + lsSetlementType + "')";
                                // Runs once per row that reaches this branch.
                                clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSQL);
                            }
                        }


                    }
                }
                // These flags tell bulk order entry to load the offline tables as a square-off
                // batch. lsExchange and lsSegment are reset so that form opens on NSE with all
                // segments.
                clsBALCommon.gobjclsVariable.bulkOrderEntryFromNetPositn = true;
                // These are set even if every non-zero row was skipped. Bulk order entry then
                // opens on offline tables that this run left empty.
                clsBALCommon.gobjclsVariable.gbBulkSqrOff = true;
                lsExchange = "NSE";
                lsSegment = "ALL";
                // Runs only after every insert has finished, so the opened form can read the
                // complete batch.
                clsMain.gobjFrmMdi.OpenBulkOrderEntry();


                // The net position form registered on the MDI is closed and its reference cleared,
                // so the next open creates a fresh form.
                if ((clsMain.gobjFrmMdi.gobjfrmNetPosition != null) && !(clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed))
                {
                    // Closing the form registered on the MDI is done after bulk order entry has
                    // been opened.
                    clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
                    clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
                }
            }
            catch (Exception _err)
            {
                // Any exception is only logged at debug level. Offline rows already inserted stay
                // in place, and the user gets no message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debug, "btnBulkSquareOff_Click", "btnBulkSquareOff_Click", _err, string.Empty, clsConstantsEnums.EnumCriticality.Regular,
                    clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Input);
            }
        }
    }
}

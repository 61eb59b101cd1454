/*
 * Validates the blotter rows the user picked for bulk slicing. For each row that passes, it builds
 * a BlotterDetailForBulkSlicing and appends it to listOfOis. The first selected OI sets the
 * instrument, exchange and market type that every other selection must match, and a mismatch stops
 * the whole check with a warning. Each OI is then accepted or rejected on its status, dealer
 * ownership, order type, remaining quantity and client custodian data, read from the blotter
 * snapshot, fpMainSheet cells and master-table queries. The method returns false when the first OI
 * is missing from tag2tagMap, a match check fails, every OI is rejected, or an exception is
 * logged; EscapeSqlValue doubles quotes in text spliced into the queries.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.FenreNor;
using TormeDex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Returns true without any checks when bulkSelectedOis is empty. The accepted OIs are not
        /// returned; they are appended to listOfOis, which this method never clears, so callers
        /// read that list after a true result.
        /// </summary>
        bool ValidateDataBulkGenerateMultipleOrders()
        {
            // Stays false until the very end, so every early return and the catch block report
            // failure.
            bool bResult = false;
            // Counts rejected OIs. Each rejection path adds one per OI, so the count reaches
            // bulkSelectedOis.Count only when every selected OI has been rejected.
            int iCnt = 0;
            double dOutstandingQuantity = 0;
            double dOIBId=0;
            double dConvPrice = 0;
            // Declared once for the whole method, so each of these keeps its last assigned value
            // from one OI to the next until it is reassigned.
            string sSource, sDummy = "", sExpDate = "", sNseCust="", sBseCust="";
            string sNseSecurityId = "", sBseSecurityId = "";
            string sClientType = "";
            DataTable dtCustodian, dtSliceQuery;
            int iDealer, iRefId;
            string sQuery;
            string sMessage = string.Empty;
            string sMessageInstrment = string.Empty;
            try
            {
                if (bulkSelectedOis.Count > 0)
                {
                    // Only the first selection is looked up in tag2tagMap; if it is absent, the
                    // method returns false without showing any message.
                    if (tag2tagMap.ContainsValue(bulkSelectedOis[0]))
                    {
                        iRefId = clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[0]);
                    }
                    else
                    {
                        return false;
                    }

                    string strInst = string.Empty;
                    string strExch = string.Empty;
                    string strMkt = string.Empty;

                    // The first OI is the reference whose instrument, exchange and market type
                    // every selection is compared against.
                    BlotterSnapShot blotterOIDetail1 = GetBlotterSnapShot(iRefId);
                    strInst = blotterOIDetail1.InstrumentType;
                    strExch = blotterOIDetail1.Exchange;
                    strMkt = blotterOIDetail1.MktType;

                    // All selected OI's must share instrument, exchange and OI type
                    for (int k = 0; k < bulkSelectedOis.Count; k++)
                    {
                        // The loop includes index 0, which matches itself. Any mismatch returns
                        // false at once, so none of the per-OI checks in the second loop run.
                        BlotterSnapShot blotterOIDetail = GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[k]));
                        // With an EQUITY reference, every OI must also be EQUITY. With any other
                        // reference, instrument types are not compared; each OI only needs a
                        // non-empty expiry date.
                        if (strInst == "EQUITY")
                        {
                            if (strInst != blotterOIDetail.InstrumentType)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Bulk Slicing will be allowed on OI's with same Instruments ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return bResult;
                            }
                        }
                        else if (blotterOIDetail.ExpiryDate == string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Bulk Slicing will be allowed on OI's with same Instruments  ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return bResult;
                        }
                        // Exchange and market type are compared for every OI, whatever its
                        // instrument.
                        if (strExch != blotterOIDetail.Exchange)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Bulk Slicing will be allowed on OI's on same exchange", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return bResult;
                        }
                        if (strMkt != blotterOIDetail.MktType)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Bulk Slicing will be allowed on same OI Types", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return bResult;
                        }
                    }

                    // Second pass: each OI is checked on its own. A failing OI adds a line to
                    // sMessage and one to iCnt but does not stop the loop.
                    for (int l = 0; l < bulkSelectedOis.Count; l++)
                    {
                        BlotterSnapShot blotterOIDetail = GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToInt(bulkSelectedOis[l]));
                        // dOIBId labels the OI in every message line and is the key in the slice
                        // query.
                        dOIBId = blotterOIDetail.OIB_ID;
                        // Any of these statuses, or an empty status, marks the OI as not
                        // sliceable.
                        if (blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.Assigned.ToString()
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.Transit.ToString()
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.Reported.ToString()
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.Cancelled.ToString()
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.DoneForDay.ToString()
                            || blotterOIDetail.Status == string.Empty
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.CancelReq.ToString()
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.AmendReq.ToString()
                            || blotterOIDetail.Status == clsConstantsEnums.EnumOIStatus.SentFulToExch.ToString())
                        {
                            sMessage = sMessage + System.Environment.NewLine + dOIBId + "     Invalid OI Status";
                            iCnt++;
                        }
                        else
                        {
                            //Checking for Logged In User has Write Permissions for Manual Slicing
                            sSource = blotterOIDetail.Source;
                            iDealer = blotterOIDetail.DealerID;
                            bool bTraderControl = false;
                            // For sources "3", "1" and "4", a dealer ID different from the
                            // logged-in user's ID blocks slicing. OIs from any other source skip
                            // this ownership check.
                            if (sSource == "3")//BFRMD-1864
                            {
                                if (iDealer != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    bTraderControl = true;
                                }
                            }
                            else if (sSource == "1")
                            {
                                if (iDealer != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    bTraderControl = true;
                                }
                            }
                            else if (sSource == "4")
                            {
                                if (iDealer != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    bTraderControl = true;
                                }
                            }

                            // Ownership is checked before the STOP or STOPLMT order-type check,
                            // and an OI gets at most one of these reasons.
                            if (bTraderControl)
                            {
                                sMessage = sMessage + System.Environment.NewLine + dOIBId + "     Trader Control";
                                iCnt++;
                            }
                            else if (blotterOIDetail.OrderType == "STOP" || blotterOIDetail.OrderType == "STOPLMT")//BFRMD-1864
                            {
                                sMessage = sMessage + System.Environment.NewLine + dOIBId + "     Slicing not allowed for STOP/STOPLMT OI";
                                iCnt++;
                            }
                            else
                            {
                                // Outstanding quantity starts from the OI quantity. The grid's
                                // previous, executed and out-on-order quantities are subtracted,
                                // each only when its cell is non-empty, and then the sum of
                                // earlier non-bulk slices. For example, 1000 ordered, 200
                                // executed, 300 on order and 100 already sliced leaves 400.
                                dOutstandingQuantity = blotterOIDetail.Quantity;

                                // Each cell is read by taking the OI's row from fpMainSheet.Rows
                                // and converting its model index to a view index, so sorting the
                                // sheet does not change which row is read.
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text != string.Empty)
                                {
                                    dOutstandingQuantity = dOutstandingQuantity - clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[PreviousQuantity].Index].Text);
                                }
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[ExecutedQty].Index].Text != string.Empty)
                                {
                                    dOutstandingQuantity = dOutstandingQuantity - clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[ExecutedQty].Index].Text);
                                }
                                if (fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[OrdOutQty].Index].Text != string.Empty)
                                {
                                    dOutstandingQuantity = dOutstandingQuantity - clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[OrdOutQty].Index].Text);
                                }

                                // Only slices with OS_BULK_SLICE='N' are summed. dOIBId is a
                                // number, so it is concatenated without quoting.
                                sQuery = "SELECT SUM(OS_QTY_ORIGINAL) AS TOT_SLICED_QTY FROM ORDER_SLICING WHERE OS_InternalRefId = " + dOIBId +
                                    " and OS_BULK_SLICE='N'";

                                dtSliceQuery = clsBALCommon.gobjclsorderBlotter.GetSliceData(sQuery);
                                if (dtSliceQuery != null && dtSliceQuery.Rows.Count > 0)
                                {
                                    dOutstandingQuantity -= clsBALCommon.gobjclsFunction.ConvertToDouble(dtSliceQuery.Rows[0]["TOT_SLICED_QTY"].ToString());
                                }

                                // Zero or a negative result means nothing is left to slice, so the
                                // OI is rejected.
                                if (dOutstandingQuantity <= 0)
                                {
                                    sMessage = sMessage + System.Environment.NewLine + dOIBId + "      Outstanding order quantity is zero OR OI is sliced completely";
                                    iCnt++;
                                }
                                else
                                {
                                    // For sides BSP and SSP with order type CD and a zero price,
                                    // 999999 is used as the limit price. Every other case passes
                                    // the OI price through unchanged.
                                    if (blotterOIDetail.Side == "BSP" || blotterOIDetail.Side == "SSP")//BFRMD-1864
                                    {
                                        if (blotterOIDetail.OrderType == enmOrderType.CD.ToString() && blotterOIDetail.Price == 0)
                                        {
                                            dConvPrice = 999999;
                                        }
                                        else
                                        {
                                            dConvPrice = blotterOIDetail.Price;
                                        }
                                    }
                                    else
                                    {
                                        dConvPrice = blotterOIDetail.Price;
                                    }

                                    if (blotterOIDetail.MktType == clsBALCommon.exchangeSegmentType.SS.ToString())
                                    {
                                        // For SS market type, the token holds two security IDs
                                        // joined by '-': the part before the dash is used for NSE
                                        // and the part after it for BSE. A token without '-' makes
                                        // the second index throw, and the catch block then ends
                                        // the method with false.
                                        string[] sOptionInstrumentArray = blotterOIDetail.Token.Split(char.Parse("-"));
                                        sNseSecurityId = sOptionInstrumentArray[0];
                                        sBseSecurityId = sOptionInstrumentArray[1];
                                    }

                                    // Base volumes are read from the grid and become 0 when the
                                    // cell is empty.
                                    var dNseVol = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[NSEBaseVolume].Index].Text);
                                    var dBseVol = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text == string.Empty ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[BSEBaseVolume].Index].Text);

                                    // Custodian IDs, client type and iDiscQty are read from
                                    // CLIENT_MASTER for the grid's client ID, and only the first
                                    // returned row is used.
                                    sQuery = "select BSE_Eq_Custodian_Id, BSE_Drv_Custodian_Id, NSE_Eq_Custodian_Id, NSE_drv_Custodian_Id, CM_CLIENT_TYPE,iDiscQty from CLIENT_MASTER where CM_ENTITY_ID = '" + EscapeSqlValue(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[ClientID].Index].Text) + "'";
                                    dtCustodian = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sQuery);
                                    double dDiscQty = 0;
                                    bool bCustodianValid = true;
                                    // With no client row, the OI is rejected with "Custodian Not
                                    // Found" and every later step for it is skipped.
                                    if (dtCustodian != null && dtCustodian.Rows.Count > 0)
                                    {
                                        // iDiscQty is converted to a number and later stored in
                                        // discQty of the detail.
                                        dDiscQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtCustodian.Rows[0]["iDiscQty"].ToString());
                                    }
                                    else
                                    {
                                        sMessage = sMessage + System.Environment.NewLine + dOIBId + "     Custodian Not Found";
                                        dDiscQty = 0;
                                        iCnt++;
                                        bCustodianValid = false;
                                    }

                                    if (bCustodianValid)
                                    {
                                        // The BSE custodian comes from the equity or derivative
                                        // column, chosen by instrument type. When that column is
                                        // empty, the Settlor of ExchUserDetail entry 4 (equity) or
                                        // entry 5 (other instruments) is used instead.
                                        if (blotterOIDetail.InstrumentType == "EQUITY")
                                        {
                                            if (dtCustodian.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty || dtCustodian.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == null) //BFRMD-1864
                                            {
                                                sBseCust = clsVariables.ExchUserDetail[4].Settlor.ToString();
                                            }
                                            else
                                            {
                                                sBseCust = dtCustodian.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                                            }
                                        }
                                        else
                                        {
                                            if (dtCustodian.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty || dtCustodian.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == null) //BFRMD-1864
                                            {
                                                sBseCust = clsVariables.ExchUserDetail[5].Settlor.ToString();
                                            }
                                            else
                                            {
                                                sBseCust = dtCustodian.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                                            }
                                        }

                                        // Client type becomes "FI" only for an exact FI value,
                                        // "CLI" for any other non-empty value, and stays empty
                                        // when the column is empty.
                                        sClientType = string.Empty;
                                        if (dtCustodian.Rows[0]["CM_CLIENT_TYPE"].ToString() != string.Empty)
                                        {
                                            if (dtCustodian.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                            {
                                                sClientType = "FI";
                                            }
                                            else
                                            {
                                                sClientType = "CLI";
                                            }
                                        }

                                        // For an equity NSE custodian with an empty column, FI
                                        // clients get "INST" and other clients get the Settlor of
                                        // ExchUserDetail entry 0.
                                        if (blotterOIDetail.InstrumentType == "EQUITY")
                                        {
                                            if (dtCustodian.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty || dtCustodian.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == null) //BFRMD-1864
                                            {
                                                if (dtCustodian.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI") //BFRMD-1864
                                                {
                                                    sNseCust = "INST"; //BFRMD-1864
                                                }
                                                else
                                                {
                                                    sNseCust = clsVariables.ExchUserDetail[0].Settlor.ToString();
                                                }
                                            }
                                            else
                                            {
                                                sNseCust = dtCustodian.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                                            }
                                        }
                                        else
                                        {
                                            // For a derivative NSE custodian with an empty column,
                                            // an FI client is rejected with its own message, while
                                            // other clients fall back to ExchUserDetail entry 1.
                                            // The rejection clears bCustodianValid, so that OI is
                                            // never added.
                                            if (dtCustodian.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty || dtCustodian.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == null) //BFRMD-1864
                                            {
                                                if (dtCustodian.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                                {
                                                    sMessage = sMessage + System.Environment.NewLine + dOIBId + "     NSE Drv Custodian Not found";
                                                    iCnt++;
                                                    bCustodianValid = false;
                                                }
                                                else
                                                {
                                                    sNseCust = clsVariables.ExchUserDetail[1].Settlor.ToString();
                                                }
                                            }

                                            else
                                            {
                                                sNseCust = dtCustodian.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                                            }
                                        }
                                    }

                                    if (bCustodianValid)
                                    {
                                        // For SS market type, the OI's own expiry is kept in
                                        // sExpDate and later passed as comboExpiryDate. The
                                        // ExpiryDate on blotterOIDetail is then replaced by a
                                        // value picked from SECURITY_EXCH_MAP.
                                        if (blotterOIDetail.MktType == "SS")
                                        {
                                            sExpDate = blotterOIDetail.ExpiryDate;
                                            sQuery = "Select Distinct(EXPIRY_DATE) from SECURITY_EXCH_MAP where SYMBOL='" + EscapeSqlValue(blotterOIDetail.SecurityName) + "' and INSTRUMENT_NAME='" + EscapeSqlValue(blotterOIDetail.InstrumentType) + "'";
                                            dtCustodian = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sQuery);
                                            sDummy = blotterOIDetail.ExpiryDate;
                                            // Each distinct expiry row is compared with characters
                                            // 0-1 and 4-9 of the OI's expiry. Rows equal to both
                                            // are skipped, and any row that differs from the first
                                            // two characters overwrites sDummy, so the last such
                                            // row wins. With no such row, the OI's own expiry
                                            // stays. Substring(4, 6) needs an expiry of at least
                                            // ten characters.
                                            foreach (DataRow drDates in dtCustodian.Rows)
                                            {
                                                if ((drDates[0].ToString().ToUpper() == blotterOIDetail.ExpiryDate.Substring(0, 2)) && (drDates[0].ToString().ToUpper() == blotterOIDetail.ExpiryDate.Substring(4, 6)))
                                                    continue;

                                                if (drDates[0].ToString().ToUpper() != blotterOIDetail.ExpiryDate.Substring(0, 2))
                                                    sDummy = drDates[0].ToString().ToUpper();
                                            }
                                            // ExpDate and the lot-size query below both use this
                                            // replaced expiry.
                                            blotterOIDetail.ExpiryDate = sDummy;
                                        }


                                        // An OI with OIB_ID 0 is dropped silently: no message is
                                        // added and iCnt is not increased.
                                        if (blotterOIDetail.OIB_ID != 0)
                                        {
                                            BlotterDetailForBulkSlicing tempDetail = default(BlotterDetailForBulkSlicing);
                                            tempDetail.OIB_ID = blotterOIDetail.OIB_ID;
                                            // Quantity is the outstanding amount computed above,
                                            // not the OI's original quantity.
                                            tempDetail.Quantity = dOutstandingQuantity;

                                            // The limit price is stored as text from dConvPrice,
                                            // including the 999999 case.
                                            tempDetail.LimitPrice = dConvPrice.ToString();
                                            tempDetail.ClientId = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[ClientID].Index].Text;
                                            // For SS market type, both IDs from the split token
                                            // are stored; otherwise only SecurityID is set, from
                                            // the snapshot.
                                            if (blotterOIDetail.MktType == "SS")
                                            {
                                                tempDetail.SecurityID = sNseSecurityId;
                                                tempDetail.SecurityID1 = sBseSecurityId;
                                            }
                                            else
                                            {
                                                tempDetail.SecurityID = blotterOIDetail.SecurityId;
                                            }
                                            tempDetail.Instrument = blotterOIDetail.InstrumentType;
                                            tempDetail.SecurityName = blotterOIDetail.SecurityName;
                                            tempDetail.StrikePrice = blotterOIDetail.StrikePrice;
                                            tempDetail.ExpDate = blotterOIDetail.ExpiryDate;
                                            tempDetail.OptionType = blotterOIDetail.OptionType;
                                            // D2C1Flag and retailFIFlag are both derived from the
                                            // client ID shown in the grid row.
                                            tempDetail.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[ClientID].Index].Text);//BFRMD-1864
                                            clsBALCommon.gobjclsFunction.GetRetailFIFlg(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[bulkSelectedOis[l]].Index), fpMainSheet.Columns[ClientID].Index].Text, out tempDetail.retailFIFlag, out sMessageInstrment);

                                            tempDetail.Product = blotterOIDetail.Product;
                                            // Any side starting with "B", including BSP, becomes
                                            // 'B'; every other side, including SSP, becomes 'S'.
                                            if (blotterOIDetail.Side.StartsWith("B")) //BFRMD-1864
                                            {
                                                tempDetail.Side = 'B';
                                            }
                                            else
                                            {
                                                tempDetail.Side = 'S';
                                            }
                                            tempDetail.MktType = blotterOIDetail.MktType;
                                            tempDetail.ClientType = sClientType;
                                            // The derivative custodian fields get the same values
                                            // as the plain ones, because sNseCust and sBseCust
                                            // were already chosen by instrument type.
                                            tempDetail.NSECust = sNseCust;
                                            tempDetail.BSECust = sBseCust;
                                            tempDetail.NSEDrvCust = sNseCust;
                                            tempDetail.BSEDrvCust = sBseCust;
                                            tempDetail.Source = blotterOIDetail.Source;
                                            tempDetail.NSEBaseVolume = dNseVol;
                                            tempDetail.BSEBaseVolume = dBseVol;
                                            tempDetail.comboExpiryDate = sExpDate;
                                            tempDetail.discQty = dDiscQty;
                                            tempDetail.Exchange = blotterOIDetail.Exchange;//BFRMD-1863
                                            // Equity uses lot size 1 and freeze quantity 0. Other
                                            // instruments look up MKT_LOT and NSE_FREEZE_QUANTITY
                                            // by symbol, instrument, exchange and an expiry
                                            // rebuilt as a two-digit day, a two-digit month and
                                            // the year joined by '/'. If no row is found, both
                                            // fields keep their default values.
                                            if (blotterOIDetail.InstrumentType == "EQUITY")
                                            {
                                                tempDetail.LotSize = 1;
                                                tempDetail.FreezeQty = 0;
                                            }
                                            else
                                            {
                                                // DateTime.Parse uses the current culture and throws
                                                // on an expiry it cannot parse, which the catch
                                                // block turns into a false result.
                                                sQuery = "Select NSE_FREEZE_QUANTITY,MKT_LOT from SECURITY_EXCH_MAP where INSTRUMENT_NAME= '" + EscapeSqlValue(blotterOIDetail.InstrumentType) + "' and SYMBOL= '" + EscapeSqlValue(blotterOIDetail.SecurityName) + "' and EXPIRY_DATE = '" + DateTime.Parse(blotterOIDetail.ExpiryDate).Day.ToString("00") + "/" + DateTime.Parse(blotterOIDetail.ExpiryDate).Month.ToString("00") + "/" + DateTime.Parse(blotterOIDetail.ExpiryDate).Year.ToString() + "' and SEM_EXM_EXCH_ID = '"+ EscapeSqlValue(blotterOIDetail.Exchange) + "'";
                                                dtCustodian = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(sQuery);
                                                if (dtCustodian != null && dtCustodian.Rows.Count > 0)
                                                {
                                                    tempDetail.LotSize = clsBALCommon.gobjclsFunction.ConvertToInt(dtCustodian.Rows[0]["MKT_LOT"].ToString());
                                                    tempDetail.FreezeQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtCustodian.Rows[0]["NSE_FREEZE_QUANTITY"].ToString());
                                                }
                                            }
                                            // Only OIs that passed every check above reach
                                            // listOfOis.
                                            listOfOis.Add(tempDetail);
                                        }
                                    }
                                }
                            }
                        }
                        // This runs after each OI inside the loop, so each rejected OI gets its
                        // own warning box, and sMessage is emptied before the next OI.
                        if (sMessage != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(sMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            sMessage = string.Empty;
                            // Since each rejected OI adds one to iCnt, this can only be true after
                            // the last OI when all were rejected. With at least one accepted OI,
                            // the loop finishes and the method returns true.
                            if (iCnt >= bulkSelectedOis.Count)
                            {
                                bResult = false;
                                return bResult;
                            }
                        }
                    }
                }
                // Reached after all OIs are processed, even if some were rejected, and also for an
                // empty selection.
                bResult = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged rather than shown, and the method returns false. Entries
                // already appended to listOfOis stay there.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADE_WINDOW,
                       "frmBlotter",
                       "ValidateDataBulkGenerateMultipleOrders", ex, string.Empty,
                       clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty,
                       clsConstantsEnums.EnumRequestType.MANUAL_OI_SLICING);
            }
            return bResult;
        }

        /// <summary>
        /// Lets a text value sit inside a single-quoted SQL literal by doubling each quote, so a'b
        /// becomes a''b. A null value is returned as an empty string rather than passed through.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.Replace("'", "''");
        }
    }
}

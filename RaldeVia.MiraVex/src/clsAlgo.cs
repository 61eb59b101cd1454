/*
 * Supports algorithmic orders attached to order instructions (OIs). It checks one or two OIs
 * before an algo is placed, classifies how an OI is bound to algo rows in ALGO_OIB and caches that
 * in shared dictionaries on clsVariables, and turns stored algo data into blotter values such as
 * status strings, colours, tick sizes and price ranges. Algo parameters travel as "key:value;"
 * strings that GetValueFromAlgoString reads and ModifyAlgoString edits. FillupAlgoCollection must
 * fill the strategy id/name maps before GetAlgoStatusName looks a name up. Several methods only
 * build SQL text for the caller to run, and most catch and log exceptions, returning defaults.
 */
using System;
using System.Data;
using System.Drawing;
using static RaldeVia.MiraVex.clsBALCommon;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace RaldeVia.MiraVex
{
    public class clsAlgo
    {
        #region Declaration of the variables, collection,strType etc

        #region COMMON VARIAABLES

        /// <summary>
        /// Order mode the caller sets on this instance; it starts as Add.
        /// </summary>
        public EnumOrderMode orderMode { get; set; } = EnumOrderMode.Add;


        #endregion

        #region Commom Variables
        /// <summary>
        /// Shared buffer that SelectStatus, CommonQueryForAlgo, QueryForEnableDisableAlgoMenu and
        /// AlgoUpdateRejectResp overwrite with the SQL they build, so each of those calls replaces
        /// the text left by the previous one.
        /// </summary>
        string qry;
        /// <summary>
        /// Holds the count from the last ExecuteNrowsAffected call.
        /// </summary>
        int rowsAffected;
        #endregion

        #endregion

        #region USER DEFINED FUNCTIONS BLOCK

        #region VALIDATIONS

        /// <summary>
        /// Checks whether one OI (leg 2 with OIB_ID 0) or a pair of OIs may carry an algo. errorMsg
        /// is both input and output: on entry it names the mode ("SINGLE", "CASHARB", "ROLLOVER" or
        /// anything else), and on return it carries the failure text. The available quantity of
        /// each checked leg comes back through the out parameters, and stays 0 for a leg that was
        /// not checked. Returns true only when every check passes.
        /// </summary>
        public bool AlgoValidations(BlotterSnapShot snapshot_leg1, BlotterSnapShot snapshot_leg2, out double availableQty_1, out double availableQty_2, ref string errorMsg)
        {
            // Out parameters must be set before any return, including the early returns and the
            // catch path, so both start at zero.
            availableQty_1 = 0;
            availableQty_2 = 0;
            string lsSource;
            int liDealerID;
            string lsOIStatus;

            // strMsg_1 and strMsg_2 collect failures of leg 1 and leg 2, and strMsg_3 collects
            // failures of the pair as a whole; all three are used only by the two-leg path.
            string strMsg_1 = string.Empty;
            string strMsg_2 = string.Empty;
            string strMsg_3 = string.Empty;

            try
            {
                // An OIB_ID of 0 on leg 2 means a single-OI check. This path stops at the first
                // failure and appends one line naming the OI to whatever errorMsg already holds,
                // so the mode text stays at the front.
                if (snapshot_leg2.OIB_ID == 0)
                {
                    lsOIStatus = snapshot_leg1.Status;

                    liDealerID = snapshot_leg1.DealerID;

                    lsSource = snapshot_leg1.Source;

                    // "SINGLE" mode skips the trader-control and status checks and tests only the
                    // available quantity.
                    if (errorMsg != "SINGLE")
                    {
                        // For sources "3" and "4" the OI's dealer must be the logged-in user,
                        // compared as integers after ConvertToInt on LoginID.
                        if (lsSource == "3" || lsSource == "4")
                        {
                            if (liDealerID != gobjclsFunction.ConvertToInt(gobjclsVariable.LoginID))
                            {
                                errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " Trader Control" + Environment.NewLine;
                                return false;
                            }
                        }

                        // Single-leg mode accepts only these three statuses, whereas the two-leg
                        // path below rejects a fixed list and lets every other status through.
                        if (lsOIStatus != "Dealing" && lsOIStatus != "SentFulToExch" && lsOIStatus != "PendSubmsn@Exch")
                        {
                            errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " : Invalid OI Status" + Environment.NewLine;
                            return false;
                        }
                    }

                    // Asks the blotter for the quantity still free on the OI. Zero or negative
                    // fails, so 0 is rejected and 500 passes.
                    availableQty_1 = gobjclsorderBlotter.GetOIAvailQuantity(snapshot_leg1.OIB_ID);

                    if (availableQty_1 == 0 || availableQty_1 < 0)
                    {
                        errorMsg = errorMsg + snapshot_leg1.OIB_ID.ToString() + " : Insufficient OI Quantity" + Environment.NewLine;
                        return false;
                    }
                }
                else
                {
                    // Two-leg path: it does not stop at the first failure but runs every check and
                    // collects the messages, so the returned text lists all problems at once.
                    lsOIStatus = snapshot_leg1.Status;
                    // An empty status is rejected along with the named ones; any status not in
                    // this list, such as "Dealing", passes this check.
                    if (lsOIStatus == "Assigned" || lsOIStatus == "Transit" || lsOIStatus == "Reported" || lsOIStatus == "Cancelled" || lsOIStatus == "DoneForDay" || lsOIStatus == "" || lsOIStatus == "CancelReq" || lsOIStatus == "AmendReq" || lsOIStatus == "SentFulToExch" || lsOIStatus == "Sliced")
                    {
                        strMsg_1 = strMsg_1 + "Invalid OI Status" + Environment.NewLine;
                    }
                    // A leg whose market type is "SS" is rejected.
                    if (snapshot_leg1.MktType == "SS")
                    {
                        strMsg_1 = strMsg_1 + "Invalid MktType" + Environment.NewLine;
                    }

                    lsSource = snapshot_leg1.Source;
                    liDealerID = snapshot_leg1.DealerID;
                    if (lsSource == "3" || lsSource == "4")
                    {
                        if (liDealerID != gobjclsFunction.ConvertToInt(gobjclsVariable.LoginID))
                        {
                            strMsg_1 = strMsg_1 + "Trader Control" + Environment.NewLine;
                        }
                    }

                    // Same quantity rule as the single path; availableQty_1 is filled even when
                    // other checks on this leg have already failed.
                    availableQty_1 = gobjclsorderBlotter.GetOIAvailQuantity(snapshot_leg1.OIB_ID);
                    if (availableQty_1 == 0 || availableQty_1 < 0)
                    {
                        strMsg_1 = strMsg_1 + "Insufficient OI Quantity" + Environment.NewLine;
                    }

                    // Clears the leg-1 values before the same checks are repeated for leg 2.
                    lsOIStatus = "";
                    lsSource = "";
                    liDealerID = 0;

                    lsOIStatus = snapshot_leg2.Status;
                    if (lsOIStatus == "Assigned" || lsOIStatus == "Transit" || lsOIStatus == "Reported" || lsOIStatus == "Cancelled" || lsOIStatus == "DoneForDay" || lsOIStatus == "" || lsOIStatus == "CancelReq" || lsOIStatus == "AmendReq" || lsOIStatus == "SentFulToExch" || lsOIStatus == "Sliced")
                    {
                        strMsg_2 = strMsg_2 + "Invalid OI Status" + Environment.NewLine;
                    }
                    if (snapshot_leg2.MktType == "SS")
                    {
                        strMsg_2 = strMsg_2 + snapshot_leg2.OIB_ID.ToString() + "Invalid MktType" + Environment.NewLine;
                    }

                    lsSource = snapshot_leg2.Source;
                    liDealerID = snapshot_leg2.DealerID;
                    if (lsSource == "3" || lsSource == "4")
                    {
                        if (liDealerID != gobjclsFunction.ConvertToInt(gobjclsVariable.LoginID))
                        {
                            strMsg_2 = strMsg_2 + "Trader Control" + Environment.NewLine;
                        }
                    }

                    availableQty_2 = gobjclsorderBlotter.GetOIAvailQuantity(snapshot_leg2.OIB_ID);
                    if (availableQty_2 == 0 || availableQty_2 < 0)
                    {
                        strMsg_2 = strMsg_2 + "Insufficient OI Quantity" + Environment.NewLine;
                    }

                    // errorMsg still holds the incoming mode at this point, because it is cleared
                    // only after these pair checks.
                    if (errorMsg == "CASHARB")
                    {
                        // Passes when one leg is EQUITY and the other passes
                        // CheckRequiredInstrument against FUTURE_STOCKS, in either order. The
                        // outer test fails unless leg 1 is the equity leg; the inner test then
                        // tries leg 2 as the equity leg. E.g. leg 1 a stock future and leg 2
                        // EQUITY fails the outer test but passes the inner one, so no message is
                        // added.
                        if (snapshot_leg1.InstrumentType != "EQUITY" || !gobjclsFunction.CheckRequiredInstrument(snapshot_leg2.InstrumentType.Trim(), Instruments.FUTURE_STOCKS))
                        {
                            if (snapshot_leg2.InstrumentType != "EQUITY" || !gobjclsFunction.CheckRequiredInstrument(snapshot_leg1.InstrumentType.Trim(), Instruments.FUTURE_STOCKS))
                            {
                                strMsg_3 = strMsg_3 + "Algo allowed only on Cash-Future Selection" + Environment.NewLine;
                            }
                        }

                        // Requires the future's underlying to be the cash leg's security, using
                        // the SECURITY_EXCH_MAP lookup in IsUnderlyingSecurity.
                        if (!gobjclsAlgo.IsUnderlyingSecurity(snapshot_leg1.SecurityId, snapshot_leg2.SecurityId, snapshot_leg1.InstrumentType, snapshot_leg2.InstrumentType))
                        {
                            strMsg_3 = strMsg_3 + "Algo allowed only on Same Security" + Environment.NewLine;
                        }

                        // The two legs must have different sides.
                        if (snapshot_leg1.Side == snapshot_leg2.Side)
                        {
                            strMsg_3 = strMsg_3 + "Algo allowed only on Different Sides" + Environment.NewLine;
                        }
                    }
                    else if (errorMsg == "ROLLOVER")
                    {
                        // Rollover pairs must be on NSE for both legs.
                        if (snapshot_leg1.Exchange != "NSE" || snapshot_leg2.Exchange != "NSE")
                        {
                            strMsg_3 = strMsg_3 + "Algo allowed only on Exchange NSE" + Environment.NewLine;
                        }

                        if (snapshot_leg1.SecurityName != snapshot_leg2.SecurityName)
                        {
                            strMsg_3 = strMsg_3 + "Algo allowed only on Same Security" + Environment.NewLine;
                        }

                        if (snapshot_leg1.Side == snapshot_leg2.Side)
                        {
                            strMsg_3 = strMsg_3 + "Algo allowed only on Different Sides" + Environment.NewLine;
                        }

                        // Both legs must be the same instrument type, and neither may be EQUITY.
                        if (snapshot_leg1.InstrumentType == "EQUITY" || snapshot_leg2.InstrumentType == "EQUITY" || snapshot_leg1.InstrumentType != snapshot_leg2.InstrumentType)
                        {
                            strMsg_3 = strMsg_3 + "Algo allowed only on Future-Future Selection" + Environment.NewLine;
                        }

                        // Same security name and same expiry date on both legs is rejected, so a
                        // rollover pair needs differing expiries.
                        if (snapshot_leg1.SecurityName == snapshot_leg2.SecurityName && snapshot_leg1.ExpiryDate == snapshot_leg2.ExpiryDate)
                        {
                            strMsg_3 = strMsg_3 + " Algo allowed only on Different Expiry Dates" + Environment.NewLine;
                        }
                    }
                    // From here errorMsg switches from mode tag to output; it is cleared so the
                    // result carries only the messages built below, and stays empty on success.
                    errorMsg = "";
                    if (strMsg_3 == "" && strMsg_1 == "" && strMsg_2 == "")
                    {
                        return true;
                    }

                    if (strMsg_1 != "")
                    {
                        // Each failing leg's block is headed by the snapshot's ToString followed
                        // by its messages, then the pair-level block comes last, with blank lines
                        // between blocks.
                        errorMsg = snapshot_leg1.ToString() + " :" + Environment.NewLine + strMsg_1 + Environment.NewLine;
                    }
                    if (strMsg_2 != "")
                    {
                        errorMsg = errorMsg + snapshot_leg2.ToString() + " :" + Environment.NewLine + strMsg_2 + Environment.NewLine;
                    }
                    if (strMsg_3 != "")
                    {
                        errorMsg = errorMsg + "Common Validations :" + Environment.NewLine + strMsg_3;
                    }

                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and counts as a failed validation; errorMsg may then
                // still hold the mode tag or a partial message.
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "AlgoValidations", "AlgoValidations", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
                return false;
            }
            // Reached when the single-leg path passes.
            return true;
        }



        #endregion

        #region NEW FUNCTIONS FOR ALGO
        /// <summary>
        /// Loads the strategy master table into two clsVariables dictionaries, name to id and id to
        /// name, and does nothing while the name map already has entries. Before loading it renames
        /// strategy ids 3, 5 and 6 in the table to ICEBERG, CASHARB and ROLLOVER, names that
        /// GetStartTime and GetEndTime switch on and AlgoValidations uses as modes.
        /// </summary>
        public void FillupAlgoCollection()
        {
            try
            {
                if (clsVariables.Coll_GetAlgoStrategyName.Count == 0 && clsVariables.Coll_GetAlgoStrategyName.Count == 0)
                {
                    gobjclsVariable.sql = "Select * from ALGO_STRATEGY_MASTER";
                    // A null or empty table skips both the renaming and the loading, leaving the
                    // maps empty so a later call tries again.
                    System.Data.DataTable dt = gobjclsFunction.CommonDatabaseQuery(gobjclsVariable.sql);
                    // The rename updates run only when the table already has rows, and the table
                    // is read again afterwards so the dictionaries receive the updated names.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        gobjclsFunction.ExecuteNonQuery("Update ALGO_STRATEGY_MASTER set ALGO_STRATEGY_NAME = 'ICEBERG' where ALGO_STRATEGY_ID = 3");
                        gobjclsFunction.ExecuteNonQuery("Update ALGO_STRATEGY_MASTER set ALGO_STRATEGY_NAME = 'CASHARB' where ALGO_STRATEGY_ID = 5");
                        gobjclsFunction.ExecuteNonQuery("Update ALGO_STRATEGY_MASTER set ALGO_STRATEGY_NAME = 'ROLLOVER' where ALGO_STRATEGY_ID = 6");

                        gobjclsVariable.sql = "Select * from ALGO_STRATEGY_MASTER";
                        dt = gobjclsFunction.CommonDatabaseQuery(gobjclsVariable.sql);
                        for (int i = 0; i <= dt.Rows.Count - 1; i++)
                        {
                            if (i > int.MaxValue)
                                break;
                            // The ContainsKey guards keep a duplicate name or id from being added
                            // twice; the first row seen wins.
                            if (!clsVariables.Coll_GetAlgoStrategyId.ContainsKey(dt.Rows[i]["ALGO_STRATEGY_NAME"].ToString()))
                            {
                                clsVariables.Coll_GetAlgoStrategyId.Add(dt.Rows[i]["ALGO_STRATEGY_NAME"].ToString(), gobjclsFunction.ConvertToInt(dt.Rows[i]["ALGO_STRATEGY_ID"].ToString()));
                            }
                            if (!clsVariables.Coll_GetAlgoStrategyName.ContainsKey(gobjclsFunction.ConvertToInt(dt.Rows[i]["ALGO_STRATEGY_ID"].ToString())))
                            {
                                clsVariables.Coll_GetAlgoStrategyName.Add(gobjclsFunction.ConvertToInt(dt.Rows[i]["ALGO_STRATEGY_ID"].ToString()), dt.Rows[i]["ALGO_STRATEGY_NAME"].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, which can leave the maps partly filled; a later call
                // then sees entries and skips reloading.
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo - fillupAlgocollection", " fillupAlgocollection", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
        }



        #endregion

        #region ALGO

        /// <summary>
        /// Returns the spread between average sell and buy prices. "A" gives the plain difference
        /// and "Y" gives it relative to the buy price in basis points: sell 101, buy 100 yields 1
        /// for "A" and (1 / 100) * 10000 = 100 for "Y". Any other price type yields 0.
        /// </summary>
        public double CalcAlgoAvrPrice(double avgPriceSell, double avgPriceBuy, string priceType, int noOfDays)
        {
            double cstValue = 0;
            try
            {
                if (priceType == "A")
                {
                    cstValue = avgPriceSell - avgPriceBuy;
                }
                else if (priceType == "Y")
                { 
                    // Double division does not throw, so a buy price of 0 gives infinity or NaN
                    // here instead of reaching the catch.
                    cstValue = ((avgPriceSell - avgPriceBuy) / avgPriceBuy) * 10000;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "frmBlotter-CalcAlgoAvrPrice", string.Empty, ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return cstValue;
        }

        /// <summary>
        /// Chooses a tick colour by placing avgPrice against two thresholds taken from details, a
        /// pipe-split string in the layout GetAlgoStatusName builds: [0] the tag "ROLL" or "ARB",
        /// [2] the MnPD value, [3] TPDVal for ROLL or ArbVal for ARB, [6] the RT flag for ROLL.
        /// Orange means between the thresholds; red and yellow-green mark the two outer sides. Any
        /// other tag, or a parsing failure before a colour is assigned, leaves Orange.
        /// </summary>
        public Color AlgoAvrPriceColor(double avgPrice, string[] details)
        {
            Color tickColor = Color.Orange;

            try
            {
                if (details[0] == "ROLL")
                {
                    // With RT "1" GetAlgoStatusName negated both thresholds, so [3] is the lower
                    // bound and the outer colours swap. E.g. [2] = -5 and [3] = -10: -7 is orange,
                    // -12 is yellow-green, -4 is red.
                    if (details[6] == "1")
                    {
                        if (avgPrice >= gobjclsFunction.ConvertToDouble(details[3]) && avgPrice < gobjclsFunction.ConvertToDouble(details[2]))
                        {
                            tickColor = Color.Orange;
                        }
                        else if (avgPrice < gobjclsFunction.ConvertToDouble(details[3]))
                        {
                            tickColor = Color.YellowGreen;
                        }
                        else
                        {
                            tickColor = Color.Red;
                        }
                    }
                    else
                    {
                        // Here [2] is the lower bound. E.g. [2] = 5 and [3] = 10: 7 is orange, 3
                        // is red, and 10 or more is yellow-green.
                        if (avgPrice >= gobjclsFunction.ConvertToDouble(details[2]) && avgPrice < gobjclsFunction.ConvertToDouble(details[3]))
                        {
                            tickColor = Color.Orange;
                        }
                        else if (avgPrice < gobjclsFunction.ConvertToDouble(details[2]))
                        {
                            tickColor = Color.Red;
                        }
                        else
                        {
                            tickColor = Color.YellowGreen;
                        }
                    }
                }
                else if (details[0] == "ARB")
                {
                    // Arbitrage uses the same bands as a rollover without RT "1".
                    if (avgPrice >= gobjclsFunction.ConvertToDouble(details[2]) && avgPrice < gobjclsFunction.ConvertToDouble(details[3]))
                    {
                        tickColor = Color.Orange;
                    }
                    else if (avgPrice < gobjclsFunction.ConvertToDouble(details[2]))
                    {
                        tickColor = Color.Red;
                    }
                    else
                    {
                        tickColor = Color.YellowGreen;
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "frmBlotter-AlgoAvrPriceColor", string.Empty, ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return tickColor;
        }

        /// <summary>
        /// Turns a short aggression code into its display label, e.g. "BP-SS+1t" becomes
        /// "BestPriceSame+1". Codes not listed, such as "ATP" or "LTP", are returned unchanged.
        /// </summary>
        public string GetInitialAggressionLevel(string InitAggression)
        {
            string lsInitAggression = string.Empty;
            try
            {
                if (InitAggression == "BP-SS")
                {
                    lsInitAggression = "BestPriceSame";
                }
                else if (InitAggression == "BP-SS+1t")
                {
                    lsInitAggression = "BestPriceSame+1";
                }
                else if (InitAggression == "BP-OS-1t")
                {
                    lsInitAggression = "BestPriceOpp-1";
                }
                else if (InitAggression == "BP-OS")
                {
                    lsInitAggression = "BestPriceOpp";
                }
                else if (InitAggression == "MKT")
                {
                    lsInitAggression = "Market";
                }
                else
                {
                    lsInitAggression = InitAggression;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetInitialAggressionLevel", "clsAlgo-GetInitialAggressionLevel", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return lsInitAggression;
        }

        /// <summary>
        /// Overload mapping the codes to a numeric level from 1 ("ATP") to 7 ("MKT") in the order
        /// listed. Since liAggressionLevel is ref, an unknown code leaves the caller's value
        /// unchanged.
        /// </summary>
        public void GetInitialAggressionLevel(string lsInitAggression, ref int liAggressionLevel)
        {
            try
            {
                if (lsInitAggression == "ATP")
                {
                    liAggressionLevel = 1;
                }
                else if (lsInitAggression == "BP-SS")
                {
                    liAggressionLevel = 2;
                }
                else if (lsInitAggression == "BP-SS+1t")
                {
                    liAggressionLevel = 3;
                }
                else if (lsInitAggression == "LTP")
                {
                    liAggressionLevel = 4;
                }
                else if (lsInitAggression == "BP-OS-1t")
                {
                    liAggressionLevel = 5;
                }
                else if (lsInitAggression == "BP-OS")
                {
                    liAggressionLevel = 6;
                }
                else if (lsInitAggression == "MKT")
                {
                    liAggressionLevel = 7;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetInitialAggressionLevel(2 para)", "clsAlgo-GetInitialAggressionLevel(2 para)", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Builds or splits "hh:mm:ss" style time text according to indicator. 0 returns Time
        /// alone, or "00" when it is empty. 1 appends Time to timeString as the next field, so
        /// "09:15" and "30" give "09:15:30", and an empty Time gives "09:15:00". 2 splits
        /// timeString into the three out parts and returns it unchanged. Any other indicator
        /// returns an empty string.
        /// </summary>
        public string AlgoTime(int indicator, string timeString, string Time, out string TimeHour, out string TimeMin, out string TimeSec)
        {
            string timeString1 = "";
            string[] timeParts = new string[3];
            TimeHour = "";
            TimeMin = "";
            TimeSec = "";
            try
            {
                if (indicator == 0)
                {
                    if (Time == "")
                    {
                        timeString1 = "00";
                    }
                    else
                    {
                        timeString1 = Time;
                    }
                }
                else if (indicator == 1)
                {
                    if (Time == "")
                    {
                        timeString1 = timeString + ":00";
                    }
                    else
                    {
                        timeString1 = timeString + ":" + Time;
                    }
                }
                else if (indicator == 2)
                {
                    // A timeString with fewer than three fields throws here; the catch logs it,
                    // out parts set before the failure keep their values, and the method returns
                    // an empty string because timeString1 is not yet assigned.
                    timeParts = timeString.Split(':');
                    TimeHour = timeParts[0];
                    TimeMin = timeParts[1];
                    TimeSec = timeParts[2];
                    timeString1 = timeString;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-AlgoTime", "clsAlgo-AlgoTime", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return timeString1;
        }

        /// <summary>
        /// Looks up lot size, price range, freeze quantity and series for one security, exchange
        /// and instrument in the master database, returning true only when a row is found. All
        /// three inputs pass through EscapeSqlValue before entering the SQL text. With no row, the
        /// lot size, range and freeze quantity are reset to 0 or empty, while series keeps the
        /// caller's value.
        /// </summary>
        public bool GetAlgoDataFromSEM(string SecurityId, string inst,string exch, ref double freezeqty, ref string PriceRange, ref double MktLotSize,ref string series)
        {
            MktLotSize = 0;
            PriceRange = "";
            freezeqty = 0;
            string qry;
            DataTable DT;
            bool retVal = false;
            try
            {
                qry = "select MKT_LOT,sem_price_range,NSE_FREEZE_QUANTITY,series,sem_exch_security_id from security_exch_map where SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(SecurityId) + "' and sem_exm_exch_id = '" + EscapeSqlValue(exch) + "' and INSTRUMENT_NAME= '" + EscapeSqlValue(inst) + "'";
                DT = gobjclsFunction.CommonDatabaseQueryMasters(qry);
                if (DT != null && DT.Rows.Count > 0)
                {
                    retVal = true;
                    MktLotSize = gobjclsFunction.ConvertToDouble(DT.Rows[0]["MKT_LOT"].ToString());
                    PriceRange = DT.Rows[0]["sem_price_range"].ToString();
                    // The stored freeze quantity is reduced by one, so 1801 becomes 1800; a NULL
                    // column gives 0.
                    freezeqty = DT.Rows[0]["NSE_FREEZE_QUANTITY"] == DBNull.Value ? 0 : gobjclsFunction.ConvertToDouble(DT.Rows[0]["NSE_FREEZE_QUANTITY"].ToString()) - 1;
                    // For NSE the series column is copied; a NULL column becomes an empty string
                    // through DBNull's ToString.
                    if (exch == "NSE")
                    {
                        series = DT.Rows[0]["series"] == null ? string.Empty : DT.Rows[0]["series"].ToString();
                    }
                    else
                    {
                        // For other exchanges series is set only when the exchange security id,
                        // after integer division by 100000, equals 6: 612345 / 100000 = 6 gives
                        // "IL", while 512345 leaves series as passed. A non-numeric id throws and
                        // is logged, with the earlier outputs already filled and true still
                        // returned.
                        if (Convert.ToInt64(DT.Rows[0]["sem_exch_security_id"].ToString()) / 100000 == 6)
                        {
                            series = "IL";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetAlgoDataFromSEM", "GetAlgoDataFromSEM", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return retVal;
        }


        /// <summary>
        /// Merges a BSE and an NSE "low-high" price range into the widest range covering both. A
        /// range beginning with "-" or equal to "0" counts as missing: both missing gives "-", and
        /// one missing returns the other string as it is. E.g. "100-120" and "98-118" give
        /// "98-120".
        /// </summary>
        public string GetPriceRange(string PriceRangeBSE, string PriceRangeNSE)
        {
            string PriceRangeString = "-";
            try
            {
                string[] Pricerange;
                double bsePriceLower = 0;
                double bsePriceHigher = 0;
                double nsePriceLower = 0;
                double nsePriceHigher = 0;
                if ((PriceRangeBSE.StartsWith("-") || PriceRangeBSE == "0"))
                {
                    if ((PriceRangeNSE.StartsWith("-") || PriceRangeNSE == "0"))
                    {
                        PriceRangeString = "-";
                        return PriceRangeString;
                    }
                }
                if ((PriceRangeBSE.StartsWith("-") || PriceRangeBSE == "0"))
                {
                    PriceRangeString = PriceRangeNSE;
                    return PriceRangeString;
                }
                if ((PriceRangeNSE.StartsWith("-") || PriceRangeNSE == "0"))
                {
                    PriceRangeString = PriceRangeBSE;
                    return PriceRangeString;
                }

                // Each range is split on '-' into its low part and high part.
                if (!(PriceRangeBSE.StartsWith("-")))
                {
                    Pricerange = PriceRangeBSE.Split('-');
                    bsePriceLower = gobjclsFunction.ConvertToDouble(Pricerange[0]);
                    bsePriceHigher = gobjclsFunction.ConvertToDouble(Pricerange[1]);
                }

                if (!(PriceRangeNSE.StartsWith("-")))
                {
                    Pricerange = PriceRangeNSE.Split('-');
                    nsePriceLower = gobjclsFunction.ConvertToDouble(Pricerange[0]);
                    nsePriceHigher = gobjclsFunction.ConvertToDouble(Pricerange[1]);
                }

                // Takes the smaller low and the larger high; Convert.ToString prints a whole
                // double without decimals, so 98.0 becomes "98".
                PriceRangeString = Convert.ToString(bsePriceLower <= nsePriceLower ? bsePriceLower : nsePriceLower) + "-" + Convert.ToString(bsePriceHigher >= nsePriceHigher ? bsePriceHigher : nsePriceHigher);
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetPriceRange", "GetPriceRange", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return PriceRangeString;
        }

        /// <summary>
        /// Same lookup as the seven-parameter overload without the series column; returns true only
        /// when a row is found.
        /// </summary>
        public bool GetAlgoDataFromSEM(string SecurityId, string inst, string exch, ref double freezeqty, ref string PriceRange, ref double MktLotSize)
        {
            MktLotSize = 0;
            PriceRange = "";
            freezeqty = 0;
            string qry;
            DataTable DT;
            bool retVal = false;
            try
            {
                qry = "select MKT_LOT,sem_price_range,NSE_FREEZE_QUANTITY from security_exch_map where SEM_SMST_SECURITY_ID = '" + EscapeSqlValue(SecurityId) + "' and sem_exm_exch_id = '" + EscapeSqlValue(exch) + "' and INSTRUMENT_NAME= '" + EscapeSqlValue(inst) + "'";
                DT = gobjclsFunction.CommonDatabaseQueryMasters(qry);
                if (DT != null && DT.Rows.Count > 0)
                {
                    retVal = true;
                    MktLotSize = gobjclsFunction.ConvertToDouble(DT.Rows[0]["MKT_LOT"].ToString());
                    PriceRange = DT.Rows[0]["sem_price_range"].ToString();
                    freezeqty = DT.Rows[0]["NSE_FREEZE_QUANTITY"] == DBNull.Value ? 0 : gobjclsFunction.ConvertToDouble(DT.Rows[0]["NSE_FREEZE_QUANTITY"].ToString()) - 1;
                    // A stored range of "- -" is returned as an empty string.
                    if (PriceRange == "- -")
                    {
                        PriceRange = "";
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetAlgoDataFromSEM", "GetAlgoDataFromSEM", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return retVal;
        }

        /// <summary>
        /// Picks a configured tick size from the band the price falls in: below 501, 1001, 2001,
        /// 3001 and 5001, and then everything above. The price arrives as text and is converted
        /// with ConvertToDouble first.
        /// </summary>
        public double GetAlgoTick(string price)
        {
            double priceTick = 0;
            try
            {
                double dPrice = gobjclsFunction.ConvertToDouble(price);

                // Band limits are exclusive, so 500.99 uses ticksize0, 501 and 750 use ticksize1,
                // and 5001 uses ticksize5.
                if (dPrice < 501)
                {
                    priceTick = gobjclsVariable.pro_algopre_gen_ticksize0;
                }
                else if (dPrice < 1001)
                {
                    priceTick = gobjclsVariable.pro_algopre_gen_ticksize1;
                }
                else if (dPrice < 2001)
                {
                    priceTick = gobjclsVariable.pro_algopre_gen_ticksize2;
                }
                else if (dPrice < 3001)
                {
                    priceTick = gobjclsVariable.pro_algopre_gen_ticksize3;
                }
                else if (dPrice < 5001)
                {
                    priceTick = gobjclsVariable.pro_algopre_gen_ticksize4;
                }
                else
                {
                    priceTick = gobjclsVariable.pro_algopre_gen_ticksize5;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetAlgoTick", "clsAlgo-GetAlgoTick", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return priceTick;
        }

        /// <summary>
        /// Replaces the value of one "field:value" entry in a ';'-separated parameter string and
        /// keeps the text after it. The string is split on "field:"; the piece after the split
        /// starts with the old value, which runs up to the next ';' and is swapped for the new one.
        /// A field that is absent leaves the string unchanged.
        /// </summary>
        public string ModifyAlgoString(string Parameter, string field, string value)
        {
            string[] sarray, sarray1;
            string modifiedParamString = string.Empty;
            string StringPart;
            string delimstr1 = field + ":";
            string[] spliter1 = new string[] { delimstr1 };
            try
            {
                // E.g. "A:1;B:2;C:3" with field "B" and value "9" splits into "A:1;" and "2;C:3";
                // the old value "2" is the first ';' piece, so the result is "A:1;" + "B:9" +
                // ";C:3" = "A:1;B:9;C:3".
                sarray = Parameter.Split(spliter1, StringSplitOptions.RemoveEmptyEntries);
                // A single piece means either no match, returned as is, or a match at the very
                // start, because RemoveEmptyEntries drops the empty text before it; "B:2;C:3" then
                // becomes "B:9;C:3".
                if (sarray.Length == 0 || (sarray.Length == 1 && !Parameter.StartsWith(delimstr1)))
                {
                    modifiedParamString = Parameter;
                }
                else if (sarray.Length == 1)
                {
                    StringPart = sarray[0];
                    sarray1 = sarray[0].Split(';');
                    modifiedParamString = field + ":" + value + StringPart.Substring(sarray1[0].Length);
                }
                else
                {
                    // When the field is not at the start, the text before it is sarray[0] and its
                    // old value with what follows is sarray[1].
                    StringPart = sarray[1];
                    sarray1 = sarray[1].Split(';');
                    if (sarray1.Length == 0)
                    {
                        modifiedParamString = sarray[0] + field + ":" + value;
                    }
                    else
                    {
                        modifiedParamString = sarray[0] + field + ":" + value + StringPart.Substring(sarray1[0].Length);
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-ModifyAlgoString", "clsAlgo-ModifyAlgoString", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return modifiedParamString;
        }

        /// <summary>
        /// Reads the value stored under a key in a "key:value;" parameter string by splitting on
        /// "key:" and taking the second piece up to the next ';'. E.g. "A:1;MnPD:5;B:2" with "MnPD"
        /// gives pieces "A:1;" and "5;B:2", so the result is "5".
        /// </summary>
        public string GetValueFromAlgoString(string Parameter, string value)
        {
            string[] sarray;
            string outputValue = string.Empty;
            string delimstr1 = value + ":";
            string[] spliter1 = new string[] { delimstr1 };
            try
            {
                sarray = Parameter.Split(spliter1, StringSplitOptions.RemoveEmptyEntries);
                // An input that yields no pieces, such as an empty string, gives an empty result.
                if (sarray.Length == 0)
                {
                    outputValue = "";
                }
                else
                {
                    outputValue = sarray[1].Split(';')[0];
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetValueFromAlgoString", "clsAlgo-GetValueFromAlgoString", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return outputValue;
        }

        /// <summary>
        /// Works out the order type and limit price the running algo should take after its OI is
        /// amended, from the OI's previous and new type and price and the algo's previous type and
        /// price. Types are compared as the strings "1", "2" and "9". Combinations with no matching
        /// branch leave the ref outputs as the caller passed them.
        /// </summary>
        public void GetAlgoModifiedPrice(string PrevOIOrderType, double PrevOILimitPrice, string NewOIOrderType, double NewOILimitPrice, string PrevAlgoOrderType, double PrevAlgoLimitPrice, ref string AlgoModOrderType, ref double AlgoModLimitPrice)
        {
            try
            {
                // In the previous-OI "9" and "1" branches, a new OI of type "2", or "9" with a
                // non-zero price, gives the algo type "2" at the new price, and a new OI of type
                // "1" gives type "1" at 0. Only a new "9" with zero price depends on the algo's
                // previous state.
                if (PrevOIOrderType == "9")
                {
                    // A zero-priced type "2" algo is tested before the general type "2" case
                    // below, so it takes this branch: a new "9" at zero keeps type "2" at 0.
                    if (PrevAlgoOrderType == "2" && PrevAlgoLimitPrice == 0)
                    {
                        if (NewOIOrderType == "9" && NewOILimitPrice == 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = 0;
                        }
                        else if (NewOIOrderType == "9" && NewOILimitPrice != 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "2")
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "1")
                        {
                            AlgoModOrderType = "1";
                            AlgoModLimitPrice = 0;
                        }
                        else
                        {
                            AlgoModOrderType = PrevAlgoOrderType;
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                    }
                    else if (PrevAlgoOrderType == "1")
                    {
                        // A type "1" algo whose OI moves to "9" at zero becomes type "2" at the
                        // algo's previous limit price.
                        if (NewOIOrderType == "9" && NewOILimitPrice == 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                        else if (NewOIOrderType == "9" && NewOILimitPrice != 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "2")
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "1")
                        {
                            AlgoModOrderType = "1";
                            AlgoModLimitPrice = 0;
                        }
                        else
                        {
                            AlgoModOrderType = PrevAlgoOrderType;
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                    }
                    else if (PrevAlgoOrderType == "2")
                    {
                        // A priced type "2" algo whose OI moves to "9" at zero becomes type "1" at
                        // 0, e.g. previous algo "2" at 250 with new OI "9" at 0 gives "1" and 0.
                        if (NewOIOrderType == "9" && NewOILimitPrice == 0)
                        {
                            AlgoModOrderType = "1";
                            AlgoModLimitPrice = 0;
                        }
                        else if (NewOIOrderType == "9" && NewOILimitPrice != 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "2")
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "1")
                        {
                            AlgoModOrderType = "1";
                            AlgoModLimitPrice = 0;
                        }
                        else
                        {
                            AlgoModOrderType = PrevAlgoOrderType;
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                    }
                }
                else if (PrevOIOrderType == "1")
                {
                    if (PrevAlgoOrderType == "1")
                    {
                        // With a previous OI of type "1", a type "1" algo moved to "9" at zero
                        // becomes type "2" at 0, while the type "2" branch below keeps the algo's
                        // previous limit instead.
                        if (NewOIOrderType == "9" && NewOILimitPrice == 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = 0;
                        }
                        else if (NewOIOrderType == "9" && NewOILimitPrice != 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "2")
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "1")
                        {
                            AlgoModOrderType = "1";
                            AlgoModLimitPrice = 0;
                        }
                        else
                        {
                            AlgoModOrderType = PrevAlgoOrderType;
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                    }
                    else if (PrevAlgoOrderType == "2")
                    {
                        if (NewOIOrderType == "9" && NewOILimitPrice == 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                        else if (NewOIOrderType == "9" && NewOILimitPrice != 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "2")
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "1")
                        {
                            AlgoModOrderType = "1";
                            AlgoModLimitPrice = 0;
                        }
                        else
                        {
                            AlgoModOrderType = PrevAlgoOrderType;
                            AlgoModLimitPrice = PrevAlgoLimitPrice;
                        }
                    }
                }
                else if (PrevOIOrderType == "2")
                {
                    if (PrevAlgoOrderType == "2")
                    {
                        // With a previous OI of type "2" only a type "2" algo is handled. A new
                        // type "2" is taken only with a non-zero price; a new "2" at zero falls to
                        // the last else and keeps the algo's previous values. A new "9" at zero
                        // gives type "2" with that zero price.
                        if (NewOIOrderType == "2" && NewOILimitPrice != 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else if (NewOIOrderType == "9" && NewOILimitPrice == 0)
                        {
                            AlgoModOrderType = "2";
                            AlgoModLimitPrice = NewOILimitPrice;
                        }
                        else
                        {
                            if (NewOIOrderType == "9" && NewOILimitPrice != 0)
                            {
                                AlgoModOrderType = "2";
                                AlgoModLimitPrice = NewOILimitPrice;
                            }
                            else if (NewOIOrderType == "1")
                            {
                                AlgoModOrderType = "1";
                                AlgoModLimitPrice = 0;
                            }
                            else
                            {
                                AlgoModOrderType = PrevAlgoOrderType;
                                AlgoModLimitPrice = PrevAlgoLimitPrice;
                            }
                        }
                    }
                }
                else
                {
                    // Previous OI types other than "9", "1" and "2", including an empty string,
                    // keep the algo's previous type and price.
                    AlgoModOrderType = PrevAlgoOrderType;
                    AlgoModLimitPrice = PrevAlgoLimitPrice;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetAlgoModifiedPrice", "clsAlgo-GetAlgoModifiedPrice", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Builds the algo text shown for an OI. It first reclassifies the OI through AlgoBoundOI
        /// with RemoveCollection true, which drops a cached SINGLE or MULTILEG result and queries
        /// again. Single-OI algos and "SWITCH" show the strategy name from
        /// Coll_GetAlgoStrategyName, so FillupAlgoCollection must have run first. "MULTI" shows
        /// "Multiple", and a paired strategy 5 or 6 shows a pipe-separated detail string.
        /// </summary>
        public string GetAlgoStatusName(double OInumber)
        {
            string status, lsAlgoType;
            int StrategyId;
            // This call sits outside the try block; AlgoBoundOI catches and logs its own errors.
            lsAlgoType = AlgoBoundOI(OInumber, true, out StrategyId);
            string statusString = string.Empty;
            System.Data.DataTable dtStatus;
            string lsAlgoString = string.Empty;
            try
            {
                // For NONALGO, or any type not tested below, the text stays empty.
                if (lsAlgoType != "NONALGO")
                {
                    if (lsAlgoType == "SINGLE" || lsAlgoType == "SINGLE_FULL")
                    {
                        statusString = clsVariables.Coll_GetAlgoStrategyName[StrategyId];
                    }
                    else if (lsAlgoType == "MULTILEG" || lsAlgoType == "MULTILEG_FULL")
                    {
                        // Takes the latest ALGO_OIB row of each child of this OI in status C, X or
                        // E, skipping child 9999, ordered by ML order number descending, and reads
                        // the first row.
                        status = "select AO_ML_ORDER_NO, AO_PARAMETER1, AO_PARAMETER2, AO_STRATEGY_ID from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + OInumber.ToString() + " and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and b.AO_STATUS in ('C','X','E') and b.AO_CHILD_OIB_NUM!=9999 order by 1 desc";
                        dtStatus = gobjclsFunction.ExecuteReader(status);
                        if (dtStatus != null && dtStatus.Rows.Count > 0)
                        {
                            // The parameter string is stored across two columns and is joined
                            // again before keys are read from it.
                            lsAlgoString = dtStatus.Rows[0]["AO_PARAMETER1"].ToString() + dtStatus.Rows[0]["AO_PARAMETER2"].ToString();
                        }
                        if (dtStatus.Rows[0]["AO_STRATEGY_ID"].ToString() == "5")
                        {
                            // Cash arbitrage: "ARB|" + last five characters of the ML order number
                            // + "|" + MnPD + "|" + ArbVal + "|" + first letter of ArbType + "|" +
                            // DTE. AlgoAvrPriceColor reads this layout back by index. An ML order
                            // number shorter than five characters throws and is logged, leaving
                            // the text empty.
                            statusString = "ARB|" + dtStatus.Rows[0]["AO_ML_ORDER_NO"].ToString().Substring(dtStatus.Rows[0]["AO_ML_ORDER_NO"].ToString().Length - 5, 5) + "|" + GetValueFromAlgoString(lsAlgoString, "MnPD") + "|" + GetValueFromAlgoString(lsAlgoString, "ArbVal") + "|" + GetValueFromAlgoString(lsAlgoString, "ArbType").Substring(0, 1) + "|" + GetValueFromAlgoString(lsAlgoString, "DTE");
                        }
                        else if (dtStatus.Rows[0]["AO_STRATEGY_ID"].ToString() == "6")
                        {
                            // Rollover with RT "1" negates MnPD and TPDVal, so 5 and 10 become -5
                            // and -10, the case AlgoAvrPriceColor handles with swapped bands.
                            if (GetValueFromAlgoString(lsAlgoString, "RT").Trim() == "1")
                            {
                                statusString = "ROLL|" + dtStatus.Rows[0]["AO_ML_ORDER_NO"].ToString().Substring(dtStatus.Rows[0]["AO_ML_ORDER_NO"].ToString().Length - 5, 5) + "|" + (gobjclsFunction.ConvertToDouble(GetValueFromAlgoString(lsAlgoString, "MnPD")) * -1) + "|" + (gobjclsFunction.ConvertToDouble(GetValueFromAlgoString(lsAlgoString, "TPDVal")) * -1) + "|" + GetValueFromAlgoString(lsAlgoString, "TPDType").Substring(0, 1) + "|" + GetValueFromAlgoString(lsAlgoString, "DTE") + "|" + GetValueFromAlgoString(lsAlgoString, "RT");
                            }
                            else
                            {
                                // Other RT values keep the stored values; both rollover strings
                                // end with DTE and the RT flag, giving seven fields.
                                statusString = "ROLL|" + dtStatus.Rows[0]["AO_ML_ORDER_NO"].ToString().Substring(dtStatus.Rows[0]["AO_ML_ORDER_NO"].ToString().Length - 5, 5) + "|" + GetValueFromAlgoString(lsAlgoString, "MnPD") + "|" + GetValueFromAlgoString(lsAlgoString, "TPDVal") + "|" + GetValueFromAlgoString(lsAlgoString, "TPDType").Substring(0, 1) + "|" + GetValueFromAlgoString(lsAlgoString, "DTE") + "|" + GetValueFromAlgoString(lsAlgoString, "RT");
                            }

                        }
                    }
                    else if (lsAlgoType == "SWITCH")
                    {
                        statusString = clsVariables.Coll_GetAlgoStrategyName[StrategyId];
                    }
                    else if (lsAlgoType == "MULTI")
                    {
                        statusString = "Multiple";
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetAlgoStatusName", "clsAlgo-GetAlgoStatusName", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);
            }
            return statusString;
        }
        #endregion

        #region MULTI LEG ALGOS

        /// <summary>
        /// Returns what is left of a child OI's algo from its ALGO_OIB row in status 'D': total
        /// quantity minus traded and at-exchange quantities. E.g. total 1000, traded 300 and out
        /// 200 give 500. When a row is found, AlgoParameter receives the two parameter columns
        /// joined; without a row it keeps the caller's value.
        /// </summary>
        public double GetMLAlgoRemainingQuantity(double ChildOINumber, ref string AlgoParameter)
        {
            double RemainingQty = 0;
            try
            {
                string qry = string.Empty;
                System.Data.DataTable dtAlgoData;
                double MainOrderQty = 0;
                double ParentExecQty = 0;
                double ParentOutQty = 0;
                qry = "select AO_TOTAL_QTY, AO_TRADED_QTY, AO_OUT_AT_EXCH, AO_PARAMETER1, AO_PARAMETER2 from ALGO_OIB where AO_CHILD_OIB_NUM = " + ChildOINumber.ToString() + " and AO_STATUS = 'D'";
                dtAlgoData = gobjclsFunction.CommonDatabaseQuery(qry);
                if (dtAlgoData != null && dtAlgoData.Rows.Count > 0)
                {
                    // A NULL column reaches ConvertToDouble as the empty string that DBNull's
                    // ToString returns.
                    MainOrderQty = dtAlgoData.Rows[0]["AO_TOTAL_QTY"] == null ? 0 : gobjclsFunction.ConvertToDouble(dtAlgoData.Rows[0]["AO_TOTAL_QTY"].ToString());
                    ParentExecQty = dtAlgoData.Rows[0]["AO_TRADED_QTY"] == null ? 0 : gobjclsFunction.ConvertToDouble(dtAlgoData.Rows[0]["AO_TRADED_QTY"].ToString());
                    ParentOutQty = dtAlgoData.Rows[0]["AO_OUT_AT_EXCH"] == null ? 0 : gobjclsFunction.ConvertToDouble(dtAlgoData.Rows[0]["AO_OUT_AT_EXCH"].ToString());
                    AlgoParameter = dtAlgoData.Rows[0]["AO_PARAMETER1"].ToString() + dtAlgoData.Rows[0]["AO_PARAMETER2"].ToString();
                }
                // Computed even when no row was found, giving 0 - (0 + 0) = 0.
                RemainingQty = MainOrderQty - (ParentExecQty + ParentOutQty);
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetAlgoUnavailableQuantity", "GetMLAlgoRemainingQuantity", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return RemainingQty;
        }

        /// <summary>
        /// Classifies how OI OINumber is bound to algos and caches the answer in
        /// Coll_GetAlgoBoundType, with the strategy id in Coll_GetAlgoBoundStrategy. Results are
        /// "NONALGO" (no rows in status C, X or E), "SINGLE" or "SINGLE_FULL" (one row, or two rows
        /// with a non-zero AO_EXCH_ALL_IND and no ML order), "MULTILEG" or "MULTILEG_FULL" (one leg
        /// of a strategy 5 or 6 pair) and "MULTI" for every other shape. StrategyId is set only for
        /// the SINGLE and MULTILEG results and is 0 otherwise.
        /// </summary>
        public string AlgoBoundOI(double OINumber, bool RemoveCollection, out int StrategyId)
        {
            string qry;
            System.Data.DataTable dtQueryData;
            System.Data.DataTable dtTemp;
            double liOIQty = 0;
            double liOIExecQty = 0;
            double liOITotalExecQty = 0;
            double liOIOutQty = 0;
            double TotalQty = 0;
            double TotalExecQty = 0;
            double TotalOutQty = 0;
            string lsAlgoResultSingleOrMultiStatus = string.Empty;
            string lsPairedOIData = string.Empty;
            StrategyId = 0;

            try
            {
                lsAlgoResultSingleOrMultiStatus = "NONALGO";
                StrategyId = 0;
                // RemoveCollection true drops a cached SINGLE or MULTILEG result and its strategy
                // and recomputes them from the database; false returns them with the cached
                // strategy id. Other cached results, such as NONALGO or MULTI, are returned as
                // cached with StrategyId 0.
                if (clsVariables.Coll_GetAlgoBoundType.ContainsKey(OINumber))
                {
                    lsAlgoResultSingleOrMultiStatus = clsVariables.Coll_GetAlgoBoundType[OINumber];
                    if (lsAlgoResultSingleOrMultiStatus == "SINGLE" || lsAlgoResultSingleOrMultiStatus == "SINGLE_FULL" || lsAlgoResultSingleOrMultiStatus == "MULTILEG" || lsAlgoResultSingleOrMultiStatus == "MULTILEG_FULL")
                    {
                        if (RemoveCollection)
                        {
                            clsVariables.Coll_GetAlgoBoundType.Remove(OINumber);
                            clsVariables.Coll_GetAlgoBoundStrategy.Remove(OINumber);
                        }
                        else
                        {
                            lsAlgoResultSingleOrMultiStatus = clsVariables.Coll_GetAlgoBoundType[OINumber];
                            StrategyId = clsVariables.Coll_GetAlgoBoundStrategy[OINumber];
                            return lsAlgoResultSingleOrMultiStatus;
                        }
                    }
                    else
                    {
                        lsAlgoResultSingleOrMultiStatus = clsVariables.Coll_GetAlgoBoundType[OINumber];
                        return lsAlgoResultSingleOrMultiStatus;
                    }

                }

                // Reads the OI's quantities from its latest ORDER_INSTRUCTION row in status
                // Dealing or Assigned; without such a row they stay 0.
                qry = "select OIB_QUANTITY, OIB_PREV_EXEC_QTY, OIB_NSE_OUT_QTY, OIB_BSE_OUT_QTY, OIB_TOT_EXEC_QTY from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OINumber.ToString() + " and OIB_SL_NO = (select MAX(b.OIB_SL_NO) from ORDER_INSTRUCTION b where b.OIB_INT_ORDINSTRUCT_ID = " + OINumber.ToString() + " and b.OIB_STATUS in ('Dealing','Assigned'))";
                dtQueryData = gobjclsFunction.ExecuteReader(qry);

                // Outstanding quantity is the NSE and BSE outstanding quantities added together.
                if (dtQueryData != null && dtQueryData.Rows.Count > 0)
                {
                    liOIQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["OIB_QUANTITY"].ToString());
                    liOIExecQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["OIB_PREV_EXEC_QTY"].ToString());
                    liOITotalExecQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["OIB_TOT_EXEC_QTY"].ToString());
                    liOIOutQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["OIB_NSE_OUT_QTY"].ToString()) + gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["OIB_BSE_OUT_QTY"].ToString());
                }

                // Latest row per child OI for this OI, in status C, X or E and not child 9999,
                // ordered by child number descending; the number of rows decides the
                // classification below.
                qry = "select AO_OIB_NUM, AO_CHILD_OIB_NUM, AO_STRATEGY_ID, AO_ML_ORDER_NO, AO_EXCH_ALL_IND, AO_TOTAL_QTY, AO_TRADED_QTY, AO_OUT_AT_EXCH, AO_ML_LEG_NO, AO_SIDE from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_OIB_NUM = " + OINumber.ToString() + " and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and b.AO_CHILD_OIB_NUM!=9999 and b.AO_STATUS in ('C','X','E') and  b.AO_CHILD_OIB_NUM!=9999 order by 2 desc";
                dtQueryData = null;
                dtQueryData = gobjclsFunction.ExecuteReader(qry);

                // A null result skips every branch and returns NONALGO without caching it.
                if (dtQueryData != null)
                {
                    // No live algo rows: NONALGO is cached. The key is absent here, since a cached
                    // NONALGO returns earlier and only SINGLE and MULTILEG entries are removed
                    // before this point.
                    if (dtQueryData.Rows.Count == 0)
                    {
                        lsAlgoResultSingleOrMultiStatus = "NONALGO";
                        clsVariables.Coll_GetAlgoBoundType.Add(OINumber, lsAlgoResultSingleOrMultiStatus);
                        return lsAlgoResultSingleOrMultiStatus;
                    }
                    else if (dtQueryData.Rows.Count == 1)
                    {
                        // A single row of strategy 5 or 6 with a non-zero ML order number is one
                        // leg of a two-OI pair.
                        if (dtQueryData.Rows[0]["AO_STRATEGY_ID"].ToString() == "5" || dtQueryData.Rows[0]["AO_STRATEGY_ID"].ToString() == "6")
                        {
                            if (gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_ML_ORDER_NO"].ToString()) != 0)
                            {
                                lsAlgoResultSingleOrMultiStatus = "MULTILEG";
                                StrategyId = gobjclsFunction.ConvertToInt(dtQueryData.Rows[0]["AO_STRATEGY_ID"].ToString());


                                TotalQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_TOTAL_QTY"].ToString());
                                // FULL when the algo's total quantity equals the whole OI
                                // quantity, e.g. 1000 of 1000; 600 of 1000 stays MULTILEG.
                                if (TotalQty == liOIQty)
                                {
                                    lsAlgoResultSingleOrMultiStatus = "MULTILEG_FULL";
                                }

                                if (!clsVariables.Coll_GetAlgoBoundType.ContainsKey(OINumber))
                                {
                                    clsVariables.Coll_GetAlgoBoundType.Add(OINumber, lsAlgoResultSingleOrMultiStatus);
                                }
                                if (!clsVariables.Coll_GetAlgoBoundStrategy.ContainsKey(OINumber))
                                {
                                    clsVariables.Coll_GetAlgoBoundStrategy.Add(OINumber, StrategyId);
                                }

                                // Finds the other OI in the same ML order so each leg's child can
                                // be mapped to its partner.
                                qry = "Select AO_OIB_NUM, AO_CHILD_OIB_NUM, AO_SIDE, AO_ML_ORDER_NO from ALGO_OIB where AO_ML_ORDER_NO = " + gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_ML_ORDER_NO"].ToString()).ToString() + " and AO_OIB_NUM <> " + OINumber.ToString();
                                dtTemp = null;
                                dtTemp = gobjclsFunction.ExecuteReader(qry);
                                if (dtTemp != null && dtTemp.Rows.Count > 0)
                                {
                                    // Coll_MLPairedOI is keyed by child OI number and holds
                                    // "OI|side|ML order|child" of the opposite leg. An existing
                                    // entry is removed before each Add so each child keeps only
                                    // the latest pairing, and both directions are written.
                                    if (clsVariables.Coll_MLPairedOI.ContainsKey(dtQueryData.Rows[0]["AO_CHILD_OIB_NUM"].ToString()))
                                    {
                                        clsVariables.Coll_MLPairedOI.Remove(dtQueryData.Rows[0]["AO_CHILD_OIB_NUM"].ToString());
                                    }
                                    lsPairedOIData = dtTemp.Rows[0]["AO_OIB_NUM"].ToString() + "|" + dtTemp.Rows[0]["AO_SIDE"].ToString() + "|" + dtTemp.Rows[0]["AO_ML_ORDER_NO"].ToString() + "|" + dtTemp.Rows[0]["AO_CHILD_OIB_NUM"].ToString();
                                    clsVariables.Coll_MLPairedOI.Add(dtQueryData.Rows[0]["AO_CHILD_OIB_NUM"].ToString(), lsPairedOIData);

                                    if (clsVariables.Coll_MLPairedOI.ContainsKey(dtTemp.Rows[0]["AO_CHILD_OIB_NUM"].ToString()))
                                    {
                                        clsVariables.Coll_MLPairedOI.Remove(dtTemp.Rows[0]["AO_CHILD_OIB_NUM"].ToString());
                                    }
                                    lsPairedOIData = string.Empty;
                                    lsPairedOIData = OINumber.ToString() + "|" + dtQueryData.Rows[0]["AO_SIDE"].ToString() + "|" + dtQueryData.Rows[0]["AO_ML_ORDER_NO"].ToString() + "|" + dtQueryData.Rows[0]["AO_CHILD_OIB_NUM"].ToString();
                                    clsVariables.Coll_MLPairedOI.Add(dtTemp.Rows[0]["AO_CHILD_OIB_NUM"].ToString(), lsPairedOIData);
                                }

                                return lsAlgoResultSingleOrMultiStatus;
                            }
                        }
                        // Strategy 7 is excluded here and ends as MULTI; a strategy 5 or 6 row
                        // with ML order 0 also reaches this test and becomes SINGLE.
                        if (!(dtQueryData.Rows[0]["AO_STRATEGY_ID"].ToString() == "7"))
                        {
                            lsAlgoResultSingleOrMultiStatus = "SINGLE";
                            StrategyId = gobjclsFunction.ConvertToInt(dtQueryData.Rows[0]["AO_STRATEGY_ID"].ToString());
                            TotalQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_TOTAL_QTY"].ToString());
                            TotalExecQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_TRADED_QTY"].ToString());
                            TotalOutQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_OUT_AT_EXCH"].ToString());
                            // FULL when the algo covers all of the OI: OI quantity, less previous
                            // executions, less algo total, less the OI's executed-plus-outstanding
                            // quantity not accounted for by the algo, must be zero. E.g. OI 1000,
                            // previous 0, algo total 1000, OI executed 200 and outstanding 100,
                            // algo traded 200 and out 100: 1000 - 0 - 1000 - (300 - 300) = 0, so
                            // SINGLE_FULL.
                            if ((liOIQty - liOIExecQty - TotalQty - ((liOITotalExecQty + liOIOutQty) - TotalExecQty - TotalOutQty)) == 0)
                            {
                                lsAlgoResultSingleOrMultiStatus = "SINGLE_FULL";
                            }
                            if (!clsVariables.Coll_GetAlgoBoundType.ContainsKey(OINumber))
                            {
                                clsVariables.Coll_GetAlgoBoundType.Add(OINumber, lsAlgoResultSingleOrMultiStatus);
                            }
                            if (!clsVariables.Coll_GetAlgoBoundStrategy.ContainsKey(OINumber))
                            {
                                clsVariables.Coll_GetAlgoBoundStrategy.Add(OINumber, StrategyId);
                            }
                            return lsAlgoResultSingleOrMultiStatus;
                        }
                    }

                    if (dtQueryData.Rows.Count == 2)
                    {
                        // Two rows where the first has a non-zero AO_EXCH_ALL_IND and no ML order
                        // count as one algo: quantities from both rows are summed and tested with
                        // the same FULL formula, and the first row's strategy id is used.
                        if (dtQueryData.Rows[0]["AO_EXCH_ALL_IND"].ToString() != "0" && gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_ML_ORDER_NO"].ToString()) == 0)
                        {
                            lsAlgoResultSingleOrMultiStatus = "SINGLE";
                            StrategyId = gobjclsFunction.ConvertToInt(dtQueryData.Rows[0]["AO_STRATEGY_ID"].ToString());
                            TotalQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_TOTAL_QTY"].ToString()) + gobjclsFunction.ConvertToDouble(dtQueryData.Rows[1]["AO_TOTAL_QTY"].ToString());
                            TotalExecQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_TRADED_QTY"].ToString()) + gobjclsFunction.ConvertToDouble(dtQueryData.Rows[1]["AO_TRADED_QTY"].ToString());
                            TotalOutQty = gobjclsFunction.ConvertToDouble(dtQueryData.Rows[0]["AO_OUT_AT_EXCH"].ToString()) + gobjclsFunction.ConvertToDouble(dtQueryData.Rows[1]["AO_OUT_AT_EXCH"].ToString());
                            if ((liOIQty - liOIExecQty - TotalQty - ((liOITotalExecQty + liOIOutQty) - TotalExecQty - TotalOutQty)) == 0)
                            {
                                lsAlgoResultSingleOrMultiStatus = "SINGLE_FULL";
                            }
                            if (!clsVariables.Coll_GetAlgoBoundStrategy.ContainsKey(OINumber))
                            {
                                clsVariables.Coll_GetAlgoBoundStrategy.Add(OINumber, StrategyId);
                            }
                            if (!clsVariables.Coll_GetAlgoBoundType.ContainsKey(OINumber))
                            {
                                clsVariables.Coll_GetAlgoBoundType.Add(OINumber, lsAlgoResultSingleOrMultiStatus);
                            }
                            return lsAlgoResultSingleOrMultiStatus;
                        }
                    }

                    // Any other shape, such as three or more rows or two rows that fail the test
                    // above, is cached as MULTI.
                    lsAlgoResultSingleOrMultiStatus = "MULTI";
                    if (!clsVariables.Coll_GetAlgoBoundType.ContainsKey(OINumber))
                    {
                        clsVariables.Coll_GetAlgoBoundType.Add(OINumber, lsAlgoResultSingleOrMultiStatus);
                    }
                    return lsAlgoResultSingleOrMultiStatus;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "AlgoBoundOI", "clsFunctions-AlgoBoundOI", ex, "", EnumCriticality.Critical, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }

            // Reached after a logged exception, returning whatever classification had been set so
            // far.
            return lsAlgoResultSingleOrMultiStatus;
        }
        /// <summary>
        /// Fills the previous and new quantity, order type and limit price of an OI under
        /// amendment: previous values from its latest 'Dealing' row and new values from its
        /// earliest 'AmendReq' row. NULL columns give 0 or an empty string. If either query returns
        /// no rows, the row access throws and is logged; outputs assigned before that point keep
        /// their new values while the rest stay as passed.
        /// </summary>
        public void GetOIAlgoDataForModification(double OINum, ref double PrevOIQty, ref double NewOIQty, ref string PrevOIOrderType, ref string NewOIOrderType, ref double PrevOILimitPrice, ref double NewOILimitPrice)
        {
            try
            {
                string qry = "Select OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString() + " and OIB_SL_NO = (select max(OIB_SL_NO) from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString() + " and OIB_STATUS = 'Dealing')";
                System.Data.DataTable dtPrevOIData = gobjclsFunction.ExecuteReader(qry);
                qry = "Select OIB_QUANTITY, OIB_ORDER_TYPE, OIB_PRICE from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + OINum.ToString() + " and OIB_STATUS = 'AmendReq' order by OIB_SL_NO asc";
                System.Data.DataTable dtNewOIData = gobjclsFunction.ExecuteReader(qry);

                PrevOIQty = dtPrevOIData.Rows[0]["OIB_QUANTITY"] == DBNull.Value ? 0 : gobjclsFunction.ConvertToDouble(dtPrevOIData.Rows[0]["OIB_QUANTITY"].ToString());
                NewOIQty = dtNewOIData.Rows[0]["OIB_QUANTITY"] == DBNull.Value ? 0 : gobjclsFunction.ConvertToDouble(dtNewOIData.Rows[0]["OIB_QUANTITY"].ToString());
                PrevOIOrderType = dtPrevOIData.Rows[0]["OIB_ORDER_TYPE"] == DBNull.Value ? string.Empty : dtPrevOIData.Rows[0]["OIB_ORDER_TYPE"].ToString();
                NewOIOrderType = dtNewOIData.Rows[0]["OIB_ORDER_TYPE"] == DBNull.Value ? string.Empty : dtNewOIData.Rows[0]["OIB_ORDER_TYPE"].ToString();
                PrevOILimitPrice = dtPrevOIData.Rows[0]["OIB_PRICE"] == DBNull.Value ? 0 : gobjclsFunction.ConvertToDouble(dtPrevOIData.Rows[0]["OIB_PRICE"].ToString());
                NewOILimitPrice = dtNewOIData.Rows[0]["OIB_PRICE"] == DBNull.Value ? 0 : gobjclsFunction.ConvertToDouble(dtNewOIData.Rows[0]["OIB_PRICE"].ToString());

            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "clsAlgo-GetOIAlgoDataForModification", "clsAlgo-GetOIAlgoDataForModification", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.EXCEPTION);

            }
        }

        /// <summary>
        /// Checks that a multi-leg order has both legs at its latest 'C' serial number: the
        /// subquery finds the highest serial among the order's 'C' rows, and the outer query takes
        /// every row of the order at that serial. Exactly two rows returns true with liSerialNo
        /// set; one row sets liSerialNo to 0 and returns false; any other count leaves it unchanged
        /// and returns false.
        /// </summary>
        public bool MultiLegAlgoDetailsForMaxSerialNo(double ldMLOrdNum, ref int liSerialNo)
        {
            string qry;
            System.Data.DataTable dtMLData;
            bool retVal = false;
            try
            {
                qry = "select * from ALGO_OIB a where a.AO_ML_ORDER_NO = " + ldMLOrdNum.ToString() + " and a.AO_SERIAL_NUM = (select max(b.AO_SERIAL_NUM) from ALGO_OIB b where b.AO_ML_ORDER_NO = " + ldMLOrdNum.ToString() + " and b.AO_STATUS = 'C')";
                dtMLData = gobjclsFunction.ExecuteReader(qry);
                // A null result from ExecuteReader returns false with liSerialNo unchanged.
                if (dtMLData != null)
                {
                    if (dtMLData.Rows.Count == 2)
                    {
                        retVal = true;
                        liSerialNo = gobjclsFunction.ConvertToInt(dtMLData.Rows[0]["AO_SERIAL_NUM"].ToString());
                    }
                    else if (dtMLData.Rows.Count == 1)
                    {
                        liSerialNo = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "MultiLegAlgoDetailsForMaxSerialNo", "MultiLegAlgoDetailsForMaxSerialNo", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return retVal;
        }
        /// <summary>
        /// Tells whether one security is the underlying of the other. The leg that is not EQUITY is
        /// looked up in SECURITY_EXCH_MAP by exchange security id, and its SEM_ASSET_TOKEN must
        /// equal the other leg's id. E.g. with lsInstrument_1 "EQUITY", the row for lsSecurityID_2
        /// is read and its token is compared with lsSecurityID_1.
        /// </summary>
        public bool IsUnderlyingSecurity(string lsSecurityID_1, string lsSecurityID_2, string lsInstrument_1, string lsInstrument_2)
        {
            try
            {

                string qry;
                System.Data.DataTable dtSecurityData;
                if (lsInstrument_1 == "EQUITY")
                {
                    qry = "select SEM_ASSET_TOKEN from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + EscapeSqlValue(lsSecurityID_2) + "'";
                    dtSecurityData = gobjclsFunction.ExecuteReader(qry);
                    // A null result falls through to return false; an empty result throws on
                    // Rows[0] and is logged, which also returns false.
                    if (dtSecurityData != null)
                    {
                        if (dtSecurityData.Rows[0]["SEM_ASSET_TOKEN"].ToString() == lsSecurityID_1)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    qry = "select SEM_ASSET_TOKEN from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + EscapeSqlValue(lsSecurityID_1) + "'";
                    dtSecurityData = gobjclsFunction.ExecuteReader(qry);
                    if (dtSecurityData != null)
                    {
                        if (dtSecurityData.Rows[0]["SEM_ASSET_TOKEN"].ToString() == lsSecurityID_2)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "IsUnderlyingSecurity", "IsUnderlyingSecurity", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return false;
        }

        /// <summary>
        /// Returns through dtAlgoData_leg2 the other leg of multi-leg order ldMLOrdNum: rows of the
        /// OI in that order that is not ldOINum_leg1, at its latest 'C' serial number for the
        /// order, limited to leg numbers 1 and 2. Returns false only when the query returns null.
        /// Unlike most methods here, which log exceptions, it rethrows them to the caller.
        /// </summary>
        public bool GetMLAlgoDataForSecondLeg(double ldOINum_leg1, double ldMLOrdNum, out System.Data.DataTable dtAlgoData_leg2)
        {
            try
            {
                string qry1;
                qry1 = "(Select distinct AO_OIB_NUM from ALGO_OIB where AO_ML_ORDER_NO = " + ldMLOrdNum.ToString() + " and AO_OIB_NUM <> " + ldOINum_leg1.ToString() + ")";
                // qry1 is a parenthesised subquery inserted twice, once to pick the OI's rows and
                // once inside the serial-number subquery.
                string qry = "Select a.* from ALGO_OIB a where a.AO_OIB_NUM = " + qry1 + " and a.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB b where b.AO_OIB_NUM = " + qry1 + " and b.AO_ML_ORDER_NO = " + ldMLOrdNum.ToString() + " and b.AO_STATUS = 'C') and a.AO_ML_ORDER_NO = " + ldMLOrdNum.ToString() + " and a.AO_ML_LEG_NO in (1,2)";
                dtAlgoData_leg2 = gobjclsFunction.ExecuteReader(qry);
                if (dtAlgoData_leg2 == null)
                {
                    return false;
                }
            }
            catch
            {
                throw;
            }
            return true;
        }
        #endregion


        /// <summary>
        /// Returns the configured start time for a strategy name. The names include the three that
        /// FillupAlgoCollection writes for ids 3, 5 and 6, plus POV, TWAP, VWAP and SWITCH. An
        /// unknown name, or a failure, gives an empty string.
        /// </summary>
        public string GetStartTime(string AlgoStrategy)
        {
            string lsStartTime = string.Empty;
            try
            {
                // Names are matched exactly, so a different case falls through to the empty
                // result.
                switch (AlgoStrategy)
                {
                    case "POV":
                        lsStartTime = gobjclsVariable.pro_algopre_pov_starttime;
                        break;
                    case "TWAP":
                        lsStartTime = gobjclsVariable.pro_algopre_twap_starttime;
                        break;
                    case "VWAP":
                        lsStartTime = gobjclsVariable.pro_algopre_vwap_starttime;
                        break;
                    case "ICEBERG":
                        lsStartTime = gobjclsVariable.pro_algopre_iceberg_starttime;
                        break;
                    case "CASHARB":
                        lsStartTime = gobjclsVariable.pro_algopre_ca_starttime;
                        break;
                    case "ROLLOVER":
                        lsStartTime = gobjclsVariable.pro_algopre_ro_starttime;
                        break;
                    case "SWITCH":
                        lsStartTime = gobjclsVariable.pro_algopre_switch_starttime;
                        break;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetStartTime", "GetStartTime", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
                lsStartTime = string.Empty;
            }
            return lsStartTime;
        }

        /// <summary>
        /// End-time counterpart of GetStartTime, with the same names and the same empty result for
        /// an unknown name.
        /// </summary>
        public string GetEndTime(string AlgoStrategy)
        {
            string lsEndTime = string.Empty;
            try
            {
                switch (AlgoStrategy)
                {
                    case "POV":
                        lsEndTime = gobjclsVariable.pro_algopre_pov_endtime;
                        break;
                    case "TWAP":
                        lsEndTime = gobjclsVariable.pro_algopre_twap_endtime;
                        break;
                    case "VWAP":
                        lsEndTime = gobjclsVariable.pro_algopre_vwap_endtime;
                        break;
                    case "ICEBERG":
                        lsEndTime = gobjclsVariable.pro_algopre_iceberg_endtime;
                        break;
                    case "CASHARB":
                        lsEndTime = gobjclsVariable.pro_algopre_ca_endtime;
                        break;
                    case "ROLLOVER":
                        lsEndTime = gobjclsVariable.pro_algopre_ro_endtime;
                        break;
                    case "SWITCH":
                        lsEndTime = gobjclsVariable.pro_algopre_switch_endtime;
                        break;
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetEndTime", "GetEndTime", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
                lsEndTime = string.Empty;
            }
            return lsEndTime;

        }

        /// <summary>
        /// Returns the quantity a child OI's algo has already used: traded plus at-exchange
        /// quantity from the child's latest ALGO_OIB row, counted only when that row is in status
        /// 'C'. E.g. 300 traded and 200 out gives 500. If the latest row has another status, the
        /// query returns nothing and the result is 0.
        /// </summary>
        public double GetAlgoUnavailableQuantity(double ChildOINum)
        {
            double llAlgoUnavailableQuantity = 0;
            try
            {
                string qry = string.Empty;
                System.Data.DataTable dtAlgoData;
                double ExecQty = 0;
                double OutQty = 0;
                // The columns are aliased so the row below can be read by those names.
                qry = "select AO_TRADED_QTY as llAlgoExecQty, AO_OUT_AT_EXCH as llAlgoOutQty from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM = " + ChildOINum.ToString() + ") and b.AO_STATUS = 'C' and b.AO_CHILD_OIB_NUM = " + ChildOINum.ToString();
                dtAlgoData = gobjclsFunction.CommonDatabaseQuery(qry);
                if (dtAlgoData != null && dtAlgoData.Rows.Count > 0)
                {
                    ExecQty = dtAlgoData.Rows[0]["llAlgoExecQty"] == null ? 0 : gobjclsFunction.ConvertToDouble(dtAlgoData.Rows[0]["llAlgoExecQty"].ToString());
                    OutQty = dtAlgoData.Rows[0]["llAlgoOutQty"] == null ? 0 : gobjclsFunction.ConvertToDouble(dtAlgoData.Rows[0]["llAlgoOutQty"].ToString());
                }

                // Also computed without a row, giving 0 + 0 = 0.
                llAlgoUnavailableQuantity = ExecQty + OutQty;
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LOGTWS, "GetAlgoUnavailableQuantity", "GetAlgoUnavailableQuantity", ex, "", EnumCriticality.Information, EnumRespOutputColor.Red, "", EnumRequestType.EXCEPTION);
            }
            return llAlgoUnavailableQuantity;
        }

        /// <summary>
        /// Only builds the SQL for the caller to run: AO_STATUS of the latest row of each child of
        /// OI OInum, skipping children that have any 'D' row.
        /// </summary>
        public string SelectStatus(double OInum)
        {
            qry = string.Empty;
            qry = "select AO_STATUS from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM not in (select c.AO_CHILD_OIB_NUM from ALGO_OIB c where AO_STATUS = 'D') and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and b.AO_OIB_NUM = " + OInum.ToString() + " order by 1";
            return qry;
        }

        /// <summary>
        /// Builds, without running, the query for the latest 'C' row of each child of OI OINumber,
        /// skipping children with any 'D' row and child 9999. OrderByClause is appended after a
        /// space exactly as given, so it must be a complete clause such as "order by 2 desc", or
        /// empty.
        /// </summary>
        public string CommonQueryForAlgo(double OINumber, string OrderByClause)
        {
            qry = "select AO_EXCH_ALL_IND,AO_STRATEGY_ID, AO_EXCH_ID, AO_SEGMENT, AO_OIB_NUM, AO_CHILD_OIB_NUM, AO_ML_ORDER_NO, AO_HANDLINST, AO_TOTAL_QTY from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM not in (select c.AO_CHILD_OIB_NUM from ALGO_OIB c where AO_STATUS = 'D') and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM and a.AO_STATUS = 'C') and b.AO_OIB_NUM = " + OINumber.ToString() + " and b.AO_CHILD_OIB_NUM!=9999 " + OrderByClause;
            return qry;
        }

        /// <summary>
        /// Same selection as CommonQueryForAlgo, returning strategy id, ML order number and
        /// AO_EXCH_ALL_IND ordered by ML order number descending; these are the columns AlgoBoundOI
        /// also uses to tell single and multi-leg algos apart.
        /// </summary>
        public string QueryForEnableDisableAlgoMenu(double OINumber)
        {
            qry = "select AO_STRATEGY_ID, AO_ML_ORDER_NO, AO_EXCH_ALL_IND from ALGO_OIB b where b.AO_SERIAL_NUM = (select max(AO_SERIAL_NUM) from ALGO_OIB a where a.AO_CHILD_OIB_NUM not in (select c.AO_CHILD_OIB_NUM from ALGO_OIB c where AO_STATUS = 'D') and a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM and a.AO_STATUS = 'C') and b.AO_OIB_NUM = " + OINumber.ToString() + " and b.AO_CHILD_OIB_NUM!=9999 order by 2 desc";
            return qry;
        }

        /// <summary>
        /// Runs qry through the shared gobjSqlLiteDB object and keeps the affected row count in the
        /// rowsAffected field as well as returning it.
        /// </summary>
        public int ExecuteNrowsAffected(string qry)
        {
            rowsAffected = 0;
            rowsAffected = clsBALCommon.gobjSqlLiteDB.ExecuteNRowsAffected(qry);
            return rowsAffected;
        }


        /// <summary>
        /// Builds an update that sets transcode and status on a child's algo rows for one strategy,
        /// touching only rows currently in status 'E' or 'X'. status is escaped; the numbers are
        /// written with ToString.
        /// </summary>
        public string AlgoUpdateRejectResp(short transcode, string status, double childOINum, int strategyID)
        {
            qry = "update Algo_OIB set AO_TRANSCODE = " + transcode.ToString() + ", AO_STATUS = '" + EscapeSqlValue(status) + "' where AO_CHILD_OIB_NUM = " + childOINum.ToString() + " and AO_STRATEGY_ID= " + strategyID.ToString() + " and AO_STATUS in ('E','X') ";
            return qry;
        }

        #region NEW

        /// <summary>
        /// Builds the query for the latest row of each child of OI OINum, kept only when it is not
        /// in status E, X, D or R and is not child 9999. The correlated subquery compares each row
        /// with the highest serial number of its own child.
        /// </summary>
        public string AlgoDetailsForMaxSerialNo(double OINum)
        {
            return "select * from ALGO_OIB a where a.AO_SERIAL_NUM =(select max(b.AO_SERIAL_NUM)from ALGO_OIB b where a.AO_CHILD_OIB_NUM = b.AO_CHILD_OIB_NUM) and a.AO_OIB_NUM = " + OINum.ToString() + " and a.AO_STATUS not in ('E','X','D','R') and a.AO_CHILD_OIB_NUM!= 9999 ORDER BY 1";
        }
        #endregion

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. it's becomes
        /// it''s. Null stays null, and string concatenation then adds nothing, leaving ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region ENUMS

        /// <summary>
        /// Order action for the instance; Cancel is numbered 3 and no member has the value 2.
        /// </summary>
        public enum EnumOrderMode
        {
            Add = 0,
            Modify = 1,
            Cancel = 3
        }

        #endregion
    }
}

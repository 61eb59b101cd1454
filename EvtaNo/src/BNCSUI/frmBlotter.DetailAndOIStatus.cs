/*
 * Keeps the blotter grid fpMainSheet in step with OI data. It adds one row per OI number,
 * refreshes a row's cells and status when later responses arrive, removes rows, and decides
 * whether the active row may take a new order. Rows are found through three maps that every method
 * here shares: tag2tagMap gives each OI number the string tag stored on its row, token2tagMap
 * gives each exchange-suffixed token key the tags of the rows using it, and tag2tokenMap gives
 * each OI number its token keys. The update methods look up the tag first and leave the grid
 * untouched when the OI is not mapped, so AddBlotterDetail must have run for an OI before its
 * responses show. Each status write in this file is followed by SetStatusColor, so the colour
 * follows the text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using System.Linq;
using System.Threading;
namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adding new OI to blotter
        /// </summary>
        /// <param name="BlotDetail"></param>
        /// <param name="isCalledfromDatabase"></param>
        public void AddBlotterDetail(BlotterDetail BlotDetail, bool isCalledfromDatabase)
        {
            // Set only after Monitor.Enter returns, so the finally block releases blotterThread
            // only when this call actually holds it.
            bool blotterLockTaken = false;
            try
            {
                // Serialises row creation and the map edits on blotterThread. DeleteOIRow takes
                // _lock instead of this object.
                System.Threading.Monitor.Enter(blotterThread);
                blotterLockTaken = true;
                int intModelRowIndex;
                double dblOINumber;
                string strViewRowIndex;
                string status;
                // The token keys built below are kept so that the same keys can be recorded in
                // tag2tokenMap for this OI.
                string strNSETokenKey = string.Empty;
                string strBSETokenKey = string.Empty;
                bool isOISliced = false;
                string isAlgoSPilt = string.Empty;
                // An OI that is not yet mapped gets a new row and every map entry. An OI that is
                // already mapped only has selected cells refreshed in place.
                if (!tag2tagMap.ContainsKey(BlotDetail.OIB_ID))
                {
                    string _counter;
                    // Post-increment, so the tag is the counter value before this call. For
                    // example, counter 7 gives tag "7" and leaves counter at 8, so each new row
                    // gets a distinct tag.
                    _counter = counter++.ToString();
                    // The row written to is one past the index that GetLastRow returns after the
                    // blank row has been added.
                    AddNewBlankRow();
                    intModelRowIndex = GetLastRow();
                    intModelRowIndex++;
                    // The OI number, a double, is the key in every map and in blotterCollection.
                    dblOINumber = BlotDetail.OIB_ID;
                    // The tag is stored on the row itself, and the other methods reach the row
                    // through Rows[tag]. This lets them find it without depending on a fixed row
                    // index.
                    fpMainSheet.Rows[intModelRowIndex].Tag = _counter;
                    // Replaces any existing entry for the OI, so the map points at this row's tag.
                    if (!tag2tagMap.ContainsKey(dblOINumber))
                    {
                        tag2tagMap.Add(dblOINumber, _counter);

                    }
                    else
                    {
                        tag2tagMap.Remove(dblOINumber);
                        tag2tagMap.Add(dblOINumber, _counter);
                    }
                    // A token key is the token id plus the exchange suffix. For example, token
                    // "1234" becomes "1234NSE", so one token id used on both exchanges gets two
                    // separate keys.
                    if (BlotDetail.NSETokenId != string.Empty)
                    {
                        string key = BlotDetail.NSETokenId + "NSE";
                        strNSETokenKey = key;
                        // Several OI rows can share one token key, so the map holds a list of tags
                        // and this row's tag is appended to it.
                        if (!token2tagMap.ContainsKey(key))
                        {
                            token2tagMap.Add(key, new List<string>());
                            token2tagMap[key].Add(_counter);
                        }
                        else
                        {
                            List<string> list = new List<string>();
                            list = token2tagMap[key];
                            list.Add(_counter);
                            token2tagMap[key] = list;
                        }
                    }
                    if (BlotDetail.BSETokenId != string.Empty)
                    {
                        string key = BlotDetail.BSETokenId + "BSE";
                        strBSETokenKey = key;
                        if (!token2tagMap.ContainsKey(key))
                        {
                            token2tagMap.Add(key, new List<string>());
                            token2tagMap[key].Add(_counter);
                        }
                        else
                        {
                            List<string> list = new List<string>();
                            list = token2tagMap[key];
                            list.Add(_counter);
                            token2tagMap[key] = list;
                        }
                    }
                    // Records the token keys this OI added, NSE first, so DeleteOIRow can remove
                    // the OI's tag from each key's list. Only keys that were set are stored, so an
                    // OI with neither token gets an empty list.
                    if (!tag2tokenMap.ContainsKey(dblOINumber))
                    {
                        tag2tokenMap.Add(dblOINumber, new List<string>());

                        List<string> Values = new List<string>();

                        if (strNSETokenKey != string.Empty)
                        {
                            Values.Add(strNSETokenKey);
                        }
                        if (strBSETokenKey != string.Empty)
                        {
                            Values.Add(strBSETokenKey);
                        }

                        tag2tokenMap[dblOINumber] = Values;
                    }
                    // Subscribes to broadcasts for each exchange whose token id is non-empty,
                    // passing the instrument with it.
                    if (BlotDetail.NSETokenId != string.Empty)
                    {
                        clsMain.gobjFrmMdi.SubscribeBcast("NSE", BlotDetail.NSETokenId, BlotDetail.Instrument);
                    }
                    if (BlotDetail.BSETokenId != string.Empty)
                    {
                        clsMain.gobjFrmMdi.SubscribeBcast("BSE", BlotDetail.BSETokenId, BlotDetail.Instrument);
                    }
                    // Creates the OI's BlotterCollections entry with IsSliced false only when none
                    // exists. An existing entry keeps its slicing state.
                    if (!clsOrderBlotter.blotterCollection.ContainsKey(dblOINumber))
                    {
                        clsOrderBlotter.blotterCollection.Add(dblOINumber, new BlotterCollections());
                        BlotterCollections oCollections;
                        oCollections = new BlotterCollections();
                        oCollections.OInumber = dblOINumber;
                        oCollections.IsSliced = false;
                        clsOrderBlotter.blotterCollection[dblOINumber] = oCollections;
                    }

                    clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.uihash, clsConstantsEnums.EnumAlgoMessageType.adddataubase, "AddBlotterDetail from database ");

                    // Seeds VWAP data for both exchanges from each exchange's base average price
                    // and base volume.
                    AddtoVwapCollection(dblOINumber, "BSE", BlotDetail.BSEBaseAvgPrice, BlotDetail.BSEBaseVolume);
                    AddtoVwapCollection(dblOINumber, "NSE", BlotDetail.NSEBaseAvgPrice, BlotDetail.NSEBaseVolume);
                    // Cells are addressed through each column's index looked up by tag, so the
                    // position of a column on the sheet does not affect these writes.
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OMSId].Index].Text = BlotDetail.OMS_ID;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OINumber].Index].Value = BlotDetail.OIB_ID;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ClientID].Index].Text = BlotDetail.ClientId;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[DealerId].Index].Value = BlotDetail.DealerId;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ClientName].Index].Value = BlotDetail.ClientName;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ProductId].Index].Text = BlotDetail.Product;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[Side].Index].Value = BlotDetail.Side;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[SideText].Index].Text = BlotDetail.SideText;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[SecurityName].Index].Text = BlotDetail.SecurityName;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[Instrument].Index].Text = BlotDetail.Instrument;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExpiryDate].Index].Text = BlotDetail.ExpDate;
                    // An option type of "XX" is shown as a blank cell.
                    if (BlotDetail.OptionType == "XX")
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OptionType].Index].Text = string.Empty;
                    }
                    else
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OptionType].Index].Text = BlotDetail.OptionType;
                    }
                    // A negative strike price is shown blank. Zero and above are shown as the
                    // number.
                    if (BlotDetail.StrikePrice < 0)
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[StrikePrice].Index].Text = string.Empty;
                    }
                    else
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[StrikePrice].Index].Value = BlotDetail.StrikePrice;
                    }
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OrderQuantity].Index].Value = BlotDetail.Quantity;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[PreviousQuantity].Index].Value = BlotDetail.PreQuantity;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OrderType].Index].Text = BlotDetail.OrderTypeText;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[LimitPrice].Index].Text = BlotDetail.LimitPrice;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[NSEBaseVolume].Index].Value = BlotDetail.NSEBaseVolume;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[BSEBaseVolume].Index].Value = BlotDetail.BSEBaseVolume;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OrderReceiptTime].Index].Text = BlotDetail.OrderReceiptTime;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[DealingInstruction].Index].Text = BlotDetail.DealingInstruction;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OutStandingQty].Index].Value = BlotDetail.OutstandingQuantity;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[NSEOutQty].Index].Value = BlotDetail.NseOutQuantity;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[BSEOutQty].Index].Value = BlotDetail.BseOutQuantity;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExecutedQty].Index].Value = BlotDetail.ExecutedQty;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[TotalOutAtExchange].Index].Value = BlotDetail.TotalOutAtExchange;
                    // The VWAP price columns are filled for every market type except "SS". For
                    // "SS" these cells stay as the blank new row left them.
                    if ((BlotDetail.MktType != "SS"))
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[AllVwap].Index].Value = BlotDetail.AllVwapPrice;
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[NseVwap].Index].Value = BlotDetail.NSEVwapPrice;
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[BseVwap].Index].Value = BlotDetail.BSEVwapPrice;
                    }
                    if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    else
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    }
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (BlotDetail.TotalExecutedQuantiy / BlotDetail.Quantity) * 100;
                    // The Text is copied from the Value just written, so the display matches the
                    // stored number.
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExecutedQtyPer].Index].Text = fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExecutedQtyPer].Index].Value.ToString();
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OrdLot].Index].Value = BlotDetail.LotSize;
                    // Lot columns are filled only when the lot size is neither 0 nor 1. For
                    // example, a lot size of 50 fills them, while a lot size of 1 leaves them
                    // blank.
                    if (BlotDetail.LotSize != 0 && BlotDetail.LotSize != 1)
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OutStandingLot].Index].Value = BlotDetail.OutStandingLot;
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExecutedLot].Index].Value = BlotDetail.ExecutedLot;
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[OriginalLot].Index].Value = BlotDetail.OriginalLot;
                    }
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[VwapStartDate].Index].Value = BlotDetail.VwapStartDate;
                    // VWAP start is shown only when the status is neither "Assigned" nor empty and
                    // a start time exists. Times use 12-hour form with AM/PM, so 14:05:09 shows as
                    // "02:05:09 PM".
                    if (!(BlotDetail.Status == "Assigned" || BlotDetail.Status == string.Empty) && BlotDetail.VwapStartTime != string.Empty)
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[VwapStart].Index].Text = Convert.ToDateTime(BlotDetail.VwapStartTime).ToString("hh:mm:ss tt");
                    }
                    // An empty end time is written as is. Any other value goes through
                    // Convert.ToDateTime, which throws on unparsable text; the catch below then
                    // takes over and the remaining cells stay unwritten.
                    if (BlotDetail.VwapEndTime == string.Empty)
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[VwapEnd].Index].Text = BlotDetail.VwapEndTime;
                    }
                    else
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[VwapEnd].Index].Text = Convert.ToDateTime(BlotDetail.VwapEndTime).ToString("hh:mm:ss tt");
                    }
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[VwapType].Index].Text = BlotDetail.VwapType;

                    // D2 is written only when the trancode is -1303 or -1003, the status is one of
                    // the five listed and D2 is non-empty. Otherwise the cell keeps what it had.
                    if (BlotDetail.Trancode == -1303 || BlotDetail.Trancode == -1003)
                    {
                        if (BlotDetail.Status == "Dealing" || BlotDetail.Status == "PendSubmsn@Exch" || BlotDetail.Status == "SentFulToExch" || BlotDetail.Status == "Sliced" || BlotDetail.Status == "ReassignReq")
                        {
                            if (BlotDetail.D2 != string.Empty)
                            {
                                fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[D2].Index].Text = BlotDetail.D2;
                            }
                        }
                    }
                    
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[ExchangeId].Index].Text = BlotDetail.Exchange;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[SourceText].Index].Text = BlotDetail.SourceText;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[Source].Index].Text = BlotDetail.Source;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[TokenId].Index].Text = BlotDetail.TokenId;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[SecurityId].Index].Text = BlotDetail.SecurityID;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[SPREAD_IND].Index].Text = BlotDetail.MktType;
                    status = BlotDetail.Status;
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[CarryForward].Index].Value = BlotDetail.CarryForward;
                  
                    // The displayed status is recomputed from the incoming status, the quantities
                    // and the slicing state, so it can differ from BlotDetail.Status.
                    isOISliced = clsBALCommon.gobjclsorderBlotter.IsOISliced(dblOINumber);
                    status = clsBALCommon.gobjclsorderBlotter.GetOIStatus(BlotDetail.Status, BlotDetail.Quantity, BlotDetail.PreQuantity, BlotDetail.NseOutQuantity, BlotDetail.BseOutQuantity, BlotDetail.ExecutedQty, isOISliced);
                    // For these final statuses each incremental volume is stop minus base. For
                    // example, NSE stop 1500 and base 1000 with BSE stop 700 and base 400 give NSE
                    // 500, BSE 300 and All 800.
                    if (status == "Cancelled" || status == "Reported" || status == "DoneForDay")
                    {
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[NseIncrementalVol].Index].Value = BlotDetail.NSEStopVolume - BlotDetail.NSEBaseVolume;
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[BseIncrementalVol].Index].Value = BlotDetail.BSEStopVolume - BlotDetail.BSEBaseVolume;
                        fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[AllIncrementalVol].Index].Value = BlotDetail.NSEStopVolume + BlotDetail.BSEStopVolume - BlotDetail.NSEBaseVolume - BlotDetail.BSEBaseVolume;
                    }
                    // The status column is found by the literal tag "OIB_STATUS", unlike the other
                    // columns, which use named fields.
                    fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                    // The colour is looked up through the row tag, not the row index.
                    SetStatusColor(_counter, status, string.Empty);
                    SetColorStyles(BlotDetail.OIB_ID);
                    // Algo cells are touched only for users with algo privilege.
                    // FillupAlgoCollection runs before AlgoStatusCheck and CheckDSAAlgo.
                    if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
                    {
                        clsBALCommon.gobjclsAlgo.FillupAlgoCollection();
                        AlgoStatusCheck(BlotDetail.OIB_ID, status);
                        isAlgoSPilt = CheckDSAAlgo(BlotDetail.OIB_ID);
                        // A non-empty split result is stored with the suffix "|Algo" appended.
                        if (isAlgoSPilt != string.Empty)
                        {
                            fpMainSheet.Cells[intModelRowIndex, fpMainSheet.Columns[fixAlgoOI].Index].Value = isAlgoSPilt + "|Algo";
                        }
                    }
                }
                else if (tag2tagMap.ContainsKey(BlotDetail.OIB_ID))
                {
                    // For an existing row, this branch refreshes the OMS id, the status as
                    // received (not recomputed as for a new row), source, carry-forward and D2. It
                    // refreshes the quantity cells only when UpdateQuantity is set.
                    // Rows[tag].Index gives the model row, and GetViewRowFromModelRow turns it
                    // into the view row that addresses each cell.
                    strViewRowIndex = tag2tagMap[BlotDetail.OIB_ID];
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[OMSId].Index].Text = BlotDetail.OMS_ID;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = BlotDetail.Status;
                    SetStatusColor(strViewRowIndex, BlotDetail.Status, string.Empty);
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[SourceText].Index].Text = BlotDetail.SourceText;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[Source].Index].Text = BlotDetail.Source;
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[CarryForward].Index].Value = BlotDetail.CarryForward;
                    // The same three-part D2 rule as for a new row.
                    if (BlotDetail.Trancode == -1303 || BlotDetail.Trancode == -1003)
                    {
                        if (BlotDetail.Status == "Dealing" || BlotDetail.Status == "PendSubmsn@Exch" || BlotDetail.Status == "SentFulToExch" || BlotDetail.Status == "Sliced" || BlotDetail.Status == "ReassignReq")
                        {
                            if (BlotDetail.D2 != string.Empty)
                            {
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[D2].Index].Text = BlotDetail.D2;
                            }
                        }
                    }
                    
                    // Quantity, limit price, average price and percentage cells change only when
                    // the detail asks for it.
                    if (BlotDetail.UpdateQuantity)
                    {
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[OrderQuantity].Index].Value = BlotDetail.Quantity;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[LimitPrice].Index].Text = BlotDetail.LimitPrice;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[NSEOutQty].Index].Value = BlotDetail.NseOutQuantity;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[BSEOutQty].Index].Value = BlotDetail.BseOutQuantity;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[ExecutedQty].Index].Value = BlotDetail.ExecutedQty;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[TotalOutAtExchange].Index].Value = BlotDetail.TotalOutAtExchange;
                        if (clsBALCommon.gobjclsVariable.UserAvgPrcCOB == 0)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        else
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[AveragePrice].Index].Value = clsBALCommon.gobjclsFunction.Moneyformat(BlotDetail.AveragePrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                        }
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = BlotDetail.OutstandingQuantity;
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strViewRowIndex].Index), fpMainSheet.Columns[ExecutedQtyPer].Index].Value = (BlotDetail.TotalExecutedQuantiy / BlotDetail.Quantity) * 100;
                    }
                }
            }

            catch (Exception e)
            {
                // Any failure is logged and swallowed, so the caller sees no exception and the row
                // may be left partly written.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIEXCEPTION, "frmBlotter-AddBlotterDetails", string.Empty, e, string.Empty, clsConstantsEnums.EnumCriticality.NoAction, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UiException);
            }
            finally
            {
                if (blotterLockTaken)
                {
                    System.Threading.Monitor.Exit(blotterThread);
                }
            }

        }

        /// <summary>
        /// Updating OI details
        /// </summary>
        /// <param name="blotterUpdatedDetail"></param>
        public void UpdateOIAcceptResponse(BlotterUpdatedDetails blotterUpdatedDetail)
        {
            try
            {
                // A detail flagged to skip the status update returns before any change, including
                // quantity updates, deletes and reject requests.
                if (blotterUpdatedDetail.SkipStatusUpdate)
                {
                    return;
                }
                // An OI without a blotter row is ignored.
                if (tag2tagMap.ContainsKey(blotterUpdatedDetail.OIB_ID))
                {
                    string viewRowIndex = tag2tagMap[blotterUpdatedDetail.OIB_ID];
                    if (!blotterUpdatedDetail.DeleteRow)
                    {
                        // Quantity fields are refreshed first, by OI number and serial number,
                        // before any status change.
                        if (blotterUpdatedDetail.UpdateQuantity)
                        {
                            UpdateQuanityFields(blotterUpdatedDetail.OIB_ID, blotterUpdatedDetail.SerialNumber);
                        }
                        if (blotterUpdatedDetail.IsStatusUpdatedReq)
                        {
                            // char.ConvertFromUtf32('H') yields the string "H". That user type
                            // takes the sales-trader status path, and every other type takes the
                            // trader path.
                            if (clsVariables.gstrUserType == char.ConvertFromUtf32('H').ToString())
                            {
                                UpdateStatusQSalesTrader(blotterUpdatedDetail, viewRowIndex);
                            }
                            else
                            {
                                UpdateStatusQTrader(blotterUpdatedDetail, viewRowIndex);
                            }
                        }
                        else if (blotterUpdatedDetail.SetStatus)
                        {
                            // Reached only when IsStatusUpdatedReq is false. SetStatus then works
                            // out the status for the OI itself.
                            SetStatus(blotterUpdatedDetail.OIB_ID);
                        }
                        else
                        {
                            // With neither flag set, the received status is written unchanged.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = blotterUpdatedDetail.Status;
                            SetStatusColor(viewRowIndex, blotterUpdatedDetail.Status, string.Empty);
                        }
                        // The reject request is raised after the status work, marked not accepted
                        // and carrying the OI and serial numbers.
                        if (blotterUpdatedDetail.IsRaiseRejectRequestreq)
                        {
                            RejectReq rejectRequest;
                            rejectRequest = new RejectReq();
                            rejectRequest.isAccepted = false;
                            rejectRequest.OINumber = blotterUpdatedDetail.OIB_ID;
                            rejectRequest.SerialNumber = blotterUpdatedDetail.SerialNumber;
                            RejectRequestraised(rejectRequest);
                        }
                    }
                    else
                    {
                        // DeleteRow takes priority over every other flag. The row is removed, and
                        // none of the updates above run.
                        DeleteOIRow(blotterUpdatedDetail.OIB_ID, viewRowIndex);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, as in AddBlotterDetail.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIEXCEPTION, "frmBlotter-UpdateOIAcceptResponse", string.Empty, e, string.Empty, clsConstantsEnums.EnumCriticality.NoAction, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UiException);
            }
        }

        /// <summary>
        /// Deleting blotter row
        /// </summary>
        /// <param name="internalOINumber"></param>
        public void DeleteOIRow(double internalOINumber)
        {
            // Stays empty when the OI has no row. The loop below then removes an empty tag from
            // the token lists.
            string _genTag = string.Empty;
            // Held across the row removal and all map edits.
            System.Threading.Monitor.Enter(_lock);
            if (tag2tagMap.ContainsKey(internalOINumber))
            {
                _genTag = tag2tagMap[internalOINumber];
                // The tag gives the model row, which is turned into the view row, and exactly one
                // row is removed there.
                fpMainSheet.Rows.Remove(fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[_genTag].Index), 1);
                tag2tagMap.Remove(internalOINumber);
            }
            if (tag2tokenMap.ContainsKey(internalOINumber))
            {
                // Takes this OI's tag out of each of its token keys' lists, so token2tagMap no
                // longer lists the removed row. A key stays in the map even if its list becomes
                // empty.
                foreach (string item in tag2tokenMap[internalOINumber])
                {
                    if (token2tagMap.ContainsKey(item))
                    {
                        token2tagMap[item].Remove(_genTag);
                    }
                }
            }
            System.Threading.Monitor.Exit(_lock);
        }

        /// <summary>
        /// update OI status
        /// </summary>
        /// <param name="oinumber"></param>
        /// <param name="status"></param>
        public void UpdateOIStatus(double oinumber, string status)
        {
            // Sets the status text and colour for a mapped OI; unknown OI numbers are ignored.
            // Unlike AddBlotterDetail, this method takes no lock.
            if (tag2tagMap.ContainsKey(oinumber))
            {
                string viewRowIndex = tag2tagMap[oinumber];
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                SetStatusColor(viewRowIndex, status, string.Empty);
            }
        }

        /// <summary>
        /// Updating DFD response
        /// </summary>
        /// <param name="blotterDFD"></param>
        public void UpdateDFDResponse(BlotterDFD blotterDFD)
        {
            // On success, the received status is shown and VWAP end is stamped from the local
            // clock in 12-hour form, for example "03:30:00 PM".
            if (blotterDFD.IsSuccessful)
            {
                if (tag2tagMap.ContainsKey(blotterDFD.OIB_ID))
                {
                    string viewRowIndex = tag2tagMap[blotterDFD.OIB_ID];
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = blotterDFD.Status;
                    SetStatusColor(viewRowIndex, blotterDFD.Status, string.Empty);
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns[VwapEnd].Index].Value = DateTime.Now.ToString("hh:mm:ss tt");
                }
            }
            else
            {
                // On failure, the status may be recomputed from the current quantities. The
                // warning with ErrorMessage is shown in every failure case, whether or not a
                // status was recomputed.
                if (blotterDFD.IsStatusUpateNecessary)
                {
                    BlotterQuantity Quantity = GetBlotterQuantity(blotterDFD.OIB_ID);
                    // A zero OIB_ID in the returned quantities skips the recompute and the grid
                    // update.
                    if (Quantity.OIB_ID != 0)
                    {
                        bool IsOISliced = clsBALCommon.gobjclsorderBlotter.IsOISliced(blotterDFD.OIB_ID);
                        // This overload takes no incoming status, so the result depends only on
                        // the quantities and the slicing flag.
                        string _status = clsBALCommon.gobjclsorderBlotter.GetOIStatus(Quantity.OriginalQuantity, Quantity.PreviousQuantity,
                       Quantity.NseOutQuantity, Quantity.BseOutQuantity, Quantity.ExecutedQuantity, IsOISliced);
                        if (tag2tagMap.ContainsKey(blotterDFD.OIB_ID))
                        {
                            string viewRowIndex = tag2tagMap[blotterDFD.OIB_ID];
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = _status;
                            SetStatusColor(viewRowIndex, _status, string.Empty);
                            // VWAP end is stamped here as well, even though the request failed.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns[VwapEnd].Index].Value = DateTime.Now.ToString("hh:mm:ss tt");
                        }
                    }
                }
                clsBALCommon.gobjclsFunction.MessageBoxShow(blotterDFD.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// handling status of OI for Modification Request
        /// </summary>
        /// <param name="status"></param>
        /// <param name="internalOINumber"></param>
        public void UpdateOIModRequest(string status, double internalOINumber)
        {
            // An empty status or an unmapped OI leaves the grid unchanged.
            if (status != string.Empty && tag2tagMap.ContainsKey(internalOINumber))
            {
                string viewRowIndex = tag2tagMap[internalOINumber];
                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[viewRowIndex].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Text = status;
                SetStatusColor(viewRowIndex, status, string.Empty);
            }
        }

        /// <summary>
        /// Checks whether the active grid row may take a new order, reading the dealer, source,
        /// status and OI number from that row. It returns false with errMessage set for blocked
        /// statuses. The other false results (another dealer's row for user type "H", full algo
        /// binding, or an exception) leave errMessage empty.
        /// </summary>
        public bool IsOrderEntryPossible(out string errMessage)
        {
            bool canEnterOrder = false;
            errMessage = string.Empty;
            try
            {
                string status;
                string _dealerId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text;
                string source = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                status = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                // The OI number is parsed from the cell text with ConvertToDouble, since the row
                // holds it as display text.
                double OINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[frmBlotter.OINumber].Index].Text);
                // For user type "H", a row with a non-empty status whose dealer is not the
                // logged-in user returns false here. Each alternative in the inner test also
                // requires the dealer to equal the login id, which the outer test has already
                // excluded.
                if (clsVariables.gstrUserType == char.ConvertFromUtf32('H').ToString())
                {
                    if (!(status == string.Empty) && _dealerId != clsBALCommon.gobjclsVariable.LoginID)
                    {
                        if (!((source == "9" && _dealerId == clsBALCommon.gobjclsVariable.LoginID) ||
                     (source == "4" && _dealerId == clsBALCommon.gobjclsVariable.LoginID) ||
                                     (source == "3" && _dealerId == clsBALCommon.gobjclsVariable.LoginID) ||
                             (source == "9" && _dealerId == clsBALCommon.gobjclsVariable.LoginID)))
                        {
                            return canEnterOrder;
                        }
                    }
                }
                // These six statuses block entry with a message naming the status, for example
                // "Order Entry is not possible for OI in Cancelled State".
                if (status == "Assigned" || status == "Transit" || status == "Reported" || status == "Cancelled"
                    || status == "DoneForDay" || status == "SentFulToExch")
                {
                    canEnterOrder = false;
                    errMessage = "Order Entry is not possible for OI in " + status + " State";
                }
                else
                {
                    string Sliced;
                    int Count;
                    // Any other status defers to the algo binding. "SINGLE_FULL" or
                    // "MULTILEG_FULL" blocks entry without a message, and any other result allows
                    // it; Count is not used.
                    Sliced = clsBALCommon.gobjclsAlgo.AlgoBoundOI(OINumber, true, out Count);
                    if (Sliced == "SINGLE_FULL" || Sliced == "MULTILEG_FULL")
                    {
                        canEnterOrder = false;
                        return canEnterOrder;
                    }
                    canEnterOrder = true;
                }
            }
            catch (Exception e)
            {
                // A failure is logged, and because canEnterOrder becomes true only as the last
                // step of the try block, the method returns false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIEXCEPTION, "IsOrderEntryPossible", string.Empty, e, string.Empty, clsConstantsEnums.EnumCriticality.NoAction, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.UiException);
            }
            return canEnterOrder;
        }
    }
}

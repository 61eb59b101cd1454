/*
 * Loads the order-instruction blotter grid fpMainSheet from the database and keeps its rows
 * current as updates arrive. PopulateBlotterFromDataBase reads every blotter row and sorts it by
 * rowSequence. It maps each row that is not filtered out into a BlotterDetail and passes it to
 * AddBlotterDetail, then hides the rows listed in hiddenRowsList. The update methods find a row by
 * OI number through tag2tagMap, which gives the row tag used with fpMainSheet.Rows, and rewrite
 * status, quantity, dealer or D2 cells in place. They convert the tag's model row to the current
 * view row on every write. Double-clicking a row can open the modification-list child window. Most
 * methods catch and log their own exceptions rather than passing them to the caller.
 */
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Linq;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmBlotter : Form
    {
        /// <summary>
        /// Refreshes the grid row named by tag from the first row of the pick-from-queue lookup for
        /// this OI. A null or empty lookup leaves the row untouched. A status other than "Transit"
        /// is copied as is, together with D2 and, in one case, the dealer. A "Transit" status is
        /// either shown as "Dealing" or, for a rejected response, removes the row.
        /// </summary>
        private void UpdateStatusQTrader(BlotterUpdatedDetails blotterUpdatedDetail, string tag)
        {
            try
            {
                DataTable dtPickFromQ = clsBALCommon.gobjclsorderBlotter.GetOIPickFromQ(blotterUpdatedDetail.OIB_ID);
                if (dtPickFromQ != null && dtPickFromQ.Rows.Count > 0)
                {
                    string activeDealer;
                    // Only Rows[0] is used. Status and transcode are both read before branching
                    // because only the Transit branch needs the transcode.
                    string status = dtPickFromQ.Rows[0]["OIB_STATUS"].ToString();
                    // The integer from ConvertToInt is cast straight to the enum, so a code with
                    // no named member still gives a value; it just never equals RMS_Reject_Resp.
                    clsConstantsEnums.EnumInternalTranscode enumInternalTranscode = (clsConstantsEnums.EnumInternalTranscode)clsBALCommon.gobjclsFunction.ConvertToInt(dtPickFromQ.Rows[0][Transcode].ToString());
                    if (status != "Transit")
                    {
                        // The dealer cell is rewritten only when the handle instruction is "3" and
                        // the current user type is "H". It then takes the acting dealer id from
                        // the data layer. In every other case the dealer cell keeps its value.
                        if (blotterUpdatedDetail.HandleInstruction == "3")
                        {
                            if (clsVariables.gstrUserType == 'H'.ToString())
                            {
                                activeDealer = clsBALCommon.gobjclsorderBlotter.GetActingDealerId(blotterUpdatedDetail.OIB_ID);
                                // GetViewRowFromModelRow turns the tag's model index into the row
                                // as currently displayed, so the write lands on the right visible
                                // row even when the grid is sorted.
                                fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[DealerId].Index].Value = activeDealer;
                            }
                        }
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = status;
                        // SetStatusColor runs after the status cell is written so the row colour
                        // matches the value just shown.
                        SetStatusColor(tag, status, string.Empty);
                        // An empty D2 is written as an empty string rather than skipped, so a D2
                        // value from an earlier update does not stay on the row.
                        if (string.IsNullOrEmpty(dtPickFromQ.Rows[0][D2].ToString()))
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[D2].Index].Value = string.Empty;
                        }
                        else
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns[D2].Index].Value = dtPickFromQ.Rows[0][D2].ToString();
                        }
                    }
                    else
                    {
                        // A rejected RMS response removes the row only while the RejectResponse
                        // setting is on. The early return stops the status write below from
                        // touching the deleted row.
                        if (enumInternalTranscode == clsConstantsEnums.EnumInternalTranscode.RMS_Reject_Resp && clsBALCommon.gobjclsVariable.RejectResponse)
                        {
                            DeleteOIRow(blotterUpdatedDetail.OIB_ID, tag);
                            return;
                        }
                        // An order still in transit is displayed as "Dealing", not "Transit".
                        status = "Dealing";
                        fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = status;
                        SetStatusColor(tag, status, string.Empty);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception is only logged. Cells written before the failure keep their new
                // values.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "clsOrderBlotter-UpdateStatusQTrader", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BlotterProcessRequest);
            }
        }

        /// <summary>
        /// Reads every value from fpMainSheet.ActiveRowIndex, not from the clicked position in e.
        /// That index is used directly, without the model-to-view conversion the update methods
        /// apply.
        /// </summary>
        private void fpMainSpread_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                string strStatus = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns["OIB_STATUS"].Index].Text;
                bool isLinkUser;
                string dealerID = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text;
                // A blank or non-numeric OI number, quantity or price leaves the parsed value at
                // 0. The modification-list query then runs with OI number 0.
                double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text, out double oiNumber);
                string source = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                string dealingInstruction = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealingInstruction].Index].Text;
                string omsId = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OMSId].Index].Text;
                DataTable oiModData;
                double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OrderQuantity].Index].Text, out double quantity);
                double.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[LimitPrice].Index].Text, out double price);
                string orderType = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OrderType].Index].Text;
                string instrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
                // The user counts as a link user only when all three hold: the status is
                // "CancelReq", the source is "3", and the logged-in user is not the row's dealer.
                if (strStatus == "CancelReq" && source == "3" && clsBALCommon.gobjclsVariable.LoginID != dealerID)
                {
                    isLinkUser = true;
                }
                else
                {
                    isLinkUser = false;
                }
                // The modification history is fetched before deciding whether to show it, so the
                // row count can be part of that decision.
                oiModData = clsBALCommon.gobjclsorderBlotter.GetOIModifyList(oiNumber);
                if (oiModData != null)
                {
                    // The window opens for more than one modification row, for an "AmendReq"
                    // status, or for a link user. A single-row history with any other status, or a
                    // null result, opens nothing.
                    if ((oiModData.Rows.Count > 1 || strStatus == "AmendReq") || isLinkUser)
                    {
                        LoadOIModList(oiModData, oiNumber, source, dealerID, dealingInstruction, omsId, quantity, price, orderType, instrument);
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmBlotter-fpMainSpread_CellDoubleClick", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BlotterProcessRequest);
            }
        }
        /// <summary>
        /// Keeps at most one modification-list window on the MDI form. Any existing window is
        /// closed and its reference cleared before a new one is built from data. The new window
        /// receives its row values through InitializeData before it is made an MDI child and shown.
        /// </summary>
        private void LoadOIModList(DataTable data, double oiNumber, string source, string dealerID, string dealingInstruction, string omsId, double quantity, double price, string orderType, string instrument)
        {
            if (clsMain.gobjFrmMdi.gobjfrmOIModList != null)
            {
                clsMain.gobjFrmMdi.gobjfrmOIModList.Close();
                clsMain.gobjFrmMdi.gobjfrmOIModList = null;
            }
            clsMain.gobjFrmMdi.gobjfrmOIModList = new frmOIModifyList(data);
            clsMain.gobjFrmMdi.gobjfrmOIModList.InitializeData(oiNumber, source, dealerID, dealingInstruction, price, omsId, quantity, orderType, instrument);
            clsMain.gobjFrmMdi.gobjfrmOIModList.MdiParent = clsMain.gobjFrmMdi;
            clsMain.gobjFrmMdi.gobjfrmOIModList.Show();
        }
        /// <summary>
        /// Builds the whole blotter from the database. Each row is either skipped, with a log
        /// entry, or mapped field by field into a BlotterDetail and added to the grid. A failure in
        /// one row is logged and the loop goes on with the next. Once all rows are processed, rows
        /// in hiddenRowsList are hidden and any pending security-update message is sent.
        /// </summary>
        private void PopulateBlotterFromDataBase()
        {
            // Both starting tables are replaced: dtOI by the query result below, and dtAmendData
            // for each "AmendReq" row.
            DataTable dtOI = new DataTable();
            DataTable dtAmendData = new DataTable();
            dtOI = clsBALCommon.gobjclsorderBlotter.PopulateOrderBlotter();
            char product;
            double temp;
            int temp2;
            string side;
            short vwapType = 0;
            bool IsAlgoOI = false;
            // Sorting by rowSequence first means AddBlotterDetail receives the rows in that order.
            dtOI = this.SortOIDataCollection(dtOI, rowSequence);
            foreach (DataRow drOI in dtOI.Rows)
            {
                // The skip flag and the BlotterDetail are reset for every row, so nothing carries
                // over from the previous row.
                IsAlgoOI = false;
                BlotterDetail blotter = new BlotterDetail();
                try
                {
                    // For a user of type "H", a row with a nonzero sales-trader id that differs
                    // from the login id is skipped. Examples: trader 0 is kept; trader 105 with
                    // login 105 is kept; trader 105 with login 200 is skipped.
                    if (clsBALCommon.gobjclsLogin.UserType.ToString() == 'H'.ToString() && clsBALCommon.gobjclsFunction.ConvertToInt(drOI["OIB_DSALESTRADER_ID"].ToString()) != 0 && clsBALCommon.gobjclsFunction.ConvertToInt(drOI["OIB_DSALESTRADER_ID"].ToString()) != clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))
                    {
                        IsAlgoOI = true;
                    }
                    else
                    {
                        if (drOI[OMSId] != null)
                        {
                            blotter.OMS_ID = (string)drOI[OMSId];
                        }
                        if (drOI[OINumber] != null)
                        {
                            // A non-numeric OI number gives 0 instead of ending the row.
                            if (double.TryParse(drOI[OINumber].ToString(), out temp))
                            {
                                blotter.OIB_ID = temp;
                            }
                            else
                            {
                                blotter.OIB_ID = 0;
                            }
                        }
                        if (drOI["OIB_STATUS"] != null)
                        {
                            blotter.Status = (string)drOI["OIB_STATUS"];
                        }
                        else
                        {
                            blotter.Status = string.Empty;
                        }
                        // Rows with status "Reassgnsuc" are skipped. "Rejected" rows are skipped
                        // for every user not of type "H", and for type "H" users only when the
                        // source is "3". A "Rejected" row from any other source is still loaded
                        // for type "H" users.
                        if (blotter.Status == "Reassgnsuc")
                        {
                            IsAlgoOI = true;
                        }
                        else if (blotter.Status == "Rejected" && (clsVariables.gstrUserType != 'H'.ToString() || clsVariables.gstrUserType == 'H'.ToString() && drOI[Source].ToString() == "3"))
                        {
                            IsAlgoOI = true;
                        }
                        else
                        {
                            if (drOI[DealerId] != null)
                            {
                                if (int.TryParse(drOI[DealerId].ToString(), out temp2))
                                {
                                    blotter.DealerId = temp2;
                                }
                                else
                                {
                                    blotter.DealerId = 0;
                                }
                            }
                            if (drOI[Transcode] != null)
                            {
                                if (double.TryParse(drOI[Transcode].ToString(), out temp))
                                {
                                    blotter.Trancode = temp;
                                }
                                else
                                {
                                    blotter.Trancode = 0;
                                }
                            }
                            if (drOI[ClientID] != null)
                            {
                                blotter.ClientId = (string)drOI[ClientID];
                                blotter.ClientName = clsBALCommon.gobjclsValidation.GetClientname(blotter.ClientId);
                            }
                            else
                            {
                                blotter.ClientId = string.Empty;
                                blotter.ClientName = string.Empty;
                            }
                            if (drOI[ProductId] != null)
                            {
                                // char.Parse accepts exactly one character, so the product id must
                                // be a single character. The character is then looked up in
                                // clsConstantsEnums.Product.
                                product = char.Parse(drOI[ProductId].ToString());
                                blotter.Product = clsConstantsEnums.Product[product];
                            }
                            else
                            {
                                blotter.Product = string.Empty;
                            }
                            // The side strings "1", "2", "B" and "S" map to the matching
                            // character. Any other string leaves Side as the new BlotterDetail set
                            // it, and the SideText lookup below uses that value.
                            if (drOI[Side] != null)
                            {
                                side = (string)drOI[Side];
                                if (side == "1")
                                {
                                    blotter.Side = '1';
                                }
                                else if (side == "2")
                                {
                                    blotter.Side = '2';
                                }
                                else if (side == "B")
                                {
                                    blotter.Side = 'B';
                                }
                                else if (side == "S")
                                {
                                    blotter.Side = 'S';
                                }

                                blotter.SideText = clsConstantsEnums.SideText[blotter.Side];
                            }
                            else
                            {
                                blotter.Side = 'X';
                                blotter.SideText = string.Empty;
                            }
                            if (drOI[SecurityName] != null)
                            {
                                blotter.SecurityName = (string)drOI[SecurityName];
                            }
                            else
                            {
                                blotter.SecurityName = string.Empty;
                            }
                            if (drOI[Instrument] != null)
                            {
                                blotter.Instrument = (string)drOI[Instrument];
                            }
                            else
                            {
                                blotter.Instrument = string.Empty;
                            }
                            // An equity row with an empty security id gets its security name
                            // written into the DataRow's SecurityId. Every later read of
                            // SecurityId for this row, including token, exchange ids and lot size,
                            // then uses the name.
                            if (blotter.Instrument == "EQUITY" && drOI[SecurityId].ToString() == string.Empty)
                            {
                                drOI[SecurityId] = drOI[SecurityName];
                            }
                            // A row whose spread indicator is not "SS" uses its single security id
                            // as the token, with the expiry from ExpiryDate. An "SS" row joins two
                            // ids with a dash, so "1234" and "5678" give "1234-5678", and takes
                            // its expiry from COMB_EXPDATE.
                            if (drOI[SPREAD_IND].ToString() != "SS")
                            {
                                if (drOI[SecurityId] != null)
                                {
                                    blotter.TokenId = (string)drOI[SecurityId];
                                    blotter.SecurityID = (string)drOI[SecurityId];
                                }
                                if (drOI[ExpiryDate] != DBNull.Value)
                                {
                                    blotter.ExpDate = (string)drOI[ExpiryDate];
                                }
                                else
                                {
                                    blotter.ExpDate = string.Empty;
                                }
                            }
                            else
                            {
                                if (drOI[SecurityId] != null)
                                {
                                    blotter.TokenId = (string)drOI[SecurityId] + "-" + (string)drOI[SECURITY_ID1];
                                    blotter.SecurityID = (string)drOI[SecurityId];
                                }
                                if (drOI[ExpiryDate] != null)
                                {
                                    blotter.ExpDate = (string)drOI[COMB_EXPDATE];
                                }
                                else
                                {
                                    blotter.ExpDate = string.Empty;
                                }
                            }
                            if (drOI[OptionType] != null)
                            {
                                blotter.OptionType = (string)drOI[OptionType];
                            }
                            else
                            {
                                blotter.OptionType = string.Empty;
                            }
                            if (drOI[StrikePrice] != null)
                            {
                                if (double.TryParse(drOI[StrikePrice].ToString(), out temp))
                                {
                                    blotter.StrikePrice = temp;
                                }
                            }
                            if (drOI[SPREAD_IND] != null)
                            {
                                blotter.MktType = (string)drOI[SPREAD_IND];
                            }
                            else
                            {
                                blotter.MktType = string.Empty;
                            }
                            // For a row that is not "SS", the NSE and BSE ids are looked up from
                            // SecurityId. For an "SS" row the BSE id is empty and the NSE id is
                            // the dashed pair built as for the token.
                            if (blotter.MktType != "SS")
                            {
                                blotter.NSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId((string)drOI[SecurityId], "NSE");
                                blotter.BSETokenId = clsBALCommon.gobjclsValidation.GetExchSecurityId((string)drOI[SecurityId], "BSE");
                            }
                            else
                            {
                                blotter.BSETokenId = string.Empty;
                                blotter.NSETokenId = (string)drOI[SecurityId] + "-" + (string)drOI[SECURITY_ID1];
                            }
                            // For an "AmendReq" row, quantity and previous quantity come from the
                            // first row of GetAmendRow, not from the blotter row. If the amend
                            // table is empty, this row ends in the per-row catch and is not added.
                            if (drOI["OIB_STATUS"].ToString() == "AmendReq")
                            {
                                dtAmendData = clsBALCommon.gobjclsorderBlotter.GetAmendRow(blotter.OIB_ID);
                                if (dtAmendData.Rows[0][OrderQuantity] != null)
                                {
                                    if (double.TryParse(dtAmendData.Rows[0][OrderQuantity].ToString(), out temp))
                                    {
                                        blotter.Quantity = temp;
                                    }
                                }
                                if (dtAmendData.Rows[0][PreviousQuantity] != null)
                                {
                                    if (double.TryParse(dtAmendData.Rows[0][PreviousQuantity].ToString(), out temp))
                                    {
                                        blotter.PreQuantity = temp;
                                    }
                                }
                            }
                            else
                            {
                                if (drOI[OrderQuantity] != null)
                                {
                                    if (double.TryParse(drOI[OrderQuantity].ToString(), out temp))
                                    {
                                        blotter.Quantity = temp;
                                    }
                                }
                                if (drOI[PreviousQuantity] != null)
                                {
                                    if (double.TryParse(drOI[PreviousQuantity].ToString(), out temp))
                                    {
                                        blotter.PreQuantity = temp;
                                    }
                                }
                            }
                            if (drOI[OrderType] != null)
                            {
                                blotter.OrderType = (string)drOI[OrderType];
                            }
                            else
                            {
                                blotter.OrderType = string.Empty;
                            }
                            // The order type is parsed as an integer to look up its display text.
                            // An unknown code gives empty text, but a non-numeric order type ends
                            // this row in the catch.
                            if (clsConstantsEnums.OITypes.ContainsKey(int.Parse(blotter.OrderType)))
                            {
                                blotter.OrderTypeText = clsConstantsEnums.OITypes[Int32.Parse(blotter.OrderType)];
                            }
                            else
                            {
                                blotter.OrderTypeText = string.Empty;
                            }
                            if (drOI[LimitPrice] != null)
                            {
                                // The limit price is unboxed as a double and then stored as text.
                                blotter.LimitPrice = ((double)drOI[LimitPrice]).ToString();
                            }
                            else
                            {
                                blotter.LimitPrice = string.Empty;
                            }
                            if (drOI[NSEBaseVolume] != null)
                            {
                                if (double.TryParse(drOI[NSEBaseVolume].ToString(), out temp))
                                {
                                    blotter.NSEBaseVolume = temp;
                                }
                            }
                            if (drOI[BSEBaseVolume] != null)
                            {
                                if (double.TryParse(drOI[BSEBaseVolume].ToString(), out temp))
                                {
                                    blotter.BSEBaseVolume = temp;
                                }
                            }
                            if (drOI[NSEBaseAvgPrice] != null)
                            {
                                if (double.TryParse(drOI[NSEBaseAvgPrice].ToString(), out temp))
                                {
                                    blotter.NSEBaseAvgPrice = temp;
                                }
                            }
                            if (drOI[BSEBaseAvgPrice] != null)
                            {
                                if (double.TryParse(drOI[BSEBaseAvgPrice].ToString(), out temp))
                                {
                                    blotter.BSEBaseAvgPrice = temp;
                                }
                            }
                            if (drOI[OrderReceiptTime] != null)
                            {
                                blotter.OrderReceiptTime = (string)drOI[OrderReceiptTime];
                            }
                            else
                            {
                                blotter.OrderReceiptTime = string.Empty;
                            }
                            if (drOI[DealingInstruction] != null)
                            {
                                blotter.DealingInstruction = (string)drOI[DealingInstruction];
                            }
                            else
                            {
                                blotter.DealingInstruction = string.Empty;
                            }
                            // These values are unboxed directly, so each column must hold a
                            // double. A row holding anything else ends in the catch and is not
                            // added.
                            blotter.NseOutQuantity = (double)drOI[NSEOutQty];
                            blotter.BseOutQuantity = (double)drOI[BSEOutQty];
                            blotter.ExecutedQty = (double)drOI[ExecutedQty];
                            // The total executed quantity adds PreviousQuantity from the blotter
                            // row itself. For an "AmendReq" row this can differ from the
                            // PreQuantity taken from the amend table.
                            blotter.TotalExecutedQuantiy = (double)drOI[ExecutedQty] + (double)drOI[PreviousQuantity];
                            blotter.TotalOutAtExchange = blotter.NseOutQuantity + blotter.BseOutQuantity;
                            blotter.AveragePrice = (double)drOI[AveragePrice];
                            // Outstanding equals quantity minus executed minus previous. For
                            // example, 1000 - 300 - 200 = 500.
                            blotter.OutstandingQuantity = blotter.Quantity - blotter.ExecutedQty - blotter.PreQuantity;
                            blotter.LotSize = clsBALCommon.gobjclsValidation.GetLotSize((string)drOI[SecurityId]);
                            // Lot figures are computed only when the lot size is nonzero, which
                            // avoids dividing by zero. With lot size 100 and the 1000/300/200
                            // example, this gives 10 original lots, 5 executed lots and 5
                            // outstanding lots.
                            if (blotter.LotSize != 0)
                            {
                                blotter.OriginalLot = blotter.Quantity / blotter.LotSize;
                                blotter.ExecutedLot = (blotter.ExecutedQty + blotter.PreQuantity) / blotter.LotSize;
                                blotter.OutStandingLot = (blotter.Quantity - (blotter.ExecutedQty + blotter.PreQuantity)) / blotter.LotSize;
                            }
                            if (drOI[VwapType] != null)
                            {
                                // If the VWAP type fails to parse, TryParse sets vwapType to 0,
                                // which falls to the default case below.
                                Int16.TryParse(drOI[VwapType].ToString(), out vwapType);
                            }
                            else
                            {
                                vwapType = 0;
                            }
                            // Codes 1 to 4 each map to a label. Any other code, including 0, shows
                            // "Deal-DayEnd", the same label as code 1.
                            switch (vwapType)
                            {
                                case 1:
                                    blotter.VwapType = "Deal-DayEnd";
                                    break;
                                case 2:
                                    blotter.VwapType = "Deal-Rept";
                                    break;
                                case 3:
                                    blotter.VwapType = "Exe-DayEnd";
                                    break;
                                case 4:
                                    blotter.VwapType = "Exe-Rept";
                                    break;
                                default:
                                    blotter.VwapType = "Deal-DayEnd";
                                    break;
                            }
                            blotter.VwapStartDate = (string)drOI[VwapStartDate];
                            blotter.VwapStartTime = (string)drOI[VwapStart];
                            blotter.VwapEndTime = (string)drOI[VwapEnd];
                            blotter.D2 = (string)drOI[D2];
                            blotter.CarryForward = (string)drOI[CarryForward];
                            blotter.Exchange = (string)drOI[ExchangeId];
                            blotter.Source = (string)drOI[Source];
                            // The source must be a single character to parse and to be looked up
                            // in clsConstantsEnums.Source.
                            blotter.SourceText = clsConstantsEnums.Source[char.Parse(blotter.Source)];
                            // A database null in these stop-volume and VWAP columns becomes "0"
                            // before conversion, so each value defaults to zero.
                            blotter.NSEStopVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(drOI[nseStopVol] == DBNull.Value ? "0" : drOI[nseStopVol].ToString());
                            blotter.BSEStopVolume = clsBALCommon.gobjclsFunction.ConvertToDouble(drOI[bseStopVol] == DBNull.Value ? "0" : drOI[bseStopVol].ToString());
                            blotter.BSEVwapPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(drOI[BseVwap] == DBNull.Value ? "0" : drOI[BseVwap].ToString());
                            blotter.NSEVwapPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(drOI[NseVwap] == DBNull.Value ? "0" : drOI[NseVwap].ToString());
                            blotter.AllVwapPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(drOI[AllVwap] == DBNull.Value ? "0" : drOI[AllVwap].ToString());
                            blotter.FixAlgoOI = (string)drOI[fixAlgoOI];
                            // Trancode is set again here through ConvertToDouble, replacing the
                            // value parsed earlier in the row.
                            if (drOI[Transcode] != null)
                            {
                                blotter.Trancode = clsBALCommon.gobjclsFunction.ConvertToDouble(drOI[Transcode].ToString());
                            }
                            else
                            {
                                blotter.Trancode = 0;
                            }
                            // Only rows that pass every filter and mapping step reach this call.
                            // Skipped rows and rows that fail never add a grid row.
                            AddBlotterDetail(blotter, true);
                        }
                    }
                    // A skipped row leaves only this log entry, with the same fixed message for
                    // every reason a row is skipped.
                    if (IsAlgoOI)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "PopulateBlotterFromDataBase", "Hide Delegated OI at ST1");
                    }
                }
                catch (Exception exception)
                {
                    // This catch covers one row only, so the loop goes on with the next row.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmBlotter-SPopulateBlotterFromDatabase", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BlotterProcessRequest);
                }
            }
            // Runs after every row is added, so the tags in tag2tagMap exist before rows are
            // hidden.
            try
            {
                if (hiddenRowsList.Count > 0)
                {
                    for (int i = 0; i < hiddenRowsList.Count; i++)
                    {
                        // Each entry is unboxed as a double OI number. Zero or a number with no
                        // tag is ignored.
                        double HideOINoTag = (double)hiddenRowsList[i];
                        if (HideOINoTag != 0 && tag2tagMap.ContainsKey(HideOINoTag))
                        {
                            string hidetag = tag2tagMap[HideOINoTag];
                            // Setting Visible to false hides the row but keeps it, and its tag, in
                            // the sheet.
                            fpMainSheet.Rows[hidetag].Visible = false;
                        }
                    }
                }
                // A pending security-update message is sent only while the system-messages window
                // exists. It is then cleared so it is sent once. If the window is missing, the
                // message stays pending.
                if (clsBALCommon.gobjclsVariable.UpdateSecurityRequired != string.Empty && clsMain.gobjFrmMdi.gobjfrmSystemMessages != null)
                {
                    string message = clsBALCommon.gobjclsVariable.UpdateSecurityRequired;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(message);
                    clsBALCommon.gobjclsVariable.UpdateSecurityRequired = string.Empty;
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmBlotter-SPopulateBlotterFromDatabase-HiddenRowRegion", "frmBlotter-SPopulateBlotterFromDatabase-HiddenRowRegion", exception, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BlotterProcessRequest);
            }
        }
        /// <summary>
        /// Derives a row's status from its quantities and writes it with the matching colour. The
        /// checks run in a fixed order, and the first one that matches wins. A sliced OI is always
        /// "Sliced". With original 1000, outstanding 1000 and nothing at either exchange, the
        /// status is "Dealing". Executed 600 plus previous 400 gives "Reported". Exchange 300 plus
        /// executed 700 gives "SentFulToExch". Exchange 100 alone gives "PendSubmsn@Exch".
        /// </summary>
        private void SetStatus(double oiNumber)
        {
            string tag;
            BlotterQuantity blotterQuantity = new BlotterQuantity();
            try
            {
                if (tag2tagMap.ContainsKey(oiNumber))
                {
                    tag = tag2tagMap[oiNumber];
                    // GetBlotterQuantity supplies the original, outstanding, exchange, executed
                    // and previous quantities used in every check below.
                    blotterQuantity = GetBlotterQuantity(oiNumber);

                    string status;
                    // The sliced check comes first, so it overrides any quantity-based status.
                    if (clsBALCommon.gobjclsorderBlotter.IsOISliced(oiNumber))
                    {
                        status = "Sliced";
                    }
                    else if (blotterQuantity.OriginalQuantity == blotterQuantity.OutStandingQuantity && blotterQuantity.NseOutQuantity + blotterQuantity.BseOutQuantity == 0)
                    {
                        status = "Dealing";
                    }
                    else if (blotterQuantity.OriginalQuantity == (blotterQuantity.ExecutedQuantity + blotterQuantity.PreviousQuantity))
                    {
                        status = "Reported";
                        // Only "Reported" also sets the VWAP end time for the row.
                        SetVWAPEndTime(tag, status, oiNumber);
                    }
                    else if (blotterQuantity.NseOutQuantity + blotterQuantity.BseOutQuantity + blotterQuantity.ExecutedQuantity + blotterQuantity.PreviousQuantity == blotterQuantity.OriginalQuantity)
                    {
                        status = "SentFulToExch";
                    }
                    else if (blotterQuantity.NseOutQuantity + blotterQuantity.BseOutQuantity > 0 || (blotterQuantity.ExecutedQuantity + blotterQuantity.PreviousQuantity) > 0)
                    {
                        status = "PendSubmsn@Exch";
                    }
                    else
                    {
                        // This fallback covers an outstanding quantity that differs from the
                        // original with nothing at either exchange and nothing executed. For
                        // example, original 1000 with outstanding 800 and all other quantities 0
                        // gives "Dealing".
                        status = "Dealing";
                    }
                    fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[tag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value = status;
                    SetStatusColor(tag, status, string.Empty);
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmBlotter-SetStatus", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BlotterProcessRequest);
            }
        }
        /// <summary>
        /// Refreshes the OMS id, order quantity, outstanding quantity and dealing instruction of
        /// one row from the dealing record for this OI and serial number. An OI with no tag, or an
        /// empty lookup, changes nothing.
        /// </summary>
        private void UpdateQuanityFields(double internalOINumber, int serialNumber)
        {
            try
            {
                if (tag2tagMap.ContainsKey(internalOINumber))
                {
                    DataTable dtui;
                    string strTag = tag2tagMap[internalOINumber];
                    dtui = clsBALCommon.gobjclsorderBlotter.GetOIDealingRow(internalOINumber, serialNumber);
                    if (dtui != null && dtui.Rows.Count > 0)
                    {
                        // The lock keeps the read-then-write of the quantity cells from
                        // interleaving with any other code that locks this form instance.
                        lock (this)
                        {
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[OMSId].Index].Text = dtui.Rows[0][OMSId].ToString();
                            double modQuantity;
                            double originalQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(dtui.Rows[0][OrderQuantity].ToString());

                            // The previous order quantity is read from the grid before the new one
                            // is written, and the outstanding figure moves by the difference.
                            modQuantity = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[OrderQuantity].Index].Text);
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[OrderQuantity].Index].Value = originalQuantity;
                            // Example: the grid shows order quantity 1000 with 400 outstanding. A
                            // new quantity of 1200 gives 400 + 1200 - 1000 = 600 outstanding.
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[OutStandingQty].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[OutStandingQty].Index].Text) + originalQuantity - modQuantity;
                            fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[DealingInstruction].Index].Value = dtui.Rows[0][DealingInstruction].ToString();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ExceptionLog, "frmBlotter-UpdateQuanityFields", string.Empty, exception, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BlotterProcessRequest);
            }
        }
        /// <summary>
        /// Sends the row's instrument, market type, status and VWAP end time to the data-layer
        /// update for this OI, then calls UpdateBlotterDetail for it. An OI with no tag does
        /// nothing.
        /// </summary>
        public void UpdateOITradeBust(double InternalOINumber)
        {
            string strStatus = string.Empty;
            string strInstrument = string.Empty;
            string strMktType = string.Empty;
            string strTag = string.Empty;
            if (tag2tagMap.ContainsKey(InternalOINumber))
            {
                strTag = tag2tagMap[InternalOINumber];
                // The instrument and status are read with Value.ToString(), while the end time is
                // read with Convert.ToString, which returns an empty string for a null cell value.
                strInstrument = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[Instrument].Index].Value.ToString();
                strMktType = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[SPREAD_IND].Index].Text;
                // A spread indicator of "1" is sent as "SS". Every other value is sent unchanged.
                if (strMktType == "1")
                {
                    strMktType = "SS";
                }
                strStatus = fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns["OIB_STATUS"].Index].Value.ToString();
                string endTime = Convert.ToString(fpMainSheet.Cells[fpMainSheet.GetViewRowFromModelRow(fpMainSheet.Rows[strTag].Index), fpMainSheet.Columns[VwapEnd].Index].Value);
                clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_from_Orders_OIwise_ClientCode(InternalOINumber, strInstrument, strMktType, strStatus, endTime);
                // UpdateBlotterDetail runs only after the data-layer update has returned.
                this.UpdateBlotterDetail(InternalOINumber);
            }
        }
    }
}

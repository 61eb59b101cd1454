/*
 * Handles a retail basket screen's socket replies and fills its combo boxes and two grids from
 * them. Replies may arrive off the UI thread, so each handler first re-enters itself on the form's
 * thread through Invoke. The basket-list reply rebuilds cboBasketId, mlstBasketNameDetails and
 * mdictBasketNameDetails. Population packets are buffered in mlstBasketDetailsPopulation until a
 * closing packet arrives. PopulateBasketDetails then builds a DataTable, binds it to the grid
 * picked by isReqFrom, and applies cell types, locks, visibility and widths to both grids. It
 * looks up cboBasketId.Text in mdictBasketNameDetails, so the basket list must already hold the
 * selected id when population replies are handled.
 */
using System;
using System.Collections.Generic;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win;
using static RaldeVia.MiraVex.clsBALCommon;

namespace EvtaNo
{
    namespace BNCSUI
    {
        public partial class frmCreateRetailBasket : System.Windows.Forms.Form
        {
            /// <summary>
            /// Marshals onto the UI thread before touching the combo boxes, since this may be
            /// called from a socket thread.
            /// </summary>
            public void PopulateClientBankDPDetails()
            {
                // Invoke blocks the calling thread until the UI thread has run the re-entered
                // call. The return stops the original thread from also touching the combos.
                if ((this.InvokeRequired))
                {
                    this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                    return;
                }
                try
                {
                    // Fills the bank and depository combos for the client id currently typed.
                    // Failures are only logged, leaving the combos as they were.
                    clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
                }
                catch (Exception ex)
                {
                    // A failure is only written to the log file. The user sees no message and no
                    // retry is made.
                    clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmCreateRetailBasket", "PopulateClientBankDPDetails", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", clsConstantsEnums.EnumRequestType.NONE);
                }
            }

            /// <summary>
            /// Rebuilds the basket-id list from the server reply. "NEW" always goes first and is
            /// dropped once more than four baskets exist. The order of these steps matters: the
            /// list and dictionary are cleared before refilling because Dictionary.Add throws on a
            /// duplicate basket id.
            /// </summary>
            private void mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received(byte[] data)
            {
                // The thread switch and all parsing sit inside this try, so a failure anywhere is
                // logged and the combo keeps whatever state it had reached.
                try
                {
                    if ((this.InvokeRequired))
                    {
                        // The byte array is wrapped in an object array for Invoke and passed
                        // unchanged to the UI-thread call, which then passes the thread check and
                        // parses it.
                        this.Invoke(new ORSResp(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received), new object[] { data });
                        return;
                    }

                    InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_RESP structClientOrderBasketDetailsResp = new InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_RESP();
                    structClientOrderBasketDetailsResp = StructureFactory<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_RESP>.GetStructure(data);
                    structClientOrderBasketDetailsResp.Twiddle();

                    if ((structClientOrderBasketDetailsResp.intRespHeader.ErrorId == 0))
                    {
                        // The list must start empty: mlstBasketNameDetails[count] below reads the
                        // item just added only because list indexes then match the loop counter.
                        mlstBasketNameDetails.Clear();
                        mdictBasketNameDetails.Clear();
                        cboBasketId.Items.Clear();
                        txtBasketName.Text = "";
                        // NEW is always index 0 at this point, before any basket id is added, so
                        // each basket id sits at list index + 1 while NEW remains.
                        cboBasketId.Items.Add("NEW");

                        // A NoOfRecord larger than the BasketDetails array throws. The catch then
                        // logs it with the combo, list and dictionary only partly filled.
                        for (int count = 0; (count < structClientOrderBasketDetailsResp.NoOfRecord); count++)
                        {
                            mlstBasketNameDetails.Add(structClientOrderBasketDetailsResp.BasketDetails[count]);
                            cboBasketId.Items.Add(mlstBasketNameDetails[count].BasketId.ToString());
                            // The key is the basket id converted to a double.
                            // PopulateBasketDetails looks it up in the same form, from
                            // cboBasketId.Text.
                            mdictBasketNameDetails.Add(clsBALCommon.gobjclsFunction.ConvertToDouble(mlstBasketNameDetails[count].BasketId.ToString()), Convert.ToChar(mlstBasketNameDetails[count].ModificationAllowed));
                        }
                        // Five items means NEW plus four baskets. A sixth item drops NEW, so with
                        // five baskets the combo lists ids only and no new basket can be picked
                        // from it.
                        if ((cboBasketId.Items.Count > 5))
                        {
                            cboBasketId.Items.Remove("NEW");
                        }
                        // Selection order: a freshly created basket id takes priority. Otherwise
                        // the first real basket is chosen, which is index 1 while "NEW" is present
                        // and index 0 after it is removed. With no baskets, "NEW" is selected.
                        if ((cboBasketId.Items.Count > 1))
                        {
                            if (basketIdCreated != 0)
                            {
                                // basketIdCreated is not reset in this handler, so while it is
                                // non-zero it takes priority on every later reply.
                                cboBasketId.Text = basketIdCreated.ToString();
                            }
                            else
                            {
                                // Contains matches the exact string NEW, which is present only
                                // when there are four or fewer baskets.
                                if (cboBasketId.Items.Contains("NEW"))
                                {
                                    cboBasketId.SelectedIndex = 1;
                                }
                                else
                                {
                                    cboBasketId.SelectedIndex = 0;
                                }
                            }
                        }
                        else
                        {
                            // Only NEW is left in the combo here, so index 0 selects it.
                            cboBasketId.SelectedIndex = 0;
                        }
                    }
                    else if (structClientOrderBasketDetailsResp.intRespHeader.ErrorId == -1 && structClientOrderBasketDetailsResp.NoOfRecord <= 0)
                    {
                        // Only the combo text changes here. Its items, the list and the dictionary
                        // keep their earlier contents. Any other non-zero ErrorId changes nothing
                        // at all.
                        cboBasketId.Text = "NEW";
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmClientRetailBasket", "frmClientRetailBasket_mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", clsConstantsEnums.EnumRequestType.NONE);
                }
            }

            /// <summary>
            /// Population replies arrive as one packet per security. Packets with MsgType 'D' are
            /// buffered. The first packet of any other type closes the batch, renders all buffered
            /// packets together, then clears the buffer. The closing packet is itself included in
            /// the render.
            /// </summary>
            private void mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received(byte[] data)
            {
                try
                {
                    // The same thread switch as the basket-list handler: the packet is parsed only
                    // on the UI thread, so the buffer is only touched from that thread.
                    if ((InvokeRequired))
                    {
                        Invoke(new ORSResp(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received), new object[] { data });
                        return;
                    }

                    InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP structClientOrderBasketDetailsPopulationResp = StructureFactory<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP>.GetStructure(data);
                    structClientOrderBasketDetailsPopulationResp.Twiddle();
                    // The error label is cleared on every packet, buffered ones included.
                    lblErrorMsg.Text = "";
                    // The buffer is an instance field. If anything between here and the Clear
                    // below throws, the packets stay buffered and are rendered again with the next
                    // batch.
                    mlstBasketDetailsPopulation.Add(structClientOrderBasketDetailsPopulationResp);
                    // count and LogString are never reset here, so they accumulate across batches.
                    count++;
                    LogString.Append($"{Environment.NewLine}{clsBALCommon.gobjclsFunction.StructureToString(structClientOrderBasketDetailsPopulationResp) }"); 

                    // From the eleventh packet onward, each packet also appends a CountNow line.
                    if (count >= 11)
                    {
                        LogString.Append($"{Environment.NewLine}CountNow: {count}");
                    }
                    // Any MsgType other than 'D' closes the batch, whatever its value. A lone
                    // non-'D' packet with nothing buffered renders just itself.
                    if (structClientOrderBasketDetailsPopulationResp.MsgType != 'D')
                    {
                        LogString.Append($"{Environment.NewLine}CountAtT: {count}");
                        // The whole accumulated text is logged on each closing packet, so every
                        // write repeats the text of all earlier batches too.
                        clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmCreateRetailBasket:mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received", $"Completed the rounds: {LogString}");
                        // PopulateBasketDetails catches and logs its own exceptions, so the column
                        // rule and the Clear below still run when it fails.
                        PopulateBasketDetails(mlstBasketDetailsPopulation);
                        // A non-zero AccType hides the e-margin date column. PopulateBasketDetails
                        // has already set that column from the settlement selector, so this call
                        // runs second and its result wins.
                        if ((structClientOrderBasketDetailsPopulationResp.AccType != 0))
                        {
                            // Only sheets holding rows are changed. An empty sheet keeps its
                            // earlier column 16 visibility.
                            if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                            {
                                fpBasketClientOrder_Sheet1.Columns[16].Visible = false;
                            }
                            if (fpBasketPlacement_Sheet1.NonEmptyRowCount > 0)
                            {
                                fpBasketPlacement_Sheet1.Columns[16].Visible = false;
                            }
                        }
                        else
                        {
                            // A zero AccType shows the column on non-empty sheets, overriding a
                            // hidden state set by the settlement-selector rule.
                            if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                            {
                                fpBasketClientOrder_Sheet1.Columns[16].Visible = true;
                            }
                            if (fpBasketPlacement_Sheet1.NonEmptyRowCount > 0)
                            {
                                fpBasketPlacement_Sheet1.Columns[16].Visible = true;
                            }
                        }
                        // The buffer is cleared only after the render, so the next 'D' packet
                        // starts a new batch.
                        mlstBasketDetailsPopulation.Clear();
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmClientRetailBasket", "frmClientRetailBasket_mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", clsConstantsEnums.EnumRequestType.NONE);
                }
            }

            /// <summary>
            /// Builds one DataTable row per received packet and binds it to the grid chosen by
            /// isReqFrom, "M" for the client-order grid and "P" for the placement grid. The error
            /// and zero-record checks look only at the first packet. An empty list throws on
            /// BasketDetailsPopulation[0], and the catch below logs it, so neither grid is rebound.
            /// </summary>
            public void PopulateBasketDetails(List<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP> BasketDetailsPopulation)
            {
                // A new table is built on each call and replaces the bound grid's DataSource, so
                // rows from an earlier population are not kept.
                DataTable dataTable = new DataTable();
                Client_Basket_Population clientBasketPopulation = new Client_Basket_Population();

                try
                {


                    // The counter is reset before any early return. An error or empty reply
                    // therefore leaves it at 0.
                    mintGridRowCounter = 0;
                    dataTable = SettingsManager.LoadDataTableColumnSettting(dataTable, "ClientOrderBasket");

                    DataRow dataRow;
                    InteractiveStructure.SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION clientOrderBasketSecDetailsPopulation = new InteractiveStructure.SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION();





                    // On an error or a zero-record first packet the method returns before binding.
                    // Both grids keep what they showed before, and none of the layout below runs.
                    if (BasketDetailsPopulation[0].intRespHeader.ErrorId != 0)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmCreateRetailBasket:PopulateBasketDetails", "ERROR ID Received");
                        return;
                    }

                    if (BasketDetailsPopulation[0].NoOfRecord <= 0)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmCreateRetailBasket:PopulateBasketDetails", "zero security present");
                        return;
                    }

                    for (int i = 0; i < BasketDetailsPopulation.Count; i++)
                    {
                        clientBasketPopulation = new Client_Basket_Population();

                        // Each packet carries one security in BasketDetails[0]. Any further
                        // entries in that array are ignored.
                        clientOrderBasketSecDetailsPopulation = BasketDetailsPopulation[i].BasketDetails[0];
                        // SerialNo is turned into text, then into an int, then narrowed to short.
                        // Outside short's range it wraps: for example, 40000 becomes -25536.
                        clientBasketPopulation.serialNo = (short)clsBALCommon.gobjclsFunction.ConvertToInt(clientOrderBasketSecDetailsPopulation.SerialNo.ToString());
                        // Defaults to EQUITY, so an unrecognised segment code is shown as equity
                        // rather than left blank.
                        clientBasketPopulation.segment = "EQUITY";
                        // Segment is compared by its ToString text, so only the single characters
                        // E, D and F are recognised.
                        if ((clientOrderBasketSecDetailsPopulation.Segment.ToString() == "E"))
                        {
                            clientBasketPopulation.segment = "EQUITY";
                        }
                        else if ((clientOrderBasketSecDetailsPopulation.Segment.ToString() == "D"))
                        {
                            clientBasketPopulation.segment = "DERIVATIVE";
                        }
                        else if ((clientOrderBasketSecDetailsPopulation.Segment.ToString() == "F"))
                        {
                            clientBasketPopulation.segment = "CURRENCY";
                        }
                        clientBasketPopulation.exchange = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.exchange);
                        clientBasketPopulation.instrument = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.Instrument);
                        // ExchSecurityId feeds securityId, which goes to column 22. It is separate
                        // from the SecurityId field used as the equity symbol.
                        clientBasketPopulation.securityId = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.ExchSecurityId);
                        clientBasketPopulation.expiryDate = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.ExpiryDate);
                        // The strike price, quantity, price, disclosed quantity and trigger price
                        // are copied as their raw numbers. Only the text fields pass through
                        // getString.
                        clientBasketPopulation.strikePrice = clientOrderBasketSecDetailsPopulation.strikeprice;
                        clientBasketPopulation.optionType = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.OptionType);
                        clientBasketPopulation.quantity = clientOrderBasketSecDetailsPopulation.Quantity;
                        clientBasketPopulation.price = clientOrderBasketSecDetailsPopulation.Price;
                        clientBasketPopulation.discQuantity = clientOrderBasketSecDetailsPopulation.DiscQuantity;
                        // The spread and order-allowed indicators are stored as text. After
                        // binding, the grid tests column 19 for "N" and "Y".
                        clientBasketPopulation.spreadIndicator = clientOrderBasketSecDetailsPopulation.SpreadIndicator.ToString();
                        clientBasketPopulation.orderAllowed = clientOrderBasketSecDetailsPopulation.OrderAllowed.ToString();
                        clientBasketPopulation.triggerPrice = clientOrderBasketSecDetailsPopulation.TriggerPrice;
                        // ProductValuesRev maps the wire product code to its display name. An
                        // unknown code throws KeyNotFoundException, which abandons the whole
                        // population through the catch.
                        clientBasketPopulation.productId = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.ProductID)];
                        // Only the exact product name E-MARGIN gets a date. Every other product
                        // stores an empty string in column 16.
                        if (((clientBasketPopulation.productId == "E-MARGIN")))
                        {
                            DateTime dt = new DateTime();
                            // A zero e-margin date falls back to today's date. This keeps the
                            // E-MARGIN column from ever being blank.
                            if ((clientOrderBasketSecDetailsPopulation.EMarginDate == 0d))
                            {
                                // DateTime.Now is the local machine's clock, so the fallback date
                                // is that machine's current day.
                                dt = System.DateTime.Now;
                                clientBasketPopulation.eMarginDate = dt.Date.ToString("dd-MMM-yyyy");
                            }
                            else
                            {
                                // EMarginDate holds a yyyyMMdd number, for example 20240315, which
                                // becomes "2024-03-15" after the two inserts and displays as
                                // "15-Mar-2024". The inserts at positions 4 and 7 only line up if
                                // the number prints as exactly eight digits.
                                dt = Convert.ToDateTime(clientOrderBasketSecDetailsPopulation.EMarginDate.ToString().Insert(4, "-").Insert(7, "-"));
                                // dd-MMM-yyyy uses the current culture's month abbreviations. A
                                // number that does not form a valid date makes Convert.ToDateTime
                                // throw, and the catch abandons the whole population.
                                clientBasketPopulation.eMarginDate = dt.Date.ToString("dd-MMM-yyyy");
                            }
                        }
                        else
                        {
                            clientBasketPopulation.eMarginDate = string.Empty;
                        }
                        // OrderType feeds priceType, written to column 21. DayFlag feeds
                        // orderType, written to column 14.
                        clientBasketPopulation.priceType = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.OrderType);
                        clientBasketPopulation.orderType = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.DayFlag);
                        // Equity rows take their display symbol from SecurityId. Other segments
                        // use Symbol.
                        if ((clientOrderBasketSecDetailsPopulation.Segment.ToString() == "E"))
                        {
                            clientBasketPopulation.symbol = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.SecurityId);
                        }
                        else
                        {
                            clientBasketPopulation.symbol = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.Symbol);
                        }
                        // Spread rows are shown with their side inverted: a "B" leg reads as "SSP"
                        // and an "S" leg reads as "BSP". Non-spread rows clear the second-leg
                        // symbol and expiry so stale values do not carry into columns 17 and 18.
                        if ((clientOrderBasketSecDetailsPopulation.SpreadIndicator.ToString() == "Y"))
                        {
                            clientBasketPopulation.symbol1 = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.Symbol1);
                            clientBasketPopulation.expiryDate1 = clsBALCommon.gobjclsFunction.getString(clientOrderBasketSecDetailsPopulation.ExpiryDate1);
                            // buySell is set only for "B" or "S". Any other indicator leaves it at
                            // whatever a new Client_Basket_Population holds.
                            if ((clientOrderBasketSecDetailsPopulation.BuySellIndictor.ToString() == "B"))
                            {
                                clientBasketPopulation.buySell = "SSP";
                            }
                            else if ((clientOrderBasketSecDetailsPopulation.BuySellIndictor.ToString() == "S"))
                            {
                                clientBasketPopulation.buySell = "BSP";
                            }
                        }
                        else
                        {
                            if ((clientOrderBasketSecDetailsPopulation.BuySellIndictor.ToString() == "B"))
                            {
                                clientBasketPopulation.buySell = "BUY";
                            }
                            else if ((clientOrderBasketSecDetailsPopulation.BuySellIndictor.ToString() == "S"))
                            {
                                clientBasketPopulation.buySell = "SELL";
                            }
                            clientBasketPopulation.symbol1 = string.Empty;
                            clientBasketPopulation.expiryDate1 = string.Empty;
                        }
                        // Columns are filled out of order. Indices 0 to 23 must all exist in the
                        // "ClientOrderBasket" column settings, or the row assignment throws.
                        // Column 0 is the selection checkbox and column 23 a second checkbox, both
                        // starting unchecked.
                        dataRow = dataTable.NewRow();
                        dataRow[0] = false;
                        dataRow[1] = clientBasketPopulation.serialNo;
                        dataRow[2] = clientBasketPopulation.buySell;
                        dataRow[3] = clientBasketPopulation.segment;
                        dataRow[4] = clientBasketPopulation.exchange;
                        dataRow[5] = clientBasketPopulation.instrument;
                        // securityId goes to column 22 and symbol to column 6, which is written
                        // last. Each index is set exactly once, so the order of these assignments
                        // does not change the row.
                        dataRow[22] = clientBasketPopulation.securityId;
                        dataRow[7] = clientBasketPopulation.expiryDate;
                        dataRow[8] = clientBasketPopulation.strikePrice;
                        dataRow[9] = clientBasketPopulation.optionType;
                        dataRow[10] = clientBasketPopulation.quantity;
                        dataRow[11] = clientBasketPopulation.price;
                        dataRow[12] = clientBasketPopulation.discQuantity;
                        dataRow[13] = clientBasketPopulation.triggerPrice;
                        dataRow[14] = clientBasketPopulation.orderType;
                        dataRow[21] = clientBasketPopulation.priceType;
                        dataRow[15] = clientBasketPopulation.productId;
                        dataRow[16] = clientBasketPopulation.eMarginDate;
                        dataRow[17] = clientBasketPopulation.symbol1;
                        dataRow[18] = clientBasketPopulation.expiryDate1;
                        dataRow[19] = clientBasketPopulation.orderAllowed;
                        dataRow[20] = clientBasketPopulation.spreadIndicator;
                        dataRow[23] = false;
                        dataRow[6] = clientBasketPopulation.symbol;
                        // Rows are added in packet order, so the grid shows them in arrival order,
                        // not sorted by SerialNo.
                        dataTable.Rows.Add(dataRow);
                        // mintGridRowCounter stops rising at 15, so it counts rows only up to that
                        // limit.
                        if (mintGridRowCounter <= 14)
                        {
                            mintGridRowCounter = mintGridRowCounter + 1;
                        }
                    }

                    // An isReqFrom other than "M" or "P" binds neither grid, yet all the layout
                    // below still runs on both.
                    if ((isReqFrom == "M"))
                    {
                        fpBasketClientOrder_Sheet1.DataSource = dataTable;
                    }
                    else if ((isReqFrom == "P"))
                    {
                        fpBasketPlacement_Sheet1.DataSource = dataTable;
                        // The fund and unit shortfall group is shown only for the operator user
                        // type compared here, and only when the placement grid is bound.
                        if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                        {
                            grpFundUnitShotfall.Visible = true;
                        }
                        else
                        {
                            grpFundUnitShotfall.Visible = false;
                        }
                    }

                    // The two number cell types both cap input at 99999999999 and differ only in
                    // decimal places: 2 for most rows, 4 for currency rows.
                    NumberCellType cell = new NumberCellType();
                    cell.DecimalPlaces = 2;
                    cell.MaximumValue = 99999999999;
                    NumberCellType cellCurrency = new NumberCellType();
                    cellCurrency.DecimalPlaces = 4;
                    cellCurrency.MaximumValue = 99999999999;

                    // The loop index is a row number. Both sheets are re-typed whichever one was
                    // just bound, so the other sheet's existing rows are laid out again too.
                    for (int column1 = 0; column1 < fpBasketClientOrder_Sheet1.NonEmptyRowCount; column1++)
                    {
                        // GetSegment is looked up with the instrument text in column 5. Currency
                        // ("F") rows get 4-decimal price and trigger cells (columns 11 and 13),
                        // and the rest get 2 decimals. An instrument missing from GetSegment
                        // throws and stops the remaining layout.
                        if ((clsBALCommon.gobjclsVariable.GetSegment[fpBasketClientOrder_Sheet1.Cells[column1, 5].Text.ToString()].ToString() == "F"))
                        {
                            fpBasketClientOrder_Sheet1.Cells[column1, 11].CellType = cellCurrency;
                            fpBasketClientOrder_Sheet1.Cells[column1, 13].CellType = cellCurrency;
                        }
                        else
                        {
                            fpBasketClientOrder_Sheet1.Cells[column1, 11].CellType = cell;
                            fpBasketClientOrder_Sheet1.Cells[column1, 13].CellType = cell;
                        }
                    }

                    // This repeats the rule for the placement sheet. Here too an instrument text
                    // missing from GetSegment throws, and the checkbox, lock and width steps below
                    // are skipped.
                    for (int column2 = 0; column2 < fpBasketPlacement_Sheet1.NonEmptyRowCount; column2++)
                    {
                        if ((clsBALCommon.gobjclsVariable.GetSegment[fpBasketPlacement_Sheet1.Cells[column2, 5].Text.ToString()].ToString() == "F"))
                        {
                            fpBasketPlacement_Sheet1.Cells[column2, 11].CellType = cellCurrency;
                            fpBasketPlacement_Sheet1.Cells[column2, 13].CellType = cellCurrency;
                        }
                        else
                        {
                            fpBasketPlacement_Sheet1.Cells[column2, 11].CellType = cell;
                            fpBasketPlacement_Sheet1.Cells[column2, 13].CellType = cell;
                        }
                    }

                    // Columns 19 and 20 stay in the data but are hidden. Column 19 is still read
                    // below to decide each row's checkbox lock.
                    fpBasketClientOrder_Sheet1.Columns[19].Visible = false;
                    fpBasketClientOrder_Sheet1.Columns[20].Visible = false;
                    // Looks up the basket's ModificationAllowed flag from the selected combo text.
                    // "NEW" or any id absent from mdictBasketNameDetails throws here. Modify is
                    // always enabled and checked, and only Delete depends on the flag.
                    if ((mdictBasketNameDetails[clsBALCommon.gobjclsFunction.ConvertToDouble(cboBasketId.Text.Trim())] == 'Y'))
                    {
                        rdBasketModify.Enabled = true;
                        rdBasketModify.Checked = true;
                        rdBasketDelete.Enabled = true;
                    }
                    else
                    {
                        rdBasketModify.Enabled = true;
                        rdBasketModify.Checked = true;
                        rdBasketDelete.Enabled = false;
                    }
                    fpBasketPlacement_Sheet1.Columns[19].Visible = false;
                    fpBasketPlacement_Sheet1.Columns[20].Visible = false;
                    fpBasketPlacement_Sheet1.Columns[23].Visible = false;
                    // Rows flagged N or Y have both checkboxes reset to unchecked. A row with any
                    // other value in column 19 keeps its earlier checkbox value and lock.
                    for (int column = 0; column < fpBasketClientOrder_Sheet1.NonEmptyRowCount; column++)
                    {
                        // Column 19 holds OrderAllowed. "N" rows get their checkboxes cleared and
                        // locked so they cannot be selected. Quantity, price, disclosed quantity
                        // and trigger columns are locked on every row.
                        if (fpBasketClientOrder_Sheet1.Cells[column, 19].Text == "N")
                        {
                            fpBasketClientOrder_Sheet1.Cells[column, 0].Value = false;
                            fpBasketClientOrder_Sheet1.Cells[column, 0].Locked = true;
                            fpBasketClientOrder_Sheet1.Cells[column, 23].Value = false;
                            fpBasketClientOrder_Sheet1.Cells[column, 23].Locked = true;
                        }
                        else if (fpBasketClientOrder_Sheet1.Cells[column, 19].Text == "Y")
                        {
                            fpBasketClientOrder_Sheet1.Cells[column, 0].Value = false;
                            fpBasketClientOrder_Sheet1.Cells[column, 0].Locked = false;
                            fpBasketClientOrder_Sheet1.Cells[column, 23].Value = false;
                            fpBasketClientOrder_Sheet1.Cells[column, 23].Locked = false;
                        }
                        fpBasketClientOrder_Sheet1.Cells[column, 10].Locked = true;
                        fpBasketClientOrder_Sheet1.Cells[column, 11].Locked = true;
                        fpBasketClientOrder_Sheet1.Cells[column, 13].Locked = true;
                        fpBasketClientOrder_Sheet1.Cells[column, 12].Locked = true;
                    }

                    // The placement grid locks only the selection checkbox for disallowed rows,
                    // since its column 23 is hidden above.
                    for (int column = 0; column < fpBasketPlacement_Sheet1.NonEmptyRowCount; column++)
                    {
                        // Rows flagged Y are left untouched here: their column 0 value and lock
                        // are not changed, unlike on the client-order sheet.
                        if (fpBasketPlacement_Sheet1.Cells[column, 19].Text == "N")
                        {
                            fpBasketPlacement_Sheet1.Cells[column, 0].Value = false;
                            fpBasketPlacement_Sheet1.Cells[column, 0].Locked = true;
                        }
                        fpBasketPlacement_Sheet1.Cells[column, 10].Locked = true;
                        fpBasketPlacement_Sheet1.Cells[column, 11].Locked = true;
                        fpBasketPlacement_Sheet1.Cells[column, 13].Locked = true;
                        fpBasketPlacement_Sheet1.Cells[column, 12].Locked = true;
                    }
                    // The e-margin date column 16 is shown only when the settlement-type selector
                    // is hidden. Visibility is only changed on grids that hold rows.
                    if (cboSettlementType.Visible == true)
                    {
                        if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                        {
                            fpBasketClientOrder_Sheet1.Columns[16].Visible = false;
                        }
                        if (fpBasketPlacement_Sheet1.NonEmptyRowCount > 0)
                        {
                            fpBasketPlacement_Sheet1.Columns[16].Visible = false;
                        }
                    }
                    else if (cboSettlementType.Visible == false)
                    {
                        if (fpBasketClientOrder_Sheet1.NonEmptyRowCount > 0)
                        {
                            fpBasketClientOrder_Sheet1.Columns[16].Visible = true;
                        }
                        if (fpBasketPlacement_Sheet1.NonEmptyRowCount > 0)
                        {
                            fpBasketPlacement_Sheet1.Columns[16].Visible = true;
                        }
                    }
                    // Column moves are turned off on both grids. The index-based reads and writes
                    // of columns 5, 11, 13, 16, 19 and 23 depend on columns staying where they
                    // are.
                    fpBasketClientOrder.AllowColumnMove = false;
                    fpBasketPlacement.AllowColumnMove = false;

                    // All 24 widths are set on both sheets whichever grid was bound. A sheet with
                    // fewer columns throws here, which also skips the header clear at the end.
                    fpBasketClientOrder_Sheet1.Columns[0].Width = 20;
                    fpBasketClientOrder_Sheet1.Columns[1].Width = 50;
                    fpBasketClientOrder_Sheet1.Columns[2].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[3].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[4].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[5].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[6].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[7].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[8].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[9].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[10].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[11].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[12].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[13].Width = 70;
                    fpBasketClientOrder_Sheet1.Columns[14].Width = 100;
                    fpBasketClientOrder_Sheet1.Columns[15].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[16].Width = 100;
                    fpBasketClientOrder_Sheet1.Columns[17].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[18].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[19].Width = 50;
                    fpBasketClientOrder_Sheet1.Columns[20].Width = 50;
                    fpBasketClientOrder_Sheet1.Columns[21].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[22].Width = 80;
                    fpBasketClientOrder_Sheet1.Columns[23].Width = 60;
                    fpBasketPlacement_Sheet1.Columns[0].Width = 20;
                    fpBasketPlacement_Sheet1.Columns[1].Width = 50;
                    fpBasketPlacement_Sheet1.Columns[2].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[3].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[4].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[5].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[6].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[7].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[8].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[9].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[10].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[11].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[12].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[13].Width = 70;
                    fpBasketPlacement_Sheet1.Columns[14].Width = 100;
                    fpBasketPlacement_Sheet1.Columns[15].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[16].Width = 100;
                    fpBasketPlacement_Sheet1.Columns[17].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[18].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[19].Width = 50;
                    fpBasketPlacement_Sheet1.Columns[20].Width = 50;
                    fpBasketPlacement_Sheet1.Columns[21].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[22].Width = 80;
                    fpBasketPlacement_Sheet1.Columns[23].Width = 60;
                    // Clears the header caption above the checkbox column.
                    fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 0].Value = null;
                    fpBasketPlacement_Sheet1.ColumnHeader.Cells[0, 0].Value = null;

                }
                catch (Exception ex)
                {
                    // Any exception here is logged and swallowed. The grids can be left partly
                    // laid out: rows bound, but later cell types, locks or widths not applied.
                    clsBALCommon.gobjclsFunction.LogInformation((clsConstantsEnums.EnumLogFOR.LOG_FILE), "frmClientRetailBasket", "PopulateBasketDetails", ex, "", clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.DEFAULT, "", clsConstantsEnums.EnumRequestType.NONE);
                }
            }
        }
    }
}

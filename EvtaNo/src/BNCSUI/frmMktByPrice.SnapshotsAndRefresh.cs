/*
 * Fills the market-by-price form from one of four sources (market watch, blotter, snap quote or
 * graph), turns the entered contract into exchange security ids, refreshes the depth grids and
 * builds MBPSnapshot objects for order entry. Each PopulateDataFrm method writes the contract text
 * boxes and form fields such as marketType, msSide, msLimitPrice, msOrderOutQty and proCli.
 * GetSecID and GetMBPSnapshot later read those fields, so a populate call has to come first.
 * GetSecID sets the mstr*SecID fields, and btnRefresh_Click passes them to ShowMBPData.
 * GetMBPSnapshot(side) reads the active rows of the depth grids to pick an order price. Every
 * method catches its own exceptions, logs them through LogInformation and carries on with whatever
 * it had already set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmMktByPrice : Form
    {
        #region Functions

        /// <summary>
        /// Copies the form's text boxes and the msSide/proCli fields into a new MBPSnapshot. For
        /// non-equity contracts it rewrites the expiry as day/month/year, and for spreads it fills
        /// both leg expiries. If any step throws, the partly filled snapshot is still returned
        /// after logging.
        /// </summary>
        public MBPSnapshot GetMBPSnapshot()
        {
            MBPSnapshot ord = new MBPSnapshot();
            try
            {
                ord.internalRefId = txtIntRefId.Text;
                ord.side = msSide;
                ord.proCli = proCli;

                // Operator users of this type take the client id from the global
                // clsVariables.gstrClientId, not from the client text box.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    ord.clientId = clsVariables.gstrClientId; ;
                }
                else
                {
                    ord.clientId = txtClientId.Text.Trim();
                }

                ord.security = txtSecurityId.Text;
                ord.exchID = txtExchId.Text;
                ord.instrument = txtInst.Text;
                ord.mktTyp = txtMkt.Text;
                ord.expDt1 = txtExpDt.Text;

                // Non-equity expiry is parsed with Convert.ToDateTime, which uses the current
                // culture, and rebuilt with two-digit day and month plus a four-digit year. A day
                // of 5 and a month of 3, for example, become "05/03/" followed by the year.
                if (ord.instrument != "EQUITY")
                {
                    // An empty expiry is skipped because Convert.ToDateTime on "" would throw,
                    // jump to the catch and leave option type and strike price unset.
                    if (txtExpDt.Text != "")
                    {
                        DateTime getExpiryDate = Convert.ToDateTime(ord.expDt1).Date;
                        ord.expDt1 = getExpiryDate.Day.ToString("00") + "/" + getExpiryDate.Month.ToString("00") + "/" + getExpiryDate.Year.ToString();
                    }
                }

                ord.optTyp = txtOptionType.Text;
                ord.strikePrc = txtStrikePrice.Text;

                // For a spread, the lookup returns a table whose first row holds the near and far
                // leg expiries in columns 0 and 1. If no row comes back, expDt1 keeps the value
                // from the non-equity step and expDt2 stays unset.
                if (txtMkt.Text == "SS")  // for Spread Will have SS found for Spread
                {
                    bool isSpread;
                    DataTable dt1;
                    isSpread = true;

                    // The raw expiry text box value is passed here, not the reformatted
                    // ord.expDt1.
                    dt1 = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(txtSecurityId.Text, txtInst.Text, txtExpDt.Text, isSpread);
                    if (dt1.Rows.Count > 0)
                    {
                        ord.expDt1 = dt1.Rows[0][0].ToString();
                        ord.expDt2 = dt1.Rows[0][1].ToString();

                        // Both leg expiries are normalised to the same two-digit day/month,
                        // four-digit year form as the single-expiry case.
                        DateTime getExpiryDate = Convert.ToDateTime(ord.expDt1).Date;
                        ord.expDt1 = getExpiryDate.Day.ToString("00") + "/" + getExpiryDate.Month.ToString("00") + "/" + getExpiryDate.Year.ToString();

                        getExpiryDate = Convert.ToDateTime(ord.expDt2).Date;
                        ord.expDt2 = getExpiryDate.Day.ToString("00") + "/" + getExpiryDate.Month.ToString("00") + "/" + getExpiryDate.Year.ToString();
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "GetMBPSnapshot", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
               
            }
            // Returned even after an exception, so callers can receive a snapshot with only the
            // fields set before the failure.
            return ord;
        }

        /// <summary>
        /// Builds the snapshot used when an order is placed from the depth grids. It fills client
        /// and pro/cli type, security, exchange, market, instrument and quantity, and a VWAP price
        /// taken from the opposite side of the book. Unlike the parameterless overload, it sets no
        /// expiry, option type or strike, and the exchange comes from msExchangeInConsideration
        /// rather than the exchange text box.
        /// </summary>
        public MBPSnapshot GetMBPSnapshot(clsConstantsEnums.EnumOrderSide side)
        {
            MBPSnapshot ord = new MBPSnapshot();
            try
            {
                // The BUY and SELL cases fill the same fields in the same way, and ord.side still
                // comes from msSide, not from the parameter. Any other side value leaves the
                // reference id, side, client and pro/cli unset.
                switch (side)
                {
                    case clsConstantsEnums.EnumOrderSide.BUY:
                        ord.internalRefId = txtIntRefId.Text;
                        ord.side = msSide;

                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            ord.clientId = clsVariables.gstrClientId; ;
                        }
                        else
                        {
                            ord.clientId = txtClientId.Text.Trim();
                        }
                        // Client type is looked up only for a non-empty client id, and "NC" is
                        // reported as "CLI". With no client id, proCli stays unset here, whereas
                        // the other overload copies the proCli field.
                        if (ord.clientId != null && ord.clientId != string.Empty)
                        {
                            string clientType = clsBALCommon.gobjclsValidation.GetClientType(ord.clientId);
                            if (clientType == "NC")
                            {
                                clientType = "CLI";
                            }
                            ord.proCli = clientType;
                        }

                        break;

                    case clsConstantsEnums.EnumOrderSide.SELL:
                        ord.internalRefId = txtIntRefId.Text;
                        ord.side = msSide;
                        
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            ord.clientId = clsVariables.gstrClientId; ;
                        }
                        else
                        {
                            ord.clientId = txtClientId.Text.Trim();
                        }
                        if (ord.clientId != null && ord.clientId != string.Empty)
                        {
                            string clientType = clsBALCommon.gobjclsValidation.GetClientType(ord.clientId);
                            if (clientType == "NC")
                            {
                                clientType = "CLI";
                            }
                            ord.proCli = clientType;
                        }
                        
                        break;
                }


                ord.security = txtSecurityId.Text;
                ord.exchID = msExchangeInConsideration;  //msExchangeInConsideration has the Exchanage in which there is highest bid price  during first MBP data fetch or the exchange in which the clicked quote grid belongs to
                // The exchange is copied once so that both price branches below test the same
                // value.
                string tmp_exchId = msExchangeInConsideration;
                ord.mktTyp = txtMkt.Text;
                ord.instrument = txtInst.Text;
                // A UserOrdQty setting of 1 forces a quantity of "1". Otherwise the outstanding
                // quantity in msOrderOutQty is used, which PopulateDataFrmBotter fills from
                // CalcOutstdExecQtyForOEForm.
                if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                {
                    ord.cumQty = "1";
                }
                else
                {
                    ord.cumQty = msOrderOutQty;
                }
                // A buy is priced against the best sell in the selected exchange's sell grid, and
                // a sell against the best buy in its buy grid. An exchange other than NSE or BSE,
                // an empty grid or an empty active cell leaves VWAP unset.
                switch (side)
                {
                    case clsConstantsEnums.EnumOrderSide.BUY:
                        if (tmp_exchId == "NSE")
                        {
                            if (fpNSESell_Sheet1.Rows.Count > 0)
                            {
                                // Only the grid's active row is read, so the price depends on
                                // which row the user last selected.
                                if (fpNSESell_Sheet1.Cells[fpNSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestSell)].Value != null && fpNSESell_Sheet1.Cells[fpNSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestSell)].Value.ToString() != "")
                                {
                                    // The limit price is parsed into the shared field result. A
                                    // value of "MKT", which PopulateDataFrmBotter stores for
                                    // market orders, or any unparseable text gives 0, and 0
                                    // selects the best sell price directly.
                                    double.TryParse(msLimitPrice, out result);
                                    if (result != 0)
                                    {
                                        // A buy keeps the lower of the limit and the best sell.
                                        // With a limit of 100.5 and a best sell of 101, VWAP is
                                        // "100.5". With a limit of 102 it becomes "101", the cell
                                        // value run through ConvertToDouble and back to text. Cell
                                        // text that Double.Parse cannot read throws, and the
                                        // snapshot is returned without a VWAP.
                                        if (result < Double.Parse(fpNSESell_Sheet1.Cells[fpNSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestSell)].Value.ToString()))
                                        {
                                            ord.VWAP = msLimitPrice;  //this code is necessary if the exch has been switched to NSE by the time MBP has data - so the comparison of price to calculate VWAP needs to be done
                                        }
                                        else
                                        {
                                            ord.VWAP = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpNSESell_Sheet1.Cells[fpNSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestSell)].Value.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        ord.VWAP = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpNSESell_Sheet1.Cells[fpNSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestSell)].Value.ToString()));
                                    }
                                }
                            }
                        }
                        else if (tmp_exchId == "BSE")
                        {
                            // The BSE branch applies the same rule to the BSE sell grid and its
                            // own column enumeration.
                            if (fpBSESell_Sheet1.Rows.Count > 0)
                            {
                                if (fpBSESell_Sheet1.Cells[fpBSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestSell)].Value != null && fpBSESell_Sheet1.Cells[fpBSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestSell)].Value.ToString() != "")
                                {
                                    double.TryParse(msLimitPrice, out result);
                                    if (result != 0)
                                    {
                                        if (result < Double.Parse(fpBSESell_Sheet1.Cells[fpBSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestSell)].Value.ToString()))
                                        {
                                            ord.VWAP = msLimitPrice;  //this code is necessary if the exch has been switched to NSE by the time MBP has data - so the comparison of price to calculate VWAP needs to be done
                                        }
                                        else
                                        {
                                            ord.VWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBSESell_Sheet1.Cells[fpBSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestSell)].Value.ToString()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        ord.VWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBSESell_Sheet1.Cells[fpBSESell_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestSell)].Value.ToString()).ToString();
                                    }
                                }
                            }
                        }
                        break;

                    // A sell keeps the higher of the limit and the best buy. With a limit of 99
                    // and a best buy of 98.5, VWAP is "99". With a limit of 98 it becomes "98.5".
                    // A zero or unparseable limit uses the best buy directly.
                    case clsConstantsEnums.EnumOrderSide.SELL:
                        if (tmp_exchId == "NSE")
                        {
                            if (fpNSEBuy_Sheet1.Rows.Count > 0)
                            {
                                if (fpNSEBuy_Sheet1.Cells[fpNSEBuy_Sheet1.ActiveRowIndex, (int)clsConstantsEnums.NSEGridColNames.BestBuy].Value != null && fpNSEBuy_Sheet1.Cells[fpNSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestBuy)].Value.ToString() != "")
                                {
                                    double.TryParse(msLimitPrice, out result);
                                    if (result != 0)
                                    {
                                        if (result > Double.Parse(fpNSEBuy_Sheet1.Cells[fpNSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestBuy)].Value.ToString()))
                                        {
                                            ord.VWAP = msLimitPrice;  //this code is necessary if the exch has been switched to NSE by the time MBP has data - so the comparison of price to calculate VWAP needs to be done
                                        }
                                        else
                                        {
                                            ord.VWAP = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpNSEBuy_Sheet1.Cells[fpNSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestBuy)].Value.ToString()));
                                        }
                                    }
                                    else
                                    {
                                        ord.VWAP = Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpNSEBuy_Sheet1.Cells[fpNSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.NSEGridColNames.BestBuy)].Value.ToString()));
                                    }
                                }
                            }
                        }
                        else if (tmp_exchId == "BSE")
                        {
                            // The BSE buy grid is checked the same way as the NSE one: the sheet
                            // must have rows and the active cell must be non-empty.
                            if (fpBSEBuy_Sheet1.Rows.Count > 0)
                            {
                                if (fpBSEBuy_Sheet1.Cells[fpBSEBuy_Sheet1.ActiveRowIndex, (int)clsConstantsEnums.BSEGridColNames.BestBuy].Value != null && fpBSEBuy_Sheet1.Cells[fpBSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestBuy)].Value.ToString() != "")
                                {
                                    double.TryParse(msLimitPrice, out result);
                                    if (result != 0)
                                    {
                                        if (result > Double.Parse(fpBSEBuy_Sheet1.Cells[fpBSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestBuy)].Value.ToString()))
                                        {
                                            ord.VWAP = msLimitPrice;  //this code is necessary if the exch has been switched to NSE by the time MBP has data - so the comparison of price to calculate VWAP needs to be done
                                        }
                                        else
                                        {
                                            ord.VWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBSEBuy_Sheet1.Cells[fpBSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestBuy)].Value.ToString()).ToString();
                                        }
                                    }
                                    else
                                    {
                                        ord.VWAP = clsBALCommon.gobjclsFunction.ConvertToDouble(fpBSEBuy_Sheet1.Cells[fpBSEBuy_Sheet1.ActiveRowIndex, (int)(clsConstantsEnums.BSEGridColNames.BestBuy)].Value.ToString()).ToString();
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "GetMBPSnapshot", ex, ""
                   , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
                
            }
            return ord;
        }

        /// <summary>
        /// Outstanding quantity is the original quantity minus previous, NSE outstanding, BSE
        /// outstanding and executed quantities. For example, 1000 − 0 − 200 − 300 − 100 gives 400.
        /// The result is not clamped, so it can be negative. If reading blotterQty throws, the
        /// error is logged and 0 is returned.
        /// </summary>
        public double CalcOutstdExecQtyForOEForm()
        {
            double tmpOutQty = 0.00;
            try
            {
                tmpOutQty = blotterQty.OriginalQuantity - blotterQty.PreviousQuantity - blotterQty.NseOutQuantity - blotterQty.BseOutQuantity - blotterQty.ExecutedQuantity;
            }
            catch (Exception ex)
            {  
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "CalcOutstdExecQtyForOEForm", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);  
            }
            return tmpOutQty;
           
        }

        /// <summary>
        /// Called when Show is invoked from MktWatch
        /// </summary>
        public void PopulateDataFrmMktWtch()
        {
            // Clears the client and reference ids, since a market watch row carries no order, then
            // copies the contract fields from mktSnapShot. marketType is recorded from the text
            // box because GetSecID tests it to detect spreads.
            try
            {
                this.txtClientId.Text = string.Empty;
                this.txtIntRefId.Text = string.Empty;
                this.txtExchId.Text = mktSnapShot.ExchID;
                this.txtSecurityId.Text = mktSnapShot.SecurityName;
                this.txtMkt.Text = mktSnapShot.MktType;
                marketType = txtMkt.Text;
                this.txtInst.Text = mktSnapShot.InstrumentType;
                // The instrument type is classified by indexing coll_FUTURES and then coll_OPTIONS
                // with the trimmed type. A null expiry, strike or option type leaves whatever the
                // text box already held. Only an instrument found in neither collection clears all
                // three boxes.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[mktSnapShot.InstrumentType.Trim()])
                {
                    if (mktSnapShot.ExpiryDate != null)
                    {
                        this.txtExpDt.Text = mktSnapShot.ExpiryDate;
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[mktSnapShot.InstrumentType.Trim()])
                {
                    if (mktSnapShot.ExpiryDate != null)
                    {
                        this.txtExpDt.Text = mktSnapShot.ExpiryDate;
                    }
                    if (mktSnapShot.StrikePrice != null)
                    {
                        this.txtStrikePrice.Text = mktSnapShot.StrikePrice;
                    }
                    if (mktSnapShot.OptionType != null)
                    {
                        this.txtOptionType.Text = mktSnapShot.OptionType;
                    }

                }
                else
                {
                    txtExpDt.Text = "";
                    txtStrikePrice.Text = "";
                    txtOptionType.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "PopulateDataFrmMktWtch", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
                
            }
        }

        /// <summary>
        /// Called when Show is invoked from Blotter
        /// </summary>
        public void PopulateDataFrmBotter()
        {
            // Rebuilds the order context from blotterSnapShot: side, limit price, reference id,
            // client id, pro/cli type and outstanding quantity, then the contract fields.
            // blotterQty must already describe the same order, because CalcOutstdExecQtyForOEForm
            // reads it.
            try
            {
                msSide = blotterSnapShot.Side;
                // For market orders the text "MKT" is stored as the limit price. The later
                // double.TryParse in GetMBPSnapshot(side) then yields 0 and the best grid price is
                // used.
                if (blotterSnapShot.OIType == "MKT")
                {
                    msLimitPrice = blotterSnapShot.OIType;
                }
                else
                {
                    msLimitPrice = blotterSnapShot.Price.ToString();
                }
                txtIntRefId.Text = blotterSnapShot.OIB_ID.ToString();
                txtClientId.Text = blotterSnapShot.OIB_CLIENT_ID;

                proCli = clsBALCommon.gobjclsValidation.GetClientType(blotterSnapShot.OIB_CLIENT_ID);

                // Stored as text in msOrderOutQty, which GetMBPSnapshot(side) copies into cumQty
                // unless UserOrdQty is 1.
                double tmpOutQty = CalcOutstdExecQtyForOEForm();
                msOrderOutQty = tmpOutQty.ToString();

                this.txtExchId.Text = blotterSnapShot.Exchange;
                this.txtSecurityId.Text = blotterSnapShot.SecurityName;
                this.txtInst.Text = blotterSnapShot.InstrumentType;
                this.txtMkt.Text = blotterSnapShot.MktType;

                // An equity order with an empty market type defaults to "NL". The else branch
                // writes the same value already set just above.
                if (blotterSnapShot.InstrumentType == "EQUITY")
                {
                    if (blotterSnapShot.MktType == "")
                    {
                        this.txtMkt.Text = "NL";
                    }
                }
                else
                {
                    this.txtMkt.Text = blotterSnapShot.MktType;
                }
                // Captured after the "NL" default, so GetSecID sees the final market type.
                marketType = txtMkt.Text;
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[blotterSnapShot.InstrumentType.Trim()])
                {
                    if (blotterSnapShot.ExpiryDate != null)
                    {
                        this.txtExpDt.Text = blotterSnapShot.ExpiryDate;
                    }
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[blotterSnapShot.InstrumentType.Trim()])
                {
                    if (blotterSnapShot.ExpiryDate != null)
                    {
                        this.txtExpDt.Text = blotterSnapShot.ExpiryDate;
                    }
                    // The strike is written whether or not it is set, unlike the expiry and option
                    // type, which are null-checked.
                    this.txtStrikePrice.Text = blotterSnapShot.StrikePrice.ToString();
                    if (blotterSnapShot.OptionType != null)
                    {
                        this.txtOptionType.Text = blotterSnapShot.OptionType;
                    }
                }
                else
                {
                    txtExpDt.Text = "";
                    txtStrikePrice.Text = "";
                    txtOptionType.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "PopulateDataFrmBotter", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
               
            }
        }

        /// <summary>
        /// Called when Show is invoked from SnapQuote
        /// </summary>
        public void PopulateDataFrmSnapQuote()
        {
            // Same role as the blotter path, but fed from OrderSnapshot. The limit price is always
            // the numeric price as text, and no outstanding quantity is calculated, so
            // msOrderOutQty keeps its previous value.
            try
            {
                msSide = OrderSnapshot.side;
                msLimitPrice = OrderSnapshot.price.ToString();
                txtClientId.Text = OrderSnapshot.clientId;

                proCli = clsBALCommon.gobjclsValidation.GetClientType(OrderSnapshot.clientId);

                this.txtExchId.Text = OrderSnapshot.exch;
                this.txtSecurityId.Text = OrderSnapshot.securityId;
                this.txtInst.Text = OrderSnapshot.instrument;
                this.txtMkt.Text = OrderSnapshot.mktType;

                if (OrderSnapshot.instrument == "EQUITY")
                {
                    if (OrderSnapshot.mktType == "")
                    {
                        this.txtMkt.Text = "NL";
                    }
                }
                else
                {
                    this.txtMkt.Text = OrderSnapshot.mktType;
                }

                marketType = txtMkt.Text;
                // The instrument is classified by substring rather than by the futures/options
                // collections. Text containing "FUT" is tested first, so it takes the futures
                // branch even if it also contains "OPT".
                if (OrderSnapshot.instrument.Contains("FUT"))
                {
                    if (OrderSnapshot.expDt != null)
                    {
                        this.txtExpDt.Text = OrderSnapshot.expDt;
                    }
                }
                else if (OrderSnapshot.instrument.Contains("OPT"))
                {
                    if (OrderSnapshot.expDt != null)
                    {
                        this.txtExpDt.Text = OrderSnapshot.expDt;
                    }
                    // The strike is copied unconditionally, as in the blotter path.
                    this.txtStrikePrice.Text = OrderSnapshot.strPrice.ToString();
                    if (OrderSnapshot.opt != null)
                    {
                        this.txtOptionType.Text = OrderSnapshot.opt;
                    }
                }
                else
                {
                    txtExpDt.Text = "";
                    txtStrikePrice.Text = "";
                    txtOptionType.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "PopulateDataFrmBotter", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
               
            }
        }

        /// <summary>
        /// Called when Show is invoked from Graph
        /// </summary>
        public void PopulateDataFrmGraph()
        {
            // Copies only the contract fields from gSnapShot. Side, client, limit price and
            // quantity keep their previous values.
            try
            {

                this.txtExchId.Text = gSnapShot.ExchID;
                this.txtSecurityId.Text = gSnapShot.SecurityName;
                this.txtInst.Text = gSnapShot.InstrumentType;
                // Only equity sets the market to "NL". For other instruments txtMkt keeps its
                // earlier text, and marketType takes that value.
                if ("EQUITY".Equals(gSnapShot.InstrumentType))
                {
                    this.txtMkt.Text = "NL";
                }
                marketType = txtMkt.Text;
                // Uses the same "FUT"-before-"OPT" substring test as the snap quote path. Anything
                // else clears expiry, strike and option type.
                if (gSnapShot.InstrumentType.Contains("FUT"))
                {
                    if (gSnapShot.ExpiryDate != null)
                    {
                        this.txtExpDt.Text = gSnapShot.ExpiryDate;
                    }
                }
                else if (gSnapShot.InstrumentType.Contains("OPT"))
                {
                    if (gSnapShot.ExpiryDate != null)
                    {
                        this.txtExpDt.Text = gSnapShot.ExpiryDate;
                    }
                    this.txtStrikePrice.Text = gSnapShot.StrikePrice.ToString();
                    if (gSnapShot.OptionType != null)
                    {
                        this.txtOptionType.Text = gSnapShot.OptionType;
                    }
                }
                else
                {
                    txtExpDt.Text = "";
                    txtStrikePrice.Text = "";
                    txtOptionType.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "PopulateDataFrmBotter", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
               
            }
        }

        /// <summary>
        /// Function to be called whn Enter key is pressed or Refresh Button or Timer Tick - ALL SETUP TO BE CALLED FROM HERE 
        /// </summary>
        /// <returns>Return True if successfull</returns>
        private bool GetSecID()
        {
            // Copies the contract text boxes into the mstrSel* fields and looks up matching
            // security rows. On success it fills the per-exchange internal and exchange ids and
            // mstrSelSec, which btnRefresh_Click and ShowMBPData depend on. On failure it clears
            // mstrSelSec, shows the invalid-security message and returns false.
            try
            {
                DataRow[] dtrSecurity;
                double dblStrikePrc;
                string strConvExpDt = string.Empty;
                
                this.mstrSelExch = this.txtExchId.Text;
                this.mstrSelInst = this.txtInst.Text;
                this.mstrSelSymb = this.txtSecurityId.Text;
                this.mstrSelExpDt = this.txtExpDt.Text;
                // An empty or non-numeric strike leaves dblStrikePrc at 0 for the lookup.
                double.TryParse(this.txtStrikePrice.Text, out dblStrikePrc);
                this.mstrSelOpt = this.txtOptionType.Text;

                if (mstrSelInst == "EQUITY")
                {
                    // Equity is looked up with "-1" in the exchange position and no expiry, strike
                    // or option, so rows for both NSE and BSE can come back.
                    dtrSecurity = clsBALCommon.gobjclsFunction.GetSecurityID("-1", mstrSelInst, this.txtSecurityId.Text);
                }
                else
                {
                    // This tests marketType, which the populate methods set, not the market text
                    // box.
                    if (marketType == "SS")
                    {
                        string strSpreadSecurityId = string.Empty;

                        // A valid spread returns a single id, which is stored both as the NSE
                        // exchange id and as the selection before returning early. The BSE and NSE
                        // internal ids are not reset on this path.
                        if (clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(mstrSelSymb, mstrSelInst, mstrSelExpDt, string.Empty, string.Empty, mstrSelExch, ref strSpreadSecurityId))
                        {
                            mstrNSEExchSecID = strSpreadSecurityId;

                            mstrSelSec = strSpreadSecurityId;
                            return true;
                        }
                        else
                        {
                            mstrSelSec = "";
                            this.lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_InvalidSecID");
                            return false;
                        }
                    }

                    // A non-spread derivative needs a parseable expiry. An empty or invalid date
                    // throws, and the catch returns false without setting lblErrMsg.
                    DateTime getExpiryDate = Convert.ToDateTime(txtExpDt.Text).Date;

                    // The expiry is normalised to two-digit day and month plus a four-digit year,
                    // the same form GetMBPSnapshot produces.
                    strConvExpDt = getExpiryDate.Day.ToString("00") + "/" +
                                   getExpiryDate.Month.ToString("00") + "/" +
                                   getExpiryDate.Year.ToString();

                    dtrSecurity = clsBALCommon.gobjclsFunction.GetSecurityID(mstrSelExch, mstrSelInst, this.txtSecurityId.Text, strConvExpDt, dblStrikePrc, mstrSelOpt);
                }

                // A null result and an empty result are handled identically: no selection, an
                // error message and false.
                if (dtrSecurity == null)
                {
                    mstrSelSec = "";
                    this.lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_InvalidSecID");
                    return false;
                }
                if (dtrSecurity.Length == 0)
                {
                    mstrSelSec = "";
                    this.lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_InvalidSecID");
                    return false;
                }
                // The ids are reset before the loop so that an exchange absent from this lookup
                // does not keep an id from a previous query.
                mstrBSEIntSecID = string.Empty;
                mstrBSEExchSecID = string.Empty;
                mstrNSEIntSecID = string.Empty;
                mstrNSEExchSecID = string.Empty;
                // Each row is matched by its exchange column. mstrSelSec ends up holding the last
                // row's value, so a final row with an unrecognised exchange blanks the selection
                // even if earlier rows matched.
                for (int intCnt = 0; intCnt <= dtrSecurity.Length - 1; intCnt++)
                {
                    if (dtrSecurity[intCnt]["SEM_EXM_EXCH_ID"].ToString() == "BSE")
                    {
                        mstrBSEIntSecID = dtrSecurity[intCnt]["SEM_SMST_SECURITY_ID"].ToString();
                        mstrBSEExchSecID = dtrSecurity[intCnt]["SEM_EXCH_SECURITY_ID"].ToString();
                        mstrSelSec = dtrSecurity[intCnt]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else if (dtrSecurity[intCnt]["SEM_EXM_EXCH_ID"].ToString() == "NSE")
                    {
                        mstrNSEIntSecID = dtrSecurity[intCnt]["SEM_SMST_SECURITY_ID"].ToString();
                        mstrNSEExchSecID = dtrSecurity[intCnt]["SEM_EXCH_SECURITY_ID"].ToString();
                        mstrSelSec = dtrSecurity[intCnt]["SEM_EXCH_SECURITY_ID"].ToString();
                    }
                    else
                    {
                        mstrSelSec = "";
                        this.lblErrMsg.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByPrice_InvalidSecID");
                    }
                }
                // False when no recognised row came last or its exchange security id was empty.
                if (mstrSelSec == "")
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "GetSecID", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
               
                // Any exception is treated as a failed lookup, so callers skip refreshing the
                // grids.
                return false;
            }
        }

        /// <summary>
        /// Empties the NSE and BSE buy and sell depth sheets, then calls GetFarSpreadSettings after
        /// the rows are gone.
        /// </summary>
        private void ClearGrids()
        {
            try
            {
                fpNSEBuy_Sheet1.Rows.Clear();
                fpBSEBuy_Sheet1.Rows.Clear();
                fpNSESell_Sheet1.Rows.Clear();
                fpBSESell_Sheet1.Rows.Clear();
                GetFarSpreadSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "ClearGrids", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
               
            }
        }

        /// <summary>
        /// Blanks the same thirteen trade-summary text boxes for NSE and for BSE: open, high, low,
        /// percent change, ATP, LTP, buy, sell, volume, last trade time, upper circuit, week high
        /// and week low.
        /// </summary>
        private void ClearTradeData()
        {
            try
            {
                this.txtNSEOpen.Text = string.Empty;
                this.txtNSEHigh.Text = string.Empty;
                this.txtNSELow.Text = string.Empty;
                this.txtNSEPctChg.Text = string.Empty;
                this.txtNSEATP.Text = string.Empty;
                this.txtNSELTP.Text = string.Empty;
                this.txtNSEBuy.Text = string.Empty;
                this.txtNSESell.Text = string.Empty;
                this.txtNSEVol.Text = string.Empty;
                this.txtNSELastTrdTime.Text = string.Empty;
                this.txtNSEUpCkt.Text = string.Empty;
                this.txtNSEWkHigh.Text = string.Empty;
                this.txtNSEWkLow.Text = string.Empty;

                this.txtBSEOpen.Text = string.Empty;
                this.txtBSEHigh.Text = string.Empty;
                this.txtBSELow.Text = string.Empty;
                this.txtBSEPctChg.Text = string.Empty;
                this.txtBSEATP.Text = string.Empty;
                this.txtBSELTP.Text = string.Empty;
                this.txtBSEBuy.Text = string.Empty;
                this.txtBSESell.Text = string.Empty;
                this.txtBSEVol.Text = string.Empty;
                this.txtBSELastTrdTime.Text = string.Empty;
                this.txtBSEUpCkt.Text = string.Empty;
                this.txtBSEWkHigh.Text = string.Empty;
                this.txtBSEWkLow.Text = string.Empty;


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "ClearTradeData", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
                
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// EventHandler for re-query 
        /// </summary>
        private void btnReQry_Click(object sender, EventArgs e)
        {
            // The current form is unloaded before the MDI parent opens the query dialog again.
            UnloadForm();
            clsMain.gobjFrmMdi.OpenMBPQuery();
        }

        /// <summary>
        /// EventHandler for Refresh button nbutton
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Depth is fetched only after GetSecID succeeds. Equity shows both exchanges using the
            // internal ids and then calls AddTokenIdToBcast. Other instruments show only NSE using
            // the exchange security id, which for spreads is the id GetSecID stored from
            // ValidateSpreadSecurity.
            try
            {
                if (GetSecID())
                {
                    if (mstrSelInst == "EQUITY")
                    {
                        this.ShowMBPData("NSE", mstrNSEIntSecID);
                        this.ShowMBPData("BSE", mstrBSEIntSecID);
                        AddTokenIdToBcast();
                    }
                    else
                    {
                        ShowMBPData("NSE", mstrNSEExchSecID);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error_Log, "frmMktByPrice", "btnRefresh_Click", ex, ""
                    , clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.FRMSETTINGS);
              
            }
        }

        /// <summary>
        /// Public entry point so code outside this form can run the same refresh path as the
        /// button.
        /// </summary>
        public void RefreshClick(object sender, EventArgs e)
        {
            btnRefresh_Click(sender, e);
        }

        /// <summary>
        /// EventHandler for Security listing 
        /// </summary>
        private void txtSecurityId_DoubleClick(Object sender, EventArgs e)
        {
            // Double-clicking the security box opens the security list through ShowSecurityList.
            ShowSecurityList();
        }

        #endregion
    }
}

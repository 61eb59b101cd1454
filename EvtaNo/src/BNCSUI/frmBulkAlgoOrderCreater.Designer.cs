namespace EvtaNo.BNCSUI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using RaldeVia.MiraVex;
    using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
    using FarPoint.Win.Spread;
    using Microsoft.VisualBasic;

    public partial class frmBulkAlgoOrderCreater : Form
    {
        /// <summary>
        /// Method to Enable or Disable Controls According to Algo Strategy
        /// </summary>
        /// <param name="AlgoStrategies">POV/TWAP/ICEBERG</param>
        private void EnableDisableControls(string AlgoStrategies)
        {
            try
            {
                switch (AlgoStrategies)
                {
                    case "POV":
                        {
                            this.gbIcebergMandatory.Enabled = false;
                            this.gbIcebergMandatory.Visible = false;
                            this.gbIcebergNonMandatory.Enabled = false;
                            this.gbIcebergNonMandatory.Visible = false;
                            this.gbPOVMandatory.Enabled = true;
                            this.gbPOVMandatory.Visible = true;
                            this.gbPOVNonMandatory.Enabled = false;
                            this.gbPOVNonMandatory.Visible = true;
                            this.gbTWAPNonMandatory.Enabled = false;
                            this.gbTWAPNonMandatory.Visible = false;
                            this.gbTWAPMandatory.Enabled = false;
                            this.gbTWAPMandatory.Visible = false;
                            break;
                        }

                    case "TWAP":
                        {
                            this.gbIcebergMandatory.Enabled = false;
                            this.gbIcebergMandatory.Visible = false;
                            this.gbIcebergNonMandatory.Enabled = false;
                            this.gbIcebergNonMandatory.Visible = false;
                            this.gbPOVMandatory.Enabled = false;
                            this.gbPOVMandatory.Visible = false;
                            this.gbPOVNonMandatory.Enabled = false;
                            this.gbPOVNonMandatory.Visible = false;
                            this.gbTWAPMandatory.Enabled = true;
                            this.gbTWAPMandatory.Visible = true;
                            this.gbTWAPNonMandatory.Enabled = false;
                            this.gbTWAPNonMandatory.Visible = true;
                            break;
                        }

                    case "ICEBERG":
                        {
                            this.gbPOVMandatory.Enabled = false;
                            this.gbPOVMandatory.Visible = false;
                            this.gbTWAPMandatory.Enabled = false;
                            this.gbTWAPMandatory.Visible = false;
                            this.gbPOVNonMandatory.Enabled = false;
                            this.gbPOVNonMandatory.Visible = false;
                            this.gbTWAPNonMandatory.Enabled = false;
                            this.gbTWAPNonMandatory.Visible = false;
                            this.gbIcebergMandatory.Enabled = true;
                            this.gbIcebergMandatory.Visible = true;
                            this.gbIcebergNonMandatory.Enabled = false;
                            this.gbIcebergNonMandatory.Visible = true;
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Algo, "frmBulkAlgoOrderCreator - EnableDisableControls", "frmBulkAlgoOrderCreator - EnableDisableControls", ex, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.UI_Call);
            }
        }

        /// <summary>
        /// Method to Populate the Array according to Order OI Numbers
        /// </summary>
        private void PopulateBulkArray(List<double> ListOINumber, Dictionary<double, double> ListavaiableQty)
        {
            try
            {
                double OINumber;
                double pavaiableQty = 0;
                double TickSize;
                double MArketLot = 1;
                BlotterSnapShot Data;
                for (int i = 0; i < ListOINumber.Count; i++)
                {
                    this.tempBulkAlgoData = new BULK_ALGO_DATA();
                    OINumber = ListOINumber[i];
                    pavaiableQty = 0;
                    if (ListavaiableQty.ContainsKey(OINumber))
                    {
                        pavaiableQty = ListavaiableQty[OINumber];
                    }

                    Data = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OINumber);
                    int RowNo = clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.GetRowNo(OINumber));
                    this.tempBulkAlgoData.BlotterRowNum = RowNo;
                    this.tempBulkAlgoData.OINum = Data.OIB_ID;
                    this.tempBulkAlgoData.ClientId = Data.OIB_CLIENT_ID;
                    this.tempBulkAlgoData.HandleInst = Data.Source;
                    this.tempBulkAlgoData.SecurityId = Data.SecurityId;
                    this.tempBulkAlgoData.Instrument = Data.InstrumentType;
                    this.tempBulkAlgoData.buysell = Data.Side.Substring(0, 1);
                    this.tempBulkAlgoData.OIQty = pavaiableQty;
                    this.tempBulkAlgoData.seriesNSE = string.Empty;
                    this.tempBulkAlgoData.seriesBSE = string.Empty;
                    if (Data.Exchange == "ALL")
                    {
                        this.tempBulkAlgoData.OIQtyNSE = 0;
                        this.tempBulkAlgoData.OIQtyBSE = 0;
                    }
                    else if (Data.Exchange == "NSE")
                    {
                        this.tempBulkAlgoData.OIQtyNSE = pavaiableQty;
                        this.tempBulkAlgoData.OIQtyBSE = 0;
                    }
                    else if (Data.Exchange == "BSE")
                    {
                        this.tempBulkAlgoData.OIQtyNSE = 0;
                        this.tempBulkAlgoData.OIQtyBSE = pavaiableQty;
                    }

                    this.tempBulkAlgoData.exch = Data.Exchange;
                    this.tempBulkAlgoData.MaxAlgoOrderQty = 0;
                    this.tempBulkAlgoData.MinAlgoOrderQty = 0;
                    this.tempBulkAlgoData.FreezeQty = 0;
                    if (Data.OrderType.ToUpper() == "MKT")
                    {
                        Data.OrderType = "1";
                    }
                    else if (Data.OrderType.ToUpper() == "LIMIT")
                    {
                        Data.OrderType = "2";
                    }
                    else if (Data.OrderType.ToUpper() == "CD")
                    {
                        Data.OrderType = "2";
                    }
                    else
                    {
                        Data.OrderType = "2";
                    }

                    this.tempBulkAlgoData.OrdType = Data.OrderType;
                    this.tempBulkAlgoData.LimitPrice = Data.Price;
                    this.tempBulkAlgoData.RefPrice = Data.NSEBuyPrice;
                    TickSize = clsBALCommon.gobjclsAlgo.GetAlgoTick(Data.NSEBuyPrice.ToString());
                    this.tempBulkAlgoData.TickSize = TickSize;
                    this.tempBulkAlgoData.MktLot = MArketLot;
                    this.tempBulkAlgoData.GenStatus = false;
                    this.PrivarrAlgoBulkOrders.Add(this.tempBulkAlgoData);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Algo, "frmBulkAlgoCreator-PopulateBulkArray", "frmBulkAlgoCreator-PopulateBulkArray", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.UI_Call);
            }
        }

        /// <summary>
        /// Method to Generate Bulk Algo
        /// </summary>
        /// <param name="algoStrategy">POV/TWAP/ICEBERG</param>
        private void GenerateBulkAlgo(string algoStrategy)
        {
            try
            {
                double NSEOILot = 0;
                double pFreezQty = 0;
                string BSEPriceRange = "-";
                string NSEPriceRange = "-";
                string CurrentPriceRange = "-";
                bool NSEValid;
                bool BSEValid;
                string secSeries = string.Empty;
                fpsErrorReport_Sheet.ClearRange(0, 1, fpsErrorReport_Sheet.Rows.Count, fpsErrorReport_Sheet.Columns.Count, true);
                for (int i = 0; i < PrivarrAlgoBulkOrders.Count; i++)
                {
                    this.tempBulkAlgoData = PrivarrAlgoBulkOrders[i];
                    this.tempBulkAlgoData.GenStatus = true;
                    int MessageType = 0;
                    string ErrorMessage = string.Empty;
                    if (this.tempBulkAlgoData.exch == "ALL")
                    {
                        NSEValid = clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(this.tempBulkAlgoData.SecurityId, this.tempBulkAlgoData.Instrument, "NSE", ref pFreezQty, ref CurrentPriceRange, ref NSEOILot, ref this.tempBulkAlgoData.seriesNSE);
                        NSEPriceRange = CurrentPriceRange;
                        BSEValid = clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(this.tempBulkAlgoData.SecurityId, this.tempBulkAlgoData.Instrument, "BSE", ref pFreezQty, ref CurrentPriceRange, ref NSEOILot, ref this.tempBulkAlgoData.seriesBSE);
                        BSEPriceRange = CurrentPriceRange;
                        this.tempBulkAlgoData.FreezeQty = pFreezQty;
                        if (BSEValid && NSEValid)
                        {
                            if (this.tempBulkAlgoData.seriesNSE == "IL" || this.tempBulkAlgoData.seriesBSE == "IL")
                            {
                                MessageType = 1;
                                ErrorMessage = "Can not create Algo on IL series";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }

                            CurrentPriceRange = clsBALCommon.gobjclsAlgo.GetPriceRange(BSEPriceRange, NSEPriceRange);
                            this.tempBulkAlgoData.OIQtyNSE = Math.Ceiling((clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtNSE.Text) * this.tempBulkAlgoData.OIQty) / 100);
                            this.tempBulkAlgoData.OIQtyBSE = this.tempBulkAlgoData.OIQty - this.tempBulkAlgoData.OIQtyNSE;
                        }
                        else if (NSEValid)
                        {
                            this.tempBulkAlgoData.exch = "NSE";
                            this.tempBulkAlgoData.OIQtyBSE = 0;
                            this.tempBulkAlgoData.OIQtyNSE = this.tempBulkAlgoData.OIQty;
                            MessageType = 2;
                            ErrorMessage = "Security Invalid on BSE so Exchange changed from ALL to NSE";
                            CurrentPriceRange = NSEPriceRange;
                            if (CurrentPriceRange.StartsWith("-") || CurrentPriceRange == "0")
                            {
                                CurrentPriceRange = "-";
                            }

                            if (this.tempBulkAlgoData.seriesNSE == "IL")
                            {
                                MessageType = 1;
                                ErrorMessage = "Can not create Algo on IL series";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }
                        }
                        else if (BSEValid)
                        {
                            this.tempBulkAlgoData.exch = "BSE";
                            this.tempBulkAlgoData.OIQtyNSE = 0;
                            this.tempBulkAlgoData.OIQtyBSE = this.tempBulkAlgoData.OIQty;
                            MessageType = 2;
                            ErrorMessage = "Security Invalid on NSE so Exchange changed from ALL to BSE";
                            CurrentPriceRange = BSEPriceRange;
                            if (CurrentPriceRange.StartsWith("-") || CurrentPriceRange == "0")
                            {
                                CurrentPriceRange = "-";
                            }

                            if (this.tempBulkAlgoData.seriesBSE == "IL")
                            {
                                MessageType = 1;
                                ErrorMessage = "Can not create Algo on IL series";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }
                        }
                        else
                        {
                            MessageType = 1;
                            ErrorMessage = "Security is Invalid for NSE and BSE";
                            this.tempBulkAlgoData.GenStatus = false;
                            this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                            continue;
                        }
                    }
                    else
                    {
                        if (!clsBALCommon.gobjclsAlgo.GetAlgoDataFromSEM(this.tempBulkAlgoData.SecurityId, this.tempBulkAlgoData.Instrument, this.tempBulkAlgoData.exch, ref pFreezQty, ref CurrentPriceRange, ref NSEOILot, ref secSeries))
                        {
                            MessageType = 1;
                            ErrorMessage = "Security is Invalid for " + this.tempBulkAlgoData.exch;
                            this.tempBulkAlgoData.GenStatus = false;
                            this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                            continue;
                        }

                        if (secSeries == "IL")
                        {
                            MessageType = 1;
                            ErrorMessage = "Can not create Algo on IL series";
                            this.tempBulkAlgoData.GenStatus = false;
                            this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                            continue;
                        }

                        if (this.tempBulkAlgoData.exch == "NSE")
                        {
                            this.tempBulkAlgoData.seriesBSE = string.Empty;
                            this.tempBulkAlgoData.seriesNSE = secSeries;
                        }
                        else if (this.tempBulkAlgoData.exch == "BSE")
                        {
                            this.tempBulkAlgoData.seriesBSE = secSeries;
                            this.tempBulkAlgoData.seriesNSE = string.Empty;
                        }
                    }

                    double ll = 0;
                    double ul = 0;
                    if (CurrentPriceRange.StartsWith("-") || CurrentPriceRange == "0")
                    {
                        CurrentPriceRange = "-";
                    }

                    if (this.tempBulkAlgoData.LimitPrice != 0 && !CurrentPriceRange.ToString().TrimStart().StartsWith("-"))
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(CurrentPriceRange, 1, Strings.InStr(1, CurrentPriceRange, "-", CompareMethod.Text) - 1)) != 0)
                        {
                            ll = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(CurrentPriceRange, 1, Strings.InStr(1, CurrentPriceRange, "-", CompareMethod.Text) - 1));
                        }

                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(CurrentPriceRange, Strings.InStr(1, CurrentPriceRange, "-", CompareMethod.Text) + 1)) != 0)
                        {
                            ul = clsBALCommon.gobjclsFunction.ConvertToDouble(Strings.Mid(CurrentPriceRange, Strings.InStr(1, CurrentPriceRange, "-", CompareMethod.Text) + 1));
                        }

                        if (ll != 0 && ul != 0)
                        {
                            if (this.tempBulkAlgoData.LimitPrice < ll || this.tempBulkAlgoData.LimitPrice > ul)
                            {
                                MessageType = 1;
                                ErrorMessage = "Limit Price is not in Price Range " + CurrentPriceRange;
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }
                        }
                    }

                    double MaxPer = 0;
                    double MinPer = 0;
                    if (algoStrategy == "POV")
                    {
                        MaxPer = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtPOVMaxOrderQty.Text);
                    }
                    else if (algoStrategy == "VWAP")
                    {
                        MaxPer = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtVWAPMaxOrderQty.Text);
                    }
                    else if (algoStrategy == "TWAP")
                    {
                        MaxPer = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtTWAPMaxOrderQtyPer.Text);
                    }
                    else if (algoStrategy == "ICEBERG")
                    {
                        MaxPer = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMaxOrderQtyPer.Text);
                    }

                    MinPer = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtIcebergMinDisclosedQty.Text);
                    if (this.tempBulkAlgoData.Instrument != "EQUITY")
                    {
                        if (NSEOILot != 0 && pFreezQty != 0)
                        {
                            double algoQty = this.tempBulkAlgoData.exch == "BSE" ? this.tempBulkAlgoData.OIQtyBSE : this.tempBulkAlgoData.OIQtyNSE;
                            this.tempBulkAlgoData.MaxAlgoOrderQty = this.GetBulkAlgoMaxOrderQty(NSEOILot, pFreezQty, MaxPer, this.tempBulkAlgoData.SecurityId, this.tempBulkAlgoData.exch, algoQty);
                            if (this.tempBulkAlgoData.MaxAlgoOrderQty == pFreezQty && Math.Ceiling((MaxPer * algoQty) / 100) != pFreezQty)
                            {
                                if (ErrorMessage != string.Empty)
                                {
                                    MessageType = 2;
                                    ErrorMessage = ErrorMessage + ", Max. Qty Changed to Freeze Qty " + this.tempBulkAlgoData.MaxAlgoOrderQty.ToString();
                                }
                                else
                                {
                                    MessageType = 2;
                                    ErrorMessage = "Max. Qty Changed to Freeze Qty " + this.tempBulkAlgoData.MaxAlgoOrderQty.ToString();
                                }
                            }

                            if (algoStrategy == "ICEBERG" && this.chkIcebergRandomnessFlag.Checked)
                            {
                                this.tempBulkAlgoData.MinAlgoOrderQty = Math.Ceiling((Math.Ceiling((MinPer * algoQty) / 100) / NSEOILot)) * NSEOILot;
                                if (this.tempBulkAlgoData.MinAlgoOrderQty > pFreezQty)
                                {
                                    this.tempBulkAlgoData.MinAlgoOrderQty = NSEOILot;
                                    if (ErrorMessage != string.Empty)
                                    {
                                        MessageType = 2;
                                        ErrorMessage = ErrorMessage + ", Min. Qty Changed to MktLot " + this.tempBulkAlgoData.MinAlgoOrderQty.ToString();
                                    }
                                    else
                                    {
                                        MessageType = 2;
                                        ErrorMessage = "Min. Qty Changed to MktLot " + this.tempBulkAlgoData.MinAlgoOrderQty.ToString();
                                    }
                                }
                                else if (this.tempBulkAlgoData.MaxAlgoOrderQty == this.tempBulkAlgoData.MinAlgoOrderQty)
                                {
                                    MessageType = 1;
                                    ErrorMessage = "Max and Min Qty cannot be same for Qty Randomness";
                                    this.tempBulkAlgoData.GenStatus = false;
                                    this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                    continue;
                                }
                            }
                        }
                        else
                        {
                            this.tempBulkAlgoData.MaxAlgoOrderQty = Math.Ceiling((MaxPer * this.tempBulkAlgoData.OIQtyNSE) / 100);
                            if (NSEOILot == 0)
                            {
                                MessageType = 1;
                                ErrorMessage = "Lot Size not found";
                            }
                            else
                            {
                                MessageType = 1;
                                ErrorMessage = "Freeze Qty not found";
                            }

                            this.tempBulkAlgoData.GenStatus = false;
                            this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                            continue;
                        }
                    }
                    else if (this.tempBulkAlgoData.exch == "ALL")
                    {
                        this.tempBulkAlgoData.MaxAlgoOrderQty = MaxPer;
                        this.tempBulkAlgoData.MinAlgoOrderQty = MinPer;
                        if (algoStrategy == "ICEBERG" && this.chkIcebergRandomnessFlag.Checked)
                        {
                            if (this.tempBulkAlgoData.OIQtyNSE != 0 && Math.Ceiling((MaxPer * this.tempBulkAlgoData.OIQtyNSE) / 100) == Math.Ceiling(MinPer * this.tempBulkAlgoData.OIQtyNSE / 100))
                            {
                                MessageType = 1;
                                ErrorMessage = "Max and Min Qty cannot be same for Qty Randomness for NSE";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }

                            if (this.tempBulkAlgoData.OIQtyBSE != 0 && Math.Ceiling((MaxPer * this.tempBulkAlgoData.OIQtyBSE) / 100) == Math.Ceiling(MinPer * this.tempBulkAlgoData.OIQtyBSE / 100))
                            {
                                MessageType = 1;
                                ErrorMessage = "Max and Min Qty cannot be same for Qty Randomness for BSE";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }
                        }
                    }
                    else if (this.tempBulkAlgoData.exch == "NSE")
                    {
                        this.tempBulkAlgoData.MaxAlgoOrderQty = Math.Ceiling((MaxPer * this.tempBulkAlgoData.OIQtyNSE) / 100);
                        this.tempBulkAlgoData.MinAlgoOrderQty = Math.Ceiling((MinPer * this.tempBulkAlgoData.OIQtyNSE) / 100);
                        if (algoStrategy == "ICEBERG" && this.chkIcebergRandomnessFlag.Checked)
                        {
                            if (this.tempBulkAlgoData.MaxAlgoOrderQty == this.tempBulkAlgoData.MinAlgoOrderQty)
                            {
                                MessageType = 1;
                                ErrorMessage = "Max and Min Qty cannot be same for Qty Randomness for NSE";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }
                        }
                    }
                    else if (this.tempBulkAlgoData.exch == "BSE")
                    {
                        this.tempBulkAlgoData.MaxAlgoOrderQty = Math.Ceiling((MaxPer * this.tempBulkAlgoData.OIQtyBSE) / 100);
                        this.tempBulkAlgoData.MinAlgoOrderQty = Math.Ceiling((MinPer * this.tempBulkAlgoData.OIQtyBSE) / 100);
                        if (algoStrategy == "ICEBERG" && this.chkIcebergRandomnessFlag.Checked)
                        {
                            if (this.tempBulkAlgoData.MaxAlgoOrderQty == this.tempBulkAlgoData.MinAlgoOrderQty)
                            {
                                MessageType = 1;
                                ErrorMessage = "Max and Min Qty cannot be same for Qty Randomness for BSE";
                                this.tempBulkAlgoData.GenStatus = false;
                                this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                continue;
                            }
                        }
                    }

                    int MaxOrderResult = 0;
                    string strSliceMessage = string.Empty;
                    DateTime dtExchangeANDStartTime;
                    DateTime.TryParse(((Control)this.dtStartTime).Text, out DateTime dtStartTime);
                    dtExchangeANDStartTime = DateAndTime.DateAdd(DateInterval.Second, clsVariables.ExchUserDetail[0].ExchOffset, DateTime.Now);
                    if (DateAndTime.DateDiff(DateInterval.Second, dtExchangeANDStartTime, dtStartTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) < 0)
                    {
                        // Set Roll Over Time Check Box True
                        this.chkRollOverTime.Checked = true;
                        if (algoStrategy == "TWAP" || algoStrategy == "ICEBERG")
                        {
                            strSliceMessage = this.ChkNoOfSlices(this.lblAlgoOrderCreator.Text, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MktLot, this.tempBulkAlgoData.MaxAlgoOrderQty, ref MaxOrderResult);
                            switch (MaxOrderResult)
                            {
                                case 1:
                                    {
                                        MessageType = 1;
                                        this.tempBulkAlgoData.GenStatus = false;
                                        this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                        continue;
                                    }

                                case 2:
                                    {
                                        MessageType = 2;
                                        if (ErrorMessage == string.Empty)
                                            ErrorMessage = strSliceMessage;
                                        else
                                            ErrorMessage += strSliceMessage;
                                        break;
                                    }
                            }
                        }
                    }
                    else if (algoStrategy == "TWAP" || algoStrategy == "ICEBERG")
                    {
                        strSliceMessage = this.ChkNoOfSlices(this.lblAlgoOrderCreator.Text, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MktLot, this.tempBulkAlgoData.MaxAlgoOrderQty, ref MaxOrderResult);
                        switch (MaxOrderResult)
                        {
                            case 1:
                                {
                                    MessageType = 1;
                                    this.tempBulkAlgoData.GenStatus = false;
                                    this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                                    continue;
                                }

                            case 2:
                                {
                                    MessageType = 2;
                                    if (ErrorMessage == string.Empty)
                                        ErrorMessage = strSliceMessage;
                                    else
                                        ErrorMessage += strSliceMessage;
                                    break;
                                }
                        }
                    }

                    this.tempBulkAlgoData.MktLot = NSEOILot;
                    if (MessageType != 2)
                    {
                        ErrorMessage = "Order Generated Successfully";
                    }

                    this.ShowBulkAlgoMessage(MessageType, this.tempBulkAlgoData.OINum, this.tempBulkAlgoData.exch, this.tempBulkAlgoData.OIQty, this.tempBulkAlgoData.OIQtyNSE, this.tempBulkAlgoData.OIQtyBSE, this.tempBulkAlgoData.MaxAlgoOrderQty, this.tempBulkAlgoData.OrdType, this.tempBulkAlgoData.LimitPrice, this.tempBulkAlgoData.TickSize, ErrorMessage);
                    PrivarrAlgoBulkOrders[i] = this.tempBulkAlgoData;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Algo, "frmBulkAlgoCreator-GenerateBulkAlgo", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.UI_Call);
            }
        }
    }
}

/*
 * Builds and lays out the pending-orders form, which shows buy orders in one grid and sell orders
 * in another. DisplayFormCaption builds the window title from the current query object mobjQuery
 * and the global query mode, and sets which action buttons are enabled. The PopulatePendingOrder
 * overloads and PopulateSpreadPendingOrder store the query in the form's fields, load the buy and
 * sell result tables, and report when both are empty. ShowPendingOrder and ShowSpreadPendingOrder
 * then read those same fields to fill the quantity, value and average-price boxes, so a populate
 * call must run before the matching show call. The status checks decide whether the active row may
 * be modified or cancelled.
 */
using System;
using System.Text;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrders : System.Windows.Forms.Form
    {
        #region "Methods DisplayFormCaption"

        /// <summary>
        /// Builds the title in a StringBuilder as fixed phrases added in order: query mode, then
        /// the OI filter, client, security, expiry, strike, option type, and finally the date and
        /// exchange. For example, Pending mode with gstrAFI false, an empty ClientID, Symbol "ABC",
        /// no expiry, a strike of 0, OptType "XX" and Exchange "E" gives " Pending Order Selection
        /// For All Clients And  For Security ABC And  As On &lt;today&gt; For Exchange E". It reads
        /// mobjQuery throughout, so a populate call must have set that field first.
        /// </summary>
        private void DisplayFormCaption()
        {
            System.Text.StringBuilder mstrFrmCaptionDetails = new StringBuilder();
            try
            {
                // The global query mode picks the caption prefix and the button state. Pending,
                // OutstandingOrder and OrderModifyCancel enable Cancel and Modify, and every other
                // listed mode disables them. NetPosition and unlisted modes leave both buttons as
                // they were.
                switch (clsBALCommon.gobjclsVariable.Queries)
                {
                    case clsConstantsEnums.EnumQueries.Pending:
                        this.cmdOrderCancel.Enabled = true;
                        this.cmdOrderModify.Enabled = true;
                        mstrFrmCaptionDetails.Append(" Pending Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.Transit:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Transit Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.OutstandingOrder:
                        this.cmdOrderCancel.Enabled = true;
                        this.cmdOrderModify.Enabled = true;
                        mstrFrmCaptionDetails.Append(" All Outstanding Order selection");
                        break;
                    case clsConstantsEnums.EnumQueries.ExpiredOrder:
                        this.cmdOrderCancel.Enabled = false;
                        this.cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Expired Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.Cancelled:
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Cancelled Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.Frozen:
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Frozen Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.Returned:
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Returned Order selection");
                        break;
                    case clsConstantsEnums.EnumQueries.Modified:
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Modified Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.FloppyOrders:
                        cmdOrderCancel.Enabled = false;
                        cmdOrderModify.Enabled = false;
                        mstrFrmCaptionDetails.Append(" Floppy Order Selection");
                        break;
                    case clsConstantsEnums.EnumQueries.OrderModifyCancel:
                        cmdOrderCancel.Enabled = true;
                        cmdOrderModify.Enabled = true;
                        mstrFrmCaptionDetails.Append(" Bulk Order Modification/Cancellation");
                        break;
                    case clsConstantsEnums.EnumQueries.NetPosition:
                        mstrFrmCaptionDetails.Append(" Net Position");
                        break;
                    default:
                        break;
                }

                // The OI phrase is added only when the gstrAFI flag is set. An OMSType other than
                // "ALL" or "OMS" adds nothing here.
                if (clsVariables.gstrAFI)
                {
                    if (mobjQuery.OMSType == "ALL")
                    {
                        mstrFrmCaptionDetails.Append(" Of All OI and");
                    }
                    else if (mobjQuery.OMSType == "OMS")
                    {
                        // Names the single OI by mobjQuery.InternalRefID when the query is of OMS
                        // type.
                        mstrFrmCaptionDetails.Append(" For OI Number " + mobjQuery.InternalRefID.ToString() + " And ");
                    }
                }

                // An empty ClientID means the query covers every client. Otherwise the client code
                // is followed by the name that GetClientname returns for it.
                if (mobjQuery.ClientID == string.Empty)
                {
                    mstrFrmCaptionDetails.Append(" For All Clients And ");
                }
                else
                {
                    mstrFrmCaptionDetails.Append(" For Client " + mobjQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjQuery.ClientID) + " And ");
                }


                // A blank or null symbol gives the all-securities phrase, unless OMSType is "OMS".
                // In that case the "For Security" phrase is added with the blank symbol. Both
                // branches make the instrument columns visible through SetVisibleFields(true).
                if (mobjQuery.Symbol == string.Empty || mobjQuery.Symbol == null)
                {
                    if (mobjQuery != null)
                    {
                        SetVisibleFields(true);
                        if (mobjQuery.OMSType == "OMS")
                        {
                            mstrFrmCaptionDetails.Append(" For Security " + mobjQuery.Symbol + " And ");
                        }
                        else
                        {
                            mstrFrmCaptionDetails.Append(" For All Securities And ");
                        }
                    }
                }
                else
                {
                    // A non-empty symbol always appears in the caption; the OMSType test below
                    // produces the same text in both branches.
                    SetVisibleFields(true);
                    if (mobjQuery.OMSType == "Non-OMS")
                    {
                        mstrFrmCaptionDetails.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                    else
                    {
                        mstrFrmCaptionDetails.Append(" For Security " + mobjQuery.Symbol + " And ");
                    }
                }

                // The expiry is added only when it is non-null and not blank after trimming.
                if (mobjQuery.ExpDt != null)
                {
                    if (mobjQuery.ExpDt.Trim() != string.Empty)
                    {
                        mstrFrmCaptionDetails.Append(" Expiry Date " + mobjQuery.ExpDt.ToString() + " ");
                    }
                }

                // The strike is shown only when it is non-zero and its text is not "-0.01". For
                // example, 0 and -0.01 are left out, while 150 adds " Strike Price 150 ".
                if (mobjQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (mobjQuery.StrikePrice.ToString() != null && mobjQuery.StrikePrice != 0)
                    {
                        if (mobjQuery.StrikePrice.ToString() != "-0.01")
                        {
                            mstrFrmCaptionDetails.Append(" Strike Price " + mobjQuery.StrikePrice.ToString() + " ");
                        }
                    }
                }

                // The option type is added unless it is empty, null or "XX". Unlike the other
                // phrases, this one has no leading space.
                if (mobjQuery.OptType != string.Empty)
                {
                    if (mobjQuery.OptType != null)
                    {
                        if (mobjQuery.OptType != "XX")
                        {
                            mstrFrmCaptionDetails.Append("Option Type " + mobjQuery.OptType + " ");
                        }
                    }
                }

                // The date uses the pattern dd-MMM-yyyy, with a culture-dependent month
                // abbreviation, and is taken from the local clock each time the caption is
                // rebuilt.
                mstrFrmCaptionDetails.Append(" As On " + System.DateTime.Now.ToString("dd-MMM-yyyy") + " For Exchange " + mobjQuery.Exchange);

                this.Text = mstrFrmCaptionDetails.ToString();
                // SelectSpreadRow runs only after the title has been set. An exception earlier in
                // the method skips both.
                SelectSpreadRow();
            }
            catch (Exception ex)
            {
                // Failures are logged at low criticality and not rethrown, so the form keeps its
                // previous title and button states.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders-DisplayFormCaption", "frmPendingOrders-DisplayFormCaption", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        #endregion

        #region "Methods SetSpreadSheetPosition"

        /// <summary>
        /// This procedure is used to set the buy and sell spread sheets width and form width and height.
        /// </summary>
        private void SetSpreadSheetPosition()
        {
            // Both grid widths are read before any resizing, so each grid is later cut by half its
            // own original width.
            int intFPDiff = 0;
            int SellFPDiff = 0;
            intFPDiff = fpBuy.Width;
            SellFPDiff = fpSell.Width;

            ///Initialise the Buy and sell spread sheets width
            fpBuy.Width = fpBuy.Width - (intFPDiff / 2);
            // Each grid is cut to half its width. For example, 800 becomes 800 - 400 = 400. The
            // sell grid is then placed flush to the right of the buy grid at the same top.
            fpSell.Width = fpSell.Width - (SellFPDiff / 2);
            fpSell.Left = fpBuy.Right;
            fpSell.Top = fpBuy.Top;
            // The button panel sits 3 pixels below the buy value label. This must run before the
            // height change below, which reads pnlButtons.Height.
            this.pnlButtons.Top = lblBuyVal.Bottom + 3;
            // The form loses the height of the sell grid, the button panel and 12 more pixels,
            // then gets back 15 pixels. Its width becomes the two grid widths plus 7. For example,
            // 400 + 400 + 7 = 807.
            this.Height = this.Height - fpSell.Height - pnlButtons.Height - 12;
            this.Width = (fpSell.Width + fpBuy.Width) + 7;
            this.Height = this.Height + 15;

            // The error label goes 2 pixels below the button panel, so the panel must already be
            // in its final place.
            lblErrMsg.Left = lblTotalBuyQty.Left + 2;
            lblErrMsg.Top = pnlButtons.Bottom + 2;

            // The sell total and average-price controls are lined up with their buy counterparts.
            // Each one's Left is taken from the Right of the control placed just before it, so
            // this order of steps matters.
            lblSellQty.Top = lblTotalBuyQty.Top;
            lblSellQty.Left = fpSell.Left;
            lblTotSellQty.Top = lblBuyVal.Top;
            lblTotSellQty.Left = lblSellQty.Right + 30;

            lblAvgSellprice.Top = lblTotalBuyQty.Top;
            lblAvgSellprice.Left = lblTotSellQty.Right + 11;
            txtAvgSellPrice.Top = txtTotalBuyQty.Top;
            txtAvgSellPrice.Left = lblAvgSellprice.Right + 29;
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// This procedure is used to set visible for spread columns.
        /// </summary>
        /// <param name="visibleFields">bool type</param>
        private void SetVisibleFieldsForSpread(bool visibleFields)
        {
            fpBuy_Sheet1.Columns["ORD_EXCH_ID"].Visible = visibleFields;
            fpSell_Sheet1.Columns["ORD_EXCH_ID"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Visible = visibleFields;
            fpSell_Sheet1.Columns["SCM_INSTRUMENT_NAME1"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["SCM_OPTION_TYPE1"].Visible = visibleFields;
            fpSell_Sheet1.Columns["SCM_OPTION_TYPE1"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["SCM_COMB_EXP"].Visible = visibleFields;
            fpSell_Sheet1.Columns["SCM_COMB_EXP"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["SCM_STRIKE_PRICE1"].Visible = visibleFields;
            fpSell_Sheet1.Columns["SCM_STRIKE_PRICE1"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["SCM_SYMBOL1"].Visible = visibleFields;
            fpSell_Sheet1.Columns["SCM_SYMBOL1"].Visible = visibleFields;
        }
        /// <summary>
        /// This procedure is used to set visible for spread columns.
        /// </summary>
        /// <param name="visibleFields">bool type</param>
        private void SetVisibleFields(bool visibleFields)
        {
            fpBuy_Sheet1.Columns["INSTRUMENT"].Visible = visibleFields;
            fpSell_Sheet1.Columns["INSTRUMENT"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["OPTION_TYPE"].Visible = visibleFields;
            fpSell_Sheet1.Columns["OPTION_TYPE"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["EXPIRY_DATE"].Visible = visibleFields;
            fpSell_Sheet1.Columns["EXPIRY_DATE"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["STRIKE_PRICE"].Visible = visibleFields;
            fpSell_Sheet1.Columns["STRIKE_PRICE"].Visible = visibleFields;

            fpBuy_Sheet1.Columns["SYMBOL"].Visible = visibleFields;
            fpSell_Sheet1.Columns["SYMBOL"].Visible = visibleFields;
        }
        /// <summary>
        /// This procedure is used to show pending Order.
        /// </summary>
        public void ShowPendingOrder()
        {
            try
            {
                // The caption is built first, because it also sets the Cancel and Modify buttons
                // that the bulk branch below relabels.
                DisplayFormCaption();
                // In bulk-modify mode, column 0 of each sheet becomes a visible checkbox column.
                // Its header checkbox and every row checkbox are cleared, so no order starts out
                // selected.
                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == (int)clsConstantsEnums.Enumcondition.TRUE)
                {
                    fpBuy_Sheet1.Columns[0].Visible = true;
                    fpSell_Sheet1.Columns[0].Visible = true;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpBuy_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].CellType = lchkType;
                    fpSell_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
                    for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                    {
                        fpBuy_Sheet1.Cells[i, 0].Value = false;
                    }
                    for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                    {
                        fpSell_Sheet1.Cells[i, 0].Value = false;
                    }
                    // The ampersands mark the keyboard access keys: M for "Modify to MKT" and N
                    // for "Bulk Cancel".
                    cmdOrderModify.Text = System.Convert.ToString("&Modify to MKT");
                    cmdOrderCancel.Text = System.Convert.ToString("Bulk Ca&ncel");
                    // The global BulkModifyPendingOrder flag is set to TRUE here and is never
                    // reset in this method.
                    clsBALCommon.gobjclsVariable.BulkModifyPendingOrder = (int)clsConstantsEnums.Enumcondition.TRUE;
                }
                // BuySellInd decides which totals are filled. "BUY" fills only the buy boxes,
                // "SELL" fills only the sell boxes, and any other value fills both. The average
                // prices are formatted with the user's net-position decimal setting.
                if (mobjQuery.BuySellInd == "BUY")
                {
                    this.txtTotalBuyQty.Text = mobjQuery.TotBuyQty.ToString();
                    this.lblBuyVal.Text = mobjQuery.TotBuyVal.ToString();
                    this.txtAvgBuyPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjQuery.TotPendingBuyVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    this.lblTotSellQty.Text = mobjQuery.TotSellQty.ToString();
                    this.lblSellVal.Text = mobjQuery.TotSellVal.ToString();
                    this.txtAvgSellPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjQuery.TotPendingSellVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                else
                {
                    this.txtTotalBuyQty.Text = mobjQuery.TotBuyQty.ToString();
                    this.lblBuyVal.Text = mobjQuery.TotBuyVal.ToString();
                    this.lblTotSellQty.Text = mobjQuery.TotSellQty.ToString();
                    this.lblSellVal.Text = mobjQuery.TotSellVal.ToString();
                    this.txtAvgBuyPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjQuery.TotPendingBuyVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    this.txtAvgSellPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjQuery.TotPendingSellVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                // The buy and sell value labels and their captions are hidden after being filled,
                // so only quantities and average prices stay visible.
                lblTotBuyValue.Visible = false;
                lblBuyVal.Visible = false;
                lblSellValue.Visible = false;
                lblSellVal.Visible = false;

                // For the two organisation codes checked here, the ORD_ALGO_FLAG column is shown
                // in both sheets under the header "SOR Status".
                if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                {
                    fpBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpBuy_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";
                    fpSell_Sheet1.Columns["ORD_ALGO_FLAG"].Visible = true;
                    fpSell_Sheet1.Columns["ORD_ALGO_FLAG"].Label = "SOR Status";

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders-ShowPendingOrder", "frmPendingOrders-ShowPendingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }


        /// <summary>
        /// This procedure is used to show pending Order.
        /// </summary>
        public void ShowSpreadPendingOrder()
        {
            try
            {
                // Does the same job as ShowPendingOrder for spread queries, but reads
                // mobjSpreadClientQuery instead. It leaves Cancel and Modify enabled whatever the
                // spread type is.
                DisplayFormCaptionForSpread();
                
                cmdOrderCancel.Enabled = true;
                cmdOrderModify.Enabled = true;

                // SpreadType "BSP" fills only the buy boxes and "SSP" only the sell boxes. Any
                // other value fills both.
                if (mobjSpreadClientQuery.SpreadType == "BSP")
                {
                    this.txtTotalBuyQty.Text = mobjSpreadClientQuery.TotBuyQty.ToString();
                    this.lblBuyVal.Text = mobjSpreadClientQuery.TotBuyVal.ToString();
                    this.txtAvgBuyPrice.Text =clsBALCommon.gobjclsFunction.Moneyformat(mobjSpreadClientQuery.TotPendingBuyVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                else if (mobjSpreadClientQuery.SpreadType == "SSP")
                {
                    this.lblTotSellQty.Text = mobjSpreadClientQuery.TotSellQty.ToString();
                    this.lblSellVal.Text = mobjSpreadClientQuery.TotSellVal.ToString();
                    this.txtAvgSellPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjSpreadClientQuery.TotPendingSellVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                else
                {
                    this.txtTotalBuyQty.Text = mobjSpreadClientQuery.TotBuyQty.ToString();
                    this.lblBuyVal.Text = mobjSpreadClientQuery.TotBuyVal.ToString();
                    this.lblTotSellQty.Text = mobjSpreadClientQuery.TotSellQty.ToString();
                    this.lblSellVal.Text = mobjSpreadClientQuery.TotSellVal.ToString();
                    this.txtAvgBuyPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjSpreadClientQuery.TotPendingBuyVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                    this.txtAvgSellPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(mobjSpreadClientQuery.TotPendingSellVWAP.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition);
                }
                lblSellVal.Visible = false;
                lblBuyVal.Visible = false;
                lblTotBuyValue.Visible = false;
                lblSellValue.Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders-ShowSpreadPendingOrder", "frmPendingOrders-ShowSpreadPendingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }
        /// <summary>
        /// This function is used to populate the Spread Pending orders.
        /// </summary>
        /// <param name="objQuery">class type</param>
        /// <param name="msg">out string type</param>
        /// <returns>bool</returns>
        public bool PopulateSpreadPendingOrder(ref clsSpreadClientQuery objQuery, out string msg)
        {
            // msg starts empty, so it stays empty both on success and when an exception is caught.
            msg = string.Empty;
            try
            {
                // The query is stored in the form field before loading, so ShowSpreadPendingOrder
                // and CheckPreviousStatusForModCancelSpread later work against the same object.
                this.mobjSpreadClientQuery = objQuery;
                // GetPartQueries is called before ShowResults, which reads the query parts it
                // prepares.
                mobjSpreadClientQuery.GetPartQueries();

                // Loads the "BSP" table, the "SSP" table, or both, depending on SpreadType. Any
                // other value loads both.
                if (mobjSpreadClientQuery.SpreadType == "BSP")
                {
                    mobjSpreadClientQuery.ShowResults("BSP");
                }
                else if (mobjSpreadClientQuery.SpreadType == "SSP")
                {
                    mobjSpreadClientQuery.ShowResults("SSP");
                }
                else
                {
                    mobjSpreadClientQuery.ShowResults("BSP");
                    mobjSpreadClientQuery.ShowResults("SSP");
                }
                // When both spread tables are empty, the totals boxes are cleared, msg is set to
                // "No Data Found" and the method returns false. One non-empty side is enough to
                // return true.
                if (mobjSpreadClientQuery.DtSpreadBuyPendOrd.Rows.Count == 0 && mobjSpreadClientQuery.DtSpreadSellPendOrd.Rows.Count == 0)
                {
                    msg = "No Data Found";
                    txtTotalBuyQty.Text = "";
                    lblBuyVal.Text = "";

                    lblTotSellQty.Text = "";
                    lblSellVal.Text = "";

                    txtAvgBuyPrice.Text = "";
                    txtAvgSellPrice.Text = "";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders-PopulateSpreadPendingOrder", "frmPendingOrders-PopulateSpreadPendingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
            // This line is reached only after a logged exception, so the caller gets true with an
            // empty msg.
            return true;
        }
        /// <summary>
        /// This function is used to populate the Pending orders, directly during recovery or in the background otherwise.
        /// </summary>
        /// <param name="objQuery">class type</param>
        public bool PopulatePendingOrder(ref clsClientQueries objQuery)
        {
            try
            {
                // While the background worker is running, the call does nothing and still returns
                // true, so a second request made during a load is dropped.
                if (!bwPendingOrders.IsBusy)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "PopulatePendingOrder", "bwPendingOrders.IsBusy In isBusy cheking  clsVariables.gbRecoverQueries : " + clsVariables.gbRecoverQueries.ToString() + " " + System.DateTime.Now.ToString());
                    // The query is stored before the work starts, because ShowPendingOrder and the
                    // status checks read mobjQuery rather than the argument.
                    mobjQuery = objQuery;
                    // In recovery mode, the load runs synchronously on the calling thread through
                    // ManualDoWork. Otherwise it runs on bwPendingOrders, with the query passed as
                    // the worker argument.
                    if (clsVariables.gbRecoverQueries)
                    {
                        ManualDoWork(ref mobjQuery);
                    }
                    else
                    {
                        bwPendingOrders.RunWorkerAsync(mobjQuery);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders", "frmPendingOrders-PopulatePendingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
            // Always returns true, whether the load was started, skipped because the worker was
            // busy, or failed with a logged exception.
            return true;

        }
        /// <summary>
        /// This function is used to populate the Pending orders.
        /// </summary>
        /// <param name="objQuery">class type</param>
        /// <param name="msg">out string</param>
        /// <returns>bool</returns>
        public bool PopulatePendingOrder(ref clsClientQueries objQuery, out string msg)
        {
            msg = string.Empty;
            try
            {
                this.mobjQuery = objQuery;
                // GetPartQueriesPendingOrders is called before ShowResults. Then "BUY" or "SELL"
                // loads one side, and any other BuySellInd loads both.
                mobjQuery.GetPartQueriesPendingOrders();
                if (mobjQuery.BuySellInd == "BUY")
                {
                    mobjQuery.ShowResults(mobjQuery.BuySellInd);
                }
                else if (mobjQuery.BuySellInd == "SELL")
                {
                    mobjQuery.ShowResults(mobjQuery.BuySellInd);
                }
                else
                {
                    mobjQuery.ShowResults("BUY");
                    mobjQuery.ShowResults("SELL");
                }
                // When both the buy and sell tables are empty, the totals boxes are cleared and
                // the method returns false with msg "No Data Found". Otherwise it returns true.
                if (mobjQuery.DtSellPendOrd.Rows.Count == 0 && mobjQuery.DtBuyPendOrd.Rows.Count == 0)
                {
                    msg = "No Data Found";
                    txtTotalBuyQty.Text = "";
                    lblBuyVal.Text = "";

                    lblTotSellQty.Text = "";
                    lblSellVal.Text = "";

                    txtAvgBuyPrice.Text = "";
                    txtAvgSellPrice.Text = "";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders", "frmPendingOrders-PopulatePendingOrder", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
                // After a logged exception the method returns true with msg empty, so the caller
                // carries on as if data had loaded.
                return true;
            }
        }

        /// <summary>
        /// Sets the enabled state of every action button, the button panel and both grids to the
        /// given flag. The Modify button is then decided separately by the block below.
        /// </summary>
        public void DisableEnableButtons(bool enableDisable)
        {

            cmdOrderCancel.Enabled = enableDisable;
            cmdOrderModify.Enabled = enableDisable;
            btnActivityLog.Enabled = enableDisable;
            cmdQuery.Enabled = enableDisable;
            cmdRefresh.Enabled = enableDisable;
            cmdClose.Enabled = enableDisable;
            pnlButtons.Enabled = enableDisable;
            fpBuy.Enabled = enableDisable;
            fpSell.Enabled = enableDisable;
           

            // The last step overrides the Modify state set above, whatever enableDisable is.
            // Modify is disabled only when online orders are off and bulk-modify mode is on. For
            // example, enableDisable false with gbOnlineOrders true still leaves Modify enabled.
            if (clsBALCommon.gobjclsVariable.gbOnlineOrders == false)
            {

                if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == (int)clsConstantsEnums.Enumcondition.TRUE)
                {
                    cmdOrderModify.Enabled = false;

                }
                else
                {
                    cmdOrderModify.Enabled = true;

                }
            }
            else
            {
                cmdOrderModify.Enabled = true;
            }
        }

        /// <summary>
        /// This function is used to check weather the order status of the active row allows modification or cancellation.
        /// </summary>
        /// <param name="sheet">sheet view</param>
        /// <returns></returns>
        private bool CheckModCanStatus(SheetView sheet)
        {
            // Reads the ORD_STATUS cell of the sheet's active row, locating the column by its key
            // rather than by position.
            string ordStatus = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["ORD_STATUS"].Index].Value.ToString();
            // Only the status texts "NEW", "MOD", "GTDt Blocked" and "C" allow modify or cancel.
            // Any other text returns false.
            if (ordStatus == "NEW" || ordStatus == "MOD" || ordStatus == "GTDt Blocked" || ordStatus == "C")
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// This function is used to check weather order previous status is freezd or test order or not after getting order previous status.
        /// </summary>
        /// <param name="orderNO">order number</param>
        /// <param name="segment">segment</param>
        /// <returns></returns>
        private Boolean CheckPreviousStatusForModCancel(double orderNO, string segment)
        {
            try
            {
                // Asks the query object for the order's previous status. Only a result of 0 allows
                // the action; any other value returns false.
                int PreviousOrderStatus = mobjQuery.GetOrdStatus(orderNO, segment);
                if (PreviousOrderStatus == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }



            }
            catch (Exception ex)
            {
                // If the lookup throws, the exception is logged and the method returns true, so
                // the action is allowed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders", "frmPendingOrders-CheckPreviousStatusForModCancel", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
            return true;
        }
        /// <summary>
        /// This function is used to check weather order previous status is freezd or test order or not after getting order previous status.
        /// </summary>
        /// <param name="orderNO">order number</param>
        /// <param name="segment">segment</param>
        /// <returns></returns>
        private Boolean CheckPreviousStatusForModCancelSpread(double orderNO, string segment)
        {
            try
            {
                // Works the same as CheckPreviousStatusForModCancel, but asks
                // mobjSpreadClientQuery. That means PopulateSpreadPendingOrder must already have
                // set that field.
                int PreviousOrderStatus = mobjSpreadClientQuery.GetOrdStatus(orderNO, segment);
                if (PreviousOrderStatus == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // If the lookup throws, the exception is logged and the method returns true, as
                // the non-spread check does.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application_Critical, "frmPendingOrders", "frmPendingOrders-CheckPreviousStatusForModCancelSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red);
            }
            return true;
        }
        #endregion

    }
}

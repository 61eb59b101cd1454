/*
 * Prepares the retail basket form: it sets localized captions, configures the client-order and
 * placement spread grids, wires socket response handlers and resets the entry controls to a
 * starting state. The Load handler drives setup in a fixed order. It positions the form, sets
 * visibility by user type, attaches key filters and loads grid settings. It then computes
 * privilege flags, runs InitialSettings, formats and locks grid columns, and fills the client id.
 * SubscribeEvents and UnSubscribeEvents must be called as a pair on the shared mobjSocket. Most
 * methods catch any exception and log it with their own name and high criticality instead of
 * rethrowing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Diagnostics;

using System.Net.Mail;
using FarPoint.Win.Spread;

using FarPoint.Win.Spread.CellType;
namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {  

        #region " Constructor & Destructor "
        /// <summary>
        /// Plain pass-through properties, paired with suffixes 1 and 2, expose per-leg order
        /// settings held in backing fields; each setter stores the value unchanged with no
        /// validation, so callers own the range and format of what they write.
        /// </summary>
        public string Day1Flg
        {
            get
            {
                return _day1Flg;
            }
            set
            {
                _day1Flg = value;
            }
        }
        public string Day2Flg
        {
            get
            {
                return _day2Flg;
            }
            set
            {
                _day2Flg = value;
            }
        }
        public string IOC1Flg
        {
            get
            {
                return _IOC1Flg;
            }
            set
            {
                _IOC1Flg = value;
            }
        }
        public string IOC2Flg
        {
            get
            {
                return _IOC2Flg;
            }
            set
            {
                _IOC2Flg = value;
            }
        }
        /// <summary>
        /// Typed as short, unlike the string flag properties around it.
        /// </summary>
        public short Leg1MProtPctg
        {
            get
            {
                return _leg1MProtPctg;
            }
            set
            {
                _leg1MProtPctg = value;
            }
        }
        public short Leg2MProtPctg
        {
            get
            {
                return _leg2MProtPctg;
            }
            set
            {
                _leg2MProtPctg = value;
            }
        }
        public string Leg1MKTFlg
        {
            get
            {
                return _Leg1MKTFlg;
            }
            set
            {
                _Leg1MKTFlg = value;
            }
        }
        public string Leg2MKTFlg
        {
            get
            {
                return _Leg2MKTFlg;
            }
            set
            {
                _Leg2MKTFlg = value;
            }
        }
        public string StopLoss1Flg
        {
            get
            {
                return _StopLoss1Flg;
            }
            set
            {
                _StopLoss1Flg = value;
            }
        }
        public string StopLoss2Flg
        {
            get
            {
                return _StopLoss2Flg;
            }
            set
            {
                _StopLoss2Flg = value;
            }
        }
        public string Book1Type
        {
            get
            {
                return _Book1Type;
            }
            set
            {
                _Book1Type = value;
            }
        }
        public string Book2Type
        {
            get
            {
                return _Book2Type;
            }
            set
            {
                _Book2Type = value;
            }
        }
        /// <summary>
        /// Raised outside this file; SubscribeEvents attaches the form's own
        /// mobjOrder_InvalidOrderEntry handler to it, so the form is also a listener to its own
        /// event.
        /// </summary>
        public event InvalidEntry InvalidOrderEntry;
        #endregion


        #region "Initialize Resources"
        //calls when the page is loading
        private void InitializeResources()
        {
            
            // The whole block shares one try, so a resource lookup that throws stops every caption
            // after it from being set; those controls keep their designer text and the error is
            // only logged.
            try
            {
                //form name
                Form frm = this;
                // The form is passed through a local variable because a ref argument cannot be the
                // this reference directly.
                clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.SingleWindow);
                // Each caption comes from a resource key built as form name, underscore and
                // control name, so renaming a control does not change the key it reads.
                btnAdd.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_btnAdd");
                btnReset.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_btnReset");
                btnUpload.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_btnUpload");

                grpSegment.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_grpSegment");
                lblBasketName.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblBasketName");
                lblBasketId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblBasketId");
                lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblBuySell");
                lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblClientId");
                lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblExchange");

                grpExpDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_grpExpDate");
                lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblInstrument");
                lblOrdType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblOptType");
                lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblQuantity");


                lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblStrikePrice");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblSymbol");

                lblPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblPrice");
                
                // The radio captions set here cover equity and derivative only; rdoCurrency keeps
                // its designer text.
                rdoDerivative.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_rdoDerivative");
                rdoEquity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_rdoEquity");

                lblQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblQuantity");
                lblSettlementType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblSettlementType");

                lblProduct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblProduct");

                lblTriggerPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblTriggerPrice");
                lblDiscQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblDiscQty");

                lblBankName.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblBankName");
                lblBankDetails.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_lblBankDetails");
                // The Hold button caption is set last, after the bank labels.
                btnHold.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCreateRetailBasket_btnHold");

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                               "InitializeResources", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                               clsConstantsEnums.EnumRespOutputColor.A,
                                                               string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion

        #region "Initialize Spread"
        /// <summary>
        /// Both grids get the same behaviour: columns cannot be dragged, clicks select a whole row,
        /// and only one row may be selected at a time.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                fpBasketClientOrder.AllowColumnMove = false;

                fpBasketPlacement.AllowColumnMove = false;


                // RowMode makes a cell click act on the whole row, which matches the single-row
                // selection policy set next.
                this.fpBasketClientOrder_Sheet1.OperationMode = OperationMode.RowMode;
                this.fpBasketPlacement_Sheet1.OperationMode = OperationMode.RowMode;

                this.fpBasketClientOrder_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                this.fpBasketPlacement_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                                      "InitializeSpread", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                                      clsConstantsEnums.EnumRespOutputColor.A,
                                                                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }

        #endregion

        #region "Subscribe Events"
        //Subscribe events which raise when user fires a client/broker order
        private void SubscribeEvents()
        {
            // Five socket responses plus the form's own invalid-entry event are wired here. Each
            // needs an exact counterpart in UnSubscribeEvents, or the socket object keeps a
            // reference to this form and its handlers keep firing after close.
            try
            {
                // Net position and last-traded-price responses arrive here alongside the basket
                // responses below.
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LTP_NETPOSITION_RESP);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_RESP_Received);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received);
                // The handler is attached to the form's own event rather than to the socket.
                InvalidOrderEntry += new InvalidEntry(mobjOrder_InvalidOrderEntry);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                                      "SubscribeEvents", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                                      clsConstantsEnums.EnumRespOutputColor.A,
                                                                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion

        #region "UnSubscribe Events"
        //Remove events
        private void UnSubscribeEvents()
        {
            // Removing with a fresh delegate instance works because C# delegate equality compares
            // target and method, not the instance; removing a handler that was never added is a
            // no-op.
            try
            {
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LTP_NETPOSITION_RESP);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received);

                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_RESP_Received);
                mobjSocket.TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received);
                InvalidOrderEntry -= new InvalidEntry(mobjOrder_InvalidOrderEntry);
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                                      "UnSubscribeEvents", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                                      clsConstantsEnums.EnumRespOutputColor.A,
                                                                      string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion

        #region "Form Load windows"

        /// <summary>
        /// Centers the form through the shared settings manager; this method has no try of its own
        /// and relies on the caller's.
        /// </summary>
        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Middle);
        }
        //Load events

            private void frmCreateRetailBasket_Load(object sender, EventArgs e)
        {
            
            // The order of the steps below matters. Privilege flags are computed before
            // InitialSettings, grid formatting reads cboInst after InitialSettings has populated
            // it, and columns are locked in bulk before selected ones are unlocked.
            try
            {
                this.SetFormPosition();
                // Reset on every load so a hold placed during a previous display of the form is
                // not carried over.
                isHoldAlreadyPlaced = false;
               // The settlement type combo is emptied and hidden together with its label; it is
               // left enabled so code that shows it later does not also need to enable it.
               cboSettlementType.Items.Clear();
                cboSettlementType.Visible = false;
                lblSettlementType.Visible = false;
                cboSettlementType.Enabled = true;


                // The fund and unit shortfall group is shown only for the operator user type
                // matching OPERATOR_SPEEDEX_USER. It is disabled in every case just below, so it
                // starts read-only even when visible.
                if(clsBALCommon.gobjclsLogin.UserType== clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                {
                    grpFundUnitShotfall.Visible = true;
                }
                else { grpFundUnitShotfall.Visible = false; }


                grpFundUnitShotfall.Enabled = false;

                // Key filters from the shared function object restrict typing: numeric for
                // quantity, price, trigger price and disclosed quantity, alphabetic for client id
                // and basket name.
                txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Price gets a second handler after the numeric filter, so both run on each
                // keystroke in attach order.
                txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtPrice_KeyPress);

                txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                txtDiscQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtBasketName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                // Strike price gets two decimal filters, and each runs on every key press.
                txtStrikePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtStrikePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);

                // Both grids load column settings saved under the same key, so a layout saved for
                // one is applied to the other as well.
                SettingsManager.LoadFarPointColumnSettting(fpBasketClientOrder_Sheet1, "ClientOrderBasket");
                SettingsManager.LoadFarPointColumnSettting(fpBasketPlacement_Sheet1, "ClientOrderBasket");
                // Fixes the width of the last client-order column at 60 pixels after the saved
                // settings load, so a saved width for it is overridden.
                fpBasketClientOrder_Sheet1.Columns[fpBasketClientOrder_Sheet1.ColumnCount - 1].Width = 60;

               
                    // True and false texts are the same, so the header caption stays "Delete "
                    // whether the header checkbox is ticked or not.
                    this.lchkType.TextTrue = "Delete ";
                    this.lchkType.TextFalse = "Delete ";

                    // Puts the checkbox type on header cell row 0, column 23, the column that is
                    // unlocked for editing further down.
                    fpBasketClientOrder_Sheet1.ColumnHeader.Cells[0, 23].CellType = lchkType;

              
                // Horizontal scrolling is turned off for both grids, and header and body cells are
                // centered.
                this.fpBasketClientOrder.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpBasketClientOrder_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpBasketClientOrder_Sheet1.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                this.fpBasketPlacement.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpBasketPlacement_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                fpBasketPlacement_Sheet1.Rows.Default.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;




                // Sets the privilege flag fields from clsVariables.structProdPriv before
                // InitialSettings repopulates the combos; PopulateProCli runs next and has an
                // empty body.
                InitializeProCliPrivilege();
               InitialSettings();
               PopulateProCli();


                // Selects the first row across every column of each grid and makes row 0 active,
                // so keyboard input starts on the top row.
                fpBasketClientOrder.Focus();
                fpBasketClientOrder_Sheet1.Models.Selection.SetSelection(0, 0, 1, fpBasketClientOrder_Sheet1.Columns.Count);
                fpBasketClientOrder_Sheet1.ActiveRowIndex = 0;
                fpBasketPlacement_Sheet1.Models.Selection.SetSelection(0, 0, 1, fpBasketPlacement_Sheet1.Columns.Count);
                fpBasketPlacement_Sheet1.ActiveRowIndex = 0;
              
                    // Locks every column first, so only the columns unlocked below stay editable;
                    // reversing this order would lock them again.
                    for (int c = 0; c < fpBasketClientOrder_Sheet1.ColumnCount; c++)
                    {
                        fpBasketClientOrder_Sheet1.Columns[c].Locked = true;
                    }
                    for (int c = 0; c < fpBasketPlacement_Sheet1.ColumnCount; c++)
                    {
                        fpBasketPlacement_Sheet1.Columns[c].Locked = true;
                    }
                


                // Three number formats share an upper bound of 99999999999 and differ only in
                // decimal places: 0, 2 and 4.
                NumberCellType cIntcellType=new NumberCellType();
                cIntcellType.DecimalPlaces = 0;
                cIntcellType.MaximumValue = 99999999999;
                NumberCellType cDeccellType = new NumberCellType();
                cDeccellType.DecimalPlaces = 2;
                cDeccellType.MaximumValue = 99999999999;

                NumberCellType cDecccellType = new NumberCellType();
                cDecccellType.DecimalPlaces = 4;
                cDecccellType.MaximumValue = 99999999999;

                // Column 10 takes whole numbers, and only on the client-order grid; the placement
                // grid keeps its existing type for that column.
                fpBasketClientOrder_Sheet1.Columns[10].CellType = cIntcellType;   // value to be placed

                // Looks up the segment code for the instrument text InitialSettings left in
                // cboInst. Code "F" gives column 11 four decimals on both grids, and any other
                // code gives two, so 12.3456 is kept under "F" and shown as 12.35 otherwise.
                if (clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text].ToString() == "F")
                {

                    fpBasketClientOrder_Sheet1.Columns[11].CellType = cDecccellType;   // value to be placed
                    fpBasketPlacement_Sheet1.Columns[11].CellType = cDecccellType;   // value to be placed
                }
                else
                {

                    fpBasketClientOrder_Sheet1.Columns[11].CellType = cDeccellType;   // value to be placed
                    fpBasketPlacement_Sheet1.Columns[11].CellType = cDeccellType;   // value to be placed
                }
                
                //column to be locked false
                fpBasketClientOrder_Sheet1.Columns[0].Locked = false;
                // Columns 0, 10, 11, 12, 13 and 23 are unlocked on both grids, so those are the
                // only cells a user can edit.
                fpBasketClientOrder_Sheet1.Columns[10].Locked = false;
                fpBasketClientOrder_Sheet1.Columns[11].Locked = false;
                fpBasketClientOrder_Sheet1.Columns[12].Locked = false;
                fpBasketClientOrder_Sheet1.Columns[13].Locked = false;
                fpBasketClientOrder_Sheet1.Columns[23].Locked = false;

                fpBasketPlacement_Sheet1.Columns[0].Locked = false;
                fpBasketPlacement_Sheet1.Columns[10].Locked = false;
                fpBasketPlacement_Sheet1.Columns[11].Locked = false;
                fpBasketPlacement_Sheet1.Columns[12].Locked = false;
                fpBasketPlacement_Sheet1.Columns[13].Locked = false;
                fpBasketPlacement_Sheet1.Columns[23].Locked = false;

           
                // Columns 1, 3 and 22 are hidden on both grids, and column 23 is hidden on the
                // placement grid only, so the delete checkbox column shows just on the
                // client-order grid.
                fpBasketPlacement_Sheet1.Columns[23].Visible =false;
                fpBasketPlacement_Sheet1.Columns[1].Visible = false;
                fpBasketPlacement_Sheet1.Columns[3].Visible = false;
                fpBasketPlacement_Sheet1.Columns[22].Visible = false;
                fpBasketClientOrder_Sheet1.Columns[1].Visible = false;
                fpBasketClientOrder_Sheet1.Columns[3].Visible = false;
                fpBasketClientOrder_Sheet1.Columns[22].Visible = false;
                // Column 0 on both grids and the delete column on the client-order grid cannot be
                // resized by the user.
                fpBasketClientOrder_Sheet1.Columns[0].Resizable = false;
                fpBasketPlacement_Sheet1.Columns[0].Resizable = false;
                fpBasketClientOrder_Sheet1.Columns[23].Resizable = false;


                fpBasketClientOrder.AllowColumnMove = false;
                fpBasketPlacement.AllowColumnMove = false;
                // Upload starts disabled; InitialSettings has already disabled it, and this
                // repeats the state after grid setup.
                btnUpload.Enabled = false;

                // Repeats the client id step from InitialSettings. The operator user gets the
                // stored global client id, the box is locked, and the Leave handler is called
                // directly so its lookup runs as if focus had left the box. For that user the
                // handler therefore runs twice during load.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                    txtClientId_Leave(this, new EventArgs());
                }
                else
                {
                    txtClientId.Text = string.Empty;
                    txtClientId.Enabled = true;
                }


            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                              "frmCreateRetailBasket_Load", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                              clsConstantsEnums.EnumRespOutputColor.A,
                                                              string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }

        }


       
        /// <summary>
        /// Sets privilege flag fields from clsVariables.structProdPriv for the exchanges that are
        /// enabled. Equity flags come from NSE when enabled and otherwise from BSE, and derivative
        /// flags come from NSE. Flags are only ever set to true here and never cleared.
        /// </summary>
        private void InitializeProCliPrivilege()
        {
            try
            {
                int ct;
                // Each search leaves ct at the first entry whose exch matches. If none matches, ct
                // ends one past the upper bound, the next array read throws, and the catch logs
                // it, leaving the remaining flags untouched.
                if (clsVariables.gblnNSE == true)
                {

                    for (ct = 0; ct <= clsVariables.structProdPriv.GetUpperBound(0); ct++)
                    {

                        if (clsVariables.structProdPriv[ct].exch == "NSE") break;

                    }

                    // Only the retail and FI equity flags are read for equity; derivative flags
                    // are handled in the separate NSEDrv block below.
                    if (clsVariables.structProdPriv[ct].eq_retail_prvl == true)
                    {
                        CliNseEq = true;
                    }

                    if (clsVariables.structProdPriv[ct].FIEqPriv == true)
                    {
                        FiNseEq = true;
                    }
                }
                else if (clsVariables.gblnBSE == true)
                {

                    // Reached only when NSE equity is off, so the NSE equity flags hold whatever
                    // value they had on entry, not values computed in this call.
                    for (ct = 0; ct <= clsVariables.structProdPriv.GetUpperBound(0); ct++)
                    {

                        if (clsVariables.structProdPriv[ct].exch == "BSE") break;

                    }

                    if (clsVariables.gblnBSE == true)
                    {

                        // A BSE flag is raised only when the matching NSE flag is false, so at
                        // most one exchange is marked for each kind of equity privilege.
                        if (clsVariables.structProdPriv[ct].eq_retail_prvl == true && CliNseEq == false)
                        {
                            CliBseEq = true;
                        }

                        if (clsVariables.structProdPriv[ct].FIEqPriv == true && FiNseEq == false)
                        {
                            FiBseEq = true;
                        }
                    }
                }

                // Checked independently of the equity branches, so derivative flags are set
                // whether NSE or BSE equity was handled above.
                if (clsVariables.gblnNSEDrv == true)
                {

                    for (ct = 0; ct <= clsVariables.structProdPriv.GetUpperBound(0); ct++)
                    {

                        if (clsVariables.structProdPriv[ct].exch == "NSE") break;

                    }

                    // Derivative privileges read der_retail_prvl and FIPriv, which are separate
                    // fields from the equity ones above.
                    if (clsVariables.structProdPriv[ct].der_retail_prvl == true)
                    {
                        CliNseDrv = true;
                    }

                    if (clsVariables.structProdPriv[ct].FIPriv == true)
                    {
                        FiNseDrv = true;
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                               "InitializeProCliPrivilege", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                               clsConstantsEnums.EnumRespOutputColor.A,
                                                               string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #region "Populate ClientProPrivileges"
        /// <summary>
        /// Has an empty body, so the call from Load has no effect.
        /// </summary>
        private void PopulateProCli()
        {
        }

        #endregion


        #region "Initialize Value"
        /// <summary>
        /// Returns the entry controls to a new-basket state and repopulates the combos. Load calls
        /// it, and any other caller gets the same reset, including the client id handling.
        /// </summary>
        private void InitialSettings()
        {
            try
            {
                // "NEW" in the basket id combo marks a basket that has not been saved. Delete
                // stays disabled while create, modify and save are enabled.
                cboBasketId.Text = "NEW";
                cboBasketId.Enabled = true;
                txtBasketName.Text = string.Empty;
                txtBasketName.Enabled = true;

                btnAdd.Enabled = true;
                btnUpload.Enabled = false;

                rdBasketCreate.Enabled = true;
                rdBasketDelete.Enabled = false;
                rdBasketModify.Enabled = true;
                rdBasketSave.Enabled = true;



                txtPrice.Text = string.Empty;
                txtPrice.Enabled = true;
                txtTriggerPrice.Text = string.Empty;
                txtQuantity.Text = string.Empty;
                txtDiscQty.Text = string.Empty;
                cboExch.Enabled = true;
                cboInst.Enabled = true;

                // Strike price and both expiry dates start empty and disabled; the segment handler
                // called below is where their state can change.
                txtStrikePrice.Text = string.Empty;
                txtStrikePrice.Enabled = false;
                grpExpDate.Enabled = false;
                txtExpDt1.Enabled = false;
                txtExpDt1.Text = string.Empty;
                txtExpDt2.Enabled = false;
                txtExpDt2.Text = string.Empty;

                txtSecId.Enabled = true;
                txtSecId.Text = string.Empty;
                lblBuySell.Enabled = false;
                cboBuySell.Enabled = true;
                // Clearing the data source removes any bound buy and sell list before
                // populateBuySell fills it again.
                cboBuySell.DataSource = null;

                grpSegment.Enabled = true;
                // Market type and segment are filled before the segment radio handler and
                // PopulateOrderType, because the order type list reads cboMktType and cboExch.
                // Filling them later would build the order types from stale text.
                PopulateMktType();
                PopulateSegment();

                // Only the first checked radio of equity, derivative and currency has its handler
                // run; if none is checked, no segment handler runs.
                if (rdoEquity.Checked)
                {
                    rdoEquityCheckedChanged();
                }
                else if (rdoDerivative.Checked)
                {
                    rdoDerivativeCheckedChanged();
                }
                else if (rdoCurrency.Checked)
                {
                    rdoCurrencyCheckedChanged();
                }

                populateBuySell();
                PopulateOrderType();

                // Same client id handling as in Load: the operator user gets the global client id,
                // locked, with the Leave logic run at once; every other user gets an empty,
                // editable box.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                    txtClientId_Leave(this, new EventArgs());
                }
                else
                {
                    txtClientId.Text = string.Empty;
                    txtClientId.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmCreateRetailBasket",
                                                                 "InitialSettings", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                                 clsConstantsEnums.EnumRespOutputColor.A,
                                                                 string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion
        #region "Populate Order Type"

        //to populate Order Type based on Market type
        private void PopulateOrderType()
        {
            try
            {
                // Cleared first so repeated calls do not add duplicate entries.
                cboType.Items.Clear();
                // Builds the list from the market type and exchange text. NL on NSE gives DAY and
                // IOC with DAY selected; NL on BSE gives DAY, SES and IOC with SES, index 1,
                // selected; SS gives only DAY. Any other combination leaves the list empty with
                // nothing selected.
                if (cboMktType.Text == "NL")
                {
                    if (cboExch.Text == "NSE")
                    {
                        cboType.Items.Add("DAY");
                        cboType.Items.Add("IOC");
                        cboType.SelectedIndex = 0;
                    }
                    else if (cboExch.Text == "BSE")
                    {
                        cboType.Items.Add("DAY");
                        cboType.Items.Add("SES");
                        cboType.Items.Add("IOC");
                        cboType.SelectedIndex = 1;
                    }
                }
                else if (cboMktType.Text == "SS")
                {
                    cboType.Items.Add("DAY");

                    cboType.SelectedIndex = 0;

                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.clsFunction, "frmBasketOrdEntry",
                                                                "populateOrdType", exc, string.Empty, clsConstantsEnums.EnumCriticality.H,
                                                                clsConstantsEnums.EnumRespOutputColor.A,
                                                                string.Empty, clsConstantsEnums.EnumRequestType.NA);
            }
        }
        #endregion
        

        
        #endregion

    }
}

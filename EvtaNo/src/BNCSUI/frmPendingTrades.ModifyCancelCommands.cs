/*
 * Handles the modify and cancel buttons of the pending trades form. Each click first requires a
 * block selection in either grid or the bulk-modify flag, and stops users of type 'H' whose
 * STOpType is 'G'. It then routes on the current query mode, on whether spread pending trades are
 * shown, and on which grid (buy or sell) is flagged as selected. Single-order and spread
 * cancellation read the active row, run a chain of status, in-transit, OI, privilege and session
 * checks, look up the latest serial number and send the cancel. Helpers check whether the
 * logged-in dealer may act on a trade, copy the active row into a PreviousTradesSnapShot, and open
 * or reuse the shared trade-modify window; the form field mHandInst carries the instruction source
 * flag between them.
 */
using System;
using System.Data;
using System.IO.IsolatedStorage;

using FarPoint.Win.Spread;
using System.Windows.Forms;

using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	public partial class frmPendingTrades : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns false, after showing a message, when a user of type 'H' targets a trade whose
        /// instruction source flag is "4", or is "3" with a different OIB_DEALER_ID; otherwise it
        /// returns true. The message depends on ClientCodeCorrection and ClientTypeCorrection: both
        /// false gives the modify message, both true gives the correction message, and a mix of one
        /// true and one false matches none of the four tests, so the trade passes. Example: flag
        /// "3", OIB_DEALER_ID "D1", UserId "D2", both corrections false leads to the first "other
        /// Dealer" message and false.
        /// </summary>
        bool TrdDealerValidation(SheetView sheet)
        {
            try
            {
                double IntrefID = 0;


                // Only the exact display text "0.00" skips the instruction lookup and returns
                // true; any other text is trimmed and converted to a double for the query.
                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Text != "0.00")
                {
                    IntrefID = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Text.Trim());
                    System.Data.DataTable dt = clsBALCommon.gobjclsClientQueries.getDetailsOrdInstruction(IntrefID);
                    
                    // With no instruction row, mHandInst keeps whatever value it already had and
                    // the method returns true.
                    if (dt.Rows.Count > 0)
                    {
                        // An empty source flag becomes "0", so mHandInst holds a value whenever a
                        // row is found; this runs for every user type, before the 'H' test.
                        if (dt.Rows[0]["OIB_SOURCE_FLAG"].ToString()==string.Empty)
                        {
                            mHandInst = "0";
                        }
                        else
                        {
                            mHandInst = dt.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                        }
                        // The dealer-ownership rules apply only to user type 'H'; every other type
                        // passes once mHandInst is set.
                        if (clsBALCommon.gobjclsLogin.UserType == 'H')
                        {
                            ////////when any Hand Entered order other dealer try to access that record does not pop up window
                            if(dt.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4" && clsVariables.ClientCodeCorrection == false && clsVariables.ClientTypeCorrection == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Can not Modify this Trade. This Trade was done by other Dealer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                            // Needs both correction flags true; the block above needs both false,
                            // so the two messages never overlap.
                            if (dt.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4" && clsVariables.ClientCodeCorrection == true && clsVariables.ClientTypeCorrection == true)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction cannot be done on this Trade.This Trade was done by other Dealer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                            // The dealer id is compared as a string against the login UserId, so a
                            // flag "3" trade entered by the current user passes.
                            if (dt.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3" && dt.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId && clsVariables.ClientCodeCorrection == false && clsVariables.ClientTypeCorrection == false)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Can not Modify this Trade. This Trade was done by other Dealer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                            if (dt.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3" && dt.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId && clsVariables.ClientCodeCorrection == true && clsVariables.ClientTypeCorrection == true)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction cannot be done on this Trade.This Trade was done by other Dealer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                        }
                    }
                }
  
            }
            catch (Exception ex)
            {
                // A failed lookup or conversion is logged and treated as a refusal, so the caller
                // does not go on with the trade.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_TrdDealerValidation", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Builds a snapshot from the text of the active row's cells plus the caller's buy/sell
        /// indicator. The object is created before the try, so the caller always gets a non-null
        /// snapshot: on an exception it is logged and the fields set so far are returned.
        /// </summary>
        PreviousTradesSnapShot SetPrevTrdSnapshotValues(string BuySell, SheetView sheet)
        {
            PreviousTradesSnapShot prevTrdsnap;
            prevTrdsnap = new PreviousTradesSnapShot();
            try
            {
                prevTrdsnap.ClientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text;
                prevTrdsnap.Exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Text;
                prevTrdsnap.Symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Text;
                
                // Only rows whose instrument text is exactly "EQUITY" skip expiry, strike, option
                // type, open/close and cover/uncover; those fields then keep the snapshot's
                // defaults. The comparison is case-sensitive.
                if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Text.ToString() != "EQUITY")
                {
                    prevTrdsnap.Instr = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Text;
                    prevTrdsnap.ExpDate = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Text;
                    prevTrdsnap.StrikePrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text;
                    prevTrdsnap.OptType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Text;
                    prevTrdsnap.OC = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_OPENCLOSE].Index].Text;
                    prevTrdsnap.UV = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_COVERUNCOVER].Index].Text;
                }
                else
                {
                    prevTrdsnap.Instr = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Text;
                }
                prevTrdsnap.MktType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TM_EMM_MKT_TYPE].Index].Text;
                prevTrdsnap.TrdNo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_NO].Index].Text;
                prevTrdsnap.ExchOrdNo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_EXCH_ORD_NO].Index].Text;
                prevTrdsnap.Quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_QTY].Index].Text;
                prevTrdsnap.Price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_PRICE].Index].Text;
                prevTrdsnap.Settler = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORDSETTLER].Index].Text;
                prevTrdsnap.Book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Text;
                prevTrdsnap.ClientType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CA_CLIENT_TYPE].Index].Text;
                prevTrdsnap.TrdProductId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Text;
                prevTrdsnap.TrdSerialNo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Text;

                // The buy/sell side comes from the argument, not from a grid cell.
                prevTrdsnap.BuySellInd = BuySell;


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_SetPrevTrdSnapshotValues", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);
            }
            return prevTrdsnap;
        }

        /// <summary>
        /// Keeps a single trade-modify window on the MDI form: it is created with the socket and
        /// the current mHandInst only when absent or disposed, otherwise the existing one is
        /// re-owned and brought forward. A reused window keeps the mHandInst it was built with.
        /// </summary>
        void ShowTrdModify()
        {
            try
            {


                if (clsMain.gobjFrmMdi.gobjfrmTrdModify == null ||
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmTrdModify = new frmTrdModify(this.mobjMatrixSock,mHandInst );
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.ShowInTaskbar = false;
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.Activate();
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.Focus();
                }
                // Refresh and both correction buttons are disabled on both paths; nothing in this
                // method enables them again.
                cmdRefresh.Enabled = false;
                btnClientCodeCorrection.Enabled = false;
                btnClientTypeCorrection.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_ShowTrdModify", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);
            }
        }


        /// <summary>
        /// Modify entry point. It goes on only with a block selection in either grid or
        /// IsBulkModifyClick equal to 1; otherwise it shows a warning. NORMAL/NEW_SYMBOL and
        /// PENDING_CVL/PENDING_NCDEX route identically, TRD_INS_MOD_CAN counts checked rows for
        /// bulk modification, and any other query mode does nothing after the buttons are disabled.
        /// </summary>
        private void cmdOrderModify_Click(object sender, EventArgs e)
        {
			try
			{
				if(fpBuy_Sheet1.IsBlockSelected || fpSell_Sheet1.IsBlockSelected || clsBALCommon.gobjclsVariable.IsBulkModifyClick==1)
				{
	     
				// Buttons are disabled before any check; the privilege and empty-bulk exits enable
				// them again.
				DisableEnableButtons(false);
                // Each modify starts from "0"; TrdDealerValidation overwrites it when it finds an
                // instruction row.
                mHandInst = "0";

                if (clsBALCommon.gobjclsLogin.UserType == 'H')
                {
                    char STOperstionType = clsBALCommon.gobjclsLogin.STOpType;
                    // The char is compared through its string form, so only an exact 'G' blocks.
                    if (STOperstionType.ToString() == "G")
                    {
                        lblErrMsg.Text = "No privilege to modify orders.";
                        DisableEnableButtons(true);
                        return;
                    }
                    
                }
				switch (clsBALCommon.gobjclsVariable.Queries)
				{

					
                    case clsConstantsEnums.EnumQueries.NORMAL:
                        case clsConstantsEnums.EnumQueries.NEW_SYMBOL:
                        // The buy grid is tested before the sell grid, so if both flags are true
                        // the buy side wins. Spread rows pass "BSP" or "SSP" for the side; if
                        // neither grid flag is set, nothing is populated.
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && buyGridSelected == true)
                        {
                            PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpBuy.ActiveSheet, "BSP");
                        }
                        else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && sellGridSelected == true)
                        {
                            PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpSell.ActiveSheet, "SSP");
                        }
                        else if ((buyGridSelected == true))
                        {
                            PopulateOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpBuy.ActiveSheet, ModifyCancel.Modify);
                        }
                        else if ((sellGridSelected == true))
                        {
                            PopulateOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpSell.ActiveSheet, ModifyCancel.Modify);
                        }
                        break;
                    case clsConstantsEnums.EnumQueries.TRD_INS_MOD_CAN:

                        // Bulk modification runs only when the bulk flag is set; in this mode a
                        // block selection alone does nothing.
                        if (clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                        {
                                   
                            // Counts checked rows across both grids rather than keeping an index.
                            int SelectedRow=0; 
                            bool bSelected;
                            for (int i = 0; i < fpBuy_Sheet1.RowCount; i++)
                            {
                                // Column 0 holds the check state; null cells are skipped, and text
                                // that TryParse cannot read as a bool sets bSelected to false.
                                if (fpBuy_Sheet1.Cells[i, 0].Value != null)
                                {
                                    bool.TryParse(fpBuy_Sheet1.Cells[i, 0].Value.ToString(), out bSelected);
                                    if (bSelected)
                                    {
                                        SelectedRow = SelectedRow + 1;
                                    }
                                }
                            }
                            for (int i = 0; i < fpSell_Sheet1.RowCount; i++)
                            {
                                if (fpSell_Sheet1.Cells[i, 0].Value != null)
                                {
                                    bool.TryParse(fpSell_Sheet1.Cells[i, 0].Value.ToString(), out bSelected);
                                    if (bSelected )
                                    {
                                        SelectedRow = SelectedRow + 1;
                                    }
                                }
                            }
                            // Example: two buy rows and one sell row reading "True" give 3, so
                            // bulk modification runs; zero checked rows gives the warning instead.
                            if (SelectedRow > 0)
                            {
                                PopulateBulkOrderModification();
                            }
                            else
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Any Row For Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                DisableEnableButtons(true);
                            }
                            
                        }

                        break;
                    case clsConstantsEnums.EnumQueries.PENDING_CVL:
                    case clsConstantsEnums.EnumQueries.PENDING_NCDEX:
                        if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && buyGridSelected == true)
                        {
                            PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpBuy.ActiveSheet, "BSP");
                        }
                        else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && sellGridSelected == true)
                        {
                            PopulateSpreadOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpSell.ActiveSheet, "SSP");
                        }
                        else if ((buyGridSelected == true))
                        {
                            PopulateOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpBuy.ActiveSheet, ModifyCancel.Modify);
                        }
                        else if ((sellGridSelected == true))
                        {
                            PopulateOrder(clsConstantsEnums.EnumOrderMode.MODIFY, fpSell.ActiveSheet, ModifyCancel.Modify);
                        }
                        break;
                }
		
				}
				else
				{
					// No DisableEnableButtons call is needed here, since this branch never
					// disabled them.
					clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Any Row For Update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_cmdOrderModify_Click", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);

			}
        }


        /// <summary>
        /// Cancel entry point. It uses the same selection gate and 'G' privilege check as modify,
        /// but shows no message when the gate fails and does not reset mHandInst.
        /// NORMAL/NEW_SYMBOL, PENDING_CVL and PENDING_NCDEX route the same way, falling back to the
        /// buy grid when neither grid flag is set.
        /// </summary>
        private void cmdOrderCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (fpBuy_Sheet1.IsBlockSelected || fpSell_Sheet1.IsBlockSelected || clsBALCommon.gobjclsVariable.IsBulkModifyClick == 1)
                {
                    DisableEnableButtons(false);
                    if (clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        char STOperstionType = clsBALCommon.gobjclsLogin.STOpType;
                        if (STOperstionType.ToString() == "G")
                        {
                            lblErrMsg.Text = "No privilege to cancel orders.";
                            DisableEnableButtons(true);
                            return;
                        }

                    }
                    switch (clsBALCommon.gobjclsVariable.Queries)
                    {
                        case clsConstantsEnums.EnumQueries.NORMAL:
                        case clsConstantsEnums.EnumQueries.NEW_SYMBOL:
                            // Spread cancellation takes precedence over single-order cancellation,
                            // and buy over sell when both flags are true.
                            if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && buyGridSelected == true)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CANCEL, fpBuy.ActiveSheet);
                            }
                            else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && sellGridSelected == true)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CANCEL, fpSell.ActiveSheet);
                            }
                            else if (buyGridSelected == true)
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            else if (sellGridSelected == true)
                            {
                                PopulateOrderCancellation(fpSell.ActiveSheet);
                            }
                            else
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            break;
                        case clsConstantsEnums.EnumQueries.TRD_INS_MOD_CAN:
                            // Goes straight to BulkOrderCancellation without the checked-row count
                            // that the modify path makes.
                            BulkOrderCancellation();
                            break;
                        case clsConstantsEnums.EnumQueries.PENDING_CVL:
                            if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && buyGridSelected == true)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CANCEL, fpBuy.ActiveSheet);
                            }
                            else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && sellGridSelected == true)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CANCEL, fpSell.ActiveSheet);
                            }
                            else if (buyGridSelected == true)
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            else if (sellGridSelected == true)
                            {
                                PopulateOrderCancellation(fpSell.ActiveSheet);
                            }
                            else
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            break;
                        case clsConstantsEnums.EnumQueries.PENDING_NCDEX:
                            if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && buyGridSelected == true)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CANCEL, fpBuy.ActiveSheet);
                            }
                            else if (clsBALCommon.gobjclsVariable.IsSpreadPendingTrades == true && sellGridSelected == true)
                            {
                                PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode.CANCEL, fpSell.ActiveSheet);
                            }
                            else if (buyGridSelected == true)
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            else if (sellGridSelected == true)
                            {
                                PopulateOrderCancellation(fpSell.ActiveSheet);
                            }
                            else
                            {
                                PopulateOrderCancellation(fpBuy.ActiveSheet);
                            }
                            break;
                    }

                }

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_cmdOrderCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);

            }
        }




        /// <summary>
        /// Cancels a two-leg spread order from the active row. The checks run in order:
        /// OICheckForSpread, CheckModCanStatus, in-transit status (blocking only 'H' and 'T'
        /// users), CheckPriv and CheckSession. It then fetches the latest serial and the quantity
        /// of legs "1" and "2", and sends the cancellation only when both legs have equal quantity.
        /// Of the early exits, only the OI failure enables the buttons again.
        /// </summary>
        void PopulateSpreadOrderCancellation(clsConstantsEnums.EnumOrderMode orderModer, FarPoint.Win.Spread.SheetView sheet)
        {

            double dOrderNo = 0;
            int iSerialNo = 0, iSerialNo1 = 0, iSerialNo2 = 0;
            double dIntrefNo = 0, dIntrefNo1 = 0;
            string strExchcode = string.Empty;
            string strSegment;
            string strcheckbook = string.Empty;
            string strSymbol = string.Empty, strExpDate = string.Empty, strOptionType = string.Empty;
            try
            {
                // A negative active row index means no row is current.
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    return;
                }
                // dOrderNo is reused as a parse buffer: dIntrefNo1 receives the order number and
                // is what the status, serial, quantity and send calls use, while dIntrefNo
                // receives the internal ref id used only by OICheckForSpread.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dOrderNo);
                dIntrefNo1 = dOrderNo;
                int.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Value.ToString(), out iSerialNo);
                strSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                
                // The instrument name is replaced by its segment code from GetSegment; that code
                // drives the spread status, serial and quantity queries.
                strSegment = clsBALCommon.gobjclsVariable.GetSegment[strSegment];
                strExchcode = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dOrderNo);
                dIntrefNo = dOrderNo;
                strcheckbook = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                strSymbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_INSTRUMENT_NAME1"].Index].Value.ToString();
                strExpDate = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_STRIKE_PRICE1"].Index].Value.ToString();
                strOptionType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns["SCM_OPTION_TYPE1"].Index].Value.ToString();

                if (!OICheckForSpread(dIntrefNo))
                {
                    DisableEnableButtons(true);

                    return;
                }
                if (!CheckModCanStatus(sheet))
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    return;
                }
                // A failed in-transit check stops only 'H' and 'T' users; any other type continues
                // to the privilege check.
                if (!CheckPreviousStatusForModCancelSpread(dIntrefNo1, strSegment))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                        return;
                    }
                }
                if (!CheckPriv(strExchcode))
                {
                    return;
                }
                if (!CheckSession(strExchcode, strcheckbook))
                {
                    return;
                }
                // Each query result goes through ToString and int.TryParse, so a value that is not
                // an integer becomes 0. iSerialNo is only a buffer: the leg values are kept in
                // iSerialNo1 and iSerialNo2.
                int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dIntrefNo1, "1", strSegment).ToString(), out iSerialNo);
                iSerialNo1 = iSerialNo;
                int.TryParse(mobjSpreadClientQuery.GetMaxSerialNo(dIntrefNo1, "2", strSegment).ToString(), out iSerialNo);
                iSerialNo2 = iSerialNo;
                // The OPERATOR_SPEEDEX_USER type and remote sessions skip the zero-serial check,
                // so they can go on with a serial of 0.
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gbRemoteFlag == false)
                {
                    if (iSerialNo1 == 0 || iSerialNo2 == 0)
                    {
                        lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                        return;
                    }
                }
                int.TryParse(mobjSpreadClientQuery.getOrderQuantity(dIntrefNo1, "1", strSegment).ToString(), out iSerialNo);
                int iQuantity1 = iSerialNo;
                int.TryParse(mobjSpreadClientQuery.getOrderQuantity(dIntrefNo1, "2", strSegment).ToString(), out iSerialNo);
                int iQuantity2 = iSerialNo;
                // Example: 100 and 100 send the cancel; 100 and 50 return with no cancel and no
                // message.
                if (iQuantity1 == iQuantity2)
                {
                    SendSpreadOrderCancellation(strSegment, dIntrefNo1, iSerialNo1, iSerialNo2,strSymbol,strExpDate,strOptionType,strcheckbook);
                }

            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_PopulateSpreadOrderCancellation", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);
            }

}
            
        /// <summary>
        /// Cancels a single order from the active row. The checks run in order: CheckModCanStatus,
        /// in-transit status (blocking only 'H' and 'T' users), OICheck, CheckPriv and
        /// CheckSession, each failure enabling the buttons again. It then sends the cancel with the
        /// latest serial for segments "E", "D" and "F".
        /// </summary>
        void PopulateOrderCancellation(FarPoint.Win.Spread.SheetView sheet)
        {
            double dOrderNo = 0;
            int iSerialNo = 0;
            double dIntrefNo = 0;
            string strExchcode = string.Empty;
            string strcheckbook= string.Empty;
            double dOrderNo1 = 0;
            string strSegment = string.Empty;

            try
            {
                if (sheet.ActiveRowIndex < 0)
                {
                    lblErrMsg.Text = "Please select row";
                    DisableEnableButtons(true);

                    return;
                }
                // dOrderNo1 keeps the order number used for the status, serial and send calls;
                // dOrderNo is then reused for the internal ref id used by OICheck.
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_NO].Index].Value.ToString(), out dOrderNo);
                dOrderNo1 = dOrderNo;
                // The segment comes from the instrument column through GetSegment, unlike the
                // spread path, which reads SCM_INSTRUMENT_NAME1.
                strSegment = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
                strSegment = clsBALCommon.gobjclsVariable.GetSegment[strSegment];
                strExchcode = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
                double.TryParse(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Value.ToString(), out dOrderNo);
                dIntrefNo = dOrderNo;
                strcheckbook = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Value.ToString();
                if (!CheckModCanStatus(sheet))
                {
                    lblErrMsg.Text = "Orders with confirmed status C only can be  Modified ";
                    DisableEnableButtons(true);

                    return;
                }
                // Unlike the spread path, this status check runs before the OI check.
                if (!CheckPreviousStatusForModCancel(dOrderNo1, strSegment))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == 'H' || clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        lblErrMsg.Text = "This order no already exists in transit awaiting response from Exch. try after sometime  ";
                        DisableEnableButtons(true);
                        return;
                    }
                }
                if (!OICheck(dIntrefNo))
                {
                    DisableEnableButtons(true);
                    return;
                }
                if (!CheckPriv(strExchcode))
                {
                    DisableEnableButtons(true);
                    return;
                }
                if (!CheckSession(strExchcode, strcheckbook))
                {
                    DisableEnableButtons(true);

                    return;
                }

                // The "E" branch and the "D"/"F" branch run the same steps; any other segment code
                // sends no cancel and shows no message.
                if (strSegment == "E")
                {
                    // Users other than the OPERATOR_SPEEDEX_USER type, in non-remote sessions,
                    // need a nonzero latest serial; 0 means no pending order, so they are told to
                    // refresh.
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gbRemoteFlag == false)
                    {
                        int.TryParse(mobjQuery.GetMaxSerialNo(dOrderNo1, strSegment).ToString(), out iSerialNo);
                        int iMaxSerialNo = iSerialNo;
                        if (iMaxSerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        SendOrderCancellation(strSegment, dOrderNo1, iMaxSerialNo);
                    }
                    else
                    {
                        // On this path iSerialNo is still its initial 0, so the cancel is sent
                        // with serial 0 and no serial lookup.
                        SendOrderCancellation(strSegment ,dOrderNo1, iSerialNo);
                    }
                }
                else if (strSegment == "D" || strSegment == "F")
                {
                    if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gbRemoteFlag == false)
                    {
                        int.TryParse(mobjQuery.GetMaxSerialNo(dOrderNo1, strSegment).ToString(), out iSerialNo);
                        int iMaxSerialNo = iSerialNo;
                        if (iMaxSerialNo == 0)
                        {
                            lblErrMsg.Text = "No pending orders found for order. Please refresh the screen.";
                            DisableEnableButtons(true);
                            return;
                        }
                        SendOrderCancellation(strSegment, dOrderNo1, iMaxSerialNo);
                    }
                    else
                    {
                        SendOrderCancellation(strSegment, dOrderNo1, iSerialNo);
                    }
                }


            }
            catch (Exception ex)
            {
                // Exceptions, including a null cell value or a failed segment lookup, end here and
                // are only logged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Common, "frmPendingTrades", "frmPendingTrades_PopulateOrderCancellation", ex, "", clsConstantsEnums.EnumCriticality.P3_BASIC, clsConstantsEnums.EnumRespOutputColor.White, "", clsConstantsEnums.EnumRequestType.N1_DATABASE);
            }

        }

    }
}

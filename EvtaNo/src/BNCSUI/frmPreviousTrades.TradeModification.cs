/*
 * Drives the trade-modification and client code/type correction workflow from the previous-trades
 * form, and also holds its enable and auto-refresh helpers. TrdModify picks the buy or sell grid
 * and passes its active sheet to TradeModification. TradeModification runs the exchange, NSE,
 * trade-status and dealer checks in a fixed order, then copies the selected row into a
 * PreviousTradesSnapShot and hands it to a shared frmTrdModify window. Global flags in
 * clsVariables (ClientCodeCorrection, ClientTypeCorrection, ModCan) are read and cleared along the
 * way, so the correction buttons must set them before a run starts. The row-indexed variants serve
 * multi-row product conversion.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;

using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    public partial class frmPreviousTrades : System.Windows.Forms.Form
    {

        #region Trade Modify
        /// <summary>
        /// Entry point for a modify request. The buy grid wins when both selection flags are true,
        /// and "B" or "S" is passed through so the snapshot records the trade side. Any exception
        /// from the chain below is logged here rather than shown to the user.
        /// </summary>
        private void TrdModify()
        {
            try
            {
                if (BuySpreadSelected == true)
                {
                    TradeModification("B",fpSpreadBuy.ActiveSheet);
                }
                else if (SellSpreadSelected == true)
                {
                    TradeModification("S",fpSpreadSell.ActiveSheet);
                }
                else
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select a row from either block", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Dealer, "Previous Trades", "TrdModify", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Sync);
            }

        }
        /// <summary>
        /// Applies the exchange and instrument rules to the active row and returns false when
        /// modification must stop. The user gets a message box, except when no row is selected,
        /// where only lblErrMsg is set. The checks run in order. BSE is blocked unless a correction
        /// mode is on. NSE equity is blocked in every mode, and the matching correction flag is
        /// cleared. NSE non-equity returns false whenever client code correction is off. Because of
        /// that, the approval check on the give-up flag is reached only during client code
        /// correction on NSE derivatives.
        /// </summary>
        private bool checkNseEqvalidation(string BuySellIndicator,FarPoint.Win.Spread.SheetView sheet)
        {
           
            // ActiveRowIndex is negative when no row is active, and every cell read below would
            // fail on it.
            if (sheet.ActiveRowIndex < 0)
            {
                lblErrMsg.Text = "Select a Record to Modify ";
                return false;
            }
            string lExchange = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString();
            if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString() == "BSE") && (clsVariables.ClientCodeCorrection == false) && (clsVariables.ClientTypeCorrection == false))
            {

                clsBALCommon.gobjclsFunction.MessageBoxShow("Trades cannot be modified for BSE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            string lInstrument = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Value.ToString();
            // Trace for an NSE EQUITY row with ClientCodeCorrection true: the box is shown, the
            // flag is reset to false so the next attempt starts in plain modify mode, and the
            // method returns false.
            if ((lExchange == "NSE") && (clsVariables.ClientCodeCorrection == true) && (lInstrument == "EQUITY"))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction  not allowed on NSE equity ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsVariables.ClientCodeCorrection = false;
                return false;

            }
            if ((lExchange == "NSE") && (clsVariables.ClientTypeCorrection == true) && (lInstrument == "EQUITY"))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Client Type Correction  not allowed on NSE equity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                clsVariables.ClientTypeCorrection = false;
                return false;
            }
            if ((lExchange == "NSE") && (lInstrument == "EQUITY"))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Trades cannot be modified for NSE equity", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // This branch covers NSE derivatives outside client code correction. It returns false
            // whether or not type correction is on, and only the message text and the clearing of
            // the type flag differ.
            if ((lExchange == "NSE") && (lInstrument != "EQUITY") && (clsVariables.ClientCodeCorrection == false))
            {
                if (clsVariables.ClientTypeCorrection == false)
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Trades cannot be modified for NSE derivative", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (clsVariables.ClientTypeCorrection == true)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Client Type Correction not allowed on NSE derivative", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    clsVariables.ClientTypeCorrection = false;
                }
                
                return false;
            }
            // A give-up flag cell whose text is "A" blocks a client code correction on an NSE
            // derivative.
            if ((lExchange == "NSE") && (lInstrument != "EQUITY") && (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_GICE_UP_FLAG].Index].Text == "A"))
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction is not allowed: Trade has been approved by CM", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Called only when clsVariables.gstrAFI is true. It looks up the order instruction behind
        /// the active row and checks who placed it, and a side effect is setting mHandInst. The
        /// lookup is skipped, and true is returned, when the reference cell reads exactly "0.00".
        /// The ownership rules apply only to users of type 'H'. Source flag "4" is always refused.
        /// Source flag "3" is refused when OIB_DEALER_ID differs from the logged-in UserId. Each
        /// refusal picks its message by whether a correction mode is active.
        /// </summary>
        private bool trdDealerValidation(FarPoint.Win.Spread.SheetView sheet)
        {
            double lOrdIntRef = 0;
            if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Text != "0.00")
            {
                // The grid shows the reference as formatted text, so it is trimmed and converted
                // to a double before the query.
                lOrdIntRef = clsBALCommon.gobjclsFunction.ConvertToDouble(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INT_REF_ID].Index].Text.Trim());

                System.Data.DataTable dtOrdInstr = clsBALCommon.gobjclsClientQueries.getDetailsOrdInstruction(lOrdIntRef);
                // With no matching instruction row, nothing is checked and the trade is allowed.
                if (dtOrdInstr.Rows.Count > 0)
                {
                    if (dtOrdInstr.Rows[0]["OIB_SOURCE_FLAG"].ToString() != string.Empty)
                    {
                        // mHandInst is later passed to the frmTrdModify constructor in
                        // showTrdModify, so this value must be set before that call.
                        mHandInst = "0";
                    }
                    else
                    {
                        mHandInst = dtOrdInstr.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                    }
                    if (clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        if ((dtOrdInstr.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4") && (clsVariables.ClientCodeCorrection == false) && (clsVariables.ClientTypeCorrection == false))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Can not Modify this Trade. This Trade was done by other Dealer",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if ((dtOrdInstr.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "4") && (clsVariables.ClientCodeCorrection == true || clsVariables.ClientTypeCorrection == true))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction cannot be done on this Trade.This Trade was done by other Dealer",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if ((dtOrdInstr.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3") && (dtOrdInstr.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId) && (clsVariables.ClientCodeCorrection == false) && (clsVariables.ClientTypeCorrection == false))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Can not Modify this Trade. This Trade was done by other Dealer",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        if ((dtOrdInstr.Rows[0]["OIB_SOURCE_FLAG"].ToString() == "3") && (dtOrdInstr.Rows[0]["OIB_DEALER_ID"].ToString() != clsBALCommon.gobjclsLogin.UserId) && (clsVariables.ClientCodeCorrection == true || clsVariables.ClientTypeCorrection == true))
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Client Code Correction cannot be done on this Trade.This Trade was done by other Dealer",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the whole modify flow for one grid. The order is: BSE guard, checkNseEqvalidation,
        /// CheckModCanStatus, then the optional dealer check, and each failure returns early. After
        /// that the snapshot is built, a fresh modify window is created and given the snapshot, and
        /// a second set of checks runs. Those checks write to lblErrMsg and return before Show, so
        /// on failure the window exists but is not displayed. All exceptions are logged.
        /// </summary>
        private void TradeModification(string BuySellIndicator, FarPoint.Win.Spread.SheetView sheet)
        {
            clsVariables.ModCan = 1;
            // Resets the hand-instruction value so an earlier run cannot leak into the new window.
            // Only trdDealerValidation changes it before showTrdModify.
            mHandInst = "0";
            try
            {
                // Both branches apply the same BSE rule: BSE trades pass only while client code or
                // client type correction is active.
                if (clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades == true)
                {
                    if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString() == "BSE") && (clsVariables.ClientCodeCorrection == false) && (clsVariables.ClientTypeCorrection == false))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Trade modification not allowed for BSE",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString() == "BSE") && (clsVariables.ClientCodeCorrection == false) && (clsVariables.ClientTypeCorrection == false))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Trade modification not allowed for BSE",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (checkNseEqvalidation(BuySellIndicator,sheet) == false)
                    return;
                // Allowed statuses are NEW, MOD or C, or CLI_MOD_TRD on BSE. Any other status, or
                // an unreadable cell, stops the flow here.
                if (CheckModCanStatus(sheet) == false)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Trades with confirmed status only can be modified",MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if ((clsVariables.gstrAFI == true))
                {
                    if (trdDealerValidation(sheet) == false)
                        return;
                }
                prevTrdSnapShotobj = new PreviousTradesSnapShot ();
                prevTrdSnapShotobj = setPrevTrdSnapshotValues(BuySellIndicator,sheet);                
                // showTrdModify closes any existing modify window and disables the refresh and
                // correction buttons, so the new window is built with the current socket and
                // mHandInst.
                showTrdModify();
                // The snapshot is passed before the book and privilege checks, so the modify
                // window holds the row data even when those checks stop it from being shown.
                clsMain.gobjFrmMdi.gobjfrmTrdModify.SnapShot(prevTrdSnapShotobj);

                if (prevTrdSnapShotobj.Exch.ToString() == "BSE" && clsVariables.ClientCodeCorrection == false && clsVariables.ClientTypeCorrection == false)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Trade Modification not allowed in BSE";
                    return;
                }
                // Only rows whose book type text is exactly "RL" can be modified, and any other
                // value, including empty, stops here.
                if (prevTrdSnapShotobj.Book.ToString() != "RL")
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Trade Modification Not allowed for this Book Type";
                    return;
                }
                // Scans every product privilege entry, and the first NSE entry without trade
                // privilege ends the flow. lPriv is not declared in this method, so the loop uses
                // a form member as its counter.
                for (lPriv = 0; lPriv < clsVariables.structProdPriv.Length; lPriv++)
                {
                    if ((clsVariables.structProdPriv[lPriv].exch == "NSE") && (clsVariables.structProdPriv[lPriv].TradePriv == false))
                    {
                        lblErrMsg.Visible = true;
                        lblErrMsg.Text = "No Privilege to Trade on NSE Exchange";
                        return;
                    }
                }
                clsVariables.ModCan = 1; 
                if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null)
                {
                    // Overrides the hand instruction on the window that was just created, whatever
                    // mHandInst held when it was constructed.
                    clsMain.gobjFrmMdi.gobjfrmTrdModify.HandInst = "0";
                }
                // Client type correction applies only to FI clients and needs a non-blank client
                // type on the row. Either failure clears the correction flag and leaves the window
                // hidden.
                if (clsVariables.ClientTypeCorrection == true)
                {
                   
                    if (prevTrdSnapShotobj.ClientId != null && clsBALCommon.gobjclsFunction.GetClientType(prevTrdSnapShotobj.ClientId.ToString()) != "FI")
                    {
                        lblErrMsg.Text = "Allowed Only For FI Clients.";
                        clsVariables.ClientTypeCorrection = false;
                        return;
                    }
                    if (clsVariables.ClientTypeCorrection == true && Convert.ToString(prevTrdSnapShotobj.ClientType.ToString()) == "")
                    {
                        lblErrMsg.Text = "Sub Client Type Can not be Blank";
                        clsVariables.ClientTypeCorrection = false;
                        return;
                    }
                }
                clsMain.gobjFrmMdi.gobjfrmTrdModify.Show();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Dealer, "Previous Trades", "TradeModification", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Sync);
            }
        }
        /// <summary>
        /// Always closes an existing modify window first and then creates a new one when the
        /// reference is null or disposed. The else branch reuses the old instance and only
        /// re-parents and focuses it, and it runs only when the closed window is not disposed. It
        /// then disables Refresh and both correction buttons while a modify window is owned by the
        /// MDI parent.
        /// </summary>
        private void showTrdModify()
        {
            if (clsMain.gobjFrmMdi.gobjfrmTrdModify != null)
            {
                clsMain.gobjFrmMdi.gobjfrmTrdModify.Close();
            }       
            if ((clsMain.gobjFrmMdi.gobjfrmTrdModify == null) || (clsMain.gobjFrmMdi.gobjfrmTrdModify.IsDisposed))
            {
                clsMain.gobjFrmMdi.gobjfrmTrdModify = new frmTrdModify(mobjSocket, mHandInst);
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
            btnRefresh.Enabled = false;
            btnClientCodeCorrection.Enabled = false;
            
            btnClientTypeCorrection.Enabled = false;

        }

        /// <summary>
        /// Same set-up as showTrdModify, but an existing live window is kept and not closed or
        /// activated. This lets a multi-row product conversion reuse one modify window across
        /// several rows.
        /// </summary>
        private void showTrdModifyForMultipleProdConversion()
        {
            if ((clsMain.gobjFrmMdi.gobjfrmTrdModify == null) || (clsMain.gobjFrmMdi.gobjfrmTrdModify.IsDisposed))
            {
                clsMain.gobjFrmMdi.gobjfrmTrdModify = new frmTrdModify(mobjSocket, mHandInst);
                clsMain.gobjFrmMdi.gobjfrmTrdModify.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmTrdModify.ShowInTaskbar = false;
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmTrdModify.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmTrdModify.ShowInTaskbar = false;
            }
            btnRefresh.Enabled = false;
            btnClientCodeCorrection.Enabled = false;
            btnClientTypeCorrection.Enabled = false;

        }
        /// <summary>
        /// Copies the active row into a new snapshot, reading each cell's Text through the column's
        /// Index in sheet.Columns. Expiry, strike, option type, open/close and cover/uncover are
        /// copied only for non-EQUITY rows, so on equity snapshots those properties keep whatever
        /// the class gives them by default. ProCli comes from the validation helper's GetClientType
        /// on the client id cell, not from the client type column.
        /// </summary>
        private PreviousTradesSnapShot setPrevTrdSnapshotValues(string BuySell, FarPoint.Win.Spread.SheetView sheet)
        {
            PreviousTradesSnapShot lclsBLPreviousTradesSnapShot = new PreviousTradesSnapShot();
            lclsBLPreviousTradesSnapShot.ClientId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text;
            lclsBLPreviousTradesSnapShot.Exch = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Text;
            lclsBLPreviousTradesSnapShot.Symbol = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_SYMBOL].Index].Text;
            if(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Text.ToString()!="EQUITY")
            {
                lclsBLPreviousTradesSnapShot.Instr = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Text;
                lclsBLPreviousTradesSnapShot.ExpDate = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXP_DATE].Index].Text;
                lclsBLPreviousTradesSnapShot.StrikePrice = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text;
                lclsBLPreviousTradesSnapShot.OptType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_OPTTYPE].Index].Text;
                lclsBLPreviousTradesSnapShot.OC = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_OPENCLOSE].Index].Text;
                lclsBLPreviousTradesSnapShot.UV = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_COVERUNCOVER].Index].Text;
            }
            else
            {
                lclsBLPreviousTradesSnapShot.Instr = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_INSTR].Index].Text;
            } 
            lclsBLPreviousTradesSnapShot.MktType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TM_EMM_MKT_TYPE].Index].Text;
            lclsBLPreviousTradesSnapShot.TrdNo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_NO].Index].Text;
            lclsBLPreviousTradesSnapShot.ExchOrdNo =sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORD_EXCH_ORD_NO].Index].Text;
            lclsBLPreviousTradesSnapShot.Quantity = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_QTY].Index].Text;
            lclsBLPreviousTradesSnapShot.Price = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_PRICE].Index].Text;
            lclsBLPreviousTradesSnapShot.Settler = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_ORDSETTLER].Index].Text;
            lclsBLPreviousTradesSnapShot.Book = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Text;
            lclsBLPreviousTradesSnapShot.ClientType = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CA_CLIENT_TYPE].Index].Text;
            lclsBLPreviousTradesSnapShot.TrdProductId = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_PROD_ID].Index].Text;
            lclsBLPreviousTradesSnapShot.TrdSerialNo = sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Text;
            lclsBLPreviousTradesSnapShot.BuySellInd = BuySell;
            lclsBLPreviousTradesSnapShot.ProCli = clsBALCommon.gobjclsValidation.GetClientType(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text);
            return lclsBLPreviousTradesSnapShot;

        }

        /// <summary>
        /// Same field mapping as setPrevTrdSnapshotValues, except that it reads the explicit row
        /// instead of ActiveRowIndex. Callers can therefore snapshot several selected rows in a
        /// loop without moving the grid selection.
        /// </summary>
        private PreviousTradesSnapShot setPrevTrdSnapshotValuesForMultipleProductConversion(string BuySell, FarPoint.Win.Spread.SheetView sheet, int row)
        {
            PreviousTradesSnapShot lclsBLPreviousTradesSnapShot = new PreviousTradesSnapShot();
            lclsBLPreviousTradesSnapShot.ClientId = sheet.Cells[row, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text;
            lclsBLPreviousTradesSnapShot.Exch = sheet.Cells[row, sheet.Columns[colTrdORD_EXCH_ID].Index].Text;
            lclsBLPreviousTradesSnapShot.Symbol = sheet.Cells[row, sheet.Columns[colTrdORD_SYMBOL].Index].Text;
            if (sheet.Cells[row, sheet.Columns[colTrdORD_INSTR].Index].Text.ToString() != "EQUITY")
            {
                lclsBLPreviousTradesSnapShot.Instr = sheet.Cells[row, sheet.Columns[colTrdORD_INSTR].Index].Text;
                lclsBLPreviousTradesSnapShot.ExpDate = sheet.Cells[row, sheet.Columns[colTrdORD_EXP_DATE].Index].Text;
                lclsBLPreviousTradesSnapShot.StrikePrice = sheet.Cells[row, sheet.Columns[colTrdORD_STRIKEPRICE].Index].Text;
                lclsBLPreviousTradesSnapShot.OptType = sheet.Cells[row, sheet.Columns[colTrdORD_OPTTYPE].Index].Text;
                lclsBLPreviousTradesSnapShot.OC = sheet.Cells[row, sheet.Columns[colTrdORD_TRD_OPENCLOSE].Index].Text;
                lclsBLPreviousTradesSnapShot.UV = sheet.Cells[row, sheet.Columns[colTrdORD_TRD_COVERUNCOVER].Index].Text;
            }
            else
            {
                lclsBLPreviousTradesSnapShot.Instr = sheet.Cells[row, sheet.Columns[colTrdORD_INSTR].Index].Text;
            }
            lclsBLPreviousTradesSnapShot.MktType = sheet.Cells[row, sheet.Columns[colTrdORD_TM_EMM_MKT_TYPE].Index].Text;
            lclsBLPreviousTradesSnapShot.TrdNo = sheet.Cells[row, sheet.Columns[colTrdORD_TRD_NO].Index].Text;
            lclsBLPreviousTradesSnapShot.ExchOrdNo = sheet.Cells[row, sheet.Columns[colTrdORD_ORD_EXCH_ORD_NO].Index].Text;
            lclsBLPreviousTradesSnapShot.Quantity = sheet.Cells[row, sheet.Columns[colTrdORD_TRD_QTY].Index].Text;
            lclsBLPreviousTradesSnapShot.Price = sheet.Cells[row, sheet.Columns[colTrdORD_TRD_PRICE].Index].Text;
            lclsBLPreviousTradesSnapShot.Settler = sheet.Cells[row, sheet.Columns[colTrdORD_ORDSETTLER].Index].Text;
            lclsBLPreviousTradesSnapShot.Book = sheet.Cells[row, sheet.Columns[colTrdORD_BTM_BOOK_TYPE].Index].Text;
            lclsBLPreviousTradesSnapShot.ClientType = sheet.Cells[row, sheet.Columns[colTrdORD_CA_CLIENT_TYPE].Index].Text;
            lclsBLPreviousTradesSnapShot.TrdProductId = sheet.Cells[row, sheet.Columns[colTrdORD_PROD_ID].Index].Text;
            lclsBLPreviousTradesSnapShot.TrdSerialNo = sheet.Cells[row, sheet.Columns[colTrd_ORD_SERIAL_NO].Index].Text;
            lclsBLPreviousTradesSnapShot.BuySellInd = BuySell;
            lclsBLPreviousTradesSnapShot.ProCli = clsBALCommon.gobjclsValidation.GetClientType(sheet.Cells[row, sheet.Columns[colTrdORD_CLIENT_ID].Index].Text);
            return lclsBLPreviousTradesSnapShot;

        }
       
        /// <summary>
        /// Decides from the trade status cell whether the active row may be modified. On BSE,
        /// "CLI_MOD_TRD" is accepted. On any exchange, "NEW", "MOD" and "C" are accepted.
        /// Everything else returns false. A null cell value makes ToString throw, and the exception
        /// is logged and returns false, so a blank status is treated as not modifiable.
        /// </summary>
        private bool CheckModCanStatus(FarPoint.Win.Spread.SheetView sheet)
        {
            bool rtnVal;
            try
            {
                if ((sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString()=="BSE")&&(sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "CLI_MOD_TRD"))
                {
                    rtnVal=true;
                }
                else if (sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "NEW" || sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "MOD" || sheet.Cells[sheet.ActiveRowIndex, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "C")
                {
                    rtnVal = true;
                }
                else
                    rtnVal = false;
            }
            catch (Exception ex)
            {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Dealer, "Previous Trades", "CheckModCanStatus", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Sync);
                    rtnVal = false; 
            }
            return rtnVal;
        }

        /// <summary>
        /// Row-indexed twin of CheckModCanStatus with the same accepted statuses, for use in
        /// multi-row product conversion. For example, a BSE row with status "CLI_MOD_TRD" returns
        /// true, while an NSE row with that status returns false.
        /// </summary>
        private bool CheckModCanStatusforMultipleProdConversion(FarPoint.Win.Spread.SheetView sheet, int row)
        {
            bool rtnVal;
            try
            {
                if ((sheet.Cells[row, sheet.Columns[colTrdORD_EXCH_ID].Index].Value.ToString() == "BSE") && (sheet.Cells[row, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "CLI_MOD_TRD"))
                {
                    rtnVal = true;
                }
                else if (sheet.Cells[row, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "NEW" || sheet.Cells[row, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "MOD" || sheet.Cells[row, sheet.Columns[colTrdORD_TRD_STATUS].Index].Value.ToString() == "C")
                {
                    rtnVal = true;
                }
                else
                    rtnVal = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Dealer, "Previous Trades", "CheckModCanStatusforMultipleProdConversion", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Sync);
                rtnVal = false;
            }
            return rtnVal;
        }
        #endregion

        #region Multithreading
        /// <summary>
        /// Switches every action button, the button panel and both trade grids on or off together.
        /// This keeps the user from starting a query, conversion or correction while the grids are
        /// disabled.
        /// </summary>
        public void EnableControls(bool lEnableBoolean)
        {
            try
            {
                btnConvert.Enabled = lEnableBoolean;
                btnClose.Enabled = lEnableBoolean;
                btnQuery.Enabled = lEnableBoolean;
                btnRefresh.Enabled = lEnableBoolean;
                btnClientCodeCorrection.Enabled = lEnableBoolean;
                btnClientTypeCorrection.Enabled = lEnableBoolean;
                pnlButtons.Enabled = lEnableBoolean;
                    fpSpreadBuy.Enabled = lEnableBoolean;
                    fpSpreadSell.Enabled = lEnableBoolean;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Dealer, "frmPreviousTrades_EnableControls", "frmPreviousTrades_EnableControls", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Sync);
            }
        }
        /// <summary>
        /// Can be called from any thread. When off the UI thread, it re-enters itself through
        /// Invoke with the UpdateOrders delegate and returns, so the refresh below always runs on
        /// the form's thread. It refreshes only when the user's auto-refresh setting equals 1 and
        /// gbRemoteFlag is false.
        /// </summary>
        public void UpdateForm()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdateOrders(UpdateForm));
                    return;
                }
                object o = new object();

                if ((clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1) && (clsVariables.gbRemoteFlag == false))
                {
                    // Reuses the Refresh button handler with a placeholder sender and empty event
                    // args, then asks the MDI parent to restore auto-refresh focus.
                    btnRefresh_Click(o, new EventArgs());
                    clsMain.gobjFrmMdi.SetAutoRefreshFocus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Dealer, "frmPreviousTrades_UpdateForm", "frmPreviousTrades_UpdateForm", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Sync);
            }
        }
        #endregion
    }
}

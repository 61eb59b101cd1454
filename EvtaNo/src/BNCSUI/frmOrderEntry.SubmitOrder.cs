/*
 * Handles the buy button of the order-entry form: it checks the quantity, Pro/Cli and OI inputs,
 * then takes one of two routes. When the bulk-order window is involved, the order is built and
 * validated and then handed to that window: as a new offline row with the next serial number, as
 * an update query for an existing row, or as a portfolio entry. Otherwise it runs the normal order
 * flow: rule validation, series and surveillance-stage checks, an optional E-Margin carry-forward
 * notice and the price-warning step, which either asks for confirmation or sends the order. State
 * is shared through the form's mobjOrder and IsBulkOrderEntry fields and many global flags, which
 * earlier clicks and other windows also set. In every branch SetOrderValues must succeed before
 * the InvalidOrderEntry handler is attached and OrderEntryRulesValidation is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : Form
    {
        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil. A null input gives an empty string, which keeps the string
        /// concatenations below from failing on null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Submits or stages the order in the form. It returns early with a message in lblErrMsg
        /// when a check fails. Exceptions from the checks at the top and from the bulk branches
        /// reach the outer catch, while the normal-order branch has its own catch.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            try
            {
                // The locals are shared by all branches. objDataTable_BuyBtn and strQry_BtnBuy are
                // reused for several queries in a row, so each use overwrites the result of the
                // one before it.
                string strErrMsg_BuyBtn = string.Empty;
                bool flBlockSecurity_BuyBtn = false;
                string strIsinNo_BtnBuy = string.Empty;
                string strQry_BtnBuy = string.Empty;
                DataTable objDataTable_BuyBtn = new DataTable();
                string strPort_BtnBuy = string.Empty;
                int intUploadSerialNumber_BtnBuy = 0;
                string strOoriginPortF_BtnBuy = string.Empty;
                RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode lsTransCodeBulkOrderEntry;
                string strGSMDesc = "";
                string strBSEGSMDesc = "";
                // The GSM stage and description pairs hold the results of isGsm for the two
                // exchanges when the SOR path checks both. They are reset to zero again before
                // that check.
                int GSMStage = 0;
                int BSEGSMStage = 0;

                if(isSqureOff)
                {
                    if(Convert.ToDouble(this.txtQty.Text.Trim())>ldqtyToBeSquaredOff)
                    {
                        this.lblErrMsg.Text = "Quantity cannot be more than SquareOff Quantity";
                        this.txtQty.Focus();
                        return;
                    }
                }
                // Both comparisons test for an empty trimmed string, so only a blank Pro/Cli
                // selection is rejected here.
                if (cboProCli.Text.Trim() == string.Empty || cboProCli.Text.Trim() == "")
                {
                    this.lblErrMsg.Text = "Invalid combination of Pro/Cli.Please select Pro/Cli.";
                    cboProCli.Focus();
                    return;
                }
                // ValidateOINumber runs only when the OI box is non-empty and converts to a
                // nonzero number. A blank box or a zero skips validation. A failed validation
                // returns without setting a message here.
                if (txtOINo.Text.Length != 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0.0 && !ValidateOINumber(txtOINo.Text))
                {
                    return;
                }
                // If the bulk-order window is open and visible, the caption of this button decides
                // whether the bulk window records a modify or an add. The two flags are set as
                // exclusive opposites, and the form is switched into bulk mode. IsBulkOrderEntry
                // can also already be true from elsewhere, in which case the current flags of the
                // bulk window are used as they are.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null && clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Visible)
                {
                    if (btnBuy.Text == "Modify")
                    {
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = true;
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = true;
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = false;
                    }
                    IsBulkOrderEntry = true;
                }
                if (IsBulkOrderEntry)
                {
                    // Orders that did not come from portfolio entry go into the offline order
                    // table directly. Portfolio entries are handled in the else branch further
                    // down.
                    if (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder)
                        {
                            // A new bulk row is built with order number 0 and serial 1 as the
                            // starting values passed to SetOrderValues. The real serial number is
                            // computed after validation.
                            lsTransCodeBulkOrderEntry = EnumInternalTranscode.TransactionCode_OrderEntry_BulkOrderEntry;
                            if (!SetOrderValues(lsTransCodeBulkOrderEntry, 0, 1))
                            {
                                return;
                            }
                            // Removing the handler and then adding it again leaves exactly one
                            // subscription of mobjOrder_InvalidOrderEntry. Without this, repeated
                            // clicks would stack handlers and report one invalid entry several
                            // times.
                            mobjOrder.InvalidOrderEntry -= mobjOrder_InvalidOrderEntry;
                            mobjOrder.InvalidOrderEntry += mobjOrder_InvalidOrderEntry;
                            mobjOrder.IsBulkOrderEntry = true;
                            // The pre-open status of the current security and exchange is stored
                            // in the shared variable before the rules are validated, so the global
                            // reflects the current selection.
                            clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecId.Text, cboExchange.Text);
                            if (mobjOrder.OrderEntryRulesValidation())
                            {
                                // For a post-close RL order on the BSE book whose post-close price
                                // has not been received, a price request is sent. The loop then
                                // pumps window messages until something else sets
                                // SendPostClosePricReq to true; the timer started here is one such
                                // source. Execution stays here until then.
                                if (mobjOrder.Session == "PostClose" && mobjOrder.Exchange == "BSE" && mobjOrder.BookType == "RL")
                                {
                                    if ((!(clsVariables.TcpPOSTCLOSEPRICEFOUND)) && mobjOrder.Symbol != string.Empty)
                                    {
                                        clsVariables.SendPostClosePricReq = false;
                                        tmr_PostCloseBSE.Start();
                                        SendPostClsePriReq("BSE", "NL", mobjOrder.Symbol);
                                        while (!(clsVariables.SendPostClosePricReq))
                                        {
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                if (clsVariables.gstrAFI && txtOINo.Text.Trim() != string.Empty)
                                {
                                    clsBALCommon.gobjclsFunction.ConvertToInt(txtOINo.Text);
                                }
                                // For the two organisation values tested here, an exchange of
                                // "ALL" (smart order routing) is refused in bulk entry, and focus
                                // goes back to the exchange box.
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    if (mobjOrder.Exchange == "ALL")
                                    {
                                        this.lblErrMsg.Text = "SOR Orders are not allowed in bulk order entry";
                                        this.cboExchange.Focus();
                                        return;
                                    }
                                }
                                // Serial number for the new offline row is the largest
                                // ORDO_SERIAL_NO plus one, or 1 when the table is empty. For
                                // example, a maximum of 41 gives 42. The count query first avoids
                                // reading a max over an empty table.
                                strQry_BtnBuy = "select * from equity_ORDERS_OFFLINE";
                                objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry_BtnBuy);
                                if (objDataTable_BuyBtn != null && objDataTable_BuyBtn.Rows.Count > 0)
                                {
                                    strQry_BtnBuy = "select max(ORDO_SERIAL_NO) as lnserialno1 from equity_ORDERS_OFFLINE";
                                    objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQry_BtnBuy);
                                    if (objDataTable_BuyBtn != null && objDataTable_BuyBtn.Rows.Count > 0)
                                    {
                                        intUploadSerialNumber_BtnBuy = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable_BuyBtn.Rows[0][0].ToString());
                                        intUploadSerialNumber_BtnBuy = intUploadSerialNumber_BtnBuy + 1;
                                    }
                                    else
                                    {
                                        intUploadSerialNumber_BtnBuy = 1;
                                    }
                                }
                                else
                                {
                                    intUploadSerialNumber_BtnBuy = 1;
                                }

                                // Origin is derived from the session: "PostClose" gives "P",
                                // "Open" gives "N", and any other session gives "O". The same
                                // mapping is repeated in the modify branch.
                                if (mobjOrder.Session == "PostClose")
                                {
                                    strPort_BtnBuy = "P";
                                }
                                else if (mobjOrder.Session == "Open")
                                {
                                    strPort_BtnBuy = "N";
                                }
                                else
                                {
                                    strPort_BtnBuy = "O";
                                }
                                strOoriginPortF_BtnBuy = "N";
                                // Fills in the fields of the upload row before insertion. The
                                // computed serial is narrowed to short. The book string is
                                // converted to a market-type string. Status and date/time are
                                // stamped with the current local time.
                                mobjOrder.SerialNo = (short)intUploadSerialNumber_BtnBuy;
                                mobjOrder.MktType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(mobjOrder.MktType);
                                mobjOrder.OrdStatus = 'O';
                                mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                                mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                                // A freshly staged order has nothing filled yet, so the original
                                // and remaining quantities both start at the total quantity and
                                // the remaining disclosed quantity starts at zero.
                                mobjOrder.QtyOriginalInDoubleUploadOrders = mobjOrder.TotQty;
                                mobjOrder.QtyRemInDoubleUploadOrd = mobjOrder.TotQty;
                                mobjOrder.DiscQtyInDoubleUploadOrd = mobjOrder.DiscQty;
                                mobjOrder.DiscQtyRem = 0;
                                mobjOrder.QtyFillTodayUploadOrd = mobjOrder.TotQty;
                                mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(mobjOrder.AONFlg);
                                // LoginID must be numeric, otherwise Convert.ToInt32 throws and
                                // the outer catch logs the error. The settlement, participant and
                                // customer values below are fixed literals written into every bulk
                                // row.
                                mobjOrder.UserId =Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                mobjOrder.MinFillQtyInDoubleUploadOrd = mobjOrder.MinFillQty;
                                mobjOrder.SettlemnetDays = 7;
                                mobjOrder.CompetitorPeriod = 0;
                                mobjOrder.SolicitorPeriod = 0;
                                mobjOrder.ParticipantCode = "898";
                                mobjOrder.CustID = "1442";
                                mobjOrder.BseNoticeNum = "0";
                                mobjOrder.BseDelvFlag = "0";
                                mobjOrder.Origin = strPort_BtnBuy;
                                mobjOrder.PortFolioFlag = Convert.ToChar(strOoriginPortF_BtnBuy);
                                mobjOrder.PortFolioFlagRev = ' ';
                                mobjOrder.MktCAP = 0;
                                mobjOrder.TransactionValue = 0;
                                mobjOrder.Ltp = 0;
                                // After the insert, bulk mode is cleared and the bulk window is
                                // refreshed with the new order number and serial. Only then is
                                // this form unloaded, and the bulk window is brought forward.
                                mobjOrder.InsertIntoEquityUploadOrders();
                                IsBulkOrderEntry = false;
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.BulkOrderEntryRefresh(clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrder.OrderNo.ToString()), intUploadSerialNumber_BtnBuy, mobjOrder.Exchange, string.Empty, BulkOrderOperationType.Bulkorderbook);
                                unloadForm();
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate();
                            }
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder)
                        {
                            // Modifying a bulk row keeps its existing OrderNo and SerialNo, so no
                            // new serial is computed. Validation mirrors the add branch.
                            lsTransCodeBulkOrderEntry = EnumInternalTranscode.TransactionCode_OrderEntry_BulkOrderEntry;
                            if (!SetOrderValues(lsTransCodeBulkOrderEntry, mobjOrder.OrderNo, mobjOrder.SerialNo))
                            {
                                return;
                            }
                            mobjOrder.InvalidOrderEntry -= mobjOrder_InvalidOrderEntry;
                            mobjOrder.InvalidOrderEntry += mobjOrder_InvalidOrderEntry;
                            mobjOrder.IsBulkOrderEntry = true;
                            clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecId.Text, cboExchange.Text);
                            if (mobjOrder.OrderEntryRulesValidation())
                            {
                                if (mobjOrder.Session == "PostClose" && mobjOrder.Exchange == "BSE" && mobjOrder.BookType == "RL")
                                {
                                    if ((!(clsVariables.TcpPOSTCLOSEPRICEFOUND)) && mobjOrder.Symbol != string.Empty)
                                    {
                                        clsVariables.SendPostClosePricReq = false;
                                        tmr_PostCloseBSE.Start();
                                        SendPostClsePriReq("BSE", "NL", mobjOrder.Symbol);
                                        while (!(clsVariables.SendPostClosePricReq))
                                        {
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    if (mobjOrder.Exchange == "ALL")
                                    {
                                        this.lblErrMsg.Text = "SOR Orders are not allowed in bulk order entry";
                                        this.cboExchange.Focus();
                                        return;
                                    }
                                }
                                strQry_BtnBuy = string.Empty;
                                if (mobjOrder.Session == "PostClose")
                                {
                                    strPort_BtnBuy = "P";
                                }
                                else if (mobjOrder.Session == "Open")
                                {
                                    strPort_BtnBuy = "N";
                                }
                                else
                                {
                                    strPort_BtnBuy = "O";
                                }
                                mobjOrder.Origin = strPort_BtnBuy;
                                // UpdateEqOffLineOrdOrdEntry returns the update statement as a
                                // string. The bulk window executes or applies it through
                                // UpdateBulkOrder, not this form. IsBulkOrderEntry is not cleared
                                // on this path.
                                strQry_BtnBuy = mobjOrder.UpdateEqOffLineOrdOrdEntry();
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.UpdateBulkOrder(strQry_BtnBuy);
                                unloadForm();
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate();
                            }
                        }
                    }
                    else
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder)
                        {
                            // Portfolio modify records the old serial number and security id in
                            // structMod before SetOrderValues runs, so the values from before the
                            // edit stay available elsewhere. The order uses the portfolio bulk
                            // transaction code.
                            transcode = EnumInternalTranscode.TransactionCode_PortfolioOrderEntry_BulkOrderEntry;
                            structMod = new clsVariables.StructForModifyBulk();
                            structMod.serialNo = mobjOrder.SerialNo;
                            structMod.secId = txtSecId.Text;
                            if (!SetOrderValues(transcode, mobjOrder.OrderNo, mobjOrder.SerialNo))
                            {
                                return;
                            }
                            mobjOrder.InvalidOrderEntry -= mobjOrder_InvalidOrderEntry;
                            mobjOrder.InvalidOrderEntry += mobjOrder_InvalidOrderEntry;
                            clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecId.Text, cboExchange.Text);
                            if (mobjOrder.OrderEntryRulesValidation())
                            {
                                if (mobjOrder.Session == "PostClose" && mobjOrder.Exchange == "BSE" && mobjOrder.BookType == "RL")
                                {
                                    if ((!(clsVariables.TcpPOSTCLOSEPRICEFOUND)) && mobjOrder.Symbol != string.Empty)
                                    {
                                        clsVariables.SendPostClosePricReq = false;
                                        tmr_PostCloseBSE.Start();
                                        SendPostClsePriReq("BSE", "NL", mobjOrder.Symbol);
                                        while (!(clsVariables.SendPostClosePricReq))
                                        {
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                // Any existing portfolio-flagged row for the upper-cased security
                                // id blocks the change with a message. Otherwise
                                // Thread_ForModifySecurity of the bulk window runs on a new thread
                                // with mobjOrder as its argument. In both cases this form then
                                // unloads and the modify flag is cleared.
                                string strPortCountQuery = "select ORDO_MKT_CAP from equity_orders_offline where ORDO_PORTFOLIO_FLG = 'P' and ORDO_SEM_SMST_SECURITY_ID = '" + EscapeSqlText(txtSecId.Text.ToUpper()) + "'";
                                if (clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strPortCountQuery).Rows.Count != 0)
                                {
                                    clsBALCommon.gobjclsFunction.MessageBoxShow("Security already present in the portfolio.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    System.Threading.Thread ObjMdifySecThread = new System.Threading.Thread(clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Thread_ForModifySecurity);
                                    ObjMdifySecThread.Start(mobjOrder);
                                }
                                unloadForm();
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = false;
                            }
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder)
                        {
                            // Portfolio add uses the ordinary bulk transaction code with order
                            // number 0 and serial 1. When InsertPortfolioOrderIntoDB returns true
                            // the method returns and leaves this form open. When it returns false
                            // the form is unloaded and the add flag cleared.
                            if (!SetOrderValues(EnumInternalTranscode.TransactionCode_OrderEntry_BulkOrderEntry, 0, 1))
                            {
                                return;
                            }
                            mobjOrder.InvalidOrderEntry -= mobjOrder_InvalidOrderEntry;
                            mobjOrder.InvalidOrderEntry += mobjOrder_InvalidOrderEntry;
                            clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecId.Text, cboExchange.Text);
                            if (mobjOrder.OrderEntryRulesValidation())
                            {
                                if (mobjOrder.Session == "PostClose" && mobjOrder.Exchange == "BSE" && mobjOrder.BookType == "RL")
                                {
                                    if ((!(clsVariables.TcpPOSTCLOSEPRICEFOUND)) && mobjOrder.Symbol != string.Empty)
                                    {
                                        clsVariables.SendPostClosePricReq = false;
                                        tmr_PostCloseBSE.Start();
                                        SendPostClsePriReq("BSE", "NL", mobjOrder.Symbol);
                                        while (!(clsVariables.SendPostClosePricReq))
                                        {
                                            Application.DoEvents();
                                        }
                                    }
                                }
                                if (InsertPortfolioOrderIntoDB())
                                {
                                    return;
                                }
                                unloadForm();
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
                            }
                        }
                        // Bulk mode is cleared for portfolio entries only when neither branch
                        // above returned early.
                        IsBulkOrderEntry = false;
                    }
                }
                else
                {
                    try
                    {
                        // Normal (non-bulk) path: an order object is created on first use, so
                        // later steps can read and write mobjOrder without a null check.
                        if (mobjOrder == null)
                        {
                            mobjOrder = new clsOrderEntry();
                        }

                        bool isAmended = false;
                        char chOrdSessType = 'N';
                        // get preopen enable status
                        clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecId.Text, cboExchange.Text);
                        // getOrderTranscode gives the transaction code plus the session type and
                        // an isAmended flag. When isAmended is false the click ends silently, in
                        // both modify and new mode.
                        if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.Modify)
                        {
                            transcode = getOrderTranscode(true, out chOrdSessType, out isAmended);
                            mobjOrder.OrdSessType = chOrdSessType;
                            if (isAmended)
                            {
                                // BSEStopLossOrderModify is raised only around SetOrderValues and
                                // lowered again on both success and failure. orderMode is set back
                                // to Modify after the call in both cases.
                                clsBALCommon.gobjclsVariable.BSEStopLossOrderModify = true;
                                if (!SetOrderValues(transcode, mobjOrder.OrderNo, mobjOrder.SerialNo))
                                {
                                    mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modify;
                                    clsBALCommon.gobjclsVariable.BSEStopLossOrderModify = false;
                                    return;
                                }
                                clsBALCommon.gobjclsVariable.BSEStopLossOrderModify = false;
                                mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.Modify;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            transcode = getOrderTranscode(false, out chOrdSessType, out isAmended);
                            mobjOrder.OrdSessType = chOrdSessType;
                            if (isAmended)
                            {
                                // A new order starts with order number 0 and serial 1, matching
                                // the bulk add path.
                                if (!SetOrderValues(transcode, 0, 1))
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        mobjOrder.InvalidOrderEntry -= mobjOrder_InvalidOrderEntry;
                        mobjOrder.InvalidOrderEntry += mobjOrder_InvalidOrderEntry;

                        if (mobjOrder.OrderEntryRulesValidation())
                        {
                            if (mobjOrder.Session == "PostClose" && mobjOrder.Exchange == "BSE" && mobjOrder.BookType == "RL")
                            {
                                if ((!(clsVariables.TcpPOSTCLOSEPRICEFOUND)) && mobjOrder.Symbol != string.Empty)
                                {
                                    clsVariables.SendPostClosePricReq = false;
                                    tmr_PostCloseBSE.Start();
                                    SendPostClsePriReq("BSE", "NL", mobjOrder.Symbol);
                                    while (!(clsVariables.SendPostClosePricReq))
                                    {
                                        Application.DoEvents();
                                    }
                                }
                            }
                            // Stage values from an earlier click are reset here. blnSorGsmChecked
                            // marks that the SOR path below already did the GSM check, so the
                            // per-exchange series logic further down is skipped.
                            GSMStage = 0;
                            BSEGSMStage = 0;
                            bool blnSorGsmChecked = false;
                            if (cboExchange.Text == "SOR")
                            {
                                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                                {
                                    blnSorGsmChecked = true;
                                    // For SOR under the two organisations, the security is looked
                                    // up on each exchange in turn, and the last matching row sets
                                    // msIsTforT and msDematFlag. msIsTforT is the negation of
                                    // IsSecTradeForTrade. When a lookup finds no rows, both fields
                                    // keep their earlier values before isGsm is called.
                                    strQry_BtnBuy = "Select sem_smst_security_id,sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" + EscapeSqlText(mobjOrder.Symbol) + "' and SEM_EXM_EXCH_ID = 'NSE'";
                                    objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry_BtnBuy);
                                    if (objDataTable_BuyBtn != null && objDataTable_BuyBtn.Rows.Count > 0)
                                    {
                                        int IntCountNSE = objDataTable_BuyBtn.Rows.Count;
                                        if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(objDataTable_BuyBtn.Rows[IntCountNSE - 1]["SERIES"].ToString(), "NSE"))
                                        {
                                            msIsTforT = false;
                                        }
                                        else
                                        {
                                            msIsTforT = true;
                                        }
                                        msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable_BuyBtn.Rows[IntCountNSE - 1]["sem_demat_flg"].ToString());
                                    }
                                    clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, txtOINo.Text, txtSecId.Text, "NSE", true, out strGSMDesc, out GSMStage);
                                    strQry_BtnBuy = "Select sem_smst_security_id,sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" + EscapeSqlText(mobjOrder.Symbol) + "' and SEM_EXM_EXCH_ID = 'BSE'";
                                    objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry_BtnBuy);
                                    if (objDataTable_BuyBtn != null && objDataTable_BuyBtn.Rows.Count > 0)
                                    {
                                        int IntCountBSE = objDataTable_BuyBtn.Rows.Count;
                                        if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(objDataTable_BuyBtn.Rows[IntCountBSE - 1]["SERIES"].ToString(), "BSE"))
                                        {
                                            msIsTforT = false;
                                        }
                                        else
                                        {
                                            msIsTforT = true;
                                        }
                                        msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable_BuyBtn.Rows[IntCountBSE - 1]["sem_demat_flg"].ToString());
                                    }
                                    clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, txtOINo.Text, txtSecId.Text, "BSE", true, out strBSEGSMDesc, out BSEGSMStage);
                                    // Picks the warning text from the two isGsm results. A
                                    // second-exchange stage of 47 keeps the first description. A
                                    // first stage of 47 takes the second description. Otherwise
                                    // the higher second stage wins, e.g. stages 2 and 3 give the
                                    // second text while 3 and 2 keep the first, and when both are
                                    // 0 the second text wins only if it contains "Trade for
                                    // Trade".
                                    if (strGSMDesc != string.Empty || strBSEGSMDesc != string.Empty)
                                    {
                                        if (BSEGSMStage != 47)
                                        {
                                            if (GSMStage != 47)
                                            {
                                                if (BSEGSMStage > GSMStage)
                                                {
                                                    strGSMDesc = strBSEGSMDesc;
                                                }
                                                else if (GSMStage == 0 && BSEGSMStage == 0 && strBSEGSMDesc.Contains("Trade for Trade"))
                                                {
                                                    strGSMDesc = strBSEGSMDesc;
                                                }
                                            }
                                            else
                                            {
                                                strGSMDesc = strBSEGSMDesc;
                                            }
                                        }

                                        // A non-empty description opens the warning dialog. If the
                                        // user declines, gbOrderDontSend is set and the order goes
                                        // no further.
                                        if (strGSMDesc != "")
                                        {
                                            OpenPriceWarningForOI(EnumForms.OrderEntry, true, strGSMDesc);
                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }

                            // Outside the SOR path, three cases follow, chosen by the global
                            // flags. If gbSeriesAdd is false, a full security and series lookup
                            // runs. If gbSeriesAdd is true but gbIsSecCountOne is false, the rows
                            // are counted again. If both are true, the cached msDematFlag and
                            // msIsTforT are reused for the GSM check.
                            if (!blnSorGsmChecked)
                            {
                                if (!clsVariables.gbSeriesAdd)
                                {
                                    // ValidateEqSecurity returns the security row and out values
                                    // for block status and an error message. When the user has no
                                    // series access or the order has an internal reference id, the
                                    // lookup is by symbol. Otherwise it is by ISIN when the row
                                    // has one.
                                    DataRow drSecurity = clsBALCommon.gobjclsValidation.ValidateEqSecurity(txtSecId.Text, cboExchange.Text,
                                                                                                        mobjOrder.OINo, mobjOrder.ClientID, out flBlockSecurity_BuyBtn, out strErrMsg_BuyBtn);
                                    if (clsBALCommon.gobjclsVariable.UserAvSeries == 0 || mobjOrder.InternalRefID != 0)
                                    {
                                        strQry_BtnBuy = "Select sem_smst_security_id,sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" +
                                                                        EscapeSqlText(mobjOrder.Symbol) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlText(mobjOrder.Exchange) + "'";
                                        objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry_BtnBuy);
                                    }
                                    else
                                    {
                                        strIsinNo_BtnBuy = drSecurity["ISIN"].ToString();
                                        if (strIsinNo_BtnBuy == "")
                                        {
                                            strQry_BtnBuy = "Select sem_smst_security_id,sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" +
                                                                                                           EscapeSqlText(mobjOrder.Symbol) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlText(mobjOrder.Exchange) + "'";
                                            objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry_BtnBuy);
                                        }
                                        else
                                        {
                                            strQry_BtnBuy = "Select sem_smst_security_id,sem_demat_flg,isin,series from security_exch_map where isin ='" +
                                                                                                                        EscapeSqlText(strIsinNo_BtnBuy) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlText(mobjOrder.Exchange) + "'";
                                            objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry_BtnBuy);
                                        }
                                    }
                                    // also check that the ISIN is not blank for the security
                                    if (clsBALCommon.gobjclsVariable.UserAvSeries == 1 && strIsinNo_BtnBuy != "")
                                    {
                                        int intSecCounterBuyBtn = objDataTable_BuyBtn.Rows.Count;
                                        if (intSecCounterBuyBtn == 1)
                                        {
                                            clsVariables.gbIsSecCountOne = true;
                                            // When the only series counts as trade-for-trade per
                                            // IsSecTradeForTrade, gbSeriesAdd is set, so the next
                                            // click takes the cached path. When the series
                                            // selection is opened instead, the flag stays false
                                            // and the check further down stops this click.
                                            if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(objDataTable_BuyBtn.Rows[intSecCounterBuyBtn - 1]["SERIES"].ToString(), cboExchange.Text.Trim()))
                                            {
                                                clsVariables.gbSeriesAdd = true;
                                                msIsTforT = false;
                                            }
                                            else
                                            {
                                                msIsTforT = true;
                                            }
                                            msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable_BuyBtn.Rows[intSecCounterBuyBtn - 1]["sem_demat_flg"].ToString());
                                            clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, txtOINo.Text, txtSecId.Text, cboExchange.Text, false, out strGSMDesc, out GSMStage);
                                            if (strGSMDesc != string.Empty)
                                            {
                                                OpenPriceWarningForOI(EnumForms.OrderEntry, true, strGSMDesc);
                                                if (clsVariables.gbOrderDontSend)
                                                {
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                if (msIsTforT)
                                                {
                                                    OpenFrmSelectSeries(EnumForms.OrderEntry, objDataTable_BuyBtn, mobjOrder.Exchange);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            clsVariables.gbIsSecCountOne = false;
                                            OpenFrmSelectSeries(EnumForms.OrderEntry, objDataTable_BuyBtn, mobjOrder.Exchange);
                                        }
                                    }
                                    else
                                    {
                                        // Without multi-series handling, the series and demat flag
                                        // come straight from the validated security row,
                                        // gbIsSecCountOne is set, and the same GSM warning or
                                        // series-selection step follows.
                                        if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(drSecurity["SERIES"].ToString(), cboExchange.Text.Trim()))
                                        {
                                            clsVariables.gbSeriesAdd = true;
                                            msIsTforT = false;
                                        }
                                        else
                                        { msIsTforT = true; }
                                        clsVariables.gbIsSecCountOne = true;
                                        msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(drSecurity["sem_demat_flg"].ToString());
                                        clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, txtOINo.Text, txtSecId.Text, cboExchange.Text, false, out strGSMDesc, out GSMStage);
                                        if (strGSMDesc != string.Empty)
                                        {
                                            OpenPriceWarningForOI(EnumForms.OrderEntry, true, strGSMDesc);
                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            if (msIsTforT)
                                            {
                                                OpenFrmSelectSeries(EnumForms.OrderEntry, objDataTable_BuyBtn, mobjOrder.Exchange);
                                            }
                                        }

                                    }
                                }
                                else if (!clsVariables.gbIsSecCountOne)
                                {
                                    // When the series was added but the count was not one, the
                                    // rows are fetched again by symbol and exchange. The GSM check
                                    // runs only if exactly one row now exists, and that marks the
                                    // count as one.
                                    strQry_BtnBuy = "Select sem_demat_flg,series from security_exch_map where sem_smst_security_id ='" +
                                                                                                          EscapeSqlText(mobjOrder.Symbol) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlText(mobjOrder.Exchange) + "'";
                                    objDataTable_BuyBtn = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry_BtnBuy);
                                    int intSecCounterBuyBtn = objDataTable_BuyBtn.Rows.Count;
                                    if (intSecCounterBuyBtn == 1)
                                    {
                                        clsVariables.gbIsSecCountOne = true;
                                        if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(objDataTable_BuyBtn.Rows[intSecCounterBuyBtn - 1]["SERIES"].ToString(), cboExchange.Text.Trim()))
                                        {
                                            msIsTforT = false;
                                        }
                                        else
                                        {
                                            msIsTforT = true;
                                        }
                                        msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(objDataTable_BuyBtn.Rows[intSecCounterBuyBtn - 1]["sem_demat_flg"].ToString());
                                        clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, txtOINo.Text, txtSecId.Text, cboExchange.Text, false, out strGSMDesc, out GSMStage);
                                        if (strGSMDesc != string.Empty)
                                        {
                                            OpenPriceWarningForOI(EnumForms.OrderEntry, true, strGSMDesc);
                                            if (clsVariables.gbOrderDontSend)
                                            {
                                                return;
                                            }
                                        }
                                    }

                                }
                                // GSM category check
                                else
                                {
                                    clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, txtOINo.Text, txtSecId.Text, cboExchange.Text, false, out strGSMDesc, out GSMStage);
                                    if (strGSMDesc != string.Empty)
                                    {
                                        OpenPriceWarningForOI(EnumForms.OrderEntry, true, strGSMDesc);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return;
                                        }
                                    }
                                }
                                // While no series has been chosen and the series selection window
                                // is visible, focus moves to it and the submission stops. This
                                // keeps an order from going out before a series is picked.
                                if ((!clsVariables.gbSeriesAdd) && (clsMain.gobjFrmMdi.gobjfrmSelectSeries != null))
                                {
                                    if (clsMain.gobjFrmMdi.gobjfrmSelectSeries.Visible)
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmSelectSeries.Focus();
                                        return;
                                    }
                                }
                            }
                            // E-Margin
                            if (cboProduct.Text.Trim() == "E-MARGIN")
                            {
                                string strT2allowFlag = string.Empty;
                                string strMTFFlag = string.Empty;
                                string strQryT2 = "select SEM_T2ALLOWED_FLAG,SEM_MTF_FLAG from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID ='" + EscapeSqlText(txtSecId.Text.Trim()) + "' and SEM_EXM_EXCH_ID = '" + EscapeSqlText(cboExchange.Text.Trim()) + "'";
                                DataTable dtExchT2 = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQryT2);
                                if (dtExchT2 != null && dtExchT2.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dtExchT2.Rows)
                                    {
                                        strT2allowFlag = dr["SEM_T2ALLOWED_FLAG"].ToString();
                                        strMTFFlag = dr["SEM_MTF_FLAG"].ToString();
                                    }
                                }
                                if (strT2allowFlag == "Y")
                                {
                                    string strCMNoofDays = string.Empty;
                                    // The days limit is read from the local client master when
                                    // exactly one row matches. Only when there are none is the
                                    // remote client master tried. Two or more local rows leave the
                                    // day count empty, but the message is shown anyway, and the
                                    // order continues after it.
                                    string strMaxNoofDays = "select CM_NO_OF_DAYS from CLIENT_MASTER where CM_ENTITY_ID ='" + EscapeSqlText(txtClientId.Text.Trim()) + "'";
                                    string strRMaxNoofDays = "select CM_NO_OF_DAYS from REMOTE_CLIENT_MASTER where CM_ENTITY_ID ='" + EscapeSqlText(txtClientId.Text.Trim()) + "'";
                                    if (strMTFFlag == "N")
                                    {
                                        DataTable dtMaxNoOfDays = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strMaxNoofDays);
                                        if (dtMaxNoOfDays != null && dtMaxNoOfDays.Rows.Count == 1)
                                        {
                                            foreach (DataRow dr in dtMaxNoOfDays.Rows)
                                            {
                                                strCMNoofDays = dr["CM_NO_OF_DAYS"].ToString();
                                            }
                                        }
                                        else if (dtMaxNoOfDays.Rows.Count == 0)
                                        {
                                            DataTable dtRMaxNoOfDays = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strRMaxNoofDays);
                                            if (dtRMaxNoOfDays != null && dtRMaxNoOfDays.Rows.Count > 0)
                                            {
                                                foreach (DataRow dr in dtRMaxNoOfDays.Rows)
                                                {
                                                    strCMNoofDays = dr["CM_NO_OF_DAYS"].ToString();
                                                }
                                            }
                                        }

                                        clsBALCommon.gobjclsFunction.MessageBoxShow("You can carry forward E-Margin position in this Stock till " + strCMNoofDays + " days only.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                            // check whether price warning is enabled
                            (bool OpenWarning, double UpperPbandWarning) priceWarn = clsFunctions.GetPriceWarnDetails(cboInstrument.Text.Trim(), cboExchange.Text);
                            if (clsBALCommon.gobjclsVariable.UserConfOrder == 1 && priceWarn.OpenWarning)
                            {
                                // '*** Get Open Price Warning ***
                                double OpenprcWarn = 0;
                                string Key = cboExchange.Text + clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] + txtSecId.Text;
                                if (OpenprcWarn == 0)
                                {
                                    ShowOrderPriceWarning(cboExchange.Text, txtSecId.Text, cboBook.Text);
                                    while (!(clsVariables.PriceWarningResp))
                                    {
                                        Application.DoEvents();
                                    }
                                }
                                else
                                {
                                    clsVariables.PriceWarningResp = true;
                                    OpenPriceWarning(EnumForms.OrderEntry, txtPrice.Text, txtSecId.Text, cboExchange.Text, priceWarn.UpperPbandWarning, new InteractiveStructure.MULTI_SEC_LTP_RESP(), OpenprcWarn);
                                }
                                // If the user declined the warning, the order is not confirmed,
                                // the message is cleared and focus returns to the price box.
                                // Otherwise _CheckOrder marks the order as awaiting confirmation
                                // and the confirmation prompt is shown. Nothing is sent in this
                                // branch.
                                if (clsVariables.gbOrderDontSend)
                                {
                                    _CheckOrder = false;
                                    this.lblErrMsg.Text = "";
                                    this.txtPrice.Focus();
                                    return;
                                }
                                _CheckOrder = true;
                                lblErrMsg.Text = _confirmOrder;
                            }
                            else if (clsBALCommon.gobjclsVariable.UserConfOrder == 1 && !priceWarn.OpenWarning)
                            {
                                _CheckOrder = true;
                                lblErrMsg.Text = _confirmOrder;
                            }
                            else if (clsBALCommon.gobjclsVariable.UserConfOrder == 0 && !priceWarn.OpenWarning)
                            {
                                // With confirmation off and no warning, the response timer is
                                // started before SendOrderToORS so that a reply arriving later can
                                // be matched against it.
                                tmrResp.Start();
                                SendOrderToORS();
                            }
                            else if (clsBALCommon.gobjclsVariable.UserConfOrder == 0 && priceWarn.OpenWarning)
                            {
                                double mdblOpenPrice = 0;
                                // With confirmation off and a warning, the last traded price is
                                // taken from the market watch. If it is zero, a price request is
                                // sent and WaitingForResp runs on a separate thread instead of a
                                // blocking loop. Otherwise that price is passed straight to
                                // OpenPriceWarning.
                                mdblOpenPrice = GetLptFromMktwatch();
                                if (mdblOpenPrice == 0)
                                {

                                    ShowOrderPriceWarning(cboExchange.Text, txtSecId.Text, cboBook.Text);
                                    System.Threading.Thread ObjPriceWarningThread = new System.Threading.Thread(WaitingForResp);
                                    ObjPriceWarningThread.Start();
                                }
                                else
                                {
                                    clsVariables.PriceWarningResp = true;
                                    OpenPriceWarning(EnumForms.OrderEntry, txtPrice.Text, txtSecId.Text, cboExchange.Text, priceWarn.UpperPbandWarning, new InteractiveStructure.MULTI_SEC_LTP_RESP(), mdblOpenPrice);
                                }

                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Errors in the normal-order path are logged as critical under the
                        // btnBuyClick source. No message is set on the form, so the user sees the
                        // form unchanged.
                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Errorlog_File, "frmOrderEntry-btnBuyClick", "Exception", ex, "", EnumCriticality.bseCritical, EnumRespOutputColor.RespOutput_Red, "", EnumRequestType.RequestForSubmit);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches errors from the checks at the top and from every bulk branch, which have
                // no handler of their own, and logs them under a different source and method name
                // than the inner catch.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Errorlog_File, "frmOrderEntry", "frmOrderEntry_btnBuy_Click", ex, "", EnumCriticality.bseCritical, EnumRespOutputColor.RespOutput_Red, "", EnumRequestType.RequestForSubmit);
            }
        }
    }
}

/*
 * Handles the order entry form's Buy/submit button for derivative orders. It first checks the
 * square-off quantity, the Pro/Cli choice and an optional OMS (order instruction) id. The OMS id
 * is checked against the latest 'Dealing' row in order_instruction, and that check can open
 * price-warning dialogs. In bulk entry mode the filled order is written into, or updated in, the
 * segment's offline orders table, and control returns to the bulk form. Otherwise a transcode is
 * built and the order goes through rules validation, an optional price warning and freeze
 * validation before SendOrderToORS is called together with tmrResp. The paths share mobjOrder,
 * transcode, _CheckOrder and IsBulkOrderEntry, and they read the global flags
 * clsVariables.PriceWarningResp and clsVariables.gbOrderDontSend after each warning dialog to
 * decide whether to go on.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System.Linq;
using RKLib.ExportData;
using RaldeVia;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Runtime.CompilerServices;
using clsConstantsEnum = RaldeVia.MiraVex.clsConstantsEnums;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmOrderEntryDrv : System.Windows.Forms.Form
	{
		#region "EVENTS "

		/// <summary>
		/// Returns true only if the OMS id parses as a long, a 'Dealing' row exists for it, and
		/// that row's symbol, side, client id and book type all match the form. On any failure it
		/// writes the reason to lblErrMsg and returns false. Two optional price checks follow: a
		/// limit-price check when UserLimitOIPrcWarn is 1, and a market-instruction check when
		/// UserMktOIPrcWarn is 1. Each can either block the order outright or ask the user through
		/// a warning dialog. Any exception is logged, and the method returns false.
		/// </summary>
		private bool ValidateOINumber(string oiNumber)
        {
            string lstrProduct = string.Empty;
            string lstrQuery = string.Empty;
            DataTable ldtbOIDtls;
            string lstrBookType = string.Empty;
            string lstrBuySell=string.Empty;
            bool bRet = false;
            
            try
            {
                lstrProduct = clsConstantsEnums.ProductValues[cboProduct.Text];

                long llOINo;
                // Only the parsed long is joined into the SQL below, so text such as "12A" stops
                // here and never reaches the query.
                if (!long.TryParse(oiNumber, out llOINo))
                {
                    lblErrMsg.Text = "Please enter valid OMS id";
                    return bRet;
                }

                lstrQuery = " select oib_int_ordinstruct_id, oib_client_id, oib_symbol, ";
                lstrQuery += " oib_side, oib_price,oib_exchange_id ";
                lstrQuery += ",OIB_QUANTITY,OIB_NSE_OUT_QTY,OIB_BSE_OUT_QTY,OIB_TOT_EXEC_QTY,OIB_PREV_EXEC_QTY,OIB_SOURCE_FLAG,OIB_DEALER_ID,OIB_ORDER_TYPE ";
                lstrQuery += " from    order_instruction OO";
                // The subquery picks the highest OIB_SL_NO among the 'Dealing' rows of the same
                // instruction. If serials 1, 2 and 3 are all Dealing, only the row with serial 3
                // is compared. Row 0 is the only row read from here on.
                lstrQuery = lstrQuery + " where OO.oib_int_ordinstruct_id =" + llOINo + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' and OS.oib_int_ordinstruct_id =" + llOINo + ")";
                ldtbOIDtls = clsBALCommon.gobjclsFunction.ExecuteReader(lstrQuery);

                if (oiNumber == string.Empty)
                {
                    lblErrMsg.Text = "Please enter valid OMS id";
                    return bRet;
                }

                if (ldtbOIDtls.Rows.Count == 0)
                {
                    lblErrMsg.Text = "OMS id not found in the database";
                    return bRet;
                }

                // Only the database symbol is upper-cased, so txtSecId.Text must already be in
                // upper case to match.
                if (ldtbOIDtls.Rows[0]["OIB_SYMBOL"].ToString().ToUpper() != txtSecId.Text)
                {
                    lblErrMsg.Text = "Security ID that you have entered is different from that of the OMS ID";
                    return bRet;
                }

                // OIB_SIDE "1" is treated as buy and "2" as sell. Only the first letter of the
                // Buy/Sell combo is compared. An empty combo text makes Substring throw, and the
                // catch turns that into a false result.
                if (ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "1" && cboBuySell.Text.Substring(0, 1) == "S")
                {
                    lblErrMsg.Text = "OMS id is for buying above security";
                    return bRet;
                }

                if (ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "2" && cboBuySell.Text.Substring(0, 1) == "B")
                {
                    lblErrMsg.Text = "OMS id is for selling above security";
                    return bRet;
                }

                if (ldtbOIDtls.Rows[0]["OIB_CLIENT_ID"].ToString() != txtClientId.Text)
                {
                    lblErrMsg.Text = "Client id that you have entered is different from that of the OMS id";
                    return bRet;
                }
                // Order types 1, 2, 5, 7, 9, 10 and B map to book "RL", and types 3 and 4 map to
                // "SL". Any other type leaves lstrBookType empty, so the check below fails unless
                // cboBook is also empty.
                if (ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "1" ||
                        ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "5" ||
                        ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "2" ||
                        ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "9"
                          || ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "7" || ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "10"
                          || ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "B")
                {
                    lstrBookType = "RL";
                }
                else if (ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "3" ||
                         ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "4")
                {
                    lstrBookType = "SL";
                }

                // The comparison is exact and case-sensitive against the combo text.
                if (lstrBookType != cboBook.Text)
                {
                    lblErrMsg.Text = "Book Type that you have entered is different from that of the OMS ID";
                    return bRet;
                }
                // The limit check runs only when the instruction carries a positive price. It
                // splits on whether the entered price is a number or one of the markers
                // "MKT"/"MLT". UserRestrictNBOLimitOI then chooses how a breach is handled: 0
                // opens a warning the user may accept, and any other value blocks with a message.
                if (clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn == 1)
                {
                    double ldclimitprice;
                    double ldtxtPrice;

                    // If OIB_PRICE does not parse, ldclimitprice stays 0 and the whole limit check
                    // is skipped.
                    double.TryParse(ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString(), out ldclimitprice);
                    if (ldclimitprice > 0)
                    {
                        if (txtPrice.Text.ToString() != "MKT" && txtPrice.Text.ToString() != "MLT")
                        {
                            if ((ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "1"))  //Buy Enchancement
                            {
                                // Unparsable price text leaves ldtxtPrice at 0. For a buy this
                                // never exceeds the limit, so it passes here. For a sell, 0 is
                                // below any positive limit, so it is flagged.
                                double.TryParse(txtPrice.Text, out ldtxtPrice);

                                // For example, a buy instruction with limit 100 and an entered
                                // price of 100.5 reaches the warning or the block. An entered
                                // price of exactly 100 passes.
                                if (ldtxtPrice > ldclimitprice)
                                {
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string mstrWrngMsg = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        // gbOrderDontSend is read as soon as OpenPriceWarningForOI
                                        // returns, so the user's choice must already be recorded
                                        // by then. If the flag is set, validation fails. If not,
                                        // checking continues.
                                        OpenPriceWarningForOI(RaldeVia.MiraVex.clsConstantsEnums.EnumForms.OPEN_PRICE_WARNING, true, mstrWrngMsg);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return bRet;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Buy Security at a Price Higher than" + Environment.NewLine + "the Limit Price " + ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                        return bRet;
                                    }
                                }
                            }
                            else if ((ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "2")) //Sell Enchancement
                            {
                                double.TryParse(txtPrice.Text, out ldtxtPrice);

                                // This mirrors the buy case. A sell with limit 100 and an entered
                                // price of 99.95 is flagged, while 100 or more passes.
                                if (ldtxtPrice < ldclimitprice)
                                {
                                    if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                                    {
                                        string mstrWrngMsg = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                        OpenPriceWarningForOI(RaldeVia.MiraVex.clsConstantsEnums.EnumForms.OPEN_PRICE_WARNING, true, mstrWrngMsg);
                                        if (clsVariables.gbOrderDontSend)
                                        {
                                            return bRet;
                                        }
                                    }
                                    else
                                    {
                                        lblErrMsg.Text = "You are trying to Sell Security at a Price Lower than" + Environment.NewLine + "the Limit Price " + ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString() + " Specified in the Order Instruction.";
                                        return bRet;
                                    }
                                }
                            }
                        }
                        else if ((txtPrice.Text.ToString() == "MKT" || txtPrice.Text.ToString() == "MLT"))
                        {
                            // A market or "MLT" price against a positive limit instruction always
                            // triggers either a warning or a block. Any side other than "1" is
                            // worded as Sell.
                            if (clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI == 0)
                            {
                                string Transc = "";
                                if (ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "1")
                                {
                                    Transc = "Buy";
                                }
                                else
                                {
                                    Transc = "Sell";
                                }
                                string mstrWrngMsg = "You are trying to " + Transc + " Security " + txtSecId.Text + " at MKT Price. " + Environment.NewLine + "But the Price Specified in the Order Instruction" + Environment.NewLine + "is Limit Price: " + ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString() + "." + Environment.NewLine + Environment.NewLine + "Do You Want to Continue?";
                                OpenPriceWarningForOI(RaldeVia.MiraVex.clsConstantsEnums.EnumForms.OPEN_PRICE_WARNING, true, mstrWrngMsg);
                                if (clsVariables.gbOrderDontSend)
                                {
                                    return bRet;
                                }
                            }
                            else
                            {
                                if (ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "1")
                                {
                                    lstrBuySell = "Buy";
                                }
                                else
                                {
                                    lstrBuySell = "Sell";
                                }
                                lblErrMsg.Text = "You are trying to " + lstrBuySell + " Security " + txtSecId.Text + " at MKT Price. " + Environment.NewLine + "But the Price Specified in the Order Instruction" + Environment.NewLine + "is Limit Price: " + ldtbOIDtls.Rows[0]["OIB_PRICE"].ToString() + ".";
                                return bRet;
                            }
                        }
                    }
                }
                // This check is separate from the limit block above. It fires for instruction
                // order type "1" whenever the price text is not exactly "MKT", which includes
                // "MLT" and any numeric price.
                if (clsBALCommon.gobjclsVariable.UserMktOIPrcWarn == 1 && ldtbOIDtls.Rows[0]["OIB_ORDER_TYPE"].ToString() == "1" && txtPrice.Text != "MKT")
                {
                    string Transc = "";
                    if (ldtbOIDtls.Rows[0]["OIB_SIDE"].ToString() == "1")
                    {
                        Transc = "Buy";
                    }
                    else
                    {
                        Transc = "Sell";
                    }
                    string mstrWrngMsg = "You are trying to " + Transc + " Security " + txtSecId.Text + " at a Price: " + txtPrice.Text + Environment.NewLine + "But the Price Specified in the Order Instruction is MKT." + Environment.NewLine + "Do You Want to Continue?";
                    OpenPriceWarningForOI(RaldeVia.MiraVex.clsConstantsEnums.EnumForms.OPEN_PRICE_WARNING, true, mstrWrngMsg);
                    if (clsVariables.gbOrderDontSend)
                    {
                        return bRet;
                    }
                }
                // Reached only when every check passed or every warning shown was accepted.
                bRet = true;
            }
            catch (Exception exc)
            {
                // The log tag differs from the method name, so log searches must use this tag.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "ValidateSimultaneousOINumber", "", exc, string.Empty);
            }
            return bRet;   
        }
        /// <summary>
        /// Runs the full submit path. First come the quick form checks and the OMS id check. Then,
        /// in bulk mode, the order is added to or updated in the offline tables and the bulk form
        /// is reactivated. Otherwise the order is validated, price-confirmed and sent. Every failed
        /// step returns early, leaving its message in lblErrMsg.
        /// </summary>
        private void btnBuy_Click(object sender, System.EventArgs e)
		{
			String lsServiceName = string.Empty;
			DataTable dt = new DataTable();
			int lnSerialNo = 0;
			string strOrderType = string.Empty;
			// In square-off mode the typed quantity may not exceed ldqtyToBeSquaredOff. For
			// example, 150 against an open 100 is rejected, and focus goes back to the quantity
			// box.
			if (isSqureOff && clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text.Trim()) > ldqtyToBeSquaredOff)
			{
				lblErrMsg.Text = "Quantity cannot be more than SquareOff Quantity";
                txtQty.Focus();
                return;
			}
			if ((cboProCli.Text.Trim() == string.Empty ||cboProCli.Text.Trim() == ""))
			{
				lblErrMsg.Text = "Invalid combination of Pro/Cli.Please select Pro/Cli.";
				cboProCli.Focus();
				return;
			}
            // The OMS id is validated only when the box is non-empty and its numeric value is not
            // 0. A blank box or "0" skips ValidateOINumber completely.
            if (txtOINo.Text.Length != 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0)
            {
                if (!ValidateOINumber(txtOINo.Text))
                {
                    return;
                }
            }
            // While the bulk order form is open, the button caption decides the mode: "Modify"
            // means update, and anything else means add. The two flags are set as opposites so
            // that only one branch below runs.
            if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null && clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Visible == true)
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
            // In bulk mode nothing is sent to the exchange. The order only goes into an offline
            // table for the bulk form to manage. If OrderEntryRulesValidation fails, the method
            // ends with the form still open and IsBulkOrderEntry still true.
            if (IsBulkOrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder)
                {
                    // The segment letter from GetSegment drives three parallel choices: "F", "G",
                    // or anything else. The same choice picks the transcode, the offline table and
                    // the insert or update method, so all three must stay in step. An instrument
                    // missing from GetSegment makes the indexer throw here, and this path has no
                    // catch.
                    if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "F")
                    {
                        transcode = clsConstantsEnums.EnumInternalTranscode.FO_NEW_ORDER_REQ_IN;
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "G")
                    {
                        transcode = clsConstantsEnums.EnumInternalTranscode.CD_NEW_ORDER_REQ_IN;
                    }
                    else
                    {
                        transcode = clsConstantsEnums.EnumInternalTranscode.BC_NEW_ORDER_REQ_IN;
                    }
                    // SetOrderValues fills mobjOrder from the form, using order number 0 and
                    // serial 1. A false result stops the add, and the method is expected to have
                    // reported why.
                    if (!(SetOrderValues(transcode, 0, 1)))
                    {
                        return;
                    }
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however many times the button is clicked.
                    this.mobjOrder.InvalidOrderEntry -= new clsOrderEntry.InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                    this.mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                    this.mobjOrder.IsBulkOrderEntry = true;
                    if (this.mobjOrder.OrderEntryRulesValidation())
                    {
                        if (clsVariables.gstrAFI && this.txtOINo.Text.Trim() != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.ConvertToInt(this.txtOINo.Text);
                        }
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "F")
                        {
                            lsServiceName = "select * from CDX_ORDERS_OFFLINE";
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "G")
                        {
                            lsServiceName = "select * from CMD_ORDERS_OFFLINE";
                        }
                        else
                        {
                            lsServiceName = "select * from ORDERS_OFFLINE";
                        }

                        // The first query only checks whether the table has any rows. An empty or
                        // null result starts the serial at 1.
                        dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsServiceName);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "F")
                            {
                                lsServiceName = "select max(ORDO_SERIAL_NO) as lnserialno1 from CDX_ORDERS_OFFLINE";
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "G")
                            {
                                lsServiceName = "select max(ORDO_SERIAL_NO) as lnserialno1 from CMD_ORDERS_OFFLINE";
                            }
                            else
                            {
                                lsServiceName = "select max(ORDO_SERIAL_NO) as lnserialno1 from ORDERS_OFFLINE";
                            }
                            dt = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsServiceName);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // The next serial is the current maximum plus one, so a maximum of
                                // 41 gives 42. A null maximum converts through ConvertToInt, whose
                                // result for that case decides the serial.
                                lnSerialNo = clsBALCommon.gobjclsFunction.ConvertToInt(dt.Rows[0][0].ToString());
                                lnSerialNo += 1;
                            }
                            else
                            {
                                lnSerialNo = 1;
                            }
                        }
                        else
                        {
                            lnSerialNo = 1;
                        }
                        // SerialNo is a short. In the default unchecked context, 32768 would wrap
                        // to -32768.
                        mobjOrder.SerialNo = (short)lnSerialNo;

                        // MktType is converted from the book form to the market-type form that the
                        // offline tables store.
                        mobjOrder.MktType = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(mobjOrder.MktType);
                        // The offline row starts with status 'O'. Remaining and filled-today
                        // quantities both equal the total quantity, and remaining disclosed
                        // quantity is 0. The fixed participant, origin, order type and leg values
                        // below are written for every bulk row.
                        mobjOrder.OrdStatus = 'O';
                        // The entry date uses the current culture's default DateTime format, and
                        // the order time uses its long time pattern "T".
                        mobjOrder.OrderEntryDate = System.DateTime.Now.ToString();
                        mobjOrder.OrderTime = System.DateTime.Now.ToString("T");
                        mobjOrder.QtyOriginalInDoubleUploadOrders = mobjOrder.TotQty;
                        mobjOrder.QtyRemInDoubleUploadOrd = mobjOrder.TotQty;
                        mobjOrder.DiscQtyInDoubleUploadOrd = mobjOrder.DiscQty;
                        mobjOrder.DiscQtyRem = 0;
                        mobjOrder.QtyFillTodayUploadOrd = mobjOrder.TotQty;
                        mobjOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(mobjOrder.AONFlg);
                        mobjOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                        mobjOrder.MinFillQtyInDoubleUploadOrd = mobjOrder.MinFillQty;
                        mobjOrder.SettlemnetDays = 7;
                        mobjOrder.CompetitorPeriod = 0;
                        mobjOrder.SolicitorPeriod = 0;
                        mobjOrder.ParticipantType = "A";
                        mobjOrder.ParticipantCode = "898";
                        mobjOrder.CustID = "1442";
                        mobjOrder.Origin = "N";
                        mobjOrder.OrdType = "1L";
                        mobjOrder.LegNoUploadOrd = '1';
                        mobjOrder.SpreadPriceDiffUploadOrd = 0;
                        mobjOrder.SecurityID2 = string.Empty;

                        if ((clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "F"))
                        {
                            // The insert method must match the table queried for the serial above,
                            // or the serial can collide.
                            mobjOrder.InsertIntoCdxUploadOrders();
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "G")
                        {
                            mobjOrder.InsertIntoCmdUploadOrders();
                        }
                        else
                        {
                            mobjOrder.InsertIntoDrvUploadOrders();
                        }
                        // The order of steps matters. The bulk grid is refreshed, the add flag and
                        // IsBulkOrderEntry are cleared, this form is unloaded, and then the bulk
                        // form is activated, so the next click starts clean.
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.DisplayBulkOrder();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
                        IsBulkOrderEntry = false;
                        this.unloadForm();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate();
                        return;
                    }
                }
                else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder)
                {
                    // The modify path picks the same NEW_ORDER transcodes and the same
                    // SetOrderValues arguments as add. The difference is only in how the row is
                    // saved.
                    if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "F")
                    {
                        transcode = clsConstantsEnums.EnumInternalTranscode.FO_NEW_ORDER_REQ_IN;
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "G")
                    {
                        transcode = clsConstantsEnums.EnumInternalTranscode.CD_NEW_ORDER_REQ_IN;
                    }
                    else
                    {
                        transcode = clsConstantsEnums.EnumInternalTranscode.BC_NEW_ORDER_REQ_IN;
                    }
                    if ((this.SetOrderValues(transcode, 0, 1)) == false)
                    {
                        return;
                    }
                    this.mobjOrder.InvalidOrderEntry -= new clsOrderEntry.InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                    this.mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                    this.mobjOrder.IsBulkOrderEntry = true;
                    if (this.mobjOrder.OrderEntryRulesValidation())
                    {
                        lsServiceName = string.Empty;
                        mobjOrder.OrdType = "1L";
                        if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "F")
                        {
                            // Each update method returns a string, and the bulk form's
                            // UpdateBulkOrder consumes it.
                            lsServiceName = this.mobjOrder.UpdateCdxOrdOfflineDrvOrdEntry();
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[this.cboInstrument.Text.ToUpper()] == "G")
                        {
                            lsServiceName = this.mobjOrder.UpdateCmdOrdOfflineDrvOrdEntry();
                        }
                        else
                        {
                            lsServiceName = this.mobjOrder.UpdateDrvOrdOfflineDrvOrdEntry();
                        }
                        // OrdType is forced to "1L" before the update, the same value the add path
                        // writes.
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.UpdateBulkOrder(lsServiceName);
                        IsBulkOrderEntry = false;
                        this.unloadForm();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate();
                        return;
                    }
                }
            }
            else
            {
                try
                {
                    bool lbRet = false;
                    char cOrderValiditySplType = 'N';
                    bool lbPreOpenSelected = false;

                    // The pre-open status is refreshed on every click for the current security and
                    // exchange before the transcode is built.
                    clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecId.Text,cboExchange.Text);

                    if (mobjOrder.orderMode != clsOrderEntry.EnumOrderMode.StopLoss)
                    {
                        // For non-stop-loss orders, getOrderTranscode also returns the session
                        // type and whether a pre-open choice was made. A false choice aborts
                        // without a message.
                        transcode = getOrderTranscode(false, out cOrderValiditySplType, out lbPreOpenSelected);
                        mobjOrder.OrdSessType = cOrderValiditySplType;
                        if (!lbPreOpenSelected)
                        {                           
                            return;
                        }
                        if (!(SetOrderValues(transcode, 0, 1)))
                        {
                            return;
                        }
                    }
                    else if (mobjOrder.orderMode == clsOrderEntry.EnumOrderMode.StopLoss)
                    {
                        // For stop-loss orders the existing OrderNo and SerialNo are reused.
                        // BSEStopLossOrderModify is true only while SetOrderValues runs, and it is
                        // reset on both the failure and success paths.
                        transcode = getOrderTranscode(true, out cOrderValiditySplType, out lbPreOpenSelected);
                        mobjOrder.OrdSessType = cOrderValiditySplType;

                        if (lbPreOpenSelected)
                        {                            
                            clsBALCommon.gobjclsVariable.BSEStopLossOrderModify = true;
                            if (!(SetOrderValues(transcode, mobjOrder.OrderNo, mobjOrder.SerialNo)))
                            {                                
                                clsBALCommon.gobjclsVariable.BSEStopLossOrderModify = false;
                                return;
                            }

                            clsBALCommon.gobjclsVariable.BSEStopLossOrderModify = false;
                        }
                        else
                        {                           
                            return;
                        }
                        // orderMode is set back to StopLoss after SetOrderValues, so the mode
                        // stays stop-loss even if that call changed it.
                        mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.StopLoss;
                    }
                    this.mobjOrder.InvalidOrderEntry -= new clsOrderEntry.InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                    this.mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(this.mobjOrder_InvalidOrderEntry);
                    if (mobjOrder.OrderEntryRulesValidation())
                    {
                        // Item1 says whether a price warning applies to this instrument and
                        // exchange, and Item2 is passed to the warning dialog. Together with
                        // UserConfOrder it selects one of the four branches below.
                        var Exchval = RaldeVia.MiraVex.clsFunctions.GetPriceWarnDetails(this.cboInstrument.Text.Trim(), cboExchange.Text);
                        if (clsBALCommon.gobjclsVariable.UserConfOrder == 1 && Exchval.Item1 == true)
                        {
                            double exchMktPrc = 0;
                            // A last traded price of 0 means the market-watch price is not
                            // available. In that case the order price warning is shown and the
                            // handler waits for the user.
                            exchMktPrc = GetLptFromMktwatch();
                            if (exchMktPrc == 0)
                            {                                                              
                                ShowOrderPriceWarning(cboExchange.Text, txtSecId.Text, cboBook.Text);
                                // This loop pumps messages with DoEvents until PriceWarningResp
                                // turns true. The UI stays responsive, but this handler does not
                                // return until the flag is set.
                                while (!clsVariables.PriceWarningResp)
                                {
                                    Application.DoEvents();
                                }                               
                            }
                            else
                            {
                                // PriceWarningResp is set to true before OpenPriceWarning is
                                // called, so no wait follows on this path.
                                clsVariables.PriceWarningResp = true;
                                OpenPriceWarning(clsConstantsEnums.EnumForms.OPEN_PRICE_WARNING, txtPrice.Text, txtSecId.Text, cboExchange.Text, Exchval.Item2, new InteractiveStructure.MULTI_SEC_LTP_RESP(), exchMktPrc);
                            }                          
                            // The user declined the price. _CheckOrder is cleared, both error
                            // labels are emptied and focus returns to the price box.
                            if (clsVariables.gbOrderDontSend)
                            {
                                _CheckOrder = false;
                                lblErrMsg.Text = string.Empty;
                                lblPriceFreezeErrMsg.Text = string.Empty;
                                txtPrice.Focus();
                                return;
                            }
                            else
                            {
                                _CheckOrder = true;
                                // Instruments marked true in coll_FUTURES pass a strike of 0 to
                                // FreezeValidation. Others pass the strike from txtStkPrc.
                                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                                {
                                    if (!(FreezeValidation(txtSecId.Text, cboInstrument.Text, clsBALCommon.gobjclsFunction.ConvertToLong(txtQty.Text),
                                                           txtPrice.Text, cboExchange.Text, 0, txtExpDt.Text, cboOptType.Text)))
                                    {
                                        lblErrMsg.Text = this._confirmOrder;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!(FreezeValidation(txtSecId.Text, cboInstrument.Text, clsBALCommon.gobjclsFunction.ConvertToLong(txtQty.Text),
                                                               txtPrice.Text, cboExchange.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text), txtExpDt.Text, cboOptType.Text)))
                                    {
                                        lblErrMsg.Text = this._confirmOrder;
                                        return;
                                    }
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.UserConfOrder == 1 && Exchval.Item1 == false)
                        {
                            // With no price warning, freeze validation runs at once. Either result
                            // ends the method, and only a failed check leaves _confirmOrder in
                            // lblErrMsg.
                            _CheckOrder = true;
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                            {
                                if (!(FreezeValidation(txtSecId.Text, cboInstrument.Text, clsBALCommon.gobjclsFunction.ConvertToLong(txtQty.Text),
                                                       txtPrice.Text, cboExchange.Text, 0, txtExpDt.Text, cboOptType.Text)))
                                {
                                    lblErrMsg.Text = this._confirmOrder;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                if (!(FreezeValidation(txtSecId.Text, cboInstrument.Text, clsBALCommon.gobjclsFunction.ConvertToLong(txtQty.Text),
                                                     txtPrice.Text, cboExchange.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text), txtExpDt.Text, cboOptType.Text)))
                                {
                                    lblErrMsg.Text = this._confirmOrder;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.UserConfOrder == 0 && Exchval.Item1 == false)
                        {
                            // When neither confirmation nor a price warning applies, the response
                            // timer is started before SendOrderToORS, the same order
                            // WaitingForResp uses.
                            tmrResp.Start();              
                            SendOrderToORS();
                        }
                        else if (clsBALCommon.gobjclsVariable.UserConfOrder == 0 && Exchval.Item1 == true)
                        {
                            // When the price is unknown, the warning is shown and WaitingForResp
                            // runs on a new thread, so this handler returns at once and the send
                            // happens later from that thread.
                            double exchMktPrc = 0;   
                            exchMktPrc = GetLptFromMktwatch();
                            if (exchMktPrc == 0)
                            {
                                ShowOrderPriceWarning(cboExchange.Text, txtSecId.Text, cboBook.Text);
                                Thread Th = new Thread(() => WaitingForResp());
                                Th.Start();
                            }
                            else
                            {
                                // When a price is known, PriceWarningResp is set first and
                                // OpenPriceWarning is opened. No send call follows in this method.
                                clsVariables.PriceWarningResp = true;
                                OpenPriceWarning(clsConstantsEnums.EnumForms.OPEN_PRICE_WARNING, txtPrice.Text, txtSecId.Text, cboExchange.Text, Exchval.Item2, new InteractiveStructure.MULTI_SEC_LTP_RESP(), exchMktPrc);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions in the send path are logged under this tag and are not shown to
                    // the user.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONTEND, "frmOrderEntryDrv-btnBuyClick", "Exception", ex, "");
                }
            }
        }
        /// <summary>
        /// Resets the form after a declined warning. When called from WaitingForResp's worker
        /// thread, it re-invokes itself on the UI thread before touching any controls.
        /// </summary>
        private void SetFocusOnPrice()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MainUI(SetFocusOnPrice));
                return; 
            }
            // Clearing _CheckOrder and the error label, then selecting the whole price, lets the
            // user type a new price straight away.
            _CheckOrder = false;
            lblErrMsg.Text = string.Empty;
            txtPrice.SelectAll();
            txtPrice.Focus();
        }

        /// <summary>
        /// Runs off the UI thread. The timer start and SendOrderToORS are marshalled to the UI thread.
        /// </summary>
        private void WaitingForResp()
        {
            // This is an empty spin loop with no sleep, so it keeps a core busy until
            // PriceWarningResp becomes true.
            do { } while (!clsVariables.PriceWarningResp);
            // After the flag, the thread also blocks on _go. If neither is ever released, the
            // thread never finishes and the order is never sent.
            _go.WaitOne();
            // gbOrderDontSend is read only after both waits, so it must be set before _go is
            // released.
            if (clsVariables.gbOrderDontSend)
            {
                SetFocusOnPrice();
                return; 
            }          
            // Invoke blocks this worker until the UI thread has started the timer and sent the
            // order.
            this.Invoke((MethodInvoker)delegate
            {
                tmrResp.Start();
                SendOrderToORS();
            });
        }    
		#endregion
	}
}

/*
 * Places and edits two-leg spread orders from an order-entry form, and handles the form's keys and
 * timer. The buy button takes one of two paths. If a bulk-order window is involved, it writes a
 * new offline row with the next serial number or builds an update statement, hands the result to
 * that window, and closes this form. Otherwise it picks a transaction code, fills mobjSpreadOrder
 * through SetSpreadOrdValues or SetSpreadModifyValues, and sends the order. Sending goes either
 * straight through SendOrderToORS with tmrResp started, or through a confirm step finished by the
 * Ctrl key, or through SendOrder for margin requests. The key handlers step quantity by lot and
 * price by tick, filter price keystrokes and map shortcut keys. The handlers share transcode,
 * minLot, _CheckOrder, _confirmOrder and lblErrMsg, whose text acts as state between them.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.FenreNor;
using System.Threading;
using System.Data;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
namespace EvtaNo.BNCSUI
{
    public partial class frmSpreadOrderEntry : Form
    {
        #region Events

        /// <summary>
        /// Chooses between the bulk-order path and the live order path, then fills and sends or
        /// stores mobjSpreadOrder. Any exception raised along the way is logged and replaced by a
        /// generic message in lblErrMsg, so the click handler itself never throws.
        /// </summary>
        private void btnBuy_Click(Object sender, EventArgs e)
        {
            
			int lnOrdrSrlNo=0;
			string strQuery = string.Empty;
			DataTable objBlotterTable = new DataTable();
			string strOrder = string.Empty;
			string strOrigin=string.Empty;

            string strMktType = string.Empty;
            try
            {
                // Only a non-empty order number that converts to a non-zero value is checked; "0"
                // or an empty box skips the check, and a failed check stops the click before any
                // state changes.
                if (txtOINo.Text.Length > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0)
                {
                    if (!ValidateOINumber(txtOINo.Text))
                    {
                        return;
                    }
                }
                 // When the bulk window is visible, the button caption picks modify or add, and
                 // the two flags are always set as opposites. IsBulkOrderEntry is then forced true
                 // so the branch below handles the click.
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
                // In bulk mode, if neither the add flag nor the modify flag is set, neither branch
                // runs and the click does nothing.
                if (IsBulkOrderEntry)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder)
                    {
                        #region "Spread order placing"
                        // A pending margin request blocks bulk adds; the message is shown and
                        // nothing is stored.
                        if (clsVariables.SpreadOrdEntryMarginRequest ==true)
                        {
                            lblErrMsg.Text = "Know your margin not available";
                            return;
                        }
                        // The segment map is keyed by the upper-cased instrument text; "F" selects
                        // the CDX local entry code, and any other value selects the FS local code.
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                        {
                            transcode = clsConstantsEnums.EnumInternalTranscode.CDX_LOC_ORDER_ENTRY;
                        }
                        else
                        {
                            transcode = clsConstantsEnums.EnumInternalTranscode.FS_LOC_ORDER_ENTRY;
                        }
                        // CommTransCode is fixed to the spread entry code, while transcode varies
                        // by segment and is what SetSpreadOrdValues receives.
                        mobjSpreadOrder.CommTransCode = clsConstantsEnums.EnumInternalTranscode.SPREADORDENTRY;
                        // Order number 0 and serial 1 mark a fresh order; a false result ends the
                        // click with nothing inserted.
                        if (!SetSpreadOrdValues(transcode, 0, 1))
                        {
                            return;
                        }
                        
                        if ((clsVariables.gstrAFI) && (txtOINo.Text.Trim() != string.Empty))
                        {
                            lnOrdrSrlNo = clsBALCommon.gobjclsFunction.ConvertToInt(txtOINo.Text);
                        }

						// The next serial number is the table's maximum ORDO_SERIAL_NO plus one,
						// or 1 when the table is empty or either query returns null. For example,
						// a maximum of 41 gives 42. The table is chosen by
						// mobjSpreadOrder.Segment.
						if (mobjSpreadOrder.Segment == "F")
						{
							strQuery = "select * from CDX_ORDERS_OFFLINE";
							objBlotterTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

							if(objBlotterTable != null)
							{
								if(objBlotterTable.Rows.Count > 0)
								{
									strQuery = "select max(ORDO_SERIAL_NO) as lnserialno1 from CDX_ORDERS_OFFLINE";
									objBlotterTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

									if(objBlotterTable!=null)
									{
										if(objBlotterTable.Rows.Count>0)
										{
											lnOrdrSrlNo=clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(objBlotterTable.Rows[0][0]));                        
											lnOrdrSrlNo++;
										}
										else
										{
											lnOrdrSrlNo=1;
										}
									}
									else
									{
										lnOrdrSrlNo=1;
									} 
								}
								else
								{
									lnOrdrSrlNo=1;
								}
							}
							else
							{
								lnOrdrSrlNo=1;
							}
						}
						else
						{
							// Same serial rule as above, applied to the non-CDX offline table.
							strQuery = "select * from ORDERS_OFFLINE";
							objBlotterTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

							if(objBlotterTable != null)
							{
								if(objBlotterTable.Rows.Count > 0)
								{
									strQuery = "select max(ORDO_SERIAL_NO) as lnserialno1 from ORDERS_OFFLINE";
									objBlotterTable = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery);

									if(objBlotterTable!=null)
									{
										if(objBlotterTable.Rows.Count>0)
										{
											lnOrdrSrlNo=clsBALCommon.gobjclsFunction.ConvertToInt(Convert.ToString(objBlotterTable.Rows[0][0]));                        
											lnOrdrSrlNo++;
										}
										else
										{
											lnOrdrSrlNo=1;
										}
									}
									else
									{
										lnOrdrSrlNo=1;
									} 
								}
								else
								{
									lnOrdrSrlNo=1;
								}
							}
							else
							{
								lnOrdrSrlNo=1;
							}
						}

						// Origin code from the session label: "PostClose" gives P, "Open" gives N,
						// and any other text gives O.
						if (lblSession.Text == "PostClose")
						{
							strOrigin = "P";
						}
						else if (lblSession.Text == "Open")
						{
							strOrigin = "N";
						}
						else
						{
							strOrigin = "O";
						}

						// BSP maps to B and SSP to S. For any other order type strOrder stays
						// empty, and Convert.ToChar below then throws a FormatException, which the
						// outer catch turns into the generic error.
						if (mobjSpreadOrder.OrdType == "BSP")
						{
							strOrder = "B";
						}
						else if (mobjSpreadOrder.OrdType == "SSP")
						{
							strOrder = "S";
						}

						// Each leg's security ID comes from the SEM_SMST_SECURITY_ID column of its
						// token row.
						mobjSpreadOrder.SecurityID = Convert.ToString(mobjSpreadOrder.TokenID1["SEM_SMST_SECURITY_ID"]);
						mobjSpreadOrder.SecurityID2 = Convert.ToString(mobjSpreadOrder.TokenID2["SEM_SMST_SECURITY_ID"]);
						// The cast to short is unchecked by default, so a serial above 32767 wraps
						// to a negative value.
						mobjSpreadOrder.SerialNo = (short)lnOrdrSrlNo;
						// The book-style market type held on the order is replaced by its
						// market-string form before the insert.
						mobjSpreadOrder.MktType=clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(mobjSpreadOrder.MktType);
						mobjSpreadOrder.BuySellIndicator = Convert.ToChar(strOrder);
						mobjSpreadOrder.OrdStatus = 'O';
						// The entry date uses the current culture's default format, and the time
						// uses the long-time "T" pattern.
						mobjSpreadOrder.OrderEntryDate = DateTime.Now.ToString();
						mobjSpreadOrder.OrderTime = DateTime.Now.ToString("T");
						// Original, remaining and filled-today quantities all start at the total
						// quantity, while the remaining disclosed quantity starts at zero.
						mobjSpreadOrder.QtyOriginalInDoubleUploadOrders = mobjSpreadOrder.TotQty;
						mobjSpreadOrder.QtyRemInDoubleUploadOrd = mobjSpreadOrder.TotQty;
						mobjSpreadOrder.DiscQtyInDoubleUploadOrd = mobjSpreadOrder.DiscQty;
						mobjSpreadOrder.DiscQtyRem = 0;
						mobjSpreadOrder.QtyFillTodayUploadOrd = mobjSpreadOrder.TotQty;
						mobjSpreadOrder.MKTFlg = "0";
						mobjSpreadOrder.AonFlagUploadOrd = clsBALCommon.gobjclsFunction.ConvertToInt(mobjSpreadOrder.AONFlg);
						mobjSpreadOrder.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
						mobjSpreadOrder.MinFillQtyInDoubleUploadOrd = mobjSpreadOrder.MinFillQty;
						// Settlement days, competitor and solicitor periods, participant code and
						// custodian ID are fixed literals here, not taken from the form.
						mobjSpreadOrder.SettlemnetDays = Convert.ToInt16(7);
						mobjSpreadOrder.CompetitorPeriod = 0;
						mobjSpreadOrder.SolicitorPeriod = 0;
						mobjSpreadOrder.ParticipantCode = "898";
						mobjSpreadOrder.CustID = "1442";
						mobjSpreadOrder.Origin = strOrigin;
						// The order-level OC and UV values are copied from leg one, and the leg
						// number is set to '1'.
						mobjSpreadOrder.OC = mobjSpreadOrder.OC1;
						mobjSpreadOrder.UV = mobjSpreadOrder.UV1;
						mobjSpreadOrder.LegNoUploadOrd = '1';
						mobjSpreadOrder.SpreadPriceDiffUploadOrd = 0;
						mobjSpreadOrder.MITFlg = string.Empty;


						// The insert target is chosen from the instrument combo's segment, while
						// the serial number above came from mobjSpreadOrder.Segment.
						if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
						{
							mobjSpreadOrder.InsertIntoCdxUploadOrders();
						}
						else
						{
							mobjSpreadOrder.InsertIntoDrvUploadOrders();
						}
						// The bulk grid is refreshed before this form is unloaded. Clearing the
						// add flag afterwards means the next click must set it again through the
						// caption check.
						clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.DisplayBulkOrder();
                        UnloadForm();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder = false;
						
                        #endregion
                    }
					else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder)
                    {
                        #region "Spread Order Modifying"

                        // Bulk modify repeats the add path's margin check, transaction-code choice
                        // and SetSpreadOrdValues call before building the update.
                        if (clsVariables.SpreadOrdEntryMarginRequest == true)
                        {
                            lblErrMsg.Text = "Know your margin not available";
                            return;
                        }

                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                        {
                            transcode = clsConstantsEnums.EnumInternalTranscode.CDX_LOC_ORDER_ENTRY;
                        }
                        else
                        {
                            transcode = clsConstantsEnums.EnumInternalTranscode.FS_LOC_ORDER_ENTRY;

                        }
                        mobjSpreadOrder.CommTransCode = clsConstantsEnums.EnumInternalTranscode.SPREADORDENTRY;
                        if (!SetSpreadOrdValues(transcode, 0, 1))
                        {
                            return;
                        }

                       
                        if ((clsVariables.gstrAFI) && (txtOINo.Text.Trim() != string.Empty))
                        {
                            lnOrdrSrlNo = clsBALCommon.gobjclsFunction.ConvertToInt(txtOINo.Text);
                        }
						if (lblSession.Text=="PostClose")
						{
							strOrigin="P";
						}
						else if (lblSession.Text=="Open")
						{
							strOrigin="N";
						}
						else
						{
							strOrigin="O";
						}
						if (mobjSpreadOrder.OrdType=="BSP")
						{
							strOrder="B";
						}
						else if (mobjSpreadOrder.OrdType=="SSP")
						{
							strOrder="S";
						}
						
						// Both leg security IDs are set before the segment-specific update
						// statement is built. That statement comes back as a string and is passed
						// to the bulk window.
						strQuery=String.Empty;
                       mobjSpreadOrder.SecurityID = Convert.ToString(mobjSpreadOrder.TokenID1["SEM_SMST_SECURITY_ID"]);
						mobjSpreadOrder.SecurityID2 = Convert.ToString(mobjSpreadOrder.TokenID2["SEM_SMST_SECURITY_ID"]);
						if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
						{
							strQuery = mobjSpreadOrder.UpdateCdxOrdOfflineDrvOrdEntry();
						}
						else
						{
							strQuery = mobjSpreadOrder.UpdateDrvOrdOfflineDrvOrdEntry();
						}

						// UpdateBulkOrder runs the returned statement. Teardown then matches the
						// add path, and the modify flag is cleared last.
						clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.UpdateBulkOrder(strQuery);
                        UnloadForm();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.Activate();
                        clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder = false;

                        #endregion
                    }
                    
                }
                 else
                 {

                     #region "Spread other normal order placing"

                     // islocalOff is true whenever the session is neither Close nor PreOpenEnd, or
                     // when it is PreOpenEnd and the pre-open status is I, R or M. For example,
                     // "Open" gives true, "Close" gives false, and "PreOpenEnd" with status "R"
                     // gives true.
                     bool islocalOff = ((lblSession.Text != "Close" && lblSession.Text != "PreOpenEnd") || ((clsBALCommon.gobjclsVariable.gsPreOpenStatus == "I" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "R" || clsBALCommon.gobjclsVariable.gsPreOpenStatus == "M") && lblSession.Text == "PreOpenEnd"));
                     if (islocalOff)
                     {
                         transcode = clsConstantsEnums.EnumInternalTranscode.FS_LOC_ORDER_ENTRY;
                     }
                     else
                     {
                         transcode = clsConstantsEnums.EnumInternalTranscode.FS_ORDER_ENTRY;
                     }

                    // For non-edit orders, a margin request switches both codes to the margin
                    // code. Otherwise the segment and islocalOff pick one of four codes: F with
                    // true gives CDX_LOC, F with false gives CDXFS_ORDER_ENTRY, other with true
                    // gives FS_LOC, and other with false gives FS_ORDER_ENTRY.
                    if (mobjSpreadOrder.orderMode != clsOrderEntry.EnumOrderMode.EditOrder)
                    {
                        if (clsVariables.SpreadOrdEntryMarginRequest == true)
                        {
                            transcode = clsConstantsEnums.EnumInternalTranscode.MARGINSPREADORD;
                            mobjSpreadOrder.CommTransCode = clsConstantsEnums.EnumInternalTranscode.MARGINSPREADORD;
                        }
                        else
                        {

                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                            {
                                if (islocalOff)
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.CDX_LOC_ORDER_ENTRY;
                                }
                                else
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.CDXFS_ORDER_ENTRY;
                                }
                            }
                            else
                            {
                                if (islocalOff)
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.FS_LOC_ORDER_ENTRY;
                                }
                                else
                                {
                                    transcode = clsConstantsEnums.EnumInternalTranscode.FS_ORDER_ENTRY;
                                }
                            }
                            // The closed-market notice is shown only when islocalOff is false,
                            // that is, on the CDXFS or FS order-entry codes.
                            if (!islocalOff)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("The market is closed currently. Your order would be placed as an offline order instead", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            mobjSpreadOrder.CommTransCode = clsConstantsEnums.EnumInternalTranscode.SPREADORDENTRY;
                        }
                        // As with bulk adds, order number 0 and serial 1 describe a new order, and
                        // a false result stops here.
                        if (!SetSpreadOrdValues(transcode, 0, 1))
                        {
                            return;
                        }
                    }
                    else if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.EditOrder)
                    {
                        if (clsVariables.SpreadOrdEntryMarginRequest == true)
                        {
                            transcode = clsConstantsEnums.EnumInternalTranscode.MARGINSPREADORD;
                            mobjSpreadOrder.CommTransCode = clsConstantsEnums.EnumInternalTranscode.MARGINSPREADORD;
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToUpper()] == "F")
                            {
                                transcode = clsConstantsEnums.EnumInternalTranscode.FOMODIFY;
                                strMktType = "F";
                            }
						    else
						    {
							    transcode = clsConstantsEnums.EnumInternalTranscode.EQMODIFY;
							    strMktType = "D";
						    }
                        }

                        // Operator users, and 'T' users when the remote flag is set, modify using
                        // the order's current number and serial. Everyone else uses the highest
                        // stored serial for leg "1" and leg "2".
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ||
                            (clsBALCommon.gobjclsLogin.UserType == 'T' && clsVariables.gbRemoteFlag))
                        {
                            if (!SetSpreadOrdValues(transcode, mobjSpreadOrder.OrderNo, mobjSpreadOrder.SerialNo))
                            {
                                return;
                            }
                        }
                        else
                        {
                            int lMaxSerialNo1 = 0;
                            int lMaxSerialNo2 = 0;
                            short lmaxSerialNo1 = 0, lmaxSerialNo2 = 0;
							// If TryParse fails, the serial stays 0; the short casts below wrap
							// for values above 32767.
							Int32.TryParse(Convert.ToString(mobjSpreadClientQuery.GetMaxSerialNo(mobjSpreadOrder.OrderNo, "1", strMktType)), out lMaxSerialNo1);
							Int32.TryParse(Convert.ToString(mobjSpreadClientQuery.GetMaxSerialNo(mobjSpreadOrder.OrderNo, "2", strMktType)),out lMaxSerialNo2);
							lmaxSerialNo1 = (short)lMaxSerialNo1;
							lmaxSerialNo2 = (short)lMaxSerialNo2;
							if (!SetSpreadModifyValues(transcode, mobjSpreadOrder.OrderNo, lmaxSerialNo1, lmaxSerialNo2))
							{
								return;
							}
						}
                    }
                    // Outside margin requests, confirmation mode calls FreezeValidation. A false
                    // result leaves _confirmOrder in lblErrMsg and _CheckOrder set, so the Ctrl
                    // key in the form's KeyDown handler sends the order. A true result returns
                    // without sending.
                    if (!clsVariables.SpreadOrdEntryMarginRequest)
                    {
                        if (clsBALCommon.gobjclsVariable.UserConfOrder == 1)
                        {
                            _CheckOrder = true;
                            if (!FreezeValidation(txtSecId.Text, cboInstrument.Text,
                                clsBALCommon.gobjclsFunction.ConvertToLong(txtQty1.Text), txtPrice1.Text,
                                cboExchange.Text, 0, txtExpDt1.Text, cboOptType.Text))
                            {
                                lblErrMsg.Text = _confirmOrder;
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            // The timer starts before sending so tmrResp_Tick can prompt if no
                            // response arrives.
                            tmrResp.Start();
                            SendOrderToORS(); 
                        }
                    }
                    else
                    {
                        // The margin path sends directly and disables Buy, Cancel and the margin
                        // button while the request is pending.
                        SendOrder(transcode);
                        btnBuy.Enabled = false;
                        btnCancel.Enabled = false;
                        btnKYM.Enabled = false;
                        clsVariables.SpreadOrdEntryMarginRequest = true;
                    }
                }
                #endregion
            }
            catch (Exception objEx)
            {
                // The exception is logged as a UI error under the order-entry request type before
                // the user sees the generic message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSpreadOrderEntry-btnBuyClick", "Exception", objEx, string.Empty, clsConstantsEnums.EnumCriticality.UIError, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.OrderEntry);

                lblErrMsg.Text = "Some problem in sending the order.";
            }
        }
        #region Textbox

        /// <summary>
        /// Steps the quantity by the market lot on Up/Down keys
        /// </summary>
        private void txtQty1_KeyDown(Object eventSender, KeyEventArgs e)
        {
            // In bulk or pending-order mode, minLot is refreshed from the security, instrument and
            // txtExpDt; otherwise the existing minLot field is used as it stands.
            if (IsBulkOrderEntry || clsBALCommon.gobjclsVariable.IsSpreadPendingOrders)
        	{
                minLot = clsBALCommon.gobjclsFunction.getMinMktLot(this.txtSecId.Text,this.cboInstrument.Text,this.txtExpDt.Text);
        	}
       		// A minLot of 0 turns off stepping, and this also avoids dividing by zero below.
       		if (minLot != 0)
        	{
        		// Down arrow: an exact multiple drops one lot only if the result stays positive;
        		// other values round down to a multiple, or up to one lot if below it. With a lot
        		// of 25: 50 becomes 25, 25 stays 25, 60 becomes 50, and 10 becomes 25.
        		if( e.KeyCode == Keys.Down)
			        {
				
				        if(this.txtQty1.Text != string.Empty)
				        {
					        int lnOrderQty = 0;
					        // Text that does not parse gives 0, which leaves the box unchanged.
					        int.TryParse(this.txtQty1.Text, out lnOrderQty);
					        if (lnOrderQty != 0)
					        {
						        if(lnOrderQty % minLot == 0)
						        {
							        if(lnOrderQty - minLot > 0)
							        {
								        this.txtQty1.Text =Convert.ToString( lnOrderQty - minLot);
							        }
						        }
						        else
						        {
							        int lnLotSize = lnOrderQty / minLot;
							        if(lnLotSize == 0)
							        {
								        this.txtQty1.Text = Convert.ToString(minLot);
							        }
							        else
							        {
								        this.txtQty1.Text = Convert.ToString(lnLotSize * minLot);
							        }
						        }
					        }
				        }
			        }
			        else if(e.KeyCode == Keys.Up)
			        {
				
				        if(this.txtQty1.Text != string.Empty)
				        {
					        int lnValue = int.Parse(this.txtQty1.Text);
					        if(lnValue != 0)
					        {
						        if(lnValue % minLot == 0)
						        {
							        this.txtQty1.Text = Convert.ToString(lnValue + minLot);
						        }
						        else
						        {
							        int lnLotSize = lnValue / minLot;
							        if(lnLotSize == 0)
							        {
								        this.txtQty1.Text = Convert.ToString(minLot);
							        }
							        else
							        {
								        this.txtQty1.Text = Convert.ToString((lnLotSize + 1) * minLot);
							        }
						        }
					        }
				        }
			        }
        	}
            // Any key in the quantity box disables Hold and makes Enter trigger Buy.
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                this.AcceptButton = btnBuy;
            }
        }

        /// <summary>
        /// Steps the price by the tick size on Up/Down keys
        /// </summary>
        private void txtPrice1_KeyDown(Object eventSender, KeyEventArgs e)
        {
            // Prices step by one tick. The F segment uses TickSizeCDX with four decimals, and
            // other segments use TickSizeDerivative with two. For example, 100.50 with a 0.05 tick
            // becomes "100.45" on Down.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double dblCurPrice, dblPrevPrice;
                if (e.KeyCode == Keys.Down)
                {
                    // Down is skipped for empty text or "0", so stepping down never starts from a
                    // blank box.
                    if (txtPrice1.Text != string.Empty && txtPrice.Text != "MKT" && txtPrice1.Text != "0")
                    {
                        Double.TryParse(txtPrice1.Text, out dblPrevPrice);
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                        {
                            dblCurPrice = dblPrevPrice - clsBALCommon.gobjclsVariable.TickSizeCDX;
                            txtPrice1.Text = dblCurPrice.ToString("f" + (System.Convert.ToString(4)));
                        }
                        else
                        {
                            dblCurPrice = dblPrevPrice - clsBALCommon.gobjclsVariable.TickSizeDerivative;
                            txtPrice1.Text = dblCurPrice.ToString("f" + System.Convert.ToString(2));
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up is allowed on empty text; TryParse gives 0, so the first press shows
                    // exactly one tick.
                    if (txtPrice1.Text != "MKT")
                    {
                        Double.TryParse(txtPrice1.Text, out dblPrevPrice);
                        if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                        {
                            dblCurPrice = dblPrevPrice + clsBALCommon.gobjclsVariable.TickSizeCDX;
                            txtPrice1.Text = dblCurPrice.ToString("f" + System.Convert.ToString(4));
                        }
                        else
                        {
                            dblCurPrice = dblPrevPrice + clsBALCommon.gobjclsVariable.TickSizeDerivative;
                            txtPrice1.Text = dblCurPrice.ToString("f" + System.Convert.ToString(2));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To Validate Only Numeric and decimal
        /// </summary>
        private void txtPrice1_KeyPress(Object eventSender, KeyPressEventArgs e)
        {
            // A minus sign is refused with a beep if the text already has one, unless the whole
            // text is selected and will be replaced.
            if (e.KeyChar == '-')
            {
                if (txtPrice1.Text.Contains("-") && txtPrice1.SelectedText.Length != txtPrice1.Text.Length)
                {
                    Microsoft.VisualBasic.Interaction.Beep();
                    e.Handled = true;
                    return;
                }
            }
            else if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46) || (Strings.Asc(e.KeyChar) == (char)Keys.Back))
            {
                // Once a dot exists, a second dot is refused. Further keys are refused when the
                // part after the dot already has 4 digits (F) or 2 digits (others), unless all
                // text is selected. The count is taken from the whole text, not the caret
                // position, so "12.34" in a non-F segment refuses any digit.
                if (txtPrice1.Text.Contains("."))
                {
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    if ((clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F"))
                    {
                        if (txtPrice1.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtPrice1.SelectedText.Length != txtPrice1.Text.Length)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        if (txtPrice1.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtPrice1.SelectedText.Length != txtPrice1.Text.Length)
                        {
                            e.Handled = true;
                        }
                    }
                    // Backspace is always let through, overriding the refusals above.
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                    }
                }
            }
            else
            {
                // Any other character is refused with a beep.
                Microsoft.VisualBasic.Interaction.Beep();
                e.Handled = true;
            }
        }

        private void frmSpreadOrderEntry_MouseMove(Object sender, MouseEventArgs e)
        {
            // Mouse movement clears the error label, but leaves the response and confirmation
            // texts in place because the confirm-and-send step depends on _confirmOrder.
            if (lblErrMsg.Text != _resp && lblErrMsg.Text != _confirmOrder)
            {
                lblErrMsg.Text = string.Empty;

            }
        }

        #endregion
        #region Timer

        /// <summary>
        /// Timer to monitor if the respose has reached the terminal within x seconds
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="eventArgs"></param>
        private void tmrResp_Tick(System.Object eventSender, System.EventArgs eventArgs)
        {
            string strBNKName= string.Empty;
            // When a response from the external bank is still awaited, the timer stops and asks
            // whether to continue. Yes re-enables Buy and No re-enables Cancel, and either way the
            // wait flag is cleared. The bank name is filled in only for Buy.
            if (isResFromITS)
            {
                if (cboBuySell.Text == "Buy")
                {
                    strBNKName = cboBankName.Text;
                }

                tmrResp.Enabled = false;
                if (MessageBox.Show("There is no response from " + strBNKName + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    btnBuy.Enabled = true;
                    tmrResp.Enabled = false;
                }
                else
                {
                    btnCancel.Enabled = true;
                    tmrResp.Enabled = false;
                }
                isResFromITS = false;
            }
            else if (!btnCancel.Enabled)
            {
                tmrResp.Enabled = false;
                if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", MessageBoxIcon.Asterisk) == 1)
                {
                    btnCancel.Enabled = true;
                }
                else
                {
                    tmrResp.Enabled = true;
                }
            }
            else
            {
                tmrResp.Enabled = false;
            }
        }
        #endregion


        #region KeyDown
        /// <summary>
        /// KeyDown event
        /// </summary>
        /// <param name="eventSender"></param>
        /// <param name="e"></param>
        private void frmSpreadOrderEntry_KeyDown(System.Object eventSender, KeyEventArgs e)
        {
            // For a new order (empty order number), F2 sets SSP and F1 sets BSP, and any key makes
            // Enter trigger Buy.
            if (txtOINo.Text.Length == 0)
            {
                if (e.KeyData == Keys.F2)
                {
                    cboOrdType.Text = "SSP";
                }
                else if (e.KeyData == Keys.F1)
                {
                    cboOrdType.Text = "BSP";
                }
                AcceptButton = btnBuy;
            }
            // Ctrl sends the order only when confirmation is pending, meaning _CheckOrder is set
            // and the label still shows _confirmOrder; otherwise it prompts the user to press
            // Enter.
            if (btnCancel.Enabled && e.KeyCode == Keys.ControlKey)
            {
                if (!_CheckOrder || lblErrMsg.Text != _confirmOrder)
                {
                    lblErrMsg.Text = " Press enter to send order";
                    return;
                }
                tmrResp.Start();

                SendOrderToORS();
            }
            // F6 joins both legs' expiries. If the joined value is empty, or the spread security
            // fails validation, nothing opens; otherwise a market-depth query opens for the
            // validated security ID.
            if(e.KeyCode == Keys.F6)
            {
				string strSecID = string.Empty;
				string Concatenateddate = string.Empty;
                Concatenateddate = clsBALCommon.gobjclsFunction.getConcatenateDate(this.txtExpDt.Text, this.txtExpDt1.Text);
				if(Concatenateddate != string.Empty)
				{	
					if(clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(this.txtSecId.Text, this.cboInstrument.Text, Concatenateddate, this.cboOptType.Text, this.txtStkPrc.Text, this.cboExchange.Text,ref strSecID))
					{
						clsMain.gobjFrmMdi.OpenMBPFrmQuery(this.cboExchange.Text, this.cboInstrument.Text, this.txtSecId.Text, Concatenateddate, this.cboOptType.Text, this.txtStkPrc.Text, strSecID, "SS");
						
                        // For an existing order, the blotter snapshot and quantity are pushed into
                        // an already open depth window. The market-by-price window is used when
                        // simultaneous MBP is on, the instrument is EQUITY and the exchange is
                        // ALL; otherwise the MBP window is used.
                        if(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOINo.Text) != 0)
						{
							
							clsBALCommon.gobjclsVariable.F6InvokedFromF1F2 = true;
                            clsBALCommon.gobjclsVariable.F6InvokedFromScreen = clsConstantsEnums.EnumForms.SpreadOrderEntry;
							BlotterSnapShot lBlotterObj = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtOINo.Text));
							BlotterQuantity objBlotWindow = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(lBlotterObj.OIB_ID);
                            if (clsBALCommon.gobjclsVariable.UserSimultaneousMBP == 1 && lBlotterObj.InstrumentType == "EQUITY" && lBlotterObj.Exchange == "ALL")
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BlotterSnapShot = lBlotterObj;
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BlotterQty = objBlotWindow;
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.BringToFront();
                                    clsMain.gobjFrmMdi.gobjfrmMktByPrice.PopulateDataFrmBotter();
                                }
                            }
                            else
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BlotterSnapShot = lBlotterObj;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BlotterQty = objBlotWindow;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.ShowInTaskbar = false;
                                    clsMain.gobjFrmMdi.gobjfrmMBP.BringToFront();
                                    clsMain.gobjFrmMdi.gobjfrmMBP.PopulateDataFrmBotter();
                                }
                            }
							
						}
						
						
					}
				}
				
				
			}
            
            // Alt+F4 is suppressed and goes through UnloadForm instead of the default close.
            if ((e.Alt && e.KeyCode == Keys.F4))
            {
                e.SuppressKeyPress = true;
                UnloadForm();
            }
        }
        #endregion

        

        #region Checkboxes
        /// <summary>
        /// Only checking the box, on a new order (empty or "0"), records the current settings. The
        /// pro/client type is always kept; a non-empty client ID is kept in the CLI or FI slot to
        /// match that type. Unchecking changes nothing.
        /// </summary>
        private void chkRetain_CheckedChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (chkRetain.Checked)
            {
                if (txtOINo.Text == string.Empty || txtOINo.Text == "0")
                {
                    gsRetainCliType = cboProCli.Text;
                    if (cboProCli.Text == "CLI")
                    {
                        if (txtClientId.Text != string.Empty)
                        {
                            gsRetainCLient = txtClientId.Text;
                        }
                    }
                    else if (cboProCli.Text == "FI")
                    {
                        if (txtClientId.Text != string.Empty)
                        {
                            gsRetainFICLient = txtClientId.Text;
                        }
                    }
                }
            }
        }

        #endregion
        #region Text Changed

        /// <summary>
        /// Editing the client ID clears any message and, like the quantity box, disables Hold and
        /// makes Enter trigger Buy.
        /// </summary>
        private void txtClientId_TextChanged_1(Object eventSender, EventArgs eventArgs)
        {
            lblErrMsg.Text = "";
            if (btnHold.Enabled)
            {
                btnHold.Enabled = false;
                AcceptButton = btnBuy;
            }
        }

        #endregion
        private void txtCustID_DoubleClick(Object eventSender, EventArgs eventArgs)
        {
            ShowCustodianList();
        }

        /// <summary>
        /// The custodian list opens on the Up arrow, and also opens when Shift is involved and
        /// either F7 is the key or a key-state check on code 118 matches.
        /// </summary>
        private void txtCustID_KeyUp_1(Object eventSender, KeyEventArgs eventArgs)
        {

            if (eventArgs.KeyCode == Keys.Up)
            {
                ShowCustodianList();
            }
            if (eventArgs.Shift || eventArgs.KeyCode == Keys.ShiftKey)
            {
                if (eventArgs.KeyCode == Keys.F7 || clsFunctions.GetKeyState(118) == -127 || clsFunctions.GetKeyState(118) == -128)
                {
                    ShowCustodianList();
                }
            }
        }
        #endregion
    }

}

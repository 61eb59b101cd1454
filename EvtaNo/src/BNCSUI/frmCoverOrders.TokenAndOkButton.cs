/*
 * Handles the one-time token reply for this cover/bracket order form and the OK path that checks
 * and sends an order. The token handler is attached to the socket layer's event. When a reply
 * arrives it is moved onto the UI thread, decoded, matched against OrderSequenceNo and the client
 * ID, and the result is stored in tokenRecieved and RandomTokenGen. okPerform runs a chain of
 * checks, each stopping early with a message in lblErrMsg. It then picks transcode, checks series
 * and GSM status for equities, and either asks for confirmation or starts tmrResp and sends the
 * order. Series state is kept in form fields and in clsVariables globals, so later OK clicks
 * depend on earlier ones.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Data.OleDb;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
	public partial class frmCoverOrders : System.Windows.Forms.Form
	{

		#region "Functions"


		#region "Subscribe and Unsubscribe to clsSocketlayer"

		/// <summary>
		/// Does nothing if mobjSocketLayer is null. Each call adds another delegate, so pair it
		/// with UnSubscribeEventsforToken; otherwise one reply runs the handler more than once.
		/// </summary>
		private void SubscribeEventsforToken()
		{
			try {
				if ((mobjSocketLayer != null)) {
					mobjSocketLayer.RaiseMFDTokenGenResp += ITS_Token_Received;
				}
			} catch (Exception ex) {
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "SubscribeEventsforToken", ex);
			}
		}

		private void UnSubscribeEventsforToken()
		{
			try {
				if ((mobjSocketLayer != null)) {
					mobjSocketLayer.RaiseMFDTokenGenResp -= ITS_Token_Received;
				}
			} catch (Exception ex) {
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "UnSubscribeEventsforToken", ex);
			}
		}

		/// <summary>
		/// When raised off the UI thread, the handler queues itself through BeginInvoke with the
		/// same bytes and returns, so the body always runs on the UI thread where the labels can be
		/// touched. The bytes are decoded from offset 0 into the response struct, and Twiddle is
		/// applied before any field is read.
		/// </summary>
		public void ITS_Token_Received(byte[] data)
		{
			string strClientId = String.Empty;
			try {
				if (this.InvokeRequired) {
					this.BeginInvoke(new DelegateCrosThreading(ITS_Token_Received), data);
					return;
				}
				RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP g = default(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP);
				g = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, g.GetType());
				g.Twiddle();
				// A reply with another sequence number is ignored, and tokenRecieved is left as it
				// was. Every matched reply sets tokenRecieved to true, whether it succeeded or
				// failed; only a full match also stores the token.
				if (g.RespHeader.SeqNo == OrderSequenceNo) {
					if (g.RespHeader.ErrorId == 0) {
						// Operator users take the client from the global clsVariables.gstrClientId
						// rather than from the text box.
						if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) {
							strClientId = clsVariables.gstrClientId;
						} else {
							strClientId = this.txtClientId.Text.Trim();
						}
						// ClientId arrives as a char array that may be padded, so it is turned
						// into a string and trimmed before the compare. On a mismatch
						// RandomTokenGen keeps its old value.
						if (new string(g.ClientId).Trim() == strClientId) {
							lblErrMsg.Text = "";
							tokenRecieved = true;
							RandomTokenGen = g.Token;
						} else {
							lblErrMsg.Text = "Problem in token generation.Contact system admin.";
							lblErrMsg.Visible = true;
							tokenRecieved = true;
						}
					} else {
						lblErrMsg.Text = "There is some problem in token generation. Contact System Admin.";
						lblErrMsg.Visible = true;
						tokenRecieved = true;
					}
				}
			} catch (Exception ex) {
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "ITS_Token_Received", ex);
			}
		}



		#endregion "to ORS/SPEEDEX coding"

		#endregion
		#region "EVENTS"

		#region "BUTTONS"

		#region "OK"

		private void btnOK_Click(System.Object sender, System.EventArgs e)     //Handles btnOK.Click
			{
			try {
			okPerform();
			} catch (Exception ex) {
			    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "btnOK_Click", ex);
			}

			}

		private void okPerform()
		{
			lblErrMsg.Text = "";
			DataRow dr_Check;
			string strError = string.Empty;
			bool IsValid = false;
			DataTable dtTemp = new DataTable("sem_smst_security_id");
			//Variable for Sgm
			string strISIN = "";
			string sError = "";
			string strQuery = "";
			int iNoOfSeriesResult = 0;
			int iSeriesCount = 0;
			try {
				bool secValid = false;
				// Strike price goes through ConvertToDouble, and the long argument is fixed at
				// zero; validity comes back through secValid.
				clsBALCommon.gobjclsValidation.ValidateSecurity(txtClientId.Text, cboExchId.Text, txtSecurityId.Text, cboInstrument.Text, txtExpDate.Text, cboOptType.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStkPrc.Text), Convert.ToInt64(0), out secValid, out strError);
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders : okPerform()", "Security ID : " + txtSecurityId.Text + " Validity : " + secValid.ToString());
				if (!secValid) {
					this.lblErrMsg.Text = "Invalid Security";
					return;
				}
				//for squareoff quantity
				if (isSqureOff && Convert.ToDouble(txtQty.Text.Trim()) > ldqtyToBeSquaredOff) {
					lblErrMsg.Text = "Quantity cannot be more than SquareOff Quantity";
					txtQty.Focus();
					return;
				}

				// Cover orders: EQUITY takes the plain cover code, the four listed currency and
				// interest-rate instruments take the CUR variant, and everything else takes the
				// online code.
				if (cboOrdType.Text == "Cover") {
					if (cboInstrument.Text == "EQUITY") {
						transcode = EnumInternalTranscode.ADD_COVER_ORDER_REQ_IN;
					} else if (cboInstrument.Text == "OPTCUR" || cboInstrument.Text == "FUTCUR" || cboInstrument.Text == "FUTIRC" || cboInstrument.Text == "FUTIRT") {
						transcode = EnumInternalTranscode.ADD_COVER_ONLINE_ORDER_REQ_IN_CUR;
					} else {
						transcode = EnumInternalTranscode.ADD_COVER_ONLINE_ORDER_REQ_IN;
					}
				} else {
					// The bracket path is blocked entirely when oldORS is 1.
					if (clsVariables.oldORS == 1) {
						lblErrMsg.Text = "This functionality is not available. Please contact System Administrator.";
						return;
					}
					// Bracket codes depend on the instrument group, then on the segment ("G" gives
					// CUR, "F" gives FNO, anything else gives plain), and on Modify versus add. An
					// instrument found in none of the collections leaves transcode at its previous
					// value.
					if (clsBALCommon.gobjclsVariable.coll_EQUITIES[cboInstrument.Text]) {
						if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.Modify) {
							transcode = EnumInternalTranscode.MOD_BRACKET_ORDER_REQ_IN;
						} else {
							transcode = EnumInternalTranscode.ADD_BRACKET_ORDER_REQ_IN;
						}
					} else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text]) {
						string segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.ToString()];
						if (segment == "G") {
							if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.Modify) {
								transcode = EnumInternalTranscode.MOD_BRACKET_ONLINE_ORDER_REQ_IN_CUR;
							} else {
								transcode = EnumInternalTranscode.ADD_BRACKET_ONLINE_ORDER_REQ_IN_CUR;
							}
						} else if (segment == "F") {
							if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.Modify) {
								transcode = EnumInternalTranscode.MOD_BRACKET_ONLINE_ORDER_REQ_IN_FNO;
							} else {
								transcode = EnumInternalTranscode.ADD_BRACKET_ONLINE_ORDER_REQ_IN_FNO;
							}
						} else {
							if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.Modify) {
								transcode = EnumInternalTranscode.MOD_BRACKET_ONLINE_ORDER_REQ_IN;
							} else {
								transcode = EnumInternalTranscode.ADD_BRACKET_ONLINE_ORDER_REQ_IN;
							}
						}
					}
				}

				// In modify mode the serial number comes from ordSerNum, narrowed to short.
				if (mobjOrder.TrailingOrderMode == clsOrderEntry.EnumOrderMode.Modify) {
					mobjOrder.SerialNo = (short)ordSerNum;
				}
				if (!(SetOrderValues(transcode, mobjOrder.OrderNo, mobjOrder.SerialNo))) {
					return;
				}
                // Removing before adding keeps exactly one subscription, however often OK is
                // pressed.
                mobjOrder.InvalidCovOrderEntry -= mobjOrder_InvalidCovOrderEntry;
                mobjOrder.InvalidCovOrderEntry += mobjOrder_InvalidCovOrderEntry;

				clsBALCommon.gobjclsVariable.gsPreOpenStatus = clsBALCommon.gobjclsFunction.Get_PreOpen_Enable(txtSecurityId.Text, cboExchId.Text);
				// Runs only for options when validLimitPrice is set. With a limit of 10.5, a SELL
				// at 10 is rejected and a BUY at 11 is rejected.
				if (clsVariables.validLimitPrice != string.Empty && clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text]) {
					//For Option Price Validation 
					if (cboBuySell.Text.ToUpper() == "SELL") {
						if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text) < clsBALCommon.gobjclsFunction.ConvertToDouble(clsVariables.validLimitPrice)) {
							lblErrMsg.Text = "Please enter price more than '" + clsVariables.validLimitPrice + "'";
							txtLeg2Price.Focus();
							return;
						}
					} else if (cboBuySell.Text.ToUpper() == "BUY" && (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLeg2Price.Text) > clsBALCommon.gobjclsFunction.ConvertToDouble(clsVariables.validLimitPrice))) {
						lblErrMsg.Text = "Please enter price less than '" + clsVariables.validLimitPrice + "'";
						txtLeg2Price.Focus();
						return;
					}
				}
				//Rules Validation
				bool ret;
				ret = false;
				// The rules check gets 0 for Cover and 1 for every other order type.
				if (cboOrdType.Text.Trim() == "Cover") {
					ret = mobjOrder.CoverOrderEntryRulesValidation(0);
				} else {
					ret = mobjOrder.CoverOrderEntryRulesValidation(1);
				}
				if (ret) {
					//Start Sgm functionality
					if (clsBALCommon.gobjclsVariable.coll_FUTURES[mobjOrder.Instrument.Trim()]) {
						clsBALCommon.gobjclsValidation.ValidateDrvSecurity("", mobjOrder.Exchange, mobjOrder.Symbol, mobjOrder.Instrument, mobjOrder.ExpDt, mobjOrder.OptType, mobjOrder.StrikePrice, out IsValid, out strError);
					}
					// The series and GSM handling below runs only for EQUITY. gbSeriesCoverAdd
					// false means the series has not yet been settled for this cover entry.
					if (cboInstrument.Text == "EQUITY") {
						dr_Check = clsBALCommon.gobjclsValidation.ValidateEqSecurity(mobjOrder.SecurityID, mobjOrder.Exchange, mobjOrder.OINo, mobjOrder.ClientID, out IsValid, out strError);
						if ((!clsVariables.gbSeriesCoverAdd)) {
							//Start Sgm functionality
							if (clsBALCommon.gobjclsVariable.UserAvSeries == 0 | mobjOrder.InternalRefID != 0) {
								strQuery = "Select sem_smst_security_id,sem_demat_flg,series " + "from security_exch_map where sem_smst_security_id ='" + mobjOrder.Symbol.Replace("'", "''") + "' and " + "SEM_EXM_EXCH_ID = '" + mobjOrder.Exchange.Replace("'", "''") + "'";
								dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
							} else {
								strISIN = Convert.ToString(dr_Check["ISIN"]);
								if (strISIN == "") {
									strQuery = "Select sem_smst_security_id,sem_demat_flg,series " + "from security_exch_map where sem_smst_security_id ='" + mobjOrder.Symbol.Replace("'", "''") + "' and " + "SEM_EXM_EXCH_ID = '" + mobjOrder.Exchange.Replace("'", "''") + "'";
									dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
								} else {
									strQuery = "Select sem_smst_security_id,sem_demat_flg,isin,series " + "from security_exch_map where isin ='" + strISIN.Replace("'", "''") + "' and " + "SEM_EXM_EXCH_ID = '" + mobjOrder.Exchange.Replace("'", "''") + "'";
									dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
								}
							} 
							// On the ISIN path, a single row decides the series directly. A count
							// other than one, including zero rows, clears gbIsSecCountOneCover and
							// opens the series chooser.
							if (clsBALCommon.gobjclsVariable.UserAvSeries == 1 && strISIN != "") {
								iNoOfSeriesResult = dtTemp.Rows.Count;
								if (iNoOfSeriesResult == 1) {
									clsVariables.gbIsSecCountOneCover = true;
									// With exactly one row, the index iNoOfSeriesResult - 1 is 0.
									// A series that IsSecTradeForTrade accepts marks the series as
									// settled and clears msIsTforT.
									if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(dtTemp.Rows[iNoOfSeriesResult - 1]["SERIES"].ToString(), cboExchId.Text.Trim())) {
										clsVariables.gbSeriesCoverAdd = true;
										msIsTforT = false;
									} else {
										msIsTforT = true;
									}
									msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(dtTemp.Rows[iNoOfSeriesResult - 1]["sem_demat_flg"].ToString());
                                    // A non-empty sError from isGsm shows the price warning. If
                                    // gbOrderDontSend is set afterwards, the order stops here.
                                    clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, "1", txtSecurityId.Text, cboExchId.Text, false, out sError, out iSeriesCount);
									if (sError != string.Empty) {
										// Common Warning Form
										// Open Price Warning
										OpenPriceWarningForOI(EnumForms.enumfrmCoverOrders, true, sError);
										if (clsVariables.gbOrderDontSend) {
											return;
											//Order not Sent
										}
									} else if (msIsTforT) {
										// With no GSM error but a T-for-T series, the user must
										// still pick a series.
										OpenFrmSelectSeries(EnumForms.enumfrmCoverOrders, dtTemp, mobjOrder.Exchange);
									}
								} else {
									clsVariables.gbIsSecCountOneCover = false;
									OpenFrmSelectSeries(EnumForms.enumfrmCoverOrders, dtTemp, mobjOrder.Exchange);
								}
							} else {
								// On the non-ISIN paths, the series and demat flag come from
								// dr_Check and the exchange comes from mobjOrder, not from the
								// combo box.
								if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(dr_Check["SERIES"].ToString(), mobjOrder.Exchange)) {
									clsVariables.gbSeriesCoverAdd = true;
									msIsTforT = false;
								} else {
									msIsTforT = true;
								}
								clsVariables.gbIsSecCountOneCover = true;
								msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(dr_Check["sem_demat_flg"].ToString());
                                clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, "1", txtSecurityId.Text, cboExchId.Text, false, out sError, out iSeriesCount);
								if (sError != string.Empty) {
									// Common Warning Form
									// Open Price Warning
									OpenPriceWarningForOI(EnumForms.enumfrmCoverOrders, true, sError);
									if (clsVariables.gbOrderDontSend) {
										return;
										//Order not Sent
									}
								} else if (msIsTforT) {
									OpenFrmSelectSeries(EnumForms.enumfrmCoverOrders, dtTemp, mobjOrder.Exchange);
								}
							}
							//End Sgm
						} else {
							// Once the series is settled, a single-row result from an earlier
							// click is reused. The stored msDematFlag and msIsTforT fields feed
							// isGsm again; otherwise the symbol query is repeated.
							if (clsVariables.gbIsSecCountOneCover == false) {
								strQuery = "Select sem_smst_security_id,sem_demat_flg,series " + "from security_exch_map where sem_smst_security_id ='" + mobjOrder.Symbol.Replace("'", "''") + "' and " + "SEM_EXM_EXCH_ID = '" + mobjOrder.Exchange.Replace("'", "''") + "'";
								dtTemp = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
								iNoOfSeriesResult = dtTemp.Rows.Count;
								if (iNoOfSeriesResult == 1) {
									clsVariables.gbIsSecCountOneCover = true;
									if (clsBALCommon.gobjclsFunction.IsSecTradeForTrade(dtTemp.Rows[iNoOfSeriesResult - 1]["SERIES"].ToString(), cboExchId.Text.Trim())) {
										msIsTforT = false;
									} else {
										msIsTforT = true;
									}

									msDematFlag = clsBALCommon.gobjclsFunction.ConvertToInt(dtTemp.Rows[iNoOfSeriesResult - 1]["sem_demat_flg"].ToString());
                                    clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, "1", txtSecurityId.Text, cboExchId.Text, false, out sError, out iSeriesCount);
									if (sError != string.Empty) {
										// Common Warning Form
										// Open Price Warning
										OpenPriceWarningForOI(EnumForms.enumfrmCoverOrders, true, sError);
										if (clsVariables.gbOrderDontSend) {
											return;
											//Order not Sent
										}
									}
								}
							} else {
								clsBALCommon.gobjclsFunction.isGsm(msDematFlag, msIsTforT, "1", txtSecurityId.Text, cboExchId.Text, false, out sError, out iSeriesCount);
								if (sError != string.Empty) {
									// Common Warning Form
									// Open Price Warning
									OpenPriceWarningForOI(EnumForms.enumfrmCoverOrders, true, sError);
									if (clsVariables.gbOrderDontSend) {
										return;
										//Order not Sent
									}
								}
							}
						}

						//End Sgm functionality
						if (!clsVariables.gbSeriesCoverAdd &&  (clsMain.gobjFrmMdi.gobjfrmSelectSeries!=null && clsMain.gobjFrmMdi.gobjfrmSelectSeries.Visible)) {
							clsMain.gobjFrmMdi.gobjfrmSelectSeries.Focus();
							return;
						}
					}

					// Both flags are expected to be 0 or 1; any other pair does nothing here. The
					// confirm branches set _CheckOrder and show _confirmOrder instead of sending.
					// With price warnings on, a set gbOrderDontSend clears _CheckOrder and returns
					// focus to the quantity.
					if (clsBALCommon.gobjclsVariable.UserConfOrder == 1 && clsBALCommon.gobjclsVariable.UserPrcWarn == 1) {
						if (clsVariables.gbOrderDontSend) {
                            _CheckOrder = false;
							lblErrMsg.Text = "";
							this.txtQty.Focus();
							return;
						}
						_CheckOrder = true;
						lblErrMsg.Text = _confirmOrder;
						this.Focus();
					} else if (clsBALCommon.gobjclsVariable.UserConfOrder == 1 && clsBALCommon.gobjclsVariable.UserPrcWarn == 0) {
						_CheckOrder = true;
						lblErrMsg.Text = _confirmOrder;
						this.Focus();
					} else if (clsBALCommon.gobjclsVariable.UserConfOrder == 0 && clsBALCommon.gobjclsVariable.UserPrcWarn == 0) {
						// tmrResp is started at 75000 ms, which is 75 seconds, before
						// SendOrderToORS, so the wait covers the whole send. The next branch does
						// the same.
						tmrResp.Interval = 75000;
						tmrResp.Start();
						SendOrderToORS();
					} else if (clsBALCommon.gobjclsVariable.UserConfOrder == 0 && clsBALCommon.gobjclsVariable.UserPrcWarn == 1) {
						tmrResp.Interval = 75000;
						tmrResp.Start();
						SendOrderToORS();
					}
				}
			} catch (Exception ex) {
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "okPerform", ex);
			}
		}
		#endregion

		#region "chkRetain"

		/// <summary>
		/// Only checking the box stores anything; unchecking leaves the retained values untouched.
		/// The client type is always saved. An ID is saved only when non-empty: CLI and FI each go
		/// to their own global, and other types keep no ID.
		/// </summary>
		private void chkRetain_CheckedChanged(System.Object sender, System.EventArgs e)     //Handles chkRetain.CheckedChanged
			{
			try {
			lblErrMsg.Text = "";
			if (chkRetain.Checked) {
				clsBALCommon.gobjclsVariable.gsCovRetainCliType = cboProClient.Text;
				if (cboProClient.Text == "CLI") {
					if (txtClientId.Text != "") {
						clsBALCommon.gobjclsVariable.gsCovRetainCLient = txtClientId.Text;
					}
				} else if (cboProClient.Text == "FI") {
					if (txtClientId.Text != "") {
						clsBALCommon.gobjclsVariable.gsCovRetainFICLient = txtClientId.Text;
					}
				}
			}
			} catch (Exception ex) {
			    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "chkRetain_CheckedChanged", ex);
			}

			}


		#endregion

		#endregion
		#region "TEXTBOX"

		#region "ClientId"

		private void txtClientId_DoubleClick(System.Object sender, System.EventArgs e)     //Handles txtClientId.DoubleClick
			{
			try {
			// ProCli is set for the three proprietary-style client types before ShowClientList,
			// which can then read it.
			if (cboProClient.Text == "CLI-PRO" | cboProClient.Text == "OWN" | cboProClient.Text == "PRO") {
				ProCli = true;
			} else {
				ProCli = false;
			}
			ShowClientList();
			} catch (Exception ex) {
			    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "txtClientId_DoubleClick", ex);
			}

			}

		/// <summary>
		/// Selecting all text on entry lets typing replace the whole client ID.
		/// </summary>
		private void txtClientId_Enter(object sender, EventArgs e)
		{
			try {
				txtClientId.SelectAll();
			} catch (Exception ex) {
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "txtClientId_Enter", ex);
			}
		}

		/// <summary>
		/// The message is cleared on every key-up. Down arrow opens the client list, and so does
		/// the Shift branch when F7 is the key or the key-state check matches. Both branches can
		/// run on the same key-up.
		/// </summary>
		private void txtClientId_KeyUp(object sender, KeyEventArgs e)  //Handles txtClientId.KeyUp
			{
			try {
			lblErrMsg.Text = "";
			if (e.KeyCode == System.Windows.Forms.Keys.Down) {
				ShowClientList();
			}
			if (e.Shift | e.KeyCode == System.Windows.Forms.Keys.ShiftKey) {
				if (e.KeyCode == System.Windows.Forms.Keys.F7 | clsFunctions.GetKeyState(118) == -127 | clsFunctions.GetKeyState(118) == -128) {
					ShowClientList();
				}
			}
			} catch (Exception ex) {
			    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Exception, "frmCoverOrders", "txtClientId_KeyUp", ex);
			}

			}


		#endregion

		#endregion

		#endregion
	}
}

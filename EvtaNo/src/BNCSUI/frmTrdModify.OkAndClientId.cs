/*
 * Handles the trade-modification dialog: the confirm click, closing, activation, new-client edits
 * and the error reply from the order routing socket. The confirm click branches on the global mode
 * flags in clsVariables. Mark-to-delivery goes to ConvertToDelivery. BSE client code or type
 * correction goes to a dedicated request. A plain modification goes out as a binary
 * INT_TRD_MOD_REQ for remote clients, or through SendTradeModifyReq after order-book checks.
 * Activated sets control visibility for those same flags. The error handler stops the resend timer
 * started before a remote send and unlocks the inputs when the response sequence matches SeqTrade.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;


namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Summary description for frmTrdModify.
	/// </summary>
	public partial class frmTrdModify : System.Windows.Forms.Form 
	{
		#region "Button Events"

		/// <summary>
		/// Checks run in a fixed order, and the first failure wins: it writes lblErrorMsg,
		/// re-enables btnOk so the user can retry, and returns without sending anything.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				String lExch = String.Empty, lMktType = String.Empty, lErrMsg = String.Empty, lNewExpDate = String.Empty;

				// Both lookups are keyed by the instrument text; lMktType later selects the
				// segment code (E, D, F or G) and gates the lot and give-up checks.
				lMktType=clsBALCommon.gobjclsVariable.GetSegment[cboInstr.Text];
				lExch=clsBALCommon.gobjclsVariable.GetOrdersTable[cboInstr.Text];

				// Mark-to-delivery takes precedence over every other check, including the client
				// validations below.
				if(clsVariables.MarktoDelivery)
				{
					ConvertToDelivery();
					return;
				}
				// In code-correction mode the new client must pass Client_Validation before the
				// proprietary and account-code checks run.
				if(clsVariables.ClientCodeCorrection)
				{
					if(!clsBALCommon.gobjclsValidation.Client_Validation(txtNewClientId.Text.Trim(), string.Empty ,ref lErrMsg))
					{
						lblErrorMsg.Text=lErrMsg;
						btnOk.Enabled = true;
						return ;
					}
				}

				// Client Validation
				if(txtClientId.Text.Trim()=="OWN" || txtClientId.Text.Trim()=="PRO" || txtClientId.Text.Trim()=="DEALER")
				{
					lblErrorMsg.Text="Cannot Modify a Proprietary Trade";
					btnOk.Enabled = true;
					return ;
				}
				// A client that resolves to an empty account code is rejected with the same
				// message as the OWN, PRO and DEALER codes.
				if(clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text.Trim())==String.Empty)
				{
					lblErrorMsg.Text="Cannot Modify a Proprietary Trade";
					btnOk.Enabled = true;
					return ;
				}
				if(txtClientId.Text.Trim()==txtNewClientId.Text.Trim())
				{
					lblErrorMsg.Text="New Client ID cannot be same as the Old Client ID";
					btnOk.Enabled = true;
					return ;
				}
				// Two different client IDs that share one account code are also rejected. The old
				// client's code was already required to be non-empty, so this only matches when
				// the new client resolves to that same code.
				if(clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text.Trim())==clsBALCommon.gobjclsValidation.GetAccCode(txtNewClientId.Text.Trim()))
				{
					lblErrorMsg.Text="AccCode of Old and New Clients are same";
					btnOk.Enabled = true;
					return ;
				}
				

				// Settler Validation
				if(txtNewSettler.Text.Trim()!=String.Empty)
				{
					// A blank new settler skips this check; a non-blank one is upper-cased, along
					// with the exchange, before ValidateCustID.
					if(!clsBALCommon.gobjclsValidation.ValidateCustID(lMktType, string.Empty
						, txtNewSettler.Text.Trim().ToUpper(), txtExch.Text.Trim().ToUpper(), out lErrMsg))
					{
						lblErrorMsg.Text=lErrMsg;
						btnOk.Enabled = true;
						return ;
					}
				}

				// Only BSE trades under either correction flag take this branch; other exchanges
				// fall through to the modification branch below.
				if(txtExch.Text.Trim()=="BSE" && (clsVariables.ClientCodeCorrection || clsVariables.ClientTypeCorrection))
				{
					if(clsVariables.ClientTypeCorrection)
					{
						// The message says Old Client Type because Activated relabels
						// txtNewClientId as "Client Type" in type-correction mode.
						if(txtNewClientId.Text.Trim()==string.Empty)
						{
							lblErrorMsg.Text="Old Client Type should not be Blank";
							btnOk.Enabled=true; btnClose.Enabled=true;
							return ;
						}
						if(cboSubClient.Text.Trim()==string.Empty)
						{
							lblErrorMsg.Text="Please Select New Client Type";
							btnOk.Enabled=true; btnClose.Enabled=true;
							return ;
						}
					}
					// Every input and both buttons are locked before the request goes out; the
					// error response handler later unlocks btnOk, btnClose, txtNewClientId and
					// txtNewSettler.
					txtClientId.Enabled=false; txtNewClientId.Enabled=false;
					txtsettler.Enabled=false; txtNewSettler.Enabled=false;
					btnOk.Enabled = false; btnClose.Enabled=false;cboSubClient.Enabled=false;
					if(clsVariables.gblnBSE)
					{
						// When both correction flags are set, code correction wins.
						if(clsVariables.ClientCodeCorrection)
							sendClientCodeCorrectionReq();
						else if(clsVariables.ClientTypeCorrection)
							sendClientTypeCorrectionReq();

					}
				}
				else if(clsVariables.ClientCodeCorrection || (clsVariables.TrdOperation == "M" && !clsVariables.ClientTypeCorrection))
				{
					// This branch takes non-BSE code corrections, and modifications (TrdOperation
					// "M") that are not type corrections, including BSE ones with no correction
					// flag.
					Double lCpTradePrice,lStrPrice;
					// A blank custodian is only allowed when the new client's type is not FI.
					// Quotes in the ID are doubled to fit the SQL literal.
					if(txtNewSettler.Text.Trim()==String.Empty)
					{
						String lstrSql="Select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + txtNewClientId.Text.Trim().Replace("'", "''") + "'";						
						DataTable gobjldatatable=clsBALCommon.gobjclsFunction.ExecuteReaderMasters(lstrSql);
						// A null table or a missing client row skips the FI check rather than
						// failing it.
						if(gobjldatatable!=null && gobjldatatable.Rows.Count>0)
						{
							if(gobjldatatable.Rows[0]["CM_CLIENT_TYPE"].ToString()=="FI")
							{
								lblErrorMsg.Text="Enter Custodian Id";
								btnOk.Enabled = true;
								return ;
							}
						}
					}
					
					// Any market status other than exactly "Open" for this exchange and segment
					// blocks the change; Close is re-enabled here too.
					if(clsBALCommon.gobjclsFunction.GetMktStatus(txtExch.Text.Trim(),lMktType,"NL")!="Open")
					{
						lblErrorMsg.Text="Trade Modification is allowed only in OPEN session";
						btnOk.Enabled = true;btnClose.Enabled=true;
						return;
					}

					//Quantity should be less than original.
					if(clsBALCommon.gobjclsFunction.ConvertToDouble(lQty)<clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrdQty.Text))
					{
						// The entered quantity is rejected only when it exceeds lQty. For example,
						// with lQty 100, an entry of 150 fails and an entry of 100 passes.
						lblErrorMsg.Text="Qty should be less than Original Qty";
						txtTrdQty.Focus();
						btnOk.Enabled= true;
						return;
					}
					//Quantity should not be zero.
					if(clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrdQty.Text)==0)
					{
						// Runs after the upper-bound check, so zero reaches it only once it is
						// within the original quantity.
						lblErrorMsg.Text="Qty should not be Zero";
						txtTrdQty.Focus();
						btnOk.Enabled= true;
						return;
					}

                    //Validation for quantity in Multiples of Reg Lot
                    if (clsBALCommon.gobjclsLogin.UserType == 'T' || clsBALCommon.gobjclsLogin.UserType == 'H')
                    {
                        // The lot-multiple rule applies only to user types T and H, and never to
                        // segment E.
                        if (lMktType != "E")
                        {
                            // The month is zero-padded, so month 3 becomes "03". The rebuilt date
                            // takes its first two characters straight from the text, so the text
                            // must begin with a two-digit day.
                            String lDate1 = Convert.ToDateTime(txtExpDate.Text).Month.ToString();
                            if (lDate1.Length < 2)
                                lDate1 = "0" + lDate1;

                            String lDate2 = Convert.ToDateTime(txtExpDate.Text).Year.ToString();

                            lNewExpDate = txtExpDate.Text.Substring(0, 2) + "/" + lDate1 + "/" + lDate2;

                            // If the strike text does not parse, TryParse leaves lStrPrice at 0
                            // and the lookup uses a zero strike.
                            Double.TryParse(txtStrikePrice.Text, out lStrPrice);
                            lCpTradePrice = lStrPrice;
                            DataRow[] derow = clsBALCommon.gobjclsFunction.GetSecurityID(txtExch.Text, cboInstr.Text, txtSymbol.Text, lNewExpDate, lCpTradePrice, cboOptType.Text);

                            Object lOMinRegLotSize;

                            // Only the first column of the first matching row is used. An empty
                            // match makes derow[0] throw, and the catch below only logs it.
                            lOMinRegLotSize = clsBALCommon.gobjclsTrdModify.getMkLot(derow[0][0].ToString());



                            // A null lot size skips the check. With a lot of 50, a quantity of 75
                            // leaves 25 and is rejected, while 100 leaves 0 and passes.
                            if (lOMinRegLotSize != null)
                                if (clsBALCommon.gobjclsFunction.ConvertToInt(txtTrdQty.Text.Trim()) % clsBALCommon.gobjclsFunction.ConvertToInt(lOMinRegLotSize.ToString()) != 0)
                                {
                                    lblErrorMsg.Text = "Quantity : " + txtTrdQty.Text.Trim() + " is not in Multiples of Regulor lot (" + lOMinRegLotSize + ")";
                                    btnOk.Enabled = true;
                                    return;
                                }
                        }
                    }
					
					// RemoteClientStatus is read right after validating lClientId, and its value
					// decides which send path follows.
					if(clsBALCommon.gobjclsValidation.Client_Validation(lClientId, String.Empty, ref lErrMsg))
						clsVariables.PreviousTradesRemoteClient = clsBALCommon.gobjclsVariable.RemoteClientStatus;
					else
					{
						lblErrorMsg.Text = lErrMsg;
						return;
					}

					// Remote clients get a binary request sent over the ORS socket; otherwise the
					// trade is checked against the order book and sent through SendTradeModifyReq.
					if(clsVariables.PreviousTradesRemoteClient)
					{
						Byte[] bytereqbufferReq=null;
						RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TRD_MOD_REQ intTrdModReq=new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TRD_MOD_REQ();

						// The exchange id is space-padded to six characters to fill the
						// fixed-width header field.
						intTrdModReq.intReqHeader.ExcgId = txtExch.Text.Trim().PadRight(6).ToCharArray();

						// The length is the marshalled size of the whole request structure, cast
						// to Int16.
						intTrdModReq.intReqHeader.MsgLength = (Int16)Marshal.SizeOf(intTrdModReq) ;

						// Only E, D, F and G set a transaction code and segment; any other
						// lMktType leaves both at their defaults.
						if (lMktType=="E")//Options
						{
							intTrdModReq.intReqHeader.InternalTransCode =(Int16)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_TRD_MOD_REQ_E;
							intTrdModReq.intReqHeader.Segment ="E".PadRight(1).ToCharArray();
						}
						else if (lMktType=="D")//Futures
						{
							intTrdModReq.intReqHeader.InternalTransCode = (Int16)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_TRD_MOD_REQ_D; 
							intTrdModReq.intReqHeader.Segment ="D".PadRight(1).ToCharArray();
						}
						else if (lMktType=="F")//BSE Futures
						{
							intTrdModReq.intReqHeader.InternalTransCode = (Int16)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_BSE_TRD_MOD_REQ; 
							intTrdModReq.intReqHeader.Segment ="F".PadRight(1).ToCharArray();
						}
						else if (lMktType=="G")//BSE Options
						{
							intTrdModReq.intReqHeader.InternalTransCode = (Int16)RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode.TC_INT_BSE_TRD_MOD_REQ; 
							intTrdModReq.intReqHeader.Segment ="G".PadRight(1).ToCharArray();
						}

						// ValidateSecurity fills mstrTokenId, which becomes the security id for
						// non-equity instruments. On failure nothing is sent.
						if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text, cboInstr.Text, txtExpDate.Text, cboOptType.Text, txtStrikePrice.Text, txtExch.Text, ref mstrTokenId))
						{
							lblErrorMsg.Text = "Invalid contract descriptor";
							txtSymbol.Focus();
							return;
						}

						// The header carries a constant request number and the logged-in user's id
						// and type.
						intTrdModReq.intReqHeader.SeqNo = 1010;//Request Number
						intTrdModReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
						intTrdModReq.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
						intTrdModReq.TrdSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(lTrdSerialNo.ToString());//Trd no
						// Equity trades identify the security by symbol, all others by token, both
						// padded to twelve characters.
						if (cboInstr.Text.Trim() == "EQUITY")
						{
							intTrdModReq.TrdSecurityId = txtSymbol.Text.Trim().PadRight(12).ToCharArray();
						}
						else
						{
							intTrdModReq.TrdSecurityId = mstrTokenId.Trim().PadRight(12).ToCharArray();
						}
						// Only the first character of the product id goes into the request.
						intTrdModReq.c_ProductId = Convert.ToChar(lProductId.PadRight(1));
						intTrdModReq.ExchTradeNo = lTrdExchNo;
						intTrdModReq.BuySell = Convert.ToChar(txtBuySell.Text);
						// Twiddle runs after every field is set and before RawSerialize. The
						// response handler keeps the same order, converting the bytes and then
						// calling Twiddle.
						intTrdModReq.Twiddle();

						bytereqbufferReq=clsBALCommon.RawSerialize(intTrdModReq);

						//Start timer - if Recieved successfully then stop timer, else on timer tick recall send socket
						tmr_ReqClientCode.Enabled = true;
						// The timer is started before the send, so a reply cannot arrive before it
						// is running; the error response handler stops it.
						tmr_ReqClientCode.Start();
						

						clsMain.gobjFrmMdi.SendDataToOrs(bytereqbufferReq);
					}
					else
					{

						// The order row is matched on exchange, exchange trade number, trade
						// serial number and buy/sell indicator.
						DataTable dtOrders=clsBALCommon.gobjclsTrdModify.getOrders(lExch,lTrdExchNo,lTrdSerialNo,lBuySellInd);
						// A null table skips all order-book checks, yet SendTradeModifyReq is
						// still called with it.
						if(dtOrders!=null)
						{
							if(dtOrders.Rows.Count>0)
							{
								#region"Quantity Settler Validation"

								// Changing both settler and quantity at once is refused. For
								// example, a new settler together with quantity 50 against a
								// stored 100 fails, while either change alone passes this check.
								if(txtsettler.Text.Trim()!=dtOrders.Rows[0]["ORD_SETTLER"].ToString() && txtTrdQty.Text.Trim()!=dtOrders.Rows[0]["ORD_TRD_TRADE_QTY"].ToString())
								{
									lblErrorMsg.Text="Quantity and Settler cannot be modified at the same time";
									btnOk.Enabled=true;
									return;
								}
								#endregion
								
								#region"Client Code Correction"

								// The give-up check applies only to segments D, F and G, and only
								// in code-correction mode; a flag of "A" blocks the change.
								if(lMktType=="D"||lMktType=="F"||lMktType=="G")
								{
									//Not allowed if ccs approved
									if(clsVariables.ClientCodeCorrection)
									{ 
										if(dtOrders.Rows[0]["ORD_GIVE_UP_FLG"].ToString()=="A")
										{
											lblErrorMsg.Text="Client Code Correction is not allowed : Trade has been approved by CM";
											btnOk.Enabled=true;
											return;
										}
									}
								}

								#endregion

								#region"Settler Validation"
								
								//Settler Validation
								if(txtsettler.Text.Trim()!=dtOrders.Rows[0]["ORD_SETTLER"].ToString())
								{
									// A changed settler is validated as typed, without the
									// upper-casing used for the new-settler check above.
									if(!clsBALCommon.gobjclsValidation.ValidateCustID(lMktType, string.Empty, txtsettler.Text.Trim(), txtExch.Text.Trim(), out lErrMsg))
									{
										lblErrorMsg.Text=lErrMsg;
										btnOk.Enabled = true;
										return ;
									}
								}
								#endregion											
							}
							else
							{
								// An empty result means the trade was not found in the order book,
								// so nothing is sent.
								lblErrorMsg.Text=" Error in fetching Trade details from Trade Book. Please refresh and try again";
								btnOk.Enabled=true; 
								return;
							}
						}

						// Quantity is passed as a double, and the settler, cover/uncover,
						// open/close and hand-instruction values come straight from the controls.
						SendTradeModifyReq(lMktType, dtOrders, clsBALCommon.gobjclsFunction.ConvertToDouble(txtTrdQty.Text.Trim()),
							txtsettler.Text.Trim(), cboCoverUncover.Text.Trim(), cboOpenClose.Text, (HandInst=="0"?"0":HandInst));

						dtOrders=null; 
					}
					
					// After either send path the inputs are locked and only Close is enabled; OK
					// stays disabled unless the error handler re-enables it.
					txtClientId.Enabled=false; 
					txtNewClientId.Enabled=false;
					txtsettler.Enabled=false; 
					txtTrdQty.Enabled=false;
					txtNewSettler.Enabled=false;
					btnClose.Enabled=true;
				}
			}
			catch (System.Exception ex)
			{
				// Any exception is logged to file only; the buttons stay in whatever state they
				// had reached.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG_FOR_BRAVEREL, "frmTrdModify", "frmTrdModify_btnOk_Click", ex, String.Empty, clsConstantsEnums.EnumCriticality._ERROR, clsConstantsEnums.EnumRespOutputColor._RED, String.Empty, clsConstantsEnums.EnumRequestType.Normal_Request);
			}
		}
		#endregion									
		/// <summary>
		/// Unsubscribes events before releasing the form, so socket callbacks stop reaching a form
		/// that is being disposed.
		/// </summary>
		private void frmTrdModify_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				UnSubscribeEvents();
				// Reset here so the next time the dialog opens it is not still in mark-to-delivery
				// mode.
				clsVariables.MarktoDelivery=false;
				clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
				clsMain.gobjFrmMdi.ReleaseMyForm(this);

				// Whichever parent trade windows are open get their controls back; the
				// previous-trades window also has its height adjusted with IncDecHeight(false).
				if(clsMain.gobjFrmMdi.gobjfrmPreviousTrades!=null)
				{
					clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableControls(true);
					clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IncDecHeight(false);
				}
				if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null)
                {
					clsMain.gobjFrmMdi.gobjfrmPendingTrades.EnableControls(true);
				}
				// The form is disposed first, and then the MDI's reference is cleared so that a
				// new instance is created next time.
				this.Dispose();
				clsMain.gobjFrmMdi.gobjfrmTrdModify=null;
			}
			catch (System.Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG_FOR_BRAVEREL, "frmTrdModify", "frmTrdModify_Closing", ex, String.Empty, clsConstantsEnums.EnumCriticality._ERROR, clsConstantsEnums.EnumRespOutputColor._RED, String.Empty, clsConstantsEnums.EnumRequestType.Normal_Request);
			}
		}

		/// <summary>
		/// The mode blocks run in sequence, so a later one overrides an earlier one. For example,
		/// "M" together with code correction ends with quantity and settler disabled.
		/// </summary>
		private void frmTrdModify_Activated(object sender, System.EventArgs e)
		{
			try
			{
				if(clsVariables.TrdOperation == "M" )
				{
					txtTrdQty.Enabled = true;
					txtsettler.Enabled = true;
					txtTrdQty.Focus();
				}
				if(clsVariables.ClientCodeCorrection)
				{
					txtTrdQty.Enabled = false;
					txtsettler.Enabled = false;
					txtNewSettler.Visible = true;
					txtNewSettler.Enabled = true;
					cboSubClient.Visible = false;
					cboSubClient.Enabled = false;
				}
				if(clsVariables.ClientTypeCorrection)
				{
					txtTrdQty.Enabled = false;
					txtsettler.Enabled = false;
					txtNewSettler.Visible = false;
					txtNewSettler.Enabled = false;
					cboSubClient.Visible = true;
					cboSubClient.Enabled = true;
					// Type-correction mode reuses the new-client box for the client type and the
					// combo for the new type.
					lblNewClientId.Text = "Client Type";
					lblNewSettler.Text = "New Cli Type";
				}

				// Mark-to-delivery reuses cboSubClient as the list of target products, which
				// txtNewClientid_TextChanged fills.
				if(clsVariables.MarktoDelivery)
				{
					lblNewSettler.Visible = true;
					lblNewSettler.Text="Product Id";
					txtTrdQty.Enabled=false;
					txtsettler.Enabled=false;
					cboSubClient.Visible = true;
					cboSubClient.Enabled = true;
				}

				// Registers this dialog as the active form each time it gains focus.
				clsBALCommon.gobjclsVariable.ActiveForm = this;
			}
			catch (System.Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG_FOR_BRAVEREL, "frmTrdModify", "frmTrdModify_Activated", ex, String.Empty, clsConstantsEnums.EnumCriticality._ERROR, clsConstantsEnums.EnumRespOutputColor._RED, String.Empty, clsConstantsEnums.EnumRequestType.Normal_Request);
			}
		}

		#region"Events"


		private void txtNewClientId_DoublClick(object sender, System.EventArgs e)
		{
			ShowClientList();
		}

		private void txtNewSettler_DoubleClick(object sender, System.EventArgs e)
		{
			ShowCustodianList();
		}
		#endregion

		/// <summary>
		/// Runs on every text change, so each keystroke refreshes the client details and either the
		/// product list or the custodian.
		/// </summary>
		private void txtNewClientid_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				PopulateClientDetails();
				// In delivery mode txtNewClientId holds the current product; the combo lists other
				// products the old client is privileged for.
				if(clsVariables.MarktoDelivery)
				{
					if(txtClientId.Text.Trim()!=String.Empty)
					{
						cboSubClient.Items.Clear();
						// Privileges are read for the old client in txtClientId, not for the text
						// being edited.
						RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage _objproductpriv=clsBALCommon.gobjclsFunction.InitializeProductPriv(txtClientId.Text.ToString());

						if(txtNewClientId.Text=="MARGIN" && cboInstr.Text=="EQUITY")
						{
							if(_objproductpriv.ccPriv==true)	
								cboSubClient.Items.Add("CASH");
							if(_objproductpriv.intdayPriv==true)
								cboSubClient.Items.Add("INTRADAY");
							if(_objproductpriv.tplus2Priv==true)
								cboSubClient.Items.Add("E-MARGIN");
						}
						else if(txtNewClientId.Text=="MARGIN" && cboInstr.Text!="EQUITY")
						{
							// For non-equity instruments, MARGIN can convert only to INTRADAY.
							if(_objproductpriv.intdayPriv==true)
								cboSubClient.Items.Add("INTRADAY");
						}
						else if(txtNewClientId.Text=="E-MARGIN" && cboInstr.Text=="EQUITY")
						{
							if(_objproductpriv.ccPriv==true)
								cboSubClient.Items.Add("CASH");
							if(_objproductpriv.intdayPriv==true)
								cboSubClient.Items.Add("INTRADAY");
							if(_objproductpriv.marginPriv==true)
								cboSubClient.Items.Add("MARGIN");
						}
						else if(txtNewClientId.Text=="INTRADAY")
						{
							if(cboInstr.Text=="EQUITY")
							{
								if(_objproductpriv.ccPriv==true)
									cboSubClient.Items.Add("CASH");
								if(_objproductpriv.marginPriv==true)
									cboSubClient.Items.Add("MARGIN");
								if(_objproductpriv.tplus2Priv==true)
									cboSubClient.Items.Add("E-MARGIN");
							}
							else
							{
								// Non-equity INTRADAY can convert only to MARGIN.
								if(_objproductpriv.marginPriv==true)
									cboSubClient.Items.Add("MARGIN");
							}
						}
						else if(txtNewClientId.Text=="CASH" && cboInstr.Text=="EQUITY")
						{
							if(_objproductpriv.intdayPriv==true)
								cboSubClient.Items.Add("INTRADAY");
							if(_objproductpriv.marginPriv==true)
								cboSubClient.Items.Add("MARGIN");
							if(_objproductpriv.tplus2Priv==true)
								cboSubClient.Items.Add("E-MARGIN");
						}
						else
						{
							// Any other product or instrument pair falls back to the full
							// client-type list, minus the current value.
							InitialiseSubCliTypeArray();
							if(txtNewClientId.Text!=String.Empty)
							{
								cboSubClient.Items.Clear();
								// The loop starts at index 1, so the first ClientTypeName entry is
								// never offered.
								for (int i=1;i<clsBALCommon.gobjclsVariable.ClientTypeName.Count;i++)
								{
									if(clsBALCommon.gobjclsVariable.ClientTypeName[i]!=txtNewClientId.Text)
										cboSubClient.Items.Add(clsBALCommon.gobjclsVariable.ClientTypeName[i]);
								}
							}
						}
						// The first option is preselected so the combo is never left blank when it
						// has items.
						if(cboSubClient.Items.Count>0)
							cboSubClient.SelectedIndex=0;
					}
					else
					{
						// With no old client entered, the full client-type list is shown, minus
						// the current value.
						InitialiseSubCliTypeArray();
						if(txtNewClientId.Text!=String.Empty)
						{
							cboSubClient.Items.Clear();
							for (int i=1;i<clsBALCommon.gobjclsVariable.ClientTypeName.Count;i++)
							{
								if(clsBALCommon.gobjclsVariable.ClientTypeName[i]!=txtNewClientId.Text)
									cboSubClient.Items.Add(clsBALCommon.gobjclsVariable.ClientTypeName[i]);
							}
						}

					}

				}
				else
				{
					// Outside delivery mode, the new client's default custodian is looked up. NSE
					// picks the equity or derivative column by instrument, while BSE always uses
					// the equity column.
					String lsqlstr = String.Empty;
					if(txtExch.Text=="NSE")
					{
						lsqlstr="select NSE_Eq_Custodian_Id,NSE_Drv_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='"
							+ txtNewClientId.Text.Trim().Replace("'", "''") + "'";
						DataTable flDataTable=clsBALCommon.gobjclsFunction.ExecuteReaderMasters(lsqlstr);
						// If no row is found, or the exchange is neither NSE nor BSE,
						// txtNewSettler keeps its previous text.
						if(flDataTable!=null && flDataTable.Rows.Count>0)
						{
							if (cboInstr.Text=="EQUITY")
								txtNewSettler.Text = (flDataTable.Rows[0]["NSE_Eq_Custodian_Id"].ToString()==String.Empty?String.Empty:flDataTable.Rows[0]["NSE_Eq_Custodian_Id"].ToString());
							else
								txtNewSettler.Text = (flDataTable.Rows[0]["NSE_Drv_Custodian_Id"].ToString()==String.Empty?String.Empty:flDataTable.Rows[0]["NSE_Drv_Custodian_Id"].ToString());
						}
					}
					else if(txtExch.Text=="BSE")
					{
						lsqlstr="select BSE_Eq_Custodian_Id,BSE_Drv_Custodian_Id from CLIENT_MASTER where CM_ENTITY_ID='"
							+ txtNewClientId.Text.Trim().Replace("'", "''") + "'";
						DataTable flDataTable=clsBALCommon.gobjclsFunction.ExecuteReaderMasters(lsqlstr);
						if(flDataTable!=null && flDataTable.Rows.Count>0)
						{
							txtNewSettler.Text = (flDataTable.Rows[0]["BSE_Eq_Custodian_Id"].ToString()==String.Empty?String.Empty:flDataTable.Rows[0]["BSE_Eq_Custodian_Id"].ToString());
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG_FOR_BRAVEREL, "frmTrdModify", "frmTrdModify_txtNewClientid_TextChanged", ex, String.Empty, clsConstantsEnums.EnumCriticality._ERROR, clsConstantsEnums.EnumRespOutputColor._RED, String.Empty, clsConstantsEnums.EnumRequestType.Normal_Request);
			}
		}

		/// <summary>
		/// Escape closes the dialog, which runs frmTrdModify_Closing.
		/// </summary>
		private void frmTrdModify_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
				this.Close();
		}

		private void txtNewClientId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Shift+F7 opens the same client list as a double-click on the field.
			if(e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
				ShowClientList();
		}

		#region "mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved"
		/// <summary>
		/// Event Hanlde function for Trade Modify Request and NG Trade modify Response
		/// </summary>
		/// <param name="pbyteReceived">NG Trade Modify Response Structure INT_ERRORRESPONCESEND in form of Byte Array</param>
		private void mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved(Byte[] pbyteReceived)
		{
			// The structure is created before the try block and is overwritten by the converted
			// bytes.
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND intErrorResponceSend = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();

			try
			{
				// Socket events arrive on another thread, so the handler re-invokes itself on the
				// UI thread with the same bytes and returns.
				if (this.InvokeRequired)
				{
					this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved), new object[] {pbyteReceived});	
					return;
				}

				intErrorResponceSend=(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND)RaldeVia.MiraVex.clsBALCommon.ConvertByteTOStructure(pbyteReceived, intErrorResponceSend.GetType());
				
				intErrorResponceSend.Twiddle();

				// The resend timer is stopped before the sequence check, so even a response for
				// another request stops it.
				tmr_ReqClientCode.Enabled = false;
				tmr_ReqClientCode.Stop();

				// A response whose sequence number differs from SeqTrade is ignored, and the
				// controls stay locked.
				if(SeqTrade!=clsBALCommon.gobjclsFunction.ConvertToLong(intErrorResponceSend.IntRespHeader.SeqNo.ToString()))
				{
					return;
				}
				
				
				// The exchange's error text is shown, and the inputs are unlocked so the user can
				// correct the request and resend it.
				lblErrorMsg.Text=intErrorResponceSend.ErrorMessage.ToString();
				btnClose.Enabled = true;
				txtNewSettler.Enabled=true;
				txtNewClientId.Enabled=true;
				btnOk.Enabled=true;

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE_LOG_FOR_BRAVEREL, "TrdModify", "mobjSocket_TC_INT_ERROR_TRADE_RSP_Recieved", ex, String.Empty, clsConstantsEnums.EnumCriticality._ERROR, clsConstantsEnums.EnumRespOutputColor._RED, String.Empty, clsConstantsEnums.EnumRequestType.Normal_Request);
			}
		}
		#endregion
	}
}

/*
 * Checks the order-entry form's fields and, when they pass, builds a new clsOrderEntry in
 * mobjOrder from them. A chain of checks comes first: each failure writes lblErrMsg, focuses the
 * offending control and returns false. When an order number is typed in txtOINo, the quantity is
 * also checked against that order's outstanding quantity. Then mobjOrder is replaced, and each
 * exchange fills its own client, settler and price fields. Book, order type, buy-back, disclosed
 * quantity, market type and sequence number follow. The method returns true only at the very end,
 * and any exception is logged and turns into false.
 */
using System;
using System.Windows.Forms;

using RaldeVia;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsBALCommon;

namespace EvtaNo.BNCSUI
{
	using Microsoft.VisualBasic;

   public partial class frmOrderEntry :Form
	{
		/// <summary>
		/// intTranscode is stored as a short in Transcode, and orderNO and slNo become OrderNo and
		/// SerialNo. The method also reads form-level state such as msfilledQty, HandleInst,
		/// ProductValues and the trailing-order values copied at the end.
		/// </summary>
		private bool SetOrderValues(clsConstantsEnums.EnumInternalTranscode intTranscode, long orderNO, short slNo)
		{
			// Filled through the ref argument of GetOIAvailQuantity and used in both
			// outstanding-quantity checks; it stays 0 when no order number is typed.
			double NSEAuctionOI;

            char SessType;

			double discDQty;
			// Disclosed quantity parsed from txtDQQty, 0 when the box is blank; later cast to int,
			// so 150.7 becomes 150.
			double disDQ;

            string temp;

			// Used only on the BSE "MLT" path, for the best price before and after the protection
			// percentage is applied.
			double nCalcMkPrice;
			double nCalcMkPrice1;

            BlotterQuantity objblotter;
            
            // Stays false until every step has run, so each early return reports failure.
            bool functionReturnValue = false;
			try
			{
				NSEAuctionOI = 0;
				// The checks compare text as typed, so the zero test matches only the exact string
				// "0".
				if (txtSecId.Text.Length == 0)
				{
					lblErrMsg.Text = " Security can not be blank";


					txtSecId.Focus();
					return functionReturnValue;
				}

                // When the bulk order form exists, the quantity and price checks run only if it
                // did not come from portfolio order entry. The BSE block-deal and trigger-price
                // checks run only when no bulk form exists.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                    {
                        if (txtQty.Text.Length == 0)
                        {
                            lblErrMsg.Text = " Quantity can not be blank";

                            txtQty.Focus();
                            return functionReturnValue;
                        }
                        if (txtQty.Text == "0")
                        {
                            lblErrMsg.Text = " Quantity can not be 0";



                            txtQty.SelectAll();
                            txtQty.Focus();
                            return functionReturnValue;
                        }

                        if (txtPrice.Text.Length == 0)
                        {
                            lblErrMsg.Text = " Price can not be blank";

                            txtPrice.Focus();
                            return functionReturnValue;
                        }
                    }
                }


                else
                {
                    if (txtQty.Text.Length == 0)
                    {
                        lblErrMsg.Text = " Quantity can not be blank";

                        txtQty.SelectAll();
                        txtQty.Focus();
                        return functionReturnValue;
                    }
                    if (txtQty.Text == "0")
                    {
                        lblErrMsg.Text = " Quantity can not be 0";



                        txtQty.SelectAll();
                        txtQty.Focus();
                        return functionReturnValue;
                    }

                    if (txtPrice.Text.Length == 0)
                    {
                        lblErrMsg.Text = " Price can not be blank";


                        txtPrice.Focus();
                        return functionReturnValue;
                    }
                    // On BSE, a block-deal order at "MKT" is refused before any order is built.
                    if (cboExchange.Text == "BSE" && chkBSEBlDealOrd.Checked && this.txtPrice.Text == "MKT")
                    {
                        lblErrMsg.Text = "Block Deal Orders are not Allowed at MKT price in BSE ";
                        txtPrice.SelectAll();
                        txtPrice.Focus();
                        return functionReturnValue;
                    }

                    if (cboExchange.Text == "BSE")
                    {
                        if (this.txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "")
                        {
                            lblErrMsg.Text = "Trigger price cannot be blank";

                            txtTrgrPrice.Focus();
                            return functionReturnValue;
                        }
                        // On BSE, a trigger of "0" is accepted while BSEStopLossOrderModify is
                        // true; on other exchanges "0" is always refused.
                        if (this.txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "0" && clsBALCommon.gobjclsVariable.BSEStopLossOrderModify == false)
                        {
                            lblErrMsg.Text = "Trigger price cannot be 0";

                            txtTrgrPrice.SelectAll();
                            txtTrgrPrice.Focus();
                            return functionReturnValue;
                        }
                    }
                    else
                    {
                        if (this.txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "")
                        {
                            lblErrMsg.Text = "Trigger price cannot be blank";

                            txtTrgrPrice.Focus();
                            return functionReturnValue;
                        }

                        if (this.txtTrgrPrice.Visible == true && txtTrgrPrice.Text == "0")
                        {
                            lblErrMsg.Text = "Trigger price cannot be 0";

                            txtTrgrPrice.SelectAll();
                            txtTrgrPrice.Focus();
                            return functionReturnValue;
                        }
                    }
                }
				// Runs only when txtOINo holds a nonzero number. When gbModCanBuy or gbModCanSELL
				// is set, the return value of GetOIAvailQuantity is ignored and only NSEAuctionOI
				// is kept. Otherwise a return of zero or less rejects the quantity.
				if (txtOINo.Text != "" && txtOINo.Text != "0" && gobjclsFunction.ConvertToDouble(txtOINo.Text) != 0.0)
				{
					if ((clsVariables.gbModCanBuy | clsVariables.gbModCanSELL))
					{
						gobjclsorderBlotter.GetOIAvailQuantity(gobjclsFunction.ConvertToDouble(txtOINo.Text), ref NSEAuctionOI);
					}
					else if (gobjclsorderBlotter.GetOIAvailQuantity(gobjclsFunction.ConvertToDouble(txtOINo.Text), ref NSEAuctionOI) <= 0)
					{
						lblErrMsg.Text = "Qty exceeding Outstanding Qty";


						txtQty.SelectAll();
						txtQty.Focus();
						return functionReturnValue;
					}
                    // Reads the referenced order's quantities from the blotter form: the original
                    // quantity, the quantity still out on both exchanges, and executed plus
                    // previous quantity.
                    objblotter = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(gobjclsFunction.ConvertToDouble(txtOINo.Text));
					var _with2 = objblotter;
					double NSEMktQty, OrgQty, OutQty;
					OrgQty = _with2.OriginalQuantity;
					NSEMktQty = _with2.NseOutQuantity + _with2.BseOutQuantity;
					OutQty = _with2.ExecutedQuantity + _with2.PreviousQuantity;
					if ((clsVariables.gbModCanBuy | clsVariables.gbModCanSELL))
					{
						// Example with gbModCanBuy or gbModCanSELL set: original 1000,
						// executed+previous 300, exchange-out 400, msfilledQty 100, auction 0
						// gives a limit of 1000-300-(400-100)-0 = 400, so a quantity of 450 is
						// refused. In the other branch, the same numbers allow at most
						// 1000-300-400 = 300.
						if (gobjclsFunction.ConvertToDouble(txtQty.Text) > OrgQty - OutQty - (NSEMktQty - this.msfilledQty) - NSEAuctionOI)
						{
							lblErrMsg.Text = "Qty exceeding Outstanding Qty";


							txtQty.SelectAll();
							txtQty.Focus();
							return functionReturnValue;
						}
					}
					else if ((gobjclsFunction.ConvertToDouble(txtQty.Text) + OutQty + NSEMktQty + NSEAuctionOI > OrgQty))
					{
						lblErrMsg.Text = "Qty exceeding Outstanding Qty";


						txtQty.SelectAll();
						txtQty.Focus();
						return functionReturnValue;
					}
				}

				if (txtClientId.Text.Length == 0)
				{
					lblErrMsg.Text = " Client can not be blank";

					txtClientId.Focus();
					return functionReturnValue;
				}

				if (cboProduct.Text.Length == 0)
				{
					lblErrMsg.Text = " Product can not be blank";

					cboProduct.Focus();
					return functionReturnValue;
				}
				

				// New order
				
				SessType = mobjOrder.OrdSessType;
				// mobjOrder is replaced by a fresh object, and only OrdSessType, read just before,
				// is carried over. Every other field starts from the constructor's values, and a
				// null mobjOrder on entry ends in the catch block.
				mobjOrder = new clsOrderEntry();
				mobjOrder.OrdSessType = SessType;
				mobjOrder.OrderNo = orderNO;
				mobjOrder.SerialNo = slNo;
                // This value is overwritten by GetOrderSequenceNumber near the end whenever the
                // method gets that far.
                if (IsBulkOrderEntry == false)
                {
                    mobjOrder.SeqNumber = 123;
                }

				mobjOrder.SettType = (short)gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
				mobjOrder.Transcode = (short)intTranscode;

				// For the two organisations named here, the "SOR" choice is sent as "ALL". The
				// exchange switch below still tests cboExchange.Text, so its SOR branch runs
				// either way.
				if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
				{
					
					if (cboExchange.Text == "SOR")
					{
						mobjOrder.Exchange = "ALL";
					}
					else
					{
						mobjOrder.Exchange = cboExchange.Text;
					}
				}
				else
				{
					mobjOrder.Exchange = cboExchange.Text;
				}


				mobjOrder.InternalRefID = 0;
				if (txtOINo.Text.Trim() != "")
				{
					mobjOrder.InternalRefID = System.Convert.ToDouble(txtOINo.Text);
				}


				// Any instrument other than "EQUITY" is treated as derivatives.
				if (cboInstrument.Text == "EQUITY")
				{
					mobjOrder.Segment = "E";
					mobjOrder.SecurityID = txtSecId.Text.Trim();
					mobjOrder.GiveUpFlg = "0";
				}
				else
				{
					mobjOrder.Segment = "D";
					// Derivatives take the exchange security ID from the security details that
					// OrderEntryRulesValidation loads; the typed text is kept only as Symbol.
					mobjOrder.SecurityID = System.Convert.ToString(mobjOrder.SecDtls?["SEM_SMST_SECURITY_ID"]);
					mobjOrder.GiveUpFlg = "P";
				}

				mobjOrder.Symbol = txtSecId.Text.Trim();
				mobjOrder.Instrument = cboInstrument.Text;
				
				mobjOrder.EntityID = clsVariables.gstrEntityID;
				mobjOrder.ClientID = txtClientId.Text.Trim();
				
				string RetailFIFlag, AccCode;
                // For the speedex operator user, the account code comes from the exchange-client
                // box or defaults to "Dealer". Other users get it from the retail flag lookup,
                // which also writes it back into txtExchCliId so the form shows it.
                if (gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    mobjOrder.RetailFiFlg = gobjclsFunction.GetRetailFIFlg(mobjOrder.ClientID);
                    if (txtExchCliId.Text != string.Empty)
                    {
                        mobjOrder.AccCode = txtExchCliId.Text;
                        mobjOrder.ExchClientID = txtExchCliId.Text;
                    }
                    else
                    {
                        mobjOrder.AccCode = "Dealer";
                    }
                }
                else
                {
                    gobjclsFunction.GetRetailFIFlg(mobjOrder.ClientID, out RetailFIFlag, out AccCode);
                    mobjOrder.RetailFiFlg = RetailFIFlag;
                    txtExchCliId.Text = AccCode;
                    mobjOrder.ExchClientID = txtExchCliId.Text;
                    mobjOrder.AccCode = AccCode;
                }
                mobjOrder.ParticipantType = "S";
                mobjOrder.ParticipantCode = "0";

	            mobjOrder.CBrokerCode = "";
				mobjOrder.OrderNo = orderNO;
				mobjOrder.SerialNo = slNo;
				mobjOrder.UV = '0';
				mobjOrder.OC = '0';
				mobjOrder.MITFlg = "0";
				mobjOrder.Settler = "";
				mobjOrder.CustID = txtCustID.Text.Trim();
				mobjOrder.MKTFlg = "0";
				// Takes the first letter of the buy/sell text, 'B' or 'S' for "BUY"/"SELL". Empty
				// text throws and is caught.
				mobjOrder.BuySellIndicator = Convert.ToChar(cboBuySell.Text.Substring(0, 1));
				discDQty = 0;
				disDQ = 0;
				if (txtDQQty.Text.Trim() == "")
				{
					disDQ = 0;				
				}
				else
				{
					disDQ = Convert.ToDouble(txtDQQty.Text);
				}
				
				
				// Exchange-specific filling. An exchange text other than NSE, BSE or SOR skips
				// this switch, leaving ProCli, PriceType and OrdPrice at their constructor values.
				switch(cboExchange.Text) 
				{
					case "NSE":
						mobjOrder.ProCli = cboProCli.Text;
						if (txtCustID.Text.Trim() != "")
						{
							mobjOrder.Settler = txtCustID.Text.Trim();
						}
						else
						{
							mobjOrder.Settler = "";
						}
						// CLI, FI and CLI-PRO keep the typed client and account code. OWN and PRO
						// zero the client ID, which is replaced by DEF_CLIENT_ID further down.
						// NCIT only sets the settler, and WHS only forces ProCli.
						switch(cboProCli.Text) 
						{
							case "CLI":
						        mobjOrder.ClientID = txtClientId.Text.Trim();
						        mobjOrder.ProCli = cboProCli.Text;
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "FI":
						        mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "CLI-PRO":
								mobjOrder.ProCli = cboProCli.Text;
								mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "NCIT":
								mobjOrder.Settler = "NCIT";
								break;
							case "WHS":
								mobjOrder.ProCli = "WHS";
								break;
							case "OWN":
								mobjOrder.ProCli = cboProCli.Text;
								mobjOrder.ClientID = "0";
								break;
							case "PRO":
								mobjOrder.ProCli = cboProCli.Text;
								mobjOrder.ClientID = "0";
								break;
						}
						
						// NSE and SOR fall back to the settlor of ExchUserDetail[0]; BSE uses
						// ExchUserDetail[4].
						if (mobjOrder.Settler == "")
							mobjOrder.Settler = Convert.ToString(clsVariables.ExchUserDetail[0].Settlor);
						
						if (cboBook.Text == "AU")
							mobjOrder.AuctionNo = 0;
						else
							mobjOrder.AuctionNo = 0;
						
						// "MKT" and "MLT" send a zero price, and MKTFlg is "1" only for "MKT". Any
						// other text is both the PriceType and the parsed price, so non-numeric
						// text throws into the catch.
						if ((this.txtPrice.Text == "MLT") | (this.txtPrice.Text == "MKT"))
						{
							if (txtPrice.Text == "MKT")
								mobjOrder.PriceType = "MKT";
							else if (txtPrice.Text == "MLT")
								mobjOrder.PriceType = "MLT";
							
							mobjOrder.OrdPrice = 0;
							if (this.txtPrice.Text == "MKT")
							{
								mobjOrder.MKTFlg = "1";
							}
							else
							{
								mobjOrder.MKTFlg = "0";
							}
						}
						else
						{
							mobjOrder.PriceType = txtPrice.Text;
							mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
						}


                        // The trimmed remark is written back to the box; an empty remark is sent
                        // as ";".
                        txtRemark.Text = this.txtRemark.Text.Trim();
						if (txtRemark.Text.Length != 0 | (txtRemark.Text != string.Empty))
						{
							mobjOrder.Remarks = (txtRemark.Text);
						}
						else
						{
							mobjOrder.Remarks = ";";
						}
						
						
						break;
					case "BSE":
						mobjOrder.ProCli = cboProCli.Text;
						
						switch(cboProCli.Text) 
						{
							case "CLI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "FI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "CLI-PRO":
                                mobjOrder.ProCli = cboProCli.Text;
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "NCIT":
								mobjOrder.Settler = "NCIT";
								break;
							case "WHS":
								mobjOrder.ProCli = "WHS";
								break;
							case "OWN":
								mobjOrder.ProCli = cboProCli.Text;
								// On BSE, OWN and PRO keep the typed client ID as the account code
								// before the client ID is zeroed.
								mobjOrder.AccCode = mobjOrder.ClientID;
								mobjOrder.ClientID = "0";
								break;
							case "PRO":
								mobjOrder.ProCli = cboProCli.Text;
								mobjOrder.AccCode = mobjOrder.ClientID;
								mobjOrder.ClientID = "0";
								break;
						}
						
						// Runs after the ProCli switch, so it decides Settler for every BSE ProCli
						// value, NCIT included: the customer ID if typed, otherwise the settlor of
						// ExchUserDetail[4].
						if (txtCustID.Text.Trim() != "")
						{
							mobjOrder.Settler = txtCustID.Text.Trim();
						}
						else
						{
							mobjOrder.Settler = Convert.ToString(clsVariables.ExchUserDetail[4].Settlor);
						}
						
						nCalcMkPrice1 = 0;
						mobjOrder.MKTFlg = "0";
						// BSE "MLT" converts to a limit price. The market type is looked up
						// directly, since MktType is filled only at the end.
						if (this.txtPrice.Text == "MLT")
						{
							mobjOrder.PriceType = "MLT";
							// The market type is looked up here, because mobjOrder.MktType is
							// filled only near the end.
							mobjOrder.OrdPrice = GetBestPrice(cboExchange.Text, txtSecId.Text, cboBuySell.Text, GetMktType(this.cboExchange.Text, cboBook.Text));
							// A zero best price shows a message and throws, so the catch logs it
							// and the method returns false.
							if (mobjOrder.OrdPrice == 0)
							{
								gobjclsFunction.MessageBoxShow("Market price not available", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								throw new Exception("Mkt Price not available");
							}
							// A blank protection box is treated as 0%, and the "0" is written back
							// into it.
							if (txtMProt.Text == "")
							{
								txtMProt.Text = "0";
							}
							nCalcMkPrice = mobjOrder.OrdPrice;
							if (cboBuySell.Text == "BUY")
							{
								// Example: best price 200 with protection 2 gives 200 + 200*2/100
								// = 204 for BUY and 196 for SELL. The result is then rounded for
								// the security by GetRoundedvalForMprot. Convert.ToInt16 throws on
								// fractional text such as "1.5".
								nCalcMkPrice1 = nCalcMkPrice + nCalcMkPrice * Convert.ToInt16(txtMProt.Text) / 100d;
							}
							else if (cboBuySell.Text == "SELL")
							{
								nCalcMkPrice1 = nCalcMkPrice - nCalcMkPrice * Convert.ToInt16(txtMProt.Text) / 100d;
							}
							nCalcMkPrice = GetRoundedvalForMprot(nCalcMkPrice1, Convert.ToChar(cboBuySell.Text.Substring(0, 1)), txtSecId.Text);
							mobjOrder.OrdPrice = nCalcMkPrice;
						}
						else if (this.txtPrice.Text == "MKT")
						{
							mobjOrder.PriceType = "MKT";
							mobjOrder.OrdPrice = 0;
							mobjOrder.MKTFlg = "1";
							// A blank protection box on BSE "MKT" is sent as -1; otherwise the
							// typed whole-number percentage is sent.
							if (txtMProt.Text.Trim() == "")
							{
								mobjOrder.MProtPctg = -1;
							}
							else
							{
								mobjOrder.MProtPctg = Convert.ToInt16(txtMProt.Text);
							}
						}
						else
						{
							// On BSE a plain price sets OrdPrice only; PriceType keeps its
							// constructor value.
							mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
						}
						
						if (disDQ == 0)
						{
							mobjOrder.DiscQty = 0;
						}
						else
						{
							mobjOrder.DiscQty = (int) disDQ;
						}
						
						mobjOrder.Remarks = ";";
						
						
						break;
					case "SOR":
						mobjOrder.ProCli = cboProCli.Text;
						if (txtCustID.Text.Trim() != "")
						{
							mobjOrder.Settler = txtCustID.Text.Trim();
						}
						else
						{
							mobjOrder.Settler = "";
						}
						switch(cboProCli.Text) 
						{
							case "CLI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.ProCli = cboProCli.Text;
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "FI":
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "CLI-PRO":
								mobjOrder.ProCli = cboProCli.Text;
                                mobjOrder.ClientID = txtClientId.Text.Trim();
                                mobjOrder.AccCode = txtExchCliId.Text;
								break;
							case "NCIT":
								mobjOrder.Settler = "NCIT";
								break;
							case "WHS":
								mobjOrder.ProCli = "WHS";
								break;
							case "OWN":
								mobjOrder.ProCli = cboProCli.Text;
								mobjOrder.ClientID = "0";
								break;
							case "PRO":
								mobjOrder.ProCli = cboProCli.Text;
								mobjOrder.ClientID = "0";
								break;
						}
						
						if (mobjOrder.Settler == "")
							mobjOrder.Settler = Convert.ToString(clsVariables.ExchUserDetail[0].Settlor);
						
						if (cboBook.Text == "AU")
							mobjOrder.AuctionNo = 0;
						else
							mobjOrder.AuctionNo = 0;
						
						if ((this.txtPrice.Text == "MLT") | (this.txtPrice.Text == "MKT"))
						{
							if (txtPrice.Text == "MKT")
								mobjOrder.PriceType = "MKT";
							else if (txtPrice.Text == "MLT")
								mobjOrder.PriceType = "MLT";
							
							mobjOrder.OrdPrice = 0;
							if (this.txtPrice.Text == "MKT")
							{
								mobjOrder.MKTFlg = "1";
							}
							else
							{
								mobjOrder.MKTFlg = "0";
							}
						}
						else
						{
							mobjOrder.PriceType = txtPrice.Text;
							mobjOrder.OrdPrice = Convert.ToDouble(txtPrice.Text);
						}
						
                        txtRemark.Text = this.txtRemark.Text.Trim();
						if (txtRemark.Text.Length != 0 | (txtRemark.Text != string.Empty))
						{
							mobjOrder.Remarks = (txtRemark.Text);
						}
						else
						{
							mobjOrder.Remarks = ";";
						}
						
						
						break;
				}
				
				// DisclosedQty keeps the raw text, while DiscQty gets the truncated number set
				// again just below for every exchange.
				mobjOrder.DisclosedQty = "";
				mobjOrder.DisclosedQty = this.txtDQQty.Text;
				if (disDQ == 0)
				{
					mobjOrder.DiscQty = 0;
				}
				else
				{
					mobjOrder.DiscQty = (int) disDQ;
					
				}
				
				mobjOrder.OrdType = cboOrdType.Text;
				mobjOrder.MktType = this.cboBook.Text; //temporary, actual depends on cboExchange, filled later
				mobjOrder.BookType = cboBook.Text;


                // For portfolio bulk entry, TotQty is left as constructed here; the block further
                // down can still set it.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                        mobjOrder.TotQty = Convert.ToInt32(this.txtQty.Text);
                }
                else
                    mobjOrder.TotQty = Convert.ToInt32(this.txtQty.Text);

                // "SL" uses the trigger price when one is typed and raises StopLossFlg; any other
                // book sends a zero trigger.
                switch (cboBook.Text)
                {
                    case "SL":

                        if (txtTrgrPrice.Text != "")
                        {
                            mobjOrder.TrgPrice = Convert.ToDouble(this.txtTrgrPrice.Text);
                        }
                        mobjOrder.StopLossFlg = "1";
                        break;
                    case "AU":
                        mobjOrder.TrgPrice = 0;
                        mobjOrder.StopLossFlg = "0";
                        mobjOrder.ParticipantType = "S";
                        break;
                    default:
                        mobjOrder.TrgPrice = 0;
                        mobjOrder.StopLossFlg = "0";
                        break;
                }

				// Maps the order type to the Day, GTC and IOC flags. "GTD" clears all of them,
				// while "GTDt" raises GTCFlg and takes its date from the picker below. Unknown
				// types keep the constructor's values.
				switch(cboOrdType.Text) 
				{
					case "SES":
						mobjOrder.GoodTillDays = 0;
						mobjOrder.DayFlg = "0";
						mobjOrder.GTCFlg = "0";
						mobjOrder.IOCFlg = "0";
						break;
					case "IOC":
						mobjOrder.GoodTillDays = 0;
						mobjOrder.DayFlg = "0";
						mobjOrder.GTCFlg = "0";
						mobjOrder.IOCFlg = "1";
						break;
					case "GTC":
						mobjOrder.IOCFlg = "0";
						mobjOrder.GoodTillDays = 0;
						mobjOrder.DayFlg = "0";
						mobjOrder.GTCFlg = "1";
						break;
					case "DAY":
					case "DAY/SES":
						mobjOrder.GTCFlg = "0";
						mobjOrder.IOCFlg = "0";
						mobjOrder.GoodTillDays = 0;
						mobjOrder.DayFlg = "1";
						break;
					case "GTD":
						mobjOrder.GTCFlg = "0";
						mobjOrder.IOCFlg = "0";
						mobjOrder.DayFlg = "0";
						mobjOrder.GoodTillDays = 0;
						break;
					case "GTDt":
						mobjOrder.GTCFlg = "1";
						mobjOrder.IOCFlg = "0";
						mobjOrder.DayFlg = "0";
						mobjOrder.GoodTillDays = 0;
						break;
				}
				// Applies to every exchange, after the exchange switch. The client lookups further
				// down then run with DEF_CLIENT_ID.
				if (cboProCli.Text == "PRO" | cboProCli.Text == "OWN")
				{
					mobjOrder.ClientID = "DEF_CLIENT_ID";
                }

                mobjOrder.MFFlg = "0";
				mobjOrder.MinFillQty = 0;
				mobjOrder.CBrokerCode = "";
				mobjOrder.AONFlg = "0";

                mobjOrder.GoodTillDt = "";
                if (cboOrdType.Text.Trim() == "GTDt")
                    mobjOrder.GoodTillDt = this.dateTimePickerGTD.Text;

                // In PreOpen the buy-back flag is "B" or "P", and a buy-back also replaces the
                // account code; in other sessions it is "Y" or "N".
                if (lblSession.Text == "PreOpen")
                {
                    if (chkBuyBack.Checked)
                    {

                        mobjOrder.AccCode = "BUYBACKORD";
                        mobjOrder.BuyBackFlg = "B";

                    }
                    else
                    {
                        mobjOrder.BuyBackFlg = "P";
                    }
                }
                else
                {
                    if (chkBuyBack.Checked)
                    {
                        mobjOrder.BuyBackFlg = "Y";

                    }
                    else
                    {
                        mobjOrder.BuyBackFlg = "N";
                    }
                }

                // A BSE block deal is marked by BasketOrdNo -1; the E-MARGIN block below resets
                // BasketOrdNo to 0.
                if (cboExchange.Text == "BSE")
                {
                    if (chkBSEBlDealOrd.Checked)
                        mobjOrder.BasketOrdNo = -1;
                    else mobjOrder.BasketOrdNo = 0;
                }
                     
                           
                if(clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null)
                {
                    // For portfolio bulk entry, TotQty and TotQtyRem come from the box only after
                    // Modify was pressed on the bulk form.
                    if (!clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry || clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder)
                    {   mobjOrder.TotQty = Convert.ToInt32(this.txtQty.Text);
                        mobjOrder.TotQtyRem = Convert.ToInt32(this.txtQty.Text);
                    }
                }
                else
                {   mobjOrder.TotQty = Convert.ToInt32(this.txtQty.Text);
                    mobjOrder.TotQtyRem = Convert.ToInt32(this.txtQty.Text);
                }
             
                if (mobjOrder.AONFlg == "1")
				{
					mobjOrder.MinFillQty = mobjOrder.TotQty;
					mobjOrder.DiscQty = 0;
					mobjOrder.DiscQtyRem = 0;
				}
				mobjOrder.SourceFlg = gobjclsLogin.UserType;
				mobjOrder.D2C1Flg = gobjclsFunction.GetD2C1Flag(mobjOrder.ClientID);
				// The form's HandleInst is passed on only when it is not '0' and an order number
				// is typed; otherwise '0' is sent.
				if (HandleInst == '0')
				{
					mobjOrder.HandleInst = '0';
				}
				else if (txtOINo.Text.Trim().Length == 0)
				{
					mobjOrder.HandleInst = '0';
				}
				else
				{
					mobjOrder.HandleInst = HandleInst;
				}
				mobjOrder.SecSeriesInd = gobjclsFunction.GetSecuritySeries(mobjOrder.SecurityID, cboExchange.Text);
				mobjOrder.CAClientType = (short)gobjclsValidation.GetCAClientType(mobjOrder.ClientID);
				
			    mobjOrder.Session = lblSession.Text;
				mobjOrder.Product = cboProduct.Text;
				// The product must map to a one-character code. A missing entry leaves temp null,
				// and Convert.ToChar then throws, ending in the catch.
				ProductValues.TryGetValue(cboProduct.Text, out temp);
                mobjOrder.ProdID = Convert.ToChar(temp);
				
				// DiscQtyRem copies DiscQty here; the session adjustments below change DiscQty
				// without updating it.
				mobjOrder.DiscQtyRem = mobjOrder.DiscQty;
				if (mobjOrder.DiscQty != 0)
				{
					mobjOrder.DQFlg = "1";
				}
				else
				{
					mobjOrder.DQFlg = "0";
				}
				
				
				//Market type
				string MType = GetMktType(this.cboExchange.Text, cboBook.Text);
				// An empty market type returns false after mobjOrder has already been replaced and
				// partly filled.
				if (MType == string.Empty)
				{
					lblErrMsg.Text = "No record for selected exchange, Contact System Admin";


					return functionReturnValue;
				}
				else
				{
					mobjOrder.MktType = MType;
				}

				mobjOrder.OrdQty = mobjOrder.TotQty;
				// The new sequence number is also stored globally in clsVariables.SeqNoForEq. The
				// order time is a 12-hour clock with AM/PM.
				clsVariables.SeqNoForEq = (int)gobjclsFunction.GetOrderSequenceNumber();
				mobjOrder.SeqNumber = clsVariables.SeqNoForEq;
				mobjOrder.OrderTime = (System.DateTime.Now).ToString("hh:mm:ss tt");

                // In PreOpen, a BSE order discloses its whole quantity and an NSE order discloses
                // none.
                if (lblSession.Text == "PreOpen")
                {
                    if (this.cboExchange.Text == "BSE")
                    {
                        mobjOrder.DiscQty = mobjOrder.TotQty;
                    }
                    else if (this.cboExchange.Text == "NSE")
                    {
                        mobjOrder.DiscQty = 0;
                    }
                }
                else
                {
                    if (this.cboExchange.Text == "BSE")
                    {
                        if (mobjOrder.DiscQty == 0)
                        {
                            mobjOrder.DiscQty = 0;
                        }
                        else
                        {
                            mobjOrder.DiscQty = mobjOrder.DiscQty;
                            mobjOrder.DiscQtyRem = mobjOrder.DiscQtyRem;
                        }
                    }
                    else if (this.cboExchange.Text == "NSE")
                    {
                        if (mobjOrder.DiscQty == 0)
                        {
                            mobjOrder.DiscQty = 0;
                        }
                        else
                        {
                            mobjOrder.DiscQty = mobjOrder.DiscQty;
                        }
                    }
                }
                // E-MARGIN stores the product code in Reserved. Outside the
                // gbModCanBuy/gbModCanSELL case, it also stores the chosen date as an eight-digit
                // year-month-day number, and an unparsable date throws.
                if (this.cboProduct.Text.Trim() == "E-MARGIN")
                {
                    if ((clsVariables.gbModCanBuy | clsVariables.gbModCanSELL))
                    {
                        mobjOrder.BasketOrdNo = 0;
                        if (this.cboProduct.Text != string.Empty)
                        {
                            mobjOrder.Reserved = ProductValues[this.cboProduct.Text.Trim()];
                        }
                    }
                    else
                    {
                        mobjOrder.BasketOrdNo = 0;
                        mobjOrder.eMarginDate = Convert.ToDouble(Convert.ToDateTime(this.dtEmargineDate.Text.Trim()).Date.ToString("yyyyMMdd"));
                        if (this.cboProduct.Text != string.Empty)
                        {
                            mobjOrder.Reserved = ProductValues[this.cboProduct.Text.Trim()];
                        }

                    }
                }
                if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                {

                    // For the same two organisations, an SOR order gets the indicator character
                    // '8'.
                    if (cboExchange.Text == "SOR")
                    {
                        mobjOrder.sorIndicator = Convert.ToString("8").ToCharArray()[0];
                    }
                }
                // Copies the trailing and algo values already held on the form; this method does
                // not compute them.
                mobjOrder.Leg2Price = Leg2Price;
                mobjOrder.TrailPrice = TrailPrice;
                mobjOrder.TrailAmt = TrailAmt;
                mobjOrder.BookProfit = BookProfit;
                mobjOrder.ATOrderType = ATOrderType;
                mobjOrder.TrailingOrderRefID = TrailingOrderRefID;
                mobjOrder.TrlAtMktFlag = TrlAtMktFlag;
                functionReturnValue = true;
				return functionReturnValue;
			}
			catch (Exception e)
			{
				// Logs every exception as critical and reports failure; only the BSE "MLT" path
				// shows a message box first.
				gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Log_ERR, "frmOrderEntry-SetOrderValues", "Exception", e, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.LOGOUT);
				
				return false;
			}
		}
	}
}

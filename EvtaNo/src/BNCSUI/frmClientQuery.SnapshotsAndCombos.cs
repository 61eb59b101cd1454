/*
 * Fills the filter controls of the client query form and tears the form down on close. Segment,
 * instrument, book, pro/cli, option type and algo combos are filled from global permission flags
 * and data tables. Order matters: segment needs the exchange text, book needs exchange and
 * segment, and option type needs instrument and exchange. Three public methods prefill the same
 * controls from market watch, order and MBP snapshots. They map instrument codes to the display
 * segments EQU, DRV, CUR and CMD, which PopulateInstrument and PopulateBook map back to E, D, F
 * and G.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;


namespace EvtaNo.BNCSUI
{
	public partial class frmClientQuery : System.Windows.Forms.Form
	{		
		/// <summary>
		/// Maps the segment display text to a one-letter code (EQU to E, DRV to D, CUR to F, CMD to
		/// G) and hands it, with the exchange text, to the shared instrument loader. cboExch and
		/// cboSegment must already hold their final values.
		/// </summary>
		private void PopulateInstrument()
		{
                
			string lstrsegType ="";
			if(cboSegment.Text=="EQU")
				lstrsegType = "E";
			else if(cboSegment.Text=="DRV")
				lstrsegType = "D";
			else if(cboSegment.Text=="CUR")
                lstrsegType = "F";
			else if(cboSegment.Text=="CMD")
				lstrsegType="G";
			else
			{
				// Any other text, such as ALL, is passed through unchanged rather than as a code.
				lstrsegType = cboSegment.Text;
			}
			// The loader takes a ref object parameter, so the combo is put into an object local
			// before the call.
			object comboBox = this.cboInstrument;
			clsBALCommon.gobjclsFunction.PopulateInstrument(ref comboBox, cboExch.Text, lstrsegType, false);
		}
		    
		/// <summary>
		/// Prefills filters from a market watch snapshot and disables the internal ref id box in
		/// both branches. For non-equity instruments the segment comes from the GetSegment lookup
		/// and expiry, strike and option are copied. For EQUITY only exchange, instrument and
		/// symbol are set, and the segment is left as it was. Errors are logged as critical, not
		/// rethrown.
		/// </summary>
		public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
		{
			string strInstrumentType = lobjMarketSnapShot.InstrumentType;
			try
			{
				if(lobjMarketSnapShot.InstrumentType != "EQUITY")
				{
					this.cboExch.Text = lobjMarketSnapShot.ExchID;
					txtIntRefId.Enabled = false;
					// The lookup key is trimmed and upper-cased. A code of D gives DRV, G gives
					// CMD, and any other code, F included, falls to CUR.
					if(clsBALCommon.gobjclsVariable.GetSegment[strInstrumentType.Trim().ToUpper()] == "D")
					{
						this.cboSegment.Text = "DRV";
					}
					else if(clsBALCommon.gobjclsVariable.GetSegment[strInstrumentType.Trim().ToUpper()] == "G")
					{
						this.cboSegment.Text = "CMD";
					}
					else
					{
						this.cboSegment.Text = "CUR";
					}					
					if(clsVariables.gstrUserType == "T")
					{
						// The instrument is copied only while the client type combo reads Local;
						// otherwise the current instrument stays.
						if(this.cboClientType.Text == "Local")
						{
							this.cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
						}
						this.txtSymbol.Text = lobjMarketSnapShot.SecurityName;
					}
					if(this.cboClientType.Text == "Local")
					{
						this.cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
					}
					this.txtSymbol.Text = lobjMarketSnapShot.SecurityName;
					string strExpDt = string.Empty;
					// When parsing fails, dt keeps DateTime's default value and the box shows that
					// default in day, month, four-digit year form.
					if(lobjMarketSnapShot.ExpiryDate != string.Empty)
					{
						DateTime dt;
						DateTime.TryParse(lobjMarketSnapShot.ExpiryDate.ToString(), out dt);
						strExpDt = dt.ToString("dd MM yyyy");
					}
					this.txtExpDt.Text = strExpDt;
					this.txtStrPrice.Text = lobjMarketSnapShot.StrikePrice;
					this.cboOpt.Text = lobjMarketSnapShot.OptionType;
					// A market watch snapshot always sets the OMS filter to Non-OMS.
					this.cboOms.Text="Non-OMS";
				}
				else
				{
                    txtIntRefId.Enabled = false;
					this.cboExch.Text = lobjMarketSnapShot.ExchID;
					if(clsVariables.gstrUserType == "T")
					{
						this.cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
						this.txtSymbol.Text = lobjMarketSnapShot.SecurityName;
					}
					this.cboInstrument.Text = lobjMarketSnapShot.InstrumentType;
					this.txtSymbol.Text = lobjMarketSnapShot.SecurityName;
					this.cboOms.Text="Non-OMS";
				}
			}
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQuery_GetQuerySnapShot", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.CONTROL);
			}
		}
		 
		/// <summary>
		/// Prefills filters from an order snapshot. EQUITY maps to EQU. Other instruments map
		/// through GetSegment to DRV, CUR or CMD, unless the exchange is ALL, which forces segment
		/// ALL. A code other than D, F or G leaves the segment unchanged. The OMS filter is forced
		/// to OMS at the end.
		/// </summary>
		public void GetQueryOrderSnapshot(OrderSnapshot lobjOrderSnapshot)
		{
			try
			{
				// This reads the OMS selection before it is overwritten with OMS below, so it
				// reflects what was selected before the snapshot arrived.
				if(cboOms.Text=="Non-OMS" || cboOms.Text=="ALL")
				{
					txtIntRefId.Enabled = false;
				}
				this.cboExch.Text = lobjOrderSnapshot.exch;
				string strInstrumentType = lobjOrderSnapshot.instrument;
				if(strInstrumentType == "EQUITY")
				{
					this.cboSegment.Text = "EQU";
				}
				else if(this.cboExch.Text != "ALL")
				{
					if(clsBALCommon.gobjclsVariable.GetSegment[strInstrumentType.Trim().ToUpper()] == "D")
					{
						this.cboSegment.Text = "DRV";
					}
					else if(clsBALCommon.gobjclsVariable.GetSegment[strInstrumentType.Trim().ToUpper()] == "F")
					{
						this.cboSegment.Text = "CUR";
					}
					else if(clsBALCommon.gobjclsVariable.GetSegment[strInstrumentType.Trim().ToUpper()] == "G")
					{
						this.cboSegment.Text = "CMD";
					}
				}
				else
				{
					this.cboSegment.Text = "ALL";
				}
				this.cboInstrument.Text = lobjOrderSnapshot.instrument;
				if(clsVariables.gstrUserType == "T")
				{
					// Only user type T gets the symbol, taken from the snapshot's securityId.
					txtSymbol.Text = lobjOrderSnapshot.securityId;
				}
				this.txtClientId.Text = lobjOrderSnapshot.clientId;
				this.txtIntRefId.Text = lobjOrderSnapshot.OINo;
				this.cboProCli.Text = lobjOrderSnapshot.proCli;
				string strExpDt = string.Empty;
				if(lobjOrderSnapshot.expDt != string.Empty)
				{
					DateTime dt;
					DateTime.TryParse(lobjOrderSnapshot.expDt.ToString(), out dt);
					strExpDt = dt.ToString("dd MM yyyy");
				}
				this.txtExpDt.Text = strExpDt;
				this.txtStrPrice.Text = lobjOrderSnapshot.strPrice;
				this.cboOpt.Text = lobjOrderSnapshot.opt;
				this.cboOms.Text = "OMS";
                // For this user type, the client id from the snapshot is replaced by the global
                // client id. It runs last so it overrides the earlier assignment.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    txtClientId.Text = clsVariables.gstrClientId;
            }
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQuery_GetQueryOrderSnapshot", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.CONTROL);
			}
		}
		    
		 
		/// <summary>
		/// Rebuilds the segment list from the per-exchange permission flags, then selects ALL when
		/// more than one item exists or otherwise the first item. The data source is cleared first
		/// because WinForms rejects Items changes on a bound combo.
		/// </summary>
		private void PopulateSegment()
		{
            cboSegment.DataSource = null;
			this.cboSegment.Items.Clear();
			
			if(this.cboExch.Text == "NSE")
			{
				if(clsVariables.gblnNSE==true)
				{
					cboSegment.Items.Add("EQU");
				}
				if(clsVariables.gblnNSEDrv==true)
				{
					cboSegment.Items.Add("DRV");
				}
				if(clsVariables.gblnNSECdx==true)
				{
					cboSegment.Items.Add("CUR");
				}
				// NSE adds ALL when any two NSE segments are allowed, or when either commodity
				// flag is set. For example, gblnNSE and gblnMCXCmd alone give EQU and ALL, and ALL
				// is selected.
				if(((clsVariables.gblnNSE && clsVariables.gblnNSEDrv) || (clsVariables.gblnNSE && clsVariables.gblnNSECdx)) || ((clsVariables.gblnNSEDrv && clsVariables.gblnNSECdx) || clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd))
				{
					cboSegment.Items.Add("ALL");
				}
				if(cboSegment.Items.Count > 1)
						cboSegment.Text = "ALL";
					else
						cboSegment.SelectedIndex = 0;
			}
			else if(this.cboExch.Text == "BSE")
			{
				if(clsVariables.gblnBSE==true)
				{
					cboSegment.Items.Add("EQU");
				}
				if(clsVariables.gblnBSEDrv==true)
				{
					cboSegment.Items.Add("DRV");
				}
				if(clsVariables.gblnBSECdx==true)
				{
					cboSegment.Items.Add("CUR");
				}
				// BSE adds ALL only for two or more segments. Only gblnBSE gives a single EQU at
				// index 0.
				if(cboSegment.Items.Count >1 )
				{
					cboSegment.Items.Add("ALL");
				}
				if(cboSegment.Items.Count > 1)
					cboSegment.Text = "ALL";
				else
					cboSegment.SelectedIndex = 0;
			}
			// A plain if is used, but the exchange text can match only one of these blocks, so at
			// most one runs.
			if(this.cboExch.Text == "MCX")
			{
				if(clsVariables.gblnMCXCmd==true)
				{
					cboSegment.Items.Add("CMD");
				}
				if(cboSegment.Items.Count>1)
				{
					cboSegment.Items.Add("ALL");
				}
				if(cboSegment.Items.Count > 1)
					cboSegment.Text = "ALL";
				else
					cboSegment.SelectedIndex = 0;
			}
			if(this.cboExch.Text == "NCDEX")
			{
				if(clsVariables.gblnNCDEXCmd==true)
				{
					cboSegment.Items.Add("CMD");
				}
				if(cboSegment.Items.Count>1)
				{
					cboSegment.Items.Add("ALL");
				}
				if(cboSegment.Items.Count > 1)
					cboSegment.Text = "ALL";
				else
					cboSegment.SelectedIndex = 0;
				// Only this block returns early; after the others the ALL check below does not
				// match.
				return;
			}

			// Each segment is offered when either exchange allows it. BSE equity plus NSE
			// derivatives gives EQU, DRV and ALL, with ALL selected. Each if below is independent
			// despite the indentation.
			if(cboExch.Text == "ALL")
			{
                if ((clsVariables.gblnBSE==true || clsVariables.gblnNSE==true))
                    cboSegment.Items.Add("EQU");
					if((clsVariables.gblnBSEDrv==true || clsVariables.gblnNSEDrv==true))
						cboSegment.Items.Add("DRV");
					if((clsVariables.gblnBSECdx==true || clsVariables.gblnNSECdx==true))
						cboSegment.Items.Add("CUR");
					if(clsVariables.gblnMCXCmd==true || clsVariables.gblnNCDEXCmd==true)
						cboSegment.Items.Add("CMD");
					if(cboSegment.Items.Count > 1)
						cboSegment.Items.Add("ALL");
				
					if(cboSegment.Items.Count > 1)
						cboSegment.Text = "ALL";
					else
						cboSegment.SelectedIndex = 0;

			}
			 
		}
		 
		/// <summary>
		/// Fetches book types for the current exchange and segment, with ALL sent as %, then
		/// filters the rows by query kind. Net position keeps only RL, OL and AU. Trade drops SL
		/// and MT and then follows the default rule, which drops SP everywhere and also AU for BSE.
		/// ALL is appended and selected.
		/// </summary>
		private void PopulateBook()
		{
			string lstrExchCode=string.Empty;
			string lstrSegCode=string.Empty;

			try
			{
				// An exchange text not listed here leaves the code as an empty string.
				if(cboExch.Text == "NSE")
					lstrExchCode = "NSE";
				else if(cboExch.Text == "BSE")
					lstrExchCode = "BSE";
				else if (cboExch.Text ==  "MCX")
					lstrExchCode = "MCX";
				else if (cboExch.Text ==  "NCDEX")
					lstrExchCode = "NCDEX";
				else if(cboExch.Text == "ALL")
					lstrExchCode = "%";

				if(cboSegment.Text == "EQU")
					lstrSegCode = "E";
				else if(cboSegment.Text == "DRV")
					lstrSegCode = "D";
				else if(cboSegment.Text == "CUR")
					lstrSegCode = "F";
				else if(cboSegment.Text == "CMD")
					lstrSegCode = "G";
				else if(cboSegment.Text == "ALL")
					lstrSegCode = "%";

				DataTable ldt = clsBALCommon.gobjclsClientQueries.getBookType(lstrExchCode, lstrSegCode);

				// The list is cleared only after the fetch, so a failing fetch leaves the old
				// items in place.
				cboBook.Items.Clear();				

				if(ldt.Rows.Count > 0)
				{
					for(int i=0;i<ldt.Rows.Count;i++)
					{
						// With rows RL, SP and AU on BSE: net position lists RL, AU, ALL; trade
						// and other queries list RL, ALL. On NSE, trade lists RL, AU, ALL.
						if(clsBALCommon.gobjclsVariable.Queries==clsConstantsEnums.EnumQueries.NET_POSITION)
						{
							string lstrBookType=ldt.Rows[i]["BTM_BOOK_TYPE"].ToString();
							if (lstrBookType=="RL"||lstrBookType=="OL"||lstrBookType=="AU")
								this.cboBook.Items.Add(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString());
						}
						else if(clsBALCommon.gobjclsVariable.Queries==clsConstantsEnums.EnumQueries.TRADE)
						{
							if(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "SL" ||ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "MT")
								continue;
							if(cboExch.Text=="BSE")
							{
								if(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "SP" || ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "AU")
									continue;
								else
									this.cboBook.Items.Add(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString());
							}
							else
							{
								if(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "SP" )
									continue;
								this.cboBook.Items.Add(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString());
							}
						}
						else
						{
							if(cboExch.Text=="BSE")
							{
								if(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "SP" || ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "AU")
									continue;
								else
									this.cboBook.Items.Add(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString());
							}
							else
							{
								if(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString() == "SP" )
									continue;
								this.cboBook.Items.Add(ldt.Rows[i]["BTM_BOOK_TYPE"].ToString());
							}
						}
					}
				}
				else
				{
					// Returning here skips adding ALL, so the combo stays empty after the clear
					// above.
					lblError.Text = "No Book Type are present in the Master. Please Contact Admin";
					return;
				}

				cboBook.Items.Add("ALL");

                cboBook.Text = "ALL";

            }
			catch (Exception e)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery", "PopulateBook", e,
					string.Empty, clsConstantsEnums.EnumCriticality.Moderate, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.CONTROL); 
			}
		}
		 
		/// <summary>
		/// Reloads pro/cli choices for the current instrument, then selects the user's default
		/// value, so the instrument must be set first.
		/// </summary>
		private void PopulateProCli()
		{	
			clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli,cboInstrument.Text.ToString());
			cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
		}
		 
		/// <summary>
		/// Enables the expiry, strike and option inputs to match the instrument. ALL and EQUITY
		/// disable all three, futures enable expiry only, and options enable all three after
		/// clearing the strike and reloading option types. An instrument found in neither
		/// collection leaves every state as it was.
		/// </summary>
		private void EnableDisableFields()
		{
			try
			{
				if(cboInstrument.Text == "ALL" || cboInstrument.Text == "EQUITY")
				{
					lblExpDate.Enabled = false;
					lblStrPrice.Enabled = false;
					lblOpt.Enabled = false;
					txtExpDt.Enabled = false;
					txtStrPrice.Enabled = false;
					cboOpt.Enabled = false;
				}
				else if(clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
				{
					lblExpDate.Enabled = true;
					lblStrPrice.Enabled = false;
					lblOpt.Enabled = false;
					txtExpDt.Enabled = true;
					txtStrPrice.Enabled = false;
					cboOpt.Enabled = false;
				}
				else if(clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
				{
					lblExpDate.Enabled = true;
					lblStrPrice.Enabled = true;
					lblOpt.Enabled = true;
					txtExpDt.Enabled = true;
					txtStrPrice.Text = string.Empty;
					txtStrPrice.Enabled = true;
					// Reloads option types for the chosen instrument before the combo is enabled.
					PopulateOptionType();
					cboOpt.Enabled = true;
				}
			}
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQuery_EnableDisableFields", exc, string.Empty, clsConstantsEnums.EnumCriticality.Moderate, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.CONTROL); 
			}
		}
		    
		/// <summary>
		/// Prefills filters from an MBP snapshot. Here G maps to CMD, F to CUR and any other code
		/// to DRV. Null fields are skipped, so their controls keep their values. OMS is chosen by
		/// whether an internal ref id is present. Expiry is copied as given, not reformatted.
		/// </summary>
		public void PopulateOrderData(MBPSnapshot mobjOrderSnapshot)
		{
			try
			{
				this.cboExch.Text = mobjOrderSnapshot.exchID;
				if(clsVariables.gstrUserType == "T")
				{
					this.txtSymbol.Text = mobjOrderSnapshot.security;
				}
				
				if(mobjOrderSnapshot.instrument != "EQUITY")
				{
					// This sets the display names used in the other snapshot methods.
					if(clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.Trim().ToUpper()] == "G")
						this.cboSegment.Text = "CMD";
					else if(clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.Trim().ToUpper()] == "F")
						this.cboSegment.Text = "CUR";
					else
						this.cboSegment.Text = "DRV";
				}
				else
				{
					this.cboSegment.Text = "EQU";
				}
				this.cboInstrument.Text = mobjOrderSnapshot.instrument;
				if(mobjOrderSnapshot.proCli != null)
					this.cboProCli.Text = mobjOrderSnapshot.proCli;
				if(mobjOrderSnapshot.clientId != null)
					this.txtClientId.Text = mobjOrderSnapshot.clientId;
				// A null or empty internal ref selects Non-OMS, and the ref box keeps its old
				// text.
				if(mobjOrderSnapshot.internalRefId != null && mobjOrderSnapshot.internalRefId != string.Empty)
				{
					this.cboOms.Text = "OMS";
					this.txtIntRefId.Text = mobjOrderSnapshot.internalRefId;
				}
				else
				{				
					this.cboOms.Text = "Non-OMS";
				}
				if(mobjOrderSnapshot.strikePrc != null)
					this.txtStrPrice.Text = mobjOrderSnapshot.strikePrc;
				if(mobjOrderSnapshot.optTyp != null)
					this.cboOpt.Text = mobjOrderSnapshot.optTyp;
				if(mobjOrderSnapshot.expDt1 != null)
					this.txtExpDt.Text = mobjOrderSnapshot.expDt1;
                // Only market type OL sets the book; any other value leaves the book selection
                // unchanged.
                if(mobjOrderSnapshot.mktTyp == "OL")
				{
					this.cboBook.Text = mobjOrderSnapshot.mktTyp;
				}
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    txtClientId.Text = clsVariables.gstrClientId;
            }
			catch(Exception exc)
			{
				// The log entry names the source as shown and passes an empty method name.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "Cum MBP-ORDER  ENTRY",
					"", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.CONTROL);
			}
		}
		 
		/// <summary>
		/// Resets the Shift+F12 flag and saves sort settings under a key for the query kind.
		/// MARKET_BY_ORDER and CALL_AUCTION share PENDING; MF_STOPLOSS and any unlisted kind save
		/// nothing. It then releases the form from the MDI parent and disposes and clears the
		/// shared instance. An exception partway skips the later steps, such as clearing
		/// gbRemoteFlag.
		/// </summary>
		private void frmClientQueryClosing()
		{
			try
			{
                clsVariables.ShiftF12Press = false;

                switch (clsBALCommon.gobjclsVariable.Queries)
				{
					case clsConstantsEnums.EnumQueries.MARKET_BY_ORDER:
						SaveSortSetting("PENDING");
						break;
					case clsConstantsEnums.EnumQueries.TRADE:
						SaveSortSetting("TRADE");
						break;
					case clsConstantsEnums.EnumQueries.NET_POSITION:
						SaveSortSetting("NET_POSITION");
						break;
					case clsConstantsEnums.EnumQueries.ACTIVITY_LOG:
						SaveSortSetting("ACTIVITY_LOG");
						break;
					case clsConstantsEnums.EnumQueries.MF_STOPLOSS:
						break;
					case clsConstantsEnums.EnumQueries.CALL_AUCTION:
						SaveSortSetting("PENDING");
						break;
				}
				// This.Handle is used here, so this call must come before Dispose below.
				clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
				clsMain.gobjFrmMdi.ReleaseMyForm(this);
				clsMain.gobjFrmMdi._objfrmClientQuery.Dispose();
				clsMain.gobjFrmMdi._objfrmClientQuery = null;
                clsVariables.gbRemoteFlag = false;
            }
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQueryClosing", exc, string.Empty, clsConstantsEnums.EnumCriticality.Moderate, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.CONTROL); 
			}
		}
		 
		
		/// <summary>
		/// Loads the three fixed algo choices; index 0 selects ALL.
		/// </summary>
		private void PopulateAlgoNonAlgo()
		{
			try
			{
				this.cboAlgo.Items.Clear();
				this.cboAlgo.Items.Add("ALL");
				this.cboAlgo.Items.Add("ALGO");
				this.cboAlgo.Items.Add("NON_ALGO");
				this.cboAlgo.SelectedIndex = 0;
			}
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQuery_PopulateAlgoNonAlgo", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.CONTROL);
			}
		}
		    
		/// <summary>
		/// Loads option types for the instrument and exchange from the table's first column,
		/// appends ALL, and selects the first fetched entry, not ALL. An empty result leaves the
		/// combo's previous items and selection untouched.
		/// </summary>
		private void PopulateOptionType()
		{
			try
			{
				DataTable ldt = clsBALCommon.gobjclsClientQueries.GetOptTyp(cboInstrument.Text,cboExch.Text);
				if(ldt.Rows.Count > 0)
				{
					cboOpt.Items.Clear();
					for(int i=0; i<ldt.Rows.Count; i++)
					{
						cboOpt.Items.Add(ldt.Rows[i][0].ToString());
					}
					cboOpt.Items.Add("ALL");
					cboOpt.SelectedIndex = 0;
				}
			}
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQuery_PopulateOptionType", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.CONTROL);
			}
		}
		    
		/// <summary>
		/// Opens the single security list form held on the MDI parent, passing the current filters,
		/// and receives the pick through SetSecurityDataSent. A new form gets its owner set and is
		/// shown. An existing one is shown and then reloaded through LoadForm so it picks up the
		/// new filters. Strike, expiry and option are passed only for non-equity instruments.
		/// </summary>
		private void ShowSecurityList()
		{
			try
			{
				if(clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.QUERIES;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Segment = cboSegment.Text.ToString();
					if(cboInstrument.Text.ToString() != "EQUITY")
					{
						clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrPrice.Text.ToString();
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
						clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOpt.Text.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
				else
				{
					clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.QUERIES;
					clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExch.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Segment = cboSegment.Text.ToString();
					if(cboInstrument.Text.ToString() != "EQUITY")
					{
						// On the reuse path the expiry box is enabled for non-equity instruments
						// before the filters are passed.
						txtExpDt.Enabled = true;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStrPrice.Text.ToString();
						clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text;
						clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOpt.Text.ToString();
					}
					clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
					clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
				}
			}
			catch(Exception exc)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmClientQuery",
					"frmClientQuery_ShowSecurityList", exc, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.BLACK, "", clsConstantsEnums.EnumRequestType.CONTROL);
			}
		}		
	}
}

/*
 * Builds the main trading window once a user has logged in. It titles the form from the user type
 * and exchange logins, then opens the child windows: the blotter, system messages, and one market
 * watch per saved XML layout. It queues broadcast subscriptions for the instruments in those
 * layouts and fills the index pickers. It then runs the remaining startup work: the clock helper,
 * the privilege summary, first-run preference dialogs, background file downloads and keep-alive
 * timers. Shared state lives in the global clsVariables and clsBALCommon objects, which earlier
 * steps fill and later steps read, so the order of calls matters. Every step runs inside one try
 * block, so an exception from any step is logged, the steps after it are skipped, and the window
 * is left partly loaded.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : System.Windows.Forms.Form 
	{
        /// <summary>
        /// Blocks at several points: the login summary, the first-run preferences dialog shown with
        /// ShowDialog, the skip-download prompt for W logins, and the wait for the clock helper to
        /// become idle. Socket state is logged at the start, after the market watch region, before
        /// the order download and at the end, so a log shows how far a failed startup got.
        /// </summary>
        private void LoadTWSApplication()
		{    
			System.Text.StringBuilder objsb = new System.Text.StringBuilder();
			string strWhr = string.Empty;
			string strSQL = string.Empty;
			string strToolClockString = string.Empty;
			System.Data.DataTable dtTemp;
			// Reused as the loop index by the three index-selection searches further down.
			int Cnt = 0;
			bool blnTemp = false;
            bool blnTemp1 = false;
			bool blnTemp2 = false;

            try
			{
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, null, "LoadTWSApplication() started : " + mobjSocketLayer.mobjMartixSock.State.ToString());

                // The caption starts with a role name picked from the global user type. When the
                // global type matches the operator constant but the login type is neither O nor W,
                // no role name is added and the caption begins with " - ".
                if (clsVariables.gstrUserType == 'H'.ToString())
					objsb.Append("SalesTrader Workstation");
				else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
				{
					if (clsBALCommon.gobjclsLogin.UserType == 'O')
					{
						objsb.Append("Operator Workstation");
					}
					else if (clsBALCommon.gobjclsLogin.UserType == 'W')
					{
						// Only this one organisation code gets the terminal caption here; every
						// other organisation with a W login gets the direct trade caption.
						if (clsVariables.gstrOrganisation == "FENSANOR")
						{
							objsb.Append("SpeedEx Terminal");
						}
						else
						{
							objsb.Append("Direct Trade Terminal");
						}
					}
				}
				else
					objsb.Append("Trader Workstation");
				clsBALCommon.gobjclsVariable.MessageboxTitle = "OBDAVIO BaNCS Securities Trading";
				// Example: a trader at company X with login ABC gets "Trader Workstation - X :
				// User-ABC" before any exchange IDs are added.
				objsb.Append(" - " + clsBALCommon.gobjclsVariable.CompanyName);
				objsb.Append(" : User-" + clsBALCommon.gobjclsVariable.LoginID);

				// The exchange ID block is added only when at least one of its three segment flags
				// is set. Each set flag appends the exchange user ID and settlor taken from slot
				// 0, 1 or 3 of ExchUserDetail.
				if ((RaldeVia.MiraVex.clsVariables.gblnNSE || RaldeVia.MiraVex.clsVariables.gblnNSEDrv || RaldeVia.MiraVex.clsVariables.gblnNSECdx))
				{
					objsb.Append(" - NSE ID:");
					if (RaldeVia.MiraVex.clsVariables.gblnNSE)
						objsb.Append("CM-" + clsVariables.ExchUserDetail[0].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[0].Settlor.ToString() + ")");
					if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
						objsb.Append("FO-" + clsVariables.ExchUserDetail[1].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[1].Settlor.ToString() + ")");
					if (RaldeVia.MiraVex.clsVariables.gblnNSECdx)
						objsb.Append("FO-" + clsVariables.ExchUserDetail[3].ExchUserId.ToString() + " ( " + clsVariables.ExchUserDetail[3].Settlor.ToString() + ")");
				}
				this.Text = objsb.ToString();


				//Preferences need to be loaded for all users, so that there is no delay in showing Algo OI's.
				if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege)
				{
					// Loaded only for users holding the algo privilege.
					clsBALCommon.gobjclsFunction.PopulateAlgoActivity();
				}

				clsBALCommon.gobjclsVariable.GrabOI = false;
				if (clsBALCommon.gobjclsVariable.GrabOI)
				{
					gobjfrmOIInbox = new frmOIInbox(mobjSocketLayer, mobjBcastSocketLayer);
					gobjfrmOIInbox.Owner = this;
					gobjfrmOIInbox.ShowInTaskbar = false;
					gobjfrmOIInbox.Show();
				}

				// Both updates run with argument 0 and only when gstrAFI is true, ahead of the
				// blotter that is opened under the same flag below.
				if (clsVariables.gstrAFI)
				{
					clsBALCommon.gobjclsorderBlotter.Update_OrderInstruction_From_Orders(0);
					clsBALCommon.gobjclsorderBlotter.UpdateAlgoOIFromOrdersOIWise(0);
				}

				//'GET/SET THE USER PREFERENCES IN/FROM DATABASE

				clsBALCommon.gobjclsFunction.GetSetUserPreferences(RaldeVia.MiraVex.clsConstantsEnums.EnumGetSetSettings.GET);

				//Update the sub client types...
				clsBALCommon.gobjclsFunction.PopulateSubClientType();


				//Load the Blotter
				if (clsVariables.gstrAFI)
				{
					// The blotter is an MDI child fed by the broadcast socket layer; it is created
					// only under gstrAFI, so gobjfrmBlotter stays unset otherwise.
					gobjfrmBlotter = new frmBlotter(mobjBcastSocketLayer);
					gobjfrmBlotter.MdiParent = this;
					gobjfrmBlotter.Text = "Order Blotter";
					gobjfrmBlotter.Show();
				}
				if (clsBALCommon.gobjclsVariable.GrabOI)
				{
					if (!(gobjfrmOIInbox == null))
						gobjfrmOIInbox.GrabOiAssigned();
				}

				// Load system messages
				gobjfrmSystemMessages = new frmSystemMessages();
				gobjfrmSystemMessages.MdiParent = this;
				// A Manual start position makes the form open at its Location value instead of a
				// system-chosen spot.
				gobjfrmSystemMessages.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				gobjfrmSystemMessages.Show();
				// The tab is selected after Show, once the form's controls exist.
				gobjfrmSystemMessages.SelectTab(RaldeVia.MiraVex.clsConstantsEnums.EnumMessage.SYSTEM_MESSAGES);

				// Once Blotter and system messages are loaded in the screen, Fix system, indicies and market status
				LoadInitialAlerts();

				// Saved market watch files are loaded here only when the registry broadcast mode
				// is neither BCAST nor BCAST_1510; in those two modes the else branch hands the
				// work to InvokeReloadMktWatch instead.
				if (clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.BCAST && clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.BCAST_1510)
				{
					// The broadcast service is initialised before any instrument is queued for
					// subscription in the loop below.
					mobjBcastSocketLayer.IniBcastService();

					// Layouts are kept per login in a subfolder named after LoginID. Creating it
					// first means the check below finds it, and a new user simply gets no market
					// watch windows.
					if (!Directory.Exists(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID))
					{
						System.IO.Directory.CreateDirectory(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID);
					}
					string strFilename = string.Empty;
					int IndCount = 0;
					string strMarketDataIndx = string.Empty;
					string strTEMP = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID;
					if (Directory.Exists(strTEMP))
					{
						// Only files matching *.xml in the login's folder become market watch
						// windows.
						string[] Filer = Directory.GetFiles(strTEMP, "*.xml");
						// Emptied so the collection holds only instruments from the layouts loaded
						// now, keyed 0, 1, 2 and so on in the order each is first met.
						mdctReqCollection.Clear();

						foreach (string strTempFileName in Filer)
						{
							// One market watch child window is opened per file, in the order
							// Directory.GetFiles returns them. Each is registered in the global
							// collection under its caption, which is the file name without
							// extension.
							gobjMarketWatch = new frmMarketWatch(mobjBcastSocketLayer, strTempFileName);
							gobjMarketWatch.MdiParent = this;
							gobjMarketWatch.Show();
                            // Broadcast handling is started through the global MDI reference,
                            // which reaches the field just assigned when that reference is this
                            // form.
                            clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.MWBcastHandling();
                            gobjMarketWatch.Text = Path.GetFileNameWithoutExtension(strTempFileName);
							RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(gobjMarketWatch.Text, gobjMarketWatch);

							RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot objMarketDet = new RaldeVia.DrataVex.MarketWatch.MarketWatchSnapShot();
							// Every row of the new window is read back. Rows with no instrument
							// type, a security ID of "0" or a blank security ID are not
							// subscribed.
							for (IndCount = 0; IndCount <= gobjMarketWatch.mwControl1.GetRowsCount() - 1; IndCount++)
							{
								objMarketDet = gobjMarketWatch.mwControl1.GetDetailsOfRow(IndCount);
								if (objMarketDet.InstrumentType != null)
								{
									if (objMarketDet.SecurityID != "0" && objMarketDet.SecurityID.ToString().Trim() != string.Empty)
									{
										int MyCount = mdctReqCollection.Count;
										// Each instrument is identified by exchange ID, security
										// ID and instrument type joined with "|", for example
										// "1|22|EQ".
										strMarketDataIndx = objMarketDet.ExchID.ToString() + "|" + objMarketDet.SecurityID.ToString() + "|" + objMarketDet.InstrumentType.ToString();
										// ContainsValue ensures an instrument shown in several
										// windows or rows is subscribed once. If two layouts both
										// hold 1|22|EQ, only the first adds it (at key 0) and only
										// one broadcast entry is queued.
										if (mdctReqCollection.ContainsValue(strMarketDataIndx) == false)
										{
											mdctReqCollection.Add(MyCount,strMarketDataIndx);
										
											if (clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.BCAST && clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.BCAST_1510)
											{
												// The queued entry carries the security ID as Token
												// and the instrument type as SecId.
												RaldeVia.MiraVex.BCastQ.EnqueBCast(new RaldeVia.MiraVex.BcastEntry { exchId = objMarketDet.ExchID.ToString(), Token = objMarketDet.SecurityID.ToString(), SecId = objMarketDet.InstrumentType.ToString() });
											}
										}
									
									}
								}
							}
						}
						// The stored total is the number of distinct instruments across all loaded
						// layouts. The login request is sent at once, and the timer is then
						// started with a 50 ms interval.
						mintTotalRecCount = mdctReqCollection.Count;						
						SendMwLoginRequest();
						tmrMWLoginReq.Enabled = true;
						tmrMWLoginReq.Interval = 50;
						tmrMWLoginReq.Start();

					}
				}
				else
				{
					if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST_1510)
					{
						// In broadcast modes the windows are not built from the saved files here;
						// the loaded flag is set first and the reload is left to
						// InvokeReloadMktWatch.
						clsVariables.gbMarketWatchLoaded = true;
						InvokeReloadMktWatch();
					}
				}				

				EnableDisableAlerts();
				clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, null, "LoadTWSApplication() after Load Market Watch region : " + mobjSocketLayer.mobjMartixSock.State.ToString());

				// The WHERE clause limits the index list to exchanges for which the user holds any
				// segment: both exchanges give an IN list, and one gives an equality test.
				if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv || clsVariables.gblnNSECdx)
				{
					if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv || clsVariables.gblnBSECdx)
					{
						strWhr = " IM_EXCH_ID IN( 'NSE','BSE')";
					}
					else 
					{
						strWhr = " IM_EXCH_ID='NSE'";
					}
				}
				else if (clsVariables.gblnBSE || clsVariables.gblnBSEDrv || clsVariables.gblnBSECdx)
				{
					strWhr = " IM_EXCH_ID='BSE'";
				}
                strSQL = " SELECT IM_INDEX_NAME,IM_EXCH_ID FROM INDEX_MASTER WHERE " + strWhr;
				// A null table or zero rows leaves the combos and the index menu empty, and the
				// selection code below then selects nothing.
				dtTemp = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);
				if (!(dtTemp == null))
				{
					if (dtTemp.Rows.Count > 0)
					{
						foreach (DataRow objDR in dtTemp.Rows)
						{
							// Every index name goes into all three toolbar combos and the index
							// menu. The combos therefore share one item order, and the saved
							// UserIndex1, UserIndex2 and UserIndex3 positions refer to that order.
							tscbInquiry.Items.Add(objDR["IM_INDEX_NAME"].ToString());
							tscbInquiry1.Items.Add(objDR["IM_INDEX_NAME"].ToString());
							tscbInquiry2.Items.Add(objDR["IM_INDEX_NAME"].ToString());
							mnuIndex.DropDownItems.Add(objDR["IM_INDEX_NAME"].ToString());
							Cnt = mnuIndex.DropDownItems.Count + 1;
						}
						// Menu items added by name are ToolStripMenuItem instances, so the cast
						// holds for them. Each gets the theme background colour and the Index
						// image from the resource manager in the current culture.
						foreach (ToolStripMenuItem objTSM in mnuIndex.DropDownItems)
						{
							objTSM.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
							objTSM.Image = (System.Drawing.Image)RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Index", RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
						}
					}
				}

				blnTemp = false;
				blnTemp1 = false;
				blnTemp2 = false;
				if (tscbInquiry.Items.Count > 0)
				{
					// The saved position is used only when it is below the item count. The loop
					// picks the first item whose text matches the saved one, so with duplicate
					// names the earlier copy wins: items [A, B, A] with UserIndex1 = 2 select
					// index 0.
					if (tscbInquiry.Items.Count > clsBALCommon.gobjclsVariable.UserIndex1)
					{
						Cnt = 0;
						for (; Cnt < tscbInquiry.Items.Count; Cnt++)
						{
							if (tscbInquiry.Items[Cnt].ToString() == tscbInquiry.Items[clsBALCommon.gobjclsVariable.UserIndex1].ToString())
							{
								tscbInquiry.SelectedIndex = Cnt;
								blnTemp = true;
								break;
							}
						}
					}
				}
				// With no usable saved position, the first combo falls back to its first item.
				if (!blnTemp)
				{
					if (tscbInquiry.Items.Count > 0)
					{
						tscbInquiry.SelectedIndex = 0;
					}
				}
				blnTemp = false;
				if (tscbInquiry1.Items.Count > 0)
				{
					if (tscbInquiry1.Items.Count > clsBALCommon.gobjclsVariable.UserIndex2)
					{
						Cnt = 0;
						for (; Cnt < tscbInquiry1.Items.Count; Cnt++)
						{
							if (tscbInquiry1.Items[Cnt].ToString() == tscbInquiry1.Items[clsBALCommon.gobjclsVariable.UserIndex2].ToString())
							{
								tscbInquiry1.SelectedIndex = Cnt;
								blnTemp1 = true;
								break;
							}
						}
					}
				}
				// The second and third combos fall back to the second item when there are at least
				// two, so by default they show a different index from the first combo.
				if (!blnTemp1)
				{
					if (tscbInquiry1.Items.Count > 1)
					{
						tscbInquiry1.SelectedIndex = 1;
					}
					else if (tscbInquiry1.Items.Count > 0)
					{
						tscbInquiry1.SelectedIndex = 0;
					}
				}
				if (tscbInquiry2.Items.Count > 0)
				{
					if (tscbInquiry2.Items.Count > clsBALCommon.gobjclsVariable.UserIndex3)
					{
						Cnt = 0;
						for (; Cnt < tscbInquiry2.Items.Count; Cnt++)
						{
							if (tscbInquiry2.Items[Cnt].ToString() == tscbInquiry2.Items[clsBALCommon.gobjclsVariable.UserIndex3].ToString())
							{
								tscbInquiry2.SelectedIndex = Cnt;
								blnTemp2 = true;
								break;
							}
						}
					}
				}
				if (!blnTemp2)
				{
					if (tscbInquiry2.Items.Count > 1)
					{
						tscbInquiry2.SelectedIndex = 1;
					}
					else if (tscbInquiry1.Items.Count > 0)
					{
						tscbInquiry2.SelectedIndex = 0;
					}
				}


				if (clsBALCommon.gobjclsVariable.UserShowClock)
				{
					// Any running ClockControl process is killed first, so only the one started
					// here remains; its ID and handle are kept in fields after start.
					foreach (var process in Process.GetProcessesByName("ClockControl"))
					{
						process.Kill();
					}
					Process clockprocess = new Process();
					clockprocess.EnableRaisingEvents = true;
					clockprocess.StartInfo.FileName = "ClockControl.exe";
					clockprocess.StartInfo.CreateNoWindow = true;
					clockprocess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

					// The arguments form one "$"-separated string with a leading "$". They hold
					// the segment flags as True or False text, then exchange time offsets, the
					// settings XML path, two commodity flags and two more offsets. The offsets are
					// not in slot order (3 before 2, 7 before 6, 11 before 10). Fields are told
					// apart only by position, so reordering them changes what each one means to
					// the receiver.
					clockprocess.StartInfo.Arguments = "$" + clsVariables.gblnNSE + "$" + clsVariables.gblnNSEDrv + "$" + clsVariables.gblnNSECdx + "$" + clsVariables.gblnNSEMF + "$" + clsVariables.gblnBSE + "$" + clsVariables.gblnBSEDrv + "$" + clsVariables.gblnBSECdx + "$" + clsVariables.gblnBSEMF + "$" + clsVariables.gblnMCX + "$" + clsVariables.gblnMCXDrv + "$" + clsVariables.gblnMCXCdx + "$" + clsVariables.gblnMCXMF + "$" + clsVariables.ExchUserDetail[0].ExchOffset + "$" + clsVariables.ExchUserDetail[1].ExchOffset + "$" + clsVariables.ExchUserDetail[3].ExchOffset + "$" + clsVariables.ExchUserDetail[2].ExchOffset + "$" + clsVariables.ExchUserDetail[4].ExchOffset + "$" + clsVariables.ExchUserDetail[5].ExchOffset + "$" + clsVariables.ExchUserDetail[7].ExchOffset + "$" + clsVariables.ExchUserDetail[6].ExchOffset + "$" + clsVariables.ExchUserDetail[8].ExchOffset + "$" + clsVariables.ExchUserDetail[9].ExchOffset + "$" + clsVariables.ExchUserDetail[11].ExchOffset + "$" + clsVariables.ExchUserDetail[10].ExchOffset + "$" + clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath + "$" + clsVariables.gblnMCXCmd + "$" + clsVariables.gblnNCDEXCmd + "$" + clsVariables.ExchUserDetail[12].ExchOffset + "$" + clsVariables.ExchUserDetail[13].ExchOffset;

					clockprocess.StartInfo.UseShellExecute = false;
					clockprocess.Start();
					// Start returns at once; WaitForInputIdle holds startup until the new process
					// is idle, and only then are its ID and handle recorded.
					clockprocess.WaitForInputIdle();
					ClockProcessId = clockprocess.Id;
					ClockProcessHandle = clockprocess.Handle;
				}
				
				// The summary has one line per granted segment in a fixed order, then the last
				// login time. A warning line is added when there were failed login attempts.
				string LoginMsg = "Your Set of privileges -" + System.Environment.NewLine;
				if (clsVariables.gblnNSE)
				{
					LoginMsg = LoginMsg + "NSE Equity " + System.Environment.NewLine;
				}
				if (clsVariables.gblnNSEDrv)
				{
					LoginMsg = LoginMsg + "NSE Derivative " + System.Environment.NewLine;
				}
				if (clsVariables.gblnNSECdx)
				{
					LoginMsg = LoginMsg + "NSE CDX " + System.Environment.NewLine;
				}
				if (clsVariables.gblnNSEMF)
				{
					LoginMsg = LoginMsg + "NSE MF " + System.Environment.NewLine;
				}
				if (clsVariables.gblnBSE)
				{
					LoginMsg = LoginMsg + "BSE Equity " + System.Environment.NewLine;
				}
				if (clsVariables.gblnBSEDrv)
				{
					LoginMsg = LoginMsg + "BSE Derivative " + System.Environment.NewLine;
				}
				if (clsVariables.gblnBSECdx)
				{
					LoginMsg = LoginMsg + "BSE CDX " + System.Environment.NewLine;
				}
				if (clsVariables.gblnBSEMF)
				{
					LoginMsg = LoginMsg + "BSE MF " + System.Environment.NewLine;
				}
				if (clsVariables.gblnMCXCmd)
				{
					LoginMsg = LoginMsg + "MCX Commodity " + System.Environment.NewLine;
				}
				if (clsVariables.gblnNCDEXCmd)
				{
					LoginMsg = LoginMsg + "NCDEX Commodity " + System.Environment.NewLine;
				}
				LoginMsg = LoginMsg + "_______________________________" + System.Environment.NewLine;
				LoginMsg = LoginMsg + "Last Login Time : " + clsBALCommon.gobjclsLogin.LastLoginTime + System.Environment.NewLine;
				if (clsBALCommon.gobjclsLogin.UnSucessfullAttempts > 0)
				{
					LoginMsg = LoginMsg + "_______________________________" + System.Environment.NewLine;
					LoginMsg += "There have been some Incorrect Login Attempts";
				}
				if (clsBALCommon.gobjclsLogin.UserType != 'W')	//only for non-waiter users
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow(LoginMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// The security list form is created hidden and owned by this window, so it already
				// exists when first needed.
				gobjfrmSecurityList = new frmSecurityList();
				gobjfrmSecurityList.Owner = this;
				gobjfrmSecurityList.Hide();

				LoadExchangeStatusScreen();

				//Preload missed trades form
				if (gobjfrmMissedTrades == null)
				{
					// Created only when no instance exists yet, owned by this window and kept out
					// of the taskbar.
					gobjfrmMissedTrades = new TraderWorkstation.Forms.frmMissedTrades();
					gobjfrmMissedTrades.Owner = this;
					gobjfrmMissedTrades.ShowInTaskbar = false;
					gobjfrmMissedTrades.Show();
				}

				//Sending Fix Login Request
				FixRequest();

                if (clsVariables.gbUpiPaymentMethod2)
				{
					// Additional login data is requested only when gbUpiPaymentMethod2 is set.
					RequestForAdditionalLoginData();
				}

				// The password change form runs after the FIX login request, and the disposed
				// check below decides whether startup goes on.
				LoadChangePwdForm();
				// OK on the quit question after an expired password's change closes this window within the
				// dialog, whose loop alone takes the exit under Mono: the process ends here, as on a reset.
				if (IsDisposed)
				{
					Environment.Exit(0);
				}

				clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, null, "LoadTWSApplication() before ST orders req : " + mobjSocketLayer.mobjMartixSock.State.ToString());
				//Download orders and trades
				clsBALCommon.gobjclsLogin.CreateBroadcastFileDetails();

				// Orders and trades are downloaded only for AFI users of login type H, and only
				// when dloadflag is not "N". If the login does not allow downloads, the user is
				// told to update them instead.
				if (RaldeVia.MiraVex.clsVariables.gstrAFI == true && RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'H' && RaldeVia.MiraVex.clsVariables.dloadflag != "N")
				{
					if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.DownloadAllowed)
					{
						if (downloadstorders != null)
						{
							// downloadstorders is invoked only when something is attached, since
							// calling a null delegate throws.
							downloadstorders();
						}
					}
					else
					{
						RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("OI Orders and Trades not Downloaded. Please Update OI Orders and Trades ", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}

                //Check whether the User Preferences is shown for the first time or not
                if (clsBALCommon.gobjclsVariable.UserExchange == string.Empty)
				{

					// An empty UserExchange is treated as a first run. The preferences form is
					// created, recreated after disposal, or reused; its Cancel button is disabled
					// and it is shown with ShowDialog, so startup waits until it closes. Menu
					// shortcuts are assigned only when preferences already exist.
					if (gobjfrmPreferences == null)
					{
						gobjfrmPreferences = new frmPreferences();
						gobjfrmPreferences.Owner = this;
						gobjfrmPreferences.ShowInTaskbar = false;
						gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
						clsBALCommon.gobjclsFunction.MessageBoxShow("Please set the default settings for the application", MessageBoxButtons.OK, MessageBoxIcon.Information);

						gobjfrmPreferences.btnCancel.Enabled = false;
						gobjfrmPreferences.ShowDialog();
					}
					else if (gobjfrmPreferences.IsDisposed)
					{
						gobjfrmPreferences = new frmPreferences();
						gobjfrmPreferences.Owner = this;
						gobjfrmPreferences.ShowInTaskbar = false;
						gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
						clsBALCommon.gobjclsFunction.MessageBoxShow("Please set the default settings for the application", MessageBoxButtons.OK, MessageBoxIcon.Information);

						gobjfrmPreferences.btnCancel.Enabled = false;
						gobjfrmPreferences.ShowDialog();
					}
					else
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Please set the default settings for the application", MessageBoxButtons.OK, MessageBoxIcon.Information);

						gobjfrmPreferences.btnCancel.Enabled = false;
						gobjfrmPreferences.ShowDialog();
					}
				}
				else
					AssignMenuShortcuts();


                //Ensure that the Algo User Preferences is shown for the first time or not
                if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege && clsVariables.gstrAFI == true)//Save and Reterive AlgoPreferences
				{
					// Algo preferences are read only for users with the algo privilege and
					// gstrAFI; an empty default exchange after the read counts as unset.
					clsBALCommon.gobjclsFunction.GetSetUserAlgoPreferences(RaldeVia.MiraVex.clsConstantsEnums.EnumGetSetSettings.GET);
					clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "frmMDI-LoadTWSApllication()", "frmMDI-LoadTWSApllication() : successful read from xml : value of default exch :" + clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange);

					if (clsBALCommon.gobjclsVariable.pro_algopre_gen_cbo_exchange == string.Empty)
					{

						if (gobjfrmAlgoPreferences == null)
						{
							gobjfrmAlgoPreferences = new frmAlgoPreferences();
							gobjfrmAlgoPreferences.Owner = this;
							gobjfrmAlgoPreferences.ShowInTaskbar = false;
							gobjfrmAlgoPreferences.StartPosition = FormStartPosition.CenterScreen;
							clsBALCommon.gobjclsFunction.MessageBoxShow("Please set the default settings for the application", MessageBoxButtons.OK, MessageBoxIcon.Information);
							gobjfrmAlgoPreferences.BtnCancel = false;
							// Unlike the general preferences, the algo preferences form is shown
							// modeless, so startup carries on while it is open. BtnCancel is set
							// to false before it is shown.
							gobjfrmAlgoPreferences.Show();
						}
						else if (gobjfrmAlgoPreferences.IsDisposed)
						{
							gobjfrmAlgoPreferences = new frmAlgoPreferences();
							gobjfrmAlgoPreferences.Owner = this;
							gobjfrmAlgoPreferences.ShowInTaskbar = false;
							gobjfrmAlgoPreferences.StartPosition = FormStartPosition.CenterScreen;

							clsBALCommon.gobjclsFunction.MessageBoxShow("Please set the default settings for the application", MessageBoxButtons.OK, MessageBoxIcon.Information);

							gobjfrmAlgoPreferences.BtnCancel = false;
							gobjfrmAlgoPreferences.Show();
						}
						else
						{
							clsBALCommon.gobjclsFunction.MessageBoxShow("Please set the default settings for the application", MessageBoxButtons.OK, MessageBoxIcon.Information);
							gobjfrmAlgoPreferences.BtnCancel = false;
							gobjfrmAlgoPreferences.Show();
						}
					}
				}
				else
				{
					// Users lacking either the algo privilege or gstrAFI lose the algo preferences
					// menu entry.
					mnuAlgoPreferences.Visible = false;
				}


				gobjfrmSystemMessages.ApplySingleRowSettings();
				ShowPendingDMAReq();

				//Request for Exchange Capital Market Status from Matrix
				SendMarketStatusRequest();

				clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, null, "LoadTWSApplication() done : " + mobjSocketLayer.mobjMartixSock.State.ToString());

				clsBALCommon.gobjclsLogin.CreateIndexesOrders();

				if (clsVariables.gblnDIYSIPAllow)
				{
					// add the SIP filter combo values and sip tag
					clsBALCommon.gobjclsSipOrders.FillSIPCollections();

					// The terms page is copied from the startup folder, under the file name held
					// in the MsgFileSIPTerms resource, only when the target is missing, so an
					// existing copy is never overwritten. The switch terms page below follows the
					// same rule regardless of the SIP flag.
					if (!(System.IO.File.Exists(clsBALCommon.gobjclsVariable.ApplicationSIPTermshtmlPath)))
						System.IO.File.Copy(System.Convert.ToString(System.Windows.Forms.Application.StartupPath + "\\" + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("MsgFileSIPTerms")).Trim(), clsBALCommon.gobjclsVariable.ApplicationSIPTermshtmlPath);
				}
				if (!System.IO.File.Exists(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationSwitchTermshtmlPath))
					File.Copy(System.Convert.ToString(Application.StartupPath + "\\" + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("MsgFileSwitchTerms")).Trim(), clsBALCommon.gobjclsVariable.ApplicationSwitchTermshtmlPath);

				//IVRS Black Box functionality
				if (clsBALCommon.gobjclsLogin.UserType == 'O' && RaldeVia.MiraVex.clsVariables.gbIVRSchk == true)
				{
					// The black box starts only for operator logins with the IVRS check on, and
					// only when no IVRS_BB process is running, so a second login does not start
					// another copy.
					int Counter = System.Diagnostics.Process.GetProcessesByName("IVRS_BB").Length;
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "IVRS_BB path", "before calling start_BlackBox :  " + Counter.ToString(), null, String.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

					if (Counter == 0)
					{
						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "IVRS_BB path", "inside counter condition before  calling start_BlackBox :  " + Counter.ToString(), null, String.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

						clsBALCommon.gobjclsFunction.start_BlackBox();

						clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "IVRS_BB path", "inside counter condition aftre  calling start_BlackBox :  " + Counter.ToString(), null, String.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
					}
				}
				if (!clsVariables.gstrAFI) // not required for branch terminals
				{
					// Load Products for empty Market Types for fresh installations
					clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster();
					// Load the Bank Details from the database
					clsBALCommon.gobjclsFunction.Refresh_Bank_Name_Collection();
					clsBALCommon.gobjclsFunction.Refresh_DP_Name_Collection();
					// The extra bank name refresh runs only for the three listed organisation
					// codes, and the currency multiplier collection is filled only when a currency
					// segment is enabled.
					if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "AXIS")
					{
						clsBALCommon.gobjclsFunction.Refresh_Bank_Name_Collection_for_Speedex();
					}
					if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
					{
						clsBALCommon.gobjclsFunction.FillCurrencyMultiPlierCollection();
					}
				}
				// When there are files to fetch by FTP, the worker is started with argument 0 and
				// OnMDIFormLoad is not called here; when there are none, OnMDIFormLoad runs
				// directly. The IsBusy check avoids the exception RunWorkerAsync throws on a busy
				// worker.
				if (clsBALCommon.gobjclsLogin.dictToFileTableFTP.Count > 0)
                {
                    if (!bwFtpWorker.IsBusy)
					{
						bwFtpWorker.RunWorkerAsync((short)0);
					}
					
				}
				else
				{
					OnMDIFormLoad();
				}

				System.Xml.XmlDocument doc = null;
				doc = new System.Xml.XmlDocument();
				// With no XmlResolver, external references in the document are not fetched while
				// loading.
				doc.XmlResolver = null;
				doc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                if (doc.HasChildNodes)
				{
                    // Only second-level nodes named FtpFileId are read. Each of their children
                    // must carry Name, File, Table, Extension and txtFile attributes; a missing
                    // one throws.
                    foreach (System.Xml.XmlNode node1 in doc.ChildNodes)
					{
						foreach (System.Xml.XmlNode node2 in node1.ChildNodes)
						{
							if (node2.Name == "FtpFileId")
							{
								foreach (System.Xml.XmlNode node3 in node2.ChildNodes)
								{
									// Name, converted to an integer, keys all four dictionaries.
									// Dictionary.Add throws on a key already present, so a
									// repeated Name ends startup here through the catch below.
									RaldeVia.MiraVex.clsVariables.dictFtpFileIdList.Add(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(node3.Attributes["Name"].Value.ToString()), node3.Attributes["File"].Value.ToString());
									RaldeVia.MiraVex.clsVariables.dictFtpFileTableList.Add(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(node3.Attributes["Name"].Value.ToString()), node3.Attributes["Table"].Value.ToString());
									RaldeVia.MiraVex.clsVariables.dictFtpFileExtList.Add(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(node3.Attributes["Name"].Value.ToString()), node3.Attributes["Extension"].Value.ToString());
									RaldeVia.MiraVex.clsVariables.dictFtpGzFileList.Add(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(node3.Attributes["Name"].Value.ToString()), node3.Attributes["txtFile"].Value.ToString());
								}
							}
						}
					}
				}

				DateTime MfDownload = new DateTime(1899, 12, 31);
				// Only the date parts of the last MF download and CM_DATE values are compared
				// below.
				MfDownload = clsBALCommon.gobjclsLogin.GetLastLoginStatus("MF_DOWNLOADS");
				DateTime CmDate = clsBALCommon.gobjclsLogin.GetLastLoginStatus("CM_DATE");

				// Example: a last MF download and CM_DATE on the same day, with gbSkipDownloads
				// set, give mfDownloadcheck true; a different day, or the flag unset, gives false.
				if (MfDownload.Date == CmDate.Date && clsVariables.gbSkipDownloads == true)
				{
					//These are used to disable the exclamation if the user has already used the skip download for today...
					//There is no need to show the warning if the user has skipped downloads for today...
					clsVariables.mfDownloadcheck = true;
				}
				else
				{
					clsVariables.mfDownloadcheck = false;
				}

				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, this.ToString(), "LoadTWSApplication()", null, "Check MF Download :" + clsVariables.gbSkipDownloads, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.URGENT_IMP, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.GREEN, "Check the Parameters", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.PARMREQRESP);


				// The window is maximised and focused only after all the child windows and dialogs
				// above have been opened.
				clsMain.gobjFrmMdi.WindowState = FormWindowState.Maximized;
				//Focus the application as soon as possible
				clsMain.gobjFrmMdi.Focus();

				//Keeping Req alive to secondary BBG
				if (clsVariables.gbKeepAliveRequest && clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.BCAST)
				{
					// In BCAST mode with gbKeepAliveRequest, the first timer fires once after 45
					// seconds, because a period of -1 disables repeating. The response timers
					// start with a due time of -1 and do not fire until changed. The selective
					// response timer exists only when the public or selective check is on.
					tmrThreadingKeepAlive = new System.Threading.Timer(tmrThreadingKeepAlive_TimerCallback, null, 45000, -1);
					tmrThreadingKeepAliveResp = new System.Threading.Timer(tmrThreadingKeepAliveResp_TimerCallback, null, -1, -1);
					if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
					{
						tmrThreadingKeepAliveSelectiveResp = new System.Threading.Timer(tmrThreadingKeepAliveSelectiveResp_TimerCallback, null, -1, -1);
					}
					StartKeepAliveThreadingTimer();
				}

                //For waiters, if skip downloads count is greater than 1, give the warning even on login
                if (clsBALCommon.gobjclsLogin.UserType == 'W' && clsVariables.gbSkipDownloadCount > 1)
                {
                    // Only W logins with more than one skipped download see this prompt. Yes runs
                    // DownloadFilesOnWarning, and a false result is shown and logged; No is only
                    // logged.
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Max number of skip downloads have been exceeded. You need to refresh the data. \n Do you want to continue?", "Skip Download", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (System.Windows.Forms.DialogResult.Yes.Equals(result))
                    {
                        bool blnRes;
                        blnRes = clsBALCommon.gobjclsFunction.DownloadFilesOnWarning();
                        if (blnRes == false)
                        {
                            MessageBox.Show("There is some error in downloading files.", "Skip Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "frmMDI:LoadTWSApplication", "Error in downloading files.");
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "frmMDI:LoadTWSApplication", "No is selected on the skip download warning.");
                    }
                }

                // The research file download runs on its own background worker, started only when
                // that worker is not already busy.
                if (!bwResearchCallFileDownload.IsBusy)
                {
                    bwResearchCallFileDownload.RunWorkerAsync();
                }
            }
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so startup stops quietly at the
				// failing step and later steps never run.
				clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TRADERWORKSTATION, "LoadTWSApplication", string.Empty, ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.NORMAL, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.EXCEPTION);
			}
		}
    }
}

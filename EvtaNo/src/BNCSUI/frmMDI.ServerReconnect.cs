/*
 * Manages the main MDI window's side tasks: it restarts an external clock process when the window
 * is maximized, reads the selected equity row from the active market watch, opens several request
 * forms, handles keepalive replies and runs auto-reconnect. Keepalive handlers move onto the UI
 * thread with Invoke, and clear a connection-check flag only when the reply's ErrorId is zero.
 * ReconnectOrsServer and ReconnectStreamerServer each set a reconnecting flag, refresh the status
 * display, increment their own counter, report the attempt and then call the connect routine. A
 * timer callback reads both counters once per cycle, warns when either has reached 10, resets both
 * and re-arms itself.
 */
using System;
using System.Diagnostics;
using System.IO.Compression;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : Form
	{
		/// <summary>
		/// Minimizing kills every process named ClockControl. Maximizing kills them and starts a
		/// new one, but only when UserShowClock is set. Any other window state changes nothing. Any
		/// exception, including a failed Kill or Start, is logged and not rethrown.
		/// </summary>
		private void frmMDI_Resize(object sender, EventArgs e)
		{
			try
			{
				if (clsMain.gobjFrmMdi.WindowState == FormWindowState.Minimized)
				{
					// GetProcessesByName matches the process name without the ".exe" extension, so
					// this finds instances of the ClockControl.exe started below.
					Process[] processesByName = Process.GetProcessesByName("ClockControl");
					for (int i = 0; i < processesByName.Length; i++)
					{
						Process process = processesByName[i];
						process.Kill();
					}
				}
				else if (clsMain.gobjFrmMdi.WindowState == FormWindowState.Maximized && clsBALCommon.gobjclsVariable.UserShowClock)
				{
					// Existing clocks are killed before the new one starts, so restoring the
					// window does not add a second clock next to the first.
					Process[] processesByName2 = Process.GetProcessesByName("ClockControl");
					for (int j = 0; j < processesByName2.Length; j++)
					{
						Process process2 = processesByName2[j];
						process2.Kill();
					}
					Process process3 = new Process();
					process3.EnableRaisingEvents = true;
					process3.StartInfo.FileName = "ClockControl.exe";
					process3.StartInfo.CreateNoWindow = true;
					process3.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					// The arguments are fields joined by '$', with '$' also in front of the first.
					// The order is twelve exchange flags (bool.ToString gives "True" or "False"),
					// then the ExchOffset of ExchUserDetail entries 0, 1, 3, 2, 4, 5, 7, 6, 8, 9,
					// 11, 10, then the settings XML path, two more flags, and offsets 12 and 13.
					// The receiver reads by position, so the order must not change. ExchUserDetail
					// needs at least 14 entries; otherwise the index exception is logged and no
					// clock starts.
					process3.StartInfo.Arguments = "$" + clsVariables.gblnNSE.ToString() + "$" + clsVariables.gblnNSEDrv.ToString() + "$" + clsVariables.gblnNSECdx.ToString() + "$" + clsVariables.gblnNSEMF.ToString() + "$" + clsVariables.gblnBSE.ToString() + "$" + clsVariables.gblnBSEDrv.ToString() + "$" + clsVariables.gblnBSECdx.ToString() + "$" + clsVariables.gblnBSEMF.ToString() + "$" + clsVariables.gblnMCX.ToString() + "$" + clsVariables.gblnMCXDrv.ToString() + "$" + clsVariables.gblnMCXCdx.ToString() + "$" + clsVariables.gblnMCXMF.ToString() + "$" + clsVariables.ExchUserDetail[0].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[1].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[3].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[2].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[4].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[5].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[7].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[6].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[8].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[9].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[11].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[10].ExchOffset.ToString() + "$" + clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath + "$" + clsVariables.gblnMCXCmd.ToString() + "$" + clsVariables.gblnNCDEXCmd.ToString() + "$" + clsVariables.ExchUserDetail[12].ExchOffset.ToString() + "$" + clsVariables.ExchUserDetail[13].ExchOffset.ToString();
					process3.StartInfo.UseShellExecute = false;
					process3.Start();
					// This blocks the UI thread until the new process is idle and waiting for
					// input, and only then stores its Id and Handle on the form.
					process3.WaitForInputIdle();
					ClockProcessId = process3.Id;
					ClockProcessHandle = process3.Handle;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI", "frmMDI_Resize", ex);
			}
		}

		/// <summary>
		/// Both outputs start empty, so every path, including a logged exception, returns non-null
		/// strings. Values are returned only when the active MDI child is a registered market watch
		/// and its current row's trimmed InstrumentType is exactly "EQUITY" (case-sensitive). For
		/// example, " EQUITY " matches but "equity" returns empty strings.
		/// </summary>
		public void GetmarketWatchDetailsForStock(out string exch, out string SecurityId)
		{
			exch = string.Empty;
			SecurityId = string.Empty;
			try
			{
				Form activeMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
				// Checking that the active child is one of the registered market watch forms
				// guards the cast to frmMarketWatch below.
				if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(activeMdiChild))
				{
					MarketWatchSnapShot detailsOfCurrentRow = ((frmMarketWatch)activeMdiChild).mwControl1.GetDetailsOfCurrentRow();
					if (detailsOfCurrentRow.InstrumentType != null)
					{
						if (detailsOfCurrentRow.InstrumentType.Trim() == "EQUITY")
						{
							exch = detailsOfCurrentRow.ExchID;
							// SecurityId is filled from the row's SecurityName field.
							SecurityId = detailsOfCurrentRow.SecurityName;
						}
						else
						{
							exch = string.Empty;
							SecurityId = string.Empty;
						}
					}
				}
				else
				{
					exch = string.Empty;
					SecurityId = string.Empty;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI GetmarketWatchDetailsForStock", "frmMDI : GetmarketWatchDetailsForStock", ex);
			}
		}

		public void mnuRegisterSip_Click(object sender, EventArgs e)
		{
			try
			{
				// The form opens for an operator-speedex user who has a non-empty client id, or
				// for user type 'T'. Any other user gets nothing. A null client id fails the
				// second test, because null != string.Empty is true.
				if ((clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrClientId != string.Empty && clsVariables.gstrClientId != null) || clsBALCommon.gobjclsLogin.UserType == 'T')
				{
					// lbSipValue true makes PlaceRequestClick open the MF screen in SIP mode. The
					// checks below re-test gobjfrmPlaceRequestMF because that call may leave it
					// null.
					PlaceRequestClick(true);
					if (gobjfrmPlaceRequestMF != null)
					{
						gobjfrmPlaceRequestMF.btnRedeem.Visible = true;
						gobjfrmPlaceRequestMF.btPurchase.Visible = true;
					}
					if (clsVariables.gbDistributionAllowed && gobjfrmPlaceRequestMF != null)
					{
						gobjfrmPlaceRequestMF.btnSIP.Visible = true;
						gobjfrmPlaceRequestMF.btnSWP.Visible = true;
					}
					// In SIP mode, AXIS hides the SIP-allowed selector while HSL and SBI show it,
					// and other organisations leave it as it was. Redeem and Purchase stay visible
					// but are disabled.
					if (clsVariables.isCalledFromSip && gobjfrmPlaceRequestMF != null)
					{
						if (clsVariables.gstrOrganisation == "AXIS")
						{
							gobjfrmPlaceRequestMF.lblSipAllowed.Visible = false;
							gobjfrmPlaceRequestMF.cboSipAllowed.Visible = false;
						}
						else if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
						{
							gobjfrmPlaceRequestMF.lblSipAllowed.Visible = true;
							gobjfrmPlaceRequestMF.cboSipAllowed.Visible = true;
						}
						gobjfrmPlaceRequestMF.btnRedeem.Enabled = false;
						gobjfrmPlaceRequestMF.btPurchase.Enabled = false;
						gobjfrmPlaceRequestMF.cboSipAllowed.Enabled = false;
						gobjfrmPlaceRequestMF.Text = "Register/Create MF SIP/SWP";
					}
					if (gobjfrmPlaceRequestMF != null)
					{
						gobjfrmPlaceRequestMF.Activate();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI", "mnuRegisterSip_Click", ex);
			}
		}

		private void mobjSocketLayer_TC_INT_KEEPALIVE_RESP(byte[] data)
		{
			// Invoke calls this same method again on the UI thread with the same data and waits,
			// so the parsing below runs only on the UI thread.
			if (InvokeRequired)
			{
				DelegateForCrossThrading method = mobjSocketLayer_TC_INT_KEEPALIVE_RESP;
				object[] args = new object[1] { data };
				Invoke(method, args);
				return;
			}
			try
			{
				InteractiveStructure.INT_KEEPALIVE_RESP structure = StructureFactory<InteractiveStructure.INT_KEEPALIVE_RESP>.GetStructure(data);
				structure.Twiddle();
				// ErrorId is read only after Twiddle has run on the structure. A non-zero ErrorId
				// leaves the keepalive timer running and gbChkOrsConn unchanged.
				if (structure.IntRespHeader.ErrorId == 0)
				{
					StopKeepAliveRespThreadingTimer();
					clsVariables.gbChkOrsConn = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "mobjSocketLayer_TC_INT_KEEPALIVE_RESP", string.Empty, ex);
			}
		}

		private void mnuSORPreferredExch_Click(object sender, EventArgs e)
		{
			try
			{
				// The preference form is offered only when both BSE and NSE are enabled; otherwise
				// the click does nothing.
				if (clsVariables.gblnBSE && clsVariables.gblnNSE)
				{
					// An open instance is unloaded and dropped, so each click builds a fresh form
					// bound to the current mobjSocketLayer.
					if (gobjfrmSORExchPref != null && !gobjfrmSORExchPref.IsDisposed)
					{
						gobjfrmSORExchPref.UnloadForm();
						gobjfrmSORExchPref = null;
					}
					if (gobjfrmSORExchPref == null)
					{
						gobjfrmSORExchPref = new frmSORExchPref(mobjSocketLayer);
						gobjfrmSORExchPref.Owner = clsMain.gobjFrmMdi;
						gobjfrmSORExchPref.StartPosition = FormStartPosition.CenterScreen;
						gobjfrmSORExchPref.Show();
						gobjfrmSORExchPref.Focus();
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI", "mnuSORPreferredExch_Click", ex);
			}
		}

		/// <summary>
		/// This follows the same Invoke pattern as the ORS handler. On ErrorId 0, the selective
		/// keepalive timer is stopped only when gbPublicChk or gbSelectiveChk is set, but
		/// gbChkSelConn is cleared either way.
		/// </summary>
		public void mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP(byte[] data)
		{
			if (InvokeRequired)
			{
				DelegateForCrossThrading method = mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP;
				object[] args = new object[1] { data };
				Invoke(method, args);
				return;
			}
			try
			{
				InteractiveStructure.INT_KEEPALIVE_RESP structure = StructureFactory<InteractiveStructure.INT_KEEPALIVE_RESP>.GetStructure(data);
				structure.Twiddle();
				if (structure.IntRespHeader.ErrorId == 0)
				{
					if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
					{
						StopKeepAliveSelectiveRespThreadingTimer();
					}
					clsVariables.gbChkSelConn = false;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "mobjSelectiveBcast_TC_INT_KEEPALIVE_RESP", string.Empty, ex);
			}
		}

		private void mnuGetBankBalance_Click(object sender, EventArgs e)
		{
			try
			{
				// Any open bank balance form is closed and replaced, so only one instance owned by
				// this window exists after the click.
				if (gobjfrmGetBankBalance != null && !gobjfrmGetBankBalance.IsDisposed)
				{
					gobjfrmGetBankBalance.Close();
					gobjfrmGetBankBalance = null;
				}
				if (gobjfrmGetBankBalance == null)
				{
					gobjfrmGetBankBalance = new frmGetBankBalance(mobjSocketLayer);
					gobjfrmGetBankBalance.ShowInTaskbar = false;
					gobjfrmGetBankBalance.Owner = this;
					gobjfrmGetBankBalance.Show();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "mnuGetBankBalance_Click", string.Empty, ex);
			}
		}

		public void ReconnectOrsServer()
		{
			try
			{
				// The reconnecting flag is set before SetConnectionStatus so the status display
				// shows the reconnect in progress.
				clsVariables.isReconnectingOrs = true;
				clsMain.gobjFrmMdi.SetConnectionStatus();
				// The counter builds up until the timer callback resets it. For example, a third
				// loss within one timer cycle shows "Autoreconnecting(3)".
				clsVariables.gintAutoReconnectCountOrs++;
				clsBALCommon.gobjclsSystemMessages.SendSystemMessage("ORS connectivity has been lost. So Autoreconnecting(" + clsVariables.gintAutoReconnectCountOrs + ")... Please Wait...");
				// RelayReConnect is set before ConnectToOrs starts, so the connect routine sees it
				// during this attempt.
				clsBALCommon.gobjclsVariable.RelayReConnect = true;
				clsMain.gobjFrmMdi.ConnectToOrs();
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI", "ReconnectServer", ex);
			}
		}

		/// <summary>
		/// The response is passed on only when the previous-trades form exists; otherwise it is
		/// dropped without logging.
		/// </summary>
		public void passTrdModifyRespToPrevTrades(InteractiveStructure.TRD_MOD_RESP tradeModifyResp)
		{
			try
			{
				if (gobjfrmPreviousTrades != null)
				{
					gobjfrmPreviousTrades.SendMulProdConvReqPasstoTrdMod(tradeModifyResp);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "passTrdModifyRespToPrevTrades", string.Empty, ex);
			}
		}

		/// <summary>
		/// Reconnect runs only in the TCPSELECTIVE and TCPONLY broadcast modes. In any other mode
		/// the method does nothing and gintAutoReconnectCountStreamer is not incremented.
		/// </summary>
		public void ReconnectStreamerServer()
		{
			try
			{
				if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCPSELECTIVE || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCPONLY)
				{
					// Each market-data form is closed and its reference set to null before
					// reconnecting. A null reference means the next open builds a new instance.
					if (clsMain.gobjFrmMdi.gobjfrmSnapQuote != null)
					{
						clsMain.gobjFrmMdi.gobjfrmSnapQuote.Close();
						clsMain.gobjFrmMdi.gobjfrmSnapQuote = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmAddPortfolio != null)
					{
						clsMain.gobjFrmMdi.gobjfrmAddPortfolio.Close();
						clsMain.gobjFrmMdi.gobjfrmAddPortfolio = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmAddMulSecurity != null)
					{
						clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.Close();
						clsMain.gobjFrmMdi.gobjfrmAddMulSecurity = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmAlertPopup != null)
					{
						clsMain.gobjFrmMdi.gobjfrmAlertPopup.Close();
						clsMain.gobjFrmMdi.gobjfrmAlertPopup = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmAlertQuery != null)
					{
						clsMain.gobjFrmMdi.gobjfrmAlertQuery.Close();
						clsMain.gobjFrmMdi.gobjfrmAlertQuery = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
					{
						clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
						clsMain.gobjFrmMdi.gobjfrmAlerts = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmHeatMap != null)
					{
						clsMain.gobjFrmMdi.gobjfrmHeatMap.Close();
						clsMain.gobjFrmMdi.gobjfrmHeatMap = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmPortfolioMaster != null)
					{
						clsMain.gobjFrmMdi.gobjfrmPortfolioMaster.Close();
						clsMain.gobjFrmMdi.gobjfrmPortfolioMaster = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmMask != null)
					{
						clsMain.gobjFrmMdi.gobjfrmMask.Close();
						clsMain.gobjFrmMdi.gobjfrmMask = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
					{
						clsMain.gobjFrmMdi.gobjfrmMktByPrice.Close();
						clsMain.gobjFrmMdi.gobjfrmMktByPrice = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
					{
						clsMain.gobjFrmMdi.gobjfrmMBP.Close();
						clsMain.gobjFrmMdi.gobjfrmMBP = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmMBPQuery != null)
					{
						clsMain.gobjFrmMdi.gobjfrmMBPQuery.Close();
						clsMain.gobjFrmMdi.gobjfrmMBPQuery = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmConsolMBP != null)
					{
						clsMain.gobjFrmMdi.gobjfrmConsolMBP.Close();
						clsMain.gobjFrmMdi.gobjfrmConsolMBP = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmCumMBP != null)
					{
						clsMain.gobjFrmMdi.gobjfrmCumMBP.Close();
						clsMain.gobjFrmMdi.gobjfrmCumMBP = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
					{
						clsMain.gobjFrmMdi.gobjfrmDepthBar.Close();
						clsMain.gobjFrmMdi.gobjfrmDepthBar = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmDepthChain != null)
					{
						clsMain.gobjFrmMdi.gobjfrmDepthChain.Close();
						clsMain.gobjFrmMdi.gobjfrmDepthChain = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmShortMktByPrice != null)
					{
						clsMain.gobjFrmMdi.gobjfrmShortMktByPrice.Close();
						clsMain.gobjFrmMdi.gobjfrmShortMktByPrice = null;
					}
					if (clsMain.gobjFrmMdi.gobjfrmVWAPCalculator != null)
					{
						clsMain.gobjFrmMdi.gobjfrmVWAPCalculator.Close();
						clsMain.gobjFrmMdi.gobjfrmVWAPCalculator = null;
					}
					// From here the steps follow the ORS reconnect: set the flag, refresh the
					// status, count the attempt, send the message, set StreamerReconnect, then
					// connect.
					clsVariables.isReconnectingStreamer = true;
					clsMain.gobjFrmMdi.SetConnectionStatus();
					clsVariables.gintAutoReconnectCountStreamer++;
					clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Streamer connectivity has been lost. So Autoreconnecting(" + clsVariables.gintAutoReconnectCountStreamer + ")... Please Wait...");
					clsBALCommon.gobjclsVariable.StreamerReconnect = true;
					clsMain.gobjFrmMdi.ConnectToStreamer();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI", "ReconnectStreamerServer", ex);
			}
		}

		private void tmrThreadingTrackReconnectCalled_TimerCallback(object state)
		{
			try
			{
				// Change(-1, -1) disables the timer first, so no new callback starts while the
				// message box below is waiting for the user.
				tmrThreadingTrackReconnectCalled.Change(-1, -1);
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "tmrThreadingTrackReconnectCalled_TimerCallback", "AutoReconnectCountOrs: " + clsVariables.gintAutoReconnectCountOrs.ToString() + ",AutoReconnectStreamer: " + clsVariables.gintAutoReconnectCountStreamer.ToString());
				// The warning appears when either counter has reached 10 within the cycle. For
				// example, ORS 4 and Streamer 10 triggers it, while 9 and 9 does not.
				if (clsVariables.gintAutoReconnectCountOrs >= 10 || clsVariables.gintAutoReconnectCountStreamer >= 10)
				{
					clsBALCommon.gobjclsFunction.MessageBoxShow("Network connectivity is unstable. Kindly re-login into the Workstation Terminal", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "tmrThreadingTrackReconnectCalled_TimerCallback", "Network connectivity is unstable");
				}
				// Both counters are reset whether or not the warning was shown, so each cycle
				// counts only its own reconnects.
				clsVariables.gintAutoReconnectCountOrs = 0;
				clsVariables.gintAutoReconnectCountStreamer = 0;
				// The timer is re-armed as a one-shot for 600000 ms (ten minutes). An exception
				// before this line leaves the timer stopped.
				tmrThreadingTrackReconnectCalled.Change(600000, -1);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "frmMDI", "tmrThreadingTrackReconnectCalled_TimerCallback", ex);
			}
		}
	}
}

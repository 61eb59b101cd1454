/*
 * Handles several jobs for the main MDI form: it assigns function-key shortcuts to menu items,
 * runs the password prompts after login, triggers a book-type insert on one exchange flag, opens
 * the security-info window, and sends a bulk query result to the right result window.
 * ShowQryResultSpread reads the query kind from the shared clsBALCommon.gobjclsVariable.Queries
 * rather than from its parameter. It then closes competing result windows held on
 * clsMain.gobjFrmMdi, builds a fresh window and fills it. On success it shows that window and
 * closes the query form; on failure it passes the failure text back to the query form. Several
 * methods read and write shared flags on gobjclsVariable and clsVariables. All methods except
 * OpenSecInfo catch exceptions, log them through LogInformation and do not rethrow.
 */
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Timers;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : Form
	{
		/// <summary>
		/// Maps the text "F1" through "F12" onto the matching Keys value of the given menu item.
		/// The switch compares strings exactly, so "f1", "F13", an empty string or null matches no
		/// case and leaves the item's existing shortcut unchanged.
		/// </summary>
		private void SetMenuShortcuts(ref ToolStripMenuItem pmnuMenu, string pstrHotKey)
		{
			try
			{
				checked
				{
					switch (pstrHotKey)
					{
						case "F1":
							pmnuMenu.ShortcutKeys = Keys.F1;
							break;
						case "F2":
							pmnuMenu.ShortcutKeys = Keys.F2;
							break;
						case "F3":
							pmnuMenu.ShortcutKeys = Keys.F3;
							break;
						case "F4":
							pmnuMenu.ShortcutKeys = Keys.F4;
							break;
						case "F5":
							pmnuMenu.ShortcutKeys = Keys.F5;
							break;
						case "F6":
							pmnuMenu.ShortcutKeys = Keys.F6;
							break;
						case "F7":
							pmnuMenu.ShortcutKeys = Keys.F7;
							break;
						case "F8":
							pmnuMenu.ShortcutKeys = Keys.F8;
							break;
						case "F9":
							pmnuMenu.ShortcutKeys = Keys.F9;
							break;
                        case "F10":
                            pmnuMenu.ShortcutKeys = Keys.F10;
                            break;
                        case "F11":
                            pmnuMenu.ShortcutKeys = Keys.F11;
                            break;
                        case "F12":
							pmnuMenu.ShortcutKeys = Keys.F12;
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Logs the failure against this method's name at Error level. The menu item keeps
				// whatever shortcut it had before.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enmForActivityLogservice, "frmMDI", "SetMenuShortcuts", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
			}
		}

		/// <summary>
		/// Shows the password-change dialog when any forced-change flag is set. It ends the whole
		/// process if the reset flag is set, offers an optional change when expiry is near, then
		/// clears most of the flags. The attribute demands full trust from callers before the
		/// method body runs.
		/// </summary>
		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		public void LoadChangePwdForm()
		{
			try
			{
				// All three inner branches call the same ChnPwdShowdialogLoad, so the dialog opens
				// exactly once whenever at least one flag is true. The order of the checks only
				// chooses which branch runs, not what happens.
				if (clsBALCommon.gobjclsVariable.ForceChangePWD == true || clsBALCommon.gobjclsVariable.ForceChangePWDExpiry == true || clsBALCommon.gobjclsVariable.ForceChangePWDReset == true)
				{
					if (clsBALCommon.gobjclsVariable.ForceChangePWDExpiry == true)
					{
						ChnPwdShowdialogLoad();
					}
					else if (clsBALCommon.gobjclsVariable.ForceChangePWD == true)
					{
						ChnPwdShowdialogLoad();
					}
					else if (clsBALCommon.gobjclsVariable.ForceChangePWDReset == true)
					{
						ChnPwdShowdialogLoad();
					}
				}
				// This is checked after the dialog returns. If the reset flag is still true, the
				// application shuts down instead of carrying on.
				if (clsBALCommon.gobjclsVariable.ForceChangePWDReset == true)
				{
					// GetProcessesByName takes the name without an extension and returns an empty
					// array when nothing matches. In that case the loop kills nothing and the exit
					// still happens.
					Process[] processes = Process.GetProcessesByName("ClockControl");
					foreach (Process proc in processes)
					{
						proc.Kill();
					}
					// Exits with code 1. Nothing after this line runs, so the flag-clearing below
					// is never reached on this path.
					Environment.Exit(1);
				}
				if (clsVariables.PassWordExp)
				{
					// Puts the day count into the prompt: with DaysToPasswordExpiry = 5 the text
					// reads "YOUR PASSWORD WILL EXPIRE IN 5 DAYS."
					int chnpass = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("YOUR PASSWORD WILL EXPIRE IN " + clsBALCommon.gobjclsVariable.DaysToPasswordExpiry + " DAYS.\n DO YOU WANT TO CHANGE YOUR PASSWORD? ", MessageBoxIcon.Question);
					// A return of 1 is taken as consent. The change-password menu handler is then
					// invoked directly, as if the user had clicked the menu.
					if (chnpass == 1)
					{
						mnuChangepassword_Click(this, new EventArgs());
					}
				}
				// Clears the prompts so a later call does not show them again. ForceChangePWDReset
				// is not cleared here because a set reset flag exits the process above. If an
				// exception occurs earlier, these lines are skipped and the flags stay set.
				clsBALCommon.gobjclsVariable.ForceChangePWD = false;
				clsBALCommon.gobjclsVariable.ForceChangePWDExpiry = false;
				clsVariables.PassWordExp = false;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enmForActivityLogservice, "frmMDI", "LoadChangePwdForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
			}
		}

		/// <summary>
		/// Calls getForceInsertBookTypeSLoss only when clsVariables.gblnNSE is true; otherwise the
		/// method does nothing.
		/// </summary>
		public void ForceInsertBookType()
		{
			try
			{
				if (clsVariables.gblnNSE)
				{
					clsBALCommon.gobjclsFunction.getForceInsertBookTypeSLoss();
				}
			}
			catch (Exception ex)
			{
				// Unlike the other handlers in this form, this one logs at Information criticality
				// rather than Error.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enmForActivityLogservice, "frmMDI", "ForceInsertBookType", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
			}
		}

		/// <summary>
		/// Keeps a single security-info window in gobjfrmSecInfo and creates a new one only when
		/// none exists or the old one was disposed. There is no try/catch, so any exception from
		/// showing or filling the window reaches the caller.
		/// </summary>
		public void OpenSecInfo(MarketWatchSnapShot mktSnapShot)
		{
			if (gobjfrmSecInfo == null || gobjfrmSecInfo.IsDisposed)
			{
				gobjfrmSecInfo = new frmSecInfo(mobjSocketLayer);
				// Making this form the owner keeps the new window above it and closes it together
				// with this form.
				gobjfrmSecInfo.Owner = this;
				gobjfrmSecInfo.ShowInTaskbar = false;
				gobjfrmSecInfo.StartPosition = FormStartPosition.CenterScreen;
				gobjfrmSecInfo.Show();
				gobjfrmSecInfo.ShowResults(mktSnapShot);
				return;
			}
		    // An existing window is returned to its normal position through SettingsManager before
		    // it is shown again and refilled with the new snapshot.
		    SettingsManager.SetFormPosition(gobjfrmSecInfo, clsConstantsEnums.EnumFormPosition.enmNormal);
		    gobjfrmSecInfo.Show();
		    gobjfrmSecInfo.ShowResults(mktSnapShot);
		}

		/// <summary>
		/// Returns true only when a result window was built, filled, shown and the query form
		/// closed. Every failure path, unknown query kind or exception returns false. The query
		/// object is passed by ref to the populate methods, so the caller's reference may be
		/// changed by them.
		/// </summary>
		public bool ShowQryResultSpread(ref clsSpreadClientQuery mobjSpreadClientQuery)
		{
			string strResult = string.Empty;
			bool retResult = false;
			try
			{
				checked
				{
					switch (clsBALCommon.gobjclsVariable.Queries)
					{
						// These twelve query kinds all display in frmPendingOrders. The four other
						// result windows are closed and their fields set to null first, so only
						// one bulk result window stays open.
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingOrders:
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingOrdersClientWise:
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingOrdersScripWise:
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingOrdersExchangeWise:
						case clsConstantsEnums.EnumQueries.enmQueryBulkBuyPressureAlert:
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingStopLossOrders:
						case clsConstantsEnums.EnumQueries.enmQueryBulkShortDeliveryAlert:
						case clsConstantsEnums.EnumQueries.enmQueryBulkApproachingShortDeliveryAlert:
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingConditionalOrders:
						case clsConstantsEnums.EnumQueries.enmQueryBulkGetIntradayPosition:
						case clsConstantsEnums.EnumQueries.enmQueryUCCClientWise:
						case clsConstantsEnums.EnumQueries.enmQueryBulkActivityLog:
							if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null && !clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
								clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null && !clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null && !clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
								clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null && !clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
							}
							// An existing pending-order window is always closed and replaced
							// rather than reused, so each query gets a new window built with the
							// current query object.
							if (clsMain.gobjFrmMdi.gobjfrmPendingOrder == null || clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingOrder = new frmPendingOrders(mobjSocketLayer, mobjSpreadClientQuery);
							}
							else
							{
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
								clsMain.gobjFrmMdi.gobjfrmPendingOrder = new frmPendingOrders(mobjSocketLayer, mobjSpreadClientQuery);
							}
							// Marks the shared state as a pending-order spread and resets the
							// bulk-modify marker to 0 before the window is filled.
							clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = true;
							clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
							if (clsMain.gobjFrmMdi.gobjfrmPendingOrder.PopulateSpreadPendingOrder(ref mobjSpreadClientQuery, out strResult))
							{
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.Owner = clsMain.gobjFrmMdi;
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowInTaskbar = false;
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.Show();
								// For conditional orders the two flags are flipped after Show and
								// before the bind and display calls, so those calls see
								// IsSpreadBulkModifyClick = 1 and IsSpreadPendingOrders = false.
								if (clsBALCommon.gobjclsVariable.Queries == clsConstantsEnums.EnumQueries.enmQueryBulkPendingConditionalOrders)
								{
									clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 1;
									clsBALCommon.gobjclsVariable.IsSpreadPendingOrders = false;
								}
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.BindDatatableToDatasource();
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.ShowSpreadPendingOrder();
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.SelectSpreadRow();
								retResult = true;
								// The query form is closed only on success. On failure it stays
								// open and receives false plus the message that the populate call
								// put in strResult.
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Close();
								}
							}
							else
							{
								retResult = false;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.ShowPartQryResultSpread(retResult, strResult);
								}
							}
							break;
						// Follows the same pattern as the pending-order case, but shows
						// frmPreviousTrades. It sets IsSpreadPreviousTrades and has no
						// conditional-order flag switch.
						case clsConstantsEnums.EnumQueries.enmQueryBulkPreviousTrades:
							// This check tests only for null, while the other windows are also
							// tested for IsDisposed.
							if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null)
							{
								clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
								clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && !clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null && !clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
								clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null && !clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades == null || clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades = new frmPreviousTrades(mobjSocketLayer, mobjSpreadClientQuery);
							}
							else
							{
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades = new frmPreviousTrades(mobjSocketLayer, mobjSpreadClientQuery);
							}
							clsBALCommon.gobjclsVariable.IsSpreadPreviousTrades = true;
							clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
							if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades.PopulateSpreadPreviousTrades(ref mobjSpreadClientQuery, out strResult))
							{
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Owner = clsMain.gobjFrmMdi;
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowInTaskbar = false;
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Show();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.BindDatatableToDatasource();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.ShowSpreadPreviousTrades();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.SelectSpreadRow();
								retResult = true;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Close();
								}
							}
							else
							{
								retResult = false;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.ShowPartQryResultSpread(retResult, strResult);
								}
							}
							break;
						// Pending trades closes no other result windows, and its constructor is
						// not given the query object. The window is centred on its parent and
						// shown without a BindDatatableToDatasource call.
						case clsConstantsEnums.EnumQueries.enmQueryBulkPendingTrades:
							if (clsMain.gobjFrmMdi.gobjfrmPendingTrades == null || clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = new frmPendingTrades(mobjSocketLayer);
							}
							else
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = new frmPendingTrades(mobjSocketLayer);
							}
							clsBALCommon.gobjclsVariable.IsSpreadPendingTrades = true;
							clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
							if (clsMain.gobjFrmMdi.gobjfrmPendingTrades.PopulatePendingTradesOrdersSpread(ref mobjSpreadClientQuery, out strResult))
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Owner = clsMain.gobjFrmMdi;
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.ShowInTaskbar = false;
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.StartPosition = FormStartPosition.CenterParent;
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Show();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.ShowPendingTradesSpread();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.SelectSpreadRow();
								retResult = true;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Close();
								}
							}
							else
							{
								retResult = false;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.ShowPartQryResultSpread(retResult, strResult);
								}
							}
							break;
						// The net-position query is shown in frmActivityLog, stored in
						// gobjfrmActivityLog, and sets IsSpreadActivityLog. Any existing
						// gobjfrmNetPosition window is closed as well.
						case clsConstantsEnums.EnumQueries.enmQueryBulkNetPosition:
							if (clsMain.gobjFrmMdi.gobjfrmNetPosition != null && !clsMain.gobjFrmMdi.gobjfrmNetPosition.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmNetPosition.Close();
								clsMain.gobjFrmMdi.gobjfrmNetPosition = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && !clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null && !clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null && !clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmActivityLog == null || clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmActivityLog = new frmActivityLog(mobjSocketLayer, mobjSpreadClientQuery);
							}
							else
							{
								clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
								clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
								clsMain.gobjFrmMdi.gobjfrmActivityLog = new frmActivityLog(mobjSocketLayer, mobjSpreadClientQuery);
							}
							clsBALCommon.gobjclsVariable.IsSpreadActivityLog = true;
							clsBALCommon.gobjclsVariable.IsSpreadBulkModifyClick = 0;
							if (clsMain.gobjFrmMdi.gobjfrmActivityLog.PopulateSpreadActivityLog(ref mobjSpreadClientQuery, out strResult))
							{
								clsMain.gobjFrmMdi.gobjfrmActivityLog.Owner = clsMain.gobjFrmMdi;
								clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowInTaskbar = false;
								clsMain.gobjFrmMdi.gobjfrmActivityLog.Show();
								clsMain.gobjFrmMdi.gobjfrmActivityLog.BindDatatableToDatasource();
								clsMain.gobjFrmMdi.gobjfrmActivityLog.ShowSpreadActivityLog();
								clsMain.gobjFrmMdi.gobjfrmActivityLog.SelectSpreadRow();
								retResult = true;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.Close();
								}
							}
							else
							{
								retResult = false;
								if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
								{
									clsMain.gobjFrmMdi._objfrmSpreadClientQuery.ShowPartQryResultSpread(retResult, strResult);
								}
							}
							break;
						// Closes four result windows but leaves the net-position window alone. It
						// opens nothing and always reports false with a fixed message to the query
						// form.
						case clsConstantsEnums.EnumQueries.enmQueryBulkSellPressureAlert:
							if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null && !clsMain.gobjFrmMdi.gobjfrmPendingOrder.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingOrder.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingOrder = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null && !clsMain.gobjFrmMdi.gobjfrmActivityLog.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmActivityLog.Close();
								clsMain.gobjFrmMdi.gobjfrmActivityLog = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPendingTrades != null && !clsMain.gobjFrmMdi.gobjfrmPendingTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPendingTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPendingTrades = null;
							}
							if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null && !clsMain.gobjFrmMdi.gobjfrmPreviousTrades.IsDisposed)
							{
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades.Close();
								clsMain.gobjFrmMdi.gobjfrmPreviousTrades = null;
							}
							retResult = false;
							if (clsMain.gobjFrmMdi._objfrmSpreadClientQuery != null)
							{
								clsMain.gobjFrmMdi._objfrmSpreadClientQuery.ShowPartQryResultSpread(retResult, "Development in Progress");
							}
							break;
					}
				}
				// A query kind not listed in the switch falls through with retResult still false,
				// changing no windows and giving the query form no feedback.
				return retResult;
			}
			catch (Exception ex)
			{
				// Logged under "client Query" with an empty method name. Windows closed before the
				// exception stay closed and their fields stay null.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enmForActivityLogservice, "client Query", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.None);
				return false;
			}
		}

	}
}

/*
 * Fills the preferences dialog from the shared user settings in clsBALCommon.gobjclsVariable when
 * the form loads, and shows, hides, enables or removes controls and tabs according to the enabled
 * exchange segments, the AFI mode flag, the login user type and the broadcast mode. Most steps
 * only copy a stored value into a control, but some also write back to the shared settings
 * (auto-lock, auto-refresh, client ID). Several controls are set more than once, and tab selection
 * and visibility follow whichever assignment runs last, so the order of the blocks decides what
 * the user finally sees. Any exception stops the fill part way and is logged instead of being
 * raised.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.IO.Compression;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using RaldeVia.FenreNor;
namespace EvtaNo.BNCSUI
{
	public partial class frmPreferences : Form
	{
		#region " Events: Form Events "
		private void frmPreferences_Load(System.Object sender, System.EventArgs e)
		{
			// Every step is inside one try block, so an exception stops the fill at that point and
			// leaves the controls below it as the designer set them.
			try {
				//added on 19th jan,2012
				lblDecimalPrecision.Visible = false;
				cboDecimalPrecision.Visible = false;
				chkTicker.Visible = false;
				chkDecimal.Visible = false;
				chkShowPopFrOIVMsg.Visible = false;
				lblAvgPrc.Visible = false;
				cboAvgPrcCOB.Visible = false;
				chkQueries.Visible = false;
				
				//For DC
				if (clsVariables.gstrAFI)
				{
					// In AFI mode the blotter's columns are saved before the blotter settings are
					// read further down in this method.
					clsMain.gobjFrmMdi.gobjfrmBlotter.SaveBlotterColumns();
				}
				
				lblSecDet.Visible = false;
				lblSnapQuote.Visible = false;
				lblSysMsg.Visible = false;
				txtSnapQuote.Visible = false;
				txtSysMsg.Visible = false;
				txtSecDetails.Visible = false;
				
				SubcribeEvents();
				//in server it will be null so initialize in load
				//Added on -- 27/4/09
				if (clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq == string.Empty & clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv == string.Empty & clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq == string.Empty) {
					dtBSEDrv.Text = DateTime.Now.ToLongTimeString();
					dtNSEDrv.Text = DateTime.Now.ToLongTimeString();
					dtBSEEqu.Text = DateTime.Now.ToLongTimeString();
					dtNSEEqu.Text = DateTime.Now.ToLongTimeString();
				} else {
					dtBSEEqu.Text = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
					dtNSEDrv.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;
					dtNSEEqu.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
				}

				txtFlushoutInterval.Text = clsBALCommon.gobjclsVariable.UserFlushOutTime.ToString();

				// Each flag is checked only when the stored value is exactly "Y", so any other
				// value, including null, unchecks the box.
				if ((clsBALCommon.gobjclsVariable.NseGen == "Y")) {
					chkNseGen.Checked = true;
				} else {
					chkNseGen.Checked = false;
				}
				
				if ((clsBALCommon.gobjclsVariable.NseDrvGen == "Y")) {
					chkNseDrvGen.Checked = true;
				} else {
					chkNseDrvGen.Checked = false;
				}
				
				if ((clsBALCommon.gobjclsVariable.NseAuctionGen == "Y")) {
					chkAuctionMsg.Checked = true;
				} else {
					chkAuctionMsg.Checked = false;
				}

				if ((clsBALCommon.gobjclsVariable.McxCmdGen == "Y")) {
					chkMcxCmdGen.Checked = true;
				} else {
					chkMcxCmdGen.Checked = false;
				}

				//setting internal messages customization
				chkInternalMsgs.Checked = clsBALCommon.gobjclsVariable.UserInternalSysMsg;
				chkExcMsgs.Checked = clsBALCommon.gobjclsVariable.UserExchSysMsg;
				chkExcErrorMsgs.Checked = clsBALCommon.gobjclsVariable.UserExchRejSysMsg;
				chkTradeMsgs.Checked = clsBALCommon.gobjclsVariable.UserTradeSysMsg;
				//setting internal messages customization for the Tab
				chkOrdersMsgsTab.Checked = clsBALCommon.gobjclsVariable.UserOrderSysMsgTab;
				chkTradeMsgTab.Checked = clsBALCommon.gobjclsVariable.UserTradeSysMsgTab;
				chkAlgoMessagesTab.Checked = clsBALCommon.gobjclsVariable.UserAlgoSysMsgTab;
				chkErrorMessagesTab.Checked = clsBALCommon.gobjclsVariable.UserErrorSysMsgTab;
				chkOIMessagesTab.Checked = clsBALCommon.gobjclsVariable.UserOISysMsgTab;

				// This only picks the first tab. The market watch, blotter and order-instruction
				// selections made later in this method override it when they apply.
				if (clsVariables.CustomizeSystemMessages) {
					tbPreferences.SelectedTab = tbBroadCast;
				}

				// Sets the same three flags again from the same stored values, then sets chkCDXGen
				// from CDXGen under the same "Y" rule.
				if ((clsBALCommon.gobjclsVariable.NseGen == "Y")) {
					chkNseGen.Checked = true;
				} else {
					chkNseGen.Checked = false;
				}
				if ((clsBALCommon.gobjclsVariable.NseDrvGen == "Y")) {
					chkNseDrvGen.Checked = true;
				} else {
					chkNseDrvGen.Checked = false;
				}
				if ((clsBALCommon.gobjclsVariable.McxCmdGen == "Y")) {
					// MCX - CDX
					chkMcxCmdGen.Checked = true;
				} else {
					chkMcxCmdGen.Checked = false;
				}
				if ((clsBALCommon.gobjclsVariable.CDXGen == "Y")) {
					// MCX - CDX
					chkCDXGen.Checked = true;
				} else {
					chkCDXGen.Checked = false;
				}

				// With owner drawing on, tab headers are painted by tbPreferences_DrawItem and not
				// by the default renderer.
				tbPreferences.DrawMode = TabDrawMode.OwnerDrawFixed;
				tbPreferences.DrawItem += tbPreferences_DrawItem;
				PopulateControl();
				Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
				// With no open market watch, the single-market-watch selector is disabled and left
				// empty.
				if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Count == 0) {
					gbxSingleMWSelect.Enabled = false;
					cboMW.Enabled = false;
				} else {
					string strMktWtchName = string.Empty;
					cboMW.Items.Clear();

					// Adds each market watch title to cboMW. If the active MDI child is one of the
					// stored market watches, its title is selected; otherwise the first entry is
					// selected on every pass.
					foreach (string strFormTitle in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Keys) {
						strMktWtchName = strFormTitle;
						cboMW.DataSource = null;
						cboMW.Items.Add(strMktWtchName);
						if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm)) {
							cboMW.Text = objForm.Text;
						} else {
							cboMW.SelectedIndex = 0;
						}
					}
				}
				// An active blotter child opens the tab at index 6, so inserting or removing a tab
				// before it changes which page this picks.
				if (objForm != null && objForm.GetType() == typeof(frmBlotter)) {
					tbPreferences.SelectedIndex = 6;
				}

				// A stored value of 0 selects available lot and 1 selects minimum lot. Any other
				// value leaves both radio buttons as designed.
				if (clsBALCommon.gobjclsVariable.UserOrdQty == 0) {
					rbtnAvailableLot.Checked = true;
				} else if (clsBALCommon.gobjclsVariable.UserOrdQty == 1) {
					rbtnMinLot.Checked = true;
				}

				//Settnig all the Broadcast Settings
				txtBSEProt.Text = clsBALCommon.gobjclsVariable.UserBSEProt.ToString();
				txtNSEProt.Text = clsBALCommon.gobjclsVariable.UserNSEProt.ToString();


				//Settnig all the Market Watch Broadcast Settings

				//making these chkboxes accessible just for market watch
				chkColorQryAsOE.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserColorChangesForQry);
				chkSeriesSelect.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserAvSeries);
				chkDisplayMktPrice.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserMktOIPrcWarn);
				chkLimitPrice.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn);
				chkRestrictLimitOrd.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI);

				// Restricting limit orders is only offered while the limit-price warning is
				// checked.
				if (!chkLimitPrice.Checked) {
					chkRestrictLimitOrd.Enabled = false;
				} else {
					chkRestrictLimitOrd.Enabled = true;
				}
				chkPrcWarn.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserPrcWarn);
				chkPerWarnCur.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserPrcWarnCur);
				chkPerWarnStk.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserPrcWarnStk);
				chkPerWarnIdx.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserPrcWarnIdx);

				// Set controls properties
				txtPerWarn.Enabled = chkPrcWarn.Checked;
				txtPerWarnCUR.Enabled = chkPerWarnCur.Checked;
				txtPerWarnSTK.Enabled = chkPerWarnStk.Checked;
				txtPerWarnIDX.Enabled = chkPerWarnIdx.Checked;

				chkConfOrder.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserConfOrder);
				chkDiscQty.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserDiscQty);

				txtPerWarn.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserPerWarnValue);
				txtPerWarnCUR.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserPerWarnValueCur);
				txtPerWarnIDX.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserPerWarnValueIdx);
				txtPerWarnSTK.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserPerWarnValueStk);

				// The buy and sell labels preview the stored back colors, using the NSE fore color
				// for buy and the BSE fore color for sell.
				lblBuyColorSet.BackColor = clsBALCommon.gobjclsVariable.UserBuyBackColor;
				lblBuyColorSet.ForeColor = clsBALCommon.gobjclsVariable.UserBuyForeColorNSE;
				lblSellColorSet.BackColor = clsBALCommon.gobjclsVariable.UserSellBackColor;
				lblSellColorSet.ForeColor = clsBALCommon.gobjclsVariable.UserSellForeColorBSE;

				chkWeightageDistribution.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserWeightageDistributionWarning);
				chkFlrWarning.Checked = clsBALCommon.gobjclsVariable.UserfloorOrderWarning;
				// Slice auto-readjust is loaded only in AFI mode; otherwise the checkbox keeps its
				// designer state.
				if (clsVariables.gstrAFI) {
					chkSliceReAdjust.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserSliceAutoReadjust);
				}

				// Only a stored value of 1 checks BPS calculation; any other value unchecks it.
				if (clsBALCommon.gobjclsVariable.UsergbBPSAllowed == 1) {
					chkAllowBPSCalc.Checked = true;
				} else {
					chkAllowBPSCalc.Checked = false;
				}

				//Hotkeys Settings:    

				txtBuy.Text = clsBALCommon.gobjclsVariable.HotKeyBuy;
				txtSell.Text = clsBALCommon.gobjclsVariable.HotKeySell;
				txtPending.Text = clsBALCommon.gobjclsVariable.HotKeyPending;
				txtBulkPending.Text = clsBALCommon.gobjclsVariable.HotKeyBulkPend;
				txtMktWtch.Text = clsBALCommon.gobjclsVariable.HotKeyMktWtch;
				txtMBP.Text = clsBALCommon.gobjclsVariable.HotKeyMBP;
				txtMBO.Text = clsBALCommon.gobjclsVariable.HotKeyMBO;
				txtMI.Text = clsBALCommon.gobjclsVariable.HotKeyMI;
				txtPrvTrd.Text = clsBALCommon.gobjclsVariable.HotKeyPrvTrd;
				txtActLog.Text = clsBALCommon.gobjclsVariable.HotKeyActLog;
				txtNetPos.Text = clsBALCommon.gobjclsVariable.HotKeyNetPos;
				txtSnapQuote.Text = clsBALCommon.gobjclsVariable.HotKeySnapeQuote;
				txtSysMsg.Text = clsBALCommon.gobjclsVariable.HotKeySysMsg;
				txtSecDetails.Text = clsBALCommon.gobjclsVariable.HotKeySecDet;

				//Setting Apperance Settings:    
				pboxBackPic.ImageLocation = clsBALCommon.gobjclsVariable.UserBackPicPath;
				txtAppBackColorSet.BackColor = clsBALCommon.gobjclsVariable.UserAppBack;

				//General Settings:   
				chkTicker.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserTicker);
				chkClock.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserClock);
				chkDecimal.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserDecimal);
				txtTickSize.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserTickSize);
				txtNumberSeparator.Text = Convert.ToString(clsBALCommon.gobjclsVariable.NumberSeparator);
				chkShowPopFrOIVMsg.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserPopUpOIVMsg);
				chkDownloadSysMsg.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserDownloadSysMsg);
				chkDispSingRowSysMg.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserDispSingleRwSysMsg);
				chkDrvLot.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserDrvOILot);
				chkAlgoMessage.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.AlgoMessages);
				chkGrabOIAlert.Checked =(clsBALCommon.gobjclsVariable.OIGrabAlert);
				chkSimMBP.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserSimultaneousMBP);
				chkQueries.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserQryLikeSearch);
				txtEqTickSize.Text = clsBALCommon.gobjclsVariable.TickSizeEquity.ToString();
				txtDrvTickSize.Text = clsBALCommon.gobjclsVariable.TickSizeDerivative.ToString();
				txtCDXTickSize.Text = clsBALCommon.gobjclsVariable.TickSizeCDX.ToString();
				txtOIBeepInterval.Text = clsBALCommon.gobjclsVariable.UserOIBeepInterval.ToString();


				chkSysMsgRowCnt.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt);
				// The stored auto-lock value is shown as minutes with the remainder after a dot.
				// For example, 120 becomes "2" and 150 becomes "2" + "." + "30", that is "2.30".
				// This runs only when the value is nonzero and auto-lock is on.
				if (clsBALCommon.gobjclsVariable.UserSetAutoLockValue != 0 & clsBALCommon.gobjclsVariable.UserChkAutoLock == 1) {
					txtAutoLock.Enabled = true;
					if (clsBALCommon.gobjclsVariable.UserSetAutoLockValue % 60 != 0) {
						txtAutoLock.Text = Convert.ToInt32(clsBALCommon.gobjclsVariable.UserSetAutoLockValue / 60) + "." + (clsBALCommon.gobjclsVariable.UserSetAutoLockValue % 60);
					} else {
						txtAutoLock.Text = Convert.ToString(clsBALCommon.gobjclsVariable.UserSetAutoLockValue / 60);
					}
				} else if (clsBALCommon.gobjclsVariable.UserExchange == string.Empty) {
					//no exchange is open
					chkAutoLock.Checked = true;
					txtAutoLock.Enabled = true;
					txtAutoLock.Text = "30";
					clsBALCommon.gobjclsVariable.UserChkAutoLock = 1;
				} else {
					txtAutoLock.Enabled = false;
					txtAutoLock.Text = "0";
				}
				// Whichever branch ran above, the checkbox ends up showing the shared flag, which
				// the branch above may have just changed.
				chkAutoLock.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserChkAutoLock);
				// With no exchange open, auto-refresh of orders and trades is forced on in the
				// shared settings as well as in the control.
				if (clsBALCommon.gobjclsVariable.UserExchange == string.Empty) {
					chkAutoRefOrd.Visible = true;
					chkAutoRefOrd.Checked = true;
					clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd = 1;
				} else {
					chkAutoRefOrd.Visible = true;
					if (clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd == 1) {
					chkAutoRefOrd.Checked = true;
					} else {
						chkAutoRefOrd.Checked = false;
					}
				}
				// This overrides the Checked value set just above with the cast of the shared
				// flag, so the stored value of 2 would show as indeterminate.
				chkAutoRefOrd.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd);
				// Shows the absolute gap between the restart and beep intervals. For example,
				// restart 10 and beep 3 give "7", and so do restart 3 and beep 10.
				txtRestartInterval.Text = Math.Abs(clsBALCommon.gobjclsVariable.UserRestartAfterInterval - clsBALCommon.gobjclsVariable.UserOIBeepInterval).ToString();

				// For an operator user, the client ID is cleared in the shared settings as well as
				// in the box, and the box is locked.
				if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) {
					txtClientId.Text = string.Empty;
					clsBALCommon.gobjclsVariable.UserClientId = string.Empty;
					txtClientId.Enabled = false;
				} else if (clsBALCommon.gobjclsVariable.UserClientId != string.Empty) {
					//Copy Client ID from Prifs
					txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
				}
				//Removing Algo Messages
				if (clsBALCommon.gobjclsLogin.gbAlgoPrivilege == false) {
					chkAlgoMessage.Visible = false;
					chkAlgoMessage.Checked = false;
				}

				chkilliquid.Checked = clsBALCommon.gobjclsVariable.UserIlliquidSecurity;
				chkApplyToRows.Checked = clsBALCommon.gobjclsVariable.UserApplyToRows;
				chkApplyToAll.Checked = clsBALCommon.gobjclsVariable.UserApplyToAllMktWatch;
				chkShowClock.Checked = clsBALCommon.gobjclsVariable.UserShowClock;
				chkCommaSeperator.Checked = clsBALCommon.gobjclsVariable.UserCommaSeperator;
				chkEquLot.Checked = clsBALCommon.gobjclsVariable.UserEquityLot;
				chkNseEquDeftCust.Checked = clsBALCommon.gobjclsVariable.UserDefaultCustId;
				txtBulkDealQtyPer.Text = clsBALCommon.gobjclsVariable.UserBulkDealQtyPer;
				//Added on 27-Aug-2009
				if (clsBALCommon.gobjclsVariable.GrabOI) {
					chkGrabOIAlert.Visible = true;
				} else {
					chkGrabOIAlert.Visible = false;
				}

				// When the active child is a market watch, it is handed to the preferences form
				// held by the MDI parent and the market watch tab is opened. This overrides the
				// blotter and system-message selections above.
				if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm) == true) {
					clsMain.gobjFrmMdi.gobjfrmPreferences.ActiveMktWatch(objForm);
					tbPreferences.SelectedTab = tbPrefMktWtch;
				}
				//decimal Setting
				cboDecimalPrecision.Items.Clear();
				// Lists every precision from the minimum to the maximum, both included. If the
				// minimum is above the maximum, the list stays empty.
				for (int intcounter = clsBALCommon.gobjclsVariable.DecimalSettingMinvalue; intcounter <= clsBALCommon.gobjclsVariable.DecimalSettingMaxvalue; intcounter++) {
					cboDecimalPrecision.Items.Add(intcounter);
				}
				cboDecimalPrecision.Text = Convert.ToString(clsBALCommon.gobjclsVariable.DecimalSettingcurvalue);
				//addded on 16th March,2012 <to make the CVWAP=OVWAP in AFI>
				chkCumulativeVWAP.CheckState = (CheckState)(clsBALCommon.gobjclsVariable.UserCumulativeVWAP);
				// New Display Settings
				ReadExchHeaderFontSettings();
				// TraderWorkstation selects rdbCustom and BackOffice selects rdbRelative. Any
				// other value leaves both radio buttons untouched.
				switch (clsBALCommon.gobjclsVariable.DisplaySettings) {
						case clsConstantsEnums.EnumDisplaySettings.TraderWorkstation:
					rdbCustom.Checked = true;
						break;
						case clsConstantsEnums.EnumDisplaySettings.BackOffice:
					rdbRelative.Checked = true;
						break;
					default:
					break;
				}

				//Load list of available themes
				GetUITheme();

				colordlg.AllowFullOpen = true;
				colordlg.AnyColor = true;

				//Fonnt dialog box for order instruction
				fontdlg.AllowScriptChange = true;
				fontdlg.AllowSimulations = true;
				fontdlg.AllowVectorFonts = true;
				fontdlg.AllowVerticalFonts = true;
				fontdlg.ShowApply = true;
				fontdlg.ShowColor = false;
				fontdlg.ShowEffects = true;
				fontdlg.ShowHelp = false;

				//Fonnt dialog box for Market Watch
				fontdlgmktWatch.AllowScriptChange = false;
				fontdlgmktWatch.AllowSimulations = false;
				fontdlgmktWatch.AllowVectorFonts = false;
				fontdlgmktWatch.AllowVerticalFonts = false;
				fontdlgmktWatch.ShowApply = true;
				fontdlgmktWatch.ShowColor = false;
				fontdlgmktWatch.ShowEffects = false;
				fontdlgmktWatch.ShowHelp = false;

				PopulateExchGrid();
				PopulateSampleGridSettings();
				// New Display Settings
				if (chkClock.Checked) {
					btnExchTime.Text = "Hide Clock";
				} else {
					btnExchTime.Text = "Display Clock";
				}

				// In AFI mode the blotter settings XML is loaded and the order-instruction status
				// grid is filled from it, then made read-only with no selection and no column or
				// row moving, drag-drop, undo or resizing. Outside AFI mode the order-instruction
				// tab is removed.
				if (clsVariables.gstrAFI) {
					if (clsVariables.CustomizeBlotter) {
						// Opening the blotter customization selects the order-instruction tab,
						// overriding any tab chosen earlier in this method.
						tbPreferences.SelectedTab = tbOrderInstruction;
					}
					SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
					SettingsManager.LoadFarPointColumnSetttingForBlotter(fpsPreferencesOIStatusHeader_Sheet1, "OI_PREFERENCES");
					fpsPreferencesOIStatusHeader_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
					fpsPreferencesOIStatusHeader_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
					fpsPreferencesOIStatusHeader.AllowColumnMove = false;
					fpsPreferencesOIStatusHeader.AllowColumnMove = false;
					fpsPreferencesOIStatusHeader.AllowRowMove = false;
					fpsPreferencesOIStatusHeader.AllowDragDrop = false;
					fpsPreferencesOIStatusHeader.AllowUndo = false;
					fpsPreferencesOIStatusHeader_Sheet1.Columns.Default.Resizable = false;
					SettingsManager.GetOIBCellStyles(ref fpsPreferencesOIStatusHeader_Sheet1, "OIB_CELL_STYLES");

					SettingsManager.ReadOIBlotterColumnsFromBlotterAppSetting(ref chklstBlotterColumns, "OrderBlotter");
					checkForOIFilter();

				} else if (clsVariables.gstrAFI == false) {
					tbPreferences.TabPages.Remove(tbOrderInstruction);
				}

				// The flag is set only when the code gets this far without an exception, and the
				// steps below it run with the flag already true.
				mblnFormLoaded = true;

				// Image load failures get their own try block, so a missing or unreadable file is
				// logged and the rest of the form still loads.
				if (clsBALCommon.gobjclsVariable.UserMDIBackgroundImage != string.Empty) {
					try {
						pboxBackPic.Image = Image.FromFile(clsBALCommon.gobjclsVariable.UserMDIBackgroundImage);
					} catch (Exception ex) {
						clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.TWSLOG, ex);
					}
				} else {
					pboxBackPic.Image = null;
				}

				// This replaces the back color set earlier from UserAppBack, so the MDI back color
				// is the one that remains.
				txtAppBackColorSet.BackColor = clsBALCommon.gobjclsVariable.UserMDIBackColor;

				EnableDisableGroupBoxes();

				//populate the cboProfileName
                cboProfileName.Items.Clear();
				// Each brokerage profile name from the database is listed, then "DEFAULT" is added
				// last. The stored profile name is put in the text, and DropDown style lets a name
				// that is not in the list be typed.
				string SelectBNameRec = "SELECT  BRK_NAME_PROFILE FROM BROKERAGE_DETAILS ";
				DataTable dtBrokDtlsPF = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(SelectBNameRec);
				if (dtBrokDtlsPF.Rows.Count > 0) {
					for (int j = 0; j < dtBrokDtlsPF.Rows.Count; j++) {
						cboProfileName.Items.Add(dtBrokDtlsPF.Rows[j]["BRK_NAME_PROFILE"].ToString());
					}
				}
				cboProfileName.Items.Add("DEFAULT");
				cboProfileName.Text = clsBALCommon.gobjclsVariable.UserBrokerageProfileName;
				cboProfileName.DropDownStyle = ComboBoxStyle.DropDown;
				SettingsManager.SetFormPosition(this, 0);

				//added on 10thApril,2012 since not there in ODIN
				tbPreferences.TabPages.Remove(tbBrokerage);
				chkTicker.Visible = false;
				btnTicker.Visible = false;
				grpDisplaySettings.Visible = false;

				//ODIN:product hide
				lblProduct.Visible = false;
				cboProduct.Visible = false;

				chkEnableAlerts.Checked = clsBALCommon.gobjclsVariable.EnableAlerts;
				// The rupee image is looked up in the resource manager using the current culture.
				picRupeeSymbol.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("INR_Symbol", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
				// Each preview row's back color is reset to the grid's default cell back color.
				for (int j = 0; j <= dgvBlotterPreview.Rows.Count - 1; j++) {
					dgvBlotterPreview.Rows[j].DefaultCellStyle.BackColor = dgvBlotterPreview.DefaultCellStyle.BackColor;
				}

				//doing as the cash and fno timings are there in the broadcast.
				if (!clsVariables.gblnNSE) {
					lblNseEquEndTime.Visible = false;
					dtNSEEqu.Visible = false;
				} else {
					lblNseEquEndTime.Visible = true;
					dtNSEEqu.Visible = true;
				}
				if (!clsVariables.gblnBSE) {
					lblBseEquEndTime.Visible = false;
					dtBSEEqu.Visible = false;
				} else {
					lblBseEquEndTime.Visible = true;
					dtBSEEqu.Visible = true;
				}
				if (!clsVariables.gblnNSEDrv) {
					lblNseDrvEndTime.Visible = false;
					dtNSEDrv.Visible = false;
				} else {
					lblNseDrvEndTime.Visible = true;
					dtNSEDrv.Visible = true;
				}
				if (!clsVariables.gblnBSEDrv) {
					lblBseDrvEndTime.Visible = false;
					dtBSEDrv.Visible = false;
				} else {
					lblBseDrvEndTime.Visible = true;
					dtBSEDrv.Visible = true;
				}

				//added to hide the controls based on the exchange segment
				if (clsVariables.gblnBSEDrv == false & clsVariables.gblnNSEDrv == false & clsVariables.gblnNSECdx == false) {
					chkDrvLot.Visible = false;
					chkEquLot.Visible = false;
					chkNseDrvGen.Visible = false;
					lblDrvTickSize.Visible = false;
					txtDrvTickSize.Visible = false;
				}

				// Currency controls are hidden only when neither the BSE nor the NSE currency
				// segment is enabled.
				if (clsVariables.gblnBSECdx == false & clsVariables.gblnNSECdx == false) {
					chkCDXGen.Visible = false;
					lblCDXTickSize.Visible = false;
					txtCDXTickSize.Visible = false;
				}
				//added on 6th jun2011
				SetSysMsgRowCntFlg = true;
				// Outside AFI mode, the AFI-only intervals, slice, strategy, VWAP and
				// order-instruction controls are hidden. The ticker, queries, product and OIV
				// popup controls hidden at the top are shown again.
				if ((clsVariables.gstrAFI == false)) {
					txtOIBeepInterval.Visible = false;
					lblOIBeepInterval.Visible = false;
					lblRestartInterval.Visible = false;
					txtRestartInterval.Visible = false;
					lblVWAPTyp.Visible = false;
					cboVWAPTyp.Visible = false;

					lblFlushtimerInterval.Visible = false;
					txtFlushoutInterval.Visible = false;
					lblFlushtimeMin.Visible = false;
					gboSliceEndTime.Visible = false;
					lblPTStrategies.Visible = false;
					cboStrategies.Visible = false;

					lblOIType.Visible = false;
					cboOIType.Visible = false;
					chkDrvLot.Visible = false;
					chkTicker.Visible = true;
					btnTicker.Visible = true;
					chkCumulativeVWAP.Visible = false;
					chkGrabOIAlert.Visible = false;
					chkQueries.Visible = true;
					cboProduct.Visible = true;
					lblProduct.Visible = true;
					chkShowPopFrOIVMsg.Visible = true;
				} else {
					if ((clsVariables.gstrAFI == true)) {
                        // In AFI mode, only user types 'T' and 'H' see the beep, restart and flush
                        // interval controls. Every other type has them hidden along with the VWAP
                        // type.
                        if ((clsBALCommon.gobjclsLogin.UserType == 'T') | (clsBALCommon.gobjclsLogin.UserType == 'H')) {
							txtOIBeepInterval.Visible = true;
							lblOIBeepInterval.Visible = true;
							txtOIBeepInterval.Text = clsBALCommon.gobjclsVariable.UserOIBeepInterval.ToString();
							txtRestartInterval.Visible = true;
							lblRestartInterval.Visible = true;
							lblFlushtimerInterval.Visible = true;
							txtFlushoutInterval.Visible = true;
							lblFlushtimeMin.Visible = true;
						} else {
							txtOIBeepInterval.Visible = false;
							lblOIBeepInterval.Visible = false;
							lblRestartInterval.Visible = false;
							txtRestartInterval.Visible = false;
							lblVWAPTyp.Visible = false;
							cboVWAPTyp.Visible = false;
							lblFlushtimerInterval.Visible = false;
							txtFlushoutInterval.Visible = false;
							lblFlushtimeMin.Visible = false;
						}
					}
				}
				// Average price rounding offers Round and Trim, with Round selected, but only in
				// AFI mode.
				if (clsVariables.gstrAFI == true) {
					cboAvgPrcCOB.Items.Clear();
					cboAvgPrcCOB.Items.Add("Round");
					cboAvgPrcCOB.Items.Add("Trim");
					cboAvgPrcCOB.SelectedIndex = 0;
				}
				// Outside AFI mode, the limit-price, market-price and restrict-limit checkboxes
				// are all hidden and disabled. This overrides the enabled state
				// chkRestrictLimitOrd got from chkLimitPrice above.
				if (clsVariables.gstrAFI == true) {
					chkLimitPrice.Visible = true;
					chkLimitPrice.Enabled = true;
				} else {
					chkLimitPrice.Visible = false;
					chkLimitPrice.Enabled = false;
					chkDisplayMktPrice.Visible = false;
					chkDisplayMktPrice.Enabled = false;
					chkRestrictLimitOrd.Visible = false;
					chkRestrictLimitOrd.Enabled = false;
				}

				//added on 13-Apr-2009 for Tick Size
				if (clsVariables.gblnNSEDrv == false & clsVariables.gblnBSEDrv == false & clsVariables.gblnNSECdx == false) {
					txtDrvTickSize.Visible = false;
					lblDrvTickSize.Visible = false;
				} else {
					txtDrvTickSize.Text = clsBALCommon.gobjclsVariable.TickSizeDerivative.ToString();
				}
				if (clsVariables.gblnNSECdx == false & clsVariables.gblnBSECdx == false) {
					txtCDXTickSize.Visible = false;
					lblCDXTickSize.Visible = false;
				} else {
					txtCDXTickSize.Text = clsBALCommon.gobjclsVariable.TickSizeCDX.ToString();
				}
				if (!(clsVariables.gstrAFI == true)) {
					tbPreferences.TabPages.Remove(tbBrokerage);
					tbPreferences.TabPages.Remove(tbOrderInstruction);
				}

				// With no NSE segment, the NSE protection controls are hidden and the BSE ones are
				// moved into their left position.
				if ((clsVariables.gblnNSE == false) & (clsVariables.gblnNSECdx == false) & (clsVariables.gblnNSEDrv == false)) {
					lblNSEProt.Visible = false;
					txtNSEProt.Visible = false;
					lblBSEProt.Left = lblNSEProt.Left;
					txtBSEProt.Left = txtNSEProt.Left;
				}
				if ((clsVariables.gblnBSE == false) & (clsVariables.gblnBSECdx == false) & (clsVariables.gblnBSEDrv == false)) {
					lblBSEProt.Visible = false;
					txtBSEProt.Visible = false;
				}
				// Equity tick size shows only when NSE or BSE cash is enabled.
				if ((clsVariables.gblnNSE == false) & (clsVariables.gblnBSE == false)) {
					txtEqTickSize.Visible = false;
					lblEqTickSize.Visible = false;
				} else {
					txtEqTickSize.Text = clsBALCommon.gobjclsVariable.TickSizeEquity.ToString();
					chkPrcWarn.Visible = true;
				}

				// Since & binds tighter than |, the condition is true when NSE mutual funds are
				// enabled, or when all six cash and derivative segments are off and BSE mutual
				// funds are on.
				if ((clsVariables.gblnBSE == false) & (clsVariables.gblnNSE == false) & (clsVariables.gblnNSEDrv == false) & (clsVariables.gblnBSEDrv == false) & (clsVariables.gblnNSECdx == false) & (clsVariables.gblnBSECdx == false) & (clsVariables.gblnBSEMF == true) | (clsVariables.gblnNSEMF == true)) {
					chkEnableAlerts.Visible = false;
				}
                // User type 'O' hides alerts and every other type shows them.
                if (clsBALCommon.gobjclsLogin.UserType == 'O') {
					chkEnableAlerts.Visible = false;
				} else {
					chkEnableAlerts.Visible = true;
				}

				// In TCP or UDP broadcast mode, the broadcast-generation checkboxes keep their
				// loaded values but are disabled.
				if ((clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCP) | (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDP)) {
					chkCDXGen.Enabled = false;
					chkNseDrvGen.Enabled = false;
					chkNseGen.Enabled = false;
					chkAuctionMsg.Enabled = false;
				}
                // For user type 'W', the broadcast tab is removed, the order type is fixed to
                // "CLI", client ID entry is locked, and the default-customer and OIV popup
                // checkboxes are hidden.
                if (clsBALCommon.gobjclsLogin.UserType == 'W') {
					tbPreferences.TabPages.Remove(tbBroadCast);
					cboProCli.Text = "CLI";
					cboProCli.Enabled = false;
					txtClientId.Enabled = false;
					chkNseEquDeftCust.Visible = false;
					chkShowPopFrOIVMsg.Visible = false;
				}
				// The percentage warning group is hidden and disabled at the end, after the
				// warning checkboxes and boxes above were filled.
				grpPerWarn.Visible = false;
				grpPerWarn.Enabled = false;
			} catch (Exception ex) {
				// Errors are logged to the TWS log and not raised again, so the form still opens
				// with whatever was set before the failure.
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.TWSLOG, ex);
			}
		}
		#endregion
	}
}

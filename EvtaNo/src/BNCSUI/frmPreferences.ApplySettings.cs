/*
 * Copies the values of the preferences dialog's controls into the shared settings object
 * clsBALCommon.gobjclsVariable, saves them, and pushes them to the open windows of the main MDI
 * form. Apply first validates the input and leaves every setting untouched if that fails. It then
 * reads combo boxes, checkboxes, text boxes and color labels in turn; numbers are parsed either
 * with TryParse, which yields 0 on bad text, or with Convert, which throws. Most fields are
 * assigned before GetSetUserPreferences saves them with SETVALUE; after that come menu shortcuts,
 * the MDI background, number separator, display mode, theme, market watch, timers and
 * system-message settings. It also starts or kills an external ClockControl process to match the
 * clock setting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences:Form
    {
        #region User Functions
        /// <summary>
        /// Applies the dialog's current state to the shared settings and the running UI. The steps
        /// run in a fixed order, and later steps such as AssignMenuShortcuts and
        /// ApplySystemMessageSettings depend on values set or saved earlier. If any step throws,
        /// the outer catch logs the exception and the remaining steps are skipped. Values already
        /// assigned before the failure stay in memory, but they are not saved if the failure comes
        /// before GetSetUserPreferences.
        /// </summary>
        private void Apply()
        {
            // This try block catches every exception, so the caller never sees a failure; the only
            // trace of one is the exception log.
            try
            {
                
                //Perform input validation
                if (!InitialValitation())
                {
                    // Returning here, before any assignment, means rejected input changes no
                    // setting at all.
                    return;
                }
                
                //Set Header Font Values
                SetHeaderFontValues();
              

                //If OI-type selection is other than none, set OI-type
                if (cboOIType.SelectedIndex != -1)
                {
                    // SelectedIndex -1 means nothing is selected; in that case the earlier OI type
                    // is kept rather than cleared. The same rule applies to each combo guarded
                    // this way below.
                    clsBALCommon.gobjclsVariable.UserOIType = cboOIType.Text;
                }
                
                //If Exchange is other than none, set the exchange
                if (cboExchangeList.SelectedIndex != -1)
                {
                    clsBALCommon.gobjclsVariable.UserExchange = cboExchangeList.Text;
                    // The default exchange is kept equal to the user exchange whenever one is
                    // chosen, so both change together.
                    clsBALCommon.gobjclsVariable.DefaultExchange = clsBALCommon.gobjclsVariable.UserExchange;
                }
                
                //if Instrument is other than none, set the instrument
                if (cboInstrument.SelectedIndex != -1)
                {
                    clsBALCommon.gobjclsVariable.UserInstrument= cboInstrument.Text;
                }
                
                //Set Option Type
                if (cboOptType.Enabled && cboOptType.SelectedIndex != -1)
                {
                    // A disabled option-type combo is ignored even if it still holds a selection,
                    // and the previous option type is kept.
                    clsBALCommon.gobjclsVariable.UserOptionType = cboOptType.Text;
                }

                //Set ProCli
                if (cboProCli.SelectedIndex != -1)
                {
                    clsBALCommon.gobjclsVariable.UserProCli = cboProCli.Text;
                }

                //Set VWAP Type
                if (cboVWAPTyp.SelectedIndex != -1)
                {
                    clsBALCommon.gobjclsVariable.UserVWAPType = cboVWAPTyp.Text;
                }

                //Set Security List
                if (cboSecList.SelectedIndex != -1)
                {
                    clsBALCommon.gobjclsVariable.UserSecList = cboSecList.Text;
                }
                
                //Set Flushout settings
                Int32.TryParse(txtFlushoutInterval.Text, out reslt);
                // TryParse writes 0 to the shared reslt field when parsing fails, so non-numeric
                // or empty text stores 0 rather than the value left by an earlier parse.
                clsBALCommon.gobjclsVariable.UserFlushOutTime = reslt;

                //Set BSE Slice Settings
                clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq = dtBSEEqu.Text;

                //Set NSE Slice Settings
                clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq = dtNSEEqu.Text;

                //Set NSE Drv Slice Settings
                clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv = dtNSEDrv.Text;
             

                #region Preference Menu Changes

                //Set Preferred Strategies
                if (cboStrategies.SelectedIndex != -1)
                {
                    // The preferred strategy is set only when one is selected. The client id on
                    // the next line is always copied, even when the box is empty.
                    clsBALCommon.gobjclsVariable.UserPTStrategies = cboStrategies.Text;
                }

                //Set client id
                clsBALCommon.gobjclsVariable.UserClientId = txtClientId.Text;

                //Set product
                if (cboProduct.SelectedIndex != -1)
                {
                    clsBALCommon.gobjclsVariable.UserProduct = cboProduct.Text;
                }

                // Minimum lot stores 1 and available lot stores 0. If neither radio button is
                // checked, UserOrdQty keeps its previous value.
                if (rbtnMinLot.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.UserOrdQty = 1;
                }
                else if (rbtnAvailableLot.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.UserOrdQty = 0;
                }

                //Price Warning
                if (chkPrcWarn.Checked == true)
                {
                    //Priace Warn Checkbox=1
                    if (!string.IsNullOrWhiteSpace(txtPerWarn.Text))
                    {
                        // The warning flag is 1 only when the box is ticked and the percentage
                        // text is not blank. Blank text, or an unticked box, resets both the flag
                        // and the value to 0, so a stale percentage never stays active.
                        clsBALCommon.gobjclsVariable.UserPrcWarn = 1;
                        clsBALCommon.gobjclsVariable.UserPerWarnValue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPerWarn.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarn = 0;
                        clsBALCommon.gobjclsVariable.UserPerWarnValue = 0;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserPrcWarn = 0;
                    clsBALCommon.gobjclsVariable.UserPerWarnValue = 0;
                }

                //Price Warning - Currency
                if (chkPerWarnCur.Checked == true)
                {
                    if (!string.IsNullOrWhiteSpace(txtPerWarnCUR.Text))
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarnCur = 1;
                        // The currency warning follows the same rule as the general price warning:
                        // it is enabled with a value only when the box is ticked and the text is
                        // not blank, and otherwise both fields are reset to 0.
                        clsBALCommon.gobjclsVariable.UserPerWarnValueCur = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPerWarnCUR.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarnCur = 0;
                        clsBALCommon.gobjclsVariable.UserPerWarnValueCur = 0;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserPrcWarnCur = 0;
                    clsBALCommon.gobjclsVariable.UserPerWarnValueCur = 0;
                }

                //Price Warning - Index
                if (chkPerWarnIdx.Checked == true)
                {
                    if (!string.IsNullOrWhiteSpace(txtPerWarnIDX.Text))
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarnIdx = 1;
                        // The index warning uses the same tick-plus-non-blank rule; every other
                        // case stores flag 0 and value 0.
                        clsBALCommon.gobjclsVariable.UserPerWarnValueIdx = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPerWarnIDX.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarnIdx = 0;
                        clsBALCommon.gobjclsVariable.UserPerWarnValueIdx = 0;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserPrcWarnIdx = 0;
                    clsBALCommon.gobjclsVariable.UserPerWarnValueIdx = 0;
                }

                //Price Warning - Stock
                if (chkPerWarnStk.Checked == true)
                {
                    if (!string.IsNullOrWhiteSpace(txtPerWarnSTK.Text))
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarnStk = 1;
                        // The stock warning uses the same rule; both fields drop to 0 when it is
                        // unticked or the text is blank.
                        clsBALCommon.gobjclsVariable.UserPerWarnValueStk = clsBALCommon.gobjclsFunction.ConvertToDouble(txtPerWarnSTK.Text);
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.UserPrcWarnStk = 0;
                        clsBALCommon.gobjclsVariable.UserPerWarnValueStk = 0;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserPrcWarnStk = 0;
                    clsBALCommon.gobjclsVariable.UserPerWarnValueStk = 0;
                }

                //Set BSE Protection
                Double.TryParse(txtBSEProt.Text, out result);
                // Bad protection text becomes 0 because Double.TryParse sets result to 0 on
                // failure. The shared result field is reused for each Double parse below.
                clsBALCommon.gobjclsVariable.UserBSEProt = result;

                //Set NSE Protection
                Double.TryParse(txtNSEProt.Text, out result);
                // NSE protection is parsed independently of BSE protection, so a bad BSE value
                // does not affect this one.
                clsBALCommon.gobjclsVariable.UserNSEProt = result;
                
                //Same color for query and OE grids
                clsBALCommon.gobjclsVariable.UserColorChangesForQry = Convert.ToInt32(chkColorQryAsOE.CheckState);
                
                //Check Available Series before order placement
                clsBALCommon.gobjclsVariable.UserAvSeries = Convert.ToInt32(chkSeriesSelect.CheckState);

                //Display OI Market Protetction prices with prices in Grid
                clsBALCommon.gobjclsVariable.UserMktOIPrcWarn = Convert.ToInt32(chkDisplayMktPrice.CheckState);

                //Display OI Limit Protetction prices with prices in Grid
                clsBALCommon.gobjclsVariable.UserLimitOIPrcWarn = Convert.ToInt32(chkLimitPrice.CheckState);

                //Remove restrict NBO/NSEL Limit orders
                clsBALCommon.gobjclsVariable.UserRestrictNBOLimitOI = Convert.ToInt32(chkRestrictLimitOrd.CheckState);

                //Confirm Order Prices
                 clsBALCommon.gobjclsVariable.UserConfOrder = Convert.ToInt32(chkConfOrder.CheckState);

                //Show Discloser Quantity
                clsBALCommon.gobjclsVariable.UserDiscQty = Convert.ToInt32(chkDiscQty.CheckState);

                //Floor Order Warning
                clsBALCommon.gobjclsVariable.UserfloorOrderWarning = chkFlrWarning.Checked;

                //Buy Back Color
                clsBALCommon.gobjclsVariable.UserBuyBackColor = lblBuyColorSet.BackColor;

                //Buy Fore Color
                clsBALCommon.gobjclsVariable.UserBuyForeColorNSE = lblBuyColorSet.ForeColor;
                
                //Sell Back Color
                clsBALCommon.gobjclsVariable.UserSellBackColor = lblSellColorSet.BackColor;
                
                //Sell Fore Color
                clsBALCommon.gobjclsVariable.UserSellForeColorBSE = lblSellColorSet.ForeColor;

                //Auto Refresh Only on Orders 
                clsBALCommon.gobjclsVariable.UserAutoRefOrdersTrd = Convert.ToInt32(chkAutoRefOrd.CheckState);

                //Show popup from OIVMessages
                clsBALCommon.gobjclsVariable.UserPopUpOIVMsg = Convert.ToInt32(chkShowPopFrOIVMsg.CheckState);

                //Download Syatem Messages
                clsBALCommon.gobjclsVariable.UserDownloadSysMsg = Convert.ToInt32(chkDownloadSysMsg.CheckState);
                // Converting CheckState to int gives 0 for Unchecked, 1 for Checked and 2 for
                // Indeterminate. Every flag stored this way can therefore hold a 2 if the checkbox
                // is three-state.
                clsBALCommon.gobjclsVariable.UserSetSysMsgRowCnt = Convert.ToInt32(chkSysMsgRowCnt.CheckState);
                //Autolock
                clsBALCommon.gobjclsVariable.UserChkAutoLock = Convert.ToInt32(chkAutoLock.CheckState);

                //Display Single Row Settings
                clsBALCommon.gobjclsVariable.UserDispSingleRwSysMsg = Convert.ToInt32(chkDispSingRowSysMg.CheckState);

                //Derivative Lot Size
                 clsBALCommon.gobjclsVariable.UserDrvOILot = Convert.ToInt32(chkDrvLot.CheckState);

                 // Simultaneous MBP is stored as the same CheckState integer as the other flags.
                 clsBALCommon.gobjclsVariable.UserSimultaneousMBP = Convert.ToInt32(chkSimMBP.CheckState);

                clsBALCommon.gobjclsVariable.UserQryLikeSearch = Convert.ToInt32(chkQueries.CheckState); ;

                clsBALCommon.gobjclsVariable.AlgoMessages = Convert.ToInt32(chkAlgoMessage.CheckState); ;

                // Unlike the CheckState flags above, the OI grab alert is stored as a bool.
                clsBALCommon.gobjclsVariable.OIGrabAlert = chkGrabOIAlert.Checked;

                //Tick Size Values For Equity
                Double.TryParse(txtEqTickSize.Text, out result);
                // Tick sizes that fail to parse are stored as 0.
                clsBALCommon.gobjclsVariable.TickSizeEquity = result;
                
                //Tick Size Values For Derivative
                Double.TryParse(txtDrvTickSize.Text, out result);
                clsBALCommon.gobjclsVariable.TickSizeDerivative = result;
                
                //Tick Size Values For CDX
                Double.TryParse(txtCDXTickSize.Text, out result);
                // The CDX tick size follows the same rule: parse failure stores 0.
                clsBALCommon.gobjclsVariable.TickSizeCDX= result;

                //OI Beep Interval
                Int32.TryParse(txtOIBeepInterval.Text, out reslt);
                clsBALCommon.gobjclsVariable.UserOIBeepInterval = reslt;

                //Show OI Beep Message Window Interval
                Int32.TryParse(txtRestartInterval.Text, out reslt);
                // The stored restart value is the entered restart interval plus the beep interval
                // set just above. For example, a beep interval of 10 and a restart entry of 5
                // store 15. The beep interval must therefore be assigned first.
                clsBALCommon.gobjclsVariable.UserRestartAfterInterval = reslt + clsBALCommon.gobjclsVariable.UserOIBeepInterval;

                //Show Decimal in Net Position Grid
                Int32.TryParse(cboNetPosDecimal.Text, out reslt);
                // The decimal count is parsed from the combo text, not its index, and unparseable
                // text gives 0.
                clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition = reslt;
               
                //OI slicing Tick
                Int32.TryParse(cboSlicingTick.Text, out reslt);
                // The slicing tick is parsed from the combo text, and unparseable text stores 0.
                clsBALCommon.gobjclsVariable.OISlicingTick = reslt;
                
                //Current VWAP ON
                clsBALCommon.gobjclsVariable.UserCumulativeVWAP = Convert.ToInt32(chkCumulativeVWAP.CheckState); 
                

                //Same Time Sliced OI's
                clsBALCommon.gobjclsVariable.UserAvgPrcCOB = cboAvgPrcCOB.SelectedIndex; 

                // Slice auto-readjust is updated only when gstrAFI is set; otherwise the earlier
                // value is kept.
                if(clsVariables.gstrAFI)
                {
                    //UserSliceAutoReadjust
                    if (chkSliceReAdjust.Checked == true)
                    {
                        clsBALCommon.gobjclsVariable.UserSliceAutoReadjust = 1;
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.UserSliceAutoReadjust = 0;
                    }
                }

                //Weightage Distribution Warning
                if (chkWeightageDistribution.Checked == true)
                {
                    // The weightage warning checkbox maps to 1 or 0.
                    clsBALCommon.gobjclsVariable.UserWeightageDistributionWarning = 1;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserWeightageDistributionWarning = 0;
                }

                //Set the automodify Values
                if (clsBALCommon.gobjclsFunction.Search_Decimal(txtAutoLock.Text) != -1)
                {
                    // Search_Decimal's result is used as a 1-based position, since it feeds
                    // Strings.Mid and Substring(0, pos - 1). Mid therefore returns the text from
                    // the decimal point onward, and that fraction times 100 becomes the seconds.
                    // For example, "5.30" gives ".30", so 0.30 × 100 = 30 seconds, assuming
                    // Search_Decimal reports 2.
                    blank = Strings.Mid(txtAutoLock.Text, clsBALCommon.gobjclsFunction.Search_Decimal(txtAutoLock.Text));
                    second = clsBALCommon.gobjclsFunction.ConvertToDouble(blank) * 100;
                    // A decimal point in position 1, as in ".45", means there is no minutes part,
                    // so minutes are 0.
                    if (clsBALCommon.gobjclsFunction.Search_Decimal(txtAutoLock.Text) == 1)
                    {
                        minute = 0;

                    }
                    else
                    {
                        // The characters before the decimal point are the minutes; for "5.30" that
                        // is "5".
                        blank = txtAutoLock.Text.Substring(0, clsBALCommon.gobjclsFunction.Search_Decimal(txtAutoLock.Text) - 1);
                        minute = clsBALCommon.gobjclsFunction.ConvertToLong(blank);
                    }


                    // Minutes are converted to seconds and the seconds part is added: 5 × 60 + 30
                    // = 330 for "5.30".
                    interval = ((minute * 60) + second);
                   
                    finalTimeSec = Convert.ToInt64(interval);
                    clsBALCommon.gobjclsVariable.UserSetAutoLockValue = finalTimeSec;
                }
                else
                {
                    // Text without a decimal point is read as whole minutes, so "5" is stored as
                    // 300 seconds.
                    clsBALCommon.gobjclsVariable.UserSetAutoLockValue = clsBALCommon.gobjclsFunction.ConvertToLong(txtAutoLock.Text) * 60;
                }

                //Illiquid security
                clsBALCommon.gobjclsVariable.UserIlliquidSecurity = chkilliquid.Checked;

                //Apply to Rows
                clsBALCommon.gobjclsVariable.UserApplyToRows = chkApplyToRows.Checked;

                //Equity Lot
                clsBALCommon.gobjclsVariable.UserEquityLot = chkEquLot.Checked;

                // Apply Preferences to all the tabs.
                clsBALCommon.gobjclsVariable.UserApplyToAllMktWatch = chkApplyToAll.Checked;
                //Progress bar,clock
                clsBALCommon.gobjclsVariable.UserShowClock = chkShowClock.Checked;

                // turn on for Comma seperator
                clsBALCommon.gobjclsVariable.UserCommaSeperator = chkCommaSeperator.Checked;

                // The default customer id flag comes from the NSE equity default-customer
                // checkbox.
                clsBALCommon.gobjclsVariable.UserDefaultCustId = chkNseEquDeftCust.Checked;

                // The bulk deal percentage is stored as raw text with no parsing.
                clsBALCommon.gobjclsVariable.UserBulkDealQtyPer = txtBulkDealQtyPer.Text;

                clsBALCommon.gobjclsVariable.EnableAlerts = chkEnableAlerts.Checked;
                // The MDI form is told about the alerts flag as soon as it is set, before the
                // preferences are saved.
                clsMain.gobjFrmMdi.EnableDisableAlerts();

                // This inner try makes a failure while starting or killing the clock process get
                // logged without stopping the rest of Apply.
                try
                {
                    if (clsBALCommon.gobjclsVariable.UserShowClock == true)
                    {
                        // Counting running ClockControl processes first means a second instance is
                        // not launched when one is already running.
                        Int32 intProcessCount = Process.GetProcessesByName("ClockControl").Length;
                        if (intProcessCount == 0)
                        {
                            Process procClockControl = new Process();
                            procClockControl.EnableRaisingEvents = true;
                            procClockControl.StartInfo.FileName = "ClockControl.exe";
                            procClockControl.StartInfo.CreateNoWindow = true;
                            procClockControl.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            // The arguments form one '$'-delimited string that starts with '$'.
                            // Booleans are appended in their "True"/"False" text form.
                            // ExchUserDetail must have at least 14 entries; a shorter array
                            // throws, and the inner catch logs it.
                            procClockControl.StartInfo.Arguments = "$" + clsVariables.gblnNSE + "$" + clsVariables.gblnNSEDrv + "$" + clsVariables.gblnNSECdx + "$" + clsVariables.gblnNSEMF +
                                                                   "$" + clsVariables.gblnBSE + "$" + clsVariables.gblnBSEDrv + "$" + clsVariables.gblnBSECdx + "$" + clsVariables.gblnBSEMF +
                                                                   "$" + clsVariables.gblnMCX + "$" + clsVariables.gblnMCXDrv + "$" + clsVariables.gblnMCXCdx + "$" + clsVariables.gblnMCXMF +
                                                                   "$" + clsVariables.ExchUserDetail[0].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[1].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[3].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[2].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[4].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[5].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[7].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[6].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[8].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[9].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[11].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[10].ExchOffset +
                                                                   "$" + clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath +
                                                                   "$" + clsVariables.gblnMCXCmd + "$" + clsVariables.gblnNCDEXCmd +
                                                                   "$" + clsVariables.ExchUserDetail[12].ExchOffset +
                                                                   "$" + clsVariables.ExchUserDetail[13].ExchOffset;
                            // UseShellExecute false makes the executable resolve without the
                            // shell, and the CreateNoWindow and hidden-window settings apply.
                            procClockControl.StartInfo.UseShellExecute = false;
                            procClockControl.Start();
                        }
                    }
                    else
                    {
                        // With the clock turned off, every running ClockControl process is killed,
                        // not just one started here.
                        Process[] procKill = Process.GetProcessesByName("ClockControl");
                        foreach (Process theProcess in procKill)
                        {
                            theProcess.Kill();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This log entry records only the message text; execution carries on with the
                    // BPS setting.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELTraderLog, "btnExchTime_Click", "btnExchTime_Click: " + Environment.NewLine + "Error:" + ex.Message);
                }

                if (chkAllowBPSCalc.Checked == true)
                {
                    // BPS calculation permission is stored as 1 or 0.
                    clsBALCommon.gobjclsVariable.UsergbBPSAllowed = 1;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UsergbBPSAllowed = 0;
                }


                // Both branches store the combo text unchanged, including the literal DEFAULT.
                if (cboProfileName.Text != "DEFAULT")
                {
                    clsBALCommon.gobjclsVariable.UserBrokerageProfileName = cboProfileName.Text;
                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserBrokerageProfileName = cboProfileName.Text;
                }
                #endregion

                #region Hot Keys
                    // Hot keys are stored as raw text. They take effect on menus only when
                    // AssignMenuShortcuts runs after the save.
                    clsBALCommon.gobjclsVariable.HotKeyBuy = txtBuy.Text ;
                    clsBALCommon.gobjclsVariable.HotKeySell = txtSell.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyPending = txtPending.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyBulkPend = txtBulkPending.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyMktWtch = txtMktWtch.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyMBP = txtMBP.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyMBO = txtMBO.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyMI = txtMI.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyPrvTrd = txtPrvTrd.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyActLog = txtActLog.Text ;
                    clsBALCommon.gobjclsVariable.HotKeyNetPos = txtNetPos.Text ;
                    clsBALCommon.gobjclsVariable.HotKeySnapeQuote = txtSnapQuote.Text ;
                    clsBALCommon.gobjclsVariable.HotKeySysMsg = txtSysMsg.Text ;
                    clsBALCommon.gobjclsVariable.HotKeySecDet = txtSecDetails.Text ;
                #endregion

                // ImageLocation may be null when no picture has been loaded, and it is stored as
                // is.
                clsBALCommon.gobjclsVariable.UserBackPicPath = pboxBackPic.ImageLocation;                
                clsBALCommon.gobjclsVariable.UserAppBack = txtAppBackColorSet.BackColor;
                clsBALCommon.gobjclsVariable.UserTicker = Convert.ToInt32(chkTicker.CheckState);
                clsBALCommon.gobjclsVariable.UserClock = Convert.ToInt32(chkClock.CheckState);
                clsBALCommon.gobjclsVariable.UserDecimal = Convert.ToInt32(chkDecimal.CheckState);
                // Convert.ToInt32 throws on empty or non-numeric text. That jumps to the outer
                // catch, which skips everything below, including the XML save.
                clsBALCommon.gobjclsVariable.UserTickSize = Convert.ToInt32(this.txtTickSize.Text);

                //System Message Generate
                //Equity
                if (chkNseGen.Checked)
                {
                    // The system-message generation flags are stored as the strings "Y" or "N",
                    // not as booleans.
                    clsBALCommon.gobjclsVariable.NseGen = "Y";
                }
                else
                {
                    clsBALCommon.gobjclsVariable.NseGen = "N";
                }

                //Derivative
                if (chkNseDrvGen.Checked)
                {
                    clsBALCommon.gobjclsVariable.NseDrvGen = "Y";
                }
                else
                {
                    // The derivative flag uses the same "Y"/"N" form.
                    clsBALCommon.gobjclsVariable.NseDrvGen = "N";
                }

                //Auction
                if (chkAuctionMsg.Checked)
                {
                    clsBALCommon.gobjclsVariable.NseAuctionGen = "Y";
                }
                else
                {
                    // The auction flag uses the same "Y"/"N" form.
                    clsBALCommon.gobjclsVariable.NseAuctionGen = "N";
                }

                //MCX Command
                if (chkMcxCmdGen.Checked)
                {
                    clsBALCommon.gobjclsVariable.McxCmdGen = "Y";
                }
                else
                {
                    // The MCX command flag uses the same "Y"/"N" form.
                    clsBALCommon.gobjclsVariable.McxCmdGen = "N";
                }

                //CDX
                if (chkCDXGen.Checked)
                {
                    clsBALCommon.gobjclsVariable.CDXGen = "Y";
                }
                else
                {
                    // The CDX flag uses the same "Y"/"N" form.
                    clsBALCommon.gobjclsVariable.CDXGen = "N";
                }

                // In TCP broadcast mode the general message function runs after all five
                // generation flags above are set, so it sees their new values.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TCPMode)
                {
                    clsMain.gobjFrmMdi.CallGeneralMsgFunction();
                }

                

                // The system-message source and tab flags are copied directly from their
                // checkboxes as booleans.
                clsBALCommon.gobjclsVariable.UserInternalSysMsg = chkInternalMsgs.Checked;
                clsBALCommon.gobjclsVariable.UserExchSysMsg = chkExcMsgs.Checked;
                clsBALCommon.gobjclsVariable.UserExchRejSysMsg = chkExcErrorMsgs.Checked;
                clsBALCommon.gobjclsVariable.UserTradeSysMsg = chkTradeMsgs.Checked;
                clsBALCommon.gobjclsVariable.UserOrderSysMsgTab = chkOrdersMsgsTab.Checked;
                clsBALCommon.gobjclsVariable.UserTradeSysMsgTab = chkTradeMsgTab.Checked;
                clsBALCommon.gobjclsVariable.UserAlgoSysMsgTab = chkAlgoMessagesTab.Checked;
                clsBALCommon.gobjclsVariable.UserErrorSysMsgTab = chkErrorMessagesTab.Checked;
                clsBALCommon.gobjclsVariable.UserOISysMsgTab = chkOIMessagesTab.Checked;


                // A null or empty wallpaper is normalised to string.Empty, so the Length check
                // after the save never sees null.
                if (_wallpaper != string.Empty && _wallpaper != null)
                {
                    clsBALCommon.gobjclsVariable.UserMDIBackgroundImage =_wallpaper;

                }
                else
                {
                    clsBALCommon.gobjclsVariable.UserMDIBackgroundImage = string.Empty;
                }

                // The MDI back color is taken from the same swatch as UserAppBack above.
                clsBALCommon.gobjclsVariable.UserMDIBackColor = txtAppBackColorSet.BackColor;

                //Save the xml file
                clsBALCommon.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.SETVALUE);

                // Menu shortcuts are reassigned after the save, so they pick up the hot key text
                // set above.
                clsMain.gobjFrmMdi.AssignMenuShortcuts();
                //Set Back Color
                ((MdiClient)clsMain.gobjFrmMdi.Controls[6]).BackColor = clsBALCommon.gobjclsVariable.UserMDIBackColor;

                //Set Image Mode
                if (clsBALCommon.gobjclsVariable.UserMDIBackgroundImage.Length != 0)
                {
                    // A missing or unreadable image file is logged as critical, and Apply carries
                    // on with the old background still in place.
                    try
                    {
                        clsMain.gobjFrmMdi.BackgroundImage = Image.FromFile(clsBALCommon.gobjclsVariable.UserMDIBackgroundImage);
                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVERELTraderLog, "", "clsMain.gobjFrmMdi.BackgroundImage", ex,
                                        "", clsConstantsEnums.EnumCriticality.Critical,
                                        clsConstantsEnums.EnumRespOutputColor.BROWN, "", clsConstantsEnums.EnumRequestType.UIACTION);
                    }
                }
                else
                {
                    // An empty image path clears the MDI background image.
                    clsMain.gobjFrmMdi.BackgroundImage = null;
                }

                //Number Separator
                clsBALCommon.gobjclsVariable.NumberSeparator = Convert.ToInt32(txtNumberSeparator.Text);
                // If neither display radio button is checked, DisplaySettings keeps its previous
                // value. This and the separator above are assigned after the XML save.
                if (rdbCustom.Checked)
                {
                    clsBALCommon.gobjclsVariable.DisplaySettings = clsConstantsEnums.EnumDisplaySettings.Custom;
                }
                else if (rdbRelative.Checked)
                {
                    clsBALCommon.gobjclsVariable.DisplaySettings = clsConstantsEnums.EnumDisplaySettings.Relative;
                }
               

                // The theme changes only when the selected value converts to a key present in
                // mdictThemes; otherwise both active-theme fields stay as they were.
                if (clsBALCommon.gobjclsVariable.mdictThemes.ContainsKey(Convert.ToInt32(cboUIThemes.SelectedValue)))
                {
                    clsBALCommon.gobjclsVariable.ActiveTheme = clsBALCommon.gobjclsVariable.mdictThemes[Convert.ToInt32(cboUIThemes.SelectedValue)];
                    clsVariables.ActiveThemeMktWatch = clsBALCommon.gobjclsVariable.ActiveTheme;
                }

                // The market-watch colors are taken from the dialog's preview grid dgMktWatch.
                clsVariables.colorMFMktWatchBackColor = dgMktWatch.DefaultCellStyle.BackColor;
                clsVariables.colorMFMktWatchForeColor = dgMktWatch.DefaultCellStyle.ForeColor;

                // The market watch window may not be open, so it is refreshed only when it exists.
                if (clsMain.gobjFrmMdi.gobjfrmMKTWatch != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMKTWatch.SetBackgroundColor();
                }

                // SetUISettings runs before the system messages window is switched to the
                // all-messages tab.
                SetUISettings();
                clsMain.gobjFrmMdi.gobjfrmSystemMessages.SelectTab(clsConstantsEnums.EnumMessage.ALLMESSAGES);

                // Market watch settings are applied only when the market-watch combo is enabled.
                // The checkbox chooses between applying them to all market-watch tabs or just one.
                if (cboMW.Enabled == true)
                {
                    if (chkApplyToAll.Checked)
                    {
                        ApplyMarketWatchSettings(true);
                    }
                    else
                    {
                        ApplyMarketWatchSettings(false);
                    }
                }

                //Enable or Disable Timer after Applying Preferences
                if (clsMain.gobjFrmMdi.gobjfrmPendingOrder != null)
                {
                    // Within this else-if chain, only the first open window among pending orders,
                    // previous trades and activity log gets its timer refreshed. Open positions
                    // and cover positions below are each checked on their own.
                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.EnableDisableTimer();
                }
                else if (clsMain.gobjFrmMdi.gobjfrmPreviousTrades != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousTrades.EnableDisableTimer();
                }
                else if (clsMain.gobjFrmMdi.gobjfrmActivityLog != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmActivityLog.EnableDisableTimer();
                }

                if (clsMain.gobjFrmMdi.gobjfrmOpenPositions != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmOpenPositions.EnableDisableTimer();
                }

                if (clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCoverOpenPositions.EnableDisableTimer();
                }
                // Blotter settings are applied only when gstrAFI is set, matching the slice
                // readjust guard above.
                if (clsVariables.gstrAFI)
                {
                    ApplyBlotterSettings();
                }

                //Apply Single Row Settings only if the User selects the Single Row Option
                clsMain.gobjFrmMdi.gobjfrmSystemMessages.ApplySingleRowSettings();

                //Call the required subroutines that read from the Preferences XML
                //This will reset the number of rows to be displayed in the Grid and Buffer size of Row
                clsMain.gobjFrmMdi.gobjfrmSystemMessages.ApplySystemMessageSettings();

               

            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends Apply here and is logged. Settings
                // already assigned are not rolled back.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BRAVERELTraderLog, ex);
            }
        }
        
        #endregion
    }
}

/*
 * Handles the MDI form's report footer, the menu handlers that open or re-focus single-instance
 * child forms, and the research-call notification pipeline. A research-call packet from the socket
 * layer is moved onto the UI thread and handed to bwResearchCalls. Packets that arrive while the
 * worker is busy wait in researchCallQueue, and RunWorkerCompleted starts them one by one. The
 * worker decodes and stores the call and builds the popup text, which the completion handler shows
 * before repainting the toolbar counter. setResearchCallCount clears that counter, recomputes it
 * from sequence numbers after the file-download worker finishes, or just repaints it; DoWork
 * raises it when no research-calls window is held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using EvtaNo.BNCSUI;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using FarPoint.Win;
using static RaldeVia.MiraVex.clsBALCommon;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
          /// <summary>
          /// Builds the footer text appended to a report. For a trades-done Packet report it totals
          /// quantity over the NSE and BSE buy/sell tables and value over the NSE and BSE value
          /// tables, then adds a Grand Total line. Other trades-done report types get nothing, and
          /// every report that is not trades-done gets one newline. All of these paths then add the
          /// End of Report banner. On an exception the error is logged and the text built so far is
          /// returned, without the banner.
          /// </summary>
          private string ReportEnd(bool lbTradesDoneReport, ReportType ReportType)
          {
               string lsReportEnd = string.Empty;
               string strAmount = string.Empty;
               try
               {
                    if (lbTradesDoneReport)
                    {
                         if (ReportType == clsConstantsEnums.ReportType.Packet)
                         {
                              // ldTotalQty and ldTotalValue are declared outside this method, so
                              // they are zeroed first; without this, a second call would add onto
                              // the totals from the previous call.
                              ldTotalQty = 0;
                              ldTotalValue = 0;

                              // The Count guards only skip empty loops: an empty table adds
                              // nothing, so with all four tables empty the line shows a quantity
                              // of 0.
                              if (TotalBuySellNse.Count > 0)
                              {
                                   foreach (KeyValuePair<string, double> TotalBuySellNsekeyvalue in TotalBuySellNse)
                                   {
                                        ldTotalQty += TotalBuySellNsekeyvalue.Value;
                                   }
                              }

                              if (TotalBuySellBse.Count > 0)
                              {
                                   foreach (KeyValuePair<string, double> TotalBuySellBsekeyvalue in TotalBuySellBse)
                                   {
                                        ldTotalQty += TotalBuySellBsekeyvalue.Value;
                                   }
                              }

                              if (TotalValueBse.Count > 0)
                              {
                                   foreach (KeyValuePair<string, double> TotalValueBsekeyvalue in TotalValueBse)
                                   {
                                        ldTotalValue += TotalValueBsekeyvalue.Value;
                                   }
                              }
                              if (TotalValueNse.Count > 0)
                              {
                                   foreach (KeyValuePair<string, double> TotalValueNsekeyvalue in TotalValueNse)
                                   {
                                        ldTotalValue += TotalValueNsekeyvalue.Value;
                                   }
                              }

                              strAmount = "";
                              // The summed value is formatted with the user's decimal-place
                              // setting from clsMain, while the quantity is printed with plain
                              // ToString and gets no such formatting.
                              strAmount = clsMain.gobjclsFunction.Moneyformat(ldTotalValue.ToString(), clsMain.gobjclsVariable.UserDeimalPrcNetPosition);

                              // Example: quantity 1500 becomes "1500" right-aligned in 20
                              // characters (16 leading spaces). The 16-character " , Grand Value:
                              // " label is already longer than 3, so PadLeft(3) leaves it as it
                              // is, and the formatted amount is right-aligned in 17 characters.
                              lsReportEnd = lsReportEnd + "\r\n" + "\t\t\t\t\t\t\t\t\t\t\t" + "  Grand Total Qty:" + (ldTotalQty.ToString()).PadLeft(20) + " , Grand Value: ".PadLeft(3) + strAmount.PadLeft(17) + "\r\n";
                         }
                    }
                    else
                    {
                        // Both branches append the same single newline, so AutoRejectionReport and
                        // every other non-trades-done type end up with identical footers.
                        if (ReportType == ReportType.AutoRejectionReport)
                        {                                                        
                            lsReportEnd += Environment.NewLine ;
                        }
                        else
                        {
                            lsReportEnd += Environment.NewLine ;
                        }
                    }
                    // The banner is added last on every path that finishes without an exception,
                    // so callers find it at the end of the returned text.
                    lsReportEnd = lsReportEnd + "**********************************************************************************" +
                                   "  End of Report  " + "**********************************************************************************" + System.Environment.NewLine;
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "ReportEnd", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, "");
               }

               return lsReportEnd;
          }

          /// <summary>
          /// Keeps one retail-basket window. The first click creates it owned by the MDI form,
          /// hidden from the taskbar and centered on screen; later clicks re-center it on the
          /// parent and bring it to the front instead of creating another.
          /// </summary>
          private void mnuClientRetailBasket_Click(object sender, EventArgs e)
          {
               try
               {
                    if (gobjfrmCreateRetailBasket == null)
                    {
                         gobjfrmCreateRetailBasket = new frmCreateRetailBasket(mobjSocketLayer);
                         gobjfrmCreateRetailBasket.Owner = this;
                         gobjfrmCreateRetailBasket.ShowInTaskbar = false;
                         gobjfrmCreateRetailBasket.StartPosition = FormStartPosition.CenterScreen;
                         gobjfrmCreateRetailBasket.Show();
                    }
                    else
                    {
                         SettingsManager.SetFormPosition(gobjfrmCreateRetailBasket, clsConstantsEnums.EnumFormPosition.CenterParent);
                         gobjfrmCreateRetailBasket.Activate();
                    }
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "mnuClientRetailBasket_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }

          }

        /// <summary>
        /// The menu item routes through the public OpenDormantClients, so other callers open the
        /// same window under the same single-instance rule.
        /// </summary>
        private void mnuDormantClients_Click(object sender, EventArgs e)
        {
            OpenDormantClients();
        }

        /// <summary>
        /// Same create-once, then reposition-and-activate pattern as the retail basket window, but
        /// this form keeps its default taskbar and start-position settings.
        /// </summary>
        public  void OpenDormantClients()
        {
            try
            {
                if (gobjfrmDormantClient == null)
                {
                    gobjfrmDormantClient = new frmDormantClient(mobjSocketLayer);
                    gobjfrmDormantClient.Owner = this;
                    gobjfrmDormantClient.Show();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmDormantClient, clsConstantsEnums.EnumFormPosition.CenterParent);
                    gobjfrmDormantClient.Activate();
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "mnuArchivedClients_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }

          /// <summary>
          /// Opens or re-activates the single research-calls window. The toolbar button reaches
          /// this through tsbResearchCalls_Click, and bwResearchCalls_DoWork checks the same
          /// gobjfrmResearchCalls reference to decide whether to refresh the window or count the
          /// call as unseen.
          /// </summary>
          private void mnuResearchCalls_Click(object sender, EventArgs e)
          {
               try
               {
                    if (gobjfrmResearchCalls == null)
                    {
                         gobjfrmResearchCalls = new frmResearchCalls(mobjSocketLayer);
                         gobjfrmResearchCalls.Owner = this;
                         gobjfrmResearchCalls.Show();
                    }
                    else
                    {
                         SettingsManager.SetFormPosition(gobjfrmResearchCalls, clsConstantsEnums.EnumFormPosition.CenterParent);
                         gobjfrmResearchCalls.Activate();
                    }
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "mnuResearchCalls_Click", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

          /// <summary>
          /// Packets that arrive while bwResearchCalls is running wait here in arrival order. The
          /// queue is touched only in the receive handler after it has moved onto the UI thread,
          /// and in RunWorkerCompleted, which BackgroundWorker raises on the context that called
          /// RunWorkerAsync.
          /// </summary>
          private readonly Queue<byte[]> researchCallQueue = new Queue<byte[]>();

          /// <summary>
          /// Entry point for a research-call packet from the socket layer. When raised off the UI
          /// thread, it re-runs itself through Invoke, which blocks the caller until the UI thread
          /// has handled it, so the IsBusy test and the enqueue happen there. A free worker starts
          /// on the packet at once; otherwise the packet is queued and started later from
          /// RunWorkerCompleted, so calls are processed one at a time in arrival order.
          /// </summary>
          void mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received(byte[] data)
          {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                if (!bwResearchCalls.IsBusy)
                {
                    // RunWorkerAsync throws while the worker is busy, hence the IsBusy test. The
                    // packet is wrapped in an object[] because DoWork reads element 0 of its
                    // argument.
                    bwResearchCalls.RunWorkerAsync(new object[] { data });
                }
                else
                {
                    researchCallQueue.Enqueue(data);
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "mobjSocketLayer_TC_INT_RESEARCH_DATA_RESP_Received", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
          }

          /// <summary>
          /// Runs on a thread-pool thread for one packet. It decodes the bytes into
          /// TC_INT_RESEARCH_CALL_DATA and stores the record through clsResearchCalls. It then
          /// either refreshes the open research-calls window or raises the unseen count, and
          /// finally builds the popup text. An exception is logged with the trace built so far and
          /// leaves e.Result null, so RunWorkerCompleted throws when indexing it, logs that, and
          /// still starts the next queued packet.
          /// </summary>
          private void bwResearchCalls_DoWork(object sender, DoWorkEventArgs e)
          {
               StringBuilder sbLog = new StringBuilder();
               try
               {
                    sbLog.AppendLine(string.Format("Time of starting: {0}", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff")));
                    TC_INT_RESEARCH_CALL_DATA researchCallData = new TC_INT_RESEARCH_CALL_DATA();
                    researchCallData = StructureFactory<TC_INT_RESEARCH_CALL_DATA>.GetStructure(((object[])e.Argument)[0] as byte[]);
                    sbLog.AppendLine(string.Format("Data Received: {0}", clsMain.gobjclsFunction.StructureToString(researchCallData)));

                    clsResearchCalls objclsResearchCalls = new clsResearchCalls();
                    // A failed insert is only noted in the trace; the call is still counted and
                    // shown.
                    if (objclsResearchCalls.insertData(researchCallData) == true)
                    {
                         sbLog.AppendLine("Insert success");
                    }
                    else
                    {
                         sbLog.AppendLine("Insert failed");
                    }

                    // This runs on the worker thread. With the window held, the call goes to that
                    // window and is not counted. Otherwise clsVariables.researchCallCount grows by
                    // one, and the completion handler's setResearchCallCount(0) paints the new
                    // number on the toolbar button.
                    if (gobjfrmResearchCalls != null)
                    {
                         gobjfrmResearchCalls.RefreshScreenFromEvent();
                         sbLog.AppendLine("Refreshing Research Call Screen");
                    }
                    else
                    {
                         clsVariables.researchCallCount++;
                    }

                    string recommendation = clsMain.gobjclsFunction.getString(researchCallData.Recommendation);
                    string typeOfResearchCall = string.Empty;
                    StringBuilder message = new StringBuilder();
                    string displayRecommendation = string.Empty;
                    // FR and TR pick the label; any other code, including an empty one, is shown
                    // as Fundamental Research.
                    switch (clsMain.gobjclsFunction.getString(researchCallData.MessageType))
                    {
                        case "FR":
                            typeOfResearchCall = "Fundamental Research";
                            break;
                        case "TR":
                            typeOfResearchCall = "Technical Research";
                            break;
                        default:
                            typeOfResearchCall = "Fundamental Research";
                            break;
                    }

                    // The instrument text is looked up among the values of the equity, future and
                    // option collections, in that order, and the first match picks the layout.
                    // Equity shows the recommendation and security name, future adds the expiry,
                    // and option adds the expiry, strike price and option type. An instrument
                    // found in none of them leaves displayRecommendation empty, so the popup line
                    // reads just "Recommendation : " plus any remark.
                    if (clsMain.gobjclsVariable.coll_EQUITY_INSTRUMENTS.ContainsValue(clsMain.gobjclsFunction.getString(researchCallData.Instrument)))
                    {
                         displayRecommendation = clsMain.gobjclsFunction.getString(researchCallData.Recommendation) + 
                            " - " + clsMain.gobjclsFunction.getString(researchCallData.SecurityName) + Environment.NewLine +
                            clsMain.gobjclsFunction.getString(researchCallData.Instrument) +
                               " | " + typeOfResearchCall +
                               "\nInitiated on : " + clsMain.gobjclsFunction.getString(researchCallData.CreatedDate) +
                               "\nStatus : " + clsMain.gobjclsFunction.getString(researchCallData.CallStatus);
                    }
                    else if (clsMain.gobjclsVariable.coll_FUTURE_INSTRUMENTS.ContainsValue(clsMain.gobjclsFunction.getString(researchCallData.Instrument)))
                    {
                         displayRecommendation = clsMain.gobjclsFunction.getString(researchCallData.Recommendation) +
                        " - " + clsMain.gobjclsFunction.getString(researchCallData.SecurityName) +
                        " - " + clsMain.gobjclsFunction.getString(researchCallData.ExpiryDate) + Environment.NewLine +
                            clsMain.gobjclsFunction.getString(researchCallData.Instrument) +
                                 " | " + typeOfResearchCall +
                                 "\nInitiated on : " + clsMain.gobjclsFunction.getString(researchCallData.CreatedDate) +
                                 "\nStatus : " + clsMain.gobjclsFunction.getString(researchCallData.CallStatus);
                    }
                    else if (clsMain.gobjclsVariable.coll_OPTION_INSTRUMENTS.ContainsValue(clsMain.gobjclsFunction.getString(researchCallData.Instrument)))
                    {
                         displayRecommendation = clsMain.gobjclsFunction.getString(researchCallData.Recommendation) +
                        " - " + clsMain.gobjclsFunction.getString(researchCallData.SecurityName) +
                        " - " + clsMain.gobjclsFunction.getString(researchCallData.ExpiryDate) +
                        " - " + clsMain.gobjclsFunction.ConvertToDouble(researchCallData.StrikePrice.ToString()) +
                        " - " + clsMain.gobjclsFunction.getString(researchCallData.OptionType) + Environment.NewLine +
                            clsMain.gobjclsFunction.getString(researchCallData.Instrument) +
                                 " | " + typeOfResearchCall +
                                 "\nInitiated on : " + clsMain.gobjclsFunction.getString(researchCallData.CreatedDate) +
                                 "\nStatus : " + clsMain.gobjclsFunction.getString(researchCallData.CallStatus);
                    }

                    // The comparison is exact and case-sensitive, so any status other than "Open"
                    // (for example "Closed" or "open") gets a Remark line with the status
                    // description.
                    if (clsMain.gobjclsFunction.getString(researchCallData.CallStatus) != "Open")
                    {
                         displayRecommendation += "\nRemark : " + clsMain.gobjclsFunction.getString(researchCallData.CallStatusDescription);
                    }

                    message.AppendLine(string.Format("Recommendation : {0}", displayRecommendation));
                    message.AppendLine(string.Format("Reco Price : {0}", researchCallData.EntryPrice1.ToString() + " - " + researchCallData.EntryPrice2.ToString()));
                    message.AppendLine(string.Format("Final Target : {0}", researchCallData.TargetPrice));
                    message.AppendLine(string.Format("Horizon : {0}", researchCallData.ValidPeriodNo.ToString() + " " + clsMain.gobjclsFunction.getString(researchCallData.ValidPeriodTenure)));
                    message.AppendLine(string.Format("Stoploss : {0}", researchCallData.StopLossPrice));
                    sbLog.AppendLine(string.Format("Message to be shown: {0}, recommendation: {1}", message.ToString(), recommendation));
                    // RunWorkerCompleted reads index 0 as the message and index 1 as the
                    // recommendation, so this order must match.
                    e.Result = new object[] { message.ToString(), recommendation };
                    // The trace is logged here only when every step succeeded; on an exception,
                    // the catch logs the same trace together with the error.
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI:bgResearchCalls_DoWork", sbLog.ToString());
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "bgResearchCalls_DoWork", ex, sbLog.ToString(), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

          /// <summary>
          /// Runs on the UI thread after each packet. It notes the form that was active, opens the
          /// notification form if needed and shows the message. It then refocuses the earlier form
          /// so the popup does not take the user's input, unless that earlier form was the popup
          /// itself. setResearchCallCount(0) neither resets nor recomputes the count; it only
          /// repaints the toolbar button from the current value.
          /// </summary>
          private void bwResearchCalls_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
          {
               string message = string.Empty;
               string recommendation = string.Empty;
               try
               {
                    object[] resultsResearchCall = (object[])e.Result;
                    message = (string)resultsResearchCall[0];
                    recommendation = (string)resultsResearchCall[1];
                    Form activeForm = Form.ActiveForm;
                    openResearchCallNotification();
                    showResearchCallNotification(message, recommendation);
                    if ((activeForm != null) && (activeForm != gobjfrmResearchCallNotification))
                    {
                         activeForm.Focus();
                    }
                    setResearchCallCount(0);
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "bwResearchCalls_RunWorkerCompleted", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
               finally
               {
                    // This runs even when showing the popup failed, so one bad packet does not
                    // stall the queue. Each completion starts at most one queued packet, and that
                    // packet's completion starts the next, draining the queue in order.
                    if (researchCallQueue.Count > 0 && !bwResearchCalls.IsBusy)
                    {
                         bwResearchCalls.RunWorkerAsync(new object[] { researchCallQueue.Dequeue() });
                    }
               }
          }

          /// <summary>
          /// Toolbar shortcut that reuses the menu handler, so both open the same single window.
          /// </summary>
          private void tsbResearchCalls_Click(object sender, EventArgs e)
          {
               try
               {
                    mnuResearchCalls_Click(sender, e);
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "tsbResearchCalls_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

          /// <summary>
          /// Creates the popup once and keeps the reference; an existing instance is left as it is
          /// and reused by showResearchCallNotification.
          /// </summary>
          private void openResearchCallNotification()
          {
               try
               {
                    if (gobjfrmResearchCallNotification == null)
                    {
                         gobjfrmResearchCallNotification = new frmResearchCallNotification();
                         gobjfrmResearchCallNotification.Owner = this;
                         gobjfrmResearchCallNotification.Show();
                    }
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "openResearchCallNotification", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

          /// <summary>
          /// openResearchCallNotification must run first. If the reference is still null, the
          /// NullReferenceException is caught and logged, and no popup text appears.
          /// </summary>
          private void showResearchCallNotification(string message, string recommendation)
          {
               try
               {
                    gobjfrmResearchCallNotification.invokeMessage(message, recommendation);
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "showResearchCallNotification", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

          /// <summary>
          /// Keeps the unseen research-call count and the toolbar button in step. Mode 1 clears the
          /// count and writes the current maximum sequence number to the history table under
          /// RESEARCH_CALL_COUNT, so a later mode 3 counts only calls beyond it. Mode 3 recomputes
          /// the count as the maximum minus that stored number. Any other value, such as the 0
          /// passed after each popup, keeps the count and only repaints.
          /// </summary>
          public void setResearchCallCount(int inOrOut)
          {
               double maxSeqNum = 0.0;
               double curSeqNum = 0.0;
               clsResearchCalls objclsResearchCalls = new clsResearchCalls();
               try
               {
                    if (inOrOut == 1)
                    {
                         clsVariables.researchCallCount = 0;
                         maxSeqNum = objclsResearchCalls.getMaxSeqNum();
                         clsMain.gobjclsFunction.UpdateHistoryTable("RESEARCH_CALL_COUNT", false, maxSeqNum, DateTime.Now.ToString());
                    }
                    else if (inOrOut == 3)
                    {
                         // Mode 3 is skipped while LastFTPTime equals the fixed value in this
                         // test, and the count stays as it was.
                         if (clsMain.gobjclsLogin.LastFTPTime != new DateTime(1899, 12, 31))
                         {
                              maxSeqNum = objclsResearchCalls.getMaxSeqNum();
                              curSeqNum = objclsResearchCalls.getSeqNumHistoryTable();
                              // Example: a maximum of 120 and a stored value of 100 give 20, while
                              // a maximum of 100000005 and a stored value of 5 give 100000000 %
                              // 100000000 = 0. Double % keeps the dividend's sign, so a stored
                              // value above the maximum, such as 10 against 3, gives -7 and the
                              // button shows no count.
                              clsVariables.researchCallCount = (maxSeqNum - curSeqNum) % 100000000;
                         }
                    }

                    // A positive count turns the button red with the number, so 20 gives "Research
                    // Call 20"; zero or a negative count restores the black plain caption.
                    if (clsVariables.researchCallCount > 0)
                    {
                         tsbResearchCalls.ForeColor = Color.Red;
                         tsbResearchCalls.Text = "Research Call " + clsVariables.researchCallCount.ToString();
                    }
                    else
                    {
                         tsbResearchCalls.ForeColor = Color.Black;
                         tsbResearchCalls.Text = "Research Call";
                    }
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "setResearchCallCount", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

          /// <summary>
          /// Runs the download-and-insert on a worker thread. Errors are logged here rather than
          /// passed on in e.Error, and the completion handler recounts either way.
          /// </summary>
          private void bwResearchCallFileDownload_DoWork(object sender, DoWorkEventArgs e)
          {
               clsResearchCalls objclsResearchCalls = new clsResearchCalls();
               try
               {
                    objclsResearchCalls.DownloadAndInsertFile();
               }
               catch (Exception ex)
               {
                    clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "bwResearchCallFileDownload_DoWork", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
               }
          }

        /// <summary>
        /// After the download, recomputes the unseen count from sequence numbers (mode 3) back on
        /// the UI thread, where the toolbar button can be updated.
        /// </summary>
        private void bwResearchCallFileDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                setResearchCallCount(3);
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "bwResearchCallFileDownload_RunWorkerCompleted", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }

        /// <summary>
        /// Changes the Reconnect item only when it exists and is visible; otherwise its Enabled
        /// state stays as it was.
        /// </summary>
        public  void enableDisableReconnect(bool value)
        {
            try
            {
                if(mnuReconnect != null && mnuReconnect.Visible)
                {
                    mnuReconnect.Enabled = value;
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "enableDisableReconnect", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }

        /// <summary>
        /// Same rule as enableDisableReconnect, applied to the streamer disconnect/reconnect item.
        /// </summary>
        public void enableDisableReconnectStreamer(bool value)
        {
            try
            {
                if (mnuDisconnectReconnectStreamer != null && mnuDisconnectReconnectStreamer.Visible)
                {
                    mnuDisconnectReconnectStreamer.Enabled = value;
                }
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TWSUser, "frmMDI", "enableDisableReconnectStreamer", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Black, "");
            }
        }

        /// <summary>
        /// Unlike the other menu handlers, this one never reuses a window. An open
        /// mandate-registration form is closed and dropped, and a new one is created on every
        /// click, owned by the MDI form through the global clsMain.gobjFrmMdi reference and kept
        /// off the taskbar.
        /// </summary>
        private void MandateRegToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMadatereg != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMadatereg.Close();
                    clsMain.gobjFrmMdi.gobjfrmMadatereg = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmMadatereg == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMadatereg = new frmMandateRegistration(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmMadatereg.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmMadatereg.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmMadatereg.Show();
                }
            }
            catch (Exception obje)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.TWSUser, "frmMDI", "MandateRegToolStripMenuItem_Click", obje);
            }
        }

        /// <summary>
        /// Same close-then-recreate handling as mandate registration, applied to the mandate-status
        /// form.
        /// </summary>
        private void mandateStatusQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmMadateStatus != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus.Close();
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus = null;
                }

                if (clsMain.gobjFrmMdi.gobjfrmMadateStatus == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus = new frmMandateStatus(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmMadateStatus.Show();
                }
            }
            catch (Exception obje)
            {
                clsMain.gobjclsFunction.LogInformation(EnumLogFOR.TWSUser, "frmMDI", "mandateStatusQueryToolStripMenuItem_Click", obje);
            }
        }

        private void picNewOIIndicator_Click(object sender, EventArgs e)
        {

        }
    }
}

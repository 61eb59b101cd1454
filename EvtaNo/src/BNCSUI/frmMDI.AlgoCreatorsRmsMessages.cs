/*
 * Opens the main window's single-instance child windows and turns broadcast RMS messages into
 * system messages. Each opener keeps its form in a field: when the field is null or disposed it
 * builds a new form (usually with mobjSocketLayer), sets the owner and taskbar flag and shows it,
 * otherwise it shows or activates the existing instance. The two broadcast handlers move
 * themselves onto the UI thread with BeginInvoke and build a text with GetUserType. They filter by
 * user type or login ID, then feed the text to the system messages, the unread store and the link
 * label, in that order. Eleven methods log exceptions instead of rethrowing; ShowFrmAlertSet,
 * ShowSecDtlForm, mnuSecurityBhavCopy_Click and CloseInvokedForms have no try block.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Has three branches, but the null and disposed branches do the same work. A disposed form
        /// can't be shown again, so it is replaced. A live form is only shown again, without focus
        /// or repositioning.
        /// </summary>
        private void mnuAlgoPreferences_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmAlgoPreferences == null)
                {
                    gobjfrmAlgoPreferences = new frmAlgoPreferences();
                    gobjfrmAlgoPreferences.Owner = this;
                    // StartPosition is set before Show because it only takes effect when the form
                    // is first shown.
                    gobjfrmAlgoPreferences.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmAlgoPreferences.Show();
                }
                else if (gobjfrmAlgoPreferences.IsDisposed)
                {
                    gobjfrmAlgoPreferences = new frmAlgoPreferences();
                    gobjfrmAlgoPreferences.Owner = this;
                    gobjfrmAlgoPreferences.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmAlgoPreferences.Show();
                }
                else
                {
                    gobjfrmAlgoPreferences.Show();
                }
            }
            catch (Exception exc)
            {
                // The error is logged and swallowed, so a failed open gives the user no feedback
                // from this handler.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, "frmMDI mnualgoPreferences_Click", string.Concat("frmMDI : mnualgoPreferences_Click"), exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// Null and disposed are handled in one condition. ShowInTaskbar false keeps the creator as
        /// an owned window of the main form, not a separate taskbar entry.
        /// </summary>
        public void OpenBulkAlgoCreator()
        {
            try
            {
                if (gobjfrmBulkAlgoOrderCreater == null || gobjfrmBulkAlgoOrderCreater.IsDisposed)
                {
                    gobjfrmBulkAlgoOrderCreater = new frmBulkAlgoOrderCreater(mobjSocketLayer);
                    gobjfrmBulkAlgoOrderCreater.Owner = this;
                    gobjfrmBulkAlgoOrderCreater.ShowInTaskbar = false;
                    gobjfrmBulkAlgoOrderCreater.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmBulkAlgoOrderCreater.Show();
                }
                else
                {                   
                    // A reused instance keeps its current position and owner; only Show is called.
                    gobjfrmBulkAlgoOrderCreater.Show();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, "frmMDI OpenBulkAlgoCreator", string.Concat("frmMDI : OpenBulkAlgoCreator"), exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// isLoadedForFixAlgo picks between showing the creator and running its load handler
        /// directly, on both the new-form and reused-form paths.
        /// </summary>
        public void OpenAlgoCreator()
        {
            try
            {
                if (gobjfrmAlgoOrderCreater == null || gobjfrmAlgoOrderCreater.IsDisposed)
                {
                    gobjfrmAlgoOrderCreater = new frmAlgoOrderCreater(mobjSocketLayer);
                    gobjfrmAlgoOrderCreater.Owner = this;
                    gobjfrmAlgoOrderCreater.ShowInTaskbar = false;
                    gobjfrmAlgoOrderCreater.StartPosition = FormStartPosition.CenterScreen;

                    // When isLoadedForFixAlgo is true the form is created but never shown; its
                    // load logic runs on a hidden instance.
                    if (!isLoadedForFixAlgo)
                    {
                        gobjfrmAlgoOrderCreater.Show();
                    }
                    else
                    {
                        // This reaches the form through clsMain.gobjFrmMdi rather than this, so it
                        // targets the field just assigned only when clsMain.gobjFrmMdi is this
                        // same window.
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.frmAlgoOrderCreater_Load(this, new EventArgs());
                    }
                }
                else
                {
                    if (!isLoadedForFixAlgo)
                    {
                        gobjfrmAlgoOrderCreater.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmAlgoOrderCreater.frmAlgoOrderCreater_Load(this, new EventArgs());
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, "frmMDI OpenAlgoCreator", string.Concat("frmMDI : OpenAlgoCreator"), exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// Follows the same create-or-reuse pattern for frmAlgoCashFutureArbitrage, but logs
        /// failures through LogException instead of LogInformation.
        /// </summary>
        public void OpenMultiLegAlgoCreator()
        {
            try
            {
                if (gobjfrmAlgoCashFutureArbitrage == null || gobjfrmAlgoCashFutureArbitrage.IsDisposed)
                {
                    gobjfrmAlgoCashFutureArbitrage = new frmAlgoCashFutureArbitrage(mobjSocketLayer);
                    gobjfrmAlgoCashFutureArbitrage.Owner = this;
                    gobjfrmAlgoCashFutureArbitrage.ShowInTaskbar = false;
                    gobjfrmAlgoCashFutureArbitrage.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmAlgoCashFutureArbitrage.Show();
                }
                else
                {
                    gobjfrmAlgoCashFutureArbitrage.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.ErrorLOGs, ex);
            }
        }

        /// <summary>
        /// Has no try block, so exceptions reach the caller.
        /// </summary>
        public void ShowFrmAlertSet()
        {
            if (clsMain.gobjFrmMdi.gobjfrmAlerts == null || clsMain.gobjFrmMdi.gobjfrmAlerts.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmAlerts = new frmAlerts(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmAlerts.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmAlerts.ShowInTaskbar = false;
                // ChoiceMenu is set to "1" only when a new alerts form is built, before Show;
                // reactivating an existing form leaves it as it was.
                clsVariables.ChoiceMenu = "1";
                clsMain.gobjFrmMdi.gobjfrmAlerts.Show();
            }
            else
            {
                // An existing alerts form is re-centred through SettingsManager and activated, not
                // shown again.
                SettingsManager.SetFormPosition(gobjfrmAlerts, EnumFormPosition.Center);
                clsMain.gobjFrmMdi.gobjfrmAlerts.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmAlerts.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmAlerts.Activate();
            }
        }

        /// <summary>
        /// A new security details form also closes the alerts form. Reactivating an existing
        /// details form leaves the alerts form alone.
        /// </summary>
        public void ShowSecDtlForm()
        {
            if (clsMain.gobjFrmMdi.gobjfrmSecDtl == null || clsMain.gobjFrmMdi.gobjfrmSecDtl.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmSecDtl = new frmSecDet(mobjSocketLayer);
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Show();
                // The alerts form is closed after the details form is shown, and only when its
                // field is not null.
                if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
                }
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSecDtl.Activate();
            }
        }

        /// <summary>
        /// When the active MDI child is a registered market watch, the selected row's snapshot is
        /// read and the bhav copy window is opened or activated, then queried for that security.
        /// Any other active child, or none, just opens or activates the window with no query.
        /// </summary>
        private void mnuSecurityBhavCopy_Click(object sender, EventArgs e)
        {
            Form Child = clsMain.gobjFrmMdi.ActiveMdiChild;
            // GetType() equality is an exact type match, so a subclass of frmMarketWatch takes the
            // else path.
            if(Child != null && Child.GetType()== typeof(frmMarketWatch))
            {
                // A frmMarketWatch that is not in gobjMarketWatchCollection fails here, and
                // neither branch opens anything.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(Child))
                {
                    // The row details are read before the bhav copy window takes focus, while the
                    // market watch is still the active child.
                    MarketWatchSnapShot Details = ((frmMarketWatch)Child).mwControl1.GetDetailsOfCurrentRow();
                    if (clsMain.gobjFrmMdi.gobjfrmBhavCopy == null || clsMain.gobjFrmMdi.gobjfrmBhavCopy.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy = new frmBhavCopyDetails(mobjSocketLayer);
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.ShowInTaskbar = false;
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.Activate();
                    }

                    // A null SecurityID passes the first test (null differs from string.Empty) and
                    // fails the second, so both null and "" skip the query without throwing.
                    if (Details.SecurityID != string.Empty && Details.SecurityID != null)
                    {
                        // The query runs on both the new and the reused window, after Show or
                        // Activate.
                        clsMain.gobjFrmMdi.gobjfrmBhavCopy.GetQuerySnapShot(Details);
                    }
                }
                
            }
            else
            {
                if (clsMain.gobjFrmMdi.gobjfrmBhavCopy == null || clsMain.gobjFrmMdi.gobjfrmBhavCopy.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy = new frmBhavCopyDetails(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmBhavCopy.Activate();
                }
            }
        }

        /// <summary>
        /// A new form is filled for BSE. If the blotter has more than one bulk-selected OI and
        /// exactly one in its send list, the new form is closed and a single order entry opens
        /// instead. With more than one in the send list, the form is shown unless BulkLimitWarning
        /// is set. With one or zero selected OIs it stays created but hidden. A reused form is
        /// refilled and shown without the count checks.
        /// </summary>
        public void OpenfrmBulkOIOrderSendBSE(OrderSnapshot snapshot)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend == null || clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend = new frmBulkOIOrderSend(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Owner = this;
                    // The form is filled before the blotter counts are read. A null gobjfrmBlotter
                    // makes the next line throw, and the catch logs it.
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.FillOIBulkOrdersData("BSE");
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count > 1)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count == 1)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend != null && !clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.IsDisposed)
                            {
                                // Closing the form just built drops the bulk window in favour of a
                                // single order entry window.
                                clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Close();
                            }
                            // "B" and "BSP" map to Buy, "S" and "SSP" map to Sell; any other
                            // buySell value opens nothing. For example, "SSP" calls
                            // LoadOrderEntry(EnumOrderSide.Sell).
                            if (snapshot.buySell == "B")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Buy);
                            }
                            else if (snapshot.buySell == "S")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Sell);
                            }
                            else if (snapshot.buySell == "BSP")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Buy);
                            }
                            else if (snapshot.buySell == "SSP")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Sell);
                            }
                        }
                        else
                        {
                            // When BulkLimitWarning is true the form stays created but is not
                            // shown, so the next call takes the reuse branch.
                            if (!clsVariables.BulkLimitWarning)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Show();
                                clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Focus();
                            }
                        }
                    }
                }
                else
                {
                    // A reused form is refilled with BSE data on every call and skips the blotter
                    // count checks.
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.FillOIBulkOrdersData("BSE");
                    if (!clsVariables.BulkLimitWarning)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Show();
                        clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.ErrorLOGs, exc);
            }
        }

        /// <summary>
        /// Same flow as the BSE version, with "NSE" as the exchange. Both versions share
        /// gobjfrmBulkOIOrderSend, so opening NSE after BSE refills the same window with NSE data.
        /// </summary>
        public void OpenfrmBulkOIOrderSendNSE(OrderSnapshot snapshot)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend == null || clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.IsDisposed)
                {

                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend = new frmBulkOIOrderSend(mobjSocketLayer);
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.FillOIBulkOrdersData("NSE");
                    // Same count rules as the BSE path: more than one selected OI, then exactly
                    // one in the send list switches to single order entry.
                    if (clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count > 1)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter.BulkOISendlistOfOis.Count == 1)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend != null && !clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.IsDisposed)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Close();
                            }
                            // Same side mapping as the BSE path: B and BSP to Buy, S and SSP to
                            // Sell.
                            if (snapshot.buySell == "B")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Buy);
                            }
                            else if (snapshot.buySell == "S")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Sell);
                            }
                            else if (snapshot.buySell == "BSP")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Buy);
                            }
                            else if (snapshot.buySell == "SSP")
                            {
                                clsMain.gobjFrmMdi.LoadOrderEntry(EnumOrderSide.Sell);
                            }
                        }
                        else
                        {
                            if (!clsVariables.BulkLimitWarning)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Show();
                                clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Focus();
                            }
                        }
                    }
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.FillOIBulkOrdersData("NSE");
                    if (!clsVariables.BulkLimitWarning)
                    {
                        clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Show();
                        clsMain.gobjFrmMdi.gobjfrmBulkOIOrderSend.Focus();
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.ErrorLOGs, exc);
            }
        }

        /// <summary>
        /// Both paths call Show and then Focus, so a reused message form is brought forward. The
        /// reuse path also sets ShowInTaskbar false again.
        /// </summary>
        public void OpenBulkOIOrdMsgForm()
        {
            try
            {
                if (gobjfrmBulkOIOrdMsgForm == null || gobjfrmBulkOIOrdMsgForm.IsDisposed)
                {
                    gobjfrmBulkOIOrdMsgForm = new frmBulkOIOrdMsgForm(mobjSocketLayer);
                    gobjfrmBulkOIOrdMsgForm.Owner = this;
                    gobjfrmBulkOIOrdMsgForm.ShowInTaskbar = false;
                    gobjfrmBulkOIOrdMsgForm.Show();
                    gobjfrmBulkOIOrdMsgForm.Focus();
                }
                else
                {
                    gobjfrmBulkOIOrdMsgForm.ShowInTaskbar = false;
                    gobjfrmBulkOIOrdMsgForm.Show();
                    gobjfrmBulkOIOrdMsgForm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, "OpenBulkOIOrdMsgForm", string.Empty, ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// May be called from a broadcast thread. The text is built as "FROM &lt;type&gt;
        /// &lt;sender&gt;: &lt;body&gt;". A first UserId element of zero sends the message to every
        /// user. Otherwise the message goes only to entries in UserId that equal LoginID.
        /// </summary>
        public void BroadCastRMSMessages(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INTERNAL_BCAST outInternalBcast, int transcode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues this same method on the UI thread with the same arguments
                    // and returns at once. The queued call then finds InvokeRequired false and
                    // does the work.
                    BeginInvoke(new clsBcastHandlerLayer.DelegateForCrossThradingBcast(BroadCastRMSMessages), outInternalBcast, transcode);
                }
                else
                {
                    string Message = clsBALCommon.gobjclsFunction.getString(outInternalBcast.Message).Trim();
                    // Example: UserType 'T', UserIdFrom 1001 and a body "Hello " give "FROM DEALER
                    // 1001: Hello". An unmapped type gives "FROM  1001: Hello" with two spaces.
                    Message = "FROM " + GetUserType(Convert.ToChar(outInternalBcast.UserType).ToString()) + " " + outInternalBcast.UserIdFrom.ToString() + ": " + Message;
                    // A first UserId entry of '\0' marks the message for everyone, with no type or
                    // ID filter.
                    if (outInternalBcast.UserId[0] == '\0')
                    {
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage(Message);
                            clsBALCommon.gobjclsUnreadMessages.AddToUnreadMessages(Message);
                            // The label is updated after AddToUnreadMessages, so the count it
                            // shows includes this message.
                            clsMain.gobjFrmMdi.gobjfrmSystemMessages.UpdateLinkLabel(clsBALCommon.gobjclsUnreadMessages.UnreadMessagesCount);
                        }
                    }
                    else
                    {
                        // Both this branch and the else branch scan the same 50 UserId entries
                        // against LoginID, so the ID match decides delivery either way. A zero or
                        // matching UserType only selects which scan runs.
                        if (outInternalBcast.UserType == '\0' || Convert.ToChar(outInternalBcast.UserType).ToString() == clsBALCommon.gobjclsLogin.UserType.ToString())
                        {
                            if (outInternalBcast.UserId[0] != '\0')
                            {
                                // Assumes UserId has at least 50 elements; a shorter array throws
                                // inside the loop, and the catch logs it.
                                for (int i = 0; i < 50; i++)
                                {
                                    // The loop does not stop at a match, so a LoginID found at
                                    // several positions delivers the message once per position.
                                    if (Convert.ToString(outInternalBcast.UserId[i]) == clsBALCommon.gobjclsVariable.LoginID)
                                    {
                                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(Message);
                                        clsBALCommon.gobjclsUnreadMessages.AddToUnreadMessages(Message);
                                        clsMain.gobjFrmMdi.gobjfrmSystemMessages.UpdateLinkLabel(clsBALCommon.gobjclsUnreadMessages.UnreadMessagesCount);
                                    }

                                }
                            }

                        }
                        else
                        {
                            for (int i = 0; i < 50; i++)
                            {
                                if (Convert.ToString(outInternalBcast.UserId[i]) == clsBALCommon.gobjclsVariable.LoginID)
                                {
                                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(Message);
                                    clsBALCommon.gobjclsUnreadMessages.AddToUnreadMessages(Message);
                                    clsMain.gobjFrmMdi.gobjfrmSystemMessages.UpdateLinkLabel(clsBALCommon.gobjclsUnreadMessages.UnreadMessagesCount);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, string.Empty, "BroadCastRMSMessages", exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// Uses the same UI-thread marshalling as BroadCastRMSMessages, but filters only on the
        /// target user type. Example: sender 1001 with type 'A' and body "Hi" gives "Internal
        /// Message from 1001 ( ADMIN ) : Hi".
        /// </summary>
        public void BroadCastGroupRMSMessages(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INTERNAL_BCAST_GROUP outInternalBcastGroup, int transcode)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    BeginInvoke(new clsBcastHandlerLayer.DelegateForCrossThradingGroupBcast(BroadCastGroupRMSMessages), outInternalBcastGroup, transcode);
                }
                else
                {
                    // Both sides are compared as one-character strings, so a login of type 'T'
                    // receives the message only when targetusertype is 'T'.
                    if (clsBALCommon.gobjclsLogin.UserType.ToString() == Convert.ToChar(outInternalBcastGroup.targetusertype).ToString())
                    {
                        string UserType = GetUserType(Convert.ToChar(outInternalBcastGroup.UserType).ToString());
                        string Message = clsBALCommon.gobjclsFunction.getString(outInternalBcastGroup.Message).Trim();
                        Message = "Internal Message from " + outInternalBcastGroup.UserIdFrom.ToString() + " ( " + UserType + " ) : " + Message;
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(Message);
                        clsBALCommon.gobjclsUnreadMessages.AddToUnreadMessages(Message);
                        clsMain.gobjFrmMdi.gobjfrmSystemMessages.UpdateLinkLabel(clsBALCommon.gobjclsUnreadMessages.UnreadMessagesCount);
                    }
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, string.Empty, "BroadCastGroupRMSMessages", exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// Maps a one-letter user type code to its display name. The match is case-sensitive, and
        /// any code not listed, such as "\0" or "a", returns an empty string.
        /// </summary>
        private string GetUserType(string userTypeIndicator)
        {
            string Value = string.Empty;
            try
            {
                switch (userTypeIndicator)
                {
                    case "A":
                        Value = "ADMIN";
                        break;
                    case "D":
                        Value = "SPAN USER";
                        break;
                    case "H":
                        Value = "SALES TRADER";
                        break;
                    case "I":
                        Value = "INTERNET USER";
                        break;
                    case "M":
                        Value = "MASTER ADMIN";
                        break;
                    case "O":
                        Value = "OPERATOR";
                        break;
                    case "Q":
                        Value = "INQUIRY USER";
                        break;
                    case "R":
                        Value = "RMS USER";
                        break;
                    case "S":
                        Value = "SYS ADMIN";
                        break;
                    case "T":
                        Value = "DEALER";
                        break;

                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, string.Empty, "GetUserType", exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
            return Value;
        }

        /// <summary>
        /// Load creates the form only when the field is null, and otherwise shows and focuses the
        /// existing one. Unload closes the form and clears the field.
        /// </summary>
        public void ShowUnreadMessages(EnumLoadUnload value)
        {
            try
            {
                switch (value)
                {
                    case EnumLoadUnload.Load:
                        {
                            // Only null is checked here, not IsDisposed. Reuse depends on Unload
                            // clearing the field after Close.
                            if (gobjfrmUnreadMessages == null)
                            {
                                gobjfrmUnreadMessages = new frmUnreadMessages();
                                gobjfrmUnreadMessages.Owner = this;
                                gobjfrmUnreadMessages.StartPosition = FormStartPosition.CenterScreen;
                                gobjfrmUnreadMessages.ShowInTaskbar = false;
                                gobjfrmUnreadMessages.Show();
                            }
                            else
                            {
                                gobjfrmUnreadMessages.Show();
                                gobjfrmUnreadMessages.Focus();
                            }
                        }
                        break;

                    case EnumLoadUnload.Unload:
                        {
                            gobjfrmUnreadMessages.Close();
                            // Clearing the field after Close makes the next Load build a fresh
                            // form.
                            gobjfrmUnreadMessages = null;
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.ErrorLOGs, "frmMDI", "ShowUnreadMessages", exc, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red, string.Empty, EnumRequestType.MethodCalling);
            }
        }

        /// <summary>
        /// Checks three list windows against formName, comparing each one's enumForm text. A window
        /// is dismissed only if it was opened for that calling form, and more than one can be
        /// dismissed in one call.
        /// </summary>
        public void CloseInvokedForms(string formName)
        {
            if(gobjfrmCustodianList != null)
            {
                if (gobjfrmCustodianList.enumForm.ToString() == formName)
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                }
            }
            if(gobjfrmSecurityList != null)
            {
                // The security list is unloaded through UnloadSecurityList, and only while
                // visible. The custodian and client lists are closed directly.
                if (gobjfrmSecurityList.enumForm.ToString() == formName && gobjfrmSecurityList.Visible == true)
                {
                    gobjfrmSecurityList.UnloadSecurityList();
                }
            }
            if (gobjfrmClientList != null)
            {
                if (gobjfrmClientList.enumForm.ToString() == formName)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                }
            }
        }
    }
}

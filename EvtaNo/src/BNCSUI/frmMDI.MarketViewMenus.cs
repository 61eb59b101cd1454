/*
 * Menu handlers on the main MDI form that read the current selection from whichever child window
 * is active or focused (a market watch, blotter, snap quote or market-by-price window). Each
 * passes that selection to a secondary window. Most secondary windows are held in one gobjfrm*
 * field each. The first click creates, owns, centres and shows the window. Later clicks reuse the
 * same instance, restore its saved position through SettingsManager and make it visible again, and
 * the depth handlers hide it when the selection is invalid. Market-watch files live in per-login
 * folders and the open market watches sit in gobjMarketWatchCollection, keyed by window text. Most
 * handlers catch exceptions and log them instead of showing them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    #region Class Level Documentation

    /// Purpose         :-      This is the Main [MDI Container] Form of the Trader WorkStaion Application

    #endregion

    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region Menu Control Item Clicks

        /// <summary>
        /// Opens the shared frmCumMBP window for the security selected in the active child, which
        /// must be exactly a frmMarketWatch or a frmBlotter; any other child type does nothing. The
        /// first call creates, centres and shows the window; later calls restore its saved CUM
        /// position and pass the new snapshot to the same instance through Activate.
        /// </summary>
        public void mnuCumMBP_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no active MDI child this is null, so the GetType call throws and the catch
                // below only logs it; the user sees no message.
                Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (objActiveMdiChild.GetType() == typeof(frmMarketWatch))
                {
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();
                    // An empty SecurityID means no usable row is selected. An open window is
                    // hidden so that it does not keep showing the previous security, and then the
                    // user is told to pick one.
                    if (objMarketWatchSnapShot.SecurityID == string.Empty)
                    {
                        if (gobjfrmCumMBP != null)
                        {
                            gobjfrmCumMBP.Visible = false;
                        }
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Security", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (gobjfrmCumMBP == null)
                        {
                            // The window shares this form's order and broadcast socket layers. It
                            // stays in gobjfrmCumMBP and is not cleared here, so every later click
                            // goes to the reuse branch.
                            gobjfrmCumMBP = new frmCumMBP(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                            gobjfrmCumMBP.Owner = (clsMain.gobjFrmMdi);
                            gobjfrmCumMBP.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            gobjfrmCumMBP.Show();
                            gobjfrmCumMBP.Focus();
                            gobjfrmCumMBP.Activate(objMarketWatchSnapShot);
                        }
                        else
                        {
                            // On reuse the stored CUM position is applied before the new snapshot,
                            // and only then is the hidden window made visible again.
                            SettingsManager.SetFormPosition(this.gobjfrmCumMBP, clsConstantsEnums.EnumFormPosition.CUM);
                            gobjfrmCumMBP.Activate(objMarketWatchSnapShot);
                            gobjfrmCumMBP.Visible = true;
                            gobjfrmCumMBP.Focus();
                        }
                    }
                }
                else if (objActiveMdiChild.GetType() == typeof(frmBlotter))
                {
                    // The blotter path repeats the market-watch path, but it reads a
                    // BlotterSnapShot, checks its SecurityId field and calls the Activate overload
                    // that takes a blotter snapshot.
                    BlotterSnapShot objBlotterSnapShot = ((frmBlotter)objActiveMdiChild).GetBlotterSnapShot();
                    if (objBlotterSnapShot.SecurityId == string.Empty)
                    {
                        if (gobjfrmCumMBP != null)
                        {
                            gobjfrmCumMBP.Visible = false;
                        }

                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid OI", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (gobjfrmCumMBP == null)
                        {
                            gobjfrmCumMBP = new frmCumMBP(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                            gobjfrmCumMBP.Owner = (clsMain.gobjFrmMdi);
                            gobjfrmCumMBP.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            gobjfrmCumMBP.Show();
                            gobjfrmCumMBP.Focus();
                            gobjfrmCumMBP.Activate(objBlotterSnapShot);
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(this.gobjfrmCumMBP, clsConstantsEnums.EnumFormPosition.CUM);
                            gobjfrmCumMBP.Activate(objBlotterSnapShot);
                            gobjfrmCumMBP.Visible = true;
                            gobjfrmCumMBP.Focus();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, exp);
            }

        }

        /// <summary>
        /// Opens the shared frmDepthBar for the selected market-watch row. Unlike mnuCumMBP, it
        /// accepts the active child only if that child is a value in gobjMarketWatchCollection, and
        /// the cast that follows assumes every value there is a frmMarketWatch. The owner is this
        /// form itself.
        /// </summary>
        public void mnuDepthBar_Click(object sender, System.EventArgs e)
        {
            try
            {
                Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                {
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();

                    if (objMarketWatchSnapShot.SecurityID == string.Empty)
                    {
                        if (gobjfrmDepthBar != null)
                        {
                            gobjfrmDepthBar.Visible = false;
                        }
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Security.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        if (gobjfrmDepthBar == null)
                        {
                            gobjfrmDepthBar = new frmDepthBar(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                            gobjfrmDepthBar.Owner = (this);
                            gobjfrmDepthBar.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            gobjfrmDepthBar.Show();
                            gobjfrmDepthBar.Focus();
                            gobjfrmDepthBar.Activate(objMarketWatchSnapShot);

                            // Market type "SS" loads data with ShowSpreadMBPData and every other
                            // type uses ShowMBPData. For "SS" the flag depends on the segment that
                            // GetSegment maps from InstrumentType: a segment reading " D " trims
                            // to "D" and passes false, and any other segment passes true. A null
                            // InstrumentType shows the window but loads no depth data.
                            if (objMarketWatchSnapShot.MktType == "SS")
                            {
                                if (objMarketWatchSnapShot.InstrumentType != null)
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[objMarketWatchSnapShot.InstrumentType].ToString().Trim() == "D")
                                    {
                                        gobjfrmDepthBar.ShowSpreadMBPData(objMarketWatchSnapShot.ExchID, objMarketWatchSnapShot.SecurityID, false);
                                    }
                                    else
                                    {
                                        gobjfrmDepthBar.ShowSpreadMBPData(objMarketWatchSnapShot.ExchID, objMarketWatchSnapShot.SecurityID, true);
                                    }
                                }
                            }
                            else
                            {
                                gobjfrmDepthBar.ShowMBPData(objMarketWatchSnapShot);
                            }

                        }
                        else
                        {
                            // The reuse path restores the DEPTH position, shows the window and
                            // repeats the same data choice as the creation path, so a change to
                            // one branch needs the same change in the other.
                            SettingsManager.SetFormPosition(this.gobjfrmDepthBar, clsConstantsEnums.EnumFormPosition.DEPTH);
                            gobjfrmDepthBar.Visible = true;
                            gobjfrmDepthBar.Activate(objMarketWatchSnapShot);
                            gobjfrmDepthBar.Focus();

                            if (objMarketWatchSnapShot.MktType == "SS")
                            {
                                if (objMarketWatchSnapShot.InstrumentType != null)
                                {
                                    if (clsBALCommon.gobjclsVariable.GetSegment[objMarketWatchSnapShot.InstrumentType].ToString().Trim() == "D")
                                    {
                                        gobjfrmDepthBar.ShowSpreadMBPData(objMarketWatchSnapShot.ExchID, objMarketWatchSnapShot.SecurityID, false);
                                    }
                                    else
                                    {
                                        gobjfrmDepthBar.ShowSpreadMBPData(objMarketWatchSnapShot.ExchID, objMarketWatchSnapShot.SecurityID, true);
                                    }
                                }
                            }
                            else
                            {
                                gobjfrmDepthBar.ShowMBPData(objMarketWatchSnapShot);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, exp);
            }
        }

        /// <summary>
        /// Opens the shared frmConsolMBP in one of three ways: from a registered market watch whose
        /// row is "EQUITY", from a blotter whose instrument is equity and whose exchange is "ALL",
        /// or from any other window, in which case it opens with editable text boxes and no
        /// snapshot. A failed check shows a message and returns before the window is touched.
        /// </summary>
        public void mnuConsolMBP_Click(object sender, System.EventArgs e)
        {
            // called from toolstrip
            try
            {
                // The null-coalescing fallback means that a click with no active child reaches the
                // last else branch, since this form is neither in the market-watch collection nor
                // a frmBlotter, and the window then opens for manual entry.
                Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild ?? this;
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                {
                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objActiveMdiChild).mwControl1.GetDetailsOfCurrentRow();
                    if (objMarketWatchSnapShot.SecurityID == string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Security.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        // This comparison is exact and case-sensitive, so a market-watch row with
                        // InstrumentType "Equity" is refused, whereas the blotter branch
                        // upper-cases its value before comparing.
                        if (objMarketWatchSnapShot.InstrumentType != "EQUITY")
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select only Equity Scrips", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        if (gobjfrmConsolMBP == null)
                        {
                            gobjfrmConsolMBP = new frmConsolMBP(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                            // MBP_CONSOL_TO_ORDERS is subscribed to gobjfrm_MBP_TO_ORDER only when
                            // the window is created, in each of the three creation paths. The
                            // reuse paths rely on that first subscription.
                            gobjfrmConsolMBP.MBP_CONSOL_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
                            gobjfrmConsolMBP.Owner = (clsMain.gobjFrmMdi);
                            gobjfrmConsolMBP.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            gobjfrmConsolMBP.Show();
                            // Each branch sets isInvokedFromBlotter before PopulateData: false for
                            // market-watch rows and manual entry, and true for blotter rows.
                            gobjfrmConsolMBP.isInvokedFromBlotter = false;
                            gobjfrmConsolMBP.PopulateData(objMarketWatchSnapShot);
                            // When a snapshot has been loaded the text boxes get false; the
                            // manual-entry branch further down passes true.
                            gobjfrmConsolMBP.SetFormTextBoxes(false);

                            gobjfrmConsolMBP.RefreshData();

                            gobjfrmConsolMBP.Activate(objMarketWatchSnapShot);
                            gobjfrmConsolMBP.Focus();
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(this.gobjfrmConsolMBP, clsConstantsEnums.EnumFormPosition.DEPTH);
                            gobjfrmConsolMBP.Visible = true;
                            gobjfrmConsolMBP.isInvokedFromBlotter = false;
                            gobjfrmConsolMBP.PopulateData(objMarketWatchSnapShot);
                            gobjfrmConsolMBP.SetFormTextBoxes(false);

                            // Only the market-watch reuse path attaches the form's two
                            // TC_INT_EQU_MBP_RESP handlers to the socket layer, and it does so
                            // just before RefreshData. The creation path and the blotter reuse
                            // path add no such subscription here.
                            mobjSocketLayer.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(gobjfrmConsolMBP.mobjSocket_TC_INT_EQU_MBP_RESP);
                            mobjSocketLayer.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(gobjfrmConsolMBP.mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
                            gobjfrmConsolMBP.RefreshData();

                            gobjfrmConsolMBP.Activate(objMarketWatchSnapShot);
                            gobjfrmConsolMBP.Focus();
                        }
                    }
                }
                else if (objActiveMdiChild.GetType() == typeof(frmBlotter))
                {
                    BlotterSnapShot objBlotterSnapShot = ((frmBlotter)objActiveMdiChild).GetBlotterSnapShot();
                    if (objBlotterSnapShot.SecurityId == string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid OI", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (objBlotterSnapShot.InstrumentType.ToUpper() != "EQUITY")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select only Equity OI", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (objBlotterSnapShot.Exchange != "ALL")
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select exchange ALL OI", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        if (gobjfrmConsolMBP == null)
                        {
                            gobjfrmConsolMBP = new frmConsolMBP(this.mobjSocketLayer, this.mobjBcastSocketLayer);

                            gobjfrmConsolMBP.MBP_CONSOL_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
                            gobjfrmConsolMBP.Owner = (clsMain.gobjFrmMdi);
                            gobjfrmConsolMBP.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                            gobjfrmConsolMBP.Show();
                            gobjfrmConsolMBP.isInvokedFromBlotter = true;
                            gobjfrmConsolMBP.PopulateData(objBlotterSnapShot);
                            gobjfrmConsolMBP.SetFormTextBoxes(false);

                            gobjfrmConsolMBP.RefreshData();
                            gobjfrmConsolMBP.Focus();
                            gobjfrmConsolMBP.Activate(objBlotterSnapShot);
                        }
                        else
                        {
                            SettingsManager.SetFormPosition(this.gobjfrmConsolMBP, clsConstantsEnums.EnumFormPosition.DEPTH);
                            gobjfrmConsolMBP.Visible = true;
                            gobjfrmConsolMBP.isInvokedFromBlotter = true;
                            gobjfrmConsolMBP.PopulateData(objBlotterSnapShot);
                            gobjfrmConsolMBP.SetFormTextBoxes(false);

                            gobjfrmConsolMBP.RefreshData();

                            gobjfrmConsolMBP.Focus();
                            gobjfrmConsolMBP.Activate(objBlotterSnapShot);
                        }
                    }
                }
                else
                {
                    // The fallback makes no PopulateData, RefreshData or Activate call. The window
                    // only appears with its text boxes enabled and isInvokedFromBlotter cleared.
                    if (gobjfrmConsolMBP == null)
                    {
                        gobjfrmConsolMBP = new frmConsolMBP(this.mobjSocketLayer, this.mobjBcastSocketLayer);
                        gobjfrmConsolMBP.MBP_CONSOL_TO_ORDERS += new PopulateOrderFromMBP(gobjfrm_MBP_TO_ORDER);
                        gobjfrmConsolMBP.Owner = (clsMain.gobjFrmMdi);
                        gobjfrmConsolMBP.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        gobjfrmConsolMBP.Show();
                        gobjfrmConsolMBP.isInvokedFromBlotter = false;
                        gobjfrmConsolMBP.SetFormTextBoxes(true);
                        gobjfrmConsolMBP.Focus();
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(this.gobjfrmConsolMBP, clsConstantsEnums.EnumFormPosition.DEPTH);
                        gobjfrmConsolMBP.Visible = true;
                        gobjfrmConsolMBP.isInvokedFromBlotter = false;
                        gobjfrmConsolMBP.SetFormTextBoxes(true);

                        gobjfrmConsolMBP.Focus();
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, exp);
            }
        }

        /// <summary>
        /// Makes sure a per-login folder exists under both the market-watch directory and the save
        /// directory, then calls Open. Each path is the base directory, a backslash and LoginID, so
        /// LoginID "T1" yields a "T1" folder under each base. There is no try/catch, so a failure
        /// to create a folder propagates to the caller.
        /// </summary>
        public void mnuOpenMarketWatch_Click(object sender, System.EventArgs e)
        {
            if (!Directory.Exists(clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID))
            {
                Directory.CreateDirectory(clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID);
            }
            if (!Directory.Exists(clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID))
            {
                Directory.CreateDirectory(clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID);
            }
            // The folder was created just above if it was missing, so this check passes whenever
            // that step did not throw, and Open is reached on every such call.
            if (Directory.Exists((clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID).ToString()))
            {
                Open();
            }
        }

        /// <summary>
        /// Saves only when the active child is exactly a frmMarketWatch that is also registered in
        /// gobjMarketWatchCollection; Save1 on that window does the saving. Any exception,
        /// including the one raised when no child is active, is logged.
        /// </summary>
        public void mnuSaveMarketWatch_Click(object sender, System.EventArgs e)
        {
            try
            {
                Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (objActiveMdiChild.GetType() == typeof(frmMarketWatch))
                {
                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                    {
                        ((frmMarketWatch)objActiveMdiChild).Save1();
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, exp);
            }
        }

        /// <summary>
        /// After the user confirms, deletes the active market watch: it unsubscribes the window's
        /// scrips according to the broadcast mode, deletes its XML file, removes it from the
        /// collection and disposes the window. There is no catch, so exceptions propagate from
        /// here.
        /// </summary>
        public void mnuDeleteMarketWatch_Click(object sender, System.EventArgs e)
        {
            Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
            if (objActiveMdiChild != null && objActiveMdiChild.GetType() == typeof(frmMarketWatch))
            {
                // Processing continues only when MessageBoxShowReturn returns 1; any other answer
                // leaves everything unchanged.
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you Really Want To Delete this Market Watch?", MessageBoxIcon.Question) == 1)
                {
                    // The file checked and deleted is the window Text plus ".xml" inside this
                    // per-login market-watch folder. A registered market watch with no such file
                    // is refused as unsaved.
                    string sPathMarktWatch = clsBALCommon.gobjclsVariable.ApplicationMktWtchDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID;

                    if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                    {
                        gobjMarketWatch = (frmMarketWatch)objActiveMdiChild;
                        string strFilename = sPathMarktWatch + "\\" + gobjMarketWatch.Text + ".xml";

                        if (File.Exists(strFilename))
                        {
                            // The trimmed window text is the key into gobjMarketWatchCollection.
                            // It is used both for unsubscribing and for removing the entry.
                            string Key = objActiveMdiChild.Text.Trim();

                            // MULTICAST and TWOWAY modes call RemoveScripsfromMktWatch and then
                            // SendStreamerUnRequest, in that order. SINGLECAST queues a DEL entry
                            // for each row instead. Any other mode skips unsubscribing, but the
                            // file is still deleted.
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MULTICAST || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.TWOWAY)
                            {
                                clsMain.gobjFrmMdi.RemoveScripsfromMktWatch(Key);
                                clsMain.gobjFrmMdi.SendStreamerUnRequest();
                            }

                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.SINGLECAST)
                            {
                                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(Key))
                                {
                                    MarketWatchSnapShot objMarketWatchSnapShot1 = new MarketWatchSnapShot();
                                    clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[Key];
                                    // The loop reads rows 0 through NonEmptyRowCount minus 1, so 3
                                    // non-empty rows means rows 0, 1 and 2. Rows with a null or
                                    // empty instrument, or an empty security ID, are skipped.
                                    for (int i = 0; i <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.fpMainSheet.NonEmptyRowCount - 1; i++)
                                    {
                                        objMarketWatchSnapShot1 = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(i);
                                        if (objMarketWatchSnapShot1.InstrumentType != null && objMarketWatchSnapShot1.InstrumentType.ToString() != "" && objMarketWatchSnapShot1.SecurityID.ToString() != "")
                                        {
                                            // Each queued DEL entry carries the trimmed exchange
                                            // ID, the security ID as Token and the instrument type
                                            // as SecId.
                                            BCastQ.EnqueBCast(new BcastEntry
                                            {
                                                exchId = objMarketWatchSnapShot1.ExchID.ToString().Trim(),
                                                Token = objMarketWatchSnapShot1.SecurityID.ToString().Trim(),
                                                SecId = objMarketWatchSnapShot1.InstrumentType.ToString().Trim(),
                                                AddDel = "DEL"
                                            });
                                        }
                                    }
                                }

                            }

                            // The file is deleted only after unsubscribing, and the collection
                            // entry is removed before the window is disposed.
                            File.Delete(strFilename);
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                            {
                                clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Remove(Key);
                            }
                            gobjMarketWatch.Dispose();
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("This MarketWatch is not saved hence it cannot be deleted.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No MarketWatch has been Selected Hence Nothing Can be Deleted", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the shared frmAddMulSecurity only when the active child is a registered market
        /// watch. The market watch itself is not passed to the window. On reuse the DEPTH position
        /// slot is restored, which is the same slot the depth windows use.
        /// </summary>
        public void mnuAddMultipleSecurities_Click(object sender, System.EventArgs e)
        {
            try
            {
                Form objActiveMdiChild = clsMain.gobjFrmMdi.ActiveMdiChild;
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild))
                {
                    if (gobjfrmAddMulSecurity == null)
                    {
                        gobjfrmAddMulSecurity = new frmAddMulSecurity();
                        gobjfrmAddMulSecurity.Owner = (this);
                        gobjfrmAddMulSecurity.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        gobjfrmAddMulSecurity.Show();
                        gobjfrmAddMulSecurity.Focus();
                    }
                    else
                    {
                        SettingsManager.SetFormPosition(this.gobjfrmAddMulSecurity, clsConstantsEnums.EnumFormPosition.DEPTH);
                        gobjfrmAddMulSecurity.Visible = true;
                        gobjfrmAddMulSecurity.Focus();
                    }
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI, exp);
            }
        }

        /// <summary>
        /// Unlike the other shared windows, the password window is recreated when it is disposed as
        /// well as when it is null; a form shown modelessly is disposed once it is closed. It
        /// becomes an MDI child of this form and receives the socket layer by reference.
        /// </summary>
        private void mnuChangepassword_Click(object sender, EventArgs e)
        {
            if (gobjfrmChangePassword == null || gobjfrmChangePassword.IsDisposed)
            {
                gobjfrmChangePassword = new frmChangePassword(ref this.mobjSocketLayer);
                gobjfrmChangePassword.MdiParent = this;
                gobjfrmChangePassword.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                gobjfrmChangePassword.Show();
            }
            else
            {
                gobjfrmChangePassword.MdiParent = this;
                gobjfrmChangePassword.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                gobjfrmChangePassword.Visible = true;
                gobjfrmChangePassword.Activate();
                gobjfrmChangePassword.Focus();
                gobjfrmChangePassword.Show();
            }
        }

        public void mnuPendingOrders_Click(object sender, System.EventArgs e)
        {
            // The source window is the first open form, other than the main MDI form, that
            // contains focus. This lets an owned non-MDI window such as frmMBP supply the order
            // details, and the active MDI child is used only when no such form has focus.
            Form objActiveMdiChild1 = null;

            // Get all the forms opened
            FormCollection fc = Application.OpenForms;
            // Find the form containing focus
            for (int i = 0; i < fc.Count && objActiveMdiChild1 == null; i++)
            {
                Form frm = fc[i];
                if (frm.ContainsFocus && frm != EvtaNo.BNCSUI.clsMain.gobjFrmMdi)
                {
                    objActiveMdiChild1 = frm;

                }
            }

            // If no form has focus and no MDI child is active, this stays null and the GetType
            // call below throws; there is no catch in this handler.
            if (objActiveMdiChild1 == null)
            {
                objActiveMdiChild1 = clsMain.gobjFrmMdi.ActiveMdiChild;

            }

            // The remote flag is cleared before any query window is opened, whichever branch runs.
            clsVariables.gbRemoteFlag = false;
            MBPSnapshot objmbpsnapshot;
            if (objActiveMdiChild1.GetType() == typeof(frmMarketWatch))
            {
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objActiveMdiChild1))
                {

                    MarketWatchSnapShot objMarketWatchSnapShot = ((frmMarketWatch)objActiveMdiChild1).mwControl1.GetDetailsOfCurrentRow();

                    // Market type "SS" opens the spread pending-order query and any other type
                    // opens the regular query. Each query window field is used right after its
                    // Open call, which relies on that call leaving the field set. The snapshot is
                    // passed only when SecurityID is neither empty nor null, so an empty row
                    // leaves the query unfilled.
                    if (objMarketWatchSnapShot.MktType == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Spread Pending Order Selection");
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            _objfrmSpreadClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }
                    }
                    else
                    {
                        OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                        if (objMarketWatchSnapShot.SecurityID != string.Empty && objMarketWatchSnapShot.SecurityID != null)
                        {
                            _objfrmClientQuery.GetQuerySnapShot(objMarketWatchSnapShot);
                        }


                        // _isMBO works as a one-shot flag: when it is set, it is cleared and the
                        // regular query is also filled from the gobjfrmMktByOrder snapshot, after
                        // the market-watch snapshot.
                        if (_isMBO == true)
                        {

                            _isMBO = false;
                            objmbpsnapshot = gobjfrmMktByOrder.GetMBPSnapshot();
                            _objfrmClientQuery.PopulateOrderData(objmbpsnapshot);
                        }
                    }
                }
            }
            else if (objActiveMdiChild1.GetType() == typeof(frmBlotter))
            {
                // Blotter rows are read through GetOrderSnapShot. The spread query receives them
                // through GetBlotterDetails and the regular query through GetQueryOrderSnapshot.
                OrderSnapshot objOrderSnapshot = (((frmBlotter)objActiveMdiChild1).GetOrderSnapShot());
                if (objOrderSnapshot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Spread Pending Order Selection");
                    if (objOrderSnapshot.securityId != string.Empty && objOrderSnapshot.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(objOrderSnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    if (objOrderSnapshot.securityId != string.Empty && objOrderSnapshot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapshot);
                    }
                }
            }
            else if (objActiveMdiChild1.GetType() == typeof(frmSnapQuote))
            {
                bool recoverFlag = false;
                // A snap quote supplies an OrderSnapshot that is routed the same way as a blotter
                // order, with "SS" sent to the spread query.
                OrderSnapshot objOrderSnapshot = (((frmSnapQuote)objActiveMdiChild1).GetSnapQuoteSnapshot(out recoverFlag));
                if (objOrderSnapshot.mktType == "SS")
                {
                    OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Spread Pending Order Selection");
                    if (objOrderSnapshot.securityId != string.Empty && objOrderSnapshot.securityId != null)
                    {
                        _objfrmSpreadClientQuery.GetBlotterDetails(objOrderSnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    // The regular snap-quote path checks only for null, so an empty security ID is
                    // still passed to the query.
                    if (objOrderSnapshot.securityId != null)
                    {
                        _objfrmClientQuery.GetQueryOrderSnapshot(objOrderSnapshot);
                    }
                }
            }
            else if (objActiveMdiChild1.GetType() == typeof(frmMBP))
            {
                // The snapshot comes from the shared gobjfrmMBP field, not from the focused form
                // found above. An "EQUITY" instrument always goes to the regular query; other
                // instruments with market type "SS" go to the spread query.
                objmbpsnapshot = gobjfrmMBP.GetMBPSnapshot();
                if (objmbpsnapshot.instrument != "EQUITY")
                {
                    if (objmbpsnapshot.mktTyp == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Spread Pending Order Selection");
                        _objfrmSpreadClientQuery.PopulateOrderData(objmbpsnapshot);
                    }
                    else
                    {
                        this.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                        this._objfrmClientQuery.PopulateOrderData(objmbpsnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    this._objfrmClientQuery.PopulateOrderData(objmbpsnapshot);
                }
            }
            else if (objActiveMdiChild1.GetType() == typeof(frmMktByPrice))
            {
                // frmMktByPrice follows the same routing, reading its snapshot from the shared
                // gobjfrmMktByPrice field.
                objmbpsnapshot = gobjfrmMktByPrice.GetMBPSnapshot();
                if (objmbpsnapshot.instrument != "EQUITY")
                {
                    if (objmbpsnapshot.mktTyp == "SS")
                    {
                        OpenSpreadClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Spread Pending Order Selection");
                        _objfrmSpreadClientQuery.PopulateOrderData(objmbpsnapshot);
                    }
                    else
                    {
                        this.OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                        this._objfrmClientQuery.PopulateOrderData(objmbpsnapshot);
                    }
                }
                else
                {
                    OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                    this._objfrmClientQuery.PopulateOrderData(objmbpsnapshot);
                }
            }
            else
            {
                // Any other focused window opens the regular query with nothing filled in, unless
                // the one-shot _isMBO flag is set, in which case the market-by-order snapshot is
                // loaded and the flag is cleared.
                OpenClientQuery(clsConstantsEnums.EnumQueries.PENDING, "Pending Order Selection");
                if (this._isMBO == true)
                {

                    this._isMBO = false;
                    objmbpsnapshot = gobjfrmMktByOrder.GetMBPSnapshot();
                    this._objfrmClientQuery.PopulateOrderData(objmbpsnapshot);
                }
            }

        }
        #endregion

    }
}

/*
 * Handles the offer-to-buy screens and the mutual fund file download inside the main MDI window.
 * Offer book query responses come in as raw byte buffers from the socket layer and are moved onto
 * the UI thread. Their records go into a shared table, and that table is bound to a new or reused
 * order book grid. The menu handlers keep one instance of each child form in a field, closing or
 * reusing it before opening another. The download opens an SFTP connection, runs a
 * BackgroundWorker and shows a modal progress dialog. The worker closes the connection in SSH
 * mode, and its progress callback closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Offer To Buy

        /// <summary>
        /// Displays the Offer TO Buy Entry Form For Modify
        /// </summary>
        public void OpenOfferOrderEntryForModify(OfferOrderSnapShot offerSnapShot)
        {
            try
            {
                // The form is closed first if it is still alive. If the close leaves it hidden,
                // the reference is dropped and a fresh form is built below. If the close is
                // cancelled and the form stays visible, the reference is kept and nothing new is
                // opened.
                if (gobjfrmOfferToBuyOrderEntry != null && !gobjfrmOfferToBuyOrderEntry.IsDisposed)
                {
                    gobjfrmOfferToBuyOrderEntry.Close();
                }
                if (gobjfrmOfferToBuyOrderEntry != null && !gobjfrmOfferToBuyOrderEntry.Visible)
                {
                    gobjfrmOfferToBuyOrderEntry = null;
                }
                // This check runs after any existing entry form has already been closed, so a
                // blocked modify still loses the open form.
                if (clsVariables.gbIsFtpFile)
                {
                    clsVariables.isPayDone = false;
                    MessageBox.Show("Offer Master is being updated. Kindly try again later.", "Offer Master Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (gobjfrmOfferToBuyOrderEntry == null)
                {
                    gobjfrmOfferToBuyOrderEntry = new frmOfferToBuyOrderEntry(mobjSocketLayer);
                    // The order type and every snapshot field are assigned after construction but
                    // before Show.
                    clsVariables.gnOfferOrderType = 4;
                    gobjfrmOfferToBuyOrderEntry.PropCompanyNameTypeFromList = offerSnapShot.CompanyName;
                    gobjfrmOfferToBuyOrderEntry.PropOfferTypeFromList = offerSnapShot.OfferType;
                    gobjfrmOfferToBuyOrderEntry.PropClientId = offerSnapShot.ClientId;
                    gobjfrmOfferToBuyOrderEntry.PropDpDetails = offerSnapShot.DpDetails;
                    gobjfrmOfferToBuyOrderEntry.PropSett = offerSnapShot.Sett;
                    gobjfrmOfferToBuyOrderEntry.PropQty = offerSnapShot.Qty;
                    gobjfrmOfferToBuyOrderEntry.PropPrice = offerSnapShot.Price;
                    gobjfrmOfferToBuyOrderEntry.PropOfferAmt = offerSnapShot.Amt;
                    gobjfrmOfferToBuyOrderEntry.PropFaciCode = offerSnapShot.FaciCode;
                    gobjfrmOfferToBuyOrderEntry.PropRemarks = offerSnapShot.Remarks;
                    gobjfrmOfferToBuyOrderEntry.PropExchOrderNum = offerSnapShot.ExchNum;
                    gobjfrmOfferToBuyOrderEntry.InternalOrdNo = offerSnapShot.IntOrdNo;
                    // The snapshot serial is converted to short for the form's serial property.
                    gobjfrmOfferToBuyOrderEntry.PropSerialNo = clsBALCommon.gobjclsFunction.ConvertToShort(offerSnapShot.Serial);
                    // Only a PayIn value of exactly "S" sets isPayDone. Any other value, including
                    // null, clears it.
                    clsVariables.isPayDone = offerSnapShot.PayIn == "S" ? true : false;

                    gobjfrmOfferToBuyOrderEntry.Owner = this;
                    gobjfrmOfferToBuyOrderEntry.ShowInTaskbar = false;
                    gobjfrmOfferToBuyOrderEntry.Show();
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "OpenOfferOrderEntryForModify", ex, string.Empty);
            }
        }

        /// <summary>
        /// Socket callback for offer query responses, which may arrive off the UI thread.
        /// </summary>
        public void mobjSocketLayer_OfferQueryResponse(byte[] data)
        {
            try
            {
                // Off the UI thread, the same buffer is queued back to this method through
                // BeginInvoke, and the current call returns without touching any controls.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp3(mobjSocketLayer_OfferQueryResponse), new Object[] { data });
                    return;
                }
                // The pending flag is cleared on an error or empty result, after a 'T' message is
                // handled, and on an exception. It stays set when the segment or message code
                // check returns early, and when a non-'T' message is filled.
                clsVariables.isRefreshPendingForOfferBookCalled = true;
                InteractiveStructure.INT_RESP_HEADER intRespHeader = new InteractiveStructure.INT_RESP_HEADER();
                InteractiveStructure.BUYBACK_QRY_BOOK_RESP bUYBACK_QRY_BOOK_RESP = new InteractiveStructure.BUYBACK_QRY_BOOK_RESP();
                // The header and the full response are both deserialized from offset 0 of the same
                // buffer, so the response struct begins with the header. Each Twiddle result
                // replaces the value it was called on.
                intRespHeader = (InteractiveStructure.INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, intRespHeader.GetType());
                intRespHeader = intRespHeader.Twiddle();
                // Messages with any other segment or message code are ignored silently.
                if (intRespHeader.Segment != 'I')
                    return;
                if (intRespHeader.MsgCode != -8109)
                    return;
                bUYBACK_QRY_BOOK_RESP = (InteractiveStructure.BUYBACK_QRY_BOOK_RESP)clsVariables.RawDeserialize(data, 0, bUYBACK_QRY_BOOK_RESP.GetType());
                bUYBACK_QRY_BOOK_RESP = bUYBACK_QRY_BOOK_RESP.Twiddle();

                // handle case where response is +ve with 0 records
                // handle case where response is -ve
                if (bUYBACK_QRY_BOOK_RESP.IntRespHeader.ErrorId != 0 || bUYBACK_QRY_BOOK_RESP.TotRecords == 0)
                {
                    // With the query form loaded, the user sees "No Records Found" and can query
                    // again. Otherwise, with the book loaded, only the book's cursor, query button
                    // and focus are reset. If neither is loaded, only the pending flag is cleared.
                    if (clsVariables.isOTBQueryLoaded)
                    {
                        gobjfrmOfferToBuyQuery.lblErrorMessage.Text = "No Records Found";
                        gobjfrmOfferToBuyQuery.btnoK.Enabled = true;
                        gobjfrmOfferToBuyQuery.Cursor = Cursors.Default;
                    }
                    else if (clsVariables.isOTBBookLoaded)
                    {
                        gobjfrmOfferToBuyOrderBook.Cursor = Cursors.Default;
                        gobjfrmOfferToBuyOrderBook.btnOTBQuery.Enabled = true;
                        gobjfrmOfferToBuyOrderBook.Focus();
                    }
                    clsVariables.isRefreshPendingForOfferBookCalled = false;
                    return;

                }
                // This test is the complement of the one above, so it always holds when reached.
                // The response is passed to fillTableOfferbook, and the grid below binds
                // clsVariables.tableOfferRecords.
                if (bUYBACK_QRY_BOOK_RESP.IntRespHeader.ErrorId == 0 && bUYBACK_QRY_BOOK_RESP.TotRecords != 0)
                {

                    clsBALCommon.gobjclsFunction.fillTableOfferbook(bUYBACK_QRY_BOOK_RESP);

                }
                // Only a 'T' message binds the table to the grid. Other message types stop after
                // the fill step with no UI change.
                if (bUYBACK_QRY_BOOK_RESP.MsgType == 'T')
                {
                    // When the book is not marked as loaded, any old book instance is closed and
                    // replaced by a new one.
                    if (!clsVariables.isOTBBookLoaded)
                    {
                         
                        if (gobjfrmOfferToBuyOrderBook != null)
                        {
                            gobjfrmOfferToBuyOrderBook.Close();
                            gobjfrmOfferToBuyOrderBook = null;
                        }
                        gobjfrmOfferToBuyOrderBook = new frmOfferToBuyOrderBook(mobjSocketLayer);
                        gobjfrmOfferToBuyOrderBook.Owner = clsMain.gobjFrmMdi;
                         
                        gobjfrmOfferToBuyOrderBook.ShowInTaskbar = false;
                        // saveState receives the query form before that form is closed further
                        // down.
                        gobjfrmOfferToBuyOrderBook.saveState(gobjfrmOfferToBuyQuery);
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook_Sheet1.Rows.Clear();
                        // The rows are cleared and DataSource is set to null before rebinding, so
                        // the grid rebuilds from the current table.
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook.DataSource = null;
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook.DataSource = clsVariables.tableOfferRecords;

                        if (clsMain.gobjFrmMdi.gobjfrmOfferToBuyQuery != null)
                        {
                            gobjfrmOfferToBuyQuery.Cursor = Cursors.Default;
                            gobjfrmOfferToBuyQuery.Close();
                        }
                        gobjfrmOfferToBuyOrderBook.Show();
                    }
                    else
                    {
                        // When the book is already open, it is reused: fields are re-enabled, the
                        // grid is rebound, and the saved "OfferBook" column settings are reapplied
                        // after binding.
                        gobjfrmOfferToBuyOrderBook.Cursor = Cursors.Default;
                        gobjfrmOfferToBuyOrderBook.EnableFields(true);
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook_Sheet1.Rows.Clear();
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook.DataSource = null;
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook.DataSource = clsVariables.tableOfferRecords;
                        SettingsManager.LoadFarPointColumnSettting(gobjfrmOfferToBuyOrderBook.fpSprOTBBook_Sheet1, "OfferBook");
                        gobjfrmOfferToBuyOrderBook.fpSprOTBBook.Focus();
                    }
                    clsVariables.isRefreshPendingForOfferBookCalled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and clears the pending flag.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "mobjSocketLayer_OfferQueryResponse", ex, string.Empty);
                clsVariables.isRefreshPendingForOfferBookCalled = false;
            }

        }

        private void mnuOtbViewLimits_Click(object sender, EventArgs e)
        {
            try
            {
                // A new view limits form is created only when none exists or the old one is
                // disposed. Otherwise the existing form is shown and brought to the front.
                if (gobjfrmOfferToBuyViewLimits == null || gobjfrmOfferToBuyViewLimits.IsDisposed)
                {
                    gobjfrmOfferToBuyViewLimits = new frmOfferToBuyViewLimits(mobjSocketLayer);
                    gobjfrmOfferToBuyViewLimits.Owner = clsMain.gobjFrmMdi;
                    gobjfrmOfferToBuyViewLimits.ShowInTaskbar = false;
                    gobjfrmOfferToBuyViewLimits.Show();
                }
                else
                {
                    gobjfrmOfferToBuyViewLimits.Show();
                    gobjfrmOfferToBuyViewLimits.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "mnuOtbViewLimits_Click", ex, string.Empty);
            }
        }



        private void mnuOtbAdhocHoldRel_Click(object sender, EventArgs e)
        {
            try
            {
                // A live hold/release form is unloaded through UnloadForm. If it ends up hidden,
                // the reference is dropped and gblnFromMF is reset, so a new form opens below.
                if (gobjfrmAdhocHoldRelease != null && !gobjfrmAdhocHoldRelease.IsDisposed)
                {
                    gobjfrmAdhocHoldRelease.UnloadForm();
                }
                if (gobjfrmAdhocHoldRelease != null && !gobjfrmAdhocHoldRelease.Visible)
                {
                    gobjfrmAdhocHoldRelease = null;
                    if (clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        clsBALCommon.gobjclsVariable.gblnFromMF = false;
                    }
                }
                if (gobjfrmAdhocHoldRelease == null)
                {
                    gobjfrmAdhocHoldRelease = new frmAdhocHoldRelease(mobjSocketLayer);
                    gobjfrmAdhocHoldRelease.Owner = clsMain.gobjFrmMdi;
                    gobjfrmAdhocHoldRelease.StartPosition = FormStartPosition.CenterScreen;
                    // gblnAdhocFromBuyBack is cleared before Show, so a form opened from this menu
                    // starts with the flag false.
                    clsVariables.gblnAdhocFromBuyBack = false;
                    gobjfrmAdhocHoldRelease.Show();
                    gobjfrmAdhocHoldRelease.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "mnuOtbAdhocHoldRel_Click", ex, string.Empty);
            }
        }


        #endregion


        private void mnuMutualFunds_Click(object sender, EventArgs e)
        {
            try
            {
                // mfDownloadcheck becomes true only after the progress dialog has been shown once,
                // so later clicks start no new download.
                if (!clsVariables.mfDownloadcheck)
                {
                    FileDownload("MFFTP");                
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "mnuMutualFunds_Click", ex, string.Empty);
            }
        }
        public void FileDownload(string DownloadDetails)
        {
            try
            {
                // A click while the worker is busy does nothing, apart from the finally block.
                if (bwMFFtp.IsBusy == false)
                {
                    clsBALCommon.gobjclsFunction.SftpConnect(clsBALCommon.gobjclsLogin.FTPServer, clsBALCommon.gobjclsLogin.FTPLoginId, clsBALCommon.gobjclsLogin.FTPPassword);
                    // The argument is wrapped in an object array because DoWork reads element 0 of
                    // it.
                    bwMFFtp.RunWorkerAsync(new object[] { DownloadDetails });
                    isShowProgress = 0;
                    // Messages are pumped until isShowProgress moves off 0. Only the value 1 opens
                    // the progress dialog.
                    while (isShowProgress == 0) { Application.DoEvents(); }
                    if (isShowProgress == 1)
                    {
                        gobjfrmReportProgress = new frmReportProgress();
                        gobjfrmReportProgress.Owner = clsMain.gobjFrmMdi;
                        // ShowDialog blocks here until the dialog closes. ProgressChanged closes
                        // it when progress reaches 100.
                        gobjfrmReportProgress.ShowDialog();
                        clsVariables.mfDownloadcheck = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "mnuMutualFunds_Click", ex, string.Empty);
            }
            finally
            {
                // In SSH mode the SFTP connection is closed here only while the worker is not
                // running; a running worker closes it at the end of DoWork.
                if ((clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SSH) && !bwMFFtp.IsBusy)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }
        private void bwMFFtp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {

                // If the argument is not an object array whose first element is a string, this
                // line throws, and the exception is caught and logged below.
                MFFileDownload((string)((object[])e.Argument)[0]);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "bwMFFtp_DoWork", ex, string.Empty);
            }
            finally
            {
                // In SSH mode the worker always closes the connection when it finishes, whether
                // the download succeeded or failed.
                if ((clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SSH))
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }
        private void bwMFFtp_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // Progress reported before the dialog exists, or after it has closed, is ignored.
                if (gobjfrmReportProgress != null)
                {
                    gobjfrmReportProgress.ShowProgress(e.ProgressPercentage);
                    // At 100 the final value is shown, then after a 5 ms pause the dialog is
                    // closed and its reference cleared. This lets the ShowDialog call in
                    // FileDownload return.
                    if (e.ProgressPercentage == 100)
                    {
                        System.Threading.Thread.Sleep(5);
                        gobjfrmReportProgress.Close();
                        gobjfrmReportProgress = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.DESKTOP, "frmMDI", "bwMFFtp_ProgressChanged", ex, string.Empty);
            }
        }


    }
}

/*
 * Opens and reopens the mutual fund order forms, sets which menus show for the logged-in user, and
 * handles the MDI window commands. Each modify method closes any open copy of its form and sets
 * the shared order type in clsVariables. It then builds a new form on mobjSocketLayer, fills it
 * from the active row of a book or pending-orders grid, shows it and sets the matching loaded
 * flag. The loaded flags in clsVariables and the form fields on frmMDI are expected to change
 * together, and each method here keeps them in step. Most methods catch any exception and log it
 * under the Trade category, so a failure shows the user no error message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Drawing.Text;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region OWS

        /// <summary>
        /// Reopens the SIP/SWP order entry form with the order at the active row of the SIP/SWP
        /// book. gobjfrmSIPSWPbookMF must be open and have an active row; otherwise the error is
        /// logged and no form appears.
        /// </summary>
        public void modifyMFSIPSWPOrderRequest()
        {
            try
            {
                if (gobfrmMFESIPSWPOrderEntry != null)
                {
                    gobfrmMFESIPSWPOrderEntry.Close();
                    gobfrmMFESIPSWPOrderEntry = null;
                }

                // This check runs after the close, so while the SIP files are updating, any open
                // form has already been closed and nothing is opened in its place.
                if (clsVariables.gbIsFtpFile)
                {
                    MessageBox.Show("MF SIP files are being updated. Kindly try again later.", "MF SIP Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Every modify method in this file sets gnOrderType to 2 before it opens its form,
                // while AddSchemeToWatch sets 1.
                clsVariables.gnOrderType = 2;

                // The field is always null at this point because the block above clears it, so a
                // new form is always created here.
                if (gobfrmMFESIPSWPOrderEntry == null)
                {
                    gobfrmMFESIPSWPOrderEntry = new frmMFSIPSWPOrderEntry(mobjSocketLayer);
                    gobfrmMFESIPSWPOrderEntry.Owner = this;
                    // The form is filled before Show so it first appears with the selected order's
                    // values, and the row index comes from the book sheet's ActiveRow.
                    gobfrmMFESIPSWPOrderEntry.PopulateFromPendinOrders(gobjfrmSIPSWPbookMF.fpSprSIPSWPBook, gobjfrmSIPSWPbookMF.fpSprSIPSWPBookSheet.ActiveRow.Index);
                    gobfrmMFESIPSWPOrderEntry.Show();
                }
            }
            catch (Exception exp)
            {
                // The error is only logged, with the class and method names, and the user gets no
                // message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trade, "frmMDI", "modifyMFSIPSWPOrderRequest", exp);
            }
        }
        /// <summary>
        /// Opens a fresh Place Request form and marks it as loaded for a non-SIP purchase. The flag
        /// branch assumes the form exists whenever isPlacePurchaseReqLoaded is true, and the else
        /// branch closes a form that exists without the flag.
        /// </summary>
        public void AddSchemeToWatch()
        {
            try
            {
                if (clsVariables.isPlacePurchaseReqLoaded)
                {
                    // This closes the field held by clsMain.gobjFrmMdi, while the null check below
                    // reads this instance's field, so the two only agree when this form is
                    // clsMain.gobjFrmMdi.
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                }
                else if (clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmPlaceRequestMF = null;
                }
                if (gobjfrmPlaceRequestMF == null)
                {
                    gobjfrmPlaceRequestMF = new frmPlaceRequest(mobjSocketLayer);
                    gobjfrmPlaceRequestMF.Owner = this;
                    gobjfrmPlaceRequestMF.Show();
                    // The flags are set only after Show succeeds, so an exception while building
                    // the form leaves isPlacePurchaseReqLoaded unchanged.
                    clsVariables.isPlacePurchaseReqLoaded = true;
                    clsVariables.isCalledFromSip = false;
                    clsVariables.gnOrderType = 1;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trade, "frmMDI", "AddSchemeToWatch", exp);
            }
        }
        /// <summary>
        /// Reopens the MF order entry form with the pending order at the active row of the
        /// pending-orders grid. Unlike the SIP method, the order type is set before any close
        /// happens.
        /// </summary>
        public void modifyOrderRequest()
        {
            try
            {
                clsVariables.gnOrderType = 2;

                // This branch assumes gobjfrmOrderEntryMF is not null whenever isOrderEntryLoaded
                // is true. The else branch handles a form that exists without the flag.
                if (clsVariables.isOrderEntryLoaded)
                {
                    gobjfrmOrderEntryMF.Close();
                    gobjfrmOrderEntryMF = null;
                    // Both flags are cleared with the close and set again once the new form is
                    // shown, so if anything fails in between they stay false.
                    clsVariables.isOrderEntryLoaded = false;
                    clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                }
                else if (gobjfrmOrderEntryMF != null)
                {
                    gobjfrmOrderEntryMF.Close();
                    gobjfrmOrderEntryMF = null;
                }

                if (gobjfrmOrderEntryMF == null)
                {
                    gobjfrmOrderEntryMF = new frmOrderEntryMF(mobjSocketLayer);
                    gobjfrmOrderEntryMF.Owner = this;
                    // objActiveSpread and objActiveSheet are the grid the pending-orders form is
                    // currently showing. The order at that sheet's active row fills the new form.
                    gobjfrmOrderEntryMF.PopulateFromPendinOrders(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRow.Index);
                    gobjfrmOrderEntryMF.Show();
                    clsVariables.isOrderEntryLoaded = true;
                    // Setting both flags to true marks this form as opened from pending orders
                    // rather than as a new entry.
                    clsVariables.isOrderEntryLoadedFromPendingOrders = true;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trade, "frmMDI", "modifyOrderRequest", exp);
            }
        }
        /// <summary>
        /// Reopens the MFD order entry form from the active pending-orders row, then moves focus to
        /// the field that suits the loaded transaction type.
        /// </summary>
        public void modifyMFDOrderRequest()
        {
            try
            {
                if (clsVariables.isMFDOrderEntryLoaded)
                {
                    gobjfrmMFDOrderEntryMF.Close();
                    gobjfrmMFDOrderEntryMF = null;
                    clsVariables.isMFDOrderEntryLoaded = false;
                }
                else if (gobjfrmMFDOrderEntryMF != null)
                {
                    gobjfrmMFDOrderEntryMF.Close();
                    gobjfrmMFDOrderEntryMF = null;
                }
                // Here the order type is set after the close, which differs from
                // modifyOrderRequest, but it is still set before the new form is built.
                clsVariables.gnOrderType = 2;

                if (gobjfrmMFDOrderEntryMF == null)
                {
                    gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjSocketLayer);
                    gobjfrmMFDOrderEntryMF.Owner = this;
                    gobjfrmMFDOrderEntryMF.PopulateFromPendinOrders(gobjfrmPendingOrdersMF.objActiveSpread, gobjfrmPendingOrdersMF.objActiveSheet.ActiveRow.Index);
                    gobjfrmMFDOrderEntryMF.Show();

                    // cboPurcRdm holds what PopulateFromPendinOrders loaded, and the match is
                    // exact and case-sensitive. PURCHASE puts focus in txtAmount and REDEEM puts
                    // it in txtUnits, while any other text leaves focus where Show placed it.
                    if (gobjfrmMFDOrderEntryMF.cboPurcRdm.Text == "PURCHASE")
                    {
                        gobjfrmMFDOrderEntryMF.txtAmount.Focus();
                    }
                    else if (gobjfrmMFDOrderEntryMF.cboPurcRdm.Text == "REDEEM")
                    {
                        gobjfrmMFDOrderEntryMF.txtUnits.Focus();
                    }
                    // The loaded flag is set last, so an exception during populate, show or focus
                    // leaves it false.
                    clsVariables.isMFDOrderEntryLoaded = true;
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trade, "frmMDI", "modifyMFDOrderRequest", exp);
            }
        }
        /// <summary>
        /// Shows an Open dialog that starts in the user's Personal folder and lists text files
        /// first, with an all-files option.
        /// </summary>
        private void OpenFile(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog = new OpenFileDialog();
            OpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            OpenFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

            if (OpenFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string file = OpenFileDialog.FileName;
            }
        }
        /// <summary>
        /// Shows a Save dialog with the same starting folder and filter as OpenFile.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            SaveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

            if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                string file = SaveFileDialog.FileName;
            }
        }
        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form in the application, not only the MDI
            // children.
            Application.Exit();
        }
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void TileVerticleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // LayoutMdi arranges only the MDI child windows, and forms attached through Owner are
            // not moved.
            LayoutMdi(MdiLayout.TileVertical);
        }
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }
        /// <summary>
        /// Form.MdiChildren returns a new array, so closing a child inside the loop does not change
        /// the collection being looped over.
        /// </summary>
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Form ChildForm in MdiChildren)
            {
                ChildForm.Close();
            }
        }
        /// <summary>
        /// Shows, hides, enables or disables the MF menus based on the organisation code and the
        /// login user type. For the two organisation codes, the first block makes ETF and dividend
        /// query follow gbETF and gbDividendQuery and hides cash flow and FATCA. Operator users are
        /// then split by whether a client is set, and user type 'T' gets its own layout. Any other
        /// user type keeps only what the first block set.
        /// </summary>
        public void OWSMFEnableDisableMenus()
        {
            if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation=="FENSANOR")
            {     
                if (clsVariables.gbETF)
                {
                    this.mnuETF.Visible = true;
                    this.mnuETF.Enabled = true;
                }
                else
                {
                    this.mnuETF.Enabled = false;
                    this.mnuETF.Visible = false;
                }
                this.mnuCashFlow.Visible = false;
                if (clsVariables.gbDividendQuery)
                {
                    this.mnuDividendQuery.Visible = true;
                    this.mnuDividendQuery.Enabled = true;
                }
                else
                {
                    this.mnuDividendQuery.Enabled = false;
                    this.mnuDividendQuery.Visible = false;

                }
                this.mnuFATCA.Visible = false;
            }
            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
            {
                // A null or empty client id both mean no client is active, which is the state
                // ResetDataOWSClienLogOff leaves. In that case the client menus are hidden and
                // disabled and the method returns.
                if (clsVariables.gstrClientId == string.Empty || clsVariables.gstrClientId == null)
                {
                    this.mnuMFOrderEntry.Visible = false;
                    this.mnuQueryMF.Visible = false;

                    this.mnuMFOrderEntry.Enabled = false;
                    this.mnuQueryMF.Enabled = false;
                    this.mnuOrderQuery.Enabled = false;
                    this.mnuPlaceRequest.Enabled = false;
                    this.mnuRegisterSip.Enabled = false;
                    
                    this.mnuSchemeList.Visible = false;
                    this.mnuSchemeList.Enabled = false;

                    this.mnuETF.Visible = false;
                    this.mnuSIPSWPQuery.Visible = false;
                    this.mnuSwitchOrderBookQuery.Visible = false;
                    this.mnuSTPOrderBookQuery.Visible = false;

                    this.mnuCashFlow.Visible = false;

                    this.mnuSchemeList.Visible = false;
                    this.mnuDividendQuery.Visible = false;

                    this.mnuSchemeList.Visible = false;
                    return;
                }
                else
                {
                    // A client is set, so the core order, query, pending-orders and request menus
                    // are shown and enabled before the organisation-specific rules below adjust
                    // them.
                    this.mnuSchemeList.Visible = true;
                    this.mnuSchemeList.Enabled = true;
                    this.mnuMFOrderEntry.Visible = true;
                    this.mnuQueryMF.Visible = true;

                    this.mnuMFOrderEntry.Enabled = true;

                    this.mnuSIPSWPQuery.Visible = true;
                    this.mnuSwitchOrderBookQuery.Visible = true;
                    this.mnuSTPOrderBookQuery.Visible = true;            

                    this.mnuQueryMF.Enabled = true;
                    this.mnuOrderQuery.Enabled = true;

                    this.mnuPendingOrders.Enabled = true;
                    this.mnuGTDOrderBook.Enabled = true;
                    this.mnuPlaceRequest.Enabled = true;
                    this.mnuRegisterSip.Enabled = true;
					
					// For the two organisation codes, ETF and dividend query again follow their
					// flags and cash flow stays hidden. Every other organisation gets cash flow,
					// scheme list, dividend query, ETF and the three order-book queries shown and
					// enabled.
					if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                    {     
						if (clsVariables.gbETF)
						{
							this.mnuETF.Visible = true;
							this.mnuETF.Enabled = true;
						}
						else
						{
							this.mnuETF.Enabled = false;
							this.mnuETF.Visible = false;
						}
                        this.mnuCashFlow.Visible = false;
                        if (clsVariables.gbDividendQuery)
                        {
                            this.mnuDividendQuery.Visible = true;
                            this.mnuDividendQuery.Enabled = true;
                        }
                        else
                        {
                            this.mnuDividendQuery.Enabled = false;
                            this.mnuDividendQuery.Visible = false;

                        }
					}
                    else
                    {
                        this.mnuCashFlow.Visible = true;
                        this.mnuSchemeList.Visible = true;
                        this.mnuDividendQuery.Visible = true;
                        this.mnuSchemeList.Visible = true;
                        this.mnuSchemeList.Enabled = true;

                        this.mnuETF.Visible = true;
                        this.mnuETF.Enabled = true;

                        this.mnuSIPSWPQuery.Visible = true;
                        this.mnuSIPSWPQuery.Enabled = true;
                        this.mnuSwitchOrderBookQuery.Visible = true;
                        this.mnuSwitchOrderBookQuery.Enabled = true;
                        this.mnuSTPOrderBookQuery.Visible = true;
                        this.mnuSTPOrderBookQuery.Enabled = true;
                    }
                    // This block runs after that split, so for the three codes listed here the
                    // SIP/SWP, switch and STP queries always end up visible and enabled.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")
                    {
                        this.mnuSIPSWPQuery.Visible = true;
                        this.mnuSIPSWPQuery.Enabled = true;
                        this.mnuSwitchOrderBookQuery.Visible = true;
                        this.mnuSwitchOrderBookQuery.Enabled = true;
                        this.mnuSTPOrderBookQuery.Visible = true;
                        this.mnuSTPOrderBookQuery.Enabled = true;
                    }
                    return;
                }
            }
            else if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                // User type 'T' has no client check and does not touch mnuOrderQuery. That menu
                // keeps the state it had before this call.
                this.mnuMFOrderEntry.Visible = true;
                this.mnuQueryMF.Visible = true;

                this.mnuMFOrderEntry.Enabled = true;

                this.mnuQueryMF.Enabled = true;
                this.mnuPendingOrders.Enabled = true;
                this.mnuGTDOrderBook.Enabled = true;
                this.mnuPlaceRequest.Enabled = true;
                this.mnuRegisterSip.Enabled = true;
                mnuFATCA.Visible = false;
                if (clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                {
					if (clsVariables.gbETF)
					{
						this.mnuETF.Visible = true;
						this.mnuETF.Enabled = true;
                    }
					else
					{
						this.mnuETF.Enabled = false;
						this.mnuETF.Visible = false;
					}
                    this.mnuCashFlow.Visible = false;
                    if (clsVariables.gbDividendQuery)
                    {
                        this.mnuDividendQuery.Visible = true;
                        this.mnuDividendQuery.Enabled = true;
                    }
                    else
                    {
                        this.mnuDividendQuery.Enabled = false;
                        this.mnuDividendQuery.Visible = false;

                    }
				}
				else
				{
					// Organisations outside the two codes get cash flow, scheme list and dividend
					// query shown, and ETF shown and enabled.
					this.mnuCashFlow.Visible = true;
					this.mnuSchemeList.Visible = true;
					this.mnuDividendQuery.Visible = true;
					this.mnuSchemeList.Visible = true;
					this.mnuSchemeList.Enabled = true;
                    if (clsVariables.gstrOrganisation != "LANNELIA"  || clsVariables.gstrOrganisation != "FENSANOR")
                    {
                        this.mnuETF.Visible = true;
                        this.mnuETF.Enabled = true;
                    }
                    if (clsVariables.gbETF)
                    {
                        this.mnuETF.Visible = true;
                        this.mnuETF.Enabled = true;
                    }
                    
                    // Only Enabled is set here, unlike the operator branch, so the visibility of
                    // these three queries stays as it was.
                    if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "NORBENO")
                    {
                        this.mnuSIPSWPQuery.Enabled = true;
                        this.mnuSwitchOrderBookQuery.Enabled = true;
                        this.mnuSTPOrderBookQuery.Enabled = true;
                    }
				}
                return;
            }
        }
        /// <summary>
        /// Clears every client-scoped global at client log-off, with the KYC character set to the
        /// null character. The empty client id then makes OWSMFEnableDisableMenus hide the client
        /// menus for operator users.
        /// </summary>
        public void ResetDataOWSClienLogOff()
        {
            clsVariables.gstrClientId = string.Empty;
            clsVariables.gsKYC = '\0';
            clsVariables.gstrMFBseClientPriv = string.Empty;
            clsVariables.gstrMFNseClientPriv = string.Empty;
            clsVariables.gstrMFDClientPriv = string.Empty;
            clsVariables.gstrSecondHolder = string.Empty;
            clsVariables.gstrThirdHolder = string.Empty;
            clsVariables.gstrOwsClientPrivilege = string.Empty;
        }
        /// <summary>
        /// Refreshes the session label on the MF order entry form and the SIP/SWP order entry form
        /// from the trimmed exchange text, passing "SP" to GetMktStatus.
        /// </summary>
        public void UpdateMarketStatusOE()
        {
            try
            {
                // The checks run left to right and stop at the first false one, so the form is
                // only read after the loaded flag and the null check pass.
                if (clsVariables.isOrderEntryLoaded && gobjfrmOrderEntryMF != null && gobjfrmOrderEntryMF.Visible)
                {
                    // The label is cleared first, so if GetMktStatus throws, it stays blank
                    // instead of showing the old status.
                    gobjfrmOrderEntryMF.lblSession.Text = string.Empty;
                    gobjfrmOrderEntryMF.lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(gobjfrmOrderEntryMF.cboExch.Text.Trim(), "SP");
                }
                // Both updates share one try block, so an exception on the first form skips the
                // SIP/SWP update as well.
                if (gobfrmMFESIPSWPOrderEntry != null && gobfrmMFESIPSWPOrderEntry.Visible)
                {
                    gobfrmMFESIPSWPOrderEntry.lblSession.Text = string.Empty;
                    gobfrmMFESIPSWPOrderEntry.lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(gobfrmMFESIPSWPOrderEntry.cboExch.Text.Trim(), "SP");
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trade, "frmMDI", "UpdateMarketStatusOE-MF", exp);
            }
        }
        public void OnQueryDataReceived(string str)
        {
        }
        #endregion

        public void mnuNewWatch_Click(object sender, EventArgs e)
        {
            // The menu handler only forwards to NewWatchClick, which has no event arguments.
            NewWatchClick();
        }
        /// <summary>
        /// Always ends with a newly created market watch form when it runs, replacing any open one.
        /// If isMKTWatchloaded is true but gobjfrmMKTWatch is null, neither branch runs and nothing
        /// opens.
        /// </summary>
        public void NewWatchClick()
        {
            try
            {
                if (!clsVariables.isMKTWatchloaded)
                {
                    gobjfrmMKTWatch = new frmMKTWatch(mobjSocketLayer);
                    gobjfrmMKTWatch.Owner = clsMain.gobjFrmMdi;
                    gobjfrmMKTWatch.ShowInTaskbar = false;
                    gobjfrmMKTWatch.Show();
                    // The saved watch list is compared and then populated, both after Show, and
                    // both branches use the same order.
                    gobjfrmMKTWatch.CompareSavedWatchList();
                    gobjfrmMKTWatch.PopulateSavedWatchList();
                    clsVariables.isMKTWatchloaded = true;
                    // The grid gets focus last, after the saved lists have filled it.
                    gobjfrmMKTWatch.fpsMktWatch.Focus();
                }
                else if (gobjfrmMKTWatch != null)
                {
                    // mblToBeSaved is set to false before Close, so the form being replaced closes
                    // with that field false.
                    gobjfrmMKTWatch.mblToBeSaved = false;
                    gobjfrmMKTWatch.Close();
                    gobjfrmMKTWatch = new frmMKTWatch(mobjSocketLayer);
                    gobjfrmMKTWatch.Owner = clsMain.gobjFrmMdi;
                    gobjfrmMKTWatch.ShowInTaskbar = false;
                    gobjfrmMKTWatch.Show();
                    gobjfrmMKTWatch.CompareSavedWatchList();
                    gobjfrmMKTWatch.PopulateSavedWatchList();
                    clsVariables.isMKTWatchloaded = true;
                    gobjfrmMKTWatch.fpsMktWatch.Focus();
                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trade, "frmMDI", "NewWatchClick", exp);
            }
        }
        public void mnuPurchase_Click(object sender, EventArgs e)
        {
            // If the order entry form is already loaded, it is activated first, and PurchaseClick
            // then runs in either case.
            if (clsVariables.isOrderEntryLoaded)
            {
                gobjfrmOrderEntryMF.Activate();
            }
            PurchaseClick();
        }
    }
}

/*
 * Handles two socket responses about client brokerage schemes and opens the child windows behind
 * several menu items: limits, security details, obligations, hold/release, demat balance, ETF,
 * mutual fund place request, unit holding and SIP/SWP modification. Most openers follow one
 * sequence: ask any existing form to unload or close, drop the reference if the form is no longer
 * visible, then build a new form around the shared mobjSocketLayer, set its owner and show it. The
 * form reference fields and the loaded flags in clsVariables and gobjclsVariable are shared across
 * these methods, so later code reads the state that earlier calls leave behind.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.Security.Authentication;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RaldeVia;
using RaldeVia.DrataVex;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : System.Windows.Forms.Form
	{

        #region "Interactive Events"

        private void mobjSocketLayer_TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR_RECEIVED(byte[] data)
		{
			try
			{
				INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR objArrBrokeDetails = default(INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR);
				objArrBrokeDetails = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP_HDR>.GetStructure(data);
				// Twiddle is called on the parsed structure before any field is read, and the same
				// step follows every parse in this region.
				objArrBrokeDetails.Twiddle();
				// A header with no error and zero records means no detail messages will follow, so
				// the history table is updated for today with a zero count. A header that has
				// records, or that carries an error, is parsed and then ignored.
				if (objArrBrokeDetails.IntRespHeader.ErrorId == 0 && objArrBrokeDetails.NoOfRecord == 0) {
					//***Update history table when no record found
					MiraVex.clsBALCommon.gobjclsFunction.UpdateHistoryTable("BROKERAGE_DETAILS", true, 0, DateAndTime.Today.ToString());
				}

			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmBrokerageDetails", "mobjSocketLayer_TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR_RECEIVED", ex, string.Empty);
			}
		}

		private void mobjSocketLayer_TC_INT_OWS_BROKERAGE_DETAILS_RESP_RECEIVED(byte[] data)
		{
			try
			{
				INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP objArrBrokeDetails = default(INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP);

				objArrBrokeDetails = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP>.GetStructure(data);
				objArrBrokeDetails.Twiddle();

				// Responses with a nonzero ErrorId are dropped without logging. Each good record
				// is appended to mlstArrBrokeDetails, and the whole accumulated list is passed by
				// reference to the update on every record, not only the new one.
				if (objArrBrokeDetails.IntRespHeader.ErrorId == 0) {
                    //*** Adding to list
                    mlstArrBrokeDetails.Add(objArrBrokeDetails);

					//***Update datatable in DB 
					MiraVex.clsBALCommon.gobjclsBrokerageDetails.TcpUpdateBrokerageDetails(ref mlstArrBrokeDetails);
				}


			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmBrokerageDetails", "mobjSocketLayer_TC_INT_OWS_BROKERAGE_DETAILS_RESP_RECEIVED", ex, string.Empty);
			}
		}

		#endregion

		#region Common Operations

		private void mnuViewLimits_Click(System.Object sender, System.EventArgs e)
		{
			try {

				// UnloadForm is called first. Only a form that is no longer visible afterwards is
				// discarded and rebuilt. If it stays visible, the create block is skipped and
				// nothing new is shown.
				if (gobjfrmViewLimits != null && !gobjfrmViewLimits.IsDisposed) {
					gobjfrmViewLimits.UnloadForm();
				}
				if (gobjfrmViewLimits != null) {
					if (gobjfrmViewLimits.Visible == false) {
						gobjfrmViewLimits = null;
					}
				}
				if (gobjfrmViewLimits == null) {
					gobjfrmViewLimits = new frmViewLimits(mobjSocketLayer);
					gobjfrmViewLimits.Owner = this;
					gobjfrmViewLimits.StartPosition = FormStartPosition.CenterScreen;
					gobjfrmViewLimits.Show();
					gobjfrmViewLimits.Focus();
				}
			} catch (Exception ex) {
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "mnuViewLimits_Click", ex, string.Empty);
			}

		}

		public void OpenSecurityDetails()
		{
			try {
				// Unlike mnuViewLimits_Click, the reference is never cleared here. A new form is
				// built only when gobjfrmSecurityDetails is already null.
				if (gobjfrmSecurityDetails != null && !gobjfrmSecurityDetails.IsDisposed) {
					gobjfrmSecurityDetails.UnloadForm();
				}
				if (gobjfrmSecurityDetails == null) {
					gobjfrmSecurityDetails = new frmSecurityDetails(mobjSocketLayer);
					gobjfrmSecurityDetails.Owner = this;
					gobjfrmSecurityDetails.StartPosition = FormStartPosition.CenterScreen;
					gobjfrmSecurityDetails.Show();
					gobjfrmSecurityDetails.Focus();
				}
			} catch (Exception ex) {
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "openSecurityDetails", ex, string.Empty);
			}
		}


		public void OpenObligations()
		{
			try {
				// Same shape as OpenSecurityDetails: after UnloadForm the field is not set to
				// null, so creation depends on the field already being null.
				if (gobjfrmObligation != null && !gobjfrmObligation.IsDisposed) {
					gobjfrmObligation.UnloadForm();
				}
				if (gobjfrmObligation == null) {
					gobjfrmObligation = new frmObligation(mobjSocketLayer);
					gobjfrmObligation.Owner = this;
					gobjfrmObligation.StartPosition = FormStartPosition.CenterScreen;
					gobjfrmObligation.Show();
					gobjfrmObligation.Focus();
				}
			} catch (Exception ex) {
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "OpenObligations", ex, string.Empty);
			}

		}

		#endregion

		#region "Equity And Currency Operations"

		private void mnuadhocHoldRelease_Click(System.Object sender, System.EventArgs e)
		{
			bool _FrmOrderEntry_Visibility = false;
			//function visibility of FrmOrderEntry
			try {
				if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null) {
					_FrmOrderEntry_Visibility = clsMain.gobjFrmMdi.gobjfrmOrderEntry.Visible;
				}

				if (gobjfrmAdhocHoldRelease != null && !gobjfrmAdhocHoldRelease.IsDisposed) {
					gobjfrmAdhocHoldRelease.UnloadForm();
				}
				// When the hidden form is discarded, the gblnFromMF and gblnAdhocFromBuyBack flags
				// are reset as well. This keeps a later open from inheriting the mode of an
				// earlier mutual fund or buyback launch.
				if (gobjfrmAdhocHoldRelease != null) {
					if (gobjfrmAdhocHoldRelease.Visible == false) {
						gobjfrmAdhocHoldRelease = null;
						if (MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF) {
							MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF = false;
						}
						clsVariables.gblnAdhocFromBuyBack = false;
					}
				}

				if (gobjfrmAdhocHoldRelease == null) {
					gobjfrmAdhocHoldRelease = new frmAdhocHoldRelease(mobjSocketLayer);
					// The owner is the global MDI instance clsMain.gobjFrmMdi rather than this,
					// unlike mnuViewLimits_Click.
					gobjfrmAdhocHoldRelease.Owner = clsMain.gobjFrmMdi;
					gobjfrmAdhocHoldRelease.StartPosition = FormStartPosition.CenterScreen;
					gobjfrmAdhocHoldRelease.Show();
					gobjfrmAdhocHoldRelease.Focus();
				}
			} catch (Exception ex) {
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "mnuadhocHoldRelease_Click", ex, string.Empty);
			}
		}

		private void mnuDematBalance_Click(System.Object sender, System.EventArgs e)
		{
			try {

				if (gobjfrmDematBalance != null && !gobjfrmDematBalance.IsDisposed) {
					// This handler uses CloseForm instead of UnloadForm and, unlike
					// OpenDematBalance, leaves gblnDematFromMF unchanged.
					gobjfrmDematBalance.CloseForm();
				}
				if (gobjfrmDematBalance != null) {
					if (gobjfrmDematBalance.Visible == false) {
						gobjfrmDematBalance = null;
					}
				}
				if (gobjfrmDematBalance == null) {
					gobjfrmDematBalance = new frmDematBalance(mobjSocketLayer);
					gobjfrmDematBalance.Owner = clsMain.gobjFrmMdi;
					gobjfrmDematBalance.StartPosition = FormStartPosition.CenterScreen;
					gobjfrmDematBalance.Show();
					gobjfrmDematBalance.Focus();
				}
			} catch (Exception ex) {
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "mnuDematBalance_Click", ex, string.Empty);
			}

		}

		#endregion

		#region "Mutual Fund Operations"

		private void eTFToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try {
				// Any existing ETF form is closed and cleared without a visibility check, so every
				// click shows a fresh form. No StartPosition is set here.
				if (clsMain.gobjFrmMdi.gobjfrmETF != null) {
					clsMain.gobjFrmMdi.gobjfrmETF.Close();
					clsMain.gobjFrmMdi.gobjfrmETF = null;
				}

				if (clsMain.gobjFrmMdi.gobjfrmETF == null) {
					clsMain.gobjFrmMdi.gobjfrmETF = new frmETF(mobjSocketLayer);
					clsMain.gobjFrmMdi.gobjfrmETF.Owner = clsMain.gobjFrmMdi;
					clsMain.gobjFrmMdi.gobjfrmETF.ShowInTaskbar = false;
					clsMain.gobjFrmMdi.gobjfrmETF.Show();
				}
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "eTFToolStripMenuItem_Click", ex, string.Empty);
			}
		}

		public void PlaceRequestClick(bool lbSipValue)
		{
			// An operator user with no selected client id returns at once, before the try block.
			// Nothing is closed or opened in that case.
			if (MiraVex.clsBALCommon.gobjclsLogin.UserType == MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
			{
				if (string.IsNullOrEmpty(MiraVex.clsVariables.gstrClientId))
				{
					return;
				}
			}

			try
			{
				// Either branch closes and clears the current request form, so from here on
				// gobjfrmPlaceRequestMF is null unless a later step rebuilds it.
				if (clsVariables.isPlacePurchaseReqLoaded)
				{
					gobjfrmPlaceRequestMF.Close();
					gobjfrmPlaceRequestMF = null;
				}
				else if (gobjfrmPlaceRequestMF != null)
				{
					gobjfrmPlaceRequestMF.Close();
					gobjfrmPlaceRequestMF = null;
				}

				// The SIP flag is stored globally before the check below, so it holds even when
				// the method returns early with the "not allowed" message.
				MiraVex.clsVariables.isCalledFromSip = lbSipValue;

				// The SIP check runs only when called for SIP and a market watch form exists with
				// a non-blank active row. Otherwise no eligibility check is made.
				if (MiraVex.clsVariables.isCalledFromSip && clsMain.gobjFrmMdi.gobjfrmMKTWatch != null)
				{
					if (MiraVex.clsBALCommon.gobjclsFunction.IsRowBlank(clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch, clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex) == false)
					{
						// Column 1 of the active market watch row gives the exchange, and column
						// 33 gives the scheme id.
						string lstrExchange = clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 1].Text.Trim();
						string lstrSchemeID = clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.Cells[clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex, 33].Text.Trim();
						// Single quotes are doubled before the values are put into the SQL text.
						// For example, a scheme id A'B becomes A''B inside the quoted literal.
						DataTable ldtSip = MiraVex.clsBALCommon.gobjclsFunction.ExecuteReader("SELECT count(*) from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + lstrSchemeID.Replace("'", "''") + "' and MSM_EXCHANGE_ID ='" + lstrExchange.Replace("'", "''") + "' and MSM_MF_SIP_ALLOWED ='Y'");
						// Three outcomes block the request with the same message: a null table, an
						// empty table, or a count of 0 SIP-allowed master rows for the scheme and
						// exchange.
						if (ldtSip != null)
						{
							if (ldtSip.Rows.Count > 0)
							{
								if (MiraVex.clsBALCommon.gobjclsFunction.ConvertToInt(ldtSip.Rows[0][0].ToString()) == 0)
								{
									System.Windows.Forms.MessageBox.Show("SIP is not allowed in the selected scheme.", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
									return;
								}
							}
							else
							{
								System.Windows.Forms.MessageBox.Show("SIP is not allowed in the selected scheme.", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
								return;
							}
						}
						else
						{
							System.Windows.Forms.MessageBox.Show("SIP is not allowed in the selected scheme.", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
							return;
						}
					}
				}
				if (gobjfrmPlaceRequestMF == null)
				{
					gobjfrmPlaceRequestMF = new frmPlaceRequest(mobjSocketLayer);
					gobjfrmPlaceRequestMF.Owner = clsMain.gobjFrmMdi;
					gobjfrmPlaceRequestMF.ShowInTaskbar = false;
					gobjfrmPlaceRequestMF.StartPosition = FormStartPosition.CenterScreen;
					// When the market watch is loaded and its active row holds data, the form is
					// shown first, then filled from that row, and the focus goes to the purchase
					// button. Without a usable row, the focus goes to the exchange combo instead,
					// but only when no market watch is loaded.
					if (clsVariables.isMKTWatchloaded)
					{
						if (MiraVex.clsBALCommon.gobjclsFunction.IsRowBlank(clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch, clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex) == false)
						{
							gobjfrmPlaceRequestMF.Show();
							gobjfrmPlaceRequestMF.PopulateFromMarketWatch(clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatch, clsMain.gobjFrmMdi.gobjfrmMKTWatch.fpsMktWatchSheet.ActiveRowIndex);
							gobjfrmPlaceRequestMF.btPurchase.Focus();
						}
						else
						{
							gobjfrmPlaceRequestMF.Show();
						}
					}
					else
					{
						gobjfrmPlaceRequestMF.Show();
						gobjfrmPlaceRequestMF.cboExch.Focus();
					}
					MiraVex.clsVariables.isPlacePurchaseReqLoaded = true;
					// Order type 1 is set for a purchase or redeem request here, while
					// modifySIPSWPOrderRequest sets 2.
					MiraVex.clsVariables.gnOrderType = 1;
				}

				// The redeem and purchase buttons are made visible on every call. SIP and SWP are
				// only ever turned on here, when distribution is allowed, and are never hidden by
				// this method.
				gobjfrmPlaceRequestMF.btnRedeem.Visible = true;
				gobjfrmPlaceRequestMF.btPurchase.Visible = true;

				if (MiraVex.clsVariables.gbDistributionAllowed)
				{
					gobjfrmPlaceRequestMF.btnSIP.Visible = true;
					gobjfrmPlaceRequestMF.btnSWP.Visible = true;
				}


			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "PlaceRequestClick", ex, string.Empty);
			}
		}

		private void mnuHoldRel_Click(System.Object sender, System.EventArgs e)
		{
			bool _FrmOrderEntry_Visibility = false;
			//function visibility of FrmOrderEntry
			try
			{
				if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
				{
					_FrmOrderEntry_Visibility = clsMain.gobjFrmMdi.gobjfrmOrderEntry.Visible;
				}

				// This handler matches mnuadhocHoldRelease_Click, except that it sets gblnFromMF
				// to true for the new form and keeps the form out of the taskbar.
				if (gobjfrmAdhocHoldRelease != null && !gobjfrmAdhocHoldRelease.IsDisposed)
				{
					gobjfrmAdhocHoldRelease.UnloadForm();
				}
				if (gobjfrmAdhocHoldRelease != null)
				{
					if (gobjfrmAdhocHoldRelease.Visible == false)
					{
						gobjfrmAdhocHoldRelease = null;
						if (MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF)
						{
							MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF = false;
						}
						clsVariables.gblnAdhocFromBuyBack = false;
					}
				}

				if (gobjfrmAdhocHoldRelease == null)
				{
					gobjfrmAdhocHoldRelease = new frmAdhocHoldRelease(mobjSocketLayer);
					// The flag is raised right after construction and before Show, so any code the
					// form runs while it loads or shows already reads the mutual fund mode.
					MiraVex.clsBALCommon.gobjclsVariable.gblnFromMF = true;
					gobjfrmAdhocHoldRelease.Owner = clsMain.gobjFrmMdi;
					gobjfrmAdhocHoldRelease.ShowInTaskbar = false;
					gobjfrmAdhocHoldRelease.StartPosition = FormStartPosition.CenterScreen;
					gobjfrmAdhocHoldRelease.Show();
					gobjfrmAdhocHoldRelease.Focus();
				}
			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "mnuadhocHoldRelease_Click", ex, string.Empty);
			}
		}

		private void unitHoldingToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			try
			{
				// The unit holding form is closed and its flag cleared whether the flag or only
				// the reference shows it as open.
				if (clsVariables.isUnitHoldingLoaded)
				{
					clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Close();
					clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = null;
					clsVariables.isUnitHoldingLoaded = false;
				}
				else if (clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF != null)
				{
					clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF.Close();
					clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = null;
					clsVariables.isUnitHoldingLoaded = false;
				}

				// The query unit holding form gets the same treatment. After this block
				// isQueryUnitHoldingLoaded is always false, so the create block below always runs.
				if (clsVariables.isQueryUnitHoldingLoaded)
				{
					clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.Close();
					clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF = null;
					clsVariables.isQueryUnitHoldingLoaded = false;
				}
				else if (clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF != null)
				{
					clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.Close();
					clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF = null;
					clsVariables.isQueryUnitHoldingLoaded = false;
				}

				if (!clsVariables.isQueryUnitHoldingLoaded)
				{
					clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF = new BNCSUI.frmQueryUnitHolding(mobjSocketLayer);
					clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.Owner = this;
					// gblnDematFromMF is raised before the choice below, so either path sees the
					// mutual fund demat mode.
					MiraVex.clsBALCommon.gobjclsVariable.gblnDematFromMF = true;

					// The query form is shown only when distribution is not allowed and a BSE or
					// NSE mutual fund flag is set. Otherwise the query form's OpenDematBalance is
					// called with this click's sender and event args.
					if (clsVariables.gbDistributionAllowed == false && (MiraVex.clsVariables.gblnBSEMF || MiraVex.clsVariables.gblnNSEMF))
					{
						clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.Show();
					}
					else
					{
						clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.OpenDematBalance(sender, e);
					}
					clsVariables.isQueryUnitHoldingLoaded = true;
				}

			}
			catch (Exception ex)
			{
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "unitHoldingToolStripMenuItem_Click", ex, string.Empty);
			}
		}

		/// <summary>
		/// There is no try/catch here, so any exception from closing or opening the form reaches
		/// the caller.
		/// </summary>
		public void OpenDematBalance()
		{
            if (gobjfrmDematBalance != null && !gobjfrmDematBalance.IsDisposed)
			{
				gobjfrmDematBalance.CloseForm();
			}
			if (gobjfrmDematBalance != null)
			{
				if (gobjfrmDematBalance.Visible == false)
				{
					gobjfrmDematBalance = null;
				}
			}
			// The flag is set even when the existing form stays visible and no new form is
			// created.
			MiraVex.clsBALCommon.gobjclsVariable.gblnDematFromMF = true;
			if (gobjfrmDematBalance == null)
			{
				gobjfrmDematBalance = new frmDematBalance(mobjSocketLayer);
				gobjfrmDematBalance.Owner = this;
				gobjfrmDematBalance.StartPosition = FormStartPosition.CenterScreen;
				gobjfrmDematBalance.Show();
				gobjfrmDematBalance.Focus();
			}
		}

		public void modifySIPSWPOrderRequest()
		{

			try {
				// Any existing SIP/SWP entry form is closed and cleared before the file-update
				// check. The check can then return with no form open.
				if (clsVariables.isSIPSWPOrderEntryLoaded) {
					gobjfrmSIPSWPOrderEntryMF.Close();
					gobjfrmSIPSWPOrderEntryMF = null;
					clsVariables.isSIPSWPOrderEntryLoaded = false;
				} else if (gobjfrmSIPSWPOrderEntryMF != null) {
					gobjfrmSIPSWPOrderEntryMF.Close();
					gobjfrmSIPSWPOrderEntryMF = null;
				}

                // While gbIsFtpFile is set, the user is asked to retry later and nothing is
                // opened.
                if (clsVariables.gbIsFtpFile)
                {
                    System.Windows.Forms.MessageBox.Show("MF SIP files are being updated. Kindly try again later.", "MF SIP Update", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }


                clsVariables.gnOrderType = 2;
				if (gobjfrmSIPSWPOrderEntryMF == null) {
					gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjSocketLayer);
					gobjfrmSIPSWPOrderEntryMF.Owner = this;
					// This step needs gobjfrmSIPSWPbookMF and an active row in its sheet. If
					// either is missing, the resulting exception goes to the catch, is logged, and
					// no form is shown. Here the form is filled before Show, the reverse of
					// PlaceRequestClick.
					gobjfrmSIPSWPOrderEntryMF.PopulateFromPendinOrders(gobjfrmSIPSWPbookMF.fpSprSIPSWPBook, gobjfrmSIPSWPbookMF.fpSprSIPSWPBookSheet.ActiveRow.Index);
					gobjfrmSIPSWPOrderEntryMF.Show();
					clsVariables.isSIPSWPOrderEntryLoaded = true;
				}
			} catch (Exception ex) {
				MiraVex.clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmMDI", "modifySIPSWPOrderRequest", ex, string.Empty);
			}
		}

		#endregion
	}
}

/*
 * Handles menu and toolbar events on the main MDI window. It opens or reuses child windows such as
 * the index calculator, the short market-by-price view and the security list. It sets shared flags
 * before opening simultaneous order entry, and forwards toolbar button clicks to the matching menu
 * handlers. It also copies portfolio last-traded-price records from arrPort into shared
 * clsVariables lists, applies the active theme's colors and font to the menu tree, and writes a
 * received trade allocation into the local TRD_ALLOC table. Several handlers read the active MDI
 * child to decide what to do, and the longer handlers catch and log errors rather than rethrowing
 * them.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RKLib.ExportData;
using System;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
	{
		#region Declration
		/// <summary>
		/// Parameterless delegate used to re-run gobjclsUpdateRequest_refreshSecList on the UI
		/// thread through Invoke.
		/// </summary>
		public delegate void GeneralEvent();
		#endregion

		#region Form Events
		/// <summary>
		/// Keeps one shared index calculator. The first click creates it with the order socket
		/// layer, owns it and centers it. Later clicks reuse the same form, recenter it through
		/// SettingsManager and show it again.
		/// </summary>
		void mnuIndexCalculator_Click(object sender, EventArgs e)
        {
            if (gobjfrmIndexCalculator == null)
            {
                gobjfrmIndexCalculator = new frmIndexCalculator(mobjSocketLayer);
                gobjfrmIndexCalculator.Owner = this;
                gobjfrmIndexCalculator.StartPosition = FormStartPosition.CenterScreen;
                gobjfrmIndexCalculator.Show();
                gobjfrmIndexCalculator.Focus();
            }
            else
            {
                // StartPosition only takes effect on a form's first Show, so a reused instance is
                // repositioned explicitly here.
                SettingsManager.SetFormPosition(gobjfrmIndexCalculator, clsConstantsEnums.EnumFormPosition.Center);
                gobjfrmIndexCalculator.Show();
                gobjfrmIndexCalculator.Focus();

            }
        }
		/// <summary>
		/// Rebuilds the flat portfolio lists from the batched records in arrPort. Each batch
		/// contributes NoofRecs trimmed security ids and last traded prices, appended in step, so
		/// entry k of gsPFolioSecurity pairs with entry k of gdPFolioLTP. For example, batches of 3
		/// and 2 records leave gnPFolioMaxRec at 5.
		/// </summary>
		public void GetPortFolioDetails()
		{
			// The shared lists are reset before the try. If the loop throws, they keep whatever
			// was added so far and arrPort is not cleared.
			clsVariables.gnPFolioMaxRec = 0;
			clsVariables.gsPFolioSecurity.Clear();
			clsVariables.gdPFolioLTP.Clear();
			try
			{
				for (int i = 0; i < arrPort.Count; i++)
                {
                    for (int j = 0; j < arrPort[i].NoofRecs; j++)
                    {
                        clsVariables.gsPFolioSecurity.Add(arrPort[i].SecLtpDetailsIn[j].SecurityId.Trim());
                        clsVariables.gdPFolioLTP.Add(arrPort[i].SecLtpDetailsIn[j].LtpPrice);
                    }
					clsVariables.gnPFolioMaxRec += arrPort[i].NoofRecs;
				}
				// Clearing arrPort after copying keeps the same batches from being appended again
				// on the next call.
				arrPort.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "mdi-portfolio", "error in get protfolio funtion", ex, string.Empty,
                 clsConstantsEnums.EnumCriticality.HIGH);

            }
        }
        #endregion
        /// <summary>
        /// Prepares same-exchange simultaneous order entry. When the active child is the blotter,
        /// its CheckSimultaneous must pass or nothing opens.
        /// </summary>
        void mnuSimultaneousSameExch_Click(object sender, EventArgs e)
        {
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;

            try
            {
                if (objForm.GetType() == typeof(frmBlotter))
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmBlotter.CheckSimultaneous())
                    {
                        return;
                    }
                }
                // Both same-exchange flags (blotter and market watch) are set and both
                // across-exchange flags are cleared, so OpenSimultaneousOrderEntry sees only one
                // mode active.
                clsVariables.fromBlotterSimultaneousSameExch = true;
                clsVariables.fromMktWtSimultaneousSameExch = true;
                clsVariables.fromBlotterSimultaneousAcrossExch = false;
                clsVariables.fromMktWtSimultaneousAcrossExch = false;
                clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "mnuSimultaneousSameExch_Click", string.Empty, ex, string.Empty,
                 clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }

        /// <summary>
        /// Same flow as the same-exchange handler, including the blotter check, but it sets the
        /// across-exchange flags and clears the same-exchange ones.
        /// </summary>
        void mnuSimultaneousAcrossExch_Click(object sender, EventArgs e)
        {
            Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            try
            {
                if (objForm.GetType() == typeof(frmBlotter))
                {
                    if (!clsMain.gobjFrmMdi.gobjfrmBlotter.CheckSimultaneous())
                    {
                        return;
                    }
                }
                clsVariables.fromBlotterSimultaneousAcrossExch = true;
                clsVariables.fromMktWtSimultaneousAcrossExch = true;
                clsVariables.fromBlotterSimultaneousSameExch = false;
                clsVariables.fromMktWtSimultaneousSameExch = false;
                clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "mnuSimultaneousAcrossExch_Click", string.Empty, ex, string.Empty,
                 clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }

        /// <summary>
        /// Shows the stored don't-know messages from the local database as blotter popups. Each
        /// row's SM_GENERAL_MESG text gets its own ShowOIPopUp call, in row order. Nothing is shown
        /// when the fetch returns null or the blotter is not open.
        /// </summary>
        void mnuDontKnowMessages_Click(object sender, EventArgs e)
        {
            string messageText = string.Empty;

            try
            {
                DataTable dtDontKnowMsg = clsBALCommon.gobjclsSystemMessages.FetchDontKnowFromLDB();
                if (dtDontKnowMsg != null)
                {
                    if (dtDontKnowMsg.Rows.Count > 0)
                    {
                        for (int for_loop = 0; for_loop < dtDontKnowMsg.Rows.Count; for_loop++)
                        {
                            messageText = Convert.ToString(dtDontKnowMsg.Rows[for_loop]["SM_GENERAL_MESG"]);
                            if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmBlotter.ShowOIPopUp(messageText);
                            }
                        }
                    }
                    else
                    {
                        // With an empty table, the popup is still raised, carrying messageText at
                        // its empty initial value.
                        if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.ShowOIPopUp(messageText);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmMDI",
                    "mnuDontKnowMessages_Click", ex, string.Empty,
                 clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }

        /// <summary>
        /// Opens or brings forward a short market-by-price window for the security selected in the
        /// active child. Windows are kept in GobjMBPCollection under the key
        /// exchange-instrument-securityid, so a repeat request for the same security brings the
        /// open window to front instead of creating another. The blotter and market-watch paths
        /// differ in how the security id is found and how depth data is requested.
        /// </summary>
        void mnuShortMBP_Click(object sender, EventArgs e)
		{
			Form objForm = clsMain.gobjFrmMdi.ActiveMdiChild;
			MarketWatchSnapShot mwSnapShot;
			BlotterSnapShot blottSnapShot;
			string objFormName = string.Empty;
			string securityID = string.Empty;

			try
			{
				// With no active child there is no selection to read, so the handler returns
				// without a message.
				if (objForm == null)
				{
					return;
				}

				if (objForm.GetType() == typeof(frmBlotter))
				{
					blottSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot();
					if (blottSnapShot.SecurityId == string.Empty)
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Security.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}

					// An equity row shown under exchange "ALL" has no single exchange, so the
					// user's own exchange is used for the lookup, the key and the request.
					if (blottSnapShot.InstrumentType == "EQUITY" && blottSnapShot.Exchange == "ALL")
					{
						blottSnapShot.Exchange = clsBALCommon.gobjclsVariable.UserExchange;

					}
					// The security id is looked up from exchange, instrument type and security
					// name, and the first row's SEM_EXCH_SECURITY_ID is taken. For example,
					// exchange E1, instrument EQUITY and id 101 give the key "E1-EQUITY-101".
					securityID = clsBALCommon.gobjclsFunction.GetSecurityID(blottSnapShot.Exchange, blottSnapShot.InstrumentType, blottSnapShot.SecurityName)[0]["SEM_EXCH_SECURITY_ID"].ToString();
					objFormName = blottSnapShot.Exchange + "-" + blottSnapShot.InstrumentType + "-" + securityID;

					if (clsBALCommon.gobjclsVariable.GobjMBPCollection.ContainsKey(objFormName))
					{
						gobjfrmShortMktByPrice = (frmShortMktByPrice)clsBALCommon.gobjclsVariable.GobjMBPCollection[objFormName];
						gobjfrmShortMktByPrice.BringToFront();
						return;
					}

					// The window is added to the collection before its properties are set and it
					// is shown, so the key is already taken if a later step throws.
					gobjfrmShortMktByPrice = new frmShortMktByPrice(mobjSocketLayer, mobjBcastSocketLayer); ;
					clsBALCommon.gobjclsVariable.GobjMBPCollection.Add(objFormName, gobjfrmShortMktByPrice);
					gobjfrmShortMktByPrice.Owner = this;
					gobjfrmShortMktByPrice.MsExchangeId = blottSnapShot.Exchange;
					gobjfrmShortMktByPrice.MsInstrument = blottSnapShot.InstrumentType;
					gobjfrmShortMktByPrice.MsSecurityID = securityID;
					gobjfrmShortMktByPrice.MsSymbol = blottSnapShot.SecurityName;
					gobjfrmShortMktByPrice.MsMktType = blottSnapShot.MktType;
					gobjfrmShortMktByPrice.Show();
					// The grids are cleared after Show and before the request is sent, so the
					// window starts empty until the response arrives.
					gobjfrmShortMktByPrice.ClearGrids();
					// For market type "SS", the request bytes come from the order blotter and go
					// straight to ORS through SendDataToOrs; other types use SendMBPRequest. Both
					// use blottSnapShot.SecurityId rather than the looked-up securityID.
					if (blottSnapShot.MktType == "SS")
					{
						byte[] MbpReq = clsBALCommon.gobjclsorderBlotter.GetMBPForBlotter(blottSnapShot.Exchange, blottSnapShot.SecurityId);
						clsMain.gobjFrmMdi.SendDataToOrs(MbpReq);
					}
					else
					{
						this.SendMBPRequest(blottSnapShot.Exchange, blottSnapShot.SecurityName, blottSnapShot.SecurityId, blottSnapShot.InstrumentType);
					}

				}

				else if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(objForm))
				{
					mwSnapShot = ((frmMarketWatch)objForm).mwControl1.GetDetailsOfCurrentRow();
					if (mwSnapShot.SecurityID == string.Empty)
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Please Select Valid Security.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
					// On this path the key uses the row's own SecurityID directly, with no lookup.
					objFormName = mwSnapShot.ExchID + "-" + mwSnapShot.InstrumentType + "-" + mwSnapShot.SecurityID;

					if (clsBALCommon.gobjclsVariable.GobjMBPCollection.ContainsKey(objFormName))
					{
						gobjfrmShortMktByPrice = (frmShortMktByPrice)clsBALCommon.gobjclsVariable.GobjMBPCollection[objFormName];
						gobjfrmShortMktByPrice.BringToFront();
						return;
					}
					gobjfrmShortMktByPrice = new frmShortMktByPrice(mobjSocketLayer, mobjBcastSocketLayer); ;
					clsBALCommon.gobjclsVariable.GobjMBPCollection.Add(objFormName, gobjfrmShortMktByPrice);
					gobjfrmShortMktByPrice.Owner = this;
					gobjfrmShortMktByPrice.MsExchangeId = mwSnapShot.ExchID;
					gobjfrmShortMktByPrice.MsInstrument = mwSnapShot.InstrumentType;
					gobjfrmShortMktByPrice.MsSecurityID = mwSnapShot.SecurityID;
					gobjfrmShortMktByPrice.MsSymbol = mwSnapShot.SecurityName;
					gobjfrmShortMktByPrice.MsMktType = mwSnapShot.MktType;
					// Expiry date, option type and strike price are set only on the market-watch
					// path; the blotter path leaves them unset.
					gobjfrmShortMktByPrice.MsExpiryDt = mwSnapShot.ExpiryDate;
					gobjfrmShortMktByPrice.MsOptionType = mwSnapShot.OptionType;
					gobjfrmShortMktByPrice.MsStrikePrice = mwSnapShot.StrikePrice;
					gobjfrmShortMktByPrice.Show();
					gobjfrmShortMktByPrice.ClearGrids();
					if (mwSnapShot.MktType == "SS")
					{
						// lsSeqNo is 50006 for "SS" rows and 50007 otherwise, set before the data
						// is requested. "SS" rows are filled through ShowSpreadMBPData instead of
						// SendMBPRequest.
						gobjfrmShortMktByPrice.lsSeqNo = 50006;
						this.ShowSpreadMBPData(mwSnapShot.ExchID, mwSnapShot.SecurityID);
					}
					else
					{
						gobjfrmShortMktByPrice.lsSeqNo = 50007;
						this.SendMBPRequest(mwSnapShot.ExchID, mwSnapShot.SecurityName, mwSnapShot.SecurityID, mwSnapShot.InstrumentType);
					}
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "mnuShortMBP_Click", "mnuShortMBP_Click", ex, string.Empty,
				 clsConstantsEnums.EnumCriticality.CRITICAL);
			}
		}

		#region ToolStrip Index Events
		/// <summary>
		/// Styles the Windows menu items as the menu opens. The loop stops at the first item that
		/// already has the theme background. Once the items have been styled, later openings
		/// therefore return at once, while items before a styled one are still restyled.
		/// </summary>
		void mnuWindows_DropDownOpening(object sender, EventArgs e)
		{
			foreach (ToolStripMenuItem item in mnuWindows.DropDownItems)
			{
				if (item.BackColor == clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor))
				{
					return;
				}
				item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor
					(clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
				item.Font = new Font("Verdana", 8, FontStyle.Regular);
				item.AutoSize = true;
				item.Padding = new Padding(0, -2, 0, -2);
			}
		}
		#endregion

		/// <summary>
		/// gbIndexCombo is set to "1" before GetIndexData runs, so it already holds that value
		/// during the call. The selected position is saved as UserIndex1 only after GetIndexData
		/// returns without throwing.
		/// </summary>
		void tscbInquiry_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				gbIndexCombo = "1";
				GetIndexData(tscbInquiry.Text);
				clsBALCommon.gobjclsVariable.UserIndex1 = tscbInquiry.SelectedIndex;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ERROR_LOG, ex);
			}
		}

		/// <summary>
		/// Same as the first index combo, with gbIndexCombo "2" and the position saved as
		/// UserIndex2.
		/// </summary>
		void tscbInquiry1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				gbIndexCombo = "2";
				GetIndexData(tscbInquiry1.Text);
				clsBALCommon.gobjclsVariable.UserIndex2 = tscbInquiry1.SelectedIndex;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.ERROR_LOG, ex);
			}
		}
		#region Button Events

		/// <summary>
		/// Each toolbar button forwards its sender and arguments to the matching menu handler, so
		/// the toolbar and the menu share one implementation.
		/// </summary>
		void tsbMktbyPrice_Click(object sender, EventArgs e)
		{
			mnuMktByPrice_Click(sender, e);
		}

		void tsbBuy_Click(object sender, EventArgs e)
		{
			mnuBuy_Click(sender, e);
		}

		void tsbSell_Click(object sender, EventArgs e)
		{
			mnuSell_Click(sender, e);
		}

		void tsbPendingOrders_Click(object sender, EventArgs e)
		{
			mnuPendingOrders_Click(sender, e);
		}
		void tsbMktWatch_Click(object sender, EventArgs e)
		{
			// The market watch button opens a new market watch screen through the new-screen menu
			// handler.
			mnuNewScreen_Click(sender, e);
		}

		void tsbActivityLog_Click(object sender, EventArgs e)
		{
			mnuActivityLog_Click(sender, e);
		}

		void tsbPreviousTrades_Click(object sender, EventArgs e)
		{
			mnuPreviousTrades_Click(sender, e);
		}

		void tsbSecList_Click(object sender, EventArgs e)
		{
			mnuSecurityList_Click(sender, e);
		}

        void tsbPreferences_Click(object sender, EventArgs e)
		{
			mnuPreferences_Click(sender, e);
		}

		void tsbExit_Click(object sender, EventArgs e)
		{
			mnuExit_Click(sender, e);

		}

		void tsbSysLock_Click(object sender, EventArgs e)
		{
			mnuSystemLock_Click(sender, e);

		}

		void tsbNetPosition_Click(object sender, EventArgs e)
		{
			mnuNetPosition_Click(sender, e);
		}

        #endregion
        #region RefreshUI

        /// <summary>
        /// Rebuilds the hidden security list form. Both branches end the same way: the field gets a
        /// new hidden frmSecurityList owned by this window, replacing any earlier instance
        /// reference.
        /// </summary>
        void gobjclsUpdateRequest_refreshSecList()
        {
            try
            {
                //*************To call the same method on UI thread which was called on background thread*******************

                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run this method. The return stops the
                    // background-thread call from touching the form itself.
                    this.Invoke(new GeneralEvent(gobjclsUpdateRequest_refreshSecList));
                    return;
                }
                if (gobjfrmSecurityList != null)
                {
					gobjfrmSecurityList = null;
					
					gobjfrmSecurityList = new frmSecurityList();
					gobjfrmSecurityList.Owner = this;
					gobjfrmSecurityList.Hide();
				}
				else
				{
					gobjfrmSecurityList = new frmSecurityList();
					gobjfrmSecurityList.Owner = this;
					gobjfrmSecurityList.Hide();
				}
			}
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "gobjclsUpdateRequest_refreshSecList", "frmMDI-gobjclsUpdateRequest_refreshSecList",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);

            }
        }
        #endregion
        #region Form Functions

        /// <summary>
        /// Applies the active theme. The log-on and index toolbars get FormUIBackColor, and the
        /// main menu bar and its top items get FormMdiMenuBackColor. Drop-down items two levels
        /// deep get FormUIBackColor, regular Verdana 8, auto-size and padding of -2 top and bottom.
        /// </summary>
        private void SetMenuSettings()
        {
            try
            {
                tsLogOn.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor
               (clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                tsIndex.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor
               (clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                mnuMainMenu.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor
               (clsBALCommon.gobjclsVariable.ActiveTheme.FormMdiMenuBackColor);
                foreach (ToolStripMenuItem item in mnuMainMenu.Items)
                {
                    item.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor
                   (clsBALCommon.gobjclsVariable.ActiveTheme.FormMdiMenuBackColor);
                    if (item.Name == "mnuWindows")
                    {
                        for (int i = 0; i < item.DropDownItems.Count; i++)
                        {
                            // In the Windows menu, the entry at position 3 and its sub-items are
                            // left unstyled; every other entry gets the same styling as the other
                            // menus.
                            if (i != 3)
                            {
                                ToolStripMenuItem mnuItem = (ToolStripMenuItem)item.DropDownItems[i];
                                mnuItem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor
                                (clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                                mnuItem.Font = new Font("Verdana", 8, FontStyle.Regular);
                                mnuItem.AutoSize = true;
                                mnuItem.Padding = new Padding(0, -2, 0, -2);
                                foreach (ToolStripMenuItem subitem in mnuItem.DropDownItems)
                                {
                                    subitem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(
                                    clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                                    subitem.Font = new Font("Verdana", 8, FontStyle.Regular);
                                    subitem.AutoSize = true;
                                    subitem.Padding = new Padding(0, -2, 0, -2);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other top-level menus style their children and grandchildren the same
                        // way as the Windows menu.
                        foreach (ToolStripMenuItem childItem in item.DropDownItems)
                        {
                            childItem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(
                            clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                            childItem.Font = new Font("Verdana", 8, FontStyle.Regular);
                            childItem.AutoSize = true;
                            childItem.Padding = new Padding(0, -2, 0, -2);
                            foreach (ToolStripMenuItem childsubitem in childItem.DropDownItems)
                            {
                                childsubitem.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(
                               clsBALCommon.gobjclsVariable.ActiveTheme.FormUIBackColor);
                                childsubitem.Font = new Font("Verdana", 8, FontStyle.Regular);
                                childsubitem.AutoSize = true;
                                childsubitem.Padding = new Padding(0, -2, 0, -2);
                            }

                        }
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "MDI",
                    "SetMenuSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH);

            }
        }
        /// <summary>
        /// Restores the window bounds from the stored _top, _left, _width and _height fields.
        /// </summary>
        private void SetPosition()
        {
            this.Top = _top;
            this.Left = _left;
            this.Width = _width;
            this.Height = _height;
        }
        /// <summary>
        /// Inserts the received trade allocation into the TRD_ALLOC table.
        /// </summary>
        private void InsertTradeAllocation(TRADE_ALLOCATION_UPD_RESP trdAlloc)
        {
            // Builds the insert as one SQL string. Text values are quoted after EscapeSqlText
            // doubles embedded quotes, numeric fields are appended unquoted through ToString, and
            // times use the "dd MMM yyyy HH:mm:ss" format.
            string query = string.Empty;
            try
            {
                // The local serial number is the table's current maximum plus one, so a maximum of
                // 41 gives 42. An empty table returns an empty max value, which starts the
                // numbering at 0.
                query = "select max(TRD_ALLOC_SERIAL_NO) from TRD_ALLOC";
                DataTable dtTrdAlloc = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                if (dtTrdAlloc != null && dtTrdAlloc.Rows[0][0].ToString() != string.Empty)
                {

                    _serialnoTrdAlloc = clsBALCommon.gobjclsFunction.ConvertToInt(dtTrdAlloc.Rows[0][0].ToString()) + 1;
                }
                else
                {
                    _serialnoTrdAlloc = 0;
                }

                query = "Insert into TRD_ALLOC(TRD_ALLOC_INTERNALREFID,TRD_ALLOC_ORDER_NO," +
                "TRD_ALLOC_EXCHANGE_ORDER_NO,TRD_ALLOC_SECURITY_ID,TRD_ALLOC_BS_IND,TRD_ALLOC_PRODUCT_ID,TRD_ALLOC_SERIAL_NO,TRD_ALLOC_EXCH_ID," +
                "TRD_ALLOC_SEGMENT_ID,TRD_ALLOC_OLD_CLIENT_ID,TRD_ALLOC_NEW_CLIENT_ID,TRD_ALLOC_PER," +
                "TRD_ALLOC_QTY,TRD_ALLOC_WAP,TRD_ALLOC_REMARKS,TRD_ALLOC_STATUS," +
                "TRD_ALLOC_TIME,TRD_ALLOC_DLR_ENTITY_ID,TRD_ALLOC_DLR_USER_ID,TRD_ALLOC_SERIAL_NO,TRD_ALLOC_APPROVER,TRD_ALLOC_APPROVAL_TIME," +
                "TRD_ALLOC_CHARGE_PCT" +
                ") values(";
                query += trdAlloc.allocation.TRD_ALLOC_INTERNALREFID.ToString();
                query += "," + trdAlloc.allocation.TRD_ALLOC_ORDER_NO.ToString();
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_EXCH_ORDER_NO)) + "'";
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_SECURITY_ID)) + "'";
                query += ",'" + EscapeSqlText(trdAlloc.allocation.TRD_ALLOC_BS_IND.ToString()) + "'";
                query += ",'" + EscapeSqlText(trdAlloc.allocation.TRD_ALLOC_PRODUCT_ID.ToString()) + "'";
                query += "," + trdAlloc.allocation.TRD_ALLOC_SERIAL_NO.ToString();
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_EXCH_ID)) + "'";
                query += ",'" + EscapeSqlText(trdAlloc.allocation.TRD_ALLOC_SEGMENT_ID.ToString()) + "'";
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_OLD_CLIENT_ID)) + "'";
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_NEW_CLIENT_ID)) + "'";
                query += "," + trdAlloc.allocation.TRD_ALLOC_PER.ToString();
                query += "," + trdAlloc.allocation.TRD_ALLOC_QTY.ToString();
                query += "," + trdAlloc.allocation.TRD_ALLOC_WAP.ToString();
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_REMARKS)) + "'";
                query += ",'" + EscapeSqlText(trdAlloc.allocation.TRD_ALLOC_STATUS.ToString()) + "'";
                // The allocation time from the message is parsed with Convert.ToDateTime. Text it
                // cannot parse throws, so no row is written and the error is logged.
                query += ",'" + Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_DATE_TIME)).ToString("dd MMM yyyy HH:mm:ss") + "'";
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_DLR_ENTITY_ID)) + "'";
                query += ",'" + EscapeSqlText(clsBALCommon.gobjclsFunction.getString(trdAlloc.allocation.TRD_ALLOC_DLR_USER_ID)) + "'";
                query += "," + _serialnoTrdAlloc.ToString();
                // The approver is written as a single space, and the approval time as the local
                // time of insertion.
                query += ",' '";
                query += ",'" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss") + "'";
                query += ",'" + EscapeSqlText(trdAlloc.allocation.TRD_ALLOC_CHARGE_PCT.ToString()) + "')";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(query);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "MDI",
                "InsertTradeAllocation", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH);
            }
        }

        /// <summary>
        /// Doubles every single quote, so it's becomes it''s inside the quoted SQL literal, and
        /// turns null into an empty string.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        #endregion
    }
}

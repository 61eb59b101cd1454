/*
 * Drives the blotter's context-menu actions for the active order-instruction row. These actions
 * switch algo create and modify menu items on or off, send trade-aggregation and reject requests,
 * open the preferences, decimal and simultaneous-entry windows, and save the auto-sort flag to the
 * blotter settings XML. Several handlers read the active row of fpMainSheet by column name and
 * check the user type and dealer against shared static state in clsVariables and clsBALCommon.
 * Algo menus are always reset to disabled before strategy names from Coll_GetAlgoStrategyName turn
 * individual items back on. The trade-aggregation request is filled as an InteractiveStructure
 * struct, serialized and passed to the MDI form's SendDataToOrs, and exceptions in the request
 * handlers are logged rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using System.Runtime.InteropServices;
using System.Xml;
using System.Resources;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using System.Threading;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Data.OleDb;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;
using RKLib.ExportData;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI {
	public partial class frmBlotter : Form {

        #region Algo Modify

        /// <summary>
        /// Shows only the modify item that matches one strategy. The strategy ID is looked up in
        /// Coll_GetAlgoStrategyName, so an ID with no entry leaves all seven modify items disabled.
        /// </summary>
        private void EnableAlgoModifySubMenus(int strategyID)
        {
            // Clears all seven items first, so an item enabled for a previously selected row
            // cannot stay on.
            mnuPOVModify.Enabled = false;
            mnuTWAPModify.Enabled = false;
            mnuVWAPModify.Enabled = false;
            mnuICEBERGModify.Enabled = false;
            mnuCASHARBModify.Enabled = false;
            mnuROLLOVERModify.Enabled = false;
            mnuSWITCHModify.Enabled = false;
            if (clsVariables.Coll_GetAlgoStrategyName.ContainsKey(strategyID))
            {
                string algoStrategy = clsVariables.Coll_GetAlgoStrategyName[strategyID];
                // Matching is case-sensitive here, since the name is not upper-cased the way the
                // create path in EnableDisableAlgoSubMenus does it.
                switch (algoStrategy)
                {
                    case "POV":
                        mnuPOVModify.Enabled = true;
                        break;
                    case "TWAP":
                        mnuTWAPModify.Enabled = true;
                        break;
                    case "VWAP":
                        break;
                    case "ICEBERG":
                        mnuICEBERGModify.Enabled = true;
                        break;
                    case "CASHARB":
                        mnuCASHARBModify.Enabled = true;
                        break;
                    case "ROLLOVER":
                        mnuROLLOVERModify.Enabled = true;
                        break;
                    case "SWITCH":
                        break;
                }
            }
        }

        #endregion Algo Modify

        #region Algo Create

        /// <summary>
        /// Enables the three top-level algo menus, then decides which create items the current user
        /// may use on the current selection. Every create and modify sub-item starts disabled, and
        /// only create items can be switched back on here, because EnableDisableAlgoSubMenus is
        /// always called with algoCreate true.
        /// </summary>
        private void EnableAlgoMenus()
        {
            mnuSendToAlgo.Enabled = true;
            mnuModifyAlgo.Enabled = true;
            mnuCancelAlgo.Enabled = true;

            // Both groups of sub-items are reset before the checks below, so a refused permission
            // check leaves them all off while the three parent menus stay enabled.
            mnuPOVModify.Enabled = false;
            mnuTWAPModify.Enabled = false;
            mnuVWAPModify.Enabled = false;
            mnuICEBERGModify.Enabled = false;
            mnuCASHARBModify.Enabled = false;
            mnuROLLOVERModify.Enabled = false;
            mnuSWITCHModify.Enabled = false;

            mnuPOV.Enabled = false;
            mnuTWAP.Enabled = false;
            mnuVWAP.Enabled = false;
            mnuICEBERG.Enabled = false;
            mnuCASHARB.Enabled = false;
            mnuROLLOVER.Enabled = false;
            mnuSWITCH.Enabled = false;

            // With a single row selected, the dealer on that row is checked; with several rows
            // selected, no per-row dealer check is made here.
            if (!clsVariables.isBlotterMultiselected)
            {

                int aDealerID;
                // A dealer cell that does not parse as an integer becomes 0, which will not equal
                // a numeric login ID unless that ID is itself 0.
                if (int.TryParse(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text, out int aParsedInt))
                {
                    aDealerID = aParsedInt;
                }
                else
                {
                    aDealerID = 0;
                }
                // Users whose type is not "H" always pass. An "H" user passes only on their own
                // rows: with login 105, a row with dealer 105 enables the create items, while a
                // row with dealer 200 leaves them all disabled.
                if (clsVariables.gstrUserType != 'H'.ToString() || aDealerID == clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID))

                {
                    // Strategy IDs are scanned from 1 to 7. IDs missing from the dictionary are
                    // skipped, so the enabled set follows whatever names the dictionary holds.
                    for (int aAlgoStrategyId = 1; aAlgoStrategyId <= 7; aAlgoStrategyId++)
                    {
                        if (clsVariables.Coll_GetAlgoStrategyName.ContainsKey(aAlgoStrategyId))
                        {
                            string aAlgoSetFromBlotter = clsVariables.Coll_GetAlgoStrategyName[aAlgoStrategyId];
                            EnableDisableAlgoSubMenus(aAlgoSetFromBlotter, true, true);
                        }
                    }
                }
            }
            else
            {
                // The multi-select path enables the same items as the single-row path, without the
                // user-type or dealer condition.
                for (int aAlgoStrategyId = 1; aAlgoStrategyId <= 7; aAlgoStrategyId++)
                {
                    if (clsVariables.Coll_GetAlgoStrategyName.ContainsKey(aAlgoStrategyId))
                    {
                        string aAlgoSetFromBlotter = clsVariables.Coll_GetAlgoStrategyName[aAlgoStrategyId];
                        EnableDisableAlgoSubMenus(aAlgoSetFromBlotter, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Switches on the menu item for one strategy name and never switches anything off. The
        /// create branch takes priority: when algoCreate is true, algoModify is ignored, and when
        /// both are false nothing changes.
        /// </summary>
        private void EnableDisableAlgoSubMenus(string algoStrategy, bool algoCreate, bool algoModify)
        {
            if (algoCreate)
            {
                // The name is upper-cased first, so "pov" and "POV" both enable mnuPOV.
                switch (algoStrategy.ToUpper())
                {
                    case "POV":
                        mnuPOV.Enabled = true;
                        break;
                    case "TWAP":
                        mnuTWAP.Enabled = true;
                        break;
                    case "VWAP":
                        break;
                    case "ICEBERG":
                        mnuICEBERG.Enabled = true;
                        break;
                    case "CASHARB":
                        mnuCASHARB.Enabled = true;
                        break;
                    case "ROLLOVER":
                        mnuROLLOVER.Enabled = true;
                        break;
                    case "SWITCH":
                        break;
                }
            }
            else if (algoModify)
            {
                // Unlike the create branch, this comparison uses the name exactly as given, so
                // "pov" would enable no modify item.
                switch (algoStrategy)
                {
                    case "POV":
                        mnuPOVModify.Enabled = true;
                        break;
                    case "TWAP":
                        mnuTWAPModify.Enabled = true;
                        break;
                    case "VWAP":
                        break;
                    case "ICEBERG":
                        mnuICEBERGModify.Enabled = true;
                        break;
                    case "CASHARB":
                        mnuCASHARBModify.Enabled = true;
                        break;
                    case "ROLLOVER":
                        mnuROLLOVERModify.Enabled = true;
                        break;
                    case "SWITCH":
                        break;
                }
            }
        }
        #endregion Algo Create

        #region [Begin] Save Blotter Settings

        /// <summary>
        /// Writes the auto-sort choice into the EnableAutoSort attribute of the
        /// AppSettings/Order_Blotter node. The value is the boolean's text upper-cased, giving
        /// "TRUE" or "FALSE".
        /// </summary>
        private void SaveOIFilterSettingsInBlotterXML(bool isSorted)
        {
            XmlDocument aDocument = new XmlDataDocument();
            aDocument.Load(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
            XmlNode aNode = aDocument.SelectSingleNode("//AppSettings/Order_Blotter");
            // When the node is absent, neither the file save nor SettingsManager.SaveSettings
            // runs, and the settings stay as they were.
            if (aNode != null)
            {
                aNode.Attributes["EnableAutoSort"].Value = isSorted.ToString().ToUpper();
                // The XML file is written before SettingsManager.SaveSettings is called.
                aDocument.Save(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForBlotter);
                SettingsManager.SaveSettings();
            }
        }

        #endregion [End] Save Blotter Settings


        #region Timer Tick
        /// <summary>
        /// On timer tick, revert the write once params
        /// </summary>
        private void tmrReassign_Tick(object sender, EventArgs e)
        {
            try
            {
                // Disables itself first, so each tick runs only once until something re-enables
                // the timer.
                tmrReassign.Enabled = false;

                // Only statuses still at REQUESTED are reset to NONE; any other status value is
                // left untouched. The same test is repeated for each of the MDI form's ten
                // download flags.
                if (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.NONE;
                }
                if (clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.NONE;
                }
                if (clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.NONE;
                }
                if (clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.NONE;
                }

                if (clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnEqOIDone = DownladStatus.NONE;
                }
                if (clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnEqAlgoOIDone = DownladStatus.NONE;
                }
                if (clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnDrvOIDone = DownladStatus.NONE;
                }
                if (clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnDrvAlgoOIDone = DownladStatus.NONE;
                }


                if (clsMain.gobjFrmMdi.mblnDrvOIJnDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnDrvOIJnDone = DownladStatus.NONE;
                }

                if (clsMain.gobjFrmMdi.mblnEqOIJnDone == DownladStatus.REQUESTED)
                {
                    clsMain.gobjFrmMdi.mblnEqOIJnDone = DownladStatus.NONE;
                }

            }
            catch (Exception aException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, string.Empty, this.Name + " tmrReassign_Tick", aException);
            }
        }

        #endregion Timer Tick

        #region mnuContextEvents
        /// <summary>
        /// Saves the existing column positions
        /// </summary>
        private void mnuBlotterHeader_Opening(object sender, CancelEventArgs e)
        {
            SaveBlotterColumns();
        }
        /// <summary>
        /// Sends the Trade Aggregation request to BackEnd
        /// </summary>
        private void mnuTradeAggregation_Click(object sender, EventArgs e)
        {
            double aOINumber = 0;
            string aSource = string.Empty;
            int aDealerId = 0;
            string aInstrument = string.Empty;
            InteractiveStructure.TRADE_AGGREGATION_REQ aTradeAggregation;
            aTradeAggregation = new InteractiveStructure.TRADE_AGGREGATION_REQ();
            byte[] aSendBuffer = null;

            try
            {
                // All four values come from the active row, so the request targets whichever row
                // is focused.
                aSource = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                aOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                aInstrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
                aDealerId = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text);

                // Only rows whose Source cell reads "3" may be aggregated. Any other source shows
                // a message and sends nothing.
                if (aSource != "3")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Trade Aggregation can only be done On Fix OI.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //Added on 31 Dec 2014 for Trading Rights
                if (clsVariables.gstrUserType == 'H'.ToString() && aDealerId != int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Trade Aggregation can only be done by the executor.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                // The exchange ID is fixed to "NSE", padded to six characters, for both equity and
                // derivative rows.
                aTradeAggregation.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                // The message length is the marshaled size of the whole struct, taken before any
                // field values are set.
                aTradeAggregation.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(aTradeAggregation));
                // The segment and transaction code are chosen by the Instrument cell: exactly
                // "EQUITY" selects "E", and any other text selects "D".
                if (aInstrument == "EQUITY")
                {
                    aTradeAggregation.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    aTradeAggregation.IntReqHeader.InternalTransCode = -8935;
                }
                else
                {
                    aTradeAggregation.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    aTradeAggregation.IntReqHeader.InternalTransCode = -8939;
                }
                aTradeAggregation.IntReqHeader.SeqNo = 0;
                aTradeAggregation.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                aTradeAggregation.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                aTradeAggregation.InternalRefID = aOINumber;
                aTradeAggregation.SchTime = -2;
                // Twiddle runs after every field is set and before RawSerialize, so it works on
                // the final field values.
                aTradeAggregation.Twiddle();
                aSendBuffer = clsBALCommon.RawSerialize(aTradeAggregation);
                clsMain.gobjFrmMdi.SendDataToOrs(aSendBuffer);

            }
            catch (Exception aException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, aException);
            }
        }

        /// <summary>
        /// Modifies Trade Aggregation Type
        /// </summary>
        private void mnuModTrdAggregationType_Click(object sender, EventArgs e)
        {
            // Opens the decimal window for changing the aggregation type of the active row. It
            // applies the same source "3" and executor checks as mnuTradeAggregation_Click before
            // looking up the client.
            double aOINumber = 0;
            string aSource = string.Empty;
            int aDealerId = 0;
            string aInstrument = string.Empty;
            string aStrClient = string.Empty;
            string aSecurityCode = string.Empty;
            string aQuery = string.Empty;
            bool aInstitutional = false;
            bool aIsFinancialInsti = false;

            try
            {
                aSource = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Source].Index].Text;
                aOINumber = clsBALCommon.gobjclsFunction.ConvertToDouble(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[OINumber].Index].Text);
                aInstrument = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[Instrument].Index].Text;
                aDealerId = clsBALCommon.gobjclsFunction.ConvertToInt(fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[DealerId].Index].Text);
                aStrClient = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[ClientID].Index].Text;
                aSecurityCode = fpMainSheet.Cells[fpMainSheet.ActiveRowIndex, fpMainSheet.Columns[SecurityId].Index].Text;

                if (aSource != "3")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Trade Aggregation Type can only be Modify On Fix OI.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (clsVariables.gstrUserType == 'H'.ToString() && aDealerId != int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Trade Aggregation Type can only be Modify by the executor.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (aSource == "3")
                {
                    aInstitutional = true;
                }
                else
                {
                    aInstitutional = false;
                }

                // Any single quote in the client ID is doubled, so the ID stays inside the SQL
                // string literal.
                aQuery = "select CM_CLIENT_TYPE,CM_CA_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + (aStrClient ?? string.Empty).Replace("'", "''") + "'";
                DataTable aDT = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(aQuery);

                // Only the first returned row is read. A null result or an empty table leaves
                // aIsFinancialInsti false.
                if (aDT != null && aDT.Rows.Count > 0)
                {
                    aIsFinancialInsti = false;
                    if (aDT.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                    {
                        aIsFinancialInsti = true;
                    }
                }
                if (aInstitutional || aIsFinancialInsti)
                {
                    string aStrPopCaption;
                    aStrPopCaption = "Modify Trade Aggregation Type";
                    // A new frmDecimal replaces any instance already held on the MDI form.
                    clsMain.gobjFrmMdi.gobjfrmDecimal = new frmDecimal(aStrPopCaption);
                    // The cancel flag is cleared before FrmDecimalSetting, so a value left over
                    // from an earlier dialog cannot be read as a cancel of this one.
                    clsVariables.gbFrmDecimalCancel = false;
                    clsMain.gobjFrmMdi.gobjfrmDecimal.FrmDecimalSetting(aSecurityCode, aInstitutional, aIsFinancialInsti, string.Empty, string.Empty, string.Empty, aOINumber, aSecurityCode, aStrClient, aInstrument);

                    if (clsVariables.gbFrmDecimalCancel)
                    {
                        return;
                    }
                }
            }
            catch (Exception aException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, aException);
            }
        }

        /// <summary>
        /// Opens the preferences window to customize the blotter
        /// </summary>
        private void mnuCustomizeblotter_Click(object sender, EventArgs e)
        {
            // The flag is set before the try block, so it is set even if opening the window
            // throws.
            clsVariables.CustomizeBlotter = true;
            try
            {
                // The one preferences window held by the MDI form is reused while it is alive. A
                // new one, owned by this blotter and centered on screen, is created only when the
                // field is null or the old form has been disposed.
                if (clsMain.gobjFrmMdi.gobjfrmPreferences == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreferences = new frmPreferences();
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                    clsMain.gobjFrmMdi.gobjfrmPreferences.Show();

                }
                else
                {
                    if (clsMain.gobjFrmMdi.gobjfrmPreferences.IsDisposed)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreferences = new frmPreferences();
                        clsMain.gobjFrmMdi.gobjfrmPreferences.Owner =this;
                        clsMain.gobjFrmMdi.gobjfrmPreferences.StartPosition = FormStartPosition.CenterScreen;
                        clsMain.gobjFrmMdi.gobjfrmPreferences.Show();
                    }
                    else
                    {
                        clsMain.gobjFrmMdi.gobjfrmPreferences.Show();
                    }
                }
            }
            catch (Exception aException)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Exception, aException);
            }
        }
        #endregion


        /// <summary>
        /// ReleaseVWAPOrder for BSE
        /// </summary>
        private void mnuReleaseVWAPBSE_Click(object sender, EventArgs e)
        {
            // Each of the three release handlers only passes its exchange code to
            // ReleaseVWAPOrders: "BSE", "NSE" or "ALL".
            ReleaseVWAPOrders("BSE");
        }
        /// <summary>
        /// ReleaseVWAPOrder for NSE
        /// </summary>
        private void mnuReleaseVWAPNSE_Click(object sender, EventArgs e)
        {
            ReleaseVWAPOrders("NSE");
        }
        /// <summary>
        /// ReleaseVWAPOrder for BSE and NSE
        /// </summary>
        private void mnuReleaseVWAPALL_Click(object sender, EventArgs e)
        {
            ReleaseVWAPOrders("ALL");
        }

        #region mnuSimultaneousAcross_Click
        /// <summary>
        /// Simultaneous Across Exchanges
        /// </summary>
        private void mnuSimultaneousAcross_Click(object sender, EventArgs e)
        {
            // The flag is set before OpenSimultaneousOrderEntry is called, so it is already in
            // place when the entry window opens.
            clsVariables.fromBlotterSimultaneousAcrossExch = true;
            clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
        }
        #endregion

        #region mnuSimultaneousSame_Click
        /// <summary>
        /// Simultaneous On Same Exchanges
        /// </summary>
        private void mnuSimultaneousSame_Click(object sender, EventArgs e)
        {
            // Same sequence as the across-exchange handler, but it sets the same-exchange flag
            // instead.
            clsVariables.fromBlotterSimultaneousSameExch = true;
            clsMain.gobjFrmMdi.OpenSimultaneousOrderEntry();
        }
        #endregion

        #region Accept Reject logic

        /// <summary>
        /// Sends the reject request for the selected OI(s).
        /// </summary>

        private void mnuRejectRequest_Click(object sender, EventArgs e)
        {
            try
            {
                // With several rows selected, each OI in bulkSelectedOis is checked against its
                // snapshot, and a reject is sent per qualifying OI.
                if (clsVariables.isBlotterMultiselected == true)
                {
                    int aOINumber;
                    string aStatus;
                    int aDealerId;
                    for (int i = 0; i < clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis.Count; i++)
                    {
                        aOINumber = clsBALCommon.gobjclsFunction.ConvertToInt((clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[i]).ToString());
                        BlotterSnapShot snapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(aOINumber);
                        aStatus = snapShot.Status;
                        aDealerId = snapShot.DealerID;
                        // Only the four pending statuses qualify. For example, with OIs in
                        // Assigned, Executed and CancelReq, a user of a type other than "H" sends
                        // two rejects.
                        if (aStatus == "Assigned" || aStatus == "ReassignReq" ||
                            aStatus == "CancelReq" || aStatus == "AmendReq")
                        {
                            if (clsVariables.gstrUserType != 'H'.ToString())
                            {
                                SendAcceptRejectRequest(false, string.Empty, aOINumber);
                            }
                            else if (clsVariables.gstrUserType == 'H'.ToString())
                            {
                                // An "H" user rejects an OI only when its source maps to the same
                                // Source entry as '3' and its dealer equals the login ID.
                                // Otherwise the OI is skipped silently.
                                if (clsConstantsEnums.Source[Convert.ToChar(snapShot.Source)] == clsConstantsEnums.Source['3'] && aDealerId == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
                                {
                                    SendAcceptRejectRequest(false, string.Empty, aOINumber);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With a single selection, the overload without an OI number is used.
                    SendAcceptRejectRequest(false, string.Empty);
                }
            }
            catch (Exception aException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmBlotter", "AssignReassign", aException, string.Empty, clsConstantsEnums.EnumCriticality.High);
            }

        }

        #endregion Accept Reject logic

        #region Modify logic

        private void mnuModifyOI_Click(object sender, EventArgs e)
        {
            // Both globals are set before ShowNewOIInstruction is called, so the instruction
            // window opens in modify mode rather than as a new OI.
            clsBALCommon.gobjclsVariable.CheckMod = 1;

            clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.ModifyOI;
            clsMain.gobjFrmMdi.ShowNewOIInstruction();

        }

        #endregion Modify logic
    }
}

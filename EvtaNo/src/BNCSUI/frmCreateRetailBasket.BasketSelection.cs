/*
 * Drives the retail basket form's selection controls and sends two basket requests to the ORS as
 * fixed-layout binary structures. Picking a settlement type loads that type's allowed segments
 * from NRI_SETTLEMENT_DETAILS into objsegmentForNRIClientOrderBasket, sets isReqFrom from the
 * selected tab, adjusts the operator-only controls, and ends with a basket details request
 * carrying basket id 0. Picking a basket id either prepares the controls for a "NEW" basket, with
 * no request sent, or sets modify/delete permissions from mdictBasketNameDetails, fills the name
 * from mlstBasketNameDetails, clears the grid and sends a population request. The remaining
 * handlers limit and step trigger-price input by segment tick size, and open a custodian list form
 * whose single instance is shared through clsMain.gobjFrmMdi.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;
using clsVariables = RaldeVia.MiraVex.clsVariables;

using FarPoint.Win.Spread;
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.VisualBasic;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        #region Request Functions Sent to ORS
        /// <summary>
        /// Asks the ORS for the client's order baskets under the current client id and settlement
        /// type. BasketId is always 0 here; the population request below sends the chosen basket
        /// instead. Any exception is logged and not rethrown, so a failed send leaves the form
        /// unchanged and shows nothing in lblErrorMsg.
        /// </summary>
        public void sendClientOrderBasketDetailsReq()
        {
            try
            {
                string strExchange = string.Empty;
                byte[] szBuffer = null;
                InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_REQ intWatchlistHdr = new InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_REQ();
                // The structure is rebuilt from a zero-filled buffer of its own marshalled size,
                // so every field not set below goes out as zeros.
                intWatchlistHdr = InterLib.StructureFactory<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_REQ>.GetStructure(new byte[Marshal.SizeOf(intWatchlistHdr)]);
                // Each request takes a fresh number from GetOrderSequenceNumber, so the two
                // senders in this file share one sequence.
                intWatchlistHdr.intReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                // MsgLength is the marshalled size of the whole structure, header included,
                // narrowed to a short.
                intWatchlistHdr.intReqHeader.MsgLength = (short)Marshal.SizeOf(intWatchlistHdr);
                // PadRight adds spaces to reach the fixed widths (6 for exchange, 1 for user type
                // and segment, 12 for client id) but does not shorten longer text.
                intWatchlistHdr.intReqHeader.ExcgId = clsVariables.gsExchToBeSent.PadRight(6).ToCharArray();
                intWatchlistHdr.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CLIENT_ORDER_BASKET_DETAILS_REQ);
                intWatchlistHdr.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                intWatchlistHdr.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                intWatchlistHdr.intReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();

                intWatchlistHdr.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                // GetSettlementType turns the combo's display text into the numeric account type
                // sent as AccType.
                int pAccClientCateg = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                intWatchlistHdr.AccType = (short)pAccClientCateg;
                intWatchlistHdr.BasketId = 0;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmClientRetailBasket", "sendClientOrderBasketDetailsReq to ORS: Segment = " + strExchange + " , Client Id = " + txtClientId.Text.Trim() + " , Basket Id = 0", null, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
                // Twiddle runs after every field has been assigned and before RawSerialize, so it
                // acts on the finished structure and the serialized bytes include its effect.
                intWatchlistHdr.Twiddle();

                szBuffer = clsBALCommon.RawSerialize(intWatchlistHdr);
                // The request goes out through the MDI form's ORS connection; nothing here waits
                // for or reads the reply.
                clsMain.gobjFrmMdi.SendDataToOrs(szBuffer);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmClientRetailBasket", "sendClientOrderBasketDetailsReq", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }
        /// <summary>
        /// Asks the ORS for the contents of the basket chosen in cboBasketId. It uses the same
        /// structure as the details request and differs only in the transaction code and in taking
        /// BasketId from the combo.
        /// </summary>
        public void sendClientOrderBasketPopulationReq()
        {
            try
            {
                string strExchange = string.Empty;
                byte[] szBuffer = null;
                InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_REQ intWatchlistHdr = new InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_REQ();
                intWatchlistHdr = InterLib.StructureFactory<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_REQ>.GetStructure(new byte[Marshal.SizeOf(intWatchlistHdr)]);
                intWatchlistHdr.intReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                intWatchlistHdr.intReqHeader.MsgLength = (short)Marshal.SizeOf(intWatchlistHdr);
                intWatchlistHdr.intReqHeader.ExcgId = clsVariables.gsExchToBeSent.PadRight(6).ToCharArray();
                intWatchlistHdr.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.CLIENT_ORDER_BASKET_POPULATION_REQ);
                intWatchlistHdr.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                intWatchlistHdr.intReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                intWatchlistHdr.intReqHeader.Segment = clsVariables.gsSegmentToBeSent.PadRight(1).ToCharArray();

                intWatchlistHdr.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                int pAccClientCateg = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlementType.Text.Trim());
                intWatchlistHdr.AccType = (short)pAccClientCateg;
                // An empty basket combo sends BasketId 0. Any other text goes through
                // ConvertToDouble, so "25" is sent as 25.
                if (cboBasketId.Text == "")
                {
                    intWatchlistHdr.BasketId = 0;
                }
                else
                {
                    intWatchlistHdr.BasketId = clsBALCommon.gobjclsFunction.ConvertToDouble(cboBasketId.Text.Trim());
                }
                // count and LogString are form fields; they are reset here, before the request is
                // sent, so nothing from an earlier population request carries over.
                count = 0;
                LogString = new StringBuilder();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmClientRetailBasket", "sendClientOrderBasketPopulationReq to ORS: Segment = " + strExchange + " , Client Id = " + txtClientId.Text.Trim() + " , Basket Id = " + cboBasketId.Text.Trim(), null, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
                // The waiting message is set before sending and stays until other code replaces
                // it.
                lblErrorMsg.Text = "WAITING FOR RESPONSE...";
                intWatchlistHdr.Twiddle();

                szBuffer = clsBALCommon.RawSerialize(intWatchlistHdr);
                clsMain.gobjFrmMdi.SendDataToOrs(szBuffer);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmClientRetailBasket", "sendClientOrderBasketDetailsReq", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }

        #endregion
        #region Private Functions
        /// <summary>
        /// Reacts to a new settlement type. It does nothing beyond clearing the error label and
        /// basketIdCreated when the combo text is blank. Otherwise it recomputes the allowed
        /// segments, refreshes the segment controls and operator-only controls, and requests the
        /// client's basket list.
        /// </summary>
        private void cboSettlementType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
            try
            {
                basketIdCreated = 0;
                if (cboSettlementType.Text.Trim() != string.Empty)
                {
                    // InitializeSegmentPrivForNRI and the NRO NON-PIS override both run before
                    // PopulateSegment, so the segment flags are final when segments are
                    // repopulated.
                    InitializeSegmentPrivForNRI(cboSettlementType.Text.Trim());
                    rdoEquity.Enabled = false;
                    rdoDerivative.Enabled = false;
                    rdoCurrency.Enabled = false;

                    // This is an exact, case-sensitive text match; for this settlement type equity
                    // is turned off even when the table lists "E" for it.
                    if (cboSettlementType.Text=="NRO NON-PIS")
                    {
                        objsegmentForNRIClientOrderBasket.segEqui = false;
                    }

                    PopulateSegment();

                    // At most one segment radio's handler runs again, the first checked one in the
                    // order equity, derivative, currency. This reapplies segment-dependent state
                    // after PopulateSegment.
                    if (rdoEquity.Checked)
                    {
                        rdoEquityCheckedChanged();
                    }
                    else if (rdoDerivative.Checked)
                    {
                        rdoDerivativeCheckedChanged();
                    }
                    else if (rdoCurrency.Checked)
                    {
                        rdoCurrencyCheckedChanged();
                    }

                    // Tab 1 gives "P"; tab 0 and any other index, including -1 with no tab
                    // selected, give "M". cboBasketIdChange uses the same mapping.
                    if (tbCOB.SelectedIndex==0)
                    {
                        isReqFrom = "M";
                    }
                    else if (tbCOB.SelectedIndex==1)
                    {
                        isReqFrom = "P";
                    }
                    else
                    {
                        isReqFrom = "M";
                    }


                    // The fund/unit shortfall group is shown only to the OPERATOR_SPEEDEX_USER
                    // type but is disabled for everyone, and the Hold button is hidden and
                    // disabled for everyone.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        grpFundUnitShotfall.Visible = true;
                    }
                    else
                    {
                        grpFundUnitShotfall.Visible = false;
                    }
                    grpFundUnitShotfall.Enabled = false;
                    btnHold.Visible = false;
                    btnHold.Enabled = false;

                    // Bank and DP combos are filled only for that operator type, and only when
                    // gstrOWSClientType is one of NR, CC, FC, IC or NC.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (clsVariables.gstrOWSClientType == "NR" || clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "FC" || clsVariables.gstrOWSClientType == "IC" || clsVariables.gstrOWSClientType == "NC")
                        {
                            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboBankName, ref cboDpName, txtClientId.Text);
                        }
                    }
                    // The details request is the last step, so it goes out with the client id and
                    // settlement type already in the controls.
                    sendClientOrderBasketDetailsReq();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmClientRetailBasket", "cboSettlementType_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }
        /// <summary>
        /// Sets the three segment flags for a settlement type from NRI_SETTLEMENT_DETAILS. The
        /// defaults are equity on, derivative and currency off. Each row whose SEGMENT is "D" or
        /// "F" turns on derivative or currency, and other values are ignored. For example, rows "E"
        /// and "F" give equity on, derivative off, currency on. Because equity starts on and is
        /// only ever set on here, this method never turns it off.
        /// </summary>
        public void InitializeSegmentPrivForNRI(string settlementType)
        {
            try
            {
                // A null settlement type becomes an empty string, and each single quote is doubled
                // inside the SQL literal, so O'X is sent as 'O''X'.
                string sqlQuery = "select SEGMENT from NRI_SETTLEMENT_DETAILS where CLIENT_SETTLEMENT_TYPE = '" + (settlementType ?? string.Empty).Replace("'", "''") + "'";
                DataTable dtNCPVariables = new DataTable();
                // If ExecuteReader throws, control jumps to the catch before the flags below are
                // assigned, so they keep whatever values they already had.
                dtNCPVariables = clsBALCommon.gobjclsFunction.ExecuteReader(sqlQuery);
                objsegmentForNRIClientOrderBasket.segEqui = true;
                objsegmentForNRIClientOrderBasket.segDer = false;
                objsegmentForNRIClientOrderBasket.segCurr = false;
                // A null result or no matching rows leaves the defaults just assigned.
                if (dtNCPVariables != null && dtNCPVariables.Rows.Count > 0)
                {
                    foreach (DataRow drVariable in dtNCPVariables.Rows)
                    {
                        if (drVariable["SEGMENT"].ToString() == "E")
                        {
                            objsegmentForNRIClientOrderBasket.segEqui = true;
                        }
                        else if (drVariable["SEGMENT"].ToString() == "D")
                        {
                            objsegmentForNRIClientOrderBasket.segDer = true;
                        }
                        else if (drVariable["SEGMENT"].ToString() == "F")
                        {
                            objsegmentForNRIClientOrderBasket.segCurr = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "clsFunctions", "InitializeProductPrivForNRI", ex, String.Empty, clsConstantsEnums.EnumCriticality.Serious, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, String.Empty, clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }

        /// <summary>
        /// Editing any of these text boxes clears the previous error message.
        /// </summary>
        private void txtExchCliId_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }
        private void txtCustID_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }
        /// <summary>
        /// A double-click opens or reuses the custodian list.
        /// </summary>
        private void txtCustID_DoubleClick(object sender, EventArgs e)
        {
            ShowCustodianList();
        }

        /// <summary>
        /// Handler for the custodian list's SetCustodianDataSent event. For the ScripList form type
        /// it closes the shared list and clears the MDI reference, so the next ShowCustodianList
        /// builds a new instance. Other form types are ignored.
        /// </summary>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // The null check stops a second notification from calling Close on a reference
                // already cleared.
                if (penumForm == clsConstantsEnums.EnumForms.ScripList && clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmCreateRetailBasket", "frmCreateRetailBasket_SetCustId", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }
        /// <summary>
        /// Opens the custodian list, kept in clsMain.gobjFrmMdi so only one instance exists. Both
        /// branches pass the current exchange and instrument type, so a reused list also reflects
        /// this form's latest choices.
        /// </summary>
        private void ShowCustodianList()
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExch.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInst.Text;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.ScripList;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += SetCustId;
                    // Setting Owner and calling Show(this) keeps the list modeless and tied to
                    // this form instead of blocking it.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExch.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = cboInst.Text;
                    // A reused instance is routed back to this form, with its handler attached once.
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.ScripList;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= SetCustId;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += SetCustId;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmCreateRetailBasket", "frmCreateRetailBasket_ShowCustodianList", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }

        /// <summary>
        /// Applies a basket id selection. "NEW" prepares an empty basket for creation, switches to
        /// tab 0 and sends nothing. Any other value, including empty text, clears the grid and
        /// sends a population request. A non-empty id must be a key in mdictBasketNameDetails;
        /// otherwise the indexer throws, the catch logs it, and the grid clear and request are
        /// skipped.
        /// </summary>
        public void cboBasketIdChange()
        {
            try
            {
                if (tbCOB.SelectedIndex == 0)
                {
                    isReqFrom = "M";
                }
                else if (tbCOB.SelectedIndex == 1)
                {
                    isReqFrom = "P";
                }
                else
                {
                    isReqFrom = "M";
                }
                // "NEW" is compared exactly and case-sensitively.
                if (cboBasketId.Text == "NEW")
                {

                    txtBasketName.Text = "";
                    PopulateSegment();
                    if (rdoEquity.Checked)
                    {
                        rdoEquityCheckedChanged();
                    }
                    else if (rdoDerivative.Checked)
                    {
                        rdoDerivativeCheckedChanged();
                    }
                    else if (rdoCurrency.Checked)
                    {
                        rdoCurrencyCheckedChanged();
                    }
                    txtBasketName.Enabled = true;
                    rdBasketCreate.Checked = true;
                    rdBasketCreate.Enabled = true;
                    rdBasketDelete.Enabled = false;
                    rdBasketModify.Enabled = false;
                    rdBasketSave.Enabled = true;
                    // The button states follow the tab that was active before the selection; only
                    // after that does SelectTab(0) move to the first tab. Download and upload stay
                    // disabled in every case.
                    if (tbCOB.SelectedIndex == 0)
                    {
                        btnDownloadTemplate.Enabled = false;
                        btnUpload.Enabled = false;
                        btnClearRow.Enabled = true;
                        btnReset.Enabled = true;
                    }
                    else
                    {
                        btnDownloadTemplate.Enabled = false;
                        btnUpload.Enabled = false;
                        btnClearRow.Enabled = false;
                        btnReset.Enabled = false;
                    }
                    ClearBasketOrderGrid();
                    tbCOB.SelectTab(0);
                    // Operators of type OPERATOR_SPEEDEX_USER cannot edit the client id while
                    // building a new basket; everyone else can.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        txtClientId.Enabled = false;
                    }
                    else
                    {
                        txtClientId.Enabled = true;
                    }
                }
                else
                {
                    if (cboBasketId.Text != string.Empty)
                    {
                        // rdBasketDelete is enabled here, but the flag check below sets it again,
                        // so the flag decides the final state.
                        rdBasketCreate.Enabled = false;
                        rdBasketDelete.Enabled = true;
                        rdBasketSave.Enabled = true;

                        if (tbCOB.SelectedIndex==0)
                        {
                            btnDownloadTemplate.Enabled = false;
                            btnUpload.Enabled = false;
                            btnClearRow.Enabled = true;
                            btnReset.Enabled = true;
                        }
                        else
                        {
                            btnDownloadTemplate.Enabled = false;
                            btnUpload.Enabled = false;
                            btnClearRow.Enabled = false;
                            btnReset.Enabled = false;
                        }

                        txtBasketName.Enabled = false;
                        // The flag stored for the basket id, parsed with ConvertToDouble, decides
                        // permissions. 'Y' allows delete and unlocks grid column 23; any other
                        // character disables delete and locks that column. Modify is checked in
                        // both cases.
                        if (mdictBasketNameDetails[clsBALCommon.gobjclsFunction.ConvertToDouble(cboBasketId.Text.Trim())] == 'Y')
                        {
                            rdBasketModify.Enabled = true;
                            rdBasketModify.Checked = true;
                            rdBasketDelete.Enabled = true;
                            fpBasketClientOrder_Sheet1.Columns[23].Locked = false;

                        }
                        else
                        {
                            rdBasketModify.Enabled = true;
                            rdBasketModify.Checked = true;
                            rdBasketDelete.Enabled = false;
                            fpBasketClientOrder_Sheet1.Columns[23].Locked = true;
                        }
                        int intItem = 0;
                        // The basket name is found by comparing text, so BasketId 17 formats as
                        // "17" and matches the combo text "17". If no entry matches, the name box
                        // keeps its previous text.
                        for (intItem = 0; intItem < mlstBasketNameDetails.Count; intItem++)
                        {
                            InteractiveStructure.BASKET_NAME_DETAILS szdetails = mlstBasketNameDetails[intItem];
                            if (szdetails.BasketId.ToString().Trim() == cboBasketId.Text.Trim())
                            {
                                txtBasketName.Text = clsBALCommon.gobjclsFunction.getString(mlstBasketNameDetails[intItem].BasketName);
                                break;
                            }
                        }

                    }
                    // The grid is emptied before the request is sent, so the reply fills a clean
                    // grid.
                    ClearBasketOrderGrid();
                    sendClientOrderBasketPopulationReq();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmCreateRetailBasket", "cboBasketIdChange", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }
        /// <summary>
        /// Runs the shared selection logic; cboBasketIdChange is public so it can also be called
        /// directly.
        /// </summary>
        private void cboBasketId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                cboBasketIdChange();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmCreateRetailBasket", "cboBasketId_SelectedIndexChanged", ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, "", clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }

        private void txtDiscQty_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        private void txtTriggerPrice_TextChanged(object sender, EventArgs e)
        {
            lblErrorMsg.Text = "";
        }

        /// <summary>
        /// Selecting all on entry means the first key replaces the whole value, which also skips
        /// the decimal-count limits in KeyPress.
        /// </summary>
        private void txtTriggerPrice_Enter(object sender, EventArgs e)
        {
            txtTriggerPrice.SelectAll();
        }
        /// <summary>
        /// Up and Down step the trigger price by the tick size of the instrument's segment: "F"
        /// uses TickSizeCDX with four decimals, "E" uses TickSizeEquity and any other segment uses
        /// TickSizeDerivative, both with two decimals. With an equity tick of 0.05, "10.00" becomes
        /// "10.05" on Up and "9.95" on Down.
        /// </summary>
        private void txtTriggerPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                double result;
                if (e.KeyCode == Keys.Down)
                {
                    // Down does nothing on empty text or exactly "0". A value that fails to parse
                    // becomes 0 through TryParse, so the step below would go negative and is
                    // skipped.
                    if (txtTriggerPrice.Text != string.Empty && txtTriggerPrice.Text != "0")
                    {
                        double.TryParse(txtTriggerPrice.Text, out result);

                        string sSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                        if (sSegment == "F")
                        {
                            // A step is applied only if the result stays at or above zero, so with
                            // a tick of 0.05 the value 0.03 does not change.
                            if (result - clsBALCommon.gobjclsVariable.TickSizeCDX >= 0)
                            {
                                result = (result - clsBALCommon.gobjclsVariable.TickSizeCDX);
                                txtTriggerPrice.Text = result.ToString("f4");
                            }
                        }
                        else if (sSegment == "E")
                        {
                            if (result - clsBALCommon.gobjclsVariable.TickSizeEquity >= 0)
                            {
                                result = (result - clsBALCommon.gobjclsVariable.TickSizeEquity);

                                txtTriggerPrice.Text = result.ToString("f2");
                            }
                        }
                        else
                        {
                            if (result - clsBALCommon.gobjclsVariable.TickSizeDerivative >= 0)
                            {
                                result = (result - clsBALCommon.gobjclsVariable.TickSizeDerivative);

                                txtTriggerPrice.Text = result.ToString("f2");
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up is skipped only for the literal "MKT". Other text that fails to parse
                    // counts as 0, so Up turns it into one tick, such as "0.05".
                    if (txtTriggerPrice.Text != "MKT")
                    {
                        double.TryParse(txtTriggerPrice.Text, out result);

                        string sSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                        if (sSegment == "F")
                        {
                            result = (result + clsBALCommon.gobjclsVariable.TickSizeCDX);
                            txtTriggerPrice.Text = result.ToString("f4");
                        }
                        else if (sSegment == "E")
                        {
                            result = (result + clsBALCommon.gobjclsVariable.TickSizeEquity);
                            txtTriggerPrice.Text = result.ToString("f2");
                        }
                        else
                        {
                            result = (result + clsBALCommon.gobjclsVariable.TickSizeDerivative);
                            txtTriggerPrice.Text = result.ToString("f2");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters trigger-price keys. Only digits, '.' and backspace get through; anything else
        /// beeps and is dropped. Length limits apply only once the text already holds a '.'; before
        /// that, any number of digits is accepted.
        /// </summary>
        private void txtTriggerPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8)
            {
                if (txtTriggerPrice.Text.Contains("."))
                {
                    // A second '.' is always rejected; neither check below can undo this, because
                    // both let '.' through only when other text is selected or never test it at
                    // all.
                    if (e.KeyChar == '.')
                    {
                        e.Handled = true;
                    }
                    // Equity ("E") has no limit beyond the single point; currency and other
                    // segments limit both decimals and integer digits.
                    string sSegment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];
                    if (sSegment == "F")
                    {
                        // Currency ("F") allows four decimals. With four already typed, a key other
                        // than backspace is blocked unless some text is selected for overwrite. A full selection
                        // skips the check, so typing over the whole value always works.
                        if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[1].Length >= 4 && txtTriggerPrice.SelectedText.Length != txtTriggerPrice.Text.Length)
                        {
                            if ((txtTriggerPrice.SelectionLength > 0 && e.KeyChar != '.') || e.KeyChar == (char)8)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // When the caret sits in the integer part, this check runs after the
                        // decimal check and can override it. For "1.2345" with the caret at 0 and
                        // no selection, typing '5' is first blocked because four decimals exist,
                        // then allowed here because the integer part has 1 digit, giving
                        // "51.2345". Integer digits are capped at 12 unless text is selected.
                        if (txtTriggerPrice.SelectionStart <= txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
                        {
                            if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTriggerPrice.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                    else if (sSegment != "E")
                    {
                        // Same rules as the currency branch, but with two decimals: with "7.25"
                        // and no selection, a further digit after the point is blocked, while
                        // backspace or typing over a selection is allowed.
                        if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[1].Length >= 2 && txtTriggerPrice.SelectedText.Length != txtTriggerPrice.Text.Length)
                        {
                            if ((txtTriggerPrice.SelectionLength > 0 && e.KeyChar != '.') || e.KeyChar == (char)8)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                        // The integer part is capped at 12 digits here too, and a keystroke in the
                        // integer part is judged only by this cap, whatever the decimal check
                        // decided.
                        if (txtTriggerPrice.SelectionStart <= txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length && e.KeyChar != '.')
                        {
                            if (txtTriggerPrice.Text.Split(Convert.ToChar("."))[0].Length < 12 || txtTriggerPrice.SelectionLength > 0)
                            {
                                e.Handled = false;
                            }
                            else
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Interaction.Beep is the Visual Basic runtime's system beep, giving audible
                // feedback for a rejected key.
                Interaction.Beep();
                e.Handled = true;
            }
        }
        /// <summary>
        /// A double-click on the security id box opens the security list.
        /// </summary>
        private void txtSecId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowSecurityList();
        }
        /// <summary>
        /// The three key checks are independent ifs, so Shift+Down matches the Down test and opens
        /// the list, the same as Down alone.
        /// </summary>
        private void txtSecId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    ShowSecurityList();
                }
                if (e.KeyCode == Keys.Down)
                {
                    ShowSecurityList();
                }
                // Enter triggers the Add button as if clicked, including its enabled-state checks
                // in PerformClick.
                if (e.KeyCode == Keys.Return)
                {
                    btnAdd.PerformClick();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmCreateRetailBasket", "txtSecId_KeyDown", ex, String.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.EVENTUPDATE, String.Empty, clsConstantsEnums.EnumRequestType.ORDERREQ);
            }
        }


        #endregion
    }
}

/*
 * Lets the user pick a security through the shared security list form, then asks the order server
 * for the client's open cover positions and fills the grid from the replies. refreshScreen first
 * checks the client in the master tables. It then maps the exchange and instrument choice to one
 * or more selectExch calls; each call adds one to queryCount and sends a fixed-layout binary
 * request. Replies arrive on the socket thread and are moved onto the UI thread. Data packets pile
 * up in lstOpenPosition until a trailer packet flushes them through PopulateToSpread and takes one
 * off queryCount. The View button stays disabled until queryCount is back at zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmCoverOpenPositions : Form
    {
        #region Show Form

        /// <summary>
        /// Reuses the one frmSecurityList held by the MDI form, creating it only the first time. It
        /// passes the current exchange, symbol and instrument as filters and subscribes
        /// SetSecurityDataSent so the chosen security comes back to this form. Only an existing
        /// list gets LoadForm after Show, so it reloads with the new filters.
        /// </summary>
        private void ShowSecurityList()

        {
            try
            {
                #region ORIGINAL
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi; //As MDI 
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.TRLOPENPOS;
                    // The subscription is added on every call; SetSecurityDataSent removes it
                    // again once a choice arrives, so handlers do not pile up across openings.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.TRLOPENPOS;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    if (cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInst.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
                #endregion
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                MethodInfo.GetCurrentMethod().DeclaringType.Name,
                   "frmCoverOpenPositions_ShowSecurityList", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);

            }
        }

        /// <summary>
        /// Callback raised by the security list. The list is shared by several forms, so only
        /// TRLOPENPOS is handled here. Exchange and symbol are always copied. Strike, expiry and
        /// option type are copied only when the instrument is not EQUITY.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                if (penumForm == clsConstantsEnums.EnumForms.TRLOPENPOS)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                    {
                        cboExchId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        if (cboInst.Text != "EQUITY")
                        {
                            // A strike of "0" is shown as an empty box rather than as zero, so a
                            // future or an unpriced contract leaves the field blank.
                            if (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice == "0")
                            {
                                txtStrikePrice.Text = string.Empty;
                            }
                            else
                            {
                                txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                            }
                            // Sets the display format to day, short month and four-digit year
                            // before the expiry text is assigned.
                            dtpExpiryDate.CustomFormat = "dd MMM yyyy";
                            dtpExpiryDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                            cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                        }                      
                        // Removing the delegate added in ShowSecurityList stops a later selection
                        // made for another form from also landing here. The list is then hidden
                        // rather than closed, so the shared instance stays available.
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                    }
                    // Option type is locked after any TRLOPENPOS selection, even when the list
                    // instance was null.
                    cboOptType.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                MethodInfo.GetCurrentMethod().DeclaringType.Name,
                   "SetSecurityDataSent", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);

            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Has two roles. When the grid holds rows and the view is not consolidated, it acts on the
        /// single checked row. It rejects squared-off rows and users without modify rights, then
        /// opens a Bracket editor or the regular order editor. Otherwise it calls refreshScreen to
        /// query positions again. Net quantity and the quantity-to-convert box are reset to zero
        /// first in both cases.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            #region ORIGINAL
            try
            {
                clearSpread();
                NetQty = 0;
                txtNetQty.Text = "0";
                txtCTDQuantityToBeConverted.Text = "0";
                if (fpOpenCover_Sheet1.NonEmptyRowCount > 0 && !isConsolidatedView)
                {
                    try
                    {
                        lstRowstoSend.Clear();
                        // Collects the indexes of rows whose checkbox column holds true; only rows
                        // up to NonEmptyRowCount are scanned.
                        for (int i = 0; i < fpOpenCover_Sheet1.NonEmptyRowCount; i++)
                        {
                            if (Convert.ToBoolean(fpOpenCover_Sheet1.Cells[i, dbChkBoxColumn].Value))
                            {
                                lstRowstoSend.Add(i);
                            }
                        }

                        if (lstRowstoSend.Count == 1)
                        {
                            // A traded quantity of "0" marks a squared-off position, and such a
                            // row is refused with a warning.
                            if (fpOpenCover_Sheet1.Cells[lstRowstoSend[0], dbTradedQty].Text == "0")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("Squared Off position can not be modified.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            string[] symboldetails;
                            // Contract details are split on separator. With four or more parts,
                            // e.g. symbol, expiry, strike, option type, all four temp fields are
                            // set. With two or three parts, only symbol and expiry are set. With
                            // one part, only the symbol is set. Fields not set keep whatever value
                            // they held before.
                            symboldetails = fpOpenCover_Sheet1.Cells[lstRowstoSend[0], dbContractDetails].Text.Split(separator);
                            if (symboldetails.Length > 1)
                            {
                                tempSymbol = symboldetails[0];
                                tempExpDt = symboldetails[1];
                                if (symboldetails.Length > 3)
                                {
                                    tempStkPrc = symboldetails[2];
                                    tempOptType = symboldetails[3];
                                }
                            }
                            else
                            {
                                tempSymbol = symboldetails[0];
                            }
                            // Users of type 'H' whose STOpType is "G" may not modify, and the
                            // method stops with a message.
                            if (clsBALCommon.gobjclsLogin.UserType == 'H')
                            {
                                if (clsBALCommon.gobjclsLogin.STOpType.ToString() == "G") //enh 403 ref. no.35
                                {
                                    this.lblErrMsg.Text = "No privilege to modify orders.";
                                    return;
                                }
                            }
                            string s7 = fpOpenCover_Sheet1.Cells[lstRowstoSend[0], dbTrlOrdType].Text.Trim();
                            string strTemp1 = fpOpenCover_Sheet1.Cells[lstRowstoSend[0], dbExchId].Text.Trim();
                            // Bracket orders go to OpenCoverOrderEntry with the exchange, order
                            // type and full contract. Any other order type goes to PopulateOrder
                            // with the active sheet and only symbol and expiry.
                            if ("Bracket".Equals(s7))
                            {
                                OpenCoverOrderEntry(strTemp1, s7, tempSymbol, tempExpDt, tempStkPrc, tempOptType, lstRowstoSend[0]);
                            }
                            else
                            {
                                PopulateOrder(this.fpOpenCover.ActiveSheet, tempSymbol, tempExpDt, lstRowstoSend[0]);
                            }
                        }
                        else if (lstRowstoSend.Count > 1)
                        {
                            // Editing applies to one row at a time; several checked rows are
                            // turned away here.
                            lblErrMsg.Text = "Multiple rows selected, please Modify to Market";
                            return;
                        }
                        else
                        {
                            lblErrMsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
                            return;
                        }

                    }
                    catch (Exception ex)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                            "frmCoverOpenPositions_btnModify_Click", string.Empty, ex, string.Empty,
                            clsConstantsEnums.EnumCriticality.NON_CRITICAL,
                            clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                            string.Empty,
                            clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
                    }
                }
                else
                {
                    refreshScreen();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                    MethodInfo.GetCurrentMethod().DeclaringType.Name,
                   "frmCoverOpenPositions_btView_Click", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }

            #endregion
        }

        /// <summary>
        /// Validates the client and then sends the open position requests. The client must exist in
        /// client_master or, failing that, in remote_client_master. NRI clients (type "NR") are
        /// refused for EQUITY. After the checks, the exchange and instrument choice plus the
        /// enabled segment flags decide which selectExch calls are made. Replies are handled later
        /// by mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP.
        /// </summary>
        private void refreshScreen()
        {
            try
            {
                clearSpread();

                DataTable dtSendUserLogin;
                string query = string.Empty;
                bool isclientavailable = false;

                lblErrMsg.Text = string.Empty;
                if (txtClientId.Text == "")
                {
                    lblErrMsg.Text = "ClientID cannot be blank";
                    txtClientId.Focus();
                    return;
                }
                // hasEntered is cleared so it records only whether this round received any data.
                hasEntered = false;
                lblErrMsg.Visible = true;
                // The button stays disabled until every request sent below has been answered;
                // every early return re-enables it.
                btnView.Enabled = false;
                if (txtClientId.Text.Trim() != "")
                {

                    // Single quotes in the client id are doubled so the id stays inside the SQL
                    // string literal.
                    query = "select  MARGIN_CC_PRIV_FLAG, CM_CLIENT_TYPE from client_master where cm_entity_id='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                    dtSendUserLogin = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
                    if (dtSendUserLogin.Rows.Count > 0)
                    {
                        string temp = dtSendUserLogin.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        string margincc = dtSendUserLogin.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString();
                        isclientavailable = true;
                        if (temp == "NR" && cboInst.Text.Trim() == "EQUITY")
                        {
                            lblErrMsg.Text = "Open Positions Not Available for NRI Clients on EQUITY Segment";
                            btnView.Enabled = true;
                            return;
                        }
                    }
                    else
                    {

                        // A client not found in client_master is looked up as a remote client, and
                        // the user is told which dealer controls it. That is enough for the query
                        // to go ahead.
                        query = "select  MARGIN_CC_PRIV_FLAG,cm_controller_id from remote_client_master where cm_entity_id='" + txtClientId.Text.Trim().Replace("'", "''") + "'";
                        dtSendUserLogin = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
                        if (dtSendUserLogin.Rows.Count > 0)
                        {
                            string dealerId = dtSendUserLogin.Rows[0]["cm_controller_id"].ToString();
                            string margincc = dtSendUserLogin.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString();
                            MessageBox.Show("This Remote Client " + txtClientId.Text.Trim() + " is under Dealer " + dealerId + ".");
                            isclientavailable = true;
                        }
                    }
                }
                if (!isclientavailable)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Client ID";
                    btnView.Enabled = true;
                    txtClientId.Focus();
                    return;
                }

                // Counters are reset before any request is sent, since each selectExch call adds
                // one to queryCount and each finished reply subtracts one.
                queryCount = 0;
                respCount = 0;
                // The exchange choice and the instrument's segment (D derivatives, F the other
                // futures/options segment, E equity) pick the calls. For ALL, one call with "%"
                // covers both exchanges when both segment flags are on; otherwise only the enabled
                // exchange is asked. Example: ALL with EQUITY and both gblnNSE and gblnBSE true
                // gives one selectExch("%", "E").
                if (cboExchId.Text == "NSE" && (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()]))
                {
                    if (clsVariables.gblnNSEDrv == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "D")
                    {
                        selectExch("NSE", "D");
                    }
                    else if (clsVariables.gblnNSECdx == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "F")
                    {
                        selectExch("NSE", "F");
                    }
                }
                else if (cboExchId.Text == "NSE" && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "E")
                {
                    if (clsVariables.gblnNSE == true)
                    {
                        selectExch("NSE", "E");
                    }
                }
                else if (cboExchId.Text == "BSE" && (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()]))
                {
                    if (clsVariables.gblnBSEDrv == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "D")
                    {
                        selectExch("BSE", "D");
                    }
                    else if (clsVariables.gblnBSECdx == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "F")
                    {
                        selectExch("BSE", "F");
                    }
                }
                else if (cboExchId.Text == "BSE" && cboInst.Text.Trim() == "EQUITY")
                {
                    if (clsVariables.gblnBSE == true)
                    {
                        selectExch("BSE", "E");
                    }
                }
                else if (cboExchId.Text == "ALL" && cboInst.Text.Trim() == "EQUITY")
                {
                    if (clsVariables.gblnNSE == true && clsVariables.gblnBSE == true)
                    {
                        selectExch("%", "E");
                    }
                    else if (clsVariables.gblnNSE == true)
                    {
                        selectExch("NSE", "E");
                    }
                    else if (clsVariables.gblnBSE == true)
                    {
                        selectExch("BSE", "E");
                    }
                }
                else if (cboExchId.Text == "ALL")
                {
                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                    {
                        if (clsVariables.gblnNSEDrv == true && clsVariables.gblnBSEDrv == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "D")
                        {
                            selectExch("%", "D");
                        }
                        else if (clsVariables.gblnNSEDrv == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "D")
                        {
                            selectExch("NSE", "D");

                        }
                        else if (clsVariables.gblnBSEDrv == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "D")
                        {
                            selectExch("BSE", "D");

                        }
                        else if (clsVariables.gblnBSECdx == true && clsVariables.gblnNSECdx == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "F")
                        {
                            selectExch("%", "F");
                        }
                        else if (clsVariables.gblnNSECdx == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "F")
                        {
                            selectExch("NSE", "F");

                        }
                        else if (clsVariables.gblnBSECdx == true && clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text.Trim().ToUpper()] == "F")
                        {
                            selectExch("BSE", "F");
                        }
                    }
                }

                // If no branch sent a request, nothing will come back to re-enable the button, so
                // it is enabled here.
                if (queryCount == 0)
                {
                    btnView.Enabled = true;
                }
                // The title tells the two modes apart. In conversion mode the form height is
                // increased; otherwise the title is set to the modify mode.
                if (this.Text == "Cover Position Conversion")
                {
                    increased_decreased_Height("INC");
                }
                else
                    this.Text = "Modify Open Cover Orders";

            }
            catch (Exception ex)
            {
                btnView.Enabled = true;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                        MethodInfo.GetCurrentMethod().DeclaringType.Name,
                   "refreshScreen", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }



        /// <summary>
        /// Builds one INT_OPEN_POSITION_REQ from the filter controls and sends it to the order
        /// server. lsExch goes into the body and may be "%" for both exchanges. Inst gives the
        /// one-letter segment. Blank filters become "%" wildcards. The reply comes back
        /// asynchronously, so this call only adds to queryCount.
        /// </summary>
        public void selectExch(string lsExch, string Inst)
        {
            try
            {
                queryCount++;
                string lsSckCode = string.Empty;
                string lsExpDate = string.Empty;
                lsSckCode = txtSecurityId.Text.Trim();
                if (lsSckCode == "")
                {
                    lsSckCode = "%";
                }
                // Expiry is filled only for futures and options. For other instruments it stays
                // empty and goes out as eleven spaces.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    if (dtpExpiryDate.Text.Trim() != string.Empty)
                    {
                        // The picker value is sent as day, three-letter month and four-digit year,
                        // in upper case.
                        lsExpDate = dtpExpiryDate.Value.ToString("dd MMM yyyy").ToUpper();
                    }
                    if (lsExpDate == "")
                    {
                        lsExpDate = "%";
                    }
                }

                double dbStrkPrice;

                dbStrkPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrikePrice.Text.Trim());
                // Futures always send a strike of -0.01. Options send -0.01 only when the box is
                // empty or zero, e.g. a blank box converts to 0 and becomes -0.01; otherwise the
                // typed strike goes through.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()])
                {
                    dbStrkPrice = -0.01;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    if (dbStrkPrice == 0)
                        dbStrkPrice = -0.01;
                }
                string strOptType;
                strOptType = cboOptType.Text.Trim();

                // Futures send option type "XX". Options turn an empty or "ALL" choice into the
                // "%" wildcard.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInst.Text.Trim()])
                {
                    strOptType = "XX";
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text.Trim()])
                {
                    if (strOptType == "" || strOptType == "ALL")
                    {
                        strOptType = "%";
                    }
                }

                string lsOrdType = cboOrderType.Text.Trim();
                INT_OPEN_POSITION_REQ openposition_req = new INT_OPEN_POSITION_REQ();
                byte[] gbyteBufferToSend = null;

                openposition_req.IntReqHeader.Segment = Inst.PadRight(1).ToCharArray();


                // The header exchange id is taken from the segment flags, NSE before BSE, and does
                // not depend on lsExch. When no flag for the segment is set, ExcgId is not
                // assigned.
                if (Inst == "E")
                {
                    if (clsVariables.gblnNSE)
                    {
                        openposition_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        openposition_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();

                    }
                }

                else if (Inst == "D")
                {
                    if (clsVariables.gblnNSEDrv)
                    {
                        openposition_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        openposition_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }
                else if (Inst == "F")
                {
                    if (clsVariables.gblnNSECdx)
                    {
                        openposition_req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (clsVariables.gblnBSECdx)
                    {
                        openposition_req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }
                openposition_req.IntReqHeader.InternalTransCode = -5914; //COVER POSITION CONVERSION
                openposition_req.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // The message length is the marshaled size of the whole request structure.
                openposition_req.IntReqHeader.MsgLength = (short)Marshal.SizeOf(openposition_req);
                openposition_req.IntReqHeader.UserTypeOrLogInfoType = System.Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // Each text field is padded with spaces to its width: exchange 6, instrument 6,
                // symbol 12, expiry 11, option type 2, client 12. PadRight never shortens, so text
                // longer than the width is passed whole; "Day" is sent as three characters.
                openposition_req.exchange = lsExch.PadRight(6).ToCharArray();
                openposition_req.Instrument = cboInst.Text.Trim().PadRight(6).ToCharArray();
                openposition_req.Symbol = lsSckCode.PadRight(12).ToCharArray();
                openposition_req.ExpiryDate = lsExpDate.PadRight(11).ToCharArray();
                openposition_req.strikeprice = dbStrkPrice;
                openposition_req.OptionType = strOptType.PadRight(2).ToCharArray();
                openposition_req.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                openposition_req.ProductID = "V".PadRight(1).ToCharArray();
                openposition_req.OrderType = "Day".PadRight(1).ToCharArray();

                openposition_req.ClientSettlementType = clsBALCommon.gobjclsFunction.GetSettlementType("");

                // Twiddle is applied to the filled structure before RawSerialize turns it into the
                // byte buffer that SendDataToOrs sends.
                openposition_req.Twiddle();
                gbyteBufferToSend = clsBALCommon.RawSerialize(openposition_req);
                clsMain.gobjFrmMdi.SendDataToOrs(gbyteBufferToSend);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                    MethodInfo.GetCurrentMethod().DeclaringType.Name,
                   "frmCoverOpenPositions_selectExch", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.CRITICAL,
                   clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }
        }


        #endregion
        #region Socket UnSubscribe Events
        /// <summary>
        /// Detaches the database update handler and the three socket response handlers. The socket
        /// ones are removed only when the socket layer exists.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                DbUpdate.UpdatedCoverOpenPosition -= new UpdateCoverOpenPosition(UpdateSelForm);
                if (mobjSocketLayer != null)
                {

                    mobjSocketLayer.TC_INT_OPEN_POSITION_DATA_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP);
                    mobjSocketLayer.TC_INT_COVER_CONVERT_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COVER_POSITION_CONVERT_RESP);
                    mobjSocketLayer.TC_INT_COVER_OPEN_POSITION_DATA_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COVER_OPEN_POSITION_DATA_RESP);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                        MethodInfo.GetCurrentMethod().DeclaringType.Name,
                 " UnSubscribeEvents", ex, string.Empty,
                 clsConstantsEnums.EnumCriticality.CRITICAL,
                 clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                 DateTime.Now.ToString(),
                 clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
            }

        }
        #endregion

        /// <summary>
        /// Delegate used to re-post a socket reply onto the UI thread.
        /// </summary>
        private delegate void PopulateOpenCoverPositionResp(byte[] openpos);
        /// <summary>
        /// Handles one open position reply packet. Replies come as 'D' data packets followed by a
        /// 'T' trailer per request. Data is buffered in lstOpenPosition, and the trailer pushes it
        /// to the grid and closes one request. Error replies and empty replies also close a
        /// request. When queryCount reaches zero the View button is enabled again.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP(byte[] openpos)
        {

            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same method on the UI thread without blocking the socket
                // thread; the packet is handled on that second pass.
                this.BeginInvoke(new PopulateOpenCoverPositionResp(mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP), new object[] { openpos });
            }
            else
            {
                try
                {
                    #region ORIGINAL

                    COVER_ORDERS openpos_resp;

                    openpos_resp = StructureFactory<COVER_ORDERS>.GetStructure(openpos);
                    // The parsed structure is twiddled before any field is read.
                    openpos_resp.Twiddle();

                    // A non-zero ErrorId ends that request and shows the id; the button returns
                    // only when no other request is still open.
                    if (openpos_resp.IntRespHeader.ErrorId != 0)
                    {
                        queryCount--;
                        lblErrMsg.Text = "The Error Id is" + openpos_resp.IntRespHeader.ErrorId.ToString();
                        if (queryCount == 0)
                        {
                            btnView.Enabled = true;
                        }
                        return;
                    }
                    else if (openpos_resp.IntRespHeader.ErrorId == 0 && openpos_resp.NoOfRecords == 0 && !(openpos_resp.MsgType == 'T' && respCount != 0))
                    {
                        queryCount--;
                        if (queryCount == 0)
                        {
                            btnView.Enabled = true;
                        }

                        lblErrMsg.Text = "No records found";
                        btnView.Enabled = true;

                        return;
                    }
                    // Data packets are stored only while some request is still open.
                    if (openpos_resp.MsgType == 'D' && queryCount != 0)
                    {
                        hasEntered = true;
                        respCount++;
                        lstOpenPosition.Add(openpos_resp);

                    }
                    else if (openpos_resp.MsgType == 'T')
                    {
                        // A trailer that carries records counts as a response. So a trailer alone
                        // with records, e.g. respCount 0 and NoOfRecords 3, takes respCount to 1
                        // and is still flushed.
                        if (openpos_resp.NoOfRecords != 0)
                        {
                            respCount++;
                        }

                        // Example: two 'D' packets take respCount to 2. The trailer with records
                        // makes it 3, then 4, and is added. respCount is reset to 0, the three
                        // buffered packets go to PopulateToSpread, and queryCount drops from 1 to
                        // 0.
                        if (respCount > 0)
                        {
                            hasEntered = true;
                            respCount++;
                            if (openpos_resp.NoOfRecords != 0)
                                lstOpenPosition.Add(openpos_resp);
                            respCount = 0;
                            PopulateToSpread();
                            // A new list is made after populating so packets from the next request
                            // do not mix with rows already shown.
                            lstOpenPosition = new List<COVER_ORDERS>();
                            queryCount--;
                        }

                    }
                    // With no requests open, the button returns. The buffer is replaced if any
                    // data arrived in this round.
                    if (queryCount == 0)
                    {
                        btnView.Enabled = true;
                        if (hasEntered)
                            lstOpenPosition = new List<COVER_ORDERS>();
                    }
                #endregion
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_EXCEPTION,
                        "frmCoverOpenPositions_mobjSocketLayer_TC_INT_OPEN_POSITION_DATA_RESP", string.Empty, ex, string.Empty,
                        clsConstantsEnums.EnumCriticality.NON_CRITICAL,
                        clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                        string.Empty,
                        clsConstantsEnums.EnumRequestType.ASYNCHRONOUS);
                }
            }
        }

    }
}

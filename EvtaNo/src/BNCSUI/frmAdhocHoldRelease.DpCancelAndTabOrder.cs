/*
 * Drives the DP side of an ad hoc hold and release form. Choosing a DP name loads that DP's
 * tooltip and the client's enabled accounts. The collateral box switches the grid into hold-type
 * entry. Cancel puts the DP tab back into its idle state. Helpers set the keyboard tab order and
 * the access-key captions for whichever tab is active. Populate_BankDp_Details_tcp sends bank and
 * DP detail requests, plus an optional UPI request, through the MDI form's connection. The
 * handlers share the form's dPHold and dPRelease flags and global session values such as the
 * client id and the gblnFromMF flag.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System;
using System.Data;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both queries use the trimmed DP name with single quotes doubled, so a name like O'Neil
        /// becomes O''Neil inside the SQL literal. Any exception is logged and swallowed, so the
        /// account list can be left cleared or half filled.
        /// </summary>
        private void cboDPName_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            lblErrorMessage.Text = "";
            try
            {
                DataTable rsDP = new DataTable();
                int cnt = 0;
                //TO POPULATE DP NAME AND DPID TOOL TIP
                {
                    // This query only feeds the tooltip, which shows the DP code of the first
                    // matching row.
                    rsDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.Trim().Replace("'", "''") + "'");
                    if ((rsDP != null) && rsDP.Rows.Count > 0)
                    {
                        // A new ToolTip object is created on every selection change.
                        ToolTip tip = new ToolTip();
                        tip.SetToolTip(this.cboDPName, "DP Id: " + rsDP.Rows[0]["DM_DP_CODE"]);
                    }
                    rsDP = null;
                }

                // Both combos are emptied before reloading, but only cboDPDetail is refilled in
                // this method.
                cboDPDetail.Items.Clear();
                cboDpSetType.Items.Clear();
                // Both queries keep only accounts with status 'E' for the current client id,
                // treating a null id as empty. When gblnFromMF is set, they also keep only
                // EDD_RES_STATUS values '0', '2' or '4'.
                if (!clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    rsDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_AC_NO, EDD_DEFAULT_AC, EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE in (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.Trim().Replace("'", "''") + "') and EDD_EM_ENTITY_ID ='" + (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''") + "' and EDD_AC_STATUS ='E' ");
                }
                else
                {
                    rsDP = clsBALCommon.gobjclsFunction.ExecuteReader("SELECT EDD_AC_NO, EDD_DEFAULT_AC, EDD_RES_STATUS FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE in (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" + cboDPName.Text.Trim().Replace("'", "''") + "') and EDD_EM_ENTITY_ID ='" + (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''") + "' and EDD_AC_STATUS ='E' and EDD_RES_STATUS in ('0','2','4')");
                }

                if (rsDP != null)
                {
                    if (rsDP.Rows.Count < 0)
                    {
                        return;
                    }
                    string defaultAcc = string.Empty;
                    cnt = 0;
                    // Each account number is added once even if several rows repeat it. If more
                    // than one row is flagged 'Y', the last flagged row becomes the default.
                    while (cnt < rsDP.Rows.Count)
                    {
                        if (!cboDPDetail.Items.Contains(rsDP.Rows[cnt]["EDD_AC_NO"]))
                        {
                            cboDPDetail.Items.Add(rsDP.Rows[cnt]["EDD_AC_NO"]);
                        }
                        if (rsDP.Rows[cnt]["EDD_DEFAULT_AC"].ToString() == "Y")
                        {
                            defaultAcc = rsDP.Rows[cnt]["EDD_AC_NO"].ToString();
                        }
                        cnt = cnt + 1;
                    }

                    // "ALL" is appended only when there are two or more distinct accounts. For
                    // example, accounts A1 and A2 give the list A1, A2, ALL, while a single
                    // account gives no ALL entry.
                    if (cboDPDetail.Items.Count > 1)
                    {
                        cboDPDetail.Items.Add("ALL");
                    }
                    // The default account is written into the combo's text. If nothing ends up
                    // selected, either because there was no default or because it matched no item,
                    // the first item is chosen.
                    if (!(defaultAcc == ""))
                    {
                        this.cboDPDetail.Text = defaultAcc;
                    }
                    if (cboDPDetail.SelectedIndex == -1 && cboDPDetail.Items.Count > 0)
                    {
                        cboDPDetail.SelectedIndex = 0;
                    }


                    rsDP = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmHRT", "cboDPName_SelectedIndexChanged", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);

            }
        }

        /// <summary>
        /// Hold-type entry is set up only when the box is checked and the form is not in release
        /// mode. Every other case re-enables Release, clears the message and hides column 4 and the
        /// hold-type column.
        /// </summary>
        private void chkColateral_CheckedChange(System.Object sender, System.EventArgs e)
        {
            lblErrorMessage.Text = "";
            try
            {
                if (chkColateral.Checked == true && dPRelease == false)
                {
                    btnDpRelease.Enabled = false;
                    txtSecurityId.Text = String.Empty;
                    // && binds tighter than ||, so this reads as (user type 'T' and a client id
                    // entered) or an operator speedex user.
                    if (Convert.ToChar(clsBALCommon.gobjclsLogin.UserType) == 'T' && !string.IsNullOrEmpty(txtClientIDBank.Text) || clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // The message depends on gstrColSecFlag. Any value other than "Y" or "N"
                        // leaves the message empty, but segments and hold types are still loaded.
                        if (clsVariables.gstrColSecFlag == "Y")
                        {
                            lblErrorMessage.Text = "Collateral hold is security-wise.";
                        }
                        else if (clsVariables.gstrColSecFlag == "N")
                        {
                            // For example, client C1 with hairCutPct 25 shows "Collateral
                            // percentage for C1 is 25%".
                            lblErrorMessage.Text = "Collateral percentage for " + txtClientIDBank.Text + " is " + hairCutPct + "%";
                        }
                        // Segments are initialised first, then hold types are loaded into
                        // fpsDPRelease, which is passed by reference together with strategy and
                        // prodPrivs.
                        Initialize_Segment(strategy);
                        PopulateHoldType(ref fpsDPRelease, strategy, prodPrivs, false);
                    }
                }
                else
                {
                    btnDpRelease.Enabled = true;
                    lblErrorMessage.Text = string.Empty;
                    fpsDPRelease.Columns[4].Visible = false;
                    fpsDPRelease.Columns[col_dpholdtype].Visible = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmHRT", "chkColateral_CheckedChange", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);

            }
        }

        /// <summary>
        /// Clears both mode flags, shows both action buttons and re-enables the inputs. It also
        /// rebuilds the grid with blank rows, shrinks the form and re-enables the tabs and Close,
        /// so the user can start a new DP hold or release.
        /// </summary>
        private void btnDpCancel_Click(System.Object sender, System.EventArgs e)
        {

            lblErrorMessage.Text = "";
            try
            {
                dPHold = false;
                dPRelease = false;
                btnDPHold.Visible = true;
                btnDpRelease.Visible = true;
                chkColateral.Enabled = true;
                fpsDPRelease.Rows.Clear();
                fpsDPRelease.RowCount = 500;
                fpsDPRelease.Rows.Add(0, 500);
                if (!clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    cboDPDetail.Enabled = true;
                    cboDPName.Enabled = true;
                }
                chkDP.Enabled = true;
                txtSecurityId.Enabled = true;
                cboDpSetType.Enabled = true;
                cboDpSetType.Enabled = true;
                // Hides column 9 and the quantity-to-be-released column.
                fpsDPRelease.Columns[9].Visible = false;
                fpsDPRelease.Columns[col_dpqtytobereleased].Visible = false;
                dPHold = false;
                dPRelease = false;
                // For user type 'T', the client id box is unlocked again, and the collateral box
                // is enabled only when the client type is not "NR".
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    if (!clsBALCommon.gobjclsVariable.gblnFromMF)
                    {
                        cboDPName.Enabled = true;
                    }
                    txtClientIDBank.Enabled = true;
                    if (clsVariables.gstrOWSClientType != "NR")
                    {
                        chkColateral.Enabled = true;
                    }
                }
                // This block has the final say on the DP combos and overrides the earlier enable
                // calls. Outside MF, the DP name is always enabled. In MF, a client whose
                // looked-up type is not "NR" gets a locked DP name. An "NR" client gets each combo
                // enabled only when it offers more than one choice, so a single DP leaves the DP
                // name disabled.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsBALCommon.gobjclsFunction.GetClientType(txtClientIDBank.Text.Trim()) != "NR")
                    {
                        cboDPName.Enabled = false;
                    }
                    else
                    {
                        if (cboDPName.Items.Count > 1)
                        {
                            cboDPName.Enabled = true;
                        }
                        else
                        {
                            cboDPName.Enabled = false;
                        }
                        if (cboDPDetail.Items.Count > 1)
                        {
                            cboDPDetail.Enabled = true;
                        }
                        else
                        {
                            cboDPDetail.Enabled = false;
                        }
                    }
                }
                else
                {
                    cboDPName.Enabled = true;
                }
                // "DEC" is passed to the height helper to shrink the form; the tabs are then
                // re-enabled so the user can switch sections again.
                Increase_Decrease_Height("DEC");
                this.tbHRT.Enabled = true;
                this.tbDP.Enabled = true;
                this.tbBank.Enabled = true;
                lblErrorMessage.Text = string.Empty;
                btnClose.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmAdhocHoldRelease", "btnDpCancel_Click", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);
            }
        }

        /// <summary>
        /// The user type is compared with the string form of OPERATOR_SPEEDEX_USER. Operator
        /// speedex users move from the tab control to bank name, bank details and set type before
        /// the client id (index 4). Other users reach the client id first (index 1) and then bank
        /// name. Both branches remove the grid, Submit and Cancel from tab navigation.
        /// </summary>
        private void SetTabIndexBank()
        {
            try
            {
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    this.tbHRT.TabIndex = 0;
                    this.cboBankName.TabIndex = 1;
                    this.cboBankDetails.TabIndex = 2;
                    this.cboSetType.TabIndex = 3;
                    this.txtClientIDBank.TabIndex = 4;
                    this.chkBank.TabIndex = 5;
                    this.btnBankRelease.TabIndex = 6;
                    this.btnBankHold.TabIndex = 7;
                    this.btnClose.TabIndex = 8;

                    this.fpsHRTBank.TabStop = false;
                    this.btnBankSubmit.TabStop = false;
                    this.btnBankCancel.TabStop = false;

                }
                else
                {
                    this.tbHRT.TabIndex = 0;
                    this.cboBankName.TabIndex = 2;
                    this.cboBankDetails.TabIndex = 3;
                    this.cboSetType.TabIndex = 4;
                    this.txtClientIDBank.TabIndex = 1;
                    this.chkBank.TabIndex = 5;
                    this.btnBankRelease.TabIndex = 6;
                    this.btnBankHold.TabIndex = 7;
                    this.btnClose.TabIndex = 8;

                    this.fpsHRTBank.TabStop = false;
                    this.btnBankSubmit.TabStop = false;
                    this.btnBankCancel.TabStop = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmAdhocHoldRelease", "SetTabIndexBank", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);
            }
        }

        /// <summary>
        /// Uses the same pattern as the bank tab for ten DP controls. The client id is at index 4
        /// for operator speedex users and index 1 for everyone else. The grid, Submit, Cancel and
        /// chkDP are taken out of tab navigation in both branches.
        /// </summary>
        private void SetTabIndexDP()
        {
            try
            {
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    this.tbHRT.TabIndex = 0;
                    this.cboDPName.TabIndex = 1;
                    this.cboDPDetail.TabIndex = 2;
                    this.cboDpSetType.TabIndex = 3;
                    this.txtClientIDBank.TabIndex = 4;
                    this.txtSecurityId.TabIndex = 5;
                    this.chkColateral.TabIndex = 6;
                    this.btnDpRelease.TabIndex = 7;
                    this.btnDPHold.TabIndex = 8;
                    this.btnClose.TabIndex = 9;

                    this.fpsHRTDP.TabStop = false;
                    this.btnDpSubmit.TabStop = false;
                    this.btnDpCancel.TabStop = false;
                    this.chkDP.TabStop = false;

                }
                else
                {
                    this.tbHRT.TabIndex = 0;
                    this.cboDPName.TabIndex = 2;
                    this.cboDPDetail.TabIndex = 3;
                    this.cboDpSetType.TabIndex = 4;
                    this.txtClientIDBank.TabIndex = 1;
                    this.txtSecurityId.TabIndex = 5;
                    this.chkColateral.TabIndex = 6;
                    this.btnDpRelease.TabIndex = 7;
                    this.btnDPHold.TabIndex = 8;
                    this.btnClose.TabIndex = 9;

                    this.fpsHRTDP.TabStop = false;
                    this.btnDpSubmit.TabStop = false;
                    this.btnDpCancel.TabStop = false;
                    this.chkDP.TabStop = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmAdhocHoldRelease", "SetTabIndexDP", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);
            }
        }

        /// <summary>
        /// A leading '&amp;' makes the next letter an Alt access key in WinForms. Only the active
        /// tab's buttons get one, so Alt+R or Alt+H triggers the visible section's button rather
        /// than the same-lettered button on the hidden tab. If neither tab is selected, the
        /// captions are left unchanged.
        /// </summary>
        private void ToggleCaptions()
        {
            try
            {
                if (this.tbHRT.SelectedTab == tbBank)
                {
                    //Bank Section
                    this.btnBankRelease.Text = "&Release";
                    this.btnBankHold.Text = "&Hold";
                    this.btnBankSubmit.Text = "&Submit";
                    this.btnBankCancel.Text = "&Cancel";

                    //DP Section
                    this.btnDpRelease.Text = "Release";
                    this.btnDPHold.Text = "Hold";
                    this.btnDpSubmit.Text = "Submit";
                    this.btnDpCancel.Text = "Cancel";

                }
                else if (this.tbHRT.SelectedTab == tbDP)
                {
                    this.btnBankRelease.Text = "Release";
                    this.btnBankHold.Text = "Hold";
                    this.btnBankSubmit.Text = "Submit";
                    this.btnBankCancel.Text = "Cancel";

                    //DP Section
                    this.btnDpRelease.Text = "&Release";
                    this.btnDPHold.Text = "&Hold";
                    this.btnDpSubmit.Text = "&Submit";
                    this.btnDpCancel.Text = "&Cancel";

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmAdhocHoldRelease", "ToggleCaptions", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);
            }
        }

        /// <summary>
        /// Called from another thread, it invokes the PopulateClientBankDPDetails delegate on the
        /// UI thread and returns without sending anything itself. On the UI thread, it resets the
        /// bank, DP and UPI completion flags and then sends the bank request, the DP request and,
        /// when allowed, a UPI request.
        /// </summary>
        public void Populate_BankDp_Details_tcp(string clientID)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails));
                return;
            }

            try
            {
                string sExchId = string.Empty;
                string sSgmt = string.Empty;
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ objReqData;
                objReqData = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();

                clsVariables.gblnOWSCliBankDone = false;
                clsVariables.gblnOWSCliDPDone = false;
                clsVariables.gblnOWSCliUPIDone = false;

                // MsgLength is the marshalled size of the request struct, cast to short.
                objReqData.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objReqData);
                objReqData.IntReqHeader.InternalTransCode = (int)EnumTransCode_OWS.INT_OWS_CLIENTBANK;
                objReqData.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReqData.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // The first true market flag, checked in this fixed order, sets the exchange and
                // segment. For example, only gblnNSEDrv true gives "NSE" and "D". If no flag is
                // true, both stay empty and are sent as spaces after padding.
                if (clsVariables.gblnNSE == true)
                {
                    sExchId = "NSE";
                    sSgmt = "E";
                }
                else if (clsVariables.gblnNSEDrv == true)
                {
                    sExchId = "NSE";
                    sSgmt = "D";
                }
                else if (clsVariables.gblnBSE == true)
                {
                    sExchId = "BSE";
                    sSgmt = "E";
                }
                else if (clsVariables.gblnBSEDrv == true)
                {
                    sExchId = "BSE";
                    sSgmt = "D";
                }
                else if (clsVariables.gblnNSECdx == true)
                {
                    sExchId = "NSE";
                    sSgmt = "F";
                }
                // In MF mode, an NSE or BSE MF flag overrides the choice above with segment "M".
                // If neither MF flag is set, the market flag choice is kept.
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        sExchId = "NSE";
                        sSgmt = "M";
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        sExchId = "BSE";
                        sSgmt = "M";
                    }
                }

                // Each request carries its own SeqNo: 50055 for the bank request and 50056 for the
                // DP request.
                objReqData.IntReqHeader.SeqNo = 50055;

                // The fields are padded to fixed widths: 6 characters for the exchange, 1 for the
                // segment and 12 for the client id.
                objReqData.IntReqHeader.ExcgId = sExchId.PadRight(6).ToCharArray();
                objReqData.IntReqHeader.Segment = sSgmt.PadRight(1).ToCharArray(); ;
                objReqData.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();

                // Twiddle is called after every field is set and right before RawSerialize, for
                // each request sent.
                objReqData.Twiddle();
                var mdiForm = clsMain.gobjFrmMdi;
                byte[] byteArr = clsBALCommon.RawSerialize(objReqData);
                mdiForm.SendDataToOrs(byteArr);

                // The same struct is reused for the DP request. Every header field and the client
                // id are rewritten, the transaction code switches to DP details, and the exchange
                // and segment are worked out again the same way.
                sExchId = string.Empty;
                sSgmt = string.Empty;

                objReqData.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(objReqData);
                objReqData.IntReqHeader.InternalTransCode = (int)EnumTransCode_OWS.INT_OWS_CLIENTDPDETAILS;
                objReqData.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReqData.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                if (clsVariables.gblnNSE == true)
                {
                    sExchId = "NSE";
                    sSgmt = "E";
                }
                else if (clsVariables.gblnNSEDrv == true)
                {
                    sExchId = "NSE";
                    sSgmt = "D";
                }
                else if (clsVariables.gblnBSE == true)
                {
                    sExchId = "BSE";
                    sSgmt = "E";
                }
                else if (clsVariables.gblnBSEDrv == true)
                {
                    sExchId = "BSE";
                    sSgmt = "D";
                }
                else if (clsVariables.gblnNSECdx == true)
                {
                    sExchId = "NSE";
                    sSgmt = "F";
                }
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        sExchId = "NSE";
                        sSgmt = "M";
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        sExchId = "BSE";
                        sSgmt = "M";
                    }
                }

                objReqData.IntReqHeader.SeqNo = 50056;

                objReqData.IntReqHeader.ExcgId = sExchId.PadRight(6).ToCharArray();
                objReqData.IntReqHeader.Segment = sSgmt.PadRight(1).ToCharArray(); ;
                objReqData.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();

                objReqData.Twiddle();
                mdiForm = clsMain.gobjFrmMdi;
                byteArr = clsBALCommon.RawSerialize(objReqData);
                // The response-source flags are set and tmrAdhocHold is started before the DP
                // request goes out, so both are in place before any reply is handled.
                isResFromITS = false;
                isResFromORS = true;
                tmrAdhocHold.Start();
                mdiForm.SendDataToOrs(byteArr);

                // The UPI request goes out only when both gbUpiPriv and gbUpiPaymentMethod2 are
                // set. It uses this method's clientID argument rather than gstrClientId, along
                // with the exchange and segment worked out for the DP request.
                if (clsVariables.gbUpiPriv)
                {
                    clsVariables.gblnOWSCliUPIDone = false;
                    if (clsVariables.gbUpiPaymentMethod2)
                    {
                        mdiForm.SendDataToOrs(RaldeVia.MiraVex.clsFunctions.GetRequestForUPI(clientID, sSgmt, sExchId));
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.WIN_APP, "frmAdhocHoldRelease", "Populate_BankDp_Details_tcp", ex, "", EnumCriticality.HIGH, EnumRespOutputColor.RED, "", EnumRequestType.HRT);
            }
        }

        /// <summary>
        /// Empty handler: editing the client id does nothing through this event.
        /// </summary>
        private void txtClientIDBank_TextChanged(object sender, EventArgs e)
        {
            
        }
    }
}

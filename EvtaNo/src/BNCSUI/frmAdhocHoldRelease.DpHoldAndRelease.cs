/*
 * Two click handlers on the ad hoc hold/release form turn the form's inputs into an
 * INT_DP_HOLD_REQUEST and send it to the ORS link, one asking for a DP hold and one for a release.
 * Each handler first checks the security id. For user type "T" it also checks the client id, then
 * loads the client type, product privileges and limit strategy, either from client_master or, when
 * LocalClientStatus is off, from REMOTE_CLIENT_MASTER with a fixed set of privileges. It then
 * locks the inputs, maps the exchange flags to an exchange id and segment, and fills the struct's
 * fixed-width char fields. Last, it calls Twiddle, serializes the struct, starts tmrAdhocHold and
 * sends the bytes. Both handlers write the form fields prodPrivs and strategy, their own dPHold or
 * dPRelease flag, and isResFromITS/isResFromORS.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread.CellType;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        #region DP Hold / Release
        /// <summary>
        /// Sends a hold request (HoldRelFlag "H") for one security. A failed check puts a message
        /// in lblErrorMessage and returns. Exceptions are only logged, so the user sees no message
        /// for them, and controls already disabled stay disabled.
        /// </summary>
        private void btnDPHold_Click(object sender, EventArgs e)
        {
            // Clears any earlier message so that only this attempt's outcome is shown.
            lblErrorMessage.Text = "";

            try
            {
                InteractiveStructure.INT_DP_HOLD_REQUEST objDPHoldReq = new InteractiveStructure.INT_DP_HOLD_REQUEST();
                byte[] MyArray = null;
                String strQry = String.Empty;
                DataTable dtResult = null;
                String strSecId = string.Empty;
                String strDPAccountNo = String.Empty;
                String strExchangeID = string.Empty;
                String strSegmentType = string.Empty;
                bool blnClientStatus = false; string strTrapMessage = string.Empty;
                int intSetType = 0;
                // A hold needs a security id. The trimmed text must pass SecurityValidation, or
                // focus goes back to the box and nothing is sent.
                strSecId = txtSecurityId.Text.Trim();

                if (!SecurityValidation(strSecId))
                {
                    txtSecurityId.Focus();
                    return;
                }

                // Only "T" users type the client id into txtClientIDBank. Client_Validation with
                // "CLI" has four outcomes. Valid with a trap message shows it as information and
                // goes on. Valid with no message goes on silently. Invalid, with or without a
                // message, shows the same error and stops.
                if (clsVariables.gstrUserType == "T")
                {
                    if (txtClientIDBank.Text != string.Empty)
                    {
                        blnClientStatus = clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref strTrapMessage);
                        if (blnClientStatus && strTrapMessage != string.Empty)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(strTrapMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }
                        else
                        {
                            if (!blnClientStatus && strTrapMessage != string.Empty)
                            {
                                txtClientIDBank.Enabled = true;
                                lblErrorMessage.Text = "Please enter a valid client id";
                                return;
                            }
                            else if (!blnClientStatus && strTrapMessage == string.Empty)
                            {
                                txtClientIDBank.Enabled = true;
                                lblErrorMessage.Text = "Please enter a valid client id";
                                return;
                            }
                        }
                        // Locks the client id once it is validated, so the id sent matches the one
                        // checked.
                        txtClientIDBank.Enabled = false;
                    }
                    else
                    {
                        lblErrorMessage.Text = "Please enter Client ID";
                        return;
                    }

                    // LocalClientStatus picks the source. The local master gives client type,
                    // privilege flag and strategy. The remote branch reads only the strategy and
                    // uses defaults for the rest.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        // Single quotes are doubled, so an apostrophe in the id becomes '' inside
                        // the SQL literal and does not end it.
                        strQry = "select cm_client_type,MARGIN_CC_PRIV_FLAG,RP_LMT_STRATERGY from client_master where cm_entity_id='" + txtClientIDBank.Text.Trim().Replace("'", "''") + "'";
                        dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            clsVariables.gstrOWSClientType = dtResult.Rows[0]["cm_client_type"].ToString();
                            // A missing product privilege shows a message and stops the request.
                            if (dtResult.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString() == String.Empty) { lblErrorMessage.Text = "This client does not have any product privilege"; txtClientIDBank.Enabled = true; return; }
                            else
                            {
                                // prodPrivs is rebuilt from the client id only when
                                // MARGIN_CC_PRIV_FLAG is non-empty. The empty case has already
                                // returned.
                                prodPrivs = InitProdPrivs(txtClientIDBank.Text);
                            }
                            strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        }
                        else
                        {
                            // With no client row, the tabs, Close and client id box are re-enabled
                            // so the user can correct the id and retry.
                            lblErrorMessage.Text = "There is some problem with the Client Master";
                            btnClose.Enabled = true;
                            tbHRT.Enabled = true; tbDP.Enabled = true; tbBank.Enabled = true; txtClientIDBank.Enabled = true;

                            return;
                        }
                        dtResult = null;
                    }
                    else
                    {
                        // Remote clients take their type from gsD2C1ClientType and a fixed
                        // privilege set: cc, margin and pms on, mlb off. If REMOTE_CLIENT_MASTER
                        // has no row, strategy keeps whatever value it had before.
                        clsVariables.gstrOWSClientType = clsVariables.gsD2C1ClientType;
                        prodPrivs.ccPriv = true;
                        prodPrivs.mlbPriv = false;
                        prodPrivs.marginPriv = true;
                        prodPrivs.pmsPriv = true;
                        strQry = "select RP_LMT_STRATERGY from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientIDBank.Text.Replace("'", "''") + "'";
                        dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            strategy = (dtResult.Rows[0]["RP_LMT_STRATERGY"]).ToString();
                        }
                    }

                    // dPHold is set here, before the request exists, and set again after the send.
                    dPHold = true;
                }
                // A Speedex operator is looked up by the global gstrClientId instead of the text
                // box. If no row is found, the code goes on with the current gstrOWSClientType and
                // strategy, and no message is shown.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    strQry = "select cm_client_type,MARGIN_CC_PRIV_FLAG,RP_LMT_STRATERGY from client_master where cm_entity_id='" + clsVariables.gstrClientId.Replace("'", "''") + "'";
                    dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        clsVariables.gstrOWSClientType = dtResult.Rows[0]["cm_client_type"].ToString();
                        if (dtResult.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString() == String.Empty) { lblErrorMessage.Text = "This client does not have any product privilege"; return; }
                        else
                        {
                            prodPrivs = InitProdPrivs(txtClientIDBank.Text);
                        }
                        strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                    }
                }
                // Both DP combos must have a value, because the DP code and account number come
                // from them.
                if (cboDPName.Text == string.Empty || cboDPDetail.Text == string.Empty) { lblErrorMessage.Text = "No Accounts Enabled,Please Contact Sys Administrator."; return; }
                // Without collateral, grid column 4 and the hold-type column of fpsDPRelease are
                // hidden.
                if (!chkColateral.Checked)
                {
                    fpsDPRelease.Columns[4].Visible = false;
                    fpsDPRelease.Columns[col_dpholdtype].Visible = false;
                }

                // From here on the inputs are locked. Any early return above this point leaves
                // them enabled.
                btnDPHold.Visible = false; btnDpRelease.Visible = false;
                cboDPDetail.Enabled = false;
                cboDPName.Enabled = false;
                txtSecurityId.Enabled = false;
                cboDpSetType.Enabled = false;
                chkDP.Enabled = false;
                tbBank.Enabled = false;
                chkColateral.Enabled = false;

                // The first true flag wins, checked in order NSE, NSEDrv, BSE, BSEDrv, NSECdx. For
                // example, with both gblnNSE and gblnBSE set, the result is "NSE"/"E". If no flag
                // is set, both strings stay empty and are padded to spaces.
                if (clsVariables.gblnNSE)
                {
                    strExchangeID = "NSE";
                    strSegmentType = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    strExchangeID = "NSE";
                    strSegmentType = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    strExchangeID = "BSE";
                    strSegmentType = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    strExchangeID = "BSE";
                    strSegmentType = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    strExchangeID = "NSE";
                    strSegmentType = "F";
                }
                // For mutual-fund entry, an NSE or BSE MF flag overrides the exchange chosen above
                // and sets segment "M".
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        strExchangeID = "NSE";
                        strSegmentType = "M";
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        strExchangeID = "BSE";
                        strSegmentType = "M";
                    }
                }

                // PadRight fills to the field width with spaces but never shortens. "NSE" becomes
                // "NSE" plus three spaces (six chars), while a value longer than the width keeps
                // its full length.
                objDPHoldReq.IntReqHeader.ExcgId = strExchangeID.PadRight(6).ToCharArray();
                objDPHoldReq.IntReqHeader.Segment = strSegmentType.PadRight(1).ToCharArray();
                // 0xE545 is an int literal above short.MaxValue, so unchecked is needed for the
                // cast. The cast keeps the same 16-bit pattern as a negative short.
                objDPHoldReq.IntReqHeader.InternalTransCode = unchecked((short)0xE545);
                // MsgLength is the struct's marshalled size, taken before serialization, so it
                // covers the whole request.
                objDPHoldReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objDPHoldReq);
                // Convert.ToInt32 throws on a non-numeric UserId. The outer catch logs it, and
                // then nothing is sent.
                objDPHoldReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objDPHoldReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objDPHoldReq.IntReqHeader.SeqNo = 0;
                // ClientId comes from the global gstrClientId, not from txtClientIDBank.
                objDPHoldReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                // Looks up the DP code by the selected DP name and uses the first row. With no row
                // the field is twelve spaces.
                strQry = "SELECT DISTINCT DM_DP_CODE FROM dp_MASTER where dm_dp_NAME='" + cboDPName.Text.Replace("'", "''") + "'";
                dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    objDPHoldReq.DpCode = dtResult.Rows[0]["DM_DP_CODE"].ToString().PadRight(12).ToCharArray();
                }
                else
                {
                    objDPHoldReq.DpCode = "".PadRight(12).ToCharArray();
                }
                // With chkDP checked, a hold sends the account "ALL". The release handler uses "%"
                // in the same case.
                if (chkDP.Checked)
                {
                    strDPAccountNo = "ALL".ToUpper();
                }
                else
                {
                    strDPAccountNo = cboDPDetail.Text;
                }
                objDPHoldReq.DpAccountNo = strDPAccountNo.PadRight(18).ToCharArray();
                // GetSettlementType maps the combo text to an int, which is narrowed to short for
                // SettType.
                intSetType = clsBALCommon.gobjclsFunction.GetSettlementType(cboDpSetType.Text);
                objDPHoldReq.SettType = (short)intSetType;

                objDPHoldReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                // The security id is read again here without Trim, unlike the trimmed value that
                // passed validation.
                strSecId = txtSecurityId.Text;
                objDPHoldReq.SecurityId = strSecId.PadRight(12).ToCharArray();
                objDPHoldReq.ClientType = clsVariables.gstrOWSClientType.PadRight(5).ToCharArray();
                // The body Segment depends only on the MF flag, separate from the header. A
                // derivative header segment "D" still goes with body segment "E".
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    strSegmentType = "M";
                }
                else
                {
                    strSegmentType = "E";
                }
                objDPHoldReq.Segment = strSegmentType.PadRight(1).ToCharArray();
                objDPHoldReq.HoldRelFlag = "H".PadRight(1).ToCharArray();

                // Collateral selects product "S", otherwise "C".
                if (chkColateral.Checked)
                {
                    objDPHoldReq.ProductId = "S".PadRight(1).ToCharArray();
                }
                else
                {
                    objDPHoldReq.ProductId = "C".PadRight(1).ToCharArray();
                }

                // Twiddle runs on the fully filled struct just before RawSerialize turns it into
                // the byte array sent to ORS.
                objDPHoldReq.Twiddle();
                MyArray = clsBALCommon.RawSerialize(objDPHoldReq);

                // These flags mark that the reply is expected from ORS, not ITS.
                isResFromITS = false;
                isResFromORS = true;

                // The timer starts before the send, so it is already running when the reply
                // arrives.
                tmrAdhocHold.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(MyArray);

                // Close stays disabled while the request is outstanding.
                dPHold = true;
                btnClose.Enabled = false;
            }
            catch (Exception Ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_LOG, "frmAdhocHoldRelease", "btnDPHold_Click", Ex, String.Empty, clsConstantsEnums.EnumCriticality.P4, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.T5); }
        }
        #endregion

        #region DP Release
        /// <summary>
        /// Sends a release request (HoldRelFlag "R"). Its checks and request building are similar
        /// to the hold handler, but it allows wildcards for security and account and has MF and
        /// buy-back handling.
        /// </summary>
        private void btnDpRelease_Click(object sender, EventArgs e)
        {
            lblErrorMessage.Text = "";
            try
            {
                InteractiveStructure.INT_DP_HOLD_REQUEST objDPReleaseReq = new InteractiveStructure.INT_DP_HOLD_REQUEST();
                byte[] MyArray = null;
                String strQry = String.Empty;
                DataTable dtResult = null;
                String strSecId = string.Empty;
                String strDPAccountNo = String.Empty;
                bool blnClientStatus = false;
                String strExchangeID = string.Empty;
                String strSegmentType = string.Empty;
                string strTrapMessage = string.Empty;
                int intSetType = 0;

                // An empty security id becomes "%", which asks to release every security. A
                // non-empty id must pass SecurityValidation.
                if (txtSecurityId.Text != string.Empty)
                {
                    strSecId = txtSecurityId.Text.Trim();
                    if (!SecurityValidation(strSecId))
                    {
                        txtSecurityId.Focus();
                        return;
                    }
                }
                else
                    strSecId = "%";

                if (clsVariables.gstrUserType == "T")
                {
                    if (txtClientIDBank.Text != string.Empty)
                    {
                        blnClientStatus = clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref strTrapMessage);
                        // When refreshRequired is true, the result of Client_Validation is
                        // ignored, so even an invalid id does not stop the release. Unlike the
                        // hold path, the client id box is not locked here after validation.
                        if (!refreshRequired)
                        {
                            if (blnClientStatus && strTrapMessage != string.Empty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(strTrapMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                            else
                            {
                                if (!blnClientStatus && strTrapMessage != string.Empty)
                                {
                                    txtClientIDBank.Enabled = true;
                                    lblErrorMessage.Text = "Please enter a valid client id";
                                    return;
                                }
                                else if (!blnClientStatus && strTrapMessage == string.Empty)
                                {
                                    txtClientIDBank.Enabled = true;
                                    lblErrorMessage.Text = "Please enter a valid client id";
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        lblErrorMessage.Text = "Please enter Client ID";
                        return;
                    }

                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        strQry = "select cm_client_type,MARGIN_CC_PRIV_FLAG,RP_LMT_STRATERGY from client_master where cm_entity_id='" + txtClientIDBank.Text.Trim().Replace("'", "''") + "'";
                        dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            clsVariables.gstrOWSClientType = dtResult.Rows[0]["cm_client_type"].ToString();
                            // This privilege-failure return does not re-enable txtClientIDBank,
                            // unlike the same check in the hold handler.
                            if (dtResult.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString() == String.Empty) { lblErrorMessage.Text = "This client does not have any product privilege"; return; }
                            else
                            {
                                prodPrivs = InitProdPrivs(txtClientIDBank.Text);
                            }
                            strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        }
                        else
                        {
                            lblErrorMessage.Text = "There is some problem with the Client Master";
                            btnClose.Enabled = true;
                            tbHRT.Enabled = true; tbDP.Enabled = true; tbBank.Enabled = true; txtClientIDBank.Enabled = true;
                            return;
                        }
                        dtResult = null;
                    }
                    else
                    {
                        // Same remote defaults as the hold path: client type from
                        // gsD2C1ClientType, fixed privileges, and strategy only if
                        // REMOTE_CLIENT_MASTER has a row.
                        clsVariables.gstrOWSClientType = clsVariables.gsD2C1ClientType;
                        prodPrivs.ccPriv = true;
                        prodPrivs.mlbPriv = false;
                        prodPrivs.marginPriv = true;
                        prodPrivs.pmsPriv = true;
                        strQry = "select RP_LMT_STRATERGY from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientIDBank.Text.Replace("'", "''") + "'";
                        dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            strategy = dtResult.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        }
                    }

                    dPRelease = true;
                }
                // For a release, these grid columns are hidden whether or not collateral is
                // checked.
                fpsDPRelease.Columns[4].Visible = false;
                fpsDPRelease.Columns[col_dpholdtype].Visible = false;

                // Both DP combos must have a value, because the DP code and account number come
                // from them.
                if (cboDPName.Text == string.Empty || cboDPDetail.Text == string.Empty) { lblErrorMessage.Text = "No Accounts Enabled,Please Contact Sys Administrator."; return; }

                btnDPHold.Visible = false; btnDpRelease.Visible = false;
                cboDPDetail.Enabled = false; cboDPName.Enabled = false;
                // For a Speedex operator the client id box is also locked, in addition to the
                // shared inputs.
                chkDP.Enabled = false; if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER) { txtClientIDBank.Enabled = false; }
                cboDpSetType.Enabled = false; txtSecurityId.Enabled = false;
                tbBank.Enabled = false;
                chkColateral.Enabled = false;

                // Same exchange and segment mapping as the hold handler: the first true flag wins,
                // with an MF override after it.
                if (clsVariables.gblnNSE)
                {
                    strExchangeID = "NSE";
                    strSegmentType = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    strExchangeID = "NSE";
                    strSegmentType = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    strExchangeID = "BSE";
                    strSegmentType = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    strExchangeID = "BSE";
                    strSegmentType = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    strExchangeID = "NSE";
                    strSegmentType = "F";
                }
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        strExchangeID = "NSE";
                        strSegmentType = "M";
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        strExchangeID = "BSE";
                        strSegmentType = "M";
                    }
                }

                objDPReleaseReq.IntReqHeader.ExcgId = strExchangeID.PadRight(6).ToCharArray();
                objDPReleaseReq.IntReqHeader.Segment = strSegmentType.PadRight(1).ToCharArray();
                // A buy-back ad hoc request replaces the header segment with "I". This is a single
                // char, so no padding is needed.
                if (clsVariables.gblnAdhocFromBuyBack)
                {
                    objDPReleaseReq.IntReqHeader.Segment = "I".ToCharArray();
                }
                // Same transaction code and header fields as the hold request. Only HoldRelFlag
                // and the wildcards tell the two apart.
                objDPReleaseReq.IntReqHeader.InternalTransCode = unchecked((short)0xE545);
                objDPReleaseReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objDPReleaseReq);
                objDPReleaseReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objDPReleaseReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objDPReleaseReq.IntReqHeader.SeqNo = 0;

                objDPReleaseReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                // Looks up the DP code by the selected DP name and uses the first row. With no row
                // the field is twelve spaces.
                strQry = "SELECT DISTINCT DM_DP_CODE FROM dp_MASTER where dm_dp_NAME='" + cboDPName.Text.Replace("'", "''") + "'";
                dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                if (dtResult != null && dtResult.Rows.Count > 0)
                {
                    objDPReleaseReq.DpCode = dtResult.Rows[0]["DM_DP_CODE"].ToString().PadRight(12).ToCharArray();
                }
                else
                {
                    objDPReleaseReq.DpCode = "".PadRight(12).ToCharArray();
                }
                if (chkDP.Checked)
                {
                    // With chkDP checked, "%" asks to release across every account, padded to 18
                    // chars.
                    strDPAccountNo = "%";
                }
                else
                {
                    strDPAccountNo = cboDPDetail.Text;
                }
                objDPReleaseReq.DpAccountNo = strDPAccountNo.PadRight(18).ToCharArray();
                intSetType = clsBALCommon.gobjclsFunction.GetSettlementType(cboDpSetType.Text);

                objDPReleaseReq.SettType = (short)intSetType;

                objDPReleaseReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                // For an MF release of one scheme, the scheme id is matched with LIKE and replaced
                // by the first row's MSM_ISIN. With no match the id becomes empty and is sent as
                // twelve spaces. A "%" security skips this lookup.
                if (clsBALCommon.gobjclsVariable.gblnFromMF && strSecId != "%")
                {
                    strQry = "Select MSM_ISIN from MF_SCHEME_MASTER Where MSM_SCHEME_ID like '" + strSecId.Replace("'", "''") + "'";
                    dtResult = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        strSecId = dtResult.Rows[0]["MSM_ISIN"].ToString();
                    }
                    else
                        strSecId = string.Empty;
                }
                // Like the other fixed-width fields, a longer ISIN is not shortened by PadRight.
                objDPReleaseReq.SecurityId = strSecId.PadRight(12).ToCharArray();
                objDPReleaseReq.ClientType = clsVariables.gstrOWSClientType.PadRight(5).ToCharArray();
                // The body Segment follows only the MF flag: "M" for mutual funds, otherwise "E".
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    strSegmentType = "M";
                }
                else
                {
                    strSegmentType = "E";
                }
                objDPReleaseReq.Segment = strSegmentType.PadRight(1).ToCharArray();
                objDPReleaseReq.HoldRelFlag = "R".PadRight(1).ToCharArray();
                // Collateral selects product "S", otherwise "C", the same as for a hold.
                if (chkColateral.Checked)
                {
                    objDPReleaseReq.ProductId = "S".PadRight(1).ToCharArray();
                }
                else
                {
                    objDPReleaseReq.ProductId = "C".PadRight(1).ToCharArray();
                }

                // Twiddle runs on the fully filled struct before RawSerialize turns it into the
                // bytes sent to ORS.
                objDPReleaseReq.Twiddle();
                MyArray = clsBALCommon.RawSerialize(objDPReleaseReq);

                // The reply is expected from ORS, and the timer is started before the send.
                isResFromITS = false;
                isResFromORS = true;

                tmrAdhocHold.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(MyArray);

                // Close stays disabled while the release is outstanding.
                dPRelease = true;
                btnClose.Enabled = false;
            }
            catch (Exception Ex)
            { clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FOR_LOG, "frmAdhocHoldRelease", "btnDpRelease_Click", Ex, String.Empty, clsConstantsEnums.EnumCriticality.P4, clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.T5); }
        }
        #endregion
    }
}

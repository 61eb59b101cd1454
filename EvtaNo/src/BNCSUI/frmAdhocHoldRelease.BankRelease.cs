/*
 * Handles the bank-release button on the adhoc hold/release form. For user type "T" it first
 * validates the client, then reads the client's limit strategy and product privileges. It checks
 * that a bank and account are chosen and locks the bank controls. It then builds an
 * INT_BANK_HOLD_REQUEST: the header's exchange and segment come from the global exchange flags,
 * and the body's product, segment and exchange come from the strategy and privileges. The message
 * is serialized and sent to ORS. The form-level fields bankHold, bankRelease, isResFromITS,
 * isResFromORS, strategy and prodPrivs are shared state set on the way. Any exception unlocks the
 * controls again.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This is used for Adhoc Hold Release
    /// </summary>
    public partial class frmAdhocHoldRelease : Form
    {
        private void btnBankRelease_Click(object sender, EventArgs e)
        {

            // Clears the message from any earlier attempt, so the label shows only what this click
            // reports.
            lblErrorMessage.Text = "";
            try
            {

                InteractiveStructure.INT_BANK_HOLD_REQUEST ItsMsg = new InteractiveStructure.INT_BANK_HOLD_REQUEST();
                Byte[] LBytearr = null;
                string strIntSql = string.Empty;
                DataTable dtIntDatatable = null;
                string exch = string.Empty, segment = string.Empty, product = string.Empty;
                string clientType = string.Empty, clIntErrMsg = string.Empty;
                bool blnReturn = false;
                // The grid is switched to single-row selection on every click, before any
                // validation runs.
                fpsBankRelease.SelectionPolicy = SelectionPolicy.Single;
                fpsBankRelease.SelectionUnit = SelectionUnit.Row;
                fpsBankRelease.OperationMode = OperationMode.RowMode;
                Int16 iSettlementType = 0;
                // These two flags mark the pending request as a release. They are set before the
                // validation returns below, so they stay set even when the click stops early.
                bankHold = false;
                bankRelease = true;
                // Only user type "T" is validated and has its privileges loaded here. Other users
                // go straight to the bank checks, using the strategy, prodPrivs and gstrClientId
                // the form already holds.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {

                    if (txtClientIDBank.Text != string.Empty)
                    {
                        // Client_Validation returns a flag and may fill clIntErrMsg. The three
                        // combinations are handled below; a valid client with no message falls
                        // through and is accepted.
                        blnReturn = clsBALCommon.gobjclsValidation.Client_Validation(txtClientIDBank.Text.Trim(), "CLI", ref clIntErrMsg);
                        // When refreshRequired is true the validation result is ignored and the
                        // typed client is accepted as it stands.
                        if (!refreshRequired)
                        {
                            // A valid client that comes with a message only shows that message as
                            // information; the release goes on.
                            if (blnReturn && clIntErrMsg != string.Empty)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(clIntErrMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else if (!blnReturn && clIntErrMsg != string.Empty)
                            {
                                txtClientIDBank.Enabled = true;
                                lblErrorMessage.Text = ("Please enter a valid client id");
                                txtClientIDBank.Focus();
                                return;
                            }
                            else if (!blnReturn && clIntErrMsg == string.Empty)
                            {
                                txtClientIDBank.Enabled = true;
                                lblErrorMessage.Text = ("Please enter a valid client id");
                                txtClientIDBank.Focus();
                                return;
                            }
                        }
                        // Locking the ID box keeps the client fixed while a request is pending.
                        // gstrClientId is the value later written into the message.
                        txtClientIDBank.Enabled = false;
                        clsVariables.gstrClientId = txtClientIDBank.Text;
                    }
                    else
                    {
                        lblErrorMessage.Text = ("Please enter Client ID");
                        txtClientIDBank.Focus();
                        return;
                    }

                    // LocalClientStatus chooses between reading the local client_master table and
                    // treating the client as remote with fixed privileges.
                    if (clsBALCommon.gobjclsVariable.LocalClientStatus)
                    {
                        // Single quotes in the client id are doubled before it is placed inside
                        // the SQL literal.
                        strIntSql = "select cm_client_type,MARGIN_CC_PRIV_FLAG,RP_LMT_STRATERGY from client_master where cm_entity_id='" + txtClientIDBank.Text.Trim().Replace("'", "''") + "'";
                        dtIntDatatable = clsBALCommon.gobjclsFunction.ExecuteReader(strIntSql);
                        if (dtIntDatatable != null && dtIntDatatable.Rows.Count > 0)
                        {
                            // An empty privilege flag sets a message and stops the release, so no
                            // request goes out with whatever prodPrivs the form already held.
                            if (dtIntDatatable.Rows[0]["MARGIN_CC_PRIV_FLAG"].ToString() == string.Empty)
                            {
                                lblErrorMessage.Text = ("This client does not have any product privilege");
                                txtClientIDBank.Enabled = true;
                                return;
                            }
                            else
                            {
                                // InitProdPrivs uses gstrClientId, which was set from the text box
                                // just above.
                                prodPrivs = InitProdPrivs(clsVariables.gstrClientId);
                            }
                            strategy = dtIntDatatable.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        }
                        else
                        {
                            // If no client_master row is found, the tabs, the ID box and Close are
                            // re-enabled, so the user can retry or leave.
                            lblErrorMessage.Text = ("There is some problem with the Client Master");
                            btnClose.Enabled = true;
                            tbHRT.Enabled = tbDP.Enabled = tbBank.Enabled = true; txtClientIDBank.Enabled = true;
                            return;
                        }
                        dtIntDatatable = null;
                    }
                    else
                    {
                        // A remote client takes its client type from gsD2C1ClientType and gets cc,
                        // margin and pms privileges but not mlb, with no lookup.
                        clsVariables.gstrOWSClientType = clsVariables.gsD2C1ClientType;
                        prodPrivs.ccPriv = prodPrivs.marginPriv = prodPrivs.pmsPriv = true;
                        prodPrivs.mlbPriv = false;
                        strIntSql = "select RP_LMT_STRATERGY from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + txtClientIDBank.Text.Replace("'", "''") + "'";
                        dtIntDatatable = clsBALCommon.gobjclsFunction.ExecuteReader(strIntSql);
                        // If the remote row is missing, strategy keeps whatever value it held
                        // before.
                        if (dtIntDatatable != null && dtIntDatatable.Rows.Count > 0)
                        {
                            strategy = dtIntDatatable.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        }
                    }
                    // The segment list and the hold-type grid are rebuilt from the strategy just
                    // read, before the bank fields are checked.
                    Initialize_Segment(strategy);
                    PopulateHoldType(ref fpsBankRelease, strategy, prodPrivs, true);
                }
                // Without both a bank name and an account there is nothing to release from. The
                // click stops here, before any control is locked.
                if (cboBankName.Text == string.Empty || cboBankDetails.Text == string.Empty)
                {
                    lblErrorMessage.Text = ("No Accounts Enabled,Please Contact Sys Administrator.");
                    return;
                }
                // These controls are locked so the request cannot be edited or sent again while a
                // reply is awaited. The catch block unlocks them.
                btnBankHold.Visible = false;
                btnBankRelease.Visible = false;
                cboBankDetails.Enabled = false;
                cboBankName.Enabled = false;
                chkBank.Enabled = false;
                tbDP.Enabled = false;

                // The first flag that is true, in this order, sets the header exchange and
                // segment. If none is set, both stay empty and are later padded to spaces.
                if (clsVariables.gblnNSE)
                {
                    exch = "NSE"; segment = "E";
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    exch = "NSE"; segment = "D";
                }
                else if (clsVariables.gblnBSE)
                {
                    exch = "BSE"; segment = "E";
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    exch = "BSE"; segment = "D";
                }
                else if (clsVariables.gblnNSECdx)
                {
                    exch = "NSE"; segment = "F";
                }
                // When the form was opened from MF, an MF exchange flag overrides the choice above
                // and sets segment "M".
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        exch = "NSE"; segment = "M";
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        exch = "BSE"; segment = "M";
                    }
                }

                // The header fields are fixed-width char arrays, so values are right-padded with
                // spaces. For example, "NSE" becomes "NSE   " for the 6-char ExcgId.
                ItsMsg.IntReqHeader.ExcgId = Convert.ToString(exch).PadRight(6).ToCharArray();
                ItsMsg.IntReqHeader.Segment = Convert.ToString(segment).PadRight(1).ToCharArray();
                ItsMsg.IntReqHeader.InternalTransCode = -6841;
                // MsgLength is the marshalled size of the whole structure, header included.
                ItsMsg.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(ItsMsg));
                ItsMsg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                ItsMsg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                ItsMsg.IntReqHeader.SeqNo = 0;
                ItsMsg.clientid = clsVariables.gstrClientId.PadRight(12).ToCharArray();

                // The bank code is looked up by the displayed bank name, and the first row
                // returned is used.
                strIntSql = "SELECT DISTINCT BM_BANK_CODE FROM BANK_MASTER where BM_BANK_NAME='" + cboBankName.Text.Replace("'", "''") + "'";
                dtIntDatatable = clsBALCommon.gobjclsFunction.ExecuteReader(strIntSql);
                if (dtIntDatatable != null && dtIntDatatable.Rows.Count > 0)
                {
                    ItsMsg.BankCode = dtIntDatatable.Rows[0]["BM_BANK_CODE"].ToString().PadRight(col_dpqtytobereleased).ToCharArray();
                }
                else
                {
                    // With no match, the bank code is sent as spaces of the same width.
                    ItsMsg.BankCode = "".PadRight(col_dpqtytobereleased).ToCharArray();
                }
                // The account number is taken from SelectedValue, not the displayed text. A null
                // SelectedValue throws here, and the catch block unlocks the controls.
                ItsMsg.BankAccNo = cboBankDetails.SelectedValue.ToString().PadRight(20).ToCharArray();
                ItsMsg.clientid = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                iSettlementType = (Int16)clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text);
                ItsMsg.iSettlementType = iSettlementType;

                // These locals are reset for the message body. A strategy that matches no case
                // leaves them empty, so the body sends product " ", segment " " and exchange "
                // ".
                exch = string.Empty; segment = string.Empty; product = string.Empty;

                // The strategy picks the body fields. Each margin condition reduces to marginPriv
                // alone, so margin wins over cc. With cc=true and margin=false the product is "C";
                // with neither privilege all three stay empty.
                switch (strategy)
                {
                    // Combined strategy: segment "C" and exchange "ALL" for both products.
                    case "CMB_AEAS":
                        if ((prodPrivs.ccPriv && prodPrivs.marginPriv) || prodPrivs.marginPriv)
                        {
                            product = "M";
                            segment = "C";
                            exch = "ALL";
                        }
                        else if (prodPrivs.ccPriv)
                        {
                            product = "C";
                            segment = "C";
                            exch = "ALL";
                        }
                        break;
                    // For margin, segment "D" is used when the OWS client type is "NR"; otherwise
                    // the form's segment field is used. The exchange is "ALL".
                    case "SEP_AESS":
                        if ((prodPrivs.ccPriv && prodPrivs.marginPriv) || prodPrivs.marginPriv)
                        {
                            product = "M";
                            if (clsVariables.gstrOWSClientType == "NR")
                            {
                                segment = "D";
                            }
                            else
                            {
                                segment = this.segment;
                            }
                            exch = "ALL";
                        }
                        else if (prodPrivs.ccPriv)
                        {
                            product = "C";
                            segment = "E";
                            exch = "ALL";
                        }
                        break;
                    // Same as SEP_AESS, except that the exchange comes from the form's exch field
                    // rather than "ALL".
                    case "SEP_SESS":
                        if ((prodPrivs.ccPriv && prodPrivs.marginPriv) || prodPrivs.marginPriv)
                        {
                            product = "M";
                            if (clsVariables.gstrOWSClientType == "NR")
                            {
                                segment = "D";
                            }
                            else
                            {
                                segment = this.segment;
                            }
                            exch = this.exch;
                        }
                        else if (prodPrivs.ccPriv)
                        {
                            product = "C";
                            segment = "E";
                            exch = this.exch;
                        }
                        break;
                    default:
                        break;
                }
                // PadRight(1) turns an empty product or segment into a single space, so each field
                // always holds its full width.
                ItsMsg.ProductId = product.PadRight(1).ToCharArray();
                ItsMsg.cSegment = segment.PadRight(1).ToCharArray();
                ItsMsg.Exchange = exch.PadRight(3).ToCharArray();
                // For MF the strategy result is overwritten with product "M", segment "C" and
                // exchange "ALL".
                if (clsBALCommon.gobjclsVariable.gblnFromMF)
                {
                    ItsMsg.ProductId = "M".PadRight(1).ToCharArray();
                    ItsMsg.cSegment = "C".PadRight(1).ToCharArray();
                    ItsMsg.Exchange = "ALL".PadRight(3).ToCharArray();
                }
                ItsMsg.ClientType = clsVariables.gstrOWSClientType.PadRight(5).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize, so the bytes sent
                // reflect its effect.
                ItsMsg.Twiddle();
                LBytearr = clsBALCommon.RawSerialize(ItsMsg);
                // The response-source flags and the timer are set before the send, so they are in
                // place when SendDataToOrs returns.
                isResFromITS = false;
                isResFromORS = true;
                tmrAdhocHold.Start();
                clsMain.gobjFrmMdi.SendDataToOrs(LBytearr);
                // Close is disabled only after the send call completes. If any step above throws,
                // Close stays enabled through the catch block.
                btnClose.Enabled = false;

            }
            catch (Exception ex)
            {
                // Any exception is logged, shown to the user and the controls locked above are
                // unlocked again.
                lblErrorMessage.Text = ex.Message;
                // The Hold button's visibility is restored from gbBankHold, while the Release
                // button is shown again in every case.
                btnBankHold.Visible = clsVariables.gbBankHold;
                btnBankRelease.Visible = true;
                cboBankDetails.Enabled = true;
                cboBankName.Enabled = true;
                chkBank.Enabled = true;
                tbDP.Enabled = true;
                btnClose.Enabled = true;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FILE, "frmAdhocHoldRelease", "btnBankRelease_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.FATAL, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.WORK_JOB);
            }
        }


    }
}

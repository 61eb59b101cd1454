/*
 * Handles the collateral withdrawal (unpledge) step of the collaterals form, from checking the
 * entered quantity through sending the request and handling the reply. The submit handler
 * validates first, then picks the equity or MF sender from cboSegment.Text. In the "ALL" case it
 * calls populateStrategy and then follows isEquUnpledgeSelected. Each sender fills a fixed-width
 * structure from form controls, login globals and the form's strategySegment and strategyExchange
 * fields, then calls Twiddle, serializes it and passes the bytes to the MDI form's SendDataToOrs.
 * The response arrives on the socket layer's thread, is moved to the UI thread, and either shows
 * the returned error text or resets the panel through collWithdrawlCancel_Click. Every handler
 * catches its own exceptions and logs them rather than letting them reach the user.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

using RaldeVia.DrataVex.BcastLib;
using System.Data.OleDb;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals : System.Windows.Forms.Form
    {
        #region "Collateral Events"
        /// <summary>
        /// Re-opens the selection controls after the withdrawal panel is dismissed, then resizes
        /// the form with SetFormSize(0).
        /// </summary>
        private void btnCollCancel_Click(object sender, System.EventArgs e)
        {
            try

            {
                // The client ID box is unlocked only for user type "T"; for other user types it
                // keeps whatever enabled state it already had.
                if (clsVariables.gstrUserType == "T")
                {
                    txtClientId.Enabled = true;
                }
                if (cboSegment.Text != "ALL")
                {
                    txtSecurityId.Enabled = true;


                }

                // txtSecurityId ends up enabled in every case, because this line runs whatever the
                // segment is.
                txtSecurityId.Enabled = true;
                btnCollaterals.Visible = true;
                cboSegment.Enabled = true;
                SetFormSize(0);

            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                   System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }
        }
        /// <summary>
        /// Selecting the whole text on entry means typing replaces the previous quantity instead of
        /// appending to it.
        /// </summary>
        private void txtCollWithdrawlQuantity_Enter(object sender, System.EventArgs e)
        {
            try
            {
                txtCollWithdrawlQuantity.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                  System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }
        }

        /// <summary>
        /// Clears the old message first, so the label shows only what this validation or a later
        /// response writes to it.
        /// </summary>
        private void btnCollWithdrawlSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                lblCollErrorMsg.Text = string.Empty;
                if (validateCollateralWithdrawlDetails())
                {
                    // Only "Non-MF", "MF" and "ALL" lead to a send. Any other combo text passes
                    // validation but sends nothing.
                    if (cboSegment.Text == "Non-MF")
                    {
                        SendCollateralWithdrawlReq();
                    }
                    else if (cboSegment.Text == "MF")
                    {
                        SendMFCollateralWithdrawlReq();
                    }
                    else if (cboSegment.Text == "ALL")
                    {
                        // For "ALL", populateStrategy runs before either sender, and
                        // isEquUnpledgeSelected then decides which request structure is built.
                        populateStrategy(isEquUnpledgeSelected);
                        if (isEquUnpledgeSelected)
                        {
                            SendCollateralWithdrawlReq();
                        }
                        else
                        {
                            SendMFCollateralWithdrawlReq();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                  System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, writing its message to
        /// lblCollErrorMsg and returning false. Quantity failures also move focus to the withdrawal
        /// box. An exception during any check is logged and gives false.
        /// </summary>
        private bool validateCollateralWithdrawlDetails()
        {
            // Starts false, and each passed check sets it true, so reaching the end returns true.
            // If the decimal check is skipped, the value set by the greater-than check stands.
            bool validayeCollWithdrawal = false;
            try
            {
                if (txtCollWithdrawlSecurityId.Text.Trim() == "")
                {
                    validayeCollWithdrawal = false;
                    lblCollErrorMsg.Text = "Security Id cannot be blank";
                    return validayeCollWithdrawal;
                }
                else
                {
                    validayeCollWithdrawal = true;
                }

                if (txtCollQuantity.Text.Trim() == "")
                {
                    validayeCollWithdrawal = false;
                    lblCollErrorMsg.Text = "Quantity cannot be blank";
                    return validayeCollWithdrawal;
                }
                else
                {
                    validayeCollWithdrawal = true;
                }

                // Rejects a blank entry and any entry that ConvertToDouble turns into 0.
                if (txtCollWithdrawlQuantity.Text.Trim() == "" || (clsBALCommon.gobjclsFunction.ConvertToDouble(txtCollWithdrawlQuantity.Text.Trim()) == 0))
                {
                    validayeCollWithdrawal = false;
                    lblCollErrorMsg.Text = "Please enter Quantity to be withdrawn";
                    txtCollWithdrawlQuantity.Focus();
                    return validayeCollWithdrawal;
                }
                else
                {
                    validayeCollWithdrawal = true;
                }
                // Compares as doubles. For example, withdrawable 10.5 and entered 11 fails here,
                // while entered 10.5 passes.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtCollWithdrawlQuantity.Text.Trim()) > clsBALCommon.gobjclsFunction.ConvertToDouble(txtCollQuantity.Text.Trim()))
                {
                    validayeCollWithdrawal = false;
                    lblCollErrorMsg.Text = "Quantity to be withdrawn cannot be greater than withdrawable Quantity";
                    txtCollWithdrawlQuantity.Focus();
                    return validayeCollWithdrawal;
                }
                else
                {
                    validayeCollWithdrawal = true;
                }
                // For MF withdrawals, including "ALL" with MF selected, the fractional part of the
                // entered quantity must equal the fractional part of the available quantity. Whole
                // entries skip this check.
                if (txtCollWithdrawlQuantity.Text.Contains("."))
                {
                    if (cboSegment.Text == "MF" ||
                        (cboSegment.Text == "ALL" && !isEquUnpledgeSelected))
                    {
                        string UnpledgeQty = txtCollWithdrawlQuantity.Text.Trim();
                        // Substring from the dot keeps the dot, so "5.345" gives ".345", which
                        // parses as 0.345.
                        string UnpledgeQtyDecimal = UnpledgeQty.Substring(UnpledgeQty.IndexOf("."));
                        string AvailableQty = txtCollQuantity.Text.Trim();
                        // An available quantity with no dot counts as fraction 0. For example,
                        // with available 12 and entered 5.5, 0.5 is not equal to 0 and the entry
                        // is rejected.
                        if (txtCollQuantity.Text.Contains("."))
                            AvailableQty = AvailableQty.Substring(AvailableQty.IndexOf("."));
                        else
                            AvailableQty = "0";
                        double UnpledgeQtyDecimal_d;
                        // If parsing fails, the value is left at 0. For example, an entry of "5."
                        // yields ".", which counts as 0 and so matches a whole available quantity.
                        double.TryParse(UnpledgeQtyDecimal, out UnpledgeQtyDecimal_d);

                        double AvailableQty_d;
                        double.TryParse(AvailableQty, out AvailableQty_d);

                        // With available 12.345, an entry of 5.345 passes (0.345 equals 0.345),
                        // but 5.3 fails (0.3 does not).
                        if (UnpledgeQtyDecimal_d != AvailableQty_d)
                        {
                            validayeCollWithdrawal = false;
                            lblCollErrorMsg.Text = "Decimal portion of unpledge Quantity does not match with available Quantity";
                            txtCollWithdrawlQuantity.Focus();
                            return validayeCollWithdrawal;
                        }
                        else
                        {
                            validayeCollWithdrawal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "");
                validayeCollWithdrawal = false;
            }
            return validayeCollWithdrawal;
        }
        /// <summary>
        /// Builds and sends the equity withdrawal request. The header's exchange and segment come
        /// from the combo text and the first global market flag that is true.
        /// </summary>
        private void SendCollateralWithdrawlReq()
        {
            try
            {
                INT_COLLATERAL_WITHDRAWAL_REQ ReqCollWithdrawal = new INT_COLLATERAL_WITHDRAWAL_REQ();


                // When the combo shows "ALL", neither branch runs, and the header's ExcgId and
                // Segment keep whatever the new structure holds.
                if (cboSegment.Text == "MF")
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        // PadRight widens the exchange to 6 characters, so "NSE" becomes "NSE"
                        // plus three spaces. ToCharArray then supplies the char array that the
                        // fixed-width field takes.
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }

                }
                else if (cboSegment.Text == "Non-MF")
                {
                    // The flags are tested in order and the first true one wins. For example, with
                    // both gblnNSE and gblnBSE set, the header gets NSE with segment "E".
                    if (clsVariables.gblnNSE)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }

                }
                // This transaction code separates this request from the MF request, which is sent
                // with -7725.
                ReqCollWithdrawal.IntReqHeader.InternalTransCode = -7712;
                // The length is the marshaled size of the whole structure, header included, cast
                // to short. It is set before Twiddle, so it goes through that step with the other
                // fields.
                ReqCollWithdrawal.IntReqHeader.MsgLength = (short)Marshal.SizeOf(ReqCollWithdrawal);
                // Convert.ToInt32 throws on a non-numeric LoginID. The catch below then logs the
                // error and nothing is sent.
                ReqCollWithdrawal.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                ReqCollWithdrawal.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Both senders use the same fixed sequence number, 123.
                ReqCollWithdrawal.IntReqHeader.SeqNo= 123;
                // Values are trimmed and then padded to 12. PadRight never shortens, so a longer
                // entry keeps its full length.
                ReqCollWithdrawal.c_ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray(); //Client ID
                ReqCollWithdrawal.c_SecurityId = txtCollWithdrawlSecurityId.Text.Trim().PadRight(12).ToCharArray(); //SecurityId
                // strategySegment and strategyExchange are form fields. If either is null,
                // PadRight throws, and the request is logged instead of sent.
                ReqCollWithdrawal.c_Strategy_Segment = strategySegment.PadRight(1).ToCharArray( );
                ReqCollWithdrawal.c_Strategy_Exch = strategyExchange.PadRight(6).ToCharArray();
                ReqCollWithdrawal.c_AccType = 0;
                // The quantity goes out as a double, so any fractional part that passed validation
                // is kept.
                ReqCollWithdrawal.f_QtyToWithdraw = clsBALCommon.gobjclsFunction.ConvertToDouble(txtCollWithdrawlQuantity.Text.Trim());

                // Twiddle runs only after every field is assigned, and serialization follows
                // immediately, so any field set after this point would miss that step.
                ReqCollWithdrawal.Twiddle();

                byte[] bytSendCollateralWithdrawlReq = clsBALCommon.RawSerialize(ReqCollWithdrawal);
                // The submit button is not disabled here. The response handler re-enables it along
                // with btnCollRelease.
                clsMain.gobjFrmMdi.SendDataToOrs(bytSendCollateralWithdrawlReq);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                  System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }

        }

        /// <summary>
        /// The MF counterpart of SendCollateralWithdrawlReq. It uses a different request structure,
        /// transaction code -7725 and a 30-character security ID. Submit calls it for "MF", and for
        /// "ALL" when equity unpledge is not selected.
        /// </summary>
        private void SendMFCollateralWithdrawlReq()
        {
            try
            {
                INT_COM_COLLATERAL_WITHDRAWAL_REQ ReqCollWithdrawal = new INT_COM_COLLATERAL_WITHDRAWAL_REQ();

                if (cboSegment.Text == "MF")
                {
                    if (clsVariables.gblnNSEMF)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEMF)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }

                }
                else if (cboSegment.Text == "Non-MF")
                {
                    if (clsVariables.gblnNSE)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        ReqCollWithdrawal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        ReqCollWithdrawal.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                }
                ReqCollWithdrawal.IntReqHeader.InternalTransCode = -7725;
                ReqCollWithdrawal.IntReqHeader.MsgLength = (short)Marshal.SizeOf(ReqCollWithdrawal);
                ReqCollWithdrawal.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                ReqCollWithdrawal.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                ReqCollWithdrawal.IntReqHeader.SeqNo= 123;
                ReqCollWithdrawal.c_ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray(); //Client ID
                // This field is padded to 30 characters, while the equity request uses 12.
                ReqCollWithdrawal.c_SecurityId = txtCollWithdrawlSecurityId.Text.Trim().PadRight(30).ToCharArray(); //SecurityId
                ReqCollWithdrawal.c_Strategy_Segment = strategySegment.PadRight(1).ToCharArray();
                ReqCollWithdrawal.c_Strategy_Exch = strategyExchange.PadRight(6).ToCharArray();
                ReqCollWithdrawal.c_AccType = 0;
                ReqCollWithdrawal.f_QtyToWithdraw = clsBALCommon.gobjclsFunction.ConvertToDouble(txtCollWithdrawlQuantity.Text.Trim());
                ReqCollWithdrawal.Twiddle();

                byte[] bytSendCollateralWithdrawlReq = clsBALCommon.RawSerialize(ReqCollWithdrawal);

                clsMain.gobjFrmMdi.SendDataToOrs(bytSendCollateralWithdrawlReq);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                  System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }
        }

        /// <summary>
        /// Handles the withdrawal response. If it arrives off the UI thread, Invoke re-enters this
        /// method on the UI thread with the same bytes and returns, so the control updates below
        /// always run on the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_COLL_WITHDRAW_RESP_Received(byte[] objData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_COLL_WITHDRAW_RESP_Received), new object[] { objData });
                return;
            }
            // Created before the try block so the catch can still dump a structure when parsing
            // fails.
            INT_COLLATERAL_WITHDRAWAL_RESP objResp = new INT_COLLATERAL_WITHDRAWAL_RESP();
            try
            {
                objResp = StructureFactory<INT_COLLATERAL_WITHDRAWAL_RESP>.GetStructure(objData);
                // Twiddle runs after the bytes are mapped to the structure and before ErrorId is
                // read.
                objResp.Twiddle();
                // Both outcomes re-enable submit and release, so these two are set before the
                // branch.
                btnCollWithdrawlSubmit.Enabled = true;
                btnCollRelease.Enabled = true;
                // A non-zero ErrorId shows the returned text, re-enables the panel buttons and
                // clears the quantity, leaving the withdrawal panel open for another attempt.
                if (objResp.IntRespHeader.ErrorId != 0)
                {
                    lblCollErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(objResp.c_RetStr);
                    btnCollWithdrawl.Enabled = true;
                    btnCollCancel.Enabled = true;
                    txtCollWithdrawlQuantity.Text = string.Empty;

                    return;
                }
                else
                {
                    if (objResp.IntRespHeader.ErrorId == 0)
                    {
                        // btnCollCancel is disabled here, but collWithdrawlCancel_Click sets it
                        // enabled again, so it ends enabled. The two message boxes then appear one
                        // after the other.
                        btnCollCancel.Enabled = false;
                        collaterals_Click();
                        collWithdrawlCancel_Click();
                        clsBALCommon.gobjclsFunction.MessageBoxShow("The Collateral Withdrawal has been successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Unpledge collateral is successful.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
            catch (Exception ex)
            {
                // Logs under "frmMDI", with the method name prefixed by this form's name, and
                // includes the response structure dump.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmMDI",
                    this.Name + "mobjSocketLayer_TC_INT_COLL_WITHDRAW_RESP_Received", ex,
                    clsBALCommon.gobjclsFunction.StructureToString(objResp), clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.RED, String.Empty, clsConstantsEnums.EnumRequestType.RESPONSE);
            }
        }


        /// <summary>
        /// Delegates to collWithdrawlCancel_Click so that a successful response can run the same
        /// reset without an event sender.
        /// </summary>
        private void btnCollWithdrawlCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                collWithdrawlCancel_Click();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                  System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }
        }
        /// <summary>
        /// Shared reset for the withdrawal panel, used by the cancel button and by a successful
        /// response. It re-enables four buttons, clears the quantity and calls SetFormSize(1).
        /// </summary>
        private void collWithdrawlCancel_Click()
        {
            try
            {
                btnCollWithdrawlSubmit.Enabled = true;
                btnCollRelease.Enabled = true;
                btnCollWithdrawl.Enabled = true;
                btnCollCancel.Enabled = true;
                txtCollWithdrawlQuantity.Text = string.Empty;
                SetFormSize(1);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, this.Name,
                  System.Reflection.MethodInfo.GetCurrentMethod().Name, ex, "", clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.RED, "");
            }
        }
        #endregion
    }
}

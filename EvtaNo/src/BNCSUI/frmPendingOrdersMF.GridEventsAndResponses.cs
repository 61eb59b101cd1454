/*
 * Drives the pending mutual-fund orders form: it tracks which order grid the user last touched,
 * runs the Cancel and Modify buttons against that grid's selected row, and reacts to replies from
 * the order socket. The cell, key and mouse handlers of the purchase and redemption grids store
 * that grid and its first sheet in objActiveSpread and objActiveSheet. The buttons read the active
 * row's order type, status and source columns from there. They apply status rules that depend on
 * gbMfOnlineLumpsumOrders, then route to an exchange or distribution request. The socket callbacks
 * move onto the UI thread, turn the byte payload into a structure and call Twiddle on it, then
 * update the error label or system messages, refresh the grid, or close the order entry form.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using System.IO.Compression;

using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingOrdersMF : Form
    {
        /// <summary>
        /// Cancel button. The checks run in a fixed order: a grid must be selected, SIP rows are
        /// refused, an SWP row already marked Cancelled is refused, a SWITCH row goes straight to
        /// confirmation, and any other row must pass the status rule. After the user confirms, the
        /// request goes out according to the row's source column.
        /// </summary>
        private void btnOrdCancel_Click(System.Object sender, System.EventArgs e)
        {
            // An exception in any check or in the send is logged here and swallowed, so the user
            // gets no dialog for it.
            try
            {
                lblErrMsg.Text = "";
                // Only the grid event handlers set these two fields, so until the user clicks or
                // types in one of the grids nothing can be cancelled and only the label reports
                // it.
                if (objActiveSpread == null || objActiveSheet == null)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Data/No rows selected";
                    this.ActivateForm();
                    return;
                }

                // The row index is stored on the form property before any validation, so it is
                // updated even when a later check refuses the cancellation.
                PropActiveRowIndex = objActiveSpread.ActiveSheet.ActiveRowIndex;
                var strStatus = objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 27].Text.ToString(); // Status column

                // Check if this is a SIP order - SIP orders cannot be cancelled
                string strMainOrderType = objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 17].Text.Trim(); // Order Type column
                // Comparisons here are exact and case-sensitive against the trimmed order type
                // text, so "sip" or "Sip" would not match this branch.
                if (strMainOrderType == "SIP")
                {
                    MessageBox.Show("Cannot cancel SIP Order", "Order Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ActivateForm();
                    return;
                }

                // An SWP row in "Cancelled" status gets this specific message. An SWP row in any
                // other status continues into the status rule in the else branch below.
                if (strMainOrderType == "SWP" && objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 27].Text.ToString() == "Cancelled")
                {
                    MessageBox.Show("SWP is already cancelled.", "Order Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                DialogResult objDiaRes;
                // Only the exact value "SWITCH" skips the status rule; such a row is asked for
                // confirmation whatever its status column says.
                if (strMainOrderType == "SWITCH")
                {
                    objDiaRes = MessageBox.Show("This is Switch Order.Do you want to cancel?", "Order Cancel", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The flag chooses which statuses can be cancelled. When it is true the status
                    // must be "Ordered" or "Modified", otherwise "Confirmation Pending" or
                    // "Modified". For example, a "Confirmation Pending" row is refused when the
                    // flag is true, and an "Ordered" row is refused when it is false.
                    if (clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders == true)
                    {
                        if ((strStatus != "Ordered") && (strStatus != "Modified"))
                        {
                            MessageBox.Show("Only orders in 'Ordered'/'Modified' status can be cancelled", "Order Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.ActivateForm();
                            return;
                        }
                    }
                    else
                    {
                        if ((strStatus != "Confirmation Pending") && (strStatus != "Modified"))
                        {
                            MessageBox.Show("Only OffMarket orders in 'Confirmation Pending'/'Modified' status can be cancelled.", "Order Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.ActivateForm();
                            return;
                        }
                    }
                    objDiaRes = MessageBox.Show("Do you want to cancel?", "Order Cancel", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                }

                // Only Cancel stops here; OK falls through to the send step below.
                if (objDiaRes == DialogResult.Cancel)
                {
                    this.ActivateForm();
                    return;
                }

                // Column 1 holds the order source text. EXCHANGE rows go to SendCancelRequest and
                // DISTRIBUTION rows to SendMFDCancelRequest; any other value sends no request and
                // shows nothing.
                if (objActiveSpread != null && objActiveSheet != null)
                {
                    if (objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 1].Text.Trim() == "EXCHANGE")
                    {
                        SendCancelRequest();
                    }
                    else if (objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 1].Text.Trim() == "DISTRIBUTION")
                    {
                        SendMFDCancelRequest();
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "btnOrdCancel_Click", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Each of these grid handlers makes its grid the target of the Cancel and Modify buttons
        /// by storing the control and its first sheet. The buttons then read rows through
        /// objActiveSpread.ActiveSheet and the ActiveRow of the stored sheet.
        /// </summary>
        private void fpSprPendingRedeem_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingRedeem.Sheets[0];
                objActiveSpread = fpSprPendingRedeem;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingRedeem_CellClick", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }

        }

        /// <summary>
        /// Clicking a cell in the purchase grid retargets the buttons to it. Whichever grid
        /// received the last handled event wins, so a click in the redemption grid afterwards
        /// switches the target back.
        /// </summary>
        private void fpSprPendingPur_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingPur.Sheets[0];
                objActiveSpread = fpSprPendingPur;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingPur_CellClick", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// The key handlers retarget the buttons the same way as clicks, so a grid that gains focus
        /// through the keyboard also becomes the one the buttons act on.
        /// </summary>
        private void fpSprPendingPur_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingPur.Sheets[0];
                objActiveSpread = fpSprPendingPur;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingPur_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Same retargeting as KeyDown, repeated for character key presses on the purchase grid.
        /// </summary>
        private void fpSprPendingPur_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingPur.Sheets[0];
                objActiveSpread = fpSprPendingPur;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingPur_KeyPress", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }

        }

        /// <summary>
        /// Same retargeting on key release for the purchase grid.
        /// </summary>
        private void fpSprPendingPur_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingPur.Sheets[0];
                objActiveSpread = fpSprPendingPur;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingPur_KeyUp", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Mouse clicks anywhere on the purchase grid control, not only on cells, retarget the
        /// buttons to it.
        /// </summary>
        private void fpSprPendingPur_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingPur.Sheets[0];
                objActiveSpread = fpSprPendingPur;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingPur_MouseClick", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// A double-click also retargets the buttons to the purchase grid.
        /// </summary>
        private void fpSprPendingPur_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingPur.Sheets[0];
                objActiveSpread = fpSprPendingPur;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingPur_MouseDoubleClick", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// A double-click retargets the buttons to the redemption grid.
        /// </summary>
        private void fpSprPendingRedeem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingRedeem.Sheets[0];
                objActiveSpread = fpSprPendingRedeem;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingRedeem_MouseDoubleClick", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Mouse clicks anywhere on the redemption grid control retarget the buttons to it.
        /// </summary>
        private void fpSprPendingRedeem_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingRedeem.Sheets[0];
                objActiveSpread = fpSprPendingRedeem;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingRedeem_MouseClick", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Keyboard events on the redemption grid retarget the buttons, mirroring the purchase grid
        /// handlers.
        /// </summary>
        private void fpSprPendingRedeem_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingRedeem.Sheets[0];
                objActiveSpread = fpSprPendingRedeem;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingRedeem_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Same retargeting for character key presses on the redemption grid.
        /// </summary>
        private void fpSprPendingRedeem_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingRedeem.Sheets[0];
                objActiveSpread = fpSprPendingRedeem;
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingRedeem_KeyPress", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Same retargeting on key release for the redemption grid.
        /// </summary>
        private void fpSprPendingRedeem_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                objActiveSheet = fpSprPendingRedeem.Sheets[0];
                objActiveSpread = fpSprPendingRedeem;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "fpSprPendingRedeem_KeyUp", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Modify button. The two global order variables are set to 1 and 2 before any validation,
        /// so they keep these values even when the modification is then refused.
        /// </summary>
        private void btnOrdMod_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                clsVariables.gnPurchaseType = 1;
                clsVariables.gnOrderType = 2;
                lblErrMsg.Text = "";
                if (objActiveSpread == null || objActiveSheet == null)
                {
                    lblErrMsg.Visible = true;
                    lblErrMsg.Text = "Invalid Data/No rows selected";
                    this.ActivateForm();
                    return;
                }
                // The status is read before the SIP and SWP checks but only used by the status
                // rule further down.
                string strStatus = objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 27].Text.ToString(); // Status column

                // Check if this is a SIP order - SIP orders cannot be modified
                string strMainOrderType = objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 17].Text.Trim(); // Order Type column
                if (strMainOrderType == "SIP")
                {
                    MessageBox.Show("Cannot modify SIP Order.", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ActivateForm();
                    return;
                }
                // Unlike the cancel path, an SWP row is refused here whatever its status.
                if (strMainOrderType == "SWP")
                {
                    MessageBox.Show("Cannot modify SWP Order.", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ActivateForm();
                    return;
                }
                // Here the row index is stored only after the SIP and SWP checks pass, whereas the
                // cancel handler stores it first.
                PropActiveRowIndex = objActiveSpread.ActiveSheet.ActiveRowIndex;
                // This is the same status rule as for cancellation: "Ordered"/"Modified" when the
                // flag is true, otherwise "Confirmation Pending"/"Modified".
                if (clsBALCommon.gobjclsVariable.gbMfOnlineLumpsumOrders == true)
                {
                    if ((strStatus != "Ordered") && (strStatus != "Modified"))
                    {
                        MessageBox.Show("Only orders in 'Ordered'/'Modified' status can be modified.", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.ActivateForm();
                        return;
                    }
                }
                else
                {
                    if ((strStatus != "Confirmation Pending") && (strStatus != "Modified"))
                    {
                        MessageBox.Show("Only OffMarket orders in 'Confirmation Pending'/'Modified' status can be modified.", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.ActivateForm();
                        return;
                    }
                }

                // This handler matches only the exact values "SWITCH IN" and "SWITCH OUT". Because
                // the test comes after the status rule, a switch row in a wrong status gets the
                // status message instead of this one.
                if (strMainOrderType == "SWITCH IN" || strMainOrderType == "SWITCH OUT")
                {
                    MessageBox.Show("Can not modify Switch Order", "Order Modification failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.ActivateForm();
                    return;
                }

                // The label is hidden only once every check has passed, just before the request is
                // dispatched.
                lblErrMsg.Visible = false;
                if (objActiveSpread != null && objActiveSheet != null)
                {
                    // Column 1 chooses the route. EXCHANGE opens the exchange modify flow,
                    // DISTRIBUTION opens the distribution flow, and any other value does nothing.
                    if (objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 1].Text.ToString().Trim() == "EXCHANGE")
                    {
                        clsMain.gobjFrmMdi.modifyOrderRequest();
                    }
                    else if (objActiveSpread.ActiveSheet.Cells[objActiveSheet.ActiveRow.Index, 1].Text.ToString().Trim() == "DISTRIBUTION")
                    {
                        // The distribution entry form is reached through gobjfrmMFDOrderEntryMF
                        // right after this call, so this call has to leave that form object in
                        // place. Otherwise the next line throws, and the exception is logged by
                        // the catch.
                        clsMain.gobjFrmMdi.modifyMFDOrderRequest();
                        // The grid and the row index are passed so the entry form can read its
                        // folio from the same row the user selected.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.setFolioFromPendingOrders(objActiveSpread, objActiveSheet.ActiveRow.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "btnOrdMod_Click", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Callback for an internal error reply from the order socket. It can be raised off the UI
        /// thread, which is why it first checks InvokeRequired before touching controls.
        /// </summary>
        public void mobjMatrixSock_OnInternalErrorReceived(byte[] data)
        {
            var strMessage = string.Empty;

            try
            {
                // Invoke calls this same method again on the UI thread with the same bytes and
                // waits for it. The return then stops the original thread's pass, and the second
                // pass finds InvokeRequired false and does the work.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(this.mobjMatrixSock_OnInternalErrorReceived), new object[] { data });
                    return;
                }
                // The new instance only supplies the target type for the conversion; the converted
                // structure replaces it on the next line, and Twiddle is applied before any field
                // is read.
                INT_ERRORRESPONCESEND oINT_ERRORRESPONCESEND = new INT_ERRORRESPONCESEND();
                oINT_ERRORRESPONCESEND = (INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(data, oINT_ERRORRESPONCESEND.GetType());
                oINT_ERRORRESPONCESEND.Twiddle();
                // Only a reply whose header sequence number equals OrderSequenceNo is shown. For
                // example, a reply with SeqNo 42 while OrderSequenceNo is 41 is ignored without
                // any message.
                if (oINT_ERRORRESPONCESEND.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    var strcode = oINT_ERRORRESPONCESEND.IntRespHeader.MsgCode.ToString() + ";";
                    // The system message gets the error text with an "ORDER NOT SENT" prefix,
                    // while the label below shows the bare trimmed text.
                    strMessage = "ORDER NOT SENT  " + "Reason : " + oINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim();
                    var strRefMessage = strcode + strMessage;
                    lblErrMsg.Text = oINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim();
                    lblErrMsg.Visible = true;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "OnInternalErrorReceived", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Callback for a distribution order cancellation reply. It uses the same error-response
        /// structure and the same thread hand-off and sequence-number filter as the internal error
        /// callback.
        /// </summary>
        public void mobjMatrixSock_OnMFDOrderCancellationReceived(byte[] data)
        {
            var strMessage = string.Empty;

            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(this.mobjMatrixSock_OnMFDOrderCancellationReceived), new object[] { data });
                    return;
                }
                INT_ERRORRESPONCESEND oINT_ERRORRESPONCESEND = new INT_ERRORRESPONCESEND();
                oINT_ERRORRESPONCESEND = (INT_ERRORRESPONCESEND)clsBALCommon.ConvertByteTOStructure(data, oINT_ERRORRESPONCESEND.GetType());
                oINT_ERRORRESPONCESEND.Twiddle();
                if (oINT_ERRORRESPONCESEND.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // ErrorId 0 is the success path: the server text is shown in a modal box and
                    // the grid is reloaded by RefreshButton only after the user dismisses it. A
                    // non-zero ErrorId only puts the text in the label.
                    if (oINT_ERRORRESPONCESEND.IntRespHeader.ErrorId == 0)
                    {
                        MessageBox.Show(oINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim(), "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK);
                        RefreshButton();
                    }
                    else if (oINT_ERRORRESPONCESEND.IntRespHeader.ErrorId != 0)
                    {
                        lblErrMsg.Text = oINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim();
                    }
                    // Both outcomes are forwarded to the system messages with the trimmed server
                    // text.
                    var strcode = oINT_ERRORRESPONCESEND.IntRespHeader.MsgCode.ToString() + ";";
                    strMessage = oINT_ERRORRESPONCESEND.ErrorMessage.ToString().Trim();
                    var strRefMessage = strcode + strMessage;
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "OnMFDOrderCancellationReceived", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Callback for an exchange modify or cancel confirmation. Unlike the error callbacks there
        /// is no sequence-number check, so a successful confirmation for any order triggers the
        /// refresh and closing below.
        /// </summary>
        public void mobjMatrixSock_OnExchangeModCanConfReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(this.mobjMatrixSock_OnExchangeModCanConfReceived), new object[] { data });
                    return;
                }
                OE_MF_REPLY oOE_MF_REPLY = new OE_MF_REPLY();
                oOE_MF_REPLY = (OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, oOE_MF_REPLY.GetType());
                oOE_MF_REPLY.Twiddle();

                // Nothing is done for a confirmation carrying a non-zero ErrorId.
                if (oOE_MF_REPLY.IntRespHeader.ErrorId == 0)
                {
                    // The refresh goes through the global form reference and the loaded flag, not
                    // through this instance directly.
                    if (clsVariables.isPendingOrdersLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.RefreshButton();
                    }
                    // Both loaded flags are cleared before Close and the global reference is
                    // nulled after it. Once this block ends, the global state no longer points at
                    // the order entry form.
                    if (clsVariables.isOrderEntryLoaded == true)
                    {
                        clsVariables.isOrderEntryLoaded = false;
                        clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                    }
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "OnExchangeModCanConfReceived", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Callback for an exchange modify or cancel rejection. It is marshalled to the UI thread
        /// and converted like the confirmation, but here the refresh depends on the SendQuery state
        /// and not on an error code.
        /// </summary>
        public void mobjMatrixSock_OnExchangeModCanRejectionReceived(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(this.mobjMatrixSock_OnExchangeModCanRejectionReceived), new object[] { data });
                    return;
                }
                OE_MF_REJ oOE_MF_REJ = new OE_MF_REJ();
                oOE_MF_REJ = (OE_MF_REJ)clsBALCommon.ConvertByteTOStructure(data, oOE_MF_REJ.GetType());
                oOE_MF_REJ.Twiddle();

                // The pending grid is refreshed only when the global instance is loaded and its
                // SendQuery is null.
                if (clsVariables.isPendingOrdersLoaded == true && clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.SendQuery == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF.RefreshButton();
                }
                // The order entry form is closed and its flags cleared in the same way as on
                // confirmation, so both outcomes leave the user back on this form.
                if (clsVariables.isOrderEntryLoaded == true)
                {
                    clsVariables.isOrderEntryLoaded = false;
                    clsVariables.isOrderEntryLoadedFromPendingOrders = false;
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.Close();
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF = null;
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "OnExchangeModCanRejectionReceived", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        /// <summary>
        /// Teardown on close. The activity book form is closed if it exists, the loaded flag and
        /// global reference are cleared, and UnSubscribeEvents detaches this form's handlers. Focus
        /// then moves to the form returned by SetFocusInMFForms, if there is one.
        /// </summary>
        private void frmPendingOrders_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmActivityBookMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmActivityBookMF.Close();
                }
                // The flag is cleared here, and the socket callbacks above check this flag before
                // refreshing through the global reference.
                clsVariables.isPendingOrdersLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmPendingOrdersMF = null;
                UnSubscribeEvents();
                Form objDisableForm = null;
                objDisableForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (objDisableForm != null)
                {
                    objDisableForm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmPendingOrdersMF", "frmPendingOrders_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.NONE, clsConstantsEnums.EnumRespOutputColor.DeepPink, "", clsConstantsEnums.EnumRequestType.LiveRequest);
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-clicking a purchase row behaves like pressing the Activity Book button. There is
        /// no try/catch here, so any error handling is left to that button's click handler.
        /// </summary>
        private void fpSprPendingPur_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            btnActivityBook.PerformClick();
        }
    }
}

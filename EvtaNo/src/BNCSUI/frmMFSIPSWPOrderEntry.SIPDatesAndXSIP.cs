/*
 * Builds fixed-layout request structures from the order-entry form's controls and sends them
 * through the main MDI form's SendDataToOrs. It also handles the socket replies for SIP start
 * dates, XSIP order entry and SIP instruction modification, running each handler on the UI thread.
 * The senders and handlers share OrderSequenceNo: each sender stores a fresh number in the request
 * header, and the order handlers act only on a reply carrying that same number. Start-date replies
 * can arrive over several pages, which collect in mlstArrGetSipStartDateResp until a page with
 * MsgType 'T' ends the set. Filling the start-date combo then drives the end-date picker through
 * the selection handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Linq;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        /// <summary>
        /// Handles the reply to a SIP/SWP instruction modification. On success it reports the
        /// modification as a system message, closes the registered entry form and refreshes the
        /// SIP/SWP book if that form is open.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_MODIFY_RSP_Received(byte[] data)
        {
            try
            {
                // Socket events arrive off the UI thread. Invoke re-enters this same handler on
                // the UI thread and waits for it to finish, so the return keeps the body from
                // running a second time on the socket thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_MODIFY_RSP_Received), new object[] { data });
                    return;
                }

                OE_MF_REPLY deMFOrder_Reply = new OE_MF_REPLY();
                // The raw bytes are mapped onto OE_MF_REPLY and then Twiddle is applied, the
                // reverse of the Twiddle-then-serialize step the senders below perform.
                deMFOrder_Reply = (OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, deMFOrder_Reply.GetType());
                deMFOrder_Reply.Twiddle();

                // Replies for any segment other than 'M' are ignored, since every request in this
                // form sets Segment to 'M'.
                if (deMFOrder_Reply.IntRespHeader.Segment != 'M')
                    return;

                // A reply is acted on only when its SeqNo equals the number stored by the last
                // send and the form is still registered on the MDI form. Any other reply,
                // including a late one for an earlier request, falls through silently.
                if ((deMFOrder_Reply.IntRespHeader.SeqNo == OrderSequenceNo) && clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                {
                    // Zeroing OrderSequenceNo means a repeated reply with the same number no
                    // longer matches. Disabling tmrOrderUnload stops that timer now that the reply
                    // has arrived.
                    OrderSequenceNo = 0;
                    tmrOrderUnload.Enabled = false;

                    // A non-zero ErrorId does nothing further here, so the cursor and error label
                    // stay as the sending code left them.
                    if (deMFOrder_Reply.IntRespHeader.ErrorId == 0)
                    {
                        this.Cursor = Cursors.Default;
                        lblErrMsg.Text = string.Empty;
                        // PurchRedeem 'W' selects the SWP wording of the message, and any other
                        // value selects the SIP wording.
                        if (deMFOrder_Reply.PurchRedeem.ToString().Trim() == "W")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET SWP ORDER INSTRUCTION MODIFICATION ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(deMFOrder_Reply.IntRespHeader.ExcgId) + ". Internal Order No : " + deMFOrder_Reply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(deMFOrder_Reply.ClientId).Trim());
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET SIP ORDER INSTRUCTION MODIFICATION ON  " + clsBALCommon.gobjclsFunction.getString(deMFOrder_Reply.IntRespHeader.ExcgId) + ". Internal Order No : " + deMFOrder_Reply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(deMFOrder_Reply.ClientId).Trim());
                        }

                        // The form closes the instance registered on the MDI form, which is
                        // normally itself, and then clears the reference so the null check above
                        // rejects any later reply.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFESIPSWPOrderEntry", "mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_MODIFY_RSP_Received", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }



        /// <summary>
        /// Sends a request for the valid SIP/SWP start dates of the scheme in txtSchID, using
        /// transaction code -7869. It returns the serialized buffer, or null if an exception is
        /// thrown before serialization. The reply is handled by
        /// mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received.
        /// </summary>
        public byte[] SendSipStartDateRequest()
        {
            byte[] buf = null;
            INT_GET_SIP_START_DATE_REQ objGetSipStartDateRequestStructure = new INT_GET_SIP_START_DATE_REQ();
            try
            {
                // PadRight only pads and never truncates, so exchange text longer than 6
                // characters produces a longer array than the field width.
                objGetSipStartDateRequestStructure.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                objGetSipStartDateRequestStructure.IntReqHeader.InternalTransCode = -7869;
                // MsgLength is the marshalled size of the whole request structure, header
                // included.
                objGetSipStartDateRequestStructure.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objGetSipStartDateRequestStructure));
                objGetSipStartDateRequestStructure.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The new sequence number is kept in OrderSequenceNo and also written into the
                // header, so any handler that matches on it will compare against this request.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                objGetSipStartDateRequestStructure.IntReqHeader.SeqNo = OrderSequenceNo;
                objGetSipStartDateRequestStructure.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objGetSipStartDateRequestStructure.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objGetSipStartDateRequestStructure.SecurityId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                // An XIP order asks for SIP start dates. Any value other than SIP, XIP or SWP
                // leaves SIPSWPInd at its default.
                if(cboSIPSWP.Text.Trim() == "SIP" || cboSIPSWP.Text.Trim() == "XIP")
                    objGetSipStartDateRequestStructure.SIPSWPInd = "SIP".PadRight(3).ToCharArray();
                else if (cboSIPSWP.Text.Trim() == "SWP")
                    objGetSipStartDateRequestStructure.SIPSWPInd = "SWP".PadRight(3).ToCharArray();

                // Only the first letter of the frequency text is sent. Empty frequency text makes
                // Substring throw, which is logged, and the method returns null without sending.
                objGetSipStartDateRequestStructure.FreqType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0, 1));
                objGetSipStartDateRequestStructure.Twiddle();
                buf = clsBALCommon.RawSerialize(objGetSipStartDateRequestStructure);
                clsMain.gobjFrmMdi.SendDataToOrs(buf);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "SendSipStartDateRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
            return buf;
        }
        /// <summary>
        /// Collects the start-date reply pages and fills cboSIPStartDate once the page with MsgType
        /// 'T' arrives. On that final page, or on an error reply, it unsubscribes itself and sets
        /// clsVariables.isStartDateReceived.
        /// </summary>
        private void mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received), new object[] { data });
                    return;
                }

                INT_GET_SIP_START_DATE_RESP ObjGetSIPStartDateResponseStructure = new INT_GET_SIP_START_DATE_RESP();
                ObjGetSIPStartDateResponseStructure = (INT_GET_SIP_START_DATE_RESP)clsBALCommon.ConvertByteTOStructure(data, ObjGetSIPStartDateResponseStructure.GetType());
                ObjGetSIPStartDateResponseStructure.Twiddle();
                List<DateTime> tmpList = new List<DateTime>();

                // The page list is created on first use and kept in a field, so it persists across
                // calls to this handler.
                if (mlstArrGetSipStartDateResp == null)
                    mlstArrGetSipStartDateResp = new List<INT_GET_SIP_START_DATE_RESP>();
                // Error pages are never stored. Instead, a message box is shown and the wait for
                // pages ends.
                if (ObjGetSIPStartDateResponseStructure.IntRespHeader.ErrorId == 0)
                {
                    mlstArrGetSipStartDateResp.Add(ObjGetSIPStartDateResponseStructure);
                    // Any page that is not the final 'T' page is only stored, and the combo stays
                    // unchanged until the final page arrives.
                    if (ObjGetSIPStartDateResponseStructure.MsgType == 'T')
                    {
                        for (int i = 0; i <= mlstArrGetSipStartDateResp.Count - 1; i++)
                        {
                            // Only the first NoofRecs entries of each page's SubGetSipResp array
                            // hold dates.
                            for (int j = 0; j <= mlstArrGetSipStartDateResp[i].NoofRecs - 1; j++)
                            {
                                // Each date string is parsed with the current culture's rules.
                                tmpList.Add(Convert.ToDateTime(clsBALCommon.gobjclsFunction.getString(mlstArrGetSipStartDateResp[i].SubGetSipResp[j].c_SipStartDate)));
                            }
                        }

                        // The dates are sorted as DateTime values before being formatted. Sorting
                        // the "dd MMM yyyy" strings would order by day first, so "01 Feb 2025"
                        // would come before "05 Jan 2025".
                        tmpList.Sort();
                        for (int i = 0; i < tmpList.Count; i++)
                        {
                            // Items are appended to whatever the combo already holds, and nothing
                            // is cleared here.
                            cboSIPStartDate.Items.Add(tmpList[i].ToString("dd MMM yyyy"));
                        }
                        // Selecting index 0 raises cboSIPStartDate_SelectedIndexChanged, which
                        // sets the end-date picker's minimum and default value.
                        if (cboSIPStartDate.Items.Count > 0)
                            cboSIPStartDate.SelectedIndex = 0;

                        clsVariables.isStartDateReceived = true;
                        // Unsubscribing means later start-date replies no longer reach this form.
                        // isStartDateReceived is raised just before it on both the success and
                        // error paths.
                        mobjMatrixSock.TC_INT_MF_SIP_START_DATE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received);
                    }
                }
                else
                {
                    MessageBox.Show("Error in fetching Start Dates for Offmarket SIP. Please contact system administrator.", "Failure in fetching Start Date", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    clsVariables.isStartDateReceived = true;
                    mobjMatrixSock.TC_INT_MF_SIP_START_DATE_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "mobjSocketLayer_TC_INT_MF_SIP_START_DATE_Received", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        /// <summary>
        /// Reapplies the picker's display format on every change and flags an end date earlier than
        /// the selected start date. The label is cleared first, so it only shows the message while
        /// the dates are out of order.
        /// </summary>
        private void dtpSIPEndDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtpSIPEndDate.Format = DateTimePickerFormat.Custom;
                dtpSIPEndDate.CustomFormat = "dd MMM yyyy";
                lblErrMsg.Text = "";
                // Both sides are parsed from text with the current culture. Empty start-date text
                // makes Convert.ToDateTime throw, which is logged with the label left empty.
                if (Convert.ToDateTime(dtpSIPEndDate.Value.ToString()) < Convert.ToDateTime(cboSIPStartDate.Text))
                {
                    lblErrMsg.Text = "Start date cannot be greater than End date.";
                    dtpSIPEndDate.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "dtpSIPEndDate_ValueChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }

        /// <summary>
        /// When a start date is chosen, the end-date picker is limited to dates on or after it and
        /// defaults to 365 days later. For example, "05 Jan 2025" becomes "05/Jan/2025" for
        /// parsing, which sets MinDate to 5 Jan 2025 and Value to 5 Jan 2026.
        /// </summary>
        private void cboSIPStartDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboSIPStartDate.Text != "")
                {
                    // MinDate is set before Value so the new value is already within the allowed
                    // range. Setting Value also raises dtpSIPEndDate_ValueChanged.
                    dtpSIPEndDate.MinDate = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/"));
                    dtpSIPEndDate.Value = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/")).AddDays(365);
                }
                // After the defaulting above, the end date is later than the start date, so this
                // check only matters when the start text is empty. In that case, parsing it throws
                // and the exception is logged.
                if (Convert.ToDateTime(dtpSIPEndDate.Value.ToString()) < Convert.ToDateTime(cboSIPStartDate.Text))
                {
                    lblErrMsg.Text = "Start date cannot be greater than End date.";
                    cboSIPStartDate.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "cboSIPStartDate_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }

        /// <summary>
        /// Normalizes the amount to two decimal places when focus leaves the box, so "1500" becomes
        /// "1500.00" and "99.5" becomes "99.50". Text that is not a number throws, which is logged,
        /// and the text stays as typed.
        /// </summary>
        private void txtAmount_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtAmount.Text != "")
                {
                    txtAmount.Text = Convert.ToDouble(txtAmount.Text.Trim()).ToString("0.00");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "txtAmount_Leave", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        /// <summary>
        /// Method used to populate max period
        /// </summary>
        private void PopulateMaxPeriod(string schemeId, string freqType)
        {
            try
            {
                int maxPeriod = 0;
                string SIPMasterSQLStr = "";
                if (cboSIPSWP.Text == "SIP")
                {
                    // Single quotes in the scheme ID and frequency letter are doubled before being
                    // embedded in the SQL. Only the first letter of the frequency is matched, and
                    // an empty frequency makes Substring throw, which is logged.
                    SIPMasterSQLStr = "select distinct MSM_MAX_PERIOD from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + schemeId.Replace("'", "''") + "'and MSM_FREQUENCY_TYPE = '" + freqType.Substring(0, 1).Replace("'", "''")
                                        + "' and MSM_SIP_SWP_TYPE='" + cboSIPSWP.Text.Trim() + "'";
                }
                else if (cboSIPSWP.Text == "XIP")
                {
                    // XIP looks up the SIP rows of the master, matching the SIP indicator used for
                    // XIP in SendSipStartDateRequest.
                    SIPMasterSQLStr = "select distinct MSM_MAX_PERIOD from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + schemeId.Replace("'", "''") + "'and MSM_FREQUENCY_TYPE = '" + freqType.Substring(0, 1).Replace("'", "''")
                                        + "' and MSM_SIP_SWP_TYPE='" + "SIP".ToString().Trim() + "'";
                }
                
                
                // The combo text is compared here without trimming, unlike in
                // SendSipStartDateRequest.
                if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
                {
                    DataTable dtSIPData = new DataTable();
                    dtSIPData = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(SIPMasterSQLStr);

                    if (dtSIPData != null && dtSIPData.Rows.Count > 0)
                    {
                        // With several distinct rows, the loop keeps the value from the last row
                        // returned.
                        foreach (DataRow dr in dtSIPData.Rows)
                        {
                            maxPeriod = clsBALCommon.gobjclsFunction.ConvertToInt(dr["MSM_MAX_PERIOD"].ToString());
                        }
                        if (freqType.Trim() == "DAILY")
                        {
                            lblMaxPeriodValue.Text = maxPeriod.ToString() + " Days";
                        }
                        else
                        {
                            lblMaxPeriodValue.Text = maxPeriod.ToString() + " Months";
                        }
                    }
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    maxPeriod = 120;
                    if (freqType.Trim() == "DAILY")
                    {
                        lblMaxPeriodValue.Text = maxPeriod.ToString() + " Days";
                    }
                    else
                    {
                        lblMaxPeriodValue.Text = maxPeriod.ToString() + " Months";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmSIPSWPOrderEntry", "PopulateMaxPeriod", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        
        /// <summary>
        /// Builds and sends a new SIP/XSIP order from the form, returning the serialized buffer, or
        /// null if building it throws. OffMarket mode uses transaction code -5112 with session 'O'.
        /// Any other mode uses -5102 with session 'N'. The reply is matched through OrderSequenceNo
        /// by mobjSocketLayer_TC_INT_OFF_MF_XSIP_OE_RESP_Received.
        /// </summary>
        public byte[] SendXSIPOrderRequest()
        {
            byte[] buf = null;
            OE_MF_REQUEST deOrderRequestStructure = new OE_MF_REQUEST();
            string[] arrDmatAcc = null;
            try
            {
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                deOrderRequestStructure.IntReqHeader.SeqNo = OrderSequenceNo;
                deOrderRequestStructure.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                deOrderRequestStructure.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                deOrderRequestStructure.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                deOrderRequestStructure.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                deOrderRequestStructure.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(deOrderRequestStructure));
                if (msMode == "OffMarket")
                {
                    deOrderRequestStructure.IntReqHeader.InternalTransCode = -5112;
                    deOrderRequestStructure.SessionType = 'O';
                    deOrderRequestStructure.SipMandateID = cboMandateID.Text.PadRight(20).ToCharArray();
                }
                else
                {
                    deOrderRequestStructure.IntReqHeader.InternalTransCode = -5102;
                    deOrderRequestStructure.SessionType = 'N';
                    deOrderRequestStructure.SipMandateID = cboMandateID.Text.PadRight(20).ToCharArray();
                }
                deOrderRequestStructure.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                deOrderRequestStructure.SecurityId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                deOrderRequestStructure.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                deOrderRequestStructure.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                deOrderRequestStructure.Acccode = txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                // A blank KYC value is sent as a space. Otherwise the trimmed text must be exactly
                // one character, or Convert.ToChar throws and the order is not sent.
                if (txtKYC.Text.Trim() == string.Empty)
                {
                    deOrderRequestStructure.Kyc = ' ';
                }
                else
                {
                    deOrderRequestStructure.Kyc = Convert.ToChar(txtKYC.Text.Trim());
                }
                deOrderRequestStructure.OrderNum = Convert.ToDouble(0);
                deOrderRequestStructure.SerialNum = Convert.ToInt16(1);
                deOrderRequestStructure.PurchRedeem = Convert.ToChar("S");
                deOrderRequestStructure.PurchaseType = Convert.ToChar("F");
                // Amount and Qty are set only for XIP, so for any other type they keep the
                // structure's defaults.
                if (cboSIPSWP.Text == "XIP")
                {
                    deOrderRequestStructure.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text);
                    deOrderRequestStructure.Qty = Convert.ToDouble(0);
                }
                deOrderRequestStructure.OrigAmount = Convert.ToDouble(0);
                deOrderRequestStructure.OrigQty = Convert.ToDouble(0);

                // DpTxnMode comes from the combo's selected value here. The Physical branch below
                // overrides it, so this line must stay before that branch.
                deOrderRequestStructure.DpTxnMode = Convert.ToChar(cboTxnMode.SelectedValue);
                deOrderRequestStructure.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                    
                deOrderRequestStructure.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                deOrderRequestStructure.Remarks = txtRemarks.Text.Trim().PadRight(24).ToCharArray();

                //SIP Details.
                deOrderRequestStructure.FreqType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0, 1));
                // SIPSWPInd is set to 'X' only for XIP, and any other type leaves it at its
                // default.
                if (cboSIPSWP.Text == "XIP")
                {
                    deOrderRequestStructure.SIPSWPInd = Convert.ToChar("X");
                }

                deOrderRequestStructure.StartDate = cboSIPStartDate.Text.Trim().PadRight(12).ToCharArray();
                // Non-daily orders send the period chosen in cmbPeriod. Daily orders send the
                // number of days between the start date and the end-date picker, so a start of 5
                // Jan 2025 and an end of 5 Jan 2026 sends 365.
                if (cmbFrequency.Text != "DAILY")
                {
                    deOrderRequestStructure.Validperiod = Convert.ToInt16(cmbPeriod.Text.Trim());
                }
                else
                {
                    string st_days = ((Convert.ToDateTime(dtpSIPEndDate.Value.ToString()) - Convert.ToDateTime(cboSIPStartDate.Text)).TotalDays).ToString();
                    deOrderRequestStructure.Validperiod = Convert.ToInt16(st_days);
                }
                deOrderRequestStructure.FirstChildOrdFlg = 'Y';
                deOrderRequestStructure.FacilitatorCode = txtFacilitatorCode.Text.Trim().PadRight(15).ToCharArray();
                deOrderRequestStructure.MandateType = 'E';



                // For demat, the DP combo text is split on '-', with the DP code on the left and
                // the account number on the right. Text without a '-' makes the second index
                // throw, which is logged, and the order is not sent. If neither radio button is
                // checked, TxnType and the DP fields keep their defaults.
                if (rdoDemat.Checked == true)
                {
                    deOrderRequestStructure.TxnType = 'D';
                    arrDmatAcc = cboDpPhysical.Text.Split('-');
                    deOrderRequestStructure.DPCode = arrDmatAcc[0].Trim().PadRight(12).ToCharArray();
                    deOrderRequestStructure.DPAccNo = arrDmatAcc[1].Trim().PadRight(18).ToCharArray();
                }
                else if (rdoPhysical.Checked == true)
                {
                    deOrderRequestStructure.TxnType = 'P';
                    deOrderRequestStructure.DpTxnMode = 'P';
                }
                deOrderRequestStructure.Folio = cboFolio.Text.Trim().PadRight(17).ToCharArray();
                deOrderRequestStructure.UCC = cboUCC.Text.Trim().PadRight(12).ToCharArray();

                deOrderRequestStructure.Twiddle();
                buf = clsBALCommon.RawSerialize(deOrderRequestStructure);

                clsMain.gobjFrmMdi.SendDataToOrs(buf);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "SendSIPSWPOrderRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
            return buf;
        }
        /// <summary>
        /// Handles the reply to an XSIP order entry, following the same pattern as the modification
        /// handler. It ignores other segments, acts only on the matching sequence number, and on
        /// success reports the entry, closes the registered form and refreshes the SIP/SWP book.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OFF_MF_XSIP_OE_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OFF_MF_XSIP_OE_RESP_Received), new object[] { data });
                    return;
                }

                OE_MF_REPLY objMFOrderReply = new OE_MF_REPLY();
                objMFOrderReply = (OE_MF_REPLY)clsBALCommon.ConvertByteTOStructure(data, objMFOrderReply.GetType());
                objMFOrderReply.Twiddle();

                if (objMFOrderReply.IntRespHeader.Segment != 'M')
                    return;

                if ((objMFOrderReply.IntRespHeader.SeqNo == OrderSequenceNo) && clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                {
                    OrderSequenceNo = 0;
                    tmrOrderUnload.Enabled = false;

                    if (objMFOrderReply.IntRespHeader.ErrorId == 0)
                    {
                        this.Cursor = Cursors.Default;
                        lblErrMsg.Text = string.Empty;
                        // PurchRedeem 'W' selects the generic instruction wording, and any other
                        // value selects the XSIP wording.
                        if (objMFOrderReply.PurchRedeem.ToString().Trim() == "W")
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET ORDER INSTRUCTION ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(objMFOrderReply.IntRespHeader.ExcgId) + ". Internal Order No : " + objMFOrderReply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(objMFOrderReply.ClientId).Trim());
                        }
                        else
                        {
                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("OFFMARKET XSIP ORDER INSTRUCTION ENTRY ON  " + clsBALCommon.gobjclsFunction.getString(objMFOrderReply.IntRespHeader.ExcgId) + ". Internal Order No : " + objMFOrderReply.OrderNum.ToString().Trim() + " for Client: " + clsBALCommon.gobjclsFunction.getString(objMFOrderReply.ClientId).Trim());
                        }

                        // The registered reference is cleared after closing, so later replies fail
                        // the null check above.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF != null)
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.RefreshFunc();
                        clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry = null;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFESIPSWPOrderEntry", "mobjSocketLayer_TC_INT_OFF_MF_XSIP_OE_RESP_Received", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
        /// <summary>
        /// A non-empty mandate ID triggers SendUtilAmtMandateReq. An empty one only sets the error
        /// label and sends nothing.
        /// </summary>
        private void cboMandateID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboMandateID.Text != string.Empty && cboMandateID.Text != null)
                {
                    SendUtilAmtMandateReq();
                }
                else
                {
                    lblErrMsg.Text = "Select a Valid Mandate ID";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProcessingPurpose, "frmMFSIPSWPOrderEntry", "cboMandateID_SelectedIndexChanged(object sender, EventArgs e)", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Outgoing);
            }
        }
    }
}

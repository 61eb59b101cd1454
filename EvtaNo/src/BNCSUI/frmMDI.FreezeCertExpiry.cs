/*
 * Handles two kinds of server traffic for the main MDI form: freeze/unfreeze account replies, and
 * CTCL certificate expiry requests and replies. Each reply handler first moves itself onto the UI
 * thread. It then turns the raw bytes into a structure with StructureFactory and calls Twiddle
 * before reading any field. The freeze handler branches on an action flag and a remark character
 * to show a message box and set the Freeze/Unfreeze menu items. SendCTCLExpiryReq rebuilds the
 * gdtCtclCertificate table before sending its request, and the expiry handler relies on that table
 * to gather multi-record replies before showing them together.
 */
#region Namespaces
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
#endregion


namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Other Function
        //To Show Response of the Freeze and UnFreeze Response
        public void mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP(byte[] pRelayDataReceived)
        {
            // Socket callbacks can arrive on a worker thread. Invoke re-runs this same method on
            // the UI thread and blocks until it finishes, and the return stops the body from
            // running a second time on the worker thread.
            if (this.InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP), new object[] { pRelayDataReceived });
                return;
            }
            try
            {

                InteractiveStructure.FREEZE_UNFREEZE_RESP objRelayData = new InteractiveStructure.FREEZE_UNFREEZE_RESP();
                // The instance created on the line above is replaced at once by the structure
                // decoded from the received bytes.
                objRelayData = StructureFactory<InteractiveStructure.FREEZE_UNFREEZE_RESP>.GetStructure(pRelayDataReceived);
                // Twiddle is called once, before any field is read; the expiry reply handler below
                // follows the same order.
                objRelayData.Twiddle();

                // ActionFlag is a character array and only its first element picks the branch; any
                // character other than S, F or U ends in the unknown-flag message.
                switch (objRelayData.ActionFlag[0])
                {
                    case 'S': //status

                        // The first Remarks character carries the outcome. In every handled branch
                        // the two menu items are set opposite to each other, so Freeze is offered
                        // only while the account is unfrozen.
                        switch (objRelayData.Remarks[0])
                        {
                            case 'Y':
                                MessageBox.Show("Account status for client  " + clsVariables.gstrClientId + "  is Freezed.");
                                mnuFreezeAccount.Enabled = false;
                                mnuUnfreezeAccount.Enabled = true;
                                break;
                            case 'N':
                                MessageBox.Show("Account status for client  " + clsVariables.gstrClientId + "  is UnFreezed.");
                                mnuFreezeAccount.Enabled = true;
                                mnuUnfreezeAccount.Enabled = false;
                                break;
                            default:
                                // For an unrecognised remark, the whole Remarks array is turned
                                // into text and shown, and the menu items keep their current
                                // state.
                                MessageBox.Show(clsBALCommon.gobjclsFunction.getString(objRelayData.Remarks) + ", Contact System Administrator");
                                break;
                        }
                        break;
                    case 'F': //freeze

                        switch (objRelayData.Remarks[0])
                        {

                            // The menus are synchronised even when the server reports nothing
                            // changed, so the UI matches the server's view.
                            case 'E': //already freeze
                                MessageBox.Show("Account of client  " + clsVariables.gstrClientId + "  is Already Freeze.");
                                mnuFreezeAccount.Enabled = false;
                                mnuUnfreezeAccount.Enabled = true;
                                break;
                            // 'C' means the freeze was refused or checked against pending orders;
                            // the eight counters split them by segment, with _N and _O groups.
                            case 'C':

                                // When all eight counters are zero, a plain message is shown and
                                // the method returns at once. This path leaves the menu items
                                // untouched.
                                if ((
                                     (objRelayData.NoOfRecordsEQU_N == 0) &&
                                     (objRelayData.NoOfRecordsDRV_N == 0) &&
                                     (objRelayData.NoOfRecordsCDX_N == 0) &&
                                     (objRelayData.NoOfRecordsSLB_N == 0) &&
                                     (objRelayData.NoOfRecordsCMD_N == 0) &&
                                     (objRelayData.NoOfRecordsMF_N == 0) &&
                                     (objRelayData.NoOfRecordsEQU_O == 0) &&
                                     (objRelayData.NoOfRecordsDRV_O == 0)))
                                {
                                    MessageBox.Show("Account status is Freezed.");
                                    return;
                                }

                                string Message;

                                // Only segments with a positive count are listed. For example,
                                // NoOfRecordsEQU_N = 3 and NoOfRecordsCMD_N = 1 give the header,
                                // then "\nEquity : 3\nCommodity : 1", then the closing
                                // instruction.
                                Message = "There are Pending Orders in following segments for. " + clsVariables.gstrClientId;
                                if (objRelayData.NoOfRecordsEQU_N > 0)
                                {
                                    Message += "\nEquity : " + objRelayData.NoOfRecordsEQU_N.ToString();
                                }
                                if (objRelayData.NoOfRecordsDRV_N > 0)
                                {
                                    Message += "\nDrv : " + objRelayData.NoOfRecordsDRV_N.ToString();
                                }
                                if (objRelayData.NoOfRecordsCDX_N > 0)
                                {
                                    Message += "\nCDX : " + objRelayData.NoOfRecordsCDX_N.ToString();
                                }
                                if (objRelayData.NoOfRecordsSLB_N > 0)
                                {
                                    Message += "\nSLB : " + objRelayData.NoOfRecordsSLB_N.ToString();
                                }
                                if (objRelayData.NoOfRecordsCMD_N > 0)
                                {
                                    Message += "\nCommodity : " + objRelayData.NoOfRecordsCMD_N.ToString();
                                }
                                if (objRelayData.NoOfRecordsMF_N > 0)
                                {
                                    Message += "\nMutual Funds : " + objRelayData.NoOfRecordsMF_N.ToString();
                                }
                                if (objRelayData.NoOfRecordsEQU_O > 0)
                                {
                                    Message += "\nEquity Offline: " + objRelayData.NoOfRecordsEQU_O.ToString();
                                }
                                if (objRelayData.NoOfRecordsDRV_O > 0)
                                {
                                    Message += "\nDrv Offline: " + objRelayData.NoOfRecordsDRV_O.ToString();
                                }

                                Message += "\n\nPlease cancel the orders before account freeze.";

                                // The menu items are not changed here, so the freeze option stays
                                // available after the user cancels the listed orders.
                                MessageBox.Show(Message);

                                break;
                            // A successful freeze sets the same menu state as an already-frozen
                            // account.
                            case 'S':  //freeze successfull
                                MessageBox.Show("Freeze client  " + clsVariables.gstrClientId + "  Successfull.");
                                mnuFreezeAccount.Enabled = false;
                                mnuUnfreezeAccount.Enabled = true;
                                break;
                            default:
                                MessageBox.Show(clsBALCommon.gobjclsFunction.getString(objRelayData.Remarks) + ", Contact System Administrator");
                                break;

                        }//freeze switch End
                        break;
                    case 'U': //unfreeze

                        // In the unfreeze branch, 'F' means already unfrozen and 'U' means
                        // success; both enable Freeze and disable Unfreeze.
                        switch (objRelayData.Remarks[0])
                        {
                            case 'F':
                                MessageBox.Show("Account of client  " + clsVariables.gstrClientId + "  is Already Unfreeze.");
                                mnuFreezeAccount.Enabled = true;
                                mnuUnfreezeAccount.Enabled = false;
                                break;
                            case 'U':
                                MessageBox.Show("Unfreeze of client  " + clsVariables.gstrClientId + "  Successfull.");
                                mnuFreezeAccount.Enabled = true;
                                mnuUnfreezeAccount.Enabled = false;
                                break;
                            default:
                                MessageBox.Show(clsBALCommon.gobjclsFunction.getString(objRelayData.Remarks) + ", Contact System Administrator");
                                break;
                        }//unfreeze switch End
                        break;
                    default:
                        // The raw flag character is shown so an unexpected reply is visible to the
                        // user and not silently dropped.
                        MessageBox.Show("Unknown Action Flag  " + objRelayData.ActionFlag[0].ToString());
                        break;

                }//ActionFlag Switch
            }
            catch (Exception ex)
            {
                // Failures while decoding or showing the reply are logged here at high
                // criticality. Because the catch runs inside the invoked call, nothing is passed
                // back through Invoke to the socket thread.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMDI", "mobjSocketLayer_TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Received", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }

        }//mobjSocketLayer_TC_INT_FREEZE_UNFREEZE_RESP function end
        #endregion
        //CTCL Request for Expiry
        #region "CTCL Expire"
        public void SendCTCLExpiryReq()
        {
            try
            {
                // The certificate table is rebuilt before each request, so rows gathered in an
                // earlier expiry round do not appear in the next combined message.
                InitializeCTCLTable();
                InteractiveStructure.CTCL_EXPIRY_REQ arrMsg = new InteractiveStructure.CTCL_EXPIRY_REQ();

                // The exchange flags are checked in order and the first true one wins; both NSE
                // flags give "NSE" and both BSE flags give "BSE". PadRight(6) makes a
                // six-character array such as "NSE" plus three spaces. If no flag is set, ExcgId
                // keeps the structure's default.
                if (clsVariables.gblnNSE)
                {
                    arrMsg.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    arrMsg.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    arrMsg.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    arrMsg.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();

                }
                // The request is sent under the TC_INT_CERT_REQ transaction code.
                arrMsg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_CERT_REQ);
                // MsgLength is the marshalled size of the whole request structure. Convert.ToInt16
                // would throw for a size above 32767, and the catch below would log that.
                arrMsg.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(arrMsg));
                // Trim and PadRight(1) on "E" give a one-element array holding 'E'.
                arrMsg.IntReqHeader.Segment = "E".Trim().PadRight(1).ToCharArray();
                arrMsg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                arrMsg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                // The user type is turned into text and padded to at least one character; a longer
                // value gives a longer array.
                arrMsg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                //Convert structure to Byte Array
                arrMsg.Twiddle();
                // Serialisation must follow Twiddle, and Twiddle must follow every header
                // assignment, including MsgLength, so the bytes sent carry the twiddled values.
                byte[] btnMessage = clsBALCommon.RawSerialize(arrMsg);
                // The bytes are sent through the application-wide MDI instance held by clsMain,
                // not through this.
                clsMain.gobjFrmMdi.SendDataToOrs(btnMessage);

            }
            catch (Exception ex)
            {
                // Any failure while building or sending is logged; no request is sent and no retry
                // is made.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMDI", "SendCTCLExpiryReq", ex, string.Empty);
            }
        }//SendCTCLExpiryReq
        #endregion
        #region "InitializeCTCLTable"

        /// <summary>
        /// Creates a new two-column table, with msgType and Message, and drops any rows held by the
        /// earlier one. The expiry reply handler reads and adds rows using these column names.
        /// </summary>
        private void InitializeCTCLTable()
        {
            gdtCtclCertificate = new DataTable();
            gdtCtclCertificate.Columns.Add("msgType");
            gdtCtclCertificate.Columns.Add("Message");
        }//InitializeCTCLTable

        #endregion
        #region "Receive CTCL Expire Details"
        /// <summary>
        /// CTCL Expire Details
        /// </summary>
        /// <param name="pRelayDataReceived"></param>
        private void mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received(byte[] pRelayDataReceived)
        {
            // Uses the same marshal-to-UI-thread pattern as the freeze handler.
            if (this.InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received), new object[] { pRelayDataReceived });
                return;
            }
            //convert byte to structure
            InteractiveStructure.CTCL_EXPIRY_RESP arrCTCLExpiryResp = new InteractiveStructure.CTCL_EXPIRY_RESP();
            arrCTCLExpiryResp = StructureFactory<InteractiveStructure.CTCL_EXPIRY_RESP>.GetStructure(pRelayDataReceived);
            arrCTCLExpiryResp.Twiddle();
            // The whole decoded structure is logged as text before any branching, so every reply
            // is recorded even if it is never shown.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMDI : mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received", clsBALCommon.gobjclsFunction.StructureToString(arrCTCLExpiryResp));
            try
            {
                System.Text.StringBuilder sbMessage = new System.Text.StringBuilder();
                string instrument=default;
                // GetInstrument fills the instrument label from the header segment by ref; it
                // starts as null and is used in every message below.
                clsBALCommon.gobjclsFunction.GetInstrument(arrCTCLExpiryResp.IntRespHeader.Segment, ref instrument);
                // A reply with exactly one record and type 'D' is shown at once and never touches
                // gdtCtclCertificate.
                if ((arrCTCLExpiryResp.NoOfRecs == 1) && (arrCTCLExpiryResp.MsgType == 'D'))
                {
                    // StatusIndicator 0 means it expires today, 1 means it expires in DaysToExpire
                    // days, and 2 means it expired DaysToExpire days ago. Status 3, or any other
                    // value, adds nothing, so an empty message box is shown and logged.
                    switch (arrCTCLExpiryResp.StatusIndicator)
                    {
                        case 0:
                            sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " will expire today.");
                            sbMessage.Append("\n");
                            sbMessage.Append("Expiry Date : " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate) + "\n");
                            sbMessage.Append("\n");
                            break;

                        case 1:
                            // For status 1 with DaysToExpire = 5, the text becomes the header, a
                            // newline, the trimmed date, then " i.e in : 5 days." followed by a
                            // blank line.
                            sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " will expire on ");
                            sbMessage.Append("\n");
                            sbMessage.Append(clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate).Trim());
                            sbMessage.Append(" i.e in : " + arrCTCLExpiryResp.DaysToExpire.ToString() + " days.\n");
                            sbMessage.Append("\n");
                            break;

                        case 2:
                            sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " has expired on ");
                            sbMessage.Append("Expiry Date : " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate));
                            sbMessage.Append("\n");
                            sbMessage.Append("No. of days after Certificate Expiry: " + arrCTCLExpiryResp.DaysToExpire.ToString() + " days.\n");
                            // Each message ends with a blank line, so messages joined later stay
                            // visually separate.
                            sbMessage.Append("\n");
                            break;
                        case 3:
                            break;
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received", sbMessage.ToString());
                    MessageBox.Show(sbMessage.ToString());
                }
                else
                {
                    // In the multi-record path, the new row takes its columns from the table built
                    // by InitializeCTCLTable.
                    DataRow newRow = gdtCtclCertificate.NewRow();
                    // A 'T' record is only stored; nothing is shown until a record of another type
                    // arrives.
                    if (arrCTCLExpiryResp.MsgType == 'T')
                    {
                        newRow["msgType"] = 'T';
                        switch (arrCTCLExpiryResp.StatusIndicator)
                        {
                            case 0:
                                sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " will expire today.");
                                sbMessage.Append("\n");
                                sbMessage.Append("Expiry Date : " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate) + "\n");
                                sbMessage.Append("\n");
                                break;

                            case 1:
                                sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " will expire on ");
                                sbMessage.Append("\n");
                                sbMessage.Append(clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate).Trim());
                                sbMessage.Append(" i.e in : " + arrCTCLExpiryResp.DaysToExpire.ToString() + " days.\n");
                                sbMessage.Append("\n");
                                break;

                            case 2:
                                sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " has expired on ");
                                sbMessage.Append("Expiry Date : " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate));
                                sbMessage.Append("\n");
                                sbMessage.Append("No. of days after Certificate Expiry: " + arrCTCLExpiryResp.DaysToExpire.ToString() + " days.\n");
                                sbMessage.Append("\n");
                                break;
                            case 3:
                                break;
                        }
                        // The cell is given the StringBuilder itself, not a string; it is turned
                        // into text later by ToString when the rows are joined.
                        newRow["Message"] = sbMessage;
                        gdtCtclCertificate.Rows.Add(newRow);
                    }
                    else
                    {
                        // Any MsgType other than 'T' is stored under 'D' and closes the batch.
                        // This record is added, and then every stored row is shown in one box. For
                        // example, two 'T' records followed by one 'D' give three messages in a
                        // single box.
                        newRow["msgType"] = 'D';
                        switch (arrCTCLExpiryResp.StatusIndicator)
                        {
                            case 0:
                                sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " will expire today.");
                                sbMessage.Append("\n");
                                sbMessage.Append("Expiry Date : " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate) + "\n");
                                sbMessage.Append("\n");
                                break;

                            case 1:
                                sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " will expire on ");
                                sbMessage.Append("\n");
                                sbMessage.Append(clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate).Trim());
                                sbMessage.Append(" i.e in : " + arrCTCLExpiryResp.DaysToExpire.ToString() + " days.\n");
                                sbMessage.Append("\n");
                                break;

                            case 2:
                                sbMessage.Append("Your CTCL Certificate for " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.IntRespHeader.ExcgId) + " - " + instrument + " has expired on ");
                                sbMessage.Append("Expiry Date : " + clsBALCommon.gobjclsFunction.getString(arrCTCLExpiryResp.ExpiryDate));
                                sbMessage.Append("\n");
                                sbMessage.Append("No. of days after Certificate Expiry: " + arrCTCLExpiryResp.DaysToExpire.ToString() + " days.\n");
                                sbMessage.Append("\n");
                                break;
                            case 3:
                                break;
                        }
                        newRow["Message"] = sbMessage;
                        gdtCtclCertificate.Rows.Add(newRow);
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        // Rows are joined in the order they were added; each already ends with its
                        // own blank line, so no separator is inserted.
                        for (int i = 0; i < gdtCtclCertificate.Rows.Count; i++)
                        {

                            sb.Append(gdtCtclCertificate.Rows[i]["Message"].ToString());

                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received", sb.ToString());
                        // The table is not cleared after showing; its rows remain until
                        // InitializeCTCLTable runs again on the next request.
                        MessageBox.Show(sb.ToString());
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions raised while building or showing messages are logged; the decoding
                // and logging steps above this try are not covered by this catch.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMDI", "mobjSocketLayer_TC_INT_CERT_EXP_RESP_Received", ex, string.Empty);
            }

        }
        #endregion

        /// <summary>
        /// The designer components container is released only when disposing is true; base.Dispose
        /// runs in both cases so the form's own handles are still released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }//MDI
}//CYVANIX

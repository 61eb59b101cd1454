/*
 * Turns the form's choices into report request structures and sends them, writes the pledge report
 * to a fixed-width text file, and switches form controls on and off around each request.
 * SendReportRequest fills and serializes a request, hands it to the MDI form for sending, and
 * locks the inputs with DisableControls. The trades-done header handler runs on the UI thread. On
 * no records or an error it calls EnableControls and then DisableControlsForReportTypes. Otherwise
 * it starts a worker thread and pumps messages until the shared flag clsVariables.ReportCreated
 * turns true, the flag CreatePledgeReport sets in its finally block.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Description of frmTradesDone.
    /// </summary>
    public partial class frmTradesDone : System.Windows.Forms.Form
    {
        #region Functions & Procedure

        #region Create Pledge Report

        /// <summary>
        /// The single object parameter matches the Thread.Start(object) shape; the cast to the
        /// pledge list throws if anything else is passed, and the catch logs that.
        /// </summary>
        private void CreatePledgeReport(object data)
        {
            string msg = string.Empty;
            // Declared outside the try so the finally block can close the writer even when writing
            // fails partway.
            StreamWriter objWriter = null;
            string strClientId = string.Empty;
            string strSecurityId = string.Empty;
            string strSettTypeString = string.Empty;
            string strDPId = string.Empty;
            string strClientDPId = string.Empty;
            string strPledgeQty = string.Empty;
            string strPledgeNo = string.Empty;
            string strPledgeDateTime = string.Empty;
            // Counts rows written and is used only to decide when to flush.
            int pageNo = 0;
            try
            {
                // BeginInvoke queues the label update on the form's UI thread without waiting, so
                // this method can run on a worker thread.
                this.BeginInvoke((MethodInvoker)delegate { lblErrorMsg.Text = "Generating Report..."; });

                List<INT_CLIENT_PLEDGE_REPORT_RESP_SUB> pledges = (List<INT_CLIENT_PLEDGE_REPORT_RESP_SUB>)data;

                // Keeps the bare name before mstrFilename is replaced by the full path; this bare
                // name is what mstrLocFileName receives at the end.
                string fileName = Convert.ToString(mstrFilename).Trim();
                // Example: a mstrFilename of "Pledge1" becomes DefaultDirectory +
                // "\TWS\Reports\Pledge1.txt".
                mstrFilename = Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "\\TWS\\Reports\\" + mstrFilename + ".txt").Trim();
                // File.CreateText overwrites an existing report of the same name and throws if the
                // folder is missing, which the catch logs.
                objWriter = File.CreateText(mstrFilename.ToString());

                // PadLeft right-aligns the title within 92 columns so it sits over the middle of
                // the wide table.
                objWriter.WriteLine("Client Pledge Report".PadLeft(92, ' '));
                objWriter.WriteLine(System.DateTime.Now.ToString("dd-MMM-yyyy").PadLeft(83, ' '));

                // A non-empty remote client box selects the single-client layout: the client ID
                // appears once in the heading and the rows have no client column. The same test is
                // repeated for every row and for the end banner, so the headings, rows and banner
                // always match.
                if (!string.IsNullOrEmpty(txtRemoteClient.Text))
                {
                    // The heading ID comes from the first record; with an empty list this index
                    // throws, the catch logs it, and the finally block still closes the file and
                    // sets ReportCreated.
                    strClientId = clsBALCommon.gobjclsFunction.getString(pledges[0].ClientId);
                    objWriter.WriteLine("\r\nClientID: " + strClientId);
                    // " ".PadLeft(150, '-') yields 149 dashes followed by a space; msg is then
                    // reused as the rule above and below the column headings.
                    msg = msg + " ".PadLeft(150, '-') + "\r\n";
                    objWriter.WriteLine(msg);

                    //remote client records

                    objWriter.WriteLine("Security ID".PadRight(2) + "\tSettlementType".PadRight(18) + "\tDP ID".PadRight(14) + "\tClient DP ID".PadRight(15) +
                        "\tPledge Qty".PadRight(9) + "\tPledge No".PadRight(21) + "\tPledge Date".PadRight(2) + "\r\n");
                    objWriter.WriteLine(msg);
                }
                else
                {
                    // This layout has the extra Client ID column, so the rule is 175 characters
                    // wide instead of 150.
                    msg = msg + " ".PadLeft(175, '-') + "\r\n";
                    objWriter.WriteLine(msg);
                    // PadRight pads only shorter strings, so a heading longer than its width, such
                    // as "Security ID" (11 characters) with PadRight(2), is left unchanged, and
                    // the alignment comes from the tab characters.
                    objWriter.WriteLine("Client ID".PadRight(21) + "\tSecurity ID".PadRight(2) + "\tSettlementType".PadRight(18) + "\tDP ID".PadRight(14) + "\tClient DP ID".PadRight(15) +
                        "\tPledge Qty".PadRight(9) + "\tPledge No".PadRight(21) + "\tPledge Date".PadRight(2) + "\r\n");
                    objWriter.WriteLine(msg);
                }

                // Each record becomes one line, in the order of the list.
                foreach (INT_CLIENT_PLEDGE_REPORT_RESP_SUB lobjSub in pledges)
                {

                    strClientId = clsBALCommon.gobjclsFunction.getString(lobjSub.ClientId);

                    strSecurityId = clsBALCommon.gobjclsFunction.getString(lobjSub.SecurityId);

                    // The settlement type code is turned into readable text by a shared helper
                    // instead of getString.
                    strSettTypeString = clsBALCommon.gobjclsFunction.GetSettlementTypeString(lobjSub.SettType);

                    strDPId = clsBALCommon.gobjclsFunction.getString(lobjSub.DPID);

                    strClientDPId = clsBALCommon.gobjclsFunction.getString(lobjSub.ClientDPID);

                    strPledgeQty = Convert.ToString(lobjSub.PledgeQty);

                    strPledgeNo = clsBALCommon.gobjclsFunction.getString(lobjSub.PledgeNo);

                    // Convert_To_Date yields a DateTime, which is printed as day/abbreviated
                    // month/four-digit year.
                    strPledgeDateTime = clsBALCommon.gobjclsFunction.Convert_To_Date(lobjSub.PledgeDateTime).ToString("dd/MMM/yyyy");


                    if (!string.IsNullOrEmpty(txtRemoteClient.Text))
                    {
                        // Cells are padded to widths of 13, 18, 11, 15, 9, 21 and 17 and separated
                        // by tabs; a longer value is not cut, so it pushes the later columns to
                        // the right.
                        objWriter.WriteLine(strSecurityId.PadRight(13) + "\t" + strSettTypeString.PadRight(18) + "\t" + strDPId.PadRight(11) + "\t" + strClientDPId.PadRight(15) +
                          "\t" + strPledgeQty.PadRight(9) + "\t" + strPledgeNo.PadRight(21) + "\t" + strPledgeDateTime.PadRight(17) + "\r\n");

                    }
                    else
                    {
                        objWriter.WriteLine(strClientId.PadRight(21) + "\t" + strSecurityId.PadRight(13) + "\t" + strSettTypeString.PadRight(18) + "\t" + strDPId.PadRight(11) + "\t" + strClientDPId.PadRight(15) +
                                                     "\t" + strPledgeQty.PadRight(9) + "\t" + strPledgeNo.PadRight(21) + "\t" + strPledgeDateTime.PadRight(17) + "\r\n");
                    }

                    // pageNo is tested before it is incremented, so the first flush happens on the
                    // 11th row (pageNo 10), then on the 21st and 31st, writing buffered rows out
                    // during long reports.
                    if (pageNo != 0 && pageNo % 10 == 0)
                    {
                        objWriter.Flush();
                    }
                    ++pageNo;
                }

                // The banner width follows the rule width of the layout chosen above.
                if (!string.IsNullOrEmpty(txtRemoteClient.Text))
                    msg = "******************************************************************  End of Report  ******************************************************************" + System.Environment.NewLine;

                else
                    msg = "*******************************************************************************  End of Report  *******************************************************************************" + System.Environment.NewLine;
                objWriter.WriteLine(msg);
                objWriter.WriteLine("Explanations:");
                objWriter.WriteLine("Please Use Courier Size 9 font to view the report properly in Notepad & Courier Size 7 for printing the report");
                // The final flush puts all content on disk before the file may be opened in a
                // viewer below.
                objWriter.Flush();
                // With gbWindow set, Process.Start opens the .txt with the shell's associated
                // program; otherwise, with gbFile set, only the bare name is stored in
                // mstrLocFileName.
                if (clsVariables.gbWindow)
                {
                    System.Diagnostics.Process.Start(mstrFilename.ToString());
                }
                else
                {
                    if (clsVariables.gbFile)
                    {
                        mstrLocFileName = fileName;
                    }
                }


            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "CreatePledgeReport", exp);
            }
            finally
            {
                // Closing here releases the file handle on every path, including after an
                // exception.
                if (objWriter != null)
                    objWriter.Close();
                // Invoke waits for the UI thread to clear the label; this can complete because the
                // header handler's wait loop keeps pumping messages with Application.DoEvents.
                this.Invoke((MethodInvoker)delegate { lblErrorMsg.Text = string.Empty; });
                // Set in finally so the header handler's wait loop ends even when the report could
                // not be written.
                clsVariables.ReportCreated = true;
            }
        }
        #endregion
        //CREATING MESSAGE LOG REQUEST
        private void MessageLogRequest()
        {
            try
            {
                string strSegName = "9";

                if (cboDate.Text == string.Empty)
                {
                    lblErrorMsg.Text = "Please select a date for viewing messages";
                }

                // The date and times go into form fields rather than parameters;
                // SendMessageLogRequest reads ToTime from there, so they have to be set before any
                // request is built.
                ToDate = cboDate.Text.Trim();
                ToTime = dtpPTToTime.ToString();
                FromTime = dtpPTFromTime.ToString();

                // Branches are chosen by the exchange radio button plus the segment text, and a
                // request is built only when the login flag for that exchange segment is set, so a
                // segment that isn't enabled produces no request.
                if (rdoNSE.Checked && cboSegment.Text == "D")
                {
                    if (clsVariables.gblnNSEDrv)
                    {
                        strSegName = strSegName + "01000";
                        SendMessageLogRequest("NSE", "D");
                    }
                }
                else if (rdoNSE.Checked && cboSegment.Text == "E")
                {
                    if (clsVariables.gblnNSE)
                    {
                        strSegName = strSegName + "10000";
                        SendMessageLogRequest("NSE", "E");

                    }
                }
                else if (rdoNSE.Checked && cboSegment.Text == "E")
                {
                    if (clsVariables.gblnNSE)
                    {
                        strSegName = strSegName + "00001";
                        SendMessageLogRequest("NSE", "F");

                    }
                }
                else if (rdoNSE.Checked && cboSegment.Text == "ALL")
                {
                    // For NSE with ALL, only one request is built, picked by the first flag
                    // combination that holds; if none of the three combinations hold, no request
                    // is built.
                    if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv && clsVariables.gblnNSECdx)
                    {
                        strSegName = strSegName + "11001";
                        SendMessageLogRequest("NSE", "E");
                    }
                    else if (clsVariables.gblnNSE && clsVariables.gblnNSEDrv)
                    {
                        strSegName = strSegName + "11000";
                        SendMessageLogRequest("NSE", "D");

                    }
                    else if (clsVariables.gblnNSEDrv && clsVariables.gblnNSECdx)
                    {
                        strSegName = strSegName + "01001";
                        SendMessageLogRequest("NSE", "D");

                    }
                }
                else if (rdoBSE.Checked && cboSegment.Text == "D")
                {
                    if (clsVariables.gblnBSEDrv)
                    {
                        SendMessageLogRequest("BSE", "D");
                    }
                }
                else if (rdoBSE.Checked && cboSegment.Text == "E")
                {
                    if (clsVariables.gblnBSE)
                    {
                        SendMessageLogRequest("BSE", "E");
                    }
                }
                else if (rdoBSE.Checked && cboSegment.Text == "ALL")
                {
                    // BSE with ALL builds separate E and D requests, each gated by its own flag.
                    if (clsVariables.gblnBSE)
                    {
                        SendMessageLogRequest("BSE", "E");
                    }
                    if (clsVariables.gblnBSEDrv)
                    {
                        SendMessageLogRequest("BSE", "D");
                    }
                }
                else if (rdoAll.Checked && cboSegment.Text == "ALL")
                {
                    // With all exchanges and all segments, up to four requests are built, in the
                    // order NSE E, NSE D, BSE E, BSE D.
                    if (clsVariables.gblnNSE)
                    {
                        SendMessageLogRequest("NSE", "E");
                    }
                    if (clsVariables.gblnNSEDrv)
                    {
                        SendMessageLogRequest("NSE", "D");
                    }
                    if (clsVariables.gblnBSE)
                    {
                        SendMessageLogRequest("BSE", "E");
                    }
                    if (clsVariables.gblnBSEDrv)
                    {
                        SendMessageLogRequest("BSE", "D");
                    }

                }
                else if (rdoAll.Checked && cboSegment.Text == "E")
                {
                    if (clsVariables.gblnNSE)
                    {
                        SendMessageLogRequest("NSE", "E");
                    }
                    if (clsVariables.gblnBSE)
                    {
                        SendMessageLogRequest("BSE", "E");
                    }

                }
                else if (rdoAll.Checked && cboSegment.Text == "D")
                {
                    if (clsVariables.gblnNSEDrv)
                    {
                        SendMessageLogRequest("NSE", "D");
                    }
                    if (clsVariables.gblnBSEDrv)
                    {
                        SendMessageLogRequest("BSE", "D");
                    }
                }

            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown; requests built before the failure are
                // not undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "MessageLogRequest", exp);
            }
        }

        //PREPARING MESSAGE LOG REQUEST FOR APPROPRIATE EXCHANGE & SEGMENT
        private void SendMessageLogRequest(string exchId, string Segment)
        {
            try
            {
                INT_ADM_MESG_REQ_FTP objReq = new INT_ADM_MESG_REQ_FTP();
                // GetStructure over a zeroed byte array of the marshaled size gives a structure
                // whose fields all start at zero, so any field not set below stays zero.
                objReq = StructureFactory<INT_ADM_MESG_REQ_FTP>.GetStructure(new byte[(Marshal.SizeOf(objReq))]);
                // The exchange ID is space-padded to 6 characters to fill its fixed char field.
                objReq.IntReqHeader.ExcgId = exchId.PadRight(6).ToCharArray();
                objReq.IntReqHeader.Segment = Segment.PadRight(1).ToCharArray();
                // D and E select different transaction codes; any other segment text leaves the
                // code at zero from the zeroed buffer.
                if (Segment == "D")
                    objReq.IntReqHeader.InternalTransCode = (-8943);
                else if (Segment == "E")
                    objReq.IntReqHeader.InternalTransCode = (-8942);
                // MsgLength is the full marshaled size of the structure, so it follows any change
                // to its layout.
                objReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objReq));
                // Convert.ToInt32 throws on a non-numeric user ID, and the catch logs it.
                objReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // To_Time takes the ToTime string stored by MessageLogRequest.
                objReq.To_Time = ToTime.ToCharArray();


            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "SendMessageLogRequest", exp);
            }
        }

        //THIS FUNCTION SENDS THE REPORT REQUEST WITH APPROPRIATE INPUTS.
        private void SendReportRequest(short liTranscode, string lsExch, string lsSeg, string lsExchSeg, string lsSortBy, string lsBookType,
            string lsClientID, string lsSecurityID, double ldOINum, INT_TIMESTAMP StartTime, INT_TIMESTAMP EndTime, string lsOrdStat, string lsDealerId)
        {
            try
            {
                byte[] bytReqt;

                // Builds one report request from the arguments and the login details, serializes
                // it, sends it, and then locks the form until a response handler turns the
                // controls back on.
                INT_REPORT_REQ objRequest = new INT_REPORT_REQ();

                // Starting from a zeroed buffer leaves every field not assigned below at zero.
                objRequest = StructureFactory<INT_REPORT_REQ>.GetStructure(new byte[(Marshal.SizeOf(objRequest))]);

                // Fixed-width char fields are space-padded to their sizes: exchange 6, segment 1,
                // book type 2, order status 1, client and security IDs 12, sort field 2.
                objRequest.ReqHeader.ExcgId = lsExch.PadRight(6).ToCharArray();
                objRequest.ReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objRequest));
                objRequest.ReqHeader.SeqNo = 0;
                objRequest.ReqHeader.InternalTransCode = Convert.ToInt16(liTranscode);
                objRequest.ReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objRequest.ReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objRequest.ReqHeader.Segment = lsSeg.PadRight(1).ToCharArray();
                // lsExchSeg and lsDealerId must be numeric strings; otherwise Convert.ToInt32
                // throws, the catch logs it, nothing is sent, and the controls stay enabled.
                objRequest.ExcgSeg = Convert.ToInt32(lsExchSeg);
                objRequest.BookType = lsBookType.PadRight(2).ToCharArray();
                objRequest.OrderStat = lsOrdStat.PadRight(1).ToCharArray();
                objRequest.ClientId = lsClientID.PadRight(12).ToCharArray();
                objRequest.SecurityId = lsSecurityID.PadRight(12).ToCharArray();
                // The client type is always "%" padded to 5 characters and is not taken from the
                // arguments.
                objRequest.ClientType = "%".PadRight(5).ToCharArray();
                objRequest.SortField = lsSortBy.PadRight(2).ToCharArray();
                objRequest.IntInstId = ldOINum;
                // Both timestamps are copied member by member, Filler included, so the request
                // carries exactly the caller's values.
                objRequest.StartTime.Century = StartTime.Century;
                objRequest.StartTime.Year = StartTime.Year;
                objRequest.StartTime.Day = StartTime.Day;
                objRequest.StartTime.month = StartTime.month;
                objRequest.StartTime.Hour = StartTime.Hour;
                objRequest.StartTime.Minute = StartTime.Minute;
                objRequest.StartTime.second = StartTime.second;
                objRequest.StartTime.Filler = StartTime.Filler;
                objRequest.EndTime.Century = EndTime.Century;
                objRequest.EndTime.Year = EndTime.Year;
                objRequest.EndTime.Day = EndTime.Day;
                objRequest.EndTime.month = EndTime.month;
                objRequest.EndTime.Hour = EndTime.Hour;
                objRequest.EndTime.Minute = EndTime.Minute;
                objRequest.EndTime.second = EndTime.second;
                objRequest.EndTime.Filler = EndTime.Filler;
                objRequest.DealerId = Convert.ToInt32(lsDealerId);
                // Twiddle runs after every field is set and before RawSerialize, so whatever it
                // changes is what gets serialized; a field assigned after this call would bypass
                // it.
                objRequest.Twiddle();
                bytReqt = clsBALCommon.RawSerialize(objRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(bytReqt);
                // The status text and DisableControls are reached only after a successful send,
                // and they touch controls directly, so this method has to run on the UI thread.
                lblErrorMsg.Text = "Waiting for Resp..";
                DisableControls();

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "SendReportRequest", exp);
            }
        }

        #endregion

        #region Control Enable / Disable Functionality

        /// <summary>
        /// Locks the report inputs while a request is outstanding; txtSecurityID is disabled here,
        /// but only the Pledge Report branch of EnableControls turns it back on.
        /// </summary>
        private void DisableControls()
        {
            try
            {

                cboReportType.Enabled = false;
                gbExchange.Enabled = false;
                cboSegment.Enabled = false;
                cboSortBy.Enabled = false;
                cboBookType.Enabled = false;
                txtSearch.Enabled = false;
                btnSearch.Enabled = false;
                tvSelect.Enabled = false;
                btnShow.Enabled = false;
                btnExit.Enabled = false;

                chkRemoteClient.Enabled = false;


                cboOrderStatus.Enabled = false;

                groupBox1.Enabled = false;
                txtSecurityID.Enabled = false;


            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "DisableControls", exp);
            }

        }

        /// <summary>
        /// Turns controls back on according to the report type text; a type that matches no branch
        /// leaves everything as DisableControls left it.
        /// </summary>
        private void EnableControls()
        {
            try
            {
                if (cboReportType.Text == "Trades Done" || cboReportType.Text == "Order Log" || cboReportType.Text == "Order Status" || cboReportType.Text == "Client Net Position")
                {
                    cboReportType.Enabled = true;
                    gbExchange.Enabled = true;
                    cboSegment.Enabled = true;
                    cboSortBy.Enabled = true;
                    cboBookType.Enabled = true;
                    txtSearch.Enabled = true;
                    btnSearch.Enabled = true;
                    tvSelect.Enabled = true;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;

                    chkRemoteClient.Enabled = true;
                    // Clearing the remote client text means that only the box's current text, not
                    // a value left from an earlier report, decides the pledge report layout.
                    txtRemoteClient.Text = "";

                    cboOrderStatus.Enabled = true;
                    groupBox1.Enabled = true;
                }
                else if (cboReportType.Text == "Dealer Net Position" || cboReportType.Text == "Order Log for Remote Clients " ||
                         cboReportType.Text == "Trades Done for Remote Clients" || cboReportType.Text == "Net Position for Remote Clients")
                {
                    cboReportType.Enabled = true;
                    gbExchange.Enabled = true;
                    cboSegment.Enabled = true;
                    cboSortBy.Enabled = true;
                    cboBookType.Enabled = true;
                    txtSearch.Enabled = true;
                    btnSearch.Enabled = true;
                    tvSelect.Enabled = true;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;
                    groupBox1.Enabled = true;

                    // The remote-client variants enable everything and then switch the search back
                    // off, except for Dealer Net Position.
                    if (cboReportType.Text != "Dealer Net Position")
                    {
                        txtSearch.Enabled = false;
                        btnSearch.Enabled = false;
                    }
                }
                else if (cboReportType.Text == "Message Log")
                {
                    // Message Log leaves book type, search and the tree disabled.
                    cboReportType.Enabled = true;
                    gbExchange.Enabled = true;
                    cboSegment.Enabled = true;
                    cboSortBy.Enabled = true;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;
                    groupBox1.Enabled = true;
                }
                else if (cboReportType.Text == "Confirms for Day")
                {
                    // Confirms for Day leaves the exchange group and book type disabled.
                    cboReportType.Enabled = true;
                    cboSegment.Enabled = true;
                    cboSortBy.Enabled = true;
                    txtSearch.Enabled = true;
                    btnSearch.Enabled = true;
                    tvSelect.Enabled = true;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;
                    groupBox1.Enabled = true;
                }
                else if (cboReportType.Text == "Order Instruction Log")
                {
                    // Order Instruction Log leaves exchange, segment, sort and book type disabled.
                    cboReportType.Enabled = true;
                    txtSearch.Enabled = true;
                    btnSearch.Enabled = true;
                    tvSelect.Enabled = true;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;
                    groupBox1.Enabled = true;
                }
                else if (cboReportType.Text == "NRI Demat Report" || cboReportType.Text == "Bank Hold Release")
                {
                    gbExchange.Enabled = true;
                    cboReportType.Enabled = true;
                    txtSearch.Enabled = true;
                    btnSearch.Enabled = true;
                    tvSelect.Enabled = true;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;
                    groupBox1.Enabled = true;
                    // Segment and sort are switched off explicitly for these two types even though
                    // the branch enables most other controls.
                    cboSegment.Enabled = false;
                    cboSortBy.Enabled = false;

                    chkRemoteClient.Enabled = true;
                    txtRemoteClient.Text = "";

                }
                else if ("Pledge Report".Equals(cboReportType.Text))
                {
                    // The pledge report uses neither exchange nor search, and this is the only
                    // branch that enables txtSecurityID again.
                    gbExchange.Enabled = false;
                    cboReportType.Enabled = true;
                    txtSearch.Enabled = false;
                    btnSearch.Enabled = false;
                    tvSelect.Enabled = false;
                    btnShow.Enabled = true;
                    btnExit.Enabled = true;
                    groupBox1.Enabled = true;
                    cboSegment.Enabled = false;
                    cboSortBy.Enabled = false;

                    chkRemoteClient.Enabled = true;

                    txtSecurityID.Enabled = true;

                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "EnableControls", exp);
            }

        }

        /// <summary>
        /// Narrows what EnableControls turned on for each report type, so it is called right after
        /// it; the Order Log, Order Status and Trades Done branches change nothing.
        /// </summary>
        private void DisableControlsForReportTypes()
        {
            try
            {
                if (cboReportType.Text == "Order Log" || cboReportType.Text == "Order Status")
                {

                }

                else if (cboReportType.Text == "Client Net Position" || cboReportType.Text == "Dealer Net Position")
                {
                    cboSegment.Enabled = false;
                    cboSortBy.Enabled = false;
                }

                else if (cboReportType.Text == "Trades Done")
                {

                }

                else if (cboReportType.Text == "Confirms for Day")
                {
                    gbExchange.Enabled = false;
                    cboBookType.Enabled = false;
                    // Sort is hidden when the segment is E and shown otherwise, so the result
                    // depends on cboSegment already holding its value.
                    if (cboSegment.Text == "E")
                    {
                        lblSortBy.Visible = false;
                        cboSortBy.Visible = false;
                    }
                    else
                    {
                        lblSortBy.Visible = true;
                        cboSortBy.Visible = true;
                    }
                }

                else if (cboReportType.Text == "Order Instruction Log")
                {
                    gbExchange.Enabled = false;
                    cboBookType.Enabled = false;
                    cboSegment.Enabled = false;
                    cboSortBy.Enabled = false;
                }
                else if (cboReportType.Text == "Message Log")
                {
                    // Message Log hides the sort and book type controls and their labels, not just
                    // disables them.
                    cboBookType.Enabled = false;
                    cboSortBy.Enabled = false;
                    cboSortBy.Visible = false;
                    cboBookType.Visible = false;
                    lblSortBy.Visible = false;
                    lblBookType.Visible = false;
                }
                else if (cboReportType.Text == "NRI Demat Report" || cboReportType.Text == "Bank Hold Release")
                {
                    lblSegment.Visible = false;
                    cboSegment.Visible = false;
                    cboBookType.Enabled = false;
                    cboSortBy.Enabled = false;
                    cboSortBy.Visible = false;
                    cboBookType.Visible = false;
                    lblSortBy.Visible = false;
                    lblBookType.Visible = false;
                }


                // Runs for every report type and overrides the tree state set earlier: a checked
                // remote client box disables the tree.
                if (chkRemoteClient.Checked == true)
                {
                    tvSelect.Enabled = false;
                }
                else
                {
                    tvSelect.Enabled = true;

                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "EnableControls", exp);
            }


        }

        #endregion

        #region Reception of Reps given from the server.

        //RECEIVING THE REPORT RESPONSE HEADER
        //checking respheader if there is no record in the file,if records are there it calls function to generate report and displays in textfile 
        public void mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received(byte[] pRelayDataReceived)
        {
            // Socket callbacks can arrive off the UI thread; Invoke re-runs this method on the UI
            // thread, and the return keeps the body from running twice.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received), new object[] { pRelayDataReceived });
                return;
            }
            try
            {
                // The count is reset before it is rebuilt from the header.
                liPacketsReceived = 0;
                INT_REPORT_COMMON_RESP_HDR objReport;
                objReport = StructureFactory<INT_REPORT_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
                objReport.Twiddle();
                liPacketsReceived = objReport.MsgType[0];
                // MsgType[0] acts as a high part in steps of 32767: for example, MsgType[0] = 1
                // and TotPackets = 5 give 1 * 32767 + 5 = 32772.
                liPacketsReceived = liPacketsReceived * 32767 + objReport.TotPackets;

                // An ErrorId of zero is the success path; any other value goes to the error
                // message below.
                if (objReport.RespHeader.ErrorId == 0)
                {
                    // A total of zero packets means no records, so the controls are restored at
                    // once: first EnableControls, then the per-type narrowing.
                    if (liPacketsReceived == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        EnableControls();
                        DisableControlsForReportTypes();

                    }
                    else
                    {
                        //Thread to avoid lock up due to continuous while loops
                        GenReport = new Thread(DownloadReport);
                        // DownloadReport runs on a worker thread and gets the report type as its
                        // argument.
                        GenReport.Start(clsConstantsEnums.ReportType.eTrades_Done);
                        // Pumping messages keeps the form responsive and lets the worker's Invoke
                        // calls complete; the loop ends only when ReportCreated turns true.
                        while (clsVariables.ReportCreated == false)
                        {
                            Application.DoEvents();
                        }
                        // SaveReport runs only after the worker has signalled that the report is
                        // written.
                        SaveReport(clsConstantsEnums.ReportType.eTrades_Done);
                    }

                }

                else
                {
                    // On a server-side error, the status is cleared, the user is told to retry,
                    // and the controls are restored as in the no-records path.
                    lblErrorMsg.Text = string.Empty;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Could not fetch data due to Network / Database problem" + System.Environment.NewLine + " Please retry. If problem persists, contact Admin", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    EnableControls();
                    DisableControlsForReportTypes();

                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown, so the controls stay as they were when
                // the failure happened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eValidationError, "frmTradesDone", "mobjSocketLayer_TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received", exp);
            }
        }

        #endregion
    }
}

#region PROGRAM INFORMATION

/*
PROGRAMMING INFORMATION :
---------------------------
Form Name		: frmSIPSWPbook.cs
Description		: SIP SWP Book.

*/

#endregion

#region NAMESPACES
using System;
using System.Windows.Forms;
using System.Net.Sockets;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using static RaldeVia.MiraVex.clsConstantsEnums;
#endregion
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Diagnostics;

namespace EvtaNo.BNCSUI
{
    #region BASE
    public partial class frmSIPSWPbook : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the socket replies for the SIP/SWP book screen and builds its MFE book request.
        /// The handlers cover view-details replies, the two book-query reply formats, token replies
        /// and exchange cancel replies, and SubscribeEvents and UnSubscribeEvents attach or detach
        /// them on mobjMatrixSock. Each reply handler is moved onto the UI thread first. It then
        /// reads the header from offset 0, drops any message code it does not own, reads the full
        /// structure from the same buffer, and either shows "No Records Found" or passes the
        /// records to a shared table filler. Only a packet whose MsgType is 'T' finishes the screen
        /// update. The handlers share isRefreshPendingPressed, tokenRecieved and the clsVariables
        /// loaded flags with the rest of the form and with the MDI parent.
        /// </summary>
        public void SIPSWPViewDetailsResp(byte[] data)
        {
            try
            {
               
                // Socket events arrive on a non-UI thread. Invoke re-runs this method on the UI
                // thread and blocks the socket thread until it returns; the early return keeps the
                // body from running twice.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp3(SIPSWPViewDetailsResp), new object[] { data });
                    return;
                }
                INT_RESP_HEADER Int_Head = new INT_RESP_HEADER();
                SIP_MFD_VIEW_DETAILS_RESP oMFD_Resp = new SIP_MFD_VIEW_DETAILS_RESP();

                // Only the header is read first, so that packets with another message code raised
                // on the same event are dropped before the larger structure is read. The full
                // structure is later read from the same offset 0, so it begins with this same
                // header.
                Int_Head = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, Int_Head.GetType());
                Int_Head = Int_Head.Twiddle();

                // Any message code other than -9123 leaves every form and table unchanged.
                if (Int_Head.MsgCode != -9123)
                {
                    return;
                }
                 oMFD_Resp = (SIP_MFD_VIEW_DETAILS_RESP)clsVariables.RawDeserialize(data, 0, oMFD_Resp.GetType());
                 oMFD_Resp = oMFD_Resp.Twiddle();

                // A server error or a zero record count takes the same path. The details form is
                // closed only when the book form is also loaded, and the error label is shown on
                // the book form. If the book form is not loaded, the packet is ignored.
                if ((oMFD_Resp.IntRespHeader.ErrorId != 0) || (oMFD_Resp.NoOfRecs == 0))
                {
                    if (clsVariables.isSIPSWPbookLoaded)
                    {
                        if (clsVariables.isSIPSWPViewDetailsLoaded)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Close();                            
                        }

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.lblErrorMsg.Visible = true;

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.lblErrorMsg.Text = "No Records Found";
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                    }
                    
                    return;
                }


                // Each good packet adds its records to clsVariables.tblSIPSWPViewDetails. The grid
                // is bound only when the 'T' packet arrives, so earlier packets only fill the
                // table.
                if ((oMFD_Resp.IntRespHeader.ErrorId == 0) && (oMFD_Resp.NoOfRecs != 0))
                    clsBALCommon.gobjclsFunction.fillTableViewDetails(oMFD_Resp);
             
                if (oMFD_Resp.MsgType == 'T')
                {
                    // When the details form is already open it is reused. The column count is set
                    // to match the table before DataSource is assigned, so the sheet has one
                    // column for each table column.
                    if (clsVariables.isSIPSWPViewDetailsLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.BringToFront();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.Focus();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet.ColumnCount = clsVariables.tblSIPSWPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.DataSource = clsVariables.tblSIPSWPViewDetails;
                    }
                    else
                    {
                        // The flag is set before Show, so a later reply takes the reuse branch
                        // instead of opening a second details form.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF = new frmSIPSWPViewDetails();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.ShowInTaskbar = false;
                        clsVariables.isSIPSWPViewDetailsLoaded = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet.ColumnCount = clsVariables.tblSIPSWPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.DataSource = clsVariables.tblSIPSWPViewDetails;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Show();
                    }
                }
                
                return;



            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Process, "frmMDI", "SIPSWPViewDetailsResp", Ex);

            }
        }
        /// <summary>
        /// Attaches this form's reply handlers to mobjMatrixSock, and does nothing when the socket
        /// is null. Each call adds every handler again, so calling it twice without
        /// UnSubscribeEvents makes each reply run its handler twice.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDOrderCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDOrderCancellationReceived);
                    mobjMatrixSock.OnMFD_STPCancellationReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFD_STPCancellationReceived);
                    
                    mobjMatrixSock.SIPSWPViewDetailsResp += new clsSocketLayer.DataReceivedEventHandler(SIPSWPViewDetailsResp);                   

                    mobjMatrixSock.OnSIPSWPQueryResponse += new clsSocketLayer.DataReceivedEventHandler(SIPSWPQueryResponse);
                    mobjMatrixSock.OnSIPSWPQueryResponseMFE += new clsSocketLayer.DataReceivedEventHandler(MFESIPSWPQueryResponse);
                                                                    
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_CANCEL_RSP_Received);
                    // Confirmations and rejections of exchange modify or cancel requests each go
                    // to their own handler.
                    mobjMatrixSock.OnExchangeModCanConfReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanConfReceived); //For Exch Rej                   
                    mobjMatrixSock.OnExchangeModCanRejectionReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanRejectionReceived);
                    mobjMatrixSock.TC_INT_OFF_MF_XSIP_OC_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_XSIP_ORDER_INSTR_CANCEL_RSP_Received);


                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "SubscribeEvents", Ex);

            }
        }

        /// <summary>
        /// Detaches the same handlers that SubscribeEvents attaches. A new delegate made from the
        /// same instance method is equal to the one added, so -= removes it. Any handler added to
        /// SubscribeEvents must also be added here, or it keeps firing after the form stops
        /// listening.
        /// </summary>
        public void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDOrderCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDOrderCancellationReceived);
                    mobjMatrixSock.OnMFD_STPCancellationReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFD_STPCancellationReceived);
                    
                    mobjMatrixSock.SIPSWPViewDetailsResp -= new clsSocketLayer.DataReceivedEventHandler(SIPSWPViewDetailsResp);                   
                    mobjMatrixSock.OnSIPSWPQueryResponse -= new clsSocketLayer.DataReceivedEventHandler(SIPSWPQueryResponse);
                    mobjMatrixSock.OnSIPSWPQueryResponseMFE -= new clsSocketLayer.DataReceivedEventHandler(MFESIPSWPQueryResponse);
                                                                    
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_CANCEL_RSP_Received);
                    mobjMatrixSock.OnExchangeModCanConfReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanConfReceived); //For Exch Rej                   
                    mobjMatrixSock.OnExchangeModCanRejectionReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanRejectionReceived);
                    mobjMatrixSock.TC_INT_OFF_MF_XSIP_OC_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_XSIP_ORDER_INSTR_CANCEL_RSP_Received);

                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "UnSubscribeEvents", Ex);

            }
        }

        /// <summary>
        /// Handles a token reply. Only a reply whose sequence number equals OrderSequenceNo is
        /// processed; any other reply leaves tokenRecieved and RandomTokenGen unchanged.
        /// BeginInvoke queues the call on the UI thread without blocking the socket thread.
        /// </summary>
        public void ITS_Token_Received(byte[] data)
        {
            string Cid = string.Empty;
            try
            {

                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp3(ITS_Token_Received), new object[] { data });
                    return;
                }

                RANDOM_TOKEN_GEN_RESP ObjITSTokenResp = new RANDOM_TOKEN_GEN_RESP();
                ObjITSTokenResp = (RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, ObjITSTokenResp.GetType());
                ObjITSTokenResp.Twiddle();

                // For the three outcomes that follow (match, client mismatch, server error),
                // tokenRecieved is set to true in each one. It only shows that a reply came.
                // RandomTokenGen changes only on a client match.
                if (ObjITSTokenResp.RespHeader.SeqNo == (OrderSequenceNo))
                {
                    if ((ObjITSTokenResp.RespHeader.ErrorId == 0))
                    {
                        // A speedex operator's client comes from the global
                        // clsVariables.gstrClientId. Any other user type uses this form's
                        // ClientID.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            Cid = clsVariables.gstrClientId;
                        }
                        else
                        {
                            Cid = ClientID.Trim();
                        }
                        // The fixed-size ClientId char array is turned into a string and trimmed
                        // before it is compared. Padding in the reply therefore does not cause a
                        // mismatch.
                        if (new string(ObjITSTokenResp.ClientId).Trim() == Cid)
                        {
                            lblErrorMsg.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = ObjITSTokenResp.Token;
                        }
                        else
                        {
                            this.lblErrorMsg.Text = "Problem in token generation.Contact system admin.";
                            this.lblErrorMsg.Visible = true;
                            tokenRecieved = true;
                        }                        
                    }
                    else
                    {
                        this.lblErrorMsg.Text = "There is some problem in token generation. Contact System Admin.";
                        this.lblErrorMsg.Visible = true;
                        tokenRecieved = true;
                    }

                }


            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "ITS_Token_Received", Ex);

            }

        }

        /// <summary>
        /// Token replies have their own subscription, separate from SubscribeEvents. This lets the
        /// token handler be attached only while a token is awaited.
        /// </summary>
        private void SubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);

                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "SubscribeEvents", Ex);

            }
        }
        /// <summary>
        /// Must mirror SubscribeEventsforToken. A handler left attached would keep updating
        /// tokenRecieved and lblErrorMsg for later token replies.
        /// </summary>
        private void UnSubscribeEventsforToken()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);

                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "UnSubscribeEvents", Ex);

            }
        }

        /// <summary>
        /// Handles the book-query reply format with message code -9121. isRefreshPendingPressed is
        /// cleared on entry. It is set back to true only on a final outcome: an error or empty
        /// reply, the 'T' packet, or an exception. Intermediate packets leave it false.
        /// </summary>
        public void SIPSWPQueryResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp3(SIPSWPQueryResponse), new object[] { data });
                    return;
                }
                isRefreshPendingPressed = false;


                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "The SIP Order Book response received from ORS");

                INT_RESP_HEADER Int_Head = new INT_RESP_HEADER();
                SIP_MFD_REQUEST_BOOK_RESP oMFD_Resp = new SIP_MFD_REQUEST_BOOK_RESP();

                Int_Head = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, Int_Head.GetType());
                Int_Head = Int_Head.Twiddle();

                if (Int_Head.MsgCode != -9121)
                {
                    return;
                }

                oMFD_Resp = (SIP_MFD_REQUEST_BOOK_RESP)clsVariables.RawDeserialize(data, 0, oMFD_Resp.GetType());
                oMFD_Resp = oMFD_Resp.Twiddle();

                // An error or an empty result re-enables the query form's Go button, so the user
                // can retry. This happens only when that form is loaded.
                if ((oMFD_Resp.IntRespHeader.ErrorId != 0) || (oMFD_Resp.TotRecords == 0))
                {
                    if (clsVariables.isSIPSWPQueryLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Text = "No Records Found";
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.btnGo.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Cursor = Cursors.Default;
                    }

                    isRefreshPendingPressed = true;
                    return;
                }


                // Rows from every good packet go to fillTableSIPSWPbook. Only the 'T' packet hands
                // control to the MDI parent.
                if ((oMFD_Resp.IntRespHeader.ErrorId == 0) && (oMFD_Resp.TotRecords != 0))
                    clsBALCommon.gobjclsFunction.fillTableSIPSWPbook(oMFD_Resp);
                                
                if (oMFD_Resp.MsgType == 'T')
                {
                    // The MDI parent is told the reply for ClientID is complete before the query
                    // form is closed. The null check guards the case where the query form was
                    // never created.
                    clsMain.gobjFrmMdi.SIPSWPQueryResponse(ClientID);
                    if (clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF != null)
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Close();
                    isRefreshPendingPressed = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "SIPSWPQueryResponse", Ex);
                isRefreshPendingPressed = true;
            }
        }

        /// <summary>
        /// Builds the MFE book request and returns its serialized bytes. It returns null if
        /// building fails, so the caller must check for null before sending. The action buttons are
        /// disabled here and are not re-enabled in this method.
        /// </summary>
        private byte[] SendMFESIPSWPBookReq()
        {
            byte[] arrbTemp;
            try
            {
                isRefreshPendingPressed = false;                
                btnRefresh.Enabled = false;
                btnSIPSWPQuery.Enabled = false;
                btnViewDetails.Enabled = false;
                btnModify.Enabled = false;
                btnCancel.Enabled = false;
                btnPrevTrail.Enabled = false;
                SIP_MFD_REQUEST_BOOK_REQ oMFD_SIP;
                oMFD_SIP = new SIP_MFD_REQUEST_BOOK_REQ();

                // A fresh sequence number goes on each request. The request uses transaction code
                // -9128, and its replies are handled by MFESIPSWPQueryResponse under -9129.
                oMFD_SIP.IntReqHeader.SeqNo = clsVariables.GetOrderSequenceNo();
                oMFD_SIP.IntReqHeader.InternalTransCode = -9128;
                oMFD_SIP.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                oMFD_SIP.IntReqHeader.UserTypeOrLogInfoType = System.Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                oMFD_SIP.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                oMFD_SIP.IntReqHeader.Segment = System.Convert.ToString('M').ToCharArray();
                // MsgLength is the marshalled size of the whole request structure, not of the
                // header alone.
                oMFD_SIP.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(typeof(SIP_MFD_REQUEST_BOOK_REQ));

                // An empty Settlement sends AccType 0, and "ALL" (after trimming) sends -1. Any
                // other value goes through decodeSettlementtype. A Settlement made only of spaces
                // is not empty, so it goes to the decoder as well.
                if (Settlement != string.Empty)
                {
                    if (Settlement.Trim() == "ALL")
                    {
                        oMFD_SIP.AccType = -1;
                    }
                    else
                    {
                        oMFD_SIP.AccType = clsBALCommon.gobjclsFunction.decodeSettlementtype(Settlement);
                    }
                }
                else
                {
                    oMFD_SIP.AccType = 0;
                }

                // EntityId is filled only for user type 'T' or a speedex operator. For any other
                // user type it keeps the structure's default value.
                if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    oMFD_SIP.EntityId = ClientID.PadRight(12).ToCharArray();
                }
                else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    oMFD_SIP.EntityId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                }

                // PadRight fills short values with spaces up to 20 characters but never cuts
                // longer ones. A date longer than 20 characters would give a longer array than a
                // 20-character field expects.
                oMFD_SIP.FromDate = Date_From.Trim().PadRight(20).ToCharArray();
                oMFD_SIP.ToDate = Date_To.Trim().PadRight(20).ToCharArray();
                oMFD_SIP.Status = System.Convert.ToChar(Status);
                oMFD_SIP.SipSwpInd = System.Convert.ToChar(Type);
                oMFD_SIP.Source = 'E';
                oMFD_SIP.AmcId = AMC_ID.ToString().PadRight(30).ToCharArray();
                oMFD_SIP.Reserved1 = EXCHANGE_REF.PadRight(12).ToCharArray();

                // Twiddle is applied to the finished structure, and its returned copy is what
                // RawSerialize turns into bytes.
                oMFD_SIP = oMFD_SIP.Twiddle();
                arrbTemp = clsBALCommon.RawSerialize(oMFD_SIP);
                return arrbTemp;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "SendMFESIPSWPBookReq", Ex);
                return null;
            }
        }

       

        /// <summary>
        /// Handles the MFE book reply format. Packets are dropped unless the header segment is 'M'
        /// and the message code is -9129; both values match the request built by
        /// SendMFESIPSWPBookReq.
        /// </summary>
        public void MFESIPSWPQueryResponse(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new ORSResp3(MFESIPSWPQueryResponse), new object[] { data });
                    return;
                }
                isRefreshPendingPressed = false;


                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "The SIP Order Book response received from ORS");

                INT_RESP_HEADER Int_Head = new INT_RESP_HEADER();
                SIP_MFD_REQUEST_BOOK_RESP_NEW oMFD_Resp = new SIP_MFD_REQUEST_BOOK_RESP_NEW();
                 
                Int_Head = (INT_RESP_HEADER)clsVariables.RawDeserialize(data, 0, Int_Head.GetType());
                Int_Head = Int_Head.Twiddle();
                if (Int_Head.Segment != 'M')
                {
                    return;
                }             
                if (Int_Head.MsgCode != -9129)
                {
                    return;
                }

                oMFD_Resp = (SIP_MFD_REQUEST_BOOK_RESP_NEW)clsVariables.RawDeserialize(data, 0, oMFD_Resp.GetType());
                oMFD_Resp = oMFD_Resp.Twiddle();

                // On an error or an empty result, the query form, if loaded, gets the message and
                // its Go button back. Otherwise only the book form's cursor and its query button
                // are reset.
                if ((oMFD_Resp.IntRespHeader.ErrorId != 0) || (oMFD_Resp.TotRecords == 0))
                {
                    if (clsVariables.isSIPSWPQueryLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Visible = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.lblErrorMsg.Text = "No Records Found";
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.btnGo.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Cursor = Cursors.Default;
                    }
                    else if (clsVariables.isSIPSWPbookLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Cursor = Cursors.Default;
                        this.btnSIPSWPQuery.Enabled = true;
                    }
                    
                    isRefreshPendingPressed = true;
                    return;
                }


                if ((oMFD_Resp.IntRespHeader.ErrorId == 0) && (oMFD_Resp.TotRecords != 0))
                    clsBALCommon.gobjclsFunction.fillTableMFSIPSWPbook(oMFD_Resp);

                // On the final 'T' packet the MDI parent is notified first. InitializeSpread then
                // sets column widths, which assumes the columns of the filled table are in place.
                if (oMFD_Resp.MsgType == 'T')
                {
                    clsMain.gobjFrmMdi.SIPSWPQueryResponse(ClientID);
                      InitializeSpread();
                      isRefreshPendingPressed = true;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Process, "frmSIPSWPbook", "MFESIPSWPQueryResponse", Ex);
                isRefreshPendingPressed = true;
            }
        }
        /// <summary>
        /// Sets fixed pixel widths by column index, so it depends on the column order of the bound
        /// table. Column 21 is set twice and ends at 75.
        /// </summary>
        private void InitializeSpread()
        {
            fpSprSIPSWPBookSheet.Columns[6].Width = 170;
            fpSprSIPSWPBookSheet.Columns[13].Width = 108;
            fpSprSIPSWPBookSheet.Columns[21].Width = 90;
            fpSprSIPSWPBookSheet.Columns[11].Width = 110;
            fpSprSIPSWPBookSheet.Columns[8].Width = 200;
            fpSprSIPSWPBookSheet.Columns[3].Width = 30;
            fpSprSIPSWPBookSheet.Columns[1].Width = 120;
            fpSprSIPSWPBookSheet.Columns[5].Width = 70;
            fpSprSIPSWPBookSheet.Columns[14].Width = 90;
            fpSprSIPSWPBookSheet.Columns[16].Width = 90;
            fpSprSIPSWPBookSheet.Columns[15].Width = 90;
            fpSprSIPSWPBookSheet.Columns[17].Width = 110;
            fpSprSIPSWPBookSheet.Columns[18].Width = 110;
            fpSprSIPSWPBookSheet.Columns[21].Width = 75;
            fpSprSIPSWPBookSheet.Columns[24].Width = 80;
            fpSprSIPSWPBookSheet.Columns[25].Width = 70;
            fpSprSIPSWPBookSheet.Columns[26].Width = 60;
            fpSprSIPSWPBookSheet.Columns[28].Width = 60;
            fpSprSIPSWPBookSheet.Columns[29].Width = 100;
        }   
      
    }
    #endregion
};

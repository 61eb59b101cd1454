/*
 * Shows the trail history of a pending trailing order in a spread grid. Refresh builds an
 * order-trail request from the values held by the pending-order form, tags it with a fresh
 * sequence number and sends it to the order server; the socket event handler accepts only the
 * response carrying that number. Responses come as a header packet, data packets and a tail
 * packet, gathered in a list shared through clsVariables and drawn into the grid once the tail
 * arrives. The handler is wired up on Load and removed on close, and the MDI parent's
 * frmTrailingOrderDetails reference decides whether a tail reuses the open form or opens a new
 * one.
 */
using TormeDex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using InterLib = RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmTrailingOrderDetails : Form
    {
        /// <summary>
        /// Socket whose trailing-order-details event feeds this form; null when built with the
        /// parameterless constructor, in which case no responses are received.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// Sequence number of the latest request sent by Refresh; responses with any other SeqNo
        /// are ignored.
        /// </summary>
        private int TrailReqSeqNo;

        /// <summary>
        /// Matches the response handler's signature so the handler can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        public frmTrailingOrderDetails()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Used when a tail response opens a new form, so the new form listens on the same socket
        /// as the one that received the data.
        /// </summary>
        public frmTrailingOrderDetails(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
            InitializeResources();
        }

        #region Events

        /// <summary>
        /// Subscribing here rather than in the constructor means a form created but never shown
        /// gets no responses.
        /// </summary>
        private void TrailingOrderDetails_Load(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopMiddle);
                StartPosition = FormStartPosition.Manual;
                // Scrolls the grid back to its first cell.
                this.fpTrailDtls.ShowCell(0, 0, 0, 0, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                SubscribeEvents();
                // Title is taken from the pending-order form's current client, security and
                // exchange, so it reflects whichever order was selected there when the form
                // loaded.
                this.Text = "Order Trail for " + clsMain.gobjFrmMdi.gobjfrmPendingOrder.ClientId + " for Security " +
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.SecurityId + " for Exchange " +
                            clsMain.gobjFrmMdi.gobjfrmPendingOrder.ExcgId;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls", "frmTrailingOrderDtls_Load", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.DefaultColor, String.Empty, clsConstantsEnums.EnumRequestType.OrderRequest);
            }
        }

        /// <summary>
        /// Registers this form as the application's active form each time it gains focus.
        /// </summary>
        private void TrailingOrderDetails_Activated(object sender, EventArgs e)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        /// <summary>
        /// Cleanup runs on FormClosed, so it follows both the Close button and any other close.
        /// </summary>
        private void TrailingOrderDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                UnLoadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrder_FormClosing", "frmTrailingOrder_FormClosing", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.DefaultColor, String.Empty, clsConstantsEnums.EnumRequestType.OrderRequest);
            }
        }

        private void TrailingOrderDetails_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #endregion

        #region User Methods and Fucntions

        /// <summary>
        /// Removing the handler stops a closed form from still handling responses; clearing the MDI
        /// reference makes the next tail response create a new form instead of populating this one.
        /// </summary>
        private void UnLoadForm()
        {
            if (mobjMatrixSock != null)
            {
                mobjMatrixSock.TC_INT_TRAILING_ORDER_DTLS_RESP -= mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved;
            }
            clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            clsMain.gobjFrmMdi.frmTrailingOrderDetails = null;
        }

        /// <summary>
        /// Handler is added once per Load; it is paired with the removal in UnLoadForm.
        /// </summary>
        private void SubscribeEvents()
        {
            if (mobjMatrixSock != null)
            {
                mobjMatrixSock.TC_INT_TRAILING_ORDER_DTLS_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved);
            }
        }

        /// <summary>
        /// Saves the column layout under the same key that BindDatatableToDatasource loads, so
        /// widths and order survive reopening.
        /// </summary>
        public void SaveTrailSpreadSettings()
        {
            try
            {
                SettingsManager.SaveFarPointColumnSettting(fpTrailDtls_Sheet1, "TRAILING_ORDER_DETAILS");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "SaveTrailOrderDetais", string.Empty, ex, "", 0, clsConstantsEnums.EnumRespOutputColor.DefaultColor, string.Empty, clsConstantsEnums.EnumRequestType.OrderRequest);
            }
        }

        #endregion

        #region Load_Initial_Settings

        /// <summary>
        /// Application settings must be loaded before BindDatatableToDatasource reads the grid's
        /// column settings from them.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form myform = this;
                clsUICommon.GetFormSettings(ref myform, clsConstantsEnums.EnumFormWindowType.NormalForm);

                //Load the Settings....
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                BindDatatableToDatasource();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls-InitializeResources", string.Empty, ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.DefaultColor, String.Empty, clsConstantsEnums.EnumRequestType.OrderRequest);
            }
        }

        #endregion

        #region MouseMove

        /// <summary>
        /// Any mouse movement over the form clears the last error or "No Records Found" message.
        /// </summary>
        private void TrailingOrderDetails_MouseMove(object sender, MouseEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }
        #endregion

        /// <summary>
        /// Takes an object but casts it to the list of trail records, so any other type throws
        /// here. Rows are cleared and rebuilt in full on every call rather than appended.
        /// </summary>
        public void PopulateData(object pOrderTrailResp)
        {

            List<InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE> oOrdTrailDetails = new List<InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE>();
            oOrdTrailDetails = (List<InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE>)pOrderTrailResp;

            this.fpTrailDtls_Sheet1.Rows.Clear();

            for (int iCnt = 0; iCnt < oOrdTrailDetails.Count; iCnt++)
            {
                // Cells are found by column tag; the designer defines no columns, so these tags
                // must come from the column settings loaded in BindDatatableToDatasource.
                this.fpTrailDtls_Sheet1.Rows.Add(iCnt, 1);
                this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_DATE_TIME"].Index].Value = clsBALCommon.gobjclsFunction.getString(oOrdTrailDetails[iCnt].DateTime);
                this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_TRL_TRG_PRICE"].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(oOrdTrailDetails[iCnt].TriggerPrice.ToString());

                // For "Trail SL Mkt" orders the limit-price column shows 0 instead of the record's
                // LimitPrice.
                if (clsVariables.orderTypeForTrail == "Trail SL Mkt" || clsVariables.orderTypeForTrail == "Trail SL Mkt")
                {
                    this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_LEG2_PRICE"].Index].Value = 0;
                }
                else
                {
                    this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_LEG2_PRICE"].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(oOrdTrailDetails[iCnt].LimitPrice.ToString());
                }

                this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_BOOK_PROFIT"].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(oOrdTrailDetails[iCnt].BookProfit.ToString());
                this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_TRAIL_PRICE"].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(oOrdTrailDetails[iCnt].TrailAtPrice.ToString());
                this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_TRAIL_AMOUNT"].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(oOrdTrailDetails[iCnt].TrailAmt.ToString());
                this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_LTP"].Index].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(oOrdTrailDetails[iCnt].LTP.ToString());

                // Record type "T" shows as TRAIL and "M" as MOD, in either case; anything else
                // leaves a blank cell.
                if (oOrdTrailDetails[iCnt].RecordType.ToString().ToUpper() == "T")
                {
                    this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_TRL_REC_TYPE"].Index].Value = "TRAIL";
                }
                else if (oOrdTrailDetails[iCnt].RecordType.ToString().ToUpper() == "M")
                {
                    this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_TRL_REC_TYPE"].Index].Value = "MOD";
                }
                else
                {
                    this.fpTrailDtls_Sheet1.Cells[iCnt, this.fpTrailDtls_Sheet1.Columns["ORD_TRL_REC_TYPE"].Index].Value = " ";
                }
            }
            // Clears the pending-order flag so later responses are handled by this form's handler.
            clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailReqFromPending = false;
        }

        /// <summary>
        /// Automatic column sizing and cell types are turned off so the saved column settings
        /// applied next are not overridden.
        /// </summary>
        public void BindDatatableToDatasource()
        {
            try
            {
                this.fpTrailDtls_Sheet1.DataAutoSizeColumns = false;
                this.fpTrailDtls_Sheet1.DataAutoCellTypes = false;
                
                //Loads XL Settings...
                SettingsManager.LoadFarPointColumnSettting(fpTrailDtls_Sheet1, "TRAILING_ORDER_DETAILS");

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls", "BindDatatableToDatasource", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.DefaultColor, String.Empty, clsConstantsEnums.EnumRequestType.OrderRequest);

            }
        }
        /// <summary>
        /// Clearing the flag first makes the response to this request pass the check in the
        /// response handler.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailReqFromPending = false;
            InteractiveStructure.ORDER_TRAIL_DETAILS_REQUEST oOrderTrailReq = new InteractiveStructure.ORDER_TRAIL_DETAILS_REQUEST();
            // Buffer sized from the marshalled struct; the serialized bytes assigned below replace
            // it.
            byte[] arrByteOrderTrailReq = new byte[Marshal.SizeOf(oOrderTrailReq)];

            // The sequence number is kept in TrailReqSeqNo so the handler can match the reply to
            // this request.
            TrailReqSeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
            oOrderTrailReq.IntReqHeader.SeqNo = TrailReqSeqNo;
            oOrderTrailReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(oOrderTrailReq);
            oOrderTrailReq.IntReqHeader.InternalTransCode = -4521;
            // Fixed-width char fields: exchange padded to 6 characters, user type and segment to
            // 1, so an empty value still yields one space.
            oOrderTrailReq.IntReqHeader.ExcgId = clsMain.gobjFrmMdi.gobjfrmPendingOrder.ExcgId.PadRight(6).ToCharArray();
            oOrderTrailReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
            oOrderTrailReq.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
            oOrderTrailReq.IntReqHeader.Segment = clsMain.gobjFrmMdi.gobjfrmPendingOrder.Segment.PadRight(1).ToCharArray();
            // Trail type, reference id and order-number indicator identify which order's trail to
            // fetch; they come from the pending-order form's current selection.
            oOrderTrailReq.TrailOrderType = clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailOrderType;
            oOrderTrailReq.TrailOrderRefID = clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailOrderRefID;
            oOrderTrailReq.OrderNoIndicator = (short)clsMain.gobjFrmMdi.gobjfrmPendingOrder.OrderNoIndicator;

            // Twiddle runs on the struct before serializing, and the handler runs it again on the
            // parsed response.
            oOrderTrailReq.Twiddle();
            arrByteOrderTrailReq = clsBALCommon.RawSerialize(oOrderTrailReq);

            clsMain.gobjFrmMdi.SendDataToOrs(arrByteOrderTrailReq);
        }

        /// <summary>
        /// The designer sets this button as CancelButton, so pressing Esc also comes here and saves
        /// the column layout before closing.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            FormClose();
        }

        public void FormClose()
        {
            SaveTrailSpreadSettings();
            Close();
        }

        #region Event OnResponse Received
        /// <summary>
        /// Runs on the socket's thread when a trailing-order-details response arrives; Invoke
        /// re-runs it synchronously on the UI thread and the return stops the original call.
        /// </summary>
        private void mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved(byte[] data)
        {
            try
            {
                if (InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved), data);
                    return;
                }
                // While the pending-order form has its own trail request outstanding, responses
                // are left to it and skipped here.
                if (!clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailReqFromPending)
                {
                    InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE oOrdTrailResp = new InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE();
                    // Raw bytes are mapped onto the response struct, then passed through Twiddle
                    // as the request was.
                    oOrdTrailResp = InterLib.StructureFactory<InteractiveStructure.ORDER_TRAIL_DETAILS_RESPONSE>.GetStructure(data);

                    oOrdTrailResp.Twiddle();

                    if (oOrdTrailResp.IntRespHeader.ErrorId == 0)
                    {
                        // Successful responses with another request's sequence number are dropped
                        // without any message.
                        if (oOrdTrailResp.IntRespHeader.SeqNo == TrailReqSeqNo)
                        {
                            // A header packet starts a new batch by resetting the shared list and
                            // its counter; it adds no records itself.
                            if (oOrdTrailResp.TrailDataType == 'H')
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls", "mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved : Header Received at " + DateTime.Now);
                                clsVariables.lstTrailDtlRespCount = 0;
                                clsVariables.lstTrailDtlResp = new List<InteractiveStructure.SUB_ORDER_TRAIL_DETAILS_RESPONSE>();
                            }
                            // Any packet, header included, with zero records shows "No Records
                            // Found" and adds nothing.
                            if (oOrdTrailResp.NoOfRecords != 0)
                            {
                                if (oOrdTrailResp.TrailDataType.ToString().Trim() == "D")
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls", "mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved : Data Received at " + DateTime.Now);
                                    // Each data packet adds exactly ten entries from TrailDetails
                                    // and raises the counter by ten.
                                    for (int iCnt = 0; iCnt < 10; iCnt++)
                                    {
                                        clsVariables.lstTrailDtlResp.Add(oOrdTrailResp.TrailDetails[iCnt]);
                                        clsVariables.lstTrailDtlRespCount++;
                                    }
                                }

                                if (oOrdTrailResp.TrailDataType.ToString().Trim() == "T")
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls", "mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved : Tail Data Received at " + DateTime.Now);

                                    // The tail adds only what is left of NoOfRecords after the
                                    // data packets. Example: NoOfRecords 23, two data packets
                                    // bring the counter to 20, so the tail adds records 0 to 2,
                                    // giving 23 rows.
                                    for (int iCnt = 0; iCnt < (oOrdTrailResp.NoOfRecords - clsVariables.lstTrailDtlRespCount); iCnt++)
                                    {
                                        clsVariables.lstTrailDtlResp.Add(oOrdTrailResp.TrailDetails[iCnt]);
                                    }

                                    // With no form registered on the MDI parent, a new one is
                                    // created, shown and filled; Show triggers its Load, which
                                    // subscribes it before PopulateData runs.
                                    if (clsMain.gobjFrmMdi.frmTrailingOrderDetails == null)
                                    {
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails = new frmTrailingOrderDetails(mobjMatrixSock);
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.Owner = clsMain.gobjFrmMdi;
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.Show();
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.PopulateData(clsVariables.lstTrailDtlResp);
                                    }
                                    else
                                    {
                                        // The registered form is filled, which may be this form or
                                        // another open instance.
                                        clsMain.gobjFrmMdi.frmTrailingOrderDetails.PopulateData(clsVariables.lstTrailDtlResp);
                                    }
                                }
                            }
                            else
                            {
                                this.lblErrMsg.Text = "No Records Found";
                            }
                        }
                    }
                    else
                    {
                        // A nonzero ErrorId is shown as its number only, and the shared list is
                        // left as it was.
                        this.lblErrMsg.Text = "Error Id : " + oOrdTrailResp.IntRespHeader.ErrorId.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmPendingOrder.TrailReqFromPending = false;
                }
            }
            catch (Exception ex)
            {

                // Exceptions, such as a cast or indexing failure while reading records, are logged
                // and the grid keeps its previous rows.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Trace, "frmTrailingOrderDtls", "frmPendingOrders_mobjMatrixSock_TC_INT_TRAILING_ORDER_DTLS_RESP_Recieved", ex, string.Empty, 0, clsConstantsEnums.EnumRespOutputColor.DefaultColor, String.Empty, clsConstantsEnums.EnumRequestType.OrderRequest);
            }
        }
        #endregion

    }
}

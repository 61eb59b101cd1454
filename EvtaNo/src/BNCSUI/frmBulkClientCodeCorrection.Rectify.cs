/*
 * Builds and sends bulk trade corrections for the ticked rows of the trade grid, waiting for each
 * reply before the next row. The click handler first counts ticked rows into TotalBulkRect. For
 * each ticked row it copies the trade values into form fields that the reply handlers read back.
 * It then builds a request, either a BSE rectify structure or TradeModifyRequest, with a header
 * from RequestHeader, serializes it and sends it. RequestHeader copies BulkClientCodeRespSeqNo
 * into the header, so that number is set for each row before any request is built.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection : Form
    {
        /// <summary>
        /// Sends one correction per ticked trade, one at a time: each request waits until a reply
        /// handler (or a Yes to the unload prompt) sets BulkClientCodeResp. BSE trades get a
        /// client code or client type rectification; other exchanges a trade modification, whose
        /// reply is matched by BulkClientCodeRespSeqNo. A Yes to the prompt stops the rest.
        /// </summary>
        private void btnRectify_Click(object sender, EventArgs e)
        {
            try
            {
                // The label is cleared first so a message from an earlier run does not stay on
                // screen once validation passes.
                lblErrorMsg.Text = string.Empty;
                if (rdoClientTypeCorrection.Checked && cboNewClientType.Text.Trim() == string.Empty)
                {
                    lblErrorMsg.Text = "Please Select New Client Type";
                    return;
                }
                // TotalBulkRect is recounted from the ticked rows on every click, and each client
                // type rectify reply decrements it. Only the first NonEmptyRowCount rows are
                // scanned.
                TotalBulkRect = 0;
                for (int row = 0; row < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount; row++)
                {
                    // Convert.ToBoolean of a null cell value gives false, so an empty check cell
                    // counts as unticked.
                    if (Convert.ToBoolean(fpBuySellOrdDetails_Sheet1.Cells[row, 0].Value))
                        TotalBulkRect++;
                }
                // A Yes to the unload prompt sets noResponseRecieved. It is reset here so an
                // earlier abort does not end this run at once, and the loop tests it before each
                // row.
                noResponseRecieved = false;
                for (int row = 0; row < fpBuySellOrdDetails_Sheet1.NonEmptyRowCount && !noResponseRecieved; row++)
                {
                    if (!Convert.ToBoolean(fpBuySellOrdDetails_Sheet1.Cells[row, 0].Value))
                        continue;
                    // The reply handlers read the trade they answer from these fields.
                    TradeRowNo = row;
                    ExchTrdNo = clsBALCommon.gobjclsFunction.ConvertToDouble(RowText(row, colTrdORD_TRD_NO));
                    BuySell = RowText(row, colTrdORD_BUYSELL);
                    SecurityID = RowText(row, colTrdORD_SECURITY_ID);
                    OldClient = RowText(row, colTrdORD_CLIENT_ID);
                    SubClientType = RowText(row, colTrdORD_CA_CLIENT_TYPE);
                    TradeQty = clsBALCommon.gobjclsFunction.ConvertToDouble(RowText(row, colTrd_Qty));
                    // A fresh sequence number is taken per row before the header is built, because
                    // RequestHeader reads this field.
                    clsVariables.BulkClientCodeRespSeqNo = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsFunction.GetOrderSequenceNumber().ToString());

                    byte[] bSendData;
                    // Any exchange text other than "BSE", including an empty cell, goes to trade
                    // modification.
                    if (RowText(row, colTrdORD_EXCH_ID) == "BSE")
                    {
                        if (rdoClientTypeCorrection.Checked)
                        {
                            InteractiveStructure.INT_CA_CLASS_RECTIFY_REQ objReqData = new InteractiveStructure.INT_CA_CLASS_RECTIFY_REQ();
                            objReqData.IntReqHeader = RequestHeader("BSE", "E", Marshal.SizeOf(objReqData), clsConstantsEnums.EnumInternalTranscode.BSE_CA_CLASS_RECTIFY_REQ);
                            // PadRight only pads, so "B" to width 6 gives "B" and five spaces,
                            // while a value already longer than the width keeps its length.
                            objReqData.CaClass = SubClientType.PadRight(6).ToCharArray();
                            objReqData.NewCaClass = cboNewClientType.Text.PadRight(6).ToCharArray();
                            objReqData.ExchTradeNo = clsBALCommon.gobjclsFunction.ConvertToInt(ExchTrdNo.ToString());
                            objReqData.buysell = BuySell.PadRight(1).ToCharArray();
                            objReqData.SecurityId = SecurityID.PadRight(12).ToCharArray();
                            // Twiddle is called after every field is set and before RawSerialize,
                            // so the sent bytes come from the twiddled structure.
                            objReqData.Twiddle();
                            bSendData = clsBALCommon.RawSerialize(objReqData);
                        }
                        else
                        {
                            InteractiveStructure.INT_CLIENT_CODE_RECTIFY_REQ objReqData = new InteractiveStructure.INT_CLIENT_CODE_RECTIFY_REQ();
                            objReqData.intReqHeader = RequestHeader("BSE", "E", Marshal.SizeOf(objReqData), clsConstantsEnums.EnumInternalTranscode.BSE_CLIENT_CODE_RECTIFY_REQ);
                            objReqData.OldClientId = OldClient.PadRight(12).ToCharArray();
                            objReqData.NewClientId = txtNewClientid.Text.Trim().PadRight(12).ToCharArray();
                            objReqData.ExchTradeNo = clsBALCommon.gobjclsFunction.ConvertToInt(ExchTrdNo.ToString());
                            // Convert.ToChar on a string needs exactly one character, so an empty
                            // or longer side throws and the catch below logs and resets the
                            // buttons.
                            objReqData.BuySell = System.Convert.ToChar(BuySell);
                            objReqData.SecurityId = SecurityID.PadRight(12).ToCharArray();
                            objReqData.Twiddle();
                            bSendData = clsBALCommon.RawSerialize(objReqData);
                        }
                    }
                    else
                    {
                        bSendData = TradeModifyRequest(row);
                    }

                    // The flag is cleared before sending, so only a reply to this request or a Yes
                    // on the prompt ends the wait below.
                    clsVariables.BulkClientCodeResp = false;
                    // The form stays disabled while messages are pumped, so the user cannot edit
                    // rows or click again mid-run.
                    this.Enabled = false;
                    tmrBulkClientCodeCorr.Enabled = true;
                    tmrBulkClientCodeCorr.Start();
                    clsMain.gobjFrmMdi.SendDataToOrs(bSendData);
                    // DoEvents lets queued Invoke calls from reply handlers and timer ticks run on
                    // this thread. The loop spins until one of them sets the flag.
                    while (clsVariables.BulkClientCodeResp == false)
                    {
                        Application.DoEvents();
                    }
                }
                // This runs after the last row or after a Yes to the prompt has stopped the loop.
                ResetButtons();
            }
            catch (Exception ex)
            {
                // An exception ends the run, so rows after the failing one are not sent.
                ResetButtons();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.COMPONENT_LAYER, "frmBulkClientCodeCorrection", "btnRectify_Click", ex);
            }
        }

        /// <summary>
        /// The text of a grid cell by column name; empty when the exchange's trades have no such
        /// column.
        /// </summary>
        private string RowText(int row, string column)
        {
            // A null column is treated as missing and yields empty text instead of a cell read.
            FarPoint.Win.Spread.Column col = fpBuySellOrdDetails_Sheet1.Columns[column];
            return col == null ? string.Empty : fpBuySellOrdDetails_Sheet1.Cells[row, col.Index].Text.Trim();
        }

        /// <summary>
        /// MsgLength is the marshalled size of the whole request structure, cast to short. SeqNo is
        /// copied from BulkClientCodeRespSeqNo.
        /// </summary>
        private InteractiveStructure.INT_REQUEST_HEADER RequestHeader(string exchange, string segment, int size, clsConstantsEnums.EnumInternalTranscode transCode)
        {
            InteractiveStructure.INT_REQUEST_HEADER header = new InteractiveStructure.INT_REQUEST_HEADER();
            header.ExcgId = exchange.PadRight(6).ToCharArray();
            header.Segment = segment.PadRight(1).ToCharArray();
            header.MsgLength = (short)size;
            header.InternalTransCode = System.Convert.ToInt16(transCode);
            header.SeqNo = clsVariables.BulkClientCodeRespSeqNo;
            // A login user id that is not numeric makes Convert.ToInt32 throw, which aborts the
            // send.
            header.UserIdOrLogPktId = System.Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
            header.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
            return header;
        }

        /// <summary>
        /// A trade modification of the grid row to the new client and settler, laid out as the
        /// single trade modification screen sends it.
        /// </summary>
        private byte[] TradeModifyRequest(int row)
        {
            string instrument = RowText(row, colTrdORD_INSTR);
            // Equity or a missing instrument column gives segment "E". Any other instrument is
            // looked up in GetSegment.
            string segment = (instrument == "EQUITY" || instrument == string.Empty) ? "E" : clsBALCommon.gobjclsVariable.GetSegment[instrument];
            InteractiveStructure.T_REQUEST objReqData = new InteractiveStructure.T_REQUEST();
            // Segment "E" maps to CM, "F" to CD and "G" to COMM. Any other segment, for example
            // "D", falls through to FO.
            clsConstantsEnums.EnumInternalTranscode transCode = segment == "E" ? clsConstantsEnums.EnumInternalTranscode.NSE_CM_Trd_Modify
                : segment == "F" ? clsConstantsEnums.EnumInternalTranscode.NSE_CD_Trd_Modify
                : segment == "G" ? clsConstantsEnums.EnumInternalTranscode.NSE_COMM_Trd_Modify
                : clsConstantsEnums.EnumInternalTranscode.NSE_FO_Trd_Modify;
            // The exchange in the header is the row's own exchange, unlike the BSE requests, which
            // send "BSE".
            objReqData.IntReqHeader = RequestHeader(RowText(row, colTrdORD_EXCH_ID), segment, Marshal.SizeOf(objReqData), transCode);
            objReqData.BOOK_TYPE = RowText(row, colTrdORD_BTM_BOOK_TYPE).PadRight(2).ToCharArray();
            objReqData.BUY_SELL_IND = BuySell.PadRight(1).ToCharArray();
            // A trade with no client code is sent with "0" as the new client id.
            objReqData.Client_Id = (OldClient == string.Empty ? "0" : txtNewClientid.Text.Trim()).PadRight(12).ToCharArray();
            objReqData.OLD_CLIENT_ID = OldClient.PadRight(12).ToCharArray();
            // An empty counter broker code is sent as one space padded to five.
            objReqData.COUNTER_BROKER_CODE = (RowText(row, colTrdORD_ORD_COUNTER_BROKER_CODE) == string.Empty ? " " : RowText(row, colTrdORD_ORD_COUNTER_BROKER_CODE)).PadRight(5).ToCharArray();
            // Operator users send the global entity id, and all other users send the entity id
            // stored on the row.
            objReqData.Entity_Id = (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER ? clsVariables.gstrEntityID : RowText(row, colTrdORD_ORD_EPM_EM_ENTITY_ID)).PadRight(12).ToCharArray();
            // Columns looked up by literal name give empty text when absent, and that text goes
            // straight to the converter.
            objReqData.EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(RowText(row, "ORD_EXCH_ORDER_NO"));
            objReqData.EXCH_TRADE_NO = clsBALCommon.gobjclsFunction.ConvertToInt(ExchTrdNo.ToString());
            objReqData.MKT_TYPE = RowText(row, colTrdORD_TM_EMM_MKT_TYPE).PadRight(5).ToCharArray();
            objReqData.ORD_ORDER_NO = clsBALCommon.gobjclsFunction.ConvertToDouble(RowText(row, colTrdORD_ORD_NO));
            objReqData.ORD_SERIAL_NO = clsBALCommon.gobjclsFunction.ConvertToShort(RowText(row, "ORD_SERIAL_NO"));
            objReqData.Security_Id = SecurityID.PadRight(12).ToCharArray();
            objReqData.Serial_No = clsBALCommon.gobjclsFunction.ConvertToShort(RowText(row, colTrdORD_TRD_SERIAL_NO));
            // A blank new settler keeps the row's current settler.
            objReqData.Settler = (txtNewSettler.Text.Trim() != string.Empty ? txtNewSettler.Text.Trim() : RowText(row, colTrdORD_ORDSETTLER)).PadRight(12).ToCharArray();
            objReqData.TRADE_PRICE = clsBALCommon.gobjclsFunction.ConvertToDouble(RowText(row, colTrd_Price));
            objReqData.TRADE_QTY = clsBALCommon.gobjclsFunction.ConvertToInt(TradeQty.ToString());
            objReqData.TRADE_QTY_REMAINING = clsBALCommon.gobjclsFunction.ConvertToInt(RowText(row, "ORD_QTY_REMAINING"));
            objReqData.SourceFlag = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
            // For example, segment "F" matches neither "D" nor "G" and gets 5445.
            objReqData.TRANS_CODE = (short)(segment == "D" ? 5463 : segment == "G" ? 0 : 5445);
            // Equity sends blank cover and open flags and takes the buy-back flag from the row.
            // Other segments use the row's cover and open flags and a buy-back flag of "N".
            objReqData.CoverUncoverFlg = (segment == "E" ? " " : RowText(row, colTrdORD_TRD_COVERUNCOVER)).PadRight(1).ToCharArray();
            objReqData.OpenCloseFlg = (segment == "E" ? " " : RowText(row, colTrdORD_TRD_OPENCLOSE)).PadRight(1).ToCharArray();
            objReqData.BuyBackFlag = (segment == "E" ? RowText(row, "ORD_BUY_BACK_FLG") : "N").PadRight(1).ToCharArray();
            // Equity uses give-up flag "0"; every other segment uses "P".
            objReqData.GiveUpFlg = (segment == "E" ? "0" : "P").PadRight(1).ToCharArray();
            // Both flags are looked up from the client id already placed in the request. A row
            // with no old client is therefore looked up as "0".
            objReqData.D2C1Flag = clsBALCommon.gobjclsFunction.GetD2C1Flag(clsBALCommon.gobjclsFunction.getString(objReqData.Client_Id)).PadRight(1).ToCharArray();
            objReqData.RetailFIFlag = clsBALCommon.gobjclsFunction.GetRetailFIFlg(clsBALCommon.gobjclsFunction.getString(objReqData.Client_Id)).PadRight(1).ToCharArray();
            objReqData.HandleInst = "0".PadRight(1).ToCharArray();
            objReqData.ProductID = RowText(row, colTrdORD_PROD_ID).PadRight(1).ToCharArray();
            objReqData.OrderSessionType = RowText(row, colTrdORD_ORD_ORIGIN).PadRight(1).ToCharArray();
            objReqData.SecSeriesInd = " ".ToCharArray();
            // Twiddle comes last so that every field set above is included before serialization.
            objReqData.Twiddle();
            return clsBALCommon.RawSerialize(objReqData);
        }
    }
}

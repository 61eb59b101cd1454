/*
 * Handles the header message that announces each TCP download stream, converting the raw relay
 * bytes into a download header and recording a progress row for it in the form's gdtTcpDownloads
 * table. The incoming transcode picks the download kind, and the exchange id or segment within the
 * header picks which per-stream DownladStatus field moves to HDR_RECEIVED. When the header reports
 * zero records, the stream is finished at once: its status becomes DONE, and for most kinds a
 * history entry is written and the matching Start…Upload method is called. Headers with records
 * leave the row at Counter 0 and IsDownLoadComplete "N", with the status at HDR_RECEIVED. All
 * failures inside the handler are caught and logged rather than rethrown.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ClsConstantsEnums = RaldeVia.MiraVex.clsConstantsEnums;
using INT_DOWNLOAD_COMMON_RESP_HDR = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DOWNLOAD_COMMON_RESP_HDR;
using SUB_TRADE_ALLOCATION_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.SUB_TRADE_ALLOCATION_REQ;
using INT_ORDERS_UPD_RESP = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ORDERS_UPD_RESP;

namespace EvtaNo.BNCSUI
{
  public partial class frmMDI : Form
  {
    /// <summary>
    /// Event handler for the socket layer; transcode tells which download this header belongs to
    /// and pRelayDataReceived holds the raw header bytes. Every branch follows the same sequence:
    /// fill the row, set the status field, finish early on zero records, add and accept the row,
    /// then log. Any transcode not listed in the switch does nothing. A row is created for it but
    /// never added to the table.
    /// </summary>
    private void mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received(ClsConstantsEnums.EnumInternalTranscode transcode, byte[] pRelayDataReceived)
    {
      // The whole body is in one try, so a parse failure, a missing column or an error from a
      // Start…Upload call ends the handler and is only logged at the catch. If the exception comes
      // before Rows.Add, no progress row is kept.
      try
      {
        // Parses the relay buffer into the header structure. TotalNumOfRec and IntRespHeader below
        // are read only from this parsed copy.
        INT_DOWNLOAD_COMMON_RESP_HDR downloadCommonRespHdr = StructureFactory<INT_DOWNLOAD_COMMON_RESP_HDR>.GetStructure(pRelayDataReceived);
        // Twiddle is applied before any field of the header is read, so every value used below
        // comes after this call.
        downloadCommonRespHdr.Twiddle();
        // NewRow only builds a detached row with the table's schema. It joins gdtTcpDownloads only
        // at the Rows.Add inside a matching branch, so headers that match no branch leave the
        // table unchanged.
        DataRow row = this.gdtTcpDownloads.NewRow();
        // Seeds every row with the announced total and a zero counter, marked not complete. For
        // example, a header with TotalNumOfRec 25 gives NoOfRec 25, Counter 0, IsDownLoadComplete
        // "N" unless a zero-record branch below overrides it.
        row["NoOfRec"] = downloadCommonRespHdr.TotalNumOfRec;
        row["Counter"] = 0;
        row["IsDownLoadComplete"] = "N";
        // Each case maps the incoming header transcode to the transcode stored in the row. This is
        // usually a different value, except for the algo OIB case, which stores the same code it
        // received.
        switch (transcode)
        {
          // Trade allocation has no exchange split. Its row always uses Exch "ALL" and Seg "C",
          // and the status field is set before the zero check so it passes through HDR_RECEIVED
          // even on an empty download.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_UPD_RESPONSE_HDR:
            this.mblnTrdAllocDnload = DownladStatus.HDR_RECEIVED;
            // Creates the allocation response list only when it does not exist yet. A list left
            // from an earlier download is kept as it is, not replaced.
            if (this.mlstTrdAllocResp == null)
              this.mlstTrdAllocResp = new List<SUB_TRADE_ALLOCATION_REQ>();
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_TRD_ALLOCATION_DLOAD_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "C";
            // A zero total means no detail records will follow, so the stream is closed here.
            // Unlike most other kinds, no upload is started on this path.
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnTrdAllocDnload = DownladStatus.DONE;
              // The history date for trade allocation comes from the login's CurrentCmDate rather
              // than the clock used by most other kinds.
              clsBALCommon.gobjclsFunction.UpdateHistoryTable("TRD_ALLOC", true, 0, clsBALCommon.gobjclsLogin.CurrentCmDate.ToString());
            }
            // The row is added only after all its columns are set, so a reader of the table never
            // sees a half-filled row from this handler.
            this.gdtTcpDownloads.Rows.Add(row);
            // AcceptChanges commits the whole table, so the new row, and any pending edits on
            // other rows, become Unchanged. Code relying on RowState or GetChanges will not see it
            // as Added.
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "Trd Alloc Header Received", "Trade Allocation Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Derivative orders are split by exchange id. The Transcode and Seg columns are set
          // before the exchange is checked, but the row is kept only for "NSE" or "BSE".
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDERS_UPD_RESP_HDR:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_OUT_ORDERS_DLOAD_HDR_RESP;
            row["Seg"] = "D";
            // The order list is created whenever this header arrives, whichever exchange it names
            // and even if that exchange matches neither branch below.
            if (this.mlstDrvOrd == null)
              this.mlstDrvOrd = new List<INT_ORDERS_UPD_RESP>();
            // The exchange id is converted to text and trimmed, then compared exactly and
            // case-sensitively. A value such as "nse" would match neither branch and the header
            // would be dropped.
            if (clsBALCommon.gobjclsFunction.getString(downloadCommonRespHdr.IntRespHeader.ExcgId).Trim() == "NSE")
            {
              this.mblnNseDrvOrdDone = DownladStatus.HDR_RECEIVED;
              row["Exch"] = "NSE";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnNseDrvOrdDone = DownladStatus.DONE;
                clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesD, true, 0, DateTime.Now.ToString());
                // On an empty NSE stream the history entry uses the current clock time and the
                // derivative order upload starts right away. The BSE branch below does the same
                // for its own status field.
                this.StartDrvOrdUpload();
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "DrvOrders(NSE) header received", "DrvOrders (NSE) Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // Reached only when the exchange is not "NSE". Any exchange other than "BSE" leaves
            // without changing a status or adding the row.
            if (!(clsBALCommon.gobjclsFunction.getString(downloadCommonRespHdr.IntRespHeader.ExcgId).Trim() == "BSE"))
              break;
            this.mblnBseDrvOrdDone = DownladStatus.HDR_RECEIVED;
            row["Exch"] = "BSE";
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnBseDrvOrdDone = DownladStatus.DONE;
              clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesD, true, 0, DateTime.Now.ToString());
              this.StartDrvOrdUpload();
            }
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "DrvOrders (BSE) Header Response Received", "DrvOrders (BSE) Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Exercise downloads follow the same NSE/BSE split as derivative orders, with their own
          // status fields and upload call.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_EXERCISE_UPD_RESP_HDR:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_OUT_EXERCISE_RQST_DLOAD_HDR_RESP;
            row["Seg"] = "D";
            // Unlike the order case, no list is prepared here, so only the status fields and the
            // table row are touched.
            if (clsBALCommon.gobjclsFunction.getString(downloadCommonRespHdr.IntRespHeader.ExcgId).Trim() == "NSE")
            {
              this.mblnNseDrvExcsDone = DownladStatus.HDR_RECEIVED;
              row["Exch"] = "NSE";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnNseDrvExcsDone = DownladStatus.DONE;
                // The exercise history date comes from the login's CurrentDrvDate, for both the
                // NSE and the BSE branch.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_EXERCISE", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
                this.StartDrvExcsUpload();
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "Exercise (NSE) Header Response Received", "Exercise (NSE) Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // Any exchange id other than "NSE" or "BSE" ends this case with the row discarded and
            // both exercise status fields unchanged.
            if (!(clsBALCommon.gobjclsFunction.getString(downloadCommonRespHdr.IntRespHeader.ExcgId).Trim() == "BSE"))
              break;
            this.mblnBseDrvExcsDone = DownladStatus.HDR_RECEIVED;
            row["Exch"] = "BSE";
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnBseDrvExcsDone = DownladStatus.DONE;
              clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_EXERCISE", true, 0, clsBALCommon.gobjclsLogin.CurrentDrvDate.ToString());
              this.StartDrvExcsUpload();
            }
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "Exercise (BSE) Header Response Received", "Exercise (BSE) Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Equity orders use the same NSE/BSE pattern with Seg "E", the equity status fields, the
          // _ordersTradesE history key and StartEqOrderUpload.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDERS_UPD_RESP_HDR:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_OUT_ORDERS_DLOAD_EQ_HDR_RESP;
            row["Seg"] = "E";
            if (clsBALCommon.gobjclsFunction.getString(downloadCommonRespHdr.IntRespHeader.ExcgId).Trim() == "NSE")
            {
              this.mblnNseEqOrdDone = DownladStatus.HDR_RECEIVED;
              row["Exch"] = "NSE";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnNseEqOrdDone = DownladStatus.DONE;
                // Both equity branches write the same history key with the current time. An empty
                // NSE stream and an empty BSE stream each write their own entry and each call
                // StartEqOrderUpload.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesE, true, 0, DateTime.Now.ToString());
                this.StartEqOrderUpload();
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "EqOrders (NSE) Header Response Received", "EqOrders (NSE) Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // An equity header from any exchange except "NSE" or "BSE" is ignored after Transcode
            // and Seg were filled in.
            if (!(clsBALCommon.gobjclsFunction.getString(downloadCommonRespHdr.IntRespHeader.ExcgId).Trim() == "BSE"))
              break;
            this.mblnBseEqOrdDone = DownladStatus.HDR_RECEIVED;
            row["Exch"] = "BSE";
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnBseEqOrdDone = DownladStatus.DONE;
              clsBALCommon.gobjclsFunction.UpdateHistoryTable(_ordersTradesE, true, 0, DateTime.Now.ToString());
              this.StartEqOrderUpload();
            }
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "EqOrders (BSE) Header Response Received", "EqOrders (BSE) Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // The algo order book is split by segment, not exchange. It uses the Segment text from
          // the response header and always has Exch "ALL".
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_HEADER_RESP:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_HEADER_RESP;
            row["Exch"] = "ALL";
            // Segment is turned into a string and trimmed before comparison, so only an exact "E"
            // or "D" selects a branch. Any other value breaks out with the row discarded.
            if (downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "E")
            {
              this.mblnEqAlgoOIDone = DownladStatus.HDR_RECEIVED;
              clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_ALGO_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + this.mblnEqAlgoOIDone.ToString());
              row["Seg"] = "E";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnEqAlgoOIDone = DownladStatus.DONE;
                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_ALGO_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + this.mblnEqAlgoOIDone.ToString() + "lobjStructCommonDnResp.TotalNumOfRec" + downloadCommonRespHdr.TotalNumOfRec.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("ALGO_OIB", true, 0, DateTime.Now.ToString());
                // Both algo segments share the same history key and the same upload call with
                // TC_INT_ALGO_OIB_DOWNLOAD. An empty equity stream and an empty derivative stream
                // each trigger it once.
                this.StartAlgoOIUpload(ClsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DOWNLOAD);
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "Algo OI-Eq Header Response Received", "Algo OI-Eq Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // Only "D" continues to the derivative algo branch. Any other segment leaves both algo
            // status fields unchanged.
            if (!(downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "D"))
              break;
            this.mblnDrvAlgoOIDone = DownladStatus.HDR_RECEIVED;
            clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_ALGO_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnDrvAlgoOIDone : " + this.mblnDrvAlgoOIDone.ToString());
            row["Seg"] = "D";
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnDrvAlgoOIDone = DownladStatus.DONE;
              clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_ALGO_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnDrvAlgoOIDone : " + this.mblnDrvAlgoOIDone.ToString() + "lobjStructCommonDnResp.TotalNumOfRec" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              clsBALCommon.gobjclsFunction.UpdateHistoryTable("ALGO_OIB", true, 0, DateTime.Now.ToString());
              this.StartAlgoOIUpload(ClsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DOWNLOAD);
            }
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "Algo OI-Drv Header Response Received", "Algo OI-Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // The order book header is split by segment. An empty stream here also finishes the
          // matching algo status, so that stream counts as done without its own header.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_HEADER_RESP:
              row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_CLSA_OIB_DLOAD_HEADER_RESP;
              row["Exch"] = "ALL";
              if (downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "E")
              {
                this.mblnEqOIDone = DownladStatus.HDR_RECEIVED;
                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_CLSA_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnEqOIDone : " + this.mblnEqOIDone.ToString());
                row["Seg"] = "E";
                if (downloadCommonRespHdr.TotalNumOfRec == 0)
                {
                    // The blotter timer flag is cleared only when the blotter form exists, so a
                    // missing blotter is skipped rather than raising an exception caught below.
                    if (this.gobjfrmBlotter != null)
                        this.gobjfrmBlotter.SetTimerForSingleOIFTP = false;
                  row["IsDownLoadComplete"] = "Y";
                  // Marks the equity algo status DONE together with the order book status. In the
                  // example of an empty equity order book, both mblnEqAlgoOIDone and mblnEqOIDone
                  // end at DONE even if no algo header arrived.
                  this.mblnEqAlgoOIDone = DownladStatus.DONE;
                  this.mblnEqOIDone = DownladStatus.DONE;
                  clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_CLSA_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + this.mblnEqAlgoOIDone.ToString() + " clsMain.gobjFrmMdi.mblnEqOIDone" + this.mblnEqOIDone.ToString() + "lobjStructCommonDnResp.TotalNumOfRec" + downloadCommonRespHdr.TotalNumOfRec.ToString());
                  clsBALCommon.gobjclsFunction.UpdateHistoryTable(_clientOrderBook, true, 0, DateTime.Now.ToString());
                  // Only the order book upload is started for an empty equity stream. The
                  // derivative branch below starts both this upload and the algo upload.
                  this.StartOIUpload();
                }
                this.gdtTcpDownloads.Rows.Add(row);
                this.gdtTcpDownloads.AcceptChanges();
                clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "OI-Eq Header Response Received", "OI-Eq Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
                break;
              }
              // Segments other than "E" or "D" end the case with the row discarded and neither
              // order book status changed.
              if (!(downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "D"))
                break;
              this.mblnDrvOIDone = DownladStatus.HDR_RECEIVED;
              clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_CLSA_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnDrvOIDone : " + this.mblnDrvOIDone.ToString());
              row["Seg"] = "D";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                // As in the equity branch, the derivative algo status is closed together with the
                // order book status when no records are announced.
                this.mblnDrvAlgoOIDone = DownladStatus.DONE;
                this.mblnDrvOIDone = DownladStatus.DONE;
                clsBALCommon.gobjclsFunction.LogData("mobjSocketLayer_TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received : TC_INT_CLSA_OIB_DLOAD_HEADER_RESP : clsMain.gobjFrmMdi.mblnDrvOIDone : " + this.mblnDrvOIDone.ToString() + "clsMain.gobjFrmMdi.mblnDrvAlgoOIDone" + this.mblnDrvAlgoOIDone.ToString() + "lobjStructCommonDnResp.TotalNumOfRec" + downloadCommonRespHdr.TotalNumOfRec.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable(_clientOrderBook, true, 0, DateTime.Now.ToString());
                // For an empty derivative order book, both uploads run in this order: the order
                // book upload first, then the algo upload with TC_INT_ALGO_OIB_DOWNLOAD.
                this.StartOIUpload();
                this.StartAlgoOIUpload(ClsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DOWNLOAD);
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "OI-Drv Header Response Received", "OI-Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
          // Split by segment, each segment with its own status field. Both segments write the
          // "AUDIT_TRAIL" history key and call StartOIJnUpload on an empty stream.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_HEADER_RESP:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_ORDER_BOOK_EQ_HDR_RESP;
            row["Exch"] = "ALL";
            if (downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "E")
            {
              this.mblnEqOIJnDone = DownladStatus.HDR_RECEIVED;
              row["Seg"] = "E";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnEqOIJnDone = DownladStatus.DONE;
                // This history entry uses an explicit "dd-MMM-yyyy hh:mm:ss tt" format, a 12-hour
                // clock with AM/PM marker. Most other kinds use DateTime.Now.ToString() with the
                // current culture's default format.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("AUDIT_TRAIL", true, 0, DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt"));
                this.StartOIJnUpload();
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "OIJn-Eq Header Response Received", "OIJn-Eq Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // Only "D" reaches the derivative branch. Other segment values change nothing.
            if (!(downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "D"))
              break;
            this.mblnDrvOIJnDone = DownladStatus.HDR_RECEIVED;
            row["Seg"] = "D";
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnDrvOIJnDone = DownladStatus.DONE;
              clsBALCommon.gobjclsFunction.UpdateHistoryTable("AUDIT_TRAIL", true, 0, DateTime.Now.ToString("dd-MMM-yyyy hh:mm:ss tt"));
              this.StartOIJnUpload();
            }
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "OIJn-Drv Header Response Received", "OIJn-Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // The basket kinds have no segment or exchange split. The status is set and the row is
          // always added, with fixed Exch "ALL" and a fixed Seg.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_HDR:
            this.mblnEqBskOrdBook = DownladStatus.HDR_RECEIVED;
            // A zero total only moves the status to DONE. IsDownLoadComplete stays "N", and no
            // history entry or upload is made on this path.
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
              this.mblnEqBskOrdBook = DownladStatus.DONE;
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_BSKORDERS_EQ_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "E";
            // Because no branch is taken, every equity basket order book header adds a row,
            // whatever its exchange or segment fields hold.
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "BskOrd-Eq Header Response Received", "BskOrd-Eq Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Same handling as the equity basket order book, applied to the derivative status field
          // with Seg "D".
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_HDR:
            this.mblnDrvBskOrdBook = DownladStatus.HDR_RECEIVED;
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
              this.mblnDrvBskOrdBook = DownladStatus.DONE;
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_BSKORDERS_DRV_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "D";
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "BskOrd-Drv Header Response Received", "BskOrd-Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Equity basket master uses the same pattern: HDR_RECEIVED, DONE only on zero records,
          // and the row is always added with the "N" flag.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_HDR:
            this.mblnEqBskMst = DownladStatus.HDR_RECEIVED;
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
              this.mblnEqBskMst = DownladStatus.DONE;
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_BSKMST_EQ_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "E";
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "BskMst-Eq Header Response Received", "BskMst-Eq Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Derivative basket master mirrors the equity master with its own status field and Seg
          // "D".
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_HDR:
            this.mblnDrvBskMst = DownladStatus.HDR_RECEIVED;
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
              this.mblnDrvBskMst = DownladStatus.DONE;
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_BSKMST_DRV_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "D";
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "BskMst-Drv Header Response Received", "BskMst-Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Equity basket details again set only the status field on a zero total. The table row
          // keeps IsDownLoadComplete "N".
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_HDR:
            this.mblnEqBskDtls = DownladStatus.HDR_RECEIVED;
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
              this.mblnEqBskDtls = DownladStatus.DONE;
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_BSKDETAILS_EQ_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "E";
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "BskDtls-Eq Header Response Received", "BskDtls-Eq Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Here the row columns are filled before the status is set, unlike the other basket
          // cases. The outcome is the same, since nothing between them reads the status.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_HDR:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_BSKDETAILS_DRV_HDR_RESP;
            row["Exch"] = "ALL";
            row["Seg"] = "D";
            this.mblnDrvBskDtls = DownladStatus.HDR_RECEIVED;
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
              this.mblnDrvBskDtls = DownladStatus.DONE;
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "BskDtl-Drv Header Response Received", "BskDtl-Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Split by segment, each with its own status field. Both segments share the "VWAP_OIB"
          // history key and StartVWAPUpload.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_HEADER_RESP:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_VWAP_DLOAD_HEADER_RESP;
            row["Exch"] = "ALL";
            if (downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "E")
            {
              this.mblnVWAPEqOIDone = DownladStatus.HDR_RECEIVED;
              row["Seg"] = "E";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnVWAPEqOIDone = DownladStatus.DONE;
                // An empty equity VWAP stream records history with the current time and starts the
                // VWAP upload at once.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("VWAP_OIB", true, 0, DateTime.Now.ToString());
                this.StartVWAPUpload();
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "OI-Eq VWAP Header Response Received", "OI-Eq VWAP Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // Any segment other than "D" at this point ends the case without changing the
            // derivative VWAP status.
            if (!(downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "D"))
              break;
            this.mblnVWAPDrvOIDone = DownladStatus.HDR_RECEIVED;
            row["Seg"] = "D";
            if (downloadCommonRespHdr.TotalNumOfRec == 0)
            {
              row["IsDownLoadComplete"] = "Y";
              this.mblnVWAPDrvOIDone = DownladStatus.DONE;
              clsBALCommon.gobjclsFunction.UpdateHistoryTable("VWAP_OIB", true, 0, DateTime.Now.ToString());
              this.StartVWAPUpload();
            }
            this.gdtTcpDownloads.Rows.Add(row);
            this.gdtTcpDownloads.AcceptChanges();
            clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "OI-Drv VWAP Header Response Received", "OI-Drv VWAPv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            break;
          // Both segments update the single mblnDontKnowMsgDone field. An "E" header and a "D"
          // header each overwrite the same status.
          case ClsConstantsEnums.EnumInternalTranscode.TC_INT_DK_MESSAGE_RESP_HDR:
            row["Transcode"] = ClsConstantsEnums.EnumInternalTranscode.TC_INT_SYSTEM_MESSAGES_EQ_HDR_RESP;
            row["Exch"] = "ALL";
            // The equity branch has no break of its own. After its else-if it falls to the shared
            // break at the end of the case.
            if (downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "E")
            {
              // Because one field serves both segments, an empty equity stream followed by a
              // non-empty derivative header leaves the field at HDR_RECEIVED again.
              this.mblnDontKnowMsgDone = DownladStatus.HDR_RECEIVED;
              row["Seg"] = "E";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnDontKnowMsgDone = DownladStatus.DONE;
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESSAGES", true, 0, DateTime.Now.ToString());
                this.StartSysMsgUplaod(ClsConstantsEnums.EnumInternalTranscode.TC_INT_SYSTEM_MESSAGES_UPLOAD);
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "dont knw Msgs Eq Header Response Received", "dont knw Msgs  Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
            }
            else if (downloadCommonRespHdr.IntRespHeader.Segment.ToString().Trim() == "D")
            {
              // The derivative branch repeats the equity steps with Seg "D": the same status
              // field, the same "SYSTEM_MESSAGES" history key and the same upload call.
              this.mblnDontKnowMsgDone = DownladStatus.HDR_RECEIVED;
              row["Seg"] = "D";
              if (downloadCommonRespHdr.TotalNumOfRec == 0)
              {
                row["IsDownLoadComplete"] = "Y";
                this.mblnDontKnowMsgDone = DownladStatus.DONE;
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESSAGES", true, 0, DateTime.Now.ToString());
                this.StartSysMsgUplaod(ClsConstantsEnums.EnumInternalTranscode.TC_INT_SYSTEM_MESSAGES_UPLOAD);
              }
              this.gdtTcpDownloads.Rows.Add(row);
              this.gdtTcpDownloads.AcceptChanges();
              clsBALCommon.gobjclsFunction.LogInformation(ClsConstantsEnums.EnumLogFOR.CRITICAL, "don knw Msgs Drv Header Response Received", "don knw Msgs Drv Header Response Received. No Of rec:" + downloadCommonRespHdr.TotalNumOfRec.ToString());
              break;
            }
            // Reached after the equity branch or when the segment is neither "E" nor "D". In the
            // second case the row is discarded.
            break;
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged at CRITICAL and not rethrown. The socket layer's caller carries
        // on, and any status or table change made before the failure stays in place.
        clsBALCommon.gobjclsFunction.LogException(ClsConstantsEnums.EnumLogFOR.CRITICAL, ex);
      }
    }
  }
}

/*
 * Handlers on the main MDI form that take raw byte buffers from the socket layer, decode them into
 * fixed response structures and apply them to logs, the database, shared lookup collections and
 * the blotter forms. Each handler first checks InvokeRequired and, when called off the UI thread,
 * re-invokes itself through Invoke with the same buffer, so all later work runs on the UI thread.
 * On the UI thread it decodes the buffer with StructureFactory, calls Twiddle on the result and
 * then acts on it. Algo entry responses and first-level acks maintain algo order instruction rows
 * and pending-request state keyed by the internal OI number. Trade allocation messages are
 * buffered until a batch ends, and the remaining handlers report aggregation errors, store
 * execution times, link orders and announce OIs reassigned to ST.
 */
using RaldeVia.MiraVex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace EvtaNo.BNCSUI
{
  public partial class frmMDI : Form
  {
    /// <summary>
    /// Handles algo order entry responses: it logs the event, updates the algo OI database row,
    /// drops pending entries for the OI, tells the user, refreshes blotters, clears request flags
    /// and may send a DSA accept/reject. The code treats message code -8081 as an order
    /// confirmation and -8083 as a modification confirmation, as the log message types chosen below
    /// show.
    /// </summary>
    private void mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received(
      byte[] data)
    {
      // Invoke blocks until the UI thread has run the re-invoked call, and only the else branch
      // does any work, so each buffer is processed once.
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received), data);
      }
      else
      {
                    // Created before the try so the catch block can still pass it to
                    // StructureToString when decoding fails; in that case the logged structure
                    // holds default values.
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP structure = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP();
        try
        {

          structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
          structure.Twiddle();
          short msgCode = structure.RespHeader.MsgCode;
          // Strategy IDs 5 and 6 are logged as Bulk, with the ML order number as a third field;
          // every other strategy is logged as Basket with only the OI and child OIB numbers.
          // Message codes other than -8081 and -8083 are not logged here but still reach the
          // database update below.
          if (structure.SubAlgoOrdEntry.dStrategyId == 5 || structure.SubAlgoOrdEntry.dStrategyId == 6)
          {
            if (msgCode == -8081)
              clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Bulk, clsConstantsEnums.EnumAlgoMessageType.AlgoOrderConfirmation, structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString() + "," + structure.fMLOrderNum.ToString());
            else if (msgCode == -8083)
              clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Bulk, clsConstantsEnums.EnumAlgoMessageType.AlgoOrderModificationConfirmation, structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString() + "," + structure.fMLOrderNum.ToString());
          }
          else if (msgCode == -8081)
            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Basket, clsConstantsEnums.EnumAlgoMessageType.AlgoOrderConfirmation, structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString());
          else if (msgCode == -8083)
            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Basket, clsConstantsEnums.EnumAlgoMessageType.AlgoOrderModificationConfirmation, structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString());
          // Runs for every decoded response, whatever its message code.
          clsBALCommon.gobjclsDbUpdate.UpdateAlgoOIDatabase(structure);
          // Pending bound-type and bound-strategy entries for this internal OI number are dropped
          // as soon as any response for it arrives.
          if (clsVariables.Coll_GetAlgoBoundType.ContainsKey(structure.SubAlgoOrdEntry.fIntOINum))
            clsVariables.Coll_GetAlgoBoundType.Remove(structure.SubAlgoOrdEntry.fIntOINum);
          if (clsVariables.Coll_GetAlgoBoundStrategy.ContainsKey(structure.SubAlgoOrdEntry.fIntOINum))
            clsVariables.Coll_GetAlgoBoundStrategy.Remove(structure.SubAlgoOrdEntry.fIntOINum);
          // This collection is keyed by the string form of the child OIB number, so entries must
          // be added with the same ToString formatting for this removal to match.
          if (clsVariables.Coll_MLPairedOI.ContainsKey(structure.SubAlgoOrdEntry.fChildOIBNum.ToString()))
            clsVariables.Coll_MLPairedOI.Remove(structure.SubAlgoOrdEntry.fChildOIBNum.ToString());
          if (msgCode == -8081)
          {
            // Users of type "H" see the message only for responses carrying their own login ID;
            // every other user type sees it for all responses. int.Parse throws if LoginID is not
            // numeric, which sends control to the catch and skips the remaining steps.
            if (clsVariables.gstrUserType != "H" || structure.RespHeader.UserIdOrLogPktId == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
              clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Confirmation for Strategy ID : " + clsVariables.Coll_GetAlgoStrategyName[structure.SubAlgoOrdEntry.dStrategyId]);
            // The last character of cReserved1 together with the ML order number decides whether
            // the blotter is refreshed. Example: "11" with an ML order number of 0 skips the
            // refresh, "10" refreshes, and "11" with a non-zero ML order number also refreshes.
            string str = clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.cReserved1);
            if (str != string.Empty)
            {
              // Substring on the last character is safe here because the empty case was excluded
              // just above.
              if (!(str.Substring(str.Length - 1, 1) == "1") || structure.fMLOrderNum != 0.0)
              {
                string algoStatusName = clsBALCommon.gobjclsAlgo.GetAlgoStatusName(structure.SubAlgoOrdEntry.fIntOINum);
                clsMain.gobjFrmMdi.gobjfrmBlotter.setAlgoType(algoStatusName, structure.SubAlgoOrdEntry.fIntOINum);
                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(structure.SubAlgoOrdEntry.fIntOINum, false, 0.0);
              }
            }
            else
            {
              // An empty cReserved1 always refreshes the algo type and status for a confirmation.
              string algoStatusName = clsBALCommon.gobjclsAlgo.GetAlgoStatusName(structure.SubAlgoOrdEntry.fIntOINum);
              clsMain.gobjFrmMdi.gobjfrmBlotter.setAlgoType(algoStatusName, structure.SubAlgoOrdEntry.fIntOINum);
              clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(structure.SubAlgoOrdEntry.fIntOINum, false, 0.0);
            }
          }
          else if (msgCode == -8083)
          {
            if (clsVariables.gstrUserType != "H" || structure.RespHeader.UserIdOrLogPktId == int.Parse(clsBALCommon.gobjclsVariable.LoginID))
              clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Modification Confirmation for Strategy ID : " + clsVariables.Coll_GetAlgoStrategyName[structure.SubAlgoOrdEntry.dStrategyId]);
            string str = clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.cReserved1);
            // Unlike the confirmation path, an empty cReserved1 skips the status refresh for a
            // modification, and the algo type is not reset here.
            if (str != string.Empty && (!(str.Substring(str.Length - 1, 1) == "1") || structure.fMLOrderNum != 0.0))
              clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(structure.SubAlgoOrdEntry.fIntOINum, false, 0.0);
            // The algo type is refreshed after a modification only for Bulk strategies (5 or 6)
            // that already carry a non-zero ML order number.
            if (structure.fMLOrderNum != 0.0 && (structure.SubAlgoOrdEntry.dStrategyId == 5 || structure.SubAlgoOrdEntry.dStrategyId == 6))
            {
              string algoStatusName = clsBALCommon.gobjclsAlgo.GetAlgoStatusName(structure.SubAlgoOrdEntry.fIntOINum);
              clsMain.gobjFrmMdi.gobjfrmBlotter.setAlgoType(algoStatusName, structure.SubAlgoOrdEntry.fIntOINum);
            }
          }
          // The algo order blotter is repopulated only when it is open and currently showing this
          // same OI.
          if (this.gobjfrmAlgoOrderBlotter != null)
          {
            if (this.gobjfrmAlgoOrderBlotter.oiRefID == structure.SubAlgoOrdEntry.fIntOINum)
              this.gobjfrmAlgoOrderBlotter.PopulateStrategies();
          }
          // The general request flag is always cleared; the per-leg flags are cleared only for leg
          // 1 or leg 2, and any other leg number leaves both as they are.
          clsVariables.AlgoReqFlag = false;
          if (structure.iLegNo == 1)
            clsVariables.AlgoReqFlag1 = false;
          if (structure.iLegNo == 2)
            clsVariables.AlgoReqFlag2 = false;
          // A DSA accept/reject request goes out only when cReserved1 is not exactly "11",
          // cReserved2 and cReserved3 are both "Y", and the dealer ID equals the current entity
          // ID. The message code is passed along so the blotter can tell a confirmation from a
          // modification.
          if (clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.cReserved1) != "11" && clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.cReserved2) == "Y" && (clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.cReserved3) == "Y" && clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.stDealerId) == clsVariables.gstrEntityID))
            clsMain.gobjFrmMdi.gobjfrmBlotter.SendAcceptRejectRequestForDSA(msgCode, structure.SubAlgoOrdEntry.fIntOINum);
        }
        catch (Exception ex)
        {
          // Logs as Critical, including the structure as decoded so far, so the failing response
          // can be read from the error log.
          clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Errorlog, nameof (mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received), this.Name + nameof (mobjSocketLayer_TC_INT_ALGO_ORDER_ENTRY_RSP_Received), ex, clsBALCommon.gobjclsFunction.StructureToString(structure), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.AliceBlue, string.Empty, clsConstantsEnums.EnumRequestType.AlgoResponse);
        }
      }
    }

    /// <summary>
    /// Handles the first-level acknowledgement of an algo order: it logs it, stores the new OI,
    /// closes any open algo creation forms and, for flagged orders, updates the blotter.
    /// </summary>
    private void mobjSocketLayer_TC_INT_ALGO_FIRST_LEVEL_ACK_Received(
      byte[] data)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_ALGO_FIRST_LEVEL_ACK_Received), data);
      }
      else
      {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP structure = new  RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP();
        try
        {
          structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
          structure.Twiddle();
          // Uses the same Bulk/Basket split as the entry response handler: strategies 5 and 6 add
          // the ML order number to the logged fields.
          if (structure.SubAlgoOrdEntry.dStrategyId == 5 || structure.SubAlgoOrdEntry.dStrategyId == 6)
            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Bulk, clsConstantsEnums.EnumAlgoMessageType.FirstLevelAck, structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString() + "," + structure.fMLOrderNum.ToString());
          else
            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Basket, clsConstantsEnums.EnumAlgoMessageType.FirstLevelAck, structure.SubAlgoOrdEntry.fIntOINum.ToString() + "," + structure.SubAlgoOrdEntry.fChildOIBNum.ToString());
          // Leg number 3 is not inserted into the database; every other leg number is.
          if (structure.iLegNo != 3)
            clsBALCommon.gobjclsDbUpdate.InsertAlgoOIToDatabase(structure);
          // All three creation forms are checked separately, so each one that is open gets
          // unloaded, whichever form sent the order.
          if (this.gobjfrmAlgoOrderCreater != null)
            this.gobjfrmAlgoOrderCreater.UnloadForm();
          if (this.gobjfrmBulkAlgoOrderCreater != null)
            this.gobjfrmBulkAlgoOrderCreater.UnloadForm();
          if (this.gobjfrmAlgoCashFutureArbitrage != null)
            this.gobjfrmAlgoCashFutureArbitrage.UnloadForm();
          // When cReserved2 is not "Y" the handler returns here, inside the try; this is the same
          // flag the DSA check in the entry response handler tests.
          if (!(clsBALCommon.gobjclsFunction.getString(structure.SubAlgoOrdEntry.cReserved2) == "Y"))
            return;
          this.gobjfrmBlotter.UpdateBlotterOnFixAlgoResp(structure.SubAlgoOrdEntry.fIntOINum, structure.SubAlgoOrdEntry.dStrategyId);
        }
        catch (Exception ex)
        {
          clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Errorlog, nameof (mobjSocketLayer_TC_INT_ALGO_FIRST_LEVEL_ACK_Received), string.Empty, ex, clsBALCommon.gobjclsFunction.StructureToString(structure), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.AliceBlue, string.Empty, clsConstantsEnums.EnumRequestType.AlgoResponse);
        }
      }
    }

    /// <summary>
    /// Accumulates trade allocation responses and writes them as one batch. Every message is added
    /// to lstTradeAlloc first, and a message whose MsgType is 'D' only accumulates. Example:
    /// messages D, D, then E produce three inserts in arrival order when E arrives, after which the
    /// list is emptied.
    /// </summary>
    private void mobjSocketLayer_TC_INT_TRADE_ALLOCATION_UPD_RESPONSE(
      byte[] data)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_TRADE_ALLOCATION_UPD_RESPONSE), data);
      }
      else
      {
        try
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_UPD_RESP structure = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_UPD_RESP();
          structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_UPD_RESP>.GetStructure(data);
          structure.Twiddle();
          this.lstTradeAlloc.Add(structure);
          // The Count check always passes right after the Add above, so only MsgType decides
          // whether the batch is flushed.
          if (structure.MsgType != 'D' && this.lstTradeAlloc.Count > 0)
          {
            // The serial number is reset to zero before each batch is inserted.
            this._serialnoTrdAlloc = 0;
            foreach (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_ALLOCATION_UPD_RESP tradeAllocUpdResp in this.lstTradeAlloc)
              this.InsertTradeAllocation(tradeAllocUpdResp);
            // Cleared only after every insert in the loop has returned, so the next download
            // starts with an empty buffer.
            this.lstTradeAlloc.Clear();
            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Trade Allocation Download is Completed.");
          }
        }
        catch (Exception ex)
        {
          clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Errorlog, nameof (mobjSocketLayer_TC_INT_TRADE_ALLOCATION_UPD_RESPONSE), string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.AliceBlue, string.Empty, clsConstantsEnums.EnumRequestType.TradeAllocationDownloadLog);
        }
      }
    }

    /// <summary>
    /// Shows a trade aggregation error to the user, unless the header's ErrorId is zero, in which
    /// case nothing is shown.
    /// </summary>
    private void mobjSocketLayer_TC_INT_TRADE_AGGREGATION_ERR_RESP_Received(
      byte[] data)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_TRADE_AGGREGATION_ERR_RESP_Received), data);
      }
      else
      {
        RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
        structure.Twiddle();
        if (structure.IntRespHeader.ErrorId == 0)
          return;
        clsBALCommon.gobjclsFunction.MessageBoxShow(structure.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    /// <summary>
    /// On a successful aggregation type response (ErrorId zero), writes the scheduled time into the
    /// execution time column of the order instruction whose internal ID equals InternalRefID; any
    /// non-zero ErrorId is ignored silently.
    /// </summary>
    private void mobjSocketLayer_TC_INT_TRADE_AGGREGATION_TYPE_RESP_Received(
      byte[] data)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_TRADE_AGGREGATION_TYPE_RESP_Received), data);
      }
      else
      {
        RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_AGGREGATION_TYPE_RESP structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.TRADE_AGGREGATION_TYPE_RESP>.GetStructure(data);
        structure.Twiddle();
        if (structure.IntRespHeader.ErrorId != 0)
          return;
        int schTime = structure.SchTime;
        double internalRefId = structure.InternalRefID;
        // The SQL text is built by concatenating the numeric values' ToString output.
        string Query = "UPDATE ORDER_INSTRUCTION SET OIB_EXECUTION_TIME = " + schTime.ToString() + " WHERE OIB_INT_ORDINSTRUCT_ID = " + internalRefId.ToString();
        clsBALCommon.gobjclsFunction.CommonDatabaseQuery(Query);
      }
    }

    /// <summary>
    /// Passes the whole decoded link response to the blotter, which links the order to its OI;
    /// failures are logged at Alert level.
    /// </summary>
    private void mobjSocketLayer_TC_INT_LINK_ORDER_TRADE_RESP_Received(
      byte[] data)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LINK_ORDER_TRADE_RESP_Received), data);
      }
      else
      {
        RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.LINK_ORDER_TRADE_RESP structure = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.LINK_ORDER_TRADE_RESP();
        try
        {
          structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.LINK_ORDER_TRADE_RESP>.GetStructure(data);
          structure.Twiddle();
          this.gobjfrmBlotter.LinkOrderToOI(structure);
        }
        catch (Exception ex)
        {
          clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Errorlog, "MDI", "Linking OI", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.AliceBlue, string.Empty, clsConstantsEnums.EnumRequestType.TradeAllocationDownloadLog);
        }
      }
    }

    /// <summary>
    /// Handles confirmation that a local OI was assigned to ST: it logs the raw structure, updates
    /// the blotter row and icon, shows a popup describing the OI and updates the history table.
    /// </summary>
    private void mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP(
      byte[] data)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new frmMDI.DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP), data);
      }
      else
      {
        RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_REQUEST structure = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_REQUEST();
        try
        {
          structure = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_OI_REQUEST>.GetStructure(data);
          structure.Twiddle();
          // Logged before the error check, so every confirmation, successful or not, is recorded
          // with the full structure.
          clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Errorlog, this.ToString(), nameof (mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP), null, clsBALCommon.gobjclsFunction.StructureToString(structure), clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.AlgoResponse);
          if (structure.IntRespHeader.ErrorId != 0)
            return;
          BlotterDetail objDetails;
          // The current blotter status of the OI is looked up first and passed in with the
          // response; the details returned through objDetails are not used later in this handler.
          this.gobjfrmBlotter.UpdateOID2ReassignReq(structure, this.gobjfrmBlotter.GetBlotterStatus(structure.subOIRequest.SubOIData.InternalOINumber), out objDetails);
          this.gobjfrmBlotter.AddIcon(0, false);
          string str;
          // A spread indicator of 0 builds a single-leg text with an empty Client field, where
          // side "1" shows as B and anything else as S. Any other value builds a spread text with
          // the account ID and both contracts joined by "- ", where side "B" shows as BSP and
          // anything else as SSP.
          if (structure.subOIRequest.SubOIData.SpreadIndicator == 0)
            str = "Trader To ST Assigned OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.ClOrdId) + " Client :  Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(structure.subOIRequest.SubOIData.SecurityId).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.Side) == "1" ? "B" : "S") + " Qty : " + structure.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.OrderType)] + " Price : " + structure.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.Text);
          else
            str = "Trader To ST Assigned OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.ClOrdId) + " Client : " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.AccountID) + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(structure.subOIRequest.SubOIData.SecurityId).Trim() + "- " + clsBALCommon.gobjclsorderBlotter.GetContract(structure.subOIRequest.SubOIData.SecurityID1).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.Side) == "B" ? "BSP" : "SSP") + " Qty : " + structure.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.OrderType)] + " Price : " + structure.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(structure.subOIRequest.SubOIData.Text);
          // The popup is shown before the history table is updated, so an exception from the popup
          // skips that update and is logged by the catch.
          this.gobjfrmBlotter.ShowOIPopUp(str);
          clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
        }
        catch (Exception ex)
        {
          clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Errorlog, "MDI", "OID1RESSIGNREQ", ex, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.AliceBlue, string.Empty, clsConstantsEnums.EnumRequestType.TradeAllocationDownloadLog);
        }
      }
    }
  }
}

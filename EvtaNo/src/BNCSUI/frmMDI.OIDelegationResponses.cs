/*
 * Handles order-instruction (OI) delegation, redelegation, reassignment and VWAP messages that the
 * socket layer delivers as raw byte arrays. Each handler first re-enters itself on the form's UI
 * thread, maps the bytes onto a fixed structure with StructureFactory, and calls Twiddle on it
 * before reading any field. Most handlers also log the structure. Blotter rows, cached orders and
 * trades, and database rows change only when the response header's ErrorId is zero. The OI history
 * table is refreshed after those updates, and open instruction or bulk-assign forms are closed or
 * notified once the outcome is known.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region  OI

        /// <summary>
        /// Confirms an ST2 redelegation. On success it removes the instruction everywhere it is
        /// held locally; on failure it only reports the error. Unlike the other handlers here it
        /// has no try/catch, so an exception from parsing or from any update goes back to the
        /// caller of this method.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP(byte[] data)
        {
            // Socket callbacks can arrive off the UI thread. Invoke runs this same method
            // synchronously on the form's thread, and the return keeps the body from running a
            // second time on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP), new object[] { data });
                return;
            }
            string strSQLQuery = string.Empty;
            double Arg1 = 0;
            string segment = string.Empty;
            FIX_LOCAL_OI_RESP objOrdResp = new FIX_LOCAL_OI_RESP();

            // The instance created above is replaced here. Twiddle must run before the header or
            // data fields are read, because every check below relies on them.
            objOrdResp = StructureFactory<FIX_LOCAL_OI_RESP>.GetStructure(data);
            objOrdResp.Twiddle();

            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);



            // An ErrorId of zero is the only success case; any other value leads to the error log
            // and message box.
            if (objOrdResp.IntRespHeader.ErrorId == 0)

            {
                // Removal follows a fixed order: first the blotter grid row, then cached orders
                // and trades for that instruction and segment, then the database row, and finally
                // the history table is rebuilt from what remains.
                clsMain.gobjFrmMdi.gobjfrmBlotter.DeleteOIRow(objOrdResp.subOIRespData.dIntOINum);
                // The OI number is held in a double. For 1234 the query below ends in "= 1234",
                // because a whole-valued double prints without a decimal part.
                Arg1 = objOrdResp.subOIRespData.dIntOINum;
                // The segment is passed on as its string form, which is how DeleteOIOrdersTrades
                // takes it here and in the ST1 handler.
                segment = System.Convert.ToString(objOrdResp.IntRespHeader.Segment);
                clsBALCommon.gobjclsorderBlotter.DeleteOIOrdersTrades(Arg1, segment);
                strSQLQuery = "delete from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = " + Arg1;
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQLQuery);
                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
            }

            else
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);
                // The failure path only logs and shows a modal box; the blotter, cache and
                // database are left as they were.
                clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The new-instruction form is unloaded whether the response succeeded or failed.
            if (gobjfrmNewOrderInstruction != null)
            {
                gobjfrmNewOrderInstruction.UnloadForm();
            }

            if (gobjfrmBulkAssign != null && objOrdResp.IntRespHeader.ErrorId == 0)
            {
                // The bulk-assign form receives a success message with the instruction number only
                // when ErrorId was zero.
                gobjfrmBulkAssign.ShowSuccessMsg(objOrdResp.subOIRespData.dIntOINum.ToString());
            }
        }


        /// <summary>
        /// Receives an OI delegated between ST1 and ST2 (in either direction, by MsgCode) as a full
        /// FIX_OI_REQUEST. On success it updates the blotter row, shows a pop-up summary and
        /// refreshes history. A nonzero ErrorId is neither logged separately nor shown.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_ST2_DELEGATE_RESP(byte[] data)
        {

            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LOCAL_OI_ST2_DELEGATE_RESP), new object[] { data });
                return;
            }


            FIX_OI_REQUEST objOrdResp = new FIX_OI_REQUEST();

            try
            {
                objOrdResp = StructureFactory<FIX_OI_REQUEST>.GetStructure(data);

                objOrdResp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "mobjSocketLayer_TC_INT_LOCAL_OI_ST2_DELEGATE_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);

                if (objOrdResp.IntRespHeader.ErrorId == 0)
                {
                    // The current blotter status for the instruction is read first and passed in,
                    // so UpdateOID2ReassignReq can work from the row's existing state.
                    // objBlotterData is filled by the call but is not used afterwards.
                    string strOidlocalId = gobjfrmBlotter.GetBlotterStatus(objOrdResp.subOIRequest.SubOIData.InternalOINumber);
                    BlotterDetail objBlotterData;
                    gobjfrmBlotter.UpdateOID2ReassignReq(objOrdResp, strOidlocalId, out objBlotterData);
                    // AddIcon(0, false) is called after every successful row update in this
                    // handler and in the D2 reassign handler.
                    gobjfrmBlotter.AddIcon(0, false);
                    string popMessage = string.Empty;
                    // MsgCode picks the wording: OINewDelegate gives the ST1-to-ST2 text and
                    // OIDelegate_Dest2To1 gives the ST2-to-ST1 text. Any other code leaves
                    // popMessage at its empty initial value. In both texts a Side of "1" becomes
                    // "B" and anything else becomes "S".
                    if (objOrdResp.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OINewDelegate))
                        popMessage = "ST1 to ST2 Delegated OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.ClOrdId) + " Client :  Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOrdResp.subOIRequest.SubOIData.SecurityId).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Side) == "1" ? "B" : "S") + " Qty : " + objOrdResp.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.OrderType)] + " Price : " + objOrdResp.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Text);
                    else if (objOrdResp.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.OIDelegate_Dest2To1))
                        popMessage = "ST2 to ST1 ReDelegated OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.ClOrdId) + " Client :  Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOrdResp.subOIRequest.SubOIData.SecurityId).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Side) == "1" ? "B" : "S") + " Qty : " + objOrdResp.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.OrderType)] + " Price : " + objOrdResp.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Text);



                    // Any exception thrown while the message is built, such as from GetContract or
                    // the OrderTypes lookup, goes to the catch below, and then neither the pop-up
                    // nor the history refresh happens.
                    gobjfrmBlotter.ShowOIPopUp(popMessage);

                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "mobjSocketLayer_TC_INT_LOCAL_OI_ST2_DELEGATE_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }



        }

        /// <summary>
        /// Confirms an ST1 delegation. On success the instruction is first written through
        /// InsertOIToDatabase, and only if that returns true is it removed from the blotter grid
        /// and the order and trade cache.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_ST1_DELEGATE_RESP(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LOCAL_OI_ST1_DELEGATE_RESP), new object[] { data });
                return;
            }


            FIX_LOCAL_OI_RESP objOrdResp = new FIX_LOCAL_OI_RESP();

            try
            {
                objOrdResp = StructureFactory<FIX_LOCAL_OI_RESP>.GetStructure(data);

                objOrdResp.Twiddle();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "mobjSocketLayer_TC_INT_LOCAL_OI_ST1_DELEGATE_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);
                // This flag records whether the insert succeeded, so the bulk-assign notice
                // further down reflects the insert result and not just the ErrorId.
                bool blnInserted = false;


                if (objOrdResp.IntRespHeader.ErrorId == 0)
                {
                    // The status string is read before the insert so the insert receives the row's
                    // existing local state.
                    string strOidlocalId = gobjfrmBlotter.GetBlotterStatus(objOrdResp.subOIRespData.dIntOINum);

                    BlotterDetail objBlotterData;
                    // If the insert fails, the row stays on the blotter and the history table is
                    // not refreshed. The instruction form below is still unloaded.
                    if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(objOrdResp, strOidlocalId, out objBlotterData)) 
                    {

                        blnInserted = true;
                        clsMain.gobjFrmMdi.gobjfrmBlotter.DeleteOIRow(objOrdResp.subOIRespData.dIntOINum);
                        // Here the OI number and segment are passed straight from the structure,
                        // with the same order of steps as in the redelegation handler but without
                        // a direct SQL delete.
                        clsBALCommon.gobjclsorderBlotter.DeleteOIOrdersTrades(objOrdResp.subOIRespData.dIntOINum, System.Convert.ToString(objOrdResp.IntRespHeader.Segment));
                        clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                    }
                }
                else
                {
                    // The failure branch logs and shows the error box, and blnInserted stays
                    // false.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Because this is inside the try, an exception earlier in the handler skips both
                // the form unload and the bulk-assign notice.
                if (gobjfrmNewOrderInstruction != null)
                {
                    gobjfrmNewOrderInstruction.UnloadForm();
                }
                // The success message is shown only when the instruction was inserted.
                if (gobjfrmBulkAssign != null && blnInserted)
                {
                    gobjfrmBulkAssign.ShowSuccessMsg(objOrdResp.subOIRespData.dIntOINum.ToString());
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "mobjSocketLayer_TC_INT_LOCAL_OI_ST2_DELEGATE_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }


        /// <summary>
        /// Handles a D1 reassignment confirmation. The acknowledgement is passed to the blotter
        /// only on success, and no error box is shown on failure.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP), new object[] { data });
                return;
            }

            FIX_OI_RESP_ACK_REJ objOrdResp = new FIX_OI_RESP_ACK_REJ();

            try
            {
                objOrdResp = StructureFactory<FIX_OI_RESP_ACK_REJ>.GetStructure(data);

                objOrdResp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "mobjSocketLayer_TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);



                if (objOrdResp.IntRespHeader.ErrorId == 0)
                {
                    // OIREASSGNConfResp receives the whole acknowledgement structure and applies
                    // it to the blotter.
                    gobjfrmBlotter.OIREASSGNConfResp(objOrdResp);
                }

                // Unlike the other handlers, this history refresh runs whatever the ErrorId is, as
                // long as parsing and logging did not throw.
                clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "mobjSocketLayer_TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }

        }


        /// <summary>
        /// Applies a VWAP update to the matching OI on the blotter. Incoming data is not logged
        /// here; only exceptions are.
        /// </summary>
        private void mobjSocketLayer_TC_INT_VWAP_RESP(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_VWAP_RESP), new object[]{data});
                return;
            }
            INT_VWAP_UPDATE_RESP objOrderData = new INT_VWAP_UPDATE_RESP();
            try
            {
                objOrderData = StructureFactory<INT_VWAP_UPDATE_RESP>.GetStructure(data);
              
                objOrderData.Twiddle();

                // This structure names its header intRespHeader. A nonzero ErrorId is ignored
                // without any message.
                if(objOrderData.intRespHeader.ErrorId==0)
                {
                    gobjfrmBlotter.UpdateOIfromVWAPD2(objOrderData);
                }


            }
            catch(Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "VWAPRESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);

            }



        }


        /// <summary>
        /// Handles a D2 reassignment request in the same way as the delegation handler, but picks
        /// the pop-up wording by spread indicator instead of MsgCode, and its messages include the
        /// client account.
        /// </summary>
        private void mobjSocketLayer_TC_INT_OI_D2_REASSGN_REQ(byte[] data)
        {

            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_OI_D2_REASSGN_REQ), new object[]{data});
                return;
            }
            FIX_OI_REQUEST objOrdResp = new FIX_OI_REQUEST();

            try
            {
                objOrdResp = StructureFactory<FIX_OI_REQUEST>.GetStructure(data);

                objOrdResp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, ToString(), "mobjSocketLayer_TC_INT_OI_D2_REASSGN_REQ", null, clsBALCommon.gobjclsFunction.StructureToString(objOrdResp), clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.IN, string.Empty, clsConstantsEnums.EnumRequestType.CONFIRMED);


                if (objOrdResp.IntRespHeader.ErrorId == 0)
                {
                    // As in the delegation handler, the existing blotter status is read and passed
                    // into the row update.
                    string strOidlocalId = gobjfrmBlotter.GetBlotterStatus(objOrdResp.subOIRequest.SubOIData.InternalOINumber);
                    BlotterDetail objBlotterData;
                    gobjfrmBlotter.UpdateOID2ReassignReq(objOrdResp, strOidlocalId, out objBlotterData);
                    gobjfrmBlotter.AddIcon(0, false);

                    string popMessage;
                    // A SpreadIndicator of zero means a single contract: Side "1" shows as "B" and
                    // anything else as "S". Any other value produces the two-contract text, where
                    // the symbol is the two contracts joined by "- ". There the side test compares
                    // with "B", so "B" shows as "BSP" and anything else as "SSP".
                    if (objOrdResp.subOIRequest.SubOIData.SpreadIndicator == 0)
                        popMessage = "D2 Reassigned OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.ClOrdId) + " Client : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.AccountID) + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOrdResp.subOIRequest.SubOIData.SecurityId).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Side) == "1" ? "B" : "S") + " Qty : " + objOrdResp.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.OrderType)] + " Price : " + objOrdResp.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Text);

                    else
                        popMessage = "D2 Reassigned OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.ClOrdId) + " Client : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.AccountID) + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objOrdResp.subOIRequest.SubOIData.SecurityId).Trim() + "- " + clsBALCommon.gobjclsorderBlotter.GetContract(objOrdResp.subOIRequest.SubOIData.SecurityID1).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Side) == "B" ? "BSP" : "SSP") + " Qty : " + objOrdResp.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.OrderType)] + " Price : " + objOrdResp.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objOrdResp.subOIRequest.SubOIData.Text);
                    // The pop-up is shown only after the blotter row has been updated, so a
                    // failure in the update also suppresses the pop-up.
                    gobjfrmBlotter.ShowOIPopUp(popMessage);

                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                }
            }
            catch (Exception ex)
            {

                // Exceptions from parsing, the blotter update or message building are logged under
                // the OID2RESSIGNREQ label and do not reach the socket layer.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APP, "MDI", "OID2RESSIGNREQ", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.ERROR);
            }
        }

        #endregion
    }
}

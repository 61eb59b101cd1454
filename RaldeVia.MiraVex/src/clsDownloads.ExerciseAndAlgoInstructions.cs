/*
 * Copies downloaded response records into local tables through clsBALCommon.gobjSqlLiteDB:
 * exercise requests go to DRV_EXERCISE, net positions to MLB_POSITIONS, and single-leg and
 * multileg algo order records to ALGO_OIB. Each insert method walks its list, builds an object
 * array of field values, and runs one parameterised insert per record. A failed insert is logged
 * and the loop moves on to the next record. The two algo methods first look up the security in the
 * SEMMaster table and skip records based on the global segment flags in clsVariables.
 * GetConcatenateDates turns two date strings into a short month label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib;

namespace RaldeVia.MiraVex
{
    public partial class clsDownloads
    {
        /// <summary>
        /// Inserts one DRV_EXERCISE row per element of lstExercise; the list is only read here. An
        /// empty list inserts nothing and returns normally.
        /// </summary>
        public void TcpUpdateDrvExercise(ref List<INT_EXERCISE_UPD_RESP> lstExercise)
        {
            try
            {
                // Runs from 0 to Count - 1, so every element is visited once in list order.
                for (int indx = 0; indx <= lstExercise.Count - 1; indx++)
                {
                    // Text fields go through getString and are trimmed before storage. ExEntryDate
                    // and ExConfirmTime are converted with ConvertToDateTime and stored as
                    // DateTime.ToString() text, whose layout follows the current culture. The
                    // array follows the order of the @ parameters in the insert below, so a column
                    // added to the statement needs a value at the same position here.
                    object[] QueryArgs = new object[] { lstExercise[indx].SubExercise.ExchNo, lstExercise[indx].SubExercise.SerialNo, clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.exchid).Trim(), clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.SmstSecurityId).Trim(), lstExercise[indx].SubExercise.ExplFlg, clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.BtmEmmMktType).Trim(), clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.ClientId).Trim(), clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.EpmEmEntityId).Trim(), clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.UserId).Trim(), lstExercise[indx].SubExercise.ActualQty, lstExercise[indx].SubExercise.proclient, lstExercise[indx].SubExercise.ExerciseType, clsBALCommon.ConvertToDateTime(lstExercise[indx].ExEntryDate).ToString(), lstExercise[indx].SubExercise.Transcode, lstExercise[indx].SubExercise.status, clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.ParticipantId).Trim(), clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.SettlerId).Trim(), clsBALCommon.gobjclsFunction.getString(lstExercise[indx].SubExercise.Remarks).Trim(), lstExercise[indx].SubExercise.ErrCode, clsBALCommon.ConvertToDateTime(lstExercise[indx].ExConfirmTime).ToString(), lstExercise[indx].SubExercise.ReqQty };
                    // The inner try keeps one bad record from stopping the batch: the row that
                    // failed is logged and the loop goes on to the next exercise.
                    try
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnExercise", "Insert into DRV_EXERCISE ( Ex_Int_No  , Ex_Serial_No , Ex_Exch_Id , Ex_sem_smst_security_id , Ex_Expl_Flg , Ex_Btm_Emm_Mkt_Type , Ex_Client_Id , Ex_Epm_Em_Entity_Id , Ex_Um_User_Id , Ex_ACTUAL_QTY , Ex_Pro_Client , Ex_exercise_type , Ex_Entry_date , Ex_TRANS_CODE , Ex_Status , Ex_Participant_Id , Ex_Settler_Id , Ex_Remarks , Ex_ERROR_CODE , Ex_confirm_time , Ex_Requested_Qty ) values (  @Ex_Int_No ,  @Ex_Serial_No ,  @Ex_Exch_Id ,  @Ex_sem_smst_security_id ,  @Ex_Expl_Flg ,  @Ex_Btm_Emm_Mkt_Type ,  @Ex_Client_Id ,  @Ex_Epm_Em_Entity_Id ,  @Ex_Um_User_Id ,  @Ex_ACTUAL_QTY ,  @Ex_Pro_Client ,  @Ex_exercise_type ,  @Ex_Entry_date ,  @Ex_TRANS_CODE ,  @Ex_Status ,  @Ex_Participant_Id ,  @Ex_Settler_Id ,  @Ex_Remarks ,  @Ex_ERROR_CODE ,  @Ex_confirm_time ,  @Ex_Requested_Qty ) ", ref QueryArgs);
                    }
                    catch (Exception ex)
                    {
                        // The whole response structure is written out with StructureToString so
                        // the rejected record can be found in the log along with the database
                        // error text.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnEqOrders", "TcpDnEqOrders Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstExercise[indx]) + System.Environment.NewLine + "Error:" + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Anything that escapes the per-record handling, such as a null list or a null
                // SubExercise access, is passed back to the caller rather than logged here.
                throw ex;
            }
        }
        /// <summary>
        /// Inserts net position rows into MLB_POSITIONS. Each response carries a block of
        /// sub-records, and one row is written per sub-record.
        /// </summary>
        public void TcpUpdateMlbPosition(ref List<INT_NET_POSITIONS_RESP> lstNetPos)
        {
            try
            {
                for (int indxOIRes = 0; indxOIRes <= lstNetPos.Count - 1; indxOIRes++)
                {
                    // The count comes from NumOfRecords, not from the length of SubNetPos. For
                    // example, two responses with NumOfRecords 3 and 0 produce three inserts, all
                    // from the first response.
                    for (int iCnt = 0; iCnt <= lstNetPos[indxOIRes].NumOfRecords - 1; iCnt++)
                    {
                        // Entity, contract and exchange ids are trimmed text. Cumulative
                        // quantities, amounts and the account type are stored as they arrive.
                        object[] QueryArgs = new object[] { clsBALCommon.gobjclsFunction.getString(lstNetPos[indxOIRes].SubNetPos[iCnt].EntityId).Trim(), clsBALCommon.gobjclsFunction.getString(lstNetPos[indxOIRes].SubNetPos[iCnt].ContractId).Trim(), clsBALCommon.gobjclsFunction.getString(lstNetPos[indxOIRes].SubNetPos[iCnt].ExchId).Trim(), lstNetPos[indxOIRes].SubNetPos[iCnt].CumBuyQty, lstNetPos[indxOIRes].SubNetPos[iCnt].CumSellQty, lstNetPos[indxOIRes].SubNetPos[iCnt].CumBuyAmt, lstNetPos[indxOIRes].SubNetPos[iCnt].CumSellAmt, lstNetPos[indxOIRes].SubNetPos[iCnt].iAccType };
                        try
                        {
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpDnMlbNetPos", "insert into MLB_POSITIONS ( POS_ENTITY_ID , POS_SEM_SMT_SECURITY_ID , POS_EXCH_ID , POS_CUM_BUY_QTY , POS_CUM_SELL_QTY , POS_CUM_BUY_VALUE , POS_CUM_SELL_VALUE , POS_ACC_TYPE ) values ( @POS_ENTITY_ID ,  @POS_SEM_SMT_SECURITY_ID ,  @POS_EXCH_ID ,  @POS_CUM_BUY_QTY ,  @POS_CUM_SELL_QTY ,  @POS_CUM_BUY_VALUE ,  @POS_CUM_SELL_VALUE ,  @POS_ACC_TYPE ) ", ref QueryArgs);
                        }
                        catch (Exception ex)
                        {
                            // The log holds the entire response, including all its sub-records,
                            // not only the one whose insert failed.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpDnMLBPOS_Details", "TcpDnMLBPOS_Details Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstNetPos[indxOIRes]) + System.Environment.NewLine + "Error:" + ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds a label from two date strings: the upper-cased three-letter month of each, joined
        /// by a dash, followed by the year of the second date.
        /// </summary>
        public string GetConcatenateDates(string expdt1, string expdt2)
        {
            DateTime expiry_Month;
            string month1;
            string month2;
            int year; string strMonth = string.Empty;
            try
            {
                // The TryParse result is ignored. When the text does not parse, expiry_Month
                // becomes DateTime.MinValue, so that month reads "JAN" and the year becomes 1.
                DateTime.TryParse(expdt1, out expiry_Month);
                month1 = expiry_Month.ToString("MMM");
                month1 = month1.ToUpper();
                // The same variable is reused for the second date. From here on, expiry_Month only
                // reflects expdt2.
                DateTime.TryParse(expdt2, out expiry_Month);
                month2 = expiry_Month.ToString("MMM");
                month2 = month2.ToUpper();
                // The year comes only from expdt2, so two dates in different years carry the
                // second one's year.
                year = expiry_Month.Year;
                // For a first date in March and a second in April of year Y, the result is
                // "MAR-APR" followed by Y, with no separator before the year. The month
                // abbreviation follows the current culture.
                strMonth = month1 + "-" + month2 + year;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDownloads", "GetConcatenateDates", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "To be decided", clsConstantsEnums.EnumRequestType.EXCEPTION);
                // The failure is logged first and then rethrown with its original stack, so
                // callers still see the exception.
                throw;
            }
            return strMonth;
        }

        /// <summary>
        /// Inserts single-leg algo order records into ALGO_OIB, one row per list element, after
        /// filtering them by instrument type against the enabled segments. The transcode argument
        /// is not read in this body.
        /// </summary>
        public void TcpUpdateAlgoOI(ref List<INT_OMS_ALGO_OIB_DLOAD_DATA_RESP> lstOI, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            try
            {
                double orderId;
                double ChildOrderID;
                int algoSlicingSeriNo;
                int AlgoTcode;
                int strategyId;
                string excgId;
                string segment;
                string account;
                long orderQty;
                string ordStatus;
                string ordType;
                string side;
                string intSecId;
                double Price;
                double TrigPrice;
                long HandleInstruction;
                string OrderEntryTime;
                string strPARAMETER1;
                string strPARAMETER2;
                string exchAllInd;
                int MlLegNo;
                double MlMOrderNo;
                string strInstrumentType = String.Empty;
                // For each record, the security id is trimmed and its single quotes are doubled
                // before it goes into the SEMMaster filter expression, so an id such as AB'C is
                // looked up as 'AB''C'.
                for (int i = 0; i <= lstOI.Count - 1; i++)
                {
                    //To Skip software when user Activate only for BSF or NSF
                    DataRow[] dRow = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.stIntSecId).Trim().Replace("'", "''") + "'");
                    string strSymbol = String.Empty;
                    // When the lookup returns null, no filtering is done and the record is
                    // inserted.
                    if (dRow != null)
                    {
                        if (dRow.Length > 0)
                        {
                            // Only the first matching row is used for the instrument name and
                            // symbol.
                            strInstrumentType = dRow[0]["INSTRUMENT_NAME"].ToString();
                            strSymbol = dRow[0]["SYMBOL"].ToString();
                        }
                        // The first branch applies when both derivative flags are off and both
                        // cash flags are on: only EQUITY records are kept. The second applies when
                        // both cash flags are off: EQUITY records are skipped. Any other mix of
                        // flags lets every record through.
                        if (!clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv && clsVariables.gblnNSE && clsVariables.gblnBSE)
                        {
                            if (strInstrumentType != clsConstantsEnums.EnumInstrumentName.EQUITY.ToString()) continue;
                        }
                        else if (!clsVariables.gblnNSE && !clsVariables.gblnBSE && strInstrumentType == clsConstantsEnums.EnumInstrumentName.EQUITY.ToString()) continue;
                    }

                    // The remaining values are read straight from the response body and its
                    // header. Character arrays become strings through getString, and the segment
                    // is stored as its ToString text.
                    orderId = lstOI[i].sOIResp.fIntOINum;
                    ChildOrderID = lstOI[i].sOIResp.fChildOIBNum;
                    algoSlicingSeriNo = lstOI[i].sOIResp.sOISerialNum;
                    AlgoTcode = lstOI[i].AlgoTcode;
                    strategyId = lstOI[i].sOIResp.dStrategyId;
                    excgId = clsBALCommon.gobjclsFunction.getString(lstOI[i].IntRespHeader.ExcgId);
                    segment = lstOI[i].IntRespHeader.Segment.ToString();
                    orderQty = lstOI[i].sOIResp.dOrdQty;
                    ordStatus = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cOrdStatus);
                    ordType = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cOrdType);
                    side = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cSide);
                    intSecId = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.stIntSecId);
                    Price = lstOI[i].sOIResp.fLmtPrice;
                    TrigPrice = lstOI[i].sOIResp.fTriggerPrice;
                    HandleInstruction = lstOI[i].sOIResp.dHandleInstruction;
                    account = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.stAccount);
                    // The raw entry time is turned into text, then into a long, then into a
                    // DateTime through Convert_To_Date. The column receives that DateTime's
                    // ToString() form.
                    long lnOrderEntryTime = clsBALCommon.gobjclsFunction.ConvertToLong(lstOI[i].sOIResp.dOrderEntryTime.ToString());
                    DateTime OrderDate = clsBALCommon.gobjclsFunction.Convert_To_Date(lnOrderEntryTime);
                    OrderEntryTime = OrderDate.ToString();
                    strPARAMETER1 = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.stParameter1);
                    strPARAMETER2 = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.stParameter2);
                    string exchALLInd = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cReserved1);
                    if (exchALLInd.Length == 3)
                    {
                        exchAllInd = clsBALCommon.gobjclsFunction.getString(lstOI[i].sOIResp.cReserved1).Substring(0, 3);
                    }
                    else
                    {
                        exchAllInd = exchALLInd;
                    }

                    #region "Multileg"
                    // Single-leg records have no leg data, so the leg number and the multileg
                    // order number are written as 0.
                    MlLegNo = 0;
                    MlMOrderNo = 0;
                    #endregion
                    // The value order matches the named parameters in the insert.
                    // TcpUpdateAlgoOIMulti builds the same array, so both methods need to change
                    // together.
                    object[] QueryArgs = new object[] { orderId, ChildOrderID, algoSlicingSeriNo, AlgoTcode, strategyId, excgId, segment, orderQty, ordStatus, ordType, side, intSecId, Price, TrigPrice, HandleInstruction, account, OrderEntryTime, strPARAMETER1, strPARAMETER2, exchAllInd, MlLegNo, MlMOrderNo };
                    try
                    {
                        // The statement is identical to the one in TcpUpdateAlgoOIMulti, and so is
                        // its "mstrInsertAlgoOILogin" key.
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertAlgoOILogin", "insert into ALGO_OIB ( AO_OIB_NUM , AO_CHILD_OIB_NUM , AO_SERIAL_NUM , AO_TRANSCODE , AO_STRATEGY_ID , AO_EXCH_ID , AO_SEGMENT , AO_TOTAL_QTY , AO_STATUS , AO_ORD_TYPE , AO_SIDE , AO_INT_SEC_ID , AO_LMT_PRICE , AO_TRIGGER_PRICE , AO_HANDLINST , AO_CLIENT_ID , AO_ORDER_ENTRY_TIME , AO_PARAMETER1 , AO_PARAMETER2 , AO_EXCH_ALL_IND , AO_ML_LEG_NO , AO_ML_ORDER_NO , AO_FIX_ORIGIN  ) values (  @AO_OIB_NUM ,  @AO_CHILD_OIB_NUM ,  @AO_SERIAL_NUM ,  @AO_TRANSCODE ,  @AO_STRATEGY_ID ,  @AO_EXCH_ID ,  @AO_SEGMENT ,  @AO_TOTAL_QTY ,  @AO_STATUS ,  @AO_ORD_TYPE ,  @AO_SIDE ,  @AO_INT_SEC_ID ,  @AO_LMT_PRICE ,  @AO_TRIGGER_PRICE ,  @AO_HANDLINST ,  @AO_CLIENT_ID ,  @AO_ORDER_ENTRY_TIME ,  @AO_PARAMETER1 ,  @AO_PARAMETER2 ,  @AO_EXCH_ALL_IND ,  @AO_ML_LEG_NO ,  @AO_ML_ORDER_NO ,  @AO_FIX_ORIGIN  ) ", ref QueryArgs);
                    }
                    catch (Exception ex)
                    {
                        // A failed row is logged as critical and the loop continues. The log entry
                        // carries the exception but not the record values.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-row handling are logged and not rethrown, so callers
                // return normally even if the batch stopped partway.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsDownloads:TcpUpdateAlgoOI", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        /// <summary>
        /// Same flow as TcpUpdateAlgoOI, but each element wraps the algo response in sAlgoResp and
        /// adds the leg number and the multileg order number. Each leg becomes its own ALGO_OIB
        /// row.
        /// </summary>
        public void TcpUpdateAlgoOIMulti(ref List<INT_ALGO_DLOAD_DATA_RESP_MULTI> lstOI, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            // Unlike the single-leg method, any error outside the per-row catch is dropped by the
            // empty catch at the end. Nothing is logged, and the remaining records are not
            // processed.
            try
            {
                double orderId;
                double ChildOrderID;
                int algoSlicingSeriNo;
                int AlgoTcode;
                int strategyId;
                string excgId;
                string segment;
                string account;
                long orderQty;
                string ordStatus;
                string ordType;
                string side;
                string intSecId;
                double Price;
                double TrigPrice;
                long HandleInstruction;
                string OrderEntryTime;
                string strPARAMETER1;
                string strPARAMETER2;
                string exchAllInd;
                int MlLegNo;
                double MlMOrderNo;
                string strInstrumentType = String.Empty;
                int i = 0;
                for (i = 0; i <= lstOI.Count - 1; i++)
                {
                    // The security lookup, quote doubling and segment filtering match
                    // TcpUpdateAlgoOI, but they read the id from the nested sAlgoResp.sOIResp.
                    DataRow[] dRow = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.SEMMaster, "SEM_SMST_SECURITY_ID = '" + clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.stIntSecId).Trim().Replace("'", "''") + "'");
                    string strSymbol = String.Empty;
                    if (dRow != null)
                    {
                        if (dRow.Length > 0)
                        {
                            strInstrumentType = dRow[0]["INSTRUMENT_NAME"].ToString();
                            strSymbol = dRow[0]["SYMBOL"].ToString();
                        }
                        if (!clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv && clsVariables.gblnNSE && clsVariables.gblnBSE)
                        {
                            if (strInstrumentType != clsConstantsEnums.EnumInstrumentName.EQUITY.ToString()) continue;
                        }
                        else if (!clsVariables.gblnNSE && !clsVariables.gblnBSE && strInstrumentType == clsConstantsEnums.EnumInstrumentName.EQUITY.ToString()) continue;
                    }

                    // The algo transcode and exchange header come from sAlgoResp, while the order
                    // fields come from its inner sOIResp.
                    orderId = lstOI[i].sAlgoResp.sOIResp.fIntOINum;
                    ChildOrderID = lstOI[i].sAlgoResp.sOIResp.fChildOIBNum;
                    algoSlicingSeriNo = lstOI[i].sAlgoResp.sOIResp.sOISerialNum;
                    AlgoTcode = lstOI[i].sAlgoResp.AlgoTcode;
                    strategyId = lstOI[i].sAlgoResp.sOIResp.dStrategyId;
                    excgId = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.IntRespHeader.ExcgId);
                    segment = lstOI[i].sAlgoResp.IntRespHeader.Segment.ToString();
                    orderQty = lstOI[i].sAlgoResp.sOIResp.dOrdQty;
                    ordStatus = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.cOrdStatus);
                    ordType = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.cOrdType);
                    side = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.cSide);
                    intSecId = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.stIntSecId);
                    Price = lstOI[i].sAlgoResp.sOIResp.fLmtPrice;
                    TrigPrice = lstOI[i].sAlgoResp.sOIResp.fTriggerPrice;
                    HandleInstruction = lstOI[i].sAlgoResp.sOIResp.dHandleInstruction;
                    account = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.stAccount);
                    long lnOrderEntryTime = clsBALCommon.gobjclsFunction.ConvertToLong(lstOI[i].sAlgoResp.sOIResp.dOrderEntryTime.ToString());
                    DateTime OrderDate = clsBALCommon.gobjclsFunction.Convert_To_Date(lnOrderEntryTime);
                    OrderEntryTime = OrderDate.ToString();
                    strPARAMETER1 = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.stParameter1);
                    strPARAMETER2 = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.stParameter2);
                    string exchALLInd = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.cReserved1);
                    if (exchALLInd.Length == 3)
                    {
                        exchAllInd = clsBALCommon.gobjclsFunction.getString(lstOI[i].sAlgoResp.sOIResp.cReserved1).Substring(0, 3);
                    }
                    else
                    {
                        exchAllInd = exchALLInd;
                    }

                    #region "Multileg"
                    // Here the leg fields come from the record, so legs of one multileg order
                    // share fMLOrderNum and differ by iLegNo.
                    MlLegNo = lstOI[i].iLegNo;
                    MlMOrderNo = lstOI[i].fMLOrderNum;
                    #endregion
                    object[] QueryArgs = new object[] { orderId, ChildOrderID, algoSlicingSeriNo, AlgoTcode, strategyId, excgId, segment, orderQty, ordStatus, ordType, side, intSecId, Price, TrigPrice, HandleInstruction, account, OrderEntryTime, strPARAMETER1, strPARAMETER2, exchAllInd, MlLegNo, MlMOrderNo };
                    try
                    {
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInsertAlgoOILogin", "insert into ALGO_OIB ( AO_OIB_NUM , AO_CHILD_OIB_NUM , AO_SERIAL_NUM , AO_TRANSCODE , AO_STRATEGY_ID , AO_EXCH_ID , AO_SEGMENT , AO_TOTAL_QTY , AO_STATUS , AO_ORD_TYPE , AO_SIDE , AO_INT_SEC_ID , AO_LMT_PRICE , AO_TRIGGER_PRICE , AO_HANDLINST , AO_CLIENT_ID , AO_ORDER_ENTRY_TIME , AO_PARAMETER1 , AO_PARAMETER2 , AO_EXCH_ALL_IND , AO_ML_LEG_NO , AO_ML_ORDER_NO , AO_FIX_ORIGIN  ) values (  @AO_OIB_NUM ,  @AO_CHILD_OIB_NUM ,  @AO_SERIAL_NUM ,  @AO_TRANSCODE ,  @AO_STRATEGY_ID ,  @AO_EXCH_ID ,  @AO_SEGMENT ,  @AO_TOTAL_QTY ,  @AO_STATUS ,  @AO_ORD_TYPE ,  @AO_SIDE ,  @AO_INT_SEC_ID ,  @AO_LMT_PRICE ,  @AO_TRIGGER_PRICE ,  @AO_HANDLINST ,  @AO_CLIENT_ID ,  @AO_ORDER_ENTRY_TIME ,  @AO_PARAMETER1 ,  @AO_PARAMETER2 ,  @AO_EXCH_ALL_IND ,  @AO_ML_LEG_NO ,  @AO_ML_ORDER_NO ,  @AO_FIX_ORIGIN  ) ", ref QueryArgs);
                    }
                    catch (Exception ex)
                    {
                        // The log text matches the single-leg method, so log entries alone do not
                        // show which of the two methods failed.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:InsertAlgoOIToDatabase", "", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    }
                }
            }
            catch { }
        }


    }
}

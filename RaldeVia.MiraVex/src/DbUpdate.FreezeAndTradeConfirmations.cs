/*
 * Handles order-freeze and trade-confirmation messages for DbUpdate. Each handler rebuilds a
 * structure from the received bytes with StructureFactory, calls its twiddle method, and then
 * branches on D2C1Flag. When the flag is 'Y', the handler only asks UpdateOrsers to refresh for
 * the message's client, exchange, segment, product and security, and then stops. Otherwise
 * OrderFreeze maps the order onto a per-segment order record with status "Z", updates the exchange
 * and pending order stores and the order instruction row, and refreshes. The trade handlers
 * instead pass the confirmation to TrdInsert or TrdCanUpdate, and on failure they bump per-segment
 * counters and beep.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Mail;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace RaldeVia.MiraVex
{
    public partial class DbUpdate
    {
        /// <summary>
        /// Applies a freeze response to the order stores, or only refreshes the view when D2C1Flag
        /// is 'Y'; exceptions from either path reach the caller.
        /// </summary>
        private void OrderFreeze(dbEntry dbDataReceived)
        {
            InteractiveStructure.ORDER objORDER = new InteractiveStructure.ORDER();
            // The instance created above is replaced by the structure that GetStructure builds
            // from the received bytes.
            objORDER = StructureFactory<InteractiveStructure.ORDER>.GetStructure(dbDataReceived.pbyteReceived);
            // Twiddle runs before any field is read, so every value used below comes from the
            // twiddled structure.
            objORDER.Twiddle();

            try
            {
                //To address the issue of refreshing orders instead of trades
                if (objORDER.D2C1Flag == 'Y')
                {
                    // AutoRefreshParameters is filled field by field without new, so as a struct
                    // every field must be set before it can be passed; a new field would have to
                    // be set in each refresh block in this file.
                    clsConstantsEnums.AutoRefreshParameters objAutoRefresh;
                    objAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(objORDER.ClientId);
                    objAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(objORDER.IntRespHeader.ExcgId);
                    // false marks this as an order refresh; both trade handlers pass true.
                    objAutoRefresh.isTradesOrConfimation = false;
                    objAutoRefresh.ProductType = Convert.ToString(objORDER.ProductID);
                    objAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(objORDER.SecurityId);
                    objAutoRefresh.Segment = Convert.ToString(objORDER.IntRespHeader.Segment);
                    UpdateOrsers(objAutoRefresh);
                    // Returning here keeps 'Y' messages out of the database path below.
                    return;
                }
            }
            catch (Exception EX)
            {
                // Rethrown to the caller, whereas both trade handlers log and swallow a failed
                // refresh.
                throw EX;
            }

            try
            {
                // The block above either returns or rethrows for 'Y', so this guard keeps such
                // messages off the database path.
                if (objORDER.D2C1Flag == 'Y')
                {
                    return;
                }
                else
                {

                    TCP_ORDER objTCP_ORDER = new TCP_ORDER();
                    // The converted TCP_ORDER supplies the starting per-segment record through
                    // GetEqOrdDtl, GetDrvOrdDtl, GetCDXOrdDtl or GetCmdOrdDtl.
                    objTCP_ORDER = ConvertTcpDataToOrder(objORDER);
                    // Declared here but filled only after the segment branch and the order
                    // instruction update, just before the refresh.
                    clsConstantsEnums.AutoRefreshParameters objAutoRefresh;
                    // The segment letter is compared as a string; any letter other than E, D, F or
                    // G skips straight to the order instruction step.
                    if (objORDER.IntRespHeader.Segment.ToString() == "E")
                    {
                        EQ_ORDERS objEQ_ORDERS = new EQ_ORDERS();
                        objEQ_ORDERS = objTCP_ORDER.GetEqOrdDtl();

                        // Only this branch catches its own errors, logging them so the instruction
                        // update and refresh still run; in the D, F and G branches an exception
                        // goes to the outer catch and skips both.
                        try
                        {
                            // The equity record also takes quantities, prices, serial number and
                            // exchange order number from the message, overriding what GetEqOrdDtl
                            // produced; the other segments set only code, status, times and order
                            // number.
                            objEQ_ORDERS.LAST_UPDT_TIME = objORDER.LastModifiedTime;
                            objEQ_ORDERS.ORD_EXCH_ORDER_NO = clsBALCommon.gobjclsFunction.getString(objORDER.BseExchOrderNum).Trim();
                            // Transaction code 2170 and status "Z" are set alike in every segment
                            // branch, and "Z" is also the status passed to the update calls.
                            objEQ_ORDERS.ORD_TRANS_CODE = 2170;
                            objEQ_ORDERS.ORD_STATUS = "Z";
                            // Equity entry date comes from the local clock, while the other
                            // segments derive it from LastModifiedTime.
                            objEQ_ORDERS.ORD_ENTRY_DATE = DateTime.Now.ToString();
                            // Convert_To_Date turns LastModifiedTime into a date string, while
                            // LAST_UPDT_TIME keeps the raw value.
                            objEQ_ORDERS.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                            objEQ_ORDERS.ORD_QTY_ORIGINAL = objORDER.TotalQty;
                            objEQ_ORDERS.ORD_QTY_REMAINING = objORDER.TotalQtyRemaining;
                            objEQ_ORDERS.ORD_QTY_DISC = objORDER.DiscQty;
                            objEQ_ORDERS.ORD_QTY_DISC_REMAINING = objORDER.DiscQtyRemaining;
                            objEQ_ORDERS.ORD_ORDER_PRICE = objORDER.Price;
                            objEQ_ORDERS.ORD_TRIGGER_PRICE = objORDER.TriggerPrice;
                            objEQ_ORDERS.ORD_SERIAL_NO = objORDER.OrdSerialNo;
                            objEQ_ORDERS.ORD_ORDER_NO = objORDER.OrderNum;

                            //inorder to identify original transcode for DB calculations
                            objEQ_ORDERS.chkTranscode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                            // The exchange order record is updated before the pending order
                            // record, and then UpdateOrsers runs with no parameters before the
                            // parameterised refresh at the end.
                            UpdateExchOrdRespForFreeze(objEQ_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z", clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_ORDER_ENTRY_REQ);
                            UpdatePendOrdExchResp(objEQ_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");
                            UpdateOrsers();
                        }
                        catch (Exception ex)
                        {
                            // Logged as critical with the whole structure, and processing
                            // continues.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:OrderFreezeResp", "", ex, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                        }



                    }
                    else if (objORDER.IntRespHeader.Segment.ToString() == "D")
                    {
                        DRV_ORDERS objDRV_ORDERS = new DRV_ORDERS();
                        objDRV_ORDERS = objTCP_ORDER.GetDrvOrdDtl();

                        // Same code and status as the equity branch; quantities and prices stay as
                        // GetDrvOrdDtl set them.
                        objDRV_ORDERS.ORD_TRANS_CODE = 2170;
                        objDRV_ORDERS.ORD_STATUS = "Z";
                        objDRV_ORDERS.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                        objDRV_ORDERS.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                        objDRV_ORDERS.ORD_ORDER_NO = objORDER.OrderNum;
                        objDRV_ORDERS.LAST_UPDT_TIME = objORDER.LastModifiedTime;
                        // Exchange order record first, then pending record, as in the equity
                        // branch.
                        UpdDrvExchOrdFreezeResp(objDRV_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");
                        UpdDrvExchPendOrdFreezeResp(objDRV_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");
                    }
                    else if (objORDER.IntRespHeader.Segment.ToString() == "F")
                    {
                        CDX_ORDERS objCDX_ORDERS = new CDX_ORDERS();
                        objCDX_ORDERS = objTCP_ORDER.GetCDXOrdDtl();

                        // Mirrors the D branch for CDX_ORDERS.
                        objCDX_ORDERS.ORD_TRANS_CODE = 2170;
                        objCDX_ORDERS.ORD_STATUS = "Z";
                        objCDX_ORDERS.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                        objCDX_ORDERS.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                        objCDX_ORDERS.ORD_ORDER_NO = objORDER.OrderNum;
                        objCDX_ORDERS.LAST_UPDT_TIME = objORDER.LastModifiedTime;

                        UpdCDXExchOrdFreezeResp(objCDX_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");
                        UpdCDXExchPendOrdFreezeResp(objCDX_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");

                    }
                    else if (objORDER.IntRespHeader.Segment.ToString() == "G")
                    {
                        CMD_ORDERS objCMD_ORDERS = new CMD_ORDERS();
                        objCMD_ORDERS = objTCP_ORDER.GetCmdOrdDtl();

                        // Mirrors the D branch for CMD_ORDERS.
                        objCMD_ORDERS.ORD_TRANS_CODE = 2170;
                        objCMD_ORDERS.ORD_STATUS = "Z";
                        objCMD_ORDERS.ORD_ENTRY_DATE = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                        objCMD_ORDERS.ORD_ORDER_TIME = clsBALCommon.gobjclsFunction.Convert_To_Date(objORDER.LastModifiedTime).ToString();
                        objCMD_ORDERS.ORD_ORDER_NO = objORDER.OrderNum;
                        objCMD_ORDERS.LAST_UPDT_TIME = objORDER.LastModifiedTime;

                        UpdCMDExchOrdFreezeResp(objCMD_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");
                        UpdCmdExchPendOrdFreezeResp(objCMD_ORDERS, clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_FREEZE, "Z");
                    }

                    //Insert into Order_instruction table & Ack does not update order instruction table 
                    //The following will not allow to close the WIP
                    //To address the issue, added Update query in order instruction table
                    if (objORDER.InternalRefID != 0)
                    {
                        DataTable dt = new DataTable();
                        // The query is built from the numeric InternalRefID and the two transcodes
                        // -1009 and -1010, which match those in the update below.
                        string maxQuery = "select max(OIB_SL_NO) from order_instruction where  OIB_INT_ORDINSTRUCT_ID = "
                            + objORDER.InternalRefID.ToString() + " and OIB_TRANSCODE IN ("
                        + (-1009).ToString() + ","
                        + (-1010).ToString() + ")";
                        dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(maxQuery);
                        // The update runs only when the reader returns at least one row.
                        if (dt.Rows.Count > 0)
                        {
                            // The array holds the status value first and the instruction id
                            // second.
                            object[] objUPdateParams = { "Frozen", objORDER.InternalRefID };
                            // Only the row with the highest OIB_SL_NO among transcodes -1009 and
                            // -1010 for this instruction id is set to "Frozen"; for example, with
                            // serials 3 and 5 present, only serial 5 changes.
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery
                                ("mstrUpdFreezeInOI",

                                "update ORDER_INSTRUCTION SET OIB_STATUS = @OIB_STATUS "
                                + " WHERE OIB_INT_ORDINSTRUCT_ID = @INT_REF_ID"
                                + " AND OIB_SL_NO = "
                                    + "(SELECT MAX(OIB_SL_NO)"
                                + " FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID"
                                + " = @INT_REF_ID AND OIB_TRANSCODE IN (-1009 , -1010))", ref objUPdateParams);
                        }
                    }
                    // The refresh runs after every store update above, so it sees the frozen
                    // state.
                    objAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(objORDER.ClientId);
                    objAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(objORDER.IntRespHeader.ExcgId);
                    objAutoRefresh.isTradesOrConfimation = false;
                    objAutoRefresh.ProductType = Convert.ToString(objORDER.ProductID);
                    objAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(objORDER.SecurityId);
                    objAutoRefresh.Segment = Convert.ToString(objORDER.IntRespHeader.Segment);
                    UpdateOrsers(objAutoRefresh);
                }
            }
            catch (Exception EX)
            {
                // Any failure in the D, F or G branch or in the instruction update reaches the
                // caller here, and the refresh above is skipped.
                throw EX;
            }


        }

        /// <summary>
        /// Records a trade confirmation through TrdInsert; transcode is used only in the log text.
        /// </summary>
        private void ExchTrdConf(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            InteractiveStructure.MS_TRADE_CONF_RESP objORDER = new InteractiveStructure.MS_TRADE_CONF_RESP();
            objORDER = StructureFactory<InteractiveStructure.MS_TRADE_CONF_RESP>.GetStructure(dbDataReceived.pbyteReceived);
            objORDER.twiddle();
            // The received message is logged before any processing, so even a failed or
            // refresh-only message leaves a trace.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate: ExchTrdConf :" + transcode.ToString(), clsBALCommon.gobjclsFunction.StructureToString(objORDER));
            try
            {
                //To address the issue of refreshing orders instead of trades
                if (objORDER.D2C1Flag == 'Y')
                {

                    clsConstantsEnums.AutoRefreshParameters objAutoRefresh;
                    objAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(objORDER.ClientId);
                    objAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(objORDER.IntRespHeader.ExcgId);
                    // true marks a trade refresh, unlike OrderFreeze.
                    objAutoRefresh.isTradesOrConfimation = true;
                    objAutoRefresh.ProductType = Convert.ToString(objORDER.ProductID);
                    objAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(objORDER.SecurityId);
                    objAutoRefresh.Segment = Convert.ToString(objORDER.IntRespHeader.Segment);

                    UpdateOrsers(objAutoRefresh);
                    // The refresh path is logged at critical level although no exception is
                    // involved.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate:ExchTrdConf", "", null, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

                    return;
                }
            }
            catch (Exception ex)
            {
                // A failed refresh is logged and swallowed; control falls to the next block, which
                // returns for 'Y', so TrdInsert never runs for these messages.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchTrdConf", "Auto Refresh", ex, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            try
            {
                if (objORDER.D2C1Flag == 'Y')
                {
                    return;
                }

                // TrdInsert does the trade write; the log below runs only if it returns normally.
                TrdInsert(objORDER);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate:ExchTrdConf", "", null, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
            catch (Exception ex)
            {
                // On failure the segment's counter on gobjclsVariable is raised and Beep runs
                // three times; for G or any other segment nothing is counted or beeped, and only
                // the log below records it.
                if (objORDER.IntRespHeader.Segment == 'E')
                {
                    clsBALCommon.gobjclsVariable.EquCount++;
                    // The Beep arguments are identical in every segment branch here and in
                    // ExchTrdCanConf.
                    for (int i = 0; i < 3; i++)
                        Beep(0x258, 0x320);
                }
                else if (objORDER.IntRespHeader.Segment == 'D')
                {
                    for (int i = 0; i < 3; i++)
                        Beep(0x258, 0x320);
                    // In the D branch the counter rises after the beeps rather than before; the
                    // end state is the same.
                    clsBALCommon.gobjclsVariable.DrvCount++;
                }
                else if (objORDER.IntRespHeader.Segment == 'F')
                {
                    clsBALCommon.gobjclsVariable.CdxCount++;
                    for (int i = 0; i < 3; i++)
                        Beep(0x258, 0x320);
                }
                // Logged for every segment, after the counter and beeps, and the exception is not
                // rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchTrdConf", "", ex, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Handles trade cancellation confirmations like ExchTrdConf, but calls TrdCanUpdate and
        /// writes no log on success.
        /// </summary>
        private void ExchTrdCanConf(dbEntry dbDataReceived, clsConstantsEnums.EnumInternalTranscode transcode)
        {
            InteractiveStructure.MS_TRADE_CONF_RESP objORDER = new InteractiveStructure.MS_TRADE_CONF_RESP();
            objORDER = StructureFactory<InteractiveStructure.MS_TRADE_CONF_RESP>.GetStructure(dbDataReceived.pbyteReceived);
            objORDER.twiddle();
            // Logged before processing, with transcode used only in the text.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DbUpdate: ExchTrdCanConf :" + transcode.ToString(), clsBALCommon.gobjclsFunction.StructureToString(objORDER));
            try
            {
                //To address the issue of refreshing orders instead of trades
                if (objORDER.D2C1Flag == 'Y')
                {

                    clsConstantsEnums.AutoRefreshParameters objAutoRefresh;
                    objAutoRefresh.Client = clsBALCommon.gobjclsFunction.getString(objORDER.ClientId);
                    objAutoRefresh.Exch = clsBALCommon.gobjclsFunction.getString(objORDER.IntRespHeader.ExcgId);
                    // true marks a trade refresh, as in ExchTrdConf.
                    objAutoRefresh.isTradesOrConfimation = true;
                    objAutoRefresh.ProductType = Convert.ToString(objORDER.ProductID);
                    objAutoRefresh.SecurityId = clsBALCommon.gobjclsFunction.getString(objORDER.SecurityId);
                    objAutoRefresh.Segment = Convert.ToString(objORDER.IntRespHeader.Segment);
                    UpdateOrsers(objAutoRefresh);
                    // Returns before the update block, so the cancellation is never applied for
                    // 'Y' messages.
                    return;
                }
            }
            catch (Exception ex)
            {
                // A failed refresh is logged and processing continues to the guard below, which
                // returns for 'Y'.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchTrdCanConf", "Auto Refresh", ex, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            try
            {

                if (objORDER.D2C1Flag == 'Y')
                {

                    return;
                }

                // TrdCanUpdate applies the cancellation; any exception from it reaches the catch
                // below.
                TrdCanUpdate(objORDER);

            }
            catch (Exception ex)
            {
                // The same per-segment counters and beeps as in ExchTrdConf, so cancellation
                // failures add to the same counts.
                if (objORDER.IntRespHeader.Segment == 'E')
                {
                    clsBALCommon.gobjclsVariable.EquCount++;
                    for (int i = 0; i < 3; i++)
                        Beep(0x258, 0x320);
                }
                else if (objORDER.IntRespHeader.Segment == 'D')
                {
                    for (int i = 0; i < 3; i++)
                        Beep(0x258, 0x320);
                    clsBALCommon.gobjclsVariable.DrvCount++;
                }
                else if (objORDER.IntRespHeader.Segment == 'F')
                {
                    clsBALCommon.gobjclsVariable.CdxCount++;
                    for (int i = 0; i < 3; i++)
                        Beep(0x258, 0x320);
                }
                // Logged for every segment, and the exception is not rethrown to the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "DbUpdate:ExchTrdCanConf", "", ex, clsBALCommon.gobjclsFunction.StructureToString(objORDER), clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }


    }
}

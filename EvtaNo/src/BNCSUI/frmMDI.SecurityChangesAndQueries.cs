/*
 * Applies security-ID changes from pipe-delimited files to local database tables, and builds
 * fixed-width binary query requests for the order server. SecurityUpdate first picks the
 * table/column pairs to touch from the segment flags and user type in clsVariables. It then reads
 * the file, where each line maps an old ID (field 0) to a new ID (field 1), and runs one update
 * per pair. UpdateSecurityMasterDelta reads a second file that sets ISIN, collateral flag and
 * haircut in the security master. The two query senders fill a request structure, pad each char
 * field to its width, call Twiddle, serialize the raw bytes and hand them to SendDataToOrs.
 */
using System;
using System.Collections.Generic;
using RaldeVia.MiraVex;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Compression;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Renames security IDs across local tables from the file at Filename. If the file does not
        /// exist, nothing happens. Any exception is logged and not rethrown, so updates already run
        /// for earlier lines and tables stay in place and the remaining lines are skipped.
        /// </summary>
        private void SecurityUpdate(string Filename)
        {
            try
            {
                string lsRecord;
                string lsSqlQuery = string.Empty;
                System.IO.StreamReader fileBhavCopyEQBSE = null;
                string[] SecurityChange;

                // List of table/column pairs to rewrite. For each record, the updates run in the
                // order the pairs are added here.
                List<clsConstantsEnums.UpdateTable> objSecDet = new List<clsConstantsEnums.UpdateTable>();
                clsConstantsEnums.UpdateTable oUdateSecId = new clsConstantsEnums.UpdateTable();
                char[] delimiterChars = { '|' };

                // Taken when at least one cash flag (NSE or BSE) is set and at least one
                // derivative flag is clear. For example, NSE on, NSEDrv on and BSE and BSEDrv off
                // gives this branch, because BSEDrv is false. Unlike the final else, this list has
                // no VOLATALITY or gsMW_SCREEN_INFO_TAB entry.
                if ((!clsVariables.gblnNSEDrv || !clsVariables.gblnBSEDrv) && (clsVariables.gblnNSE || clsVariables.gblnBSE))
                {
                    oUdateSecId.TableName = _securityMaster; oUdateSecId.FieldName = "SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PORTFOLIO_LDB"; oUdateSecId.FieldName = "PL_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = _portfolioMaster; oUdateSecId.FieldName = "PM_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_CONDITIONS"; oUdateSecId.FieldName = "CON_SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_ORDERS"; oUdateSecId.FieldName = "PT_SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_ORDERS"; oUdateSecId.FieldName = "PT_INT_SECID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_WTCH_TAB"; oUdateSecId.FieldName = "ARBTG_WTCH_SYMBOL1"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_WTCH_TAB"; oUdateSecId.FieldName = "ARBTG_WTCH_SYMBOL2"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_STRATEGY"; oUdateSecId.FieldName = "ARBTG_SYMBOL1"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_STRATEGY"; oUdateSecId.FieldName = "ARBTG_SYMBOL2"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "SYSTEM_MESSAGES"; oUdateSecId.FieldName = "SM_SECID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ALERT_PORTFOLIO"; oUdateSecId.FieldName = "ALTP_SYMBOL_TYPE"; objSecDet.Add(oUdateSecId);
                    // User types "H" and "T" also get the offline, order-trade, history and floppy
                    // order tables added.
                    if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                    {
                        oUdateSecId.TableName = "EQUITY_ORDERS_OFFLINE"; oUdateSecId.FieldName = "ORDO_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                        oUdateSecId.TableName = _ordersTradesE; oUdateSecId.FieldName = "ORD_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                        oUdateSecId.TableName = "ORDERS_HISTORY"; oUdateSecId.FieldName = "ORD_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                        oUdateSecId.TableName = "EQUITY_FLOPPY_ORDERS"; oUdateSecId.FieldName = "FO_SYMBOL"; objSecDet.Add(oUdateSecId);
                    }
                }
                else if ((!clsVariables.gblnNSE && !clsVariables.gblnBSE) && (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv))
                {
                    // Taken only when both cash flags are clear and at least one derivative flag
                    // is set. This list adds VOLATALITY but has no SYSTEM_MESSAGES,
                    // ALERT_PORTFOLIO or user-type entries.
                    oUdateSecId.TableName = _securityMaster; oUdateSecId.FieldName = "SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PORTFOLIO_LDB"; oUdateSecId.FieldName = "PL_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = _portfolioMaster; oUdateSecId.FieldName = "PM_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "VOLATALITY"; oUdateSecId.FieldName = "SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_CONDITIONS"; oUdateSecId.FieldName = "CON_SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_ORDERS"; oUdateSecId.FieldName = "PT_INT_SECID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_ORDERS"; oUdateSecId.FieldName = "PT_SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_WTCH_TAB"; oUdateSecId.FieldName = "ARBTG_WTCH_SYMBOL1"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_WTCH_TAB"; oUdateSecId.FieldName = "ARBTG_WTCH_SYMBOL2"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_STRATEGY"; oUdateSecId.FieldName = "ARBTG_SYMBOL1"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_STRATEGY"; oUdateSecId.FieldName = "ARBTG_SYMBOL2"; objSecDet.Add(oUdateSecId);
                }
                else
                {
                    // Covers the rest, such as both derivative flags set with a cash flag set, or
                    // no flags set at all. It is the widest list.
                    oUdateSecId.TableName = _securityMaster; oUdateSecId.FieldName = "SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "gsMW_SCREEN_INFO_TAB"; oUdateSecId.FieldName = "SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PORTFOLIO_LDB"; oUdateSecId.FieldName = "PL_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = _portfolioMaster; oUdateSecId.FieldName = "PM_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "VOLATALITY"; oUdateSecId.FieldName = "SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_CONDITIONS"; oUdateSecId.FieldName = "CON_SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_ORDERS"; oUdateSecId.FieldName = "PT_INT_SECID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "PT_ORDERS"; oUdateSecId.FieldName = "PT_SYMBOL"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_WTCH_TAB"; oUdateSecId.FieldName = "ARBTG_WTCH_SYMBOL1"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_WTCH_TAB"; oUdateSecId.FieldName = "ARBTG_WTCH_SYMBOL2"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_STRATEGY"; oUdateSecId.FieldName = "ARBTG_SYMBOL1"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ARBTG_STRATEGY"; oUdateSecId.FieldName = "ARBTG_SYMBOL2"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "SYSTEM_MESSAGES"; oUdateSecId.FieldName = "SM_SECID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "ALERT_PORTFOLIO"; oUdateSecId.FieldName = "ALTP_SYMBOL_TYPE"; objSecDet.Add(oUdateSecId);
                    if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                    {
                        oUdateSecId.TableName = "EQUITY_ORDERS_OFFLINE"; oUdateSecId.FieldName = "ORDO_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                        oUdateSecId.TableName = _ordersTradesE; oUdateSecId.FieldName = "ORD_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                        oUdateSecId.TableName = "ORDERS_HISTORY"; oUdateSecId.FieldName = "ORD_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                        oUdateSecId.TableName = "EQUITY_FLOPPY_ORDERS"; oUdateSecId.FieldName = "FO_SYMBOL"; objSecDet.Add(oUdateSecId);
                    }
                }
                // Added whichever branch ran above.
                oUdateSecId.TableName = "ILSementSecurity"; oUdateSecId.FieldName = "BDD_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                // For "H" and "T" users this adds to the branch's own user-type entries, so such
                // users can get both sets.
                if (clsVariables.gstrUserType == 'H'.ToString() || clsVariables.gstrUserType == 'T'.ToString())
                {
                    oUdateSecId.TableName = "ORDER_SLICING"; oUdateSecId.FieldName = "OS_SEM_SMST_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = "AUDIT_TRAIL"; oUdateSecId.FieldName = "OIB_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = _clientOrderBook; oUdateSecId.FieldName = "OIB_SECURITY_ID"; objSecDet.Add(oUdateSecId);
                    oUdateSecId.TableName = _clientOrderBook; oUdateSecId.FieldName = "OIB_SYMBOL"; objSecDet.Add(oUdateSecId);
                }

                // A missing file ends the method silently, with no log entry.
                if (System.IO.File.Exists(Filename))
                {
                    // The using statement covers the whole while loop, so the reader is disposed
                    // after the last line or when an exception leaves the loop.
                    using (fileBhavCopyEQBSE = new System.IO.StreamReader(Filename))
                    while ((lsRecord = fileBhavCopyEQBSE.ReadLine()) != null)
                    {
                        // Every field has its single quotes doubled so it can be placed inside a
                        // quoted SQL literal. For example, A'B becomes A''B.
                        SecurityChange = lsRecord.Split(delimiterChars);
                        for (int idx = 0; idx < SecurityChange.Length; idx++)
                            SecurityChange[idx] = SecurityChange[idx].Replace("'", "''");
                        // Lines whose first field contains "*" are skipped. A kept line with fewer
                        // than two fields throws IndexOutOfRangeException at SecurityChange[1].
                        // The outer catch handles it, so the rest of the file is not processed.
                        if (!SecurityChange[0].Contains("*"))
                        {
                            foreach (clsConstantsEnums.UpdateTable objRec in objSecDet)
                            {
                                // This is the generic path for every table except the four handled
                                // below. For record OLD|NEW it builds: Update PT_ORDERS set
                                // PT_SYMBOL = 'NEW' WHERE PT_SYMBOL = 'OLD'.
                                if (objRec.TableName != "SYSTEM_MESSAGES" && objRec.TableName != _securityMaster && objRec.TableName != "ALERT_PORTFOLIO" && objRec.TableName != "gsMW_SCREEN_INFO_TAB")
                                {
                                    lsSqlQuery = "Update " + objRec.TableName + " set " + objRec.FieldName + " = '" + SecurityChange[1] + "' WHERE " + objRec.FieldName + " = '" + SecurityChange[0] + "'";
                                    clsBALCommon.gobjclsFunction.ExecuteNonQuery(lsSqlQuery);
                                }
                                else if (objRec.TableName == "SYSTEM_MESSAGES")
                                {
                                    // Values go in as parameters, so the doubled quotes added
                                    // above are turned back into single quotes first. Without
                                    // this, a value like A'B would be stored as A''B.
                                    object[] objParm = { SecurityChange[1].Replace("''", "'"), SecurityChange[0].Replace("''", "'") };
                                    // Only rows with sm_segment 'E' are renamed.
                                    lsSqlQuery = "Update " + objRec.TableName + " set " + objRec.FieldName + " = @Field1 where " + objRec.FieldName + " = @Field2 and sm_segment ='E'";
                                    clsBALCommon.gobjclsFunction.ExecuteNonQueryOnSystemMsg(lsSqlQuery, objParm);
                                }
                                else if (objRec.TableName == _securityMaster)
                                {
                                    // The master is changed only when field 2 is "N". A record
                                    // without a third field throws here and stops the file. For
                                    // non-derivative rows, both the ID and SYMBOL become the new
                                    // ID. Derivative rows whose asset token equals the old ID are
                                    // then repointed to the new one.
                                    if (SecurityChange[2] == "N")
                                    {
                                        lsSqlQuery = "Update " + objRec.TableName + " set SEM_SMST_SECURITY_ID = '" + SecurityChange[1] + "', SYMBOL = '" + SecurityChange[1] + "' WHERE SEM_SMST_SECURITY_ID = '" + SecurityChange[0] + "' and SEM_DERIVATIVE_FLG = 'N'";
                                        clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSqlQuery);
                                        lsSqlQuery = "Update " + objRec.TableName + " set SEM_ASSET_TOKEN = '" + SecurityChange[1] + "' WHERE SEM_ASSET_TOKEN = '" + SecurityChange[0] + "' and SEM_DERIVATIVE_FLG = 'Y'";
                                        clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSqlQuery);
                                    }

                                }
                                else if (objRec.TableName == "ALERT_PORTFOLIO")
                                {
                                    // Limited to rows whose instrument type is EQUITY, and run
                                    // through CommonDatabaseQuery rather than ExecuteNonQuery.
                                    lsSqlQuery = "Update " + objRec.TableName + " set " + objRec.FieldName + " = '" + SecurityChange[1] + "' WHERE " + objRec.FieldName + " = '" + SecurityChange[0] + "' and altp_instrument_type = 'EQUITY'";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lsSqlQuery);
                                }

                            }
                        }
                    }
                }

            }
            catch (Exception err)
            {
                // Failures are logged as an event with criticality OK, so the caller never sees
                // them.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmMDI", "SecurityUpdate", err, string.Empty, clsConstantsEnums.EnumCriticality.OK, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);

            }
        }

        /// <summary>
        /// Sends an order book or trade book query to the order server. oldORS == 1 selects the
        /// older request layout; any other value uses the newer one, which adds an OrderTypeFilter
        /// field and the interoperability override. Both paths return true, even when an exception
        /// was logged and nothing was sent.
        /// </summary>
        public bool SendQueryRequest(clsConstantsEnums.EnumInternalTranscode lnQryTcode, string lsExchId, string lsBookType, String lsClientId, String lsOrdStat, String lsordertype, string lssegment, string lsProduct, double lsOMSId, string exchseg, double requestOrderNo, int ordTypeFilter)
        {
            if (clsVariables.oldORS == 1)
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_D2C1_QUERY_REQ_OLD m_INT_D2C1_QUERY_REQOld = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_D2C1_QUERY_REQ_OLD();

                try
                {
                    // "ALL" becomes "%" padded to six characters ("%     "). Any other ID is
                    // trimmed and padded, so "NSE" becomes "NSE   ". PadRight only pads, so a
                    // longer value keeps its length.
                    if (lsExchId.Trim().Equals("ALL"))
                    {
                        m_INT_D2C1_QUERY_REQOld.IntReqHeader.ExcgId = "%".PadRight(6).ToCharArray();
                    }
                    else
                    {
                        m_INT_D2C1_QUERY_REQOld.IntReqHeader.ExcgId = lsExchId.Trim().PadRight(6).ToCharArray();
                    }
                    // Convert.ToInt16 of the enum fails if the code is outside the Int16 range.
                    // The exception is caught below and nothing is sent.
                    m_INT_D2C1_QUERY_REQOld.IntReqHeader.InternalTransCode = Convert.ToInt16(lnQryTcode);
                    // The length is the unmanaged size of the whole structure, taken by
                    // Marshal.SizeOf, not the length of any field's contents.
                    m_INT_D2C1_QUERY_REQOld.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(m_INT_D2C1_QUERY_REQOld));
                    m_INT_D2C1_QUERY_REQOld.IntReqHeader.Segment = lssegment.Trim().PadRight(1).ToCharArray();
                    // Each request takes a new number from GetOrderSequenceNumber.
                    m_INT_D2C1_QUERY_REQOld.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    // A non-numeric UserId makes Convert.ToInt32 throw. The exception is logged
                    // and no request is sent.
                    m_INT_D2C1_QUERY_REQOld.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    m_INT_D2C1_QUERY_REQOld.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                    m_INT_D2C1_QUERY_REQOld.BookType = lsBookType.PadRight(2).ToCharArray();
                    // "COVER" is shortened to the single character "V" so it fits the
                    // one-character product field. Other products are only padded, never cut.
                    if (lsProduct.Trim() == "COVER")
                        lsProduct = "V";
                    m_INT_D2C1_QUERY_REQOld.c_ProductId = lsProduct.PadRight(1).ToCharArray();
                    m_INT_D2C1_QUERY_REQOld.ClientId = lsClientId.PadRight(12).ToCharArray();
                    m_INT_D2C1_QUERY_REQOld.OrderStat = lsOrdStat.PadRight(1).ToCharArray();
                    m_INT_D2C1_QUERY_REQOld.OrderType = lsordertype.PadRight(3).ToCharArray();
                    m_INT_D2C1_QUERY_REQOld.c_SourceFlag = "C".PadRight(1).ToCharArray();//DUMMY
                    m_INT_D2C1_QUERY_REQOld.OrderNo = requestOrderNo;

                    // Trade book codes increment gnNetReqRespCounter. Order book, spread,
                    // execution-type and by-message-id codes increment gnReqRespCounter. Any other
                    // code increments neither. The counter rises before serialization, so it stays
                    // raised if the send then throws.
                    switch (lnQryTcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE:
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE_REFRESH:
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE_VAL:
                            clsVariables.gnNetReqRespCounter += 1;
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_ADV:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_REFRESH:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_VAL_ADV:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_VAL:
                        case clsConstantsEnums.EnumInternalTranscode.ORDEROOK_QRY_TCODE_ADV_REFRESH:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_WISE:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_ADV_WISE:
                        case clsConstantsEnums.EnumInternalTranscode.REQUEST_ORD_BOOK:
                            clsVariables.gnReqRespCounter += 1;
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE_EXETYPE:
                        case clsConstantsEnums.EnumInternalTranscode.SPREAD_ORDERBOOK_QRY_TCODE:
                            clsVariables.gnReqRespCounter += 1;
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.REQUEST_ORDERBOOK_BY_MSG_ID:
                        case clsConstantsEnums.EnumInternalTranscode.REQUEST_TRADEBOOK_BY_MSG_ID:
                            clsVariables.gnReqRespCounter += 1;
                            break;
                    }
                    m_INT_D2C1_QUERY_REQOld.ExchSeg = clsBALCommon.gobjclsFunction.ConvertToInt(exchseg);

                    // Twiddle runs on the finished structure. It must come after the last field
                    // assignment and before RawSerialize so that the bytes sent reflect it.
                    m_INT_D2C1_QUERY_REQOld.Twiddle();
                    byte[] bytes = clsBALCommon.RawSerialize(m_INT_D2C1_QUERY_REQOld);
                    // The send goes through the global clsMain.gobjFrmMdi instance, not through
                    // this.
                    clsMain.gobjFrmMdi.SendDataToOrs(bytes);

                }
                catch (Exception err1)
                {
                    // Old-layout failures are logged under the name SendQueryRequestOld, which
                    // separates them from the newer path.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmMDI", "SendQueryRequestOld", err1, string.Empty, clsConstantsEnums.EnumCriticality.OK, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
                }
            }
            else
            {

                // Newer layout. It follows the same steps as the old one, plus the order-type
                // override, a log of the order type and the OrderTypeFilter field.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_D2C1_QUERY_REQ m_INT_D2C1_QUERY_REQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_D2C1_QUERY_REQ();
                try
                {
                    if (lsExchId.Trim().Equals("ALL"))
                    {
                        m_INT_D2C1_QUERY_REQ.IntReqHeader.ExcgId = "%".PadRight(6).ToCharArray();
                    }
                    else
                    {
                        m_INT_D2C1_QUERY_REQ.IntReqHeader.ExcgId = lsExchId.Trim().PadRight(6).ToCharArray();
                    }
                    m_INT_D2C1_QUERY_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(lnQryTcode);
                    m_INT_D2C1_QUERY_REQ.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(m_INT_D2C1_QUERY_REQ));
                    m_INT_D2C1_QUERY_REQ.IntReqHeader.Segment = lssegment.Trim().PadRight(1).ToCharArray();
                    m_INT_D2C1_QUERY_REQ.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    m_INT_D2C1_QUERY_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    m_INT_D2C1_QUERY_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                    m_INT_D2C1_QUERY_REQ.BookType = lsBookType.PadRight(2).ToCharArray();
                    if (lsProduct.Trim() == "COVER")
                        lsProduct = "V";
                    m_INT_D2C1_QUERY_REQ.c_ProductId = lsProduct.PadRight(1).ToCharArray();
                    m_INT_D2C1_QUERY_REQ.ClientId = lsClientId.PadRight(12).ToCharArray();
                    m_INT_D2C1_QUERY_REQ.OrderStat = lsOrdStat.PadRight(1).ToCharArray();
                    // When Interoperability and ViewDetails are both set, the order type is forced
                    // to "ALL" and lsordertype is ignored.
                    if (clsBALCommon.gobjclsVariable.Interoperability && clsBALCommon.gobjclsVariable.ViewDetails)
                    {
                        m_INT_D2C1_QUERY_REQ.OrderType = "ALL".PadRight(3).ToCharArray();
                    }
                    else
                    {
                        m_INT_D2C1_QUERY_REQ.OrderType = lsordertype.PadRight(3).ToCharArray();
                    }
                    // Logs the order type as it actually sits in the structure, after the override
                    // above.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmMDI : SendQueryRequest ", "OrderType sent as : " + clsBALCommon.gobjclsFunction.getString(m_INT_D2C1_QUERY_REQ.OrderType));
                    m_INT_D2C1_QUERY_REQ.c_SourceFlag = "C".PadRight(1).ToCharArray();//DUMMY
                    m_INT_D2C1_QUERY_REQ.OrderNo = requestOrderNo;

                    switch (lnQryTcode)
                    {
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE:
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE_REFRESH:
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE_VAL:
                            clsVariables.gnNetReqRespCounter += 1;
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_ADV:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_REFRESH:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_VAL_ADV:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_VAL:
                        case clsConstantsEnums.EnumInternalTranscode.ORDEROOK_QRY_TCODE_ADV_REFRESH:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_WISE:
                        case clsConstantsEnums.EnumInternalTranscode.ORDERBOOK_QRY_TCODE_ADV_WISE:
                        case clsConstantsEnums.EnumInternalTranscode.REQUEST_ORD_BOOK:
                            clsVariables.gnReqRespCounter += 1;
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.TRADEBOOK_QRY_TCODE_EXETYPE:
                        case clsConstantsEnums.EnumInternalTranscode.SPREAD_ORDERBOOK_QRY_TCODE:
                            clsVariables.gnReqRespCounter += 1;
                            break;
                        case clsConstantsEnums.EnumInternalTranscode.REQUEST_ORDERBOOK_BY_MSG_ID:
                        case clsConstantsEnums.EnumInternalTranscode.REQUEST_TRADEBOOK_BY_MSG_ID:
                            clsVariables.gnReqRespCounter += 1;
                            break;
                    }
                    m_INT_D2C1_QUERY_REQ.ExchSeg = clsBALCommon.gobjclsFunction.ConvertToInt(exchseg);
                    // The explicit cast to short does not range-check here unless the build
                    // enables checked arithmetic.
                    m_INT_D2C1_QUERY_REQ.OrderTypeFilter = (short)ordTypeFilter;
                    m_INT_D2C1_QUERY_REQ.Twiddle();
                    byte[] bytes = clsBALCommon.RawSerialize(m_INT_D2C1_QUERY_REQ);
                    clsMain.gobjFrmMdi.SendDataToOrs(bytes);

                }
                catch (Exception err)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmMDI", "SendQueryRequest", err, string.Empty, clsConstantsEnums.EnumCriticality.OK, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
                }
            }
            // Reached after success or after a logged exception, so the return value cannot tell
            // the caller whether the request went out.
            return true;
        }

        /// <summary>
        /// Sends a GTD order book query using the same fill, Twiddle, serialize and send sequence,
        /// but it touches no request counters. It returns true whether or not an exception was
        /// logged.
        /// </summary>
        public bool SendGTDOrderBookQueryRequest(clsConstantsEnums.EnumInternalTranscode lnQryTcode, string lsExchId, string lsClientId, string lssegment, string lsSecurityId, string lsstatus, string exchseg, string lsProduct, string lsSourceFlag)
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_REQ m_INT_GTDT_ORD_BOOK_REQ = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_GTDT_ORD_BOOK_REQ();

            try
            {
                // Same exchange rule as SendQueryRequest: "ALL" becomes "%" padded to six
                // characters.
                if (lsExchId.Trim().Equals("ALL"))
                {
                    m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.ExcgId = "%".PadRight(6).ToCharArray();
                }
                else
                {
                    m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.ExcgId = lsExchId.Trim().PadRight(6).ToCharArray();
                }
                m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(lnQryTcode);
                m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(m_INT_GTDT_ORD_BOOK_REQ));
                // Only the first character of lssegment is used, so "XY" sends "X". An empty
                // string makes Substring throw, and the exception is logged without sending.
                m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.Segment = lssegment.Substring(0, 1).Trim().PadRight(1).ToCharArray();
                m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                m_INT_GTDT_ORD_BOOK_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                m_INT_GTDT_ORD_BOOK_REQ.ExchSeg = clsBALCommon.gobjclsFunction.ConvertToInt(exchseg);
                m_INT_GTDT_ORD_BOOK_REQ.ClientId = lsClientId.PadRight(12).ToCharArray();
                // The client and security IDs are padded to twelve characters. Longer values are
                // not shortened.
                m_INT_GTDT_ORD_BOOK_REQ.SecurityId = lsSecurityId.PadRight(12).ToCharArray();
                // Status keeps only its first character, and an empty status throws the same way
                // as an empty segment.
                m_INT_GTDT_ORD_BOOK_REQ.Status = lsstatus.Substring(0, 1).PadRight(1).ToCharArray();
                m_INT_GTDT_ORD_BOOK_REQ.C_SourceFlag = "C".PadRight(1).ToCharArray();//DUMMY
                m_INT_GTDT_ORD_BOOK_REQ.C_Product_Id = lsProduct.PadRight(1).ToCharArray();
                // The reserve field is filled with twelve spaces.
                m_INT_GTDT_ORD_BOOK_REQ.Reserve = "".PadRight(12).ToCharArray();
                // Twiddle must follow every assignment and precede serialization, for the same
                // reason as in SendQueryRequest.
                m_INT_GTDT_ORD_BOOK_REQ.Twiddle();
                byte[] bytes = clsBALCommon.RawSerialize(m_INT_GTDT_ORD_BOOK_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(bytes);

            }
            catch (Exception err)
            {
                // The entry is logged under the name SendQueryRequest, the same name used by the
                // newer-layout path there.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmMDI", "SendQueryRequest", err, string.Empty, clsConstantsEnums.EnumCriticality.OK, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);
            }
            return true;

        }


        /// <summary>
        /// Updates the ISIN, collateral flag and haircut of security master rows from a
        /// pipe-delimited file with fields security ID, ISIN, flag and haircut. A missing file does
        /// nothing. Exceptions are logged and stop processing of the remaining lines.
        /// </summary>
        private void UpdateSecurityMasterDelta(string Filename)
        {
            try
            {
                string lsRecord;
                string lsSqlQuery = string.Empty;
                System.IO.StreamReader fileBhavCopyEQBSE = null;
                string[] SecurityChange;

                char[] delimiterChars = { '|' };

                if (System.IO.File.Exists(Filename))
                {
                    using (fileBhavCopyEQBSE = new System.IO.StreamReader(Filename))
                    while ((lsRecord = fileBhavCopyEQBSE.ReadLine()) != null)
                    {
                        // Here quotes are escaped per field below rather than for every field at
                        // once, and the haircut is never escaped.
                        SecurityChange = lsRecord.Split(delimiterChars);
                        // Lines whose first field contains "*" are skipped. A kept line with fewer
                        // than four fields throws IndexOutOfRangeException and ends the file.
                        if (!SecurityChange[0].Contains("*"))
                        {
                                string strsecurity = SecurityChange[0].Replace("'", "''");
                                string strisin = SecurityChange[1].Replace("'", "''");
                                string strcollflg = SecurityChange[2].Replace("'", "''");
                                string strhaircut = SecurityChange[3];
                                double haircut;
                                // A haircut that does not parse as an invariant-culture number
                                // skips only this line. Because the value has passed this check,
                                // its raw text can go into the query unquoted.
                                if (!double.TryParse(strhaircut, NumberStyles.Float, CultureInfo.InvariantCulture, out haircut))
                                    continue;
                            lsSqlQuery = "Update " + _securityMaster + " set ISIN = '" + strisin + "', COLLATERAL_FLAG = '" + strcollflg + "', HAIRCUT = " + strhaircut.Trim() + " WHERE SEM_SMST_SECURITY_ID = '" + strsecurity + "' AND SEM_EXM_EXCH_ID in ('NSE','BSE')";
                                clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSqlQuery);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are logged with criticality OK and not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmMDI", "UpdateSecurityMasterDelta", err, string.Empty, clsConstantsEnums.EnumCriticality.OK, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.DATABASE);

            }
        }
    }
}

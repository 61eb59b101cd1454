/*
 * Copies client data received from the server into the local SQLite tables and sets the
 * session-wide client globals in clsVariables. SetOWSClientGlobalVariables reads CLIENT_MASTER
 * back into those globals, so it gives results only after TcpUpdateOWSClientMaster has filled that
 * table. Each TcpUpdate method follows the same pattern: optionally clear the table, insert one
 * parameterised row per received record, then call UpdateHistoryTable. A record that fails to
 * insert is logged and skipped. Any other exception is caught and logged through LogInformation
 * and never reaches the caller. DeleteClientRelatedDetails clears the same tables and the cached
 * settlement rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Data;

using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// This class is used to all the functions related to the forms FrmPasswdExpired,frmClientAuthSuccess,FrmOneTimePassword,FrmSetNewPasswd
    /// </summary>
    public class clsClientAuthentication
    {

        /// <summary>
        /// Holds no state. Every method works only on the shared objects in clsBALCommon and
        /// clsVariables.
        /// </summary>
        public clsClientAuthentication()
        {

        }

        /// <summary>
        /// Removes every row from SYSTEM_MESSAGES. The query has no WHERE clause, so messages from
        /// all sources are dropped.
        /// </summary>
        public void DeleteSystemMessages()
        {
            try
            {
                string strDelSystemMSgs;

                strDelSystemMSgs = "Delete from SYSTEM_MESSAGES";
                clsBALCommon.gobjclsSystemMessages.ExecuteQueryOnSystemMsg(strDelSystemMSgs);

                Convert.ToDateTime("31/12/1980 12:00:00 AM");
            }
            catch (Exception exc)
            {
                // Errors are logged as critical and are not rethrown, so the caller cannot tell
                // whether the delete ran.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "DeleteSystemMessages", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Sets the client type and remote client name for the current client from the local
        /// CLIENT_MASTER table. For clients of type "NR" it also caches their bank rows.
        /// </summary>
        public void SetOWSClientGlobalVariables()
        {
            try
            {
                DataTable dtData = new DataTable();
                // The id is placed directly inside a quoted SQL literal, so each single quote is
                // doubled to keep the literal closed; for example O'Neil becomes O''Neil. A null
                // id becomes an empty string, which matches no row.
                string strClientId = (clsVariables.gstrClientId ?? string.Empty).Replace("'", "''");
                string strQuery = "Select CM_CLIENT_TYPE , CM_NAME from CLIENT_MASTER where CM_ENTITY_ID = '" + strClientId + "'";
                dtData = clsBALCommon.gobjSqlLiteDB.ExecuteReader(strQuery);
                // Reads only the first row. If the client is missing from CLIENT_MASTER, indexing
                // Rows[0] throws, the catch below logs it, and both globals keep their earlier
                // values.
                clsVariables.gstrOWSClientType = dtData.Rows[0]["CM_CLIENT_TYPE"].ToString();
                clsVariables.gstrRemoteClient = dtData.Rows[0]["cm_name"].ToString();
                // Only "NR" clients refresh dtBankSettlementDetails. For any other type the global
                // keeps whatever it held before, until DeleteClientRelatedDetails clears it.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // Loads only bank rows whose EBD_STATUS is 'E' and keeps just their
                    // residential status column. The client id uses the same doubled-quote
                    // escaping as the query above.
                    clsVariables.dtBankSettlementDetails = clsBALCommon.gobjSqlLiteDB.ExecuteReader("SELECT EBD_RES_STATUS from ENTITY_BANK_DETAILS where EBD_EM_ENTITY_ID = '" + strClientId + "' and EBD_STATUS = 'E'");
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "SetOWSClientGlobalVariables", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }


        /// <summary>
        /// Writes every bank account carried in the received responses into ENTITY_BANK_DETAILS.
        /// Each row gets a serial number that continues on from the highest one already stored.
        /// </summary>
        public void TcpUpdateEntityBankDetails(ref List<INT_OWS_CLIENT_BANK_DETAILS_RESP> lstArrOWSCliBankdl)
        {
            int idx = 0;
            object[] parameters = null;
            try
            {
                // For the operator user type the table is emptied first, so it ends up holding
                // only this response. For any other user type the new rows are added to the
                // existing ones.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from ENTITY_BANK_DETAILS");
                }
                int rownum = 0;
                // MAX over an empty table still returns one row, holding NULL. Its ToString is
                // empty text, so the starting serial then depends on how ConvertToInt treats an
                // empty string.
                DataTable dtEntityBankDetailsRownum = clsBALCommon.gobjSqlLiteDB.ExecuteReader("SELECT MAX(EBD_ACC_SERIAL_NO) FROM ENTITY_BANK_DETAILS");
                if (dtEntityBankDetailsRownum != null && dtEntityBankDetailsRownum.Rows.Count > 0)
                {
                    rownum = clsBALCommon.gobjclsFunction.ConvertToInt(dtEntityBankDetailsRownum.Rows[0][0].ToString());
                }
                else
                {
                    rownum = 0;
                }
                // Worked serial numbering: if the stored maximum is 7 and two responses carry 2
                // and 3 accounts, the inserted rows get EBD_ACC_SERIAL_NO 8, 9, 10, 11 and 12 in
                // list order.
                for (idx = 0; idx <= lstArrOWSCliBankdl.Count - 1; idx++)
                {
                    int idx1 = 0;
                    // NoofRecs, not the SubBankDetails length, decides how many accounts are read
                    // from each response. It must not exceed that array's length: an index error
                    // here falls outside the per-row try, so the outer catch ends the whole method
                    // and the history update is skipped.
                    for (idx1 = 0; idx1 <= (lstArrOWSCliBankdl[idx].NoofRecs - 1); idx1++)
                    {
                        rownum++;
                        // The values follow the same order as the columns and @ names in the
                        // insert below; keep the two in step when adding or moving a field. The
                        // serial number is passed as an int, and POA eligibility as the text of
                        // its value.
                        parameters = new object[] {
                        clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].AccountNo),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].BankCode),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].AccountStatus),
                        clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].CompanyId),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].AccCustId),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].AccType),
                        clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].DefaultAcc),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].EntityId),rownum,clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].ResStatus),
                        lstArrOWSCliBankdl[idx].SubBankDetails[idx1].POAEligibility.ToString(),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].IFSCCode),
                            clsBALCommon.gobjclsFunction.getString(lstArrOWSCliBankdl[idx].SubBankDetails[idx1].PANNumber)
                            
                    };
                        // Catches insert failures one row at a time, so a single bad account does
                        // not stop the rest of the batch from loading.
                        try
                        {
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtEntBnkDet", "insert into ENTITY_BANK_DETAILS ( EBD_ACC_NUMBER "
                            + " , EBD_BM_BANK_CODE , EBD_STATUS , EBD_COMPANY_ID , EBD_ACC_CUSTOMER_ID , EBD_ACC_TYPE , EBD_DEFAULT_AC , EBD_EM_ENTITY_ID"
                            + " , EBD_ACC_SERIAL_NO , EBD_RES_STATUS , EBD_POA_STATUS , EBD_IFSC_CODE , EBD_PAN_NO  ) values (  @EBD_ACC_NUMBER "
                            + ",  @EBD_BM_BANK_CODE ,  @EBD_STATUS ,  @EBD_COMPANY_ID ,  @EBD_ACC_CUSTOMER_ID ,  @EBD_ACC_TYPE ,  @EBD_DEFAULT_AC "
                            + ",  @EBD_EM_ENTITY_ID ,  @EBD_ACC_SERIAL_NO ,  @EBD_RES_STATUS,  @EBD_POA_STATUS ,  @EBD_IFSC_CODE ,  @EBD_PAN_NO ) ", ref parameters);
                        }
                        catch (Exception Ex)
                        {
                            // The log includes the whole response entry that holds the failing
                            // account, not only the account itself, to help locate the bad record.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateEntityBankDetails", "TcpUpdateEntityBankDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSCliBankdl[idx]) + Environment.NewLine + "Error:" + Ex.Message);
                        }

                    }
                }
                // Runs after the loop even if some inserts failed, so the history table marks
                // ENTITY_BANK_DETAILS as refreshed today either way.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_BANK_DETAILS", true, 0, Microsoft.VisualBasic.DateAndTime.Today.ToString());

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateEntityBankDetails", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }


        /// <summary>
        /// Replaces the contents of ENTITY_UPI_DETAILS with the UPI ids carried in the responses.
        /// It is static, unlike the other loaders in this class, and keeps no serial number.
        /// </summary>
        public static void TcpUpdateEntityUpiDetails(ref List<INT_OWS_CLIENT_UPI_DETAILS_RESP> lstArrOWSCliUpidl)
        {
            int idx = 0;
            object[] parameters = null;
            try
            {
                // Runs for every user type, unlike the bank and DP loaders, so the UPI table
                // always holds only the latest response. An empty list leaves the table empty.
                clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from ENTITY_UPI_DETAILS");

                for (idx = 0; idx <= lstArrOWSCliUpidl.Count - 1; idx++)
                {
                    int idx1 = 0;
                    // As with bank details, NoofRecs sets how many SubUPIDetails entries are read,
                    // so it must stay within that array's length.
                    for (idx1 = 0; idx1 <= (lstArrOWSCliUpidl[idx].NoofRecs - 1); idx1++)
                    {
                        // Five values, in the same order as the five columns of the insert below.
                        parameters = new object[] { 
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliUpidl[idx].SubUPIDetails[idx1].UpiId),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliUpidl[idx].SubUPIDetails[idx1].Status),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliUpidl[idx].SubUPIDetails[idx1].BankCode),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliUpidl[idx].SubUPIDetails[idx1].EntityId),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliUpidl[idx].SubUPIDetails[idx1].AccountNo)
                    };
                        try
                        {
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtEntUPIDet", "insert into ENTITY_UPI_DETAILS ( EUD_upi_name "
                            + " , EUD_status , EUD_BANK_CODE , EUD_Client_id , EUD_ACC_NUMBER  ) values ( "
                            + "  @EUD_upi_name ,  @EUD_status ,  @EUD_BANK_CODE ,  @EUD_Client_id ,  @EUD_ACC_NUMBER  ) ", ref parameters);
                        }
                        catch (Exception Ex)
                        {
                            // A failed row is logged together with its parent response entry, and
                            // the loop moves on to the next UPI id.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateEntityUpiDetails", "TcpUpdateEntityUpiDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSCliUpidl[idx]) + Environment.NewLine + "Error:" + Ex.Message);
                        }

                    }
                }
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_UPI_DETAILS", true, 0, Microsoft.VisualBasic.DateAndTime.Today.ToString());
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateEntityUpiDetails", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Loads depository account details from the responses into ENTITY_DP_DETAILS. The table is
        /// cleared first only for the operator user type, the same rule used for bank details.
        /// </summary>
        public void TcpUpdateEntityDPDetails(ref List<INT_OWS_CLIENT_DP_DETAILS_RESP> lstArrOWSCliDPdl)
        {
            try
            {
                int idx = 0;
                object[] parameters = null;
                // The inner try handles nearly every failure itself. The outer catch only sees
                // exceptions that escape the inner catch, such as one thrown while logging.
                try
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from ENTITY_DP_DETAILS");
                    }
                    int rownum = 0;
                    for (idx = 0; idx <= lstArrOWSCliDPdl.Count - 1; idx++)
                    {
                        int idx1 = 0;
                        // NoofRecs controls how many SubDPDetails entries are read per response.
                        // An index error here bypasses the per-row catch and ends the load before
                        // the history update runs.
                        for (idx1 = 0; idx1 <= (lstArrOWSCliDPdl[idx].NoofRecs - 1); idx1++)
                        {
                            rownum++;
                            // Eight values, ordered to match the EDD_ columns of the insert.
                            // Unlike the bank insert, no serial number is included.
                            parameters = new object[] {
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].EntityId),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].DPCode),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].AccountNo),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].AccountType),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].DefaultAcc),
                       clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].AccountStatus),clsBALCommon.gobjclsFunction.getString(lstArrOWSCliDPdl[idx].SubDPDetails[idx1].ResStatus),
                            lstArrOWSCliDPdl[idx].SubDPDetails[idx1].POAEligibility.ToString()
                    };
                            try
                            {
                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtEntDPDet", "insert into ENTITY_DP_DETAILS ( EDD_EM_ENTITY_ID "
                                + " , EDD_DP_CODE , EDD_AC_NO , EDD_AC_TYPE , EDD_DEFAULT_AC , EDD_AC_STATUS , EDD_RES_STATUS , EDD_POA_STATUS  ) values ( "
                                + "  @EDD_EM_ENTITY_ID ,  @EDD_DP_CODE ,  @EDD_AC_NO ,  @EDD_AC_TYPE ,  @EDD_DEFAULT_AC ,  @EDD_AC_STATUS ,  @EDD_RES_STATUS "
                                + ",  @EDD_POA_STATUS  ) ", ref parameters);
                            }
                            catch (Exception Ex)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateEntityDPDetails", "TcpUpdateEntityDPDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSCliDPdl[idx]) + Environment.NewLine + "Error:" + Ex.Message);
                            }

                        }
                    }
                    // Marks the DP table as refreshed today even when some rows failed to insert.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_DP_DETAILS", true, 0, Microsoft.VisualBasic.DateAndTime.Today.ToString());
                }
                catch (Exception exc)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateEntityDPDetails", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            catch (Exception exc1)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateEntityBankDetails", exc1, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Rebuilds CLIENT_MASTER from the received client list and sets the session privilege
        /// flags from each client's privilege string. With several clients, the flags end up
        /// holding the last client's values.
        /// </summary>
        public void TcpUpdateOWSClientMaster(ref List<INT_OWS_CLIENT_DETAILS_RESP> lstArrOWSClidl)
        {
            try
            {
                int idx = 0;
                object[] parameters = null;
                // All six privileges default to "Y". They keep that value if the list is empty or
                // the loop stops before reaching a client's privilege string.
                clsVariables.gstrBuySell = "Y";
                clsVariables.gstrHoldRel = "Y";
                clsVariables.gstrFundTransfer = "Y";
                clsVariables.gstrConvertToDelivery = "Y";
                clsVariables.gstrExercise = "Y";
                clsVariables.gstrPayOut = "Y";

                // Keeps the row whose entity id is 'Dealer' and deletes every other client. An
                // empty response therefore leaves only that row.
                string sDelSql = " Delete  from  CLIENT_MASTER where CM_ENTITY_ID <>'Dealer'";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sDelSql);

                try
                {

                    for (idx = 0; idx <= lstArrOWSClidl.Count - 1; idx++)
                    {
                        // Twenty-three values in the same order as the insert columns. The haircut
                        // percentage, default quantity and decimal points go in unconverted, and
                        // CA client type and KYC are uppercased first.
                        parameters = new object[] {clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aEntityId),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aClientName),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aClientType),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aVerification_Code),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_DP_Avail_Flg),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_RoundTrimFlag),
lstArrOWSClidl[idx].fDP_Haircut_Pct,
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aControllerId),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aNseEquDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aNseDrvDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aBseEquDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aBseDrvDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_aDefExch),
lstArrOWSClidl[idx].iDefQty,
lstArrOWSClidl[idx].iDefDecPts,
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].cEM_IntraProdPriv),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_Rp_Limit_Strategy),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].cFamilyID),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].cAccType),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].cExchClientID),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].cRelationshipManager),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].CAClientType).ToUpper(),
 clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].KYC).ToUpper()};

                        // Characters 1 to 5 of the trimmed privilege string set the five flags,
                        // and character 0 is never read. For example, "ABCDEFG" gives BuySell B,
                        // HoldRel C, FundTransfer D, ConvertToDelivery E, Exercise F. A string
                        // shorter than six characters makes Substring throw before the insert, and
                        // the catch below then ends the whole loop.
                        clsVariables.gstrBuySell = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Substring(1, 1);
                        clsVariables.gstrHoldRel = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Substring(2, 1);
                        clsVariables.gstrFundTransfer = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Substring(3, 1);
                        clsVariables.gstrConvertToDelivery = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Substring(4, 1);
                        clsVariables.gstrExercise = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Substring(5, 1);
                        // The PayOut flag is read only when a seventh character exists. Otherwise
                        // it keeps its earlier value, which is "Y" unless an earlier client in the
                        // list set it.
                        if (clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Length > 6)
                        {
                            clsVariables.gstrPayOut = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[idx].c_ClientPrivilege).Trim().Substring(6, 1);
                        }
                        // Logged before the insert, so the flags appear in the log even if the row
                        // then fails to insert.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateOWSClientMaster", "The Client Privileges are BuySell:" + clsVariables.gstrBuySell + " HoldRel:" + clsVariables.gstrHoldRel + " FundTransfer:" + clsVariables.gstrFundTransfer +
                         " Convert2Delivery:" + clsVariables.gstrConvertToDelivery + " Exercise:" + clsVariables.gstrExercise);

                        try
                        {
                            // Every value is bound through a named parameter, so client names and
                            // ids need no quote escaping here, unlike the queries in
                            // SetOWSClientGlobalVariables.
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtOWSClientMstr", "Insert into client_master(" +
"CM_ENTITY_ID " +
",CM_NAME " +
",CM_CLIENT_TYPE " +
",CM_VERIFICATION_CODE " +
",ED_DP_AVAIL_STAT_FLG " +
",cRoundTrimFlg " +
",ED_DP_HAIRCUT_PCT " +
",CM_CONTROLLER_ID " +
",NSE_Eq_Custodian_Id " +
",NSE_Drv_Custodian_Id " +
",BSE_Eq_Custodian_Id " +
",BSE_Drv_Custodian_Id " +
",Default_Exch " +
",iDiscQty " +
",iDecimalPoints " +
",MARGIN_CC_PRIV_FLAG " +
",RP_LMT_STRATERGY " +
",EM_FAMILY_ID " +
",EM_ACC_TYPE " +
",EM_EXCH_CLIENT_ID " +
",EM_RLTN_MNGR " +
",CM_CA_CLIENT_TYPE" +
                          ",KYC" +
")values(" +
" @CM_ENTITY_ID " +
", @CM_NAME " +
", @CM_CLIENT_TYPE " +
", @CM_VERIFICATION_CODE " +
", @ED_DP_AVAIL_STAT_FLG " +
", @cRoundTrimFlg " +
", @ED_DP_HAIRCUT_PCT " +
", @CM_CONTROLLER_ID " +
", @NSE_Eq_Custodian_Id " +
", @NSE_Drv_Custodian_Id " +
", @BSE_Eq_Custodian_Id " +
", @BSE_Drv_Custodian_Id " +
", @Default_Exch " +
", @iDiscQty " +
", @iDecimalPoints " +
", @MARGIN_CC_PRIV_FLAG " +
", @RP_LMT_STRATERGY " +
", @EM_FAMILY_ID " +
", @EM_ACC_TYPE " +
", @EM_EXCH_CLIENT_ID " +
", @EM_RLTN_MNGR " +
", @CM_CA_CLIENT_TYPE " +
 ", @KYC " +
")", ref parameters);
                        }
                        catch (Exception Ex)
                        {
                            // A failed client row is logged with its full response entry. The
                            // privilege globals already set from that client stay in effect.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateOWSClientMaster", "TcpUpdateOWSClientMaster Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSClidl[idx]) + Environment.NewLine + "Error:" + Ex.Message);
                        }
                    } //End of for
                    // Only reached if no exception escaped the loop. A privilege-string error
                    // skips this history update.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CLIENT_MASTER", true, 0, Microsoft.VisualBasic.DateAndTime.Today.ToString());

                }
                catch (Exception exc)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateOWSClientMaster", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
                }

            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateOWSClientMaster", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }

        /// <summary>
        /// Wipes the locally stored data for the current client: client master rows other than
        /// Dealer, bank and DP details, holder details for some organisations, and the cached
        /// settlement rows.
        /// </summary>
        public void DeleteClientRelatedDetails()
        {
            try
            {
                // The statements run in sequence inside one try. If any delete throws, the ones
                // after it are skipped and the error is only logged.
                string sDelSql = " Delete  from  CLIENT_MASTER where CM_ENTITY_ID <>'Dealer'";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sDelSql);

                sDelSql = "";
                sDelSql = " Delete  from  ENTITY_BANK_DETAILS";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sDelSql);

                sDelSql = "";
                sDelSql = " Delete  from  ENTITY_DP_DETAILS";
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sDelSql);

                // Holder details are deleted only when the organisation is exactly "AXIS", "SBI"
                // or "IDBI". The comparison is case-sensitive, so "Sbi" would not match.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI" || clsVariables.gstrOrganisation == "IDBI")
                {
                    sDelSql = "";
                    sDelSql = " Delete  from  REGISTERED_HOLDERS_DETAILS";
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery(sDelSql);
                }

                // Clear empties the cached DataTable but keeps the object, so code that still
                // holds a reference to it sees zero rows rather than a null.
                if (clsVariables.dtBankSettlementDetails != null)
                {
                    clsVariables.dtBankSettlementDetails.Clear();
                }
            }
            catch (Exception exc)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthhentication", "DeleteClientRelatedDetails", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }


        /// <summary>
        /// This funtion perfoems to update Mutual fund holder details.Deletes regiter holder details table and inserts holder lists which are fetches from OWS sever
        /// and finally updates to DB.
        /// </summary>
        /// <param name="lstArrOWS_MEH">List<MFD_HOLDER_DETAILS_RESP> collectio9n variable.Holds the details of holders.
        ///</param>
        /// <returns>No return type</returns>
        public void TcpUpdateMFHolderDetails(ref List<MFD_HOLDER_DETAILS_RESP> lstArrOWS_MEH)
        {
            // The outer try only catches errors that the inner catch does not handle itself, such
            // as a failure while logging.
            try
            {
                int idx = 0;
                object[] parameters = null;
                try
                {
                    //Delete REGISTERED_HOLDERS_DETAILS table..
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from REGISTERED_HOLDERS_DETAILS");

                    int rownum = 0;
                    for (idx = 0; idx <= lstArrOWS_MEH.Count - 1; idx++)
                    {
                        // The count is kept but never inserted, because REGISTERED_HOLDERS_DETAILS
                        // has no serial column in this insert.
                        rownum++;
                        // The client id is taken from the session global, not from the response,
                        // so every holder row is stamped with the client that is logged in when
                        // this runs.
                        parameters = new object[] {
						clsBALCommon.gobjclsFunction.getString(lstArrOWS_MEH[idx].HolderName),
						clsVariables.gstrClientId, //Client_Id
						clsBALCommon.gobjclsFunction.getString(lstArrOWS_MEH[idx].HolderNomineeType),//NomineeType
						clsBALCommon.gobjclsFunction.getString(lstArrOWS_MEH[idx].NomineeRelation)//Nominee Relation
					};
                        try
                        {
                            // The four values map in order to HOLDERS_NAME, CLIENT_ID,
                            // HOLDER_NOMINEE_TYPE and NOMINEE_RELATION.
                            clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtMEH", "insert into REGISTERED_HOLDERS_DETAILS ( HOLDERS_NAME "
							+ " , CLIENT_ID , HOLDER_NOMINEE_TYPE, NOMINEE_RELATION ) values ( "
							+ "  @HOLDERS_NAME ,  @CLIENT_ID ,  @HOLDER_NOMINEE_TYPE ,  @NOMINEE_RELATION ) ", ref parameters);
                        }
                        catch (Exception Ex)
                        {
                            // Only the index of the failing entry goes into the log, not its
                            // contents, and the loop moves on to the next holder.
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TcpUpdateMFHolderDetails", "TcpUpdateMFHolderDetails Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(idx) + Environment.NewLine + "Error:" + Ex.Message);
                        }

                    }
                    // Records in the history table that the holder table was refreshed today, even
                    // if some rows failed to insert.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("REGISTERED_HOLDERS_DETAILS", true, 0, Microsoft.VisualBasic.DateAndTime.Today.ToString());

                }
                catch (Exception exc)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateMFHolderDetails", exc, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
            catch (Exception exc1)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmClientAuthSuccess", "TcpUpdateMFHolderDetails", exc1, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, System.DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

        }
    }
}

/*
 * Reads bank codes and client bank account rows from BANK_MASTER and ENTITY_BANK_DETAILS, looking
 * them up by bank name and segment. It also maps a bank-details response packet onto its
 * structure. Each lookup catches its own exceptions, logs them as critical and returns a fallback:
 * an empty string or an empty DataTable. Because of this, a failed query looks the same to the
 * caller as a query that found nothing. Bank names and segments are matched as SQL text, with
 * single quotes doubled and null treated as empty.
 */
using System;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    //For Cover Order
    public class clsCoverOrders
    {
        #region Cover Order Declarations
        //For Cover Order
        public struct CoverOrderLimitPrice
        {
            public string ClientId;
            public string InstrumentId;
            public string Indicator;
            public Double MinInterval;
            public Double MaxInterval;
            public Double SLTPLmtAbs;
        }
        #endregion

        public clsCoverOrders()
        {
        }

        /// <summary>
        /// THIS METHOD RETURNS THE BANK CODE OF THE SELECTED BANK
        /// </summary>
        /// <param name="bankName"></param>
        /// <param name="segment"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public string GetBankCode(string bankName, string segment,string clientId)
        {
            // Stays empty if the lookup throws, so an empty code is what the caller receives on
            // any failure.
            string strBankCode = string.Empty;
            try
            {
                string query = string.Empty;
                DataTable resultSet = new DataTable();

                //get the bank code
                query = "SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + (bankName ?? string.Empty).Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + (segment ?? string.Empty).Replace("'", "''") + "'";

                // Only the first matching row is read. If no bank matches, Rows[0] throws, the
                // catch below logs it, and the empty string is returned.
                strBankCode = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query).Rows[0]["BM_BANK_CODE"].ToString();
            }
            catch (Exception Ex)
            {
                // The failure is logged as critical and swallowed rather than rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmCoverOrders", "GetSetBankCode", Ex,string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return strBankCode;
        }

        /// <summary>
        /// THIS METHOD RETURNS THE ACCOUNT NUMBER OF THE CLIENT
        /// </summary>
        /// <param name="bankName"></param>
        /// <param name="segment"></param>
        /// <param name="settId"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public DataTable GetAccNumber(string bankName, string segment, int settId,string clientId)
        {
            // Created up front so that the method returns an empty table, not null, when the query
            // throws.
            DataTable resultSet = new DataTable();
            try
            {
                string query = string.Empty;

                // The subquery must yield one bank code for the name and segment. Rows are kept
                // only when EBD_STATUS is 'E', the trimmed client id matches, and EBD_RES_STATUS
                // equals settId written as text (settId 2 becomes '2'). A null clientId makes Trim
                // throw inside the try, so an empty table is returned.
                query = "SELECT EBD_ACC_NUMBER from entity_bank_details where EBD_BM_BANK_CODE = (select BM_BANK_CODE from bank_master where BM_BANK_NAME = '" + (bankName ?? string.Empty).Replace("'", "''") + "' and BM_SEGMENT_TYPE = '" + (segment ?? string.Empty).Replace("'", "''") + "') AND EBD_STATUS = 'E' and EBD_RES_STATUS = '" + settId + "' AND EBD_EM_ENTITY_ID = '" + clientId.Trim().Replace("'", "''") + "'";

                resultSet = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query);
                return resultSet;

            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmCoverOrders", "GetAccNumber", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
            return resultSet;
        }

        /// <summary>
        /// THIS METHOD RETURNS THE ACCOUNT NUMBER OF THE CLIENT
        /// </summary>
        /// <param name="bankName"></param>
        /// <param name="segment"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public DataTable GetBankDetails(string bankName, string segment, string clientId)
        {
            // Starts as an empty table so the same empty result comes back when the query fails.
            DataTable resultSet = new DataTable();
            try
            {
                string query = string.Empty;

                // Uses the same filter as GetAccNumber but without the EBD_RES_STATUS condition.
                // It also returns EBD_DEFAULT_AC for each account.
                query = "SELECT EBD_ACC_NUMBER , EBD_DEFAULT_AC FROM ENTITY_BANK_DETAILS WHERE EBD_BM_BANK_CODE = (SELECT BM_BANK_CODE FROM BANK_MASTER WHERE BM_BANK_NAME = '" + (bankName ?? string.Empty).Replace("'", "''") + "' AND BM_SEGMENT_TYPE = '" + (segment ?? string.Empty).Replace("'", "''") + "') AND EBD_STATUS = 'E' AND EBD_EM_ENTITY_ID = '" + clientId.Trim().Replace("'", "''") + "'";

                resultSet = clsBALCommon.gobjSqlLiteDB.ExecuteReader(query);
                return resultSet;

            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmCoverOrders", "GetAccNumber", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);

            }
            return resultSet;
        }

        /// <summary>
        /// This method gets the response for getting bank account details
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received(Byte[] data)
        {
            // Any failure while converting the bytes is logged as critical and not rethrown.
            try
            {
                // This instance only supplies its Type to ConvertByteTOStructure, which returns
                // the filled structure assigned on the next line.
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP objRcvdBankDetails = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP();
                objRcvdBankDetails = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_OWS_CLIENT_BANK_DETAILS_RESP)clsBALCommon.ConvertByteTOStructure(data, objRcvdBankDetails.GetType());
                // Twiddle runs after the bytes have been copied into the structure, so it works on
                // the decoded field values.
                objRcvdBankDetails.Twiddle();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmCoverOrders", "mobjSocketLayer_TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
    }
}

/*
 * Reads every ISIN code, security id and series row from the ILSementSecurity table.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
   public class clsILSeries
    {
       /// <summary>
       /// Rows are ordered by ISIN code, then security id; exceptions are rethrown to the caller.
       /// </summary>
       public DataTable GetDataILSementSecurity() 
        {
           DataTable dt=null;
            try
            {
                string sqlSTR = string.Empty;
                sqlSTR = "SELECT ILSementSecurity.BDD_ISIN_CODE, ILSementSecurity.BDD_SECURITY_ID, ILSementSecurity.BDD_SERIES " +
                         " FROM ILSementSecurity  ORDER BY ILSementSecurity.bdd_isin_code,ilsementsecurity.bdd_security_id ";
                dt = clsBALCommon.gobjSqlLiteDB.ExecuteReader(sqlSTR);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;
        }
    }
}

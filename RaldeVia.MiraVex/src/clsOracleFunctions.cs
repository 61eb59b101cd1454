using System;
using System.Data;
using System.Globalization; 

namespace RaldeVia.MiraVex
{
    public class clsOracleFunctions
    {
        #region COMMON : Oracle 
        /*********************************************************************************/
        /// <summary>
        /// Function to get oracle data
        /// </summary>
        /// /// <param name="pstrQuery">string pstrQuery</param>
        /// <returns>Object objReturn.</returns>
        
        public Object CommonDatabaseQuery(String pstrQuery)
        {


            Object objReturn = null;
            DataSet m_data_set = new DataSet();
            m_data_set.Locale = CultureInfo.InvariantCulture; 
            String lstr_query = String.Empty;
         
                   
            try
            {
                // The reader comes from the shared gobjOracleDB connection, so a caller must
                // finish reading before CloseOracleConnection or OpenOracleConnection is called.
                objReturn = clsBALCommon.gobjOracleDB.ExecuteReader("", pstrQuery);
            }

            catch 
            {
                // Rethrows with the original stack trace intact; any failure reaches the caller
                // and null is never returned from here.
                throw;
            }

            return objReturn;
        }

        /// <summary>
        /// Function to close Oracle Connection
        /// </summary>
        /// <returns>none.</returns>
        public void CloseOracleConnection()
        {
            clsBALCommon.gobjOracleDB.Close();
                           
        }

        /// <summary>
        /// Function called before opening the Oracle Connection; closes the current connection
        /// </summary>
        /// <returns>none. </returns>
        public void OpenOracleConnection()
        {
            // Despite the name, this only closes the shared connection and never opens one;
            // callers must not expect a live connection after it returns.
            clsBALCommon.gobjOracleDB.Close();
            
        }
       #endregion
    }
}

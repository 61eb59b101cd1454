/*
 * Reads quick SIP templates by joining QUICK_SIP_TEMPLATE_MASTER to QUICK_SIP_TEMPLATE_DETAILS on
 * the order reference id, either all of them or only those with one template name, and returns the
 * rows as a DataTable; it also carries a settable flag that has no logic of its own here.
 */
using RaldeVia.DrataVex.BcastLib;
using System;
using System.Data;
using System.Linq;

namespace RaldeVia.MiraVex
{
    public class clsQuickSIP
    {
        #region Properties
        /// <summary>
        /// Backing field for PropQuickSIPDetailsQueryRespRecieved; nothing in this class reads or
        /// sets it.
        /// </summary>
        private bool mQuickSIPDetailsQueryRespRecieved;
        #endregion

        #region public Properties
        public bool PropQuickSIPDetailsQueryRespRecieved
        {
            get { return mQuickSIPDetailsQueryRespRecieved; }
            set { mQuickSIPDetailsQueryRespRecieved = value; }
        }
        #endregion

        public DataTable GetQuickSIPdetail()
        {
            DataTable dtQuickSIP = new DataTable();
            string strSQL = string.Empty;
            try
            {
                strSQL = "select * from QUICK_SIP_TEMPLATE_MASTER tm  ,QUICK_SIP_TEMPLATE_DETAILS td   where tm.qstm_sip_order_ref_id = td.qstd_order_ref_id";
                dtQuickSIP = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                return dtQuickSIP;
            }
            catch (Exception ex)
            {
                // Errors are not handled here; they reach the caller.
                throw ex;
            }

        }

        public DataTable GetSpecificQuickSIPdetail(string sipId)
        {
            DataTable dtQuickSIP = new DataTable();
            string strSQL = string.Empty;
            try
            {
                // The argument is matched against the template name column; null becomes an empty
                // name, and each single quote is doubled so it stays inside the SQL literal, e.g.
                // a'b becomes 'a''b'.
                strSQL = "select * from QUICK_SIP_TEMPLATE_MASTER tm , QUICK_SIP_TEMPLATE_DETAILS td where tm.qstm_sip_order_ref_id = td.qstd_order_ref_id and tm.qstm_template_name = '" + (sipId ?? string.Empty).Replace("'", "''") + "'";
                dtQuickSIP = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                return dtQuickSIP;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}

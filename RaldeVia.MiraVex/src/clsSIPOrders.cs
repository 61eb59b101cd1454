/*
 * Loads SIP parameter rows from the SIP_MASTER table into shared static lookup dictionaries on
 * clsConstantsEnums and a few settings on clsVariables, and offers a helper that flashes a form
 * control. FillSIPCollections runs one query per parameter type in a fixed sequence and must
 * finish before any code that reads those dictionaries. Every insert is guarded by ContainsKey, so
 * calling it again only adds new keys and never replaces loaded values. The class also holds
 * public response and screen flags that nothing here reads or changes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
namespace RaldeVia.MiraVex
{
    public  class clsSIPOrders
    {

        #region RESPONSES

        /// <summary>
        /// Set and read only through the property below; no method in this class changes it.
        /// </summary>
        private bool mSIPDetailsQueryRespRecieved = false;
        public bool PropSIPDetailsQueryRespRecieved
        {
            get { return mSIPDetailsQueryRespRecieved; }
            set { mSIPDetailsQueryRespRecieved = value; }
        }


        public bool gbSIPScreenHidden;
        public bool mSIPRespRecieved = false;
        #endregion

        #region FILL COLLECTIONS
        /// <summary>
        /// Runs the queries in order: types, frequencies, statuses, periods, start days, months and
        /// start years, then security limits, caps and servlet. Enabled-only queries fill the Coll
        /// dictionaries. Unfiltered queries fill Map and RevMap, so disabled codes still convert in
        /// both directions.
        /// </summary>
        public void FillSIPCollections()
        {
            string strSQL = string.Empty;
            DataTable dtOutput = new DataTable();

            try
            {
                /// SIP Type Starts here
                strSQL = "Select SM_SIP_PARAM_INT_CODE, SM_IDENTIFICATION_CODE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'SIPTYPE' and SM_ENABLED_FLG = 'Y'";

                // ExecuteReader may return null. Each section checks for that and for zero rows,
                // and then leaves its dictionaries untouched.
                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        // Key and value are both the internal code, so this dictionary acts as a
                        // set of enabled type codes, and a repeated code is skipped.
                        if (!clsConstantsEnums.dictSIPTypeColl.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPTypeColl.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), dr["SM_SIP_PARAM_INT_CODE"].ToString());
                        }
                    }
                }
                // No enabled filter here, so the maps also cover disabled types and their codes
                // still convert both ways.
                strSQL = "Select SM_SIP_PARAM_INT_CODE, SM_IDENTIFICATION_CODE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'SIPTYPE'";
                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        if (!clsConstantsEnums.dictSIPTypeMap.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPTypeMap.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), dr["SM_IDENTIFICATION_CODE"].ToString());
                        }


                        // The reverse map is guarded on its own. If two codes share one
                        // identification code, both forward entries are added, but the reverse
                        // entry keeps the first row's code.
                        if (!clsConstantsEnums.dictSIPTypeRevMap.ContainsKey(dr["SM_IDENTIFICATION_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPTypeRevMap.Add(dr["SM_IDENTIFICATION_CODE"].ToString(), dr["SM_SIP_PARAM_INT_CODE"].ToString());
                        }
                    }
                }
                ///SIP Type ends  here

                ///SIP Freq starts here

                strSQL = "Select SM_SIP_PARAM_INT_CODE, SM_IDENTIFICATION_CODE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'FREQ' and SM_ENABLED_FLG = 'Y'";

                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        // Enabled frequencies only, with key and value both the internal code, as
                        // for types.
                        if (!clsConstantsEnums.dictSIPFreqColl.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPFreqColl.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), dr["SM_SIP_PARAM_INT_CODE"].ToString());
                        }
                    }
                }
                strSQL = "Select SM_SIP_PARAM_INT_CODE, SM_IDENTIFICATION_CODE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'FREQ'";

                // Same two-way mapping as for types, built from every FREQ row whether enabled or
                // not.
                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        if (!clsConstantsEnums.dictSIPFreqMap.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPFreqMap.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), dr["SM_IDENTIFICATION_CODE"].ToString());
                        }

                        if (!clsConstantsEnums.dictSIPFreqRevMap.ContainsKey(dr["SM_IDENTIFICATION_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPFreqRevMap.Add(dr["SM_IDENTIFICATION_CODE"].ToString(), dr["SM_SIP_PARAM_INT_CODE"].ToString());
                        }
                    }
                }

                ///SIP Freq ends here

                //SIP Stats Starts here

                strSQL = "Select SM_SIP_PARAM_INT_CODE, SM_IDENTIFICATION_CODE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'SIP_STATUS' order by SM_SIP_PARAM_ID asc";

                // Rows come back ordered by SM_SIP_PARAM_ID, so when a code repeats, the row with
                // the lowest ID is the one kept in each map.
                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        if (!clsConstantsEnums.dictSIPStatusMap.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPStatusMap.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), dr["SM_IDENTIFICATION_CODE"].ToString());
                        }


                        if (!clsConstantsEnums.dictSIPStatusRevMap.ContainsKey(dr["SM_IDENTIFICATION_CODE"].ToString()))
                        {
                            clsConstantsEnums.dictSIPStatusRevMap.Add(dr["SM_IDENTIFICATION_CODE"].ToString(), dr["SM_SIP_PARAM_INT_CODE"].ToString());
                        }
                    }
                }

                //SIP Stats ends here

                ///SIP Period Starts here

                strSQL = "Select SM_SIP_PARAM_INT_CODE,SM_SIP_VALUE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'PERIOD' and SM_ENABLED_FLG = 'Y' order by SM_SIP_PARAM_ID asc";

                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        if (!clsConstantsEnums.dictSIPPeriodColl.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            // SM_SIP_VALUE must parse as an Int32. A blank or non-numeric value
                            // throws here, and the catch then stops every later section.
                            clsConstantsEnums.dictSIPPeriodColl.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), Convert.ToInt32(dr["SM_SIP_VALUE"].ToString()));
                        }
                    }
                }
                //SIP Period Ends here

                ///SIP Day Starts here

                strSQL = "Select SM_SIP_PARAM_ID from SIP_MASTER where SM_SIP_PARAM_TYPE = 'STARTDATE' and SM_ENABLED_FLG = 'Y' order by SM_SIP_PARAM_ID asc";

                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        if (!clsConstantsEnums.dictSIPDayColl.ContainsKey(Convert.ToInt32(dr["SM_SIP_PARAM_ID"].ToString())))
                        {
                            // Keyed and valued by the row ID itself rather than by a code column,
                            // so the entries are the IDs of enabled STARTDATE rows.
                            clsConstantsEnums.dictSIPDayColl.Add(Convert.ToInt32(dr["SM_SIP_PARAM_ID"].ToString()), Convert.ToInt32(dr["SM_SIP_PARAM_ID"].ToString()));
                        }
                    }
                }


                ///SIP Day Ends  here

                ///SIP Month Starts here

                strSQL = "Select SM_SIP_PARAM_ID, SM_SIP_PARAM_INT_CODE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'MONTH' order by SM_SIP_PARAM_ID asc";

                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                if (dtOutput != null && dtOutput.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtOutput.Rows)
                    {
                        if (!clsConstantsEnums.dictSIPMonthMap.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                        {
                            // Maps the month code to its row ID. The reverse map below turns that
                            // ID back into the code, and both follow ID order for repeats.
                            clsConstantsEnums.dictSIPMonthMap.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), Convert.ToInt32(dr["SM_SIP_PARAM_ID"].ToString()));
                        }


                        if (!clsConstantsEnums.dictSIPMonthRevMap.ContainsKey(Convert.ToInt32(dr["SM_SIP_PARAM_ID"].ToString())))
                        {
                            clsConstantsEnums.dictSIPMonthRevMap.Add(Convert.ToInt32(dr["SM_SIP_PARAM_ID"].ToString()), dr["SM_SIP_PARAM_INT_CODE"].ToString());
                        }
                    }
                }



                ///SIP Month Ends  here

                ///SIP Max Start Year Starts here
                strSQL = "Select SM_SIP_VALUE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'MAX_START_YEAR'";

                dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                // Only this null check wraps the rest of the method. The security-limit, cap and
                // servlet sections are skipped when this query returns null, but still run when it
                // returns a table with no rows.
                if (dtOutput != null)
                {
                    if (dtOutput.Rows.Count > 0)
                    {
                        // Adds one entry per year from the current year through the current year
                        // plus the value minus one. With a value of 3 and current year Y, that
                        // gives Y, Y+1 and Y+2. A value of 0 or less adds none, and only the first
                        // row's value is used.
                        for (int iYear = (DateTime.Now.Year); iYear <= ((DateTime.Now.Year + Convert.ToInt32(dtOutput.Rows[0]["SM_SIP_VALUE"])) - 1); iYear++)
                        {
                            if (!clsConstantsEnums.dictSIPYearColl.ContainsKey(iYear))
                            {
                                clsConstantsEnums.dictSIPYearColl.Add(iYear, iYear);
                            }
                        }
                    }
                    //SIP Year Ends here

                    ///SIP Security Limit Starts here

                    strSQL = "Select SM_SIP_PARAM_INT_CODE,SM_SIP_VALUE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'NUMBER_SECURITY' and SM_ENABLED_FLG = 'Y' order by SM_SIP_PARAM_ID asc";

                    dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                    if (dtOutput != null && dtOutput.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOutput.Rows)
                        {
                            // Maps each enabled code to its integer limit. Parsing follows the
                            // same rule as the period section, so a non-numeric value aborts the
                            // rest.
                            if (!clsConstantsEnums.dictSIPSecLimitColl.ContainsKey(dr["SM_SIP_PARAM_INT_CODE"].ToString()))
                            {
                                clsConstantsEnums.dictSIPSecLimitColl.Add(dr["SM_SIP_PARAM_INT_CODE"].ToString(), Convert.ToInt32(dr["SM_SIP_VALUE"].ToString()));
                            }
                        }
                    }
                    //SIP Security Limit Ends here

                    ///SIP Cap Starts here

                    strSQL = "Select SM_SIP_VALUE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'UPPER_CAP_PCT' and SM_ENABLED_FLG = 'Y'";

                    dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                    if (dtOutput != null && dtOutput.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOutput.Rows)
                        {
                            // Keys are the percentage values themselves, so equal values from
                            // several rows collapse into one entry.
                            if (!clsConstantsEnums.dictSIPUpperCapColl.ContainsKey(Convert.ToDouble(dr["SM_SIP_VALUE"].ToString())))
                            {
                                clsConstantsEnums.dictSIPUpperCapColl.Add(Convert.ToDouble(dr["SM_SIP_VALUE"].ToString()), Convert.ToDouble(dr["SM_SIP_VALUE"].ToString()));
                                // The buffer fraction is the percentage divided by 100, so 10
                                // becomes 0.1. It is set only when a new value is added, so with
                                // several enabled rows the last distinct value read wins.
                                clsVariables.SIPBufferPct = Convert.ToDouble(dr["SM_SIP_VALUE"].ToString()) / 100;
                            }
                        }
                    }

                    // Maximum cap values go into the same dictionary as the percentages. This runs
                    // after the percentage rows, so SIPBufferPct comes only from UPPER_CAP_PCT,
                    // and a maximum equal to an existing percentage adds nothing.
                    strSQL = "Select SM_SIP_VALUE from SIP_MASTER where SM_SIP_PARAM_TYPE = 'MAX_UPPER_CAP' and SM_ENABLED_FLG = 'Y'";

                    dtOutput = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);

                    if (dtOutput != null && dtOutput.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtOutput.Rows)
                        {
                            if (!clsConstantsEnums.dictSIPUpperCapColl.ContainsKey(Convert.ToDouble(dr["SM_SIP_VALUE"].ToString())))
                            {
                                clsConstantsEnums.dictSIPUpperCapColl.Add(Convert.ToDouble(dr["SM_SIP_VALUE"].ToString()), Convert.ToDouble(dr["SM_SIP_VALUE"].ToString()));
                            }
                        }
                    }
                    //SIP Cap Ends here

                    ///SIP Servlet Starts here

                    strSQL = "Select SM_SIP_PARAM_DESC from SIP_MASTER where SM_SIP_PARAM_TYPE = 'ITS_SERVLET' and SM_ENABLED_FLG = 'Y'";
                    DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Only the first enabled row's description is kept. If no row is found,
                        // gsITSSIPServlet keeps whatever value it already had.
                        clsVariables.gsITSSIPServlet = dt.Rows[0]["SM_SIP_PARAM_DESC"].ToString();
                    }

                    //SIP Servlet Ends here
                }
            }

            catch (Exception exp)
            {
                // Any failure stops the remaining sections. Entries added before the failure stay
                // in the shared dictionaries, and a later call fills in the rest because existing
                // keys are skipped.
                throw exp;
            }
        }
        #endregion


        /// <summary>
        /// Marks an enabled control by clearing its text and turning its background red while
        /// pumping messages. It then restores the saved color and moves focus to the control. A
        /// disabled control is left unchanged. It must be called on the thread that owns the
        /// control, because it sets control properties directly and calls Application.DoEvents.
        /// </summary>
        public void FlashControl(Control control)
        {
            try
            {

                if (control.Enabled == true)
                {

                    double lastTickCount;
                    Color backColor = control.BackColor; // save the control's background color

                    control.Text = "";

                    // The loop body runs exactly once: wait, set the red background, wait again.
                    for (int tries = 1; tries <= 1; ++tries)
                    {
                        lastTickCount = DateTime.Now.Ticks;
                        // Ticks are whole 100-nanosecond units, so this waits only until
                        // DateTime.Now reports a later value. DoEvents keeps the form repainting
                        // and handling input meanwhile.
                        while (DateTime.Now.Ticks - lastTickCount < 0.1)
                        {
                            Application.DoEvents();
                        }
                        control.BackColor = Color.Red;
                        lastTickCount = DateTime.Now.Ticks;
                        // The red background is visible only during this second wait, before the
                        // saved color is put back.
                        while (DateTime.Now.Ticks - lastTickCount < 0.1)
                        {
                            Application.DoEvents();
                        }
                    }

                    control.BackColor = backColor; // restore the control's background color
                    control.Focus();
                }
            }
            catch (Exception exp)
            {

                throw exp;
            }

        }
    }
}

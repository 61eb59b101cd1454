/*
 * Fills a two-level tree view with order ids, dealer (client) ids and securities, and finds a node
 * in it by typed text. InitializeTree clears tvSelect and adds root nodes chosen by the
 * cboReportType text and the clsVariables.gstrAFI flag. It then runs distinct-value queries
 * through clsBALCommon.gobjclsFunction.ExecuteReader and adds one child per returned row under the
 * matching root. btnSearch_Click walks only those root children and selects the first whose text
 * equals the search box text, ignoring case. The tree shows the report type and segment as they
 * were when InitializeTree last ran.
 */
#region "Namespace Declarations"

using RaldeVia.MiraVex;

using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RKLib.ExportData;

using FarPoint.Win.Spread;

#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        /// <summary>
        /// Works in three passes: add roots, query the child values, then add the children. The
        /// roots must exist before the children go in, because each insert finds its parent by key.
        /// Any exception is logged and swallowed, so the tree can be left partly built.
        /// </summary>
        private void InitializeTree()
        {
            // These three hold per-table SELECTs for ORDERS, DRV_ORDERS and CDX_ORDERS, used only
            // on the non-AFI path. There they are joined with " union " into a single security
            // query.
            string strTrades = string.Empty;
            string strDRV = string.Empty;
            string strCDX = string.Empty;

            try
            {
                // The tables start empty rather than null. When a report type's branch assigns
                // nothing, the row-count guards below see zero rows and add no children.
                DataTable dtIOrderId = new DataTable();
                DataTable dtOrderId = new DataTable();
                DataTable dtClientCode = new DataTable();
                DataTable dtSecurity = new DataTable();

                // Reused as the display text for every child node, not only for securities.
                string strSecurity = string.Empty;

                // Clearing first keeps repeated calls from stacking a second set of roots and
                // children.
                tvSelect.Nodes.Clear();

                //////First Level
                if (cboReportType.Text == "Trades Done" || cboReportType.Text == "Order Log" || cboReportType.Text == "Order Status" || cboReportType.Text == "Client Net Position")
                {
                    // The OI and NONOI roots exist only in AFI mode. The code that fills them
                    // below sits under the same flag, so it never looks them up when they are
                    // absent.
                    if (clsVariables.gstrAFI)
                    {
                        tvSelect.Nodes.Add("OI", "TCSID(OMSID)");
                        tvSelect.Nodes["OI"].ForeColor = Color.IndianRed;
                        tvSelect.Nodes.Add("NONOI", "NON_OMS");
                        tvSelect.Nodes["NONOI"].ForeColor = Color.DodgerBlue;
                    }
                    tvSelect.Nodes.Add("CLI", "Dealer");
                    tvSelect.Nodes["CLI"].ForeColor = Color.ForestGreen;
                    tvSelect.Nodes.Add("SECID", "Securities");
                    tvSelect.Nodes["SECID"].ForeColor = Color.Magenta;
                }
                else if (cboReportType.Text == "Confirms for Day" || cboReportType.Text == "NRI Demat Report" || cboReportType.Text == "Bank Hold Release")
                {
                    tvSelect.Nodes.Add("CLI", "Dealer");
                    tvSelect.Nodes["CLI"].ForeColor = Color.ForestGreen;
                }
                else if (cboReportType.Text == "Dealer Net Position")
                {
                    tvSelect.Nodes.Add("SECID", "Securities");
                    tvSelect.Nodes["SECID"].ForeColor = Color.Magenta;
                }
                else if (cboReportType.Text == "Order Instruction Log")
                {
                    // With AFI off, this report type gets no roots at all, and the non-AFI branch
                    // below has no query for it, so the tree stays empty.
                    if (clsVariables.gstrAFI)
                    {
                        tvSelect.Nodes.Add("OI", "TCSID(OMSID)");
                        tvSelect.Nodes["OI"].ForeColor = Color.IndianRed;
                        tvSelect.Nodes.Add("CLI", "Dealer");
                        tvSelect.Nodes["CLI"].ForeColor = Color.ForestGreen;
                        tvSelect.Nodes.Add("SECID", "Securities");
                        tvSelect.Nodes["SECID"].ForeColor = Color.Magenta;
                    }
                }

                //////Second Level
                if (clsVariables.gstrAFI)
                {
                    // The AFI queries union ORDERS and DRV_ORDERS only. ORD_INTERNALREFID <> 0
                    // feeds the TCSID(OMSID) list and = 0 feeds the NON_OMS list. Trades Done and
                    // Client Net Position also require ORD_STATUS = 'T'.
                    if (cboReportType.Text == "Trades Done")
                    {
                        dtIOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_INTERNALREFID from ORDERS where ORD_INTERNALREFID <> 0 and ORD_STATUS = 'T' union select distinct ORD_INTERNALREFID from DRV_ORDERS where ORD_INTERNALREFID <> 0 and ORD_STATUS = 'T'");
                        dtOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_ORDER_NO from ORDERS where ORD_INTERNALREFID = 0 and ORD_STATUS = 'T' union select distinct ORD_ORDER_NO from DRV_ORDERS where ORD_INTERNALREFID = 0 and ORD_STATUS = 'T'");
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_STATUS = 'T' union select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_STATUS = 'T'");
                        // This union yields one column holding security ids from ORDERS rows and
                        // SYMBOL values from DRV_ORDERS rows. The column takes its name from the
                        // first SELECT, which is why the insert loop reads it by position.
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_SEM_SMST_SECURITY_ID from ORDERS where ORD_STATUS = 'T' union select distinct b.SYMBOL from DRV_ORDERS a, SECURITY_EXCH_MAP b where a.ORD_STATUS = 'T' and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID");
                    }
                    else if (cboReportType.Text == "Order Log")
                    {
                        dtIOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_INTERNALREFID from ORDERS where ORD_INTERNALREFID <> 0 union select distinct ORD_INTERNALREFID from DRV_ORDERS where ORD_INTERNALREFID <> 0");
                        dtOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_ORDER_NO from ORDERS where ORD_INTERNALREFID = 0 union select distinct ORD_ORDER_NO from DRV_ORDERS where ORD_INTERNALREFID = 0");
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS union select distinct ORD_CLIENT_ID from DRV_ORDERS");
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_SEM_SMST_SECURITY_ID from ORDERS union select distinct b.SYMBOL from DRV_ORDERS a, SECURITY_EXCH_MAP b where a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID");
                    }
                    else if (cboReportType.Text == "Order Status")
                    {
                        // These are the same queries as Order Log in AFI mode, with no ORD_STATUS
                        // condition.
                        dtIOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_INTERNALREFID from ORDERS where ORD_INTERNALREFID <> 0 union select distinct ORD_INTERNALREFID from DRV_ORDERS where ORD_INTERNALREFID <> 0");
                        dtOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_ORDER_NO from ORDERS where ORD_INTERNALREFID = 0 union select distinct ORD_ORDER_NO from DRV_ORDERS where ORD_INTERNALREFID = 0");
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS union select distinct ORD_CLIENT_ID from DRV_ORDERS");
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_SEM_SMST_SECURITY_ID from ORDERS union select distinct b.SYMBOL from DRV_ORDERS a, SECURITY_EXCH_MAP b where a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID");
                    }
                    else if (cboReportType.Text == "Client Net Position")
                    {
                        dtIOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_INTERNALREFID from ORDERS where ORD_INTERNALREFID <> 0 and ORD_STATUS = 'T' union select distinct ORD_INTERNALREFID from DRV_ORDERS where ORD_INTERNALREFID <> 0 and ORD_STATUS = 'T'");
                        dtOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_ORDER_NO from ORDERS where ORD_INTERNALREFID = 0 and ORD_STATUS = 'T' union select distinct ORD_ORDER_NO from DRV_ORDERS where ORD_INTERNALREFID = 0 and ORD_STATUS = 'T'");
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_STATUS = 'T' union select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_STATUS = 'T'");
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_SEM_SMST_SECURITY_ID from ORDERS where ORD_STATUS = 'T' union select distinct b.SYMBOL from DRV_ORDERS a, SECURITY_EXCH_MAP b where a.ORD_STATUS = 'T' and a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID");
                    }
                    else if (cboReportType.Text == "Confirms for Day")
                    {
                        // Segment "E" reads ORDERS; any other segment text reads DRV_ORDERS.
                        if (cboSegment.Text == "E")
                        {
                            dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_STATUS = 'T'");
                        }
                        else
                        {
                            dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_STATUS = 'T'");
                        }
                    }
                    else if (cboReportType.Text == "Order Instruction Log")
                    {
                        // No NON_OMS query is run here, so dtOrderId stays empty and the NON_OMS
                        // lookup below is never reached. No NON_OMS root exists for this report
                        // type.
                        dtIOrderId = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_INTERNALREFID from ORDERS where ORD_INTERNALREFID <> 0 union select distinct ORD_INTERNALREFID from DRV_ORDERS where ORD_INTERNALREFID <> 0");
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_INTERNALREFID <> 0 union select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_INTERNALREFID <> 0");
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_SEM_SMST_SECURITY_ID from ORDERS where ORD_INTERNALREFID <> 0 union select distinct b.SYMBOL from DRV_ORDERS a, SECURITY_EXCH_MAP b where a.ORD_SEM_SMST_SECURITY_ID = b.SEM_SMST_SECURITY_ID and a.ORD_INTERNALREFID <> 0");
                    }
                }
                else
                {
                    // Non-AFI mode builds no OI or NONOI roots, so these two tables are not used.
                    // Setting them to null also satisfies the null checks in the insert step.
                    dtIOrderId = null;
                    dtOrderId = null;
                    if (cboReportType.Text == "Trades Done")
                    {
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_STATUS = 'T' union select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_STATUS = 'T' union select distinct ORD_CLIENT_ID from CDX_ORDERS where ORD_STATUS = 'T'");
                        // Joins SECURITY_EXCH_MAP to ORDERS on both security id and exchange id.
                        // It keeps only the row with the highest ORD_SERIAL_NO of each order, and
                        // that row must be 'T'. Example: order 500 with serial 1 'O' and serial 2
                        // 'T' qualifies through serial 2. If a serial 3 with another status
                        // existed, the order would drop out.
                        strTrades = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, "
                            + "SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, ORDERS AS EO where S.SEM_SMST_SECURITY_ID"
                            + " = EO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = EO.ORD_EXCH_ID and EO.ORD_STATUS = 'T' and EO.ORD_SERIAL_NO = "
                            + "(select MAX(E1.ORD_SERIAL_NO) from ORDERS E1 WHERE E1.ORD_ORDER_NO = EO.ORD_ORDER_NO )";
                        // The DRV_ORDERS and CDX_ORDERS parts also require ORD_ORDER_TYPE = '1L';
                        // the ORDERS part does not. All three select the same six columns in the
                        // same order so the union lines up. The union also removes rows repeated
                        // across tables.
                        strDRV = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, "
                            + "SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, DRV_ORDERS AS DO where "
                            + "S.SEM_SMST_SECURITY_ID = DO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = DO.ORD_EXCH_ID"
                            + " and DO.ORD_STATUS = 'T' and DO.ORD_SERIAL_NO = (select MAX(D1.ORD_SERIAL_NO) from DRV_ORDERS D1 WHERE "
                            + "D1.ORD_ORDER_NO = DO.ORD_ORDER_NO ) AND DO.ORD_ORDER_TYPE = '1L'";
                        strCDX = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, "
                            + "SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, CDX_ORDERS AS CO where "
                            + "S.SEM_SMST_SECURITY_ID = CO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = CO.ORD_EXCH_ID"
                            + " and CO.ORD_STATUS = 'T' and CO.ORD_SERIAL_NO = (select MAX(C1.ORD_SERIAL_NO) from CDX_ORDERS C1 WHERE "
                            + "C1.ORD_ORDER_NO = CO.ORD_ORDER_NO ) AND CO.ORD_ORDER_TYPE = '1L'";
                        // The three parts run as one statement, giving a single table with
                        // INSTRUMENT_NAME, so the insert loop formats these rows instead of taking
                        // the single-column path.
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader(strTrades + " union " + strDRV + " union " + strCDX);
                    }
                    else if (cboReportType.Text == "Order Log")
                    {
                        // Order Log has no status or latest-serial condition. Every row of every
                        // order that maps to SECURITY_EXCH_MAP contributes, and the ORDERS part
                        // also has no order-type condition.
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS union select distinct ORD_CLIENT_ID from DRV_ORDERS union select distinct ORD_CLIENT_ID from CDX_ORDERS");
                        strTrades = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, "
                            + "SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, ORDERS AS EO where S.SEM_SMST_SECURITY_ID"
                            + " = EO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = EO.ORD_EXCH_ID";
                        strDRV = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE,"
                            + " SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, DRV_ORDERS AS DO where "
                            + "S.SEM_SMST_SECURITY_ID = DO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = DO.ORD_EXCH_ID "
                            + "AND DO.ORD_ORDER_TYPE = '1L'";
                        strCDX = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, "
                             + "SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, CDX_ORDERS AS CO where "
                             + "S.SEM_SMST_SECURITY_ID = CO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = CO.ORD_EXCH_ID "
                             + "AND CO.ORD_ORDER_TYPE = '1L'";
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader(strTrades + " union " + strDRV + " union " + strCDX);
                    }
                    else if (cboReportType.Text == "Order Status")
                    {
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS union select distinct ORD_CLIENT_ID from DRV_ORDERS union select distinct ORD_CLIENT_ID from CDX_ORDERS");
                        // Order Status keeps orders whose latest serial row is not 'T', which is
                        // the reverse of the Trades Done security filter.
                        strTrades = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE,"
                            + " SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, ORDERS AS EO where"
                            + " S.SEM_SMST_SECURITY_ID = EO.ORD_SEM_SMST_SECURITY_ID and"
                            + " S.SEM_EXM_EXCH_ID = EO.ORD_EXCH_ID and EO.ORD_STATUS <> 'T'"
                            + " and EO.ORD_SERIAL_NO = (select MAX(E1.ORD_SERIAL_NO) from ORDERS E1 WHERE "
                            + "E1.ORD_ORDER_NO = EO.ORD_ORDER_NO )";
                        strDRV = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, DRV_ORDERS AS DO where "
                            + "S.SEM_SMST_SECURITY_ID = DO.ORD_SEM_SMST_SECURITY_ID and S.SEM_EXM_EXCH_ID = DO.ORD_EXCH_ID and DO.ORD_STATUS <> 'T'"
                            + " and DO.ORD_SERIAL_NO = (select MAX(D1.ORD_SERIAL_NO) from DRV_ORDERS D1 WHERE "
                            + "D1.ORD_ORDER_NO = DO.ORD_ORDER_NO ) AND DO.ORD_ORDER_TYPE = '1L'";
                        strCDX = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE,"
                             + " SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, CDX_ORDERS AS CO where"
                             + " S.SEM_SMST_SECURITY_ID = CO.ORD_SEM_SMST_SECURITY_ID and"
                             + " S.SEM_EXM_EXCH_ID = CO.ORD_EXCH_ID and CO.ORD_STATUS <> 'T'"
                             + " and CO.ORD_SERIAL_NO = (select MAX(C1.ORD_SERIAL_NO) from CDX_ORDERS C1 WHERE "
                             + "C1.ORD_ORDER_NO = CO.ORD_ORDER_NO ) AND CO.ORD_ORDER_TYPE = '1L'";
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader(strTrades + " union " + strDRV + " union " + strCDX);
                    }
                    else if (cboReportType.Text == "Client Net Position")
                    {
                        // These client and security queries are the same as the non-AFI Trades
                        // Done ones.
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_STATUS = 'T' union select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_STATUS = 'T' union select distinct ORD_CLIENT_ID from CDX_ORDERS where ORD_STATUS = 'T'");
                        strTrades = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, ORDERS AS EO where S.SEM_SMST_SECURITY_ID = EO.ORD_SEM_SMST_SECURITY_ID"
                            + " and S.SEM_EXM_EXCH_ID = EO.ORD_EXCH_ID and EO.ORD_STATUS = 'T' and EO.ORD_SERIAL_NO = (select MAX(E1.ORD_SERIAL_NO) from ORDERS E1 WHERE E1.ORD_ORDER_NO = EO.ORD_ORDER_NO )";
                        strDRV = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, DRV_ORDERS AS DO where S.SEM_SMST_SECURITY_ID = DO.ORD_SEM_SMST_SECURITY_ID "
                            + "and S.SEM_EXM_EXCH_ID = DO.ORD_EXCH_ID and DO.ORD_STATUS = 'T' and DO.ORD_SERIAL_NO = (select MAX(D1.ORD_SERIAL_NO) from DRV_ORDERS D1 WHERE D1.ORD_ORDER_NO = DO.ORD_ORDER_NO ) AND DO.ORD_ORDER_TYPE = '1L'";
                        strCDX = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, CDX_ORDERS AS CO where S.SEM_SMST_SECURITY_ID = CO.ORD_SEM_SMST_SECURITY_ID "
                            + "and S.SEM_EXM_EXCH_ID = CO.ORD_EXCH_ID and CO.ORD_STATUS = 'T' and CO.ORD_SERIAL_NO = (select MAX(C1.ORD_SERIAL_NO) from CDX_ORDERS C1 WHERE C1.ORD_ORDER_NO = CO.ORD_ORDER_NO ) AND CO.ORD_ORDER_TYPE = '1L'";
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader(strTrades + " union " + strDRV + " union " + strCDX);
                    }
                    else if (cboReportType.Text == "Dealer Net Position")
                    {
                        // Dealer Net Position queries only securities; dtClientCode stays empty,
                        // matching its single Securities root.
                        strTrades = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, ORDERS AS EO where S.SEM_SMST_SECURITY_ID = EO.ORD_SEM_SMST_SECURITY_ID"
                            + " and S.SEM_EXM_EXCH_ID = EO.ORD_EXCH_ID and EO.ORD_STATUS = 'T' and EO.ORD_SERIAL_NO = (select MAX(E1.ORD_SERIAL_NO) from ORDERS E1 WHERE E1.ORD_ORDER_NO = EO.ORD_ORDER_NO )";
                        strDRV = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, DRV_ORDERS AS DO where S.SEM_SMST_SECURITY_ID = DO.ORD_SEM_SMST_SECURITY_ID "
                            + "and S.SEM_EXM_EXCH_ID = DO.ORD_EXCH_ID and DO.ORD_STATUS = 'T' and DO.ORD_SERIAL_NO = (select MAX(D1.ORD_SERIAL_NO) from DRV_ORDERS D1 WHERE D1.ORD_ORDER_NO = DO.ORD_ORDER_NO ) AND DO.ORD_ORDER_TYPE = '1L'";
                        strCDX = " SELECT DISTINCT INSTRUMENT_NAME, S.SYMBOL, S.EXPIRY_DATE, S.STRIKE_PRICE, S.OPTION_TYPE, SEM_SMST_SECURITY_ID as ISECID FROM SECURITY_EXCH_MAP AS S, CDX_ORDERS AS CO where S.SEM_SMST_SECURITY_ID = CO.ORD_SEM_SMST_SECURITY_ID "
                            + "and S.SEM_EXM_EXCH_ID = CO.ORD_EXCH_ID and CO.ORD_STATUS = 'T' and CO.ORD_SERIAL_NO = (select MAX(C1.ORD_SERIAL_NO) from CDX_ORDERS C1 WHERE C1.ORD_ORDER_NO = CO.ORD_ORDER_NO ) AND CO.ORD_ORDER_TYPE = '1L'";
                        dtSecurity = clsBALCommon.gobjclsFunction.ExecuteReader(strTrades + " union " + strDRV + " union " + strCDX);
                    }
                    else if (cboReportType.Text == "Confirms for Day")
                    {
                        // Each segment letter selects one order table. A segment other than "E",
                        // "D" or "F" runs no query, which leaves the Dealer root without children.
                        if (cboSegment.Text == "E")
                        {
                            dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from ORDERS where ORD_STATUS = 'T'");
                        }
                        else if (cboSegment.Text == "D")
                        {
                            dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from DRV_ORDERS where ORD_STATUS = 'T'");
                        }
                        else if (cboSegment.Text == "F")
                        {
                            dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct ORD_CLIENT_ID from CDX_ORDERS where ORD_STATUS = 'T'");
                        }
                    }
                    else if (cboReportType.Text == "Bank Hold Release")
                    {
                        // This query reads CLIENT_MASTER instead of the order tables and returns
                        // CM_ENTITY_ID, which is why the client insert step below branches on
                        // report type.
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct CM_ENTITY_ID from CLIENT_MASTER where CM_CLIENT_TYPE != 'DL'");
                    }
                    else if (cboReportType.Text == "NRI Demat Report")
                    {
                        // Takes the entity ids of clients whose CM_CA_CLIENT_TYPE is 'NRI'.
                        dtClientCode = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct CM_ENTITY_ID from CLIENT_MASTER where CM_CA_CLIENT_TYPE ='NRI'");
                    }
                }

                //////Insert Records in Tree view under second level
                if (clsVariables.gstrAFI)
                {
                    // Child keys get an "OI" prefix and NON_OMS keys an "ORD" prefix, so id 12
                    // becomes "OI12" in one list and "ORD12" in the other. The text stays the bare
                    // id, which is what the search compares.
                    if (dtIOrderId != null && dtIOrderId.Rows.Count > 0)
                    {
                        for (int intRow = 0; intRow < dtIOrderId.Rows.Count; intRow++)
                        {
                            strSecurity = dtIOrderId.Rows[intRow]["ORD_INTERNALREFID"].ToString();
                            tvSelect.Nodes["OI"].Nodes.Add("OI" + strSecurity, strSecurity);
                        }
                    }

                    if (dtOrderId != null && dtOrderId.Rows.Count > 0)
                    {
                        for (int intRow = 0; intRow < dtOrderId.Rows.Count; intRow++)
                        {
                            strSecurity = dtOrderId.Rows[intRow]["ORD_ORDER_NO"].ToString();
                            // NONOI is looked up only when dtOrderId has rows. That happens only
                            // in the AFI branches that also add the NONOI root.
                            tvSelect.Nodes["NONOI"].Nodes.Add("ORD" + strSecurity, strSecurity);
                        }
                    }
                }

                // The column name must match the query that ran. These two report types return
                // CM_ENTITY_ID and all others return ORD_CLIENT_ID. Reading a missing column
                // throws, and the catch below would log it with the tree unfinished.
                if (cboReportType.Text == "NRI Demat Report" || cboReportType.Text == "Bank Hold Release")
                {
                    if (dtClientCode != null && dtClientCode.Rows.Count > 0)
                    {
                        for (int intRow = 0; intRow < dtClientCode.Rows.Count; intRow++)
                        {
                            strSecurity = dtClientCode.Rows[intRow]["CM_ENTITY_ID"].ToString();
                            tvSelect.Nodes["CLI"].Nodes.Add("CLI" + strSecurity, strSecurity);
                        }
                    }
                }
                else
                {
                    // Each report type that fills dtClientCode also adds the CLI root in the first
                    // pass, so the lookup by "CLI" finds a node whenever rows exist.
                    if (dtClientCode != null && dtClientCode.Rows.Count > 0)
                    {
                        for (int intRow = 0; intRow < dtClientCode.Rows.Count; intRow++)
                        {
                            strSecurity = dtClientCode.Rows[intRow]["ORD_CLIENT_ID"].ToString();
                            tvSelect.Nodes["CLI"].Nodes.Add("CLI" + strSecurity, strSecurity);
                        }
                    }
                }

                // Each case that fills dtSecurity also added the SECID root, so the SECID lookup
                // below finds its parent.
                if (dtSecurity != null && dtSecurity.Rows.Count > 0)
                {
                    for (int intRow = 0; intRow < dtSecurity.Rows.Count; intRow++)
                    {
                        // The AFI queries return a single column, used as both key and text.
                        if (!dtSecurity.Columns.Contains("INSTRUMENT_NAME"))
                        {
                            // Reading by position keeps this path independent of the column name
                            // the union produced.
                            strSecurity = dtSecurity.Rows[intRow][0].ToString();
                            tvSelect.Nodes["SECID"].Nodes.Add(strSecurity, strSecurity);
                            continue;
                        }
                        // The display text depends on the instrument kind. EQUITY shows the symbol
                        // alone. Kinds present and set true in coll_FUTURES add the instrument
                        // name and the expiry. Kinds in coll_OPTIONS add those plus the strike
                        // price and option type, all joined with "-".
                        if (dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim() == "EQUITY")
                        {
                            strSecurity = dtSecurity.Rows[intRow]["SYMBOL"].ToString();
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_FUTURES.ContainsKey(dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim()) && clsBALCommon.gobjclsVariable.coll_FUTURES[dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim()])
                        {
                            // The expiry string is parsed with Convert.ToDateTime and reformatted
                            // as dd-MMM-yyyy. A DBNull expiry becomes "", and parsing it throws,
                            // which ends the loop through the catch.
                            strSecurity = dtSecurity.Rows[intRow]["SYMBOL"].ToString() + "-" + dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim() + "-" + Convert.ToDateTime(dtSecurity.Rows[intRow]["EXPIRY_DATE"].ToString().Trim()).ToString("dd-MMM-yyyy");
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim()) && clsBALCommon.gobjclsVariable.coll_OPTIONS[dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim()])
                        {
                            // Example pattern: SYMBOL-INSTRUMENT-expiry-STRIKE-TYPE. The search
                            // must type this whole string to find an option node, because it
                            // compares full text.
                            strSecurity = dtSecurity.Rows[intRow]["SYMBOL"].ToString() + "-" + dtSecurity.Rows[intRow]["INSTRUMENT_NAME"].ToString().Trim() + "-" + Convert.ToDateTime(dtSecurity.Rows[intRow]["EXPIRY_DATE"].ToString().Trim()).ToString("dd-MMM-yyyy") + "-" + dtSecurity.Rows[intRow]["STRIKE_PRICE"].ToString().Trim() + "-" + dtSecurity.Rows[intRow]["OPTION_TYPE"].ToString().Trim();
                        }
                        // The key is ISECID while the text is the formatted name. Lookups by key
                        // use the security id, and the search matches only the text.
                        tvSelect.Nodes["SECID"].Nodes.Add(dtSecurity.Rows[intRow]["ISECID"].ToString(), strSecurity);
                    }
                }

                dtIOrderId = null;
                dtOrderId = null;
                dtClientCode = null;
                dtSecurity = null;
            }
            catch (Exception ex)
            {
                // Logs the failure and returns. Nodes added before the exception stay in the tree.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmTradesDone", "InitializeTree", ex, "", clsConstantsEnums.EnumCriticality.Medium,
                    clsConstantsEnums.EnumRespOutputColor.RedColor, "", clsConstantsEnums.EnumRequestType.DayEnd_Report);
            }
        }

        /// <summary>
        /// Checks that the search box is not blank, then compares the text of every direct child of
        /// every root, in root order. The search stops at the first match. Root nodes themselves
        /// are never compared, and there are no deeper levels to check.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrorMsg.Text = string.Empty;
                // Trim means a box holding only spaces is treated as empty and shows "Enter Text".
                if (txtSearch.Text.Trim().Length == 0)
                {
                    lblErrorMsg.Text = "Enter Text";
                    txtSearch.Focus();
                    return;
                }

                for (int intRootNode = 0; intRootNode < tvSelect.Nodes.Count; intRootNode++)
                {
                    for (int intNode = 0; intNode < tvSelect.Nodes[intRootNode].Nodes.Count; intNode++)
                    {
                        // The test is whole-text equality after ToUpper on both sides, not a
                        // substring match. For example "abc" finds a child with text "ABC", but
                        // not "ABC-" followed by an expiry.
                        if (tvSelect.Nodes[intRootNode].Nodes[intNode].Text.ToUpper() == txtSearch.Text.Trim().ToUpper())
                        {
                            // Returning here means a text repeated under a later root, such as a
                            // value present under both Dealer and Securities, is never reached;
                            // the earlier root wins.
                            tvSelect.SelectedNode = tvSelect.Nodes[intRootNode].Nodes[intNode];
                            tvSelect.Focus();
                            return;
                        }
                    }
                }

                // Reached only when no child matched. The box is cleared and refocused for a new
                // entry.
                lblErrorMsg.Text = "Text Not Found";
                txtSearch.Text = string.Empty;
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                // Search failures are logged with the same settings as InitializeTree and are not
                // shown in lblErrorMsg.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL, "frmTradesDone", "btnSearch_Click", ex, "", clsConstantsEnums.EnumCriticality.Medium,
                    clsConstantsEnums.EnumRespOutputColor.RedColor, "", clsConstantsEnums.EnumRequestType.DayEnd_Report);
            }
        }
    }
}

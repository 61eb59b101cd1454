/*
 * Loads named tables from the client database into individual global DataTable fields and into the
 * shared DataSetMasterLocalDatabase. Any previously loaded copy with the same name is replaced.
 * Each SetGlobalDataTable call handles one table: it queries the table, removes the old copy from
 * the shared set, and uses the switch to pick the global field that receives a copy.
 * SetGlobalOtherDatatable calls four further setup steps in a fixed order.
 */
using System;
using System.Data;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Class with methods that creates global datatable objects.
    /// </summary>
    public class clsDataTableObjects
    {
        #region Methods

        /// <summary>
        /// This method sets the global datatables.
        /// </summary>
        /// <param name="lsTableName">Name of the table to be added in Dataset.</param>
        public void SetGlobalDataTable(string lsTableName)
        {
            // With the invariant culture, string comparisons and expressions in the DataSet behave
            // the same on every machine. Ds is replaced by the query result for every name except
            // CLIENT_MASTER.
            DataSet Ds = new DataSet();
            Ds.Locale = System.Globalization.CultureInfo.InvariantCulture;
            string strQuery = null;
            try
            {
                strQuery = string.Empty;
                // For CLIENT_MASTER no query runs and no old table is removed, so Ds stays the
                // empty set created above.
                if (lsTableName != "CLIENT_MASTER")
                {
                    // The trimmed name is put directly into the SQL, so lsTableName must be a
                    // plain table name.
                    strQuery = "Select * from " + lsTableName.Trim();
                    // The returned DataSet is expected to hold a table under lsTableName, which
                    // the switch below reads with Ds.Tables[lsTableName].
                    Ds = (DataSet)clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strQuery, lsTableName, clsConstantsEnums.EnumGetConnectionString.ClientMdb, clsConstantsEnums.EnumQueryOperationalMode.ReturnDataSetWithTableName);
                    // The old copy has to be removed before the Add below, because a DataSet
                    // throws DuplicateNameException when it already holds a table with that name.
                    if (clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Contains(lsTableName))
                    {
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Remove(lsTableName);
                    }
                }

                // The case labels are string constants compared against lsTableName. A name with
                // no matching case has its old copy removed and nothing added back.
                switch (lsTableName)
                {
                    case clsConstantsEnums.EnumDataTableLocal.ATTRIBUTE_MASTER:
                        // Copy detaches the table from Ds. A DataTable can belong to only one
                        // DataSet, so adding the original would throw. The global field and the
                        // shared set then refer to the same copy.
                        clsBALCommon.gobjclsVariable.DataTableAttributeMaster = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableAttributeMaster);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.DEALER_MASTER:
                        clsBALCommon.gobjclsVariable.DataTableDealerMaster = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableDealerMaster);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.EXCH_ORDER_DTLS:
                        clsBALCommon.gobjclsVariable.DataTableExchOrderDtl = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableExchOrderDtl);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.INSTRMNT_IDNTFCN_DTL:
                        clsBALCommon.gobjclsVariable.DataTableInstrmntIdntifcnDtl = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableInstrmntIdntifcnDtl);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.INSTRMNT_QUOTATION_DTL:
                        clsBALCommon.gobjclsVariable.DataTableInstrmntQuotationDtl = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableInstrmntQuotationDtl);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.INSTRUMENT_MASTER:
                        clsBALCommon.gobjclsVariable.DataTableInstrmntMaster = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableInstrmntMaster);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.STOCK_EXCH_MASTER:
                        clsBALCommon.gobjclsVariable.DataTableStockExchMaster = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableStockExchMaster);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.SYSTEM_MESSAGES:
                        clsBALCommon.gobjclsVariable.DataTableSystemMessages = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableSystemMessages);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.INDEX_MASTER:
                        clsBALCommon.gobjclsVariable.DataTableIndexMaster = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableIndexMaster);
                        break;
                    case clsConstantsEnums.EnumDataTableLocal.BHAV_COPY:
                        clsBALCommon.gobjclsVariable.DataTableBhavCopy = Ds.Tables[lsTableName].Copy();
                        clsBALCommon.gobjclsVariable.DataSetMasterLocalDatabase.Tables.Add(clsBALCommon.gobjclsVariable.DataTableBhavCopy);
                        break;
                }
            }
            catch (Exception Ex)
            {
                // The error is logged at Information level and not rethrown. If the failure comes
                // after the removal, the shared set is left without that table.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, this.GetType().Name, "clsDataTableObjects_SetGlobalDataTable", Ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Runs four setup steps in a fixed order: order side, instrument list, client, then
        /// exchange market status.
        /// </summary>
        public void SetGlobalOtherDatatable()
        {
            SetOrderSide();
            SetGlobalRelationalDatatableForInstrumentList();
            SetGlobalRelationalDatatableForClient();
            SetGlobalRelationalDatatableForExchMktStatus();
        }

        public void SetGlobalRelationalDatatableForClient()
        {
        }

        public void SetGlobalRelationalDatatableForExchMktStatus()
        {
        }

        private void SetOrderSide()
        {
            DataTable dtOrderSide = new DataTable();
        }

        public void SetGlobalRelationalDatatableForInstrumentList()
        {
        }
        #endregion
    }
}

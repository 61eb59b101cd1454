/*
 * Shows a popup grid that breaks down margin utilization by exchange, underlying and product.
 * PopulateTableForUtilization turns a list of INT_MARGIN_UTILIZATION_RESP_SUB responses into a
 * DataSet, and PopulateData binds that DataSet's table to the grid. The table is built by
 * GetUtilizationTableStructure called on the form instance held in clsMain.gobjFrmMdi, not on
 * this. The Load handler fixes grid options, centers the form and applies column settings saved
 * under the key "Utilization". Closing, by the Close button or Escape, runs UnloadForm, which
 * releases the form from the MDI parent and clears the global references to it and to its response
 * list.
 */
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace EvtaNo.BNCSUI
{
    public partial class frmUtilizationLink : System.Windows.Forms.Form
    {
        #region Members

        List<INT_MARGIN_UTILIZATION_RESP_SUB> mlstModCanRespData = new List<INT_MARGIN_UTILIZATION_RESP_SUB>();
        public delegate void DelegateForCrossThrading(byte[] bytes);
       /// <summary>
       /// Column names shared by GetUtilizationTableStructure and PopulateTableForUtilization, so a
       /// rename here changes both the schema and the row writes together; Symbol's value is both
       /// the column name and its caption.
       /// </summary>
       public const string DISALLOWANCE_FLAG = "DISALLOWANCE_FLAG";
        public const string TOTAL_MARGIN = "TOTAL_MARGIN";
        public const string PRIME_MARGIN = "PRIME_MARGIN";
        public const string Symbol = "Underlying";
        public const string TOTAL_EXP_MARGIN = "TOTAL_EXP_MARGIN";
        public const string ADDITIONAL_MARGIN = "ADDITIONAL_MARGIN";

        #endregion
        #region Generated Code

        /// <summary>

        ///Constructor

        /// </summary>

        public frmUtilizationLink()
        {
            InitializeComponent();
            // GetFormSettings takes its form by ref, and this cannot be passed by ref, so a local
            // copy of the reference is passed instead.
            System.Windows.Forms.Form frmThis = this;
            clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.Popup);
        }

        #endregion
        #region Control Event Handlers

        /// <summary>
        /// This event handler is called on Loading the frmUtilizationLink window
        /// Applies the grid options, form position and saved column settings
        /// </summary>
        /// <param name="sender">sender of event</param>
        /// <param name="e">event varibale</param>
        private void frmUtilizationLink_Load(object sender, System.EventArgs e)
        {
            try
            {
                fpUtilization.AllowColumnMove = false;
                // With auto column sizing and automatic cell types off, binding a DataSource later
                // does not resize columns or replace cell types.
                fpUtilization_Sheet1.DataAutoSizeColumns = false;
                fpUtilization_Sheet1.DataAutoCellTypes = false;
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CENTERSCREEN);
                this.StartPosition = FormStartPosition.CenterScreen;
                // Column settings are stored under the key "Utilization"; this call comes after
                // the grid options above are set.
                SettingsManager.LoadFarPointColumnSettting(fpUtilization_Sheet1, "Utilization");
            }
             catch (System.Exception exp)
                {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmUtilizationLink", "frmUtilizationLink_Load", exp, string.Empty,clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty,clsConstantsEnums.EnumRequestType.Display);
                } 
       
        }
        /// <summary>
        /// Builds an empty seven-column table: exchange, underlying and product as strings, then
        /// four margin amounts as double; each caption holds the display label, e.g. PRIME_MARGIN
        /// shows as "Initial Margin".
        /// </summary>
        public DataTable GetUtilizationTableStructure()
        {
            DataTable tbl = new DataTable();
            try
            {
                tbl.Columns.Add("ORD_EXCH_ID", typeof(string));
                tbl.Columns["ORD_EXCH_ID"].Caption = "Exch";

                tbl.Columns.Add(Symbol, typeof(string));
                tbl.Columns[Symbol].Caption = Symbol;

                tbl.Columns.Add("ORD_PRODUCTID", typeof(string));
                tbl.Columns["ORD_PRODUCTID"].Caption = "Product";

                tbl.Columns.Add(TOTAL_MARGIN, typeof(double));
                tbl.Columns[TOTAL_MARGIN].Caption = "Total Margin";

                tbl.Columns.Add(PRIME_MARGIN, typeof(double));
                tbl.Columns[PRIME_MARGIN].Caption = "Initial Margin";

                tbl.Columns.Add(TOTAL_EXP_MARGIN, typeof(double));
                tbl.Columns[TOTAL_EXP_MARGIN].Caption = "Total Exp Margin";

                tbl.Columns.Add(ADDITIONAL_MARGIN, typeof(double));
                tbl.Columns[ADDITIONAL_MARGIN].Caption = "Additional Margin";
             }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmUtilizationLink", "GetUtilizationTableStructure", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Display);
            }
            return tbl;

        }
        /// <summary>
        /// Converts each response item into one row of the utilization table and returns it wrapped
        /// in a DataSet; an empty list gives a DataSet holding one empty table.
        /// </summary>
        public DataSet PopulateTableForUtilization(List<INT_MARGIN_UTILIZATION_RESP_SUB> mlstUtilizationRespData)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            string strTableName = "UtilizationTable";
            // This runs before the try block and goes through
            // clsMain.gobjFrmMdi.gobjfrmUtilizationLink, so that reference must be set before this
            // method is called.
            dt = clsMain.gobjFrmMdi.gobjfrmUtilizationLink.GetUtilizationTableStructure();
            try
            {
                for (int i = 0; i < mlstUtilizationRespData.Count; i++)
                {
                    DataRow dr = dt.NewRow();

                    // A field is written only when getString returns non-null; a null result
                    // leaves the cell as DBNull.
                    if (clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].exchid) != null ||
                        clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].exchid) == string.Empty)
                    {
                        dr["ORD_EXCH_ID"] = clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].exchid);
                    }
                    if (clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].Symbol) != null ||
                       clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].Symbol) == string.Empty)
                    {
                        dr[Symbol] = clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].Symbol);
                    }
                    if (clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].ProductId) != null ||
                    clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].ProductId) == string.Empty)
                    {
                        // Product ids found as keys in ProductValuesRev are shown as the mapped
                        // value; any other id is shown as the raw string.
                        if (clsConstantsEnums.ProductValuesRev.ContainsKey(clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].ProductId)))
                        {
                            dr["ORD_PRODUCTID"] = clsConstantsEnums.ProductValuesRev[clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].ProductId)];
                        }
                        else {
                            dr["ORD_PRODUCTID"] = clsBALCommon.gobjclsFunction.getString(mlstUtilizationRespData[i].ProductId);
                        }
                    }
                    // The margin values go in as strings and the DataRow converts them to double
                    // for these columns; a string that does not convert throws, and the catch
                    // below then receives it.
                    if (mlstUtilizationRespData[i].TotMargin.ToString() != string.Empty)
                    {
                        dr[TOTAL_MARGIN] = mlstUtilizationRespData[i].TotMargin.ToString();
                    }
                    if (mlstUtilizationRespData[i].PrimeMargin.ToString() != string.Empty)
                    {
                        dr[PRIME_MARGIN] = mlstUtilizationRespData[i].PrimeMargin.ToString();
                    }
                    if (mlstUtilizationRespData[i].TotExpMargin.ToString() != string.Empty)
                    {
                        dr[TOTAL_EXP_MARGIN] = mlstUtilizationRespData[i].TotExpMargin.ToString();
                    }
                    if (mlstUtilizationRespData[i].AdditionalMargin.ToString() != string.Empty)
                    {
                        dr[ADDITIONAL_MARGIN] = mlstUtilizationRespData[i].AdditionalMargin.ToString();
                    }
                    dt.Rows.Add(dr);
                }
                // The name must stay "UtilizationTable" because PopulateData looks the table up by
                // this name.
                dt.TableName = strTableName;
                // The table is added only after every row succeeds, so if any row throws, the
                // returned DataSet has no tables.
                ds.Tables.Add(dt);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmUtilizationLink", "PopulateTableForUtilization", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Display);
            }
            return ds;
        }
        /// <summary>
        /// This method binds the utilization table to the grid
        /// </summary>
        public void PopulateData(DataSet ldatasetOrdersReturn)
        {

            try
            {
                System.Data.DataTable dtOrders = new System.Data.DataTable();
                // Tables[name] returns null when the DataSet has no table by that name, for
                // example after a failed PopulateTableForUtilization, so the grid is then bound to
                // null.
                dtOrders = ldatasetOrdersReturn.Tables["UtilizationTable"];
                fpUtilization.DataSource = dtOrders;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmUtilizationLink", "PopulateData", exp, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Display);
            }
        }
        /// <summary>
        /// Tears the form down in order: bring it to the foreground, release it from the MDI
        /// parent, close it, then null the global form reference and the shared response list so a
        /// later open starts fresh.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmUtilizationLink = null;
                // Clearing the list here means any code reading
                // clsMain.gobjFrmMdi.mlstUtilizationRespData after close sees null.
                clsMain.gobjFrmMdi.mlstUtilizationRespData = null;
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmUtilizationLink", "UnloadForm", exp, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.Display);
            }
        }
        /// <summary>
        /// This method will close the form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // btnClose is also the form's CancelButton, so pressing Escape reaches this same
                // path.
                UnloadForm();
            }
            catch (System.Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmUtilizationLink", "btnClose_Click", exp, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Display);
            }
        }

        /// <summary>
        /// This method on mouse move clears err msg
        /// </summary>
        private void lblErrMsg_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse movement over the label clears the shown error text.
            lblErrMsg.Text = string.Empty;
        }
        #endregion
    }
}

/*
 * Fills the preferences form's combo boxes and its exchange colour grid from fixed lists, global
 * segment flags and the user's saved preferences on clsBALCommon.gobjclsVariable. Most combo
 * fillers follow one pattern: load the items, then pick the saved value by Text, or a default
 * index when the saved string is empty. PopulateControl runs the fillers in a set order, because
 * the instrument list is read for the exchange already chosen and ProCli needs both the instrument
 * and exchange selections. PopulateExchGrid lists exchanges with one text colour per row, and the
 * grid's button column lets the user change that colour. Exceptions in PopulateControl,
 * PopulateExchGrid and the click handler are logged, not rethrown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using RaldeVia;
using System.ComponentModel;


namespace EvtaNo.BNCSUI
{
    public partial class frmPreferences : System.Windows.Forms.Form
    {
        #region Functions

        private void PopulateExch()
        {
            // The helper takes a ref object, so the combo is held in an object local first; the
            // ComboBox field itself can't be passed to that parameter.
            object objCbo = cboExchangeList;

            clsBALCommon.gobjclsFunction.PopulateExchange(ref objCbo, false);

           
            // With an empty list no selection is made at all.
            if (cboExchangeList.Items.Count> 0)
            {              

           
            // With no saved exchange, one item gives index 0 and two items give index 1; three or
            // more items leave the selection as the helper left it.
            if (clsBALCommon.gobjclsVariable.UserExchange == string.Empty)
            {
                if (cboExchangeList.Items.Count == 1)
                {
                    cboExchangeList.SelectedIndex = 0;
                }
                else if (cboExchangeList.Items.Count == 2)
                {
                    cboExchangeList.SelectedIndex = 1;
                }
            }
            else
            {
                // Assigning Text selects the item whose text matches the saved exchange.
                cboExchangeList.Text = clsBALCommon.gobjclsVariable.UserExchange;
            }
            }
        }

        private void PopulateInstrument()
        {
            object objCbo = cboInstrument;
            
            // Instruments are loaded for the exchange text shown now, so PopulateExch must run
            // before this.
            clsBALCommon.gobjclsFunction.PopulateInstrument(ref objCbo, cboExchangeList.Text, false);

            if (cboInstrument.Items.Count > 0)
            {

                if (clsBALCommon.gobjclsVariable.UserInstrument == string.Empty)
                {
                    // The default depends on the segment flags, checked in order: if NSE or BSE
                    // cash is on, the first item wins even when NSE derivatives is also on.
                    // Derivatives alone takes the second item when there are at least two, else
                    // the first.
                    if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                    {
                        cboInstrument.SelectedIndex = 0;
                        return;
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        if (cboInstrument.Items.Count > 1)
                        {
                            cboInstrument.SelectedIndex = 1;
                        }
                        else
                        {
                            cboInstrument.SelectedIndex = 0;
                        }
                        return;
                    }
                    else
                    {
                        cboInstrument.SelectedIndex = 0;
                        return;
                    }
                }
                else
                {
                    cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                }
            }
        }

        private void PopulateProduct()
        {
            // The binding is cleared first because Items can't be changed while a DataSource is
            // set.
            cboProduct.DataSource = null;
            cboProduct.Items.Clear();          
            cboProduct.Items.Add("MARGIN");
            cboProduct.Items.Add("CASH");
            cboProduct.Items.Add("PLEDGE-SELL");
            cboProduct.Items.Add("INTRADAY");

            // An empty saved product defaults to MARGIN, the item at index 0.
            if (clsBALCommon.gobjclsVariable.UserProduct == string.Empty)
            {
                cboProduct.SelectedIndex = 0;
            }
            else
            {
                cboProduct.Text = clsBALCommon.gobjclsVariable.UserProduct;
                
            }
        }

        private void PopulateStrategies()
        {
            cboStrategies.DataSource = null;
            cboStrategies.Items.Clear();
            cboStrategies.Items.Add("Acc. At Beginning");
            cboStrategies.Items.Add("Acc. At End");
            cboStrategies.Items.Add("Remaining At Start");
            cboStrategies.Items.Add("Remaining At End");
            cboStrategies.Items.Add("Residual");
            if (clsBALCommon.gobjclsVariable.UserPTStrategies == string.Empty)
            {
                // Index 4 is "Residual", the default strategy.
                cboStrategies.SelectedIndex = 4;
            }
            else
            {
                cboStrategies.Text = clsBALCommon.gobjclsVariable.UserPTStrategies;
            }
        }

        private void PopulateVwap()
        {
            // The VWAP types come from the order blotter helper; the default index 1 needs it to
            // supply at least two items.
            clsBALCommon.gobjclsorderBlotter.PopulateVwapType(ref cboVWAPTyp);
            if (clsBALCommon.gobjclsVariable.UserVWAPType == string.Empty)
            {
                cboVWAPTyp.SelectedIndex = 1;
            }
            else
            {
                cboVWAPTyp.Text = clsBALCommon.gobjclsVariable.UserVWAPType;
            }
        }

        private void PopulateSecList()
        {
            cboSecList.DataSource = null;
            cboSecList.Items.Clear();
            // Each segment name is added at most once, even when both of its exchanges are
            // enabled, and always in the order EQUITY, DERIVATIVE, CURRENCY, COMMODITY. For
            // example, BSE cash plus MCX gives EQUITY, COMMODITY.
            if (clsVariables.gblnNSE || clsVariables.gblnBSE)
            {
                cboSecList.Items.Add("EQUITY");
            }
            if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
            {
                cboSecList.Items.Add("DERIVATIVE");
            }
            if (clsVariables.gblnNSECdx || clsVariables.gblnBSECdx)
            {
                cboSecList.Items.Add("CURRENCY");
            }
            if (clsVariables.gblnMCXCmd || clsVariables.gblnNCDEXCmd)
            {
                cboSecList.Items.Add("COMMODITY");
            }

            if (clsBALCommon.gobjclsVariable.UserSecList == string.Empty)
            {
                // The default is whichever segment came first above.
                cboSecList.SelectedIndex = 0;
            }
            else
            {
                cboSecList.Text = clsBALCommon.gobjclsVariable.UserSecList;
            }
        }

        private void PopulateOptioType()
        {
            cboOptType.Items.Clear();
            // Only column 0 of the returned table is used.
            DataTable dt = clsBALCommon.gobjclsFunction.PopulateOptionTypeDatatable();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows whose value is "XX", "CA", a single space or empty are skipped, so they
                    // never appear as option types.
                    if (!dt.Rows[i][0].Equals("XX") && !dt.Rows[i][0].Equals("CA") && !(dt.Rows[i][0]).Equals(" ") && !(dt.Rows[i][0].Equals(String.Empty)))
                    {
                        cboOptType.Items.Add(dt.Rows[i][0]);
                    }
                }
                if (cboOptType.Items.Count > 0)
                    cboOptType.SelectedIndex = 0;
            }

            // A saved option type overrides the first-item choice made above.
            if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
            {
                if (cboOptType.Items.Count > 0)
                {
                    cboOptType.SelectedIndex = 0;
                }
            }
            else
            {
                cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
            }
        }

        private void PopulateProCli()
        {
            // The ProCli list is rebuilt only when an instrument is selected; otherwise the combo
            // keeps its current items.
            if(cboInstrument.SelectedIndex!=-1)
               clsBALCommon.gobjclsFunction.InitializeProCli(ref cboProCli, cboInstrument.Text.ToString(), cboExchangeList.Text);
            if (clsBALCommon.gobjclsVariable.UserProCli == string.Empty)
            {
                if (cboProCli.Items.Count > 0)
                {
                    // With no saved value, "CLI" is preferred when the list holds it, else the
                    // first item.
                    if (cboProCli.Items.Contains("CLI"))
                    {
                        cboProCli.Text = "CLI";
                    }
                    else
                    {
                        cboProCli.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                cboProCli.Text = clsBALCommon.gobjclsVariable.UserProCli;
            }
        }

        private void PopulateControl()
        {
            // An exception in any filler skips all the fillers after it and is only logged, so
            // later combos stay unfilled.
            try
            {
                PopulateExch();
                PopulateSecList();
                PopulateInstrument();
                PopulateVwap();
                PopulateProduct();
                PopulateStrategies();
                PopulateOIType();
                PopulatePrecision();
                PopulateProCli();
                PopulateUICombo();
                PopulateSlicingTick();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Spectra, ex);
            }
        }


        private void PopulatePrecision()
        {
            cboNetPosDecimal.Items.Clear();
            // The decimal choices are the integers 2 to 6; the saved precision is matched by its
            // text.
            for (int i = 2; i <= 6; i++)
                cboNetPosDecimal.Items.Add(i);
            cboNetPosDecimal.Text = clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition.ToString();

            cboAvgPrcCOB.Items.Clear();
            cboAvgPrcCOB.Items.Add("Round");
            cboAvgPrcCOB.Items.Add("Trim");
            // The saved value is used directly as an index: 0 selects Round and 1 selects Trim.
            cboAvgPrcCOB.SelectedIndex = clsBALCommon.gobjclsVariable.UserAvgPrcCOB;
        }

        private void PopulateSlicingTick()
        {
            cboSlicingTick.Items.Clear();
            // Ticks run from 1 to 15. Index 0 makes 1 the default before the saved OISlicingTick
            // is applied as text.
            for (int i = 1; i <= 15; i++)
                cboSlicingTick.Items.Add(i);
            cboSlicingTick.SelectedIndex = 0;
            cboSlicingTick.Text = clsBALCommon.gobjclsVariable.OISlicingTick.ToString();
        }

        private void PopulateUICombo()
        {
            // The themes combo is bound only when the table has rows. Column 0 is shown and column
            // 1 is the value.
            if (clsBALCommon.gobjclsVariable.mdtThemes.Rows.Count > 0)
            {
               cboUIThemes.DataSource = clsBALCommon.gobjclsVariable.mdtThemes;
               cboUIThemes.DisplayMember = clsBALCommon.gobjclsVariable.mdtThemes.Columns[0].ColumnName;
               cboUIThemes.ValueMember = clsBALCommon.gobjclsVariable.mdtThemes.Columns[1].ColumnName;
            }
        }

        private void PopulateExchGrid()
        {
           
            try
            {
                dgExch.RowCount = 3;
                dgExch.Columns.Clear();

                // The grid takes its background from the market watch grid so the colour preview
                // matches it.
                dgExch.BackgroundColor = dgMktWatch.BackgroundColor;

                // Hidden column 0 holds the exchange ID that the colour lookup is keyed on.
                DataGridViewTextBoxColumn colExchIDGrid = new DataGridViewTextBoxColumn();
                colExchIDGrid.HeaderText = "ExchID";
                colExchIDGrid.ReadOnly = true;
                colExchIDGrid.Visible = false;
                colExchIDGrid.Resizable = DataGridViewTriState.False;
                colExchIDGrid.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgExch.Columns.Add(colExchIDGrid);

                DataGridViewTextBoxColumn colExchSymblGrid = new DataGridViewTextBoxColumn();
                colExchSymblGrid.HeaderText = "Exch";
                colExchSymblGrid.ReadOnly = true;
                colExchSymblGrid.Resizable = DataGridViewTriState.False;
                colExchSymblGrid.SortMode = DataGridViewColumnSortMode.NotSortable;
                colExchSymblGrid.Width = 80;
                dgExch.Columns.Add(colExchSymblGrid);

                DataGridViewTextBoxColumn SampletextColumn = new DataGridViewTextBoxColumn();
                SampletextColumn.HeaderText = "Data";
                SampletextColumn.ReadOnly = true;
                SampletextColumn.Resizable = DataGridViewTriState.False;
                SampletextColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                // The "Security" template value sits on the column; each filled row then gets
                // "Sample Text", which shows the row's colour.
                SampletextColumn.CellTemplate.Value = "Security";
                SampletextColumn.Width = 100;
                dgExch.Columns.Add(SampletextColumn);

                // Column 3 is the button column that the click handler watches.
                DataGridViewButtonColumn ButtonColumn = new DataGridViewButtonColumn();
                ButtonColumn.HeaderText = "Color";
                ButtonColumn.Resizable = DataGridViewTriState.False;
                ButtonColumn.Width = 50;
                ButtonColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgExch.Columns.Add(ButtonColumn);
                dgExch.CellClick += new DataGridViewCellEventHandler(dgExch_CellClick);

                
                // All exchanges except those whose symbol is "--" are listed.
                DataRow[] drArr = clsBALCommon.gobjclsFunction.GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable.Exch, "SEM_EXCH_SYMBL <> '--'");
                // Row count is one more than the exchange count, and the loop fills only the first
                // drArr.Length rows; for example, 4 exchanges give 5 rows, with rows 0 to 3
                // filled.
                dgExch.RowCount = drArr.Length + 1;
                for (int i = 0; i <= drArr.Length - 1; i++)
                {
                    dgExch.Rows[i].Cells[0].Value = drArr[i]["SEM_EXCH_ID"];
                    // The saved colour is looked up from the ID just written to cell 0 and set as
                    // the row's fore colour.
                    Color clrExch = GetExchColorPrefValue(dgExch.Rows[i].Cells[0].Value.ToString());
                    dgExch.Rows[i].Cells[1].Value = drArr[i]["SEM_EXCH_SYMBL"];
                    dgExch.Rows[i].Cells[2].Value = "Sample Text";
                    dgExch.Rows[i].DefaultCellStyle.ForeColor = clrExch;
                    
                }               
               
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Spectra, ex);
            }
           
        }

        void dgExch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only clicks on column 3 act, and only when its cells are button cells.
                if (e.ColumnIndex == 3 && dgExch.Columns[e.ColumnIndex].CellType.ToString() == "System.Windows.Forms.DataGridViewButtonCell")
                {
                    // The row's current colour is the dialog's start colour, and the colour it
                    // returns becomes the row's new text colour.
                    Color clrText = dgExch.Rows[e.RowIndex].DefaultCellStyle.ForeColor;
                    Color clrNew = OpenColorDialog(clrText);
                    dgExch.Rows[e.RowIndex].DefaultCellStyle.ForeColor = clrNew;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Spectra, ex);
            }
        }
   
        #endregion
    }
}

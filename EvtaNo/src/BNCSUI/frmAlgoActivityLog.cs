/*
 * Shows the algo activity recorded for one order number, with one grid row per row read from
 * ALGO_OIB, newest first. The form's Load event calls PopulateData. It queries the rows, adds a
 * DateTime column for sorting, sorts, and then writes the source, time, status text, strategy
 * name, quantity and decoded parameters into each row. Rows whose child number is "9999" have
 * their parameters decoded by PopulateParametersforDSA. All other rows go through
 * PopulateParameters, which hands each ';' piece to ModifyAlgoString for a per-strategy label
 * lookup. Column layout is loaded in the constructor and saved on FormClosing, which every close
 * path reaches through unloadForm.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoActivityLog : Form
    {
        /// <summary>
        /// Grid column indexes used when writing cells. PopulateData sets the multiline cell type
        /// on Columns[5] by literal index, so colAlgoParameters must stay 5 or the wrapping style
        /// lands on the wrong column.
        /// </summary>
        private const int colSource = 0;
        private const int colAlgoEntryTime = 1;
        private const int colStatus = 2;
        private const int colAlgoName = 3;
        private const int colAlgoQuantity = 4;
        private const int colAlgoParameters = 5;
        #region WinAPI
        /// <summary>
        /// Adds the Win32 WS_EX_COMPOSITED extended style, so Windows paints the form and its child
        /// controls together with double buffering. This reduces flicker while the grid redraws and
        /// resizes rows.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                const int WS_EX_COMPOSITED = 0x02000000;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }
        #endregion //WinAPI

        /// <summary>
        /// The order number being shown. It is set once in the constructor and used both in the
        /// window title and as the filter value in the SQL query.
        /// </summary>
        private double OINum;

        /// <summary>
        /// InitializeComponent must run first because the settings calls below act on the sheet it
        /// creates. Column settings are read under the key "AlgoActivityLog", the same key
        /// SaveSpreadSettings writes back when the form closes. Selection is set to one whole row
        /// at a time.
        /// </summary>
        public frmAlgoActivityLog(double OINumber)
        {
            this.InitializeComponent();
            // GetFormSettings takes the form by ref, and C# cannot pass this by ref inside a
            // class, so a local copy of the reference is passed instead.
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.SubFormType);
            SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
            SettingsManager.LoadFarPointColumnSettting(this.fpAlgoActivityLog_Sheet1, "AlgoActivityLog");
            this.fpAlgoActivityLog_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpAlgoActivityLog_Sheet1.OperationMode = OperationMode.ExtendedSelect;
            this.fpAlgoActivityLog_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpAlgoActivityLog_Sheet1.RowHeader.Columns.Default.Resizable = false;
            OINum = OINumber;
        }

        /// <summary>
        /// Any exception stops the fill part-way and is only logged, so the grid keeps whatever
        /// rows were written before the failure. Called from the Load handler.
        /// </summary>
        public void PopulateData()
        {
            try
            {
                short i = 0;

                // Parameter text can be long, so the column wraps words over several lines, up to
                // 400 characters. Each row's height is later fitted to this wrapped text.
                TextCellType TextMultiline = new TextCellType();
                TextMultiline.Multiline = true;
                TextMultiline.WordWrap = true;
                TextMultiline.MaxLength = 400;
                fpAlgoActivityLog_Sheet1.Columns[5].CellType = TextMultiline;

                this.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmAlgoActivityLog") + " for OI : " + OINum.ToString();
                // Reads every activity row for this order. A double such as 12345 formats as
                // "12345" in the filter.
                string sqlQuery = "Select AO_HANDLINST,AO_STATUS,AO_STRATEGY_ID,AO_TOTAL_QTY,AO_PARAMETER1,AO_PARAMETER2,AO_TRANSCODE,AO_CHILD_OIB_NUM,AO_SERIAL_NUM,AO_ORDER_ENTRY_TIME,AO_EXCH_ID from ALGO_OIB where AO_OIB_NUM = " + OINum.ToString();
                DataTable dt1 = clsBALCommon.gobjclsFunction.ExecuteReader(sqlQuery);

                // The sort below uses this typed DateTime column, so rows are ordered by actual
                // time whatever type AO_ORDER_ENTRY_TIME comes back as. Rows whose time cannot be
                // parsed keep DBNull here.
                dt1.Columns.Add("AlgoOrderEntryTime", typeof(DateTime));
                DateTime temp;

                // i counts in step with the foreach, so dt1.Rows[i] is the same row as dr1. The
                // value passes through a detached NewRow, which is never added to the table, so
                // only the new column of the existing row changes.
                foreach (DataRow dr1 in dt1.Rows)
                {
                    DataRow drow1 = dt1.NewRow();


                    temp = new DateTime();
                    // The copy happens only when the text parses as a date and is not empty.
                    if (DateTime.TryParse((dr1["AO_ORDER_ENTRY_TIME"]).ToString(), out temp) && (dr1["AO_ORDER_ENTRY_TIME"]).ToString() != string.Empty && (dr1["AO_ORDER_ENTRY_TIME"]).ToString() != null)
                    {
                        drow1["AlgoOrderEntryTime"] = dr1["AO_ORDER_ENTRY_TIME"];
                        dt1.Rows[i]["AlgoOrderEntryTime"] = drow1["AlgoOrderEntryTime"];
                    }
                    i++;
                }


                // Sorts newest entry time first, and among equal times the higher child number
                // first. DataView treats DBNull as lowest, so rows without a parsed time sort last
                // in descending order. ToTable builds a new table in that order.
                DataView dv = dt1.DefaultView;
                dv.Sort = "AlgoOrderEntryTime desc,AO_CHILD_OIB_NUM desc";
                dt1 = dv.ToTable();

                // An empty result closes the form straight away instead of showing an empty grid.
                if (dt1 != null && dt1.Rows.Count > 0)
                {
                    for (int rowNumber = 0; rowNumber < dt1.Rows.Count; rowNumber++)
                    {
                        // AO_HANDLINST must be exactly one character. char.Parse throws otherwise,
                        // and the catch ends the fill for this and all later rows.
                        fpAlgoActivityLog_Sheet1.Cells[rowNumber, colSource].Text = clsConstantsEnums.Source[char.Parse(dt1.Rows[rowNumber]["AO_HANDLINST"].ToString())];
                        // Shows the time on a 12-hour clock, e.g. 14:05:09 becomes "02:05:09 PM".
                        fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoEntryTime].Text = Convert.ToDateTime(dt1.Rows[rowNumber]["AO_ORDER_ENTRY_TIME"]).ToString("hh:mm:ss tt");
                        // The strategy name written here is read back from the cell below and
                        // compared with "POV", "TWAP" and "ICEBERG" by the parameter decoders.
                        fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoName].Text = clsVariables.Coll_GetAlgoStrategyName[clsBALCommon.gobjclsFunction.ConvertToInt(dt1.Rows[rowNumber]["AO_STRATEGY_ID"].ToString())];
                        fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoQuantity].Text = dt1.Rows[rowNumber]["AO_TOTAL_QTY"].ToString();

                        // A child number of "9999" marks a row shown as a FIX algo. Its source
                        // text is replaced, and its status comes mainly from AO_STATUS instead of
                        // the transcode.
                        if (dt1.Rows[rowNumber]["AO_CHILD_OIB_NUM"].ToString() == "9999")
                        {
                            fpAlgoActivityLog_Sheet1.Cells[rowNumber, colSource].Text = "FIX ALGO";

                            // Status "E" counts as new only on serial number 1. An "E" row with
                            // serial 2, like any status not matched here, falls through to
                            // "DSA-Modify".
                            if (dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "E" && dt1.Rows[rowNumber]["AO_SERIAL_NUM"].ToString() == "1")
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "DSA-New";
                            }
                            else if( (dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "C") && (Convert.ToInt32(dt1.Rows[rowNumber]["AO_TRANSCODE"]) == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.DMA_NEW_ACK) )
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "DSA-Sent To Algo";
                            }
                            else if (dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "M")
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "DSA-Modify-Reject";
                            }
                            else if (dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "N")
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "DSA-Cancel-Reject";
                            }
                            else if (dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "D")
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "DSA-Cancelled";
                            }
                            else
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "DSA-Modify";
                            }
                            // The raw parameters are first written to the cell, then read back
                            // from it as input to the DSA decoder. The decoded text, prefixed with
                            // the exchange id, then overwrites the cell.
                            fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoParameters].Text = dt1.Rows[rowNumber]["AO_PARAMETER1"].ToString() + dt1.Rows[rowNumber]["AO_PARAMETER2"].ToString();
                            fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoParameters].Text = "Exchange:" + dt1.Rows[rowNumber]["AO_EXCH_ID"].ToString() + "; " + this.PopulateParametersforDSA(fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoParameters].Text, fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoName].Text);

                        }
                        else
                        {
                            // Convert.ToInt32 throws on a DBNull transcode, which ends the fill
                            // through the catch. If no branch below matches, the status cell gets
                            // no text.
                            int AO_TRANSCODE = Convert.ToInt32(dt1.Rows[rowNumber]["AO_TRANSCODE"]);
                            if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.Algo_Internal_Reject_Code)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Internal-Reject";
                            }
                            else if (((AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.DMA_NEW_TRANSIT) || (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.Fix_Temp_New)) && (dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "E" || dt1.Rows[rowNumber]["AO_STATUS"].ToString() == "X"))
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Transit";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.Algo_Exch_Reject_Code)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-New-Reject";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.DMA_NEW_ACK)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Sent To Algo";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.Modify_Exec)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Mod";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.Cancel_Exec)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Cancel";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.Algo_Expired)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Expired";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.DMA_MOD_RJT)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Mod-Reject";
                            }
                            else if (AO_TRANSCODE == (int)clsConstantsEnums.clsEnumTranscode.OITranscode.DMA_CAN_RJT)
                            {
                                fpAlgoActivityLog_Sheet1.Cells[rowNumber, colStatus].Text = "Algo-Cancel-Reject";
                            }
                            // PARAMETER1 and PARAMETER2 are joined with no separator, so a
                            // key:value piece that spans both columns is rejoined before splitting
                            // on ';'.
                            string parameter = dt1.Rows[rowNumber]["AO_PARAMETER1"].ToString() + dt1.Rows[rowNumber]["AO_PARAMETER2"].ToString();
                            fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoParameters].Text = "Exchange:" + dt1.Rows[rowNumber]["AO_EXCH_ID"].ToString() + "; " + this.PopulateParameters(parameter, fpAlgoActivityLog_Sheet1.Cells[rowNumber, colAlgoName].Text);
                        }
                        // Fits each row's height to its wrapped parameter text so the whole text
                        // is visible.
                        fpAlgoActivityLog_Sheet1.SetRowHeight(rowNumber, Convert.ToInt32(fpAlgoActivityLog_Sheet1.Rows[rowNumber].GetPreferredHeight()));
                    }
                    fpAlgoActivityLog_Sheet1.RowCount = dt1.Rows.Count + 1;
                }
                else
                {
                    this.unloadForm();
                }
            }
            catch (Exception ex)
            {

                // Logged to the console channel only. The form stays open with whatever rows were
                // filled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Console, "frmAlgoActivityLog-PopulateData", string.Empty, ex);
            }
        }

        private void frmAlgoActivityLog_Load(object sender, EventArgs e)
        {
            this.PopulateData();
        }

        /// <summary>
        /// Splits on ';' and drops empty pieces, so "a:1;;b:2;" gives "a:1" and "b:2". Each piece
        /// is turned into "Label:value; " by ModifyAlgoString, and pieces with unknown keys add
        /// nothing. An empty string returns empty.
        /// </summary>
        private string PopulateParameters(string Parameter, string Strategy)
        {
            string[] strReqString;
            string strReqDelimiter = ";";
            string[] strSplit = new String[] { strReqDelimiter };
            string qty = string.Empty;
            try
            {
                strReqString = Parameter.Split(strSplit, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < strReqString.Length; i++)
                {
                    qty += this.ModifyAlgoString(strReqString[i], Strategy);
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Console, "frmAlgoActivityLog-PopulateParameters", string.Empty, ex);
            }
            return qty;
        }

        /// <summary>
        /// Expects '|'-separated values. The first two are integers that Convert_To_Date turns into
        /// the start and end times, and the third, for POV and TWAP, is a volume percentage.
        /// TimeOfDay.ToString() gives "hh:mm:ss", which splits on ':' into hour, minute and second.
        /// With fewer than two pieces the index fails, the error is logged and the result is empty.
        /// For POV or TWAP with only two pieces, the start and end times are already appended
        /// before the third index fails, so only the time part is returned.
        /// </summary>
        private string PopulateParametersforDSA(string Parameter, string Strategy)
        {
            string[] strReqString;
            string strReqDelimiter = "|";
            string qty = string.Empty;
            string[] strSplit = new String[] { strReqDelimiter };
            try
            {
                if (Parameter != string.Empty && Parameter != null)
                {
                    strReqString = Parameter.Split(strSplit, StringSplitOptions.RemoveEmptyEntries);
                    string[] StartTime = clsBALCommon.gobjclsFunction.Convert_To_Date(Convert.ToInt32(strReqString[0])).TimeOfDay.ToString().Split(':');
                    string[] EndTime = clsBALCommon.gobjclsFunction.Convert_To_Date(Convert.ToInt32(strReqString[1])).TimeOfDay.ToString().Split(':');
                    qty += "startHour:" + StartTime[0] + "; startMinute:" + StartTime[1] + "; startSec:" + StartTime[2] + "; endtHour:" + EndTime[0] + "; endMinute:" + EndTime[1] + "; endSec:" + EndTime[2];
                    if (Strategy == "POV")
                    {
                        qty += "; Target % Volume *:" + strReqString[2];
                    }
                    else if (Strategy == "TWAP")
                    {
                        qty += "; Max % Volume:" + strReqString[2];
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Console, "frmAlgoActivityLog-PopulateParametersforDSA", string.Empty, ex);
            }
            return qty;
        }

        /// <summary>
        /// Close raises FormClosing, so closing by Escape, by the Close button or because there are
        /// no rows all save settings and release the form the same way.
        /// </summary>
        public void unloadForm()
        {
            this.Close();
        }

        /// <summary>
        /// Writes the column layout under the same key the constructor loads. Failures are logged
        /// so that closing continues.
        /// </summary>
        private void SaveSpreadSettings()
        {
            try
            {
                SettingsManager.SaveFarPointColumnSettting(this.fpAlgoActivityLog_Sheet1, "AlgoActivityLog");
                SettingsManager.SaveSettings();
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Console, "frmAlgoActivityLog-SaveSpreadSettings", string.Empty, ex);
            }
        }

        /// <summary>
        /// Splits one "key:value" piece on ':' and looks the key up in the label table for the
        /// strategy. Example: with POV and a POV entry k → L, "k:5" gives "L:5; ". Only the text
        /// between the first and second colon is kept as the value. A key that is found but has no
        /// ':' part throws inside the try and yields "". Other strategies and unknown keys also
        /// give "". The split runs before the try, so a failure there reaches the caller's catch.
        /// </summary>
        public string ModifyAlgoString(string fieldstring, string strategy)
        {
            string[] strReqString;
            string parameter1String = string.Empty;
            string strReqDelimiter = ":";
            string[] strSplit = new String[] { strReqDelimiter };
            strReqString = fieldstring.Split(strSplit, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (strategy == "POV")
                {
                    if (clsBALCommon.gobjclsVariable.POV.ContainsKey(strReqString[0]))
                    {
                        parameter1String = clsBALCommon.gobjclsVariable.POV[strReqString[0]] + ":" + strReqString[1] + "; ";
                    }
                }
                else if (strategy == "TWAP")
                {
                    if (clsBALCommon.gobjclsVariable.TWAP.ContainsKey(strReqString[0]))
                    {
                        parameter1String = clsBALCommon.gobjclsVariable.TWAP[strReqString[0]] + ":" + strReqString[1] + "; ";
                    }
                }
                else if (strategy == "ICEBERG")
                {
                    if (clsBALCommon.gobjclsVariable.ICEBERG.ContainsKey(strReqString[0]))
                    {
                        parameter1String = clsBALCommon.gobjclsVariable.ICEBERG[strReqString[0]] + ":" + strReqString[1] + "; ";
                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Console, "frmAlgoActivityLog-ModifyAlgoString", "frmAlgoActivityLog-ModifyAlgoString", ex);
            }
            return parameter1String;
        }

        /// <summary>
        /// Escape closes the form through unloadForm, like the Close button.
        /// </summary>
        private void frmAlgoActivityLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.unloadForm();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.unloadForm();
        }

        /// <summary>
        /// Saves the grid layout, brings this window to the foreground through Win32, and asks the
        /// MDI parent to release the form. It then clears the parent's field that points at this
        /// instance.
        /// </summary>
        private void frmAlgoActivityLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSpreadSettings();
            clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            clsMain.gobjFrmMdi.gobjfrmAlgoActivityLog = null;
        }
    }
}

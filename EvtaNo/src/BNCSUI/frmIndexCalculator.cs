/*
 * Estimates how the NIFTY index would move if some of its constituents traded at new prices. On
 * load the form sends an index-value request and a portfolio last-traded-price request through the
 * MDI form. The public LoadIndex and OffPortInternalLTPPFolioRecResponse then take the results:
 * the current index, and the shared clsVariables arrays of securities and prices. The response
 * handler fills the grid and totals the old capitalisation in mdOldCap. The user double-clicks a
 * row and types a price into New_Price, and Calc rescales the current index by the change in
 * capitalisation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Form to show wise Index calculation
    /// </summary>
    public class frmIndexCalculator : Form
    {
        #region ' Variable declaration '

        /// <summary>
        /// Copy of the PORTFOLIO_LDB rows (security id, issue size) for NIFTY, set by the portfolio
        /// response handler; btnCalc_Click and btnClear_Click read it, so both need that response
        /// to have arrived first.
        /// </summary>
        private DataTable mdtPortFolio;
        /// <summary>
        /// Backspace marker shared by txtNewPrice_KeyPress and txtNewPrice_TextChanged: "N"
        /// normally, "B" after a backspace key. It lets an emptied price box also blank the row's
        /// New_Price cell, after which it returns to "N".
        /// </summary>
        private string msflag = string.Empty;
        private string msSQL = string.Empty;
        private string msSecurity = string.Empty;
        /// <summary>
        /// Old capitalisation: the sum of issue size times current last traded price over matched
        /// NIFTY securities. It is reset to zero on load and rebuilt by the portfolio response
        /// handler; btnCalc_Click divides by it.
        /// </summary>
        private double mdOldCap;
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Set on double-click from the grid's PL_ISSUE_SIZE column, which this form fills with
        /// each security's last traded price.
        /// </summary>
        private double mdoldltp;
        /// <summary>
        /// Issue size read from PORTFOLIO_LDB for the double-clicked security.
        /// </summary>
        private double mlisscap;
        /// <summary>
        /// Holds the last price parsed from the new price box by txtNewPrice_TextChanged.
        /// </summary>
        private double mdnewprice;

        #endregion ' Variable declaration '

        #region " Controls "

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCurrIndx;
        private System.Windows.Forms.TextBox txtCurrIndx;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.TextBox txtNewIndx;
        private System.Windows.Forms.Label lblChange;
        private System.Windows.Forms.TextBox txtChange;
        private System.Windows.Forms.Label lblChPer;
        private System.Windows.Forms.TextBox txtChPer;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.FpSpread fpsSecLst;
        private FarPoint.Win.Spread.SheetView fpsSecLst_Sheet1;
        private System.Windows.Forms.Label lblNewPrice;
        private System.Windows.Forms.TextBox txtNewPrice;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;

        #endregion " Controls "

        #region " Constructor "

        /// <summary>
        /// Builds the controls before applying settings and resource strings, since
        /// InitializeResources writes to those controls, then keeps the socket layer it is given.
        /// </summary>
        public frmIndexCalculator(clsSocketLayer mobjSocket)
        {
            InitializeComponent();

            InitializeResources();

            this.mobjSocket = mobjSocket;
        }

        #endregion " Constructor "

        #region CreateParams
        /// <summary>
        /// Demands unmanaged-code permission, then returns the base window parameters with one
        /// extra extended-style bit ORed in, keeping all the other style bits.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                System.Security.Permissions.SecurityPermission objSecurityPermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                objSecurityPermission.Demand();
                CreateParams objCreateParams = base.CreateParams;
                objCreateParams.ExStyle |= 0x02000000;
                return objCreateParams;
            }
        }
        #endregion CreateParams

        #region " Set the resource "

        /// <summary>
        /// Sets all the language specific attribute of the form which is stored in the resource file.
        /// </summary>
        private void InitializeResources()
        {
            // Any failure while loading settings or text is logged and the form keeps its designer
            // defaults.
            try
            {
                Form Form_ = this;

                // Passes the form by reference so the shared helper can apply MDI-child window
                // settings with a minimum size.
                clsUICommon.GetFormSettings(ref Form_, clsConstantsEnums.EnumFormWindowType.MdiChildWithMinSize);

                // Restores the saved grid column settings under the key "IndexCalculator".
                SettingsManager.LoadFarPointColumnSettting(fpsSecLst_Sheet1, "IndexCalculator");

                /* Labels */
                this.lblCurrIndx.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + lblCurrIndx.Name);
                // Each caption comes from the resource key "<form name>_<control name>", for
                // example "frmIndexCalculator_lblChange".
                this.lblChange.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + lblChange.Name);
                this.lblChPer.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + lblChPer.Name);
                this.lblNewPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + lblNewPrice.Name);

                /* Buttons */
                this.btnCalc.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + btnCalc.Name);
                this.btnReset.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + btnReset.Name);
                this.btnClear.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + btnClear.Name);
                this.btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString(this.Name + "_" + btnClose.Name);
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "InitializeResources", objException, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        #endregion " Set the resource "

        #region " Form Events "

        /// <summary>
        /// Initial Loads and prepare the Grid
        /// </summary>
        private void frmIndexCalculator_Load(object sender, EventArgs e)
        {
            try
            {
                // Centres the form, then sends the two server requests and prepares the controls
                // for entering prices.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Center);

                string indexVal;
                // The index-value request always asks for "NIFTY 50", while the portfolio lookup
                // below uses the name "NIFTY".
                string lindexName = "NIFTY 50";
                msflag = "N";

                // These price filters run alongside the designer-wired txtNewPrice_KeyPress
                // handler; Load runs once per form instance, so each is attached once.
                txtNewPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPrice8MaxLength);
                txtNewPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);

                // The current and new index boxes are display-only; LoadIndex and btnCalc_Click
                // fill them.
                txtCurrIndx.Enabled = false;
                txtNewIndx.Enabled = false;

                txtNewPrice.Visible = false;
                // OffPortInternalLTPPFolioRecResponse only fills the grid and builds its query
                // while this flag holds "INDEX CALCULATOR"; btnClose_Click clears it.
                clsVariables.gsFormFlag = "INDEX CALCULATOR";
                txtNewIndx.Text = string.Empty;
                txtChange.Text = string.Empty;
                txtChPer.Text = string.Empty;

                txtChPer.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                txtChange.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);

                #region "Index Request"
                InteractiveStructure.UTIL_INDEX_VAL_REQ objIndexVal = new InteractiveStructure.UTIL_INDEX_VAL_REQ();
                byte[] brequest;
                string Seg = string.Empty;

                // Segment choice for the index request: with the NSE derivatives flag set, "D" if
                // either cash flag is also set, otherwise "E". Without that flag, "E" if either
                // cash flag is set. With no flag set, Seg stays empty and PadRight(1) sends a
                // single space.
                if (clsVariables.gblnNSEDrv == true)
                {
                    if (clsVariables.gblnNSE == true || clsVariables.gblnBSE == true)
                    {
                        Seg = "D";
                    }
                    else
                        Seg = "E";
                }
                else if (clsVariables.gblnNSE == true || clsVariables.gblnBSE == true)
                {
                    Seg = "E";
                }

                // Fixed-width char fields are padded with spaces, so "NSE" is sent as six
                // characters.
                objIndexVal.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                // The message length is the marshalled size of the whole request struct, header
                // included.
                objIndexVal.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(objIndexVal));
                objIndexVal.IntReqHeader.SeqNo = 0;
                objIndexVal.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.InternalReq_UTIL_INDEX_VAL_REQ);
                objIndexVal.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                objIndexVal.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objIndexVal.IntReqHeader.Segment = Seg.PadRight(1).ToCharArray();
                objIndexVal.IndexName = lindexName.PadRight(21).ToCharArray();
                objIndexVal.SentFlag = Convert.ToChar("4");
                // Twiddle is called on the filled struct just before it is serialized to the bytes
                // that are sent.
                objIndexVal.Twiddle();
                brequest = clsBALCommon.RawSerialize(objIndexVal);

                // The request goes out through the MDI form; the index value comes back later
                // through LoadIndex.
                clsMain.gobjFrmMdi.SendDataToOrs(brequest);

                // The old capitalisation is cleared until the portfolio response rebuilds it, so
                // results are not computed from a stale total.
                mdOldCap = 0;
                txtNewIndx.Text = string.Empty;
                txtChange.Text = string.Empty;
                txtChPer.Text = string.Empty;

                txtChPer.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                txtChange.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                // The Reset buttons stay hidden until txtNewPrice_TextChanged accepts a nonzero
                // price.
                btnClear.Visible = false;
                btnReset.Visible = false;
                msSQL = string.Empty;
                // Reads the NIFTY constituents from the local portfolio table only to decide which
                // exchange to send the portfolio request to.
                msSQL = "select PL_SEM_SMST_SECURITY_ID, PL_EXCH_ID, PL_ISSUE_SIZE from PORTFOLIO_LDB where PL_INDEX_NAME ='NIFTY'";

                DataTable dtable = clsBALCommon.gobjclsFunction.ExecuteReader(msSQL);
                // With no rows, a warning is shown, no portfolio request is sent, and the grid's
                // text is cleared.
                if (dtable == null || dtable.Rows.Count == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No records found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    fpsSecLst_Sheet1.Cells[0, 0, fpsSecLst_Sheet1.RowCount - 1, fpsSecLst_Sheet1.ColumnCount - 1].ResetText();
                }
                else
                {
                    // The first row's exchange id is used for the whole index, for example "NSE".
                    indexVal = dtable.Rows[0]["PL_EXCH_ID"].ToString();
                    clsVariables.gsTCP = true;
                    SendPortfolioData(indexVal, "NIFTY");
                }
                #endregion "Index Request"

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "frmIndexCalculator_Load", objException, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        #region " Portforlio Request "

        /// <summary>
        /// Sends one request for the last traded prices of the named index's constituents; the
        /// reply is handled by OffPortInternalLTPPFolioRecResponse. Errors are logged at Alert
        /// level rather than raised.
        /// </summary>
        private void SendPortfolioData(String lsExchId, String indexName)
        {
            InteractiveStructure.MS_LTP_PFOLIO_REQ msLTPPfolioReq = new InteractiveStructure.MS_LTP_PFOLIO_REQ();

            try
            {
                msLTPPfolioReq.IntReqHeader.ExcgId = lsExchId.PadRight(6).ToCharArray();

                msLTPPfolioReq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(msLTPPfolioReq));
                msLTPPfolioReq.IntReqHeader.SeqNo = 0;
                msLTPPfolioReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.InternalReq_MS_LTP_PFOLIO_REQ);
                msLTPPfolioReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                msLTPPfolioReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

                // For "NSE" the segment is "E" if the NSE cash flag is set, otherwise "D" if NSE
                // derivatives is set; "BSE" uses its own flags the same way. For any other
                // exchange id, or when neither flag is set, Segment is left at its default.
                if (lsExchId == "NSE")
                {
                    if (clsVariables.gblnNSE == true)
                    {
                        msLTPPfolioReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSEDrv == true)
                    {
                        msLTPPfolioReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                }
                else if (lsExchId == "BSE")
                {
                    if (clsVariables.gblnBSE == true)
                    {
                        msLTPPfolioReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv == true)
                    {
                        msLTPPfolioReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                }

                // The portfolio request pads the index name to 30 characters, where the
                // index-value request uses 21.
                msLTPPfolioReq.IndexName = indexName.PadRight(30).ToCharArray();
                msLTPPfolioReq.Twiddle();

                byte[] brequest = clsBALCommon.RawSerialize(msLTPPfolioReq);

                // Server Request
                clsMain.gobjFrmMdi.SendDataToOrs(brequest);

            }


            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", " Error in Portfolio", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);

            }
        }

        #endregion " Portforlio Request "

        /// <summary>
        /// Calculate new index
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            // New index = current index × (old cap − old value of changed rows + new value of
            // changed rows) / old cap. Change and percent change are then shown, each rounded to 2
            // places.
            try
            {
                double DFII;
                int count = 0;
                double sum = 0;
                double nsum = 0;
                double changeper = 0;
                double Newdiff = 0;
                int i = 0;

                // The message does not stop the calculation; only the empty first row below ends
                // it early.
                if (txtCurrIndx.Text == "")
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Current Index not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // An empty security id in the first grid row means the portfolio has not been
                // loaded, so nothing is computed.
                if (fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.Rows[0].Index, fpsSecLst_Sheet1.Columns["PL_SEM_SMST_SECURITY_ID"].Index].Value.ToString() == string.Empty)
                {
                    return;
                }
                txtNewPrice.Visible = false;
                lblNewPrice.Text = String.Empty;

                count = 0;
                sum = 0;
                nsum = 0;

                // mdtPortFolio is only set once the portfolio response has been handled; before
                // that this call throws and the catch logs it.
                DataTable dt1 = mdtPortFolio.Copy();

                // Grid row i and gsPFolioSecurity[i] refer to the same security because the
                // response handler fills row i from index i, so count always equals i here.
                for (i = 0; i <= clsVariables.gnPFolioMaxRec - 1; i++)
                {

                    object objNewPrice = fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.Rows[count].Index, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value;
                    count = count + 1;
                    // Only rows with a new price take part; rows left blank keep their old value
                    // on both sides of the formula and cancel out.
                    if (objNewPrice.ToString() != string.Empty)
                    {
                        foreach (DataRow row in dt1.Rows)
                        {
                            // Security ids are compared case-insensitively after trimming the
                            // portfolio entry, and the first matching table row is used.
                            if (Convert.ToString(row["PL_SEM_SMST_SECURITY_ID"]).ToUpper() == clsVariables.gsPFolioSecurity[i].Trim().ToUpper())
                            {
                                // For each changed row, sum collects issue size × current last
                                // traded price and nsum collects issue size × new price, e.g.
                                // issue size 10, LTP 20, new price 25 gives sum 200 and nsum 250.
                                sum = sum + ((clsBALCommon.gobjclsFunction.ConvertToDouble(row["PL_ISSUE_SIZE"].ToString()) * clsVariables.gdPFolioLTP[i]));
                                nsum = nsum + ((clsBALCommon.gobjclsFunction.ConvertToDouble(row["PL_ISSUE_SIZE"].ToString()) * clsBALCommon.gobjclsFunction.ConvertToDouble(objNewPrice.ToString())));
                                break;
                            }
                        }
                    }

                }

                // Example: old cap 1000, sum 200, nsum 250 and current index 20000 give (1000 −
                // 200 + 250) / 1000 × 20000 = 21000.
                DFII = ((mdOldCap - sum + nsum) / mdOldCap) * clsBALCommon.gobjclsFunction.ConvertToDouble(txtCurrIndx.Text);

                DFII = Math.Round(DFII, 2);

                txtNewIndx.Text = DFII.ToString();


                // Continuing the example: the change is 21000 − 20000 = 1000 and the percentage is
                // 1000 / 20000 × 100 = 5.
                Newdiff = DFII - (clsBALCommon.gobjclsFunction.ConvertToDouble(txtCurrIndx.Text));
                changeper = (Newdiff / clsBALCommon.gobjclsFunction.ConvertToDouble(txtCurrIndx.Text)) * 100;


                Newdiff = Math.Round(Newdiff, 2);
                changeper = Math.Round(changeper, 2);

                txtChange.Text = Newdiff.ToString();
                txtChPer.Text = changeper.ToString();

                // A negative change colours both boxes red; zero or positive colours them green.
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtChange.Text) < 0)
                {
                    txtChange.BackColor = Color.FromArgb(255, 115, 115);
                    txtChPer.BackColor = Color.FromArgb(255, 115, 115);
                }
                else
                {
                    txtChange.BackColor = Color.FromArgb(144, 238, 144);
                    txtChPer.BackColor = Color.FromArgb(144, 238, 144);
                }

                txtChange.ForeColor = Color.White;
                txtChPer.ForeColor = Color.White;

                // The result boxes are enabled so the colours and text show fully, and set
                // read-only so they still cannot be edited.
                txtChange.Enabled = true;
                txtChPer.Enabled = true;


                txtChange.ReadOnly = true;
                txtChPer.ReadOnly = true;
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "btnCalc_Click", objException, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// Close this form
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the instance the MDI form holds and drops its reference; clearing the
                // form flag stops the response handler from filling this grid.
                clsMain.gobjFrmMdi.gobjfrmIndexCalculator.Close();
                clsMain.gobjFrmMdi.gobjfrmIndexCalculator = null;
                clsVariables.gsFormFlag = string.Empty;
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "btnClose_Click", objException, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// Clearing the new price cell and index new index/change/change per fields
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                int i = 0;
                // Blanks New_Price in as many grid rows as the portfolio table has rows, starting
                // at the top.
                foreach (DataRow row in mdtPortFolio.Copy().Rows)
                {
                    fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.Rows[i].Index, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = string.Empty;
                    i = i + 1;
                }

                // Clearing the price box raises txtNewPrice_TextChanged, which fails to parse the
                // empty text and so stores no price.
                txtNewPrice.Text = String.Empty;
                txtNewIndx.Text = String.Empty;
                txtChange.Text = String.Empty;
                txtChPer.Text = String.Empty;

                txtChPer.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                txtChange.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                lblNewPrice.Text = string.Empty;

                txtNewPrice.Visible = false;
                btnReset.Visible = false;
                btnClear.Visible = false;
                // The form returns to its loaded state: no result, price box and Reset buttons
                // hidden, focus back on the grid.
                fpsSecLst.Focus();
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "btnClear_Click", objException, string.Empty, clsConstantsEnums.EnumCriticality.None, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// Click event on the spread to enter new price
        /// </summary>
        private void fpsSecLst_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Clearing the box raises txtNewPrice_TextChanged; if the last key was a
                // backspace, the active row's New_Price cell is blanked too.
                txtNewPrice.Text = "";
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "fpsSecLst_CellClick", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// double click event on the spread to enter new price
        /// </summary>
        private void fpsSecLst_CellDoubleclick(object sender, CellClickEventArgs e)
        {
            try
            {
                string sec;
                // An empty grid has no row to edit, so the double-click is ignored.
                if (fpsSecLst_Sheet1.RowCount == 0)
                {
                    return;
                }


                // Any earlier result is wiped because the row's price is about to change.
                txtNewIndx.Text = String.Empty;
                txtChange.Text = String.Empty;
                txtChPer.Text = String.Empty;
                txtChange.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                txtChPer.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);

                // A blank value in the price column marks a row without portfolio data, so no
                // price entry is opened.
                if (fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["PL_ISSUE_SIZE"].Index].Value.ToString() == string.Empty)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No Records Selected.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtNewPrice.Visible = false;
                    lblNewPrice.Visible = false;
                    return;
                }

                // The row's New_Price is cleared before the price box opens, so the row is left
                // out of the calculation until a valid price is typed.
                fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = string.Empty;
                mdoldltp = clsBALCommon.gobjclsFunction.ConvertToDouble((fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["PL_ISSUE_SIZE"].Index].Value).ToString());
                sec = fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["PL_SEM_SMST_SECURITY_ID"].Index].Value.ToString();
                msSecurity = sec;

                msSQL = string.Empty;
                // Single quotes in the security id are doubled so the id stays inside the SQL
                // string literal.
                msSQL = "select PL_ISSUE_SIZE from PORTFOLIO_LDB where PL_SEM_SMST_SECURITY_ID = '" + sec.Replace("'", "''") + "'";
                DataTable dtable = clsBALCommon.gobjclsFunction.ExecuteReader(msSQL);

                // If the security has no row in PORTFOLIO_LDB, this indexing throws and the catch
                // logs it, leaving the price box hidden.
                mlisscap = Convert.ToDouble(dtable.Rows[0]["PL_ISSUE_SIZE"]);

                lblNewPrice.Text = "New LTP: ";
                lblNewPrice.Visible = true;
                txtNewPrice.Visible = true;
                txtNewPrice.Text = string.Empty;
                txtNewPrice.Focus();
                // Cancelling the event stops the grid's own double-click handling, so input goes
                // to the price box that was just focused.
                e.Cancel = true;
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "fpsSecLst_CellDoubleclick", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// Text change event on new price
        /// </summary>
        private void txtNewPrice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each text change writes the parsed price into the active row's New_Price cell;
                // text that does not parse leaves the cell unchanged unless a backspace emptied
                // the box.
                if (double.TryParse(txtNewPrice.Text, out mdnewprice))
                {
                    // Zero is rejected: the box and the cell are both cleared.
                    if (mdnewprice == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Price cannot be 0.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtNewPrice.Text = string.Empty;
                        fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = string.Empty;
                        txtNewPrice.Focus();
                    }
                    else
                    {
                        // A valid price shows the Reset buttons, since there is now something to
                        // reset.
                        fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = mdnewprice;
                        btnClear.Visible = true;
                        btnReset.Visible = true;
                    }

                    // The tick check only applies when the integer part has two or more digits;
                    // for example "9.23" is not checked.
                    if (txtNewPrice.Text.Split(Convert.ToChar("."))[0].Length > 1)
                    {
                        // Prices must be multiples of 0.05: 101.25 × 100 = 10125, which is
                        // divisible by 5, while 101.23 gives 10123 and is rejected. Decimal avoids
                        // binary rounding in this test.
                        if (Convert.ToDecimal(mdnewprice) * 100 % 5 != 0)
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow("Price is not in tick size.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtNewPrice.Text = string.Empty;
                            fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = string.Empty;
                            txtNewPrice.Focus();
                        }
                    }
                }
                else
                {
                    // Non-numeric text leaves the cell alone, except when a backspace emptied the
                    // box; then the cell is blanked and the flag is reset.
                    if (txtNewPrice.Text == string.Empty && msflag == "B")
                    {
                        fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = string.Empty;
                        msflag = "N";
                    }
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "txtNewPrice_TextChanged", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// Reset the new price field to oldltp
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero in the price column counts as no selection; text there that does not
                // parse throws and is logged.
                if (fpsSecLst_Sheet1.RowCount == 0 || double.Parse(fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["PL_ISSUE_SIZE"].Index].Value.ToString()) == 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Select a Record.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Clearing the box first raises txtNewPrice_TextChanged. After a backspace this
                // also blanks the cell, so the check below finds it empty and leaves it blank.
                txtNewPrice.Text = "";
                // The reset value is the row's current last traded price, taken from the grid's
                // PL_ISSUE_SIZE column.
                double dReset = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["PL_ISSUE_SIZE"].Index].Value.ToString());
                // Only a row that already has a new price is set back to its current price;
                // untouched rows stay blank.
                if (fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Text != string.Empty)
                {
                    fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.ActiveRowIndex, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = dReset;
                }

                // The old result is cleared because it no longer matches the grid.
                txtNewIndx.Text = "";
                txtChange.Text = "";
                txtChPer.Text = "";
                txtChPer.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                txtChange.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);

            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "btnReset_Click", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }

        /// <summary>
        /// Using keypress identify the backspace functionality
        /// </summary>
        private void txtNewPrice_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 8 is backspace; txtNewPrice_TextChanged reads this flag when the box
            // becomes empty.
            if (e.KeyChar == 8)
            {
                msflag = "B";
            }
        }

        /// <summary>
        /// set the form to null on form close
        /// </summary>
        private void frmIndexCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Dropping the MDI reference makes OffPortInternalLTPPFolioRecResponse return early
            // once this form is closing.
            clsMain.gobjFrmMdi.gobjfrmIndexCalculator = null;
        }

        /// <summary>
        /// Load the index by the delegate call from frmmdi
        /// </summary>
        public void LoadIndex(float indexVal)
        {
            try
            {
                // A zero index value leaves the current index box empty, which btnCalc_Click
                // reports as "Current Index not found".
                if (indexVal == 0 || indexVal.ToString() == null)
                {
                    txtCurrIndx.Text = string.Empty;
                    return;
                }
                else
                {
                    txtCurrIndx.Text = indexVal.ToString();
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "LoadIndex()", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);
            }
        }
        #region " New LTP Pfolio Response "

        /// <summary>
        /// Gets the data of the response
        /// </summary>

        public void OffPortInternalLTPPFolioRecResponse()
        {
            // Fills the grid from the shared portfolio arrays, one row per entry, then rebuilds
            // mdOldCap from the portfolio table. It returns early when the form is no longer
            // registered with the MDI form or the portfolio is empty.
            int gnCtr;
            string portfoliosql = string.Empty;


            try
            {

                if (clsMain.gobjFrmMdi.gobjfrmIndexCalculator == null)
                {
                    return;
                }

                gnCtr = 0;

                if (clsVariables.gnPFolioMaxRec == 0)
                {
                    return;
                }

                if (clsVariables.gsFormFlag == "INDEX CALCULATOR")
                {
                    // The sheet grows one row per portfolio entry, so row gnCtr always matches
                    // gsPFolioSecurity[gnCtr], which btnCalc_Click relies on.
                    while (gnCtr < clsVariables.gnPFolioMaxRec)
                    {
                        fpsSecLst_Sheet1.RowCount = gnCtr + 1;
                        // An entry with a blank security id still gets a row, but no values are
                        // written into it.
                        if (clsVariables.gsPFolioSecurity[gnCtr].ToString().Trim().Length > 0)
                        {
                            fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.Rows[gnCtr].Index, fpsSecLst_Sheet1.Columns["PL_SEM_SMST_SECURITY_ID"].Index].Value = clsVariables.gsPFolioSecurity[gnCtr];
                            // The price column, named PL_ISSUE_SIZE, receives the last traded
                            // price rounded to 3 places, and New_Price starts blank.
                            fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.Rows[gnCtr].Index, fpsSecLst_Sheet1.Columns["PL_ISSUE_SIZE"].Index].Value = Math.Round(clsVariables.gdPFolioLTP[gnCtr], 3);
                            fpsSecLst_Sheet1.Cells[fpsSecLst_Sheet1.Rows[gnCtr].Index, fpsSecLst_Sheet1.Columns["New_Price"].Index].Value = "";



                            // A zero price is reported, but its row is still kept with the values
                            // just written.
                            if (clsVariables.gdPFolioLTP[gnCtr] == 0)
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("LTP of  " + clsVariables.gsPFolioSecurity[gnCtr] + "  is 0. Please verify.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                gnCtr++;
                                continue;
                            }

                        }
                        if (gnCtr >= clsVariables.gnPFolioMaxRec)
                            break;
                        gnCtr++;
                    }
                }


                portfoliosql = string.Empty;

                if (clsVariables.gsFormFlag == "INDEX CALCULATOR")
                {
                    portfoliosql = "select PL_SEM_SMST_SECURITY_ID, PL_ISSUE_SIZE from PORTFOLIO_LDB where PL_INDEX_NAME ='NIFTY'";


                }
                DataTable dtable = clsBALCommon.gobjclsFunction.ExecuteReader(portfoliosql);

                // This copy is what btnCalc_Click and btnClear_Click later read.
                mdtPortFolio = dtable.Copy();

                mdOldCap = 0;

                // Example: rows with issue sizes 10 and 5, matched to prices 20 and 40, give
                // mdOldCap = 10 × 20 + 5 × 40 = 400.
                foreach (DataRow row in dtable.Rows)
                {
                    // Rows with zero issue capital are reported and left out of mdOldCap.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(row["PL_ISSUE_SIZE"].ToString()) == 0)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Issued capital of  " + row["PL_SEM_SMST_SECURITY_ID"] + "  is 0. Please verify.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        continue;
                    }

                    for (int i = 0; i <= clsVariables.gnPFolioMaxRec - 1; i++)
                    {
                        // Each table row adds only its first case-insensitive, trimmed match in
                        // the portfolio arrays; a row with no match adds nothing.
                        if (Convert.ToString(row["PL_SEM_SMST_SECURITY_ID"]).ToUpper() == clsVariables.gsPFolioSecurity[i].Trim().ToUpper())
                        {
                            mdOldCap = mdOldCap + ((double.Parse(row["PL_ISSUE_SIZE"].ToString())) * clsVariables.gdPFolioLTP[i]);
                            break;
                        }
                    }

                }


            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmIndexCalculator", "OffPortInternalLTPPFolioRecResponse", objException, string.Empty, clsConstantsEnums.EnumCriticality.Alert, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.General);

            }
        }

        #endregion " New LTP Pfolio Response "

        #endregion " Form Events "

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the handlers: the four buttons, the grid's
        /// click and double-click, the price box's text-change and key-press, and the form's Load
        /// and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCurrIndx = new System.Windows.Forms.Label();
            this.txtCurrIndx = new System.Windows.Forms.TextBox();
            this.btnCalc = new System.Windows.Forms.Button();
            this.txtNewIndx = new System.Windows.Forms.TextBox();
            this.lblChange = new System.Windows.Forms.Label();
            this.txtChange = new System.Windows.Forms.TextBox();
            this.lblChPer = new System.Windows.Forms.Label();
            this.txtChPer = new System.Windows.Forms.TextBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpsSecLst = new FarPoint.Win.Spread.FpSpread();
            this.fpsSecLst_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblNewPrice = new System.Windows.Forms.Label();
            this.txtNewPrice = new System.Windows.Forms.TextBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSecLst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSecLst_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCurrIndx
            // 
            this.lblCurrIndx.AutoSize = true;
            this.lblCurrIndx.Location = new System.Drawing.Point(5, 6);
            this.lblCurrIndx.Name = "lblCurrIndx";
            this.lblCurrIndx.Size = new System.Drawing.Size(88, 13);
            this.lblCurrIndx.TabIndex = 13;
            this.lblCurrIndx.Text = "Current Index";
            // 
            // txtCurrIndx
            // 
            this.txtCurrIndx.Location = new System.Drawing.Point(116, 2);
            this.txtCurrIndx.Name = "txtCurrIndx";
            this.txtCurrIndx.Size = new System.Drawing.Size(98, 21);
            this.txtCurrIndx.TabIndex = 1;
            // 
            // btnCalc
            // 
            this.btnCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalc.Location = new System.Drawing.Point(5, 27);
            this.btnCalc.Name = "btnCalc";
            this.btnCalc.Size = new System.Drawing.Size(104, 23);
            this.btnCalc.TabIndex = 2;
            this.btnCalc.Text = "Cal. &New Index";
            this.btnCalc.UseVisualStyleBackColor = true;
            this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
            // 
            // txtNewIndx
            // 
            this.txtNewIndx.Location = new System.Drawing.Point(116, 29);
            this.txtNewIndx.Name = "txtNewIndx";
            this.txtNewIndx.Size = new System.Drawing.Size(98, 21);
            this.txtNewIndx.TabIndex = 3;
            // 
            // lblChange
            // 
            this.lblChange.AutoSize = true;
            this.lblChange.Location = new System.Drawing.Point(220, 33);
            this.lblChange.Name = "lblChange";
            this.lblChange.Size = new System.Drawing.Size(27, 13);
            this.lblChange.TabIndex = 4;
            this.lblChange.Text = "Diff";
            // 
            // txtChange
            // 
            this.txtChange.BackColor = System.Drawing.SystemColors.Window;
            this.txtChange.Enabled = false;
            this.txtChange.Location = new System.Drawing.Point(253, 29);
            this.txtChange.Name = "txtChange";
            this.txtChange.Size = new System.Drawing.Size(84, 21);
            this.txtChange.TabIndex = 5;
            // 
            // lblChPer
            // 
            this.lblChPer.AutoSize = true;
            this.lblChPer.Location = new System.Drawing.Point(343, 33);
            this.lblChPer.Name = "lblChPer";
            this.lblChPer.Size = new System.Drawing.Size(19, 13);
            this.lblChPer.TabIndex = 6;
            this.lblChPer.Text = "%";
            // 
            // txtChPer
            // 
            this.txtChPer.Enabled = false;
            this.txtChPer.Location = new System.Drawing.Point(368, 29);
            this.txtChPer.Name = "txtChPer";
            this.txtChPer.Size = new System.Drawing.Size(84, 21);
            this.txtChPer.TabIndex = 7;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(200, 100);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpsSecLst
            // 
            this.fpsSecLst.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpsSecLst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsSecLst.Location = new System.Drawing.Point(5, 56);
            this.fpsSecLst.Name = "fpsSecLst";
            this.fpsSecLst.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSecLst_Sheet1});
            this.fpsSecLst.Size = new System.Drawing.Size(447, 109);
            this.fpsSecLst.TabIndex = 8;
            this.fpsSecLst.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsSecLst.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsSecLst_CellClick);
            this.fpsSecLst.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsSecLst_CellDoubleclick);
            // 
            // fpsSecLst_Sheet1
            // 
            this.fpsSecLst_Sheet1.Reset();
            this.fpsSecLst_Sheet1.SheetName = "Sheet1";
            this.fpsSecLst_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSecLst_Sheet1.Columns.Get(0).Width = 144F;
            this.fpsSecLst_Sheet1.Columns.Get(1).Width = 165F;
            this.fpsSecLst_Sheet1.Columns.Get(2).Width = 170F;
            this.fpsSecLst_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsSecLst_Sheet1.Rows.Default.Height = 18F;
            this.fpsSecLst_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblNewPrice
            // 
            this.lblNewPrice.AutoSize = true;
            this.lblNewPrice.ForeColor = System.Drawing.Color.Red;
            this.lblNewPrice.Location = new System.Drawing.Point(12, 177);
            this.lblNewPrice.Name = "lblNewPrice";
            this.lblNewPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblNewPrice.Size = new System.Drawing.Size(0, 13);
            this.lblNewPrice.TabIndex = 9;
            // 
            // txtNewPrice
            // 
            this.txtNewPrice.Location = new System.Drawing.Point(99, 173);
            this.txtNewPrice.Name = "txtNewPrice";
            this.txtNewPrice.Size = new System.Drawing.Size(100, 21);
            this.txtNewPrice.TabIndex = 0;
            this.txtNewPrice.TextChanged += new System.EventHandler(this.txtNewPrice_TextChanged);
            this.txtNewPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPrice_KeyPress);
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Location = new System.Drawing.Point(215, 172);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(296, 172);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Reset &All";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(377, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmIndexCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(455, 198);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.txtNewPrice);
            this.Controls.Add(this.lblNewPrice);
            this.Controls.Add(this.fpsSecLst);
            this.Controls.Add(this.txtChPer);
            this.Controls.Add(this.lblChPer);
            this.Controls.Add(this.txtChange);
            this.Controls.Add(this.lblChange);
            this.Controls.Add(this.txtNewIndx);
            this.Controls.Add(this.btnCalc);
            this.Controls.Add(this.txtCurrIndx);
            this.Controls.Add(this.lblCurrIndx);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIndexCalculator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "New Index Calculation for Nifty";
            this.Load += new System.EventHandler(this.frmIndexCalculator_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIndexCalculator_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSecLst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSecLst_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion " Windows Form Designer generated code "
    }
}

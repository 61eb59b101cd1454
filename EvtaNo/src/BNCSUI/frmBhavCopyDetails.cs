/*
 * Requests the end-of-day summary of one security for a chosen past day and shows the reply in a
 * block of value labels. Load fills the exchange and market-type lists from master tables.
 * Changing the exchange or the instrument rebuilds the dependent lists and sets which inputs are
 * enabled. Show validates the inputs, looks the security up (storing TokenId), clears the value
 * labels and sends one request through the MDI parent. Replies arrive as socket events on another
 * thread, are re-invoked on the UI thread, checked against the current selections and appended to
 * the labels. The socket handlers attached in the constructor are detached when the form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Window for one security's end-of-day summary on a chosen past day. The user fills exchange,
    /// market, instrument and security, and Show sends a single request. The matching reply then
    /// fills the value labels.
    /// </summary>
    public class frmBhavCopyDetails : Form
    {
        #region "Variable Declaration"

        /// <summary>
        /// Shared signature of both socket reply handlers, used to re-invoke them on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        private DateTimeCellType _timeFormat;

        protected override CreateParams CreateParams
        {
            // Under code access security this demand makes a caller without unmanaged-code
            // permission fail with a security exception when the property is read.
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // The base parameters already carry the styles a Form needs; only the extended
                // style is changed before they are returned.
                CreateParams cp = base.CreateParams;
                // OR-ing keeps the extended styles the base class already set. CreateParams is
                // read when the window handle is created, so the bit applies from creation.
                cp.ExStyle = cp.ExStyle | 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Set by each successful ValidateSecurity and kept until the next one.
        /// </summary>
        private string TokenId = string.Empty;
        /// <summary>
        /// Socket layer whose two reply events feed this form. SubscribeEvents uses it without a
        /// null check, so a null socket throws there and is logged. The security and strike
        /// KeyPress filters are then never attached, because they are added after the socket lines.
        /// </summary>
        private clsSocketLayer mobjSocket;
        #endregion

        #region "Constructor"

        /// <summary>
        /// Replies arrive through the socket passed in here; requests go out through
        /// clsMain.gobjFrmMdi.SendDataToOrs. The socket must be assigned before SubscribeEvents,
        /// which uses it. Exceptions are logged and swallowed, so the form can exist without its
        /// socket handlers.
        /// </summary>
        public frmBhavCopyDetails(clsSocketLayer mobjMdisocket)
        {
            // This call is required by the designer.
            try
            {
                mobjSocket = mobjMdisocket;
                // InitializeComponent creates every control. Both later calls touch controls: the
                // form settings, and the KeyPress hooks on txtSecurityId and txtStrPrice. So it
                // has to run before them.
                InitializeComponent();
                InitializeResources();
                SubscribeEvents();
            }
            catch (Exception ex)
            {
                // Every catch in this class logs through the same LogInformation call, tagged with
                // a method name, and shows nothing to the user. A constructor failure therefore
                // still leaves a form that opens, but it may lack its handlers.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails()", "frmBhavCopyDetails()", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }
        #endregion

        #region "Form Events"

        private void InitializeResources()
        {
            // A ref argument must be a variable of exactly the parameter's type, and this cannot
            // be passed by ref, so the form goes through a Form-typed local. The call applies the
            // shared child-window settings to it.
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.FORM_CHILD);
        }

        /// <summary>
        /// Defaults the query date to yesterday, then fills the exchange and market lists. The
        /// _timeFormat created here is disposed in btnExit_Click.
        /// </summary>
        private void frmBhavCopyDetails_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetPositionFormBhavCopy();
                _timeFormat = new DateTimeCellType();
                _timeFormat.DateTimeFormat = DateTimeFormat.CustomFormat;
                _timeFormat.UserDefinedFormat = "dd/MM/yyyy";
                // Subtracting one day from today's midnight gives the previous day at midnight,
                // replacing the designer's fixed initial value. That day passes both date checks
                // in btnShow_Click: it is not after today, and its dd-MM-yyyy text differs from
                // today's.
                this.dtpDate.Value = DateTime.Today.Subtract(TimeSpan.FromDays(1));
                // Runs after the date default. Its exchange selection can raise
                // cboExch_SelectedIndexChanged, which is also what fills the instrument list.
                PopulateData();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails_Load", "frmBhavCopyDetails_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        private void SetPositionFormBhavCopy()
        {
            // The position rule comes from the enum value passed; the form computes no coordinates
            // itself.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.PERCENT_TOP_RIGHT);
        }

        /// <summary>
        /// PopulateExch already calls PopulateMktType. Selecting exchange index 0 can also fire
        /// cboExch_SelectedIndexChanged, which calls it again. Because the list is cleared first,
        /// each repeat rebuilds it rather than adding duplicates.
        /// </summary>
        private void PopulateData()
        {
            try
            {
                PopulateExch();
                PopulateMktType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails_PopulateData", "frmBhavCopyDetails_PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Rebuilds the market-type list for the selected exchange from the book-type master
        /// tables, depending on which segment flags are on. The drv and cdx lookups are skipped
        /// when the exchange is "ALL"; the equity lookup is not.
        /// </summary>
        private void PopulateMktType()
        {
            try
            {
                string strSQL = string.Empty;
                string strSQLDrv = string.Empty;
                DataTable dt;
                DataTable dtd;
                string strSQLCDX = string.Empty;
                // Clearing first means each call rebuilds the list from nothing, so the lookups
                // below only add to what earlier lookups in this same call produced.
                cboMktType.Items.Clear();

                // The derivative master is read when either derivative flag is on. The flags are
                // global and are not tied to the selected exchange.
                if (clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv)
                {
                    if (cboExch.Text != "ALL")
                    {
                        // Single quotes are doubled so a quote in the exchange text stays inside
                        // the SQL literal.
                        strSQLDrv = "select distinct BTM_EMM_MKT_TYPE from drv_book_type_master where BTM_EMM_EXM_EXCH_ID = '" + cboExch.Text.Replace("'", "''") + "' ";
                        // A null or empty table skips this pass and leaves the list as it is.
                        dtd = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLDrv);

                        if (dtd != null && dtd.Rows.Count > 0)
                        {
                            // For NSE, every derivative type other than "SP" is added; for any
                            // other exchange only "NL" is taken.
                            if (cboExch.Text == "NSE")
                            {
                                for (int i = 0; i <= dtd.Rows.Count - 1; i++)
                                {
                                    // Items.Contains compares the strings by value, so a type
                                    // already listed is not added twice from this table.
                                    if (dtd.Rows[i]["btm_emm_mkt_type"].ToString() != "SP" && !cboMktType.Items.Contains(dtd.Rows[i]["btm_emm_mkt_type"].ToString()))
                                    {
                                        cboMktType.Items.Add(dtd.Rows[i]["btm_emm_mkt_type"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                for (int i = 0; i <= dtd.Rows.Count - 1; i++)
                                {
                                    if (dtd.Rows[i]["btm_emm_mkt_type"].ToString() == "NL")
                                    {
                                        if (!cboMktType.Items.Contains("NL"))
                                        {
                                            cboMktType.Items.Add(dtd.Rows[i]["btm_emm_mkt_type"].ToString());
                                        }
                                        // The loop stops at the first "NL" row, whether or not it
                                        // was added, since this branch wants a single entry.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // The cdx master is read only when gblnNSECdx is on; no BSE flag is checked here.
                if (clsVariables.gblnNSECdx)
                {
                    if (cboExch.Text != "ALL")
                    {
                        strSQLCDX = "select distinct BTM_EMM_MKT_TYPE from cdx_book_type_master where BTM_EMM_EXM_EXCH_ID = '" + cboExch.Text.Replace("'", "''") + "' ";

                        DataTable dt3 = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQLCDX);

                        if (dt3 != null && dt3.Rows.Count > 0)
                        {
                            if (cboExch.Text == "NSE")
                            {
                                for (int i = 0; i <= dt3.Rows.Count - 1; i++)
                                {
                                    if (dt3.Rows[i]["btm_emm_mkt_type"].ToString() != "SP")
                                    {
                                        cboMktType.Items.Add(dt3.Rows[i]["btm_emm_mkt_type"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Outside NSE, only "NL" is taken from this table, and at most
                                // once.
                                for (int i = 0; i <= dt3.Rows.Count - 1; i++)
                                {
                                    if (dt3.Rows[i]["btm_emm_mkt_type"].ToString() == "NL")
                                    {
                                        cboMktType.Items.Add(dt3.Rows[i]["btm_emm_mkt_type"].ToString());
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // When the exchange text is "ALL", this query matches only rows whose exchange id
                // is literally ALL.
                if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    // This equity pass checks for duplicates, so a type already added from an
                    // earlier table is not added again here.
                    strSQL = "select distinct BTM_EMM_MKT_TYPE from equity_book_type_master where BTM_EMM_EXM_EXCH_ID = '" + cboExch.Text.Replace("'", "''") + "' ";
                    dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSQL);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // On NSE the "SP" type is left out; on other exchanges every type from
                        // this table is listed.
                        if (cboExch.Text == "NSE")
                        {
                            // Example with NSE, the derivative and equity flags on and the cdx
                            // flag off. Derivative rows NL and SP add NL. Equity rows NL and SP
                            // then add nothing, because SP is excluded and NL is already listed.
                            // The list ends as NL alone, and the final step selects it.
                            for (int i = 0; i <= dt.Rows.Count - 1; i++)
                            {
                                if (dt.Rows[i]["btm_emm_mkt_type"].ToString() != "SP" && !cboMktType.Items.Contains(dt.Rows[i]["btm_emm_mkt_type"].ToString()))
                                {
                                    cboMktType.Items.Add(dt.Rows[i]["btm_emm_mkt_type"].ToString());
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= dt.Rows.Count - 1; i++)
                            {
                                if (!cboMktType.Items.Contains(dt.Rows[i]["btm_emm_mkt_type"].ToString()))
                                {
                                    cboMktType.Items.Add(dt.Rows[i]["btm_emm_mkt_type"].ToString());
                                }
                            }
                        }
                    }
                }

                // Selects the first type when any were found; an empty list leaves no selection.
                if (cboMktType.Items.Count > 0)
                {
                    // cboMktType has no SelectedIndexChanged handler, so this selection triggers
                    // nothing further.
                    cboMktType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails_PopulateMktType", "frmBhavCopyDetails_PopulateMktType", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        private void PopulateExch()
        {
            // PopulateExchange takes a ref object, and a ref argument must match the parameter
            // type exactly, hence the object-typed local holding the combo.
            object cbo = this.cboExch;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref cbo, false);
            if (cboExch.Items.Count > 0)
            {
                // Setting SelectedIndex raises cboExch_SelectedIndexChanged only when the index
                // actually changes. That handler is the only caller of PopulateInstrumentType, so
                // the instrument list is filled through this path.
                cboExch.SelectedIndex = 0;
            }

            // Runs whether or not the event fired, so the market types match the selected exchange
            // either way. With an empty exchange list the text is empty, and the lookups run with
            // an empty exchange id.
            PopulateMktType();
        }

        /// <summary>
        /// Fills instruments for the selected exchange. The dummy text box sits at the same spot as
        /// dtpExpDate (307,16). For EQUITY the disabled box is brought over the picker so no expiry
        /// is shown; otherwise the picker comes forward.
        /// </summary>
        private void PopulateInstrumentType()
        {
            try
            {
                object cbo = this.cboInst;
                // Any change this makes to cboInst's selection raises
                // cboInst_SelectedIndexChanged, which sets which inputs are enabled. The layering
                // below runs afterwards and uses the resulting instrument text.
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref cbo, this.cboExch.Text, false);

                if (cboInst.Text == "EQUITY")
                {
                    // The dummy box is disabled in both branches, so it can only cover the picker
                    // and never takes input.
                    txtDummyExpDate.Enabled = false;
                    txtDummyExpDate.Visible = true;
                    txtDummyExpDate.BringToFront();
                    dtpExpDate.SendToBack();
                }
                else
                {
                    txtDummyExpDate.Enabled = false;
                    txtDummyExpDate.Visible = false;
                    txtDummyExpDate.SendToBack();
                    dtpExpDate.BringToFront();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails_PopulateInstrumentType", "frmBhavCopyDetails_PopulateInstrumentType", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Loads option types for the selected instrument. The list is replaced only when the query
        /// returns rows; with none, the previous items stay. An entry equal to UserInstrument, when
        /// present, then overrides the first-item default.
        /// </summary>
        private void PopulateOptTyp()
        {
            try
            {
                DataTable dt;
                string strSQL;
                // Quotes in the instrument text are doubled so the name stays inside the SQL
                // literal.
                strSQL = "select distinct OPTION_TYPE from security_exch_map where instrument_name = '" + this.cboInst.Text.Replace("'", "''") + "'";

                // A null result throws on Rows and ends in the catch, leaving the list unchanged.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSQL);

                if (dt.Rows.Count > 0)
                {
                    cboOptType.Items.Clear();

                    // Rows are added in the order the query returns them; DISTINCT removes repeats
                    // within that one result.
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        cboOptType.Items.Add(dt.Rows[i]["OPTION_TYPE"].ToString());
                    }

                    if (cboOptType.Items.Count > 0)
                    {
                        cboOptType.SelectedIndex = 0;
                    }
                }

                // This search also runs when the query returned no rows, so it can re-select an
                // entry kept from the previous load.
                for (int i = 0; i <= cboOptType.Items.Count - 1; i++)
                {
                    if (cboOptType.Items[i].ToString() == clsBALCommon.gobjclsVariable.UserInstrument)
                    {
                        cboOptType.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmPopulateOptType_PopulateOptTyp", "frmPopulateOptType_PopulateOptTyp", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, leaving its message in lblErrMsg.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            DateTime DateResp;
            string ExpiryDate = string.Empty;

            try
            {
                lblErrMsg.Text = string.Empty;

                // Only an empty box is refused here; a box holding just spaces passes this check
                // and reaches the security lookup.
                if (txtSecurityId.Text.Length == 0)
                {
                    lblErrMsg.Text = "Please enter the security ID!";
                    txtSecurityId.Text = string.Empty;
                    txtSecurityId.Focus();
                    return;
                }
                // Trim makes a date text of only spaces count as empty.
                if (this.dtpDate.Text.Trim().Length == 0)
                {
                    lblErrMsg.Text = "Please enter the date";
                    dtpDate.Text = string.Empty;
                    return;
                }
                // On a failed parse DateResp is DateTime.MinValue. That value is neither after
                // today nor equal to today, so it passes both date checks and is sent as the
                // minimum date.
                DateTime.TryParse(this.dtpDate.Text, out DateResp);

                // Today is midnight of the current day, so any moment on a later day is refused. A
                // value on today itself passes here and is refused by the text comparison further
                // down.
                if (DateResp > DateTime.Today)
                {
                    lblErrMsg.Text = "Please enter a valid date";
                    return;
                }
                // ValidateSecurity receives the expiry picker text, not the query date. It must
                // succeed before SendRequestData because it sets TokenId, which the derivative
                // request sends.
                ExpiryDate = dtpExpDate.Text;

                if (!ValidateSecurity(ExpiryDate))
                {
                    return;
                }

                // From here ExpiryDate holds the requested trading date, not an expiry. The
                // dd-MM-yyyy form is exactly 10 characters, which fills the 10-character Date
                // field in SendRequestData.
                ExpiryDate = DateResp.ToString("dd-MM-yyyy");

                // Labels are cleared before the same-day check, so a refused request also blanks
                // the previous result.
                ClearPanel(this.Controls);

                // Together with the DateResp > Today check, this limits requests to past days. A
                // future date is refused above, and today's date is refused here.
                string todaysDate = DateTime.Now.ToString("dd-MM-yyyy");
                // Both sides use dd-MM-yyyy, so the comparison is on the calendar day alone and
                // the time of day plays no part.
                if (ExpiryDate == todaysDate)
                {
                    lblErrMsg.Text = "Bhav Copy Details cannot be fetched for the same day";
                }
                else
                {
                    // Sending does not wait for an answer. The reply lands later in one of the two
                    // socket handlers, which append to the labels and rely on the ClearPanel call
                    // above to have blanked them.
                    SendRequestData(ExpiryDate);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopy_btnShow_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Blanks every direct child Label whose name contains "Value", which includes
        /// lblTotalTradedValue. It does not recurse. That is enough because the value labels are
        /// added to the form itself, not to panel1. A value label renamed without "Value" would
        /// keep its old text, and the next reply would append to it.
        /// </summary>
        private void ClearPanel(Control.ControlCollection cc)
        {
            foreach (Control c in cc)
            {
                Label l = c as Label;

                // String.Contains is case-sensitive, so only names with "Value" in that exact
                // casing match. Caption labels such as lblTotalTraded do not match.
                if (l != null && l.Name.Contains("Value"))
                {
                    // Before the first Show, each value label holds the designer text of a colon
                    // and two spaces. After clearing, a reply writes a colon followed directly by
                    // the number.
                    l.Text = "";
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Only this exit path disposes the cell type; closing with Escape goes straight to
                // Close.
                _timeFormat.Dispose();
                // Close raises FormClosing, which detaches the socket handlers.
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopy_btnExit_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// A new exchange resets the security, the instrument list and the market-type list
        /// together.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Removes any error text left from the previous exchange.
                lblErrMsg.Text = string.Empty;
                // The security id belonged to the old exchange, so it is blanked before the lists
                // change.
                txtSecurityId.Text = string.Empty;
                // The instrument list is rebuilt first. Its own selection change runs
                // cboInst_SelectedIndexChanged before the market types are rebuilt.
                PopulateInstrumentType();
                PopulateMktType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopy_cboExch_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Enables only the inputs that apply to the instrument. EQUITY uses no expiry, strike or
        /// option type. Instruments flagged in coll_OPTIONS use all three, and others use expiry
        /// only. Open-interest labels are enabled for non-equity and 52-week labels for equity. The
        /// security box is cleared because its value was picked for the previous instrument.
        /// </summary>
        private void cboInst_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtSecurityId.Text = string.Empty;

                if (cboInst.Text == "EQUITY")
                {
                    // Equity needs no option types, so the list is emptied along with disabling
                    // its label and box.
                    cboOptType.Items.Clear();
                    lblExpDate.Enabled = false;
                    dtpExpDate.Enabled = false;
                    lblStrikePrice.Enabled = false;
                    txtStrPrice.Text = string.Empty;
                    txtStrPrice.Enabled = false;
                    lblOptType.Enabled = false;
                    cboOptType.Enabled = false;
                    lblOpenInterestValue.Enabled = false;
                    lblChangeInterestValue.Enabled = false;
                    // The 52-week fields come only in the equity reply and the open-interest
                    // fields only in the derivative reply, so each set is enabled for the
                    // instrument that fills it.
                    lbl52WeekHighValue.Enabled = true;
                    lbl52WeekLowValue.Enabled = true;
                    txtDummyExpDate.Enabled = false;
                    txtDummyExpDate.Visible = true;
                    txtDummyExpDate.BringToFront();
                    dtpExpDate.SendToBack();
                }
                else if (cboInst.Text != "EQUITY")
                {
                    // coll_OPTIONS is indexed by the instrument text. A true value means the
                    // instrument takes strike and option type as well as expiry.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                    {
                        lblExpDate.Enabled = true;
                        lblStrikePrice.Enabled = true;
                        txtSecurityId.Text = string.Empty;
                        txtStrPrice.Enabled = true;
                        dtpExpDate.Enabled = true;
                        lblOptType.Enabled = true;
                        cboOptType.Enabled = true;
                        // Option types are reloaded for the new instrument after the option inputs
                        // are enabled.
                        PopulateOptTyp();
                    }
                    else
                    {
                        // For a derivative without options, the strike and the option list are
                        // emptied so earlier values do not reach ValidateSecurity.
                        cboOptType.Items.Clear();
                        lblStrikePrice.Enabled = false;
                        dtpExpDate.Enabled = true;
                        txtStrPrice.Text = string.Empty;
                        txtStrPrice.Enabled = false;
                        lblExpDate.Enabled = true;
                        lblOptType.Enabled = false;
                        cboOptType.Enabled = false;
                    }
                    // Both derivative branches bring the real expiry picker above the dummy box.
                    txtDummyExpDate.Enabled = false;
                    txtDummyExpDate.Visible = false;
                    txtDummyExpDate.SendToBack();
                    dtpExpDate.BringToFront();
                    lblOpenInterestValue.Enabled = true;
                    lblChangeInterestValue.Enabled = true;
                    lbl52WeekHighValue.Enabled = false;
                    lbl52WeekLowValue.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopy_cboInst_SelectedIndexChanged", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches here even when a child control has focus.
        /// </summary>
        private void frmBhavCopyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Closing here bypasses btnExit_Click, but FormClosing still detaches the
                    // socket handlers.
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopyDetails_KeyDown", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        private void txtSecurityId_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on the security box is the only place in this form that opens the
            // security list.
            ShowSecurityList();
        }

        private void frmBhavCopyDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Detaching on FormClosing stops later replies from being invoked onto a form that
                // is being closed.
                UnSubscribeEvents();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopyDetails_FormClosing", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        #endregion

        #region "Socket Events"

        /// <summary>
        /// Handles the equity reply. A reply is painted only if its exchange, market type and
        /// security id match what the form shows now. A reply to an earlier request that arrives
        /// after the user changed one of those fields is dropped without a message.
        /// </summary>
        private void mobjSocket_TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved(byte[] pbyteRecieved)
        {
            try
            {
                // Socket events are raised off the UI thread. Invoke re-enters this method on the
                // UI thread and blocks the caller until it finishes. The return stops the body
                // from running a second time on the socket thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved), new object[] { pbyteRecieved });
                    return;
                }

                // The new instance only supplies its runtime type to ConvertByteTOStructure; the
                // converted value then replaces it.
                BHAV_COPY_SINGLE_SEC_QUERY_RESP objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP = new BHAV_COPY_SINGLE_SEC_QUERY_RESP();
                objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP = (BHAV_COPY_SINGLE_SEC_QUERY_RESP)clsBALCommon.ConvertByteTOStructure(pbyteRecieved, objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.GetType());
                // Twiddle is applied once, right after conversion and before any field is read.
                // The request side does the same just before serialising.
                objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.Twiddle();

                // Error 5 shows "No Data Found" and keeps the typed security. Any other non-zero
                // error also clears the security box. In both cases no value label is written, so
                // they stay as ClearPanel left them.
                if (objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ErrorId != 0)
                {
                    if (objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ErrorId == 5)
                    {
                        this.lblErrMsg.Text = "No Data Found";
                    }
                    else
                    {
                        this.lblErrMsg.Text = "An Unexpected Error Occured While Fetching Data!Please Try after Sometime";
                        this.txtSecurityId.Clear();
                    }
                    return;
                }

                // The reply is compared with the current exchange, market type and security, in
                // that order. The first mismatch returns, so the labels stay blank and lblErrMsg
                // stays as btnShow_Click left it.
                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ExcgId) != cboExch.Text)
                {
                    return;
                }
                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.MarketType) != cboMktType.Text)
                {
                    return;
                }
                // The equity request sends the typed text as SecurityId, so the reply's id is
                // compared with the text box.
                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.SecurityId) != txtSecurityId.Text)
                {
                    return;
                }

                // The title uses the reply's own fields, including its date, so it names what the
                // server answered for.
                this.Text = "Bhav Copy Details of " + clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.SecurityId) + " " + clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ExcgId) + " " + clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.MarketType) + " as on " + clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.DateResp);

                // The derivative handler hides these two labels, so the equity handler makes them
                // visible again before writing to them.
                this.lbl52WeekHighValue.Visible = true;
                this.lbl52WeekLowValue.Visible = true;

                // Each numeric field is turned into text with Convert.ToString, parsed back with
                // ConvertToDouble and shown with double.ToString, which drops trailing zeros. A
                // value of 52.50 would show as 52.5.
                double _52WeekHigh = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.Week52High));
                this.lbl52WeekHighValue.Text = this.lbl52WeekHighValue.Text + ":" + _52WeekHigh.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lbl52WeekHighValue.Text, 2);

                double _52WeekLow = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.Week52Low));
                this.lbl52WeekLowValue.Text = this.lbl52WeekLowValue.Text + ":" + _52WeekLow.ToString();

                clsBALCommon.gobjclsFunction.Moneyformat(this.lbl52WeekLowValue.Text, 2);

                double _ClosingPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.ClosingPrice));
                // ClearPanel empties every value label before the request, so appending gives ":"
                // plus the number. For example, a close of 1234.5 shows ":1234.5". Without that
                // clear, the earlier text would stay in front and each reply would add another
                // suffix.
                this.lblClosingPriceValue.Text = this.lblClosingPriceValue.Text + ":" + _ClosingPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblClosingPriceValue.Text, 2);

                // The corporate-action indicator is appended as the text getString returns, with
                // no numeric conversion.
                this.lblCorpActionValue.Text = this.lblCorpActionValue.Text + ":" + clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.CorpActionIndicator);

                double _HighPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.HighPrice));
                this.lblHighPriceValue.Text = this.lblHighPriceValue.Text + ":" + _HighPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblHighPriceValue.Text, 2);

                double _LowPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.LowPrice));
                this.lblLowPriceValue.Text = this.lblLowPriceValue.Text + ":" + _LowPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblLowPriceValue.Text, 2);

                double _NetPriceChange = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.NetPriceChange));
                this.lblNetPriceChangeValue.Text = this.lblNetPriceChangeValue.Text + ":" + _NetPriceChange.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblNetPriceChangeValue.Text, 2);

                double _OpenPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.OpenPrice));
                this.lblOpenPriceValue.Text = this.lblOpenPriceValue.Text + ":" + _OpenPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblOpenPriceValue.Text, 2);

                double _PreviousClose = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.PrevClose));
                this.lblPreviousCloseValue.Text = this.lblPreviousCloseValue.Text + ":" + _PreviousClose.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblPreviousCloseValue.Text, 2);

                // The traded quantity goes through the same double conversion as the prices.
                double _TotalTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.TotalTradeQty));
                this.lblTotalTradedQtyValue.Text = this.lblTotalTradedQtyValue.Text + ":" + _TotalTradedQty.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblTotalTradedQtyValue.Text, 2);

                double _TotalTradedValue = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.TotalTradeValue));
                this.lblTotalTradedValue.Text = this.lblTotalTradedValue.Text + ":" + _TotalTradedValue.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblTotalTradedValue.Text, 2);

                // The trade indicator is appended as text, the same way as the corporate-action
                // indicator above.
                this.lblTradeIndValue.Text = this.lblTradeIndValue.Text + ":" + clsBALCommon.gobjclsFunction.getString(objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP.TradeInd);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "mobjSocket_TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Handles the derivative reply. It is matched on exchange and market type only. The
        /// derivative request sends TokenId rather than the typed text as SecurityId, so this reply
        /// is not compared with the security box.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved(byte[] pbyteRecieved)
        {
            try
            {
                // Same thread hand-off as the equity handler: the call is re-invoked on the UI
                // thread, and the socket thread returns without running the body.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp(mobjSocket_TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved), new object[] { pbyteRecieved });
                    return;
                }

                BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP = new BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP();
                objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP = (BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP)clsBALCommon.ConvertByteTOStructure(pbyteRecieved, objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.GetType());
                objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.Twiddle();

                // Error handling matches the equity reply except for the wording of the message
                // for errors other than 5.
                if (objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ErrorId != 0)
                {
                    if (objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ErrorId == 5)
                    {
                        this.lblErrMsg.Text = "No Data Found";
                    }
                    else
                    {
                        this.lblErrMsg.Text = "Please Try after Sometime";
                        this.txtSecurityId.Clear();
                    }
                    return;
                }

                // The exchange and the market type must match the current selections; a mismatch
                // returns without a message.
                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ExcgId) != cboExch.Text)
                {
                    return;
                }
                if (clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.MarketType) != cboMktType.Text)
                {
                    return;
                }

                this.Text = "Bhav Copy Details of " + clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.SecurityId) + " " + clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.intRespHeader.ExcgId) + " " + clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.MarketType) + " as on " + clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.DateResp);

                // This handler fills no 52-week values, so both labels are hidden.
                this.lbl52WeekHighValue.Visible = false;
                this.lbl52WeekLowValue.Visible = false;

                double _ClosingPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.ClosingPrice));
                this.lblClosingPriceValue.Text = this.lblClosingPriceValue.Text + ":" + _ClosingPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblClosingPriceValue.Text, 2);

                // Here the corporate-action indicator goes through the numeric conversion; the
                // equity handler shows it as raw text.
                double _CorpActionIndicator = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.CorpActionIndicator));
                this.lblCorpActionValue.Text = this.lblCorpActionValue.Text + ":" + _CorpActionIndicator.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblCorpActionValue.Text, 2);

                double _HighPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.HighPrice));
                this.lblHighPriceValue.Text = this.lblHighPriceValue.Text + ":" + _HighPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblHighPriceValue.Text, 2);

                double _LowPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.LowPrice));
                this.lblLowPriceValue.Text = this.lblLowPriceValue.Text + ":" + _LowPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblLowPriceValue.Text, 2);

                double _NetPriceChange = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.NetPriceChange));
                this.lblNetPriceChangeValue.Text = this.lblNetPriceChangeValue.Text + ":" + _NetPriceChange.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblNetPriceChangeValue.Text, 2);

                double _OpenPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.OpenPrice));
                this.lblOpenPriceValue.Text = this.lblOpenPriceValue.Text + ":" + _OpenPrice.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblOpenPriceValue.Text, 2);

                double _PreviousClose = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.PrevClose));
                this.lblPreviousCloseValue.Text = this.lblPreviousCloseValue.Text + ":" + _PreviousClose.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblPreviousCloseValue.Text, 2);

                this.lblTradeIndValue.Text = this.lblTradeIndValue.Text + ":" + clsBALCommon.gobjclsFunction.getString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.TradeInd);

                double _TotalTradedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.TotalTradeQty));
                this.lblTotalTradedQtyValue.Text = this.lblTotalTradedQtyValue.Text + ":" + _TotalTradedQty.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblTotalTradedQtyValue.Text, 2);

                double _TotalTradeValue = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.TotalTradeValue));
                this.lblTotalTradedValue.Text = this.lblTotalTradedValue.Text + ":" + _TotalTradeValue.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblTotalTradedValue.Text, 2);

                // Open interest and its change are written only by this handler; after an equity
                // reply both labels stay blank.
                double _DrvOpenInterest = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.DrvOpenInterest));
                this.lblOpenInterestValue.Text = this.lblOpenInterestValue.Text + ":" + _DrvOpenInterest.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblOpenInterestValue.Text, 2);

                double _DrvChangeOpenInterest = clsBALCommon.gobjclsFunction.ConvertToDouble(Convert.ToString(objTC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP.DrvChangeOpenInterest));
                this.lblChangeInterestValue.Text = this.lblChangeInterestValue.Text + ":" + _DrvChangeOpenInterest.ToString();
                clsBALCommon.gobjclsFunction.Moneyformat(this.lblChangeInterestValue.Text, 2);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "mobjSocket_TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Detaches the socket handlers added in SubscribeEvents, so a reply arriving after close
        /// no longer reaches this form.
        /// </summary>
        private void UnSubscribeEvents()
        {
            // The null check lets closing proceed even when the constructor got no socket.
            // Removing a handler that was never added has no effect.
            if (mobjSocket != null)
            {
                mobjSocket.TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved -= mobjSocket_TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved;
                mobjSocket.TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved -= mobjSocket_TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved;
            }
        }

        /// <summary>
        /// Fills the inputs from a market-watch snapshot, and the order matters. Setting
        /// cboExch.Text to a different item fires its handler, which rebuilds the instrument and
        /// market-type lists and clears the security box. So the exchange is set first, before the
        /// market type and instrument it would otherwise overwrite.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketSnapShot)
        {
            try
            {
                cboExch.Text = lobjMarketSnapShot.ExchID;
                cboMktType.Text = lobjMarketSnapShot.MktType;
                // Assigning the instrument text raises cboInst_SelectedIndexChanged when the
                // selection changes. That enables the right inputs before the expiry, strike and
                // option type are filled.
                cboInst.Text = lobjMarketSnapShot.InstrumentType;

                if (this.cboInst.Text != "EQUITY")
                {
                    DateTime Expiry;
                    // On a failed parse Expiry is DateTime.MinValue, and that value is what gets
                    // formatted into the picker text.
                    DateTime.TryParse(lobjMarketSnapShot.ExpiryDate.ToString(), out Expiry);
                    // The expiry is written as the day, the abbreviated month name and a
                    // four-digit year.
                    this.dtpExpDate.Text = Expiry.ToString("dd-MMM-yyyy");
                    this.txtStrPrice.Text = lobjMarketSnapShot.StrikePrice;
                    // The option type is set after cboInst's handler has reloaded the option list,
                    // so the text can match one of the new items.
                    this.cboOptType.Text = lobjMarketSnapShot.OptionType;
                }

                // Same dummy-box layering as PopulateInstrumentType, applied for the snapshot's
                // instrument.
                if (cboInst.Text == "EQUITY")
                {
                    txtDummyExpDate.Enabled = false;
                    txtDummyExpDate.Visible = true;
                    txtDummyExpDate.BringToFront();
                    dtpExpDate.SendToBack();
                }
                else
                {
                    txtDummyExpDate.Enabled = false;
                    txtDummyExpDate.Visible = false;
                    txtDummyExpDate.SendToBack();
                    dtpExpDate.BringToFront();
                }
                // Assigned last because the exchange and instrument change handlers both clear
                // this box.
                txtSecurityId.Text = lobjMarketSnapShot.SecurityName;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails", "frmBhavCopyDetails_GetQuerySnapShot", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.SUCCESS, "", clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// One security list window is shared through the MDI parent and reused. enumForm tags
        /// which form asked, so SetSecurityDataSent can ignore picks meant for another form.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // The shared list is created on first use and reused afterwards. This branch runs
                // whenever the MDI parent holds no reference to it.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    // Making the MDI parent the owner keeps the list above that window and closes
                    // it along with its owner.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.BHAV_COPY_FORM;
                    // The handler is added on every open and removed again in SetSecurityDataSent
                    // once a pick arrives, so each open expects one pick.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
                    // The filters are copied from this form's current inputs: exchange, typed
                    // symbol and instrument always, plus strike, expiry and option type for
                    // non-equity instruments.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInst.Text.ToString();
                    if (this.cboInst.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = this.txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.dtpExpDate.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInst.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = this.cboOptType.Text.ToString();
                    }

                    // Show is non-modal, so this method returns at once and the pick arrives later
                    // through SetSecurityDataSent.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // The tag is set again on each open because another form may have used the
                    // shared list since.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.BHAV_COPY_FORM;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = this.cboExch.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = this.txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = this.cboInst.Text.ToString();
                    if (this.cboInst.Text.ToString() != "EQUITY")
                    {
                        // On reuse, the strike and expiry inputs are enabled for non-equity
                        // instruments before their values are copied.
                        this.txtStrPrice.Enabled = true;
                        this.dtpExpDate.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = this.txtStrPrice.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = this.dtpExpDate.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = this.cboOptType.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // LoadForm is called only when an existing instance is reused, after the new
                    // filter values are set. A new instance is just shown.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopyDetails", "frmBhavCopyDetails_ShowSecurityList", ex, "", clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.SUCCESS, "", clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Runs when the shared list reports a pick. Picks tagged for another form, or arriving
        /// when the list reference is null, are ignored.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.BHAV_COPY_FORM && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
            {
                // Setting the exchange can raise cboExch_SelectedIndexChanged, which clears the
                // security box and rebuilds the lists; the symbol is therefore assigned after it.
                cboExch.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;

                // This reads the instrument as it stands after any exchange change above, not a
                // value from the list window.
                if (cboInst.Text.ToString() != "EQUITY")
                {
                    DateTime Expiry;
                    DateTime.TryParse(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString(), out Expiry);
                    this.dtpExpDate.Text = Expiry.ToString("dd-MMM-yyyy");
                    // Strike and option type are taken only for instruments flagged in
                    // coll_OPTIONS; other instruments get an empty strike.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                    {
                        txtStrPrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    else
                    {
                        this.txtStrPrice.Text = "";
                    }
                }
                // The handler is removed before hiding, so the next open, which adds it again,
                // does not receive picks twice. The window is hidden, not closed, so the instance
                // stays for reuse.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= SetSecurityDataSent;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
            }
        }

        /// <summary>
        /// Builds one request struct and sends it through the MDI parent. Any exception is logged
        /// and nothing is sent.
        /// </summary>
        private void SendRequestData(string lDate)
        {
            try
            {
                byte[] _packet = null;
                // A fresh struct is built for each request, and every field below is written into
                // it before serialising.
                BHAV_COPY_SINGLE_SEC_QUERY_REQ _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ = new BHAV_COPY_SINGLE_SEC_QUERY_REQ();
                // PadRight only pads, so a value longer than its field width is not cut here. The
                // widths are 6 for exchange, 5 for market type, 12 for security id, and 1 for user
                // type and segment.
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.ExcgId = this.cboExch.Text.PadRight(6).ToCharArray();
                // MsgLength is the marshalled size of the whole request struct, header included,
                // cast to short. Like every other field, it is set before Twiddle.
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(_objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ);
                // Every request from this form uses sequence number zero.
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.SeqNo = 0;
                // Convert.ToInt32 throws on a non-numeric user id. The catch below logs it and
                // nothing is sent.
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.Date = lDate.PadRight(10).ToCharArray();
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.MarketType = this.cboMktType.Text.PadRight(5).ToCharArray();
                // The segment comes from GetSegment, indexed by the instrument text, and is padded
                // to its one-character field.
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text].PadRight(1).ToCharArray();
                // The instrument decides both the transaction code and which value goes in
                // SecurityId. The equity and derivative replies arrive on separate socket events
                // handled above.
                if (cboInst.Text == "EQUITY")
                {
                    // Convert.ToInt16 throws OverflowException if the enum value does not fit in a
                    // short; the catch below then logs it and nothing is sent.
                    _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ);
                    _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.SecurityId = txtSecurityId.Text.PadRight(12).ToCharArray();
                }
                else
                {
                    _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_REQ);
                    // TokenId is the value ValidateSecurity read from SEM_SMST_SECURITY_ID during
                    // the same Show click.
                    _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.SecurityId = TokenId.PadRight(12).ToCharArray();
                }

                // Twiddle runs after every field is set and before RawSerialize, so the serialised
                // bytes are those of the twiddled struct.
                _objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ.Twiddle();

                // RawSerialize turns the struct into the byte array that the MDI parent sends.
                _packet = clsBALCommon.RawSerialize(_objTC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ);
                // No record of the outstanding request is kept. The reply handlers instead match
                // replies against the form's inputs when they arrive.
                clsMain.gobjFrmMdi.SendDataToOrs(_packet);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "SendRequestData", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        /// <summary>
        /// Looks the security up using the current exchange, instrument, expiry text, option type
        /// and strike. It returns false after an invalid lookup or any exception. On success it
        /// stores the row's SEM_SMST_SECURITY_ID in TokenId for SendRequestData.
        /// </summary>
        private bool ValidateSecurity(string lDate)
        {
            DataRow drTemp = null;
            bool blnValidSecurity = false;
            string strMessage = string.Empty;

            try
            {
                // The lookup receives an empty first argument, then the exchange, the typed
                // security, the instrument, the expiry text, the option type, the strike parsed to
                // double, and 0. It reports validity through blnValidSecurity and returns the
                // matching row.
                drTemp = clsBALCommon.gobjclsValidation.ValidateSecurity(string.Empty, cboExch.Text, txtSecurityId.Text, cboInst.Text, lDate, cboOptType.Text, clsBALCommon.gobjclsFunction.ConvertToDouble(txtStrPrice.Text), 0, out blnValidSecurity, out strMessage);

                if (!blnValidSecurity)
                {
                    // Every invalid lookup shows this one message and moves the focus to the
                    // security box.
                    lblErrMsg.Text = "Invalid security Id";
                    txtSecurityId.Focus();
                    return false;
                }
                // If the lookup reports valid but returns no row, indexing the null row throws and
                // the catch returns false.
                TokenId = drTemp["SEM_SMST_SECURITY_ID"].ToString();
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "ValidateSecurity", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
                // Returning false after an exception makes btnShow_Click stop without sending, and
                // lblErrMsg stays empty because the click cleared it.
                return false;
            }
        }

        #endregion

        #region "private Procedures"
        /// <summary>
        /// Called from the constructor after InitializeComponent and after mobjSocket is assigned.
        /// The socket handlers stay attached until FormClosing removes them, so until then the
        /// socket keeps a reference to this form.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // These two subscriptions are the ones UnSubscribeEvents removes. The KeyPress
                // handlers below are never removed and go away with their controls.
                mobjSocket.TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved += mobjSocket_TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved;
                mobjSocket.TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved += mobjSocket_TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved;
                // Works together with the designer's upper-case CharacterCasing on this box to
                // govern what can be typed as the security id.
                txtSecurityId.KeyPress += clsBALCommon.gobjclsFunction.KeyPressAlphabets;
                txtStrPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
                txtStrPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
                // The three strike-price KeyPress handlers run in the order they are added here.
                txtStrPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FORACTIVITYLOG, "frmBhavCopy", "frmBhavCopy_SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.SUCCESS, string.Empty, clsConstantsEnums.EnumRequestType.REQUEST_USER);
            }
        }

        #endregion

        /// <summary>
        /// Records this form as the active form in the shared variables whenever it gains focus.
        /// </summary>
        private void frmBhavCopyDetails_Activated(object sender, EventArgs e)
        {
            // It is set on every activation and not cleared here, so it keeps pointing at this
            // form until another form sets it.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }

        private void dtpDate_Enter(object sender, EventArgs e)
        {
            // Runs each time the date picker gains focus, passing the picker and the FRIENDLY
            // format option to the shared helper.
            clsBALCommon.gobjclsFunction.SetDateTimePickerFocus(dtpDate, clsConstantsEnums.DateTimePickerFormat.FRIENDLY);
        }

        #region "Windows Form Designer generated code"

        private IContainer components;
        /// <summary>
        /// Holds the input row across the top: exchange, market, instrument, security, expiry,
        /// strike, option type and date. The caption and value labels sit on the form below it.
        /// </summary>
        private Panel panel1;
        private ComboBox cboOptType;
        private TextBox txtStrPrice;
        private TextBox txtSecurityId;
        private ComboBox cboInst;
        private ComboBox cboMktType;
        private ComboBox cboExch;
        private Label lblDate;
        private Label lblOptType;
        private Label lblStrikePrice;
        private Label lblExpDate;
        private Label lblSecurityId;
        private Label lblInst;
        private Label lblMarket;
        private Label lblExch;
        private Label lblOpenInterestValue;
        /// <summary>
        /// The caption beside it is lblTotalTraded, whose name lacks "Value", so ClearPanel clears
        /// this label but not its caption.
        /// </summary>
        private Label lblTotalTradedValue;
        private Label lbl52WeekHighValue;
        private Label lblNetPriceChangeValue;
        private Label lblOpenPriceValue;
        private Label lblChangeInterestValue;
        private Label lblTradeIndValue;
        private Label lbl52WeekLowValue;
        private Label lblHighPriceValue;
        private Label lblClosingPriceValue;
        private Label lblCorpActionValue;
        private Label lblTotalTradedQtyValue;
        private Label lblLowPriceValue;
        private Label lblPreviousCloseValue;
        /// <summary>
        /// Red message line used for both validation and reply errors. Its name lacks "Value", so
        /// ClearPanel leaves it alone, and btnShow_Click clears it at the start of each click
        /// instead.
        /// </summary>
        private Label lblErrMsg;
        /// <summary>
        /// btnShow is the form's AcceptButton, so pressing Enter in the inputs runs btnShow_Click.
        /// </summary>
        private Button btnShow;
        /// <summary>
        /// btnExit is the form's CancelButton and carries DialogResult Cancel.
        /// </summary>
        private Button btnExit;
        /// <summary>
        /// dtpDate uses up-down arrows instead of a drop-down calendar, and its Enter event runs
        /// dtpDate_Enter.
        /// </summary>
        private DateTimePickerEx dtpDate;
        private TextBox txtDummyExpDate;
        private DateTimePickerEx dtpExpDate;
        private Label lblCorpAction;
        private Label lblTotalTradedQty;
        private Label lblLowPrice;
        private Label lblPreviousClose;
        private Label lblChangeInterest;
        private Label lblTradeInd;
        private Label lbl52WeekLow;
        private Label lblHighPrice;
        private Label lblClosingPrice;
        private Label lblOpenInterest;
        private Label lblTotalTraded;
        private Label lbl52WeekHigh;
        private Label lblNetPriceChange;
        private Label lblOpenPrice;

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose releases the controls
            // through the form's control tree.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls, then wires the events: Load, Activated, FormClosing
        /// and KeyDown on the form, SelectedIndexChanged on cboExch and cboInst only, Click on both
        /// buttons, a double-click on txtSecurityId and Enter on dtpDate. KeyPreview is on, so
        /// KeyDown sees Escape first. ControlBox is off, so the window has no close box and is
        /// closed by Exit or Escape. Load replaces the pickers' fixed initial values.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.txtDummyExpDate = new TextBox();
            this.dtpDate = new DateTimePickerEx();
            this.dtpExpDate = new DateTimePickerEx();
            this.cboOptType = new ComboBox();
            this.txtStrPrice = new TextBox();
            this.txtSecurityId = new TextBox();
            this.cboInst = new ComboBox();
            this.cboMktType = new ComboBox();
            this.cboExch = new ComboBox();
            this.lblDate = new Label();
            this.lblOptType = new Label();
            this.lblStrikePrice = new Label();
            this.lblExpDate = new Label();
            this.lblSecurityId = new Label();
            this.lblInst = new Label();
            this.lblMarket = new Label();
            this.lblExch = new Label();
            this.lblCorpAction = new Label();
            this.lblTotalTradedQty = new Label();
            this.lblLowPrice = new Label();
            this.lblPreviousClose = new Label();
            this.lblChangeInterest = new Label();
            this.lblTradeInd = new Label();
            this.lbl52WeekLow = new Label();
            this.lblHighPrice = new Label();
            this.lblClosingPrice = new Label();
            this.lblOpenInterest = new Label();
            this.lblTotalTraded = new Label();
            this.lbl52WeekHigh = new Label();
            this.lblNetPriceChange = new Label();
            this.lblOpenPrice = new Label();
            this.lblCorpActionValue = new Label();
            this.lblTotalTradedQtyValue = new Label();
            this.lblLowPriceValue = new Label();
            this.lblPreviousCloseValue = new Label();
            this.lblChangeInterestValue = new Label();
            this.lblTradeIndValue = new Label();
            this.lbl52WeekLowValue = new Label();
            this.lblHighPriceValue = new Label();
            this.lblClosingPriceValue = new Label();
            this.lblOpenInterestValue = new Label();
            this.lblTotalTradedValue = new Label();
            this.lbl52WeekHighValue = new Label();
            this.lblNetPriceChangeValue = new Label();
            this.lblOpenPriceValue = new Label();
            this.lblErrMsg = new Label();
            this.btnShow = new Button();
            this.btnExit = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtDummyExpDate);
            this.panel1.Controls.Add(this.dtpDate);
            this.panel1.Controls.Add(this.dtpExpDate);
            this.panel1.Controls.Add(this.cboOptType);
            this.panel1.Controls.Add(this.txtStrPrice);
            this.panel1.Controls.Add(this.txtSecurityId);
            this.panel1.Controls.Add(this.cboInst);
            this.panel1.Controls.Add(this.cboMktType);
            this.panel1.Controls.Add(this.cboExch);
            this.panel1.Controls.Add(this.lblDate);
            this.panel1.Controls.Add(this.lblOptType);
            this.panel1.Controls.Add(this.lblStrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSecurityId);
            this.panel1.Controls.Add(this.lblInst);
            this.panel1.Controls.Add(this.lblMarket);
            this.panel1.Controls.Add(this.lblExch);
            this.panel1.Location = new Point(2, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(655, 45);
            this.panel1.TabIndex = 2;
            //
            // txtDummyExpDate
            //
            this.txtDummyExpDate.Location = new Point(307, 16);
            this.txtDummyExpDate.Name = "txtDummyExpDate";
            this.txtDummyExpDate.Size = new Size(81, 21);
            this.txtDummyExpDate.TabIndex = 80;
            //
            // dtpDate
            //
            this.dtpDate.BackColorDisabled = Color.Gainsboro;
            this.dtpDate.CalendarFont = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.dtpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpDate.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpDate.ForeColorDisabled = SystemColors.ControlText;
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Location = new Point(550, 16);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.ShowUpDown = true;
            this.dtpDate.Size = new Size(99, 21);
            this.dtpDate.TabIndex = 78;
            this.dtpDate.Value = new DateTime(2011, 10, 31, 0, 0, 0, 0);
            this.dtpDate.Enter += new EventHandler(this.dtpDate_Enter);
            //
            // dtpExpDate
            //
            this.dtpExpDate.BackColorDisabled = Color.Gainsboro;
            this.dtpExpDate.CalendarFont = new Font("Verdana", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.dtpExpDate.CustomFormat = "dd/MM/yyyy";
            this.dtpExpDate.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpExpDate.ForeColorDisabled = SystemColors.ControlText;
            this.dtpExpDate.Format = DateTimePickerFormat.Short;
            this.dtpExpDate.Location = new Point(307, 16);
            this.dtpExpDate.Name = "dtpExpDate";
            this.dtpExpDate.ShowUpDown = true;
            this.dtpExpDate.Size = new Size(102, 21);
            this.dtpExpDate.TabIndex = 79;
            this.dtpExpDate.Value = new DateTime(2011, 10, 31, 0, 0, 0, 0);
            //
            // cboOptType
            //
            this.cboOptType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new Point(503, 16);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new Size(45, 21);
            this.cboOptType.TabIndex = 76;
            //
            // txtStrPrice
            //
            this.txtStrPrice.Location = new Point(411, 16);
            this.txtStrPrice.Name = "txtStrPrice";
            this.txtStrPrice.Size = new Size(88, 21);
            this.txtStrPrice.TabIndex = 75;
            this.txtStrPrice.TextAlign = HorizontalAlignment.Right;
            //
            // txtSecurityId
            //
            this.txtSecurityId.CharacterCasing = CharacterCasing.Upper;
            this.txtSecurityId.Location = new Point(187, 16);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new Size(116, 21);
            this.txtSecurityId.TabIndex = 73;
            this.txtSecurityId.MouseDoubleClick += new MouseEventHandler(this.txtSecurityId_MouseDoubleClick);
            //
            // cboInst
            //
            this.cboInst.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboInst.FormattingEnabled = true;
            this.cboInst.Location = new Point(111, 16);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new Size(74, 21);
            this.cboInst.TabIndex = 72;
            this.cboInst.SelectedIndexChanged += new EventHandler(this.cboInst_SelectedIndexChanged);
            //
            // cboMktType
            //
            this.cboMktType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMktType.FormattingEnabled = true;
            this.cboMktType.Location = new Point(63, 16);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new Size(46, 21);
            this.cboMktType.TabIndex = 71;
            //
            // cboExch
            //
            this.cboExch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new Point(6, 16);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new Size(55, 21);
            this.cboExch.TabIndex = 70;
            this.cboExch.SelectedIndexChanged += new EventHandler(this.cboExch_SelectedIndexChanged);
            //
            // lblDate
            //
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(547, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(34, 13);
            this.lblDate.TabIndex = 69;
            this.lblDate.Text = "Date";
            //
            // lblOptType
            //
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new Point(500, 0);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new Size(27, 13);
            this.lblOptType.TabIndex = 68;
            this.lblOptType.Text = "Opt";
            //
            // lblStrikePrice
            //
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new Point(408, 0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new Size(69, 13);
            this.lblStrikePrice.TabIndex = 67;
            this.lblStrikePrice.Text = "StrikePrice";
            //
            // lblExpDate
            //
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new Point(304, 0);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new Size(59, 13);
            this.lblExpDate.TabIndex = 66;
            this.lblExpDate.Text = "Exp Date";
            //
            // lblSecurityId
            //
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Location = new Point(184, 0);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new Size(40, 13);
            this.lblSecurityId.TabIndex = 65;
            this.lblSecurityId.Text = "SecId";
            //
            // lblInst
            //
            this.lblInst.AutoSize = true;
            this.lblInst.Location = new Point(108, 0);
            this.lblInst.Name = "lblInst";
            this.lblInst.Size = new Size(29, 13);
            this.lblInst.TabIndex = 64;
            this.lblInst.Text = "Inst";
            //
            // lblMarket
            //
            this.lblMarket.AutoSize = true;
            this.lblMarket.Location = new Point(60, 0);
            this.lblMarket.Name = "lblMarket";
            this.lblMarket.Size = new Size(27, 13);
            this.lblMarket.TabIndex = 63;
            this.lblMarket.Text = "Mkt";
            //
            // lblExch
            //
            this.lblExch.AutoSize = true;
            this.lblExch.Location = new Point(3, 0);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new Size(34, 13);
            this.lblExch.TabIndex = 62;
            this.lblExch.Text = "Exch";
            //
            // lblCorpAction
            //
            this.lblCorpAction.AutoSize = true;
            this.lblCorpAction.Location = new Point(415, 118);
            this.lblCorpAction.Name = "lblCorpAction";
            this.lblCorpAction.Size = new Size(74, 13);
            this.lblCorpAction.TabIndex = 27;
            this.lblCorpAction.Text = "Corp Action";
            //
            // lblTotalTradedQty
            //
            this.lblTotalTradedQty.AutoSize = true;
            this.lblTotalTradedQty.Location = new Point(415, 97);
            this.lblTotalTradedQty.Name = "lblTotalTradedQty";
            this.lblTotalTradedQty.Size = new Size(89, 13);
            this.lblTotalTradedQty.TabIndex = 26;
            this.lblTotalTradedQty.Text = "Total Trade Qt";
            //
            // lblLowPrice
            //
            this.lblLowPrice.AutoSize = true;
            this.lblLowPrice.Location = new Point(415, 76);
            this.lblLowPrice.Name = "lblLowPrice";
            this.lblLowPrice.Size = new Size(61, 13);
            this.lblLowPrice.TabIndex = 25;
            this.lblLowPrice.Text = "Low Price";
            //
            // lblPreviousClose
            //
            this.lblPreviousClose.AutoSize = true;
            this.lblPreviousClose.Location = new Point(415, 55);
            this.lblPreviousClose.Name = "lblPreviousClose";
            this.lblPreviousClose.Size = new Size(92, 13);
            this.lblPreviousClose.TabIndex = 24;
            this.lblPreviousClose.Text = "Previous Close";
            //
            // lblChangeInterest
            //
            this.lblChangeInterest.AutoSize = true;
            this.lblChangeInterest.Location = new Point(223, 139);
            this.lblChangeInterest.Name = "lblChangeInterest";
            this.lblChangeInterest.Size = new Size(84, 13);
            this.lblChangeInterest.TabIndex = 23;
            this.lblChangeInterest.Text = "Chg Open Int";
            //
            // lblTradeInd
            //
            this.lblTradeInd.AutoSize = true;
            this.lblTradeInd.Location = new Point(223, 118);
            this.lblTradeInd.Name = "lblTradeInd";
            this.lblTradeInd.Size = new Size(95, 13);
            this.lblTradeInd.TabIndex = 22;
            this.lblTradeInd.Text = "Trade Indicator";
            //
            // lbl52WeekLow
            //
            this.lbl52WeekLow.AutoSize = true;
            this.lbl52WeekLow.Location = new Point(223, 97);
            this.lbl52WeekLow.Name = "lbl52WeekLow";
            this.lbl52WeekLow.Size = new Size(83, 13);
            this.lbl52WeekLow.TabIndex = 21;
            this.lbl52WeekLow.Text = "52 Week Low";
            //
            // lblHighPrice
            //
            this.lblHighPrice.AutoSize = true;
            this.lblHighPrice.Location = new Point(223, 76);
            this.lblHighPrice.Name = "lblHighPrice";
            this.lblHighPrice.Size = new Size(64, 13);
            this.lblHighPrice.TabIndex = 20;
            this.lblHighPrice.Text = "High Price";
            //
            // lblClosingPrice
            //
            this.lblClosingPrice.AutoSize = true;
            this.lblClosingPrice.Location = new Point(223, 55);
            this.lblClosingPrice.Name = "lblClosingPrice";
            this.lblClosingPrice.Size = new Size(81, 13);
            this.lblClosingPrice.TabIndex = 19;
            this.lblClosingPrice.Text = "Closing Price";
            //
            // lblOpenInterest
            //
            this.lblOpenInterest.AutoSize = true;
            this.lblOpenInterest.Location = new Point(6, 139);
            this.lblOpenInterest.Name = "lblOpenInterest";
            this.lblOpenInterest.Size = new Size(86, 13);
            this.lblOpenInterest.TabIndex = 18;
            this.lblOpenInterest.Text = "Open Interest";
            //
            // lblTotalTraded
            //
            this.lblTotalTraded.AutoSize = true;
            this.lblTotalTraded.Location = new Point(6, 118);
            this.lblTotalTraded.Name = "lblTotalTraded";
            this.lblTotalTraded.Size = new Size(108, 13);
            this.lblTotalTraded.TabIndex = 17;
            this.lblTotalTraded.Text = "Total Trade Value";
            //
            // lbl52WeekHigh
            //
            this.lbl52WeekHigh.AutoSize = true;
            this.lbl52WeekHigh.Location = new Point(6, 97);
            this.lbl52WeekHigh.Name = "lbl52WeekHigh";
            this.lbl52WeekHigh.Size = new Size(86, 13);
            this.lbl52WeekHigh.TabIndex = 16;
            this.lbl52WeekHigh.Text = "52 Week High";
            //
            // lblNetPriceChange
            //
            this.lblNetPriceChange.AutoSize = true;
            this.lblNetPriceChange.Location = new Point(6, 76);
            this.lblNetPriceChange.Name = "lblNetPriceChange";
            this.lblNetPriceChange.Size = new Size(106, 13);
            this.lblNetPriceChange.TabIndex = 15;
            this.lblNetPriceChange.Text = "Net Price Change";
            //
            // lblOpenPrice
            //
            this.lblOpenPrice.AutoSize = true;
            this.lblOpenPrice.Location = new Point(6, 55);
            this.lblOpenPrice.Name = "lblOpenPrice";
            this.lblOpenPrice.Size = new Size(69, 13);
            this.lblOpenPrice.TabIndex = 14;
            this.lblOpenPrice.Text = "Open Price";
            //
            // lblCorpActionValue
            //
            this.lblCorpActionValue.AutoSize = true;
            this.lblCorpActionValue.Location = new Point(511, 118);
            this.lblCorpActionValue.Name = "lblCorpActionValue";
            this.lblCorpActionValue.Size = new Size(20, 13);
            this.lblCorpActionValue.TabIndex = 13;
            this.lblCorpActionValue.Text = ":  ";
            //
            // lblTotalTradedQtyValue
            //
            this.lblTotalTradedQtyValue.AutoSize = true;
            this.lblTotalTradedQtyValue.Location = new Point(511, 97);
            this.lblTotalTradedQtyValue.Name = "lblTotalTradedQtyValue";
            this.lblTotalTradedQtyValue.Size = new Size(20, 13);
            this.lblTotalTradedQtyValue.TabIndex = 12;
            this.lblTotalTradedQtyValue.Text = ":  ";
            //
            // lblLowPriceValue
            //
            this.lblLowPriceValue.AutoSize = true;
            this.lblLowPriceValue.Location = new Point(511, 76);
            this.lblLowPriceValue.Name = "lblLowPriceValue";
            this.lblLowPriceValue.Size = new Size(20, 13);
            this.lblLowPriceValue.TabIndex = 11;
            this.lblLowPriceValue.Text = ":  ";
            //
            // lblPreviousCloseValue
            //
            this.lblPreviousCloseValue.AutoSize = true;
            this.lblPreviousCloseValue.Location = new Point(511, 55);
            this.lblPreviousCloseValue.Name = "lblPreviousCloseValue";
            this.lblPreviousCloseValue.Size = new Size(20, 13);
            this.lblPreviousCloseValue.TabIndex = 10;
            this.lblPreviousCloseValue.Text = ":  ";
            //
            // lblChangeInterestValue
            //
            this.lblChangeInterestValue.AutoSize = true;
            this.lblChangeInterestValue.Location = new Point(322, 139);
            this.lblChangeInterestValue.Name = "lblChangeInterestValue";
            this.lblChangeInterestValue.Size = new Size(20, 13);
            this.lblChangeInterestValue.TabIndex = 9;
            this.lblChangeInterestValue.Text = ":  ";
            //
            // lblTradeIndValue
            //
            this.lblTradeIndValue.AutoSize = true;
            this.lblTradeIndValue.Location = new Point(322, 118);
            this.lblTradeIndValue.Name = "lblTradeIndValue";
            this.lblTradeIndValue.Size = new Size(20, 13);
            this.lblTradeIndValue.TabIndex = 8;
            this.lblTradeIndValue.Text = ":  ";
            //
            // lbl52WeekLowValue
            //
            this.lbl52WeekLowValue.AutoSize = true;
            this.lbl52WeekLowValue.Location = new Point(322, 97);
            this.lbl52WeekLowValue.Name = "lbl52WeekLowValue";
            this.lbl52WeekLowValue.Size = new Size(20, 13);
            this.lbl52WeekLowValue.TabIndex = 7;
            this.lbl52WeekLowValue.Text = ":  ";
            //
            // lblHighPriceValue
            //
            this.lblHighPriceValue.AutoSize = true;
            this.lblHighPriceValue.Location = new Point(322, 76);
            this.lblHighPriceValue.Name = "lblHighPriceValue";
            this.lblHighPriceValue.Size = new Size(20, 13);
            this.lblHighPriceValue.TabIndex = 6;
            this.lblHighPriceValue.Text = ":  ";
            //
            // lblClosingPriceValue
            //
            this.lblClosingPriceValue.AutoSize = true;
            this.lblClosingPriceValue.Location = new Point(322, 55);
            this.lblClosingPriceValue.Name = "lblClosingPriceValue";
            this.lblClosingPriceValue.Size = new Size(20, 13);
            this.lblClosingPriceValue.TabIndex = 5;
            this.lblClosingPriceValue.Text = ":  ";
            //
            // lblOpenInterestValue
            //
            this.lblOpenInterestValue.AutoSize = true;
            this.lblOpenInterestValue.Location = new Point(114, 139);
            this.lblOpenInterestValue.Name = "lblOpenInterestValue";
            this.lblOpenInterestValue.Size = new Size(20, 13);
            this.lblOpenInterestValue.TabIndex = 4;
            this.lblOpenInterestValue.Text = ":  ";
            //
            // lblTotalTradedValue
            //
            this.lblTotalTradedValue.AutoSize = true;
            this.lblTotalTradedValue.Location = new Point(114, 118);
            this.lblTotalTradedValue.Name = "lblTotalTradedValue";
            this.lblTotalTradedValue.Size = new Size(20, 13);
            this.lblTotalTradedValue.TabIndex = 3;
            this.lblTotalTradedValue.Text = ":  ";
            //
            // lbl52WeekHighValue
            //
            this.lbl52WeekHighValue.AutoSize = true;
            this.lbl52WeekHighValue.Location = new Point(114, 97);
            this.lbl52WeekHighValue.Name = "lbl52WeekHighValue";
            this.lbl52WeekHighValue.Size = new Size(20, 13);
            this.lbl52WeekHighValue.TabIndex = 2;
            this.lbl52WeekHighValue.Text = ":  ";
            //
            // lblNetPriceChangeValue
            //
            this.lblNetPriceChangeValue.AutoSize = true;
            this.lblNetPriceChangeValue.Location = new Point(114, 76);
            this.lblNetPriceChangeValue.Name = "lblNetPriceChangeValue";
            this.lblNetPriceChangeValue.Size = new Size(20, 13);
            this.lblNetPriceChangeValue.TabIndex = 1;
            this.lblNetPriceChangeValue.Text = ":  ";
            //
            // lblOpenPriceValue
            //
            this.lblOpenPriceValue.AutoSize = true;
            this.lblOpenPriceValue.Location = new Point(114, 55);
            this.lblOpenPriceValue.Name = "lblOpenPriceValue";
            this.lblOpenPriceValue.Size = new Size(20, 13);
            this.lblOpenPriceValue.TabIndex = 0;
            this.lblOpenPriceValue.Text = ":  ";
            //
            // lblErrMsg
            //
            this.lblErrMsg.ForeColor = Color.Red;
            this.lblErrMsg.Location = new Point(6, 165);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new Size(501, 23);
            this.lblErrMsg.TabIndex = 4;
            //
            // btnShow
            //
            this.btnShow.FlatStyle = FlatStyle.Flat;
            this.btnShow.Location = new Point(501, 165);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            //
            // btnExit
            //
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Location = new Point(582, 165);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            //
            // frmBhavCopyDetails
            //
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new SizeF(7f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.CancelButton = this.btnExit;
            this.ClientSize = new Size(660, 192);
            this.ControlBox = false;
            this.Controls.Add(this.lblCorpAction);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblTotalTradedQty);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.lblLowPrice);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.lblPreviousClose);
            this.Controls.Add(this.lblChangeInterest);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTradeInd);
            this.Controls.Add(this.lbl52WeekLow);
            this.Controls.Add(this.lblOpenPriceValue);
            this.Controls.Add(this.lblHighPrice);
            this.Controls.Add(this.lblNetPriceChangeValue);
            this.Controls.Add(this.lblClosingPrice);
            this.Controls.Add(this.lbl52WeekHighValue);
            this.Controls.Add(this.lblOpenInterest);
            this.Controls.Add(this.lblTotalTradedValue);
            this.Controls.Add(this.lblTotalTraded);
            this.Controls.Add(this.lblOpenInterestValue);
            this.Controls.Add(this.lbl52WeekHigh);
            this.Controls.Add(this.lblClosingPriceValue);
            this.Controls.Add(this.lblNetPriceChange);
            this.Controls.Add(this.lblHighPriceValue);
            this.Controls.Add(this.lblOpenPrice);
            this.Controls.Add(this.lbl52WeekLowValue);
            this.Controls.Add(this.lblCorpActionValue);
            this.Controls.Add(this.lblTradeIndValue);
            this.Controls.Add(this.lblTotalTradedQtyValue);
            this.Controls.Add(this.lblChangeInterestValue);
            this.Controls.Add(this.lblLowPriceValue);
            this.Controls.Add(this.lblPreviousCloseValue);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBhavCopyDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bhav Copy Details";
            this.Load += new EventHandler(this.frmBhavCopyDetails_Load);
            this.Activated += new EventHandler(this.frmBhavCopyDetails_Activated);
            this.FormClosing += new FormClosingEventHandler(this.frmBhavCopyDetails_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmBhavCopyDetails_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

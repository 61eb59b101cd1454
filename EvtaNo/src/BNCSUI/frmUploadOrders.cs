/*
 * Loads order files into offline order tables and opens the bulk order entry screen to review
 * them. The CSV path asks for a file, checks the offline tables and asks before deleting
 * portfolio-flagged rows or appending to existing rows, then hands the file to UploadOrder and
 * builds a summary in the window title from the per-segment counter fields. The TXT path branches
 * on the segment combo text: it checks that segment's privilege flag and its offline table, then
 * calls that segment's upload method. View Orders maps the same combo text to an exchange and
 * segment code for the bulk order entry form. Messages for the user go to the shared error label,
 * and any exception is logged rather than shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        List<clsOrderEntry> muploadOrderList = new List<clsOrderEntry>();
        clsOrderEntry mobjOrder = new clsOrderEntry();
        /// <summary>
        /// Per-segment counts from the last CSV upload. btnUploadOrders_Click zeroes equtycount and
        /// drvcount before the file dialog opens, and after UploadOrder returns it reads all four
        /// counts to choose the title text.
        /// </summary>
        private int equtycount;
        private int drvcount;
        private int cdxcount;
        private int cmdcount;
        /// <summary>
        /// Shared status line. Each handler writes its messages for the user here rather than in a
        /// message box, and clears it once an upload has been started.
        /// </summary>
        private Label lblErrMsg;
        /// <summary>
        /// Its displayed text picks the branch in the view and offline upload handlers. The
        /// comparisons are exact, case-sensitive string matches, so text that matches no branch
        /// gives no upload, or an empty exchange and segment when viewing.
        /// </summary>
        private ComboBox cboSegment;

        /// <summary>
        /// Runs each time the window handle is created. It adds one extended style bit to whatever
        /// the base form already supplies.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Callers of this getter must hold permission to call unmanaged code, because the
            // result feeds native window creation.
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams _CreateParams;
                _CreateParams = base.CreateParams;
                // The bitwise OR keeps every style the base class already set and only adds this
                // one bit.
                _CreateParams.ExStyle |= 0x02000000;
                return _CreateParams;
            }
        }

        /// <summary>
        /// Exposes whether the NSE derivative radio button is checked. The Load handler hides this
        /// button, so the user cannot change it on this form.
        /// </summary>
        public bool RdoNSEDrv
        {
            get { return rdoNSEDRV.Checked; }
        }

        public bool RdoSpread
        {
            get { return rdoDRVSPREAD.Checked; }
        }

        /// <summary>
        /// InitializeComponent must run first, because InitializeResources sets text on controls
        /// that the designer code creates. In the reverse order those fields would still be null.
        /// </summary>
        public frmUploadOrders()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Applies the LovScreen window settings, then sets each caption from a resource string
        /// whose key is "frmUploadOrders_" followed by the control name.
        /// </summary>
        private void InitializeResources()
        {
            // A local copy is needed because GetFormSettings takes the form by ref, and C# does
            // not allow `this` to be passed by ref inside a class.
            Form _frmBase = this;

            // Changing settings as per required by window 
            clsUICommon.GetFormSettings(ref _frmBase, clsConstantsEnums.EnumFormWindowType.LovScreen);

            grpFileUplaod.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_grpFileUplaod");
            rdoBSEEQ.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_rdoBSEEQ");
            rdoNSEEQ.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_rdoNSEEQ");
            rdoNSEDRV.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_rdoNSEDRV");
            rdoDRVSPREAD.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_rdoDRVSPREAD");
            btnUploadOrders.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnUploadOrders");
            btnViewOrders.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnViewOrders");
            btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnClose");
            btnViewLog.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnViewLog");
            btnOfflineUpload.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnOfflineUpload");
            btnViewPortfolio.Text= clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnViewPortfolio");
            btnViewOffLog.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmUploadOrders_btnViewOffLog");
        }

        /// <summary>
        /// Positions the form, hides the four exchange radio buttons and fills the segment combo.
        /// The CSV upload and log buttons are shown only when clsVariables.gstrAFI is true. Both
        /// Enabled and Visible are set, so a hidden button cannot be triggered by keyboard either.
        /// </summary>
        private void frmUploadOrders_Load(object sender, System.EventArgs e)
        {
            SettingsManager.SetFormPosition(this, 0);
            grpFileUplaod.Visible = true;
            rdoBSEEQ.Visible = false;
            rdoDRVSPREAD.Visible = false;
            rdoNSEDRV.Visible = false;
            rdoNSEEQ.Visible = false;
            PopulateSegment();
            if (clsVariables.gstrAFI)
            {
                btnUploadOrders.Enabled = true;
                btnUploadOrders.Visible = true;
                btnViewLog.Enabled = true;
                btnViewLog.Visible = true;
            }
            else
            {
                btnUploadOrders.Enabled = false;
                btnUploadOrders.Visible = false;
                btnViewLog.Enabled = false;
                btnViewLog.Visible = false;
            }
        }

        /// <summary>
        /// Handles CSV upload. In instruction mode the file goes straight to
        /// UploadOrderInstructions. Otherwise the handler offers to delete portfolio-flagged equity
        /// rows, then asks before appending if any offline table holds rows, calls UploadOrder and
        /// writes a per-segment summary into the window title.
        /// </summary>
        private void btnUploadOrders_Click(object sender, System.EventArgs e)
        {
            int which;
            string strSql = string.Empty;
            DataTable _objDataset;
            int equityCount = 0, drvCount = 0, cdxCount = 0, metalCount = 0;
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                string path = string.Empty;
                if (clsBALCommon.gobjclsVariable.lbUploadOrderInstructions)
                {
                    op.Filter = "csv(*.csv)|*.csv";
                }
                else
                {
                    op.Filter = "csv(*.csv)|*.csv";
                }
                 
                equtycount = 0;
                drvcount = 0;
                // The dialog result is not checked. A cancelled dialog leaves FileName as an empty
                // string, and the next test treats that as nothing to do.
                op.ShowDialog();
                if (op.FileName != string.Empty)
                {
                    path = op.FileName;
                    // Instruction mode skips all offline-table counting, prompts and the title
                    // summary below.
                    if (clsBALCommon.gobjclsVariable.lbUploadOrderInstructions == true)
                    {
                        UploadOrderInstructions(path);
                    }
                    else
                    {
                        // This title is the prefix that the success branches after UploadOrder
                        // append to.
                        this.Text = "FLOPPY ORDERS";
                        // Rows flagged 'P' are portfolio orders. If there are any, the user must
                        // confirm before they are deleted. A return of 2 from the prompt aborts
                        // the upload, and any other value goes on to the delete.
                        strSql = "select count(1) from EQUITY_ORDERS_OFFLINE where ORDO_PORTFOLIO_FLG = 'P'";
                        _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                        if (_objDataset.Rows.Count > 0)
                        {
                            // int.Parse reads the first cell of the count row. A value that cannot
                            // be parsed throws, and the handler jumps to the catch, which logs the
                            // error and ends the upload.
                            equityCount = int.Parse(_objDataset.Rows[0][0].ToString());
                            if (equityCount > 0)
                            {
                                which = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The orders already uploaded in the Portfolio order entry will be deleted.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk);
                                if (which == 2)
                                {
                                    lblErrMsg.Text = "Bulk order entry has some record.";
                                    return;
                                }
                                else
                                {
                                    // The delete runs before the totals below are taken, so those
                                    // totals no longer include the removed portfolio rows.
                                    strSql = "delete from  equity_orders_offline where ORDO_PORTFOLIO_FLG = 'P'";
                                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                                }
                            }
                        }
                        else
                        {
                            equityCount = 0;
                        }


                        // Takes the total row count of each of the four offline tables.
                        // equityCount is reused here and now holds the whole equity table, not
                        // just portfolio rows.
                        strSql = "select count(1) from EQUITY_ORDERS_OFFLINE";
                        _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                        if (_objDataset.Rows.Count > 0)
                        {
                            equityCount = int.Parse(_objDataset.Rows[0][0].ToString());
                        }
                        else
                        {
                            equityCount = 0;
                        }

                        strSql = "select count(1) from ORDERS_OFFLINE";
                        _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                        if (_objDataset.Rows.Count > 0)
                        {
                            drvCount = int.Parse(_objDataset.Rows[0][0].ToString());
                        }
                        else
                        {
                            drvCount = 0;
                        }

                        strSql = "select count(1) from CDX_ORDERS_OFFLINE";
                        _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                        if (_objDataset.Rows.Count > 0)
                        {
                            cdxCount = int.Parse(_objDataset.Rows[0][0].ToString());
                        }
                        else
                        {
                            cdxCount = 0;
                        }

                        strSql = "select count(1) from CMD_ORDERS_OFFLINE";
                        _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                        if (_objDataset.Rows.Count > 0)
                        {
                            metalCount = int.Parse(_objDataset.Rows[0][0].ToString());
                        }
                        else
                        {
                            metalCount = 0;
                        }
                        // If any one table is non-empty, the user is asked whether to append. For
                        // example, equity 0, derivative 3, currency 0 and commodity 0 still gives
                        // the prompt, and a return of 2 stops before UploadOrder runs.
                        if (equityCount > 0 || drvCount > 0 || cdxCount > 0 || metalCount > 0)
                        {
                            which = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk);
                            if (which == 2)
                            {
                                lblErrMsg.Text = "Bulk order entry has some record.";
                                return;
                            }
                        }
                        // Clears any earlier abort message, so a stale "Bulk order entry has some
                        // record." does not remain after a successful start.
                        lblErrMsg.Text = string.Empty;
                        UploadOrder(path);
                        // The first matching combination decides the title. The all-zero case
                        // replaces the title outright, and every other listed case appends to
                        // "FLOPPY ORDERS". For example, equtycount 5 and drvcount 2 with the rest
                        // zero gives "FLOPPY ORDERS 5 Equity order(s) and 2 Derivative order(s)
                        // uploaded!!". A combination with no branch, such as all four nonzero,
                        // leaves the title as "FLOPPY ORDERS".
                        if (equtycount == 0 && drvcount == 0 && cdxcount == 0 && cmdcount == 0)
                        {
                            this.Text = " No EQUITY/DERIVATIVE/CURRENCY/COMMODITY Order(s) Found";
                        }
                        else if (equtycount == 0 && cdxcount == 0 && cmdcount == 0 && drvcount != 0)
                        {
                            this.Text = this.Text + " " + drvcount.ToString() + " Derivative order(s) uploaded!!";
                        }
                        else if (equtycount == 0 && drvcount == 0 && cmdcount == 0 && cdxcount != 0)
                        {
                            this.Text = this.Text + " " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                        }
                        else if (equtycount != 0 && drvcount == 0 && cmdcount == 0  && cdxcount == 0)
                        {
                            this.Text = this.Text + " " + equtycount.ToString() + " Equity order(s) uploaded!!";
                        }
                        else if (equtycount == 0 && drvcount == 0 && cmdcount != 0  && cdxcount == 0)
                        {
                            this.Text = this.Text + " " + cmdcount.ToString() + " Commodity order(s) uploaded!!";
                        }
                        else if (equtycount != 0 && drvcount != 0   && cdxcount == 0 && cmdcount == 0)
                        {
                            this.Text = this.Text + " " + equtycount.ToString() + " Equity order(s) and " + drvcount.ToString() + " Derivative order(s) uploaded!!";
                        }
                        else if (equtycount == 0 && drvcount != 0 && cdxcount != 0 && cmdcount == 0)
                        {
                            this.Text = this.Text + " " + drvcount.ToString() + " Derivative order(s) and " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                        }
                        else if (equtycount != 0 && drvcount == 0  && cdxcount != 0 && cmdcount == 0 )
                        {
                            this.Text = this.Text + " " + equtycount.ToString() + " Equity order(s) and " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                        }
                        else if (equtycount != 0 && drvcount != 0  && cdxcount != 0 && cmdcount == 0 )
                        {
                           this.Text = this.Text + " " + equtycount.ToString() + " Equity order(s), " + drvcount.ToString() + " Derivative order(s) and " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                        }
                        else if (equtycount != 0 && drvcount == 0 && cdxcount == 0 && cmdcount != 0)
                        {
                            this.Text = this.Text + " " + equtycount.ToString() + " Equity order(s), " + cmdcount.ToString() + " Commodity order(s) and " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                        }
                       else if (equtycount == 0 && drvcount != 0 && cdxcount == 0 && cmdcount != 0)
                       {
                           this.Text = this.Text + " " + cmdcount.ToString() + " Commodity order(s), " + drvcount.ToString() + " Derivative order(s) and " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                       }
                       else if (equtycount == 0 && drvcount == 0 && cdxcount != 0 && cmdcount != 0)
                       {
                           this.Text = this.Text + " " + cmdcount.ToString() + " Commodity order(s) and " + cdxcount.ToString() + " Currency order(s) uploaded!!";
                       }
                    }
                }
            }
            catch (Exception _exp)
            {
                // The exception is only logged. lblErrMsg and the title keep whatever values they
                // had when the failure happened.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIForms, "btnUploadOrders_Click", "btnUploadOrders_Click", _exp);
            }
        }

        /// <summary>
        /// Works only when not in instruction mode. It checks that at least one offline table has
        /// rows, opens the bulk order entry form, and passes it the exchange, segment code and
        /// currency flag derived from the combo text.
        /// </summary>
        private void btnViewOrders_Click(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            DataTable _objDataset;
            double orderCount = 0;
             bool isCurrency = false;
            try
            {
                if (clsBALCommon.gobjclsVariable.lbUploadOrderInstructions == false)
                {
                    lblErrMsg.Text = string.Empty;

                    // UNION drops duplicate rows, so two tables with the same count give one row.
                    // Only whether the sum is zero is tested, and any nonzero table still makes
                    // the sum nonzero.
                    strSql = "select count(*) from EQUITY_ORDERS_OFFLINE UNION ";
                    strSql += " select Count(*) from ORDERS_OFFLINE UNION ";
                    strSql += " select Count(*) from CMD_ORDERS_OFFLINE UNION ";
                    strSql += " select Count(*) from CDX_ORDERS_OFFLINE ";
                  
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset == null || _objDataset.Rows.Count == 0)
                    {
                        lblErrMsg.Text = "Orders are not found";
                    }
                    else
                    {
                        for (int i = 0; i < _objDataset.Rows.Count; i++)
                        {
                            // Each count goes through ConvertToDouble, and the results are added
                            // up. For example, rows 0 and 4 give 4, which opens the bulk entry
                            // form.
                            orderCount += clsBALCommon.gobjclsFunction.ConvertToDouble(_objDataset.Rows[i][0].ToString());
                        }
                        if (orderCount == 0)
                        {
                            lblErrMsg.Text = "Orders are not found";
                        }
                        else
                        {
                            // The flag is cleared before OpenBulkOrderEntry runs, and
                            // btnViewOrders_Click leaves it false.
                            clsBALCommon.gobjclsVariable.viewPortfolioOrders = false;
                            clsMain.gobjFrmMdi.OpenBulkOrderEntry();
                            // The stored form reference is checked for null and for disposal, so
                            // SetExchForUploadFile is only called on a live form.
                            if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry != null && !clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsDisposed)
                            {
                                string strSegment = string.Empty;
                                string exchange = string.Empty;
                                // Combo text mapping: NSE or BSE EQUITY gives "E", NSE DERIVATIVE
                                // gives "D", NSE SPREAD gives "SS", NSE CURRENCY gives "F", NSE
                                // SPREAD CURRENCY gives "SS" with isCurrency true, and MCX or
                                // NCDEX COMMODITY gives "G". For example, "NSE SPREAD CURRENCY"
                                // yields ("NSE", "SS", true). Text that matches none of these
                                // passes two empty strings and false.
                                if (cboSegment.Text == "NSE EQUITY" || cboSegment.Text == "BSE EQUITY")
                                {
                                    strSegment = "E";
                                    if (cboSegment.Text == "NSE EQUITY")
                                    {
                                        exchange = "NSE";
                                    }
                                    else if (cboSegment.Text == "BSE EQUITY")
                                    {
                                        exchange = "BSE";
                                    }
                                }
                                else if ( cboSegment.Text == "NSE DERIVATIVE" ||  cboSegment.Text == "NSE SPREAD")
                                {
                                    if (cboSegment.Text == "NSE SPREAD")
                                    {
                                        strSegment = "SS";
                                    }
                                    else if (cboSegment.Text == "NSE DERIVATIVE")
                                    {
                                        strSegment = "D";
                                    }
                                    exchange = "NSE";
                                }
                                else if (cboSegment.Text == "NSE CURRENCY" || cboSegment.Text == "NSE SPREAD CURRENCY")
                                {
                                    if (cboSegment.Text == "NSE SPREAD CURRENCY")
                                    {
                                        strSegment = "SS";
                                    }
                                    else if (cboSegment.Text == "NSE CURRENCY")
                                    {
                                        strSegment = "F";
                                    }
                                    exchange = "NSE";
                                    // isCurrency is the only value that separates the two "SS"
                                    // cases, so it must stay set for both currency entries.
                                    isCurrency = true;
                                }
                                else if (cboSegment.Text == "MCX COMMODITY" || cboSegment.Text == "NCDEX COMMODITY")
                                {
                                    if (cboSegment.Text == "MCX COMMODITY")
                                    {
                                        strSegment = "G";
                                        exchange = "MCX";
                                    }
                                    else if (cboSegment.Text == "NCDEX COMMODITY")
                                    {
                                        strSegment = "G";
                                        exchange = "NCDEX";
                                    }
                                }
                                // The call runs even when no combo text matched, and then it
                                // receives empty exchange and segment values.
                                clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.SetExchForUploadFile(exchange, strSegment,isCurrency);
                            }
                        }
                    }
                }
            }
            catch (Exception _exp)
            {
                // A failure anywhere, including inside OpenBulkOrderEntry, is logged under the
                // UPLOADORDERS tag and nothing is shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIForms, "UPLOADORDERS", "btnViewOrders_Click", _exp);
            }
        }

        /// <summary>
        /// Closes the form through the MDI parent's stored reference, then nulls that reference, so
        /// the parent no longer holds a closed form.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            clsMain.gobjFrmMdi.gobjfrmUploadOrders.Close();
            clsMain.gobjFrmMdi.gobjfrmUploadOrders = null;
        }

        /// <summary>
        /// Handles TXT (offline) upload. Without a selected file it stops with "File not selected".
        /// Otherwise the branch for the combo text sets the title, checks a privilege flag, counts
        /// that segment's offline table, asks before appending, calls the segment's upload method
        /// and clears the message.
        /// </summary>
        private void btnOfflineUpload_Click(object sender, System.EventArgs e)
        {
            string strSql = string.Empty;
            DataTable _objDataset;
            int offlineOrders = 0;
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                string path = string.Empty;
                op.Filter = "txt(*.txt)|*.txt";
                op.ShowDialog();
                if (op.FileName != string.Empty)
                {
                    path = op.FileName;
                }
                else
                {
                    lblErrMsg.Text = "File not selected";
                    return;
                }

                // The literal comes first in the comparison, so a null combo text simply does not
                // match. Unlike the other branches, this one checks no privilege flag before
                // uploading.
                if ("EQUITY".Equals(cboSegment.Text))
                {
                    this.Text = "Offline Order Upload for Equity";
                    strSql = "select count(1) from EQUITY_ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    // Only this segment's own table is counted, and nothing is deleted. A return
                    // of 2 from the prompt aborts, and any other value appends.
                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    // The message is cleared only after the upload method returns. If that method
                    // throws, control goes to the catch and any earlier text stays.
                    UploadEQOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;

                }
                else if (cboSegment.Text == "BSE EQUITY")
                {
                    // The title is set before the privilege check, so a refused upload still
                    // leaves this title on the form.
                    this.Text = "Offline Order Upload for BSE Equity";
                    // BSE equity needs gblnBSE, NSE equity needs gblnNSE, all four NSE derivative,
                    // spread and currency entries need gblnNSEDrv, and MCX needs gblnMCXCmd.
                    if (clsVariables.gblnBSE == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in BSE Equity";
                        return;
                    }

                    strSql = "select count(1) from EQUITY_ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    UploadBSEEQOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;
                }
                else if (cboSegment.Text == "NSE EQUITY")
                {
                    this.Text = "Offline Order Upload for NSE Equity";
                    if (clsVariables.gblnNSE == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in NSE Equity";
                        return;
                    }

                    strSql = "select count(1) from EQUITY_ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    UploadNSEEQOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;
                }
                else if (cboSegment.Text == "NSE DERIVATIVE")
                {
                    this.Text = "Offline Order Upload for NSE Derivative";
                    if (clsVariables.gblnNSEDrv == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in NSE Derivative";
                        return;
                    }

                    strSql = "select count(1) from ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    // Plain derivative and spread share the derivative table and the gblnNSEDrv
                    // flag, and differ only in which upload method receives the file.
                    UploadNSEDRVOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;

                }
                else if (cboSegment.Text == "NSE SPREAD")
                {
                    this.Text = "Offline Order Upload for NSE Derivative";
                    if (clsVariables.gblnNSEDrv == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in NSE Derivative";
                        return;
                    }

                    strSql = "select count(1) from ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    UploadNSEDRVSPREADOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;

                }
                else if (cboSegment.Text == "NSE CURRENCY")
                {
                    // Currency uses the derivative privilege flag gblnNSEDrv but counts
                    // CDX_ORDERS_OFFLINE for the append prompt.
                    this.Text = "Offline Order Upload for NSE Currency";
                    if (clsVariables.gblnNSEDrv == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in NSE Currency";
                        return;
                    }

                    strSql = "select count(1) from CDX_ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    // The file goes to the currency upload method. The message is cleared only if
                    // that call returns without throwing.
                    UploadNSECurrOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;

                }
                else if (cboSegment.Text == "NSE SPREAD CURRENCY")
                {
                    // This branch uses the same title and privilege message text as the derivative
                    // branches.
                    this.Text = "Offline Order Upload for NSE Derivative";
                    if (clsVariables.gblnNSEDrv == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in NSE Derivative";
                        return;
                    }

                    strSql = "select count(1) from ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    UploadNSECurrSPREADOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;

                }
                else if (cboSegment.Text == "MCX COMMODITY")
                {
                    // MCX is the only commodity branch in this handler, so selecting NCDEX
                    // COMMODITY here does nothing after the file dialog.
                    this.Text = "Offline Order Upload for MCX COMMODITY";
                    if (clsVariables.gblnMCXCmd == false)
                    {
                        lblErrMsg.Text = "No privilege to trade in MCX COMMODITY";
                        return;
                    }

                    strSql = "select count(1) from CMD_ORDERS_OFFLINE";
                    _objDataset = clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSql);
                    if (_objDataset.Rows.Count > 0)
                    {
                        offlineOrders = int.Parse(_objDataset.Rows[0][0].ToString());
                    }
                    else
                    {
                        offlineOrders = 0;
                    }

                    if (offlineOrders > 0)
                    {
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("The new orders will be appended to already uploaded orders in the bulk order entry.\r\n Do you want to continue? ", MessageBoxIcon.Asterisk) == 2)
                        {
                            lblErrMsg.Text = "Bulk order entry has some record.";
                            return;
                        }
                    }

                    // Uploads the file through the MCX upload method. The commodity table was
                    // counted above only to decide whether to ask before appending.
                    UploadMCXCMDOfflineOrders(path);
                    lblErrMsg.Text = string.Empty;
                }

            }
            catch (Exception _exp)
            {
                // Any parse or upload failure is logged and ends the handler without a message to
                // the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIForms, "UPLOADORDERS", "btnOfflineUpload_Click", _exp);
            }
        }

        /// <summary>
        /// Queries three log tables for counts with ExecuteReader. A null result or zero rows shows
        /// "Log is Empty", and otherwise the MDI parent opens the offline orders log. Only whether
        /// any row came back is tested, not the count values inside those rows.
        /// </summary>
        private void btnViewLog_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataTable _objData;
                string strSql = string.Empty;
                strSql = "select count(*) from EQUITY_FLOPPY_ORDERS union select count(*) from FLOPPY_ORDERS_LOG union select count(*) from CDX_FLOPPY_ORDERS_LOG";
                _objData = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);
                if (_objData == null)
                {
                    lblErrMsg.Text = "Log is Empty";
                }
                else
                    if (_objData.Rows.Count == 0)
                {
                    lblErrMsg.Text = "Log is Empty";
                }
                else
                {
                    clsMain.gobjFrmMdi.ShowOfflineOrdersLog();
                }
            }
            catch (Exception _exp)
            {
                // Logged with the form and handler names. The label keeps its previous text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UIForms, "UPLOADORDERS", "btnViewLog_Click", _exp);
            }
        }
    }
}

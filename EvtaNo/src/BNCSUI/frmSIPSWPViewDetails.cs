/*
 * Shows trail records for a SIP or SWP entry in a FarPoint grid with a Close button. The caller
 * passes a pipe-delimited response and an indicator. Load uses them to pick the window title and a
 * saved column layout, and when a response is present, DisplayPreviousTrail parses it into grid
 * rows. The form shares state with the rest of the program in two ways: through clsVariables,
 * which holds a loaded flag, a name-keyed form dictionary and a form stack, and through the MDI
 * form's reference to it. FormClosed clears that reference, and btnClose_Click uses it to close
 * the form.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPViewDetails : Form
    {
        /// <summary>
        /// Socket passed to the third constructor; it is only stored here.
        /// </summary>
        private clsSocketLayer mobjMatrixSock = null;
        /// <summary>
        /// Keys that DisplayPreviousTrail uses to look up grid columns by name. SipAmount looks up
        /// the column named Amount, and the SWP branch uses the literal key Units instead.
        /// </summary>
        const string Datetime = "Datetime";
        const string SipRefId = "SipRefId";
        const string Frequency = "Frequency";
        const string SipType = "SipType";
        const string Period = "Period";
        const string StartDate = "StartDate";
        const string SipStstaus = "SipStstaus";
        const string SipAmount = "Amount";
        const string Mode = "Mode";
        /// <summary>
        /// Adds the composited extended style so Windows paints the form and its child controls
        /// double-buffered, which reduces flicker while the grid redraws. Reading the base
        /// parameters demands unmanaged-code permission through the attribute.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }

        }

        /// <summary>
        /// Raw response to parse. The other two constructors leave it empty, so Load then shows the
        /// Order Trail title and adds no rows.
        /// </summary>
        string itsResponse = string.Empty;
        /// <summary>
        /// Any value other than SWP is handled as SIP, both when choosing the column layout and
        /// when choosing which amount field is shown.
        /// </summary>
        string sip_swp_ind = string.Empty;
        public frmSIPSWPViewDetails()
        {
            InitializeComponent();
            Form lobjThis = this;
            clsUICommon.GetFormSettings(ref lobjThis, clsConstantsEnums.EnumFormWindowType.GenericForm);
           
        }
        public frmSIPSWPViewDetails(string itsRes,string sip_swp_ind)
        {
            InitializeComponent();
            this.itsResponse = itsRes;
            this.sip_swp_ind = sip_swp_ind;
            Form lobjThis = this;
            clsUICommon.GetFormSettings(ref lobjThis, clsConstantsEnums.EnumFormWindowType.GenericForm);
           
            
        }
        /// <summary>
        /// Stores the socket before building the controls; the response stays empty.
        /// </summary>
        public frmSIPSWPViewDetails(clsSocketLayer socket)
        {
            this.mobjMatrixSock = socket;
            this.InitializeComponent();
            Form lobjThis = this;
            clsUICommon.GetFormSettings(ref lobjThis, clsConstantsEnums.EnumFormWindowType.GenericForm);
           
        }
      
        /// <summary>
        /// Undoes the shared state that Load set up: clears the loaded flag and the MDI form's
        /// reference to this form, then focuses whichever form SetFocusInMFForms returns, if any.
        /// Errors are logged, not rethrown.
        /// </summary>
        private void frmSIPSWPViewDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isSIPSWPViewDetailsLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF = null;
                Form lobjForm = null;
                lobjForm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (!(lobjForm == null))
                {
                    lobjForm.Focus();
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GurdhianMFLOg, "frmSIPSWPViewDetails", "frmSIPSWPViewDetails_FormClosed", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        private void frmSIPSWPViewDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // Registers the form once per Name. If a form with the same Name is already in the
                // dictionary, neither the dictionary nor the stack changes.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }
                clsVariables.isSIPSWPViewDetailsLoaded = true;
                Form lobjThis = this;
                clsUICommon.GetFormSettings(ref lobjThis, clsConstantsEnums.EnumFormWindowType.GenericForm);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopLeft);
                // Only one row can be selected at a time, and a click selects the whole row.
                fpSprSIPSWPViewDetailsSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprSIPSWPViewDetailsSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprSIPSWPViewDetailsSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                fpSprSIPSWPViewDetails.AllowColumnMove = false;
                fpSprSIPSWPViewDetailsSheet.Columns[4].Width = 200;
                // A null response fails the second check and an empty one fails the first, so both
                // give the Order Trail title with no parsing.
                if (itsResponse!=string.Empty && itsResponse != null)
                {
                    this.Text = "Previous Trail";
                    // The saved column layout is chosen by the indicator and has to supply the
                    // columns that DisplayPreviousTrail looks up by key.
                    if (sip_swp_ind == "SWP")
                    {
                        SettingsManager.LoadFarPointColumnSettting(fpSprSIPSWPViewDetailsSheet, "MFSWPPreviousTrail");
                    }
                    else
                    {
                        SettingsManager.LoadFarPointColumnSettting(fpSprSIPSWPViewDetailsSheet, "MFSIPPreviousTrail");
                    }
                   
                    DisplayPreviousTrail();
                }
                else
                {
                    this.Text = "Order Trail";
                }
                fpSprSIPSWPViewDetails.AllowColumnMove = false;
                fpSprSIPSWPViewDetails.Focus();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GurdhianMFLOg, "frmSIPSWPViewDetails", "frmSIPSWPViewDetails_Load", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                clsVariables.isSIPSWPViewDetailsLoaded = false;
                // Closes the form held by the MDI reference; FormClosed then sets that reference
                // to null.
                clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Close();
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GurdhianMFLOg, "frmSIPSWPViewDetails", "btnClose_Click", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

        private void fpSprSIPSWPViewDetails_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

        }

        private void frmSIPSWPViewDetails_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
           
        }

        private void frmSIPSWPViewDetails_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
           
        }

        private void frmSIPSWPViewDetails_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GurdhianMFLOg, "frmSIPSWPViewDetails", "frmSIPSWPViewDetails_KeyUp", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }
       
        /// <summary>
        /// Fills the grid from itsResponse. Records are split on the pipe character, only the text
        /// before the first ] of each record is used, and that text is split on commas into fields.
        /// For example, the record t,r,ty,fr,p,sd,A,100,M]x writes t to Datetime, r to SipRefId, ty
        /// to SipType, fr to Frequency, p to Period and sd to StartDate. It writes the decoded
        /// status of A to SipStstaus, 100 to Amount in SIP mode and M to Mode.
        /// </summary>
        private void DisplayPreviousTrail()
        {
            try
            {
                string sipResponse = itsResponse;

                // A response of four characters or fewer counts as no data. It shows No Records
                // Found on the book form, reached through the MDI form, instead of filling this
                // grid.
                if (sipResponse.Length > 4)
                {
                    string[] arrSipResponse = sipResponse.Split('|');
                    // Logs the whole raw response once, before any row is written.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GurdhianMFLOg, "frmSIPSWPViewDetails", "SIPSWP view details response from ITS:  " + sipResponse, null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red);

                    // rowCount is the record's index in the split array and also the row it is
                    // written to. A blank record therefore leaves its row empty, while RowCount
                    // grows only for non-blank records.
                    for (int rowCount = 0; rowCount < arrSipResponse.Length; rowCount++)
                    {
                        string fullOrderRecord = arrSipResponse[rowCount];

                        if (fullOrderRecord.Trim() != string.Empty)
                        {
                            string[] value=fullOrderRecord.Split(']');

                            // Grows the sheet by one row per non-blank record, on top of whatever
                            // row count the sheet already has.
                            fpSprSIPSWPViewDetailsSheet.RowCount++;

                                // A record needs at least nine fields, or ten in SWP mode since
                                // index 9 is read there. A shorter record throws, which ends the
                                // loop; the catch logs the error and rows already written stay in
                                // place.
                                string[] arrOrderRecord = value[0].Split(',');
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[Datetime].Index].Text = arrOrderRecord[0].ToString();
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[SipRefId].Index].Text = arrOrderRecord[1].ToString();
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[SipType].Index].Text = arrOrderRecord[2].ToString();
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[Frequency].Index].Text = arrOrderRecord[3].ToString();
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[Period].Index].Text = arrOrderRecord[4].ToString();
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[StartDate].Index].Text = arrOrderRecord[5].ToString();
                                // Convert.ToChar needs the trimmed field to be exactly one
                                // character. Otherwise it throws and parsing stops as above.
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[SipStstaus].Index].Text = clsBALCommon.gobjclsFunction.decodeOrderStatus(Convert.ToChar(arrOrderRecord[6].ToString().Trim()));
                                if (sip_swp_ind == "SWP")
                                {
                                    // SWP records show field 9 in the Units column and leave field
                                    // 7 unused; SIP records show field 7 as Amount.
                                    fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns["Units"].Index].Text = arrOrderRecord[9].ToString();
                                }
                                else
                                {
                                    fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[SipAmount].Index].Text = arrOrderRecord[7].ToString();
                                }
                                fpSprSIPSWPViewDetailsSheet.Cells[rowCount, fpSprSIPSWPViewDetailsSheet.Columns[Mode].Index].Text = arrOrderRecord[8].ToString();
                        }
                    }

                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.lblErrorMsg.Visible = true;
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.lblErrorMsg.Text = "No Records Found";
                    
              }
               
                }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GurdhianMFLOg, "frmSIPSWPViewDetails", "DisplayPreviousTrail", ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Red);
            }
        }

    }
}

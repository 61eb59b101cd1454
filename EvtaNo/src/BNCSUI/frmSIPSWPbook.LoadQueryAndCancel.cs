/*
 * Handles a mutual fund SIP/SWP/STP book window. It turns a pipe-and-comma order-trail reply into
 * rows of the shared tblSIPSWPViewDetails table and shows them in a separate details window. On
 * load it sets which columns are visible from the first row's values and records a base height.
 * Cancellation works through the shared IsOrderCancelClick and IsOtherReasonSelected flags:
 * btnCancel_Click sets them, then increased_decreased_Height grows or shrinks the form to show the
 * reason panels. Other paths prefill a query window from this form's fields or build a cancel
 * request and serialize it to bytes for SendDataToOrs.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TormeDex;
using RKLib.ExportData;
namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPbook : Form
    {
        #region Private_Methods

        // Response received from ITS SIP SWP Book window 
        private void ProcessResponse(string strResponse)
        {
            // sipAmount lives outside the row loop, so a record whose amount field is blank keeps
            // the previous record's amount; the first record in that case gets 0.
            double sipAmount = 0;
            string ClientBankCode = string.Empty;
            try
            {
                // An empty or whitespace-only reply returns here, before the shared table is
                // cleared, so the details table keeps whatever it held before.
                if (strResponse == string.Empty || strResponse.Trim() == string.Empty)
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "No data found.";
                    return;
                }
                // Response while opening SipSwp Order Number click
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPViewDetails",
                                    "SIPSWP view details response from ITS:  " + strResponse, null, string.Empty,
                                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
                var txtCell = new TextCellType();
                // Records are split on '|' and each record's fields on ','; for example
                // "A,B,...|C,D,..." gives two records.
                string[] Rows = strResponse.Split('|');

                // Clear the table 
                clsVariables.tblSIPSWPViewDetails.Rows.Clear();
                // A reply of six characters or fewer counts as no records, even if it contains
                // separators; "ab|cd" (length 5) reaches "No Records Found".
                if (strResponse.Length > 6)
                {
                    for (int i = 0; i < Rows.Length; i++)
                    {
                        string strRow = Rows[i];
                        lblErrorMsg.Text = "";
                        string[] Cell = strRow.Split(',');

                        // The amount field depends on the type in column 4 of the book's active
                        // row, not on the record. SWP reads field 10 and every other type reads
                        // field 4, and all records in one reply use the same choice.
                        if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.Trim() == "SWP")
                        {
                            if (Cell[10].ToString().Trim() != string.Empty && Cell[10].ToString().Trim() != null)
                            {
                                sipAmount = Convert.ToDouble(Cell[10].ToString());
                            }
                        }
                        else
                        {
                            if (Cell[4].ToString().Trim() != string.Empty && Cell[4].ToString().Trim() != null)
                            {
                                sipAmount = Convert.ToDouble(Cell[4].ToString());
                            }
                        }


                        // The bank code is taken as the raw text of field 6, without trimming.
                        ClientBankCode = Cell[6].ToString();

                        // Table column order is: field 2, 0, 1, 3, 9, the parsed amount, 5, the
                        // bank code, the decoded status, then field 8. A record needs at least ten
                        // fields, or eleven for SWP. Field 7 must trim to exactly one character,
                        // because Convert.ToChar on a string throws otherwise. A short or bad
                        // record throws into the catch below, and the rows already added stay in
                        // the table.
                        clsVariables.tblSIPSWPViewDetails.Rows.Add(
                            Cell[2].ToString(), Cell[0].ToString(), Cell[1].ToString(), Cell[3].ToString()
                            , Cell[9].ToString(), sipAmount, Cell[5].ToString(), ClientBankCode
                            , clsBALCommon.gobjclsFunction.decodeOrderTrailStatus(Convert.ToChar(Cell[7].ToString().Trim()))
                            , Cell[8].ToString()
                        );
                    }

                    // The isSIPSWPViewDetailsLoaded flag decides whether to build the details
                    // window or reuse it. A new window is owned by the MDI parent and hidden from
                    // the taskbar, and the flag is set right after creation.
                    if (!clsVariables.isSIPSWPViewDetailsLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF = new frmSIPSWPViewDetails();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.ShowInTaskbar = false;

                        clsVariables.isSIPSWPViewDetailsLoaded = true;

                        // ColumnCount is matched to the table before binding, so the sheet has one
                        // column per table column.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet.ColumnCount = clsVariables.tblSIPSWPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.DataSource = clsVariables.tblSIPSWPViewDetails;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Show();
                    }
                    else
                    {
                        // For an existing window, it is brought forward and focused, then rebound
                        // to the same shared table so the new rows show.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.BringToFront();
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.Focus();

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet.ColumnCount = clsVariables.tblSIPSWPViewDetails.Columns.Count;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetails.DataSource = clsVariables.tblSIPSWPViewDetails;
                    }
                    // The title and the saved column layout are applied after binding so they act
                    // on the freshly bound columns. The layout key is MFSWPOrderTrail or
                    // MFSIPOrderTrail, chosen again from the book's active row type.
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.Text = "Order Trail";
                    if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.Trim() == "SWP")
                    {
                        SettingsManager.LoadFarPointColumnSettting(clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet, "MFSWPOrderTrail");
                    }
                    else
                    {
                        SettingsManager.LoadFarPointColumnSettting(clsMain.gobjFrmMdi.gobjfrmSIPSWPViewDetailsMF.fpSprSIPSWPViewDetailsSheet, "MFSIPOrderTrail");
                    }
                }
                else
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "No Records Found";
                }
            }
            catch (Exception ex)
            {
                // Any parse, conversion or index failure lands here and is only logged. The
                // details window may then not be shown or rebound for this reply.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "ProcessResponse", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }
        #endregion


        // To Apply Default Loading of MF/Equity Windows to Same of Previous One 
        private void frmSIPSWPbook_Load(object sender, EventArgs e)
        {
            try
            {
                // The form registers itself once by Name in dictMFForms and pushes onto
                // mfFormStack. Loading again under the same name skips both, so the stack holds
                // the form only once.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                // For these two organisation codes the password label and box are switched on
                // through enable_disablePassword.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                }
                // A local Form variable is needed because GetFormSettings takes the form by ref,
                // and 'this' cannot be passed by ref.
                Form markForm = this;
                clsUICommon.GetFormSettings(ref markForm, clsConstantsEnums.EnumFormWindowType.MF);
                // Form Position
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.SINGLE);

                // Selection is set to single whole rows, and then the operation mode is set to
                // ExtendedSelect.
                fpSprSIPSWPBookSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprSIPSWPBookSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;

                fpSprSIPSWPBookSheet.OperationMode = OperationMode.ExtendedSelect; 

                fpSprSIPSWPBookSheet.Columns.Get(6).Width = 200;
                fpSprSIPSWPBookSheet.Columns.Get(13).Width = 130;
                fpSprSIPSWPBookSheet.Columns.Get(21).Width = 100;

                //Code added to subscribe OI Event handling
                this.SubscribeEvents();

                fpSprSIPSWPBookSheet.Columns.Get(12).Width = 120;
                fpSprSIPSWPBookSheet.Columns.Get(8).Width = 160;

                // Every visibility choice below reads only row 0: column 4 holds the type
                // (SIP/SWP) and column 3 holds the category (DISTRIBUTION).
                if (fpSprSIPSWPBookSheet.Cells[0, 4].Text.Trim() == "SIP")
                {
                    fpSprSIPSWPBookSheet.Columns[12].Visible = false;
                }
                // To Display Only Limited Coulmn for Distribution
                if (fpSprSIPSWPBookSheet.Cells[0, 3].Text.Trim() == "DISTRIBUTION")
                {
                    // Distribution rows show columns 19 and 20 and hide 2, 28 and 29. This branch
                    // does not call InitializeSpread or set the blue text colour.
                    fpSprSIPSWPBookSheet.Columns.Get(19).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(20).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(2).Visible = false;
                    fpSprSIPSWPBookSheet.Columns.Get(28).Visible = false;
                    fpSprSIPSWPBookSheet.Columns.Get(29).Visible = false;
                }
                else
                {
                    // Non-distribution rows hide columns 18 to 20 and 22, and show the type column
                    // 4 and columns 2, 21, 25, 26, 28 and 29.
                    fpSprSIPSWPBookSheet.Columns.Get(18).Visible = false;
                    fpSprSIPSWPBookSheet.Columns.Get(19).Visible = false;
                    fpSprSIPSWPBookSheet.Columns.Get(20).Visible = false;
                    fpSprSIPSWPBookSheet.Columns.Get(22).Visible = false;
                    fpSprSIPSWPBookSheet.Columns.Get(4).Visible = true;

                    if (fpSprSIPSWPBookSheet.Cells[0, 4].Text.Trim() == "SIP")
                    {
                        // Column 9 is shown for SIP and column 10 for SWP; any other type leaves
                        // both as they were.
                        fpSprSIPSWPBookSheet.Columns.Get(10).Visible = false;
                        fpSprSIPSWPBookSheet.Columns.Get(9).Visible = true;
                    }
                    else if (fpSprSIPSWPBookSheet.Cells[0, 4].Text.Trim() == "SWP")
                    {
                        fpSprSIPSWPBookSheet.Columns.Get(10).Visible = true;
                        fpSprSIPSWPBookSheet.Columns.Get(9).Visible = false;
                    }
                    fpSprSIPSWPBookSheet.Columns.Get(2).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(21).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(25).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(26).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(28).Visible = true;
                    fpSprSIPSWPBookSheet.Columns.Get(29).Visible = true;
                    fpSprSIPSWPBookSheet.DefaultStyle.ForeColor = Color.Blue;
                    InitializeSpread();
                }
                // Both panels are hidden first. The current height of the MDI's book form is read
                // as the fully expanded height, and the base height is that value minus both panel
                // heights. For example, 600 tall with panels of 80 and 60 gives form_load_height
                // 460.
                panelOrderCancellation.Visible = false;
                PanelForOtherReason.Visible = false;
                increased_height = clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Height;
                form_load_height = increased_height - panelOrderCancellation.Height - PanelForOtherReason.Height;
                // The other-reason state is reset to 0 before shrinking, so the DEC call sets the
                // base height and re-enables Modify and Cancel.
                clsBALCommon.gobjclsVariable.IsOtherReasonSelected = 0;
                increased_decreased_Height("DEC");

                #region Restriction of DragDrop
                // Column dragging is turned off in both spreads so column indexes used by this
                // code keep their meaning.
                fpSpread1.AllowColumnMove = false;
                fpSprSIPSWPBook.AllowColumnMove = false;
                #endregion Restriction of DragDrop

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "frmSIPSWPbook_Load",
                    ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }

        /// <summary>
        /// Resizes the book form: "DEC" shrinks it and "INC" grows it, and any other string does
        /// nothing. It depends on form_load_height from the Load handler. IsOtherReasonSelected
        /// takes 0 for none, 1 for other reason requested and 2 for the other-reason panel shown.
        /// </summary>
        private void increased_decreased_Height(string lstr)
        {
            try
            {
                if (lstr == "DEC")
                {
                    // DEC always starts from the base height and then adds panels back as needed.
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Height = form_load_height;
                    // With state 2 and the cancellation panel still visible, only the cancellation
                    // panel's height is added back; for example 460 + 80 = 540.
                    if (clsBALCommon.gobjclsVariable.IsOtherReasonSelected == 2 && panelOrderCancellation.Visible == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Height = form_load_height + panelOrderCancellation.Height;
                    }
                    else if ((clsBALCommon.gobjclsVariable.IsOtherReasonSelected == 2) && (panelOrderCancellation.Visible == false))
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Height = form_load_height;
                    }
                    else if ((clsBALCommon.gobjclsVariable.IsOtherReasonSelected == 0))
                    {
                        // State 0 means no reason panel is open, so the Modify and Cancel buttons
                        // are made usable again.
                        btnModify.Enabled = true;
                        btnCancel.Enabled = true;
                    }

                }
                else if (lstr == "INC")
                {
                    // IsOrderCancelClick = 1 comes from btnCancel_Click. It is reset to 0 here, so
                    // the panel set-up runs once per click, and the form grows to base plus the
                    // cancellation panel.
                    if (clsBALCommon.gobjclsVariable.IsOrderCancelClick == 1)
                    {
                        PanelForOtherReason.Visible = false;
                        clsBALCommon.gobjclsVariable.IsOrderCancelClick = 0;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Height = form_load_height + panelOrderCancellation.Height;
                        cboReasonToCancel.Enabled = true;
                        btnOK.Enabled = true;
                        btnNoCancellation.Enabled = true;
                        // DataSource is cleared before the display and value members are set so
                        // the new list binds with them. Both members use AM_ATTRIBUTE_DESC, so the
                        // selected value is the description text itself.
                        cboReasonToCancel.DataSource = null;
                        cboReasonToCancel.DisplayMember = "AM_ATTRIBUTE_DESC";
                        cboReasonToCancel.ValueMember = "AM_ATTRIBUTE_DESC";
                        cboReasonToCancel.DataSource = clsBALCommon.gobjclsFunction.SetReasonForCancellation();

                    }
                    // This runs after the block above, so one INC call can do both steps. State 1
                    // becomes 2 and the form grows to include both panels; for example 460 + 80 +
                    // 60 = 600.
                    if (clsBALCommon.gobjclsVariable.IsOtherReasonSelected == 1)
                    {
                        clsBALCommon.gobjclsVariable.IsOtherReasonSelected = 2;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPbookMF.Height = form_load_height + panelOrderCancellation.Height + PanelForOtherReason.Height;
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.REVIEW
                    , "frmSIPSWPBook_increased_decreased_height", string.Empty, ex, string.Empty
                        , clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }


        #region ButtonEvents
        /// <summary>
        /// Acts only when no query window is loaded. It closes this book first, then opens a query
        /// window on the same socket and prefills its filters from this form's fields.
        /// </summary>
        private void btnSIPSWPQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if (!clsVariables.isSIPSWPQueryLoaded)
                {
                    Close();

                    clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF = new frmSIPSWPQuery(mobjMatrixSock);
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF.Show();

                    // Send query request to get data
                    generateSIPSWPQuery(clsMain.gobjFrmMdi.gobjfrmSIPSWPQueryMF);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "btnSIPSWPQuery_Click"
                    , ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }
        /// <summary>
        /// Copies this form's stored filter values into the query window's controls.
        /// </summary>
        public void generateSIPSWPQuery(frmSIPSWPQuery objSipSwpQuery)
        {
            try
            {
                // Encoding
                if (Type.Equals("I"))
                    objSipSwpQuery.cboType.Text = "SIP";
                else if (Type.Equals("T"))
                    objSipSwpQuery.cboType.Text = "STP";
                else
                    objSipSwpQuery.cboType.Text = "SWP";

                // Status must be a one-character string, because Convert.ToChar throws on any
                // other length and the exception is only logged.
                objSipSwpQuery.cboStatus.Text = clsBALCommon.gobjclsFunction.decodeOrderStatus(Convert.ToChar(Status));
                objSipSwpQuery.dtPickerFromDate.Text = Date_From;
                objSipSwpQuery.dtPickerToDate.Text = Date_To;
                objSipSwpQuery.cboSource.Text = _Source.Trim();
                objSipSwpQuery.cboAmcName.Text = AMC_NAME.Trim();
                objSipSwpQuery.txtClientID.Text = ClientID.Trim();
                objSipSwpQuery.cboExch.Text = EXCHANGE_REF.Trim();
                // Accordingly those NRI clients/Try to backdate gives settlement value 
                if (clsBALCommon.gobjclsFunction.GetClientType(ClientID.Trim()) == "NR")
                {
                    objSipSwpQuery.cboSetType.Text = Settlement;
                }
                else
                {
                    // D.No.148 26Nov2012 : Display blank,since for RESIDENT Settlement field should display blank for Trim Backdated Orders
                    // other way throws error as retrieving to Settlement 'R'
                    objSipSwpQuery.cboSetType.Text = "";
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "generateSIPSWPQuery"
                    , ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }

        /// <summary>
        /// Validates the active row and then either opens the cancellation-reason panel or confirms
        /// and sends a cancel request right away.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // A second click while the reason panel is open closes it and resets the state, so
                // the form shrinks before the row is checked again.
                if (panelOrderCancellation.Visible == true)
                {
                    panelOrderCancellation.Visible = false;
                    clsBALCommon.gobjclsVariable.IsOtherReasonSelected = 0;
                    increased_decreased_Height("DEC");

                }
                // Setting this flag before INC is what makes increased_decreased_Height open and
                // fill the reason panel.
                clsBALCommon.gobjclsVariable.IsOrderCancelClick = 1;
                lblErrorMsg.Text = "";

                // Nothing further happens without a selected non-blank row.
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprSIPSWPBook, fpSprSIPSWPBookSheet.ActiveRowIndex))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Please select a Row";
                    return;
                }

                // To cancel SIP only if the order is an active order
                // and SWP which belongs to offmarket and to confirm that the orders in cancellation are OffMarket
                if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 26].Text.ToString() != "OffMarket")
                {
                    if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRow.Index, 17].Text.ToString() != "Active")
                    {
                        MessageBox.Show("Only 'ACTIVE' SIP/SWP request can be cancelled", "Order Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {

                    // To cancel SIPs only if the SIPs are Active which belong to offmarket(Confirmed Pending Status)
                    if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRow.Index, 17].Text.ToString() != "Confirmation Pending")
                    {
                        MessageBox.Show("Only 'Confirmation Pending' OffMarket SIP/SWP request can be cancelled", "Order Cancellation failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // BSE (column 23) SIP and XSIP orders send nothing here. INC grows the form and
                // fills the reasons, and then the cancellation panel and its controls are shown.
                if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 23].Text.ToString() == "BSE")
                {
                    if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "SIP" ||
                        fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "XSIP")
                    {
                        increased_decreased_Height("INC");
                        panelOrderCancellation.Visible = true;
                        lblOrderCancel.Visible = true;
                        cboReasonToCancel.Visible = true;
                        cboReasonToCancel.Enabled = true;
                        btnOK.Visible = true;
                        btnNoCancellation.Visible = true;
                    }
                    else
                    {
                        // Any other BSE type asks for confirmation, and Cancel stops without
                        // sending.
                        if (MessageBox.Show("Do you want to cancel?", "Order Cancel", MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                        {
                            return;
                        }
                        lblErrorMsg.Visible = false;
                        Byte[] buffer = null;
                        // The builder is chosen by category and type. DISTRIBUTION SIP/SWP uses
                        // SendSIPSWPCancelRequest, other DISTRIBUTION types use the STP builder,
                        // XSIP uses the XSIP builder, and the rest use SendMFSIPSWPCancelRequest.
                        if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.ToString() == "DISTRIBUTION")
                        {
                            if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "SIP" ||
                                fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "SWP")
                            { buffer = SendSIPSWPCancelRequest(); }
                            else
                            { buffer = SendMFD_STPCancelRequest(); }
                        }
                        else if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "XSIP")
                        {
                            buffer = SendMFXSIPCancelRequest();
                        }
                        else
                        { buffer = SendMFSIPSWPCancelRequest(); }
                        
                        // A null buffer means the builder failed and already logged or reported
                        // it, so nothing is sent.
                        if (buffer != null)
                        clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                    }

                }
                else
                { 
                // SSMP upload display reason for deletion 'Order Cancellation Window'
                if (MessageBox.Show("Do you want to cancel?", "Order Cancel", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    return;
                }
                lblErrorMsg.Visible = false;
                Byte[] buffer = null;
                if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 3].Text.ToString() == "DISTRIBUTION")
                {
                    if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "SIP" ||
                        fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "SWP")
                    { buffer = SendSIPSWPCancelRequest(); }
                    else
                    { buffer = SendMFD_STPCancelRequest(); }
                }
                else if (fpSprSIPSWPBookSheet.Cells[fpSprSIPSWPBookSheet.ActiveRowIndex, 4].Text.ToString() == "XSIP")
                {
                    buffer = SendMFXSIPCancelRequest();
                }
                else
                { buffer = SendMFSIPSWPCancelRequest(); }
                
                if (buffer != null)
                    clsMain.gobjFrmMdi.SendDataToOrs(buffer);
                }  
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "btnCancel_Click"
                    , ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
            }
        }

        /// <summary>
        /// Builds a SIP/SWP distribution cancel message from the active book row with
        /// cancelSIPSWPRequest. The message is passed through Twiddle and then flattened to raw
        /// bytes with RawSerialize. On any exception it logs and returns null, which makes
        /// btnCancel_Click skip sending.
        /// </summary>
        public Byte[] SendSIPSWPCancelRequest()
        {
            try
            {
                SIP_MFD_REQUEST Cancel_SIP_MFD = new SIP_MFD_REQUEST();
                Cancel_SIP_MFD = cancelSIPSWPRequest(fpSprSIPSWPBook, fpSprSIPSWPBookSheet);
                if (Cancel_SIP_MFD.Equals(null))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }
                Cancel_SIP_MFD = Cancel_SIP_MFD.Twiddle();
                return clsBALCommon.RawSerialize(Cancel_SIP_MFD);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "SendSIPSWPCancelRequest"
                    , ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
                return null;
            }
        }

        /// <summary>
        /// Same steps as the SIP/SWP builder, but uses cancelMFD_STPRequest and the STP request
        /// structure. A failure is logged and returns null, so the caller sends nothing.
        /// </summary>
        public Byte[] SendMFD_STPCancelRequest()
        {
            try
            {
                Byte[] buffer = null;
                STP_MFD_REQUEST Cancel_STP_MFD = new STP_MFD_REQUEST();
                Cancel_STP_MFD = cancelMFD_STPRequest(fpSprSIPSWPBook, fpSprSIPSWPBookSheet);
                if (Cancel_STP_MFD.Equals(null))
                {
                    lblErrorMsg.Visible = true;
                    lblErrorMsg.Text = "Invalid Data/No rows selected";
                    return null;
                }
                Cancel_STP_MFD = Cancel_STP_MFD.Twiddle();
                buffer = clsBALCommon.RawSerialize(Cancel_STP_MFD);
                return buffer;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmSIPSWPbook", "SendMFD_STPCancelRequest", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.YELLOW
                    , string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
                return null;
            }
        }
        #endregion ButtonEvents

    }
}

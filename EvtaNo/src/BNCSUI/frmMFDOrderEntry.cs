/*
 * Sets up and drives a mutual fund order entry form for purchase and redeem orders. Load registers
 * the form in shared form tracking, sets the nominee radio buttons, attaches numeric key handlers,
 * calls SubscribeEvents and then runs InitialSettings. InitialSettings configures controls from
 * the login user type, the purchase or redeem choice and the order type. It also fills the folio,
 * holder and nominee combos from the shared clsVariables.tblFolioDetails table, which
 * txtClientId_TextChanged empties whenever the client id changes. The retained client id is
 * written by the text handler and read back by InitialSettings, and a double click on the client
 * id box opens a fresh client list form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry : Form
    {
        /// <summary>
        /// Runs as the last step of frmMFDOrderEntry_Load. It reads static state in clsVariables
        /// (order type, purchase type, organisation, retained client, folio table) and the current
        /// text of cboPurcRdm, so those must be set before the form loads. Only the texts
        /// "PURCHASE" and "REDEEM" get their own panel, colour and button setup.
        /// </summary>
        private void InitialSettings()
        {
            this.lblErrMsg.Text = String.Empty;   //clearing any message if exists
            lblSchId.Visible = false;
            txtSchID.Visible = false;

            // Any exception inside this block goes to the catch below, which logs it and returns.
            // Control settings after the failing statement are then not applied.
            try
            {
                // These values fill the new-order row added to tblFolioDetails. The operator
                // branch resets the strings to "--". In the other branch they stay empty strings,
                // and the three integers stay 0 in both branches.
                string strTotalExpenses = string.Empty;
                string strBoxChequeNo = string.Empty;
                string strBoxChequeDate = string.Empty;
                string strExpenseDesc = string.Empty;
                string strTobaccoTax = string.Empty;
                string strPayType = string.Empty;
                string strChequeDate = string.Empty;
                string strDraweeBank = string.Empty;
                string strChequeLocation = string.Empty;
                int lArrayIdTemp=0;int lArrayIdEtType=0;int lArrayTransactType=0;
                

                // The operator branch clears and rebuilds the folio data itself. The else branch
                // keeps rows already in tblFolioDetails and fills the combos only for modify or
                // purchase type 2.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gbDistributionAllowed)
                    {
                        chkRetain.Visible = false;
                    }

                    // The client type in gstrOWSClientType is stored by txtClientId_TextChanged
                    // for operator users when a lookup returns a non-empty type. The "NR" case
                    // shows the settlement type combo and loads its items.
                    if (clsVariables.gstrOWSClientType == "NR")
                    {
                        lblSettType.Visible = true;
                        cboSettType.Visible = true;
                        clsBALCommon.gobjclsFunction.GetNRISettlemetType(ref cboSettType);
                        if (clsBALCommon.gobjclsFunction.ValidateEntitySettlementType(cboPurcRdm.SelectedValue.ToString(),clsVariables.gstrClientId, NRISettID))
                        {
                            // Convert.ToInt16 throws if the value is not numeric or lies outside
                            // -32768..32767. The catch below would log that and stop the rest of
                            // the setup.
                            NRIClientSettlementID = Convert.ToInt16(NRISettID);
                        }
                    }
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.ReadOnly = true;
                    

                    // The flag is set to false whether or not a folio request follows. It is
                    // cleared again just before SendFolioRequest.
                    clsVariables.isFolioRespReceived = false;
                    
                    if (!clsVariables.isInvokdedFromUnitHolding)
                    {
                        clsVariables.isFolioRespReceived = false;
                        SendFolioRequest();
                    }

                    // cboSettType is not cleared here, so the loop below appends its column-3
                    // values after any items already in that combo.
                    this.cboFolio.Items.Clear();
                    this.cboHolder2.Items.Clear();
                    this.cboHolder3.Items.Clear();
                    this.cboFirstNomineeName.Items.Clear();
                    this.cboSecondNomineeNme.Items.Clear();
                    this.cboThirdNomineeName.Items.Clear();
                    this.cboHolderType.Items.Clear();
                    this.TxtN1Per.Text = string.Empty;
                    this.TxtN2Per.Text = string.Empty;
                    this.TxtN3Per.Text = string.Empty;

                    //if new button was clicked then clear the existing rows
                    clsVariables.tblFolioDetails.Rows.Clear();
                    strTotalExpenses = "--";
                    strBoxChequeNo = "--";
                    strBoxChequeDate = "--";
                    strExpenseDesc = "--";
                    strTobaccoTax = "--";
                    strPayType = "--";
                    strChequeDate = "--";
                    strDraweeBank = "--";
                    strChequeLocation = "--";
                    // Example: with gnPurchaseType 1 and "PURCHASE" selected, the added row is
                    // ("New", "--", "--", settlement text, "P", "--", "--", "--", "--", "--",
                    // "--", 0, 0, 0, "--"). cboFolio then lists "New" and the holder and nominee
                    // combos list "--".
                    if ((clsVariables.gnPurchaseType == 1) && (this.cboPurcRdm.Text == "PURCHASE"))
                    {
                        clsVariables.tblFolioDetails.Rows.Add("New", strTotalExpenses, strBoxChequeNo, cboSettType.Text.Trim(), "P", strBoxChequeDate, strExpenseDesc, strTobaccoTax, strPayType, strChequeDate, strDraweeBank, lArrayTransactType, lArrayIdTemp,lArrayIdEtType,strChequeLocation );
                    }
                    // DataTable.Copy gives a separate table with the same rows, and the combos are
                    // filled from that copy. Columns 0, 1, 2, 3, 5, 6, 7 and 14 are read by
                    // position, so the order of values in Rows.Add decides what each combo shows.
                    DataTable dtblDataview = clsVariables.tblFolioDetails.Copy();
                    for (int i = 0; i < dtblDataview.Rows.Count; i++)
                    {
                        cboFolio.Items.Add(dtblDataview.Rows[i][0].ToString());
                        cboHolder2.Items.Add(dtblDataview.Rows[i][1].ToString());
                        cboHolder3.Items.Add(dtblDataview.Rows[i][2].ToString());
                        cboSettType.Items.Add(dtblDataview.Rows[i][3].ToString());
                        cboFirstNomineeName.Items.Add(dtblDataview.Rows[i][5].ToString());
                        cboSecondNomineeNme.Items.Add(dtblDataview.Rows[i][6].ToString());
                        cboThirdNomineeName.Items.Add(dtblDataview.Rows[i][7].ToString());
                        cboHolderType.Items.Add(dtblDataview.Rows[i][14].ToString());
                    }
                                       
                   
                    // Selects the first folio entry, for example "New" on a fresh purchase, so the
                    // folio combo is never left blank when rows exist.
                    if (cboFolio.Items.Count > 0)
                    {
                        cboFolio.Text = cboFolio.Items[0].ToString();
                    }

                }//end
                else
                {
                    // This branch covers every user type other than the operator constant. Client
                    // id editing and the folio request depend on whether the form was opened from
                    // unit holding.
                    chkRetain.Visible = true;

                    if (!clsVariables.isInvokdedFromUnitHolding)
                    {
                        txtClientId.ReadOnly = false;
                    }

                    if ((!clsVariables.isInvokdedFromUnitHolding))
                    {
                        if (clsVariables.gnOrderType == 2)
                        {
                            clsVariables.isFolioRespReceived = false;
                            SendFolioRequest();
                        }
                    }

                    // Unlike the operator branch, the table is not cleared first. The "New" row is
                    // appended after any rows already present, and its string columns are empty
                    // rather than "--".
                    if (clsVariables.gnPurchaseType == 1 && this.cboPurcRdm.Text == "PURCHASE")
                    {
                        clsVariables.tblFolioDetails.Rows.Add("New", strTotalExpenses, strBoxChequeNo, cboSettType.Text, "P", strBoxChequeDate, strExpenseDesc, strTobaccoTax, strPayType, strChequeDate, strDraweeBank, lArrayTransactType, lArrayIdTemp, lArrayIdEtType, strChequeLocation);
                    }

                    // Combos are filled from the table only for a modify order (gnOrderType 2) or
                    // purchase type 2. A plain new order leaves them as they are.
                    if ((clsVariables.gnOrderType == 2) || (clsVariables.gnPurchaseType == 2))
                    {
                        DataTable dtblDataview = clsVariables.tblFolioDetails.Copy();
                        for (int i = 0; i < dtblDataview.Rows.Count; i++)
                        {
                            cboFolio.Items.Add(dtblDataview.Rows[i][0].ToString());
                            cboHolder2.Items.Add(dtblDataview.Rows[i][1].ToString());
                            cboHolder3.Items.Add(dtblDataview.Rows[i][2].ToString());
                            cboSettType.Items.Add(dtblDataview.Rows[i][3].ToString());
                            cboFirstNomineeName.Items.Add(dtblDataview.Rows[i][5].ToString());
                            cboSecondNomineeNme.Items.Add(dtblDataview.Rows[i][6].ToString());
                            cboThirdNomineeName.Items.Add(dtblDataview.Rows[i][7].ToString());
                            cboHolderType.Items.Add(dtblDataview.Rows[i][14].ToString());
                        }
                        if (cboFolio.Items.Count > 0)
                        {
                            cboFolio.Text = cboFolio.Items[0].ToString();
                        }

                    }
                }//end

                //to handle purchase form

                if (this.cboPurcRdm.Text == "PURCHASE")
                {
                    // For a modify order or purchase type 2, the client id box is made read only
                    // and disabled for every user type. The char 'T' has the value 84, so the test
                    // against 84 below matches the same user type as the 'T' checks elsewhere.
                    if ((clsVariables.gnOrderType == 2) || (clsVariables.gnPurchaseType == 2))
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 84)
                        {
                            txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                        }
                        if (clsVariables.gnOrderType == 2)
                        {
                            btnPurcRdm.Text = "Modify";
                        }
                        txtClientId.ReadOnly = true;    //if modify clientId should not be modified
                        txtClientId.Enabled = false;
                    }
                    else if (clsVariables.gnOrderType == 1)  // In case of New order number
                    {
                        btnPurcRdm.Text = "Purchase";

                        // For a 'T' user on a new purchase, the client id and retain check box are
                        // editable only when the form was not opened from unit holding.
                        if (clsBALCommon.gobjclsLogin.UserType == 84)
                        {
                            if (clsVariables.isInvokdedFromUnitHolding == false)
                            {
                                txtClientId.Enabled = true;
                                chkRetain.Enabled = true;
                                // gsMFDRetainedClient is written by txtClientId_TextChanged while
                                // chkRetain is checked. It refills the client id here, and the
                                // retain box is ticked again. If txtClientId_TextChanged is
                                // attached to the box, this assignment also runs it, which clears
                                // the folio rows and combos.
                                if (!String.IsNullOrEmpty(clsVariables.gsMFDRetainedClient))
                                {
                                    this.txtClientId.Text = clsVariables.gsMFDRetainedClient;
                                    if (txtClientId.Text != string.Empty)
                                    {
                                        // Calls the leave handler directly so the same processing
                                        // as leaving the box runs for the retained client id.
                                        EventArgs eventArgs = new EventArgs();
                                        txtClientId_Leave(this, eventArgs);
                                    }
                                    this.chkRetain.Checked = true;
                                }
                                else
                                {
                                    this.chkRetain.Checked = false;
                                }
                            }
                            else
                            {
                                txtClientId.Enabled = false;
                                chkRetain.Enabled = false;
                            }
                        }
                        
                    }
                    // When opened from unit holding, the folio request is sent here rather than in
                    // the user type branches above, which send it only when not opened from unit
                    // holding.
                    if (clsVariables.isInvokdedFromUnitHolding)
                    {
                        clsVariables.isFolioRespReceived = false;
                        SendFolioRequest();
                    }

                    // The purchase screen uses buyColor and the redeem screen uses sellColor, so
                    // the form colour shows the side of the order.
                    this.BackColor = clsVariables.buyColor;
                    pnlRedeem.Visible = false;
                    txtMinPurAmt.Enabled = false;
                    txtPurchaseMultiple.Enabled = false;

                    // Operator users see bank fields and the hold button (disabled), with DP
                    // fields hidden. 'T' users see neither bank nor DP fields, and other user
                    // types keep whatever visibility they had.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                    {
                        lblDPName.Visible = false;
                        cboDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPDetails.Visible = false;

                        lblBankName.Visible = true;
                        cboBankName.Visible = true;
                        lblBankDetails.Visible = true;
                        cboBankDetails.Visible = true;

                        btnHold.Visible = true;
                        this.btnHold.Enabled = false;
                        chkRetain.Visible = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                             // For the two organisation codes, the password controls are passed
                             // with the final flag true for operator users and false for 'T'
                             // users. The same pairing is used in every call in this form.
                             clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                        }
                    }
                    else if(clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        lblDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPName.Visible = false;
                        cboDPDetails.Visible = false;

                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankName.Visible = false;
                        cboBankDetails.Visible = false;

                        btnHold.Visible = false;
                        chkRetain.Visible = true;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, false);
                        }
                    }
                    // The hold button and password settings for each user type are applied again
                    // here, after the field visibility block above.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        btnHold.Visible = false;
                        this.btnHold.Enabled = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, false);
                        }
                    }
                    else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        btnHold.Visible = true;
                        this.btnHold.Enabled = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                        }
                    }
                    // Exit load labels are shown only on the redeem screen.
                    lblExitLOadName.Visible = false;
                    lblExitLoad.Visible = false;


                }//end if purchase
                else if (this.cboPurcRdm.Text == "REDEEM")
                {
                    // New redeem orders default to entry by units.
                    if (clsVariables.gnOrderType == 1)    //if new redeem
                    {
                        btnPurcRdm.Text = "Redeem";
                        rdUnits.Checked = true;
                        // Same retained client handling as on the purchase side, applied to 'T'
                        // users on a new redeem.
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            if (clsVariables.isInvokdedFromUnitHolding == false)
                            {
                                txtClientId.Enabled = true;
                                chkRetain.Enabled = true;
                                if (!String.IsNullOrEmpty(clsVariables.gsMFDRetainedClient))
                                {
                                    this.txtClientId.Text = clsVariables.gsMFDRetainedClient;
                                    if (txtClientId.Text != string.Empty)
                                    {
                                        EventArgs eventArgs = new EventArgs();
                                        txtClientId_Leave(this, eventArgs);
                                    }
                                    this.chkRetain.Checked = true;
                                }
                                else
                                {
                                    this.chkRetain.Checked = false;
                                }
                            }
                            else
                            {
                                txtClientId.Enabled = false;
                                chkRetain.Enabled = false;
                            }
                        }
                    }
                    else if (clsVariables.gnOrderType == 2)
                    {
                        if (clsBALCommon.gobjclsLogin.UserType == 84)
                        {
                            txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                        }

                        btnPurcRdm.Text = "Modify";
                        txtClientId.ReadOnly = true;    //if modify clientId should not be modified
                        txtClientId.Enabled = false;
                    }

                    // As on the purchase side, a form opened from unit holding sends its folio
                    // request at this point.
                    if (clsVariables.isInvokdedFromUnitHolding)
                    {
                        clsVariables.isFolioRespReceived = false;
                        SendFolioRequest();
                    }

                    this.BackColor = clsVariables.sellColor;

                    pnlPurchase.Visible = false;
                    pnlRedeem.Visible = true;
                    // The redeem panel takes the purchase panel's position, so it appears where
                    // the hidden purchase panel would be.
                    pnlRedeem.Top = pnlPurchase.Top;
                    pnlRedeem.Left = pnlPurchase.Left;
                    txtMinRdmAmt.Enabled = false;
                    txtMinUnits.Enabled = false;

                    // For redeem, operator users get DP fields instead of bank fields, and the
                    // retain box is hidden and disabled. Every other user type gets neither field
                    // group and an enabled, visible retain box.
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER )
                    {
                        lblBankName.Visible = false;
                        cboBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankDetails.Visible = false;

                        lblDPName.Visible = true;
                        cboDPName.Visible = true;
                        lblDPDetails.Visible = true;
                        cboDPDetails.Visible = true;

                        btnHold.Visible = true;
                        this.btnHold.Enabled = false;
                        chkRetain.Visible = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                        }
                        chkRetain.Enabled = false;
                    }
                    else
                    {
                        lblDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPName.Visible = false;
                        cboDPDetails.Visible = false;

                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankName.Visible = false;
                        cboBankDetails.Visible = false;
                        chkRetain.Enabled = true;
                        btnHold.Visible = false;
                            chkRetain.Visible = true;
                        this.btnHold.Enabled = false;
                        if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                        {
                            clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, false);
                        }
                    }

                    lblExitLOadName.Visible = true;
                    lblExitLoad.Visible = true;
                }//end if redeem

                // Letters typed into the client id are turned to upper case. Scheme, face value,
                // cutoff, NAV and AMC boxes below are display only.
                txtClientId.CharacterCasing = CharacterCasing.Upper;
                lblErrMsg.Text = string.Empty;
                txtSchID.ReadOnly = true;
                txtSchemeName.ReadOnly = true;
                txtFaceVal.ReadOnly = true;
                txtCutoff.ReadOnly = true;
                txtNAV.ReadOnly = true;
                txtAMCName.ReadOnly = true;
                cboPurcRdm.ForeColor = Color.Black;
                // The amount boxes accept at most 21 characters and the units box 23, all right
                // aligned.
                txtRdmAmt.MaxLength = 21;
                txtAmount.MaxLength = 21;
                txtUnits.MaxLength = 23;
                txtRdmAmt.TextAlign = HorizontalAlignment.Right;
                txtAmount.TextAlign = HorizontalAlignment.Right;
                txtUnits.TextAlign = HorizontalAlignment.Right;
                txtAMCName.SelectionStart = 0;
                txtSchemeName.SelectionStart = 0;

                // Settlement type visibility is decided last. Operators use the stored client
                // type, 'T' users get a fresh lookup of the typed client id, and other user types
                // keep the earlier setting.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsVariables.gstrOWSClientType == "NR")
                {
                    cboSettType.Visible = true;
                    lblSettType.Visible = true;
                }
                else if (clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    // An empty client id skips the lookup and hides the settlement type controls.
                    if (this.txtClientId.Text.Trim() != String.Empty)
                    {
                        string strClientType = string.Empty;
                        string strClientCode = string.Empty;
                        string strExchType = string.Empty;

                        clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref this.txtClientId, out strClientType, out strClientCode, out strExchType);

                        if (strClientType == "NR")
                        {
                            cboSettType.Visible = true;
                            lblSettType.Visible = true;
                        }
                        else
                        {
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }
                    }
                    else
                    {
                        cboSettType.Visible = false;
                        lblSettType.Visible = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                // The error is only written to the file log. The form stays open with whatever
                // settings were applied before the failure.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FILELOG, "frmMFDOrderEntry", "InitialSettings", Ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Normal);

            }
        }
        private void frmMFDOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first form registered under this Name is stored and pushed. A later
                // instance with the same Name is neither added nor pushed, and the dictionary
                // keeps the earlier reference.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name)) //for tracking performance
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref this.lblPassword, ref this.txtPassword, false, true);
                }
                // Password setup for the two organisation codes runs here with the operator form
                // of the call, and InitialSettings may call it again with values for the actual
                // user type.
                clsBALCommon.gobjclsFunction.SetFormPosition(this, EnumFormPosition.DefaultFromLeftUpdated);

                //For defaulting values in First, Second and Third nominee name and percentage combobox.
                #region Default nominee values
                if (this.btnPurcRdm.Text != "Modify")
                {
                    EnabledisableNomineefields();

                }
                else
                {
                    // "--" is the empty marker used for nominee values. When all three nominee
                    // names are "--", "No" is selected.
                    if (FirstNomName == "--" && ScdNomName == "--" && TrdNomName == "--")
                    {
                        this.rdbNomineeYes.Checked = false;
                        this.rdbNomineeNo.Checked = true;
                        // The handler is called directly so its effect is applied whether or not
                        // it is attached yet, since SubscribeEvents runs only later in Load.
                        this.rdbNomineeYes_CheckedChanged(sender, e);
                    }
                    else
                    {
                        this.rdbNomineeYes.Checked = true;
                        this.rdbNomineeNo.Checked = false;
                    }
                }
                #endregion
                // The numeric key filter is attached to the three nominee percentage boxes and the
                // remark box. Each call to Load adds another subscription.
                this.TxtN1Per.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.TxtN2Per.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.TxtN3Per.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtRemark.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Handlers are subscribed before InitialSettings, so control changes made during
                // setup can raise those handlers.
                SubscribeEvents();
                this.InitialSettings();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FILELOG, "frmMFDOrderEntry", "frmMFDOrderEntry_Load", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Normal);
            }
        }
        #region Event Handlers
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form instance stored on the MDI parent, which may be this form. The
                // reference and the loaded flag are then reset so a later open creates a new
                // instance.
                if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();
                }
                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;
                clsVariables.isMFDOrderEntryLoaded = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FILELOG, "frmMFDOrderEntry", "btnCancel_Click", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Normal);
            }
        }
        /// <summary>
        /// Runs on every change to the client id text. Each change drops the folio rows and folio
        /// and holder combo items, so folio data always matches the current client id.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.lblErrMsg.Text = string.Empty;
                
                string strClientType = string.Empty;
                string strClientCode = string.Empty;
                string strExchType = string.Empty;

                cboFolio.Items.Clear();
                
                cboHolder2.Items.Clear();
                cboHolder3.Items.Clear();
                
                clsVariables.tblFolioDetails.Rows.Clear();

                if (this.txtClientId.Text.Trim() != String.Empty)
                {
                    // The lookup runs only for a non-blank id. For a blank id strClientType stays
                    // empty, so the settlement type controls are hidden.
                    clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref this.txtClientId, out strClientType, out strClientCode, out strExchType);
                }

                if (strClientType == "NR")
                {
                    this.lblSettType.Visible = true;
                    this.cboSettType.Visible = true;
                }
                else
                {
                    this.lblSettType.Visible = false;
                    this.cboSettType.Visible = false;
                }

                // For operator users, a non-empty client type is stored globally for
                // InitialSettings. Bank and DP combos are refilled on each change, including when
                // the box is emptied.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (strClientType != string.Empty)
                    {
                        clsVariables.gstrOWSClientType = strClientType;
                    }
                    clsBALCommon.gobjclsFunction.PopulateBankDetails(ref cboBankName, txtClientId.Text.Trim());
                    clsBALCommon.gobjclsFunction.PopulateDPDetails(ref cboDPName, txtClientId.Text.Trim());

                }
                // While retain is checked, a 'T' user's current id is kept for the next form.
                // Clearing the box stores an empty string, and InitialSettings then unticks
                // retain.
                if (clsBALCommon.gobjclsLogin.UserType == 'T' && chkRetain.Checked)
                {
                    clsVariables.gsMFDRetainedClient = this.txtClientId.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FILELOG, "frmMFDOrderEntry", "txtClientId_TextChanged", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Normal);

            }
        }
        #endregion

        /// <summary>
        /// Only 'T' users can open the client list from here. Other user types just get the error
        /// message cleared.
        /// </summary>
        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            this.lblErrMsg.Text = string.Empty;
            if (clsBALCommon.gobjclsLogin.UserType == 'T')
            {
                try
                {
                    // Any client list already open, whether marked by the flag or by a non-null
                    // reference, is closed before a new one is made.
                    if (clsVariables.isClientListLoaded)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                        clsVariables.isClientListLoaded = false;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF != null )
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Close();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = null;
                    }

                    // Whenever this point is reached the reference has just been set to null, so a
                    // new client list form is always created.
                    if (clsMain.gobjFrmMdi.gobjfrmClientListMF == null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmClientListMF = new frmClientListMF();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Owner = clsMain.gobjFrmMdi;
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.ShowInTaskbar = false;
                        // Tells the list which screen opened it and passes the trimmed client id
                        // typed so far.
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientListLoadedFrom = Convert.ToInt16(EnumGetClientID.MFOrderEntry);
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.PropClientID = txtClientId.Text.Trim();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmClientListMF.txtClientName.Focus();
                        // The flag marks the list as open, so the next double click closes this
                        // instance first.
                        clsVariables.isClientListLoaded = true;
                    }

                }
                catch (Exception Ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FILELOG, "frmMFDOrderEntry", "txtClientId_DoubleClick", Ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Normal);

                }
            }
        }
    }
}

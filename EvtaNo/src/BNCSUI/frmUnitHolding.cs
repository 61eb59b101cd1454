/*
 * Shows a client's mutual fund holdings in a single-row-select grid and turns the selected row
 * into a pre-filled purchase, redeem, switch, SWP, STP or dividend-option request. Every action
 * reads the same cells of the active row: column 0 AMC code, 1 scheme id, 3 folio, 6 free units, 8
 * and 9 last NAV and its date, 11 dividend option, 15 settlement type. Child entry forms are held
 * on the MDI parent and coordinated through static flags in clsVariables; several flows pump
 * messages with Application.DoEvents until clsVariables.isFolioRespReceived turns true. The
 * dividend-option change can first request a token over the socket: it subscribes
 * ITS_Token_Received, sends the request, waits up to 20 seconds for that handler to set
 * tokenRecieved, then unsubscribes. The server's pipe-delimited reply is then shown by
 * ProcessChangeDividendResp.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Net;
using System.Runtime.InteropServices;
using System.Web;
using System.Net.NetworkInformation;
using System.Text;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmUnitHolding : Form
    {
        /// <summary>
        /// Signature used by ITS_Token_Received to pass itself to Control.Invoke when the socket
        /// event arrives on a non-UI thread; it must keep matching that method's single byte-array
        /// parameter.
        /// </summary>
        public delegate void ORSResp2(byte[] data);
        /// <summary>
        /// Socket layer received in the constructor. It is passed to every child entry form created
        /// here and is the source of the token-response event subscribed during a dividend-option
        /// change.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        /// <summary>
        /// SettlementType is copied from column 15 by the switch and STP-link flows. Src backs the
        /// Source property, which is trimmed and given to the switch and STP forms, so Source must
        /// be set before those actions; with a null value Trim throws and the handler's catch only
        /// logs it.
        /// </summary>
        private string SettlementType, Src;
        /// <summary>
        /// Sequence number sent with each token request. ITS_Token_Received ignores any response
        /// whose header SeqNo differs, so a reply to an earlier request cannot satisfy a newer
        /// wait.
        /// </summary>
        private short OrderSequenceNo;
        /// <summary>
        /// Reset to 0 before each token request and overwritten with the Token field of a matching,
        /// error-free response; its decimal text is appended to the URL as RT_TOKEN.
        /// </summary>
        private long RandomTokenGen;
        /// <summary>
        /// Exit flag of the wait loop in btnChangeDividendOption_Click. The handler sets it to true
        /// for every response with the matching sequence number, errors included, so the wait ends
        /// early; success and failure are then told apart by whether lblError holds text.
        /// </summary>
        private bool tokenRecieved;
        /// <summary>
        /// Free units of the row being redeemed, parsed from column 6 by btnRedeem_Click and tested
        /// against zero there.
        /// </summary>
        double FreeUnits;

        /// <summary>
        /// Client id used for traders (user type 'T') in purchase, redeem and SWP, and by the
        /// non-operator paths of the dividend request and token check.
        /// </summary>
        public string PropClientID
        {
            get
            {
                return ClientID;
            }
            set
            {
                ClientID = value;
            }
        }

        /// <summary>
        /// Reads and writes FreeUnits; btnRedeem_Click resets it to 0.0 before each parse so a
        /// value from a previous row never carries over.
        /// </summary>
        public double PropFreeUnits
        {
            get
            {
                return FreeUnits;
            }
            set
            {
                FreeUnits = value;
            }
        }
        
        /// <summary>
        /// Settlement type of the last row used by the switch or STP-link flow, stored as the raw
        /// text of column 15.
        /// </summary>
        public string PropSettlementType
        {
            get
            {
                return SettlementType;
            }
            set
            {
                SettlementType = value;
            }
        }

        /// <summary>
        /// Source tag passed, trimmed, to the switch and STP order forms.
        /// </summary>
        public string Source
        {
            get { return Src; }
            set { Src = value; }
        }

        /// <summary>
        /// Starts empty, so until PropClientID is set, trader requests carry an empty client id.
        /// </summary>
        string ClientID = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="socket"></param>
        public frmUnitHolding(clsSocketLayer socket)
        {
            // The socket is stored before InitializeComponent so it is already available to
            // anything triggered while the controls are being built.
            mobjMatrixSock = socket;

            // Builds the grid, buttons and hidden password controls and wires their handlers; the
            // settings applied next need these controls to exist.
            InitializeComponent();
            // A local Form variable is needed because GetFormSettings takes its form by ref, and
            // this cannot be passed by ref inside a class. The same call is repeated in the Load
            // handler.
            Form frmThis = this;
            clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.UnitHolding);
        }

        /// <summary>
        /// Subscribing to the events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Attaches ITS_Token_Received to the socket's token-response event. A null socket is
            // skipped, and in that case no token response can ever arrive.
            try
            {
                if (mobjMatrixSock != null)
                {
                    // Removal in UnSubscribeEvents works with a fresh delegate because delegates
                    // to the same method on the same instance compare equal.
                    mobjMatrixSock.RaiseMFDTokenGenResp += new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "SubscribeEvents", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Unsubscribing to the events.
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Detaches ITS_Token_Received so token responses arriving after the wait no longer
            // reach this form.
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.RaiseMFDTokenGenResp -= new clsSocketLayer.DataReceivedEventHandler(ITS_Token_Received);
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "UnSubscribeEvents", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to load the Unit holding form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUnitHolding_Load(object sender, EventArgs e)
        {
            // Runs once when the form first loads: registers the form, reveals the password input
            // for some organisations, applies grid rules and restores window placement. Any
            // exception is logged and the form stays open.
            try
            {
                // Dictionary.Add throws on a duplicate key, so the form is registered and pushed
                // on the MF form stack only when no form with this Name is recorded yet.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    clsVariables.dictMFForms.Add(this.Name, this);
                    clsVariables.mfFormStack.Push(this);
                }

                // For two of the organisation codes, enable_disablePassword is called on the
                // password label and text box, which the designer creates hidden.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);

                // Grid selection, column locks and visibility are set before the window settings
                // below.
                Initialize_UnitHoldingSettings();
                // Clears any error left from earlier use.
                lblError.Text = "";

                // Window settings are applied again here, after the grid settings, followed by a
                // position offset of 0.
                Form frmThis = this;
                clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.UnitHolding);
                SettingsManager.SetFormPosition(this, 0);

                // Users cannot drag columns, so the fixed column indexes read by every action keep
                // pointing at the same data.
                fpSprUnitHolding.AllowColumnMove = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "frmUnitHolding_Load", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to initailize the unit holding settings.
        /// </summary>
        private void Initialize_UnitHoldingSettings()
        {
            // Sets the default button layout and grid rules for the holdings sheet. An exception
            // is only logged, so a failure here can leave the grid partly configured.
            try
            {
                // The STP request link starts hidden; the other action buttons start visible.
                lnkPlaceSTPReq.Visible = false;
                btnChangeDividendOption.Visible = true;
                btnSwitch.Visible = true;
                btnSWP.Visible = true;

                // One row at a time in row mode, so ActiveRowIndex identifies exactly the holding
                // every action reads.
                fpSprUnitHoldingSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSprUnitHoldingSheet.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSprUnitHoldingSheet.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
                // Saved column settings under the UNITHOLDING key load first; the locks and hidden
                // columns assigned after this call keep their values whatever was loaded.
                SettingsManager.LoadFarPointColumnSettting(fpSprUnitHoldingSheet, "UNITHOLDING");

                // Columns 0 to 10 and 12 to 15 are locked against editing. Columns 11 and 16 get
                // no column-level lock here; btnChangeDividendOption_Click tests the lock of the
                // active row's column 11 cell.
                fpSprUnitHoldingSheet.Columns[0].Locked = true;
                fpSprUnitHoldingSheet.Columns[1].Locked = true;
                fpSprUnitHoldingSheet.Columns[2].Locked = true;
                fpSprUnitHoldingSheet.Columns[3].Locked = true;
                fpSprUnitHoldingSheet.Columns[4].Locked = true;
                fpSprUnitHoldingSheet.Columns[8].Locked = true;

                fpSprUnitHoldingSheet.Columns[9].Locked = true;
                fpSprUnitHoldingSheet.Columns[10].Locked = true;
                fpSprUnitHoldingSheet.Columns[12].Locked = true;
                fpSprUnitHoldingSheet.Columns[13].Locked = true;
                fpSprUnitHoldingSheet.Columns[15].Locked = true;
                fpSprUnitHoldingSheet.Columns[5].Locked = true;
                fpSprUnitHoldingSheet.Columns[6].Locked = true;
                fpSprUnitHoldingSheet.Columns[7].Locked = true;
                fpSprUnitHoldingSheet.Columns[14].Locked = true;

                // Columns 12, 13 and 14 stay hidden but still hold data.
                fpSprUnitHoldingSheet.Columns[12].Visible = false;
                fpSprUnitHoldingSheet.Columns[14].Visible = false;
                fpSprUnitHoldingSheet.Columns[13].Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "Initialize_UnitHoldingSettings", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }


        /// <summary>
        /// Function invoke when Unit holding form is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUnitHolding_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clears the loaded flag so the unit-holding form can be opened again.
                clsVariables.isUnitHoldingLoaded = false;

                // For traders ('T'), controls on the query unit-holding form are enabled again
                // when that form still exists.
                if ((!(clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF == null)) && (clsBALCommon.gobjclsLogin.UserType == 'T'))
                    clsMain.gobjFrmMdi.gobjfrmQueryUnitHoldingMF.enableDisableControls(true);

                // Drops the MDI parent's reference so the next open creates a new instance instead
                // of reusing this closed one.
                clsMain.gobjFrmMdi.gobjfrmUnitHoldingMF = null;

                // SetFocusInMFForms returns another MF form to activate, or null when there is
                // none to focus.
                Form frm = null;
                frm = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (frm != null)
                    frm.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "frmUnitHolding_FormClosed", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function when any cell is clicked in unit holding spread .
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSprUnitHolding_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {

        }

        /// <summary>
        /// Function to call Order entry form on additional purchase button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPurchase_Click(object sender, EventArgs e)
        {

            // Traders ('T') use PropClientID and 'O' users use the global client id; any other
            // user type sends an empty client id.
            string mstrClientID = string.Empty;

            if (clsBALCommon.gobjclsLogin.UserType == 'T')
                mstrClientID = this.PropClientID;
            else if (clsBALCommon.gobjclsLogin.UserType == 'O')
                mstrClientID = clsVariables.gstrClientId;

            // The exchange and the purchase indicator 'P' are fixed. The three cell reads below
            // run before the try, so an exception thrown by them is not logged by this method.
            string mstrExchange = "BSE";
            char chrPuchase_Redemption = 'P';
            string mstrAMC = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
            string mstrSchemeId = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
            string mstrFolio = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text;
            string mstrSettType = string.Empty;

            try
            {
                // isInvokdedFromUnitHolding is true only while OpenOrderEntryFromPhysical runs;
                // gnOrderType and gnPurchaseType are set as shared globals just before the call.
                lblError.Text = "";
                clsVariables.isInvokdedFromUnitHolding = true;
                clsVariables.gnOrderType = 1;
                clsVariables.gnPurchaseType = 2;

                // The settlement type is passed empty; the grid's settlement column is not used on
                // this path.
                clsMain.gobjFrmMdi.OpenOrderEntryFromPhysical(mstrAMC, mstrSchemeId, mstrFolio, chrPuchase_Redemption, mstrSettType, mstrClientID, mstrExchange);
                clsVariables.isInvokdedFromUnitHolding = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnPurchase_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to call Order entry form on Redeem button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRedeem_Click(object sender, EventArgs e)
        {
            // Same client id rule as the purchase button: 'T' uses PropClientID, 'O' the global
            // id, others an empty string.
            string mstrClientID = string.Empty;

            if (clsBALCommon.gobjclsLogin.UserType == 'T')
                mstrClientID = this.PropClientID;
            else if (clsBALCommon.gobjclsLogin.UserType == 'O')
                mstrClientID = clsVariables.gstrClientId;

            string mstrExchange = "BSE";
            // Redemption indicator 'R'. Unlike the purchase path, the folio read below is trimmed.
            char chrPuchase_Redemption = 'R';
            string mstrAMC = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
            string mstrSchemeId = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
            string mstrFolio = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text.Trim();
            string mstrSettType = string.Empty;

            try
            {
                lblError.Text = "";
                // Reset first so a blank free-units cell leads to the "no free units" message
                // rather than reusing an earlier row's value.
                PropFreeUnits = 0.0;

                clsVariables.isInvokdedFromUnitHolding = true;
                clsVariables.gnOrderType = 1;

                string mstrFreeUnits = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 6].Text.Trim();
                if (mstrFreeUnits != string.Empty && mstrFreeUnits != null)
                {
                    PropFreeUnits = Convert.ToDouble(mstrFreeUnits);
                }

                // Only a strictly positive free-unit count opens the order entry; zero or a
                // negative value shows the refusal message.
                if (PropFreeUnits > 0.0)
                {
                    clsMain.gobjFrmMdi.OpenOrderEntryFromPhysical(mstrAMC, mstrSchemeId, mstrFolio, chrPuchase_Redemption, mstrSettType, mstrClientID, mstrExchange);

                }
                else
                    MessageBox.Show("Can not Redeem,No Free Units available.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);

                clsVariables.isInvokdedFromUnitHolding = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnRedeem_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }

        }

        /// <summary>
        /// Opens the MFD order entry form for the active row with the given indicator. Purchase
        /// focuses the amount and redemption focuses units. It waits for the folio list, then
        /// pre-selects and locks the row's folio, AMC id and settlement type.
        /// </summary>
        private void CallMFDOrderEntry(char PurchRedeemInd)
        {
            // gnOrderType is set before the try, so it is assigned even when the row is blank.
            clsVariables.gnOrderType = 1;
            try
            {
                // A blank active row skips everything and only shows "Please select a row".
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprUnitHolding, fpSprUnitHoldingSheet.ActiveRowIndex) == false)
                {
                    string strAMC_Code = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
                    string strSchemeId = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
                    string strFolio = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text;
                    string strSettType = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 15].Text;

                    // Records the scheme and folio taken from the grid before any form is built.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "Additional Purchase/Redeem Click - Scheme Id: " + strSchemeId + " Folio from Unit holding spread : " + strFolio,
                        null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);

                    // Filled through the out parameter of PopulateMFDOrderEntry. An empty name
                    // means the scheme was not found, and the folio step at the end is skipped.
                    string strSchemeName;
                    strSchemeName = string.Empty;

                    // With no order form loaded, a new one is built. Otherwise the else branch
                    // closes the existing one and builds a replacement the same way.
                    if (clsVariables.isMFDOrderEntryLoaded == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjMatrixSock);

                        // The client id is copied and locked only while the shared flag says the
                        // call came from this form.
                        if (clsVariables.isInvokdedFromUnitHolding == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtClientId.Text = PropClientID;
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtClientId.Enabled = false;
                        }

                        // The MDI parent becomes the owner so the entry form stays with the main
                        // window.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                        // Fills the form for the trimmed AMC and scheme and returns the scheme
                        // name through strSchemeName.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateMFDOrderEntry(strAMC_Code.Trim(), strSchemeId.Trim(), PurchRedeemInd, out  strSchemeName);
                        if (strSchemeName.Trim() != string.Empty)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchemeName.Text = strSchemeName.Trim();
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchID.Text = strSchemeId.Trim();

                            // The purchase/redeem box is forced to its first item and disabled.
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Text = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Items[0].ToString();
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Enabled = false;
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Show();
                            // Focus goes to the amount box for 'P' and the units box for 'R'; any
                            // other indicator sets no focus.
                            if (PurchRedeemInd == 'P')
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtAmount.Focus();
                            else if (PurchRedeemInd == 'R')
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtUnits.Focus();

                            // Marked loaded only after the form is shown, so a scheme that is not
                            // found leaves the flag false.
                            clsVariables.isMFDOrderEntryLoaded = true;
                        }
                        else
                        {
                            MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        // Closes the existing instance and clears both the MDI reference and the
                        // flag before building a new one, so the MDI parent refers to a single
                        // instance.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Close();

                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = null;

                        clsVariables.isMFDOrderEntryLoaded = false;

                        if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF = new frmMFDOrderEntry(mobjMatrixSock);

                            if (clsVariables.isInvokdedFromUnitHolding == true)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtClientId.Text = PropClientID;
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtClientId.Enabled = false;
                            }
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateMFDOrderEntry(strAMC_Code.Trim(), strSchemeId.Trim(), PurchRedeemInd, out  strSchemeName);
                            if (strSchemeName.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchemeName.Text = strSchemeName.Trim();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtSchID.Text = strSchemeId.Trim();

                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Text = clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Items[0].ToString();
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboPurcRdm.Enabled = false;
                                clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.Show();
                                if (PurchRedeemInd == 'P')
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtAmount.Focus();
                                else if (PurchRedeemInd == 'R')
                                    clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.txtUnits.Focus();

                                clsVariables.isMFDOrderEntryLoaded = true;
                            }
                            else
                            {
                                MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                            }
                        }
                    }

                    // Runs only when a scheme name was found on either path.
                    if (strSchemeName.Trim() != string.Empty)
                    {
                        while (!clsVariables.isFolioRespReceived) Application.DoEvents();

                        // The holders list is bound only after the folio response has arrived.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.SetHoldersDataSource();

                        // Selects the row's folio in the entry form's folio box.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Text = strFolio.Trim();
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.lblErrMsg.Text = "";

                        // Field population runs only for an actual folio value; the literal values
                        // "New", "--" and an empty string are skipped.
                        if (clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Text != "New" && clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Text != "--"
                            && clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Text != "")
                        {
                            clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PopulateFieldsNonNewFolio(clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Text.Trim());
                        }

                        // Folio, AMC id and settlement type are fixed to the grid row so the order
                        // matches the holding it was opened from.
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboFolio.Enabled = false;

                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.PropAMCId = strAMC_Code;

                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboSettType.Text = strSettType;
                        clsMain.gobjFrmMdi.gobjfrmMFDOrderEntryMF.cboSettType.Enabled = false;
                    }
                }
                else
                {
                    // Shown when the active row is blank.
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "CallMFDOrderEntry", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to call switch order for on switch button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSwitch_Click(object sender, EventArgs e)
        {
            // Opens the switch order form for the active row after three checks on the scheme: it
            // must be found, its switch flag must be "Y", and its ELSS flag must be "N".
            lblError.Text = "";
            try
            {
                bool isBlank = clsBALCommon.gobjclsFunction.IsRowBlank(fpSprUnitHolding, fpSprUnitHoldingSheet.ActiveRowIndex);
                // The flag is cleared before the row check, so it is false even when the row turns
                // out blank.
                clsVariables.isSwitchOrderLoaded = false;
                if (isBlank == false)
                {
                    string strAMC_Code = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
                    string strSchemeId = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
                    string strFolio = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text;
                    string strSettType = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 15].Text;
                    // Last NAV and its date come from columns 8 and 9 and are handed, untrimmed,
                    // to PopulateSwitchOrder.
                    string strLast_NAV = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 8].Text;
                    string strLastNAV_Date = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 9].Text;
                    // Keeps the raw settlement text of this row on the form.
                    PropSettlementType = strSettType;

                    // Logs the scheme and folio before the switch form is built.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "Switch Click - Scheme Id: " + strSchemeId + " Folio from Unit holding spread : " + strFolio,
                        null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);

                    if (clsVariables.isSwitchOrderLoaded == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = new frmSwitchOrder(mobjMatrixSock);

                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Owner = clsMain.gobjFrmMdi;

                        // The switch form receives the trimmed Source; a null Source throws here
                        // and the catch logs it.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Src = Source.Trim();

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmSwitchOrder:PopulateSwitchOrder", "AMC ID: " + strAMC_Code.Trim() + "Scheme ID: " + strSchemeId.Trim() + "Last Nav: " + strLast_NAV + "LastNav Date : " + strLastNAV_Date);

                        // The availability, switch and ELSS flags read just below are taken from
                        // the switch form after this call.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateSwitchOrder(strAMC_Code.Trim(), strSchemeId.Trim(), strLast_NAV, strLastNAV_Date, Source.Trim());

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmSwitchOrder:PopulateSwitchOrder", "Result: " + clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable.ToString());

                        // Example: available, switch flag "Y", ELSS flag "N" gives Show, focus on
                        // the switch amount, and the loaded flag set. ELSS "Y" shows the ELSS
                        // refusal, and switch flag "N" shows the switch-out refusal.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSwitchFlag == "Y")
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropELSSFlag == "N")
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSchemeId = strSchemeId.Trim();

                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Show();

                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.txtSwitchAmt.Focus();
                                    clsVariables.isSwitchOrderLoaded = true;
                                }
                                else
                                {
                                    MessageBox.Show("Switch is not allowed on ELSS Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    // Every refusal returns before Show; the created form stays
                                    // referenced by the MDI parent without being shown, and the
                                    // folio step below is skipped.
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Switch Out is not allowed on this Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        // Closes the previous switch form and clears the flag before a new
                        // instance is built and run through the same three checks.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();

                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;

                        clsVariables.isSwitchOrderLoaded = false;

                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = new frmSwitchOrder(mobjMatrixSock);

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Owner = clsMain.gobjFrmMdi;

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateSwitchOrder(strAMC_Code.Trim(), strSchemeId.Trim(), strLast_NAV, strLastNAV_Date, Source.Trim());
                            if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSwitchFlag == "Y")
                                {
                                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropELSSFlag == "N")
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSchemeId = strSchemeId.Trim();

                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Show();
                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.txtSwitchAmt.Focus();
                                        clsVariables.isSwitchOrderLoaded = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Switch is not allowed on ELSS Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Switch Out is not allowed on this Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                return;
                            }
                        }
                    }

                    // Reached only after a successful check; it waits for the folio response, then
                    // binds holders and fixes the source folio.
                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                    {
                        while (!clsVariables.isFolioRespReceived) Application.DoEvents();

                        // Holders are bound after the wait because the folio list comes from that
                        // response.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.SetHolderDataSource();

                        // Pre-selects the row's folio as the source folio and clears both error
                        // labels of the switch form.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text = strFolio.Trim();
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError.Text = "";
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError2.Text = "";

                        // Folio details are filled only for an actual folio; "New", "--" and an
                        // empty value are skipped.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text != "New" && clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text != "--" 
                            && clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text != "")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateFieldsNonNewFolio(clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text.Trim());
                        }
                        // The source folio and settlement type are disabled so they keep the grid
                        // row's values.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Enabled = false;
                        
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.Text = strSettType.Trim();
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.Enabled = false;
                    }
                }
                else
                {
                    // Shown when the active row is blank.
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnSwitch_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to call SWP Order entry form on SWP button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btnSWP_Click(object sender, EventArgs e)
        {

            // Same client id rule as purchase and redeem; other user types send an empty id.
            string mstrClientID = string.Empty;

            if (clsBALCommon.gobjclsLogin.UserType == 'T')
                mstrClientID = this.PropClientID;
            else if (clsBALCommon.gobjclsLogin.UserType == 'O')
                mstrClientID = clsVariables.gstrClientId;

            string mstrExchange = "BSE";
            // 'W' is passed as the SIP/SWP type, together with the fixed exchange and an empty
            // settlement type.
            char chrSIPSWP_Type = 'W';
            string mstrAMC = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
            string mstrSchemeId = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
            string mstrFolio = this.fpSprUnitHoldingSheet.Cells[this.fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text.Trim();
            string mstrSettType = string.Empty;

            try
            {
                lblError.Text = "";

                // The shared flag is true only for the duration of OpenOrderEntryFromSIPSWP.
                clsVariables.isInvokdedFromUnitHolding = true;
                clsVariables.gnOrderType = 1;

                // Opens the SIP/SWP entry through the MDI parent with the row's AMC, scheme and
                // trimmed folio.
                clsMain.gobjFrmMdi.OpenOrderEntryFromSIPSWP(mstrAMC, mstrSchemeId, mstrFolio, chrSIPSWP_Type, mstrSettType, mstrClientID, mstrExchange);

                clsVariables.isInvokdedFromUnitHolding = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnSWP_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Builds or rebuilds the SIP/SWP entry form for the active row. SipSwpind must be exactly
        /// one character, because Convert.ToChar on a string throws for null or for any other
        /// length, and the catch below logs it.
        /// </summary>
        private void CallSIPSWPOrderEntry(string SipSwpind)
        {
            // Set before the try, so it is assigned even for a blank row.
            clsVariables.gnOrderType = 1;
            try
            {
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprUnitHolding, fpSprUnitHoldingSheet.ActiveRowIndex) == false)
                {
                    string strAMC_Code = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
                    string strSchemeId = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
                    // Filled by PopulateSIPSWPOrderEntry. An empty name stops the folio step at
                    // the end.
                    string strSchemeName;
                    strSchemeName = string.Empty;
                    string strFolio = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text;
                    string strSettType = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 15].Text;

                    // Logs the scheme and folio of the row before any form is built.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "SWP Click - Scheme Id: " + strSchemeId + " Folio from Unit holding spread : " + strFolio,
                        null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);

                    // With no form loaded a new one is built; otherwise the existing one is closed
                    // and a replacement built the same way.
                    if (clsVariables.isSIPSWPOrderEntryLoaded == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjMatrixSock);

                        // The client id is copied and locked only when the shared flag says the
                        // call came from this form.
                        if (clsVariables.isInvokdedFromUnitHolding == true)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtClientId.Text = PropClientID;
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtClientId.Enabled = false;
                        }

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                        // On this path the scheme id is written before PopulateSIPSWPOrderEntry;
                        // the else branch writes it afterwards.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtSchID.Text = strSchemeId.Trim();

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateSIPSWPOrderEntry(strAMC_Code.Trim(), strSchemeId.Trim(), Convert.ToChar(SipSwpind), out  strSchemeName);
                        if (strSchemeName.Trim() != string.Empty)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtSchemeName.Text = strSchemeName.Trim();

                            // The SIP/SWP selector is forced to its first item and disabled.
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSIPSWP.Text = clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSIPSWP.Items[0].ToString();
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSIPSWP.Enabled = false;

                            // An empty frequency after population means the scheme offers no SWP:
                            // the form is not shown and the loaded flag stays false. The name is
                            // non-empty, though, so the folio step below still runs on the unshown
                            // form.
                            if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cmbFrequency.Text.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Show();
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtUnits.Focus();
                                clsVariables.isSIPSWPOrderEntryLoaded = true;
                            }
                            else
                            {
                                MessageBox.Show("SWP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                        }
                    }
                    else
                    {
                        // Closes the previous entry form and drops the MDI reference before
                        // building a new one.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Close();

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;

                        clsVariables.isSIPSWPbookLoaded = false;

                        // The reference was just set to null, so a fresh form is built here with
                        // the same steps as the first branch.
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = new frmSIPSWPOrderEntry(mobjMatrixSock);

                            if (clsVariables.isInvokdedFromUnitHolding == true)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtClientId.Text = PropClientID;
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtClientId.Enabled = false;
                            }

                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateSIPSWPOrderEntry(strAMC_Code.Trim(), strSchemeId.Trim(), Convert.ToChar(SipSwpind), out  strSchemeName);
                            if (strSchemeName.Trim() != string.Empty)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtSchemeName.Text = strSchemeName.Trim();
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtSchID.Text = strSchemeId.Trim();

                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSIPSWP.Text = clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSIPSWP.Items[0].ToString();
                                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSIPSWP.Enabled = false;

                                if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cmbFrequency.Text.Trim() != string.Empty)
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Show();
                                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.txtUnits.Focus();
                                    clsVariables.isSIPSWPOrderEntryLoaded = true;
                                }
                                else
                                {
                                    MessageBox.Show("SWP is not allowed in this scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                            }
                        }
                    }

                    // Runs whenever a scheme name was found, whether or not the form was shown.
                    if (strSchemeName.Trim() != string.Empty)
                    {
                        while (!clsVariables.isFolioRespReceived) Application.DoEvents();

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.SetHoldersDataSource();

                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.lblErrMsg.Text = "";
                        // Folio details are filled only when the folio box holds a value other
                        // than "New", "--" or an empty string.
                        if (clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Text != "New" && clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Text != "--" && clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Text != "")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PopulateFieldsNonNewFolio(clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Text.Trim());
                        }

                        // Folio and settlement type are disabled, and the AMC id is stored on the
                        // form.
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboFolio.Enabled = false;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.PropAMCId = strAMC_Code;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSettType.Text = strSettType;
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.cboSettType.Enabled = false;
                    }
                }
                else
                {
                    // Shown when the active row is blank.
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "CallSIPSWPOrderEntry", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to call Change dividend option URL
        /// </summary>
        /// <param name="strURL"></param>
        private void ChangeDividendReqREsp(string strURL)
        {
            // Sends a bodiless POST to strURL and hands the trimmed reply text to
            // ProcessChangeDividendResp. A timeout or an HTTP error status makes GetResponse throw
            // a WebException, which is only logged, so the user sees no message.
            try
            {
                WebRequest req = WebRequest.Create(strURL);

                req.Method = "POST";
                // The request gives up after 20000 ms, which is 20 seconds.
                req.Timeout = 20000;

                // The cast expects an http or https URL; another scheme returns a different
                // response type, the cast throws, and the catch handles it.
                using (WebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    using (System.IO.Stream stream = response.GetResponseStream())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(stream))
                        {
                            // ReadToEnd returns an empty string for an empty body, never null, so
                            // the parser always gets text.
                            String lsResponseFromITSServer = sr.ReadToEnd();
                            ProcessChangeDividendResp(lsResponseFromITSServer.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "ChangeDividendReqREsp", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function to process Change dividend option URL Response.
        /// </summary>
        /// <param name="lsResponseFromITSServer"></param>
        private void ProcessChangeDividendResp(string lsResponseFromITSServer)
        {
            // Shows the server's verdict on a dividend-option change. The reply is split on '|'
            // into at most three parts: part 1 is the status and part 2 is the message, which
            // keeps any further '|' characters. Part 0 is ignored.
            char[] sep = { '|' };
            string strRespMsg;
            try
            {
                // The raw reply is logged before any check, including replies that turn out empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "ChangeDividendReqResp from ITS:  " + lsResponseFromITSServer);
                // Whitespace-only replies count as empty. A null argument makes Trim throw, which
                // the catch logs; both callers pass non-null text.
                if (string.IsNullOrEmpty(lsResponseFromITSServer.Trim()))
                {
                    lblError.Visible = true;
                    lblError.Text = "No data found.";
                    return;
                }

                // Example: "A|S|done" gives ["A","S","done"]. "A|F|bad|x" gives ["A","F","bad|x"],
                // and the message box shows "bad|x.". "A|S" gives only two parts.
                string[] Records = lsResponseFromITSServer.Split(sep, 3);
                // An upper bound above 1 means three parts exist; with fewer, "No data found." is
                // shown.
                if (Records.GetUpperBound(0) > 1)
                {
                    string strResponseStsCode = Records[1].ToString();
                    strRespMsg = Records[2].ToString();

                    // The status is trimmed and upper-cased, so " s " also counts as success. Any
                    // other status shows the server's message followed by a full stop.
                    if (Records[1].Trim().ToUpper() == "S")
                    {
                        MessageBox.Show("Change Dividend option request sent successfully.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                    }
                    else
                    {
                        MessageBox.Show(strRespMsg + ".", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                    }

                }
                else
                {
                    // Reached for replies with fewer than three parts.
                    lblError.Visible = true;
                    lblError.Text = "No data found.";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "ProcessChangeDividendResp", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Opens the switch form for the active row in the same way as the switch button, and also
        /// passes the row's folio and free units. Initialize_UnitHoldingSettings hides this link.
        /// </summary>
        private void lnkPlaceSTPReq_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            lblError.Text = "";
            try
            {
                // FileDownload has its own try, so a failed download is logged under
                // "FileDownload" and the request still goes ahead.
                try
                {
                    clsMain.gobjFrmMdi.FileDownload("MFSwitchFTP");
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "lnkPlaceSTPReq_LinkClicked", ex,
                        string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "FileDownload", clsConstantsEnums.EnumRequestType.LOG);
                }
                // Set to true here, just before it is tested below.
                clsVariables.isPlaceSTPReqLoaded = true;

                bool isBlank = clsBALCommon.gobjclsFunction.IsRowBlank(fpSprUnitHolding, fpSprUnitHoldingSheet.ActiveRowIndex);
                // The switch-loaded flag is cleared before the row check.
                clsVariables.isSwitchOrderLoaded = false;
                if (isBlank == false)
                {
                    string strAMC_Code = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
                    string strSchemeId = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
                    string strFolio = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text;
                    string strSettType = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 15].Text;
                    string strLast_NAV = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 8].Text;
                    string strLastNAV_Date = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 9].Text;
                    // Free units come from column 6 as raw text, trimmed later when passed to the
                    // switch form.
                    string strFreeUnits = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 6].Text;
                    // Keeps the row's raw settlement text.
                    PropSettlementType = strSettType;

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "Place STP Request - Scheme Id: " + strSchemeId + " Folio from Unit holding spread : " + strFolio,
                        null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);

                    if (clsVariables.isPlaceSTPReqLoaded == true)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = new frmSwitchOrder(mobjMatrixSock);
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Owner = clsMain.gobjFrmMdi;
                        // The switch form receives the trimmed Source; a null Source throws and
                        // the catch logs it.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Src = Source.Trim();
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmSwitchOrder:PopulateSwitchOrder", "AMC ID: " + strAMC_Code.Trim() + "Scheme ID: " + strSchemeId.Trim() + "Last Nav: " + strLast_NAV + "LastNav Date : " + strLastNAV_Date);
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateSwitchOrder(strAMC_Code.Trim(), strSchemeId.Trim(), strLast_NAV, strLastNAV_Date, Source.Trim());
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmSwitchOrder:PopulateSwitchOrder", "Result: " + clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable.ToString());
                        // Same three checks as the switch button: scheme found, switch flag "Y",
                        // ELSS flag "N". Each refusal shows a message and returns.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSwitchFlag == "Y")
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropELSSFlag == "N")
                                {
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSchemeId = strSchemeId.Trim();
                                    // Beyond the switch button's fields, the trimmed folio and
                                    // free units are handed to the switch form before it is shown.
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Folio = strFolio.Trim();
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.FreeUnits = strFreeUnits.Trim();

                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Show();
                                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.txtSwitchAmt.Focus();
                                }
                                else
                                {
                                    MessageBox.Show("Switch is not allowed on ELSS Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Switch Out is not allowed on this Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                return;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                            return;
                        }
                    }
                    else
                    {
                        // Drops the MDI parent's switch form reference and the flag before a new
                        // instance is built and checked.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;

                        clsVariables.isSwitchOrderLoaded = false;

                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = new frmSwitchOrder(mobjMatrixSock);

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Owner = clsMain.gobjFrmMdi;

                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateSwitchOrder(strAMC_Code.Trim(), strSchemeId.Trim(), strLast_NAV, strLastNAV_Date, Source.Trim());
                            if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSwitchFlag == "Y")
                                {
                                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropELSSFlag == "N")
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropSchemeId = strSchemeId.Trim();

                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Show();
                                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.txtSwitchAmt.Focus();
                                        clsVariables.isSwitchOrderLoaded = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Switch is not allowed on ELSS Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Switch Out is not allowed on this Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                return;
                            }
                        }
                    }
                    // After a successful check it waits for the folio response with no time limit,
                    // then binds holders and fixes the source folio and settlement type.
                    if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PropIsSchemeAvailable == true)
                    {
                        while (!clsVariables.isFolioRespReceived) Application.DoEvents();
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.SetHolderDataSource();

                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text = strFolio.Trim();
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError.Text = "";
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.lblError2.Text = "";

                        // Folio details are filled only for a folio other than "New", "--" or an
                        // empty value.
                        if (clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text != "New" && clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text != "--" 
                            && clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text != "")
                        {
                            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.PopulateFieldsNonNewFolio(clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Text.Trim());
                        }
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboFolioFrom.Enabled = false;

                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.Text = strSettType.Trim();
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.cboSettType.Enabled = false;
                    }
                }
                else
                {
                    // Shown when the active row is blank.
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "ProcessChangeDividendResp", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Function on chaneg dividend option button click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeDividendOption_Click(object sender, EventArgs e)
        {
            // Sends a dividend-option change for the active row to the unit-holding servlet. Some
            // configurations first need a password check and a socket token, which is added to the
            // URL as RT_TOKEN and, for some organisations, wrapped as Base64. The reply is shown
            // through ProcessChangeDividendResp.
            lblError.Text = "";
            string mstrClientID = string.Empty;
            try
            {
                if (clsBALCommon.gobjclsFunction.IsRowBlank(fpSprUnitHolding, fpSprUnitHoldingSheet.ActiveRowIndex) == false)
                {
                    // A locked column 11 cell in the active row shows the growth-scheme message
                    // instead; only an unlocked cell lets the request go ahead.
                    if (!fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 11].Locked)
                    {
                        string strScheme_ID = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text.Trim();
                        string strFolio = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text.Trim();
                        // The first character of column 11, upper-cased, becomes the perchange
                        // value: text "xyz" gives "X". Empty text makes Substring throw, and the
                        // catch logs it without sending anything.
                        string strOptionChange = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 11].Text.ToUpper().Substring(0, 1);

                        string strSettType = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 15].Text;
                        // The raw settlement text from column 15 is converted by
                        // decodeSettlementtype, and the ToString of that result goes into the
                        // settype parameter.
                        strSettType = clsBALCommon.gobjclsFunction.decodeSettlementtype(strSettType).ToString();
                        string strUrl = string.Empty;
                        // Decides whether the log shows only the servlet base, so a URL carrying a
                        // token is never written in full.
                        bool blnTokenInUrl = false;

                        // A token is required when the public or selective check is on for one of
                        // the three listed organisation codes, or when the internal check is on
                        // for the last of them.
                        if ((clsVariables.gbPublicChk || clsVariables.gbSelectiveChk) && (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR"
                            || clsVariables.gstrOrganisation == "NORBENO") || (clsVariables.gbInternalChk && clsVariables.gstrOrganisation == "NORBENO"))
                        {
                            // A password that fails validation returns focus to the password box
                            // and stops before any token is requested.
                            if (!clsBALCommon.gobjclsFunction.ValidatePassword(ref lblPassword, ref txtPassword, true, true))
                            {
                                txtPassword.Focus();
                                return;
                            }

                            // Detach then attach, so a handler left from an earlier click is not
                            // added a second time.
                            UnSubscribeEvents();
                            SubscribeEvents();

                            // Clears the previous result and disables the button, because DoEvents
                            // in the wait below could otherwise process another click on it and
                            // start a nested request.
                            tokenRecieved = false;
                            RandomTokenGen = 0;
                            btnChangeDividendOption.Enabled = false;
                            // A new sequence number lets ITS_Token_Received ignore replies to
                            // earlier requests.
                            OrderSequenceNo = clsVariables.GetOrderSequenceNo();

                            // The client id is chosen by the same rule ITS_Token_Received uses to
                            // check the reply: the operator user type takes the global id, all
                            // others the trimmed PropClientID.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                mstrClientID = clsVariables.gstrClientId;
                            else
                                mstrClientID = this.PropClientID.Trim();

                            // Builds the token request bytes for this client and sequence number
                            // and sends them through the MDI parent.
                            byte[] btOutboundData = clsBALCommon.gobjclsFunction.Send_ITS_Token_Req(mstrClientID, OrderSequenceNo);

                            clsMain.gobjFrmMdi.SendDataToOrs(btOutboundData);

                            // Waits at most 20000 ms (20 seconds). DoEvents lets the UI thread run
                            // the Invoke call made by ITS_Token_Received, Sleep(1) keeps the loop
                            // from spinning flat out, and IsDisposed ends the wait if the form
                            // closes meanwhile.
                            DateTime tokenWaitEnd = DateTime.Now.AddMilliseconds(20000);
                            while (!tokenRecieved && DateTime.Now < tokenWaitEnd && !this.IsDisposed)
                            {
                                Application.DoEvents();
                                System.Threading.Thread.Sleep(1);
                            }
                            // Re-enabled and detached whether or not a token came, so late replies
                            // no longer reach this form.
                            btnChangeDividendOption.Enabled = true;

                            UnSubscribeEvents();
                            // No reply within the time limit: the error text is set only if the
                            // form still exists, and no request is sent.
                            if (!tokenRecieved)
                            {
                                if (!this.IsDisposed) lblError.Text = "There is some problem in token generation. Contact System Admin.";
                                return;
                            }

                            // A reply arrived but the handler put an error in lblError (client
                            // mismatch or non-zero ErrorId), so the request is abandoned. The
                            // label was cleared at the start of this click, so only the handler
                            // can have filled it.
                            if (lblError.Text != "")
                                return;

                            // Operator users send the operator terminal type and the global client
                            // id; all others send terminal type TWS and PropClientID. Both add the
                            // login id and the token.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                // Parameters are appended directly after gsUnitHoldServlet with no
                                // separator of their own, and values are inserted exactly as read
                                // from the grid.
                                strUrl = clsVariables.gsUnitHoldServlet
                                                            + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL
                                                            + "&transactionType=ChangeDividendOption"
                                                            + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                                                            + "&clientid=" + clsVariables.gstrClientId
                                                            + "&scheme=" + strScheme_ID
                                                            + "&folio=" + strFolio
                                                            + "&perchange=" + strOptionChange
                                                            + "&settype=" + strSettType
                                                            + "&userId=" + clsBALCommon.gobjclsVariable.LoginID
                                                            + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            }
                            else
                            {
                                strUrl = clsVariables.gsUnitHoldServlet
                                                            + "terminalType=TWS"
                                                            + "&transactionType=ChangeDividendOption"
                                                            + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                                                            + "&clientid=" + this.PropClientID
                                                            + "&scheme=" + strScheme_ID
                                                            + "&folio=" + strFolio
                                                            + "&perchange=" + strOptionChange
                                                            + "&settype=" + strSettType
                                                            + "&userId=" + clsBALCommon.gobjclsVariable.LoginID
                                                            + "&RT_TOKEN=" + RandomTokenGen.ToString();
                            }
                            // Marks that the URL carries the token, which restricts the log below
                            // to the servlet base.
                            blnTokenInUrl = true;

                            // For two organisation codes the whole URL is UTF-8 encoded, converted
                            // to Base64 and sent as PublicNetReq after FwdTo=BankDp; for the
                            // remaining code it follows "&PublicNetReq=". Example: the text "ab"
                            // encodes to "YWI=".
                            if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR")
                                strUrl = clsVariables.gsUnitHoldServlet + "FwdTo=BankDp&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
                            else if (clsVariables.gstrOrganisation == "AXIS")
                                strUrl = clsVariables.gsUnitHoldServlet + "&PublicNetReq=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(strUrl));
                        }
                        else
                        {
                            // Without the token step the same parameters are sent with no userId
                            // or RT_TOKEN, and without any Base64 wrapping.
                            if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            {
                                strUrl = clsVariables.gsUnitHoldServlet
                                                            + "terminalType=" + clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL
                                                            + "&transactionType=ChangeDividendOption"
                                                            + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                                                            + "&clientid=" + clsVariables.gstrClientId
                                                            + "&scheme=" + strScheme_ID
                                                            + "&folio=" + strFolio
                                                            + "&perchange=" + strOptionChange
                                                            + "&settype=" + strSettType;
                            }
                            else
                            {
                                strUrl = clsVariables.gsUnitHoldServlet
                                                            + "terminalType=TWS"
                                                            + "&transactionType=ChangeDividendOption"
                                                            + "&channel=" + clsBALCommon.gobjclsLogin.UserType.ToString()
                                                            + "&clientid=" + this.PropClientID
                                                            + "&scheme=" + strScheme_ID
                                                            + "&folio=" + strFolio
                                                            + "&perchange=" + strOptionChange
                                                            + "&settype=" + strSettType;
                            }
                        }

                        // URLs are not logged for user type 'W'; otherwise a token URL logs only
                        // the servlet base and a plain URL is logged in full.
                        if (clsBALCommon.gobjclsLogin.UserType != 'W')
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "URL : " + (blnTokenInUrl ? clsVariables.gsUnitHoldServlet : strUrl));

                        // Sends the URL through OnlineHoldReqResp with an empty second argument.
                        // An empty or null reply shows nothing at all.
                        string strResponse = clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strUrl, string.Empty);

                        if (!string.IsNullOrEmpty(strResponse))
                            ProcessChangeDividendResp(strResponse);
                    }
                    else
                    {
                        // Shown when the active row's column 11 cell is locked.
                        MessageBox.Show("Change dividend option for growth scheme is not allowed");
                    }
                }
                else
                {
                    // Shown when the active row is blank.
                    lblError.Text = "Please select row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnChangeDividendOption_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);

            }
        }

        /// <summary>
        /// Event received after soceket IN to post data to front end(Unit holding form).
        /// </summary>
        /// <param name="data"></param>
        public void ITS_Token_Received(byte[] data)
        {
            // Handles a token response from the socket. Only a reply whose sequence number matches
            // the current request counts: on success it records the token, and on a client
            // mismatch or server error it writes the error label. Either way it sets
            // tokenRecieved, which ends the wait in btnChangeDividendOption_Click.
            string mstrClientId = string.Empty;
            InteractiveStructure.RANDOM_TOKEN_GEN_RESP lRES_TOKEN_GEN_RESP;
            try
            {
                // Socket events can arrive on another thread, so the handler re-enters itself on
                // the UI thread through Invoke; the socket thread blocks until that call finishes.
                if (this.InvokeRequired)
                {
                    this.Invoke(new ORSResp2(this.ITS_Token_Received), new object [] { data });
                    return;
                }
                // Converting received byte data to structure variable
                lRES_TOKEN_GEN_RESP = new InteractiveStructure.RANDOM_TOKEN_GEN_RESP();
                // Maps the bytes from offset 0 onto the response structure's layout; Twiddle is
                // applied before any field is read.
                lRES_TOKEN_GEN_RESP = (InteractiveStructure.RANDOM_TOKEN_GEN_RESP)clsVariables.RawDeserialize(data, 0, lRES_TOKEN_GEN_RESP.GetType());
                lRES_TOKEN_GEN_RESP.Twiddle();

                // A reply with another sequence number is ignored without touching tokenRecieved,
                // so the click handler keeps waiting until the time limit.
                if (lRES_TOKEN_GEN_RESP.RespHeader.SeqNo == OrderSequenceNo)
                {
                    // ErrorId 0 is the only value that counts as success.
                    if (lRES_TOKEN_GEN_RESP.RespHeader.ErrorId == 0)
                    {
                        // Same client id rule as the request side: the operator user type uses the
                        // global id, others the trimmed PropClientID.
                        if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                            mstrClientId = clsVariables.gstrClientId;
                        else
                            mstrClientId = this.PropClientID.Trim();

                        // The fixed-size char array is turned into a string and trimmed before
                        // comparing, so trailing padding spaces do not cause a mismatch.
                        if (new string(lRES_TOKEN_GEN_RESP.ClientId).Trim() == mstrClientId)
                        {
                            // Success clears the label, because the click handler treats any
                            // remaining text as failure.
                            lblError.Text = "";
                            tokenRecieved = true;
                            RandomTokenGen = lRES_TOKEN_GEN_RESP.Token;
                        }
                        else
                        {
                            // A token for another client is refused: the error text is set and
                            // tokenRecieved is still set to true, so the wait ends and the click
                            // handler stops on the error.
                            lblError.Text = "Problem in token generation.Contact system admin.";
                            lblError.Visible = true;
                            tokenRecieved = true;

                        }
                    }
                    else
                    {
                        // A non-zero ErrorId also ends the wait with an error message, and the
                        // token stays 0.
                        lblError.Text = "There is some problem in token generation. Contact System Admin.";
                        lblError.Visible = true;
                        tokenRecieved = true;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "ITS_Token_Received", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Closes the form, which runs the FormClosed cleanup; any exception is logged.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Triggers frmUnitHolding_FormClosed, which clears the loaded flag and the MDI
                // parent's reference.
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnClose_Click", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }

        /// <summary>
        /// Opens the STP order entry for the active row. The file download runs first in its own
        /// try, so a failure there is logged and the entry form is still opened.
        /// </summary>
        private void btnSTP_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.FileDownload("MFSwitchFTP");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnSTP_Click:FileDownload", ex,
                  string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
            // The error label is cleared only after the download attempt.
            lblError.Text = "";
            try
            {
                bool isBlank = clsBALCommon.gobjclsFunction.IsRowBlank(fpSprUnitHolding, fpSprUnitHoldingSheet.ActiveRowIndex);
                // The flag is cleared before the row check, so a blank row also leaves it false.
                clsVariables.isSTPOrderEntryLoaded = false;
                if (isBlank == false)
                {
                    string strAMC_Code = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 0].Text;
                    string strSchemeId = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 1].Text;
                    string strFolio = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 3].Text;
                    string strSettType = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 15].Text;
                    string strLast_NAV = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 8].Text;
                    string strLastNAV_Date = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 9].Text;
                    // Free units from column 6 are passed, trimmed, to the STP form.
                    string strFreeUnits = fpSprUnitHoldingSheet.Cells[fpSprUnitHoldingSheet.ActiveRowIndex, 6].Text;

                    // Logs the scheme and folio of the selected row.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "STP Click - Scheme Id: " + strSchemeId + " Folio from Unit holding spread : " + strFolio,
                        null, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);

                    // On this path PropIsSchemeAvailable is only written to the log, and the form
                    // is shown whatever its value, without the switch or ELSS checks used in the
                    // else branch.
                    if (clsVariables.isSTPOrderEntryLoaded == false)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = new frmSTPOrderEntry(mobjMatrixSock);

                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Src = Source.Trim();

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmSTPOrderEntry:PopulateSTPOrder", "AMC ID: " + strAMC_Code.Trim() + "Scheme ID: " + strSchemeId.Trim() + "Last Nav: " + strLast_NAV + "LastNav Date : " + strLastNAV_Date);

                        // Unlike the switch form, PopulateSTPOrder also receives the row's
                        // untrimmed folio.
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PopulateSTPOrder(strAMC_Code.Trim(), strSchemeId.Trim(), strLast_NAV, strLastNAV_Date, strFolio, Source.Trim());

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmSTPOrderEntry:PopulateSTPOrder", "Result: " + clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PropIsSchemeAvailable.ToString());
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.FreeUnits = strFreeUnits.Trim();
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Show();
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.txtSTPAmt.Focus();
                        // Marked loaded after Show and focus on the STP amount box.
                        clsVariables.isSTPOrderEntryLoaded = true;
                    }
                    else
                    {
                        // Closes the previous STP form and clears the reference and flag before
                        // building a new instance.
                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Close();

                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = null;

                        clsVariables.isSTPOrderEntryLoaded = false;

                        if (clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF == null)
                        {
                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF = new frmSTPOrderEntry(mobjMatrixSock);

                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Owner = clsMain.gobjFrmMdi;

                            clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PopulateSTPOrder(strAMC_Code.Trim(), strSchemeId.Trim(), strLast_NAV, strLastNAV_Date, strFolio, Source.Trim());
                            // Here the form opens only if the scheme is found, its switch flag is
                            // "Y" and its ELSS flag is "N"; each refusal shows its message and
                            // returns.
                            if (clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PropIsSchemeAvailable == true)
                            {
                                if (clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PropSwitchFlag == "Y")
                                {
                                    if (clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PropELSSFlag == "N")
                                    {
                                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.PropSchemeId = strSchemeId.Trim();

                                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.Show();
                                        clsMain.gobjFrmMdi.gobjfrmSTPOrderEntryMF.txtSTPAmt.Focus();
                                        clsVariables.isSTPOrderEntryLoaded = true;
                                    }
                                    else
                                    {
                                        MessageBox.Show("STP is not allowed on ELSS Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Transfer From is not allowed on this Scheme.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                    return;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Scheme details are not present in database.", "OBDAVIO SelneVan Securities Trading", MessageBoxButtons.OK);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the active row is blank.
                    lblError.Text = "Please select a row";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "frmUnitHolding", "btnSTP_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.LOG);
            }
        }
    }
}

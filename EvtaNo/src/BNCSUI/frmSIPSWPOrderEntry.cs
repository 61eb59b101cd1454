/*
 * Builds the entry form for systematic purchase (SIP) and withdrawal (SWP) orders on a fund scheme
 * and turns its fields into a fixed-layout binary request. A caller first runs
 * PopulateFromPlaceRequest, which sets the SIP or SWP layout and then calls
 * PopulateSIPSWPOrderEntry to fill NAV, face value, cut-off and related fields from the scheme and
 * AMC master tables. SendSIPSWPOrderRequest (new order) and SendModifyMFDOrderRequest (change to
 * an existing order) read those controls into one SIP_MFD_REQUEST, pad its text to fixed widths
 * and serialize it. Each send takes a fresh sequence number and also stores it in the shared
 * clsVariables.gnMFOrdSequenceNo. Every method catches its own exceptions and logs them, so a
 * failed send returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static RaldeVia.MiraVex.clsConstantsEnums;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPOrderEntry : Form
    {
        #region .. Private Members ..

        /// <summary>
        /// Overwritten on every send with a new value from clsVariables.GetOrderSequenceNo; that
        /// value is also copied into the request header and the shared global.
        /// </summary>
        private Int16 OrderSequenceNo = 0;
        private Int16 NRIClientSettlementID;
        private string NRISettID;
        public double lnOrderNo;
        public Int16 lnSerNum;
        public double lnQtyAmt;
        public string AMCID;
        public double ldFreshPurAmtMul;
        public double ldRedempQtyMul;
        private string _AMCID;
        private string Units;
        private string Amount;
        private string lsExchClientId = string.Empty;
        private Color COLOR_MFD_SIP = Color.FromArgb(175, 218, 250);
        private Color COLOR_MFD_SWP = Color.FromArgb(253, 176, 176);

        /// <summary>
        /// Maps the text shown in cboSIPSWP to its one-character indicator ("SIP" to "I", "SWP" to
        /// "W"). It is filled once by InitializeSIPSWPCombo and used as the combo's data source.
        /// </summary>
        Dictionary<string, string> OrderType = new Dictionary<string, string>();
        Dictionary<string, string> PurchaseType = new Dictionary<string, string>();
        Dictionary<string, string> TxnMode = new Dictionary<string, string>();
        private string _PurcType = String.Empty;
        /// <summary>
        /// Set only by the constructor that takes a socket. The parameterless constructor leaves it
        /// null.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        #endregion

        #region .. Controls ..

        public System.Windows.Forms.ComboBox cboSIPSWP;
        private System.Windows.Forms.Label lblSIPSWP;
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Button btnSIPSWP;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Timer tmrOrderUnload;
        private System.Windows.Forms.Label blSchemeName;
        public System.Windows.Forms.TextBox txtSchemeName;
        private System.Windows.Forms.TextBox txtCutoff;
        private System.Windows.Forms.Label lblcutoff;
        private System.Windows.Forms.Panel pnlPurchase;
        private System.Windows.Forms.TextBox txtMinPurAmt;
        private System.Windows.Forms.Label lblMinAmt;
        private System.Windows.Forms.TextBox txtPurchaseMultiple;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtNAV;
        public System.Windows.Forms.ComboBox cboFolio;
        private System.Windows.Forms.Label lblFolio;
        public System.Windows.Forms.ComboBox cboHolder2;
        private System.Windows.Forms.Label lbHolder2;
        public System.Windows.Forms.ComboBox cboHolder3;
        private System.Windows.Forms.Label lblHolder3;
        private System.Windows.Forms.Label lblNAV;
        public System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblNavDate;
        public System.Windows.Forms.TextBox txtNavDate;
        public System.Windows.Forms.TextBox txtSchID;
        private System.Windows.Forms.Label lblSchId;
        private System.Windows.Forms.TextBox txtFaceVal;
        private System.Windows.Forms.Label lblFaceValue;
        public System.Windows.Forms.TextBox txtAMCName;
        private System.Windows.Forms.Label lblAMCName;
        private System.Windows.Forms.Panel pnlRedeem;
        private System.Windows.Forms.RadioButton rdAmount;
        private System.Windows.Forms.RadioButton rdUnits;
        private System.Windows.Forms.Panel pnlAmount;
        private System.Windows.Forms.TextBox txtRdmAmt;
        private System.Windows.Forms.TextBox txtMinRdmAmt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlUnits;
        public System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMinUnits;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbFrequency;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cmbFrequencyInt;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox cboSIPStartDate;
        public System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtSWPPicker;
        public System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.Label lblSettType;
        private System.Windows.Forms.Label lblExitloadName;
        private System.Windows.Forms.Label lblExitLoad;
        private System.Windows.Forms.CheckBox chkRetain;
        private System.Windows.Forms.Panel pnlNominee;
        public System.Windows.Forms.ComboBox cboThirdNomineeName;
        private System.Windows.Forms.Label lbThirdNomineeRel;
        private System.Windows.Forms.Label lblThirdNomineeName;
        public System.Windows.Forms.ComboBox cboSecondNomineeNme;
        private System.Windows.Forms.Label lbSecondNomineeRel;
        private System.Windows.Forms.Label lblsecondNomineeName;
        public System.Windows.Forms.ComboBox cboFirstNomineeName;
        private System.Windows.Forms.Label lbfirstNomineeRel;
        private System.Windows.Forms.Label lblfirstNomineeName;
        private System.Windows.Forms.RadioButton rdbNomineeNo;
        private System.Windows.Forms.RadioButton rdbNomineeYes;
        private System.Windows.Forms.Label lblNomDetails;
        public System.Windows.Forms.ComboBox cboHolderType;
        private System.Windows.Forms.Label lblHoldertype;
        public System.Windows.Forms.TextBox TxtN3Per;
        private System.Windows.Forms.Label lblN3Per;
        public System.Windows.Forms.TextBox TxtN2Per;
        private System.Windows.Forms.Label lblN2Per;
        public System.Windows.Forms.TextBox TxtN1Per;
        private System.Windows.Forms.Label lblN1Per;
        public System.Windows.Forms.TextBox txtThirdNomineeRel;
        public System.Windows.Forms.TextBox txtSecondNomineeRel;
        public System.Windows.Forms.TextBox txtFirstNomineeRel;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;

        #endregion

        #region .. Public Properties ..


        /// <summary>
        /// Gets or sets the prop units.
        /// </summary>
        /// <value>
        /// The prop units.
        /// </value>
        public string PropUnits
        {
            get { return Units; }
            set { Units = value; }
        }

        /// <summary>
        /// Gets or sets the prop amount.
        /// </summary>
        /// <value>
        /// The prop amount.
        /// </value>
        public string PropAmount
        {
            get { return Amount; }
            set { Amount = value; }
        }

        #endregion

        #region Constructor/Destructor ..

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSIPSWPOrderEntry"/> class.
        /// </summary>
        public frmSIPSWPOrderEntry()
        {
            // InitializeComponent creates the controls, so it has to run before
            // InitializeSIPSWPCombo binds cboSIPSWP; otherwise that call would find no combo.
            InitializeComponent();
            InitializeSIPSWPCombo();
            Form frm = this;
            // GetFormSettings receives the form by reference. The border style is set afterwards,
            // so None is the final value whatever that call applied.
            clsUICommon.GetFormSettings(ref frm, EnumFormWindowType.LoginWindow);
            this.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSIPSWPOrderEntry"/> class.
        /// </summary>
        public frmSIPSWPOrderEntry(clsSocketLayer socket)
        {
            // The socket is stored before the controls are built. Apart from that, this
            // constructor follows the same steps as the parameterless one.
            mobjMatrixSock = socket;
            InitializeComponent();
            InitializeSIPSWPCombo();
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, EnumFormWindowType.LoginWindow);
            this.FormBorderStyle = FormBorderStyle.None;
        }

        #endregion

        #region Event Methods ..

        /// <summary>
        /// Sets the form back color depending on the order type.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The back colour is chosen from the combo text on each paint. Any text other than
            // "SIP", including empty, gives the sell colour.
            if (cboSIPSWP.Text == "SIP")
                this.BackColor = clsVariables.buyColor;
            else
                this.BackColor = clsVariables.sellColor;
        }
        #endregion

        #region .. Methods ..
        /// <summary>
        /// Gets the create params.
        /// </summary>
        /// <value>
        /// The create params.
        /// </value>
        protected override CreateParams CreateParams  // Saves the Form from Flickering
        {
            get
            {
                // Demands unmanaged-code permission before the native window parameters are read.
                // If the caller lacks it, a SecurityException leaves this getter.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // The bitwise OR keeps every extended style the base class already set and only
                // adds the composited flag.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Sends the SIP SWP order request.
        /// </summary>
        public byte[] SendSIPSWPOrderRequest()
        {
            // Stays null if any step below throws, because the catch only logs; callers need to
            // check for null before sending.
            byte[] bytOrderReq = null;
            InteractiveStructure.SIP_MFD_REQUEST objSIPMFDReq = new InteractiveStructure.SIP_MFD_REQUEST();
            string HolderValue = string.Empty;
            string NomineeValue = string.Empty;
            int lnPer = 0;
            try
            {
                // Each call draws a new sequence number, so two calls for the same form content
                // produce requests with different SeqNo values.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
                objSIPMFDReq.IntReqHeader.SeqNo = OrderSequenceNo;
                // This transaction code (-9114), CONST_ORDER_INTERNAL and a zero OrdReference are
                // what set a new-order request apart from the modify request built below.
                objSIPMFDReq.IntReqHeader.InternalTransCode = -9114;
                objSIPMFDReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objSIPMFDReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Text fields are trimmed and then right-padded with spaces to a fixed width
                // before becoming char arrays, for example "BSE" becomes six characters with three
                // trailing spaces. PadRight never shortens, so longer input keeps its full length.
                objSIPMFDReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                objSIPMFDReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objSIPMFDReq.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                objSIPMFDReq.OrdReference = Convert.ToDouble(0);
                // The client id comes from the text box as typed, trimmed and padded to 12
                // characters.
                objSIPMFDReq.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                objSIPMFDReq.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                objSIPMFDReq.SchemeId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                // If the combo text is neither "SIP" nor "SWP", SIPSWPInd keeps whatever value the
                // new request object started with.
                if (cboSIPSWP.Text.Trim() == "SIP")
                {
                    objSIPMFDReq.SIPSWPInd = Convert.ToChar("I");
                }
                else if (cboSIPSWP.Text.Trim() == "SWP")
                {
                    objSIPMFDReq.SIPSWPInd = Convert.ToChar("W");
                }
                // Defaults to 'A' and changes to 'Q' only for an SWP entered in units, further
                // down.
                objSIPMFDReq.SIPType = 'A';
                objSIPMFDReq.StartDate = cboSIPStartDate.Text.Trim().PadRight(20).ToCharArray();
                if (cboSIPSWP.Text.Trim() == "SIP")
                {
                    objSIPMFDReq.Amount = Convert.ToDouble(txtAmount.Text);
                    objSIPMFDReq.Qty = Convert.ToDouble(0);
                }
                else if (cboSIPSWP.Text.Trim() == "SWP")
                {
                    if (rdAmount.Checked == true)
                    {
                        objSIPMFDReq.Amount = Convert.ToDouble(txtRdmAmt.Text);
                        objSIPMFDReq.Qty = Convert.ToDouble(0);
                    }
                    else if (rdUnits.Checked == true)
                    {
                        // Example: an SWP with "12.5" in txtUnits gives Amount 0, Qty 12.5 and
                        // SIPType 'Q'.
                        objSIPMFDReq.Amount = Convert.ToDouble(0);
                        objSIPMFDReq.Qty = Convert.ToDouble(txtUnits.Text);
                        objSIPMFDReq.SIPType = 'Q';
                    }
                }
                // Only the first character of the frequency text is sent, so a text starting with
                // M gives 'M'. Empty text makes Substring throw, and the method returns null.
                objSIPMFDReq.FrequencyType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0, 1));
                // The interval is fixed at 1; cmbFrequencyInt is not read here.
                objSIPMFDReq.FreqInertval = 1;
                objSIPMFDReq.Sipstatus = 'A';
                // The period text must parse as an integer; otherwise Convert.ToInt32 throws and
                // no request is built.
                objSIPMFDReq.Validperiod = Convert.ToInt32(cmbPeriod.Text.Trim());
                objSIPMFDReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                objSIPMFDReq.Folio = cboFolio.Text.Trim().PadRight(16).ToCharArray();
                // A blank remark is written back to the control as "" before being padded to 48
                // spaces.
                if (txtRemark.Text.Trim() == null || txtRemark.Text.Trim() == String.Empty)
                {
                    txtRemark.Text = "";
                }
                objSIPMFDReq.Remark = txtRemark.Text.Trim().PadRight(48).ToCharArray();
                // "--" in a holder combo means no selection and is sent as 60 spaces. Holder1
                // takes its value from cboHolder2, and Holder2 from cboHolder3.
                if (cboHolder2.Text.Trim() == "--")
                {
                    objSIPMFDReq.Holder1 = HolderValue.PadRight(60).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.Holder1 = cboHolder2.Text.Trim().PadRight(60).ToCharArray();
                }
                if (cboHolderType.Text.Trim() == "--")
                {
                    // The single cboHolderType value fills both holder type fields.
                    objSIPMFDReq.sHolder1Type = objSIPMFDReq.sHolder2Type = HolderValue.PadRight(60).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sHolder1Type = objSIPMFDReq.sHolder2Type = cboHolderType.Text.Trim().PadRight(60).ToCharArray();
                }
                if (cboHolder3.Text.Trim() == "--")
                {
                    objSIPMFDReq.Holder2 = HolderValue.PadRight(60).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.Holder2 = cboHolder3.Text.Trim().PadRight(60).ToCharArray();
                }
                // The nominee names use the same "--" rule as the holders, at a width of 50.
                if (cboFirstNomineeName.Text.Trim() == "--")
                {
                    objSIPMFDReq.sFirstNominee = NomineeValue.PadRight(50).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sFirstNominee = cboFirstNomineeName.Text.Trim().PadRight(50).ToCharArray();
                }
               
                // An empty percentage box sends 0. Otherwise the integer from ConvertToInt is cast
                // to short, which wraps above 32767 in an unchecked context (40000 becomes
                // -25536).
                if (TxtN1Per.Text.Trim() == string.Empty)
                {
                    objSIPMFDReq.iFirstHoldPer = (short)lnPer;
                }
                else
                {
                    objSIPMFDReq.iFirstHoldPer = ((short)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text.Trim()));
                }
              

                if (cboSecondNomineeNme.Text.Trim() == "--")
                {
                    objSIPMFDReq.sSecondNominee = NomineeValue.PadRight(50).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sSecondNominee = cboSecondNomineeNme.Text.Trim().PadRight(50).ToCharArray();
                }
                if (TxtN2Per.Text.Trim() == string.Empty)
                {
                    objSIPMFDReq.iSecondHoldPer = (short)lnPer;
                }
                else
                {
                    objSIPMFDReq.iSecondHoldPer = ((short)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text.Trim()));
                }


                if (cboThirdNomineeName.Text.Trim() == "--")
                {
                    objSIPMFDReq.sThirdNominee = NomineeValue.PadRight(50).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sThirdNominee = cboThirdNomineeName.Text.Trim().PadRight(50).ToCharArray();
                }

                if (TxtN3Per.Text.Trim() == string.Empty)
                {
                    objSIPMFDReq.iThirdHoldPer = (short)lnPer;
                }
                else
                {
                    objSIPMFDReq.iThirdHoldPer = ((short)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text.Trim()));
                }

                // Marshal.SizeOf measures the unmanaged layout of the request type, so MsgLength
                // is the same for every request whatever the text lengths. It is set before
                // Twiddle and serialization so both see it.
                objSIPMFDReq.IntReqHeader.MsgLength = (Int16)System.Runtime.InteropServices.Marshal.SizeOf(objSIPMFDReq);

                // Twiddle runs on the fully filled request just before RawSerialize turns it into
                // the returned byte array. A field set after this point would not pass through
                // Twiddle.
                objSIPMFDReq.Twiddle();
                bytOrderReq = clsBALCommon.RawSerialize(objSIPMFDReq);
            }
            catch (Exception ex)
            {
                // The log entry names this method. The caller only sees the null return.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmSIPSWPOrderEntry", "SendSIPSWPOrderRequest", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red);
            }
            return bytOrderReq;
        }






        /// <summary>
        /// Sends the modify m f d order request.
        /// </summary>
        /// <param name="lnOrderNumber">Order number of the order to be modified .</param>
        /// <returns></returns>
        public byte[] SendModifyMFDOrderRequest(double OriginalAmtQty, double lnOrderNumber)
        {
            // Builds the same request as SendSIPSWPOrderRequest from the current control values.
            // It differs only in transaction code -9116, CONST_ORDER_MODIFY_INTERNAL and
            // OrdReference carrying lnOrderNumber, so the form must already show the order's
            // values.
            byte[] bytOrderReq = null;
            InteractiveStructure.SIP_MFD_REQUEST objSIPMFDReq = new InteractiveStructure.SIP_MFD_REQUEST();
            string HolderValue = string.Empty;
            string NomineeValue = string.Empty;
            int lnPer = 0;
            try
            {
                // This also replaces the shared gnMFOrdSequenceNo, the same as a new-order send
                // does.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
                objSIPMFDReq.IntReqHeader.SeqNo = OrderSequenceNo;
                objSIPMFDReq.IntReqHeader.InternalTransCode = -9116;
                objSIPMFDReq.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                objSIPMFDReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objSIPMFDReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                objSIPMFDReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                objSIPMFDReq.ExchTcode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                // The existing order number goes into OrdReference, where a new order has 0.
                objSIPMFDReq.OrdReference = Convert.ToDouble(lnOrderNumber);
                objSIPMFDReq.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                objSIPMFDReq.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                objSIPMFDReq.SchemeId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                if (cboSIPSWP.Text.Trim() == "SIP")
                {
                    objSIPMFDReq.SIPSWPInd = Convert.ToChar("I");
                }
                else if (cboSIPSWP.Text.Trim() == "SWP")
                {
                    objSIPMFDReq.SIPSWPInd = Convert.ToChar("W");
                }
                objSIPMFDReq.SIPType = 'A';
                objSIPMFDReq.StartDate = cboSIPStartDate.Text.Trim().PadRight(20).ToCharArray();
                // The amount and quantity rules, including the 'Q' switch for units, are the same
                // as in the new-order path.
                if (cboSIPSWP.Text.Trim() == "SIP")
                {
                    objSIPMFDReq.Amount = Convert.ToDouble(txtAmount.Text);
                    objSIPMFDReq.Qty = Convert.ToDouble(0);
                }
                else if (cboSIPSWP.Text.Trim() == "SWP")
                {
                    if (rdAmount.Checked == true)
                    {
                        objSIPMFDReq.Amount = Convert.ToDouble(txtRdmAmt.Text);
                        objSIPMFDReq.Qty = Convert.ToDouble(0);
                    }
                    else if (rdUnits.Checked == true)
                    {
                        objSIPMFDReq.Amount = Convert.ToDouble(0);
                        objSIPMFDReq.Qty = Convert.ToDouble(txtUnits.Text);
                        objSIPMFDReq.SIPType = 'Q';
                    }
                }
                // The frequency, period and settlement fields follow the same parsing as the
                // new-order path, with the same exceptions on empty or non-numeric text.
                objSIPMFDReq.FrequencyType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0, 1));
                objSIPMFDReq.FreqInertval = 1;
                objSIPMFDReq.Sipstatus = 'A';
                objSIPMFDReq.Validperiod = Convert.ToInt32(cmbPeriod.Text.Trim());
                objSIPMFDReq.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                objSIPMFDReq.Folio = cboFolio.Text.Trim().PadRight(16).ToCharArray();
                if (txtRemark.Text.Trim() == null || txtRemark.Text.Trim() == String.Empty)
                {
                    txtRemark.Text = "";
                }
                objSIPMFDReq.Remark = txtRemark.Text.Trim().PadRight(48).ToCharArray();
                if (cboHolder2.Text.Trim() == "--")
                {
                    objSIPMFDReq.Holder1 = HolderValue.PadRight(60).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.Holder1 = cboHolder2.Text.Trim().PadRight(60).ToCharArray();
                }
                if (cboHolder3.Text.Trim() == "--")
                {
                    objSIPMFDReq.Holder2 = HolderValue.PadRight(60).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.Holder2 = cboHolder3.Text.Trim().PadRight(60).ToCharArray();
                }
                // Both holder type fields are assigned as separate arrays here, with the same
                // content as the shared assignment in the new-order path.
                if (cboHolderType.Text.Trim() == "--")
                {
                    objSIPMFDReq.sHolder1Type = HolderValue.PadRight(60).ToCharArray();
                    objSIPMFDReq.sHolder2Type = HolderValue.PadRight(60).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sHolder1Type = cboHolderType.Text.Trim().PadRight(60).ToCharArray();
                    objSIPMFDReq.sHolder2Type = cboHolderType.Text.Trim().PadRight(60).ToCharArray();
                }

                // The nominee names and percentages use the same "--" and empty-text rules as the
                // new-order path.
                if (cboFirstNomineeName.Text.Trim() == "--")
                {
                    objSIPMFDReq.sFirstNominee = NomineeValue.PadRight(50).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sFirstNominee = cboFirstNomineeName.Text.Trim().PadRight(50).ToCharArray();
                }
               
                if (TxtN1Per.Text.Trim() == string.Empty)
                {
                    objSIPMFDReq.iFirstHoldPer = (short)lnPer;
                }
                else
                {
                    objSIPMFDReq.iFirstHoldPer = ((short)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text.Trim()));
                }
               

                if (cboSecondNomineeNme.Text.Trim() == "--")
                {
                    objSIPMFDReq.sSecondNominee = NomineeValue.PadRight(50).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sSecondNominee = cboSecondNomineeNme.Text.Trim().PadRight(50).ToCharArray();
                }
                if (TxtN2Per.Text.Trim() == string.Empty)
                {
                    objSIPMFDReq.iSecondHoldPer = (short)lnPer;
                }
                else
                {
                    objSIPMFDReq.iSecondHoldPer = ((short)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text.Trim()));
                }

                if (cboThirdNomineeName.Text.Trim() == "--")
                {
                    objSIPMFDReq.sThirdNominee = NomineeValue.PadRight(50).ToCharArray();
                }
                else
                {
                    objSIPMFDReq.sThirdNominee = cboThirdNomineeName.Text.Trim().PadRight(50).ToCharArray();
                }

                if (TxtN3Per.Text.Trim() == string.Empty)
                {
                    objSIPMFDReq.iThirdHoldPer = (short)lnPer;
                }
                else
                {
                    objSIPMFDReq.iThirdHoldPer = ((short)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text.Trim()));
                }


                // The size is computed after every field is set and before Twiddle, in the same
                // order as the new-order path.
                objSIPMFDReq.IntReqHeader.MsgLength = (Int16)System.Runtime.InteropServices.Marshal.SizeOf(objSIPMFDReq);

                objSIPMFDReq.Twiddle();
                bytOrderReq = clsBALCommon.RawSerialize(objSIPMFDReq);
            }
            catch (Exception ex)
            {
                // On failure the method logs under its own name and returns null.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmSIPSWPOrderEntry", "SendModifyMFDOrderRequest", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red);
            }

            return bytOrderReq;
        }

        /// <summary>
        /// Initializes the SIP/SWP ComboBox.
        /// </summary>
        private void InitializeSIPSWPCombo()
        {
            try
            {
                // The combo is cleared and then bound to the dictionary through a BindingSource.
                // Each item is a key/value pair, so the user sees "SIP" while SelectedValue is
                // "I".
                cboSIPSWP.Items.Clear();
                //Add values to Order Type
                OrderType.Add("SIP", "I");
                OrderType.Add("SWP", "W");
                //Bind Widget with data
                cboSIPSWP.DataSource = new BindingSource(OrderType, null);
                cboSIPSWP.DisplayMember = "Key";
                cboSIPSWP.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmSIPSWPOrderEntry", "InitializeSIPSWPCombo", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red);
            }
        }

        /// <summary>
        /// Populates from the Scheme Master from Place Request.
        /// </summary>
        /// <param name="lsAMCId">The aMC identifier.</param>
        /// <param name="lsSchemeId">The ls scheme identifier.</param>
        /// <param name="lsSchemeName">Name of the ls scheme.</param>
        /// <param name="chSIPSWPIndicator">The chSIPswp indicator.</param>
        public void PopulateFromPlaceRequest(string lsAMCId, string lsSchemeId, string lsSchemeName, char chSIPSWPIndicator)
        {
            try
            {
                // 'I' shows the purchase panel and 'W' shows the redeem panel. Any other character
                // changes no panels, but the ids are still set and the query still runs.
                if (chSIPSWPIndicator == Convert.ToChar("I"))
                {
                    cboSIPSWP.Text = "SIP";
                    pnlRedeem.Visible = false;
                    txtMinPurAmt.Enabled = false;
                    txtPurchaseMultiple.Enabled = false;
                    pnlPurchase.Visible = true;
                    pnlPurchase.BackColor = clsVariables.buyColor;
                    // The mode combo is locked so the layout and the request indicator cannot
                    // change after the form is populated.
                    cboSIPSWP.Enabled = false;
                }
                else if (chSIPSWPIndicator == Convert.ToChar("W"))
                {
                    cboSIPSWP.Text = "SWP";
                    pnlPurchase.Visible = false;
                    pnlRedeem.Visible = true;
                    pnlRedeem.BackColor = clsVariables.sellColor;
                    // The redeem panel is moved to the purchase panel's position, so both modes
                    // use the same area of the form.
                    pnlRedeem.Top = pnlPurchase.Top;
                    pnlRedeem.Left = pnlPurchase.Left;
                    txtMinRdmAmt.Enabled = false;
                    txtMinUnits.Enabled = false;
                    cboSIPSWP.Enabled = false;
                }

                // The scheme name passed in shows only until the database lookup returns.
                txtSchID.Text = lsSchemeId;
                txtSchemeName.Text = lsSchemeName;
                PropAMCId = lsAMCId;
                string SchemaName = string.Empty;
                PopulateSIPSWPOrderEntry(lsAMCId.Trim(), lsSchemeId.Trim(), chSIPSWPIndicator, out SchemaName);
                // The name from the database replaces the one passed in. If no row matches,
                // SchemaName stays empty and the name box is cleared.
                txtSchemeName.Text = SchemaName;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmSIPSWPOrderEntry", "PopulateFromPlaceRequest", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red);
            }
        }

        /// <summary>
        /// Populates the SIP SWP Order Entry Details.
        /// </summary>
        /// <param name="lsAMCId">The aMC identifier.</param>
        /// <param name="lsSchemeId">The ls scheme identifier.</param>
        /// <param name="chSIPSWPIndicator">The chSIPswp indicator.</param>
        /// <param name="SchemeName">The scheme name.</param>
        public void PopulateSIPSWPOrderEntry(string lsAMCId, string lsSchemeId, char chSIPSWPIndicator, out string SchemeName)
        {
            // The out parameter has to be assigned on every path, so it starts empty in case the
            // query finds nothing or throws.
            SchemeName = string.Empty;
            try
            {
                // Joins the scheme master to the AMC master and keeps rows with matching AMC id
                // and scheme id where MSM_DISP_ONL_DTB_ALLOW is 'Y'. A null id becomes an empty
                // string. Single quotes are doubled so the value stays inside its literal, for
                // example O'X becomes 'O''X'.
                string Query = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC  , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT,MSM_PURC_AMT_MULTIPLIER, MSM_ADDTNL_PUR_AMT ,MSM_ADD_PUR_AMT_MUL ,MSM_MIN_REDEM_QTY,MSM_REDEM_QTY_MUL ,MSM_MIN_REDEM_AMT ,MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF, MSM_UNIT_FACE_VALUE , AMC_NAME ,MSM_EXIT_LOAD,MSM_ELSS_FLAG  FROM MF_SCHEME_MASTER M, AMC_MASTER A WHERE M.MSM_AMC_ID = A.AMC_ID " +
                        " and   MSM_AMC_ID = '" + (lsAMCId ?? string.Empty).Replace("'", "''") + "'" +
                        "  and MSM_SCHEME_ID = '" + (lsSchemeId ?? string.Empty).Replace("'", "''") + "' and MSM_DISP_ONL_DTB_ALLOW = 'Y' ";
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(Query);
                // A null or empty result leaves all fields unchanged, and the frequency setup
                // below still runs.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each row writes to the same controls, so when more than one row matches, the
                    // last one is what stays on screen.
                    foreach (DataRow row in dt.Rows)
                    {
                        double ldFaceValue = Convert.ToDouble(row["MSM_UNIT_FACE_VALUE"]);
                        double ldNavValue = Convert.ToDouble(row["NM_NAV_VALUE"]);
                        // Negative values leave the boxes as they were. Face value shows two
                        // decimals and NAV four, so 10 becomes "10.00" and 23.45678 becomes
                        // "23.4568".
                        if (ldFaceValue >= 0)
                        {
                            txtFaceVal.Text = ldFaceValue.ToString("0.00");
                        }

                        if (ldNavValue >= 0)
                        {
                            txtNAV.Text = ldNavValue.ToString("0.0000");
                        }
                        // Only the exact flag "Y" appends " (ELSS)" to the scheme description.
                        if (row["MSM_ELSS_FLAG"].ToString() == "Y")
                        {
                            SchemeName = row["MSM_SCHEME_DESC"].ToString() + " (ELSS)";
                        }
                        else
                        {
                            SchemeName = row["MSM_SCHEME_DESC"].ToString();
                        }
                        txtAMCName.Text = row["AMC_NAME"].ToString();
                        txtNavDate.Text = row["NM_NAV_DATE"].ToString();
                        txtSchID.Text = lsSchemeId;
                        //For SIP Purchases
                        if (chSIPSWPIndicator == Convert.ToChar("I"))
                        {
                            cboSIPSWP.Text = "SIP";
                            txtCutoff.Text = row["MSM_PUR_CUT_OFF"].ToString();
                            txtPurchaseMultiple.Text = Convert.ToDouble(row["MSM_PURC_AMT_MULTIPLIER"].ToString()).ToString("0.00");

                        }
                        //For SWP Redemptons
                        else if (chSIPSWPIndicator == Convert.ToChar("W"))
                        {
                            cboSIPSWP.Text = "SWP";
                            txtCutoff.Text = row["MSM_REDEM_CUT_OFF"].ToString();
                            lblExitLoad.Text = Convert.ToDouble(row["MSM_EXIT_LOAD"].ToString()).ToString("0.00") + " %";
                        }
                    }
                }

                // This runs after the row loop for both modes. The frequency list is loaded in
                // both cases, but PopulateSchemeDetails is called only for SIP.
                if (chSIPSWPIndicator == Convert.ToChar("I"))
                {
                    PopulateFrequencyType(lsSchemeId, "SIP");
                    PopulateSchemeDetails("SIP", false);

                }
                else if (chSIPSWPIndicator == Convert.ToChar("W"))
                {
                    PopulateFrequencyType(lsSchemeId, "SWP");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmSIPSWPOrderEntry", "PopulateSIPSWPOrderEntry", ex, string.Empty, EnumCriticality.Normal, EnumRespOutputColor.Red);
            }
        }
        #endregion
    }
}

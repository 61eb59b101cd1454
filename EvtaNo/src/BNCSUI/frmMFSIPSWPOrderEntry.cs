/*
 * Builds mutual fund SIP and SWP order requests for a borderless form and sends them. Construction
 * fills the order-type and DP-mode combos and restores the saved layout. PopulateFromPlaceRequest
 * then fills the scheme fields and shows the purchase or redeem panel. It also sets msMode to
 * "Online" or "OffMarket" from the session label and the scheme's exchange time window.
 * SendSIPSWPOrderRequest and SendModifyMFDOrderRequest read the controls and msMode, pack an
 * OE_MF_REQUEST, serialize it, pass the bytes to the MDI form's SendDataToOrs and return them.
 * OnPaint sets the form colour to match the SIP/SWP choice.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        /// <summary>
        /// Both send methods refill this with a fresh value from clsVariables.GetOrderSequenceNo
        /// and copy it into the request header's SeqNo.
        /// </summary>
        private short OrderSequenceNo = 0;
        bool isNRIClient = false;
        public double lnOrderNo, lnQtyAmt;
        public short lnSerNum;
        public string AMCID;
        public double ldFreshPurAmtMul;
        string lsExchClientId = string.Empty;
        string _AMCID;
        bool tokenRecieved = false;

        long RandomTokenGen = 0;
        /// <summary>
        /// Only PopulateFromPlaceRequest sets this, to "Online" or "OffMarket". The send methods
        /// test only for "OffMarket", so the empty default is sent on the normal-session path.
        /// </summary>
        string msMode = string.Empty;

        /// <summary>
        /// Assigned only by the constructor that takes a socket. The parameterless constructor
        /// leaves it null.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        private DataTable dtGetEndTime = new DataTable();

        private IContainer components;
        private Label lblSIPSWP;
        private Label lblClientId;
        private Label blSchemeName;
        public TextBox txtSchemeName;
        private TextBox txtCutoff;
        private Label lblcutoff;
        private Panel pnlPurchase;
        private Label lblMinAmt;
        private Label label1;
        private Label lblAmount;
        private TextBox txtNAV;
        private Label lblNAV;
        private Label lblNavDate;
        public TextBox txtNavDate;
        private Label lblSchId;
        private TextBox txtFaceVal;
        private Label lblFaceValue;
        public TextBox txtAMCName;
        private Label lblAMCName;
        private Panel pnlRedeem;
        private RadioButton rdAmount;
        private RadioButton rdUnits;
        private Panel pnlAmount;
        private Label label4;
        private Label label2;
        private Panel pnlUnits;
        private Label label5;
        private Label label3;
        private Label label6;
        private Label label7;
        private Label lblPeriodMonths;
        private DateTimePicker dtSWPPicker;
        private Label lblSettType;
        private Label lblExitloadName;
        private Label lblExitLoad;
        private Label lblExchange;
        private TextBox txtKYC;
        private TextBox txtExchClientId;
        private Label lblKYC;
        private Label lblExchClientID;
        private TextBox txtRemarks;
        private Label lblRemarks;
        public TextBox txtFacilitatorCode;
        private Label lblFacilator;
        public Label lblSession;
        private Label lblMaxAmt;
        private Label lblEndDate;
        private DateTimePickerEx dtpSIPEndDate;
        private Label lblMaxPeriodLabel;
        private Label lblMaxPeriodValue;
        public ComboBox cboMandateID;
        private Label lblMandateID;
        private ComboBox cboDpPhysical;
        private Label lblDpPhysical;
        private Panel pnlSource;
        private RadioButton rdoDemat;
        private RadioButton rdoPhysical;
        private Label lblSource;
        public ComboBox cboFolio;
        private Label lblFolio;
        private Label lblUCC;
        public ComboBox cboUCC;
        public ComboBox cboTxnMode;
        private Label lblTxnMode;
        private Button cmdHold;
        private Label lblDPName;
        private Label lblBankName;
        private Label lblDPDetails;
        private ComboBox cboDPDetails;
        private Label lblBankDetails;

        #region " Constructors "
        /// <summary>
        /// InitializeComponent must run first because the three combo initializers bind data to
        /// controls it creates. The saved layout is applied after the combos are filled, and the
        /// border is removed last.
        /// </summary>
        public frmMFSIPSWPOrderEntry()
        {
            InitializeComponent();
            InitializeExchCombo();
            InitializeSIPSWPCombo();
            InitializeTxnModeCombo();
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, EnumFormWindowType.SetFormLayoutFromDB);
            FormBorderStyle = FormBorderStyle.None;
        }

        #endregion

        /// <summary>
        /// Constructor for MF SIP / SWP Order form, .
        /// </summary>
        public frmMFSIPSWPOrderEntry(clsSocketLayer socket)
        {
            // The socket is stored before the controls exist. Unlike the parameterless
            // constructor, this one also hooks lblErrMsg's MouseMove handler.
            this.mobjMatrixSock = socket;
            InitializeComponent();
            InitializeExchCombo();
            InitializeSIPSWPCombo();
            InitializeTxnModeCombo();
            this.lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrMsg_MouseMove);
            Form frm = this;
            clsUICommon.GetFormSettings(ref frm, EnumFormWindowType.SetFormLayoutFromDB);
            FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Exposes the private Units field declared below. Nothing in the shown code sets it.
        /// </summary>
        public string PropUnits { get => Units; set => Units = value; }

        public string PropAmount { get => Amount; set => Amount = value; }

        string Units, Amount;

        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the window parameters are read. If the
                // demand fails, the exception propagates out of the getter.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // ORs one extra extended-style bit into the base parameters and keeps every style
                // bit the base class already set.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        #region " Public methods "

        protected override void OnPaint(PaintEventArgs e)
        {
            // The combo's display text decides the colour. "SIP" and "XIP" get the buy colour, and
            // any other text, including "SWP" or an empty combo, gets the sell colour.
            if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
            {
                this.BackColor = clsVariables.buyColor;
            }
            else
            {
                this.BackColor = clsVariables.sellColor;
            }
        }

        /// <summary>
        /// To generate a MF SIP / SWP Order request structure and send request.
        /// </summary>
        public byte[] SendSIPSWPOrderRequest()
        {
            // Remains null if anything throws, because the catch block also clears it.
            byte[] byBuffer = null;
            OE_MF_REQUEST MF_REQUEST;
            MF_REQUEST = new OE_MF_REQUEST();
            string lsFolio = "";
            string[] SplitDp = null;
            #region " Try "
            try
            {
                #region "Padding of fields"
                // The folio is written three times. This blank 17-character value is replaced by
                // "0" padded, then by the folio combo's text. For example, "12345" becomes "12345"
                // followed by 12 spaces.
                MF_REQUEST.Folio = lsFolio.PadRight(17).ToCharArray();
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                MF_REQUEST.IntReqHeader.SeqNo = OrderSequenceNo;
                MF_REQUEST.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                MF_REQUEST.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Exchange text is padded to 6 characters, so "NSE" is sent as "NSE" plus three
                // spaces.
                MF_REQUEST.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                MF_REQUEST.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                MF_REQUEST.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                MF_REQUEST.SecurityId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                MF_REQUEST.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                MF_REQUEST.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                MF_REQUEST.Acccode = txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                // An empty KYC box is sent as a space. Convert.ToChar needs exactly one character,
                // so longer text throws, and the method logs the error and returns null.
                if (txtKYC.Text.Trim() == string.Empty)
                    MF_REQUEST.Kyc = ' ';
                else
                    MF_REQUEST.Kyc = Convert.ToChar(txtKYC.Text.Trim());
                // A new order always carries order number 0 and serial number 1. The modify path
                // passes in a real order number instead.
                MF_REQUEST.OrderNum = Convert.ToDouble(0);
                MF_REQUEST.SerialNum = Convert.ToInt16(1);
                MF_REQUEST.PurchRedeem = Convert.ToChar("S");// always 'S' for MF
                MF_REQUEST.PurchaseType = Convert.ToChar("F");

                if (cboSIPSWP.Text == "SIP")
                {
                    MF_REQUEST.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text);
                    MF_REQUEST.Qty = Convert.ToDouble(0);
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    if (rdAmount.Checked)
                    {
                        MF_REQUEST.Amount = Convert.ToDouble(txtRdmAmt.Text);
                        MF_REQUEST.Qty = Convert.ToDouble(0);
                    }
                    else if (rdUnits.Checked)
                    {
                        MF_REQUEST.Amount = Convert.ToDouble(0);
                        MF_REQUEST.Qty = Convert.ToDouble(txtUnits.Text);
                    }

                }

                MF_REQUEST.OrigAmount = Convert.ToDouble(0);
                MF_REQUEST.OrigQty = Convert.ToDouble(0);

                MF_REQUEST.Folio = "0".PadRight(17).ToCharArray();
                // The bound value of the DP mode combo ("C" or "N") becomes a single character.
                // The physical branch below overwrites it with 'P'.
                MF_REQUEST.DpTxnMode = Convert.ToChar(cboTxnMode.SelectedValue);
                MF_REQUEST.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                MF_REQUEST.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                MF_REQUEST.Remarks = txtRemarks.Text.Trim().PadRight(24).ToCharArray();
                // The header length is the marshalled size of the request type, narrowed to short.
                MF_REQUEST.IntReqHeader.MsgLength = (short)Marshal.SizeOf(MF_REQUEST);

                MF_REQUEST.StartDate = cboSIPStartDate.Text.Trim().PadRight(12).ToCharArray();
                // For DAILY the valid period is the number of whole days from the start-date combo
                // to the end-date picker. For example, a start of the 1st and an end of the 11th
                // gives "10", which is sent as 10. Other frequencies send the period combo's
                // number as typed.
                if (cmbFrequency.Text == "DAILY")
                {
                    string lshours = (Convert.ToDateTime(dtpSIPEndDate.Value.Date.ToString()) - Convert.ToDateTime(cboSIPStartDate.Text)).TotalDays.ToString();
                    MF_REQUEST.Validperiod = Convert.ToInt16(lshours);
                }
                else
                {
                    MF_REQUEST.Validperiod = Convert.ToInt16(cmbPeriod.Text.Trim());
                }
                // Only the first letter of the frequency is sent, so "DAILY" becomes 'D'. Empty
                // text makes Substring throw, and the request is dropped in the catch.
                MF_REQUEST.FreqType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0, 1));

                // Only "SIP" and "SWP" set an indicator here. Any other text leaves the field as
                // the request was constructed.
                if (cboSIPSWP.Text == "SIP")
                {
                    MF_REQUEST.SIPSWPInd = Convert.ToChar("I");
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    MF_REQUEST.SIPSWPInd = Convert.ToChar("W");
                }


                MF_REQUEST.FirstChildOrdFlg = 'Y';
                MF_REQUEST.FacilitatorCode = txtFacilitatorCode.Text.Trim().PadRight(15).ToCharArray();
                // msMode selects both the internal transaction code and the session type: -5112
                // with 'O' for off-market, otherwise -5102 with 'N'.
                if (msMode == "OffMarket")
                {
                    MF_REQUEST.IntReqHeader.InternalTransCode = -5112;
                    MF_REQUEST.SessionType = 'O';
                }
                else
                {
                    MF_REQUEST.IntReqHeader.InternalTransCode = -5102;
                    MF_REQUEST.SessionType = 'N';
                }
                #region DEMAT
                //Demat/physical details
                if (rdoDemat.Checked)
                {
                    MF_REQUEST.TxnType = 'D';
                    // The DP combo text must contain a hyphen. "AB1 - 99" gives code "AB1" padded
                    // to 12 and account "99" padded to 18. Text without a hyphen makes SplitDp[1]
                    // throw, and the method returns null.
                    SplitDp = cboDpPhysical.Text.Split('-');
                    MF_REQUEST.DPCode = SplitDp[0].Trim().PadRight(12).ToCharArray();
                    MF_REQUEST.DPAccNo = SplitDp[1].Trim().PadRight(18).ToCharArray();
                }
                else if (rdoPhysical.Checked)
                {
                    // If neither source button is checked, TxnType is left unset and the DP mode
                    // from the combo is kept.
                    MF_REQUEST.TxnType = 'P';
                    MF_REQUEST.DpTxnMode = 'P';
                }
                #endregion
                //UCC and folio
                MF_REQUEST.UCC = cboUCC.Text.Trim().PadRight(12).ToCharArray();
                MF_REQUEST.Folio = cboFolio.Text.Trim().PadRight(17).ToCharArray();
                #endregion

                // Every field is set before Twiddle and RawSerialize run, so the bytes reflect the
                // request as it stands at this point.
                MF_REQUEST.Twiddle();
                byBuffer = clsBALCommon.RawSerialize(MF_REQUEST);
                // The buffer is sent before it is returned. If the send throws, the exception is
                // logged and the method returns null.
                clsMain.gobjFrmMdi.SendDataToOrs(byBuffer);
                 
            }
            catch (Exception ex)
            {
                // The failure is only logged at low criticality. The caller sees it as a null
                // return.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_UI, "frmMFSIPSWPOrderEntry", "SendSIPSWPOrderRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.UIRequest);
                byBuffer = null;
            }
            return byBuffer;
            #endregion
        }

        /// <summary>
        /// Builds a modification request that follows SendSIPSWPOrderRequest, with these
        /// differences: the modify transaction constant, the given order number, the mandate ID,
        /// codes -5113 and -5103, and an 'X' indicator for any type other than SIP or SWP. The
        /// catch block does not clear the buffer, so if SendDataToOrs throws, the serialized bytes
        /// are still returned.
        /// </summary>
        public byte[] SendModifyMFDOrderRequest(double OriginalAmtQty, double lnOrderNumber)
        {
            byte[] byBuffer = null;
            OE_MF_REQUEST MF_REQUEST;
            MF_REQUEST = new OE_MF_REQUEST();
            string lsFolio = "";
            string[] SplitDp = null;
            #region " Try "
            try
            {
                #region "Padding of fields"
                MF_REQUEST.Folio = lsFolio.PadRight(17).ToCharArray();
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                MF_REQUEST.IntReqHeader.SeqNo = OrderSequenceNo;
                MF_REQUEST.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                MF_REQUEST.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                MF_REQUEST.IntReqHeader.ExcgId = cboExch.Text.Trim().PadRight(6).ToCharArray();
                MF_REQUEST.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // Marks the request as a modification, unlike the new-order constant used by
                // SendSIPSWPOrderRequest.
                MF_REQUEST.ExchTcode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                MF_REQUEST.SecurityId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                MF_REQUEST.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                MF_REQUEST.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                MF_REQUEST.Acccode = txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                if (txtKYC.Text.Trim() == string.Empty)
                    MF_REQUEST.Kyc = ' ';
                else
                    MF_REQUEST.Kyc = Convert.ToChar(txtKYC.Text.Trim());
                // The existing order number identifies which order is changed. It is assigned
                // again further down with the same value.
                MF_REQUEST.OrderNum = Convert.ToDouble(lnOrderNumber);
                MF_REQUEST.SerialNum = Convert.ToInt16(1);
                MF_REQUEST.PurchRedeem = Convert.ToChar("S");// always 'S' for MF
                MF_REQUEST.PurchaseType = Convert.ToChar("F");
                if (cboSIPSWP.Text == "SIP")
                {
                    MF_REQUEST.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text);
                    MF_REQUEST.Qty = 0;
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    if (rdAmount.Checked)
                    {
                        MF_REQUEST.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRdmAmt.Text);
                        MF_REQUEST.Qty = Convert.ToDouble(0);
                    }
                    else if (rdUnits.Checked)
                    {
                        MF_REQUEST.Amount = Convert.ToDouble(0);
                        MF_REQUEST.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(txtUnits.Text);
                    }
                }
                MF_REQUEST.OrigAmount = Convert.ToDouble(0);
                MF_REQUEST.OrigQty = Convert.ToDouble(0);

                MF_REQUEST.Folio = "0".PadRight(17).ToCharArray();
                MF_REQUEST.DpTxnMode = Convert.ToChar(cboTxnMode.SelectedValue);
                MF_REQUEST.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                MF_REQUEST.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                MF_REQUEST.Remarks = txtRemarks.Text.Trim().PadRight(24).ToCharArray();
                MF_REQUEST.IntReqHeader.MsgLength = (short)Marshal.SizeOf(MF_REQUEST);

                MF_REQUEST.StartDate = cboSIPStartDate.Text.Trim().PadRight(12).ToCharArray();
                // Only the modify request carries the mandate ID, taken from the combo text and
                // padded to 20 characters.
                MF_REQUEST.SipMandateID = cboMandateID.Text.Trim().PadRight(20).ToCharArray();
                if (cmbFrequency.Text == "DAILY")
                {
                    string lshours = (Convert.ToDateTime(dtpSIPEndDate.Value.Date.ToString()) - Convert.ToDateTime(cboSIPStartDate.Text)).TotalDays.ToString();
                    MF_REQUEST.Validperiod = Convert.ToInt16(lshours);
                }
                else
                {
                    MF_REQUEST.Validperiod = Convert.ToInt16(cmbPeriod.Text.Trim());
                }
                MF_REQUEST.FreqType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0, 1));

                if (cboSIPSWP.Text == "SIP")
                {
                    MF_REQUEST.SIPSWPInd = Convert.ToChar("I");
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    MF_REQUEST.SIPSWPInd = Convert.ToChar("W");
                }
                else
                {
                    // Any type other than SIP or SWP, including "XIP", is sent with the indicator
                    // 'X'.
                    MF_REQUEST.SIPSWPInd = Convert.ToChar("X");
                }


                MF_REQUEST.FirstChildOrdFlg = 'Y';
                MF_REQUEST.FacilitatorCode = txtFacilitatorCode.Text.Trim().PadRight(15).ToCharArray();
                MF_REQUEST.OrderNum = lnOrderNumber;

                if (msMode == "OffMarket")
                {
                    // Off-market modifications use -5113 with session 'O', and all others use
                    // -5103 with 'N'.
                    MF_REQUEST.IntReqHeader.InternalTransCode = -5113;
                    MF_REQUEST.SessionType = 'O';
                }
                else
                {
                    MF_REQUEST.IntReqHeader.InternalTransCode = -5103;
                    MF_REQUEST.SessionType = 'N';
                }
                #region DEMAT
                //Demat/physical details
                if (rdoDemat.Checked)
                {
                    MF_REQUEST.TxnType = 'D';
                    SplitDp = cboDpPhysical.Text.Split('-');
                    MF_REQUEST.DPCode = SplitDp[0].Trim().PadRight(12).ToCharArray();
                    MF_REQUEST.DPAccNo = SplitDp[1].Trim().PadRight(18).ToCharArray();
                }
                else if (rdoPhysical.Checked)
                {
                    MF_REQUEST.TxnType = 'P';
                    MF_REQUEST.DpTxnMode = 'P';
                }
                #endregion
                //UCC
                MF_REQUEST.UCC = cboUCC.Text.Trim().PadRight(12).ToCharArray();
                MF_REQUEST.Folio = cboFolio.Text.Trim().PadRight(17).ToCharArray();
                #endregion
                MF_REQUEST.Twiddle();
                byBuffer = clsBALCommon.RawSerialize(MF_REQUEST);
                clsMain.gobjFrmMdi.SendDataToOrs(byBuffer);
            }
            catch (Exception ex)
            {
                // Unlike the new-order path, this catch leaves byBuffer as it was, so the result
                // depends on how far the method got before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_UI, "frmMFSIPSWPOrderEntry", "SendModifyMFDOrderRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.UIRequest);
            }
            // Null if the exception came before serialization. Otherwise, the serialized request.
            return byBuffer;
            #endregion
        }
        #endregion

        #region " Event Handlers "
        /// <summary>
        /// Binds the order-type dictionary so the combo shows "SIP", "SWP" and "XIP" while
        /// SelectedValue gives "I", "W" or "X". The send methods compare the displayed Text, not
        /// the value. Dictionary.Add throws on a repeated key, so a second call on the same form is
        /// logged here rather than adding duplicates.
        /// </summary>
        private void InitializeSIPSWPCombo()
        {
            try
            {
                cboSIPSWP.Items.Clear();
                OrderType.Add("SIP", "I");
                OrderType.Add("SWP", "W");
                OrderType.Add("XIP", "X");
                cboSIPSWP.DataSource = new BindingSource(OrderType, null);
                cboSIPSWP.DisplayMember = "Key";
                cboSIPSWP.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_UI, "frmMFSIPSWPOrderEntry", "InitializeSIPSWPCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.UIRequest);
            }

        }

        /// <summary>
        /// The bound values "C" and "N" are what SendSIPSWPOrderRequest and
        /// SendModifyMFDOrderRequest read through cboTxnMode.SelectedValue. The same duplicate-key
        /// rule as the order-type combo applies.
        /// </summary>
        private void InitializeTxnModeCombo()
        {
            try
            {
                cboTxnMode.Items.Clear();
                TxnMode.Add("CDSL-DEMAT", "C");
                TxnMode.Add("NSDL-DEMAT", "N");
                cboTxnMode.DataSource = new BindingSource(TxnMode, null);
                cboTxnMode.DisplayMember = "Key";
                cboTxnMode.ValueMember = "Value";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_UI, "frmMFSIPSWPOrderEntry", "InitializeTxnModeCombo", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.UIRequest);
            }
        }

        List<INT_GET_SIP_START_DATE_RESP> mlstArrGetSipStartDateResp = new List<INT_GET_SIP_START_DATE_RESP>();
        string _PurcType = string.Empty;
        Color COLOR_MFD_SIP = Color.FromArgb(175, 218, 250);
        Color COLOR_MFD_SWP = Color.FromArgb(253, 176, 176);

        /// <summary>
        /// Field initializers run before the constructor body, so these dictionaries already exist
        /// when the combo initializers add to them.
        /// </summary>
        Dictionary<string, string> OrderType = new Dictionary<string, string>();
        Dictionary<string, string> PurchaseType = new Dictionary<string, string>();
        Dictionary<string, string> TxnMode = new Dictionary<string, string>();

        /// <summary>
        /// Fills the form for one scheme and prepares the state the send methods rely on. It sets
        /// the exchange and the SIP/SWP layout, stores scheme and AMC values, loads UCC data for
        /// some user types, sets msMode from the trading window, and then calls
        /// PopulateSIPSWPOrderEntry.
        /// </summary>
        public void PopulateFromPlaceRequest(string lsAMCId, string lsSchemeId, string lsSchemeName, char chSIPSWPIndicator, string exch)
        {
            try
            {
                cboExch.Text = exch;
                // 'I' and 'X' both produce the SIP layout and show "SIP" in the combo. A later
                // send therefore treats an 'X' placement as SIP.
                if (chSIPSWPIndicator == Convert.ToChar("I") || chSIPSWPIndicator == Convert.ToChar("X"))
                {
                    cboSIPSWP.Text = "SIP";
                    pnlRedeem.Visible = false;
                    txtMinPurAmt.Enabled = false;
                    txtMaxPurAmt.Enabled = false;
                    txtPurchaseMultiple.Enabled = false;
                    pnlPurchase.Visible = true;
                    pnlPurchase.BackColor = clsVariables.buyColor;

                    cboSIPSWP.Enabled = false;
                    txtCutoff.Enabled = false;
                    txtFaceVal.Enabled = false;
                }
                else if (chSIPSWPIndicator == Convert.ToChar("W"))
                {
                    // Any indicator other than 'I', 'X' or 'W' leaves the panels and the combo as
                    // they were.
                    cboSIPSWP.Text = "SWP";
                    pnlPurchase.Visible = false;
                    pnlRedeem.Visible = true;
                    pnlRedeem.BackColor = clsVariables.sellColor;
                    // Moves the redeem panel onto the hidden purchase panel's position so the two
                    // share one area.
                    pnlRedeem.Top = pnlPurchase.Top;
                    pnlRedeem.Left = pnlPurchase.Left;
                    txtMinRdmAmt.Enabled = false;
                    txtMinUnits.Enabled = false;

                    cboSIPSWP.Enabled = false;
                }
                txtSchID.Text = lsSchemeId;
                txtSchemeName.Text = lsSchemeName;
                PropAMCId = lsAMCId;

                string schemeName = "";

                // UCC data is loaded only when clsVariables.gnOrderType is not 2. User type 'O'
                // sends a request, user type 'T' fills the list locally from the client ID, and
                // other types skip this step.
                if(clsVariables.gnOrderType != 2 && clsBALCommon.gobjclsLogin.UserType == 'O')
                {
                    SendClientUCCReq();
                }
                else if (clsVariables.gnOrderType != 2 && clsBALCommon.gobjclsLogin.UserType == 'T')
                {
                    PopulateUCC(txtClientId.Text.Trim());
                }


                DataRow[] dr = null;
                // Defaults to "Online". The value stays Online when the scheme has no row in the
                // exchange time table.
                msMode = "Online";
                // Single quotes are doubled for DataTable.Select, so a scheme ID "AB'C" is
                // filtered as 'AB''C'. Any exchange other than "NSE" uses the BSE table.
                if (cboExch.Text.Trim() == "NSE")
                    dr = clsVariables.tblNseExchSeriesOpTime.Select(string.Format("MSM_SCHEME_ID = '{0}'", txtSchID.Text.Trim().Replace("'", "''")));
                else
                    dr = clsVariables.tblBseExchSeriesOpTime.Select(string.Format("MSM_SCHEME_ID = '{0}'", txtSchID.Text.Trim().Replace("'", "''")));
                if (dr != null && dr.Length > 0)
                {
                    // Each time is formatted to HH:mm:ss and parsed back, so only the time of day
                    // is compared.
                    DateTime lsStartTime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(dr[0]["MEST_START_TIME"].ToString())));
                    DateTime lsendtime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", Convert.ToDateTime(dr[0]["MEST_END_TIME"].ToString())));
                    DateTime lsNowtime = Convert.ToDateTime(string.Format("{0:HH:mm:ss}", DateTime.Now));
                    // The session label is compared case-insensitively. When it reads "Open", the
                    // order is online only strictly inside the window. With a 09:00:00 to 15:00:00
                    // window, 10:30 is Online, but 09:00:00 itself is OffMarket.
                    if (lblSession.Text.ToUpper() != "Open".ToUpper())
                    {
                        // always trade in offmarket
                        msMode = "OffMarket";
                    }
                    else if (lsNowtime.TimeOfDay > lsStartTime.TimeOfDay && lsNowtime.TimeOfDay < lsendtime.TimeOfDay)
                    {
                        msMode = "Online";
                    }
                    else
                    {
                        msMode = "OffMarket";
                    }
                }

                // The scheme name returned here replaces the one set from the argument above.
                PopulateSIPSWPOrderEntry(lsAMCId.Trim(), lsSchemeId.Trim(), chSIPSWPIndicator, exch, out schemeName);
                txtSchemeName.Text = schemeName;

                // Once unit holdings are loaded, the source is forced to physical and demat can no
                // longer be chosen. The send methods then take the physical branch.
                if(clsVariables.isUnitHoldingLoaded)
                {
                    rdoPhysical.Checked = true;
                    rdoDemat.Checked = false;
                    rdoDemat.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRAVEREL_UI, "frmMFSIPSWPOrderEntry", "PopulateFromPlaceRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, String.Empty, clsConstantsEnums.EnumRequestType.UIRequest);
            }
        }

        #endregion



    }
}

/*
 * Keeps the order entry form's state and sends new MFD orders to the order server. The constructor
 * stores the socket before the controls are built, then applies the shared child form settings and
 * fills the purchase/redeem combo. SubscribeEvents and UnSubscribeEvents attach and detach the
 * same three socket reply handlers and are used as a pair. btnPurcRdm_Click runs
 * InitialValidations, sends a new or modified order according to clsVariables.gnOrderType, then
 * puts the form into a waiting state and starts tmrOrderUnload. SendMFDOrderRequest copies the
 * controls into a fixed-layout OE_MFD_REQUEST, pads each text field to its width, serializes the
 * struct and hands the bytes to the MDI form.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry : Form
    {
        #region .. Private Members ..
        /// <summary>
        /// Set from clsVariables.GetOrderSequenceNo in SendMFDOrderRequest before the packet is
        /// built.
        /// </summary>
        private short OrderSequenceNo;
        private bool mbHoldClicked;
        private Int16 NRIClientSettlementID;
        private string NRISettID;
        /// <summary>
        /// Order number and quantity or amount of the order being modified; btnPurcRdm_Click passes
        /// lnQtyAmt and lnOrderNo to SendModifyMFDOrderRequest when gnOrderType is 2.
        /// </summary>
        public double lnOrderNo;
        public short lnSerNum;
        public double lnQtyAmt;
        public double ldRedempQtyMul;
        // The minimums are kept as the formatted text shown in the boxes.
        private string ldMinRdmAmount = string.Empty;
        private string ldMinRdmUnits = string.Empty;
        // Nominee names of the order being modified; "--" in all three means no nominee.
        private string FirstNomName = string.Empty;
        private string ScdNomName = string.Empty;
        private string TrdNomName = string.Empty;
        private string _AMCID = string.Empty;
        private string _PurcType = string.Empty;
        private long RandomTokenGen;
        private bool tokenRecieved;
        /// <summary>
        /// Source of the three reply events; when it is null, SubscribeEvents and UnSubscribeEvents
        /// do nothing.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        Dictionary<string, string> OrderType = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// The socket is stored before InitializeComponent, so it is ready before any designer
        /// event can run.
        /// </summary>
        public frmMFDOrderEntry(clsSocketLayer socket)
        {
            mobjMatrixSock = socket;
            InitializeComponent();
            // GetFormSettings takes its Form by ref, and this cannot be passed by ref, so the form
            // goes through a local variable.
            Form oForm = this;
            clsUICommon.GetFormSettings(ref oForm, EnumFormWindowType.Child);
            InitializePurcRdmCombo();
        }

        /// <summary>
        /// Attaches the order confirmation, error and folio reply handlers. Call once per load.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // Each += adds another delegate, so calling this twice without
                    // UnSubscribeEvents in between runs every handler twice per reply.
                    mobjMatrixSock.OnInternalOrderConfReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDOrderConfReceived);
                    mobjMatrixSock.OnInternalErrorReceived += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmMFDOrderEntry", "SubscribeEvents", ex);
            }
        }

        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    // A newly created delegate still removes the earlier one, since delegates
                    // compare by target and method; removing one that was never added does
                    // nothing.
                    mobjMatrixSock.OnInternalOrderConfReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDOrderConfReceived);
                    mobjMatrixSock.OnInternalErrorReceived -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnMFDFolioRespReceived -= new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmMFDOrderEntry", "UnSubscribeEvents", ex);
            }
        }

        /// <summary>
        /// Shows or hides the nominee panel by the Yes/No choice, moving the message and buttons
        /// below it and growing or shrinking the form by the panel height.
        /// </summary>
        private void EnabledisableNomineefields()
        {
            bool lbShow = rdbNomineeYes.Checked;
            // New top for the message and buttons: with the panel at Top 200 and Height 120,
            // showing puts them at 320 and hiding puts them at 200.
            int liTop = lbShow ? pnlNominee.Top + pnlNominee.Height : pnlNominee.Top;
            pnlNominee.Visible = lbShow;
            if (lbShow)
                pnlNominee.BackColor = this.BackColor;
            lblErrMsg.Top = liTop;
            btnHold.Top = liTop;
            btnPurcRdm.Top = liTop;
            btnCancel.Top = liTop;
            // The change is relative to the current height, adding or removing one panel height
            // per call.
            base.Height += lbShow ? pnlNominee.Height : -pnlNominee.Height;
            // A new order (or a new folio) starts with empty nominee entries.
            if (!lbShow || (btnPurcRdm.Text != "Modify" && (cboFolio.Text == "" || cboFolio.Text == "New")))
            {
                // Hiding always clears the entries, so a hidden panel leaves "--" names and blank
                // percentages, which SendMFDOrderRequest sends as blanks and zeros.
                cboFirstNomineeName.Text = "--";
                cboSecondNomineeNme.Text = "--";
                cboThirdNomineeName.Text = "--";
                txtFirstNomineeRel.Text = "";
                txtSecondNomineeRel.Text = "";
                txtThirdNomineeRel.Text = "";
                TxtN1Per.Text = "";
                TxtN2Per.Text = "";
                TxtN3Per.Text = "";
                // Focus moves only when the panel has just been shown.
                if (lbShow)
                    cboFirstNomineeName.Focus();
            }
        }

        /// <summary>
        /// Fills the holder type combo; a new order defaults to "Anyone or Survivor".
        /// </summary>
        private void PopulateHolderType()
        {
            // "--" is the no-choice entry; SendMFDOrderRequest sends it as a blank holder type.
            cboHolderType.Items.Add("--");
            cboHolderType.Items.Add("Joint");
            cboHolderType.Items.Add("Anyone or Survivor");
            if (btnPurcRdm.Text != "Modify")
                cboHolderType.SelectedItem = "Anyone or Survivor";
        }

        /// <summary>
        /// Validates the entry and sends the new (gnOrderType 1) or modified (2) order, then waits
        /// for the reply with both buttons disabled.
        /// </summary>
        private void btnPurcRdm_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed validation returns before anything is sent, leaving both buttons
                // enabled.
                if (!InitialValidations())
                    return;

                if (clsVariables.gnOrderType == 1)
                    SendMFDOrderRequest();
                else if (clsVariables.gnOrderType == 2)
                    SendModifyMFDOrderRequest(lnQtyAmt, lnOrderNo);

                // These steps run once the send call returns, even if SendMFDOrderRequest caught
                // and logged an exception and sent nothing.
                lblErrMsg.Text = "WAITING FOR RESPONSE";
                btnPurcRdm.Enabled = false;
                btnCancel.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                // The timer is started last, after the form is already in its waiting state.
                tmrOrderUnload.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.Error, "frmMFDOrderEntry", "btnPurcRdm_Click", ex);
            }
        }

        /// <summary>
        /// Sends a fresh MFD order: the same packet as SendModifyMFDOrderRequest, with the order
        /// entry codes, no order number and serial number 1.
        /// </summary>
        public void SendMFDOrderRequest()
        {
            // Declared outside the try; as a struct it starts with every field at its default,
            // zero numbers and null arrays.
            OE_MFD_REQUEST structRequestOrders = new OE_MFD_REQUEST();
            try
            {
                string lsBlank = string.Empty;
                // The same number goes into the header and into clsVariables.gnMFOrdSequenceNo, so
                // the global also holds the latest MFD send.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
                structRequestOrders.IntReqHeader.SeqNo = OrderSequenceNo;
                structRequestOrders.IntReqHeader.InternalTransCode = -9106;
                structRequestOrders.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                structRequestOrders.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // PadRight fills out to the field width but never shortens: "BSE" becomes six
                // characters, while a client id longer than 12 stays longer.
                structRequestOrders.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                structRequestOrders.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                structRequestOrders.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                structRequestOrders.SchemeId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                // Scheme, AMC, entity and client ids are padded to 30, 30, 12 and 12 characters; a
                // new order sends OldSchemeId as 30 spaces.
                structRequestOrders.OldSchemeId = lsBlank.PadRight(30).ToCharArray();
                structRequestOrders.AmcId = PropAMCId.PadRight(30).ToCharArray();
                structRequestOrders.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                structRequestOrders.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                structRequestOrders.OrderNum = Convert.ToDouble(0);
                structRequestOrders.SerialNum = Convert.ToInt16(1);
                structRequestOrders.NAVValue = clsBALCommon.gobjclsFunction.ConvertToDouble(txtNAV.Text.Trim());
                // SelectedValue must convert to a single char; only 'P' and 'R' fill Amount, Qty
                // and TransType below, and any other value leaves them at their defaults.
                structRequestOrders.PurchRedeem = Convert.ToChar(cboPurcRdm.SelectedValue);
                structRequestOrders.Folio = cboFolio.Text.Trim().PadRight(16).ToCharArray();
                structRequestOrders.Remark = txtRemark.Text.Trim().PadRight(48).ToCharArray();
                // Holder1 is read from cboHolder2 and Holder2 from cboHolder3; "--" becomes blank
                // before padding to 60.
                structRequestOrders.Holder1 = (cboHolder2.Text.Trim() == "--" ? lsBlank : cboHolder2.Text.Trim()).PadRight(60).ToCharArray();
                structRequestOrders.Holder2 = (cboHolder3.Text.Trim() == "--" ? lsBlank : cboHolder3.Text.Trim()).PadRight(60).ToCharArray();
                structRequestOrders.sHolder1Type = (cboHolderType.Text.Trim() == "--" ? lsBlank : cboHolderType.Text.Trim()).PadRight(30).ToCharArray();
                // Both holder type fields refer to one and the same char array.
                structRequestOrders.sHolder2Type = structRequestOrders.sHolder1Type;
                if (structRequestOrders.PurchRedeem == 'P')
                {
                    structRequestOrders.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text);
                    structRequestOrders.Qty = Convert.ToDouble(0);
                    // TransType is the letter padded to five characters, "P    ".
                    structRequestOrders.TransType = ('P').ToString().PadRight(5).ToCharArray();
                }
                if (structRequestOrders.PurchRedeem == 'R')
                {
                    // With neither radio button checked, Amount and Qty keep their default 0 and
                    // only TransType is set.
                    if (rdAmount.Checked)
                    {
                        structRequestOrders.Qty = Convert.ToDouble(0);
                        structRequestOrders.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRdmAmt.Text);
                    }
                    else if (rdUnits.Checked)
                    {
                        // -1 units with a zero amount asks for all units.
                        structRequestOrders.Amount = Convert.ToDouble(0);
                        structRequestOrders.Qty = chkAllUnits.Checked ? Convert.ToDouble(-1) : clsBALCommon.gobjclsFunction.ConvertToDouble(txtUnits.Text);
                    }
                    structRequestOrders.TransType = ('R').ToString().PadRight(5).ToCharArray();
                }
                // gnPurchaseType 2 is an additional purchase into an existing folio.
                structRequestOrders.OrdAddnFlag = clsVariables.gnPurchaseType == 2 ? 'Y' : 'N';
                structRequestOrders.ClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim()).PadRight(2).ToCharArray();
                structRequestOrders.ProductId = 'C';
                structRequestOrders.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim().ToString());
                structRequestOrders.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                structRequestOrders.ReinvestFlag = 'N';
                structRequestOrders.SipRefId = Convert.ToDouble(0);
                structRequestOrders.TransIndicator = 'N';
                // A "--" nominee is sent as 50 spaces; nominee boxes cleared by
                // EnabledisableNomineefields reach this point as "--".
                structRequestOrders.sFirstNominee = (cboFirstNomineeName.Text.Trim() == "--" ? lsBlank : cboFirstNomineeName.Text.Trim()).PadRight(50).ToCharArray();
                structRequestOrders.sSecondNominee = (cboSecondNomineeNme.Text.Trim() == "--" ? lsBlank : cboSecondNomineeNme.Text.Trim()).PadRight(50).ToCharArray();
                structRequestOrders.sThirdNominee = (cboThirdNomineeName.Text.Trim() == "--" ? lsBlank : cboThirdNomineeName.Text.Trim()).PadRight(50).ToCharArray();
                // A blank percentage box is sent as "0"; a box holding 25 is sent as the Int16
                // value 25.
                structRequestOrders.iFirstHoldPer = (Int16)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN1Per.Text.Trim() == string.Empty ? "0" : TxtN1Per.Text.Trim());
                structRequestOrders.iSecondHoldPer = (Int16)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN2Per.Text.Trim() == string.Empty ? "0" : TxtN2Per.Text.Trim());
                structRequestOrders.iThirdHoldPer = (Int16)clsBALCommon.gobjclsFunction.ConvertToInt(TxtN3Per.Text.Trim() == string.Empty ? "0" : TxtN3Per.Text.Trim());
                structRequestOrders.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
                // MsgLength is the marshaled size of the whole struct, set before Twiddle and
                // serialization so that it goes out in the header.
                structRequestOrders.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(structRequestOrders);
                structRequestOrders.Twiddle();
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(structRequestOrders));
            }
            catch (Exception ex)
            {
                // Failures are logged as critical and nothing is sent; btnPurcRdm_Click still
                // shows the waiting state afterwards.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.DeveloperLog, "frmMFDOrderEntry", "SendMFDOrderRequest", ex, string.Empty, EnumCriticality.Critical, EnumRespOutputColor.Red, string.Empty, EnumRequestType.NoRequest);
            }
        }
    }
}

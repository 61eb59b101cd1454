/*
 * Keeps the amount and units boxes of the switch and STP sections in step, builds the binary
 * switch and STP order requests, and handles the replies that come back for them. The text-changed
 * handlers turn an amount into units, or units into an amount, through the NAV in txtLastNavFrom,
 * and disable whichever box they fill. Each request builder takes a new order sequence number,
 * stores it in OrderSequenceNo and a global, fills a fixed-width structure and serializes it to
 * bytes. The reply handlers move onto the UI thread, read the reply and act only when its sequence
 * number equals OrderSequenceNo, so a request must be built before its reply can be matched.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
  public partial class frmSwitchOrder:Form
  {
    private void txtSwitchAmt_TextChanged(object sender,EventArgs e)
    {
      try
      {
        // Any change of amount unticks chkAll, because an amount and an "all units" order cannot
        // both apply.
        chkAll.Checked = false;
        // When txtUnits_TextChanged writes into this box it has already disabled it, so this guard
        // stops the two handlers from feeding each other without end.
        if (txtSwitchAmt.Enabled)
        {
          if (txtSwitchAmt.Text == string.Empty)
          {
            txtUnits.Enabled = true;
            txtSwitchAmt.Enabled = true;
          }
          else if (txtSwitchAmt.Text != string.Empty)
          {
            txtUnits.Text = string.Empty;
          }
          if (!string.IsNullOrEmpty(txtSwitchAmt.Text))
          {
            txtUnits.Enabled = false;
            // For example, amount 1000 with NAV 12.34 gives 81.0372..., shown as 81.04. txtUnits
            // is disabled first so that its own TextChanged skips converting back.
            txtUnits.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtSwitchAmt.Text.Trim()) / Convert.ToDouble(txtLastNavFrom.Text),2,MidpointRounding.AwayFromZero));
          }
          else
          {
            txtUnits.Text = string.Empty;
            txtUnits.Enabled = true;
          }
        }
      }
      catch (Exception EX)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,"frmSwitchOrder","txtSwitchAmt_TextChanged",EX,string.Empty,clsConstantsEnums.EnumCriticality.NonCritical,clsConstantsEnums.EnumRespOutputColor.Red,string.Empty,clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    /// <summary>
    /// Does for the STP pair what txtSwitchAmt_TextChanged does for the switch pair: STP units =
    /// STP amount / NAV, rounded to 2 places away from zero, with the same Enabled guard against
    /// feedback.
    /// </summary>
    private void txtSTPAmt_TextChanged(object sender,EventArgs e)
    {
      try
      {
        chkAll.Checked = false;
        if (txtSTPAmt.Enabled)
        {
          if (txtSTPAmt.Text == string.Empty)
          {
            txtSTPUnits.Enabled = true;
            txtSTPAmt.Enabled = true;
          }
          else if (txtSTPAmt.Text != string.Empty)
          {
            txtSTPUnits.Text = string.Empty;
          }
          if (!string.IsNullOrEmpty(txtSTPAmt.Text))
          {
            txtSTPUnits.Enabled = false;
            txtSTPUnits.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtSTPAmt.Text.Trim()) / Convert.ToDouble(txtLastNavFrom.Text),2,MidpointRounding.AwayFromZero));
          }
          else
          {
            txtSTPUnits.Text = string.Empty;
            txtSTPUnits.Enabled = true;
          }
        }
      }
      catch (Exception EX)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,"frmSwitchOrder","txtSwitchAmt_TextChanged",EX,string.Empty,clsConstantsEnums.EnumCriticality.NonCritical,clsConstantsEnums.EnumRespOutputColor.Red,string.Empty,clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    /// <summary>
    /// Turns typed switch units into an amount: amount = units × NAV, rounded to 2 places away from
    /// zero. It is the reverse of txtSwitchAmt_TextChanged, and each handler disables the other box
    /// before writing into it.
    /// </summary>
    private void txtUnits_TextChanged(object sender,EventArgs e)
    {
      try
      {
        // Clearing this box from chkAll_CheckedChanged also passes through here and unticks
        // chkAll, which is why that handler ticks it again afterwards.
        if (chkAll.Checked)
          chkAll.Checked = false;
        if (txtUnits.Enabled)
        {
          if (txtUnits.Text == string.Empty)
          {
            txtSwitchAmt.Enabled = true;
            txtUnits.Enabled = true;
          }
          else if (txtUnits.Text != string.Empty)
          {
            txtSwitchAmt.Text = string.Empty;
          }
          if (!string.IsNullOrEmpty(txtUnits.Text))
          {
            txtSwitchAmt.Enabled = false;
            // For example, 81.04 units with NAV 12.34 gives 1000.0336, shown as 1000.03. Because
            // of rounding, a round trip may not give back the amount first typed.
            txtSwitchAmt.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtUnits.Text.Trim()) * Convert.ToDouble(txtLastNavFrom.Text),2,MidpointRounding.AwayFromZero));
          }
          else
          {
            txtSwitchAmt.Text = string.Empty;
            txtSwitchAmt.Enabled = true;
          }
        }
      }
      catch (Exception EX)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,"frmSwitchOrder","txtSwitchAmt_TextChanged",EX,string.Empty,clsConstantsEnums.EnumCriticality.NonCritical,clsConstantsEnums.EnumRespOutputColor.Red,string.Empty,clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    /// <summary>
    /// Reverse conversion for the STP pair: STP amount = STP units × NAV, rounded to 2 places away
    /// from zero. It disables txtSTPAmt before writing so that txtSTPAmt_TextChanged does not
    /// convert back.
    /// </summary>
    private void txtSTPUnits_TextChanged(object sender,EventArgs e)
    {
      try
      {
        if (chkAll.Checked)
          chkAll.Checked = false;
        if (txtSTPUnits.Enabled)
        {
          if (txtSTPUnits.Text == string.Empty)
          {
            txtSTPAmt.Enabled = true;
            txtSTPUnits.Enabled = true;
          }
          else if (txtSTPUnits.Text != string.Empty)
          {
            txtSTPAmt.Text = string.Empty;
          }
          if (!string.IsNullOrEmpty(txtSTPUnits.Text))
          {
            txtSTPAmt.Enabled = false;
            txtSTPAmt.Text = Convert.ToString(Math.Round(Convert.ToDouble(txtSTPUnits.Text.Trim()) * Convert.ToDouble(txtLastNavFrom.Text),2,MidpointRounding.AwayFromZero));
          }
          else
          {
            txtSTPAmt.Text = string.Empty;
            txtSTPAmt.Enabled = true;
          }
        }
      }
      catch (Exception EX)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,"frmSwitchOrder","txtSwitchAmt_TextChanged",EX,string.Empty,clsConstantsEnums.EnumCriticality.NonCritical,clsConstantsEnums.EnumRespOutputColor.Red,string.Empty,clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    /// <summary>
    /// Builds and serializes the STP order request from the form's fields. Any failure, such as
    /// non-numeric NAV or period text or an empty frequency, is logged, and null is returned
    /// instead of bytes. Each call takes a new sequence number, even when it then fails.
    /// </summary>
    public byte[] SendSTPOrderRequest()
    {
      byte[] returnValue = null;
      InteractiveStructure.STP_MFD_REQUEST objMFOrder = new InteractiveStructure.STP_MFD_REQUEST();
      string strFolio = string.Empty;
      string strClientType = string.Empty;
      try
      {
        strClientType = clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId.Text.Trim());
        objMFOrder.Folio = strFolio.PadRight(17).ToCharArray();
        // The new number is kept both on the form and in a global. OnMFD_STPOrderConfReceived and
        // OnInternalErrorReceived compare reply sequence numbers with OrderSequenceNo to pick out
        // replies for this order.
        this.OrderSequenceNo = clsVariables.GetOrderSequenceNo();
        clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
        objMFOrder.IntRespHeader.SeqNo = OrderSequenceNo;
        objMFOrder.IntRespHeader.InternalTransCode = -9141;
        objMFOrder.IntRespHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
        objMFOrder.IntRespHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
        objMFOrder.IntRespHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
        objMFOrder.IntRespHeader.Segment = Convert.ToString('M').ToCharArray();
        objMFOrder.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
        objMFOrder.OldSchemeId = PropSchemeId.Trim().PadRight(30).ToCharArray();
        objMFOrder.SchemeId = PropSchemeIdNew.Trim().PadRight(30).ToCharArray();
        objMFOrder.AmcId = PropAmcId.Trim().PadRight(30).ToCharArray();
        objMFOrder.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
        objMFOrder.ClientId = this.txtClientId.Text.Trim().PadRight(12).ToCharArray();
        objMFOrder.OrderNum = Convert.ToDouble(0);
        objMFOrder.SerialNum = Convert.ToInt16(1);
        objMFOrder.SipSwpInd = Convert.ToChar("T");
        objMFOrder.SipType = 'A';
        objMFOrder.NAVValue = Convert.ToDouble(this.txtLastNavFrom.Text.Trim());
        objMFOrder.StartDate = cboSTPStartDate.Text.Trim().PadRight(20).ToCharArray();
        // Only the first character of the frequency text is sent. Empty combo text makes Substring
        // throw, and the method returns null.
        objMFOrder.FrequencyType = Convert.ToChar(cmbFrequency.Text.Trim().Substring(0,1));
        objMFOrder.FreqIntv = 1;
        objMFOrder.Sipstatus = 'A';
        objMFOrder.Validperiod = Convert.ToInt32(cmbSTPPeriod.Text.Trim());
        // An account type is derived from the settlement type only when the global client type is
        // "NR"; for all other types it is 0.
        if (clsVariables.gstrOWSClientType == "NR")
        {
          objMFOrder.AccType = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text);
        }
        else
        {
          objMFOrder.AccType = 0;
        }
        objMFOrder.BuyOrSell = ' ';
        objMFOrder.Folio = Folio.Trim().PadRight(16).ToCharArray();
        // Amount takes priority: if the STP amount box has text, Qty is 0 and the amount is sent.
        // If not, units or chkAll give Amount 0 and a quantity. When no box is filled and chkAll
        // is clear, neither field is assigned here.
        if (this.txtSTPAmt.Text.Trim() != string.Empty)
        {
          objMFOrder.Qty = Convert.ToDouble(0);
          objMFOrder.Amount = Convert.ToDouble(txtSTPAmt.Text.Trim());
        }else if (this.txtSTPUnits.Text.Trim() != string.Empty ||this.chkAll.Checked)
        {
          objMFOrder.Amount = Convert.ToDouble(0);
          if (chkAll.Checked)
          {
            // A ticked chkAll sends -1 in Qty instead of a unit count.
            objMFOrder.Qty = System.Convert.ToDouble(-1);
          }
          else
          {
            objMFOrder.Qty = Convert.ToDouble(this.txtSTPUnits.Text.Trim());
          }         
        }
        objMFOrder.TransType = "SW".PadRight(5).ToCharArray();
        objMFOrder.OrdAddnFlag = 'N';
        objMFOrder.ClientType = strClientType.PadRight(2).ToCharArray();
        objMFOrder.ProductId = 'C';
        objMFOrder.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(this.cboSettType.Text.Trim().ToString());
        objMFOrder.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
        objMFOrder.ReinvestFlag = 'N';
        objMFOrder.SipRefId = Convert.ToDouble(0);
        objMFOrder.TransIndicator = 'W';
        objMFOrder.IpAddress = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
        if (txtRemarks.Text.Trim() == null || txtRemarks.Text.Trim() ==  string.Empty)
        {
          txtRemarks.Text = "";
        }
        // The remark is trimmed and then padded to 48 characters. PadRight only pads, so longer
        // text keeps its full length.
        objMFOrder.Remark = this.txtRemarks.Text.Trim().PadRight(48).ToCharArray();
        // The header length is the marshaled size of the whole structure and is cast to short. It
        // is set after every other field and before Twiddle and serialization.
        objMFOrder.IntRespHeader.MsgLength = (short)(Marshal.SizeOf(objMFOrder));
        objMFOrder.Twiddle();
        // The steps stay in this order: fields, then MsgLength, then Twiddle, then RawSerialize,
        // which produces the bytes that are returned.
        returnValue = clsBALCommon.RawSerialize(objMFOrder);
      }
      catch (Exception ex)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,"frmSwitchOrder","SendSTPOrderRequest",ex,string.Empty,clsConstantsEnums.EnumCriticality.NonCritical,clsConstantsEnums.EnumRespOutputColor.Red,string.Empty,clsConstantsEnums.EnumRequestType.Trigger);
      }

      return returnValue;
    }

    /// <summary>
    /// Builds the switch order request the same way as SendSTPOrderRequest, but on an
    /// OE_MFD_REQUEST with a different internal transaction code and no STP schedule fields. It
    /// takes the switch amount and units boxes and the folio chosen in cboFolioFrom, and returns
    /// null after logging on any failure.
    /// </summary>
    public byte[] SendSwitchOrderRequest()
    {
      byte[] returnValue = null;
      InteractiveStructure.OE_MFD_REQUEST objMFOrder = new InteractiveStructure.OE_MFD_REQUEST();
      string strFolio = string.Empty;
      string strClientType = string.Empty;
      try
      {
        strClientType = clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId.Text.Trim());
        objMFOrder.Folio = strFolio.PadRight(17).ToCharArray();
        // This replaces OrderSequenceNo, so a reply to an earlier request from this form will no
        // longer match.
        this.OrderSequenceNo = clsVariables.GetOrderSequenceNo();
        clsVariables.gnMFOrdSequenceNo = OrderSequenceNo;
        objMFOrder.IntReqHeader.SeqNo = OrderSequenceNo;
        objMFOrder.IntReqHeader.InternalTransCode = -9106;
        objMFOrder.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
        objMFOrder.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
        objMFOrder.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
        objMFOrder.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
        objMFOrder.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
        objMFOrder.OldSchemeId = PropSchemeId.Trim().PadRight(30).ToCharArray();
        objMFOrder.SchemeId = PropSchemeIdNew.Trim().PadRight(30).ToCharArray();
        objMFOrder.AmcId = PropAmcId.Trim().PadRight(30).ToCharArray();
        objMFOrder.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
        objMFOrder.ClientId = this.txtClientId.Text.Trim().PadRight(12).ToCharArray();
        objMFOrder.OrderNum = Convert.ToDouble(0);
        objMFOrder.SerialNum = Convert.ToInt16(1);
        objMFOrder.NAVValue = Convert.ToDouble(this.txtLastNavFrom.Text.Trim());
        objMFOrder.PurchRedeem = ' ';
        objMFOrder.Folio = cboFolioFrom.Text.Trim().PadRight(16).ToCharArray();
          // The same choice as in the STP builder: a non-empty amount sends Qty 0; if not, units
          // or chkAll send Amount 0, with Qty -1 when chkAll is ticked.
          if (this.txtSwitchAmt.Text.Trim() != string.Empty)
        {
          objMFOrder.Qty = Convert.ToDouble(0);
          objMFOrder.Amount = Convert.ToDouble(txtSwitchAmt.Text.Trim());
        }
        else if (this.txtUnits.Text.Trim() != string.Empty || this.chkAll.Checked)
        {
          objMFOrder.Amount = Convert.ToDouble(0);
          if (chkAll.Checked)
          {
            objMFOrder.Qty = System.Convert.ToDouble(-1);
          }
          else
          {
            objMFOrder.Qty = Convert.ToDouble(this.txtUnits.Text.Trim());
          }
        }
        objMFOrder.TransType = "SW".PadRight(5).ToCharArray();
        objMFOrder.OrdAddnFlag = 'N';
        objMFOrder.ClientType = strClientType.PadRight(2).ToCharArray();
        objMFOrder.ProductId = 'C';
        objMFOrder.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(this.cboSettType.Text.Trim().ToString());
        objMFOrder.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
        objMFOrder.ReinvestFlag = 'N';
        objMFOrder.SipRefId = Convert.ToDouble(0);
        objMFOrder.TransIndicator = 'W';
        objMFOrder.UserIpAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
        if (txtRemarks.Text.Trim() == null || txtRemarks.Text.Trim() ==  string.Empty)
        {
          txtRemarks.Text = "";
        }
        objMFOrder.Remark = this.txtRemarks.Text.Trim().PadRight(48).ToCharArray();
        // MsgLength comes from the marshaled size and must be set before Twiddle and RawSerialize,
        // as in the STP builder.
        objMFOrder.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(objMFOrder));
        objMFOrder.Twiddle();
        returnValue = clsBALCommon.RawSerialize(objMFOrder);
      }
      catch (Exception ex)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSwitchOrder", "SendSwitchOrderRequest", ex, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Trigger);
      }

      return returnValue;
    }

    /// <summary>
    /// Handles a confirmation or rejection of the STP order. A call from another thread is
    /// re-posted through Invoke and returns at once, and the work then runs on the UI thread.
    /// Replies whose sequence number differs from OrderSequenceNo are ignored.
    /// </summary>
    public void OnMFD_STPOrderConfReceived(byte[] data)
    {
      string strMessage = string.Empty;
      try
      {
        if (InvokeRequired)
        {
          this.Invoke(new ORSResp1(OnMFD_STPOrderConfReceived), new object[] { data });
          return;
        }
        InteractiveStructure.INT_ERRORRESPONCESEND objError = new InteractiveStructure.INT_ERRORRESPONCESEND();
        objError = (InteractiveStructure.INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data, 0, objError.GetType());
        objError.Twiddle();
        if (objError.IntRespHeader.SeqNo == this.OrderSequenceNo)
        {
          // A matching reply stops the unload timer and enables the form again, whether it reports
          // success or failure.
          tmrOrderUnload.Enabled = false;
          clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = true;
          // ErrorId 0 means success: the message is shown, the form is closed, and the global form
          // reference and loaded flag are cleared so that a new switch form can be opened.
          if (objError.IntRespHeader.ErrorId == 0)
          {
            MessageBox.Show(objError.ErrorMessage.ToString().Trim(),"OBDAVIO BaNCS Securities Trading",MessageBoxButtons.OK);
            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();
            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
            clsVariables.isSwitchOrderLoaded = false;
            strMessage = objError.ErrorMessage.ToString().Trim();
          }
          else if (objError.IntRespHeader.ErrorId != 0)
          {
            // A message starting "R|" carries a shortfall. For example, "R|12.5" stores 12.5 in
            // gdFundsQty and shows "You are falling short of 12.5 units...". A message shorter
            // than two characters makes Substring throw; the catch logs it, and the buttons below
            // keep their state.
            if (objError.ErrorMessage.Trim().ToUpper().Substring(0,2) == "R|")
            {
              clsVariables.gdFundsQty = Convert.ToDouble(objError.ErrorMessage.Trim().ToUpper().Substring(2));
              lblError.Text = "You are falling short of " + clsVariables.gdFundsQty.ToString() + " units to complete this transaction.";
              strMessage = lblError.Text.Trim();
            }
            else
            {
              lblError.Text = objError.ErrorMessage.ToString().Trim();
              strMessage = lblError.Text.Trim();
            }
          }
          // The final message goes to the system message log, and Confirm, Cancel and the cursor
          // are restored for another attempt.
          clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);
          this.btnConfirm.Enabled = true;
          this.btnCancel.Enabled = true;
          this.Cursor = Cursors.Default;
        }
      }
      catch (Exception ex)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSwitchOrder", "OnMFDOrderConfReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    /// <summary>
    /// Handles the reply to a switch order in the same way as OnMFD_STPOrderConfReceived: it
    /// marshals to the UI thread, matches the sequence number, closes the form on ErrorId 0, and
    /// otherwise shows the error or the "R|" shortfall in units.
    /// </summary>
    public void OnMFDOrderConfReceived(byte[] data)
    {
      string strMessage = string.Empty;
      try
      {
        if (InvokeRequired)
        {
          this.Invoke(new ORSResp1(OnMFDOrderConfReceived), new object[] { data });
          return;
        }
        InteractiveStructure.INT_ERRORRESPONCESEND objError = new InteractiveStructure.INT_ERRORRESPONCESEND();
        objError = (InteractiveStructure.INT_ERRORRESPONCESEND)clsVariables.RawDeserialize(data,0,objError.GetType());
        objError.Twiddle();
        if (objError.IntRespHeader.SeqNo == this.OrderSequenceNo)
        {
          tmrOrderUnload.Enabled = false;
          clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = true;
          if (objError.IntRespHeader.ErrorId == 0)
          {
            MessageBox.Show(objError.ErrorMessage.ToString().Trim(),"OBDAVIO BaNCS Securities Trading",MessageBoxButtons.OK);
            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Close();
            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
            clsVariables.isSwitchOrderLoaded = false;
            strMessage = objError.ErrorMessage.ToString().Trim();
          }
          else if (objError.IntRespHeader.ErrorId != 0)
          {
            if (objError.ErrorMessage.Trim().ToUpper().Substring(0,2) == "R|")
            {
              clsVariables.gdFundsQty = Convert.ToDouble(objError.ErrorMessage.Trim().ToUpper().Substring(2));
              lblError.Text = "You are falling short of " + clsVariables.gdFundsQty.ToString() + " units to complete this transaction.";
              strMessage = lblError.Text.Trim();
            }
            else
            {
              lblError.Text = objError.ErrorMessage.ToString().Trim();
              strMessage = lblError.Text.Trim();
            }
          }
          clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);
          this.btnConfirm.Enabled = true;
          this.btnCancel.Enabled = true;
          this.Cursor = Cursors.Default;
        }
      }
      catch (Exception ex)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSwitchOrder", "OnMFDOrderConfReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    /// <summary>
    /// Handles internal error replies. The whole structure is logged before the sequence check, so
    /// errors for other orders are logged too, but only a matching sequence number changes the
    /// form.
    /// </summary>
    public void OnInternalErrorReceived(byte[] data)
    {
      string strMessage = string.Empty;
      try
      {
        if (InvokeRequired)
        {
          this.Invoke(new ORSResp1(OnInternalErrorReceived), new object[] { data });
          return;
        }
        InteractiveStructure.INT_ERRORRESPONCESEND intError = new InteractiveStructure.INT_ERRORRESPONCESEND();
        intError = (InteractiveStructure.INT_ERRORRESPONCESEND) clsVariables.RawDeserialize(data, 0, intError.GetType());
        intError.Twiddle();
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSwitchOrder:OnInternalErrorReceived", clsBALCommon.gobjclsFunction.StructureToString(intError));
        if (intError.IntRespHeader.SeqNo == this.OrderSequenceNo)
        {
          // A "W|" message reports insufficient units. For example, "W|3.25" stores 3.25 and shows
          // "Units Insufficient By 3.25". Hold and hold-cancel are offered unless rdoPhysical is
          // checked. In this branch the unload timer keeps running and the form is not enabled
          // again.
          if (intError.ErrorMessage.Trim().ToUpper().Substring(0,2) == "W|")
          {
            clsVariables.gdFundsQty = Convert.ToDouble(intError.ErrorMessage.Trim().ToUpper().Substring(2));
            lblError.Text ="Units Insufficient By " + clsVariables.gdFundsQty.ToString();
            if (this.rdoPhysical.Checked)
            {
              this.btnHold.Visible = false;
              this.btnHold.Enabled = false;
              this.btnHoldCncl.Visible = false;
              this.btnHoldCncl.Enabled = false;
            }
            else
            {
              this.btnHold.Visible = true;
              this.btnHold.Enabled = true;
              this.btnHoldCncl.Visible = true;
              this.btnHoldCncl.Enabled = true;
            }
            strMessage = lblError.Text.Trim();
            
          }
          else
          {
            // Any other internal error ends the wait: the timer stops, the form is enabled again,
            // and the raw message is shown.
            tmrOrderUnload.Enabled = false;
            clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF.Enabled = true;
            lblError.Text = intError.ErrorMessage.ToString().Trim();
            strMessage = intError.ErrorMessage.ToString().Trim();
          }
          // Both branches log the message and enable Confirm and Cancel again so that the user can
          // respond.
          clsBALCommon.gobjclsSystemMessages.SendSystemMessage(strMessage);
          this.btnConfirm.Enabled = true;
          this.btnCancel.Enabled = true;
          this.Cursor = Cursors.Default;
        }
      }
      catch (Exception ex)
      {
        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmSwitchOrder", "OnInternalErrorReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.NonCritical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Trigger);
      }
    }
    
    /// <summary>
    /// Ticking "all" clears the switch units and amount boxes; clearing the tick enables both boxes
    /// again. The STP boxes are not touched here.
    /// </summary>
    private void chkAll_CheckedChanged(object sender, EventArgs e)
    {
      if (chkAll.Checked)
      {
        this.txtUnits.Text = string.Empty;
        this.txtSwitchAmt.Text = string.Empty;
        // Clearing boxes that held text raises their TextChanged handlers, which untick chkAll.
        // This line ticks it again. The re-entrant call finds both boxes already empty, so it
        // stops.
        this.chkAll.Checked = true;
      }
      else
      {
        this.txtUnits.Enabled = true;
        this.txtSwitchAmt.Enabled = true;
      }
    }

    /// <summary>
    /// Limits txtUnits to digits, one decimal point and backspace. Once four digits follow the
    /// point, keys are accepted only with the caret at or before the point. For example, in
    /// "12.3456" with the caret at the end, '7' is rejected; with the caret at index 1 it is
    /// accepted, giving "172.3456".
    /// </summary>
    private void txtUnits_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9.\b]"))
      {
        e.Handled = false;
      }
      else
      {
        e.Handled = true;
      }
      // The checks below override the first decision only when the text already holds a point: a
      // second '.' is always rejected, and backspace is always allowed, even at four decimals.
      if (txtUnits.Text.Contains("."))
      {
        // The pattern matches only text that ends with exactly four digits after a single point,
        // so fewer decimals leave typing after the point open.
        if (System.Text.RegularExpressions.Regex.IsMatch(txtUnits.Text, @"^\d*\.\d{4}$"))
        {
          int ind = txtUnits.Text.IndexOf(".");
          if ((txtUnits.SelectionStart <= ind))
          {
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
            {
              e.Handled = false;
            }
            else
            {
              e.Handled = true;
            }
          }
          else
          {
            e.Handled = true;
          }
        }
        if (e.KeyChar.ToString() == ".")
        {
          e.Handled = true;
        }
        if (e.KeyChar.ToString() == "\b")
        {
          e.Handled = false;
        }
      }
    }

    /// <summary>
    /// Applies the same rules to txtSTPUnits: digits, one point and backspace, and at four decimals
    /// only keys at or before the point are accepted.
    /// </summary>
    private void txtSTPUnits_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9.\b]"))
      {
        e.Handled = false;
      }
      else
      {
        e.Handled = true;
      }
      // As in txtUnits_KeyPress, once a point is present a further '.' is refused and backspace is
      // always allowed.
      if (txtSTPUnits.Text.Contains("."))
      {
        if (System.Text.RegularExpressions.Regex.IsMatch(txtSTPUnits.Text, @"^\d*\.\d{4}$"))
        {
          int ind = txtSTPUnits.Text.IndexOf(".");
          if ((txtSTPUnits.SelectionStart <= ind))
          {
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[0-9 \b]"))
            {
              e.Handled = false;
            }
            else
            {
              e.Handled = true;
            }
          }
          else
          {
            e.Handled = true;
          }
        }
        if (e.KeyChar.ToString() == ".")
        {
          e.Handled = true;
        }
        if (e.KeyChar.ToString() == "\b")
        {
          e.Handled = false;
        }
      }
    }
  }
}

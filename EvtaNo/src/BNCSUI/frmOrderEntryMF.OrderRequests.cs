/*
 * Builds, serializes and sends mutual-fund order requests from this order-entry form, and handles
 * the form's validation, prefill and client and DP account events. SendOrderRequest and
 * SendModifyOrderRequest each fill an InteractiveStructure.OE_MF_REQUEST from the form's controls
 * and from shared state in clsVariables and clsBALCommon. Each then calls Twiddle, turns the
 * struct into bytes with RawSerialize, hands them to SendDataToOrs on the MDI form and returns
 * them. Both builders draw a new order sequence number and store it in the shared
 * clsVariables.gnMFOrdSequenceNo. InitialValidations checks the fields those builders read and is
 * separate from them, since they do no validation of their own. The Populate methods copy exchange
 * and scheme values from other grids or the query form, and the event handlers refresh KYC,
 * settlement type and DP account fields when the client, transaction mode or DP name changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : Form
    {
        #region "Methods"

        /// <summary>
        /// This will construct the request structure of Fresh order entry
        /// </summary>
        public byte[] SendOrderRequest()
        {
            // buffer stays null if any step below throws before serialization, and the catch only
            // logs, so a null return means no bytes were built or sent.
            byte[] buffer = null;
            InteractiveStructure.OE_MF_REQUEST  gstruSwitchMF;
            gstruSwitchMF = new InteractiveStructure.OE_MF_REQUEST();
            String lsFolio = String.Empty;
            String[] DPCode = null;
            try
            {
                // Folio starts as 17 spaces, because an empty string is padded to width 17. Later
                // branches and the cboFolio assignment near the end overwrite it.
                gstruSwitchMF.Folio = lsFolio.PadRight(17).ToCharArray();
                // Every call draws a new sequence number, keeps it on the form and in the shared
                // gnMFOrdSequenceNo, and stamps it into the header. A request that later fails to
                // build has still used up its number.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = this.OrderSequenceNo;
                gstruSwitchMF.IntReqHeader.SeqNo = this.OrderSequenceNo;

                #region "Demo Session Handling"
                // Only for these two organisation codes with an operator user does the session
                // label choose the transaction code, with SessionType 'O' when the session is not
                // open and 'N' when it is. Other users in those organisations get the normal code
                // with 'N'. Outside them SessionType is left at its default value.
                if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // Both sides are upper-cased, so a label reading "open", "Open" or "OPEN"
                        // all count as an open session.
                        if (this.lblSession.Text.ToUpper() != "Open".ToUpper())
                        {
                            gstruSwitchMF.IntReqHeader.InternalTransCode = -5112;
                            gstruSwitchMF.SessionType = 'O';
                        }
                        else
                        {
                            gstruSwitchMF.IntReqHeader.InternalTransCode = -5102;
                            gstruSwitchMF.SessionType = 'N';
                        }
                    }
                    else
                    {
                        gstruSwitchMF.IntReqHeader.InternalTransCode = -5102;
                        gstruSwitchMF.SessionType = 'N';
                    }
                }
                else
                {
                    gstruSwitchMF.IntReqHeader.InternalTransCode = -5102;
                }
                #endregion

                // The header carries the login ID converted to an int and the user type converted
                // to a char array.
                gstruSwitchMF.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                gstruSwitchMF.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Fixed-width char fields are filled by trimming the text and right-padding it
                // with spaces; for example "BSE" becomes "BSE   " for width 6. PadRight never
                // shortens, so text longer than the width is passed on at its full length.
                gstruSwitchMF.IntReqHeader.ExcgId = this.cboExch.Text.Trim().PadRight(6).ToCharArray();
                gstruSwitchMF.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The fresh-order constant goes here, while the modify builder uses
                // CONST_ORDER_MODIFY_INTERNAL instead.
                gstruSwitchMF.ExchTcode = clsConstantsEnums.CONST_ORDER_INTERNAL;
                gstruSwitchMF.SecurityId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                gstruSwitchMF.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                gstruSwitchMF.ClientId = this.txtClientId.Text.Trim().PadRight(12).ToCharArray();
                gstruSwitchMF.Acccode = this.txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                // A blank KYC box sends a single space. Otherwise Convert.ToChar needs the trimmed
                // text to be exactly one character; any other length throws, and the catch then
                // returns null without sending.
                if (this.txtKYC.Text.Trim() == String.Empty)
                {
                    gstruSwitchMF.Kyc = ' ';
                }
                else
                {
                    gstruSwitchMF.Kyc = Convert.ToChar(this.txtKYC.Text.Trim());
                }
                
                // A fresh order always carries order number 0 and serial number 1. The modify
                // builder supplies the existing order number and the next serial instead.
                gstruSwitchMF.OrderNum = Convert.ToDouble(0);
                gstruSwitchMF.SerialNum = Convert.ToInt16(1);
                // Both combo values must convert to a single char. A multi-character string value
                // throws and ends the build.
                gstruSwitchMF.PurchRedeem = Convert.ToChar(this.cboPurcRdm.SelectedValue);
                gstruSwitchMF.PurchaseType = Convert.ToChar(this.cboTxnType.SelectedValue);
                // A purchase carries only the amount typed in txtAmt, with quantity and both
                // original values set to zero. Purchase type 'A' also sets the folio to "0".
                if (gstruSwitchMF.PurchRedeem == 'P')
                {
                    gstruSwitchMF.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtAmt.Text);
                    gstruSwitchMF.OrigAmount = Convert.ToDouble(0);
                    gstruSwitchMF.Qty = Convert.ToDouble(0);
                    gstruSwitchMF.OrigQty = Convert.ToDouble(0);
                    if (gstruSwitchMF.PurchaseType == Convert.ToChar("A"))
                    {
                        lsFolio = "0";
                        gstruSwitchMF.Folio = lsFolio.PadRight(17).ToCharArray();
                    }
                }
                // A redemption carries only the quantity, with a folio of "0" and both amounts set
                // to zero. A PurchRedeem value other than 'P' or 'R' leaves all four amount and
                // quantity fields at their defaults.
                if (gstruSwitchMF.PurchRedeem == 'R')
                {
                    lsFolio = "0";
                    gstruSwitchMF.Folio = lsFolio.PadRight(17).ToCharArray();
                    gstruSwitchMF.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty.Text);
                    gstruSwitchMF.OrigQty = Convert.ToDouble(0);
                    gstruSwitchMF.Amount = Convert.ToDouble(0);
                    gstruSwitchMF.OrigAmount = Convert.ToDouble(0);
                }
                // DpTxnMode comes from the combo here, but the physical branch below forces it to
                // 'P'.
                gstruSwitchMF.DpTxnMode = Convert.ToChar(this.cboTxnMode.SelectedValue);                
                
                gstruSwitchMF.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                // The settlement type combo text is turned into the numeric code by
                // decodeSettlementtype.
                gstruSwitchMF.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(this.cboSettType.Text.Trim().ToString());
                gstruSwitchMF.Remarks = this.txtRemarks.Text.Trim().PadRight(24).ToCharArray();
                gstruSwitchMF.FacilitatorCode = this.txtFacilitatorCode.Text.Trim().PadRight(15).ToCharArray();
                // Marshal.SizeOf measures the struct's layout, not its contents, so the fields
                // assigned after this line do not change MsgLength. The size is narrowed to Int16
                // for the header.
                gstruSwitchMF.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(gstruSwitchMF);
                // For demat, cboDpPhysical text is split on '-': "IN300-12345" gives DPCode
                // "IN300" padded to 12 and DPAccNo "12345" padded to 18. Text with no '-' makes
                // index 1 throw, so the request is neither built nor sent. With neither radio
                // button checked, TxnType and the DP fields keep their defaults.
                if (rdoDemat.Checked)
                {
                    gstruSwitchMF.TxnType = 'D';
                    DPCode = this.cboDpPhysical.Text.Split('-');
                    gstruSwitchMF.DPCode = DPCode[0].Trim().PadRight(12).ToCharArray();
                    gstruSwitchMF.DPAccNo = DPCode[1].Trim().PadRight(18).ToCharArray();
                }
                else if (rdoPhysical.Checked)
                {
                    gstruSwitchMF.TxnType = 'P';
                    gstruSwitchMF.DpTxnMode = 'P';
                }
                gstruSwitchMF.UCC = cboUCC.Text.Trim().PadRight(12).ToCharArray();
                // This assignment comes after every earlier folio value, so the folio sent is
                // always the trimmed, padded text of cboFolio.
                gstruSwitchMF.Folio = cboFolio.Text.Trim().PadRight(17).ToCharArray();
                // Twiddle runs once every field, MsgLength included, has been set, and before
                // RawSerialize turns the struct into bytes.
                gstruSwitchMF.Twiddle();
                buffer = clsBALCommon.RawSerialize(gstruSwitchMF);               
                // buffer is assigned before the send. If SendDataToOrs throws, the catch logs it
                // and the built bytes are still returned.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                // Failures are only logged at debug level with the form and method name. Nothing
                // is shown to the user and nothing is rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "SendOrderRequest", ex,string.Empty);
            }
            return buffer;
        }

        /// <summary>
        /// Builds the same request as SendOrderRequest, but for a modification. lnOrderNumber
        /// becomes OrderNum, and OriginalAmtQty goes into OrigAmount for a purchase or OrigQty for
        /// a redemption. It uses the modify transaction codes and the modify ExchTcode, and returns
        /// null if building fails.
        /// </summary>
        public byte[] SendModifyOrderRequest(double OriginalAmtQty,double lnOrderNumber)
        {
            byte[] buffer = null;
            InteractiveStructure.OE_MF_REQUEST gstruSwitchMF;
            gstruSwitchMF = new InteractiveStructure.OE_MF_REQUEST();
            String lsFolio = String.Empty;
            String[] DPCode = null;
            try
            {

                gstruSwitchMF.Folio = lsFolio.PadRight(17).ToCharArray();

                // A modification also draws a fresh sequence number and publishes it to the shared
                // gnMFOrdSequenceNo.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                clsVariables.gnMFOrdSequenceNo = this.OrderSequenceNo;
                gstruSwitchMF.IntReqHeader.SeqNo = this.OrderSequenceNo;

                #region "Demo Session Handling"
                // The session handling is the same as for a fresh order, with the modify
                // transaction codes in place of the fresh-order ones.
                if ((clsVariables.gstrOrganisation == "LANNELIA") || (clsVariables.gstrOrganisation == "FENSANOR"))
                {
                    if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        if (this.lblSession.Text.ToUpper() != "Open".ToUpper())
                        {
                            gstruSwitchMF.IntReqHeader.InternalTransCode = -5113;
                            gstruSwitchMF.SessionType = 'O';
                        }
                        else
                        {
                            gstruSwitchMF.IntReqHeader.InternalTransCode = -5103;
                            gstruSwitchMF.SessionType = 'N';
                        }
                    }
                    else
                    {
                        gstruSwitchMF.IntReqHeader.InternalTransCode = -5103;
                        gstruSwitchMF.SessionType = 'N';
                    }
                }
                else
                {
                    gstruSwitchMF.IntReqHeader.InternalTransCode = -5103;
                }
                #endregion

                gstruSwitchMF.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                gstruSwitchMF.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                gstruSwitchMF.IntReqHeader.ExcgId = this.cboExch.Text.Trim().PadRight(6).ToCharArray();
                gstruSwitchMF.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                gstruSwitchMF.ExchTcode = clsConstantsEnums.CONST_ORDER_MODIFY_INTERNAL;
                gstruSwitchMF.SecurityId = txtSchID.Text.Trim().PadRight(30).ToCharArray();
                gstruSwitchMF.EntityId = clsVariables.gstrEntityID.PadRight(12).ToCharArray();
                
                gstruSwitchMF.ClientId = this.txtClientId.Text.Trim().PadRight(12).ToCharArray();
                gstruSwitchMF.Acccode = this.txtExchClientId.Text.Trim().PadRight(12).ToCharArray();
                if (this.txtKYC.Text.Trim() == String.Empty)
                {
                    gstruSwitchMF.Kyc = ' ';
                }
                else
                {
                    gstruSwitchMF.Kyc = Convert.ToChar(this.txtKYC.Text.Trim());
                }
                // The serial number is one more than the form's lnSerNum field, so an lnSerNum of
                // 2 sends serial 3. The sum is cast to short.
                gstruSwitchMF.OrderNum = lnOrderNumber;
                gstruSwitchMF.SerialNum = (short)(1 + lnSerNum);
                gstruSwitchMF.PurchRedeem = Convert.ToChar(this.cboPurcRdm.SelectedValue);
                gstruSwitchMF.PurchaseType = Convert.ToChar(this.cboTxnType.SelectedValue);
                if (gstruSwitchMF.PurchRedeem == 'P')
                {
                    gstruSwitchMF.Amount = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtAmt.Text);
                    // For a purchase, the caller's original value is kept as the original amount
                    // next to the newly typed amount.
                    gstruSwitchMF.OrigAmount = OriginalAmtQty;
                    gstruSwitchMF.Qty = Convert.ToDouble(0);
                    gstruSwitchMF.OrigQty = Convert.ToDouble(0);
                    if (gstruSwitchMF.PurchaseType == Convert.ToChar("A"))
                    {
                        lsFolio = "0";
                        gstruSwitchMF.Folio = lsFolio.PadRight(17).ToCharArray();
                    }
                }
                if (gstruSwitchMF.PurchRedeem == 'R')
                {
                    lsFolio = "0";
                    gstruSwitchMF.Folio = lsFolio.PadRight(17).ToCharArray();
                    gstruSwitchMF.Qty = clsBALCommon.gobjclsFunction.ConvertToDouble(this.txtQty.Text);
                    // For a redemption, the caller's original value is kept as the original
                    // quantity next to the newly typed quantity.
                    gstruSwitchMF.OrigQty = OriginalAmtQty;
                    gstruSwitchMF.Amount = Convert.ToDouble(0);
                    gstruSwitchMF.OrigAmount = Convert.ToDouble(0);
                }
                gstruSwitchMF.DpTxnMode = Convert.ToChar(this.cboTxnMode.SelectedValue);
                gstruSwitchMF.SourceFlag = clsBALCommon.gobjclsLogin.UserType;
                if (rdoDemat.Checked)
                {
                    gstruSwitchMF.TxnType = 'D';
                    DPCode = this.cboDpPhysical.Text.Split('-');
                    gstruSwitchMF.DPCode = DPCode[0].Trim().PadRight(12).ToCharArray();
                    gstruSwitchMF.DPAccNo = DPCode[1].Trim().PadRight(18).ToCharArray();
                }
                else if (rdoPhysical.Checked)
                {
                    gstruSwitchMF.TxnType = 'P';
                    gstruSwitchMF.DpTxnMode = 'P';
                }
                gstruSwitchMF.UCC = cboUCC.Text.Trim().PadRight(12).ToCharArray();
                gstruSwitchMF.Folio = cboFolio.Text.Trim().PadRight(17).ToCharArray();
                // Settlement type, remarks and facilitator code are set after the DP fields here.
                // This does not change the bytes, since every field is set before Twiddle and
                // serialization.
                gstruSwitchMF.Settlementtype = clsBALCommon.gobjclsFunction.decodeSettlementtype(this.cboSettType.Text.Trim().ToString());
                gstruSwitchMF.Remarks = this.txtRemarks.Text.Trim().PadRight(24).ToCharArray();
                gstruSwitchMF.FacilitatorCode = this.txtFacilitatorCode.Text.Trim().PadRight(15).ToCharArray();
                // As in the fresh builder, the length reflects the struct layout only.
                gstruSwitchMF.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(gstruSwitchMF);
                gstruSwitchMF.Twiddle();
                buffer = clsBALCommon.RawSerialize(gstruSwitchMF);
                // The bytes go to the order server before the method returns them. If the send
                // throws, the bytes are still returned after logging.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "SendModifyOrderRequest", ex,string.Empty);
            }
            
            return buffer;
        }        

        /// <summary>
        /// This will perform the initial validations
        /// </summary>
        public Boolean InitialValidations()
        {
            // Checks run in a fixed order and stop at the first failure, which puts its message in
            // lblErrMsg and returns false. On success lblErrMsg is not cleared.
            Boolean isSuccess = true;
            if (this.txtSchID.Text.Trim() == String.Empty)
            {
                this.lblErrMsg.Text = "SchemeID cannot be blank";
                isSuccess = false;
                return isSuccess;
            }
            if (this.txtClientId.Text.Trim() == String.Empty)
            {
                this.lblErrMsg.Text = "ClientID cannot be blank";
                isSuccess = false;
                return isSuccess;
            }
            if (this.txtExchClientId.Text.Trim() == String.Empty)
            {
                this.lblErrMsg.Text = "ExchClientID cannot be blank";
                isSuccess = false;
                return isSuccess;
            }
            // The check compares the combo's display text, not its SelectedValue. For any text
            // other than PURCHASE or REDEEM, the amount and quantity checks are skipped.
            if (cboPurcRdm.Text.Trim() == "PURCHASE")
            {
                if (this.txtAmt.Text.Trim() == String.Empty)
                {
                    this.lblErrMsg.Text = "Amount can not be blank";
                    isSuccess = false;
                    return isSuccess;
                }
                else if (Convert.ToDouble(this.txtAmt.Text.Trim()) == 0)
                {
                    this.lblErrMsg.Text = "Amount can not be Zero";
                    isSuccess = false;
                    return isSuccess;
                }
            }
            else if (cboPurcRdm.Text.Trim() == "REDEEM")
            {
                // The quantity follows the same blank, then zero, rule as the amount, and
                // non-numeric text throws to the caller in the same way.
                if (this.txtQty.Text.Trim() == String.Empty)
                {
                    this.lblErrMsg.Text = "Quantity can not be blank";
                    isSuccess = false;
                    return isSuccess;
                }
                else if (Convert.ToDouble(this.txtQty.Text.Trim()) == 0)
                {
                    this.lblErrMsg.Text = "Quantity can not be Zero";
                    isSuccess = false;
                    return isSuccess;
                }

            }
            // Reached only when every applicable check has passed.
            return isSuccess;
        }

        /// <summary>
        /// This will populate fresh order window with the MKTWatch row
        /// </summary>
        public void PopulateFromMKTWatch(FarPoint.Win.Spread.FpSpread spr, int Row)
        {
            // Exchange, scheme, amount and quantity are read from fixed column positions of the
            // given row on the active sheet. If the row or a column is out of range, the exception
            // is logged and any fields already copied keep their new values.
            try
            {
                this.cboExch.Text = spr.ActiveSheet.Cells[Row, 0].Text.ToString();
                this.txtSchID.Text = spr.ActiveSheet.Cells[Row, 33].Text.ToString();
                this.txtAmt.Text = spr.ActiveSheet.Cells[Row, 16].Text.ToString().Trim();
                this.txtQty.Text = spr.ActiveSheet.Cells[Row, 24].Text.ToString().Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "PopulateFromMKTWatch", ex,string.Empty);
            }
        }

        /// <summary>
        /// This will populate the fresh order entry window with Pending orders window
        /// </summary>
        public void PopulateFromPendingOrders(FarPoint.Win.Spread.FpSpread spr, int Row)
        {
            // Only exchange and scheme are copied, from columns 2 and 5 of the given row. Amount
            // and quantity keep their current values.
            try
            {
                this.cboExch.Text = spr.ActiveSheet.Cells[Row, 2].Text.ToString();
                this.txtSchID.Text = spr.ActiveSheet.Cells[Row, 5].Text.ToString();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "PopulateFromPendingOrders", ex,string.Empty);
            }
        }

        /// <summary>
        /// This will populate the fresh order entry window with the Query window row
        /// </summary>
        public void PopulateFromQuery()
        {
            // The values are read straight from the query form held by the MDI form. If that form
            // reference is null, the resulting exception is only logged.
            try
            {
                this.cboExch.Text = clsMain.gobjFrmMdi.gobjfrmQueryMF.cmbExcgId.Text;
                this.txtSchID.Text = clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "PopulateFromQuery", ex,string.Empty);
            }
        }

        private void cboTxnMode_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any earlier error message is cleared on every mode change.
                this.lblErrMsg.Text = String.Empty;
                // PHYSICAL enables the folio label, the folio box and the transaction-type combo.
                // The demat modes disable the folio box but leave its label as it is. Any other
                // text changes nothing beyond clearing the message.
                if (this.cboTxnMode.Text == "PHYSICAL")
                {
                    this.lblFolio.Enabled = true;
                    this.txtFolio.Enabled = true;
                    this.cboTxnType.Enabled = true;
                }
                else if ((this.cboTxnMode.Text == "CDSL-DEMAT") || (this.cboTxnMode.Text == "NSDL-DEMAT"))
                {

                    this.txtFolio.Enabled = false;
                    // In demat mode the transaction type stays editable only for a purchase when
                    // the shared order type is MF_ALLAPT_OPENORD; in every other case it is
                    // locked.
                    if (cboPurcRdm.Text == "PURCHASE" && clsVariables.gnOrderType == (int)clsConstantsEnums.EnumOrderType.MF_ALLAPT_OPENORD)
                    {
                        this.cboTxnType.Enabled = true;
                    }
                    else
                    {
                        this.cboTxnType.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "cboTxnMode_SelectedValueChanged", ex,string.Empty);
            }
        }

        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            String strClientType = String.Empty;
            bool isDummy = false;
            string lsukek1 = string.Empty;
            string lsExchClientId = string.Empty;
            string lsKYC = string.Empty;

            try
            {
                // Dependent fields are reset first so that values from a previous client do not
                // survive a failed or blank lookup.
                this.lblErrMsg.Text = String.Empty;
                this.txtKYC.Text = String.Empty;
                this.txtExchClientId.Text= string.Empty;
                // A blank client ID skips the lookup, so all three outputs stay empty and the else
                // branches below run.
                if (txtClientId.Text.Trim() != string.Empty)
                    clsBALCommon.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId, out lsukek1, out lsExchClientId, out lsKYC);

                // The exchange client ID is stored in the form's lsExchClientId field and shown.
                // The box is disabled whether or not an ID was found.
                if (lsExchClientId != String.Empty)
                {
                    this.lsExchClientId = lsExchClientId;
                    this.txtExchClientId.Text = lsExchClientId;
                    this.txtExchClientId.Enabled = false;
                }
                else
                {
                    this.txtExchClientId.Text = string.Empty;
                    this.txtKYC.Text = String.Empty;
                    this.txtExchClientId.Enabled = false;
                }
                // KYC is filled and locked only when the lookup returns it. Otherwise the box
                // stays blank and its enabled state is left unchanged.
                if (lsKYC != string.Empty)
                {
                    this.txtKYC.Text = lsKYC;
                    this.txtKYC.Enabled = false;
                }
                // isNRIClient is true only when the client type returned is exactly "NR".
                if (lsukek1 == "NR")
                {
                    this.isNRIClient = true;
                }
                else
                {
                    this.isNRIClient = false;
                }
                // For operator users, the shared client type is updated only when the lookup
                // returned one, and the bank and DP combos are refilled for this client. For other
                // users, the client is remembered as gsRetainedClient when chkRetain is checked.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (lsukek1 != string.Empty)
                        clsVariables.gstrOWSClientType = lsukek1;
                    clsBALCommon.gobjclsFunction.PopulateBankDetails(ref cboBankName, txtClientId.Text.Trim());
                    clsBALCommon.gobjclsFunction.PopulateDPDetails(ref cboDPName, txtClientId.Text.Trim());
                }
                else
                {
                    if (this.chkRetain.Checked)
                    {
                        clsVariables.gsRetainedClient = this.txtClientId.Text.Trim();
                    }

                }
                // Operators take the type from the shared gstrOWSClientType, which keeps its
                // previous value when this lookup returned an empty type. Other users get the type
                // and the isDummy flag from GetClientType.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    strClientType = clsVariables.gstrOWSClientType;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.GetClientType(this.txtClientId.Text.Trim(), out isDummy, out strClientType);
                }
                // For an NR client, GetNRISettlementType fills cboSettType. An empty return with
                // at least one item shows the combo and its label. Any other result, for example
                // an empty return with zero items, shows the returned text as the error, empties
                // the combo and hides it.
                if (strClientType == "NR")
                {
                   // If the purchase/redeem combo has a null SelectedValue, ToString throws and
                   // the handler stops here after logging.
                   string retValue= clsBALCommon.gobjclsFunction.GetNRISettlementType(ref this.cboSettType, this.cboExch.Text.Trim(), this.cboPurcRdm.SelectedValue.ToString(), 'M', 'C', txtClientId.Text.Trim(), isDummy);
                     if(retValue == string.Empty && this.cboSettType.Items.Count > 0)
                     {
                         cboSettType.Visible = true;
                         this.lblSettType.Visible = true;
                         cboSettType.Enabled = true;
                     }
                     else
                     {
                         this.lblErrMsg.Text = "";
                         this.lblErrMsg.Text = retValue;
                         lblErrMsg.Visible = true;
                         this.cboSettType.Items.Clear();
                         cboSettType.Visible = false;
                         this.lblSettType.Visible = false;
                     }
                }
                else
                {
                    // Clients who are not NR have no settlement type choice, so the combo is
                    // emptied and hidden.
                    this.cboSettType.Items.Clear();
                    this.cboSettType.Visible = false;
                    this.lblSettType.Visible = false;
                }
                // The demat DP combo is emptied after every client change, whatever the client
                // type.
                this.cboDpPhysical.Items.Clear();
                this.cboDpPhysical.Text = String.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "txtClientId_TextChanged", ex,string.Empty);
            }
        }

        private void cboDPName_Click(object sender, EventArgs e)
        {
            // The message is cleared outside the try, before the account list is rebuilt from
            // scratch.
            lblErrMsg.Text = String.Empty;
            try
            {
                cboDPDetails.Items.Clear();
                // Non-resident clients only see their enabled accounts whose residency status matches
                // the decoded settlement type, with the first one preselected. Other clients get
                // their enabled accounts with the one flagged EDD_DEFAULT_AC = 'Y' preselected. If
                // several are flagged, the last one wins, and with none flagged the first row is
                // used.
                if (clsVariables.gstrOWSClientType == "NR")
                {
                    // The settlement type is decoded to a short and compared as text with
                    // EDD_RES_STATUS. The DP name is inserted into the SQL with single quotes
                    // doubled, while the client ID is bound through the @ClientId parameter array.
                    short nndsl = clsBALCommon.gobjclsFunction.decodeSettlementtype(cboSettType.Text.Trim());
                    string str;
                    str = "SELECT EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" +
                    cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' and  EDD_RES_STATUS = '"+nndsl.ToString()+"' AND EDD_EM_ENTITY_ID = @ClientId";
                    object[] clientParam = { txtClientId.Text.Trim() };
                    DataTable dt = new DataTable();
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmOrderEntryMF_DPAccountsNR", str, ref clientParam);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            cboDPDetails.Items.Add(row["EDD_AC_NO"].ToString());
                        }
                    }
                    dt = null;
                    // With no matching rows the list stays empty and no account is selected.
                    if (cboDPDetails.Items.Count > 0)
                    {
                        cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                    }
                }
                else
                {
                    string str = "SELECT EDD_AC_NO, EDD_DEFAULT_AC FROM ENTITY_DP_DETAILS WHERE EDD_DP_CODE = (SELECT DM_DP_CODE FROM DP_MASTER WHERE DM_DP_NAME = '" +
                    cboDPName.Text.ToString().Replace("'", "''") + "') AND EDD_AC_STATUS = 'E' AND EDD_EM_ENTITY_ID = @ClientId";
                    object[] clientParam = { txtClientId.Text.Trim() };
                    DataTable dt = new DataTable();
                    dt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("frmOrderEntryMF_DPAccounts", str, ref clientParam);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // j counts the rows as they are added and i records the position of the
                        // flagged default. With flags N, Y, N, j runs 0, 1, 2 and i ends at 1, so
                        // the second account is shown.
                        int i = 0;
                        int j = 0;
                        bool IsDefaultFound = false;
                        foreach (DataRow row in dt.Rows)
                        {
                            cboDPDetails.Items.Add(row["EDD_AC_NO"].ToString());
                            if (row["EDD_DEFAULT_AC"].ToString() == "Y")
                            {
                                IsDefaultFound = true;
                                i = j;
                            }
                            j++;
                        }

                        if (!IsDefaultFound)
                        {
                            // Items[0] exists here because this branch runs only when at least one
                            // row was added.
                            cboDPDetails.Text = cboDPDetails.Items[0].ToString();
                        }
                        else
                        {
                            cboDPDetails.Text = cboDPDetails.Items[i].ToString();
                        }
                    }

                    dt = null;
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_DEBUG, "frmOrderEntryMF", "cboDPName_Click", ex,string.Empty);
            }
        }

        #endregion
    }
}

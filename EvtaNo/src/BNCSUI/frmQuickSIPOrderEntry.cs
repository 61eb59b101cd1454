using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Quick SIP order entry window: a request made from a quick SIP template (NewRequest), a
    /// request of the quick SIP book to change (CHANGE), or one only shown (DETAIL, view changes).
    /// The template's security, exchange, type and frequency stand; the request's name, client,
    /// amount (not below the template's minimum), period (not below its minimum tenure), start
    /// date and step-up are entered. Submit sends TC_INT_CREATE_EQU_QUICK_SIP or
    /// TC_INT_MODIFY_EQU_QUICK_SIP; the reply is shown and refreshes the quick SIP book.
    /// </summary>
    public partial class frmQuickSIPOrderEntry : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly QuickSIPParameters mobjQuickSipParameters;
        private readonly clsConstantsEnums.EnumSIPRequestType menumSIPType;
        private readonly Label lblName = new Label() { Name = "Name", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly Label lblNameValue = new Label() { Name = "lblNameValue", Bounds = new Rectangle(122, 13, 156, 20) };
        private readonly Label lblRefNo = new Label() { Name = "RefNo", Bounds = new Rectangle(290, 13, 100, 20) };
        private readonly Label lblRefNoValue = new Label() { Name = "lblRefNoValue", Bounds = new Rectangle(394, 13, 140, 20) };
        private readonly Label lblSymbol = new Label() { Name = "Symbol", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly Label lblSymbolValue = new Label() { Name = "lblSymbolValue", Bounds = new Rectangle(122, 39, 156, 20) };
        private readonly Label lblExchange = new Label() { Name = "Exchange", Bounds = new Rectangle(290, 39, 100, 20) };
        private readonly Label lblExchangeValue = new Label() { Name = "lblExchangeValue", Bounds = new Rectangle(394, 39, 140, 20) };
        private readonly Label lblType = new Label() { Name = "Type", Bounds = new Rectangle(8, 65, 110, 20) };
        private readonly Label lblTypeValue = new Label() { Name = "lblTypeValue", Bounds = new Rectangle(122, 65, 156, 20) };
        private readonly Label lblFrequency = new Label() { Name = "Frequency", Bounds = new Rectangle(290, 65, 100, 20) };
        private readonly Label lblFrequencyValue = new Label() { Name = "lblFrequencyValue", Bounds = new Rectangle(394, 65, 140, 20) };
        private readonly Label lblNameRequest = new Label() { Name = "Name_Request", Bounds = new Rectangle(8, 91, 110, 20) };
        private readonly TextBox txtNameRequest = new TextBox() { Name = "txtNameRequest", Bounds = new Rectangle(122, 88, 156, 21), MaxLength = 30, TabIndex = 0 };
        private readonly Label lblClientId = new Label() { Name = "lblClientId", Text = "Client Id", Bounds = new Rectangle(290, 91, 100, 20) };
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(394, 88, 140, 21), CharacterCasing = CharacterCasing.Upper, MaxLength = 12, TabIndex = 1 };
        private readonly Label lblAmount = new Label() { Name = "Amount", Bounds = new Rectangle(8, 117, 110, 20) };
        private readonly TextBox txtAmount = new TextBox() { Name = "txtAmount", Bounds = new Rectangle(122, 114, 156, 21), TabIndex = 2 };
        private readonly Label lblDefaultAmount = new Label() { Name = "DefaultAmount", Bounds = new Rectangle(290, 117, 244, 20) };
        private readonly Label lblPeriod = new Label() { Name = "Period", Bounds = new Rectangle(8, 143, 110, 20) };
        private readonly TextBox txtPeriod = new TextBox() { Name = "txtPeriod", Bounds = new Rectangle(122, 140, 156, 21), MaxLength = 3, TabIndex = 3 };
        private readonly Label lblMinimumPeriod = new Label() { Name = "MinimumPeriod", Bounds = new Rectangle(290, 143, 244, 20) };
        private readonly Label lblStartDate = new Label() { Name = "StartDate", Bounds = new Rectangle(8, 169, 110, 20) };
        private readonly DateTimePicker dtpStartDate = new DateTimePicker() { Name = "dtpStartDate", Bounds = new Rectangle(122, 166, 156, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MMM-yyyy", TabIndex = 4 };
        private readonly Label lblDefaultDate = new Label() { Name = "DefaultDate", Bounds = new Rectangle(290, 169, 244, 20) };
        private readonly Label lblStepUp = new Label() { Name = "StepUp", Bounds = new Rectangle(8, 195, 110, 20) };
        private readonly TextBox txtStepUp = new TextBox() { Name = "txtStepUp", Bounds = new Rectangle(122, 192, 156, 21), MaxLength = 3, TabIndex = 5 };
        private readonly Label lblErrMsg = new Label() { Name = "lblErrMsg", Bounds = new Rectangle(8, 219, 526, 20), ForeColor = Color.Red };
        private readonly Button btnSubmit = new Button() { Name = "btnSubmit", Text = "Submit", Bounds = new Rectangle(8, 245, 90, 25), TabIndex = 6 };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(104, 245, 90, 25), TabIndex = 7 };

        public frmQuickSIPOrderEntry(clsSocketLayer socketLayer, QuickSIPParameters quickSipParameters, clsConstantsEnums.EnumSIPRequestType sipType)
        {
            mobjSocketLayer = socketLayer;
            mobjQuickSipParameters = quickSipParameters;
            menumSIPType = sipType;
            Name = "frmQuickSIPOrderEntry";
            Text = "Quick SIP Order Entry";
            ClientSize = new Size(542, 280);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { lblName, lblNameValue, lblRefNo, lblRefNoValue, lblSymbol, lblSymbolValue, lblExchange, lblExchangeValue, lblType, lblTypeValue,
                lblFrequency, lblFrequencyValue, lblNameRequest, txtNameRequest, lblClientId, txtClientId, lblAmount, txtAmount, lblDefaultAmount, lblPeriod, txtPeriod,
                lblMinimumPeriod, lblStartDate, dtpStartDate, lblDefaultDate, lblStepUp, txtStepUp, lblErrMsg, btnSubmit, btnClose });
            foreach (Label label in new Label[] { lblName, lblRefNo, lblSymbol, lblExchange, lblType, lblFrequency, lblNameRequest, lblAmount, lblPeriod, lblStartDate, lblStepUp })
            {
                label.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmQuickSIPTemplate_" + label.Name);
            }
            lblNameValue.Text = quickSipParameters.TemplateName;
            lblRefNoValue.Text = quickSipParameters.BasketRefID == 0 ? string.Empty : quickSipParameters.BasketRefID.ToString();
            lblSymbolValue.Text = quickSipParameters.SecurityId;
            lblExchangeValue.Text = quickSipParameters.Exchange;
            lblTypeValue.Text = quickSipParameters.SIPType;
            lblFrequencyValue.Text = quickSipParameters.Frequency;
            txtNameRequest.Text = quickSipParameters.BasketName;
            txtClientId.Text = quickSipParameters.ClientId;
            txtAmount.Text = quickSipParameters.Amount.ToString();
            txtPeriod.Text = quickSipParameters.Period.ToString();
            txtStepUp.Text = quickSipParameters.SteupUp.ToString();
            lblDefaultAmount.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmQuickSIPTemplate_DefaultAmount") + " " + quickSipParameters.MinimumAmount;
            lblMinimumPeriod.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmQuickSIPTemplate_MinimumPeriod") + " " + quickSipParameters.MinimumTenure;
            lblDefaultDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmQuickSIPTemplate_DefaultDate") + " " + quickSipParameters.DefaultDate;
            DateTime dtStart;
            if (DateTime.TryParse(quickSipParameters.StartDate, out dtStart)) dtpStartDate.Value = dtStart;
            if (clsBALCommon.gobjclsLogin.UserType != 'T')
            {
                txtClientId.Text = clsVariables.gstrClientId;
                txtClientId.Enabled = false;
            }
            // Details and view-changes only show the request.
            bool blnEditable = sipType == clsConstantsEnums.EnumSIPRequestType.NewRequest || sipType == clsConstantsEnums.EnumSIPRequestType.CHANGE;
            txtNameRequest.Enabled = txtAmount.Enabled = txtPeriod.Enabled = dtpStartDate.Enabled = txtStepUp.Enabled = btnSubmit.Enabled = blnEditable;
            txtAmount.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            txtPeriod.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtStepUp.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            btnSubmit.Click += btnSubmit_Click;
            btnClose.Click += delegate { UnloadForm(); };
            mobjSocketLayer.TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received += mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received;
            FormClosed += delegate
            {
                mobjSocketLayer.TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received -= mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received;
                clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry = null;
            };
        }

        /// <summary>
        /// Sends the request once its name and client are given, its amount is not below the
        /// template's minimum amount and its period not below the minimum tenure.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                double dAmount = clsBALCommon.gobjclsFunction.ConvertToDouble(txtAmount.Text.Trim());
                int intPeriod = clsBALCommon.gobjclsFunction.ConvertToInt(txtPeriod.Text.Trim());
                if (txtNameRequest.Text.Trim() == string.Empty || txtClientId.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "Name and client are mandatory";
                    return;
                }
                if (dAmount < mobjQuickSipParameters.MinimumAmount)
                {
                    lblErrMsg.Text = "Amount cannot be less than " + mobjQuickSipParameters.MinimumAmount;
                    return;
                }
                if (intPeriod < mobjQuickSipParameters.MinimumTenure)
                {
                    lblErrMsg.Text = "Period cannot be less than " + mobjQuickSipParameters.MinimumTenure;
                    return;
                }
                bool blnModify = menumSIPType == clsConstantsEnums.EnumSIPRequestType.CHANGE;
                EQU_QUICK_SIP_REQ request = StructureFactory<EQU_QUICK_SIP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(EQU_QUICK_SIP_REQ))]);
                request.IntReqHeader.InternalTransCode = (short)(blnModify ? clsConstantsEnums.EnumInternalTranscode.TC_INT_MODIFY_EQU_QUICK_SIP : clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_EQU_QUICK_SIP);
                request.IntReqHeader.ExcgId = (mobjQuickSipParameters.Exchange ?? string.Empty).PadRight(6).ToCharArray();
                request.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(request);
                request.IntReqHeader.Segment = "E".ToCharArray();
                request.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                request.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                request.BasketRefId = blnModify ? mobjQuickSipParameters.BasketRefID : 0;
                request.BasketName = txtNameRequest.Text.Trim().PadRight(30).ToCharArray();
                request.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                string strType = mobjQuickSipParameters.SIPType ?? string.Empty;
                request.SIPType = clsConstantsEnums.dictSIPTypeMap.ContainsKey(strType) ? clsConstantsEnums.dictSIPTypeMap[strType][0] : (strType + " ")[0];
                request.StartDate = dtpStartDate.Value.ToString("dd-MMM-yyyy").PadRight(11).ToCharArray();
                // Daily, Weekly, Fortnightly, Monthly, Quarterly, Half yearly and Yearly go by their first letter.
                request.Frequency = char.ToUpperInvariant(((mobjQuickSipParameters.Frequency ?? string.Empty) + "M")[0]);
                request.Status = 'A';
                request.Period = intPeriod;
                request.FacilitatorCode = (mobjQuickSipParameters.FacilitatorCode ?? string.Empty).PadRight(30).ToCharArray();
                request.UpperCapLimit = mobjQuickSipParameters.UpperCap;
                request.ChangedRecord = blnModify ? 'Y' : 'N';
                request.UserIPAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
                request.SecDetails[0].SeqNo = 1;
                request.SecDetails[0].exchid = (mobjQuickSipParameters.Exchange ?? string.Empty).PadRight(6).ToCharArray();
                request.SecDetails[0].SecurityId = (mobjQuickSipParameters.SecurityId ?? string.Empty).PadRight(12).ToCharArray();
                request.SecDetails[0].Value = dAmount;
                request.SecDetails[0].Action = blnModify ? 'O' : 'N';
                request.TemplateName = (mobjQuickSipParameters.TemplateName ?? string.Empty).PadRight(40).ToCharArray();
                request.StepUp = (short)clsBALCommon.gobjclsFunction.ConvertToInt(txtStepUp.Text.Trim());
                request.Twiddle();
                btnSubmit.Enabled = false;
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(request));
            }
            catch (Exception ex)
            {
                btnSubmit.Enabled = true;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "btnSubmit_Click", ex);
            }
        }

        private delegate void ORSResp(byte[] data);

        /// <summary>The server's answer: success closes the window and refreshes the quick SIP book.</summary>
        private void mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND response = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                response.Twiddle();
                btnSubmit.Enabled = true;
                if (response.IntRespHeader.ErrorId != 0)
                {
                    lblErrMsg.Text = "Quick SIP Request could not be sent. Reason : " + (response.ErrorMessage ?? string.Empty).Trim();
                    return;
                }
                clsBALCommon.gobjclsFunction.MessageBoxShow("Quick SIP Request " + (menumSIPType == clsConstantsEnums.EnumSIPRequestType.CHANGE ? "modified" : "created") + " successfully." + Environment.NewLine + (response.ErrorMessage ?? string.Empty).Trim(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (clsMain.gobjFrmMdi.gobjfrmQuickSipRequestBook != null && !clsMain.gobjFrmMdi.gobjfrmQuickSipRequestBook.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmQuickSipRequestBook.RefreshOrderBook();
                }
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received", ex);
            }
        }

        /// <summary>Called when the client's bank and DP details have arrived; the window has no such fields to refresh.</summary>
        public void PopulateClientBankDPDetails()
        {
        }
        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmQuickSIPOrderEntry = null;
        }
    }
}

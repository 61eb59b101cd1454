using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Shown after a client authenticates: client id and token number, and a continue button that logs the client in.
    /// </summary>
    public partial class frmClientAuthSuccess : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly clsBBSockLayer mobjBBSocketLayer;
        private readonly Label lblClientId = new Label();
        private readonly Label lblTokenNo = new Label();
        private readonly Button btnContinue = new Button();
        private readonly Button btnExit = new Button();
        private readonly Timer tmrClose = new Timer();
        private string mstrClientId = string.Empty;

        public frmClientAuthSuccess(clsSocketLayer socketLayer, clsBBSockLayer bbSocketLayer)
        {
            mobjSocketLayer = socketLayer;
            mobjBBSocketLayer = bbSocketLayer;
            Text = "Client Authentication";
            ClientSize = new Size(320, 110);
            lblClientId.SetBounds(12, 12, 296, 20);
            lblTokenNo.SetBounds(12, 38, 296, 20);
            btnContinue.SetBounds(70, 72, 85, 25);
            btnExit.SetBounds(165, 72, 85, 25);
            btnContinue.Text = "&Continue";
            btnExit.Text = "E&xit";
            btnContinue.Click += delegate { continueClick(); };
            btnExit.Click += delegate { Close(); };
            // While the timer is on (from Continue) the main window looks whether the client's details, bank and DP
            // accounts are in, and then completes the client's login (which closes this window).
            tmrClose.Interval = 1000;
            tmrClose.Tick += delegate { tmrClose.Enabled = false; clsMain.gobjFrmMdi.OWSDetailsReceived(); };
            Controls.AddRange(new Control[] { lblClientId, lblTokenNo, btnContinue, btnExit });
            FormClosed += delegate { tmrClose.Enabled = false; clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess = null; };
        }

        public void SetClientIdText(string clientId) { mstrClientId = clientId; lblClientId.Text = "Client Id : " + clientId; }
        public void SetTokenNoText(string tokenNo) { lblTokenNo.Text = "Token No : " + tokenNo; }
        public void SetFormCaptionText(string caption) { Text = caption; }
        public void SetFocus() { btnContinue.Focus(); }
        public void enableDisableContinueButton(bool enable) { btnContinue.Enabled = enable; }
        public void enableDisableExitButton(bool enable) { btnExit.Enabled = enable; }
        public void enableDisableTimer(bool enable) { tmrClose.Enabled = enable; }

        /// <summary>Goes on with the authenticated client: its login (TC_OWS_INT_LOGIN_REQ), whose reply (frmMDI's
        /// TC_OWS_INT_LOGIN_RESP_Received) asks for the details of frmMDI.ClientId; the timer then waits for them.</summary>
        public void continueClick()
        {
            btnContinue.Enabled = false;
            clsVariables.gblnOWSCliDetDone = clsVariables.gblnOWSCliBankDone = clsVariables.gblnOWSCliDPDone = false;
            clsMain.gobjFrmMdi.ClientId = mstrClientId;
            INT_OWS_CLIENT_REGISTRATION_REQ request = StructureFactory<INT_OWS_CLIENT_REGISTRATION_REQ>.GetStructure(new byte[Marshal.SizeOf(typeof(INT_OWS_CLIENT_REGISTRATION_REQ))]);
            request.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_OWS_INT_LOGIN_REQ);
            request.IntReqHeader.MsgLength = (short)Marshal.SizeOf(request);
            request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            request.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
            request.ClientId = mstrClientId.PadRight(12).ToCharArray();
            request.Twiddle();
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(request));
            tmrClose.Enabled = true;
        }
    }
}

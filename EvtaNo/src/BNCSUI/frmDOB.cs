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
    /// Asks the client for the date of birth the server checks before a client is authenticated.
    /// Submit sends it and stays disabled until the main window has the reply: a good one closes
    /// this window, a wrong one enables Submit again.
    /// </summary>
    public partial class frmDOB : Form
    {
        private readonly Label lblDOB = new Label() { Name = "lblDOB", Bounds = new Rectangle(8, 13, 110, 20) };
        public readonly DateTimePicker dtpDOB = new DateTimePicker() { Name = "dtpDOB", Bounds = new Rectangle(122, 10, 156, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MMM-yyyy", TabIndex = 0 };
        public readonly Button btnSubmit = new Button() { Name = "btnSubmit", Bounds = new Rectangle(8, 39, 90, 25), TabIndex = 1 };
        private readonly clsSocketLayer mobjSocketLayer;

        public frmDOB(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmDOB";
            Text = "Date Of Birth";
            lblDOB.Text = "Date Of Birth";
            btnSubmit.Text = "Submit";
            ClientSize = new Size(286, 74);
            AcceptButton = btnSubmit;
            btnSubmit.Click += new EventHandler(btnSubmit_Click);
            Controls.AddRange(new Control[] { lblDOB, dtpDOB, btnSubmit });
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmDOB = null; };
        }

        /// <summary>
        /// Sends the logged-in client's date of birth as dd/MM/yyyy (TC_SPEEDEX_DOB_VAL_REQ).
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            btnSubmit.Enabled = false;
            INT_SPEEDEX_DOB_VAL_REQ objRequest = StructureFactory<INT_SPEEDEX_DOB_VAL_REQ>.GetStructure(new byte[Marshal.SizeOf(typeof(INT_SPEEDEX_DOB_VAL_REQ))]);
            // The header names the first segment of the login, in the order the client
            // authentication requests use.
            string[] arrSegment = clsVariables.gblnNSE ? new string[] { "NSE", "E" } : clsVariables.gblnNSEDrv ? new string[] { "NSE", "D" }
                : clsVariables.gblnBSE ? new string[] { "BSE", "E" } : clsVariables.gblnBSEDrv ? new string[] { "BSE", "D" } : new string[] { "NSE", "F" };
            objRequest.IntReqHeader.ExcgId = arrSegment[0].PadRight(6).ToCharArray();
            objRequest.IntReqHeader.Segment = arrSegment[1].ToCharArray();
            objRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_SPEEDEX_DOB_VAL_REQ);
            objRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objRequest);
            objRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            objRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
            objRequest.ClientId = (clsVariables.gstrClientId ?? string.Empty).PadRight(12).ToCharArray();
            objRequest.c_aDateOfBirth = dtpDOB.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture).PadRight(20).ToCharArray();
            objRequest.Twiddle();
            clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(objRequest));
        }
    }
}

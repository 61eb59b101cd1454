using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmLogon:System.Windows.Forms.Form
    {
        private void PopulateInitializeParameters()
        {
            this.txtProxyPort.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProxyPort);
            this.txtServer.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProxyServerAddress);
            this.txtProxyPort2.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProxyPort2);
            this.txtServer2.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProxyServerAddress2);
            this.txtGroup.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.RegistryMulticastGroup);
            this.txtIVRSPort.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.IVRSPort);
            switch (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.RegistryNetworkMode)
            {
                case RaldeVia.MiraVex.clsConstantsEnums.EnumNetworkMode.Multicast:
                    this.rbtnMulticast.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumNetworkMode.Broadcast:
                    this.rbtnBroadcast.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumNetworkMode.Nothing:
                    this.rbtnMulticast.Checked = false;
                    this.rbtnBroadcast.Checked = false;
                    break;
            }
            switch (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.RegistryDisplayMode)
            {
                case RaldeVia.MiraVex.clsConstantsEnums.EnumDisplayMode.Single:
                    this.rbtnSingle.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumDisplayMode.Dual:
                    this.rbtnDual.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumDisplayMode.Nothing:
                    this.rbtnSingle.Checked = false;
                    this.rbtnDual.Checked = false;
                    break;


            }
            switch (RaldeVia.MiraVex.clsVariables.RegistryFTPMode)
            {
                case RaldeVia.MiraVex.clsConstantsEnums.EnumFtpMode.Ftp:
                    this.rbtnFtp.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumFtpMode.SecureFtp:
                    this.rbtnSftp.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumFtpMode.HTTP:
                    this.rbtnHTTP.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumFtpMode.Nothing:
                    this.rbtnFtp.Checked = false;
                    this.rbtnSftp.Checked = false;
                    this.rbtnHTTP.Checked = false;
                    break;

            }
            if (RaldeVia.MiraVex.clsVariables.IVRSCheck == RaldeVia.MiraVex.clsConstantsEnums.EnumIVRSCheck.Check)
            {
                chkIVRS.Checked = true;
                RaldeVia.MiraVex.clsVariables.gbIVRSchk = true;
            }
            else if (RaldeVia.MiraVex.clsVariables.IVRSCheck == RaldeVia.MiraVex.clsConstantsEnums.EnumIVRSCheck.UnCheck)
            {
                chkIVRS.Checked = false;
                RaldeVia.MiraVex.clsVariables.gbIVRSchk = false;
            }
            switch (RaldeVia.MiraVex.clsVariables.RegistryBCastMode)
            {
                case RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.Public:
                    this.rbtnPublicBroadCast.Checked = true;
                    RaldeVia.MiraVex.clsVariables.gbPublicChk = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.Selctive:
                    this.rbtnSelectiveBroadCast.Checked = true;
                    RaldeVia.MiraVex.clsVariables.gbSelectiveChk = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumBCastMode.Internal:
                    this.rbtnInternalBroadCast.Checked = true;
                    RaldeVia.MiraVex.clsVariables.gbInternalChk = true;
                    break;
            }
            switch (RaldeVia.MiraVex.clsVariables.protocolType)
            {
                case RaldeVia.MiraVex.clsConstantsEnums.EnumProtocol.TCP:
                    this.rbtnTCP.Checked = true;
                    RaldeVia.MiraVex.clsVariables.gbTcpChk = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumProtocol.UDP:
                    this.rbtnUDP.Checked = true;
                    RaldeVia.MiraVex.clsVariables.gbUdpChk = true;
                    break;
            }

            switch (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginChannel)
            {
                case RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.Production:
                    this.rbtnPROD.Checked = true;
                    break;
                case RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.UATLOGIN:
                    this.rbtnUAT.Checked = true;
                    break;
            }
        }

        private void frmLogon_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics g;
            g = e.Graphics;

            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
            g.DrawRectangle(p, 0, 98, this.Width - 1, this.Height - 100);
        }
        private void InitializePrivilage()
        {
            if (RaldeVia.MiraVex.clsVariables.gblnBSE)
            {
                this.chkBSEEq.Checked = true;
            }
            else
            {
                this.chkBSEEq.Enabled = false;
            }

            if (RaldeVia.MiraVex.clsVariables.gblnBSEDrv)
            {
                this.chkBSEDrv.Checked = true;
            }
            else
            {
                this.chkBSEDrv.Enabled = false;
            }

            if (RaldeVia.MiraVex.clsVariables.gblnNSE)
            {
                this.chkNSEEq.Checked = true;
            }
            else
            {
                this.chkNSEEq.Enabled = false;
            }

            if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
            {
                this.chkNSEDrv.Checked = true;
            }
            else
            {
                this.chkNSEDrv.Enabled = false;
            }
        }
        private void frmLogon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.lblMessage.Text = "";
        }

        private void InitiateSavedPrivilages()
        {

            System.Xml.XmlDocument objXD = new System.Xml.XmlDocument();
            objXD.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
            foreach (System.Xml.XmlNode objXN in objXD.DocumentElement.ChildNodes)
            {
                if (objXN.Name == "Privilages")
                {
                    foreach (System.Xml.XmlNode tempXN in objXN.ChildNodes)
                    {
                        if (tempXN.Name.Equals("NSEEquity"))
                        {
                            this.chkNSEEq.Checked = Convert.ToBoolean(tempXN.Attributes["Value"].Value.ToString());
                        }
                        else if (tempXN.Name == "BSEEquity")
                        {
                            this.chkBSEEq.Checked = Convert.ToBoolean(tempXN.Attributes["Value"].Value.ToString());
                        }
                        else if (tempXN.Name == "NSEDerivative")
                        {
                            this.chkNSEDrv.Checked = Convert.ToBoolean(tempXN.Attributes["Value"].Value.ToString());
                        }
                        else if (tempXN.Name.Equals("SIPAllow"))
                        {
                            RaldeVia.MiraVex.clsVariables.gblnDIYSIPAllow = Convert.ToBoolean(tempXN.Attributes["Value"].Value.ToString());
                        }
                    }
                    break;
                }
            }
            RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.SetExchangePrivilage(this.chkNSEEq.Checked, this.chkNSEDrv.Checked, this.chkBSEEq.Checked, this.chkBSEDrv.Checked);
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FORAPPLICATION, "InitiateSavedPrivilages()", "InitiateSavedPrivilages() - chkNSEDrv.Checked : " + chkNSEDrv.Checked.ToString() + " BSEDrv : " + chkBSEDrv.Checked.ToString());

        }

        private void LoadFeaturePrivilege()
        {
            System.Xml.XmlDocument objXD = new System.Xml.XmlDocument();
            objXD.Load(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.FeaturePrivilegeXMLPath);
            foreach (System.Xml.XmlNode objXN in objXD.DocumentElement.ChildNodes)
            {
                if ("FeaturePrivileges".Equals(objXN.Name))
                {
                    foreach (System.Xml.XmlNode minorXN in objXN.ChildNodes)
                    {
                        switch (minorXN.Name)
                        {
                            case "FundTransfer":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbFundTransfer = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbFundTransfer = false;
                                }
                                break;
                            case "GetBankBalance":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbGetBankBalance = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbGetBankBalance = false;
                                }
                                break;
                            case "HeatMap":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbHeatMap = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbHeatMap = false;
                                }
                                break;
                            case "DealerClientDetails":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbDealerClientDetails = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbDealerClientDetails = false;
                                }
                                break;
                            case "ETF":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbETF = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbETF = false;
                                }
                                break;
                            case "DividendQuery":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbDividendQuery = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbDividendQuery = false;
                                }
                                break;

                            case "UpiPriv":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbUpiPriv = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbUpiPriv = false;
                                }
                                break;

                            case "StreamerReconnect":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbStreamerReconnect = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbStreamerReconnect = false;
                                }
                                break;
                            case "UPIPaymentMethod":
                                foreach (System.Xml.XmlNode tempXN in minorXN.ChildNodes)
                                {
                                    if (tempXN.Name == "PaymentMethod")
                                    {
                                        System.Xml.XmlAttribute objXA = tempXN.Attributes["Type"];
                                        if (string.Compare(objXA.Value.ToString(), "1", true) == 0)
                                        {
                                            if (string.Compare(tempXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                            {
                                                RaldeVia.MiraVex.clsVariables.gbUpiPaymentMethod1 = true;
                                            }
                                            else
                                            {
                                                RaldeVia.MiraVex.clsVariables.gbUpiPaymentMethod1 = false;
                                            }
                                        }
                                        else
                                            if (string.Compare(objXA.Value.ToString(), "2", true) == 0)
                                        {
                                            if (string.Compare(tempXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                            {
                                                RaldeVia.MiraVex.clsVariables.gbUpiPaymentMethod2 = true;
                                            }
                                            else
                                            {
                                                RaldeVia.MiraVex.clsVariables.gbUpiPaymentMethod2 = false;
                                            }
                                        }
                                    }
                                }
                                break;
                            case "ITSResponseChange":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbITSResponseChange = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbITSResponseChange = false;
                                }
                                break;

                            case "KeepAliveRequest":
                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbKeepAliveRequest = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbKeepAliveRequest = false;
                                }
                                break;

                            case "TWSUpdate":
                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbTWSUpdate = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbTWSUpdate = false;
                                }
                                break;

                            case "DematValuation":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbDematValuation = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbDematValuation = false;
                                }
                                break;
                            case "SOR":

                                if (string.Compare(minorXN.Attributes["Value"].Value.ToString(), "true", true) == 0)
                                {
                                    RaldeVia.MiraVex.clsVariables.gbSOR = true;
                                }
                                else
                                {
                                    RaldeVia.MiraVex.clsVariables.gbSOR = false;
                                }
                                break;
                        }
                    }
                }
            }
        }

        public void ClearDetails()
        {
            this.txtPassword.Text = "";
            this.txtPassword.Focus();
        }


        private void txtPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // code to disable space in password field
            if (Microsoft.VisualBasic.Strings.Asc(e.KeyChar) == 32)
            {
                Microsoft.VisualBasic.Interaction.Beep();
                e.Handled = true;
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Please enter valid UserId and Password." + Environment.NewLine + "Press Ctrl to set Initialization Parameters.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        private void btnAgree_Click(object sender, System.EventArgs e)
        {
            this.btnOk.Enabled = true;
            this.btnExit.Enabled = true;
            this.txtLoginid.Enabled = true;
            this.txtPassword.Enabled = true;
            this.btnHelp.Enabled = true;
            this.btnHelp.Visible = true;
            this.btnAgree.Visible = false;
            this.btnDisagree.Visible = false;
            this.txtLoginid.Focus();
            if (this.btnChangePassword.Visible)
            {
                this.btnChangePassword.Enabled = true;
            }
        }

        private void btnDisagree_Click(object sender, System.EventArgs e)
        {
            this.btnExit_Click(sender, e);
        }

        private void txtIVRSPort_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        private void chkIVRS_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkIVRS.Checked == true)
            {
                this.txtIVRSPort.Enabled = true;
            }
            else if (chkIVRS.Checked == false)
            {
                this.txtIVRSPort.Enabled = false;
                lblMessage.Text = "";
            }
        }

        private void rbtnPublicBroadCast_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbtnPublicBroadCast.Checked)
            {
                this.rbtnTCP.Checked = true;
                this.rbtnUDP.Checked = false;
                if (rbtnPROD.Checked == true && rbtnPublicBroadCast.Checked == true)
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetInitializeParameters(RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.PRODLOGIN_BROADCAST);
                }

                else if (rbtnUAT.Checked == true && rbtnPublicBroadCast.Checked == true)
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetInitializeParameters(RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.UATLOGIN_BROADCAST);
                }
                PopulateInitializeParameters();
            }
            else if (!rbtnPublicBroadCast.Checked)
            {
                this.rbtnTCP.Checked = false;
                this.rbtnUDP.Checked = true;
            }
        }


        private void rbtnSelectiveBroadCast_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO" || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"
                || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS")
            {
                this.rbtnTCP.Checked = true;
                this.rbtnUDP.Checked = false;
                this.chkSingleFile.Enabled = false;
                this.chkSingleFile.Checked = false;
            }
            if (rbtnPROD.Checked == true && rbtnSelectiveBroadCast.Checked == true)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetInitializeParameters(RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.PRODLOGIN_SELECTIVE);
                PopulateInitializeParameters();
            }
            else if (rbtnUAT.Checked == true && rbtnSelectiveBroadCast.Checked == true)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetInitializeParameters(RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.UATLOGIN_SELECTIVE);
                PopulateInitializeParameters();
            }
        }
        private void rbtnInternalBroadCast_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO" || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "FENSANOR"
                || RaldeVia.MiraVex.clsVariables.gstrOrganisation == "AXIS")
            {
                this.rbtnTCP.Checked = false;
                this.rbtnUDP.Checked = true;
                this.chkSingleFile.Enabled = false;
                this.chkSingleFile.Checked = false;
            }
            if (rbtnPROD.Checked == true && rbtnInternalBroadCast.Checked == true)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetInitializeParameters(RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.PRODLOGIN_INTERNAL);
                PopulateInitializeParameters();
            }
            else if (rbtnUAT.Checked == true && rbtnInternalBroadCast.Checked == true)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetInitializeParameters(RaldeVia.MiraVex.clsConstantsEnums.EnumLoginChannel.UATLOGIN_INTERNAL);
                PopulateInitializeParameters();
            }
        }


        private void rdoLinux_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rdoUnix_CheckedChanged(object sender, System.EventArgs e)
        {
        }


        public void UploadSingleFile()
        {
            OpenFileDialog MyDialog;
            string strFullPath = string.Empty;
            string strFileToCopy = "SingleFile.tar.gz";
            string strFtpDestinationPath = string.Empty;

            while(true)
            {
                MyDialog = new OpenFileDialog();
                strFullPath = string.Empty;
                strFileToCopy = "SingleFile.tar.gz";
                strFtpDestinationPath = Strings.Trim(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\");

                MyDialog.ShowDialog(this);
                if (MyDialog.FileName == string.Empty)
                {
                    if (MessageBox.Show("Action cancelled by User.Do you want to try upload file again ?", "Upload File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        continue;
                    }
                    else
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.TWSCulture = false;
                        Close();
                        return;
                    }
                   
                }

                if (MyDialog.FileName != string.Empty)
                {
                    strFullPath = MyDialog.FileName;
                    if (strFullPath.Contains(strFileToCopy))
                    {
                        break;
                    }
                    else
                    {
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Select Proper File(SingleFile.tar.gz) ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                      
                    }
                }
            }




            //Begin Coping the selected file
            if (System.IO.File.Exists(strFtpDestinationPath + strFileToCopy))
            {
                System.IO.File.Delete(strFtpDestinationPath + strFileToCopy);
            }

            System.IO.File.Copy(strFullPath, strFtpDestinationPath + strFileToCopy);
            RaldeVia.MiraVex.clsFunctions.Decompress(strFtpDestinationPath + strFileToCopy);
            RaldeVia.MiraVex.clsVariables.gbUploadFileDone = true;
            RaldeVia.MiraVex.clsLogin._go.Set();

        }

        private void chkSingleFile_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSingleFile.Checked == true)
            {
                RaldeVia.MiraVex.clsVariables.gbSingleFile = true;
            }
            else
            {
                RaldeVia.MiraVex.clsVariables.gbSingleFile = false;
            }
        }
   
    private string ProcessPortalResp(string RspStr)
    {
        string strRspFrmPortal = string.Empty ;
        string strRspID = string.Empty;
        string[] arrRsp;
        string strToken = "";
        
        try
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FORAPPLICATION, "ProcessPortalResp: ", "Response from ITS received, length: " + (RspStr == null ? 0 : RspStr.Length), null, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.AUDIT);
            arrRsp = RspStr.Split(new char[] { '|' }, 5);
                if (arrRsp.Length < 2)
                    strToken = "fail"; 
                else if (arrRsp[0].ToString().Trim() == "S")   //Success should reply  at position 0
                {
                    if (arrRsp.Length != 5)
                        strToken = "fail";
                    else
                    {
                        strRspID = arrRsp[1].ToString().Trim();
                        strToken = arrRsp[4].ToString().Trim();
                        strRspFrmPortal = arrRsp[2].ToString().Trim();
                    }
                }
                else if (arrRsp[0].ToString().Trim() == "F")
                {
                    strRspID = arrRsp[1].ToString().Trim();
                    LoginMode(true);
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow(strRspID, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    strToken = "failed";
                }
                else
                    strToken = "fail";
        }
        catch (Exception Ex)
        {
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.FORAPPLICATION, "ProcessPortalResp", string.Empty, Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.AUDIT, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.BLUEONWHITE, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.ORDINARYREQUEST);
                strToken = "fail";
        }
        return strToken;
    }

    }
}
